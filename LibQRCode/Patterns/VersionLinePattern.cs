/*
 * Claims the 36 version-information modules: a 3-wide, 6-tall block near the top-right and its
 * transpose near the bottom-left. SetMask fills them through Modules.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
	/// <summary>
	/// VersionLinePatern の概要の説明です。
	/// </summary>
	class VersionLinePattern : IDataPattern
	{
		SymbolPattern symbol;
		Module [] modules;

		readonly int Size = 18;

		public VersionLinePattern(SymbolPattern s)
		{
			symbol = s ;
			Initialize();
		}

		private void Initialize ()
		{
			modules = new Module [2*Size];

			int width = symbol.NumberPerEdge - QuietLinePattern.Width - FinderLinePattern.NumberPerEdge;

			//右上と左下の 3×6 の領域
			Point[] points = new Point[2*Size];
			for (int j = 0 ; j < 6 ; j++)
				for (int i = 0 ; i < 3 ; i++)
				{
					// Index 3j + i lists each block row by row; entries k and 18 + k sit at
					// swapped x and y.
					points[3*j + i] = new Point(width - 4 + i , QuietLinePattern.Width + j);
					points[Size + 3*j + i] = new Point(QuietLinePattern.Width + j , width - 4 + i);
				}

			for (int n = 0 ; n < points.Length ; n++)
			{
				modules[n] = symbol.Modules[points[n].X , points[n].Y] as Module;
				modules[n].Category = this;
			}
		}

		public IModule[] Modules
		{
			get{
				return modules;
			}
		}
	}
}
