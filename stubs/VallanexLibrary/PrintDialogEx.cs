// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	印刷ダイアログ
    ///	プリンタと部数を選び、印刷条件 (conditions) を表示する
    ///	印刷でプリンタ、部数、用紙、向きをドキュメントに設定し、プリンタと部数を文書名ごとに記憶する
    /// </summary>
    public class PrintDialogEx : Form {
        private static DocumentSettingStore documentSettingStore = new DocumentSettingStore();

        private PrintDocument document;
        private string documentName;
        private PaperKind paperKind;
        private bool landscape;
        private Control conditions;

        public PrintDialogEx(PrintDocument document, string documentName, PaperKind paperKind)
            : this(document, documentName, paperKind, false, null) {
        }

        /// <param name="landscape">用紙を横置きにする</param>
        /// <param name="conditions">ダイアログに表示する印刷条件 (null = なし)</param>
        public PrintDialogEx(PrintDocument document, string documentName, PaperKind paperKind, bool landscape, Control conditions) {
            InitializeComponent();
            this.document = document;
            this.documentName = documentName;
            this.paperKind = paperKind;
            this.landscape = landscape;
            this.conditions = conditions;

            // プリンタの一覧 (前回この文書を印刷したプリンタ、なければ既定のプリンタを選ぶ)
            foreach (string name in PrinterSettings.InstalledPrinters) {
                printerComboBox.Items.Add(name);
            }
            string printerName = new PrinterSettings().PrinterName;
            DocumentSettingStore.DocumentSetting setting = documentSettingStore.GetSetting(documentName);
            if (setting != null) {
                if (printerComboBox.Items.Contains(setting.PrinterName)) printerName = setting.PrinterName;
                copiesUpDown.Value = setting.Copies;
            }
            printerComboBox.SelectedItem = printerName;
            if (printerComboBox.SelectedIndex < 0 && printerComboBox.Items.Count > 0) printerComboBox.SelectedIndex = 0;

            if (conditions != null) {
                conditions.TabIndex = 4;
                conditions.SizeChanged += new EventHandler(conditions_SizeChanged);
                this.Controls.Add(conditions);
            }
            Recalclayout();
        }

        ///------------------------------------------------------
        /// <summary>
        ///	文書ごとの印刷設定の保存先
        /// </summary>
        public static DocumentSettingStore DocumentSettingStore {
            get { return documentSettingStore; }
            set { documentSettingStore = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	ダイアログを表示する (プリンタがなければその旨を表示して Cancel を返す)
        /// </summary>
        public new DialogResult ShowDialog() {
            if (printerComboBox.Items.Count == 0) {
                MessageBox.Show("プリンタがインストールされていません。", ApplicationMessage.Caption,
                                MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return DialogResult.Cancel;
            }
            return base.ShowDialog();
        }

        private void PrintDialogEx_Load(object sender, EventArgs e) {
            // 印刷条件の大きさが決まってから中央に置く
            Recalclayout();
            CenterToParent();
        }

        private void conditions_SizeChanged(object sender, EventArgs e) {
            Recalclayout();
        }

        private void okButton_Click(object sender, EventArgs e) {
            document.PrinterSettings.PrinterName = (string)printerComboBox.SelectedItem;
            document.PrinterSettings.Copies = (short)copiesUpDown.Value;

            // 用紙 (プリンタにその種類がなければ作る)
            PaperSize paperSize = null;
            foreach (PaperSize p in document.PrinterSettings.PaperSizes) {
                if (p.Kind == paperKind) {
                    paperSize = p;
                    break;
                }
            }
            if (paperSize == null) {
                // 呼出し元が使う A4 の寸法 (1/100 インチ)
                paperSize = new PaperSize(paperKind.ToString(), 827, 1169);
                paperSize.RawKind = (int)paperKind;
            }
            document.DefaultPageSettings.PaperSize = paperSize;
            document.DefaultPageSettings.Landscape = landscape;

            documentSettingStore.SetSetting(documentName, document.PrinterSettings.PrinterName, document.PrinterSettings.Copies);
            this.DialogResult = DialogResult.OK;
        }

        // 印刷条件の大きさに合わせてボタンとダイアログの大きさを決める
        private void Recalclayout() {
            int width = printerComboBox.Right - 12;
            int top = copiesUpDown.Bottom + 12;
            if (conditions != null) {
                conditions.Location = new Point(12, top);
                width = Math.Max(width, conditions.Width);
                top = conditions.Bottom + 12;
            }
            cancelButton.Location = new Point(12 + width - cancelButton.Width, top);
            okButton.Location = new Point(cancelButton.Left - 6 - okButton.Width, top);
            this.ClientSize = new Size(width + 24, cancelButton.Bottom + 12);
        }

        private Label printerLabel;
        private ComboBox printerComboBox;
        private Label copiesLabel;
        private NumericUpDown copiesUpDown;
        private Button okButton;
        private Button cancelButton;

        private void InitializeComponent() {
            this.printerLabel = new System.Windows.Forms.Label();
            this.printerComboBox = new System.Windows.Forms.ComboBox();
            this.copiesLabel = new System.Windows.Forms.Label();
            this.copiesUpDown = new System.Windows.Forms.NumericUpDown();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.copiesUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // printerLabel
            // 
            this.printerLabel.AutoSize = true;
            this.printerLabel.Location = new System.Drawing.Point(12, 15);
            this.printerLabel.Name = "printerLabel";
            this.printerLabel.Size = new System.Drawing.Size(88, 15);
            this.printerLabel.TabIndex = 0;
            this.printerLabel.Text = "プリンタ(&P):";
            // 
            // printerComboBox
            // 
            this.printerComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.printerComboBox.Location = new System.Drawing.Point(100, 12);
            this.printerComboBox.Name = "printerComboBox";
            this.printerComboBox.Size = new System.Drawing.Size(260, 23);
            this.printerComboBox.TabIndex = 1;
            // 
            // copiesLabel
            // 
            this.copiesLabel.AutoSize = true;
            this.copiesLabel.Location = new System.Drawing.Point(12, 48);
            this.copiesLabel.Name = "copiesLabel";
            this.copiesLabel.Size = new System.Drawing.Size(72, 15);
            this.copiesLabel.TabIndex = 2;
            this.copiesLabel.Text = "部数(&C):";
            // 
            // copiesUpDown
            // 
            this.copiesUpDown.Location = new System.Drawing.Point(100, 45);
            this.copiesUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.copiesUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.copiesUpDown.Name = "copiesUpDown";
            this.copiesUpDown.Size = new System.Drawing.Size(72, 23);
            this.copiesUpDown.TabIndex = 3;
            this.copiesUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(194, 80);
            this.okButton.Margin = new System.Windows.Forms.Padding(4);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(80, 24);
            this.okButton.TabIndex = 5;
            this.okButton.Text = "印刷";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(280, 80);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 6;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // PrintDialogEx
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(372, 116);
            this.Controls.Add(this.printerLabel);
            this.Controls.Add(this.printerComboBox);
            this.Controls.Add(this.copiesLabel);
            this.Controls.Add(this.copiesUpDown);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PrintDialogEx";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "印刷";
            this.Load += new System.EventHandler(this.PrintDialogEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.copiesUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
