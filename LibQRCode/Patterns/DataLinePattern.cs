/*
 * Collects the modules that no other pattern has claimed, in zigzag placement order, then writes
 * codeword bits into them and applies a mask. The constructor walks the grid from the corner with
 * the largest x and y. It steps through pairs of columns and reverses vertical direction at each
 * edge. Every fixed pattern must therefore have set its modules' Category before this object is
 * built. StringLine fills the collected modules in walk order, high bit first for each byte.
 */
namespace LibQRCode.Patterns
{
    /// <summary>
    /// データラインパターン
    /// </summary>
    class DataLinePattern : IDataPattern
    {

        /// <summary>
        /// シンボル
        /// </summary>
        SymbolPattern symbol;
        
        /// <summary>
        /// モジュール
        /// </summary>
        Module[] modules;

        /// <summary>
        /// データラインパターンを構築します。
        /// </summary>
        /// <param name="_symbol"></param>
        /// <param name="_totalCodeWords"></param>
        /// <param name="_modBits"></param>
        public DataLinePattern(SymbolPattern _symbol, int _totalCodeWords, int _modBits)
        {
            this.symbol = _symbol;
            Initialize(_totalCodeWords, _modBits);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="_totalCodeWords"></param>
        /// <param name="_modBits"></param>
        private void Initialize(int _totalCodeWords, int _modBits)
        {
            // One slot per codeword bit plus _modBits further modules; the walk below stops once
            // every slot is filled.
            this.modules = new Module[(_totalCodeWords * 8) + _modBits];

            uint i, j;

            // Both start at the last index inside the quiet zone; with uint, stepping below zero
            // wraps to a huge value, which the range checks below catch.
            uint startX = (uint)(this.symbol.NumberPerEdge - QuietLinePattern.Width - 1);
            uint startY = (uint)(this.symbol.NumberPerEdge - QuietLinePattern.Width - 1);
            
            bool isLine0 = true;
            bool isPlus = true;

            int idx = 0;

            i = startX;
            j = startY;

            do
            {

                if (this.symbol.Modules[i, j].Category == null)
                {
                    modules[idx] = this.symbol.Modules[i, j] as Module;
                    modules[idx].Category = this;
                    idx++;
                }

                // Casting −1 to uint and adding wraps around, which subtracts 1; because isPlus
                // alternates, i moves left and then back right across a two-column pair.
                i += (uint)(isPlus ? -1 : 1);

                // 右の列へ戻るときは、「行」も回します
                if (isPlus == false)
                {
                    // The row changes only on the step back to the right column: upward while
                    // isLine0 is true, downward otherwise.
                    j += (uint)(isLine0 ? -1 : 1);
                }

                // Leaving the rows Width..startY reverses direction. The extra step undoes the
                // last row move, and i − 2 lands on the right column of the next pair to the left.
                // The j > startY test also catches j wrapping below zero.
                if (j < QuietLinePattern.Width || j > startY)
                {
                    isLine0 = !isLine0;
                    j += (uint)(isLine0 ? -1 : 1);
                    i -= 2;
                    // タイミングパターンの場合、ひとつ余計に減らしている（とりあえず、力技の解決です）
                    if (i == (QuietLinePattern.Width + TimingLinePattern.Size))
                    {
                        i--;
                    }
                    // Passing the left edge of the grid, or wrapping below zero, ends the walk
                    // early.
                    if (i <= QuietLinePattern.Width)
                        break;
                    if (i > startX)
                        break;
                }

                isPlus = !isPlus;

            }
            while (idx < modules.Length);
        }

        /// <summary>
        /// データラインにデータを順次挿入します。
        /// </summary>
        /// <param name="_data"></param>
        /// <param name="_maskIdentity"></param>
        public void StringLine(byte[] _data, MaskType _maskIdentity)
        {
            
            byte b;
            
            for (int i = 0; i < _data.Length; i++)
            {
                b = _data[i];
                for (int j = 7; j >= 0; j--)
                {
                    // Bits are written from j = 7 downward while b shifts right, so the most
                    // significant bit lands at modules[i * 8]; the byte 0x80 blackens only that
                    // first module.
                    this.modules[j + i * 8].Value = (b % 2 == 1) ? ModuleValue.Black : ModuleValue.White;
                    b = (byte)(b >> 1);
                }
            }

            // マスクパターンを施す
            Mask mask = new Mask(_maskIdentity);
            for (int i = 0; i < this.modules.Length; i++)
            {
                // The mask is evaluated on the row (Y) and column (X) relative to the quiet-zone
                // corner, and it covers every collected module, including those past the written
                // bytes.
                if (mask.Reversibility(this.modules[i].Point.Y - QuietLinePattern.Width, this.modules[i].Point.X - QuietLinePattern.Width))
                {
                    if (this.modules[i].Value == ModuleValue.Black)
                        this.modules[i].Value = ModuleValue.White;
                    else
                        this.modules[i].Value = ModuleValue.Black;
                }
            }

        }


        #region IPattern メンバ
        /// <summary>
        /// このパターンで使っているモジュールを取得します
        /// </summary>
        public IModule[] Modules
        {
            get { return null; }
        }
        #endregion
    }
}
