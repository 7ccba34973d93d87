/*
 * Lets a display tool set the text, size and level, read the mask used, draw a bitmap or save a
 * file.
 */
using LibQRCode.Patterns;

namespace LibQRCode
{
	/// <summary>
	/// QRCodeEncoder を表示ツールから使うためのインターフェイス
	/// </summary>
	public interface IQRCodeEncoder
	{
		string DataText { get; set; }
		SymbolType Symbol { get; set; }
		ErrReviseLevelType ErrReviseLevel { get; set; }
		MaskType Mask { get; }

		System.Drawing.Bitmap Bitmap(uint pixelsize, MaskType _maskId);
		void Save(string filename, uint pixelsize, FileFormat format);
	}
}
