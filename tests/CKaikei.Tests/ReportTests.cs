/*
 * Counts the printed pages of the MeisaiForm and SiwakeForm reports and checks that ThreeDLabel
 * repaints when given a new text. The Job class holds the sample club, the dialog answers and the
 * print and export helpers that MeisaiTests also uses. Job.Pages switches the dialog's
 * PrintDocument to a PreviewPrintController, so printing renders pages in memory and the count
 * comes from the preview. Open, Period and Range fill dialog controls found by name, while Export
 * and ExportFails write through the file dialog and then read or check the result.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace CKaikei.Tests
{
    public class ReportTests
    {
        [Fact]
        public void MeisaiReportPrintsOneAccountAPagePerAccountOrWithoutPageBreaks()
        {
            Ui.Run(() =>
            {
                KaikeiData.KamokuRecList.AddRange(new[] { Ui.Kamoku(1010, "現金", 0), Ui.Kamoku(3010, "会費", 0), Ui.Kamoku(4010, "用具費", 0) });
                for (int i = 0; i < 39; i++)
                    KaikeiData.SiwakeRecList.Add(Ui.Siwake("2020/05/01", 1010, 3010, 100));
                KaikeiData.SiwakeRecList.Add(Ui.Siwake("2020/06/01", 4010, 1010, 500));
                MeisaiForm form = Job.Open(new MeisaiForm(null));
                Ui.Find<Button>(form, "nextButton").PerformClick();
                Func<string, Action> menu = name => Ui.Field<ToolStripMenuItem>(form, name).PerformClick;

                // 1ページ40行: 現金 41行、会費 40行、用具費 2行
                Assert.Equal(2, Job.Pages(menu("printThisMenuItem")));
                Assert.Equal(4, Job.Pages(menu("printbatchMenuItem"), Job.Range(0, 0)));
                Assert.Equal(3, Job.Pages(menu("printNoNewPageMenuItem"), Job.Range(0, 0)));
                Assert.Equal(1, Job.Pages(menu("printbatchMenuItem"), Job.Range(3010, 3010)));
            });
        }

        [Fact]
        public void SiwakeReportPrintsTheEntriesOfThePeriod()
        {
            Ui.Run(() =>
            {
                KaikeiData.KamokuRecList.AddRange(new[] { Ui.Kamoku(1010, "現金", 0), Ui.Kamoku(3010, "会費", 0) });
                for (int i = 0; i < 121; i++)
                    KaikeiData.SiwakeRecList.Add(Ui.Siwake(i < 40 ? "2020/03/31" : i < 81 ? "2020/04/30" : "2020/05/01", 1010, 3010, 100));
                SiwakeForm form = new SiwakeForm(new string[0]);
                form.Show();
                Action print = Ui.Find<Button>(form, "printButton").PerformClick;

                Assert.Equal(2, Job.Pages(print, Job.Period("2020/04/01", "2020/04/30")));
                // A period with no entries must produce no page at all.
                Assert.Equal(0, Job.Pages(print, Job.Period("2019/04/01", "2019/04/30")));
            });
        }

        [Fact]
        public void ThreeDLabelRedrawsANewText()
        {
            Ui.Run(() =>
            {
                Form form = new Form();
                ThreeDLabel label = new ThreeDLabel();
                form.Controls.Add(label);
                form.Show();
                string seen = "";
                // The handlers are added after Show, so only the Text change is recorded. Both
                // markers together show that the setter raised TextChanged and invalidated the
                // label for repainting.
                label.Invalidated += (s, e) => seen += "描";
                label.TextChanged += (s, e) => seen += "変";
                label.Text = "区切り文字";
                Assert.Contains("描", seen);
                Assert.Contains("変", seen);
            });
        }
    }

    /// <summary>The data and the answers the tests of the jobs share.</summary>
    static class Job
    {
        /// <summary>A club in its year 2020, with an entry of the year before and one of the year after.</summary>
        public static void Club()
        {
            KaikeiData.BeginDate = new DateTime(2020, 4, 1);
            KaikeiData.EndDate = new DateTime(2021, 3, 31);
            KaikeiData.KamokuRecList.AddRange(new[] {
                Ui.Kamoku(1010, "現金", 10000), Ui.Kamoku(1020, "預金", 5000), Ui.Kamoku(2010, "未払金", 3000),
                Ui.Kamoku(3010, "会費", 60000), Ui.Kamoku(3020, "寄付金", 5000), Ui.Kamoku(4010, "用具費", 20000), Ui.Kamoku(4020, "会場費", 15000) });
            KaikeiData.SiwakeRecList.AddRange(new[] {
                Ui.Siwake("2020/03/15", 1010, 3010, 2000, "3月会費"),
                Ui.Siwake("2020/04/10", 1010, 3010, 30000, "4月会費"),
                Ui.Siwake("2020/05/01", 4010, 1010, 12000, "ボール"),
                Ui.Siwake("2020/06/01", 1020, 1010, 8000, "預入"),
                Ui.Siwake("2020/07/01", 4020, 2010, 3000, "体育館"),
                Ui.Siwake("2020/08/01", 2010, 1010, 1000, "支払"),
                Ui.Siwake("2021/04/05", 4010, 1010, 500, "翌期") });
        }

        /// <summary>Shows a form whose Shown asks for the period, and answers the year 2020.</summary>
        public static T Open<T>(T form) where T : Form
        {
            Ui.Answer(Ui.Then(Period("2020/04/01", "2021/03/31"), "OK"));
            form.Show();
            return form;
        }

        /// <summary>Sets the dates of the ConditionPaneKikan in a dialog.</summary>
        public static Action<Form> Period(string bgnday, string endday)
        {
            return form =>
            {
                Ui.Find<DateTimePicker>(form, "bgndayDateTimePicker").Value = DateTime.Parse(bgnday);
                Ui.Find<DateTimePicker>(form, "enddayDateTimePicker").Value = DateTime.Parse(endday);
            };
        }

        /// <summary>Sets the account codes of the ConditionPaneKamoku in a dialog (0 = open).</summary>
        public static Action<Form> Range(int bgnkmk, int endkmk)
        {
            return form =>
            {
                Ui.Find<TextBox>(form, "bgnkmkTextBox").Text = bgnkmk == 0 ? "" : bgnkmk.ToString();
                Ui.Find<TextBox>(form, "endkmkTextBox").Text = endkmk == 0 ? "" : endkmk.ToString();
            };
        }

        /// <summary>Prints to a preview through PrintDialogEx (conditions set first); returns the page count.</summary>
        public static int Pages(Action print, Action<Form> conditions = null)
        {
            // A new controller is made for each call, so pages from an earlier print are not
            // counted.
            PreviewPrintController preview = new PreviewPrintController();
            Ui.Answer(form =>
            {
                conditions?.Invoke(form);
                // The dialog's document is its one non-public instance field of type PrintDocument
                // or a subclass. Single throws if there is none or more than one.
                FieldInfo document = form.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                    .Single(f => typeof(PrintDocument).IsAssignableFrom(f.FieldType));
                ((PrintDocument)document.GetValue(form)).PrintController = preview;
                Ui.Click("印刷")(form);
            });
            print();
            return preview.GetPreviewPageInfo().Length;
        }

        /// <summary>Runs the action and presses 中止 of its progress dialog as soon as the dialog shows.</summary>
        public static void Cancel(Control form, Action action)
        {
            // BeginInvoke only posts the click, so it runs when the UI thread pumps messages again
            // inside action(). By then exactly one ProgressDialog must be open, or Single throws.
            form.BeginInvoke((Action)(() => Ui.Click("中止")(Application.OpenForms.OfType<VallanexLibrary.ProgressDialog>().Single())));
            action();
        }

        /// <summary>Writes a file through the ファイル button with a header line; returns its lines read as Shift_JIS.</summary>
        public static string[] Export(Button button, int separator, Action<Form> conditions = null)
        {
            // A random name for each call keeps the exports in one test from reading each other's
            // files.
            string file = Path.Combine(Ui.Folder, Path.GetRandomFileName());
            Ui.Answer(Ui.Then(form =>
            {
                conditions?.Invoke(form);
                Ui.Find<TextBox>(form, "fileTextBox").Text = file;
                Ui.Find<ComboBox>(form, "separatorComboBox").SelectedIndex = separator;
                Ui.Find<CheckBox>(form, "headerCheckBox").Checked = true;
            }, "OK"), Ui.Click("閉じる"));
            // The file is read after the click returns. RemoveEmptyEntries drops the final newline
            // and any blank line, so the length counts non-empty lines only.
            button.PerformClick();
            // バイト順マークで読み方が変わらないように、バイトを Shift_JIS として読む
            return Encoding.GetEncoding("Shift_JIS").GetString(File.ReadAllBytes(file)).Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Writes through the ファイル button into a folder that is not there: the error is shown and no count of written lines follows.</summary>
        public static void ExportFails(Button button)
        {
            // The folder なし is never created, so out.txt cannot be written.
            Ui.Answer(Ui.Then(form => Ui.Find<TextBox>(form, "fileTextBox").Text = Path.Combine(Ui.Folder, "なし", "out.txt"), "OK"), Ui.Click("OK"));
            button.PerformClick();
            Assert.Empty(Application.OpenForms.OfType<VallanexLibrary.ProgressDialog>());
        }
    }
}
