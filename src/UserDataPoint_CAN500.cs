/*
 * Moves one data point between a UDataPointClass and this row's boxes. RefreshControl copies a
 * record in, and GetControlInfo builds a fresh record from the current box values. The loading
 * flag, set only during RefreshControl, keeps programmatic changes from raising DataPointTouch.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// One data point row of the serial channel page (UDataPointClass). A change of its enable
    /// box or data source raises DataPointTouch, on which the page refreshes.
    /// </summary>
    public partial class UserDataPoint_CAN500 : UserControl
    {
        public event DataPointTouch DataPointTouch;

        /// <summary>
        /// Point number from the last RefreshControl, or 1 before any. No box edits it, so
        /// GetControlInfo copies it back unchanged.
        /// </summary>
        private int num = 1;
        /// <summary>
        /// True only while RefreshControl fills the boxes.
        /// </summary>
        private bool loading = false;

        public UserDataPoint_CAN500()
        {
            InitializeComponent();
        }

        public void RefreshControl(UDataPointClass dp)
        {
            loading = true;
            num = dp.num;
            lblChkEnable.Text = "数据点" + dp.num.ToString();
            ChkEnable.Checked = dp.enable;
            TxtKey.Text = dp.keyStr;
            // Each index must be -1 or within that combo's item count, or the ComboBox throws.
            CboFrom.SelectedIndex = dp.dFrom;
            TxtInStr.Text = dp.inStr;
            TxtSAddr.Text = dp.sAddr;
            CboFNum.SelectedIndex = dp.fNum;
            TxtRAddr.Text = dp.rAddr;
            CboFormat.SelectedIndex = dp.dFormat;
            CboOrder.SelectedIndex = dp.dOrder;
            CboMul.SelectedIndex = dp.dMul;
            TxtUnit.Text = dp.dUnit;
            CboType.SelectedIndex = dp.dType;
            TxtDelay.Text = dp.dDelay;
            loading = false;
        }

        public UDataPointClass GetControlInfo()
        {
            UDataPointClass dp = new UDataPointClass();
            dp.num = num;
            dp.enable = ChkEnable.Checked;
            dp.keyStr = TxtKey.Text;
            // Stores -1 for any combo with nothing selected.
            dp.dFrom = CboFrom.SelectedIndex;
            dp.inStr = TxtInStr.Text;
            dp.sAddr = TxtSAddr.Text;
            dp.fNum = CboFNum.SelectedIndex;
            dp.rAddr = TxtRAddr.Text;
            dp.dFormat = CboFormat.SelectedIndex;
            dp.dOrder = CboOrder.SelectedIndex;
            dp.dMul = CboMul.SelectedIndex;
            dp.dUnit = TxtUnit.Text;
            dp.dType = CboType.SelectedIndex;
            dp.dDelay = TxtDelay.Text;
            return dp;
        }

        private void ChkEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Skips changes made by RefreshControl, so only user edits notify the page.
            if (!loading && DataPointTouch != null)
                DataPointTouch();
        }

        private void CboFrom_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!loading && DataPointTouch != null)
                DataPointTouch();
        }
    }
}
