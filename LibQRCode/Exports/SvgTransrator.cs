/*
 * Writes a module grid as a plain SVG: a background rect, then a scaled group holding one use of a
 * 1x1 black symbol for each black module. SaveSVG writes straight to the file, while SaveSVGZ
 * builds the same document in memory and then gzips it into the file. Both go through the
 * inherited svg writer field, shared by start, DrawModule and end. start must run first and end
 * last, because start leaves the svg and g elements open and end closes them.
 */
using System.Globalization;

using System.Drawing;
using System.IO;
using System.Xml;

using System.IO.Compression;

using LibQRCode.Patterns;

namespace LibQRCode.Exports
{
    class SvgTransrator : AbstractSvgTransrators
    {
        public override void SaveSVG(string filename, uint canvassize, IModule[,] modules)
        {
            using (svg = new XmlTextWriter(filename, null))
            {
                // The scale comes from the first dimension only, so the same factor is used for
                // both axes.
                start(canvassize, modules.GetLength(0));

                for (int j = 0; j < modules.GetLength(1); j++)
                {
                    for (int i = 0; i < modules.GetLength(0); i++)
                    {
                        // White modules are not drawn; the white background rect shows through
                        // them.
                        if (modules[i, j].Value == ModuleValue.Black)
                        {
                            DrawModule(
                                modules[i, j].Point.X, modules[i, j].Point.Y, moduleId, null);
                        }
                    }
                }
                end();
            }
        }
        public override void SaveSVGZ(string filename, uint canvassize, IModule[,] modules)
        {
            int len;
            // Chunk size for copying the finished XML from memory into the gzip stream.
            byte[] buffer = new byte[65535];

            using (MemoryStream memory = new MemoryStream())
            using (svg = new XmlTextWriter(memory, null))
            {
                start(canvassize, modules.GetLength(0));

                for (int j = 0; j < modules.GetLength(1); j++)
                {
                    for (int i = 0; i < modules.GetLength(0); i++)
                    {
                        if (modules[i, j].Value == ModuleValue.Black)
                        {
                            DrawModule(
                                modules[i, j].Point.X, modules[i, j].Point.Y, moduleId, null);
                        }
                    }
                }
                end();

                // The writer leaves the stream at its end, and end() has already flushed it, so
                // the stream is rewound to copy the whole document.
                memory.Position = 0;

                // The GZipStream is disposed before the FileStream, so the gzip data is complete
                // before the file closes.
                using (FileStream stream = new FileStream(filename, FileMode.Create))
                using (GZipStream zipstream = new GZipStream(stream, CompressionMode.Compress))
                {
                    while ((len = memory.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        zipstream.Write(buffer, 0, len);
                    }
                }
            }
        }

        /// <summary>
        /// The category argument is not written here; each use refers to the symbol by id, and x
        /// and y are in module units that the enclosing group scales to pixels.
        /// </summary>
        private void DrawModule(int x, int y, string id, string category)
        {
            svg.WriteStartElement("use");
            svg.WriteAttributeString("x", x.ToString());
            svg.WriteAttributeString("y", y.ToString());
            svg.WriteAttributeString("xlink:href", string.Format("#{0}", id));
            svg.WriteEndElement();
            svg.Flush();
        }
        private void define()
        {
            svg.WriteStartElement("defs");
            /*---------------------------------------------------------------------------------*/
            svg.WriteStartElement("style");
            svg.WriteAttributeString("type", "text/css");
            // The CDATA holds two class rules: bm gives the symbol a black fill and stroke, and bg
            // gives the background a white fill and stroke.
            svg.WriteCData(
                "." + blackModuleId +     "{fill:black;stroke:black;stroke-width:0.1} " +
                "." + backgroundId + "{fill:white;stroke:white;stroke-width:0.1}");
            svg.WriteEndElement();
            /*---------------------------------------------------------------------------------*/
            svg.WriteStartElement("symbol");
            svg.WriteAttributeString("id", moduleId);
            svg.WriteAttributeString("class", blackModuleId);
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
        /// modulesize is the grid width in modules and sets the scale of the group.
        /// </summary>
        private void start(uint canvassize, int modulesize)
        {
            svg.Formatting = Formatting.Indented;
            svg.WriteStartDocument();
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

            // Full-canvas background rect with class bg, drawn before the modules so they paint
            // over it.
            svg.WriteStartElement("rect");
            svg.WriteAttributeString("x", "0");
            svg.WriteAttributeString("y", "0");
            svg.WriteAttributeString("width", canvassize.ToString());
            svg.WriteAttributeString("height", canvassize.ToString());
            svg.WriteAttributeString("class", backgroundId);
            svg.WriteEndElement();

            // This group is left open; module uses are written inside it, and end() closes it.
            svg.WriteStartElement("g");
            svg.WriteAttributeString(
                "transform", 
                string.Format(CultureInfo.InvariantCulture, "scale({0})", (double)canvassize / modulesize));
        }
        /// <summary>
        /// Closes the g and then the svg element opened by start, ends the document and flushes it
        /// to the underlying stream.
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
