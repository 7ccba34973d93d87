namespace LibQRCode.Patterns
{
    /// <summary>
    /// シンボル
    /// </summary>
    interface ISymbol
    {
    }
}
