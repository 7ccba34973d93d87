/*
 * Works out, for one QR code symbol, how many codewords go to error revision and how many remain
 * for data. The base class is built first with the symbol type. Initialize then replaces an Auto
 * level with H and looks up the error revise codeword count in a nested switch keyed by symbol
 * type and level. Only the resolved level and that count are kept here; the total comes from the
 * base class's DataBytes, and the data count is the total minus the error revise count. Setting
 * ErrReviseLevel reruns the same lookup, and a type or level outside the table raises a plain
 * Exception.
 */
using System;
using System.Windows.Forms;

namespace LibQRCode
{
	/// <summary>
	/// Adds an error revise level to the symbol type from SymbolInfo and keeps a matching codeword
	/// count. After each successful Initialize, errReviseCodeWords matches the current level for
	/// the SymbolType that was in effect at that call.
	/// </summary>
	internal class QRCodeInfo : SymbolInfo, IErrReviseInfo
	{
		/// <summary>
		/// Holds the resolved level, which is never Auto once a constructor or the setter has run,
		/// because Initialize swaps Auto for H before it stores the value. This happens even when
		/// the lookup that follows throws.
		/// </summary>
		private ErrReviseLevelType errReviseLevelType;
		/// <summary>
		/// Holds the number of codewords set aside for error revision, taken from the table in
		/// Initialize. DataCodeWordsNum subtracts it from DataBytes. For example, Type01 at level M
		/// stores 10 here.
		/// </summary>
		private int errReviseCodeWords;

		/// <summary>
		/// Leaves both choices on Auto. The level becomes H. What SymbolType.Auto turns into is
		/// decided by the base constructor, and Initialize throws if the result is not one of
		/// Type01 to Type40.
		/// </summary>
		public QRCodeInfo()
			: this(SymbolType.Auto, ErrReviseLevelType.Auto)
		{
			
		}

		/// <summary>
		/// The base constructor runs before the body, so this.SymbolType is already set when
		/// Initialize reads it in its outer switch. Moving the lookup ahead of base construction
		/// would leave it without a symbol type to select a row.
		/// </summary>
		public QRCodeInfo(SymbolType _symbolType, ErrReviseLevelType _errReviseLevelType)
			: base(_symbolType)
		{
			Initialize(_errReviseLevelType);
		}

