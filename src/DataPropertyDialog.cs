/*
 * Shows the group name and the accounting period held in KaikeiData, and writes them back when the
 * user confirms. Load copies the stored values into the controls, and okButton_Click copies them
 * back and sets the modified flag. Enter moves focus through the controls like Tab. When the begin
 * picker's visibility changes, the end date is recomputed from the begin date.
 */
using System;
using System.Windows.Forms;

namespace CKaikei
{
    public partial class DataPropertyDialog : Form
    {
        public DataPropertyDialog()
        {
            InitializeComponent();
        }

        private void DataPropertyDialog_Load(object sender, EventArgs e)
        {
            circleNameTextBox.Text = KaikeiData.CircleName;
            beginDatePicker.Value = KaikeiData.BeginDate;
            endDatePicker.Value = KaikeiData.EndDate;
        }

        private void DataPropertyDialog_KeyDown(object sender, KeyEventArgs e)
        {
            //Enter キーによる移動
            if (e.KeyCode == Keys.Return)
            {
                // Only a bare Shift counts as backward, so Ctrl+Shift+Enter still moves forward.
                bool shift = (e.Modifiers == Keys.Shift);
                // Moves forward or backward among tab stops, including nested controls, and wraps
                // at the ends.
                this.SelectNextControl(this.ActiveControl, !shift, true, true, true);
                e.Handled = true;
            }
        }

        private void beginDatePicker_VisibleChanged(object sender, EventArgs e)
        {
            //終了日付の変更
            endDatePicker.Value = beginDatePicker.Value.Date.AddYears(1).AddDays(-1);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            //団体名
            KaikeiData.CircleName = circleNameTextBox.Text;
            //事業年度
            KaikeiData.BeginDate = beginDatePicker.Value.Date;
            // Date drops the time part, so both period ends are stored as midnight.
            KaikeiData.EndDate = endDatePicker.Value.Date;
            //更新フラグを ON にする
            KaikeiData.Modified = true;
        }
    }
}
