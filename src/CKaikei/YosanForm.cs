/*
 * Builds a table that sets each account's stored amount beside the total of its journal entries,
 * shows it in a ScrollWnd grid, and exports it to a delimited Shift_JIS text file. The constructor
 * measures the fixed-pitch font and lays out the grid columns in character units. The Shown event
 * and the recalc button both call CreateYosanRecList, which rebuilds yosanRecList. The four draw
 * handlers, the export and printing read that list, and grid row r is list index r. The list holds
 * detail rows (recdid 0) in ascending code order, and each thousand-code group is followed by a
 * total row (recdid 99).
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using VallanexLibrary;

namespace CKaikei
{
    public class YosanForm : Form
    {
        /// <summary>
        /// One grid and export row: kmkcod is the account code and recdid is 0 for a detail row or
        /// nonzero for a total row. ysngak, ksngak and zougen fill the three data columns in that
        /// order, with zougen = ksngak - ysngak.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public int kmkcod;
            public int ysngak;
            public int ksngak;
            public int zougen;
        }

        /// <summary>
        /// Replaced wholesale by CreateYosanRecList and only read elsewhere; when aggregation is
        /// cancelled it is left empty.
        /// </summary>
        private List<SYUKEIREC> yosanRecList = new List<SYUKEIREC>();
        /// <summary>
        /// Created in the constructor and disposed in Dispose; the same font is used both to
        /// measure cell units and to draw all text, so the two stay consistent.
        /// </summary>
        private Font drawFont;

        /// <summary>
        /// Holds column rectangles relative to a cell origin; the draw handlers shift copies of
        /// them by scroll offset and row position.
        /// </summary>
        ScrollWndField scrollWndField;
        private System.ComponentModel.IContainer components;
        private Button printButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button fileButton;


        public YosanForm(string[] args)
        {
            InitializeComponent();

            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11));

            // まずスクロールウインドウの初期化
            Graphics g = scrollWnd.CreateGraphics();
            int hankakuWidth, hankakuHeight;
            // Half-width character width is the difference between "MM" and "M", which cancels the
            // padding MeasureString adds, e.g. 20 - 12 = 8 pixels; row height is 1.4 times the
            // text height plus 1, e.g. 15 * 14 / 10 + 1 = 22.
            hankakuWidth = (int)g.MeasureString("MM", drawFont).Width - (int)g.MeasureString("M", drawFont).Width;
            hankakuHeight = (int)g.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            g.Dispose();
            scrollWndField = new ScrollWndField(hankakuWidth, hankakuHeight);
            // Title fields: two name-area columns 7 and 27 characters wide, three data columns 15
            // wide, and a final zero-width column that DrawHeader stretches to the window edge.
            scrollWndField.AddNameTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameTitleField("H", 0, 0, 27, 1, 0.5, 0, 0.5, 0, "科目名", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "予算額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "決算額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "増減額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            // Row fields mirror the title fields one for one, so column index c in the draw
            // handlers means code/name in the name area and the three amounts plus a filler in the
            // data area.
            scrollWndField.AddNameField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameField("H", 0, 0, 27, 1, 0.5, 0, 0.5, 0, "科目名", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "予算額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "決算額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "増減額", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);
            // Must follow every Add call, since NameWidth and DataWidth are read from the layout
            // it computes.
            scrollWndField.RecalcLayout();

            scrollWnd.HeaderHeight = hankakuHeight;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = hankakuWidth;
            scrollWnd.DataUnitHeight = hankakuHeight;
            // Width in units is a ceiling division, e.g. DataWidth 361 with unit 8 gives 360 / 8 +
            // 1 = 46; height stays 0 until CreateYosanRecList sets the row count.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1)
                / scrollWnd.DataUnitWidth + 1, 0);
        }


        // フォームのＳｈｏｗｎイベント処理メソッド
        private void YosanForm_Shown(object sender, EventArgs e)
        {
            // Runs on Shown, so the first aggregation and its progress dialog happen once the form
            // is visible.
            conditionLabel.Text = string.Format("期間:自{0}～至{1}",
                MyApplication.GetDateString(KaikeiData.BeginDate, null),
                MyApplication.GetDateString(KaikeiData.EndDate, null));

            CreateYosanRecList();
        }


        // 再計算ボタンのＣｌｉｃｋイベント処理メソッド
        private void recalcButton_Click(object sender, EventArgs e)
        {
            CreateYosanRecList();
        }


        // 印刷ボタンのＣｌｉｃｋイベント処理メソッド
        private void printButton_Click(object sender, EventArgs e)
        {
            YosanReport report = new YosanReport();
            // Passes the current list as it stands; nothing is recomputed before printing.
            report.Print(yosanRecList);
        }


        // ファイルボタンのＣｌｉｃｋイベント処理メソッド
        private void fileButton_Click(object sender, EventArgs e)
        {
            // An empty list, for example after a cancelled aggregation, produces no file and no
            // dialog.
            if (yosanRecList.Count ==  0) { return; }

            ConditionWnd cwnd = new ConditionWnd(ConditionWnd.Usage.Export);
            cwnd.AddPane(new ConditionPaneExport(2));
            ConditionDialog dialog = new ConditionDialog(this.Text + "のファイル出力", cwnd);
            // The dialog is disposed on both paths, and conditions are saved only when the user
            // confirms; the pane is built with 2, matching ExportFile[2] below.
            if (dialog.ShowDialog() != DialogResult.OK) { dialog.Dispose(); return; }
            cwnd.SaveConditions();
            dialog.Dispose();

            ProgressDialog progDlg = new ProgressDialog(this.Text, 0, yosanRecList.Count);
            progDlg.UpperMessage = this.Text + "をファイルに出力中です...";
            progDlg.CancelButtonEnabled = true;
            progDlg.Start();

            // Separator selects by index: 0 tab, 1 semicolon, 2 comma.
            string[] sepTable = { "\t", ";", "," };
            string sep = sepTable[UserSetting.Separator];

            try
            {
                // Overwrites the file rather than appending; the using block closes it on every
                // exit, including the cancel return.
                using (StreamWriter sw = new StreamWriter(
                    UserSetting.ExportFile[2], false,
                    Encoding.GetEncoding("Shift_JIS")))
                {
                    // The header row has the same five columns as each data row.
                    if (UserSetting.AddHeader)
                    {
                        sw.Write("コード" + sep);
                        sw.Write("科目名" + sep);
                        sw.Write("予算額" + sep);
                        sw.Write("決算額" + sep);
                        sw.Write("増減額");
                        sw.WriteLine();
                    }

                    string totalrecname;
                    foreach (SYUKEIREC yosanRec in yosanRecList)
                    {
                        progDlg.Value += 1;
                        // Cancelling closes the progress dialog and returns; rows already written
                        // stay in the file.
                        if (progDlg.CancelButtonClicked) { progDlg.Close(); return; }

                        // Detail rows write code and account name; total rows leave the code
                        // column empty via a leading separator and put their label in the name
                        // column.
                        if (yosanRec.recdid == 0)
                        {
                            sw.Write(yosanRec.kmkcod.ToString() + sep);
                            sw.Write(MyApplication.GetKamokuRecord(yosanRec.kmkcod).kmknam + sep);
                        }
                        else
                        {
                            // A total row's code is class * 1000 + 999, so kmkcod / 1000 picks the
                            // label, e.g. 3999 gives index 3, "収入".
                            totalrecname = "※" + (new string[] { "", "資産", "負債", "収入", "支出" })[
                                yosanRec.kmkcod / 1000] + "合計※";
                            sw.Write(sep + totalrecname + sep);
                        }

                        sw.Write(yosanRec.ysngak.ToString() + sep);
                        sw.Write(yosanRec.ksngak.ToString() + sep);
                        // The last column has no trailing separator, so each line ends cleanly
                        // before the newline.
                        sw.Write(yosanRec.zougen.ToString());
                        sw.WriteLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from opening or writing closes the progress dialog and shows its
                // message, skipping the completion message.
                progDlg.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            // The reported count includes total rows, since it is the whole list length.
            progDlg.LowerMessage
                = string.Format(this.Text + "をファイルに {0} 件出力しました", yosanRecList.Count);
            progDlg.WaitClose();
        }


        // 閉じるボタンのＣｌｉｃｋイベント処理メソッド
        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }


        // スクロールウインドウのＤｒａｗＨｅａｄｅｒＮａｍｅイベント処理メソッド
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.NameTitleFields)
            {
                if (! field.Visible) { continue; }

                // Name-area header fields are not shifted, so they stay fixed while the data area
                // scrolls horizontally.
                scrollWnd.DrawFrame(e.Graphics, field.FrameRect,
                    MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont,
                    MyApplication.TitleTextBrush, field.TextRect,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }


        // スクロールウインドウのＤｒａｗＨｅａｄｅｒイベント処理メソッド
        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO field in scrollWndField.DataTitleFields)
            {
                if (! field.Visible) { continue; }
                Rectangle fieldRECT = field.FrameRect;
                Rectangle textRECT = field.TextRect;
                // Data header fields follow the horizontal scroll via e.Offset.X.
                fieldRECT.X += e.Offset.X;
                textRECT.X += e.Offset.X;

                // The zero-width filler column is widened to reach the window's right edge; if it
                // already starts past the edge it keeps width 0.
                if (fieldRECT.Width == 0 && fieldRECT.Left < scrollWnd.Width)
                {
                    fieldRECT.Width = scrollWnd.Width - fieldRECT.Left;
                }
                scrollWnd.DrawFrame(e.Graphics, fieldRECT,
                    MyApplication.TitleBackBrush, null, 0);
                scrollWnd.DrawText(e.Graphics, field.Text, drawFont,
                    MyApplication.TitleTextBrush, textRECT,
                    StringAlignment.Center, StringAlignment.Center, true);
            }
        }


        // スクロールウインドウのＤｒａｗＤａｔａＮａｍｅイベント処理メソッド
        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Rows run from DrawRange.Top up to but not including Bottom; y starts at DrawRect.Y
            // and grows by one row height per row, and indexes past the list get a null record.
            int y = e.DrawRect.Y;
            int r = e.DrawRange.Top;
            while (r < e.DrawRange.Bottom)
            {
                SYUKEIREC yosanRec = r < yosanRecList.Count ? yosanRecList[r] : null;

                // The selected row's colours override the rest; total rows use the total brushes,
                // and detail and blank rows use the normal ones.
                Brush backBrush = r == scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush
                    : (yosanRec == null || yosanRec.recdid == 0 ? MyApplication.NameBackBrush
                    : MyApplication.NameTotalBackBrush);

                Brush textBrush = r == scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush
                    : (yosanRec == null || yosanRec.recdid == 0 ? MyApplication.NameTextBrush
                    : MyApplication.NameTotalTextBrush);

                for (int c = 0; c < scrollWndField.NameFields.Count; c++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.NameFields[c];
                    if (! field.Visible) { continue; }

                    Rectangle fieldRECT = field.FrameRect;
                    Rectangle textRECT = field.TextRect;
                    fieldRECT.Y += y;
                    textRECT.Y += y;

                    scrollWnd.DrawFrame(e.Graphics, fieldRECT, backBrush, null, 0);

                    // The frame is drawn before this check, so blank rows beyond the data still
                    // get a background.
                    if (yosanRec == null) { continue; }

                    switch (c)
                    {
                    case 0:
                        // Total rows leave the code cell blank.
                        if (yosanRec.recdid != 0) { break; }
                        scrollWnd.DrawText(e.Graphics, yosanRec.kmkcod.ToString(), drawFont, textBrush,
                            textRECT, StringAlignment.Far, StringAlignment.Center, false);
                        break;

                    case 1:
                        if (yosanRec.recdid == 0)
                        {
                            scrollWnd.DrawText(e.Graphics,
                                MyApplication.GetKamokuRecord(yosanRec.kmkcod).kmknam, drawFont, textBrush,
                                textRECT, StringAlignment.Center, StringAlignment.Center, true);
                        }
                        else
                        {
                            // Same label choice as the export but with spaces between characters,
                            // e.g. 4999 gives "※支 出 合 計※".
                            string totalrecname = "※" + (new string[] { "", "資 産", "負 債", "収 入", "支 出" })[
                                yosanRec.kmkcod / 1000] + " 合 計※";
                            scrollWnd.DrawText(e.Graphics, totalrecname, drawFont, textBrush,
                                textRECT, StringAlignment.Center, StringAlignment.Center, true);
                        }
                        break;
                    }
                }

                r++;
                y += e.DrawRect.Height;
            }
        }


        // スクロールウインドウのＤｒａｗＤａｔａイベント処理メソッド
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int y = e.DrawRect.Y;
            int r = e.DrawRange.Top;
            while (r < e.DrawRange.Bottom)
            {
                SYUKEIREC yosanRec = r < yosanRecList.Count ? yosanRecList[r] : null;

                Brush backBrush = r == scrollWnd.SelectedRowIndex
                    ? MyApplication.CursorBackBrush
                    : (yosanRec == null || yosanRec.recdid == 0 ? MyApplication.DataBackBrush
                    : MyApplication.DataTotalBackBrush);

                Brush textBrush = r == scrollWnd.SelectedRowIndex
                    ? MyApplication.CursorTextBrush
                    : (yosanRec == null || yosanRec.recdid == 0 ? MyApplication.DataTextBrush
                    : MyApplication.DataTotalTextBrush);

                for (int c = 0; c < scrollWndField.DataFields.Count; c++)
                {
                    ScrollWndField.FIELDINFO field = scrollWndField.DataFields[c];
                    if (! field.Visible) { continue; }

                    Rectangle fieldRECT = field.FrameRect;
                    Rectangle textRECT = field.TextRect;
                    // Data cells move with both the horizontal scroll and the row position, while
                    // name cells move only vertically.
                    fieldRECT.X += e.Offset.X;
                    fieldRECT.Y += y;
                    textRECT.X += e.Offset.X;
                    textRECT.Y += y;

                    if (fieldRECT.Width == 0 && fieldRECT.Left < scrollWnd.Width)
                    {
                        fieldRECT.Width = scrollWnd.Width - fieldRECT.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, fieldRECT, backBrush, null, 0);

                    // Index Count - 1 is the filler column, which gets only its frame.
                    if (yosanRec == null || c >= scrollWndField.DataFields.Count - 1) { continue; }

                    switch (c)
                    {
                    case 0:
                        // "#,###,##0" adds thousands separators and still shows zero as "0", e.g.
                        // -1234567 becomes "-1,234,567".
                        scrollWnd.DrawText(e.Graphics, yosanRec.ysngak.ToString("#,###,##0"), drawFont,
                            textBrush, textRECT, StringAlignment.Far, StringAlignment.Center, false);
                        break;

                    case 1:
                        scrollWnd.DrawText(e.Graphics, yosanRec.ksngak.ToString("#,###,##0"), drawFont,
                            textBrush, textRECT, StringAlignment.Far, StringAlignment.Center, false);
                        break;

                    case 2:
                        scrollWnd.DrawText(e.Graphics, yosanRec.zougen.ToString("#,###,##0"), drawFont,
                            textBrush, textRECT, StringAlignment.Far, StringAlignment.Center, false);
                        break;
                    }
                }

                r++;
                y += e.DrawRect.Height;
            }
        }


        // 予算管理データ行の作成メソッド
        private void CreateYosanRecList()
        {
            // 予算科目明細行の作成
            yosanRecList.Clear();
            // Seeds one row for each account with code 3000 or above, keeping the source order;
            // the merge below finds rows by scanning for the first code not smaller, so it relies
            // on ascending code order.
            foreach (KAMOKUREC kmkRec in KaikeiData.KamokuRecList)
            {
                if (kmkRec.kmkcod >= 3000)
                {
                    SYUKEIREC yosanRec = new SYUKEIREC();
                    yosanRec.kmkcod = kmkRec.kmkcod;
                    yosanRec.ysngak = kmkRec.ysngak;
                    yosanRecList.Add(yosanRec);
                }
            }

            // 仕訳データから明細行の決算額を集計
            ProgressDialog progDlg
                = new ProgressDialog(this.Text, 0, KaikeiData.SiwakeRecList.Count);
            progDlg.UpperMessage = "表示するデータを集計中です...";
            progDlg.CancelButtonEnabled = true;
            progDlg.Start();

            foreach (SIWAKEREC siwakeRec in KaikeiData.SiwakeRecList)
            {
                // Finds the debit code's row or its sorted insertion point, inserting an empty row
                // (first column 0) for a code with no account record.
                if (siwakeRec.dbtcod >= 3000)
                {
                    int r = 0;
                    while (r < yosanRecList.Count && siwakeRec.dbtcod > yosanRecList[r].kmkcod) { r++; }
                    if (r >= yosanRecList.Count || siwakeRec.dbtcod != yosanRecList[r].kmkcod)
                    {
                        yosanRecList.Insert(r, new SYUKEIREC());
                    }
                    SYUKEIREC yosanRec = yosanRecList[r];

                    // Setting kmkcod is what gives a newly inserted row its code. Codes 3000-3999
                    // subtract debits and 4000 and up add them, e.g. a 500 debit to 4100 adds 500.
                    yosanRec.kmkcod = siwakeRec.dbtcod;
                    yosanRec.ksngak += yosanRec.kmkcod < 2000 || yosanRec.kmkcod > 3999
                        ? siwakeRec.kingak : -siwakeRec.kingak;
                }

                if (siwakeRec.cdtcod >= 3000)
                {
                    int r = 0;
                    while (r < yosanRecList.Count && siwakeRec.cdtcod > yosanRecList[r].kmkcod) { r++; }
                    if (r >= yosanRecList.Count || siwakeRec.cdtcod != yosanRecList[r].kmkcod)
                    {
                        yosanRecList.Insert(r, new SYUKEIREC());
                    }
                    SYUKEIREC yosanRec = yosanRecList[r];

                    yosanRec.kmkcod = siwakeRec.cdtcod;
                    // Mirror of the debit side: a 500 credit to 3100 subtracts -500, adding 500,
                    // while a credit to 4100 subtracts 500.
                    yosanRec.ksngak -= yosanRec.kmkcod < 2000 || yosanRec.kmkcod > 3999
                        ? siwakeRec.kingak : -siwakeRec.kingak;
                }

                progDlg.Value += 1;
                // Cancelling empties the list, so the grouping loop below does nothing and the
                // grid shows no rows.
                if (progDlg.CancelButtonClicked) { yosanRecList.Clear(); break; }
            }

            // 明細行の増減額と大分類合計行の集計
            for (int r = 0; r < yosanRecList.Count; r++)
            {
                // Each outer pass opens a group whose total code is the first row's thousand block
                // plus 999, e.g. 3105 gives 3999.
                SYUKEIREC sumRec = new SYUKEIREC();
                sumRec.recdid = 99;
                sumRec.kmkcod = yosanRecList[r].kmkcod / 1000 * 1000 + 999;

                for (; r < yosanRecList.Count; r++)
                {
                    SYUKEIREC yosanRec = yosanRecList[r];
                    // The inner loop takes every row up to the total's code, fills its difference
                    // and adds all three amounts into the total.
                    if (yosanRec.kmkcod > sumRec.kmkcod) { break; }
                    yosanRec.zougen = yosanRec.ksngak - yosanRec.ysngak;
                    sumRec.ysngak += yosanRec.ysngak;
                    sumRec.ksngak += yosanRec.ksngak;
                    sumRec.zougen += yosanRec.zougen;
                }

                // The total goes right after its group; the outer r++ then steps past it, e.g.
                // 3105, 3200, 4010 becomes 3105, 3200, 3999, 4010, 4999.
                yosanRecList.Insert(r, sumRec);
            }

            // Closed after grouping on both the normal and the cancelled path.
            progDlg.Close();

            // スクロールウインドウを再描画する
            scrollWnd.SelectedRowIndex = -1;
            // Selection and scroll position reset because row indexes change; the row count
            // includes total rows.
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(scrollWnd.DataSize.Width, yosanRecList.Count);
            scrollWnd.Invalidate();
        }


        // アプリケーションが使用するリソースのクリーンアップ
        protected override void Dispose(bool disposing)
        {
            // drawFont is disposed only on the disposing path, alongside the designer components.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                drawFont.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Creates and wires the buttons, panels and ScrollWnd; its ScrollWnd sizes are replaced by
        /// the constructor after measuring the font, and Shown starts the first aggregation.
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new Button();
            this.closeButton = new Button();
            this.topPanel = new Panel();
            this.conditionLabel = new Label();
            this.bottomPanel = new Panel();
            this.fileButton = new Button();
            this.recalcButton = new Button();
            this.scrollWnd = new ScrollWnd();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new Point(96, 3);
            this.printButton.Margin = new Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new Size(80, 24);
            this.printButton.TabIndex = 0;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new EventHandler(this.printButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new Point(272, 3);
            this.closeButton.Margin = new Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Margin = new Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new Size(1016, 30);
            this.topPanel.TabIndex = 3;
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new Point(9, 8);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = DockStyle.Bottom;
            this.bottomPanel.Location = new Point(0, 444);
            this.bottomPanel.Margin = new Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new Size(1016, 30);
            this.bottomPanel.TabIndex = 5;
            // 
            // fileButton
            // 
            this.fileButton.Location = new Point(184, 3);
            this.fileButton.Margin = new Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new Size(80, 24);
            this.fileButton.TabIndex = 4;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new EventHandler(this.fileButton_Click);
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new Point(8, 3);
            this.recalcButton.Margin = new Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new Size(80, 24);
            this.recalcButton.TabIndex = 3;
            this.recalcButton.Text = "再計算";
            this.recalcButton.UseVisualStyleBackColor = true;
            this.recalcButton.Click += new EventHandler(this.recalcButton_Click);
            // 
            // scrollWnd
            // 
            scrollWnd.DataPos = new Point(0, 0);
            scrollWnd.DataSize = new Size(100, 100);
            scrollWnd.DataUnitHeight = 16;
            scrollWnd.DataUnitWidth = 100;
            scrollWnd.Dock = DockStyle.Fill;
            scrollWnd.FooterHeight = 0;
            scrollWnd.HeaderHeight = 20;
            scrollWnd.Location = new Point(0, 30);
            scrollWnd.Margin = new Padding(5);
            scrollWnd.Name = "scrollWnd";
            scrollWnd.NameWidth = 200;
            scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            scrollWnd.SelectedColumnIndex = -1;
            scrollWnd.SelectedColumnRecord = null;
            scrollWnd.SelectedRowIndex = -1;
            scrollWnd.SelectedRowRecord = null;
            scrollWnd.Size = new Size(1016, 414);
            scrollWnd.TabIndex = 4;
            scrollWnd.Text = "scrollWnd1";
            scrollWnd.DrawHeaderName += new ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            scrollWnd.DrawHeader += new ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            scrollWnd.DrawDataName += new ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            scrollWnd.DrawData += new ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // YosanForm
            // 
            this.AutoScaleDimensions = new SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new Font("MS UI Gothic", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new Padding(4);
            this.Name = "YosanForm";
            this.Text = "予算管理";
            this.Shown += new EventHandler(this.YosanForm_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
