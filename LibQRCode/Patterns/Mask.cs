/*
 * Decides whether the module at a given row and column is inverted under one chosen mask identity.
 * Each identity maps to a fixed arithmetic rule on the two coordinates, and callers pass positions
 * measured from the quiet-zone corner.
 */
using System;

namespace LibQRCode.Patterns
{
    /// <summary>
    /// マスク
    /// </summary>
    class Mask : IMask
    {
        private MaskType identity;

        /// <summary>
        /// Defaults to Auto, which has no case in Reversibility, so calling Reversibility throws.
        /// </summary>
        public Mask()
            : this(MaskType.Auto)
        {

        }

        public Mask(MaskType _identity)
        {
            this.identity = _identity;
        }

        /// <summary>
        /// The integer is cast without a range check, and a value that matches no case makes
        /// Reversibility throw.
        /// </summary>
        public Mask(int _identityNumber)
        {
            this.identity = (MaskType)_identityNumber;
        }

        #region IMask メンバ

        /// <summary>
        /// マスク識別子を取得します
        /// </summary>
        public MaskType Identity
        {
            get { return this.identity; }
        }

        /// <summary>
        /// 値が反転している時には True を返します
        /// </summary>
        /// <param name="i">垂直位置[from 0]</param>
        /// <param name="j">水平位置[from 0]</param>
        /// <returns></returns>
        public bool Reversibility(int i, int j)
        {
            bool reversibility = false;

            switch (this.identity)
            {
                case MaskType.A:
                    // (0, 0) and (1, 1) are inverted; (0, 1) is not.
                    reversibility = (i + j) % 2 == 0 ? true : false;
                    break;

                case MaskType.B:
                    reversibility = i % 2 == 0 ? true : false;
                    break;

                case MaskType.C:
                    reversibility = j % 3 == 0 ? true : false;
                    break;

                case MaskType.D:
                    reversibility = (i + j) % 3 == 0 ? true : false;
                    break;

                case MaskType.E:
                    reversibility = ((i / 2) + (j / 3)) % 2 == 0 ? true : false;
                    break;

                case MaskType.F:
                    // True only when i * j is divisible by both 2 and 3: at (2, 3) both remainders
                    // are 0, while at (1, 3) the remainder of i * j by 2 is 1.
                    reversibility = ((i * j % 2) + (i * j % 3)) == 0 ? true : false;
                    break;

                case MaskType.G:
                    reversibility = ((i * j % 2) + (i * j % 3)) % 2 == 0 ? true : false;
                    break;

                case MaskType.H:
                    reversibility = ((i * j % 3) + (i + j) % 2) % 2 == 0 ? true : false;
                    break;

                default:
                    throw new Exception("定義外例外。TODO:自動選択機能を実装すべき");

            }

            return reversibility;
        }

        #endregion
    }
}
