/*
 * Exercises the journal-entry list form and its entry dialog. Open seeds two accounts and one
 * entry per date. Command queues the answers for the modal windows that a menu click will open, in
 * the order they open, and then clicks. Order reads the descriptions back, so a single string
 * shows how the entries are arranged. The tests check the stored entries, the selected row, the
 * Modified flag and the message texts.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VallanexLibrary;
using Xunit;

namespace CKaikei.Tests
{
    public class SiwakeTests
    {
        // 科目 1010 現金, 4010 消耗品費 と取引(摘要 a, b, ...)を置いて取引一覧を開く
        static SiwakeForm Open(params string[] dates)
        {
            KaikeiData.KamokuRecList.Add(Ui.Kamoku(1010, "現金", 0));
            KaikeiData.KamokuRecList.Add(Ui.Kamoku(4010, "消耗品費", 0));
            for (int i = 0; i < dates.Length; i++)
                KaikeiData.SiwakeRecList.Add(Ui.Siwake(dates[i], 4010, 1010, 100 * (i + 1), ((char)('a' + i)).ToString()));
            SiwakeForm form = new SiwakeForm(new string[0]);
            form.Show();
            return form;
        }

        static void Command(SiwakeForm form, string name, params Action<Form>[] answers)
        {
            // The answers must be queued first, because PerformClick blocks until the dialog it
            // opens is closed.
            Ui.Answer(answers);
            Ui.Field<ToolStripMenuItem>(form, name).PerformClick();
        }

        static void Set(Form form, string name, string text)
        {
            Ui.Find<Control>(form, name).Text = text;
        }

        static string Order()
        {
            return string.Concat(KaikeiData.SiwakeRecList.Select(s => s.tekiyo));
        }

        [Fact]
        public void EntryIsRegisteredAndDeleted()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open();
                // The second answer is for the account picker that "..." opens from inside the
                // entry dialog. Its row 1 is 4010, the second account Open adds, which is why the
                // debit comes out as 4010.
                Command(form, "addNewCommand", Ui.Then(f =>
                {
                    Ui.Find<DateTimePicker>(f, "hizukeDateTimePicker").Value = new DateTime(2020, 5, 1);
                    Ui.Click("...")(f);     // 借方は科目選択から
                    Set(f, "cdtcodTextBox", "1010");
                    Set(f, "kingakTextBox", "1200");
                    Set(f, "tekiyoTextBox", "ボール");
                    Set(f, "aitenmTextBox", "スポーツ店");
                    Ui.Click("登録")(f);
                }, "閉じる"), Ui.Then(k => Ui.Find<ScrollWnd>(k, "scrollWnd").SelectedRowIndex = 1, "選択"));

                SIWAKEREC s = KaikeiData.SiwakeRecList.Single();
                Assert.Equal(new object[] { new DateTime(2020, 5, 1), 4010, 1010, 1200, "ボール", "スポーツ店" },
                    new object[] { s.hizuke, s.dbtcod, s.cdtcod, s.kingak, s.tekiyo, s.aitenm });
                Assert.True(KaikeiData.Modified);

                // Modified is cleared first, so the assertion below shows that the delete itself
                // sets it.
                KaikeiData.Modified = false;
                Command(form, "deleteCommand", Ui.Click("Yes"));
                Assert.Empty(KaikeiData.SiwakeRecList);
                Assert.True(KaikeiData.Modified);
                // The confirmation names the entry by its date, as MM月dd日, followed by its debit
                // account name.
                Assert.Equal("「05月01日 消耗品費」を削除しますか？", Ui.Messages.Single());
            });
        }

        [Fact]
        public void DoubleClickOnTheDebitCodeChoosesTheDebitAccount()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open();
                string names = "";
                Command(form, "addNewCommand", Ui.Then(f =>
                {
                    // OnDoubleClick is protected, so it is called by reflection to raise the event
                    // on the debit code box; only the debit name gets filled, while the credit
                    // name stays empty.
                    typeof(Control).GetMethod("OnDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(Ui.Find<Control>(f, "dbtcodTextBox"), new object[] { EventArgs.Empty });
                    names = Ui.Find<Control>(f, "dbtnamTextBox").Text + "/" + Ui.Find<Control>(f, "cdtnamTextBox").Text;
                }, "閉じる"), Ui.Then(k => Ui.Find<ScrollWnd>(k, "scrollWnd").SelectedRowIndex = 1, "選択"));

                Assert.Equal("消耗品費/", names);
            });
        }

        [Fact]
        public void ChangeWalksAndCopyAddsAnEntry()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open("2020/05/01", "2020/05/02", "2020/05/03");
                Ui.Find<ScrollWnd>(form, "scrollWnd").SelectedRowIndex = 1;
                string shown = "";
                Command(form, "modifyCommand", Ui.Then(f =>
                {
                    Set(f, "kingakTextBox", "999");
                    Ui.Click("登録")(f);
                    // Trace: 先頭 goes to 0 (a), 前 on the first row stays at 0, 次 moves to 1 (b), 最後
                    // goes to 2 (c), and 次 on the last row stays at 2; the form's selection
                    // follows the dialog.
                    foreach (string button in new[] { "先頭", "前", "次", "最後", "次" })
                    {
                        Ui.Click(button)(f);
                        shown += form.SelectedIndex + Ui.Find<Control>(f, "tekiyoTextBox").Text + " ";
                    }
                }, "閉じる"));

                Assert.Equal("0a 0a 1b 2c 2c ", shown);
                Assert.Equal("abc", Order());
                Assert.Equal(999, KaikeiData.SiwakeRecList[1].kingak);
                Assert.True(KaikeiData.Modified);

                // The walk left entry c selected, so the copy repeats c with its amount of 300 and
                // goes right after it.
                Command(form, "duplicateCommand", Ui.Then(Ui.Click("登録"), "閉じる"));
                Assert.Equal("abcc", Order());
                Assert.Equal(300, KaikeiData.SiwakeRecList[3].kingak);
            });
        }

        [Fact]
        public void RightClickSelectsTheRowThatTheMenuActsOn()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open("2020/04/10", "2020/05/20");
                ScrollWnd list = Ui.Find<ScrollWnd>(form, "scrollWnd");
                list.SelectedRowIndex = 0;
                Action<int> rightClick = y =>
                {
                    // x lies just past the name column and y is measured below the header, so y =
                    // DataUnitHeight*3/2 hits the middle of row 1.
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Right, 1, list.NameWidth + 5, list.HeaderHeight + y, 0);
                    foreach (string name in new[] { "OnMouseDown", "OnMouseClick" })
                        typeof(Control).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { click });
                };
                rightClick(list.DataUnitHeight * 3 / 2);
                // With only two entries, 5/2 units falls under the last row, so row 1 stays
                // selected and the delete removes b.
                rightClick(list.DataUnitHeight * 5 / 2);     // 最後の行の下では選択は変わらない
                Command(form, "deleteCommand", Ui.Click("Yes"));
                Assert.Equal("a", Order());
            });
        }

        [Fact]
        public void ShowSelectsFirstEntryOnOrAfterDate()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open("2020/05/01", "2020/05/10", "2020/06/01");
                // 2020/05/10 matches entry b exactly, so index 1 is selected rather than the later
                // 06/01 entry.
                Ui.Find<DateTimePicker>(form, "beginDateTimePicker").Value = new DateTime(2020, 5, 10);
                Ui.Find<Button>(form, "showButton").PerformClick();
                Assert.Equal(1, form.SelectedIndex);
            });
        }

        [Fact]
        public void UpdateRecordKeepsEntriesInDateOrder()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open("2020/05/01", "2020/05/01", "2020/06/01");
                ScrollWnd list = Ui.Find<ScrollWnd>(form, "scrollWnd");
                // Each call clears Modified, selects a row (-1 selects none), then inserts or
                // replaces an entry with the given date and description. It then checks the
                // resulting order and that Modified was set again.
                Action<int, string, bool, string, string> update = (row, date, change, tekiyo, order) =>
                {
                    KaikeiData.Modified = false;
                    list.SelectedRowIndex = row;
                    form.UpdateRecord(Ui.Siwake(date, 4010, 1010, 1, tekiyo), change);
                    Assert.Equal(order, Order());
                    Assert.True(KaikeiData.Modified);
                };
                // 新規: 同じ日付の取引は選択行の後、それ以外は日付順
                update(0, "2020/05/01", false, "x", "axbc");
                update(-1, "2020/05/01", false, "y", "yaxbc");
                update(4, "2020/05/20", false, "z", "yaxbzc");
                // 変更: 日付が同じならその位置、日付が変われば移る
                update(2, "2020/05/01", true, "X", "yaXbzc");
                update(0, "2020/07/01", true, "Y", "aXbzcY");
                update(5, "2020/04/01", true, "W", "WaXbzc");
            });
        }

        [Fact]
        public void EntryDialogRefusesUnknownAccountAndZeroAmount()
        {
            Ui.Run(() =>
            {
                SiwakeForm form = Open();
                Command(form, "addNewCommand", Ui.Then(f =>
                {
                    Set(f, "dbtcodTextBox", "4010");
                    // 1020 is not a registered account, and an amount of 0 is refused even with
                    // valid accounts; neither input adds an entry.
                    foreach (string[] input in new[] { new[] { "1020", "500" }, new[] { "1010", "0" } })
                    {
                        Set(f, "cdtcodTextBox", input[0]);
                        Set(f, "kingakTextBox", input[1]);
                        Ui.Answer(Ui.Click("OK"));      // SettingTests と同じく開く直前に置く
                        Ui.Click("登録")(f);
                    }
                }, "閉じる"));

                Assert.Equal(new[] { "貸方の科目コードが登録されていません", "金額を入力してください" }, Ui.Messages);
                Assert.Empty(KaikeiData.SiwakeRecList);
                Assert.False(KaikeiData.Modified);
            });
        }
    }
}
