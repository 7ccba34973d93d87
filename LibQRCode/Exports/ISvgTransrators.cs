/*
 * Declares writing a module grid to an SVG file or a gzip-compressed SVGZ file at a given canvas
 * size.
 */
using LibQRCode.Patterns;

namespace LibQRCode.Exports
{
    /// <summary>
    /// SVG / SVGZ への書き出し
    /// </summary>
    interface ISvgTransrators
    {
        void SaveSVG(string filename, uint canvassize, IModule[,] modules);
        void SaveSVGZ(string filename, uint canvassize, IModule[,] modules);
    }
}
