// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System.Windows.Forms;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	アプリケーションのメッセージ表示
    /// </summary>
    public static class ApplicationMessage {
        private static string caption = "";

        ///------------------------------------------------------
        /// <summary>
        ///	メッセージボックスのタイトル
        /// </summary>
        public static string Caption {
            get { return caption; }
            set { caption = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	エラーメッセージを表示する
        /// </summary>
        public static void ShowErrorMessage(string text) {
            MessageBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        ///------------------------------------------------------
        /// <summary>
        ///	実行してよいかを問い合わせる
        /// </summary>
        public static DialogResult ConfirmExecution(string text, MessageBoxButtons buttons) {
            return MessageBox.Show(text, caption, buttons, MessageBoxIcon.Question);
        }
    }
}
