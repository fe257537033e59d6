namespace CKaikei {
    partial class ThreeDLabel {
        /// <summary>
        ///	必要なデザイナ変数
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///	使用中のリソースをすべてクリーンアップ
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        ///	デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent() {
            this.SuspendLayout();
            //
            // ThreeDLabel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Margin = new System.Windows.Forms.Padding(7, 1, 7, 0);
            this.Name = "ThreeDLabel";
            this.Size = new System.Drawing.Size(328, 20);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ThreeDLabel_Paint);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
