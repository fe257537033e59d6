/*
 * Runs every test on one background STA thread that takes work items from a queue. A Windows Forms
 * timer on that thread answers the newest modal window from a FIFO of answers. The timer can fire
 * while a test is blocked in ShowDialog, because the modal loop keeps pumping messages. Run resets
 * the shared state before each test, disposes the forms afterwards and rethrows any failure on the
 * caller's thread.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CKaikei.Tests
{
    /// <summary>
    /// Runs each test on one UI thread and answers the modal windows it opens, in order.
    /// </summary>
    static class Ui
    {
        /// <summary>
        /// Holds the work items for the UI thread, run one at a time in the order Run adds them.
        /// </summary>
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        /// <summary>
        /// Forms that have already been given an answer. The timer fires every 50 ms while a dialog
        /// stays open, and this set keeps one form from using up two answers.
        /// </summary>
        static readonly HashSet<Form> answered = new HashSet<Form>();

        /// <summary>Texts of the message boxes answered so far.</summary>
        public static readonly List<string> Messages = new List<string>();
        public static readonly string Folder = Path.Combine(Path.GetTempPath(), "ckaikei-" + Path.GetRandomFileName());

        static Ui()
        {
            Directory.CreateDirectory(Folder);
            // Points XDG_CONFIG_HOME at the temp folder, so anything read or written through that
            // variable stays inside it.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Folder);
            Thread thread = new Thread(() =>
            {
                // The timer ticks only while a message loop is pumping, which happens inside a
                // modal dialog, not while the thread waits for its next work item.
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
                timer.Tick += (s, e) => AnswerModal();
                timer.Start();
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            // Windows Forms needs a single-threaded apartment, and the background flag lets the
            // process end even though this loop never finishes.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs a test on the UI thread with new, empty data; the answers queued must all be used.</summary>
        public static void Run(Action test)
        {
            Exception error = null;
            ManualResetEventSlim done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    // These queues and the data are static and shared by all tests, so they are
                    // reset before each test and parallel runs are disabled.
                    answers.Clear();
                    answered.Clear();
                    Messages.Clear();
                    KaikeiData.Clear();
                    MyApplication.Conditions.Initialize();
                    test();
                    // A leftover answer means a dialog the test expected never opened.
                    Assert.Empty(answers);
                }
                catch (Exception e) { error = e; }
                finally
                {
                    // The forms are copied to a list first, because disposing a form removes it
                    // from OpenForms during the loop.
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                    // 破棄されないダイアログが持つウィンドウ(メッセージなど)は、ファイナライザでそのダイアログを
                    // 描き直してプロセスを終わらせる(テストホストはファイナライザの例外を無視するので、その前で見る)
                    Form owner = answered.Select(f => f.Owner).FirstOrDefault(o => o != null && !o.IsDisposed);
                    if (owner != null && error == null)
                        error = new InvalidOperationException(owner.GetType().Name + " was closed and never disposed");
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromSeconds(120)))
            {
                // UI スレッドが止まったままなので、後のテストを待たせずに終える
                Console.Error.WriteLine("a modal window was left unanswered");
                Environment.Exit(1);
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Queues the answers to the next modal windows.</summary>
        public static void Answer(params Action<Form>[] actions)
        {
            foreach (Action<Form> action in actions)
                answers.Enqueue(action);
        }

        static void AnswerModal()
        {
            if (Application.OpenForms.Count == 0 || answers.Count == 0)
                return;
            // The last open form is taken as the newest, the one whose modal loop is running.
            Form form = Application.OpenForms[Application.OpenForms.Count - 1];
            if (!form.Modal || !form.Visible || !answered.Add(form))
                return;
            // A form with a private msgbox_text field has its text recorded as it is answered, so
            // Messages keeps the order the boxes appeared in.
            FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            if (text != null)
                Messages.Add((string)text.GetValue(form));
            Action<Form> answer = answers.Dequeue();
            // 次のモーダルもタイマーで答えられるように、Tick の外で実行する
            form.BeginInvoke(answer, form);
        }

        /// <summary>An answer that clicks the button with this text.</summary>
        public static Action<Form> Click(string text)
        {
            // Picks the first button with that text in a depth-first search; with no such button,
            // Find returns null and the click throws.
            return form => Find<Button>(form, b => b.Text == text).PerformClick();
        }

        /// <summary>An answer that does something with the window, then clicks the button with this text.</summary>
        public static Action<Form> Then(Action<Form> action, string text)
        {
            return form => { action(form); Click(text)(form); };
        }

        /// <summary>
        /// Searches depth-first and checks each child before that child's own children; returns
        /// null when nothing matches.
        /// </summary>
        public static T Find<T>(Control parent, Func<T, bool> match = null) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T t && (match == null || match(t)))
                    return t;
                T found = Find(c, match);
                if (found != null)
                    return found;
            }
            return null;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A private field of a form, such as a menu item or a computed list.</summary>
        public static T Field<T>(object owner, string name)
        {
            // Looks for both public and non-public instance fields on the owner's runtime type.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        public static KAMOKUREC Kamoku(int kmkcod, string kmknam, int ysngak)
        {
            return new KAMOKUREC { kmkcod = kmkcod, kmknam = kmknam, ysngak = ysngak };
        }

        public static SIWAKEREC Siwake(string hizuke, int dbtcod, int cdtcod, int kingak, string tekiyo = "")
        {
            // The date string is parsed with the current culture, as in "2020/05/01".
            return new SIWAKEREC { hizuke = DateTime.Parse(hizuke), dbtcod = dbtcod, cdtcod = cdtcod, kingak = kingak, tekiyo = tekiyo };
        }
    }
}
