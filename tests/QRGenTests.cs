/*
 * Runs QRGen.exe through mono and checks its console output and the files it writes. Each test
 * gets a fresh temporary folder, created in the constructor and deleted with its contents in
 * Dispose. Because this folder is the working directory, relative output names land there and any
 * leftover file shows up. Run returns the trimmed standard output and standard error as a
 * two-element array.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Xunit;

namespace LibQRCode.Tests
{
    /// <summary>
    /// QRGen.exe run under Mono, as a user runs it.
    /// </summary>
    public class QRGenTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "qrgen-" + Guid.NewGuid().ToString("N"));

        public QRGenTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        string[] Run(params string[] args)
        {
            // Each argument is wrapped in double quotes, so the empty data string still arrives as
            // an argument of its own.
            ProcessStartInfo start = new ProcessStartInfo("mono")
            {
                Arguments = "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QRGen.exe") + "\" " +
                    string.Join(" ", args.Select(a => "\"" + a + "\"")),
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process p = Process.Start(start))
            {
                // Both streams are read to the end before WaitForExit, so the returned text holds
                // everything the process printed.
                string output = p.StandardOutput.ReadToEnd();
                string error = p.StandardError.ReadToEnd();
                p.WaitForExit();
                return new[] { output.Trim(), error.Trim() };
            }
        }

        /// <summary>
        /// Decompresses a gzip file to text so that SVG content written as .svgz can be searched.
        /// </summary>
        static string Gunzip(string file)
        {
            using (GZipStream zip = new GZipStream(File.OpenRead(file), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip))
                return reader.ReadToEnd();
        }

        [Fact]
        public void WritesEachFormat()
        {
            // Every format prints the same success line naming the file, with nothing on standard
            // error.
            foreach (string format in new[] { "png", "svg", "svgz", "svgd", "svgzd" })
                Assert.Equal(new[] { "QRCode image file(hello." + format + ") is generated.", "" },
                    Run("-" + format, "Hello", "210", "hello." + format));

            // A PNG file starts with the signature bytes 0x89 'P' 'N' 'G'.
            Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(Path.Combine(dir, "hello.png")).Take(4));
            Assert.Contains("xlink:href=\"#m\"", File.ReadAllText(Path.Combine(dir, "hello.svg")));
            Assert.Contains("<svg width=\"210\"", Gunzip(Path.Combine(dir, "hello.svgz")));
            // The stylesheet variants give the modules class names. The compressed one links a
            // stylesheet named after its output file.
            Assert.Contains("class=\"bm fline\"", File.ReadAllText(Path.Combine(dir, "hello.svgd")));
            Assert.Contains("href=\"hello.css\"", Gunzip(Path.Combine(dir, "hello.svgzd")));
            // Both stylesheet runs name their sheet hello.css, so this reads the one left by the
            // later run.
            Assert.Contains(".bm", File.ReadAllText(Path.Combine(dir, "hello.css")));
        }

        [Fact]
        public void WrongArgumentsPrintTheirMessageAndWriteNothing()
        {
            // With only three arguments, the usage text goes to standard error.
            Assert.StartsWith("%QRGen.exe output_format", Run("-png", "Hello", "210")[1]);
            Assert.Equal("First argument is not valid. Input non-zero data chars.", Run("-png", "", "210", "a.png")[1]);
            Assert.Equal("Second argument is not valid. Input pixel size.", Run("-png", "Hello", "big", "a.png")[1]);
            // None of the rejected runs leaves a file in the folder.
            Assert.Empty(Directory.GetFiles(dir));
        }
    }
}
