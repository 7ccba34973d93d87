/*
 * Base for the SVG exporters: holds the XmlTextWriter that subclasses write to, a CSS file path
 * used by the detailed exporter, and fixed id and class names emitted into the markup.
 */
using System.Xml;



using System.IO.Compression;

using LibQRCode.Patterns;

namespace LibQRCode.Exports
{
    abstract class AbstractSvgTransrators : ISvgTransrators
    {
        protected XmlTextWriter svg;
        protected string cssfilename;
        readonly protected string blackModuleId = "bm";
        readonly protected string whiteModuleId = "wm";
        readonly protected string backgroundId = "bg";
        readonly protected string moduleId = "m";
        public abstract void SaveSVG(string filename, uint canvassize, IModule[,] modules);
        public abstract void SaveSVGZ(string filename, uint canvassize, IModule[,] modules);
    }
}
