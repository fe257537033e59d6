/*
 * A user control that draws its own text and an optional border on each paint. The Paint handler
 * first draws the border chosen by frameStyle, then splits the text on '/' into rows stacked in
 * equal-height bands inside the margins. Each row is drawn with the chosen alignments. When even
 * alignment is on and the row has at least two characters, the first character goes at the left,
 * the last at the right, and the rest are spaced evenly between them. Only the Text setter
 * requests a repaint; the other properties take effect at the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CKaikei {
    /// --------------------------------------------------------------------
    /// <summary>
    ///	立体文字表示コントロールクラス
    /// </summary>
    /// <remarks>
    /// System.Windows.Forms.UserControlを継承して立体的な文字を表示するコントロール作成クラス<br />
    ///		三次元的な枠及び文字囲み表示を行う
    /// </remarks>
    public partial class ThreeDLabel : UserControl {
        /// <summary>
        /// This backs Text; each '/' in it starts a new stacked row.
        /// </summary>
        private string text = "";                       // 表示文字列
        /// <summary>
        /// Strong is the default, which draws all four edges in black.
        /// </summary>
        private VallanexLibrary.DrawFrameStyle frameStyle = VallanexLibrary.DrawFrameStyle.Strong;
        private StringAlignment alignment = StringAlignment.Center;    // 文字位置
        private StringAlignment lineAlignment = StringAlignment.Center;
        /// <summary>
        /// When true, rows of two or more characters are spread across the full width instead of
        /// following alignment.
        /// </summary>
        private bool evenAlignment = true;              // 均等割付
        #region 文字配置プロパティ

        /// -------------------------------------------------
        /// <summary>
        ///	表示文字列
        /// </summary>
        /// <value>"/" で区切って縦書きになる</value>
        [Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text {
            get { return text; }
            set {
                // The value is kept in the private field rather than in the base Text, so the
                // change event and the repaint are raised here by hand.
                text = value;
                OnTextChanged(EventArgs.Empty);
                Invalidate();
            }
        }

        /// -------------------------------------------------
        /// <summary>
        ///	三次元的な枠
        /// </summary>
        public VallanexLibrary.DrawFrameStyle FrameStyle {
            get { return frameStyle; }
            // This setter and the ones below only store the value without requesting a repaint, so
            // a change shows at the next paint.
            set { frameStyle = value; }
        }

        /// -------------------------------------------------
        /// <summary>
        ///	文字位置(水平)
        /// </summary>
        /// <value>左/中央/右 のいずれか</value>
        public StringAlignment Alignment {
            get { return alignment; }
            set { alignment = value; }
        }

        /// -------------------------------------------------
        /// <summary>
        ///	文字位置(垂直)
        /// </summary>
        /// <value> 上/中央/下 のいずれか</value>
        public StringAlignment LineAlignment {
            get { return lineAlignment; }
            set { lineAlignment = value; }
        }

        /// -------------------------------------------------
        /// <summary>
        ///	均等割付
        /// </summary>
        public bool EvenAlignment {
            get { return evenAlignment; }
            set { evenAlignment = value; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        ///	コンストラクタ
        /// </summary>
        public ThreeDLabel() {
            InitializeComponent();
            // This keeps the label out of the Tab order.
            this.TabStop = false; // タブ停止設定しない
        }
        #endregion

        #region フォームの描画
        /// -------------------------------------------------
        /// <summary>
        ///	フォームの描画
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ThreeDLabel_Paint(object sender, PaintEventArgs e) {
            Rectangle r = this.ClientRectangle;
            Graphics g = e.Graphics;

            // None skips the border entirely.
            if (frameStyle != VallanexLibrary.DrawFrameStyle.None) {
                Pen p, p2;
                p = null; p2 = null;
                switch (frameStyle) {
                case VallanexLibrary.DrawFrameStyle.Up:
                    p = SystemPens.ControlLight;
                    p2 = SystemPens.ControlDark;
                    break;
                case VallanexLibrary.DrawFrameStyle.Down:
                    p = SystemPens.ControlDark;
                    p2 = SystemPens.ControlLight;
                    break;
                case VallanexLibrary.DrawFrameStyle.Strong:
                    p = Pens.Black;
                    p2 = Pens.Black;
                    break;
                case VallanexLibrary.DrawFrameStyle.SingleFrame:
                    p = SystemPens.ControlDark;
                    p2 = SystemPens.ControlDark;
                    break;
                }

                // The left and top edges use p and the right and bottom edges use p2, so light
                // over dark reads as raised and dark over light as sunken.
                g.DrawLine(p, r.Left, r.Bottom, r.Left, r.Top);
                g.DrawLine(p, r.Left, r.Top, r.Right, r.Top);
                // ClientRectangle's Right and Bottom lie one pixel past the last visible column
                // and row, so the far edges are drawn at Right - 1 and Bottom - 1.
                g.DrawLine(p2, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                g.DrawLine(p2, r.Right - 1, r.Bottom - 1, r.Left, r.Bottom - 1);
            }

            string[] sa = text.Split('/');

            // Each row gets the full inner width and an equal share of the inner height, using
            // integer division; with height 20, top margin 1, bottom margin 0 and text "A/B", each
            // row is 9 pixels tall.
            Size size = new Size(r.Width - Margin.Left - Margin.Right, (r.Height - Margin.Top - Margin.Bottom) / sa.Length);

            for (int i = 0; i < sa.Length; i++) {
                string s = sa[i];
                StringFormat format = new StringFormat();
                format.LineAlignment = lineAlignment;

                // Row tops are the full inner height times i divided by the row count, so in that
                // example the second row starts 1 + 19 * 1 / 2 = 10 pixels down.
                Point pt = new Point(r.Left + Margin.Left, r.Top + Margin.Top + ((r.Height - Margin.Top - Margin.Bottom) * i / sa.Length));
                Rectangle rt = new Rectangle(pt, size);
                Brush brush = new SolidBrush(ForeColor);

                // Rows too short to spread, including empty ones, use the normal alignment
                // instead.
                if (!evenAlignment || s.Length < 2) {
                    format.Alignment = alignment;
                    format.FormatFlags = StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                    g.DrawString(s, Font, brush, rt, format);
                } else {
                    format.Alignment = StringAlignment.Near;
                    g.DrawString(s.Substring(0, 1), Font, brush, rt, format);

                    format.Alignment = StringAlignment.Center;
                    if (s.Length > 2) {
                        SizeF szFirstChar = g.MeasureString(s.Substring(0, 1), Font);
                        SizeF szLastChar = g.MeasureString(s.Substring(s.Length - 1), Font);
                        // wdCenter is the distance from the centre of the first character to the
                        // centre of the last, and linewd is the width of one equal step between
                        // centres.
                        float wdCenter = rt.Width - (szFirstChar.Width + szLastChar.Width) / 2;
                        float linewd = wdCenter / (s.Length - 1);
                        RectangleF rtLeft = new RectangleF(0, rt.Top, linewd, rt.Height);

                        for (int iChar = 1; iChar < s.Length - 1; iChar++) {
                            // Each cell is centred on its character's target centre; with width
                            // 100, end characters 10 pixels wide and three characters, wdCenter is
                            // 90, linewd is 45, and the middle cell spans 27.5 to 72.5, centred at
                            // 50.
                            rtLeft.X = rt.Left + (szFirstChar.Width / 2) + iChar * wdCenter / (s.Length - 1) - linewd / 2;
                            g.DrawString(s.Substring(iChar, 1), Font, brush, rtLeft, format);
                        }
                    }

                    format.Alignment = StringAlignment.Far;
                    g.DrawString(s.Substring(s.Length - 1), Font, brush, rt, format);
                }
                // The brush and format are created for each row and released here before the next
                // row.
                brush.Dispose();
                format.Dispose();
            }
        }
        #endregion
    }
}
