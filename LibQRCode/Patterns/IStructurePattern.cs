namespace LibQRCode.Patterns
{
    /// <summary>
    /// モジュールが属する構造パターン
    /// </summary>
    interface IStructurePattern
    {
    }
}
