/*
 * Stacks ConditionPane controls vertically. Export panes, and every pane when the usage is
 * Display, go straight onto this control; all other panes go into a group box whose caption
 * depends on the usage. Recalclayout restacks the visible children and resizes the group box and
 * this control. It runs on Load and whenever any added pane changes size. SaveConditions asks
 * every pane in both places to save its values.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CKaikei
{
    public class ConditionWnd : UserControl
    {
        public enum Usage { Print, Export, Display };

        Usage usage;

        public ConditionWnd(Usage usage)
        {
            InitializeComponent();
            this.usage = usage;
            if (usage == Usage.Print)
            {
                groupBox.Text = "印刷条件";
            }
            else if (usage == Usage.Export)
            {
                groupBox.Text = "出力条件";
            }
            else
            {
                groupBox.Text = "";
            }
       }

        public void AddPane(ConditionPane pane)
        {
            // Chooses the container: this control directly, or the group box.
            if (pane is ConditionPaneExport || usage == Usage.Display)
            {
                // A count of 1 means only the group box is present, so this is the first pane
                // added directly. It starts at y 8 in Display usage and at y 0 otherwise.
                if (this.Controls.Count == 1)
                {
                    pane.Location = new Point(0, usage == Usage.Display ? 8 : 0);
                }
                else
                {
                    // Places the pane under the last child. Recalclayout later replaces these
                    // positions anyway.
                    pane.Location = new Point(0, this.Controls[this.Controls.Count - 1].Bottom);
                }
                this.Controls.Add(pane);
            }
            else
            {
                if (groupBox.Controls.Count == 0)
                {
                    pane.Location = new Point(0, 0);
                }
                else
                {
                    pane.Location = new Point(0, groupBox.Controls[groupBox.Controls.Count - 1].Bottom);
                }
                groupBox.Controls.Add(pane);
            }
            // Any change in a pane's size reflows the whole stack.
            pane.SizeChanged += new EventHandler(ConditionPane_SizeChanged);
        }

        public void SaveConditions()
        {
            // The group box is itself in Controls but is not a ConditionPane, so the type check
            // skips it; its panes are handled by the second loop.
            foreach (Control c in this.Controls)
            {
                if (c is ConditionPane)
                {
                    ((ConditionPane)c).SaveValues();
                }
            }
            foreach (Control c in groupBox.Controls)
            {
                if (c is ConditionPane)
                {
                    ((ConditionPane)c).SaveValues();
                }
            }
        }

        private void ConditionWnd_Load(object sender, EventArgs e)
        {
            // An empty group box is hidden, and Recalclayout skips invisible controls, so it then
            // takes no space.
            if (groupBox.Controls.Count == 0)
            {
                groupBox.Visible = false;
            }
            Recalclayout();
        }

        private void ConditionPane_SizeChanged(object sender, EventArgs e)
        {
            Recalclayout();
        }

        private void ConditionWnd_SizeChanged(object sender, EventArgs e)
        {
            if (groupBox.Visible)
            {
                // Only the visible group box is stretched to the control's client width.
                groupBox.Width = this.ClientSize.Width;
            }
        }

        private void Recalclayout()
        {
            int width = 0;
            // Panes inside the group box start at x 8 and y 21.
            int h = 21;

            foreach (Control c in groupBox.Controls)
            {
                if (c.Visible)
                {
                    c.Location = new Point(8, h);
                    h += c.Height;
                    if (c.Width > width)
                    {
                        width = c.Width;
                    }
                }
            }
            // Example: visible panes of 400×46 and 280×46 give h = 21 + 46 + 46 = 113 and width
            // 400, so the client size becomes 416×121.
            groupBox.ClientSize = new Size(width + 16, h + 8);

            // SendToBack moves the group box to the end of Controls, so the loop below places it
            // after, and therefore below, the panes added directly.
            groupBox.SendToBack();

            width = 0;
            h = usage == Usage.Display ? 8 : 0;

            foreach (Control c in this.Controls)
            {
                if (c.Visible)
                {
                    if (c == groupBox)
                    {
                        // Leaves a 6-pixel gap above the group box.
                        h += 6;
                    }
                    c.Location = new Point(0, h);
                    h += c.Height;
                    if (c.Width > width)
                    {
                        width = c.Width;
                    }
                }
            }
            // Sizes this control to the widest visible child and the total stacked height.
            this.ClientSize = new Size(width, h);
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
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(0, 0);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(531, 321);
            this.groupBox.TabIndex = 0;
            this.groupBox.TabStop = false;
            // 
            // ConditionWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox);
            this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ConditionWnd";
            this.Size = new System.Drawing.Size(556, 329);
            this.Load += new System.EventHandler(this.ConditionWnd_Load);
            this.SizeChanged += new System.EventHandler(this.ConditionWnd_SizeChanged);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox;
        #endregion
    }
}
