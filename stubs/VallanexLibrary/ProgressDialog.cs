// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Windows.Forms;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	処理の進行状況を表示するダイアログ
    /// </summary>
    public class ProgressDialog : Form {
        private bool cancelButtonClicked;

        public ProgressDialog(string title, int minimum, int maximum) {
            // タイトルなしで大きさを決めるとタイトルバーの分だけ狭くなるので先に設定する
            this.Text = title;
            InitializeComponent();
            this.progressBar.Minimum = minimum;
            this.progressBar.Maximum = maximum;
        }

        ///------------------------------------------------------
        /// <summary>
        ///	上段のメッセージ
        /// </summary>
        public string UpperMessage {
            get { return upperLabel.Text; }
            set { upperLabel.Text = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	下段のメッセージ
        /// </summary>
        public string LowerMessage {
            get { return lowerLabel.Text; }
            set { lowerLabel.Text = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	中止ボタンを使えるようにする
        /// </summary>
        public bool CancelButtonEnabled {
            get { return cancelButton.Enabled; }
            set { cancelButton.Enabled = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	中止ボタンが押された
        /// </summary>
        public bool CancelButtonClicked {
            get { return cancelButtonClicked; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	進行状況 (設定するとバーを進め、画面の描画と中止ボタンの処理をする)
        /// </summary>
        public int Value {
            get { return progressBar.Value; }
            set {
                progressBar.Value = value;
                Application.DoEvents();
            }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	ダイアログを表示して処理を続ける
        /// </summary>
        public void Start() {
            Show();
            Application.DoEvents();
        }

        ///------------------------------------------------------
        /// <summary>
        ///	中止ボタンを閉じるボタンにして、閉じられるまで待つ
        /// </summary>
        public void WaitClose() {
            cancelButton.Text = "閉じる";
            cancelButton.Enabled = true;
            cancelButton.DialogResult = DialogResult.Cancel;
            // モードレスで表示中なので、いったん隠してモーダルで表示しなおす
            // (Mono は表示したことのあるウィンドウをそのまま ShowDialog すると自分も使用不可にするので作りなおす)
            Hide();
            DestroyHandle();
            ShowDialog();
            Dispose();
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            cancelButtonClicked = true;
        }

        private Label upperLabel;
        private ProgressBar progressBar;
        private Label lowerLabel;
        private Button cancelButton;

        private void InitializeComponent() {
            this.upperLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lowerLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // upperLabel
            // 
            this.upperLabel.Location = new System.Drawing.Point(12, 12);
            this.upperLabel.Name = "upperLabel";
            this.upperLabel.Size = new System.Drawing.Size(376, 20);
            this.upperLabel.TabIndex = 0;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 38);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(376, 24);
            this.progressBar.TabIndex = 1;
            // 
            // lowerLabel
            // 
            this.lowerLabel.Location = new System.Drawing.Point(12, 68);
            this.lowerLabel.Name = "lowerLabel";
            this.lowerLabel.Size = new System.Drawing.Size(376, 20);
            this.lowerLabel.TabIndex = 2;
            // 
            // cancelButton
            // 
            this.cancelButton.Enabled = false;
            this.cancelButton.Location = new System.Drawing.Point(160, 96);
            this.cancelButton.Margin = new System.Windows.Forms.Padding(4);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // ProgressDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(400, 132);
            this.ControlBox = false;
            this.Controls.Add(this.upperLabel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lowerLabel);
            this.Controls.Add(this.cancelButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }
    }
}
