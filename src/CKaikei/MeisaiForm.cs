/*
 * Shows, prints and exports a ledger of one account over one date range. When the form is first
 * shown, the condition dialog sets bgnday and endday. Choosing an account code runs
 * CreateMotochoRecList, which scans KaikeiData.SiwakeRecList into motochoRecList. That list holds
 * an optional carry-forward row (meikbn 97) first, one meikbn 0 row per entry in range, and a
 * meikbn 99 total row last. The scroll window's six draw events render the list through the column
 * layout built once in the constructor, and the total row appears in the footer via kikanTotal.
 * Printing hands the period to MeisaiReport, while the file button rebuilds rows for every account
 * in a code range and writes delimited Shift_JIS text.
 */
namespace CKaikei
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.ComponentModel;
    using System.Text;
    using System.IO;
    using VallanexLibrary;

    //========================================================================
 
    public class MeisaiForm : Form
    {
        // 処理期間条件が変化したらNull値にしておく
        DateTime bgnday = MyApplication.NullDate;
        /// <summary>
        /// Both stay NullDate until the condition dialog is accepted; CreateMotochoRecList,
        /// printing and export read them as an inclusive range, so entries dated exactly bgnday or
        /// endday fall inside the period.
        /// </summary>
        DateTime endday = MyApplication.NullDate;

        /// <summary>
        /// Working copy of the conditions taken after the dialog is accepted; only its HIZUKE begin
        /// and end dates are read here.
        /// </summary>
        Conditions conditions= null;
        /// <summary>
        /// Re-entry guard for recalcButton_Click, true only while CreateMotochoRecList runs.
        /// </summary>
        bool syukeiNow = false;
        /// <summary>
        /// Rows shown in the grid and passed to the single-account print; it is cleared and
        /// refilled in place rather than replaced.
        /// </summary>
        List<MOTOCHOREC> motochoRecList = new List<MOTOCHOREC>();
        /// <summary>
        /// Last row of motochoRecList when that row is a meikbn 99 total, else null;
        /// scrollWnd_DrawFooter draws amounts only when it is non-null.
        /// </summary>
        MOTOCHOREC kikanTotal = null;

        // 印刷用のフォント
        Font drawFont;
        /// <summary>
        /// Column layout for the title, data and footer rows, measured in units of one character
        /// width by one row height.
        /// </summary>
        ScrollWndField scrollWndField;

        private IContainer components;
        private Button printButton;
        private Button conditionButton;
        private ScrollWnd scrollWnd;
        private Button closeButton;
        private Panel topPanel;
        private Panel bottomPanel;
        private Label conditionLabel;
        private Button recalcButton;
        private Button nextButton;
        private Button prevButton;
        private Button kamokuButton;
        private Label kamokuLabel;
        private MultiByteTextBox kmknamTextBox;
        private ContextMenuStrip printMenu;
        private ToolStripMenuItem printThisMenuItem;
        private ToolStripMenuItem printbatchMenuItem;
        private NumericTextBox kmkcodTextBox;
        private ToolStripMenuItem printNoNewPageMenuItem;
        private Button fileButton;

        #region Windows Form Designer generated code

        /// <summary>
        /// Creates the fixed-pitch font, measures one character cell, then lays out eight title
        /// columns, eight data columns and seven footer columns whose widths are counted in
        /// characters.
        /// </summary>
        public MeisaiForm( string[] args )
        {
            // Windows フォーム デザイナ サポートに必要です。
            InitializeComponent();

            // The fixed-pitch font gives every character the same advance, which the
            // character-count column widths depend on; it is disposed in Dispose.
            drawFont = ApplicationFont.CreateFixedPitchFont(
                new Font("MS ゴシック", 11.0F, GraphicsUnit.Point) );

            Graphics g = this.scrollWnd.CreateGraphics();

            // データ部の最小単位の幅と高さを決定
            int dw, dh;
            // ※　ここの文字数はScrollWndField.csの論理幅と合わせなければならない
            // ※　ただし論理幅は1/100精度なのでメリットは無く
            // ※　互換性確保のためだけに指定文字数を合わせてある
            SizeF size = g.MeasureString("MM", this.drawFont);
            // Width of "MM" minus width of "M" gives one character's advance without the padding
            // that MeasureString adds to every call.
            dw = (int)size.Width - (int)g.MeasureString("M", this.drawFont).Width;
            // Row height is 1.4 times the character height plus one pixel, in integer steps; a
            // height of 15 gives 15*14/10+1 = 22.
            dh = (int)g.MeasureString("M", drawFont).Height * 14/10 + 1;
            // The Graphics object is only needed for measuring and is released here.
            g.Dispose();
            scrollWndField = new ScrollWndField(dw, dh );
            // 項目表示欄を作成
            scrollWndField.AddNameTitleField("H",  0, 0,  1, 1, 0,   0, 0,   0, "",     true);
            // Title widths are 9, 27, 41, 21, 15, 15 and 15 characters; the last, zero-width
            // column is stretched to the window's right edge when drawn.
            scrollWndField.AddDataTitleField("H", 0, 0,  9, 1, 0.3, 0, 0.3, 0, "日付",  true);
            scrollWndField.AddDataTitleField("H", 0, 0, 27, 1, 0.3, 0, 0.3, 0, "相手科目", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "摘要",  true);
            scrollWndField.AddDataTitleField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, "相手先", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "借方金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "貸方金額", true);
            scrollWndField.AddDataTitleField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "残高", true);
            scrollWndField.AddDataTitleField("H", 0, 0,  0, 1, 0.3, 0, 0.3, 0, "", true);
            // データ表示欄を作成
            scrollWndField.AddNameField("H",  0, 0,  1, 1, 0, 0, 0, 0, "",  true);
            // Data fields repeat the title widths, so index j in scrollWnd_DrawData maps 0 to
            // date, 1 to opposing account, 2 to summary, 3 to counterparty, 4 and 5 to debit and
            // credit, and 6 to balance.
            scrollWndField.AddDataField("H",  0, 0,  9, 1, 0.3, 0, 0.3, 0, "日付",  true);
            scrollWndField.AddDataField("H", 0, 0, 27, 1, 0.3, 0, 0.3, 0, "相手科目", true);
            scrollWndField.AddDataField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "摘要",  true);
            scrollWndField.AddDataField("H", 0, 0, 21, 1, 0.5, 0, 0.5, 0, "相手先", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "借方金額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "貸方金額", true);
            scrollWndField.AddDataField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "残高", true);
            scrollWndField.AddDataField("H", 0, 0,  0, 1, 0.3, 0, 0.3, 0, "", true);
            // 項目表示欄を作成
            scrollWndField.AddNameFooterField("H",  0, 0,  1, 1, 0,   0, 0,   0, "",     true);
            // The first footer field is 36 wide, the date and opposing-account columns together
            // (9+27), so footer indexes 3 to 5 line up under debit, credit and balance.
            scrollWndField.AddDataFooterField("H", 0, 0, 36, 1, 0.3, 0, 0.3, 0, "",  true);
            scrollWndField.AddDataFooterField("H", 0, 0, 41, 1, 0.3, 0, 0.3, 0, "期間合計",  true);
            scrollWndField.AddDataFooterField("H", 0, 0, 21, 1, 0.3, 0, 0.3, 0, "", true);
            scrollWndField.AddDataFooterField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "借方金額", true);
            scrollWndField.AddDataFooterField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "貸方金額", true);
            scrollWndField.AddDataFooterField("H", 0, 0, 15, 1, 0.3, 0, 0.3, 0, "残高", true);
            scrollWndField.AddDataFooterField("H", 0, 0,  0, 1, 0.3, 0, 0.3, 0, "", true);

            // Layout is computed once all fields exist; NameWidth and DataWidth are read from it
            // below.
            scrollWndField.RecalcLayout();

            // 再描画中にリサイズしても塗りなおされないようにスクロールウィンドウの寸法合わせ
            scrollWnd.HeaderHeight = dh;
            scrollWnd.NameWidth = scrollWndField.NameWidth;
            scrollWnd.DataUnitWidth = dw;
            scrollWnd.DataUnitHeight = dh;
            scrollWnd.FooterHeight = dh;
            // Column count rounds the layout width up to whole units: DataWidth 1000 with dw 9
            // gives 999/9+1 = 112. The row count stays 0 until a list is built.
            scrollWnd.DataSize = new Size((scrollWndField.DataWidth-1)/scrollWnd.DataUnitWidth+1, 0);

            // Menu captions are rebuilt from the form's Text, replacing the captions set in
            // InitializeComponent.
            this.printThisMenuItem.Text = "この" + this.Text + "を印刷 ";
            this.printbatchMenuItem.Text = " 条件指定で" + this.Text + "を印刷";
        }

        #endregion

        //--------------------------------------------------------------------
        // 画面表示とアクセス制御
        //--------------------------------------------------------------------

        private void MeisaiForm_Shown(object sender, System.EventArgs e)
        {
            // Passing this as the sender marks the call as coming from the first show, so
            // cancelling the dialog closes the form.
            conditionButton_Click(this, null);
        }

        /// <summary>
        /// Asks for the date period; on OK it stores the period, shows it in conditionLabel and
        /// clears both the grid and the account, so the user must choose an account again.
        /// </summary>
        private void conditionButton_Click(object sender, System.EventArgs e)
        {
            ConditionWnd cwnd = new ConditionWnd(ConditionWnd.Usage.Display);
            // Only a period pane on the HIZUKE field is offered, so only the date range can change
            // here.
            cwnd.AddPane(new ConditionPaneKikan(SIWAKEREC.FIELD_INDEX.HIZUKE));

            ConditionDialog cdlg = new ConditionDialog(this.Text+"の条件設定", cwnd);
            // 条件を画面から読み込んでダイアログに表示する

            if( cdlg.ShowDialog() == DialogResult.OK ) {
                // 条件を保存するメッセージをコントロールに送る
                cwnd.SaveConditions();
                // 作業用の条件を更新する
                this.conditions = MyApplication.Conditions.Clone();
                // bgnday and endday come from the HIZUKE entries of the working copy; the export
                // dialog later reads MyApplication.Conditions itself but still uses these two
                // dates.
                this.bgnday = conditions.bgnday[SIWAKEREC.FIELD_INDEX.HIZUKE];
                this.endday = conditions.endday[SIWAKEREC.FIELD_INDEX.HIZUKE];
                this.conditionLabel.Text =
                    string.Format("期間:自{0}～至{1}",
                        MyApplication.GetDateString(bgnday, null),
                        MyApplication.GetDateString(endday, null) );
                // 画面を新しい条件で初期化
                ClearScreen();
            } else if( sender == this ) {
                // コードからロードに来ていてキャンセルされた場合は終了
                this.Close();
            }
            // The dialog is disposed on both paths, including after Close was called for a
            // cancelled first show.
            cdlg.Dispose();
        }

        /// <summary>
        /// Enter in the account code box moves focus to the next control, which raises Leave and so
        /// runs the lookup; KeyPreview lets the form see the key first, and marking it handled
        /// keeps it from reaching the text box.
        /// </summary>
        private void MeisaiForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if( e.KeyChar == '\r' && this.kmkcodTextBox.Focused ) {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// Validates and applies a typed code when focus leaves the box; Tag holds the last
        /// accepted code.
        /// </summary>
        private void kmkcodTextBox_Leave(object sender, System.EventArgs e)
        {
            // 変更されていないことを確認する
            if( kmkcodTextBox.Tag!=null && (int)kmkcodTextBox.Tag==(int)kmkcodTextBox.Value ) {
                // The code matches the last accepted one: no lookup and no recalculation.
                return;
            }
            // 新しい科目の名前を表示する
            if( kmkcodTextBox.Value != 0 && MyApplication.GetKamokuRecord((int)kmkcodTextBox.Value).kmkcod==0 ) {
                // A nonzero code whose lookup returns kmkcod 0 counts as unregistered. Focus
                // returns to the box and Tag is left unchanged, so the next Leave checks again;
                // code 0 skips this check.
                ApplicationMessage.ShowErrorMessage("この科目コードは登録されていません");
                kmkcodTextBox.Focus();
                return;
            }
            // Tag is updated before recalculation, so a later Leave with the same code returns
            // early.
            kmkcodTextBox.Tag = (int)kmkcodTextBox.Value;
            kmknamTextBox.Text = MyApplication.GetKamokuRecord((int)kmkcodTextBox.Value).kmknam;
            this.recalcButton_Click(this, EventArgs.Empty);
        }

        //--------------------------------------------------------------------

        private void kamokuButton_Click(object sender, System.EventArgs e)
        {
            // Also bound to the code box's DoubleClick; on OK, SelectedIndex indexes
            // KaikeiData.KamokuRecList directly.
            KamokuForm subform = new KamokuForm(true);
            if( subform.ShowDialog() == DialogResult.OK ) {
                KAMOKUREC kamoku = KaikeiData.KamokuRecList[subform.SelectedIndex];
                // Tag is set before Value, so the Leave that follows sees them equal and does not
                // recalculate a second time.
                kmkcodTextBox.Tag   = kamoku.kmkcod;
                kmkcodTextBox.Value = kamoku.kmkcod;
                kmknamTextBox.Text = kamoku.kmknam;
                this.recalcButton_Click(this, EventArgs.Empty);
            }
            subform.Dispose();
        }

        private void prevButton_Click(object sender, System.EventArgs e)
        {
            // With no code entered (0), stepping back lands on the last account in the list.
            int index = KaikeiData.KamokuRecList.Count-1;
            if( kmkcodTextBox.Value != 0 ) {
                // Otherwise it takes the last account whose code is below the current one; at the
                // start FindLastIndex returns -1 and nothing changes.
                index = KaikeiData.KamokuRecList.FindLastIndex(
                    x => x.kmkcod<kmkcodTextBox.Value);
            }
            if( index >= 0 ) {
                KAMOKUREC kamoku = KaikeiData.KamokuRecList[index];
                kmkcodTextBox.Tag   = kamoku.kmkcod;
                kmkcodTextBox.Value = kamoku.kmkcod;
                kmknamTextBox.Text = kamoku.kmknam;
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        private void nextButton_Click(object sender, System.EventArgs e)
        {
            // With code 0, stepping forward starts at the first account in the list.
            int index = 0;
            if( kmkcodTextBox.Value != 0 ) {
                // Otherwise it takes the first account with a higher code; past the end FindIndex
                // returns -1 and nothing changes.
                index = KaikeiData.KamokuRecList.FindIndex(
                    x => x.kmkcod>kmkcodTextBox.Value);
            }
            if( index >= 0 ) {
                KAMOKUREC kamoku = KaikeiData.KamokuRecList[index];
                kmkcodTextBox.Tag   = kamoku.kmkcod;
                kmkcodTextBox.Value = kamoku.kmkcod;
                kmknamTextBox.Text = kamoku.kmknam;
                this.recalcButton_Click(this, EventArgs.Empty);
            }
        }

        //--------------------------------------------------------------------

        private void recalcButton_Click(object sender, System.EventArgs e)
        {
            // 処理中の場合はスキップする
            if( syukeiNow ) {
                // A click that arrives while a build is running is dropped.
                return;
            }
            syukeiNow = true;
            // Rebuilds motochoRecList in place for the code in the box, using bgnday and endday.
            CreateMotochoRecList((int)kmkcodTextBox.Value, this.motochoRecList, true);
            syukeiNow = false;
            kikanTotal = null;
            // Only a trailing meikbn 99 row becomes the footer total; an empty list leaves
            // kikanTotal null, so the footer shows no amounts.
            if( motochoRecList.Count>0 && motochoRecList[motochoRecList.Count-1].meikbn==99 ) {
                kikanTotal = motochoRecList[motochoRecList.Count-1];
            }
            // Selection and scroll are reset and the row count set to the new list length before
            // repainting, so the draw handlers only ask for rows that exist.
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos= new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, motochoRecList.Count);
            this.scrollWnd.Invalidate();
        }

        //--------------------------------------------------------------------
        // 別画面を開く
        //--------------------------------------------------------------------

        private void printButton_Click(object sender, EventArgs e)
        {
            // Printing the current account is offered only when the code box has text; the two
            // batch items are always shown.
            printThisMenuItem.Visible = kmkcodTextBox.Text.Trim()!=string.Empty;
            // The menu opens upward from the print button, positioned in bottomPanel's
            // coordinates.
            printMenu.Show(bottomPanel, printButton.Location, ToolStripDropDownDirection.AboveRight);
        }

        /// <summary>
        /// Exports ledger rows for every account in a code range to UserSetting.ExportFile[1],
        /// using this form's bgnday and endday.
        /// </summary>
        private void fileButton_Click(object sender, EventArgs e)
        {
            // 処理期間の指定ダイアログを開く
            ConditionWnd cwnd = new ConditionWnd(ConditionWnd.Usage.Export);
            // The account range pane supplies bgnkmk and endkmk; 0 in either means no bound on
            // that side.
            cwnd.AddPane(new ConditionPaneKamoku());
            cwnd.AddPane(new ConditionPaneExport(1));
            ConditionDialog cdlg = new ConditionDialog(this.Text+"のファイル出力", cwnd);
            if( cdlg.ShowDialog() != DialogResult.OK ) {
                cdlg.Dispose();
                return;
            }
            // 条件を保存するメッセージをコントロールに送る
            cwnd.SaveConditions();
            cdlg.Dispose();
            // 作業用の条件を更新する
            Conditions conditons = MyApplication.Conditions;

            List<MOTOCHOREC> wklist = new List<MOTOCHOREC>();
            List<MOTOCHOREC> outlist = new List<MOTOCHOREC>();
            // Accounts are visited in list order; the break on endkmk relies on ascending codes,
            // since a smaller code after it would never be reached.
            foreach( KAMOKUREC kmk in KaikeiData.KamokuRecList ) {

                // 印刷指定科目の範囲外なら読み飛ばす
                if( conditons.bgnkmk!=0 && kmk.kmkcod < conditons.bgnkmk ) {
                    continue;
                }
                if( conditons.endkmk!=0 && kmk.kmkcod > conditons.endkmk ) {
                    break;
                }

                // 科目別明細リストを作成する
                if( !CreateMotochoRecList(kmk.kmkcod, wklist, false) ) {
                    return;
                }

                // 出力対象に追加
                if( wklist.Count>0 ) {
                    // The next CreateMotochoRecList call clears wklist, so its rows are copied
                    // into outlist now; each account adds its carry-forward, entry and total rows.
                    outlist.AddRange(wklist);
                }
            }
            // 対象がなかった時も処理を行わない
            if( outlist.Count==0 ) {
                // When nothing is in range, no file is written and no progress dialog opens.
                return;
            }

            // Progress runs from 0 to the number of rows, one step per written line.
            ProgressDialog pdlg = new ProgressDialog(this.Text, 0, outlist.Count);
            pdlg.UpperMessage = this.Text+"をファイルに出力中です...";
            pdlg.CancelButtonEnabled = true;
            pdlg.Start();

            // ファイル出力モードで印刷クラスを起動する
            string sep = new string[] { "\t", ";", "," }[UserSetting.Separator];
            try {
                // The file is overwritten rather than appended and written in Shift_JIS; the using
                // block closes it even when a write throws.
                using( StreamWriter file = new StreamWriter(UserSetting.ExportFile[1], false,
                    System.Text.Encoding.GetEncoding("Shift_JIS")) ) {
                    // Optional header line with the same eight columns as each record.
                    if( UserSetting.AddHeader ) {
                        file.Write("科目"+sep);
                        file.Write("日付"+sep);
                        file.Write("相手科目"+sep);
                        file.Write("摘要"+sep);
                        file.Write("相手先"+sep);
                        file.Write("借方金額"+sep);
                        file.Write("貸方金額"+sep);
                        file.Write("残高");
                        file.WriteLine();
                    }
                    foreach( MOTOCHOREC rec in outlist ) {
                        // Each row carries the name of its own account, so rows from different
                        // accounts can be told apart in one file.
                        file.Write(MyApplication.GetKamokuRecord(rec.kmkcod).kmknam + sep);
                        // Date and opposing account are filled only for entry rows (meikbn 0);
                        // carry-forward and total rows leave them empty.
                        file.Write((rec.meikbn==0 ? rec.hizuke.ToShortDateString() : "") + sep);
                        file.Write((rec.meikbn==0 ? MyApplication.GetKamokuRecord(rec.contra).kmknam : "") + sep);
                             // The summary column holds the entry text or a marker: 97 gives the
                             // carry-forward marker, and any other nonzero meikbn gives the total
                             // marker.
                             if( rec.meikbn==0  ) file.Write(rec.tekiyo + sep);
                        else if( rec.meikbn==97 ) file.Write("※繰越※" + sep);
                        else                      file.Write("※合計※" + sep);
                        file.Write(rec.aitenm + sep);
                        // Amounts use plain ToString, without the thousands separators used on
                        // screen, so a zero amount is written as 0.
                        file.Write(rec.dbtgak.ToString() + sep);
                        file.Write(rec.cdtgak.ToString() + sep);
                        file.Write(rec.zandak.ToString());
                        file.WriteLine();
                        pdlg.Value += 1;
                    }
                }
            }
            catch( Exception ex ) {
                // Any exception while writing closes the progress dialog and shows the exception's
                // message.
                pdlg.Close();
                ApplicationMessage.ShowErrorMessage(ex.Message);
                return;
            }

            // On success the number of rows written is shown before WaitClose.
            pdlg.LowerMessage = string.Format(this.Text+"をファイルに {0} 件出力しました", outlist.Count);
            pdlg.WaitClose();
        }

        private void printThisMenuItem_Click(object sender, EventArgs e)
        {
            // 印刷クラスを起動する
            MeisaiReport report = new MeisaiReport(this);
            // Prints the rows already built on screen with the current code and period; nothing is
            // recalculated here.
            report.Print((int)kmkcodTextBox.Value, bgnday, endday, motochoRecList);
        }

        private void printbatchMenuItem_Click(object sender, EventArgs e)
        {
            // 印刷クラスを起動する
            MeisaiReport report = new MeisaiReport(this);
            // Batch printing passes only the period; this item passes false and the no-page-break
            // item passes true, the only difference between them.
            report.PrintBatch(bgnday, endday, false);
        }

        private void printNoNewPageMenuItem_Click(object sender, EventArgs e)
        {
            // 印刷クラスを起動する
            MeisaiReport report = new MeisaiReport(this);
            report.PrintBatch(bgnday, endday, true);
        }

        //--------------------------------------------------------------------

        private void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //--------------------------------------------------------------------
        // スクロールウィンドウの描画イベント処理
        //--------------------------------------------------------------------
 
        private void scrollWnd_DrawHeaderName(object sender, ScrollWndEventArgs e)
        {
            // Header cells of the fixed name column ignore scrolling.
            foreach( var field in scrollWndField.NameTitleFields ) {
                if( field.Visible ) {
                    scrollWnd.DrawFrame(e.Graphics, field.FrameRect,
                        MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont,
                        MyApplication.TitleTextBrush, field.TextRect,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawHeader(object sender, ScrollWndEventArgs e)
        {
            foreach( var field in scrollWndField.DataTitleFields ) {
                if (field.Visible) {
                    Rectangle rc1 = field.FrameRect;
                    Rectangle rc2 = field.TextRect;
                    // Title cells move with the horizontal scroll offset only.
                    rc1.X += e.Offset.X;
                    rc2.X += e.Offset.X;
                    // A zero-width field is the trailing filler: it stretches from its left edge
                    // to the window's right edge, and stays at width 0 if it starts beyond that
                    // edge.
                    if( rc1.Width==0 && rc1.Left<scrollWnd.Width ) {
                        rc1.Width = scrollWnd.Width - rc1.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, rc1,
                        MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont,
                        MyApplication.TitleTextBrush, rc2,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawDataName(object sender, ScrollWndEventArgs e)
        {
            // Rows in DrawRange are painted one row height apart, starting at DrawRect.Y.
            int rowoffs = e.DrawRect.Y;
            for( int i=e.DrawRange.Top; i<e.DrawRange.Bottom; ++i ) {
                // The selected row is highlighted in the name column as well.
                Brush backbrush = i==scrollWnd.SelectedRowIndex ?
                    MyApplication.CursorBackBrush : MyApplication.NameBackBrush;

                for( int j=0; j<scrollWndField.NameFields.Count; ++j ) {
                    var field = scrollWndField.NameFields[j];
                    if( field.Visible ) {
                        Rectangle rc1 = field.FrameRect;
                        rc1.Y += rowoffs;
                        scrollWnd.DrawFrame(e.Graphics, rc1, backbrush, null, 0);
                    }
                }
                rowoffs += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawData(object sender, ScrollWndEventArgs e)
        {
            int rowoffs = e.DrawRect.Y;
            for( int i=e.DrawRange.Top; i<e.DrawRange.Bottom; ++i ) {
                // The last list row, which is always the meikbn 99 total when the list is
                // non-empty, is not drawn in the grid; its line gets an empty frame, and its
                // amounts show in the footer instead.
                MOTOCHOREC rec = i<motochoRecList.Count-1 ? motochoRecList[i] : null;
                // The selected row takes the cursor colours; otherwise rows with meikbn 98 or
                // above would get the total colours.
                Brush hbrush = i==scrollWnd.SelectedRowIndex ? MyApplication.CursorBackBrush :
                    (rec==null || rec.meikbn<98) ? MyApplication.DataBackBrush :
                    MyApplication.DataTotalBackBrush;
                Brush tbrush = i==scrollWnd.SelectedRowIndex ? MyApplication.CursorTextBrush :
                    (rec==null || rec.meikbn<98) ? MyApplication.DataTextBrush :
                    MyApplication.DataTotalTextBrush;

                for( int j=0; j<scrollWndField.DataFields.Count; ++j ) {
                    var field = scrollWndField.DataFields[j];
                    if( field.Visible ) {
                        Rectangle rc1 = field.FrameRect;
                        Rectangle rc2 = field.TextRect;
                        rc1.X += e.Offset.X;
                        rc1.Y += rowoffs;
                        rc2.X += e.Offset.X;
                        rc2.Y += rowoffs;
                        if( rc1.Width==0 && rc1.Left<scrollWnd.Width ) {
                            rc1.Width = scrollWnd.Width - rc1.Left;
                        }
                        scrollWnd.DrawFrame(e.Graphics, rc1, hbrush, null, 0);

                        if( rec!=null ) {
                            string text;
                            switch( j ) {
                            case 0:
                                // The date is written only on an entry row whose date differs from
                                // the row above, so several entries on one day show it once; row 0
                                // has no row above.
                                if( rec.meikbn==0 && (i==0 || rec.hizuke != motochoRecList[i-1].hizuke) ) {
                                    text = MyApplication.GetDateString(rec.hizuke, "yy/MM/dd");
                                    scrollWnd.DrawText(
                                        e.Graphics, text, this.drawFont, tbrush, rc2,
                                        StringAlignment.Near, StringAlignment.Center, true);
                                }
                                break;
                            case 1:
                                // The opposing account's name is looked up by code on every paint.
                                scrollWnd.DrawText(
                                    e.Graphics, MyApplication.GetKamokuRecord(rec.contra).kmknam, 
                                    this.drawFont, tbrush, rc2,
                                    StringAlignment.Near, StringAlignment.Center, true);
                                break;
                            case 2:
                                // The carry-forward row shows its marker in the summary column;
                                // the other rows show tekiyo.
                                if( rec.meikbn==97 ) {
                                    scrollWnd.DrawText(
                                        e.Graphics, "※繰      越※", this.drawFont, tbrush, rc2,
                                        StringAlignment.Near, StringAlignment.Center, true);
                                }
                                else {
                                    scrollWnd.DrawText(
                                        e.Graphics, rec.tekiyo, this.drawFont, tbrush, rc2,
                                        StringAlignment.Near, StringAlignment.Center, false);
                                }
                                break;
                            case 3:
                                scrollWnd.DrawText(
                                    e.Graphics, rec.aitenm, this.drawFont, tbrush, rc2,
                                    StringAlignment.Near, StringAlignment.Center, false);
                                break;
                            case 4:
                                // With an all-# format, zero draws as an empty string, so the side
                                // an entry was not posted to stays blank; 1234567 shows as
                                // 1,234,567.
                                scrollWnd.DrawText(
                                    e.Graphics, rec.dbtgak.ToString("#,###,###"), this.drawFont, tbrush, rc2,
                                    StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 5:
                                scrollWnd.DrawText(
                                    e.Graphics, rec.cdtgak.ToString("#,###,###"), this.drawFont, tbrush, rc2,
                                    StringAlignment.Far, StringAlignment.Center, false);
                                break;
                            case 6:
                                // The balance appears only where the next row's date differs, that
                                // is, on the last row of each date. The trailing 0 in the format
                                // shows a zero balance as 0.
                                if( i==motochoRecList.Count-1 || rec.hizuke != motochoRecList[i+1].hizuke ) {
                                    scrollWnd.DrawText(
                                        e.Graphics, rec.zandak.ToString("#,###,##0"), this.drawFont, tbrush, rc2,
                                        StringAlignment.Far, StringAlignment.Center, false);
                                }
                                break;
                            }
                        }
                    }
                }
                rowoffs += e.DrawRect.Height;
            }
        }

        private void scrollWnd_DrawFooterName(object sender, ScrollWndEventArgs e)
        {
            foreach( var field in scrollWndField.NameFooterFields ) {
                if (field.Visible) {
                    Rectangle rc1 = field.FrameRect;
                    Rectangle rc2 = field.TextRect;
                    // The footer name cell moves only vertically, by the footer's Y offset.
                    rc1.Y += e.Offset.Y;
                    rc2.Y += e.Offset.Y;
                    scrollWnd.DrawFrame(e.Graphics, rc1,
                        MyApplication.TitleBackBrush, null, 0);
                    scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont,
                        MyApplication.TitleTextBrush, rc2,
                        StringAlignment.Center, StringAlignment.Center, true);
                }
            }
        }

        private void scrollWnd_DrawFooter(object sender, ScrollWndEventArgs e)
        {
            for( int i=0; i<scrollWndField.DataFooterFields.Count; ++i ) {
                var field = scrollWndField.DataFooterFields[i];
                if( field.Visible) {
                    Rectangle rc1 = field.FrameRect;
                    Rectangle rc2 = field.TextRect;
                    // Footer cells follow the horizontal scroll like the data columns and sit at
                    // the footer's Y offset.
                    rc1.X += e.Offset.X;
                    rc2.X += e.Offset.X;
                    rc1.Y += e.Offset.Y;
                    rc2.Y += e.Offset.Y;
                    if( rc1.Width==0 && rc1.Left<scrollWnd.Width ) {
                        rc1.Width = scrollWnd.Width - rc1.Left;
                    }
                    scrollWnd.DrawFrame(e.Graphics, rc1,
                        MyApplication.TitleBackBrush, null, 0);

                    // Indexes 0 to 2 and 6 show their captions; 3 to 5 show amounts.
                    if( i<3 || i>5 ) {
                        scrollWnd.DrawText(e.Graphics, field.Text, this.drawFont,
                            MyApplication.TitleTextBrush, rc2,
                            StringAlignment.Center, StringAlignment.Center, true);
                    }
                    else if( this.kikanTotal!=null ) {
                        // Maps index 3, 4 and 5 to the total's debit sum, credit sum and closing
                        // balance; for example, i = 4 picks cdtgak.
                        long gak = new long[] {
                            this.kikanTotal.dbtgak, this.kikanTotal.cdtgak, this.kikanTotal.zandak
                        }[i-3];
                        // This format ends in 0, so zero totals draw as 0, unlike the debit and
                        // credit cells of data rows.
                        scrollWnd.DrawText(e.Graphics, gak.ToString("#,###,###,##0"), this.drawFont,
                            MyApplication.TitleTextBrush, rc2,
                            StringAlignment.Far, StringAlignment.Center, false);
                    }
                }
            }
        }

        //--------------------------------------------------------------------

        /// <summary>
        /// 科目別明細のリストを作成する
        /// </summary>
        public bool CreateMotochoRecList(
                int kmkcod,
                List<MOTOCHOREC> motochoRecList, bool showProgress) {

            // Builds the rows for one account into the caller's list, in SiwakeRecList order,
            // treating bgnday and endday as an inclusive range; returns true.
            KAMOKUREC wkKamokuRec = MyApplication.GetKamokuRecord(kmkcod);

            // The list is cleared first, so one list can be reused across accounts.
            motochoRecList.Clear();

            // 繰越残高の読み取り
            int zandak = kmkcod<3000 ? wkKamokuRec.ysngak : 0;  // 印刷残高＝繰越残高
            // zandak is the balance brought into the period and syukei the running balance; codes
            // below 3000 start from ysngak and the others from 0.
            int syukei = zandak;
            MOTOCHOREC motosum = new MOTOCHOREC();
            MOTOCHOREC wkrec;
            foreach( SIWAKEREC rec in KaikeiData.SiwakeRecList ) {
                // An entry is considered when the account is on either side; entries dated after
                // endday are skipped.
                if( rec.dbtcod==kmkcod || rec.cdtcod==kmkcod ) {
                    if( rec.hizuke > endday ) {
                        // 処理期間より後は読み飛ばす
                        continue;
                    }
                    else if( rec.hizuke < bgnday ) {
                        // 起算日より前は繰越残高を計算する
                        if( rec.dbtcod==kmkcod ) zandak += (kmkcod<2000 || kmkcod>=4000) ? rec.kingak: -rec.kingak;
                        if( rec.cdtcod==kmkcod ) zandak -= (kmkcod<2000 || kmkcod>=4000) ? rec.kingak: -rec.kingak;
                        // syukei is reset to zandak after each earlier entry, so the running
                        // balance comes out right only when SiwakeRecList is in date order.
                        syukei = zandak;
                    }
                    else {
                        // An entry in range becomes one row, with the amount on the account's side
                        // and the other side's code as the opposing account.
                        wkrec = new MOTOCHOREC();
                        wkrec.kmkcod = kmkcod;
                        wkrec.hizuke = rec.hizuke;
                        wkrec.tekiyo = rec.tekiyo;
                        wkrec.aitenm = rec.aitenm;       // 相手先名
                        if( rec.dbtcod==kmkcod ) {
                            wkrec.contra = rec.cdtcod;
                            wkrec.dbtgak = rec.kingak;
                            motosum.dbtgak += rec.kingak;
                            // Continuing the example, an in-period debit of 300 makes syukei 6300;
                            // for code 2100 the same debit would lower it instead.
                            syukei += (kmkcod<2000 || kmkcod>=4000) ? rec.kingak: -rec.kingak;
                        }
                        // A later credit of 200 brings the example to 6100. An entry with the
                        // account on both sides fills both amounts, nets to zero and leaves contra
                        // as the debit code.
                        if( rec.cdtcod==kmkcod ) {
                            wkrec.contra = rec.dbtcod;
                            wkrec.cdtgak = rec.kingak;
                            motosum.cdtgak += rec.kingak;
                            syukei -= (kmkcod<2000 || kmkcod>=4000) ? rec.kingak: -rec.kingak;
                        }
                        // Each row records the running balance after its own entry.
                        wkrec.zandak = syukei;

                        // 印刷レコードリストに追加する
                        motochoRecList.Add(wkrec);
                    }
                }
            }
            // 繰越残高レコードリストを追加する
            if( zandak != 0 ) {
                // The carry-forward row goes in at index 0 only when the brought-in balance is
                // nonzero; in the example it carries 6000.
                MOTOCHOREC wk2rec = new MOTOCHOREC();
                wk2rec.meikbn = 97;
                wk2rec.kmkcod = kmkcod;
                wk2rec.zandak= zandak;
                motochoRecList.Insert(0, wk2rec);
            }
            // 期間合計レコードリストを追加する
            if( motochoRecList.Count>0 ) {
                // The total row is appended whenever any row exists, even a lone carry-forward. It
                // holds the in-period debit and credit sums and the final syukei (300, 200 and
                // 6100 in the example); an account with no balance and no entries yields an empty
                // list.
                motosum.meikbn = 99;
                motosum.kmkcod = kmkcod;
                motosum.hizuke = MyApplication.NullDate;
                motosum.zandak = syukei;
                motochoRecList.Add(motosum);
            }

            return true;
        }

        //--------------------------------------------------------------------
        // 汎用関数群
        //--------------------------------------------------------------------

        /// <summary>
        /// 画面表示の初期化
        /// </summary>
        private void ClearScreen() {

            // Empties the grid and footer and resets the account code; clearing Tag makes the next
            // Leave look the code up again.
            motochoRecList.Clear();
            kikanTotal = null;
            this.scrollWnd.SelectedRowIndex = -1;
            this.scrollWnd.DataPos= new Point(0, 0);
            this.scrollWnd.DataSize = new Size(this.scrollWnd.DataSize.Width, motochoRecList.Count);
            kmkcodTextBox.Tag = null;
            kmkcodTextBox.Value = 0;
            kmknamTextBox.Text = "";
            this.scrollWnd.Invalidate();
        }

        //--------------------------------------------------------------------

        protected override void Dispose( bool disposing )
        {
            // drawFont is created in the constructor and is not held in components, so it is
            // disposed separately.
            if( disposing && components != null ) {
                components.Dispose();
            }
            if( disposing ) {
                drawFont.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the code box, name box and picker and step buttons are anchored top-right in
        /// topPanel, and the code box takes at most four digits. The code box's DoubleClick opens
        /// the same picker as the "..." button, and KeyPreview routes keys to MeisaiForm_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.printButton = new System.Windows.Forms.Button();
            this.conditionButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.topPanel = new System.Windows.Forms.Panel();
            this.kmkcodTextBox = new VallanexLibrary.NumericTextBox();
            this.nextButton = new System.Windows.Forms.Button();
            this.prevButton = new System.Windows.Forms.Button();
            this.kamokuButton = new System.Windows.Forms.Button();
            this.kamokuLabel = new System.Windows.Forms.Label();
            this.kmknamTextBox = new VallanexLibrary.MultiByteTextBox();
            this.conditionLabel = new System.Windows.Forms.Label();
            this.bottomPanel = new System.Windows.Forms.Panel();
            this.fileButton = new System.Windows.Forms.Button();
            this.recalcButton = new System.Windows.Forms.Button();
            this.scrollWnd = new VallanexLibrary.ScrollWnd();
            this.printMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.printThisMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printbatchMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printNoNewPageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.topPanel.SuspendLayout();
            this.bottomPanel.SuspendLayout();
            this.printMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // printButton
            // 
            this.printButton.Location = new System.Drawing.Point(96, 3);
            this.printButton.Margin = new System.Windows.Forms.Padding(4);
            this.printButton.Name = "printButton";
            this.printButton.Size = new System.Drawing.Size(80, 24);
            this.printButton.TabIndex = 1;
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
            this.topPanel.Controls.Add(this.kmkcodTextBox);
            this.topPanel.Controls.Add(this.nextButton);
            this.topPanel.Controls.Add(this.prevButton);
            this.topPanel.Controls.Add(this.kamokuButton);
            this.topPanel.Controls.Add(this.kamokuLabel);
            this.topPanel.Controls.Add(this.kmknamTextBox);
            this.topPanel.Controls.Add(this.conditionLabel);
            this.topPanel.Controls.Add(this.conditionButton);
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Margin = new System.Windows.Forms.Padding(5);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(1016, 30);
            this.topPanel.TabIndex = 0;
            // 
            // kmkcodTextBox
            // 
            this.kmkcodTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kmkcodTextBox.Format = "####";
            this.kmkcodTextBox.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.kmkcodTextBox.Location = new System.Drawing.Point(705, 4);
            this.kmkcodTextBox.MaxLength = 4;
            this.kmkcodTextBox.Name = "kmkcodTextBox";
            this.kmkcodTextBox.Sign = false;
            this.kmkcodTextBox.Size = new System.Drawing.Size(40, 22);
            this.kmkcodTextBox.TabIndex = 5;
            this.kmkcodTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.kmkcodTextBox.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.kmkcodTextBox.DoubleClick += new System.EventHandler(this.kamokuButton_Click);
            this.kmkcodTextBox.Leave += new System.EventHandler(this.kmkcodTextBox_Leave);
            // 
            // nextButton
            // 
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.nextButton.Location = new System.Drawing.Point(990, 4);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(22, 22);
            this.nextButton.TabIndex = 9;
            this.nextButton.TabStop = false;
            this.nextButton.Text = "▼";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // prevButton
            // 
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.prevButton.Location = new System.Drawing.Point(968, 4);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(22, 22);
            this.prevButton.TabIndex = 8;
            this.prevButton.TabStop = false;
            this.prevButton.Text = "▲";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // 
            // kamokuButton
            // 
            this.kamokuButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kamokuButton.Location = new System.Drawing.Point(946, 4);
            this.kamokuButton.Name = "kamokuButton";
            this.kamokuButton.Size = new System.Drawing.Size(22, 22);
            this.kamokuButton.TabIndex = 7;
            this.kamokuButton.TabStop = false;
            this.kamokuButton.Text = "...";
            this.kamokuButton.UseVisualStyleBackColor = true;
            this.kamokuButton.Click += new System.EventHandler(this.kamokuButton_Click);
            // 
            // kamokuLabel
            // 
            this.kamokuLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kamokuLabel.AutoSize = true;
            this.kamokuLabel.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.kamokuLabel.Location = new System.Drawing.Point(666, 8);
            this.kamokuLabel.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.kamokuLabel.Name = "kamokuLabel";
            this.kamokuLabel.Size = new System.Drawing.Size(37, 15);
            this.kamokuLabel.TabIndex = 4;
            this.kamokuLabel.Text = "科目";
            // 
            // kmknamTextBox
            // 
            this.kmknamTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kmknamTextBox.ImeMode = System.Windows.Forms.ImeMode.On;
            this.kmknamTextBox.Location = new System.Drawing.Point(746, 4);
            this.kmknamTextBox.MaxLength = 40;
            this.kmknamTextBox.Name = "kmknamTextBox";
            this.kmknamTextBox.ReadOnly = true;
            this.kmknamTextBox.Size = new System.Drawing.Size(200, 22);
            this.kmknamTextBox.TabIndex = 6;
            this.kmknamTextBox.TabStop = false;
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
            this.bottomPanel.TabIndex = 2;
            // 
            // fileButton
            // 
            this.fileButton.Location = new System.Drawing.Point(184, 3);
            this.fileButton.Margin = new System.Windows.Forms.Padding(4);
            this.fileButton.Name = "fileButton";
            this.fileButton.Size = new System.Drawing.Size(80, 24);
            this.fileButton.TabIndex = 5;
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
            this.recalcButton.TabIndex = 0;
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
            this.scrollWnd.TabIndex = 1;
            this.scrollWnd.Text = "scrollWnd1";
            this.scrollWnd.DrawHeaderName += new VallanexLibrary.ScrollWnd.DrawHeaderNameEventHandler(this.scrollWnd_DrawHeaderName);
            this.scrollWnd.DrawHeader += new VallanexLibrary.ScrollWnd.DrawHeaderEventHandler(this.scrollWnd_DrawHeader);
            this.scrollWnd.DrawDataName += new VallanexLibrary.ScrollWnd.DrawDataNameEventHandler(this.scrollWnd_DrawDataName);
            this.scrollWnd.DrawData += new VallanexLibrary.ScrollWnd.DrawDataEventHandler(this.scrollWnd_DrawData);
            this.scrollWnd.DrawFooterName += new VallanexLibrary.ScrollWnd.DrawFooterNameEventHandler(this.scrollWnd_DrawFooterName);
            this.scrollWnd.DrawFooter += new VallanexLibrary.ScrollWnd.DrawFooterEventHandler(this.scrollWnd_DrawFooter);
            // 
            // printMenu
            // 
            this.printMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.printThisMenuItem,
            this.printbatchMenuItem,
            this.printNoNewPageMenuItem});
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(236, 70);
            // 
            // printThisMenuItem
            // 
            this.printThisMenuItem.Name = "printThisMenuItem";
            this.printThisMenuItem.Size = new System.Drawing.Size(235, 22);
            this.printThisMenuItem.Text = "この科目明細書を印刷";
            this.printThisMenuItem.Click += new System.EventHandler(this.printThisMenuItem_Click);
            // 
            // printbatchMenuItem
            // 
            this.printbatchMenuItem.Name = "printbatchMenuItem";
            this.printbatchMenuItem.Size = new System.Drawing.Size(235, 22);
            this.printbatchMenuItem.Text = "条件指定で科目明細書を印刷";
            this.printbatchMenuItem.Click += new System.EventHandler(this.printbatchMenuItem_Click);
            // 
            // printNoNewPageMenuItem
            // 
            this.printNoNewPageMenuItem.Name = "printNoNewPageMenuItem";
            this.printNoNewPageMenuItem.Size = new System.Drawing.Size(235, 22);
            this.printNoNewPageMenuItem.Text = "改ページなしで科目明細書を印刷";
            this.printNoNewPageMenuItem.Click += new System.EventHandler(this.printNoNewPageMenuItem_Click);
            // 
            // MeisaiForm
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
            this.Name = "MeisaiForm";
            this.Text = "科目別明細";
            this.Shown += new System.EventHandler(this.MeisaiForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MeisaiForm_KeyPress);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.bottomPanel.ResumeLayout(false);
            this.printMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
