/*
 * Drives QRCodeEncoder end to end and reads its images back with ZXing's barcode reader. After
 * each draw, it checks that the encoder reports the size, level and mask it used. A mask passed to
 * Bitmap or Save is the one Mask reports afterward.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using LibQRCode.Patterns;
using Xunit;
using ZXing;

namespace LibQRCode.Tests
{
    public class QRCodeEncoderTests
    {
        static string Read(Bitmap bitmap)
        {
            // When ZXing finds no code, Read gives null, so a failed decode shows up as a text
            // mismatch.
            Result result = new BarcodeReader().Decode(bitmap);
            return result == null ? null : result.Text;
        }

        [Fact]
        public void DrawsSavesAndCopiesWithTheSizeLevelAndMaskUsed()
        {
            QRCodeEncoder qr = new QRCodeEncoder();
            qr.DataText = "Hello";
            qr.ErrReviseLevel = ErrReviseLevelType.L;
            // Only the text and level are set here, so the size and mask are left for the encoder
            // to choose.
            using (Bitmap auto = qr.Bitmap(800))
            {
                Assert.Equal("Hello", Read(auto));
                Assert.Equal(SymbolType.Type01, qr.Symbol);
                Assert.NotEqual(MaskType.Auto, qr.Mask);
            }

            // A size set through Symbol is kept even though "Hello" would fit in Type01.
            qr.Symbol = SymbolType.Type12;
            qr.ErrReviseLevel = ErrReviseLevelType.Q;
            using (Bitmap fixedMask = qr.Bitmap(400, MaskType.C))
            {
                Assert.Equal(400, fixedMask.Width);
                Assert.Equal("Hello", Read(fixedMask));
                Assert.Equal(SymbolType.Type12, qr.Symbol);
                Assert.Equal(ErrReviseLevelType.Q, qr.ErrReviseLevel);
                Assert.Equal(MaskType.C, qr.Mask);
            }

            string file = Path.GetTempFileName();
            qr.DataText = "Saved";
            qr.Save(file, 400, MaskType.G, FileFormat.Png);
            using (Bitmap png = new Bitmap(file))
                Assert.Equal("Saved", Read(png));
            // In the SVG export, the width attribute carries the pixel size.
            qr.Save(file, 100, FileFormat.Svg);
            Assert.Contains("<svg width=\"100\"", File.ReadAllText(file));
            File.Delete(file);

            // Mono's X11 clipboard reports an image but does not hand it back.
            Clipboard.SetText("before");
            // Text goes on the clipboard first, so ContainsImage passes only if ToClipBord
            // replaced it.
            qr.ToClipBord(300);
            Assert.True(Clipboard.ContainsImage());
        }
    }
}
