namespace CKaikei
{
    partial class DataPropertyDialog
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.dayLabel12 = new System.Windows.Forms.Label();
            this.sknmonComboBox2 = new System.Windows.Forms.ComboBox();
            this.sknkbnTextBox2 = new VallanexLibrary.NumericTextBox();
            this.sknkbnLabel2 = new System.Windows.Forms.Label();
            this.simkbnTextBox2 = new VallanexLibrary.NumericTextBox();
            this.simkbnLabel2 = new System.Windows.Forms.Label();
            this.kamokuTextBox8 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel8 = new System.Windows.Forms.Label();
            this.kamokuTextBox7 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel7 = new System.Windows.Forms.Label();
            this.kamokuTextBox6 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel6 = new System.Windows.Forms.Label();
            this.kamokuTextBox5 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel5 = new System.Windows.Forms.Label();
            this.kamokuTextBox4 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel4 = new System.Windows.Forms.Label();
            this.kamokuTextBox3 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel3 = new System.Windows.Forms.Label();
            this.kamokuTextBox2 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel2 = new System.Windows.Forms.Label();
            this.kamokuTextBox1 = new VallanexLibrary.MultiByteTextBox();
            this.kamokuLabel1 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.circleNameLabel = new System.Windows.Forms.Label();
            this.circleNameTextBox = new VallanexLibrary.MultiByteTextBox();
            this.spanLabel = new System.Windows.Forms.Label();
            this.beginDatePicker = new System.Windows.Forms.DateTimePicker();
            this.endDatePicker = new System.Windows.Forms.DateTimePicker();
            this.fromLabel = new System.Windows.Forms.Label();
            this.toLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // dayLabel12
            // 
            this.dayLabel12.AutoSize = true;
            this.dayLabel12.Location = new System.Drawing.Point(177, 53);
            this.dayLabel12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.dayLabel12.Name = "dayLabel12";
            this.dayLabel12.Size = new System.Drawing.Size(22, 15);
            this.dayLabel12.TabIndex = 5;
            this.dayLabel12.Text = "日";
            // 
            // sknmonComboBox2
            // 
            this.sknmonComboBox2.AutoCompleteCustomSource.AddRange(new string[] {
            "当月",
            "翌月",
            "翌々月"});
            this.sknmonComboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sknmonComboBox2.FormattingEnabled = true;
            this.sknmonComboBox2.Items.AddRange(new object[] {
            "当月",
            "翌月",
            "翌々月"});
            this.sknmonComboBox2.Location = new System.Drawing.Point(81, 49);
            this.sknmonComboBox2.Name = "sknmonComboBox2";
            this.sknmonComboBox2.Size = new System.Drawing.Size(68, 20);
            this.sknmonComboBox2.TabIndex = 3;
            // 
            // sknkbnTextBox2
            // 
            this.sknkbnTextBox2.Format = "##";
            this.sknkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.sknkbnTextBox2.Location = new System.Drawing.Point(153, 50);
            this.sknkbnTextBox2.MaxLength = 2;
            this.sknkbnTextBox2.Name = "sknkbnTextBox2";
            this.sknkbnTextBox2.Sign = false;
            this.sknkbnTextBox2.Size = new System.Drawing.Size(24, 19);
            this.sknkbnTextBox2.TabIndex = 4;
            this.sknkbnTextBox2.Text = "9";
            this.sknkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.sknkbnTextBox2.Value = new decimal(new int[] {
            9,
            0,
            0,
            0});
            // 
            // sknkbnLabel2
            // 
            this.sknkbnLabel2.AutoSize = true;
            this.sknkbnLabel2.Location = new System.Drawing.Point(7, 53);
            this.sknkbnLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.sknkbnLabel2.Name = "sknkbnLabel2";
            this.sknkbnLabel2.Size = new System.Drawing.Size(52, 15);
            this.sknkbnLabel2.TabIndex = 2;
            this.sknkbnLabel2.Text = "集金日";
            // 
            // simkbnTextBox2
            // 
            this.simkbnTextBox2.Format = "##";
            this.simkbnTextBox2.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.simkbnTextBox2.Location = new System.Drawing.Point(81, 21);
            this.simkbnTextBox2.MaxLength = 2;
            this.simkbnTextBox2.Name = "simkbnTextBox2";
            this.simkbnTextBox2.Sign = false;
            this.simkbnTextBox2.Size = new System.Drawing.Size(24, 19);
            this.simkbnTextBox2.TabIndex = 1;
            this.simkbnTextBox2.Text = "99";
            this.simkbnTextBox2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.simkbnTextBox2.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            // 
            // simkbnLabel2
            // 
            this.simkbnLabel2.AutoSize = true;
            this.simkbnLabel2.Location = new System.Drawing.Point(7, 24);
            this.simkbnLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.simkbnLabel2.Name = "simkbnLabel2";
            this.simkbnLabel2.Size = new System.Drawing.Size(67, 15);
            this.simkbnLabel2.TabIndex = 0;
            this.simkbnLabel2.Text = "締日区分";
            // 
            // kamokuTextBox8
            // 
            this.kamokuTextBox8.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox8.Location = new System.Drawing.Point(30, 217);
            this.kamokuTextBox8.MaxLength = 10;
            this.kamokuTextBox8.Name = "kamokuTextBox8";
            this.kamokuTextBox8.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox8.TabIndex = 15;
            // 
            // kamokuLabel8
            // 
            this.kamokuLabel8.AutoSize = true;
            this.kamokuLabel8.Location = new System.Drawing.Point(7, 220);
            this.kamokuLabel8.Name = "kamokuLabel8";
            this.kamokuLabel8.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel8.TabIndex = 14;
            this.kamokuLabel8.Text = "８.";
            // 
            // kamokuTextBox7
            // 
            this.kamokuTextBox7.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox7.Location = new System.Drawing.Point(30, 189);
            this.kamokuTextBox7.MaxLength = 10;
            this.kamokuTextBox7.Name = "kamokuTextBox7";
            this.kamokuTextBox7.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox7.TabIndex = 13;
            // 
            // kamokuLabel7
            // 
            this.kamokuLabel7.AutoSize = true;
            this.kamokuLabel7.Location = new System.Drawing.Point(7, 192);
            this.kamokuLabel7.Name = "kamokuLabel7";
            this.kamokuLabel7.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel7.TabIndex = 12;
            this.kamokuLabel7.Text = "７.";
            // 
            // kamokuTextBox6
            // 
            this.kamokuTextBox6.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox6.Location = new System.Drawing.Point(30, 161);
            this.kamokuTextBox6.MaxLength = 10;
            this.kamokuTextBox6.Name = "kamokuTextBox6";
            this.kamokuTextBox6.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox6.TabIndex = 11;
            // 
            // kamokuLabel6
            // 
            this.kamokuLabel6.AutoSize = true;
            this.kamokuLabel6.Location = new System.Drawing.Point(7, 164);
            this.kamokuLabel6.Name = "kamokuLabel6";
            this.kamokuLabel6.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel6.TabIndex = 10;
            this.kamokuLabel6.Text = "６.";
            // 
            // kamokuTextBox5
            // 
            this.kamokuTextBox5.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox5.Location = new System.Drawing.Point(30, 133);
            this.kamokuTextBox5.MaxLength = 10;
            this.kamokuTextBox5.Name = "kamokuTextBox5";
            this.kamokuTextBox5.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox5.TabIndex = 9;
            // 
            // kamokuLabel5
            // 
            this.kamokuLabel5.AutoSize = true;
            this.kamokuLabel5.Location = new System.Drawing.Point(7, 136);
            this.kamokuLabel5.Name = "kamokuLabel5";
            this.kamokuLabel5.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel5.TabIndex = 8;
            this.kamokuLabel5.Text = "５.";
            // 
            // kamokuTextBox4
            // 
            this.kamokuTextBox4.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox4.Location = new System.Drawing.Point(30, 105);
            this.kamokuTextBox4.MaxLength = 10;
            this.kamokuTextBox4.Name = "kamokuTextBox4";
            this.kamokuTextBox4.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox4.TabIndex = 7;
            // 
            // kamokuLabel4
            // 
            this.kamokuLabel4.AutoSize = true;
            this.kamokuLabel4.Location = new System.Drawing.Point(7, 108);
            this.kamokuLabel4.Name = "kamokuLabel4";
            this.kamokuLabel4.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel4.TabIndex = 6;
            this.kamokuLabel4.Text = "４.";
            // 
            // kamokuTextBox3
            // 
            this.kamokuTextBox3.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox3.Location = new System.Drawing.Point(30, 77);
            this.kamokuTextBox3.MaxLength = 10;
            this.kamokuTextBox3.Name = "kamokuTextBox3";
            this.kamokuTextBox3.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox3.TabIndex = 5;
            // 
            // kamokuLabel3
            // 
            this.kamokuLabel3.AutoSize = true;
            this.kamokuLabel3.Location = new System.Drawing.Point(7, 80);
            this.kamokuLabel3.Name = "kamokuLabel3";
            this.kamokuLabel3.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel3.TabIndex = 4;
            this.kamokuLabel3.Text = "３.";
            // 
            // kamokuTextBox2
            // 
            this.kamokuTextBox2.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox2.Location = new System.Drawing.Point(30, 49);
            this.kamokuTextBox2.MaxLength = 10;
            this.kamokuTextBox2.Name = "kamokuTextBox2";
            this.kamokuTextBox2.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox2.TabIndex = 3;
            // 
            // kamokuLabel2
            // 
            this.kamokuLabel2.AutoSize = true;
            this.kamokuLabel2.Location = new System.Drawing.Point(7, 52);
            this.kamokuLabel2.Name = "kamokuLabel2";
            this.kamokuLabel2.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel2.TabIndex = 2;
            this.kamokuLabel2.Text = "２.";
            // 
            // kamokuTextBox1
            // 
            this.kamokuTextBox1.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kamokuTextBox1.Location = new System.Drawing.Point(30, 21);
            this.kamokuTextBox1.MaxLength = 10;
            this.kamokuTextBox1.Name = "kamokuTextBox1";
            this.kamokuTextBox1.Size = new System.Drawing.Size(84, 19);
            this.kamokuTextBox1.TabIndex = 1;
            // 
            // kamokuLabel1
            // 
            this.kamokuLabel1.AutoSize = true;
            this.kamokuLabel1.Location = new System.Drawing.Point(7, 24);
            this.kamokuLabel1.Name = "kamokuLabel1";
            this.kamokuLabel1.Size = new System.Drawing.Size(20, 15);
            this.kamokuLabel1.TabIndex = 0;
            this.kamokuLabel1.Text = "１.";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(131, 98);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 7;
            this.okButton.Text = "設定";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(209, 98);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 8;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // circleNameLabel
            // 
            this.circleNameLabel.AutoSize = true;
            this.circleNameLabel.Location = new System.Drawing.Point(12, 15);
            this.circleNameLabel.Name = "circleNameLabel";
            this.circleNameLabel.Size = new System.Drawing.Size(52, 15);
            this.circleNameLabel.TabIndex = 0;
            this.circleNameLabel.Text = "団体名";
            // 
            // circleNameTextBox
            // 
            this.circleNameTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.circleNameTextBox.Location = new System.Drawing.Point(85, 12);
            this.circleNameTextBox.MaxLength = 40;
            this.circleNameTextBox.Name = "circleNameTextBox";
            this.circleNameTextBox.Size = new System.Drawing.Size(312, 22);
            this.circleNameTextBox.TabIndex = 1;
            // 
            // spanLabel
            // 
            this.spanLabel.AutoSize = true;
            this.spanLabel.Location = new System.Drawing.Point(12, 51);
            this.spanLabel.Name = "spanLabel";
            this.spanLabel.Size = new System.Drawing.Size(67, 15);
            this.spanLabel.TabIndex = 2;
            this.spanLabel.Text = "会計期間";
            // 
            // beginDatePicker
            // 
            this.beginDatePicker.Location = new System.Drawing.Point(104, 48);
            this.beginDatePicker.Name = "beginDatePicker";
            this.beginDatePicker.Size = new System.Drawing.Size(128, 22);
            this.beginDatePicker.TabIndex = 4;
            this.beginDatePicker.VisibleChanged += new System.EventHandler(this.beginDatePicker_VisibleChanged);
            // 
            // endDatePicker
            // 
            this.endDatePicker.Location = new System.Drawing.Point(269, 48);
            this.endDatePicker.Name = "endDatePicker";
            this.endDatePicker.Size = new System.Drawing.Size(128, 22);
            this.endDatePicker.TabIndex = 6;
            // 
            // fromLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(82, 51);
            this.fromLabel.Name = "fromLabel";
            this.fromLabel.Size = new System.Drawing.Size(22, 15);
            this.fromLabel.TabIndex = 3;
            this.fromLabel.Text = "自";
            // 
            // toLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(232, 51);
            this.toLabel.Name = "toLabel";
            this.toLabel.Size = new System.Drawing.Size(37, 15);
            this.toLabel.TabIndex = 5;
            this.toLabel.Text = "～至";
            // 
            // DataPropertyDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(413, 137);
            this.Controls.Add(this.toLabel);
            this.Controls.Add(this.fromLabel);
            this.Controls.Add(this.endDatePicker);
            this.Controls.Add(this.beginDatePicker);
            this.Controls.Add(this.spanLabel);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.circleNameLabel);
            this.Controls.Add(this.circleNameTextBox);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataPropertyDialog";
            this.ShowInTaskbar = false;
            this.Text = "基本設定";
            this.Load += new System.EventHandler(this.DataPropertyDialog_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DataPropertyDialog_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox8;
        private System.Windows.Forms.Label kamokuLabel8;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox7;
        private System.Windows.Forms.Label kamokuLabel7;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox6;
        private System.Windows.Forms.Label kamokuLabel6;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox5;
        private System.Windows.Forms.Label kamokuLabel5;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox4;
        private System.Windows.Forms.Label kamokuLabel4;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox3;
        private System.Windows.Forms.Label kamokuLabel3;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox2;
        private System.Windows.Forms.Label kamokuLabel2;
        private VallanexLibrary.MultiByteTextBox kamokuTextBox1;
        private System.Windows.Forms.Label kamokuLabel1;
        private System.Windows.Forms.Label dayLabel12;
        private System.Windows.Forms.ComboBox sknmonComboBox2;
        private VallanexLibrary.NumericTextBox sknkbnTextBox2;
        private System.Windows.Forms.Label sknkbnLabel2;
        private VallanexLibrary.NumericTextBox simkbnTextBox2;
        private System.Windows.Forms.Label simkbnLabel2;
        private VallanexLibrary.MultiByteTextBox circleNameTextBox;
        private System.Windows.Forms.Label circleNameLabel;
        private System.Windows.Forms.Label spanLabel;
        private System.Windows.Forms.DateTimePicker beginDatePicker;
        private System.Windows.Forms.DateTimePicker endDatePicker;
        private System.Windows.Forms.Label fromLabel;
        private System.Windows.Forms.Label toLabel;
    }
}
