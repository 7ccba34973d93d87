namespace LibQRCode.Patterns
{
    /// <summary>
    /// 値を書き込むパターン（データ、フォーマット、バージョン）
    /// </summary>
    interface IDataPattern : IPattern
    {
    }
}
