// Replacement for the maker's VallanexLibrary, which can't be had: written from its callers in src/.
using System.Windows.Forms;

namespace VallanexLibrary {
    ///--------------------------------------------------------------
    /// <summary>
    ///	全角文字入力用のテキストボックス
    /// </summary>
    public class MultiByteTextBox : TextBox {
    }
}
