/*
 * Drives the settings dialogs through the real forms and checks what they leave in the shared
 * data. Each test queues answers for the modal dialogs before clicking the menu item that opens
 * them, because the click does not return until the dialog closes. The answers fill text boxes and
 * press buttons. The test then asserts on KaikeiData, MyApplication.Conditions and the recorded
 * message texts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VallanexLibrary;
using Xunit;

namespace CKaikei.Tests
{
    public class SettingTests
    {
        /// <summary>
        /// Looks the control up by name among all nested controls, and fails unless exactly one
        /// control matches.
        /// </summary>
        static void Set(Form form, string name, string text)
        {
            Ui.Find<Control>(form, name).Text = text;
        }

        /// <summary>
        /// Gives one code+name+budget token per account in list order, such as "1010現金5000", so an
        /// assertion also checks where each account sits.
        /// </summary>
        static string Codes()
        {
            return string.Join(" ", KaikeiData.KamokuRecList.Select(k => k.kmkcod + k.kmknam + k.ysngak));
        }

        [Fact]
        public void DataPropertySetsNameAndPeriod()
        {
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                Ui.Answer(Ui.Then(f =>
                {
                    Set(f, "circleNameTextBox", "山岳部");
                    Ui.Find<DateTimePicker>(f, "beginDatePicker").Value = new DateTime(2020, 4, 1);
                    Ui.Find<DateTimePicker>(f, "endDatePicker").Value = new DateTime(2021, 3, 31);
                }, "設定"));
                Ui.Field<ToolStripMenuItem>(main, "dataPropertyMenuItem").PerformClick();

                Assert.True(KaikeiData.Modified);
                Assert.Equal(new DateTime(2020, 4, 1), KaikeiData.BeginDate);
                Assert.Equal(new DateTime(2021, 3, 31), KaikeiData.EndDate);
                Assert.Equal(new DateTime(2020, 4, 1), MyApplication.Conditions.bgnday[4]);
                Assert.Equal(new DateTime(2021, 3, 31), MyApplication.Conditions.endday[4]);
                // The club name appears in the main window title inside brackets.
                Assert.Contains("[山岳部]", main.Text);
            });
        }

        [Fact]
        public void AccountsAreAddedChangedAndDeleted()
        {
            Ui.Run(() =>
            {
                KaikeiData.KamokuRecList.Add(Ui.Kamoku(1010, "現金", 5000));
                KaikeiData.KamokuRecList.Add(Ui.Kamoku(4010, "消耗品費", 0));
                KamokuForm form = new KamokuForm(false);
                form.Show();

                Ui.Answer(Ui.Then(f =>
                {
                    Set(f, "kmkcodTextBox", "3010");
                    Set(f, "kmknamTextBox", "会費");
                    Set(f, "ysngakTextBox", "60000");
                }, "設定"));
                // 3010 is added while the list already holds 1010 and 4010, and the next assertion
                // expects it between them, so a new account lands in code order.
                Ui.Field<ToolStripMenuItem>(form, "addNewCommand").PerformClick();
                Assert.Equal("1010現金5000 3010会費60000 4010消耗品費0", Codes());
                Assert.True(KaikeiData.Modified);

                // 登録した科目が選択されている
                Ui.Answer(Ui.Then(f => Set(f, "kmknamTextBox", "部費"), "設定"));
                Ui.Field<ToolStripMenuItem>(form, "modifyCommand").PerformClick();
                Assert.Equal("1010現金5000 3010部費60000 4010消耗品費0", Codes());

                // Row 0 is 1010, so answering the confirmation with Yes removes 現金, and that
                // confirmation is the only message recorded.
                Ui.Find<ScrollWnd>(form, "scrollWnd").SelectedRowIndex = 0;
                Ui.Answer(Ui.Click("Yes"));
                Ui.Field<ToolStripMenuItem>(form, "deleteCommand").PerformClick();
                Assert.Equal("3010部費60000 4010消耗品費0", Codes());
                Assert.Contains("1010 現金", Ui.Messages.Single());
            });
        }

        [Fact]
        public void AccountDialogRefusesDuplicateShortCodeAndEmptyName()
        {
            Ui.Run(() =>
            {
                KaikeiData.KamokuRecList.Add(Ui.Kamoku(1010, "現金", 0));
                KamokuForm form = new KamokuForm(false);
                form.Show();
                bool open = true;

                Ui.Answer(Ui.Then(f =>
                {
                    // Three inputs, each refused with its own message: a code already registered,
                    // a three-digit code outside 1000 to 4999, and a name of only a space, which
                    // counts as empty.
                    foreach (string[] input in new[] { new[] { "1010", "小口現金" }, new[] { "999", "小口現金" }, new[] { "1020", " " } })
                    {
                        Set(f, "kmkcodTextBox", input[0]);
                        Set(f, "kmknamTextBox", input[1]);
                        // メッセージの答えは開く直前に置く(閉じる間に親のダイアログが答えを取らないように)
                        Ui.Answer(Ui.Click("OK"));
                        Ui.Click("設定")(f);
                        // A refused entry must leave the dialog open, so DialogResult has to stay
                        // None after every click; 中止 closes the dialog once the loop ends.
                        open &= f.DialogResult == DialogResult.None;
                    }
                }, "中止"));
                Ui.Field<ToolStripMenuItem>(form, "addNewCommand").PerformClick();

                Assert.True(open);
                Assert.Equal(new[] { "この科目コードは既に登録されています", "科目コードは 1000～4999 の４桁で入力してください", "科目名を入力してください" }, Ui.Messages);
                Assert.Equal("1010現金0", Codes());
                Assert.False(KaikeiData.Modified);
            });
        }
    }
}
