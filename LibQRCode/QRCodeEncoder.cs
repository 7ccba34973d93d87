/*
 * Turns a string into a QR symbol and outputs it as a bitmap, a file or a clipboard image. Each
 * output call builds a SymbolPattern on demand: the text is encoded into bit arrays with the
 * shared QRCodeInfo, interleaved into bytes, then laid out with a mask. The result is cached until
 * the text, symbol type, error level or mask changes. mask goes to SymbolPattern by ref, so after
 * a build it holds the mask actually used.
 */
using System;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace LibQRCode
{
	using LibQRCode.Patterns;
	using LibQRCode.Encoding;
	using LibQRCode.ErrorRevising;
	using LibQRCode.Exports;

	/// <summary>
	/// QRCodeEncoder の概要の説明です。
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class QRCodeEncoder : IQRCodeEncoder
	{

		string inputString ;
		QRCodeInfo info ;
		MaskType mask;
		private SymbolPattern symbolPattern ;

		public QRCodeEncoder() : this("")
		{
		}

		public QRCodeEncoder(string _inputString) : this( _inputString , SymbolType.Auto , ErrReviseLevelType.Auto)
		{
		}
		
		public QRCodeEncoder (string _inputString , SymbolType _symbolType , ErrReviseLevelType _errReviseLevelType)
		{
			// Rejecting null here and in DataText keeps inputString non-null for the encoder.
			if (_inputString == null)
				throw new NullReferenceException();

			inputString = _inputString;

			info = new QRCodeInfo(_symbolType , _errReviseLevelType);
		}

		public System.Drawing.Bitmap Bitmap (uint pixelsize)
		{
			// Calls without a mask ask for Auto, in place of any value set through Mask.
			return Bitmap(pixelsize ,MaskType.Auto);
		}

		public System.Drawing.Bitmap Bitmap (uint pixelsize , MaskType _maskId)
		{
			// pixelsize is unsigned, so this only rejects 0.
			if (pixelsize <= 0)
				throw new Exception("pixelsizeを0以上を指定してください");

			// The pattern is cached. Auto keeps it; a fixed mask other than the one in use
			// rebuilds it, as do the property setters.
			if (_maskId != MaskType.Auto && _maskId != mask)
				symbolPattern = null;
			if (symbolPattern == null)
			{
				// SymbolPattern replaces Auto with its choice through ref: after an Auto build
				// that picks mask 3, a call with mask 3 reuses the cache and one with 5 rebuilds.
				mask = _maskId;
				// info goes by ref, so the encoder can replace it; the pattern and later property
				// reads then use the resulting object.
				symbolPattern = new SymbolPattern(InterleavedDataGenerator.GenerateToInterleavedBytes(Encoder.EncodeToBitArrayList(inputString , ref info) , info) , info , ref mask);
			}
			return BitmapTransrator.ToBitmap(symbolPattern.Modules , pixelsize);		
		}

		public void Save (string filename , uint pixelsize , FileFormat format)
		{
			Save(filename , pixelsize , MaskType.Auto , format);
		}

		public void Save (string filename , uint pixelsize , MaskType _maskId , FileFormat format)
		{
			if (pixelsize <= 0)
				throw new Exception("pixelsizeを0以上を指定してください");

			if (_maskId != MaskType.Auto && _maskId != mask)
				symbolPattern = null;
			if (symbolPattern == null)
			{
				mask = _maskId;
				symbolPattern = new SymbolPattern(InterleavedDataGenerator.GenerateToInterleavedBytes(Encoder.EncodeToBitArrayList(inputString , ref info) , info) , info , ref mask);
			}
			
			switch (format)
			{
				case FileFormat.Png:
					// The bitmap is disposed once written; the SVG writers take the module grid
					// directly.
					using (System.Drawing.Bitmap png = BitmapTransrator.ToBitmap(symbolPattern.Modules , pixelsize))
						png.Save(filename);
					break;
				case FileFormat.Svg:
					new SvgTransrator().SaveSVG(filename , pixelsize , symbolPattern.Modules);
					break;
				case FileFormat.SvgDetail:
					new SvgTransratorDetail().SaveSVG(filename , pixelsize , symbolPattern.Modules);
					break;
				case FileFormat.Svgz:
					new SvgTransrator().SaveSVGZ(filename , pixelsize , symbolPattern.Modules);
					break;
				case FileFormat.SvgzDetail:
					new SvgTransratorDetail().SaveSVGZ(filename , pixelsize , symbolPattern.Modules);
					break;
				// Any other FileFormat value throws before a file is written.
				default :
					throw new System.FormatException("未対応のフォーマットです。");
			}
		}

		public void ToClipBord (uint pixelsize)
		{
			ToClipBord(pixelsize , MaskType.Auto);
		}

		public void ToClipBord (uint pixelsize , MaskType _maskId)
		{
			if (pixelsize <= 0)
				throw new Exception("pixelsizeを0以上を指定してください");

			// The Windows Forms clipboard needs the calling thread to be STA. Bitmap sets the mask
			// used. The bitmap is not disposed: Mono's clipboard reads it when it is pasted.
			System.Windows.Forms.Clipboard.SetImage(this.Bitmap(pixelsize , _maskId));
		}

		public string DataText 
			//システムに依存して使えない文字コードが存在する可能性あり。注意すること。
		{
			get{ 
				return inputString;
			}
			set{
				if (value == null)
					throw new NullReferenceException();
				// Clearing the cache defers the rebuild to the next output call; setters do no
				// encoding.
				symbolPattern = null;
				inputString = value ;
			}
		}

		public SymbolType Symbol 
		{
			get{
				return info.SymbolType ;
			}
			set{
				symbolPattern = null;
				info.SymbolType = value ;
			}
		}

		public ErrReviseLevelType ErrReviseLevel
		{
			get {
				return info.ErrReviseLevel ;
			}
			set {
				symbolPattern = null;
				info.ErrReviseLevel = value;
			}
		}
		
		public MaskType Mask
		{
			get{
				// After an output call, this holds the mask the grid was built with, Auto already
				// resolved.
				return mask;
			}
			set{
				symbolPattern = null;
				mask = value;
			}
		}
	}
}
