/*
 * Places the grid of alignment squares for a symbol. A per-type table of offsets, measured from
 * the corner just inside the quiet zone, is used on both axes. An AlignmentLinePattern is built at
 * every pairing of two offsets except three corner pairings. Each square claims its modules in the
 * shared SymbolPattern while it is constructed, so the squares take effect through the constructor
 * alone. Type01 gets no offsets and no squares.
 */
using System;
using System.Drawing;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// アライメントライン（格子模様）
    /// </summary>
    class AlignmentsLinePattern : ILinePattern
    {
        private SymbolPattern symbol;
        /// <summary>
        /// One entry per square, in the order the offset pairs are visited; stays null for Type01.
        /// </summary>
        private AlignmentLinePattern[] alignment;
        /// <summary>
        /// Offsets from the quiet-zone origin, used for both x and y; the first is 6 for every type
        /// and the last rises by 4 from one type to the next.
        /// </summary>
        private int [] n;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">納めるシンボル</param>
        public AlignmentsLinePattern(SymbolPattern s)
        {
            symbol = s;
            Initialize();
        }

        /// <summary>
        /// 格子模様の一辺にある数を取得します
        /// </summary>
        public int EdgeNum
        {
            get
            {
                // Type01 leaves n null, so this reports 0 instead of throwing.
                if (n == null)
                    return 0;
                return n.Length;
            }
        }

        /// <summary>
        /// 格子模様を初期化します
        /// </summary>
        public void Initialize()
        {
            // Table offsets are relative to this point, so adding QuietLinePattern.Width turns
            // them into grid indices; for example, offset 18 becomes index 22.
            Point originPoint = new Point(QuietLinePattern.Width, QuietLinePattern.Width);

            // Each case fixes the offsets for one symbol type; their count rises from two
            // (Type02–Type06) to seven (Type35–Type40).
            switch (symbol.SymbolType)
            {
                case SymbolType.Type01:
                    // Type01 returns before alignment is allocated, so it has no squares and
                    // EdgeNum stays 0.
                    return;
                case SymbolType.Type02:
                    n = new int[] { 6, 18 };
                    break;
                case SymbolType.Type03:
                    n = new int[] { 6, 22 };
                    break;
                case SymbolType.Type04:
                    n = new int[] { 6, 26 };
                    break;
                case SymbolType.Type05:
                    n = new int[] { 6, 30 };
                    break;
                case SymbolType.Type06:
                    n = new int[] { 6, 34 };
                    break;
                case SymbolType.Type07:
                    n = new int[] { 6, 22, 38 };
                    break;
                case SymbolType.Type08:
                    n = new int[] { 6, 24, 42 };
                    break;
                case SymbolType.Type09:
                    n = new int[] { 6, 26, 46 };
                    break;
                case SymbolType.Type10:
                    n = new int[] { 6, 28, 50 };
                    break;
                case SymbolType.Type11:
                    n = new int[] { 6, 30, 54 };
                    break;
                case SymbolType.Type12:
                    n = new int[] { 6, 32, 58 };
                    break;
                case SymbolType.Type13:
                    n = new int[] { 6, 34, 62 };
                    break;
                case SymbolType.Type14:
                    n = new int[] { 6, 26, 46, 66 };
                    break;
                case SymbolType.Type15:
                    n = new int[] { 6, 26, 48, 70 };
                    break;
                case SymbolType.Type16:
                    n = new int[] { 6, 26, 50, 74 };
                    break;
                case SymbolType.Type17:
                    n = new int[] { 6, 30, 54, 78 };
                    break;
                case SymbolType.Type18:
                    n = new int[] { 6, 30, 56, 82 };
                    break;
                case SymbolType.Type19:
                    n = new int[] { 6, 30, 58, 86 };
                    break;
                case SymbolType.Type20:
                    n = new int[] { 6, 34, 62, 90 };
                    break;
                case SymbolType.Type21:
                    n = new int[] { 6, 28, 50, 72, 94 };
                    break;
                case SymbolType.Type22:
                    n = new int[] { 6, 26, 50, 74, 98 };
                    break;
                case SymbolType.Type23:
                    n = new int[] { 6, 30, 54, 78, 102 };
                    break;
                case SymbolType.Type24:
                    n = new int[] { 6, 28, 54, 80, 106 };
                    break;
                case SymbolType.Type25:
                    n = new int[] { 6, 32, 58, 84, 110 };
                    break;
                case SymbolType.Type26:
                    n = new int[] { 6, 30, 58, 86, 114 };
                    break;
                case SymbolType.Type27:
                    n = new int[] { 6, 34, 62, 90, 118 };
                    break;
                case SymbolType.Type28:
                    n = new int[] { 6, 26, 50, 74, 98, 122 };
                    break;
                case SymbolType.Type29:
                    n = new int[] { 6, 30, 54, 78, 102, 126 };
                    break;
                case SymbolType.Type30:
                    n = new int[] { 6, 26, 52, 78, 104, 130 };
                    break;
                case SymbolType.Type31:
                    n = new int[] { 6, 30, 56, 82, 108, 134 };
                    break;
                case SymbolType.Type32:
                    n = new int[] { 6, 34, 60, 86, 112, 138 };
                    break;
                case SymbolType.Type33:
                    n = new int[] { 6, 30, 58, 86, 114, 142 };
                    break;
                case SymbolType.Type34:
                    n = new int[] { 6, 34, 62, 90, 118, 146 };
                    break;
                case SymbolType.Type35:
                    n = new int[] { 6, 30, 54, 78, 102, 126, 150 };
                    break;
                case SymbolType.Type36:
                    n = new int[] { 6, 24, 50, 76, 102, 128, 154 };
                    break;
                case SymbolType.Type37:
                    n = new int[] { 6, 28, 54, 80, 106, 132, 158 };
                    break;
                case SymbolType.Type38:
                    n = new int[] { 6, 32, 58, 84, 110, 136, 162 };
                    break;
                case SymbolType.Type39:
                    n = new int[] { 6, 26, 54, 82, 110, 138, 166 };
                    break;
                case SymbolType.Type40:
                    n = new int[] { 6, 30, 58, 86, 114, 142, 170 };
                    break;
                default:
                    // Any SymbolType value not named by a case ends here.
                    throw new Exception("Alignment 定義例外");
            }

            if (n == null)
            {
                throw new Exception("Alignment 数が割り当てられていません");
            }

            // Three of the n×n pairings are skipped, so Type02 (two offsets) gets 4 − 3 = 1 square
            // and Type07 (three offsets) gets 9 − 3 = 6.
            alignment = new AlignmentLinePattern[(n.Length * n.Length) - 3];

            // k counts the squares stored; the pairings below fill every slot in one pass.
            for (int k = 0; k < alignment.Length; )
            {

                for (int i = 0; i < n.Length; i++)
                {

                    for (int j = 0; j < n.Length; j++)
                    {
                        // The three skipped (x, y) pairings are (first, first), (first, last) and
                        // (last, first), the same corners where FindersLinePattern puts its
                        // squares; exactly three must be skipped to match the −3 in the array
                        // length.
                        if (i == 0 && j == 0)
                            continue;

                        if (i == 0 && j == n.Length - 1)
                            continue;

                        if (i == n.Length - 1 && j == 0)
                            continue;

                        // i picks the x offset and j the y offset, so squares are built one column
                        // at a time; for Type07 the first one built sits at (Width + 6, Width +
                        // 22).
                        alignment[k++] = new AlignmentLinePattern(symbol, new Point(originPoint.X + n[i],
                            originPoint.Y + n[j]));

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
