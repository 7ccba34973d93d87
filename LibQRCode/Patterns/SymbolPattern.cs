/*
 * Builds the module grid of one QR symbol, places its function patterns, lays the data under a
 * mask and scores the result so the lowest-penalty mask can be kept. The constructor sizes and
 * fills the grid in Initialize. SetMask then writes data and format bits for each trial mask,
 * reads Rating, and rewrites the grid with the winner. Every pattern object gets this instance and
 * works on the shared Modules array; the four rating methods ignore modules whose Category is a
 * QuietLinePattern.
 */
using System;
using System.Collections;
using System.Drawing;

namespace LibQRCode.Patterns
{
	/// <summary>
	/// SymbolPattern の概要の説明です。
	/// </summary>
	class SymbolPattern : ISymbol
	{
		/// <summary>
		/// Kept so SetMask can lay the same codewords again for every trial mask.
		/// </summary>
		byte[] interleavedBytes;
		QRCodeInfo qrCodeInfo;
		int numberPerEdge;
		/// <summary>
		/// Indexed [x, y]: modules[i, j] is created with Point(i, j).
		/// </summary>
		Module[,] modules;

		QuietLinePattern quiet ;
		FindersLinePattern finders ;
		FinderEdgesLinePattern finderedges ;
		AlignmentsLinePattern alignments ;
		TimingLinePattern timing;
		FormatLinePattern format;
		VersionLinePattern version;
		DataLinePattern data ;

		/// <summary>
		/// Edge length without the quiet zone when the SymbolType value is 0; each step of that
		/// value adds 4.
		/// </summary>
		readonly int defaultSymbolSize = 21;

		/// <summary>
		/// _defaultMaskId is ref because SetMask replaces Auto with the mask it picks, and the
		/// caller keeps that choice.
		/// </summary>
		public SymbolPattern (byte[] _interleavedBytes , QRCodeInfo _qrCodeInfo , ref MaskType _defaultMaskId)
		{
			interleavedBytes = _interleavedBytes ;
			qrCodeInfo = _qrCodeInfo;

			Initialize(qrCodeInfo.TotalCodeWordsNum , qrCodeInfo.ModBits );

			SetMask(ref _defaultMaskId);
 		}
		
		/// <summary>
		/// TimingLinePattern reads this while it is being built, so alignments must exist before
		/// timing is created.
		/// </summary>
		public int AlignmentsEdgeNum
		{
			get{
				return alignments.EdgeNum;
			}
		}

		public SymbolType SymbolType
		{
			get{
				return qrCodeInfo.SymbolType;
			}
		}

		/// <summary>
		/// Example: a SymbolType value of 2 gives 4·2 + 21 = 29 modules across, plus
		/// QuietLinePattern.Width on each side.
		/// </summary>
		private void Initialize(int _totalCodeWords , int _modBits)
		{
			//一辺の長さを求める
			numberPerEdge = 4 * (int)this.SymbolType + defaultSymbolSize + 2 *QuietLinePattern.Width;

			//モジュールの箱を生成
			modules = new Module[numberPerEdge, numberPerEdge];
			// Every cell starts White; TimingLinePattern writes only its Black cells and leaves
			// the rest at this value.
			for (int j = 0 ; j < numberPerEdge ; j++)
				for (int i = 0 ; i < numberPerEdge ; i++ )
				{
					modules[i,j] = new Module(new Point(i,j) , ModuleValue.White);
				}

			quiet = new QuietLinePattern(this);
			finders = new FindersLinePattern(this);
			finderedges = new FinderEdgesLinePattern(this);
			alignments = new AlignmentsLinePattern(this);
			// Order matters: timing skips modules already claimed by alignment patterns, so it has
			// to come after them.
			timing = new TimingLinePattern(this);
			format = new FormatLinePattern(this);
			// version stays null for types up to Type06, and SetMask checks for that before
			// writing version bits.
			if (SymbolType > SymbolType.Type06)
				version = new VersionLinePattern(this);
			data = new DataLinePattern(this , _totalCodeWords , _modBits);
		}

		/// <summary>
		/// 一辺あたりのモジュール数
		/// </summary>
		public int NumberPerEdge
		{
			get{
				return numberPerEdge;
			}
		}

