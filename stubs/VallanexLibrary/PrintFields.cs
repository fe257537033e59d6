// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	帳票の印刷欄の配置 (寸法はすべて印刷単位)
    /// </summary>
    public class PrintFields {
        ///------------------------------------------------------
        /// <summary>
        ///	印刷欄の情報
        /// </summary>
        public class FIELDINFO {
            internal double X;
            internal double Y;
            internal double Width;
            internal double Height;
            internal double LeftMargin;
            internal double TopMargin;
            internal double RightMargin;
            internal double BottomMargin;
            public string Text;
            public bool Visible;
            public RectangleF FrameRect;	// 欄の枠
            public RectangleF TextRect;		// 枠から余白を除いた文字の範囲
        }

        private List<FIELDINFO> fieldInfoes = new List<FIELDINFO>();
        private float totalWidth;

        ///------------------------------------------------------
        /// <summary>
        ///	印刷欄の一覧
        /// </summary>
        public List<FIELDINFO> FieldInfoes {
            get { return fieldInfoes; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷欄全体の幅 (RecalcLayout で求める)
        /// </summary>
        public float TotalWidth {
            get { return totalWidth; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	印刷欄を追加する
        /// </summary>
        /// <param name="direction">"H" (前の欄の右に x ずらして並べる) のみ</param>
        public void AddField(string direction, double x, double y, double width, double height,
                             double leftMargin, double topMargin, double rightMargin, double bottomMargin,
                             string text, bool visible) {
            FIELDINFO f = new FIELDINFO();
            f.X = x;
            f.Y = y;
            f.Width = width;
            f.Height = height;
            f.LeftMargin = leftMargin;
            f.TopMargin = topMargin;
            f.RightMargin = rightMargin;
            f.BottomMargin = bottomMargin;
            f.Text = text;
            f.Visible = visible;
            fieldInfoes.Add(f);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	各欄の FrameRect と TextRect、全体の幅を求める
        /// </summary>
        public void RecalcLayout() {
            double left = 0;
            totalWidth = 0;
            foreach (FIELDINFO f in fieldInfoes) {
                f.FrameRect = new RectangleF((float)(left + f.X), (float)f.Y, (float)f.Width, (float)f.Height);
                f.TextRect = new RectangleF((float)(left + f.X + f.LeftMargin), (float)(f.Y + f.TopMargin),
                                            (float)(f.Width - f.LeftMargin - f.RightMargin),
                                            (float)(f.Height - f.TopMargin - f.BottomMargin));
                left += f.X + f.Width;
                totalWidth = Math.Max(totalWidth, f.FrameRect.Right);
            }
        }
    }
}
