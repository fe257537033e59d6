/*
 * Builds a per-account summary of journal entries for a chosen date range, shows it in a scrolling
 * grid, and can print it or export it to a delimited text file. When the form is first shown, the
 * condition dialog sets the range. Each time that dialog is confirmed or recalculation is
 * requested, CreateSyukeiRecList rebuilds syukeiRecList from the account list and the journal
 * list, then resizes and repaints the scroll window. The four draw handlers read that same list
 * row by row, using the field layout built once in the constructor, so the list and
 * scrollWnd.DataSize must change together. Printing and export use the list as last built,
 * including its inserted total rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VallanexLibrary;

namespace CKaikei
{
    public class SyukeiForm : Form
    {
        /// <summary>
        /// Start and end of the period. Both stay DateTime.MinValue until the condition dialog is
        /// confirmed. Entries dated before bgnday feed the carried balance, and entries after
        /// endday are ignored.
        /// </summary>
        private DateTime bgnday = new DateTime();
        private DateTime endday = new DateTime();
        /// <summary>
        /// Detail rows in ascending account code, with a total row (recdid 99) after each
        /// thousand-block of codes. CreateSyukeiRecList rebuilds it wholesale, and painting,
        /// printing and export all read it.
        /// </summary>
        private List<SYUKEIREC> syukeiRecList = new List<SYUKEIREC>();

        private Font drawFont;
        private ScrollWndField scrollWndField;

        public SyukeiForm(string[] args)
        {
            InitializeComponent();

            // The width of one character measured below serves as the horizontal unit, which holds
            // for every character only when the font has a fixed pitch.
            drawFont = ApplicationFont.CreateFixedPitchFont(new Font("MS ゴシック", 11.0F, GraphicsUnit.Point));

            Graphics graphics = scrollWnd.CreateGraphics();
            int dataUnitWidth, dataUnitHeight;

            SizeF sizeF = graphics.MeasureString("MM", drawFont);
            // The width of "MM" minus the width of "M" gives the advance of one character without
            // the padding MeasureString adds around a string, e.g. 20 − 12 = 8 pixels.
            dataUnitWidth = (int)sizeF.Width - (int)graphics.MeasureString("M", drawFont).Width;
            // Row height is 1.4 times the character height plus one pixel, in integer arithmetic:
            // a height of 15 gives 15*14/10+1 = 22.
            dataUnitHeight = (int)graphics.MeasureString("M", drawFont).Height * 14 / 10 + 1;
            graphics.Dispose();

            this.scrollWndField = new ScrollWndField(dataUnitWidth, dataUnitHeight);

            // Name fields are the fixed left columns, and data fields scroll horizontally. The
            // title lists and the row lists are added in the same order with the same widths, so
            // headers line up with cells.
            scrollWndField.AddNameTitleField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameTitleField("H", 0, 0, 27, 1, 0.5, 0, 0.5, 0, "科目名", true);

            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "繰越額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "借方金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "貸方金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "残高", true);
            // The zero-width last column is a filler: the header and data handlers stretch it to
            // the right edge of the window, and no value is drawn in it.
            scrollWndField.AddDataTitleField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            scrollWndField.AddNameField("H", 0, 0, 7, 1, 0.5, 0, 0.5, 0, "コード", true);
            scrollWndField.AddNameField("H", 0, 0, 27, 1, 0.5, 0, 0.5, 0, "科目名", true);
            
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "繰越額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "借方金額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "貸方金額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.5, 0, 0.5, 0, "残高", true);
            scrollWndField.AddDataField("H", 0, 0, 0, 1, 0.5, 0, 0.5, 0, "", true);

            // RecalcLayout has to run after all fields are added and before NameWidth and
            // DataWidth are read below.
            scrollWndField.RecalcLayout();

            this.scrollWnd.HeaderHeight = dataUnitHeight;
            this.scrollWnd.NameWidth = scrollWndField.NameWidth;

            this.scrollWnd.DataUnitWidth = dataUnitWidth;
            this.scrollWnd.DataUnitHeight = dataUnitHeight;
            // Width in units is DataWidth divided by the unit width, rounded up: 600 pixels at 8
            // per unit gives 599/8+1 = 75. The row count stays zero until CreateSyukeiRecList sets
            // it.
            this.scrollWnd.DataSize = new Size((scrollWndField.DataWidth - 1) / this.scrollWnd.DataUnitWidth + 1, 0);
        }

        private void SyukeiForm_Shown(object sender, EventArgs e)
        {
            // Passing the form itself as sender marks this automatic first opening of the
            // condition dialog, so cancelling it closes the form instead of leaving an empty
            // summary.
            conditionButton_Click(this, null);
        }

        private void conditionButton_Click(object sender, EventArgs e)
        {
            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Display);
            conditionWnd.AddPane(new ConditionPaneKikan(SIWAKEREC.FIELD_INDEX.HIZUKE));
            ConditionDialog dialog = new ConditionDialog("科目別集計の条件設定", conditionWnd);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // Conditions must be saved before the next lines read them back from
                // MyApplication.Conditions; otherwise the previous range would be used.
                conditionWnd.SaveConditions();
                this.bgnday = MyApplication.Conditions.bgnday[SIWAKEREC.FIELD_INDEX.HIZUKE];
                this.endday = MyApplication.Conditions.endday[SIWAKEREC.FIELD_INDEX.HIZUKE];
                this.conditionLabel.Text = "期間:自" + MyApplication.GetDateString(this.bgnday, null) + "～至" + MyApplication.GetDateString(this.endday, null);
                CreateSyukeiRecList();
            }
            else if (sender == this)
            {
                // Reached when the dialog opened from SyukeiForm_Shown is cancelled. Cancelling
                // after the condition button keeps the form and its current list.
                this.Close();
            }
            dialog.Dispose();
        }

        private void recalcButton_Click(object sender, EventArgs e)
        {
            // Re-aggregates with the current bgnday and endday, picking up any change in the
            // journal or account data since the last build.
            CreateSyukeiRecList();
        }

        private void printButton_Click(object sender, EventArgs e)
        {
            SyukeiReport syukeiReport = new SyukeiReport();
            // Prints the list as it stands, including its total rows.
            syukeiReport.Print(this.bgnday, this.endday, this.syukeiRecList);
        }

        private void fileButton_Click(object sender, EventArgs e)
        {
            // Nothing is exported when the list is empty, for example after a cancelled
            // aggregation.
            if (this.syukeiRecList.Count == 0)
            {
                return;
            }

            ConditionWnd conditionWnd = new ConditionWnd(ConditionWnd.Usage.Export);
            // The same index 2 also selects UserSetting.ExportFile below, where the file is
            // written.
            conditionWnd.AddPane(new ConditionPaneExport(2));
            ConditionDialog dialog = new ConditionDialog(this.Text + "のファイル出力", conditionWnd);
            if (dialog.ShowDialog() != DialogResult.OK)
            {
                dialog.Dispose();
                return;
            }
            conditionWnd.SaveConditions();
            dialog.Dispose();

            // Progress advances one step per list row, total rows included.
            ProgressDialog progDialog = new ProgressDialog(this.Text, 0, this.syukeiRecList.Count);
            progDialog.UpperMessage = this.Text + "をファイルに出力中です...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();

            // UserSetting.Separator values 0, 1 and 2 select tab, semicolon and comma.
            string separator = new string[] { "\t", ";", "," }[UserSetting.Separator];

            try
            {
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                // The file is overwritten, because append is false. The using block closes it on
                // every exit, including the cancel return below, which leaves the rows written so
                // far in the file.
                using (var writer = new System.IO.StreamWriter(UserSetting.ExportFile[2], false, encoding))
                {
                    // The header row has the same six columns as each data row.
                    if (UserSetting.AddHeader)
                    {
                        writer.Write("コード" + separator);
                        writer.Write("科目名" + separator);
                        writer.Write("繰越額" + separator);
                        writer.Write("借方金額" + separator);
                        writer.Write("貸方金額" + separator);
                        writer.Write("残高");
                        writer.WriteLine();
                    }
                    foreach (SYUKEIREC rec in syukeiRecList)
                    {
                        progDialog.Value += 1;
                        // Checked before each row is written, so a cancel stops the export at a
                        // row boundary.
                        if (progDialog.CancelButtonClicked)
                        {
                            progDialog.Close();
                            return;
                        }
                        // Detail rows write their code and the account name looked up by that
                        // code.
                        if (rec.recdid == 0)
                        {
                            writer.Write(rec.kmkcod.ToString() + separator);
                            writer.Write(MyApplication.GetKamokuRecord(rec.kmkcod).kmknam + separator);
                        }
                        else
                        {
                            // Total rows leave the code column empty and take their label from the
                            // thousands digit: 1999/1000 = 1 selects 資産, and 4999 selects 支出. This
                            // label has no inner spaces, unlike the on-screen one.
                            string totalName = "※" + new string[]{ "", "資産", "負債", "収入", "支出" }[rec.kmkcod / 1000] + "合計※";
                            writer.Write(separator + totalName + separator);
                        }
                        // Amounts are written as plain integers, without the thousands separators
                        // used on screen.
                        writer.Write(rec.krikos.ToString() + separator);
                        writer.Write(rec.dbtgak.ToString() + separator);
                        writer.Write(rec.cdtgak.ToString() + separator);
                        writer.Write(rec.zandak.ToString());
                        writer.WriteLine();
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure opening or writing the file, or getting the encoding, closes the
                // progress dialog and shows the exception message, ending the export.
                progDialog.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            progDialog.LowerMessage = string.Format(this.Text + "をファイルに {0} 件出力しました", this.syukeiRecList.Count);
            progDialog.WaitClose();
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Name titles sit in the fixed top-left corner, so unlike the data titles they ignore
            // the scroll offset.
            foreach (ScrollWndField.FIELDINFO titleField in scrollWndField.NameTitleFields)
            {
                if (titleField.Visible)
                {
                    scrollWnd.DrawFrame(e.Graphics, titleField.FrameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, titleField.Text, drawFont, MyApplication.TitleTextBrush, titleField.TextRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach (ScrollWndField.FIELDINFO titleField in scrollWndField.DataTitleFields)
            {
                if (titleField.Visible)
                {
                    Rectangle frameRect = titleField.FrameRect;
                    Rectangle textRect = titleField.TextRect;

                    // Only X is shifted by e.Offset, so the titles scroll sideways with the data
                    // columns but never vertically.
                    frameRect.X += e.Offset.X;
                    textRect.X += e.Offset.X;

                    // A zero-width field that starts inside the window is widened to reach its
                    // right edge. If it starts beyond the window it stays zero-width.
                    if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                    {
                        frameRect.Width = scrollWnd.Width - frameRect.Left;
                    }

                    scrollWnd.DrawFrame(e.Graphics, frameRect, MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, titleField.Text, drawFont, MyApplication.TitleTextBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // e.DrawRect.Y is the top of the first row to paint and its height is one row; offsetY
            // moves down by that height per row.
            int offsetY = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                // Rows past the end of the list are still painted, with the normal background and
                // no text, so the visible area is filled.
                SYUKEIREC rec = (row < this.syukeiRecList.Count) ? this.syukeiRecList[row] : null;
                // Brush choice: the selected row first, then total rows (recdid not 0), otherwise
                // detail rows. The text brush below follows the same order.
                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (rec == null || rec.recdid == 0) ? MyApplication.NameBackBrush : MyApplication.NameTotalBackBrush;
                Brush textBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (rec == null || rec.recdid == 0) ? MyApplication.NameTextBrush : MyApplication.NameTotalTextBrush;
                for (int n = 0; n < scrollWndField.NameFields.Count; n++)
                {
                    ScrollWndField.FIELDINFO fInfo = scrollWndField.NameFields[n];
                    if (fInfo.Visible)
                    {
                        Rectangle frameRect = fInfo.FrameRect;
                        Rectangle textRect = fInfo.TextRect;

                        frameRect.Y += offsetY;
                        textRect.Y += offsetY;

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                        if (rec != null)
                        {
                            switch (n)
                            {
                                case 0: // コード
                                    // Total rows show no code; their code ending in 999 is used
                                    // only to pick the label.
                                    if (rec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, rec.kmkcod.ToString(), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    }
                                    break;
                                case 1: // 科目
                                    if (rec.recdid == 0)
                                    {
                                        scrollWnd.DrawText(e.Graphics, MyApplication.GetKamokuRecord(rec.kmkcod).kmknam, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    else
                                    {
                                        // The label comes from the total's thousands digit, so
                                        // 2999 gives index 2 (負債). The spaced form differs from
                                        // the export label.
                                        string totalName = "※" + new string[] { "", "資 産", "負 債", "収 入", "支 出" }[rec.kmkcod / 1000] + " 合 計※";
                                        scrollWnd.DrawText(e.Graphics, totalName, drawFont, textBrush, textRect, StringAlignment.Center, StringAlignment.Center, true);
                                    }
                                    break;
                            }
                        }
                    }
                }
                offsetY += e.DrawRect.Height;
            }
        }
        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int offsetY = e.DrawRect.Y;
            for (int row = e.DrawRange.Top; row < e.DrawRange.Bottom; row++)
            {
                SYUKEIREC rec = (row < this.syukeiRecList.Count) ? this.syukeiRecList[row] : null;
                Brush backBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorBackBrush : (rec == null || rec.recdid == 0) ? MyApplication.DataBackBrush : MyApplication.DataTotalBackBrush;
                Brush textBrush = (row == scrollWnd.SelectedRowIndex) ? MyApplication.CursorTextBrush : (rec == null || rec.recdid == 0) ? MyApplication.DataTextBrush : MyApplication.DataTotalTextBrush;
                for (int n = 0; n < scrollWndField.DataFields.Count; n++)
                {
                    ScrollWndField.FIELDINFO fInfo = scrollWndField.DataFields[n];
                    if (fInfo.Visible)
                    {
                        Rectangle frameRect = fInfo.FrameRect;
                        Rectangle textRect = fInfo.TextRect;

                        // Data cells scroll in both directions, so X takes the scroll offset and Y
                        // the row position.
                        frameRect.X += e.Offset.X;
                        frameRect.Y += offsetY;
                        textRect.X += e.Offset.X;
                        textRect.Y += offsetY;

                        if (frameRect.Width == 0 && frameRect.Left < scrollWnd.Width)
                        {
                            frameRect.Width = scrollWnd.Width - frameRect.Left;
                        }

                        scrollWnd.DrawFrame(e.Graphics, frameRect, backBrush, null, 0);
                        // The last, stretched filler field gets a background but never a value.
                        if (rec != null && n < scrollWndField.DataFields.Count - 1)
                        {
                            switch (n)
                            {
                                case 0: // 繰越額
                                    // The format inserts thousands separators and keeps at least
                                    // one digit: 0 prints as 0, 1234567 as 1,234,567, and
                                    // negatives with a leading minus.
                                    scrollWnd.DrawText(e.Graphics, rec.krikos.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 1: // 借方金額
                                    scrollWnd.DrawText(e.Graphics, rec.dbtgak.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 2: // 貸方金額
                                    scrollWnd.DrawText(e.Graphics, rec.cdtgak.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                                case 3: // 残高
                                    scrollWnd.DrawText(e.Graphics, rec.zandak.ToString("#,###,##0"), drawFont, textBrush, textRect, StringAlignment.Far, StringAlignment.Center, false);
                                    break;
                            }
                        }
                    }
                }
                offsetY += e.DrawRect.Height;
            }
        }

        /// <summary>
        /// Rebuilds the summary in three passes. First it seeds the list from the account list,
        /// then folds in each journal entry up to endday, then computes balances and inserts a
        /// total row after each thousand-block. The linear-scan inserts depend on the list staying
        /// in ascending kmkcod order throughout.
        /// </summary>
        void CreateSyukeiRecList()
        {
            this.syukeiRecList.Clear();
            SYUKEIREC rec;
            foreach (KAMOKUREC kamokuRec in KaikeiData.KamokuRecList)
            {
                // The loop stops at the first code of 3000 or more, so only accounts before it in
                // KamokuRecList are seeded. Codes from there up appear only when a journal entry
                // uses them.
                if (kamokuRec.kmkcod >= 3000)
                {
                    break;
                }
                rec = new SYUKEIREC();
                rec.kmkcod = kamokuRec.kmkcod;
                // The account's ysngak becomes the starting carried balance, and entries dated
                // before bgnday are added to it.
                rec.krikos = kamokuRec.ysngak;
                this.syukeiRecList.Add(rec);
            }
            int i;
            SYUKEIREC recs;
            ProgressDialog progDialog = new ProgressDialog(this.Text, 0, KaikeiData.SiwakeRecList.Count);
            progDialog.UpperMessage = "表示するデータを集計中です...";
            progDialog.CancelButtonEnabled = true;
            progDialog.Start();
            foreach (SIWAKEREC siwakeRec in KaikeiData.SiwakeRecList)
            {
                // Entries after endday are skipped but still count toward progress.
                if (siwakeRec.hizuke <= this.endday)
                {
                    // 借方科目
                    for (i = 0; i < this.syukeiRecList.Count && siwakeRec.dbtcod > this.syukeiRecList[i].kmkcod; i++)
                        ;
                    // The scan above stops at the first row whose code is not below dbtcod. If
                    // that row is missing or has another code, a new row is inserted there to keep
                    // the order: with rows 1100 and 1300, debit 1200 goes in at index 1.
                    if (i >= this.syukeiRecList.Count || siwakeRec.dbtcod != this.syukeiRecList[i].kmkcod)
                    {
                        this.syukeiRecList.Insert(i, new SYUKEIREC());
                    }
                    recs = this.syukeiRecList[i];
                    // Assigning kmkcod only changes a newly inserted row, which starts with every
                    // amount at zero.
                    recs.kmkcod = siwakeRec.dbtcod;
                    // Entries dated before bgnday change only the carried balance; entries inside
                    // the period go to the debit or credit totals.
                    if (siwakeRec.hizuke < bgnday)
                    {
                        // A debit raises the carried balance for codes below 2000 or above 3999
                        // and lowers it for 2000–3999; the credit side reverses this. For example,
                        // 500 debited to 1100 and credited to 3100 before bgnday adds 500 to both
                        // carried balances.
                        recs.krikos += (recs.kmkcod < 2000 || recs.kmkcod > 3999) ? siwakeRec.kingak : -siwakeRec.kingak;
                    }
                    else
                    {
                        recs.dbtgak += siwakeRec.kingak;
                    }
                    // 貸方科目
                    for (i = 0; i < this.syukeiRecList.Count && siwakeRec.cdtcod > this.syukeiRecList[i].kmkcod; i++)
                        ;
                    // The credit code is located or inserted the same way as the debit code, so
                    // both sides keep the list sorted.
                    if (i >= this.syukeiRecList.Count || siwakeRec.cdtcod != this.syukeiRecList[i].kmkcod)
                    {
                        this.syukeiRecList.Insert(i, new SYUKEIREC());
                    }
                    recs = this.syukeiRecList[i];
                    recs.kmkcod = siwakeRec.cdtcod;
                    if (siwakeRec.hizuke < bgnday)
                    {
                        recs.krikos -= (recs.kmkcod < 2000 || recs.kmkcod > 3999) ? siwakeRec.kingak : -siwakeRec.kingak;
                    }
                    else
                    {
                        recs.cdtgak += siwakeRec.kingak;
                    }
                }
                progDialog.Value += 1;
                // Cancelling empties the list, so the total pass below adds nothing and the window
                // shows zero rows.
                if (progDialog.CancelButtonClicked)
                {
                    this.syukeiRecList.Clear();
                    break;
                }
            }
            // 小計レコードの追加
            for (i = 0; i < this.syukeiRecList.Count; i++)
            {
                // Each outer pass opens a block at row i. The total's code is the highest code in
                // that thousand-block, e.g. 1234 gives 1234/1000*1000+999 = 1999.
                SYUKEIREC sumRec = new SYUKEIREC();
                sumRec.recdid = 99;
                sumRec.kmkcod = this.syukeiRecList[i].kmkcod / 1000 * 1000 + 999;
                for (; i < this.syukeiRecList.Count; i++)
                {
                    recs = this.syukeiRecList[i];
                    // The inner loop shares i with the outer loop and stops at the first row
                    // beyond the block, which is where the total is inserted.
                    if (recs.kmkcod > sumRec.kmkcod)
                    {
                        break;
                    }
                    // The balance uses the same ranges as the carried balance: below 2000 or from
                    // 4000 up it is carried + debit − credit, and in 2000–3999 it is carried −
                    // debit + credit. Carried 1000, debit 300 and credit 200 give 1100 for account
                    // 1100 and 900 for account 3100.
                    if (recs.kmkcod < 2000 || recs.kmkcod >= 4000)
                    {
                        recs.zandak = recs.krikos + recs.dbtgak - recs.cdtgak;
                    }
                    else
                    {
                        recs.zandak = recs.krikos - recs.dbtgak + recs.cdtgak;
                    }
                    sumRec.krikos += recs.krikos;
                    sumRec.dbtgak += recs.dbtgak;
                    sumRec.cdtgak += recs.cdtgak;
                    sumRec.zandak += recs.zandak;
                }
                // After the insert, the outer loop's i++ steps past the total row, so the next
                // block starts at the following detail row. For the last block the total is
                // appended at the end.
                this.syukeiRecList.Insert(i, sumRec);
            }
            progDialog.Close();

            // Selection and scroll position are reset because each rebuild changes the row count
            // and what each row holds.
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos = new Point(0, 0);
            // Row count now matches the list, and the width keeps the value set in the
            // constructor.
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, this.syukeiRecList.Count);
            this.scrollWnd.Invalidate();
        }

        #region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button printButton;
        private System.Windows.Forms.Button conditionButton;
        private VallanexLibrary.ScrollWnd scrollWnd;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel topPanel;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label conditionLabel;
        private System.Windows.Forms.Button recalcButton;
        private System.Windows.Forms.Button fileButton;

        /// <summary>
        /// drawFont is created in the constructor and belongs to this form, so it is released here
        /// together with the designer components.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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
        /// Creates the panels, buttons and scroll window and attaches the click, Shown and draw
        /// handlers. The scroll window paints only through the four draw handlers wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileButton = new System.Windows.Forms.Button();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new VallanexLibrary.ScrollWnd();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 0;
            this.printButton.Text = "印刷";
            this.printButton.UseVisualStyleBackColor = true;
            this.printButton.Click += new System.EventHandler(this.printButton_Click);
            // 
            // conditionButton
            // 
            this.conditionButton.Location = new System.Drawing.Point(4, 3);
            this.conditionButton.Margin = new System.Windows.Forms.Padding(5);
            this.conditionButton.Name = "conditionButton";
            this.conditionButton.Size = new System.Drawing.Size(50, 24);
            this.conditionButton.TabIndex = 0;
            this.conditionButton.Text = "条件";
            this.conditionButton.UseVisualStyleBackColor = true;
            this.conditionButton.Click += new System.EventHandler(this.conditionButton_Click);
            // 
            // closeButton
            // 
            this.closeButton.Location = new System.Drawing.Point(272, 3);
            this.closeButton.Margin = new System.Windows.Forms.Padding(4);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(80, 24);
            this.closeButton.TabIndex = 2;
            this.closeButton.Text = "閉じる";
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // topPanel
            // 
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 3;
            // 
            // conditionLabel
            // 
            this.conditionLabel.AutoSize = true;
            this.conditionLabel.Location = new System.Drawing.Point(56, 7);
            this.conditionLabel.Name = "conditionLabel";
            this.conditionLabel.Size = new System.Drawing.Size(0, 15);
            this.conditionLabel.TabIndex = 1;
            // 
            // bottomPanel
            // 
            this.bottomPanel.Controls.Add(this.fileButton);
            this.bottomPanel.Controls.Add(this.recalcButton);
            this.bottomPanel.Controls.Add(this.closeButton);
            this.bottomPanel.Controls.Add(this.printButton);
            this.bottomPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.bottomPanel.Location = new System.Drawing.Point(0, 444);
            this.bottomPanel.Margin = new System.Windows.Forms.Padding(5);
            this.bottomPanel.Name = "bottomPanel";
            this.bottomPanel.Size = new System.Drawing.Size(1016, 30);
            this.bottomPanel.TabIndex = 5;
            // 
            // fileButton
            // 
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 4;
            this.fileButton.Text = "ファイル";
            this.fileButton.UseVisualStyleBackColor = true;
            this.fileButton.Click += new System.EventHandler(this.fileButton_Click);
            // 
            // recalcButton
            // 
            this.recalcButton.Location = new System.Drawing.Point(8, 3);
            this.recalcButton.Margin = new System.Windows.Forms.Padding(4);
            this.recalcButton.Name = "recalcButton";
            this.recalcButton.Size = new System.Drawing.Size(80, 24);
            this.recalcButton.TabIndex = 3;
            this.recalcButton.Text = "再計算";
            this.recalcButton.UseVisualStyleBackColor = true;
            this.recalcButton.Click += new System.EventHandler(this.recalcButton_Click);
            // 
            // scrollWnd
            // 
            this.scrollWnd.DataPos = new System.Drawing.Point(0, 0);
            this.scrollWnd.DataSize = new System.Drawing.Size(100, 100);
            this.scrollWnd.DataUnitHeight = 16;
            this.scrollWnd.DataUnitWidth = 100;
            this.scrollWnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollWnd.FooterHeight = 0;
            this.scrollWnd.HeaderHeight = 20;
            this.scrollWnd.Location = new System.Drawing.Point(0, 30);
            this.scrollWnd.Margin = new System.Windows.Forms.Padding(5);
            this.scrollWnd.Name = "scrollWnd";
            this.scrollWnd.NameWidth = 200;
            this.scrollWnd.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.scrollWnd.SelectedColumnIndex = -1;
            this.scrollWnd.SelectedColumnRecord = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.SelectedRowRecord = null;
            this.scrollWnd.Size = new System.Drawing.Size(1016, 414);
            this.scrollWnd.TabIndex = 4;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new VallanexLibrary.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new VallanexLibrary.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new VallanexLibrary.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new VallanexLibrary.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            // 
            // SyukeiForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1016, 474);
            this.Controls.Add(this.scrollWnd);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.bottomPanel);
            this.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SyukeiForm";
            this.Text = "科目別集計";
            this.Shown += new System.EventHandler(this.SyukeiForm_Shown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region SYUKEIREC

        /// <summary>
        /// One summary row. recdid is 0 for an account and 99 for a block total, and kmkcod is the
        /// account code or the block's code ending in 999. The amounts are carried balance, period
        /// debit, period credit and closing balance, as computed in CreateSyukeiRecList.
        /// </summary>
        public class SYUKEIREC
        {
            public byte recdid;
            public Int32 kmkcod;
            public Int32 krikos;
            public Int32 dbtgak;
            public Int32 cdtgak;
            public Int32 zandak;
        }

        #endregion
    }
}
