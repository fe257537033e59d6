/*
 * Checks the totals form on the data that Job.Club sets up. Each token of the first assertion is
 * code:carry/debit/credit/balance, and 計 marks subtotal rows (recdid 99). For example, asset 1010
 * gives 12000+30000-21000 = 21000 and liability 2010 gives 3000-1000+3000 = 5000. The test then
 * checks the written file, the printed page count, and that cancelling a recalculation leaves no
 * rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CKaikei.Tests
{
    public class SyukeiTests
    {
        [Fact]
        public void TotalsPerClassAreShownWrittenAndPrinted()
        {
            Ui.Run(() =>
            {
                Job.Club();
                SyukeiForm form = Job.Open(new SyukeiForm(null));

                // 資産・支出は借方で、負債・収入は貸方で増える; 収入・支出は取引のある科目だけ;
                // 期間前の取引は繰越額に入り、期間後の取引は入らない
                Assert.Equal("1010:12000/30000/21000/21000 1020:5000/8000/0/13000 計1999:17000/38000/21000/34000 "
                    + "2010:3000/1000/3000/5000 計2999:3000/1000/3000/5000 3010:2000/0/30000/32000 計3999:2000/0/30000/32000 "
                    + "4010:0/12000/0/12000 4020:0/3000/0/3000 計4999:0/15000/0/15000",
                    string.Join(" ", Ui.Field<List<SyukeiForm.SYUKEIREC>>(form, "syukeiRecList")
                        .Select(r => (r.recdid == 99 ? "計" : "") + $"{r.kmkcod}:{r.krikos}/{r.dbtgak}/{r.cdtgak}/{r.zandak}")));

                string[] lines = Job.Export(Ui.Find<Button>(form, "fileButton"), 0);
                Assert.Equal("コード\t科目名\t繰越額\t借方金額\t貸方金額\t残高", lines[0]);
                Assert.Equal("1010\t現金\t12000\t30000\t21000\t21000", lines[1]);
                Assert.Equal("\t※資産合計※\t17000\t38000\t21000\t34000", lines[3]);
                Assert.Equal(11, lines.Length);
                // 書けないファイルには、エラーを出して出力したとは言わない
                Job.ExportFails(Ui.Find<Button>(form, "fileButton"));

                // The whole report fits on one printed page.
                Assert.Equal(1, Job.Pages(Ui.Find<Button>(form, "printButton").PerformClick));

                // 集計を中止すると、集計途中の行を残さない
                Job.Cancel(form, Ui.Find<Button>(form, "recalcButton").PerformClick);
                Assert.Empty(Ui.Field<List<SyukeiForm.SYUKEIREC>>(form, "syukeiRecList"));
                Assert.Equal(0, Ui.Find<VallanexLibrary.ScrollWnd>(form, "scrollWnd").DataSize.Height);
            });
        }
    }
}
