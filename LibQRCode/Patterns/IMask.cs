/*
 * Pairs a mask's reference with a yes-or-no test for each position (i, j).
 */
namespace LibQRCode.Patterns
{
    /// <summary>
    /// マスク
    /// </summary>
    interface IMask
    {
        MaskType Identity { get; }
        bool Reversibility(int i, int j);
    }
}
