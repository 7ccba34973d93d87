/*
 * Places three finder squares in the shared symbol, one at each corner except the corner with the
 * largest x and y.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// ファインダーラインパターン
    /// </summary>
    class FindersLinePattern : ILinePattern
    {
        private SymbolPattern symbol;
        private FinderLinePattern[] finders;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">納めるシンボル</param>
        public FindersLinePattern(SymbolPattern s)
        {
            symbol = s;
            Initialize();
        }

        /// <summary>
        /// 初期化
        /// </summary>
        public void Initialize()
        {
            // Each point is the lowest index of a 7×7 block; for NumberPerEdge 29, the second
            // square starts at x = 29 − 4 − 7 = 18 and ends at 24, just before the quiet zone at
            // 25.
            finders = new FinderLinePattern[] {
                new FinderLinePattern(symbol, new Point(QuietLinePattern.Width, QuietLinePattern.Width)),
                new FinderLinePattern(symbol, new Point(symbol.NumberPerEdge - QuietLinePattern.Width - FinderLinePattern.NumberPerEdge,
                    QuietLinePattern.Width)),
                new FinderLinePattern(symbol, new Point(QuietLinePattern.Width, symbol.NumberPerEdge - QuietLinePattern.Width - FinderLinePattern.NumberPerEdge))
            };
        }

        #region IPattern メンバ

        public IModule[] Modules
        {
            get { return null; }
        }

        #endregion
    }
}
