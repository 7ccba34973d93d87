/*
 * Lists five save formats; the later members are aliases that reuse those five values.
 */
namespace LibQRCode
{
	/// <summary>
	/// 保存ファイルの形式（Detail は外部スタイルシート付き）
	/// </summary>
	public enum FileFormat
	{
		Png,
		Svg,
		Svgz,
		SvgDetail,
		SvgzDetail,

		// 各ツールで使う別名
		PNG = Png,
		SVG = Svg,
		SVGZ = Svgz,
		SVGD = SvgDetail,
		SVGZD = SvgzDetail,
		SVG_CSS = SvgDetail,
		SVGZ_CSS = SvgzDetail
	}
}
