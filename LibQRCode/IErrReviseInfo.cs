namespace LibQRCode
{
	/// <summary>
	/// 誤り訂正レベルごとの情報
	/// </summary>
	interface IErrReviseInfo
	{
	}
}
