/*
 * Adds a new account (科目), or edits the name and amount of an existing one. Passing null starts a
 * new record; passing a record fills the fields and locks the code. okButton_Click validates the
 * input, then inserts a new record into KaikeiData.KamokuRecList in code order or updates the
 * given one. Only after setting KaikeiData.Modified does it close with OK. KamokuRec then exposes
 * the resulting record to the caller.
 */
using System;
using System.Windows.Forms;
using VallanexLibrary;

namespace CKaikei
{
    /// <summary>
    ///	科目の登録・変更
    /// </summary>
    public class KamokuDialog : Form
    {
        private KAMOKUREC kamokuRec;

        /// <summary>
        ///	登録・変更した科目
        /// </summary>
        public KAMOKUREC KamokuRec
        {
            // After OK this is the new or edited record. For a new account it stays null until
            // validation passes.
            get { return kamokuRec; }
        }

        /// <summary>
        ///	kamokuRec: 変更する科目(null = 新規科目)
        /// </summary>
        public KamokuDialog(KAMOKUREC kamokuRec)
        {
            InitializeComponent();
            this.kamokuRec = kamokuRec;
        }

        private void KamokuDialog_Load(object sender, EventArgs e)
        {
            if (kamokuRec == null)
            {
                this.Text = "新規科目";
                return;
            }
            //科目コードは変更できない(取引が参照している)
            this.Text = "科目変更";
            kmkcodTextBox.Value = kamokuRec.kmkcod;
            kmkcodTextBox.ReadOnly = true;
            kmkcodTextBox.TabStop = false;
            kmknamTextBox.Text = kamokuRec.kmknam;
            ysngakTextBox.Value = kamokuRec.ysngak;
            this.ActiveControl = kmknamTextBox;
        }

