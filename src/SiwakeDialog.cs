/*
 * Edits one record of KaikeiData.SiwakeRecList, working with the SiwakeForm set by the caller:
 * Load reads its SelectedIndex, Regist writes back through UpdateRecord, and the move buttons step
 * through MoveSelectedRecord. SetRecord fills the controls and keeps a copy in loadedRec,
 * GetRecord builds a record from the controls, and moveButton_Click compares the two to detect
 * unsaved changes. SiwakeForm must be set before the dialog is shown, because Load reads it.
 */
namespace CKaikei
{
    using System;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using VallanexLibrary;

    //========================================================================

    // 取引一覧で選択する取引の移動方法
    public enum SetViewRecordMode
    {
        /// <summary>
        /// Passed to SiwakeForm.MoveSelectedRecord by moveButton_Click, one value per move button.
        /// </summary>
        set_first,
        set_privious,
        set_next,
        set_last,
    }

    //========================================================================

    public class SiwakeDialog : Form
    {
        // 編集モード（0:新規取引、1:取引変更、2:新規取引へ複写）
        public int EditMode = 0;
        // 呼び出し元の取引一覧
        public SiwakeForm SiwakeForm = null;

        // 新規取引の日付の初期値（最後に使った日付）
        static DateTime lastDate = MyApplication.NullDate;
        // 表示中の取引（変更の有無の確認用）
        SIWAKEREC loadedRec = new SIWAKEREC();

        private IContainer components = null;
        private Label hizukeLabel;
        private DateTimePicker hizukeDateTimePicker;
        private Label dbtcodLabel;
        private NumericTextBox dbtcodTextBox;
        private MultiByteTextBox dbtnamTextBox;
        private Button dbtcodButton;
        private Label cdtcodLabel;
        private NumericTextBox cdtcodTextBox;
        private MultiByteTextBox cdtnamTextBox;
        private Button cdtcodButton;
        private Label kingakLabel;
        private NumericTextBox kingakTextBox;
        private Label tekiyoLabel;
        private MultiByteTextBox tekiyoTextBox;
        private Label aitenmLabel;
        private MultiByteTextBox aitenmTextBox;
        private Button registButton;
        private Button closeButton;
        private Button firstButton;
        private Button previousButton;
        private Button nextButton;
        private Button lastButton;

        public SiwakeDialog()
        {
            InitializeComponent();
        }

        //--------------------------------------------------------------------
        // 画面表示
        //--------------------------------------------------------------------

        private void SiwakeDialog_Load(object sender, EventArgs e)
        {
            // 選択中の取引がなければ新規取引とする
            int index = SiwakeForm.SelectedIndex;
            // An out-of-range selection forces new-record mode whatever EditMode the caller set.
            if( index < 0 || index >= KaikeiData.SiwakeRecList.Count ) {
                EditMode = 0;
            }
            if( EditMode == 0 ) {
                SIWAKEREC rec = new SIWAKEREC();
                // lastDate is static, so the last saved date carries over to later dialogs; before
                // any save it is today.
                rec.hizuke = ( lastDate != MyApplication.NullDate ? lastDate : DateTime.Today );
                SetRecord(rec);
            }
            else {
                // Modes 1 and 2 both load the selected record; mode 2 is later saved as a new
                // record because UpdateRecord receives false.
                SetRecord((SIWAKEREC)KaikeiData.SiwakeRecList[index].Clone());
            }
            // EditMode indexes this array, so only 0, 1 and 2 are accepted.
            this.Text = new string[] { "新規取引", "取引変更", "新規取引へ複写" }[EditMode];
            // 取引の移動は取引変更の時だけ
            firstButton.Visible = previousButton.Visible = nextButton.Visible = lastButton.Visible = ( EditMode == 1 );
        }

