/*
 * Claims one 5×5 block of symbol modules centred on a given point and tags each module with this
 * pattern as its category. It paints the outer ring and the single centre module black and leaves
 * the ring between them untouched.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// アライメントパターン（格子模様：一つ）
    /// </summary>
    class AlignmentLinePattern : ILinePattern
    {
        public static readonly int Size = 5;

        SymbolPattern symbol;
        Point point;
        Module[] modules;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">納めるシンボル</param>
        /// <param name="p">アライメント（格子模様中心）の位置</param>
        public AlignmentLinePattern(SymbolPattern s, Point p)
        {
            symbol = s;
            point = p;
            Initialize();
        }

        /// <summary>
        /// アライメントパターンの構成要素を初期化します
        /// </summary>
        private void Initialize()
        {
            modules = new Module[Size * Size];
            for (int j = 0; j < Size; j++)
            {
                for (int i = 0; i < Size; i++)
                {
                    // The offset of −2 centres the block on point, so point must lie at least two
                    // modules inside the grid; for point (10, 10) the block spans x and y 8..12.
                    modules[i + Size * j] = symbol.Modules[i + point.X - 2, j + point.Y - 2] as Module;
                    modules[i + Size * j].Category = this;
                    if (i <= 0 || i >= Size - 1 || j <= 0 || j >= Size - 1)
                    {
                        modules[i + Size * j].Value = ModuleValue.Black;
                    }
                    else if (i > 1 && i < Size - 2 && j > 1 && j < Size - 2)
                    {
                        // Only i == 2 and j == 2 pass this test (i > 1 and i < 3), so just the
                        // centre module turns black.
                        modules[i + Size * j].Value = ModuleValue.Black;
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
