/*
 * Claims a 7×7 block of modules whose lowest x and y indices are the given point and tags them
 * with this pattern. It paints the outer ring and the central 3×3 black and leaves the ring
 * between them untouched.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// ファインダー（3つの四角の一つ）
    /// </summary>
    class FinderLinePattern : ILinePattern
    {
        public static readonly int NumberPerEdge = 7;

        SymbolPattern symbol;
        Point point;
        Module[] modules;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">納めるシンボル</param>
        /// <param name="p">位置</param>
        public FinderLinePattern(SymbolPattern s, Point p)
        {
            symbol = s;
            point = p;
            Initialize();  
        }

        private void Initialize()
        {
            modules = new Module[NumberPerEdge * NumberPerEdge];
            for (int j = 0; j < NumberPerEdge; j++)
            {
                for (int i = 0; i < NumberPerEdge; i++)
                {
                    modules[i + NumberPerEdge * j] = symbol.Modules[i + point.X, j + point.Y] as Module;
                    modules[i + NumberPerEdge * j].Category = this;
                    // The literals 6, 1 and 5 assume NumberPerEdge is 7: index 0 or 6 is the outer
                    // ring and 2..4 the centre, so changing the constant alone would leave these
                    // tests unchanged.
                    if (i <= 0 || i >= 6 || j <= 0 || j >= 6)
                    {
                        modules[i + NumberPerEdge * j].Value = ModuleValue.Black;
                    }
                    if (i > 1 && i < 5 && j > 1 && j < 5)
                    {
                        modules[i + NumberPerEdge * j].Value = ModuleValue.Black;
                    }
                }
            }
        }

        #region IPattern メンバ


        public IModule[] Modules
        {
            get { return null; }
        }

        #endregion
    }
}
