/*
 * Edits the export settings for one export kind: the output file name, the separator and whether a
 * header line is written. The inherited Load handler calls SetValues to copy values from
 * UserSetting into the controls. The host calls SaveValues to write them back and mark the
 * settings modified. Only the file name is stored per kind; the separator and the header choice
 * are shared by every kind.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CKaikei
{
    public class ConditionPaneExport : ConditionPane
    {
        /// <summary>
        /// Index into UserSetting.ExportFile that selects which stored file name this pane shows
        /// and saves.
        /// </summary>
        int kind;

        public ConditionPaneExport(int kind)
        {
            InitializeComponent();
            this.kind = kind;
        }


        protected override void SetValues()
        {
            fileTextBox.Text = UserSetting.ExportFile[kind];
            // The stored index maps to the combo items in order: 0 tab, 1 semicolon, 2 comma.
            separatorComboBox.SelectedIndex = UserSetting.Separator;
            headerCheckBox.Checked = UserSetting.AddHeader;
        }

        public override void SaveValues()
        {
            UserSetting.ExportFile[kind] = fileTextBox.Text;
            UserSetting.Separator = separatorComboBox.SelectedIndex;
            UserSetting.AddHeader = headerCheckBox.Checked;
            UserSetting.Modified = true;
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            // 出力ファイルの選択
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "テキスト ファイル (*.txt;*.csv)|*.txt;*.csv|すべてのファイル (*.*)|*.*";
            // The dialog opens on the current text; if it is cancelled, the text box keeps its
            // value.
            dialog.FileName = fileTextBox.Text;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                fileTextBox.Text = dialog.FileName;
            }
            dialog.Dispose();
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
            this.fileLabel = new ThreeDLabel();
            this.fileTextBox = new System.Windows.Forms.TextBox();
            this.fileButton = new System.Windows.Forms.Button();
            this.separatorLabel = new ThreeDLabel();
            this.separatorComboBox = new System.Windows.Forms.ComboBox();
            this.headerLabel = new ThreeDLabel();
            this.headerCheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // fileLabel
            // 
            this.fileLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.fileLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.fileLabel.EvenAlignment = true;
            this.fileLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.fileLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.fileLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.fileLabel.Location = new System.Drawing.Point(0, 0);
            this.fileLabel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.fileLabel.Name = "fileLabel";
            this.fileLabel.Size = new System.Drawing.Size(88, 23);
            this.fileLabel.TabIndex = 0;
            this.fileLabel.TabStop = false;
            this.fileLabel.Text = "ファイル名";
            // 
            // fileTextBox
            // 
            this.fileTextBox.Location = new System.Drawing.Point(88, 0);
            this.fileTextBox.Name = "fileTextBox";
            this.fileTextBox.Size = new System.Drawing.Size(306, 22);
            this.fileTextBox.TabIndex = 1;
            // 
            // fileButton
            // 
            this.fileButton.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.fileButton.Location = new System.Drawing.Point(394, 0);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(22, 22);
            this.fileButton.TabIndex = 2;
            this.fileButton.TabStop = false;
            this.fileButton.Text = "...";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // separatorLabel
            // 
            this.separatorLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.separatorLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.separatorLabel.EvenAlignment = true;
            this.separatorLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.separatorLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.separatorLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.separatorLabel.Location = new System.Drawing.Point(0, 23);
            this.separatorLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.separatorLabel.Name = "separatorLabel";
            this.separatorLabel.Size = new System.Drawing.Size(88, 23);
            this.separatorLabel.TabIndex = 3;
            this.separatorLabel.TabStop = false;
            this.separatorLabel.Text = "区切り文字";
            // 
            // separatorComboBox
            // 
            this.separatorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.separatorComboBox.FormattingEnabled = true;
            this.separatorComboBox.Items.AddRange(new object[] {
            "タブ",
            "セミコロン",
            "カンマ"});
            this.separatorComboBox.Location = new System.Drawing.Point(88, 23);
            this.separatorComboBox.Name = "separatorComboBox";
            this.separatorComboBox.Size = new System.Drawing.Size(120, 23);
            this.separatorComboBox.TabIndex = 4;
            // 
            // headerLabel
            // 
            this.headerLabel.Alignment = System.Drawing.StringAlignment.Center;
            this.headerLabel.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.headerLabel.EvenAlignment = true;
            this.headerLabel.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.headerLabel.FrameStyle = VallanexLibrary.DrawFrameStyle.SingleFrame;
            this.headerLabel.LineAlignment = System.Drawing.StringAlignment.Center;
            this.headerLabel.Location = new System.Drawing.Point(0, 46);
            this.headerLabel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 0);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(88, 23);
            this.headerLabel.TabIndex = 5;
            this.headerLabel.TabStop = false;
            this.headerLabel.Text = "見出し行";
            // 
            // headerCheckBox
            // 
            this.headerCheckBox.Location = new System.Drawing.Point(94, 46);
            this.headerCheckBox.Name = "headerCheckBox";
            this.headerCheckBox.Size = new System.Drawing.Size(200, 23);
            this.headerCheckBox.TabIndex = 6;
            this.headerCheckBox.Text = "見出し行を付ける";
            this.headerCheckBox.UseVisualStyleBackColor = true;
            // 
            // ConditionPaneExport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.headerCheckBox);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.separatorComboBox);
            this.Controls.Add(this.separatorLabel);
            this.Controls.Add(this.fileButton);
            this.Controls.Add(this.fileTextBox);
            this.Controls.Add(this.fileLabel);
            this.Name = "ConditionPaneExport";
            this.Size = new System.Drawing.Size(416, 69);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        ThreeDLabel fileLabel;
        System.Windows.Forms.TextBox fileTextBox;
        System.Windows.Forms.Button fileButton;
        ThreeDLabel separatorLabel;
        System.Windows.Forms.ComboBox separatorComboBox;
        ThreeDLabel headerLabel;
        System.Windows.Forms.CheckBox headerCheckBox;
        #endregion
    }
}
