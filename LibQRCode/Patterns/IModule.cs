/*
 * Exposes one module's color, its settable value and structure pattern, and its grid position.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// モジュール（シンボルの一升）
    /// </summary>
    interface IModule
    {
        Color Color { get; }
        ModuleValue Value { get; set; }
        Point Point { get; }
        IStructurePattern Category { get; set; }
    }
}
