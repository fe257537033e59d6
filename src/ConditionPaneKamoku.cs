/*
 * Lets the user choose a begin and an end code, each in a numeric box with a read-only name box
 * beside it and a "..." button. SetValues loads both codes from MyApplication.Conditions and then
 * runs the Leave handlers so the name boxes match. SaveValues writes the codes back. A code of 0
 * means the range is open at that end, and the name box shows fromFirst or toLast instead of a
 * looked-up name. Clicking the button or double-clicking a code box opens KamokuForm and fills the
 * code and name from the chosen KaikeiData.KamokuRecList entry.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CKaikei
{
    public class ConditionPaneKamoku : ConditionPane
    {
        public ConditionPaneKamoku()
        {
            InitializeComponent();
        }

        protected override void SetValues()
        {
            bgnkmkTextBox.Value = MyApplication.Conditions.bgnkmk;
            endkmkTextBox.Value = MyApplication.Conditions.endkmk;
            // Setting Value does not refresh the name boxes, so the Leave handlers are called
            // directly; they ignore the sender, so null is accepted. For example, a stored bgnkmk
            // of 0 shows fromFirst.
            bgnkmkTextBox_Leave(null, EventArgs.Empty);
            endkmkTextBox_Leave(null, EventArgs.Empty);
        }

        public override void SaveValues()
        {
            // Value is a decimal, so it is cast to int for the stored condition.
            MyApplication.Conditions.bgnkmk = (int)bgnkmkTextBox.Value;
            MyApplication.Conditions.endkmk = (int)endkmkTextBox.Value;
        }

        private void bgnkmkTextBox_Leave(object sender, EventArgs e)
        {
            int cod = (int)bgnkmkTextBox.Value;
            // Zero marks the begin as open, so no record lookup is made for it.
            if (cod == 0)
                bgnkmknameTextBox.Text = fromFirst;
            else
                bgnkmknameTextBox.Text = MyApplication.GetKamokuRecord(cod).kmknam;
        }

        private void bgnkmkButton_Click(object sender, EventArgs e)
        {
            KamokuForm kmkForm = new KamokuForm(true);
            if (kmkForm.ShowDialog() == DialogResult.OK)
            {
                // SelectedIndex indexes KaikeiData.KamokuRecList, and code and name are both taken
                // from that record, so no GetKamokuRecord lookup is needed here.
                bgnkmkTextBox.Value = KaikeiData.KamokuRecList[kmkForm.SelectedIndex].kmkcod;
                bgnkmknameTextBox.Text = KaikeiData.KamokuRecList[kmkForm.SelectedIndex].kmknam;
                // Moves focus on to the next tab-stop control, wrapping around after the last one.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            // A form shown with ShowDialog is hidden rather than disposed when it closes, so it is
            // released here whether or not OK was chosen.
            kmkForm.Dispose();
        }

        private void endkmkTextBox_Leave(object sender, EventArgs e)
        {
            int cod = (int)endkmkTextBox.Value;
            // Mirrors the begin side: zero means open-ended and shows toLast.
            if (cod == 0)
                endkmknameTextBox.Text = toLast;
            else
                endkmknameTextBox.Text = MyApplication.GetKamokuRecord(cod).kmknam;
        }

        private void endkmkButton_Click(object sender, EventArgs e)
        {
            KamokuForm kmkForm = new KamokuForm(true);
            if (kmkForm.ShowDialog() == DialogResult.OK)
            {
                endkmkTextBox.Value = KaikeiData.KamokuRecList[kmkForm.SelectedIndex].kmkcod;
                endkmknameTextBox.Text = KaikeiData.KamokuRecList[kmkForm.SelectedIndex].kmknam;
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            kmkForm.Dispose();
        }

        #region Component Designer generated code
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

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.endkmkTextBox = new VallanexLibrary.NumericTextBox();
            this.bgnkmkTextBox = new VallanexLibrary.NumericTextBox();
            this.endkmkLabel = new ThreeDLabel();
            this.bgnkmkLabel = new ThreeDLabel();
            this.kamokuLabel = new ThreeDLabel();
            this.bgnkmknameTextBox = new VallanexLibrary.MultiByteTextBox();
            this.endkmknameTextBox = new VallanexLibrary.MultiByteTextBox();
            this.bgnkmkButton = new System.Windows.Forms.Button();
            this.endkmkButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // endkmkTextBox
            // 
            this.endkmkTextBox.Format = "####";
            this.endkmkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.endkmkTextBox.Location = new System.Drawing.Point(134, 23);
            this.endkmkTextBox.MaxLength = 4;
            this.endkmkTextBox.Name = "endkmkTextBox";
            this.endkmkTextBox.Sign = false;
            this.endkmkTextBox.Size = new System.Drawing.Size(44, 22);
            this.endkmkTextBox.TabIndex = 10;
            this.endkmkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.endkmkTextBox.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.endkmkTextBox.DoubleClick += new System.EventHandler(this.endkmkButton_Click);
            this.endkmkTextBox.Leave += new System.EventHandler(this.endkmkTextBox_Leave);
            // 
            // bgnkmkTextBox
            // 
            this.bgnkmkTextBox.Format = "####";
            this.bgnkmkTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.bgnkmkTextBox.Location = new System.Drawing.Point(134, 0);
            this.bgnkmkTextBox.MaxLength = 4;
            this.bgnkmkTextBox.Name = "bgnkmkTextBox";
            this.bgnkmkTextBox.Sign = false;
            this.bgnkmkTextBox.Size = new System.Drawing.Size(44, 22);
            this.bgnkmkTextBox.TabIndex = 6;
            this.bgnkmkTextBox.Text = "99";
            this.bgnkmkTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.bgnkmkTextBox.Value = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.bgnkmkTextBox.DoubleClick += new System.EventHandler(this.bgnkmkButton_Click);
            this.bgnkmkTextBox.Leave += new System.EventHandler(this.bgnkmkTextBox_Leave);
            // 
            // endkmkLabel
            // 
            this.endkmkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.endkmkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.endkmkLabel.EvenAlignment = true;
            this.endkmkLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.endkmkLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.endkmkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.endkmkLabel.Location = new System.Drawing.Point(88, 23);
            this.endkmkLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.endkmkLabel.Name = "endkmkLabel";
            this.endkmkLabel.Size = new System.Drawing.Size(46, 23);
            this.endkmkLabel.TabIndex = 9;
            this.endkmkLabel.TabStop = false;
            this.endkmkLabel.Text = "終了";
            // 
            // bgnkmkLabel
            // 
            this.bgnkmkLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.bgnkmkLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.bgnkmkLabel.EvenAlignment = true;
            this.bgnkmkLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.bgnkmkLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.bgnkmkLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.bgnkmkLabel.Location = new System.Drawing.Point(88, 0);
            this.bgnkmkLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.bgnkmkLabel.Name = "bgnkmkLabel";
            this.bgnkmkLabel.Size = new System.Drawing.Size(46, 23);
            this.bgnkmkLabel.TabIndex = 5;
            this.bgnkmkLabel.TabStop = false;
            this.bgnkmkLabel.Text = "開始";
            // 
            // kamokuLabel
            // 
            this.kamokuLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.kamokuLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.kamokuLabel.EvenAlignment = true;
            this.kamokuLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.kamokuLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.kamokuLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.kamokuLabel.Location = new System.Drawing.Point(0, 0);
            this.kamokuLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.kamokuLabel.Name = "kamokuLabel";
            this.kamokuLabel.Size = new System.Drawing.Size(88, 46);
            this.kamokuLabel.TabIndex = 4;
            this.kamokuLabel.TabStop = false;
            this.kamokuLabel.Text = "科目/の範囲";
            // 
            // bgnkmknameTextBox
            // 
            this.bgnkmknameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.bgnkmknameTextBox.Location = new System.Drawing.Point(178, 0);
            this.bgnkmknameTextBox.Name = "bgnkmknameTextBox";
            this.bgnkmknameTextBox.ReadOnly = true;
            this.bgnkmknameTextBox.Size = new System.Drawing.Size(200, 22);
            this.bgnkmknameTextBox.TabIndex = 7;
            this.bgnkmknameTextBox.TabStop = false;
            // 
            // endkmknameTextBox
            // 
            this.endkmknameTextBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.endkmknameTextBox.Location = new System.Drawing.Point(178, 23);
            this.endkmknameTextBox.Name = "endkmknameTextBox";
            this.endkmknameTextBox.ReadOnly = true;
            this.endkmknameTextBox.Size = new System.Drawing.Size(200, 22);
            this.endkmknameTextBox.TabIndex = 11;
            this.endkmknameTextBox.TabStop = false;
            // 
            // bgnkmkButton
            // 
            this.bgnkmkButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.bgnkmkButton.Location = new System.Drawing.Point(378, 0);
            this.bgnkmkButton.Name = "bgnkmkButton";
            this.bgnkmkButton.Size = new System.Drawing.Size(22, 22);
            this.bgnkmkButton.TabIndex = 8;
            this.bgnkmkButton.TabStop = false;
            this.bgnkmkButton.Text = "...";
            this.bgnkmkButton.UseVisualStyleBackColor = true;
            this.bgnkmkButton.Click += new System.EventHandler(this.bgnkmkButton_Click);
            // 
            // endkmkButton
            // 
            this.endkmkButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.endkmkButton.Location = new System.Drawing.Point(378, 23);
            this.endkmkButton.Name = "endkmkButton";
            this.endkmkButton.Size = new System.Drawing.Size(22, 22);
            this.endkmkButton.TabIndex = 12;
            this.endkmkButton.TabStop = false;
            this.endkmkButton.Text = "...";
            this.endkmkButton.UseVisualStyleBackColor = true;
            this.endkmkButton.Click += new System.EventHandler(this.endkmkButton_Click);
            // 
            // ConditionPaneKamoku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.endkmkTextBox);
            this.Controls.Add(this.bgnkmkTextBox);
            this.Controls.Add(this.endkmkLabel);
            this.Controls.Add(this.bgnkmkLabel);
            this.Controls.Add(this.kamokuLabel);
            this.Controls.Add(this.bgnkmknameTextBox);
            this.Controls.Add(this.endkmknameTextBox);
            this.Controls.Add(this.bgnkmkButton);
            this.Controls.Add(this.endkmkButton);
            this.Name = "ConditionPaneKamoku";
            this.Size = new System.Drawing.Size(400, 46);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        VallanexLibrary.NumericTextBox endkmkTextBox;
        VallanexLibrary.NumericTextBox bgnkmkTextBox;
        ThreeDLabel endkmkLabel;
        ThreeDLabel bgnkmkLabel;
        ThreeDLabel kamokuLabel;
        VallanexLibrary.MultiByteTextBox bgnkmknameTextBox;
        VallanexLibrary.MultiByteTextBox endkmknameTextBox;
        System.Windows.Forms.Button bgnkmkButton;
        System.Windows.Forms.Button endkmkButton;
        #endregion
    }
}