        private void SiwakeDialog_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter キーによる移動
            if( e.KeyCode == Keys.Return ) {
                // KeyPreview lets the form see Enter first: Enter moves focus forward, Shift+Enter
                // backward, and Handled stops the key reaching the control.
                bool shift = (e.Modifiers == Keys.Shift);
                this.SelectNextControl(this.ActiveControl, !shift, true, true, true);
                e.Handled = true;
            }
        }

        // 取引を画面に表示する
        private void SetRecord(SIWAKEREC rec)
        {
            // Snapshot used by moveButton_Click to detect edits and to restore the record at the
            // ends of the list.
            loadedRec = (SIWAKEREC)rec.Clone();
            hizukeDateTimePicker.Value = rec.hizuke;
            SetKamoku(dbtcodTextBox, dbtnamTextBox, MyApplication.GetKamokuRecord(rec.dbtcod));
            SetKamoku(cdtcodTextBox, cdtnamTextBox, MyApplication.GetKamokuRecord(rec.cdtcod));
            kingakTextBox.Value = rec.kingak;
            tekiyoTextBox.Text = rec.tekiyo;
            aitenmTextBox.Text = rec.aitenm;
        }

        // 画面の内容を取引にする
        private SIWAKEREC GetRecord()
        {
            SIWAKEREC rec = new SIWAKEREC();
            // Only the date part of the picker value is kept.
            rec.hizuke = hizukeDateTimePicker.Value.Date;
            rec.dbtcod = (int)dbtcodTextBox.Value;
            rec.cdtcod = (int)cdtcodTextBox.Value;
            // MaxLength 9 keeps the amount within int: 999,999,999 is below 2,147,483,647.
            rec.kingak = (int)kingakTextBox.Value;
            rec.tekiyo = tekiyoTextBox.Text;
            rec.aitenm = aitenmTextBox.Text;
            return rec;
        }

        private void SetKamoku(NumericTextBox codTextBox, MultiByteTextBox namTextBox, KAMOKUREC kamoku)
        {
            // Tag holds the last accepted code, which kmkcodTextBox_Leave compares against to skip
            // an unchanged code.
            codTextBox.Tag = kamoku.kmkcod;
            codTextBox.Value = kamoku.kmkcod;
            namTextBox.Text = kamoku.kmknam;
        }

        //--------------------------------------------------------------------
        // 科目の入力
        //--------------------------------------------------------------------

        private void kmkcodTextBox_Leave(object sender, EventArgs e)
        {
            NumericTextBox codTextBox = (NumericTextBox)sender;
            // 変更されていないことを確認する
            if( codTextBox.Tag!=null && (int)codTextBox.Tag==(int)codTextBox.Value ) {
                return;
            }
            // 新しい科目の名前を表示する
            if( codTextBox.Value != 0 && MyApplication.GetKamokuRecord((int)codTextBox.Value).kmkcod==0 ) {
                ApplicationMessage.ShowErrorMessage("この科目コードは登録されていません");
                codTextBox.Focus();
                return;
            }
            codTextBox.Tag = (int)codTextBox.Value;
            (codTextBox == dbtcodTextBox ? dbtnamTextBox : cdtnamTextBox).Text =
                MyApplication.GetKamokuRecord((int)codTextBox.Value).kmknam;
        }

        private void kamokuButton_Click(object sender, EventArgs e)
        {
            KamokuForm subform = new KamokuForm(true);
            if( subform.ShowDialog() == DialogResult.OK ) {
                // SelectedIndex is inside the list whenever the picker returns OK.
                KAMOKUREC kamoku = KaikeiData.KamokuRecList[subform.SelectedIndex];
                // Double-clicking a code text box also lands here, so both the button and the text
                // box identify the side.
                if( sender == dbtcodButton || sender == dbtcodTextBox ) {
                    SetKamoku(dbtcodTextBox, dbtnamTextBox, kamoku);
                }
                else {
                    SetKamoku(cdtcodTextBox, cdtnamTextBox, kamoku);
                }
            }
            subform.Dispose();
        }

        //--------------------------------------------------------------------
        // 登録
        //--------------------------------------------------------------------

