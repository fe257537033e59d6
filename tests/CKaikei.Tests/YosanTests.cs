/*
 * Checks the budget-versus-actual form on the data that Job.Club sets up, limited to entries
 * inside the period. Each token is code:budget/actual/difference, so 3010 gives 30000-60000 =
 * -30000, and 計 marks subtotal rows. The test then checks the written file, the printed pages, and
 * that cancelling a recalculation leaves no rows.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CKaikei.Tests
{
    public class YosanTests
    {
        [Fact]
        public void BudgetAndActualAreShownWrittenAndPrinted()
        {
            Ui.Run(() =>
            {
                Job.Club();
                // Drops entries before BeginDate or after EndDate, so the actual amounts come only
                // from entries within the period.
                KaikeiData.SiwakeRecList.RemoveAll(s => s.hizuke < KaikeiData.BeginDate || s.hizuke > KaikeiData.EndDate);
                YosanForm form = new YosanForm(null);
                form.Show();

                // 増減額 = 決算額 - 予算額; 取引のない予算科目も並ぶ
                Assert.Equal("3010:60000/30000/-30000 3020:5000/0/-5000 計3999:65000/30000/-35000 "
                    + "4010:20000/12000/-8000 4020:15000/3000/-12000 計4999:35000/15000/-20000",
                    string.Join(" ", Ui.Field<List<YosanForm.SYUKEIREC>>(form, "yosanRecList")
                        .Select(r => (r.recdid == 99 ? "計" : "") + $"{r.kmkcod}:{r.ysngak}/{r.ksngak}/{r.zougen}")));

                // With argument 2 the file is comma-separated. Index 6 is the expense subtotal
                // after the header, two income rows, their subtotal and two expense rows, which
                // makes seven lines in all.
                string[] lines = Job.Export(Ui.Find<Button>(form, "fileButton"), 2);
                Assert.Equal("コード,科目名,予算額,決算額,増減額", lines[0]);
                Assert.Equal("3010,会費,60000,30000,-30000", lines[1]);
                Assert.Equal(",※支出合計※,35000,15000,-20000", lines[6]);
                Assert.Equal(7, lines.Length);
                // 書けないファイルには、エラーを出して出力したとは言わない
                Job.ExportFails(Ui.Find<Button>(form, "fileButton"));

                Assert.Equal(1, Job.Pages(Ui.Find<Button>(form, "printButton").PerformClick));

                // 集計を中止すると、集計途中の行を残さない
                Job.Cancel(form, Ui.Find<Button>(form, "recalcButton").PerformClick);
                Assert.Empty(Ui.Field<List<YosanForm.SYUKEIREC>>(form, "yosanRecList"));
                Assert.Equal(0, Ui.Find<VallanexLibrary.ScrollWnd>(form, "scrollWnd").DataSize.Height);
            });
        }
    }
}
