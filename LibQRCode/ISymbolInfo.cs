namespace LibQRCode
{
	/// <summary>
	/// シンボルの型番ごとの情報
	/// </summary>
	interface ISymbolInfo
	{
	}
}