		/// <summary>
		/// シンボルに対する点数（低い方がよい）
		/// </summary>
		public int Rating
		{
			// Recomputed from the current grid on every read, which is why SetMask reads it right
			// after laying each trial mask.
			get
			{
				int score = 0;

				//連続
				score += ConsecutiveRating();

				//ブロック
				score += BlockRating();
				
				//パターン
				score += ProportionRating();
				
				//比率
				score += RatioRating();


				return score;
			}
		}


		/// <summary>
		/// 連続に対する点数
		/// 1.同じ色のものが横に５個、縦に５個並ぶ場合,１個増えるごとに3点。
		/// 2.5個以上になったら、１個増えるごとに1点を加点する。
		/// 縦横同じように計算する。色により横と縦に独立して計算する。
		/// それぞれの合計加算点数が、連続に対する点数となる。
		/// </summary>
		/// <returns></returns>
		private int ConsecutiveRating ()
		{
			int score = 0;
			int nextnumber;
			// Quiet-zone modules are skipped without ending a run, so a run is counted across
			// them. A run reaching 5 adds 3, and each further module adds 1: a run of 7 scores 3 +
			// 1 + 1 = 5. colorCheck starts as the white quiet module, so a line starts at 0 and its
			// first module counts as 1 whatever its colour.
			ModuleValue colorCheck = ModuleValue.White;

			// The first pass fixes the first index (x) and walks y, so it scans columns; the
			// second pass scans rows. nextnumber is reset per line, so a run never spans two
			// lines.
			for (int n = 0 ; n < numberPerEdge; n++)
			{
				nextnumber = 0;
				for (int j = 0 ; j < numberPerEdge; j++)
				{
					if (j == 0)
						colorCheck = modules[n , j].Value ;

					if (!(modules[n , j].Category is QuietLinePattern))
					{
						if (colorCheck == modules[n , j].Value)
						{
							nextnumber ++ ;
							if (nextnumber == 5)
								score += 3;
							else if (nextnumber > 5 )
								score ++;
						}
						else
						{
							nextnumber = 1;
							colorCheck = modules[n , j].Value ;
						}	
					}
				}
			}

			for (int i = 0 ; i < numberPerEdge; i++)
			{
				nextnumber = 0;
				for (int j = 0 ; j < numberPerEdge; j++)
				{
					if (j == 0)
						colorCheck = modules[j , i].Value ;

					if (!(modules[j , i].Category is QuietLinePattern))
					{
						if (colorCheck == modules[j , i].Value)
						{
							nextnumber ++ ;
							if (nextnumber == 5)
								score += 3;
							else if (nextnumber > 5 )
								score ++;
						}
						else
						{
							nextnumber = 1;
							colorCheck = modules[j , i].Value ;
						}
					}
				}
			}
			return score;
		}

		/// <summary>
		/// ブロックに対する点数
		/// 2×2の箱が同じ色のものが発生したらそのブロックのモジュール全ての点数を加算する。
		/// </summary>
		/// <returns></returns>
		private int BlockRating ()
		{
			int score = 0;
			// Windows overlap and each one counts: a 3×3 single-colour square holds four 2×2
			// windows and adds 12. The loops stop one short of the edge so i+1 and j+1 stay in
			// range.
			for (int i = 0 ; i < numberPerEdge-1; i++)
			{
				for (int j = 0 ; j < numberPerEdge-1; j++)
				{
					if (!(modules[i , j].Category is QuietLinePattern) &&
						!(modules[i+1 , j].Category is QuietLinePattern) &&
						!(modules[i , j+1].Category is QuietLinePattern) &&
						!(modules[i+1 , j+1].Category is QuietLinePattern) &&
						modules[i , j].Value == modules[i+1 , j].Value && 
						modules[i , j].Value == modules[i , j+1].Value && 
						modules[i , j].Value == modules[i+1 , j+1].Value)
					{
						score += 3;
					}
				}
			}
			return score;
		}

