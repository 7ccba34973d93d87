/*
 * Holds one cell of the symbol grid: its position, its black or white value and the pattern that
 * has claimed it. Patterns take modules from the shared grid, set Category to themselves and write
 * Value. A null Category marks a module no pattern has claimed yet, and DataLinePattern uses that
 * to find free cells.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
    class Module : IModule
    {
        private ModuleValue modulevalue;
        private Point point;
        private IStructurePattern category;

        /// <summary>
        /// モジュールのコンストラクタ
        /// </summary>
        /// <param name="p"></param>
        public Module(Point p, ModuleValue mv)
        {
            this.point = p;
            this.modulevalue = mv;
        }

        #region IModule メンバ
        /// <summary>
        /// 色を取得する
        /// </summary>
        public Color Color
        {
            get 
            {
                // Any value other than Black is drawn white.
                if(this.modulevalue == ModuleValue.Black)
                    return Color.Black;
                return Color.White;
            }
        }

        /// <summary>
        /// 値を取得・設定します
        /// </summary>
        public ModuleValue Value
        {
            get
            {
                return this.modulevalue;
            }
            set
            {
                this.modulevalue = value;
            }
        }
        
        /// <summary>
        /// 位置を取得する
        /// </summary>
        public Point Point
        {
            get 
            {
                return this.point;
            }
            set
            {
                this.point = value;
            }
        }

        /// <summary>
        /// カテゴリ
        /// </summary>
        public IStructurePattern Category
        {
            get
            {
                return this.category;
            }
            set
            {

                // There is no check here, so a later pattern that claims the same module replaces
                // the earlier one.
                this.category = value;
            }
        }
        #endregion
    }
}