        private void registButton_Click(object sender, EventArgs e)
        {
            Regist();
        }

        /// <summary>
        /// Checks debit, then credit, then a nonzero amount, focusing the first failing field and
        /// returning false; moveButton_Click uses the result to abort a move.
        /// </summary>
        private bool Regist()
        {
            SIWAKEREC rec = GetRecord();
            if( MyApplication.GetKamokuRecord(rec.dbtcod).kmkcod == 0 ) {
                ApplicationMessage.ShowErrorMessage("借方の科目コードが登録されていません");
                dbtcodTextBox.Focus();
                return false;
            }
            if( MyApplication.GetKamokuRecord(rec.cdtcod).kmkcod == 0 ) {
                ApplicationMessage.ShowErrorMessage("貸方の科目コードが登録されていません");
                cdtcodTextBox.Focus();
                return false;
            }
            if( rec.kingak == 0 ) {
                ApplicationMessage.ShowErrorMessage("金額を入力してください");
                kingakTextBox.Focus();
                return false;
            }
            // Only modify mode asks SiwakeForm to replace the record; new and copy modes add one.
            SiwakeForm.UpdateRecord(rec, EditMode == 1);
            lastDate = rec.hizuke;
            // After a save in new or copy mode, the dialog switches to a blank new record with the
            // same date, so copy mode lasts only for one save.
            if( EditMode == 1 ) {
                // 登録した取引を表示したままにする
                loadedRec = (SIWAKEREC)rec.Clone();
            }
            else {
                // 日付を残して次の新規取引へ
                EditMode = 0;
                this.Text = "新規取引";
                SIWAKEREC next = new SIWAKEREC();
                next.hizuke = rec.hizuke;
                SetRecord(next);
                dbtcodTextBox.Focus();
            }
            return true;
        }

        //--------------------------------------------------------------------
        // 取引の移動（取引変更の時）
        //--------------------------------------------------------------------

        private void moveButton_Click(object sender, EventArgs e)
        {
            // 未登録の変更があれば登録するかを確認する
            if( !GetRecord().Equals(loadedRec) ) {
                // Cancel, or Yes followed by a failed save, keeps the current record; No drops the
                // edits.
                DialogResult result = ApplicationMessage.ConfirmExecution(
                    "この取引の変更は登録されていません。登録しますか？", MessageBoxButtons.YesNoCancel);
                if( result == DialogResult.Cancel || ( result == DialogResult.Yes && !Regist() ) ) {
                    return;
                }
            }
            SetViewRecordMode mode =
                sender == firstButton    ? SetViewRecordMode.set_first :
                sender == previousButton ? SetViewRecordMode.set_privious :
                sender == nextButton     ? SetViewRecordMode.set_next : SetViewRecordMode.set_last;
            // False means the list end was reached; reloading loadedRec then discards any edits
            // the user chose not to save.
            if( SiwakeForm.MoveSelectedRecord(mode) ) {
                SetRecord((SIWAKEREC)KaikeiData.SiwakeRecList[SiwakeForm.SelectedIndex].Clone());
            }
            else {
                // 端なので表示中の取引のまま（変更を登録しなかった時は元に戻す）
                SetRecord(loadedRec);
            }
        }

        //--------------------------------------------------------------------