		/// <summary>
		/// パターンに対する点数
		/// 白と黒の所定の並びに対して点数を付加する。
		/// </summary>
		/// <returns></returns>
		private int ProportionRating ()
		{
			int score = 0;
			// n scales the pattern: every run is n wide except the centre run of 3n, so it spans
			// 7n. Scales go n = 1, 2, … while 11n fits: an edge of 33 is scanned at n = 1, 2 and
			// 3, since the next value, 4, gives 44 > 33.
			int n = 1;
			int m;
			bool patternFound = false;
			bool whiteBeside = false;
			bool matched = false;

			// score is assigned, not added, so the result is 0 or 40 however many times the
			// pattern is found.
			do
			{
				//横方向で検査する
				for (int y = 0 ; y < numberPerEdge ; y++)
				{
					patternFound = false;
					whiteBeside = false;

					//黒白黒白黒が 1:1:3:1:1 で並び、その前後どちらかに白が続けば+40
					for (int x = 0 ; x < numberPerEdge - 7*n ; x++)
					{
						// x stops 7n before the edge so the whole pattern fits; a quiet-zone cell
						// breaks any run check.
						if (!(modules[x , y].Category is QuietLinePattern))
						{
							for (m = 0 ; m < n ; m++)
								if (modules[x+m , y].Value == ModuleValue.Black &&
									!(modules[x+m , y].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 2*n ; m++)
								if (modules[x+m , y].Value == ModuleValue.White &&
									!(modules[x+m , y].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 5*n ; m++)
								if (modules[x+m , y].Value == ModuleValue.Black &&
									!(modules[x+m , y].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 6*n ; m++)
								if (modules[x+m , y].Value == ModuleValue.White &&
									!(modules[x+m , y].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 7*n ; m++)
								if (modules[x+m , y].Value == ModuleValue.Black &&
									!(modules[x+m , y].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (patternFound = matched)
							{
								m = -1;
								// All five runs matched. This walks left from x−1 for at most 4n
								// cells, stopping before index 0; each tested cell must be white
								// and outside the quiet zone.
								for (;(m >= -4*n && x+m > 0);m--)
									if (modules[x+m , y].Value == ModuleValue.White &&
										!(modules[x+m , y].Category is QuietLinePattern))
										matched = true;
									else 
									{
										matched = false;
										break;
									}
								if (whiteBeside = matched)
									break;

								m = 7*n;
								// Otherwise walks right from the pattern's end for at most 4n
								// cells, bounded by numberPerEdge − 4n.
								for (;(m < 11*n && x+m < numberPerEdge - 4*n);m++)
									if (modules[x+m , y].Value == ModuleValue.White &&
										!(modules[x+m , y].Category is QuietLinePattern))
										matched = true;
									else 
									{
										matched = false;
										break;
									}
								if (whiteBeside = matched)
									break;
							}
						}
					}
					if (patternFound)
						if (whiteBeside)
						{
							score = 40;
							break;
						}
				}
				// A horizontal hit skips the vertical pass and every larger n.
				if (patternFound)
					if (whiteBeside)
						break;

				//縦方向で検査する
				for (int x = 0 ; x < numberPerEdge ; x++)
				{
					// Vertical pass, the same test with x and y swapped. A hit here leaves only
					// this loop, so larger scales still run but can only set 40 again.
					patternFound = false;
					whiteBeside = false;

					//黒白黒白黒が 1:1:3:1:1 で並び、その前後どちらかに白が続けば+40
					for (int y = 0 ; y < numberPerEdge - 7*n ; y++)
					{
						if (!(modules[x , y].Category is QuietLinePattern))
						{
							for (m = 0 ; m < n ; m++)
								if (modules[x , y+m].Value == ModuleValue.Black &&
									!(modules[x , y+m].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 2*n ; m++)
								if (modules[x , y+m].Value == ModuleValue.White &&
									!(modules[x , y+m].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 5*n ; m++)
								if (modules[x , y+m].Value == ModuleValue.Black &&
									!(modules[x , y+m].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 6*n ; m++)
								if (modules[x , y+m].Value == ModuleValue.White &&
									!(modules[x , y+m].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (!matched)
								continue;
							for (; m < 7*n ; m++)
								if (modules[x , y+m].Value == ModuleValue.Black &&
									!(modules[x , y+m].Category is QuietLinePattern))
									matched = true ;
								else
								{
									matched = false;
									break;
								}
							if (patternFound = matched)
							{
								m = -1;
								for (;(m >= -4*n && y+m > 0);m--)
									if (modules[x , y+m].Value == ModuleValue.White &&
										!(modules[x , y+m].Category is QuietLinePattern))
										matched = true;
									else 
									{
										matched = false;
										break;
									}
								if (whiteBeside = matched)
									break;

								m = 7*n;
								for (;(m < 11*n && y+m < numberPerEdge - 4*n);m++)
									if (modules[x , y+m].Value == ModuleValue.White &&
										!(modules[x , y+m].Category is QuietLinePattern))
										matched = true;
									else 
									{
										matched = false;
										break;
									}
								if (whiteBeside = matched)
									break;
							}
						}
					}
					if (patternFound)
						if (whiteBeside)
						{
							score = 40;
							break;
						}
				}
			}
			while (NumberPerEdge >= ++n * 11 );

			return score ;
		}

		

		/// <summary>
		/// 白と黒の比率に対する点数
		/// </summary>
		/// <returns></returns>
		private int RatioRating ()
		{
			// score first counts the non-quiet modules, then serves as the divisor.
			int score = 0;
			int blackmodulenum = 0;
			for (int i = 0 ; i < numberPerEdge ; i ++)
			{
				for (int j = 0 ; j < numberPerEdge ; j++)
				{
					if (!(modules[i , j].Category is QuietLinePattern))
					{
						score ++ ;
						if (modules[i , j].Value == ModuleValue.Black)
							blackmodulenum ++ ;
					}
				}
			}
			// Integer maths throughout. Example: 200 black of 441 gives 20000/441 = 45, |45 − 50|
			// = 5, 5/5 = 1, (1 + 1)·10 = 20. A truncated share from 46 to 54 percent gives 10, so
			// the lowest result is 10, not 0.
			return (Math.Abs(100*blackmodulenum/score - 50)/5+1)*10;
		}


		

		/// <summary>
		/// マスクをセットします。
		/// パラメータに Auto が指定されていた場合は、
		/// 最も点数の低いマスクを採用します。
		/// </summary>
		private void SetMask (ref MaskType _defaultMaskId)
		{
			//最も点数の低いマスクを採用する。
			if (_defaultMaskId == MaskType.Auto)
			{
				int selecteddefaultscore = int.MaxValue;
				int scoringdefaultnumber ;
				MaskType selectedMaskId = MaskType.Auto;
				// Trial masks come from casting 0–7, so MaskType values 0 to 7 must be the eight
				// masks.
				for (int i=0;i<8;i++)
				{
					data.StringLine (interleavedBytes , (MaskType)i);
					// Format bits are written before Rating is read, so they count in each trial's
					// score.
					format.GenerateData((MaskType)i , qrCodeInfo.ErrReviseLevel);
					
					scoringdefaultnumber = Rating;

					// >= lets a later mask win a tie: if masks 2 and 5 both score 300, mask 5 is
					// kept.
					if (selecteddefaultscore >= scoringdefaultnumber)
					{
						selecteddefaultscore = scoringdefaultnumber;
						selectedMaskId = (MaskType)i;
					}
				}

				if (selectedMaskId == MaskType.Auto)
					throw new Exception("Mask can not defined.");
				else
					_defaultMaskId = selectedMaskId;
			}

			// After the loop the grid still holds the last trial, so data and format are laid
			// again with the chosen or given mask.
			data.StringLine (interleavedBytes , _defaultMaskId);
			format.GenerateData(_defaultMaskId , qrCodeInfo.ErrReviseLevel);

			// Version bits do not depend on the mask, so they are written once, after the mask is
			// settled.
			if (version != null)
			{
				int i = 0;
				int j = 0;
				// The same 18 bits go into both 3×6 blocks: indices 0–17 fill the first block and
				// 18–35 the second. temp[0] is the most significant bit, and QR puts the least
				// significant bit in each block's first module, so temp is read from the end.
				BitArray temp = qrCodeInfo.Version;
				
				for (i = 0 ; i < 18 ; i++)
					version.Modules[j++].Value = (temp[17 - i])? ModuleValue.Black : ModuleValue.White;

				for (i = 0 ; i < 18 ; i++)
					version.Modules[j++].Value = (temp[17 - i])? ModuleValue.Black : ModuleValue.White;
			}
		}

		/// <summary>
		/// Returns the live grid, not a copy; exporters read the same Module objects the patterns
		/// wrote.
		/// </summary>
		public IModule[,] Modules
		{
			get
			{
				return modules;
			}
		}

    }
}
