/*
 * Main window that manages the data file: new, open, save, save as, recent files and exit. It also
 * has menu entries that open the editing and report forms modally. Every path that would drop the
 * current data calls ConfirmSave first. NewData, OpenData and SaveData then update
 * MyApplication.DataFileName, the recent-file list and the title. User and print settings are
 * loaded before the first NewData and saved only after the window has actually closed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using VallanexLibrary;

namespace CKaikei
{
    public partial class MainForm : Form
    {
        //データファイルの種類
        private const string FileFilter = "サークル会計データ (*.ckx)|*.ckx|すべてのファイル (*.*)|*.*";

        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            //ユーザ設定と印刷設定の読み込み
            UserSetting.Load();
            // Settings load before NewData, which reinitializes MyApplication.Conditions.
            MyApplication.LoadDocumentSettingStore();
            //新規データで開始
            NewData();
        }

        /// <summary>
        /// Cancel keeps the window open when the user cancels the prompt, or when the save fails or
        /// is abandoned.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //変更されたデータの保存確認
            if (!ConfirmSave())
                e.Cancel = true;
        }

        /// <summary>
        /// Runs only after closing has been confirmed, so settings are saved once per actual exit.
        /// </summary>
        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //ユーザ設定と印刷設定の保存
            UserSetting.Save();
            MyApplication.SaveDocumentSettingStore();
        }

        //タイトルの表示
        private void UpdateTitle()
        {
            // An empty DataFileName means the data has never been saved, shown as 無題. Only the
            // file name, not the path, appears.
            string fileName = MyApplication.DataFileName == "" ? "無題" : Path.GetFileName(MyApplication.DataFileName);
            this.Text = MyApplication.MainFormTitle + " - " + fileName;
            if (KaikeiData.CircleName != "")
                this.Text += " [" + KaikeiData.CircleName + "]";
        }

        //変更されたデータを保存するか確認する（false:中止）
        private bool ConfirmSave()
        {
            if (!KaikeiData.Modified)
                return true;
            // Yes saves to the current file, asking for a name if there is none, and proceeds only
            // if that succeeds. No discards the changes. Cancel returns false.
            DialogResult result = ApplicationMessage.ConfirmExecution("データが変更されています。保存しますか？", MessageBoxButtons.YesNoCancel);
            if (result == DialogResult.Yes)
                return SaveData(false);
            return result == DialogResult.No;
        }

        //新規データ
        private void NewData()
        {
            KaikeiData.Clear();
            MyApplication.DataFileName = "";
            // Conditions are reset to match the new book's period.
            MyApplication.Conditions.Initialize();
            UpdateTitle();
        }

        //データファイルを開く
        private void OpenData(string fileName)
        {
            // A failed load has already shown its message and leaves the current data, file name
            // and title unchanged.
            if (!KaikeiData.Load(fileName))
                return;
            MyApplication.DataFileName = fileName;
            UserSetting.SaveRecentFile(fileName);
            MyApplication.Conditions.Initialize();
            UpdateTitle();
        }

        //データファイルに保存する（saveAs:名前を付けて保存）
        private bool SaveData(bool saveAs)
        {
            string fileName = MyApplication.DataFileName;
            // The first save of untitled data always asks for a name, just as Save As does.
            if (saveAs || fileName == "")
            {
                using (SaveFileDialog dialog = new SaveFileDialog())
                {
                    dialog.Filter = FileFilter;
                    dialog.FileName = fileName;
                    if (dialog.ShowDialog(this) != DialogResult.OK)
                        return false;
                    fileName = dialog.FileName;
                }
            }
            // The file name and recent list change only after a successful write, so a failed Save
            // As keeps the old name.
            if (!KaikeiData.Save(fileName))
                return false;
            MyApplication.DataFileName = fileName;
            UserSetting.SaveRecentFile(fileName);
            UpdateTitle();
            return true;
        }

        private void newMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave())
                return;
            NewData();
        }

        private void openMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave())
                return;
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = FileFilter;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                OpenData(dialog.FileName);
            }
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            SaveData(false);
        }

        private void saveAsMenuItem_Click(object sender, EventArgs e)
        {
            SaveData(true);
        }

        private void fileMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            //最近使ったファイルの作り直し
            while (fileMenuItem.DropDownItems[fileMenuItem.DropDownItems.Count - 2] != recentSeparator)
                fileMenuItem.DropDownItems.RemoveAt(fileMenuItem.DropDownItems.Count - 2);
            int insertIndex = fileMenuItem.DropDownItems.IndexOf(recentSeparator);
            for (int i = 0; i < UserSetting.RecentFileList.Count; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem();
                // Accelerators run &1 to &9, then &0 for the tenth file; an eleventh file would
                // get &1 again. The full path goes in Tag for the click handler.
                item.Text = "&" + ((i + 1) % 10).ToString() + " " + UserSetting.RecentFileList[i];
                item.Tag = UserSetting.RecentFileList[i];
                item.Click += new EventHandler(recentFileMenuItem_Click);
                fileMenuItem.DropDownItems.Insert(insertIndex + 1 + i, item);
            }
            // The trailing separator is added only when files are listed, keeping them apart from
            // the last item.
            if (UserSetting.RecentFileList.Count > 0)
                fileMenuItem.DropDownItems.Insert(insertIndex + 1 + UserSetting.RecentFileList.Count, new ToolStripSeparator());
        }

        private void recentFileMenuItem_Click(object sender, EventArgs e)
        {
            if (!ConfirmSave())
                return;
            OpenData((string)((ToolStripMenuItem)sender).Tag);
        }

        private void exitMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dataPropertyMenuItem_Click(object sender, EventArgs e)
        {
            using (DataPropertyDialog dialog = new DataPropertyDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            //会計期間に合わせて条件を設定し直す
            MyApplication.Conditions.Initialize();
            // Runs only after OK. The title is rebuilt so that it shows the current circle name.
            UpdateTitle();
        }

        private void kamokuMenuItem_Click(object sender, EventArgs e)
        {
            using (KamokuForm form = new KamokuForm(false))
            {
                form.ShowDialog(this);
            }
        }

        private void siwakeMenuItem_Click(object sender, EventArgs e)
        {
            // These forms get an empty argument array and run modally, so the main window waits
            // until they close.
            using (SiwakeForm form = new SiwakeForm(new string[0]))
            {
                form.ShowDialog(this);
            }
        }

        private void syukeiMenuItem_Click(object sender, EventArgs e)
        {
            using (SyukeiForm form = new SyukeiForm(new string[0]))
            {
                form.ShowDialog(this);
            }
        }

        private void meisaiMenuItem_Click(object sender, EventArgs e)
        {
            using (MeisaiForm form = new MeisaiForm(new string[0]))
            {
                form.ShowDialog(this);
            }
        }

        private void yosanMenuItem_Click(object sender, EventArgs e)
        {
            using (YosanForm form = new YosanForm(new string[0]))
            {
                form.ShowDialog(this);
            }
        }
    }
}
