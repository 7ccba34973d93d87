/*
 * A window that turns the text box contents into a QR code, redraws it on every edit, and saves it
 * as PNG, SVG or SVGZ. The constructor builds the controls, fills the three option lists with an
 * Auto entry followed by explicit values, and selects Auto in each. Every change event funnels
 * into ShowImage, which writes the text and options into the one shared encoder, draws a bitmap as
 * wide as the picture box and reads the chosen options back into the result labels. Saving reuses
 * that encoder, so it writes the data and settings that the last ShowImage left in it.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

using LibQRCode.Patterns;


namespace LibQRCode
{
    /// <summary>
    /// Holds one encoder for the window's whole life, shared by drawing and saving.
    /// </summary>
    public class QRDispForm : Form
    {
        /// <summary>
        /// Builds the controls, fills the option lists and selects Auto in each, which draws the
        /// first image through the change events.
        /// </summary>
        public QRDispForm()
        {
            InitializeComponent();
            // Layout is paused while the lists are filled and resumed at the end of the
            // constructor, so the form lays itself out once.
            this.SuspendLayout();

            // Must exist before the selections below, because each selection raises an event that
            // runs ShowImage against this encoder.
            qrcode = new QRCodeEncoder();

            #region ** 項目設定 **
            #region * シンボル *
            // Index 0 of every combo box is Auto, which stands for automatic selection; the
            // encoder decides and the result labels show what it chose.
            this.symbolTypeComboBox.Items.Add(SymbolType.Auto);
            // Versions follow in order from 1 to 40, so a list index equals the number in the
            // entry's name, with Auto at index 0.
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_1l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_2l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_3l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_4l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_5l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_6l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_7l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_8l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_9l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_10l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_11l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_12l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_13l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_14l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_15l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_16l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_17l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_18l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_19l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_20l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_21l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_22l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_23l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_24l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_25l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_26l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_27l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_28l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_29l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_30l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_31l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_32l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_33l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_34l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_35l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_36l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_37l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_38l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_39l);
            this.symbolTypeComboBox.Items.Add(SymbolType.QRCODE_40l);
            #endregion

            #region * 誤り訂正レベル *
            // Same Auto entry as for the symbol list, so the error-correction level can be left
            // automatic.
            this.errReviseLevelComboBox.Items.Add(ErrReviseLevelType.Auto);
            // Four levels after Auto, at indexes 1 to 4.
            this.errReviseLevelComboBox.Items.Add(ErrReviseLevelType.Level_L);
            this.errReviseLevelComboBox.Items.Add(ErrReviseLevelType.Level_M);
            this.errReviseLevelComboBox.Items.Add(ErrReviseLevelType.Level_Q);
            this.errReviseLevelComboBox.Items.Add(ErrReviseLevelType.Level_H);
            #endregion

            #region * マスクＩＤ *
            // Same Auto entry for the mask, so the mask pattern can be left automatic.
            this.maskIdComboBox.Items.Add(MaskType.Auto);
            // Eight patterns after Auto, so the list index is the pattern number plus one; for
            // example, Pattern7 is at index 8.
            this.maskIdComboBox.Items.Add(MaskType.Pattern0);
            this.maskIdComboBox.Items.Add(MaskType.Pattern1);
            this.maskIdComboBox.Items.Add(MaskType.Pattern2);
            this.maskIdComboBox.Items.Add(MaskType.Pattern3);
            this.maskIdComboBox.Items.Add(MaskType.Pattern4);
            this.maskIdComboBox.Items.Add(MaskType.Pattern5);
            this.maskIdComboBox.Items.Add(MaskType.Pattern6);
            this.maskIdComboBox.Items.Add(MaskType.Pattern7);
            #endregion

            // Each assignment raises SelectedIndexChanged and runs ShowImage. While a later list
            // still has no selection, casting its null SelectedItem throws, and the catch leaves
            // the view blank, so the first image appears only when the mask is selected.
            this.symbolTypeComboBox.SelectedItem = this.symbolTypeComboBox.Items[0];
            this.errReviseLevelComboBox.SelectedItem = this.errReviseLevelComboBox.Items[0];
            this.maskIdComboBox.SelectedItem = this.maskIdComboBox.Items[0];
            #endregion

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// コンポーネントの破棄
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes held components only on an explicit Dispose, not from the finalizer; the
            // null check covers a form that holds none.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.inputDataTextBox = new System.Windows.Forms.TextBox();
            this.inputDateLabel = new System.Windows.Forms.Label();
            this.SymbolLabel = new System.Windows.Forms.Label();
            this.errReviseLevelComboBox = new System.Windows.Forms.ComboBox();
            this.errReviseLevelLabel = new System.Windows.Forms.Label();
            this.symbolTypeLabel = new System.Windows.Forms.Label();
            this.symbolTypeComboBox = new System.Windows.Forms.ComboBox();
            this.maskIdLabel = new System.Windows.Forms.Label();
            this.maskIdComboBox = new System.Windows.Forms.ComboBox();
            this.resultSymbolLabel = new System.Windows.Forms.Label();
            this.resultErrRevLabel = new System.Windows.Forms.Label();
            this.resultMaskLabel = new System.Windows.Forms.Label();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.ファイルToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.White;
            this.pictureBox1.Location = new System.Drawing.Point(14, 50);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(257, 257);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // inputDataTextBox
            // 
            this.inputDataTextBox.Location = new System.Drawing.Point(14, 337);
            this.inputDataTextBox.Multiline = true;
            this.inputDataTextBox.Name = "inputDataTextBox";
            this.inputDataTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.inputDataTextBox.Size = new System.Drawing.Size(257, 90);
            this.inputDataTextBox.TabIndex = 1;
            this.inputDataTextBox.Text = "ABCDE123";
            this.inputDataTextBox.TextChanged += new System.EventHandler(this.inputDataTextBox_TextChanged);
            // 
            // inputDateLabel
            // 
            this.inputDateLabel.AutoSize = true;
            this.inputDateLabel.Location = new System.Drawing.Point(12, 322);
            this.inputDateLabel.Name = "inputDateLabel";
            this.inputDateLabel.Size = new System.Drawing.Size(63, 12);
            this.inputDateLabel.TabIndex = 3;
            this.inputDateLabel.Text = "入力データ：";
            // 
            // SymbolLabel
            // 
            this.SymbolLabel.AutoSize = true;
            this.SymbolLabel.Location = new System.Drawing.Point(12, 35);
            this.SymbolLabel.Name = "SymbolLabel";
            this.SymbolLabel.Size = new System.Drawing.Size(50, 12);
            this.SymbolLabel.TabIndex = 6;
            this.SymbolLabel.Text = "シンボル：";
            // 
            // errReviseLevelComboBox
            // 
            this.errReviseLevelComboBox.FormattingEnabled = true;
            this.errReviseLevelComboBox.Location = new System.Drawing.Point(111, 458);
            this.errReviseLevelComboBox.Name = "errReviseLevelComboBox";
            this.errReviseLevelComboBox.Size = new System.Drawing.Size(103, 20);
            this.errReviseLevelComboBox.TabIndex = 10;
            this.errReviseLevelComboBox.SelectedIndexChanged += new System.EventHandler(this.errReviseLevelComboBox_SelectedIndexChanged);
            // 
            // errReviseLevelLabel
            // 
            this.errReviseLevelLabel.AutoSize = true;
            this.errReviseLevelLabel.Location = new System.Drawing.Point(14, 461);
            this.errReviseLevelLabel.Name = "errReviseLevelLabel";
            this.errReviseLevelLabel.Size = new System.Drawing.Size(91, 12);
            this.errReviseLevelLabel.TabIndex = 11;
            this.errReviseLevelLabel.Text = "エラー訂正レベル：";
            // 
            // symbolTypeLabel
            // 
            this.symbolTypeLabel.AutoSize = true;
            this.symbolTypeLabel.Location = new System.Drawing.Point(29, 437);
            this.symbolTypeLabel.Name = "symbolTypeLabel";
            this.symbolTypeLabel.Size = new System.Drawing.Size(76, 12);
            this.symbolTypeLabel.TabIndex = 12;
            this.symbolTypeLabel.Text = "シンボルタイプ：";
            // 
            // symbolTypeComboBox
            // 
            this.symbolTypeComboBox.FormattingEnabled = true;
            this.symbolTypeComboBox.Location = new System.Drawing.Point(111, 434);
            this.symbolTypeComboBox.Name = "symbolTypeComboBox";
            this.symbolTypeComboBox.Size = new System.Drawing.Size(103, 20);
            this.symbolTypeComboBox.TabIndex = 13;
            this.symbolTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.symbolTypeComboBox_SelectedIndexChanged);
            // 
            // maskIdLabel
            // 
            this.maskIdLabel.AutoSize = true;
            this.maskIdLabel.Location = new System.Drawing.Point(56, 487);
            this.maskIdLabel.Name = "maskIdLabel";
            this.maskIdLabel.Size = new System.Drawing.Size(49, 12);
            this.maskIdLabel.TabIndex = 15;
            this.maskIdLabel.Text = "マスクＩＤ：";
            // 
            // maskIdComboBox
            // 
            this.maskIdComboBox.FormattingEnabled = true;
            this.maskIdComboBox.Location = new System.Drawing.Point(111, 484);
            this.maskIdComboBox.Name = "maskIdComboBox";
            this.maskIdComboBox.Size = new System.Drawing.Size(103, 20);
            this.maskIdComboBox.TabIndex = 14;
            this.maskIdComboBox.SelectedIndexChanged += new System.EventHandler(this.maskIdComboBox_SelectedIndexChanged);
            // 
            // resultSymbolLabel
            // 
            this.resultSymbolLabel.AutoSize = true;
            this.resultSymbolLabel.Location = new System.Drawing.Point(220, 437);
            this.resultSymbolLabel.Name = "resultSymbolLabel";
            this.resultSymbolLabel.Size = new System.Drawing.Size(13, 12);
            this.resultSymbolLabel.TabIndex = 12;
            this.resultSymbolLabel.Text = "()";
            // 
            // resultErrRevLabel
            // 
            this.resultErrRevLabel.AutoSize = true;
            this.resultErrRevLabel.Location = new System.Drawing.Point(220, 461);
            this.resultErrRevLabel.Name = "resultErrRevLabel";
            this.resultErrRevLabel.Size = new System.Drawing.Size(13, 12);
            this.resultErrRevLabel.TabIndex = 12;
            this.resultErrRevLabel.Text = "()";
            // 
            // resultMaskLabel
            // 
            this.resultMaskLabel.AutoSize = true;
            this.resultMaskLabel.Location = new System.Drawing.Point(220, 487);
            this.resultMaskLabel.Name = "resultMaskLabel";
            this.resultMaskLabel.Size = new System.Drawing.Size(13, 12);
            this.resultMaskLabel.TabIndex = 16;
            this.resultMaskLabel.Text = "()";
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ファイルToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(283, 24);
            this.menuStrip1.TabIndex = 17;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // ファイルToolStripMenuItem
            // 
            this.ファイルToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveMenuItem,
            this.exitMenuItem});
            this.ファイルToolStripMenuItem.Name = "ファイルToolStripMenuItem";
            this.ファイルToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            this.ファイルToolStripMenuItem.Text = "ファイル";
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Size = new System.Drawing.Size(152, 22);
            this.saveMenuItem.Text = "Save";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(152, 22);
            this.exitMenuItem.Text = "Exit";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = 
                "PNGファイル(*.png)|*.png|" +
                "SVGファイル(*.svg)|*.svg|" +
                "SVGファイル&qrcode.css(*.svg)|*.svg|" +
                "SVGZファイル(*.svgz)|*.svgz|" +
                "SVGZファイル&qrcode.css(*.svgz)|*.svgz|" +
                "すべてのファイル(*.*)|*.*";
            this.saveFileDialog1.RestoreDirectory = true;
            this.saveFileDialog1.Title = "保存ファイル名を指定してください";
            // 
            // QRCodeEncoderForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(283, 525);
            this.Controls.Add(this.resultMaskLabel);
            this.Controls.Add(this.maskIdLabel);
            this.Controls.Add(this.maskIdComboBox);
            this.Controls.Add(this.symbolTypeComboBox);
            this.Controls.Add(this.resultErrRevLabel);
            this.Controls.Add(this.resultSymbolLabel);
            this.Controls.Add(this.symbolTypeLabel);
            this.Controls.Add(this.errReviseLevelLabel);
            this.Controls.Add(this.errReviseLevelComboBox);
            this.Controls.Add(this.SymbolLabel);
            this.Controls.Add(this.inputDateLabel);
            this.Controls.Add(this.inputDataTextBox);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "QRCodeEncoderForm";
            this.Text = "QRCode Encoder";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// QRCode画像表示
        /// </summary>
        private void ShowImage()
        {
            // On any failure the image and labels are cleared, so no symbol is shown that does not
            // match the input. Example: a combo box text that matches none of its items.
            try
            {
                // Settings go into the encoder before Bitmap encodes them. The casts work because
                // each list holds the enum values themselves, not strings.
                this.qrcode.DataText = this.inputDataTextBox.Text;
                this.qrcode.Symbol = (SymbolType)this.symbolTypeComboBox.SelectedItem;
                this.qrcode.ErrReviseLevel = (ErrReviseLevelType)this.errReviseLevelComboBox.SelectedItem;
                // The old image is kept until the new one is assigned and only then disposed, so
                // the picture box never shows a disposed image.
                System.Drawing.Image oldImage = this.pictureBox1.Image;
                // The width is the picture box's pixel width, 257 here, passed as an unsigned side
                // length. The mask is given as an argument rather than set as a property.
                this.pictureBox1.Image = this.qrcode.Bitmap((uint)this.pictureBox1.Width, (MaskType)this.maskIdComboBox.SelectedItem);
                if (oldImage != null)
                    oldImage.Dispose();
                // The labels read back from the encoder after Bitmap, so an Auto choice shows the
                // value actually used.
                this.resultSymbolLabel.Text = string.Format("({0})", this.qrcode.Symbol.ToString());
                this.resultErrRevLabel.Text = string.Format("({0})", this.qrcode.ErrReviseLevel.ToString());
                this.resultMaskLabel.Text = string.Format("({0})", this.qrcode.Mask.ToString());
            }
            catch
            {
                this.pictureBox1.Image = null;
                // Chained assignment resets all three labels to the "()" text they start with.
                this.resultSymbolLabel.Text = this.resultErrRevLabel.Text = this.resultMaskLabel.Text = "()";
            }
        }

        #region イベント処理(関数)
        /// <summary>
        /// 入力データテキストボックス入力変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void inputDataTextBox_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke, so each typed character encodes and redraws the whole
            // symbol again.
            ShowImage();
        }

        /// <summary>
        /// シンボルタイプコンボボックス選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void symbolTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Also fires when the constructor makes the first selection.
            ShowImage();
        }

        /// <summary>
        /// エラー訂正レベルコンボボックス選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void errReviseLevelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any level change redraws at once; the result label shows the level the encoder ends
            // up using.
            ShowImage();
        }

        /// <summary>
        /// マスクＩＤコンボボックス選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void maskIdComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Redraws with the chosen mask, which ShowImage passes straight to Bitmap.
            ShowImage();
        }

        /// <summary>
        /// Saveメニュー選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog returns before anything is written.
            if (this.saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // Each case that continues assigns both variables, and the default case returns, so
            // both are set before Save.
            FileFormat fileFormat;
            string fileExtention;

            // Lower-casing makes the match case-insensitive: "QR.PNG" yields ".png". The typed
            // extension picks the format, not the filter alone.
            switch (Path.GetExtension(this.saveFileDialog1.FileName).ToLower())
            {
                case ".png":
                    fileFormat = FileFormat.PNG;
                    fileExtention = ".png";
                    break;

                // FilterIndex counts from 1, so 3 is the third filter entry, SVG with qrcode.css.
                // A .svg name chosen under any other filter, such as All files (6), is written as
                // plain SVG.
                case ".svg":
                    if (this.saveFileDialog1.FilterIndex == 3)
                        fileFormat = FileFormat.SVG_CSS;
                    else
                        fileFormat = FileFormat.SVG;
                    fileExtention = ".svg";
                    break;

                case ".svgz":
                    // Index 5 is the SVGZ with qrcode.css entry; other filters with a .svgz name
                    // give plain SVGZ.
                    if (this.saveFileDialog1.FilterIndex == 5)
                        fileFormat = FileFormat.SVGZ_CSS;
                    else
                        fileFormat = FileFormat.SVGZ;
                    fileExtention = ".svgz";
                    break;

                // A name with no extension or another extension, for example one chosen under All
                // files, stops here and nothing is saved.
                default:
                    MessageBox.Show("この拡張子は対応していません。");
                    return;
            }

            try
            {
                // The path is rebuilt from folder, separator, bare name and the lower-case
                // extension, so QR.PNG is saved as QR.png in the same folder. The size matches the
                // on-screen picture width.
                this.qrcode.Save(
                    Path.GetDirectoryName(this.saveFileDialog1.FileName) +
                    Path.DirectorySeparatorChar +
                    Path.GetFileNameWithoutExtension(this.saveFileDialog1.FileName) +
                    fileExtention,
                    (uint)this.pictureBox1.Width,
                    fileFormat
                );
            }
            catch (Exception ex)
            {
                // 書き込めない場所などは、メッセージを出して続けます
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Exitメニュー選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            // Closes all windows, which lets Application.Run in Main return and the program end.
            Application.Exit();
        }
        #endregion


        #region メンバ変数
        /// <summary>
        /// コンポーネントを保持
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// qrcodeデータ
        /// </summary>
        private IQRCodeEncoder qrcode;


        /// <summary>
        /// pictureBox1
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;

        /// <summary>
        /// 入力データテキストボックス
        /// </summary>
        private System.Windows.Forms.TextBox inputDataTextBox;

        /// <summary>
        /// 入力データラベル
        /// </summary>
        private System.Windows.Forms.Label inputDateLabel;

        /// <summary>
        /// シンボルラベル
        /// </summary>
        private System.Windows.Forms.Label SymbolLabel;

        /// <summary>
        /// エラー訂正レベルコンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox errReviseLevelComboBox;

        /// <summary>
        /// エラー訂正レベルラベル
        /// </summary>
        private System.Windows.Forms.Label errReviseLevelLabel;

        /// <summary>
        /// シンボルタイプラベル
        /// </summary>
        private System.Windows.Forms.Label symbolTypeLabel;

        /// <summary>
        /// シンボルタイプコンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox symbolTypeComboBox;

        /// <summary>
        /// マスクＩＤラベル
        /// </summary>
        private System.Windows.Forms.Label maskIdLabel;

        /// <summary>
        /// マスクＩＤコンボボックス
        /// </summary>
        private System.Windows.Forms.ComboBox maskIdComboBox;

        /// <summary>
        /// 指定シンボルラベル
        /// </summary>
        private System.Windows.Forms.Label resultSymbolLabel;

        /// <summary>
        /// 指定エラー訂正レベルラベル
        /// </summary>
        private System.Windows.Forms.Label resultErrRevLabel;

        /// <summary>
        /// 指定マスクＩＤラベル
        /// </summary>
        private System.Windows.Forms.Label resultMaskLabel;
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem ファイルToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        /// <summary>
        /// The order of its Filter entries is what the FilterIndex checks for 3 and 5 in
        /// saveMenuItem_Click depend on; reordering the entries changes which file format gets
        /// written.
        /// </summary>
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
    }
}
