using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LibQRCode.Patterns;
using Xunit;
using ZXing;

namespace LibQRCode.Tests
{
    /// <summary>
    /// The window run under Xvfb and worked through its controls, a step on a timer tick once the
    /// step is ready.
    /// </summary>
    public class QRDispFormTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "qrdisp-" + Guid.NewGuid().ToString("N"));
        readonly string cwd = Environment.CurrentDirectory;
        QRDispForm form;

        /// <summary>
        /// Mono's file dialog opens in the current folder, so the test folder is made current.
        /// </summary>
        public QRDispFormTests()
        {
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = cwd;
            Directory.Delete(dir, true);
        }

        T Find<T>(string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        ToolStripItem MenuItem(string name)
        {
            return ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[name];
        }

        string Picture()
        {
            using (Bitmap shown = new Bitmap(Find<PictureBox>("pictureBox1").Image))
            {
                Result result = new BarcodeReader().Decode(shown);
                return result == null ? null : result.Text;
            }
        }

        string[] Labels()
        {
            return new[] { "resultSymbolLabel", "resultErrRevLabel", "resultMaskLabel" }.Select(n => Find<Label>(n).Text).ToArray();
        }

        static string[] Expected(SymbolType symbol, ErrReviseLevelType level, MaskType mask)
        {
            return new[] { "(" + symbol + ")", "(" + level + ")", "(" + mask + ")" };
        }

        /// <summary>
        /// A step of the session: it runs once Ready holds, also inside the modal loop of the save
        /// dialog.
        /// </summary>
        class Step
        {
            public Func<bool> Ready = () => true;
            public Action Act;
        }

        bool DialogOpen()
        {
            return Application.OpenForms.Count > 1;
        }

        /// <summary>
        /// File > Save once the previous file is written, then, in the dialog, the filter entry,
        /// the typed name and the accept button.
        /// </summary>
        IEnumerable<Step> Save(int filterIndex, string name, string previous)
        {
            yield return new Step
            {
                Ready = () => !DialogOpen() && (previous == null || File.Exists(Path.Combine(dir, previous))),
                Act = () => MenuItem("saveMenuItem").PerformClick()
            };
            yield return new Step
            {
                Ready = DialogOpen,
                Act = () =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().Single(f => f != form);
                    ComboBox[] boxes = dialog.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToArray();
                    ComboBox type = boxes.Single(c => c.Items.Count == 6);
                    type.SelectedIndex = filterIndex - 1;
                    boxes.Single(c => c != type).Text = Path.Combine(dir, name);
                    dialog.AcceptButton.PerformClick();
                }
            };
        }

        [Fact]
        public void ShowsRedrawsSavesAndExits()
        {
            form = new QRDispForm();
            TextBox input = Find<TextBox>("inputDataTextBox");
            QRCodeEncoder reference = new QRCodeEncoder("ABCDE123");
            reference.Bitmap(257);

            List<Step> steps = new List<Step>
            {
                new Step { Act = () =>
                {
                    Assert.Equal("ABCDE123", Picture());
                    Assert.Equal(Expected(SymbolType.Type02, ErrReviseLevelType.H, reference.Mask), Labels());
                } },
                new Step { Act = () =>
                {
                    input.Text = "Typed text";
                    Assert.Equal("Typed text", Picture());
                    Find<ComboBox>("symbolTypeComboBox").SelectedIndex = 7;
                    Find<ComboBox>("errReviseLevelComboBox").SelectedIndex = 3;
                    Find<ComboBox>("maskIdComboBox").SelectedIndex = 6;
                    Assert.Equal("Typed text", Picture());
                    Assert.Equal(Expected(SymbolType.Type07, ErrReviseLevelType.Q, MaskType.F), Labels());
                } }
            };
            string[] names = { "a.png", "b.svg", "c.svg", "d.svgz", "e.svgz" };
            // The PNG goes last: Mono's dialog draws the PNG files it lists on a thread that fails
            // once the dialog has closed.
            for (int i = 1; i < names.Length; i++)
                steps.AddRange(Save(i + 1, names[i], i == 1 ? null : names[i - 1]));
            // A name whose extension no format takes, under the all-files filter, brings a message
            // and the window stays open.
            steps.AddRange(Save(6, "x.txt", names.Last()));
            Func<Form> message = () => Application.OpenForms.Cast<Form>().SingleOrDefault(f => f != form && !f.Controls.OfType<ComboBox>().Any());
            steps.Add(new Step
            {
                Ready = () => message() != null,
                Act = () => message().Close()
            });
            steps.AddRange(Save(1, names[0], null));
            steps.Add(new Step
            {
                Ready = () => !DialogOpen() && File.Exists(Path.Combine(dir, names[0])),
                Act = () => MenuItem("exitMenuItem").PerformClick()
            });

            Exception failure = null;
            Queue<Step> queue = new Queue<Step>(steps);
            DateTime deadline = DateTime.Now.AddMinutes(1);
            Timer timer = new Timer { Interval = 50 };
            Action<Action> guarded = act =>
            {
                try { act(); }
                catch (Exception ex) { failure = ex; Application.Exit(); }
            };
            // Mono holds back a timer's ticks while its handler runs, so each step is posted to
            // run after the tick, and the ticks go on inside the dialog's modal loop.
            timer.Tick += (s, e) => guarded(() =>
            {
                if (queue.Count == 0 || failure != null)
                    return;
                if (DateTime.Now > deadline)
                    throw new TimeoutException(queue.Count + " steps left");
                if (queue.Peek().Ready())
                {
                    Action act = queue.Dequeue().Act;
                    form.BeginInvoke((Action)(() => guarded(act)));
                }
            });
            timer.Start();
            try { Application.Run(form); }
            finally { timer.Dispose(); }

            Assert.Null(failure);
            Assert.Empty(queue);
            Assert.True(form.IsDisposed);
            Assert.Equal(new[] { "a.png", "b.svg", "c.css", "c.svg", "d.svgz", "e.css", "e.svgz" },
                Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            using (Bitmap png = new Bitmap(Path.Combine(dir, "a.png")))
                Assert.Equal("Typed text", new BarcodeReader().Decode(png).Text);
            Assert.DoesNotContain("class=", File.ReadAllText(Path.Combine(dir, "b.svg")).Split('\n').Where(l => l.Contains("<use")));
            Assert.Contains("class=\"bm", File.ReadAllText(Path.Combine(dir, "c.svg")));
        }
    }
}
