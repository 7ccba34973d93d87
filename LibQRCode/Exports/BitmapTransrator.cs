/*
 * Renders a module grid as a square bitmap: each module is first drawn as one pixel of a small
 * image, then that image is scaled to pixelsize by nearest-neighbour.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

using LibQRCode.Patterns;

namespace LibQRCode.Exports
{
    class BitmapTransrator
    {
        public static Bitmap ToBitmap(IModule[,] modules, uint pixelsize)
        {
            using (Bitmap raw = new Bitmap(
                modules.GetLength(0), modules.GetLength(1), PixelFormat.Format24bppRgb))
            {
                for (int j = 0; j < modules.GetLength(1); j++)
                {
                    for (int i = 0; i < modules.GetLength(0); i++)
                    {
                        // The pixel goes to the module's own Point, not to (i, j); SetPixel throws
                        // if a Point lies outside the grid's dimensions.
                        raw.SetPixel(
                            modules[i, j].Point.X, modules[i, j].Point.Y, modules[i, j].Color);
                    }
                }
                Bitmap sized = new Bitmap((int)pixelsize, (int)pixelsize);
                using (Graphics g = Graphics.FromImage(sized))
                {
                    // Nearest-neighbour keeps each module a solid block, e.g. a 21-module grid at
                    // 210 px gives 10 px squares.
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    g.DrawImage(raw, 0, 0, (int)pixelsize, (int)pixelsize);
                }
                return sized;
            }
        }
    }
}
