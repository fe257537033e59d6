// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System.Windows.Forms;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	数値入力用のテキストボックス
    /// </summary>
    public class NumericTextBox : TextBox {
        private string format = "";
        private bool sign;

        ///------------------------------------------------------
        /// <summary>
        ///	表示書式 (例 "####")
        /// </summary>
        public string Format {
            get { return format; }
            set { format = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	符号('-')の入力を許す
        /// </summary>
        public bool Sign {
            get { return sign; }
            set { sign = value; }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	値 (空欄は 0、書式 "####" の 0 は空欄になる)
        /// </summary>
        public decimal Value {
            get {
                decimal value;
                decimal.TryParse(Text.Trim(), out value);
                return value;
            }
            set { Text = value.ToString(format); }
        }

        ///------------------------------------------------------
        /// <summary>
        ///	数字と、符号ありなら '-' だけを受け付ける
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e) {
            if (!char.IsControl(e.KeyChar)
                && (e.KeyChar < '0' || e.KeyChar > '9')
                && !(sign && e.KeyChar == '-')) {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}
