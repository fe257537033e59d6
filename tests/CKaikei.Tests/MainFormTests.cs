/*
 * Drives MainForm through its menus and checks the shared static KaikeiData, the window title and
 * the saved user settings. Each test sets that static state before or after creating the form, so
 * the assertions show what the form clears, keeps or asks about. Ui.Answer is called before each
 * click or Close whose prompt the test expects.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace CKaikei.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// Clicks the item with PerformClick, which raises its Click handlers as a user's click
        /// would.
        /// </summary>
        static void Menu(MainForm main, string name)
        {
            Ui.Field<ToolStripMenuItem>(main, name).PerformClick();
        }

        [Fact]
        public void StartsOnNewDataWithItsConditions()
        {
            Ui.Run(() =>
            {
                // Stale values are set before the form exists, so the assertions below prove that
                // showing a new MainForm clears the data and refills the default conditions.
                KaikeiData.CircleName = "前のデータ";
                KaikeiData.KamokuRecList.Add(Ui.Kamoku(1010, "現金", 0));
                MyApplication.Conditions.bgnday[4] = new DateTime();

                MainForm main = new MainForm();
                main.Show();

                Assert.Equal("", KaikeiData.CircleName);
                Assert.Empty(KaikeiData.KamokuRecList);
                // The expected start is April 1 of the April-to-March year that holds today. Going
                // back three months moves January to March into the previous calendar year, so a
                // day in March gives last year's April 1 and a day in April gives this year's.
                Assert.Equal(new DateTime(DateTime.Today.AddMonths(-3).Year, 4, 1), KaikeiData.BeginDate);
                Assert.Equal(KaikeiData.BeginDate.AddYears(1).AddDays(-1), KaikeiData.EndDate);
                Assert.NotEqual(new DateTime(), MyApplication.Conditions.bgnday[4]);
                Assert.StartsWith(MyApplication.MainFormTitle, main.Text);
                Assert.Contains("無題", main.Text);
            });
        }

        [Fact]
        public void DataIsSavedAndOpenedFromTheRecentFiles()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder, "club.ckx");
                MainForm main = new MainForm();
                main.Show();
                KaikeiData.CircleName = "テニス部";
                KaikeiData.BeginDate = new DateTime(2020, 4, 1);
                KaikeiData.EndDate = new DateTime(2021, 3, 31);
                KaikeiData.KamokuRecList.Add(Ui.Kamoku(1010, "現金", 5000));
                KaikeiData.SiwakeRecList.Add(Ui.Siwake("2020/05/01", 4010, 1010, 1200, "ボール"));
                KaikeiData.Modified = true;
                MyApplication.DataFileName = file;

                // Save goes to the DataFileName set above and must clear Modified. New then
                // empties the accounts, so the reload below cannot pass on leftovers.
                Menu(main, "saveMenuItem");
                Assert.False(KaikeiData.Modified);
                Menu(main, "newMenuItem");
                Assert.Empty(KaikeiData.KamokuRecList);

                ToolStripMenuItem fileMenu = Ui.Field<ToolStripMenuItem>(main, "fileMenuItem");
                fileMenu.ShowDropDown();
                // Single needs exactly one drop-down item tagged with the saved path, so the
                // recent list must not hold the file twice.
                fileMenu.DropDownItems.Cast<ToolStripItem>().Single(i => file.Equals(i.Tag)).PerformClick();

                Assert.Equal("テニス部", KaikeiData.CircleName);
                Assert.Equal(new DateTime(2021, 3, 31), KaikeiData.EndDate);
                Assert.Equal(5000, KaikeiData.KamokuRecList.Single().ysngak);
                Assert.Equal("ボール", KaikeiData.SiwakeRecList.Single().tekiyo);
                Assert.Contains("club.ckx", main.Text);
                Assert.Contains("テニス部", main.Text);

                main.Close();
                UserSetting.Load();
                Assert.Equal(file, UserSetting.RecentFileList[0]);

                // 数の壊れた設定ファイルを読んでも、ファイルを開いたままにしない
                File.WriteAllText(Path.Combine(UserSetting.UserSettingFolder, "User.xml"), "<UserSetting><セパレータ>タブ</セパレータ></UserSetting>");
                // Save returning true after the failed Load is what shows the settings file was
                // released.
                Assert.Throws<FormatException>(() => UserSetting.Load());
                UserSetting.Modified = true;
                Assert.True(UserSetting.Save());
            });
        }

        [Fact]
        public void ModifiedDataAsksBeforeItIsReplacedOrLeft()
        {
            Ui.Run(() =>
            {
                MainForm main = new MainForm();
                main.Show();
                KaikeiData.CircleName = "写真部";
                KaikeiData.Modified = true;

                Ui.Answer(Ui.Click("Cancel"));
                Menu(main, "newMenuItem");
                Assert.Equal("写真部", KaikeiData.CircleName);

                Ui.Answer(Ui.Click("Cancel"));
                // Cancel on closing keeps the window, so IsDisposed stays false and the form is
                // still used below.
                main.Close();
                Assert.False(main.IsDisposed);

                // No discards the changes and lets New go on. One question per guarded action
                // makes three messages in all.
                Ui.Answer(Ui.Click("No"));
                Menu(main, "newMenuItem");
                Assert.Equal("", KaikeiData.CircleName);
                Assert.Equal(3, Ui.Messages.Count);
            });
        }

        [Fact]
        public void FileThatIsNotDataIsRefused()
        {
            Ui.Run(() =>
            {
                string file = Path.Combine(Ui.Folder, "memo.txt");
                // Plain text must be refused by Load with false and one message, leaving the
                // current club name as it was.
                File.WriteAllText(file, "会費の一覧\n");
                KaikeiData.CircleName = "写真部";

                Ui.Answer(Ui.Click("OK"));
                Assert.False(KaikeiData.Load(file));

                Assert.Contains("データファイルではありません", Ui.Messages.Single());
                Assert.Equal("写真部", KaikeiData.CircleName);
            });
        }
    }
}
