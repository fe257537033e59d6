/*
 * Prints an account detail ledger, either for one account whose rows are passed in or as a batch
 * over a range of accounts chosen in a condition pane. Print and PrintBatch set the shared state
 * (mode flags, period, account list, current row list), then hand this object to the print
 * document. BeginPrint resets paging, and PrintPage draws one page of rows at a time. In batch
 * mode SetNextKamoku moves to the next account with rows and reloads the list, so each account
 * starts on a fresh page unless everything was merged into one list up front.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;

namespace CKaikei
{
   class MeisaiReport : VallanexLibrary.Report
   {
      /// <summary>
      /// Supplies CreateMotochoRecList, which produces each account's rows in batch mode.
      /// </summary>
      private MeisaiForm meisaiForm;
      private VallanexLibrary.PrintDocumentEx printDocument = new VallanexLibrary.PrintDocumentEx();
      private bool batch;
      private bool noNewPage;
      private DateTime bgnday;
      private DateTime endday;
      /// <summary>
      /// Accounts chosen for the batch, in the order of KaikeiData.KamokuRecList; kamokuIndex
      /// starts at -1 so the first SetNextKamoku moves to entry 0.
      /// </summary>
      private List<KAMOKUREC> kamokuRecList = new List<KAMOKUREC>();
      private int kamokuIndex = -1;
      private KAMOKUREC currentKamokuRec;
      /// <summary>
      /// Rows printed in order, paged by maxDetailLines per page; in batch mode the same list
      /// object is also passed to CreateMotochoRecList for each account.
      /// </summary>
      private List<MOTOCHOREC> motochoRecList;
      private int pageIndex;

      public MeisaiReport(MeisaiForm meisaiForm)
      {
         this.meisaiForm = meisaiForm;
         this.documentName = "科目明細書";
      }

      /// <summary>
      /// Prints a single account using rows the caller already built; no account paging happens
      /// because batch is false.
      /// </summary>
      public void Print(int kmkcod, DateTime bgnday, DateTime endday, List<MOTOCHOREC> motochoRecList)
      {
         currentKamokuRec = MyApplication.GetKamokuRecord(kmkcod);
         // A record with code 0 from the lookup stops printing before any dialog is shown.
         if (currentKamokuRec.kmkcod == 0)
            return;
         batch = false;
         noNewPage = false;
         this.bgnday = bgnday;
         this.endday = endday;
         this.motochoRecList = motochoRecList;
         var dialog = new VallanexLibrary.PrintDialogEx(printDocument, documentName, PaperKind.A4, true, null);
         if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
         {
            dialog.Dispose();
            return;
         }
         dialog.Dispose();
         // Page settings chosen in the dialog become the report's settings before printing starts.
         this.PageSettings = printDocument.DefaultPageSettings;
         this.printDocument.Print(this);
      }

      public void PrintBatch(DateTime bgnday, DateTime endday, bool noNewPage)
      {
         batch = true;
         this.bgnday = bgnday;
         this.endday = endday;
         this.noNewPage = noNewPage;
         // Fresh list that CreateMotochoRecList is given for each account, both in the merge loop
         // below and in SetNextKamoku.
         this.motochoRecList = new List<MOTOCHOREC>();
         var conditionWnd = new ConditionWnd(ConditionWnd.Usage.Print);
         conditionWnd.AddPane(new ConditionPaneKamoku());
         var dialog = new VallanexLibrary.PrintDialogEx(printDocument, documentName, PaperKind.A4, true, conditionWnd);
         if (dialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
         {
            dialog.Dispose();
            return;
         }
         conditionWnd.SaveConditions();
         dialog.Dispose();
         kamokuRecList.Clear();
         var conditions = MyApplication.Conditions;
         foreach (var kamokuRec in KaikeiData.KamokuRecList)
         {
            // A bound of 0 leaves that side open, so bgnkmk 100 with endkmk 0 takes every account
            // whose code is 100 or more.
            if (conditions.bgnkmk == 0 || kamokuRec.kmkcod >= conditions.bgnkmk)
            {
               if (conditions.endkmk == 0 || kamokuRec.kmkcod <= conditions.endkmk)
                  kamokuRecList.Add(kamokuRec);
            }
         }
         if (kamokuRecList.Count == 0)
         {
         }
         else
         {
            // With noNewPage all accounts are merged into one list here, so printing never
            // switches accounts; otherwise each account's rows are loaded during printing by
            // SetNextKamoku.
            if (noNewPage)
            {
               var motochoRecList = new List<MOTOCHOREC>();
               for (int ndx = 0; ndx < kamokuRecList.Count; ++ndx)
               {
                  // A failed load for any account abandons the whole batch without printing.
                  if (!this.meisaiForm.CreateMotochoRecList(kamokuRecList[ndx].kmkcod, this.motochoRecList, false))
                     return;
                  if (this.motochoRecList.Count > 0)
                  {
                     // Heading row with meikbn 98 placed before each account's rows; accounts with
                     // no rows get neither heading nor rows.
                     var motochoRec = new MOTOCHOREC();
                     motochoRec.meikbn = 98;
                     motochoRec.kmkcod = kamokuRecList[ndx].kmkcod;
                     motochoRecList.Add(motochoRec);
                     motochoRecList.AddRange(this.motochoRecList);
                  }
               }
               // The merged list replaces the per-account list, so PrintPage pages through every
               // account as one run.
               this.motochoRecList = motochoRecList;
            }
            this.PageSettings = printDocument.DefaultPageSettings;
            this.printDocument.Print(this);
         }
      }

      public override void PreparePrint(PrintEventArgs e)
      {
      }

      public override void BeginPrint(PrintEventArgs e)
      {
         // Restarts the account walk, so printing the same report again begins at the first
         // account.
         this.kamokuIndex = -1;
         // In per-account batch mode the first account with rows is loaded here; if none has rows
         // the print job is cancelled.
         e.Cancel = batch && !noNewPage && !SetNextKamoku();
         pageIndex = 0;
         this.SetPrintUnitSize(0.075, 1.0 / 6);
         // Rows 0 to 3 hold the title, the account and page line, and the column header, so every
         // row after that holds one detail line.
         this.maxDetailLines = this.printUnitSize.Height - 4;
      }

      public override void PrintPage(VallanexLibrary.PrintPageEventArgsEx e)
      {
         SetGraphics(e.Graphics);
         var fields = new VallanexLibrary.PrintFields();
         fields.AddField("H", 0, 0, 9, 1, 0.3, 0, 0.3, 0, "日付", true);
         fields.AddField("H", 0, 0, 27, 1, 0.3, 0, 0.3, 0, "相手科目", true);
         fields.AddField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "摘要", true);
         fields.AddField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "相手先", true);
         fields.AddField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "借方金額", true);
         fields.AddField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "貸方金額", true);
         fields.AddField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "残高", true);
         // Zero-width trailing column, which adds one more frame edge for the vertical line loop
         // below.
         fields.AddField("H", 0, 0, 0, 1, 0.3, 0, 0.3, 0, "", true);       //余白
         fields.RecalcLayout();
         float pageWidth = fields.TotalWidth;
         //タイトル印刷
         PrintText(documentName, fontMG20, blackBrush, 0, 0, pageWidth, 2, centerTopAlign);
         // The merged batch covers several accounts, so the single account line is left out and
         // the 98 heading rows name each account instead.
         if (!noNewPage)
         {
            string s = string.Format("科目:{0} {1}", currentKamokuRec.kmkcod, currentKamokuRec.kmknam);
            PrintText(s, fontMG10, blackBrush, 0.5, 2, pageWidth, 1, leftMidAlign);
         }
         PrintText(MyApplication.PageNumString(pageIndex + 1), fontMG10, blackBrush, 0, 2, pageWidth - 1, 1, rightMidAlign);
         //ヘッダ印刷
         foreach (var fieldInfo in fields.FieldInfoes)
         {
            if (fieldInfo.Visible)
            {
               var rect = fieldInfo.TextRect;
               rect.Y += 3;
               PrintText(fieldInfo.Text, fontMG10, blackBrush, rect, evenMidAlign);
            }
         }
         // Detail rows start right below the header row; iy ends one past the last row drawn and
         // sizes the frame.
         int iy = 4;
         for (int ndx = 0; ndx < maxDetailLines; ndx++)
         {
            int recno = maxDetailLines * pageIndex + ndx;
            if (recno >= this.motochoRecList.Count)
               break;
            // Rows with meikbn 99 are also filled light gray behind their text.
            var motochoRec = this.motochoRecList[recno];
            //データ印刷
            if (motochoRec.meikbn == 99)
               PrintFillRect(0, iy, pageWidth, 1, Brushes.LightGray);
            for (int ndx2 = 0; ndx2 < fields.FieldInfoes.Count; ndx2++)
            {
               var fieldInfo = fields.FieldInfoes[ndx2];
               if (fieldInfo.Visible)
               {
                  var rect = fieldInfo.TextRect;
                  rect.Y += iy;
                  switch (ndx2)
                  {
                  case 0:     //日付
                     // The date appears only on ordinary rows (meikbn 0), and only on the first
                     // line of a page or where it differs from the previous row's date, so rows
                     // sharing a date show it once.
                     if (motochoRec.meikbn == 0 && (ndx == 0 || motochoRec.hizuke != this.motochoRecList[recno - 1].hizuke))
                     {
                        string s = MyApplication.GetDateString(motochoRec.hizuke, "yy/MM/dd");
                        PrintText(s, fontM10, blackBrush, rect, evenMidAlign);
                     }
                     break;
                  case 1:     //相手科目名称
                     {
                        // The contra-account name is looked up for every row, heading and total
                        // rows included.
                        var kamokuRec = MyApplication.GetKamokuRecord(motochoRec.contra);
                        PrintText(kamokuRec.kmknam, fontM10, blackBrush, rect, evenMidAlign);
                     }
                     break;
                  case 2:     //摘要
                     // Codes 97 and 98 add a carry-forward label or a bracketed account name; code
                     // 99 prints a total label, and every other row also prints its description
                     // left-aligned.
                     if (motochoRec.meikbn == 97)
                        PrintText("※繰      越※", fontM10, blackBrush, rect, evenMidAlign);
                     if (motochoRec.meikbn == 98)
                     {
                        PrintText("【】", fontM10, blackBrush, rect, evenMidAlign);
                        rect.X += 2;
                        rect.Width -= 4;
                        PrintText(MyApplication.GetKamokuRecord(motochoRec.kmkcod).kmknam, fontM10, blackBrush, rect, evenMidAlign);
                     }
                     if (motochoRec.meikbn == 99)
                        PrintText("※合      計※", fontM10, blackBrush, rect, evenMidAlign);
                     else
                        PrintText(motochoRec.tekiyo, fontM10, blackBrush, rect, leftMidAlign);
                     break;
                  case 3:     //相手先名
                     PrintText(motochoRec.aitenm, fontM10, blackBrush, rect, leftMidAlign);
                     break;
                  case 4:     //借方金額
                     // This format writes nothing for 0, so empty amounts stay blank; the balance
                     // format below ends in 0 and prints zero balances.
                     PrintText(motochoRec.dbtgak.ToString("#,###,###,###"), fontM10, blackBrush, rect, rightMidAlign);
                     break;
                  case 5:     //貸方金額
                     PrintText(motochoRec.cdtgak.ToString("#,###,###,###"), fontM10, blackBrush, rect, rightMidAlign);
                     break;
                  case 6:     //残高
                     // The balance shows on carry-forward rows, on the last row of the list, on
                     // the last row of each date and on the last line of a page. For example,
                     // three rows dated the same day print the balance only on the third.
                     if (motochoRec.meikbn == 97 ||
                         recno == this.motochoRecList.Count - 1 || motochoRec.hizuke != this.motochoRecList[recno + 1].hizuke ||
                         ndx == maxDetailLines - 1)
                     {
                        PrintText(motochoRec.zandak.ToString("#,###,###,##0"), fontM10, blackBrush, rect, rightMidAlign);
                     }
                     break;
                  }
               }
            }
            iy++;
         }
         //桟の表示
         //アウターフレーム
         PrintRect(0, 3, pageWidth, iy - 3, boldPen);
         //ヘッダと明細の間の横線
         PrintLine(0, 4, pageWidth, 0, boldPen);
         // Thin lines separate detail rows, starting below the first detail row because row 4
         // already has the bold header line.
         for (int ndx = 5; ndx < iy; ndx++)    //明細の間の横線
            PrintLine(0, ndx, pageWidth, 0, thinPen);
         // Column 0 starts at the frame's left edge, so dividers are drawn from the second column
         // onward.
         for (int ndx = 1; ndx < fields.FieldInfoes.Count; ndx++)    //列間の縦線
         {
            var fieldInfo = fields.FieldInfoes[ndx];
            PrintLine(fieldInfo.FrameRect.X, 3, 0, iy - 3, thinPen);
         }
         pageIndex++;
         // With 130 rows and 60 per page, after page 3 pageIndex is 3 and 180 is at least 130, so
         // that list is finished.
         if (maxDetailLines * pageIndex >= this.motochoRecList.Count)
         {
            // Only per-account batch printing continues past the end of a list, restarting page
            // numbers at 1 for the next account that has rows.
            if (!batch || noNewPage || !SetNextKamoku())
            {
               e.HasMorePages = false;
            }
            else
            {
               pageIndex = 0;
               e.HasMorePages = true;
            }
         }
         else
            e.HasMorePages = true;
      }

      public override void EndPrint(PrintEventArgs e)
      {
      }

      /// <summary>
      /// Advances to the next account that has rows and loads them into motochoRecList, skipping
      /// accounts whose list comes back empty; returns false when the accounts run out or a load
      /// fails.
      /// </summary>
      private bool SetNextKamoku()
      {
         do
         {
            ++kamokuIndex;
            if (kamokuIndex >= kamokuRecList.Count)
               return false;
            currentKamokuRec = kamokuRecList[kamokuIndex];
            if (!meisaiForm.CreateMotochoRecList(currentKamokuRec.kmkcod, motochoRecList, false))
               return false;
         } while (motochoRecList.Count <= 0);
         return true;
      }
   }
}
