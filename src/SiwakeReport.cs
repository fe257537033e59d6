/*
 * Prints a table of the transactions in KaikeiData.SiwakeRecList whose dates fall in a range the
 * user picks in a condition dialog. Print turns that range into a half-open index range
 * [beginIndex, endIndex) and hands this report to printDocument. PrintPage then uses the current
 * page number and maxDetailLines, set in BeginPrint, to choose which records go on each page. It
 * also decides whether another page follows.
 */
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using VallanexLibrary;

namespace CKaikei
{
    internal class SiwakeReport : Report
    {
        #region Fields
        /// <summary>
        /// The same document is used by Print's dialog and for printing, so the page settings
        /// chosen in the dialog carry over.
        /// </summary>
        PrintDocumentEx printDocument = new PrintDocumentEx();

        /// <summary>
        /// 印刷開始取引のインデックス
        /// </summary>
        int beginIndex;
        /// <summary>
        /// 印刷終了取引のインデックス
        /// </summary>
        int endIndex;
        #endregion

        /// <summary>
        /// 取引一覧表の印刷
        /// </summary>
        public void Print()
        {
            //印刷文書名の設定
            documentName = "取引一覧表";
            //印刷ダイアログを作成する
            ConditionWnd wnd = new ConditionWnd(ConditionWnd.Usage.Print);
            // Adds a single date-range pane keyed on the transaction date field; the indices are
            // later read from that same key.
            wnd.AddPane(new ConditionPaneKikan(SIWAKEREC.FIELD_INDEX.HIZUKE));
            PrintDialogEx printDlg = new PrintDialogEx(printDocument, documentName, PaperKind.A4, true, wnd);
            //印刷ダイアログを表示する
            if (printDlg.ShowDialog() != DialogResult.OK)
            {
                // On cancel the dialog is disposed and nothing is printed.
                printDlg.Dispose();
                return;
            }

            //条件を確定する
            wnd.SaveConditions();
            // Print reads MyApplication.Conditions only after SaveConditions, so it sees the range
            // just confirmed.
            printDlg.Dispose();
            //印刷条件構造体の取得
            Conditions settings = MyApplication.Conditions;
            //日付印刷範囲の取得
            beginIndex = KaikeiData.SiwakeRecList.FindIndex(delegate(SIWAKEREC x)
            {
                // Finds the first record dated on or after the start day; this treats the list as
                // ordered by date.
                return x.hizuke >= settings.bgnday[SIWAKEREC.FIELD_INDEX.HIZUKE];
            });
            endIndex = KaikeiData.SiwakeRecList.FindIndex(delegate(SIWAKEREC x)
            {
                // Finds the first record dated after the end day, which becomes the exclusive end
                // of the range.
                return x.hizuke > settings.endday[SIWAKEREC.FIELD_INDEX.HIZUKE];
            });
            if (endIndex == -1)
            {
                // If no record lies past the end day, the range runs to the end of the list.
                endIndex = KaikeiData.SiwakeRecList.Count;
            }
            //印刷条件に合致する取引が存在しなかった場合，印刷を中止
            if (beginIndex == -1 || beginIndex >= endIndex)
                return;
            //印刷を実行
            PageSettings = printDocument.DefaultPageSettings;
            // Pages are produced by the overrides below, with PrintPage called once per page.
            printDocument.Print(this);
            return;
        }

        /// <summary>
        /// 印刷実行前の処理
        /// </summary>
        /// <param name="e"></param>
        public override void PreparePrint(PrintEventArgs e)
        {
            //印刷する取引が存在しなかった場合は印刷しない
            e.Cancel = KaikeiData.SiwakeRecList.Count == 0;
        }

        /// <summary>
        /// 印刷開始時の処理
        /// </summary>
        /// <param name="e"></param>
        public override void BeginPrint(PrintEventArgs e)
        {
            //印刷単位を変更する
            SetPrintUnitSize(0.075, 60.0 / 360.0);
            // Four rows are reserved at the top: the title on rows 0–1, the page number on row 2
            // and the column headers on row 3.
            maxDetailLines = printUnitSize.Height - 4;
        }

