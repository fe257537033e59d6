// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	帳票の基底クラス
    ///	座標と寸法は印刷単位 (SetPrintUnitSize) で、印刷可能範囲 (用紙から余白を除いた範囲) の左上から数える
    /// </summary>
    public abstract class Report {
        ///------------------------------------------------------
        /// <summary>
        ///	文字の配置 (横位置、縦位置、均等割付)
        /// </summary>
        protected class TextAlign {
            public StringAlignment Alignment;
            public StringAlignment LineAlignment;
            public bool EvenAlignment;

            public TextAlign(StringAlignment alignment, StringAlignment lineAlignment, bool evenAlignment) {
                Alignment = alignment;
                LineAlignment = lineAlignment;
                EvenAlignment = evenAlignment;
            }
        }

        protected internal string documentName = "";	// 印刷文書名
        protected Size printUnitSize;					// 印刷可能範囲に入る印刷単位の数 (横、縦)
        protected int maxDetailLines;					// 1ページの明細行数

        protected Font fontMG20 = CreateFont(20F, "ＭＳ ゴシック", "IPAGothic");	// 表題
        protected Font fontMG10 = CreateFont(10F, "ＭＳ ゴシック", "IPAGothic");
        protected Font fontM10 = CreateFont(10F, "ＭＳ 明朝", "IPAMincho");
        protected Brush blackBrush = Brushes.Black;
        protected Pen thinPen = new Pen(Color.Black, 0.5F);	// 太さは 1/100 インチ単位
        protected Pen boldPen = new Pen(Color.Black, 2F);

        protected TextAlign centerTopAlign = new TextAlign(StringAlignment.Center, StringAlignment.Near, false);
        protected TextAlign leftMidAlign = new TextAlign(StringAlignment.Near, StringAlignment.Center, false);
        protected TextAlign rightMidAlign = new TextAlign(StringAlignment.Far, StringAlignment.Center, false);
        protected TextAlign evenMidAlign = new TextAlign(StringAlignment.Center, StringAlignment.Center, true);

        private PageSettings pageSettings;
        private Graphics graphics;
        private float unitWidth = 100F;		// 印刷単位の幅 (1/100 インチ)
        private float unitHeight = 100F;	// 印刷単位の高さ (1/100 インチ)

        ///------------------------------------------------------
        /// <summary>
        ///	印刷するページの設定
        /// </summary>
        public PageSettings PageSettings {
            get { return pageSettings; }
            set { pageSettings = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷単位の大きさを決め、印刷可能範囲に入る単位の数を printUnitSize に求める
        /// </summary>
        /// <param name="widthInch">印刷単位の幅 (インチ)</param>
        /// <param name="heightInch">印刷単位の高さ (インチ)</param>
        protected void SetPrintUnitSize(double widthInch, double heightInch) {
            unitWidth = (float)(widthInch * 100);
            unitHeight = (float)(heightInch * 100);
            RectangleF area = GetPrintArea();
            printUnitSize = new Size((int)Math.Floor(area.Width / unitWidth + 0.0001),
                                     (int)Math.Floor(area.Height / unitHeight + 0.0001));
        }

        ///------------------------------------------------------
        /// <summary>
        ///	描画先を設定する
        /// </summary>
        protected void SetGraphics(Graphics g) {
            graphics = g;
            // 描画の単位を 1/100 インチ (0.72 ポイント) にする
            // (Mono では Display 単位で文字だけが 100/72 倍の位置と大きさに描かれるので、Point 単位を縮小して使う)
            graphics.PageUnit = GraphicsUnit.Point;
            graphics.ResetTransform();
            graphics.ScaleTransform(0.72F, 0.72F);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	文字列を印刷する
        /// </summary>
        protected void PrintText(string text, Font font, Brush brush, double x, double y, double w, double h, TextAlign align) {
            PrintText(text, font, brush, new RectangleF((float)x, (float)y, (float)w, (float)h), align);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	文字列を印刷する (1行、範囲で切り取る)
        /// </summary>
        protected void PrintText(string text, Font font, Brush brush, RectangleF rect, TextAlign align) {
            if (string.IsNullOrEmpty(text)) return;
            RectangleF r = ToPage(rect.X, rect.Y, rect.Width, rect.Height);

            StringFormat format = new StringFormat(StringFormat.GenericTypographic);
            format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.MeasureTrailingSpaces;
            format.LineAlignment = align.LineAlignment;

            if (!align.EvenAlignment || text.Length < 2) {
                format.Alignment = align.Alignment;
                graphics.DrawString(text, font, brush, r, format);
                return;
            }

            // 均等割付: 最初の文字を左端に、最後の文字を右端に置き、文字の間を等しくする
            format.Alignment = StringAlignment.Near;
            float[] widths = new float[text.Length];
            float total = 0;
            for (int i = 0; i < text.Length; i++) {
                widths[i] = graphics.MeasureString(text.Substring(i, 1), font, PointF.Empty, format).Width;
                total += widths[i];
            }
            float gap = Math.Max(0, (r.Width - total) / (text.Length - 1));	// 入りきらなければ詰めて右を切る
            Region clip = graphics.Clip;
            graphics.IntersectClip(r);
            float cx = r.X;
            for (int i = 0; i < text.Length; i++) {
                graphics.DrawString(text.Substring(i, 1), font, brush, new RectangleF(cx, r.Y, widths[i] + 1, r.Height), format);
                cx += widths[i] + gap;
            }
            graphics.Clip = clip;
        }

        ///------------------------------------------------------
        /// <summary>
        ///	矩形を塗りつぶす
        /// </summary>
        protected void PrintFillRect(double x, double y, double w, double h, Brush brush) {
            graphics.FillRectangle(brush, ToPage(x, y, w, h));
        }

        ///------------------------------------------------------
        /// <summary>
        ///	矩形の枠を描く
        /// </summary>
        protected void PrintRect(double x, double y, double w, double h, Pen pen) {
            RectangleF r = ToPage(x, y, w, h);
            graphics.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	(x, y) から (x + w, y + h) へ線を引く
        /// </summary>
        protected void PrintLine(double x, double y, double w, double h, Pen pen) {
            RectangleF r = ToPage(x, y, w, h);
            graphics.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷実行前の処理 (e.Cancel で印刷を中止する)
        /// </summary>
        public virtual void PreparePrint(PrintEventArgs e) {
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷開始時の処理
        /// </summary>
        public virtual void BeginPrint(PrintEventArgs e) {
        }

        ///------------------------------------------------------
        /// <summary>
        ///	ページ印刷の処理
        /// </summary>
        public virtual void PrintPage(PrintPageEventArgsEx e) {
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷終了時の処理
        /// </summary>
        public virtual void EndPrint(PrintEventArgs e) {
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷可能範囲 (1/100 インチ、描画先の原点から)
        ///	描画先の原点はプリンタの印刷できる範囲の左上 (ハードマージンの内側)
        /// </summary>
        private RectangleF GetPrintArea() {
            PaperSize paper = pageSettings.PaperSize;
            Margins margins = pageSettings.Margins;
            float width = pageSettings.Landscape ? paper.Height : paper.Width;
            float height = pageSettings.Landscape ? paper.Width : paper.Height;
            return new RectangleF(margins.Left - pageSettings.HardMarginX, margins.Top - pageSettings.HardMarginY,
                                  width - margins.Left - margins.Right, height - margins.Top - margins.Bottom);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷単位の矩形を描画先の座標 (1/100 インチ) にする
        /// </summary>
        private RectangleF ToPage(double x, double y, double w, double h) {
            RectangleF area = GetPrintArea();
            return new RectangleF(area.X + (float)x * unitWidth, area.Y + (float)y * unitHeight,
                                  (float)w * unitWidth, (float)h * unitHeight);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	フォントを作る (最初にあるフォント名のもの)
        /// </summary>
        private static Font CreateFont(float size, params string[] names) {
            foreach (string name in names) {
                Font font = new Font(name, size, FontStyle.Regular, GraphicsUnit.Point);
                if (font.Name == name) return font;
                font.Dispose();
            }
            return new Font(FontFamily.GenericSansSerif, size, FontStyle.Regular, GraphicsUnit.Point);
        }
    }
}
