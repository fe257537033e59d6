/*
 * Shows a caller-supplied ConditionWnd in the top-left of a fixed dialog, with OK and 中止 buttons
 * right-aligned beneath it. The constructor adds the window and lays out once. Because the
 * window's size can still change after that, its SizeChanged event reruns the same layout so the
 * buttons and client area follow. The buttons close the dialog through their designer-set
 * DialogResult values, OK and Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CKaikei
{
    /// <summary>
    ///	条件設定ダイアログ
    /// </summary>
    /// <remarks>
    ///	ConditionWnd を表示して、OK(DialogResult.OK)か中止(DialogResult.Cancel)で閉じる
    /// </remarks>
    public class ConditionDialog : Form
    {
        ConditionWnd conditionWnd;

        public ConditionDialog(string title, ConditionWnd conditionWnd)
        {
            InitializeComponent();
            this.Text = title;
            this.conditionWnd = conditionWnd;
            conditionWnd.Location = new Point(12, 12);
            conditionWnd.TabIndex = 0;
            // Subscribed before the window is added, so every later resize of the window re-lays
            // out the dialog.
            conditionWnd.SizeChanged += new EventHandler(conditionWnd_SizeChanged);
            this.Controls.Add(conditionWnd);
            Recalclayout();
        }

        // 条件ウィンドウは Load で自分の大きさを決める
        private void conditionWnd_SizeChanged(object sender, EventArgs e)
        {
            Recalclayout();
        }

        // 条件ウィンドウの大きさに合わせてボタンとダイアログの大きさを決める
        private void Recalclayout()
        {
            // The window's left offset (12) is the margin on every side. Example: a window 400
            // wide and 100 high gives width max(400, 72+6+72)=400 and top 124. That puts 中止 at x
            // 340, OK at x 262, and makes the client area 424 by 164. A narrower window still
            // leaves room for both buttons with a 6-pixel gap.
            int margin = conditionWnd.Left;
            int width = Math.Max(conditionWnd.Width, okButton.Width + 6 + cancelButton.Width);
            int top = conditionWnd.Bottom + margin;
            cancelButton.Location = new Point(margin + width - cancelButton.Width, top);
            okButton.Location = new Point(cancelButton.Left - 6 - okButton.Width, top);
            this.ClientSize = new Size(width + margin * 2, cancelButton.Bottom + margin);
        }

        #region Windows Form Designer generated code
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
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(131, 98);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(72, 28);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(209, 98);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 28);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "中止";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // ConditionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(293, 137);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConditionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "条件設定";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        #endregion
    }
}
