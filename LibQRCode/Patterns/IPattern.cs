/*
 * A structure pattern that also exposes the modules it is made of.
 */
namespace LibQRCode.Patterns
{
    /// <summary>
    /// パターン
    /// </summary>
    interface IPattern : IStructurePattern
    {
        IModule[] Modules { get; }
    }
}
