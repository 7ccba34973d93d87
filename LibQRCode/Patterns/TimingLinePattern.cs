/*
 * Claims the two timing lines, the column and the row at offset Size inside the quiet zone,
 * starting 8 modules past it, and marks each even position Black. Cells already held by an
 * AlignmentLinePattern are left alone.
 */
using System.Drawing;

namespace LibQRCode.Patterns
{
	/// <summary>
	/// TimingLinePattern の概要の説明です。
	/// </summary>
	class TimingLinePattern : ILinePattern
	{
		public static readonly int Size = 6;
		SymbolPattern symbol;
		Module[] modules;

		public TimingLinePattern(SymbolPattern s)
		{
			symbol = s;
			Initialize();
		}

		private void Initialize()
		{
			// num is the span between the separators less the cells taken by alignments; num +
			// alignmentsnum is the full span walked.
			int alignmentsnum = (symbol.AlignmentsEdgeNum - 2) * AlignmentLinePattern.Size;
			
			int num = symbol.NumberPerEdge - 2*(QuietLinePattern.Width + FinderLinePattern.NumberPerEdge +1) - alignmentsnum;
			//▼縦方向のモジュール
			modules = new Module[2*num];

			int j = 0;
			for (int i = 0 ; i < num + alignmentsnum ; i++)
			{
				Module item = symbol.Modules[QuietLinePattern.Width + Size , i + QuietLinePattern.Width + Size + 2] as Module;
				if (item.Category == null || item.Category.GetType() != typeof(AlignmentLinePattern))
				{
					//Alignmentsパターン上にないもの
					modules[j] = item;
					modules[j].Category = this;
					// Parity comes from i, the position along the line, not from j, so skipped
					// alignment cells keep the alternation intact.
					if (i % 2 == 0)
						modules[j].Value = ModuleValue.Black;
					j++;
				}
			}

			//▼横方向のモジュール
			for (int i = 0 ; i < num + alignmentsnum ; i++)
			{
				Module item = symbol.Modules[i + QuietLinePattern.Width + Size + 2 , QuietLinePattern.Width + Size] as Module;
				if (item.Category == null || item.Category.GetType() != typeof(AlignmentLinePattern))
				{
					//Alignmentsパターン上にないもの
					modules[j] = item;
					modules[j].Category = this;
					if (i % 2 == 0)
						modules[j].Value = ModuleValue.Black;
					j++;
				}
			}
		}

		public IModule[] Modules
		{
			get{
				return null;
			}
		}
	}
}
