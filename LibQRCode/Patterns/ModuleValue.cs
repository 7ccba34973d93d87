namespace LibQRCode.Patterns
{
    /// <summary>
    /// モジュールの値（暗・明）
    /// </summary>
    enum ModuleValue
    {
        Black,
        White
    }
}
