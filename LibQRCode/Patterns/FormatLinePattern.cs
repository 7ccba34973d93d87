/*
 * Reserves the 30 modules that hold two copies of a 15-bit format word and fills them from an
 * error-correction level and a mask identity. Initialize claims the modules, sets them white and
 * sets one extra fixed module black. GenerateData must run after Initialize, because it writes
 * straight into the reserved array. The word is five data bits plus a ten-bit remainder, XORed
 * with a fixed bit pattern, and the same 15 bits go to both copies.
 */
using System;
using System.Collections;

namespace LibQRCode.Patterns
{
    class FormatLinePattern : IDataPattern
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
        /// フォーマットのビット数
        /// </summary>
        private readonly int Size = 15;

        public FormatLinePattern(SymbolPattern s)
        {
            symbol = s;
            Initialize();
        }

        private void Initialize()
        {
            // Entries 0–14 hold the first copy and 15–29 the second, in the order of the point
            // table below.
            modules = new Module[Size * 2];
            int from = QuietLinePattern.Width;
            int to = symbol.NumberPerEdge - QuietLinePattern.Width;

            // 下にあるフォーマット
            System.Drawing.Point[] point = new System.Drawing.Point[30] {
                new System.Drawing.Point(from + 8, from),     // 左上の付近
                new System.Drawing.Point(from + 8, from + 1), // 左上の付近
                new System.Drawing.Point(from + 8, from + 2), // 左上の付近
                new System.Drawing.Point(from + 8, from + 3), // 左上の付近
                new System.Drawing.Point(from + 8, from + 4), // 左上の付近
                new System.Drawing.Point(from + 8, from + 5), // 左上の付近
                new System.Drawing.Point(from + 8, from + 7), // 左上の付近
                new System.Drawing.Point(from + 8, from + 8), // 左上の付近
                new System.Drawing.Point(from + 7, from + 8), // 左上の付近
                new System.Drawing.Point(from + 5, from + 8), // 左上の付近
                new System.Drawing.Point(from + 4, from + 8), // 左上の付近
                new System.Drawing.Point(from + 3, from + 8), // 左上の付近
                new System.Drawing.Point(from + 2, from + 8), // 左上の付近
                new System.Drawing.Point(from + 1, from + 8), // 左上の付近
                new System.Drawing.Point(from    , from + 8), // 左上の付近

                new System.Drawing.Point(to - 1, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 2, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 3, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 4, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 5, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 6, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 7, from + 8),   // 右上の付近
                new System.Drawing.Point(to - 8, from + 8),   // 右上の付近

                // 左下の付近
                new System.Drawing.Point(from + 8, to - 7), 
                new System.Drawing.Point(from + 8, to - 6), 
                new System.Drawing.Point(from + 8, to - 5), 
                new System.Drawing.Point(from + 8, to - 4), 
                new System.Drawing.Point(from + 8, to - 3), 
                new System.Drawing.Point(from + 8, to - 2), 
                new System.Drawing.Point(from + 8, to - 1)
            };

            // フォーマット
            foreach (System.Drawing.Point p in point)
            {
                // Array.IndexOf returns the first equal Point, so entries keep the table order
                // only while all 30 points stay distinct.
                this.modules[Array.IndexOf(point, p)] = this.symbol.Modules[p.X, p.Y] as Module;
                this.modules[Array.IndexOf(point, p)].Category = this;
                this.modules[Array.IndexOf(point, p)].Value = ModuleValue.White;
            }

            // This module is not in modules, so GenerateData never overwrites it.
            this.symbol.Modules[from + 8, to - 8].Value = ModuleValue.Black;
            this.symbol.Modules[from + 8, to - 8].Category = this;
        }

        /// <summary>
        /// データを生成します
        /// </summary>
        /// <param name="maskIdentity"></param>
        public void GenerateData(MaskType maskIdentity, ErrReviseLevelType errorReviseLevel)
        {
            // ＱＲコード，マイクロＱＲコードの訂正レベルおよびマスクパターン識別子を元にして
            // データを生成します
            // マスク処理してシンボルに配置する前
            // 1ビット目がMSB

            /* 説明は以下の通り
             * シンボル化する前に表示するフォーマット情報は２ビットのエラー訂正レベル，３ビットのマスク
             * パターン識別子および１０ビットの誤り訂正コードから構成される。
             * 但し，１５ビットのフォーマット情報を固定パターン部に表示する時は
             * 既に解説したマスク処理を行う
             */ 
            BitArray formatInfo = new BitArray(Size);
            // Addition binds tighter than <<, so this is ((level << 3) + mask) << 10, which puts
            // the level above the three mask bits at bits 10–12; level 1 with mask 0 gives 8192.
            // Enum GetHashCode yields the underlying value.
            ushort dataword = (ushort)
                ((errorReviseLevel.GetHashCode() << 3) + maskIdentity.GetHashCode() << 10);

            // ここから「誤り訂正コード」「マイクロQRコードのBCH符号」を説明するために 
            #region 誤り訂正コード
            // データワードは初期（フォーマットの前５ビット）
            ushort codeword = dataword;
            // Each pass where bit 14 − i is set XORs in this constant, shifted so that bit is
            // cleared, which leaves a remainder in bits 9–0; dataword 8192 leaves 982.
            ushort g0 = 1335;
            for (int i = 0; i < 5; i++)
            {
                if (((codeword >> (14 - i)) % 2) == 1)
                {
                    codeword = (ushort)(codeword ^ (g0 << (4 - i)));
                }
            }
            #endregion

            // The loop has cleared the top five bits of codeword, so adding places the remainder
            // under the data bits: 8192 + 982 = 9174.
            dataword += codeword;
            BitArray maskBits = new BitArray(new bool[] { 
                true, false, true, false, true, false, false, false,
                false, false, true, false, false, true, false});

            // Filling from the end while shifting right puts bit 14 at index 0 and bit 0 at index
            // 14.
            for (int i = formatInfo.Length - 1; i >= 0; i--)
            {
                formatInfo[i] = (dataword % 2 == 1);
                dataword >>= 1;
            }

            // BitArray.Xor changes formatInfo in place and returns that same instance.
            formatInfo = formatInfo.Xor(maskBits);

            int j = 0;
            // フォーマットの下の部分
            for (int i = 0; i < formatInfo.Length; i++)
            {
                // Reading formatInfo from its end writes bit 0 to modules[0] and bit 14 to
                // modules[14]; the next loop repeats this for modules 15–29.
                this.modules[j].Value = (formatInfo[formatInfo.Length - i - 1])? ModuleValue.Black : ModuleValue.White;
                j++;
            }

            // フォーマットの右の部分
            for (int i = 0; i < formatInfo.Length; i++)
            {
                this.modules[j].Value = (formatInfo[formatInfo.Length - i - 1]) ? ModuleValue.Black : ModuleValue.White;
                j++;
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
