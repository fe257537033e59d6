/*
 * Prints a paged A4 budget table with code, name, budget, settled amount and change columns, plus
 * shaded category total rows. Print keeps the record list, shows a print dialog and passes this
 * report to the print document. The overrides then cancel an empty job, set the grid size and rows
 * per page, and draw each page. The period shown in the heading comes from KaikeiData.BeginDate
 * and EndDate, not from the caller. Each page prints the next block of records and shades those
 * whose recdid is nonzero.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

namespace CKaikei {
    ///--------------------------------------------------------------
    /// <summary>
    ///	予算管理表印刷
    /// </summary>
    class YosanReport : VallanexLibrary.Report {
        /// <summary>
        /// The list is stored here for the print overrides, which receive only event arguments.
        /// </summary>
        private List<YosanForm.SYUKEIREC> yosanRecList = new List<YosanForm.SYUKEIREC>();	// 集計テーブル
        private VallanexLibrary.PrintDocumentEx printDocument = new VallanexLibrary.PrintDocumentEx();     // 印刷ドキュメント

        ///--------------------------------------------------------------
        /// <summary>
        /// 印刷
        /// </summary>
        /// <param name="yosanRecList">予算集計テーブル</param>
        public void Print(List<YosanForm.SYUKEIREC> yosanRecList) {
            documentName = "予算管理表";

            this.yosanRecList = yosanRecList;

            VallanexLibrary.PrintDialogEx dialog = new VallanexLibrary.PrintDialogEx(printDocument, documentName, PaperKind.A4);

            // A cancelled dialog ends the method without printing; the dialog is disposed on both
            // paths.
            if (dialog.ShowDialog() != DialogResult.OK) { dialog.Dispose(); return; }
            dialog.Dispose();

            // Page settings are copied after the dialog closes, since the dialog worked on
            // printDocument.
            this.PageSettings = printDocument.DefaultPageSettings;

            printDocument.Print(this);
        }

        ///--------------------------------------------------------------
        /// <summary>
        ///	印刷前処理
        /// </summary>
        /// <param name="e">印刷イベントパラメータ</param>
        public override void PreparePrint(PrintEventArgs e) {
            // With no records the job is cancelled, rather than printing a page with headings
            // alone.
            e.Cancel = yosanRecList.Count == 0;
        }

        ///--------------------------------------------------------------
        /// <summary>
        ///	開始前処理
        /// </summary>
        /// <param name="e">印刷イベントパラメータ</param>
        public override void BeginPrint(PrintEventArgs e) {
            SetPrintUnitSize(1.0 / 15, 1.0 / 6);

            // Rows 0 and 1 carry the title, row 2 the period and page number, and row 3 the
            // headings; the remaining page height in units is left for detail rows.
            maxDetailLines = printUnitSize.Height - 4;
        }

        ///--------------------------------------------------------------
        /// <summary>
        ///	印刷処理
        /// </summary>
        /// <param name="e">印刷ページイベントパラメータ</param>
        public override void PrintPage(VallanexLibrary.PrintPageEventArgsEx e) {
            SetGraphics(e.Graphics);

            VallanexLibrary.PrintFields fields = new VallanexLibrary.PrintFields();
            fields.AddField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            fields.AddField("H", 0, 0, 27, 1, 0.5, 0, 0.5, 0, "科目名", true);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "予算額", true);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "決算額", true);
            fields.AddField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "増減額", true);
            // The order of the fields fixes the switch indices below: 0 is the code, 1 the name,
            // and 2 to 4 the amounts.
            fields.RecalcLayout();
            float w = fields.TotalWidth;

            PrintText(documentName, fontMG20, blackBrush, 0, 0, w, 2, centerTopAlign);
            // The period printed here is the global date range, not a parameter of Print.
            string sS = string.Format("期間:自{0}～至{1}", MyApplication.GetDateString(KaikeiData.BeginDate), MyApplication.GetDateString(KaikeiData.EndDate));
            PrintText(sS, fontMG10, blackBrush, 0.5, 2, w, 1, leftMidAlign);
            PrintText(MyApplication.PageNumString(e.CurrentPage), fontMG10, blackBrush, 0, 2, w - 1, 1, rightMidAlign);

            foreach (VallanexLibrary.PrintFields.FIELDINFO field in fields.FieldInfoes) {
                if (field.Visible) {
                    RectangleF r = field.TextRect;
                    r.Y += 3;
                    PrintText(field.Text, fontMG10, blackBrush, r, evenMidAlign);
                }
            }

            double y = 4;

            for (int i = 0; i < maxDetailLines; i++) {
                // This is the record index for row i on the current page; with 60 rows per page,
                // row 0 of page 3 is index 120.
                int idx = maxDetailLines * (e.CurrentPage - 1) + i;
                if (idx >= yosanRecList.Count) break;

                YosanForm.SYUKEIREC rec = yosanRecList[idx];

                if (rec.recdid != 0) PrintFillRect(0, y, w, 1, Brushes.LightGray);

                for (int iField = 0; iField < fields.FieldInfoes.Count; iField++) {
                    VallanexLibrary.PrintFields.FIELDINFO field = fields.FieldInfoes[iField];
                    if (!field.Visible) continue;

                    RectangleF r = field.TextRect;
                    r.Y += (float)y;

                    switch (iField) {
                    case 0:
                        // The code is printed only on account rows.
                        if (rec.recdid != 0) break;
                        PrintText(rec.kmkcod.ToString(), fontM10, blackBrush, r, rightMidAlign);
                        break;
                    case 1:
                        if (rec.recdid == 0) PrintText(MyApplication.GetKamokuRecord(rec.kmkcod).kmknam, fontM10, blackBrush, r, evenMidAlign);
                        else {
                            string[] ss = { "", "資 産", "負 債", "収 入", "支 出" };
                            // Total rows take their category name from kmkcod / 1000, which must
                            // be 0 to 4; code 4000 yields "※支 出 合 計※", and a quotient of 0 yields
                            // "※ 合 計※".
                            string s = "※" + ss[rec.kmkcod / 1000] + " 合 計※";
                            PrintText(s, fontM10, blackBrush, r, evenMidAlign);
                        }
                        break;
                    case 2:
                        PrintText(rec.ysngak.ToString("#,###,##0"), fontM10, blackBrush, r, rightMidAlign);
                        break;
                    case 3:
                        PrintText(rec.ksngak.ToString("#,###,##0"), fontM10, blackBrush, r, rightMidAlign);
                        break;
                    case 4:
                        // Like the other amounts, this is formatted with thousands separators;
                        // -5000 prints as -5,000.
                        PrintText(rec.zougen.ToString("#,###,##0"), fontM10, blackBrush, r, rightMidAlign);
                        break;
                    }
                }
                y++;
            }

            // The frame, the heading rule and the row rules all use y, which is now one past the
            // last detail row, so a short last page gets a shorter frame.
            PrintRect(0, 3, w, y - 3, boldPen);
            PrintLine(0, 4, w, 0, boldPen);

            for (int l = 5; l < y; l++) {
                PrintLine(0, l, w, 0, thinPen);
            }

            // Vertical rules are drawn at each field's left edge from the second field on; the
            // first edge is the frame.
            for (int idx = 1; idx < fields.FieldInfoes.Count; idx++) {
                VallanexLibrary.PrintFields.FIELDINFO field = fields.FieldInfoes[idx];
                PrintLine(field.FrameRect.X, 3, 0, y - 3, thinPen);
            }

            // Printing stops once the records covered through this page reach the list size; 120
            // records at 60 rows per page end exactly on page 2.
            e.HasMorePages = maxDetailLines * e.CurrentPage < yosanRecList.Count;
        }

        ///--------------------------------------------------------------
        /// <summary>
        ///	印刷後処理
        /// </summary>
        /// <param name="e">印刷イベントパラメータ</param>
        public override void EndPrint(PrintEventArgs e) {
        }
    }
}