        /// <summary>
        /// KeyPreview is on, so this sees keys before the focused control does. Enter moves focus
        /// forward and Shift+Enter moves it backward, wrapping around, and the key is marked
        /// handled.
        /// </summary>
        private void KamokuDialog_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter キーによる移動
            if (e.KeyCode == Keys.Return)
            {
                bool shift = (e.Modifiers == Keys.Shift);
                this.SelectNextControl(this.ActiveControl, !shift, true, true, true);
                e.Handled = true;
            }
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            int kmkcod = (int)kmkcodTextBox.Value;
            // Code checks apply only to new records, because an existing record's code box is
            // read-only.
            if (kamokuRec == null)
            {
                //科目コードは４桁(1xxx 資産, 2xxx 負債, 3xxx 収入, 4xxx 支出)
                if (kmkcod < 1000 || kmkcod > 4999)
                {
                    ApplicationMessage.ShowErrorMessage("科目コードは 1000～4999 の４桁で入力してください");
                    kmkcodTextBox.Focus();
                    return;
                }
                // A returned record whose kmkcod is nonzero is treated as an account already using
                // this code.
                if (MyApplication.GetKamokuRecord(kmkcod).kmkcod != 0)
                {
                    ApplicationMessage.ShowErrorMessage("この科目コードは既に登録されています");
                    kmkcodTextBox.Focus();
                    return;
                }
            }
            // Blank or whitespace-only names are rejected, though the untrimmed text is what gets
            // stored.
            if (kmknamTextBox.Text.Trim() == "")
            {
                ApplicationMessage.ShowErrorMessage("科目名を入力してください");
                kmknamTextBox.Focus();
                return;
            }
            if (kamokuRec == null)
            {
                //科目コード順の位置に追加する
                kamokuRec = new KAMOKUREC();
                kamokuRec.kmkcod = kmkcod;
                // Inserts before the first record with a larger code, or appends if there is none.
                // Example: codes 1000, 1100, 3000 and new code 1200 give index 2, so the list
                // becomes 1000, 1100, 1200, 3000.
                int index = KaikeiData.KamokuRecList.FindIndex(x => x.kmkcod > kmkcod);
                if (index < 0)
                    index = KaikeiData.KamokuRecList.Count;
                KaikeiData.KamokuRecList.Insert(index, kamokuRec);
            }
            kamokuRec.kmknam = kmknamTextBox.Text;
            kamokuRec.ysngak = (int)ysngakTextBox.Value;
            //更新フラグを ON にする
            KaikeiData.Modified = true;
            // The OK button has no DialogResult of its own, so every failed check above leaves the
            // dialog open.
            this.DialogResult = DialogResult.OK;
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.kmkcodLabel = new System.Windows.Forms.Label();
            this.kmkcodTextBox = new VallanexLibrary.NumericTextBox();
            this.kmknamLabel = new System.Windows.Forms.Label();
            this.kmknamTextBox = new VallanexLibrary.MultiByteTextBox();
            this.ysngakLabel = new System.Windows.Forms.Label();
            this.ysngakTextBox = new VallanexLibrary.NumericTextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kmkcodLabel
            // 
            this.kmkcodLabel.AutoSize = true;
            this.kmkcodLabel.Location = new System.Drawing.Point(12, 15);
            this.kmkcodLabel.Name = "kmkcodLabel";
            this.kmkcodLabel.Size = new System.Drawing.Size(82, 15);
            this.kmkcodLabel.TabIndex = 0;
            this.kmkcodLabel.Text = "科目コード";
            // 
            // kmkcodTextBox
            // 
            this.kmkcodTextBox.Format = "####";
            this.kmkcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kmkcodTextBox.Location = new System.Drawing.Point(125, 12);
            this.kmkcodTextBox.MaxLength = 4;
            this.kmkcodTextBox.Name = "kmkcodTextBox";
            this.kmkcodTextBox.Sign = false;
            this.kmkcodTextBox.Size = new System.Drawing.Size(48, 22);
            this.kmkcodTextBox.TabIndex = 1;
            this.kmkcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // kmknamLabel
            // 
            this.kmknamLabel.AutoSize = true;
            this.kmknamLabel.Location = new System.Drawing.Point(12, 51);
            this.kmknamLabel.Name = "kmknamLabel";
            this.kmknamLabel.Size = new System.Drawing.Size(52, 15);
            this.kmknamLabel.TabIndex = 2;
            this.kmknamLabel.Text = "科目名";
            // 
            // kmknamTextBox
            // 
            this.kmknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kmknamTextBox.Location = new System.Drawing.Point(125, 48);
            this.kmknamTextBox.MaxLength = 12;
            this.kmknamTextBox.Name = "kmknamTextBox";
            this.kmknamTextBox.Size = new System.Drawing.Size(200, 22);
            this.kmknamTextBox.TabIndex = 3;
            // 
            // ysngakLabel
            // 
            this.ysngakLabel.AutoSize = true;
            this.ysngakLabel.Location = new System.Drawing.Point(12, 87);
            this.ysngakLabel.Name = "ysngakLabel";
            this.ysngakLabel.Size = new System.Drawing.Size(107, 15);
            this.ysngakLabel.TabIndex = 4;
            this.ysngakLabel.Text = "繰越額/予算額";
            // 
            // ysngakTextBox
            // 
            this.ysngakTextBox.Format = "#########0";
            this.ysngakTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.ysngakTextBox.Location = new System.Drawing.Point(125, 84);
            this.ysngakTextBox.MaxLength = 9;
            this.ysngakTextBox.Name = "ysngakTextBox";
            this.ysngakTextBox.Sign = true;
            this.ysngakTextBox.Size = new System.Drawing.Size(104, 22);
            this.ysngakTextBox.TabIndex = 5;
            this.ysngakTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // okButton
            // 
            this.okButton.Location = new System.Drawing.Point(175, 124);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "設定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(253, 124);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // KamokuDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 163);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.ysngakTextBox);
            this.Controls.Add(this.ysngakLabel);
            this.Controls.Add(this.kmknamTextBox);
            this.Controls.Add(this.kmknamLabel);
            this.Controls.Add(this.kmkcodTextBox);
            this.Controls.Add(this.kmkcodLabel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KamokuDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "新規科目";
            this.Load += new System.EventHandler(this.KamokuDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.KamokuDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label kmkcodLabel;
        private VallanexLibrary.NumericTextBox kmkcodTextBox;
        private System.Windows.Forms.Label kmknamLabel;
        private VallanexLibrary.MultiByteTextBox kmknamTextBox;
        private System.Windows.Forms.Label ysngakLabel;
        private VallanexLibrary.NumericTextBox ysngakTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
