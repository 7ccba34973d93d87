/*
 * Names eight masks by letter, with Auto set to -1 outside them. Pattern0 to Pattern7 share the
 * values of A to H, so each alias compares equal to its letter.
 */
namespace LibQRCode.Patterns
{
    /// <summary>
    /// マスクパターン参照子（Auto は最も点数の低いマスクを自動選択）
    /// </summary>
    public enum MaskType
    {
        Auto = -1,
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4,
        F = 5,
        G = 6,
        H = 7,

        // 表示ツールで使う別名
        Pattern0 = A,
        Pattern1 = B,
        Pattern2 = C,
        Pattern3 = D,
        Pattern4 = E,
        Pattern5 = F,
        Pattern6 = G,
        Pattern7 = H
    }
}
