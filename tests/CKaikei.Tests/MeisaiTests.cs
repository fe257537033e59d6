/*
 * Checks the per-account ledger that MeisaiForm builds from the Job.Club data: the rows kept in
 * motochoRecList, the exported file and the printed pages. Rows turns each MOTOCHOREC into
 * meikbn:contra:debit/credit/balance, so a whole ledger compares as one string. In the expected
 * strings, 97 is the opening row and 99 the closing total. A separate test checks that
 * Conditions.Clone copies every field and gives the copy its own date array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CKaikei.Tests
{
    public class MeisaiTests
    {
        static string Rows(List<MOTOCHOREC> rows)
        {
            return string.Join(" ", rows.Select(r => $"{r.meikbn}:{r.contra}:{r.dbtgak}/{r.cdtgak}/{r.zandak}"));
        }

        [Fact]
        public void LedgerIsShownWrittenAndPrinted()
        {
            Ui.Run(() =>
            {
                Job.Club();
                MeisaiForm form = Job.Open(new MeisaiForm(null));
                // nextButton moves to the first account, 現金. Its rows trace as 10000 plus the
                // March entry of 2000 to 12000, then +30000 to 42000, then −12000, −8000 and −1000
                // to 21000; the entry of the next April is left out.
                Ui.Find<Button>(form, "nextButton").PerformClick();

                Assert.Equal("現金", Ui.Find<TextBox>(form, "kmknamTextBox").Text);
                List<MOTOCHOREC> rows = Ui.Field<List<MOTOCHOREC>>(form, "motochoRecList");
                Assert.Equal("97:0:0/0/12000 0:3010:30000/0/42000 0:4010:0/12000/30000 0:1020:0/8000/22000 "
                    + "0:2010:0/1000/21000 99:0:30000/21000/21000", Rows(rows));
                Assert.Same(rows.Last(), Ui.Field<MOTOCHOREC>(form, "kikanTotal"));

                // The range 1010 to 1020 covers 現金 with six rows and 預金 with three, which with the
                // header makes ten lines. The last line is the 預金 total: 5000 carried plus 8000
                // gives 13000.
                string[] lines = Job.Export(Ui.Find<Button>(form, "fileButton"), 1, Job.Range(1010, 1020));
                Assert.Equal("科目;日付;相手科目;摘要;相手先;借方金額;貸方金額;残高", lines[0]);
                Assert.Equal("現金;;;※繰越※;;0;0;12000", lines[1]);
                Assert.Equal("預金;;;※合計※;;8000;0;13000", lines.Last());
                Assert.Equal(10, lines.Length);
                // 書けないファイルには、エラーを出して出力したとは言わない
                Job.ExportFails(Ui.Find<Button>(form, "fileButton"));

                Assert.Equal(1, Job.Pages(Ui.Field<ToolStripMenuItem>(form, "printThisMenuItem").PerformClick));
            });
        }

        [Fact]
        public void LedgerCarriesOverAndSignsByClass()
        {
            Ui.Run(() =>
            {
                Job.Club();
                MeisaiForm form = Job.Open(new MeisaiForm(null));
                // The list is reused by every call, so each expected string also checks that
                // CreateMotochoRecList replaces the previous account's rows rather than appending
                // to them.
                List<MOTOCHOREC> rows = new List<MOTOCHOREC>();
                string Ledger(int kmkcod)
                {
                    Assert.True(form.CreateMotochoRecList(kmkcod, rows, false));
                    return Rows(rows);
                }

                // 資産・負債は繰越額から始まり、資産は借方で、負債は貸方で増える
                Assert.Equal("97:0:0/0/5000 0:1010:8000/0/13000 99:0:8000/0/13000", Ledger(1020));
                Assert.Equal("97:0:0/0/3000 0:4020:0/3000/6000 0:1010:1000/0/5000 99:0:1000/3000/5000", Ledger(2010));
                // 収入・支出は予算額を繰り越さず、期間前の取引だけを繰り越す; 期間後の取引は入らない
                Assert.Equal("97:0:0/0/2000 0:1010:0/30000/32000 99:0:0/30000/32000", Ledger(3010));
                Assert.Equal("0:1010:12000/0/12000 99:0:12000/0/12000", Ledger(4010));
                Assert.Equal("", Ledger(3020));
            });
        }

        [Fact]
        public void ConditionsAreCopiedWhole()
        {
            Conditions c = new Conditions { bgnbmn = 1, endbmn = 2, bgnkmk = 1010, endkmk = 2010, tkyodr = 3, bgntky = 4, endtky = 5,
                bgndno = 6, enddno = 7, bgntsh = "a", endtsh = "b", paswrd = "p", copy = 2 };
            c.bgnday[4] = new DateTime(2020, 4, 1);
            Conditions d = c.Clone();
            d.bgnday[4] = DateTime.MinValue;

            // The casts match the field types, because boxed values compare with Equals and a
            // boxed int 1 does not equal a boxed byte 1.
            Assert.Equal(new object[] { (byte)1, (byte)2, 1010, 2010, 3, (short)4, (short)5, 6, 7, "a", "b", "p", 2 },
                new object[] { d.bgnbmn, d.endbmn, d.bgnkmk, d.endkmk, d.tkyodr, d.bgntky, d.endtky, d.bgndno, d.enddno, d.bgntsh, d.endtsh, d.paswrd, d.copy });
            // 日付は写しだけが変わる
            Assert.Equal(new DateTime(2020, 4, 1), c.bgnday[4]);
        }
    }
}
