namespace CKaikei
{
    partial class MainForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.recentSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataPropertyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.kamokuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.torihikiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.siwakeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syukeiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.meisaiMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yosanMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenuItem,
            this.settingMenuItem,
            this.torihikiMenuItem,
            this.reportMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(640, 27);
            this.menuStrip.TabIndex = 0;
            // 
            // fileMenuItem
            // 
            this.fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenuItem,
            this.openMenuItem,
            this.saveMenuItem,
            this.saveAsMenuItem,
            this.recentSeparator,
            this.exitMenuItem});
            this.fileMenuItem.Name = "fileMenuItem";
            this.fileMenuItem.Size = new System.Drawing.Size(92, 23);
            this.fileMenuItem.Text = "ファイル(&F)";
            this.fileMenuItem.DropDownOpening += new System.EventHandler(this.fileMenuItem_DropDownOpening);
            // 
            // newMenuItem
            // 
            this.newMenuItem.Name = "newMenuItem";
            this.newMenuItem.Size = new System.Drawing.Size(240, 24);
            this.newMenuItem.Text = "新規作成(&N)";
            this.newMenuItem.Click += new System.EventHandler(this.newMenuItem_Click);
            // 
            // openMenuItem
            // 
            this.openMenuItem.Name = "openMenuItem";
            this.openMenuItem.Size = new System.Drawing.Size(240, 24);
            this.openMenuItem.Text = "開く(&O)...";
            this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
            // 
            // saveMenuItem
            // 
            this.saveMenuItem.Name = "saveMenuItem";
            this.saveMenuItem.Size = new System.Drawing.Size(240, 24);
            this.saveMenuItem.Text = "上書き保存(&S)";
            this.saveMenuItem.Click += new System.EventHandler(this.saveMenuItem_Click);
            // 
            // saveAsMenuItem
            // 
            this.saveAsMenuItem.Name = "saveAsMenuItem";
            this.saveAsMenuItem.Size = new System.Drawing.Size(240, 24);
            this.saveAsMenuItem.Text = "名前を付けて保存(&A)...";
            this.saveAsMenuItem.Click += new System.EventHandler(this.saveAsMenuItem_Click);
            // 
            // recentSeparator
            // 
            this.recentSeparator.Name = "recentSeparator";
            this.recentSeparator.Size = new System.Drawing.Size(237, 6);
            // 
            // exitMenuItem
            // 
            this.exitMenuItem.Name = "exitMenuItem";
            this.exitMenuItem.Size = new System.Drawing.Size(240, 24);
            this.exitMenuItem.Text = "終了(&X)";
            this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
            // 
            // settingMenuItem
            // 
            this.settingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataPropertyMenuItem,
            this.kamokuMenuItem});
            this.settingMenuItem.Name = "settingMenuItem";
            this.settingMenuItem.Size = new System.Drawing.Size(70, 23);
            this.settingMenuItem.Text = "設定(&S)";
            // 
            // dataPropertyMenuItem
            // 
            this.dataPropertyMenuItem.Name = "dataPropertyMenuItem";
            this.dataPropertyMenuItem.Size = new System.Drawing.Size(160, 24);
            this.dataPropertyMenuItem.Text = "基本設定(&B)...";
            this.dataPropertyMenuItem.Click += new System.EventHandler(this.dataPropertyMenuItem_Click);
            // 
            // kamokuMenuItem
            // 
            this.kamokuMenuItem.Name = "kamokuMenuItem";
            this.kamokuMenuItem.Size = new System.Drawing.Size(160, 24);
            this.kamokuMenuItem.Text = "科目設定(&K)...";
            this.kamokuMenuItem.Click += new System.EventHandler(this.kamokuMenuItem_Click);
            // 
            // torihikiMenuItem
            // 
            this.torihikiMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.siwakeMenuItem});
            this.torihikiMenuItem.Name = "torihikiMenuItem";
            this.torihikiMenuItem.Size = new System.Drawing.Size(70, 23);
            this.torihikiMenuItem.Text = "取引(&T)";
            // 
            // siwakeMenuItem
            // 
            this.siwakeMenuItem.Name = "siwakeMenuItem";
            this.siwakeMenuItem.Size = new System.Drawing.Size(160, 24);
            this.siwakeMenuItem.Text = "取引一覧(&L)...";
            this.siwakeMenuItem.Click += new System.EventHandler(this.siwakeMenuItem_Click);
            // 
            // reportMenuItem
            // 
            this.reportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.syukeiMenuItem,
            this.meisaiMenuItem,
            this.yosanMenuItem});
            this.reportMenuItem.Name = "reportMenuItem";
            this.reportMenuItem.Size = new System.Drawing.Size(70, 23);
            this.reportMenuItem.Text = "集計(&R)";
            // 
            // syukeiMenuItem
            // 
            this.syukeiMenuItem.Name = "syukeiMenuItem";
            this.syukeiMenuItem.Size = new System.Drawing.Size(180, 24);
            this.syukeiMenuItem.Text = "科目別集計(&S)...";
            this.syukeiMenuItem.Click += new System.EventHandler(this.syukeiMenuItem_Click);
            // 
            // meisaiMenuItem
            // 
            this.meisaiMenuItem.Name = "meisaiMenuItem";
            this.meisaiMenuItem.Size = new System.Drawing.Size(180, 24);
            this.meisaiMenuItem.Text = "科目別明細(&M)...";
            this.meisaiMenuItem.Click += new System.EventHandler(this.meisaiMenuItem_Click);
            // 
            // yosanMenuItem
            // 
            this.yosanMenuItem.Name = "yosanMenuItem";
            this.yosanMenuItem.Size = new System.Drawing.Size(180, 24);
            this.yosanMenuItem.Text = "予算管理(&Y)...";
            this.yosanMenuItem.Click += new System.EventHandler(this.yosanMenuItem_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.menuStrip);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.MainMenuStrip = this.menuStrip;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "サークル会計";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenuItem;
        private System.Windows.Forms.ToolStripSeparator recentSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dataPropertyMenuItem;
        private System.Windows.Forms.ToolStripMenuItem kamokuMenuItem;
        private System.Windows.Forms.ToolStripMenuItem torihikiMenuItem;
        private System.Windows.Forms.ToolStripMenuItem siwakeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syukeiMenuItem;
        private System.Windows.Forms.ToolStripMenuItem meisaiMenuItem;
        private System.Windows.Forms.ToolStripMenuItem yosanMenuItem;
    }
}
