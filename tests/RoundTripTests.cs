using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using Xunit;
using ZXing.QrCode.Internal;

// InterleavedDataGenerator keeps the info of the running call in one static field, and the window
// and the clipboard share one X display, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LibQRCode.Tests
{
    /// <summary>
    /// Symbols read back by ZXing's QR decoder from their module grid.
    /// </summary>
    public class RoundTripTests
    {
        /// <summary>
        /// The dark modules of the plain SVG export, inside the quiet zone, as ZXing's grid.
        /// </summary>
        static bool[][] ReadSvgGrid(string file, int edge)
        {
            bool[][] grid = Enumerable.Range(0, edge).Select(_ => new bool[edge]).ToArray();
            XmlDocument svg = new XmlDocument { XmlResolver = null };
            svg.Load(file);
            foreach (XmlElement use in svg.GetElementsByTagName("use"))
                grid[int.Parse(use.GetAttribute("y")) - 4][int.Parse(use.GetAttribute("x")) - 4] = true;
            return grid;
        }

        [Fact]
        public void EverySizeAtEveryLevelReadsBackAtFullCapacity()
        {
            string file = Path.GetTempFileName();
            List<string> failures = new List<string>();
            ErrReviseLevelType[] levels = { ErrReviseLevelType.L, ErrReviseLevelType.M, ErrReviseLevelType.Q, ErrReviseLevelType.H };
            for (SymbolType size = SymbolType.Type01; size <= SymbolType.Type40; size++)
            {
                foreach (ErrReviseLevelType level in levels)
                {
                    int capacity = new QRCodeInfo(size, level).DataCodeWordsNum - (size <= SymbolType.Type09 ? 2 : 3);
                    string text = string.Concat(Enumerable.Range(0, capacity).Select(i => (char)('A' + i % 26)));
                    QRCodeEncoder qr = new QRCodeEncoder(text, size, level);
                    qr.Save(file, 100, FileFormat.Svg);
                    try
                    {
                        var result = new Decoder().decode(ReadSvgGrid(file, 4 * (int)size + 21), null);
                        if (result == null || result.Text != text || result.ErrorsCorrected != 0)
                            failures.Add(string.Format("{0} {1}: {2}", size, level, result == null ? "unread" : result.ErrorsCorrected + " corrected"));
                    }
                    catch (Exception e)
                    {
                        failures.Add(string.Format("{0} {1}: {2}", size, level, e.GetType().Name));
                    }
                }
            }
            File.Delete(file);
            Assert.Empty(failures);
        }
    }
}
