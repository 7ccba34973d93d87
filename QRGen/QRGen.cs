/*
 * Checks four command-line arguments, stores them in static fields, then encodes the text as a QR
 * code and saves it with the chosen format, pixel size and file name. Initialize must run first
 * because Main reads the fields it sets, and any exception from either step is printed to standard
 * error.
 */
using System;

namespace LibQRCode
{
	internal class QRGen
	{
		private static string data;
		private static uint size;
		private static string filename;
		private static FileFormat fileformat;

		private static void Initialize(string[] args)
		{
			// Exactly four arguments are required; any other count throws with the usage text.
			if (args.Length != 4) {
				throw new FormatException("%QRGen.exe output_format[-png|-svg|-svgz|-svgd|-svgzd] data_text output_pixel_size image_file_name");
			}

			if (args[0].Length > 0) {
				switch (args[0])
				{
					case "-png":
						fileformat = FileFormat.PNG;
						break;
					case "-svg":
						fileformat = FileFormat.SVG;
						break;
					case "-svgz":
						fileformat = FileFormat.SVGZ;
						break;
					case "-svgd":
						fileformat = FileFormat.SVGD;
						break;
					case "-svgzd":
						fileformat = FileFormat.SVGZD;
						break;
					default:
						// An unknown flag such as "-jpg" throws with no custom message, so Main
						// prints the runtime's default text.
						throw new ArgumentException();
				}
			} else {
				throw new FormatException("フォーマット指定を正しくしてください");
			}

			if (args[1].Length > 0)
				data = args[1];
			else
				throw new FormatException("First argument is not valid. Input non-zero data chars.");

			// uint parsing rejects "-5" and non-numeric text, but "0" is accepted.
			if (!uint.TryParse(args[2], out size))
				throw new FormatException("Second argument is not valid. Input pixel size.");

			if (args[3].Length > 0)
				filename = args[3];
			else
				throw new FormatException("Third argument is not valid. Input image file name.");
		}

		private static void Main(string[] args)
		{
			try {
				Initialize(args);
				var qr = new QRCodeEncoder(data);
				qr.Save(filename, size, fileformat);
				Console.WriteLine("QRCode image file({0}) is generated.", filename);
			} catch (Exception e) {
				// Only the message is printed, and Main then returns normally.
				Console.Error.WriteLine(e.Message);
			}
		}
	}
}
