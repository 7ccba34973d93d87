/*
 * Claims the margin band, Width modules wide on each side of the square grid, for this pattern by
 * scanning the grid row by row. It sets only Category and leaves module values unchanged.
 */
namespace LibQRCode.Patterns
{
    /// <summary>
    /// クワイエットライン（余白）
    /// </summary>
    class QuietLinePattern : ILinePattern
    {
        public static readonly byte Width = 4;

        SymbolPattern symbol;
        Module[] modules;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">納めるシンボル</param>
        public QuietLinePattern(SymbolPattern s)
        {
            symbol = s;
            Initialize();
        }

        private void Initialize()
        {
            int j = 0;
            // The band holds N² − (N − 8)² = 16N − 64 = (N − 4) × 16 modules; for N = 29 that is
            // 400.
            this.modules = new Module[(this.symbol.NumberPerEdge - Width) * Width * 4];
            int x = this.symbol.Modules.GetLength(0);   // symbol.NumberPerEdge
            int y = this.symbol.Modules.GetLength(1);   // symbol.NumberPerEdge

            int xstart = QuietLinePattern.Width - 1;
            int xend = this.symbol.NumberPerEdge - QuietLinePattern.Width;

            for (int i = 0; i < y; i++)
            {
                for (int c = 0; c < x; c++)
                {
                    if (c <= xstart)
                    {
                        modules[j] = this.symbol.Modules[c, i] as Module;
                        modules[j].Category = this;
                        j++;
                    }
                    else if (c >= xend)
                    {
                        modules[j] = this.symbol.Modules[c, i] as Module;
                        modules[j].Category = this;
                        j++;
                    }
                    else if (i <= xstart || i >= xend)
                    {
                        // Columns inside the band are taken only on the first or last Width rows;
                        // xend also serves as the row bound because the grid is square.
                        modules[j] = this.symbol.Modules[c, i] as Module;
                        modules[j].Category = this;
                        j++;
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
