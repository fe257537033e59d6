using System;
using System.Windows.Forms;

namespace CKaikei
{
    /// <summary>
    ///	条件ペインの基本クラス
    /// </summary>
    /// <remarks>
    ///	ConditionWnd に載せる各条件ペインはこのクラスを継承する<br />
    ///	ロード時に SetValues で条件をコントロールに表示し、SaveValues で条件を保存する
    /// </remarks>
    public class ConditionPane : UserControl
    {
        // 科目コード 0 のときの表示
        protected string fromFirst = "最初から";
        protected string toLast = "最後まで";

        public ConditionPane()
        {
            this.Load += new EventHandler(ConditionPane_Load);
        }

        private void ConditionPane_Load(object sender, EventArgs e)
        {
            SetValues();
        }

        /// <summary>
        ///	条件をコントロールに表示する
        /// </summary>
        protected virtual void SetValues()
        {
        }

        /// <summary>
        ///	コントロールの内容を条件に保存する
        /// </summary>
        public virtual void SaveValues()
        {
        }
    }
}
