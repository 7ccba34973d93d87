namespace LibQRCode.Patterns
{
    /// <summary>
    /// 機能パターン（余白、ファインダー、タイミングなど）
    /// </summary>
    interface ILinePattern : IPattern
    {
    }
}
