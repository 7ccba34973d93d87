/*
 * Builds the three L-shaped separator strips around the finder squares; each FinderEdgeLinePattern
 * claims its modules as it is constructed.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// ファインダー周りのセパレータ
    /// </summary>
    class FinderEdgesLinePattern : ILinePattern
    {
        private SymbolPattern symbol;
        private FinderEdgeLinePattern[] finderedges;

        public FinderEdgesLinePattern(SymbolPattern s)
        {
            symbol = s;
            Initialize();
        }

        public void Initialize()
        {
            // Each point is the outermost module just inside the quiet zone at one corner, and the
            // signs point inward; no strip is built for the corner with the largest x and y.
            finderedges = new FinderEdgeLinePattern[] {
                new FinderEdgeLinePattern(symbol, 
                    new Point(QuietLinePattern.Width, QuietLinePattern.Width),
                    1, 1),
                new FinderEdgeLinePattern(symbol, 
                    new Point(symbol.NumberPerEdge - QuietLinePattern.Width - 1, QuietLinePattern.Width),
                    -1, 1),
                new FinderEdgeLinePattern(symbol, 
                    new Point(QuietLinePattern.Width, symbol.NumberPerEdge - QuietLinePattern.Width - 1),
                    1, -1)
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
