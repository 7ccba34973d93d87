namespace LibQRCode
{
	/// <summary>
	/// 誤り訂正レベル（値はフォーマット情報の２ビット：L 01, M 00, Q 11, H 10）
	/// </summary>
	public enum ErrReviseLevelType
	{
		Auto = -1,
		M = 0,
		L = 1,
		H = 2,
		Q = 3,

		// 表示ツールで使う別名
		Level_L = L,
		Level_M = M,
		Level_Q = Q,
		Level_H = H
	}
}
