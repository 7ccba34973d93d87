/*
 * Claims an L-shaped strip of 15 modules beside one corner of a finder square and tags each module
 * with this pattern. The signs of x and y set the direction from the corner point toward the
 * finder, so one class serves each corner.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// ファインダーラインに囲まれるセパレータ
    /// </summary>
    class FinderEdgeLinePattern : ILinePattern
    {
        private static readonly int Size = 7;

        SymbolPattern symbol;
        Point point;
        Module[] modules;


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s"></param>
        /// <param name="p"></param>
        /// <param name="x">増分 (-,+) いづれか</param>
        /// <param name="y">増分 (-,+) いづれか</param>
        public FinderEdgeLinePattern(SymbolPattern s, Point p, int x, int y)
        {
            symbol = s;
            point = p;
            Initialize(x, y);
        }

        /// <summary>
        /// With p = q = 1 and point (4, 4), the first loop takes x = 11, y = 4..10 and the second
        /// takes y = 11, x = 4..11; the shared corner (11, 11) is taken once, because the first
        /// loop stops at i = 6.
        /// </summary>
        private void Initialize(int p, int q)
        {
            modules = new Module[(2 * Size - 1) * 3];
            int k = 0;

            // 横列
            for (int i = 0; i < Size; i++)
            {
                modules[k] = symbol.Modules[p * Size + point.X, q * i + point.Y] as Module;
                modules[k].Category = this;
                k++;
            }

            // 縦列
            for (int j = 0; j <= Size; j++)
            {
                modules[k] = symbol.Modules[p * j + point.X, q * Size + point.Y] as Module;
                modules[k].Category = this;
                k++;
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
