/*
 * Writes a module grid as SVG in which every non-quiet module, black or white, is a use of an
 * unstyled 1x1 symbol with two classes: its colour (bm or wm) and a name for its structure
 * pattern. Appearance comes from an external stylesheet: start writes an xml-stylesheet
 * instruction naming a .css file beside the output, and SaveCssFile then copies an embedded
 * stylesheet to that path. cssfilename must be set before start runs, because the instruction
 * reads it. SaveSVGZ gzips an in-memory copy of the same document, while the CSS file is written
 * uncompressed in both cases.
 */
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Xml;

using System.IO.Compression;

using LibQRCode.Patterns;

namespace LibQRCode.Exports
{
    class SvgTransratorDetail : AbstractSvgTransrators
    {
        public override void SaveSVG(string filename, uint canvassize, IModule[,] modules)
        {
            // The stylesheet takes the output's name with a .css extension, e.g. C:\out\qr.svg
            // gives C:\out\qr.css; a bare qr.svg has an empty directory and gives qr.css with no
            // leading separator.
            cssfilename =
                Path.GetDirectoryName(filename) +
                (Path.GetDirectoryName(filename).Length > 0 ? "\\" : "") +
                Path.GetFileNameWithoutExtension(filename) + ".css";
            string className;

            using (svg = new XmlTextWriter(filename, null))
            {
                start(canvassize, modules.GetLength(0));

                for (int j = 0; j < modules.GetLength(1); j++)
                {
                    for (int i = 0; i < modules.GetLength(0); i++)
                    {
                        className =
                            modules[i, j].Value == ModuleValue.Black ? blackModuleId : whiteModuleId;
                        // Quiet-zone modules are left out, and the background rect covers that
                        // area instead.
                        if (!(modules[i, j].Category is QuietLinePattern))
                        {
                            DrawModule(
                                modules[i, j].Point.X,
                                modules[i, j].Point.Y,
                                moduleId,
                                className + " " + CategoryName(modules[i, j].Category));
                        }
                    }
                }
                end();
            }
            // Runs after the SVG writer is disposed; an existing file of the same name is
            // overwritten.
            SaveCssFile();
        }
        public override void SaveSVGZ(string filename, uint canvassize, IModule[,] modules)
        {
            int len;
            byte[] buffer = new byte[65535];
            // Same stylesheet path rule as SaveSVG; it must be set here before start writes the
            // stylesheet instruction.
            cssfilename =
                Path.GetDirectoryName(filename) +
                (Path.GetDirectoryName(filename).Length > 0 ? "\\" : "") +
                Path.GetFileNameWithoutExtension(filename) + ".css";
            string className;

            using (MemoryStream memory = new MemoryStream())
            using (svg = new XmlTextWriter(memory, null))
            {
                start(canvassize, modules.GetLength(0));

                for (int j = 0; j < modules.GetLength(1); j++)
                {
                    for (int i = 0; i < modules.GetLength(0); i++)
                    {
                        // Gives the same per-module output as SaveSVG, only with the class chosen
                        // inside the check.
                        if (!(modules[i, j].Category is QuietLinePattern))
                        {
                            className =
                                modules[i, j].Value == ModuleValue.Black ? blackModuleId : whiteModuleId;
                            DrawModule(
                                modules[i, j].Point.X,
                                modules[i, j].Point.Y,
                                moduleId,
                                className + " " + CategoryName(modules[i, j].Category));
                        }
                    }
                }
                end();

                // Rewinds the flushed memory stream so the gzip copy starts at the XML
                // declaration.
                memory.Position = 0;

                using (FileStream stream = new FileStream(filename, FileMode.Create))
                using (GZipStream zipstream = new GZipStream(stream, CompressionMode.Compress))
                {
                    while ((len = memory.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        zipstream.Write(buffer, 0, len);
                    }
                }
            }
            // The stylesheet stays uncompressed; the .svgz refers to it by file name only, so it
            // is looked up beside the output file.
            SaveCssFile();
        }
        private void SaveCssFile()
        {
            int len;
            // The embedded resource is decoded as Shift-JIS and re-encoded with StreamWriter's
            // default UTF-8, in chunks of 1024 chars.
            Assembly assembly = Assembly.GetExecutingAssembly();
            char[] buffer = new char[1024];
            // The CSS file is created before the resource is opened; if no resource has that name,
            // GetManifestResourceStream returns null and the StreamReader constructor throws.
            using (StreamWriter writer = new StreamWriter(cssfilename, false))
            using (StreamReader reader = new StreamReader(
                assembly.GetManifestResourceStream("LibQRCode.css.detail.css"), System.Text.Encoding.GetEncoding("shift-jis")))
            {
                while ((len = reader.Read(buffer, 0, buffer.Length)) > 0)
                {
                    writer.Write(buffer, 0, len);
                }
            }
        }
        /// <summary>
        /// Maps a pattern object to the second class name on each use; the checks run in order and
        /// the first match wins, and any other type falls back to its ToString() result.
        /// </summary>
        private string CategoryName(IStructurePattern category)
        {
            if (category is QuietLinePattern)
                return "quiet";
            if (category is DataLinePattern)
                return "data";
            if (category is FinderLinePattern)
                return "fline";
            if (category is FinderEdgeLinePattern)
                return "fedge";
            if (category is FormatLinePattern)
                return "format";
            if (category is TimingLinePattern)
                return "timing";
            if (category is VersionLinePattern)
                return "version";
            if (category is AlignmentLinePattern)
                return "alignment";
            return category.ToString();
        }
        /// <summary>
        /// Unlike the plain exporter, each use carries a class pair such as "bm data" or "wm
        /// timing", so the stylesheet can style modules by colour and by pattern.
        /// </summary>
        private void DrawModule(int x, int y, string id, string classid)
        {
            svg.WriteStartElement("use");
            svg.WriteAttributeString("x", x.ToString());
            svg.WriteAttributeString("y", y.ToString());
            svg.WriteAttributeString("xlink:href", string.Format("#{0}", id));
            svg.WriteAttributeString("class", classid);
            svg.WriteEndElement();
            svg.Flush();
        }
        /// <summary>
        /// The symbol has no class or fill of its own, so every module's look comes from the
        /// classes on its use element and the linked stylesheet.
        /// </summary>
        private void define()
        {
            svg.WriteStartElement("defs");
            /*---------------------------------------------------------------------------------*/
            svg.WriteStartElement("symbol");
            svg.WriteAttributeString("id", moduleId);
            svg.WriteStartElement("rect");
            svg.WriteAttributeString("x", "0");
            svg.WriteAttributeString("y", "0");
            svg.WriteAttributeString("width", "1");
            svg.WriteAttributeString("height", "1");
            svg.WriteEndElement();
            svg.WriteEndElement();
            /*---------------------------------------------------------------------------------*/
            svg.WriteEndElement();
        }
        
        /// <summary>
        /// Same layout and scaling as the plain exporter, with a stylesheet instruction added
        /// before the doctype.
        /// </summary>
        private void start(uint canvassize, int modulesize)
        {
            svg.Formatting = Formatting.Indented;
            svg.WriteStartDocument();
            // WriteRaw emits the processing instruction verbatim after the XML declaration; href
            // is only the CSS file name, resolved relative to the SVG.
            svg.WriteRaw(string.Format("<?xml-stylesheet href=\"{0}\" type=\"text/css\"?>", Path.GetFileName(cssfilename)));
            svg.WriteDocType(
                "svg", "-//W3C//DTD SVG 1.1//EN",
                "http://www.w3.org/Graphics/SVG/1.1/DTD/svg11.dtd", null);
            svg.WriteStartElement("svg");
            svg.WriteAttributeString("width", canvassize.ToString());
            svg.WriteAttributeString("height", canvassize.ToString());
            svg.WriteAttributeString("version", "1.1");
            svg.WriteAttributeString("xmlns", "http://www.w3.org/2000/svg");
            svg.WriteAttributeString("xmlns:xlink", "http://www.w3.org/1999/xlink");

            this.define();

            svg.WriteStartElement("rect");
            svg.WriteAttributeString("x", "0");
            svg.WriteAttributeString("y", "0");
            svg.WriteAttributeString("width", canvassize.ToString());
            svg.WriteAttributeString("height", canvassize.ToString());
            // No inline rule for bg is written in this exporter, so the background's colour
            // depends entirely on the copied stylesheet.
            svg.WriteAttributeString("class", backgroundId);
            svg.WriteEndElement();

            svg.WriteStartElement("g");
            svg.WriteAttributeString(
                "transform", 
                string.Format(CultureInfo.InvariantCulture, "scale({0})", (double)canvassize / modulesize));
        }
        /// <summary>
        /// Closes the g and svg elements left open by start, then finishes and flushes the
        /// document.
        /// </summary>
        private void end()
        {
            svg.WriteEndElement();
            svg.WriteEndElement();
            svg.WriteEndDocument();
            svg.Flush();
        }
    }
}