        protected override void Dispose(bool disposing)
        {
            if( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both code text boxes share the Leave and DoubleClick handlers and the four move buttons
        /// share moveButton_Click; closeButton returns Cancel and is the CancelButton, so Escape
        /// closes the dialog, and KeyPreview enables the Enter navigation in SiwakeDialog_KeyDown.
        /// </summary>
        private void InitializeComponent()
        {
            this.hizukeLabel = new System.Windows.Forms.Label();
            this.hizukeDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.dbtcodLabel = new System.Windows.Forms.Label();
            this.dbtcodTextBox = new VallanexLibrary.NumericTextBox();
            this.dbtnamTextBox = new VallanexLibrary.MultiByteTextBox();
            this.dbtcodButton = new System.Windows.Forms.Button();
            this.cdtcodLabel = new System.Windows.Forms.Label();
            this.cdtcodTextBox = new VallanexLibrary.NumericTextBox();
            this.cdtnamTextBox = new VallanexLibrary.MultiByteTextBox();
            this.cdtcodButton = new System.Windows.Forms.Button();
            this.kingakLabel = new System.Windows.Forms.Label();
            this.kingakTextBox = new VallanexLibrary.NumericTextBox();
            this.tekiyoLabel = new System.Windows.Forms.Label();
            this.tekiyoTextBox = new VallanexLibrary.MultiByteTextBox();
            this.aitenmLabel = new System.Windows.Forms.Label();
            this.aitenmTextBox = new VallanexLibrary.MultiByteTextBox();
            this.registButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.firstButton = new System.Windows.Forms.Button();
            this.previousButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.lastButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // hizukeLabel
            // 
            this.hizukeLabel.AutoSize = true;
            this.hizukeLabel.Location = new System.Drawing.Point(12, 15);
            this.hizukeLabel.Name = "hizukeLabel";
            this.hizukeLabel.Size = new System.Drawing.Size(37, 15);
            this.hizukeLabel.TabIndex = 0;
            this.hizukeLabel.Text = "日付";
            // 
            // hizukeDateTimePicker
            // 
            this.hizukeDateTimePicker.Location = new System.Drawing.Point(80, 12);
            this.hizukeDateTimePicker.Name = "hizukeDateTimePicker";
            this.hizukeDateTimePicker.Size = new System.Drawing.Size(146, 22);
            this.hizukeDateTimePicker.TabIndex = 1;
            // 
            // dbtcodLabel
            // 
            this.dbtcodLabel.AutoSize = true;
            this.dbtcodLabel.Location = new System.Drawing.Point(12, 47);
            this.dbtcodLabel.Name = "dbtcodLabel";
            this.dbtcodLabel.Size = new System.Drawing.Size(37, 15);
            this.dbtcodLabel.TabIndex = 2;
            this.dbtcodLabel.Text = "借方";
            // 
            // dbtcodTextBox
            // 
            this.dbtcodTextBox.Format = "####";
            this.dbtcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.dbtcodTextBox.Location = new System.Drawing.Point(80, 44);
            this.dbtcodTextBox.MaxLength = 4;
            this.dbtcodTextBox.Name = "dbtcodTextBox";
            this.dbtcodTextBox.Sign = false;
            this.dbtcodTextBox.Size = new System.Drawing.Size(48, 22);
            this.dbtcodTextBox.TabIndex = 3;
            this.dbtcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.dbtcodTextBox.DoubleClick += new System.EventHandler(this.kamokuButton_Click);
            this.dbtcodTextBox.Leave += new System.EventHandler(this.kmkcodTextBox_Leave);
            // 
            // dbtnamTextBox
            // 
            this.dbtnamTextBox.Location = new System.Drawing.Point(130, 44);
            this.dbtnamTextBox.Name = "dbtnamTextBox";
            this.dbtnamTextBox.ReadOnly = true;
            this.dbtnamTextBox.Size = new System.Drawing.Size(240, 22);
            this.dbtnamTextBox.TabIndex = 4;
            this.dbtnamTextBox.TabStop = false;
            // 
            // dbtcodButton
            // 
            this.dbtcodButton.Location = new System.Drawing.Point(370, 44);
            this.dbtcodButton.Name = "dbtcodButton";
            this.dbtcodButton.Size = new System.Drawing.Size(22, 22);
            this.dbtcodButton.TabIndex = 5;
            this.dbtcodButton.TabStop = false;
            this.dbtcodButton.Text = "...";
            this.dbtcodButton.UseVisualStyleBackColor = true;
            this.dbtcodButton.Click += new System.EventHandler(this.kamokuButton_Click);
            // 
            // cdtcodLabel
            // 
            this.cdtcodLabel.AutoSize = true;
            this.cdtcodLabel.Location = new System.Drawing.Point(12, 79);
            this.cdtcodLabel.Name = "cdtcodLabel";
            this.cdtcodLabel.Size = new System.Drawing.Size(37, 15);
            this.cdtcodLabel.TabIndex = 6;
            this.cdtcodLabel.Text = "貸方";
            // 
            // cdtcodTextBox
            // 
            this.cdtcodTextBox.Format = "####";
            this.cdtcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.cdtcodTextBox.Location = new System.Drawing.Point(80, 76);
            this.cdtcodTextBox.MaxLength = 4;
            this.cdtcodTextBox.Name = "cdtcodTextBox";
            this.cdtcodTextBox.Sign = false;
            this.cdtcodTextBox.Size = new System.Drawing.Size(48, 22);
            this.cdtcodTextBox.TabIndex = 7;
            this.cdtcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.cdtcodTextBox.DoubleClick += new System.EventHandler(this.kamokuButton_Click);
            this.cdtcodTextBox.Leave += new System.EventHandler(this.kmkcodTextBox_Leave);
            // 
            // cdtnamTextBox
            // 
            this.cdtnamTextBox.Location = new System.Drawing.Point(130, 76);
            this.cdtnamTextBox.Name = "cdtnamTextBox";
            this.cdtnamTextBox.ReadOnly = true;
            this.cdtnamTextBox.Size = new System.Drawing.Size(240, 22);
            this.cdtnamTextBox.TabIndex = 8;
            this.cdtnamTextBox.TabStop = false;
            // 
            // cdtcodButton
            // 
            this.cdtcodButton.Location = new System.Drawing.Point(370, 76);
            this.cdtcodButton.Name = "cdtcodButton";
            this.cdtcodButton.Size = new System.Drawing.Size(22, 22);
            this.cdtcodButton.TabIndex = 9;
            this.cdtcodButton.TabStop = false;
            this.cdtcodButton.Text = "...";
            this.cdtcodButton.UseVisualStyleBackColor = true;
            this.cdtcodButton.Click += new System.EventHandler(this.kamokuButton_Click);
            // 
            // kingakLabel
            // 
            this.kingakLabel.AutoSize = true;
            this.kingakLabel.Location = new System.Drawing.Point(12, 111);
            this.kingakLabel.Name = "kingakLabel";
            this.kingakLabel.Size = new System.Drawing.Size(37, 15);
            this.kingakLabel.TabIndex = 10;
            this.kingakLabel.Text = "金額";
            // 
            // kingakTextBox
            // 
            this.kingakTextBox.Format = "#########";
            this.kingakTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kingakTextBox.Location = new System.Drawing.Point(80, 108);
            this.kingakTextBox.MaxLength = 9;
            this.kingakTextBox.Name = "kingakTextBox";
            this.kingakTextBox.Sign = false;
            this.kingakTextBox.Size = new System.Drawing.Size(112, 22);
            this.kingakTextBox.TabIndex = 11;
            this.kingakTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tekiyoLabel
            // 
            this.tekiyoLabel.AutoSize = true;
            this.tekiyoLabel.Location = new System.Drawing.Point(12, 143);
            this.tekiyoLabel.Name = "tekiyoLabel";
            this.tekiyoLabel.Size = new System.Drawing.Size(37, 15);
            this.tekiyoLabel.TabIndex = 12;
            this.tekiyoLabel.Text = "摘要";
            // 
            // tekiyoTextBox
            // 
            this.tekiyoTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.tekiyoTextBox.Location = new System.Drawing.Point(80, 140);
            this.tekiyoTextBox.MaxLength = 40;
            this.tekiyoTextBox.Name = "tekiyoTextBox";
            this.tekiyoTextBox.Size = new System.Drawing.Size(312, 22);
            this.tekiyoTextBox.TabIndex = 13;
            // 
            // aitenmLabel
            // 
            this.aitenmLabel.AutoSize = true;
            this.aitenmLabel.Location = new System.Drawing.Point(12, 175);
            this.aitenmLabel.Name = "aitenmLabel";
            this.aitenmLabel.Size = new System.Drawing.Size(52, 15);
            this.aitenmLabel.TabIndex = 14;
            this.aitenmLabel.Text = "相手先";
            // 
            // aitenmTextBox
            // 
            this.aitenmTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.aitenmTextBox.Location = new System.Drawing.Point(80, 172);
            this.aitenmTextBox.MaxLength = 20;
            this.aitenmTextBox.Name = "aitenmTextBox";
            this.aitenmTextBox.Size = new System.Drawing.Size(200, 22);
            this.aitenmTextBox.TabIndex = 15;
            // 
            // registButton
            // 
            this.registButton.Location = new System.Drawing.Point(242, 210);
            this.registButton.Name = "registButton";
            this.registButton.Size = new System.Drawing.Size(72, 28);
            this.registButton.TabIndex = 16;
            this.registButton.Text = "登録";
            this.registButton.UseVisualStyleBackColor = true;
            this.registButton.Click += new System.EventHandler(this.registButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.Location = new System.Drawing.Point(320, 210);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(72, 28);
            this.closeButton.TabIndex = 17;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            // 
            // firstButton
            // 
            this.firstButton.Location = new System.Drawing.Point(12, 210);
            this.firstButton.Name = "firstButton";
            this.firstButton.Size = new System.Drawing.Size(52, 28);
            this.firstButton.TabIndex = 18;
            this.firstButton.Text = "先頭";
            this.firstButton.UseVisualStyleBackColor = true;
            this.firstButton.Click += new System.EventHandler(this.moveButton_Click);
            // 
            // previousButton
            // 
            this.previousButton.Location = new System.Drawing.Point(64, 210);
            this.previousButton.Name = "previousButton";
            this.previousButton.Size = new System.Drawing.Size(52, 28);
            this.previousButton.TabIndex = 19;
            this.previousButton.Text = "前";
            this.previousButton.UseVisualStyleBackColor = true;
            this.previousButton.Click += new System.EventHandler(this.moveButton_Click);
            // 
            // nextButton
            // 
            this.nextButton.Location = new System.Drawing.Point(116, 210);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(52, 28);
            this.nextButton.TabIndex = 20;
            this.nextButton.Text = "次";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.moveButton_Click);
            // 
            // lastButton
            // 
            this.lastButton.Location = new System.Drawing.Point(168, 210);
            this.lastButton.Name = "lastButton";
            this.lastButton.Size = new System.Drawing.Size(52, 28);
            this.lastButton.TabIndex = 21;
            this.lastButton.Text = "最後";
            this.lastButton.UseVisualStyleBackColor = true;
            this.lastButton.Click += new System.EventHandler(this.moveButton_Click);
            // 
            // SiwakeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(404, 250);
            this.Controls.Add(this.hizukeLabel);
            this.Controls.Add(this.hizukeDateTimePicker);
            this.Controls.Add(this.dbtcodLabel);
            this.Controls.Add(this.dbtcodTextBox);
            this.Controls.Add(this.dbtnamTextBox);
            this.Controls.Add(this.dbtcodButton);
            this.Controls.Add(this.cdtcodLabel);
            this.Controls.Add(this.cdtcodTextBox);
            this.Controls.Add(this.cdtnamTextBox);
            this.Controls.Add(this.cdtcodButton);
            this.Controls.Add(this.kingakLabel);
            this.Controls.Add(this.kingakTextBox);
            this.Controls.Add(this.tekiyoLabel);
            this.Controls.Add(this.tekiyoTextBox);
            this.Controls.Add(this.aitenmLabel);
            this.Controls.Add(this.aitenmTextBox);
            this.Controls.Add(this.registButton);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.firstButton);
            this.Controls.Add(this.previousButton);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.lastButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SiwakeDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "取引入力";
            this.Load += new System.EventHandler(this.SiwakeDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SiwakeDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