		/// <summary>
		/// Stores the level first and picks the count second. If the lookup throws,
		/// errReviseLevelType already holds the new level while errReviseCodeWords keeps its
		/// earlier value. For a fresh instance that earlier value is the default zero, and the
		/// constructor propagates the exception.
		/// </summary>
		private void Initialize(ErrReviseLevelType _errReviseLevelType)
		{
			// 現時点では何らかのレベルを指定できる自動指定時はＨとする
			this.errReviseLevelType = (_errReviseLevelType == ErrReviseLevelType.Auto) ? ErrReviseLevelType.H : _errReviseLevelType;

			// The outer switch picks a row by symbol type and the inner switch picks a column by
			// level. In every row the counts rise from L to M to Q to H. Down each column they
			// never fall as the type number grows, though Type20 and Type21 share 224 at L, and
			// Type34 and Type35 share 570 at L. To change a value, edit the single assignment in
			// its row; no other code derives these numbers.
			switch (this.SymbolType)
			{
				// The smallest row gives 7, 10, 13 or 17 error revise codewords. With the default
				// H level, DataCodeWordsNum is DataBytes minus 17.
				case SymbolType.Type01:

					switch (this.errReviseLevelType)
					{
						// Level L reserves the fewest codewords in every row, which leaves the
						// most room for data.
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 7;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 10;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 13;
							break;
						// H is also the value Auto resolves to, so a default-constructed Type01
						// lands on this case and stores 17.
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 17;
							break;
						// This default is reached only by a level value other than L, M, Q and H,
						// such as an integer cast to the enum. Auto cannot arrive here because it
						// was replaced before the switch. Every row below repeats this same guard
						// with the same message.
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}
					break;

				// Second row: 10, 16, 22 or 28. Moving a level-M instance from Type01 to Type02
				// raises the reserved count from 10 to 16.
				case SymbolType.Type02:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 10;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 16;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 22;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 28;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type03:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 15;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 26;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 36;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 44;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type04:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 20;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 36;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 52;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 64;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type05:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 26;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 48;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 72;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 88;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type06:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 36;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 64;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 96;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 112;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type07:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 40;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 72;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 108;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 130;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type08:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 48;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 88;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 132;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 156;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type09:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 60;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 110;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 160;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 192;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type10:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 72;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 130;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 192;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 224;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type11:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 80;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 150;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 224;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 264;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type12:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 96;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 176;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 260;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 308;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type13:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 104;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 198;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 288;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 352;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type14:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 120;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 216;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 320;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 384;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type15:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 132;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 240;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 360;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 432;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type16:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 144;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 280;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 408;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 480;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type17:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 168;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 308;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 448;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 532;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type18:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 180;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 338;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 504;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 588;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type19:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 196;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 364;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 546;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 650;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// At L, Type20 stores 224, and the next row stores the same number.
				case SymbolType.Type20:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 224;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 416;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 600;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 700;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// The L count of 224 repeats Type20's value, while M, Q and H still grow (442,
				// 644, 750 against 416, 600, 700).
				case SymbolType.Type21:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 224;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 442;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 644;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 750;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type22:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 252;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 476;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 690;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 816;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type23:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 270;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 504;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 750;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 900;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// Counts pass 1000 from Type25 at H onward, far below the int range. Overflow is
				// not a concern for the subtraction in DataCodeWordsNum.
				case SymbolType.Type24:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 300;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 560;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 810;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 960;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type25:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 312;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 588;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 870;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1050;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type26:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 336;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 644;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 952;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1110;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type27:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 360;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 700;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1020;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1200;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type28:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 390;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 728;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1050;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1260;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type29:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 420;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 784;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1140;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1350;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type30:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 450;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 812;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1200;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1440;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type31:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 480;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 868;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1290;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1530;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type32:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 510;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 924;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1350;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1620;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type33:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 540;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 980;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1440;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1710;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type34:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 570;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1036;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1530;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1800;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// As with Type21, the L count of 570 repeats the previous row, while M, Q and H
				// still grow.
				case SymbolType.Type35:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 570;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1064;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1590;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1890;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type36:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 600;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1120;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1680;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 1980;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type37:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 630;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1204;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1770;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 2100;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type38:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 660;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1260;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1860;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 2220;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				case SymbolType.Type39:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 720;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1316;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 1950;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 2310;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// The largest row gives 750, 1372, 2040 or 2430 codewords, the highest counts this
				// lookup can produce.
				case SymbolType.Type40:

					switch (this.errReviseLevelType)
					{
						case ErrReviseLevelType.L:
							this.errReviseCodeWords = 750;
							break;
						case ErrReviseLevelType.M:
							this.errReviseCodeWords = 1372;
							break;
						case ErrReviseLevelType.Q:
							this.errReviseCodeWords = 2040;
							break;
						case ErrReviseLevelType.H:
							this.errReviseCodeWords = 2430;
							break;
						default:
							throw new Exception("誤り訂正レベル範囲例外");
					}

					break;

				// Any symbol type outside Type01 to Type40 ends here, including Auto if the base
				// class keeps it. Both failures in this method throw plain Exception and differ
				// only in message, so a caller that needs to tell them apart has to inspect the
				// message text.
				default:
					throw new Exception("シンボル範囲例外");
			}
		}

		/// <summary>
		/// Reading returns the resolved level, so assigning Auto reads back as H.
		/// </summary>
		public ErrReviseLevelType ErrReviseLevel
		{
			get
			{
				return this.errReviseLevelType;
			}
			set
			{
				// Setting reruns the whole lookup against the current SymbolType. This is the only
				// place after construction that recomputes errReviseCodeWords. If the lookup
				// throws, the stored level has already changed and the count has not.
				this.Initialize(value);
			}
		}

		/// <summary>
		/// Returns the total codewords in the symbol, data plus error revise, taken directly from
		/// the base class's DataBytes. Nothing in this class adjusts that number.
		/// </summary>
		public int TotalCodeWordsNum
		{
			get
			{
				return this.DataBytes;
			}
		}

		/// <summary>
		/// Computed on each read rather than stored, so it reflects a level change at once. For
		/// example, if DataBytes were 100, level H on Type01 would give 100 - 17 = 83, and
		/// switching to L would give 100 - 7 = 93.
		/// </summary>
		public int DataCodeWordsNum
		{
			get
			{
				return this.DataBytes - this.errReviseCodeWords;
			}
		}

		/// <summary>
		/// Returns the count chosen by the last Initialize. Added to DataCodeWordsNum, it always
		/// equals TotalCodeWordsNum, because that property is defined as DataBytes minus this
		/// value.
		/// </summary>
		public int ErrReviseCodeWordsNum
		{
			get
			{
				return this.errReviseCodeWords;
			}
		}
	}
}