        /// <summary>
        /// ページ印刷の処理
        /// </summary>
        /// <param name="e"></param>
        public override void PrintPage(PrintPageEventArgsEx e)
        {
            SetGraphics(e.Graphics);

            //印刷欄の作成
            // 日付
            // 借方科目
            // 貸方科目
            // 金額
            // 摘要
            // 相手先
            PrintFields fields = new PrintFields();
            // The order of these columns must match the case numbers in the switch below, which
            // picks each value by column index.
            fields.AddField("H", 0.0, 0.0, 9, 1.0, 0.5, 0.0, 0.5, 0.0, "日付", true);
            fields.AddField("H", 0.0, 0.0, 27, 1.0, 0.5, 0.0, 0.5, 0.0, "借方科目", true);
            fields.AddField("H", 0.0, 0.0, 27, 1.0, 0.5, 0.0, 0.5, 0.0, "貸方科目", true);
            fields.AddField("H", 0.0, 0.0, 15, 1.0, 0.5, 0.0, 0.5, 0.0, "金額", true);
            fields.AddField("H", 0.0, 0.0, 33, 1.0, 0.5, 0.0, 0.5, 0.0, "摘要", true);
            fields.AddField("H", 0.0, 0.0, 21, 1.0, 0.3, 0.0, 0.3, 0.0, "相手先", true);
            fields.RecalcLayout();
            //印刷する最大の幅を算出
            float printWidth = fields.TotalWidth;

            //表題の印刷
            PrintText(documentName, fontMG20, blackBrush, 0, 0, printWidth, 2, centerTopAlign);
            //印刷ページ数の印刷
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush,
                0, 2, printWidth - 1, 1, rightMidAlign);

            //印刷項目名の印刷
            RectangleF rect;
            foreach (PrintFields.FIELDINFO f in fields.FieldInfoes)
            {
                if (!f.Visible) continue;
                rect = f.TextRect;
                rect.Y += 3;
                // Moves the header text down to row 3, just under the page number.
                PrintText(f.Text, fontMG10, blackBrush, rect, evenMidAlign);
            }

            //取引詳細の印刷
            double lines = 4;
            int popLine; //ページ内の行番号
            int index;
            for (popLine = 0; popLine < maxDetailLines; popLine++)
            {
                // For example, with maxDetailLines 50, page 2 and popLine 0 this gives beginIndex
                // + 50, continuing from where page 1 stopped.
                index = beginIndex + maxDetailLines * (e.CurrentPage - 1) + popLine;
                if (index >= endIndex)
                    break;
                SIWAKEREC r = KaikeiData.SiwakeRecList[index];
                //取引の印刷
                for (int i = 0; i < fields.FieldInfoes.Count; i++)
                {
                    PrintFields.FIELDINFO f = fields.FieldInfoes[i];
                    if (!f.Visible)
                        continue;
                    rect = f.TextRect;
                    // Detail rows start at row 4 and go down one row per record.
                    rect.Y += (int)lines;
                    switch (i)
                    {
                        case 0: //日付
                            PrintText(r.hizuke.ToString("MM月dd日"), fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 1: //借方科目
                            // Debit and credit codes are printed as account names looked up
                            // through GetKamokuRecord.
                            PrintText(MyApplication.GetKamokuRecord(r.dbtcod).kmknam, fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 2: //貸方科目
                            PrintText(MyApplication.GetKamokuRecord(r.cdtcod).kmknam, fontM10, blackBrush, rect, evenMidAlign);
                            break;
                        case 3: //金額
                            // For example, 1234567 prints as "1,234,567" and 0 prints as "0".
                            PrintText(r.kingak.ToString("##,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                            break;
                        case 4: //摘要
                            PrintText(r.tekiyo, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                        case 5: //相手先
                            PrintText(r.aitenm, fontM10, blackBrush, rect, leftMidAlign);
                            break;
                    }
                }
                //次の行へ
                lines += 1;
            }
            //罫線，仕切線の描画
            PrintRect(0, 3, printWidth, lines - 3, boldPen);
            // A bold rule goes under the header row, and thin rules separate the detail rows from
            // row 5 on.
            PrintLine(0, 4, printWidth, 0, boldPen);
            for (int i = 5; i < lines; i++)
            {
                PrintLine(0, i, printWidth, 0, thinPen);
            }
            for (int i = 1; i < fields.FieldInfoes.Count; i++)
            {
                PrintFields.FIELDINFO f = fields.FieldInfoes[i];
                // Column dividers are drawn at each column's left edge, skipping the first, whose
                // edge is the outer frame.
                PrintLine(f.FrameRect.X, 3, 0, lines - 3, thinPen);
            }
            //次ページ設定
            e.HasMorePages = beginIndex + maxDetailLines * e.CurrentPage < endIndex;
        }

        /// <summary>
        /// 印刷終了時の処理
        /// </summary>
        /// <param name="e"></param>
        public override void EndPrint(PrintEventArgs e)
        {
        }
    }
}
