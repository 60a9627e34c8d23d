/*
 * Binds one CanPortParameterClass_CAN500 object to the page's controls in both directions.
 * RefreshControl stores the object and copies its fields into the controls. GetControl writes the
 * controls back into that same stored object and returns it. Both calls move onto the UI thread
 * when needed: RefreshControl posts the copy and returns at once, while GetControl waits until its
 * copy finishes.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// One CAN port page (CanPortParameterClass_CAN500): CAN mode, packing and mask, then the
    /// socket, heartbeat, registration and timeouts of its network channel. The window reuses it
    /// for both ports; RefreshControl and GetControl may be called from worker threads.
    /// </summary>
    public partial class CanPortControlClass : UserControl
    {
        /// <summary>
        /// Holds the object last passed to RefreshControl. GetControl fills and returns this same
        /// instance, so the caller's object is updated in place; before any refresh it is a fresh
        /// default instance.
        /// </summary>
        private CanPortParameterClass_CAN500 canParameter = new CanPortParameterClass_CAN500();

        public CanPortControlClass()
        {
            InitializeComponent();
        }

        public void RefreshControl(CanPortParameterClass_CAN500 cParameter)
        {
            // Assigned before the load is queued, so a later GetControl targets this object; its
            // own posted call runs after the queued load and reads the loaded values.
            canParameter = cParameter;
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so the controls may still show old values when this
                // method returns.
                this.BeginInvoke(new Action<CanPortParameterClass_CAN500>(LoadControlParameter), cParameter);
            }
            else
            {
                LoadControlParameter(cParameter);
            }
        }

        public CanPortParameterClass_CAN500 GetControl()
        {
            if (this.InvokeRequired)
            {
                var result = this.BeginInvoke(new Func<CanPortParameterClass_CAN500, CanPortParameterClass_CAN500>(BackWardCotrolToParameter), canParameter);
                // EndInvoke blocks until the UI thread has finished the copy, and any exception
                // thrown inside it is rethrown here.
                return (CanPortParameterClass_CAN500)this.EndInvoke(result);
            }
            return BackWardCotrolToParameter(canParameter);
        }

        private void LoadControlParameter(CanPortParameterClass_CAN500 c)
        {
            // A stored index outside an item range, e.g. CanMode 3 against three items, makes the
            // SelectedIndex setter throw ArgumentOutOfRangeException; -1 clears the selection.
            CboCanMode.SelectedIndex = c.CanMode;
            TxtCanBaud.Text = c.CanBaud;
            CboCanBack.SelectedIndex = c.CanBack;
            TxtCanPacketLen.Text = c.CanPacketLen;
            TxtCanPacketTime.Text = c.CanPacketTime;
            TxtCanMask.Text = c.CanMask;
            PnlWorkMode.Enabled = c.PnlWorkModeEnable;
            // 255 (closed) is the last item.
            CboWorkMode.SelectedIndex = c.CboWorkMode == 255 ? CboWorkMode.Items.Count - 1 : c.CboWorkMode;
            TxtLocalPort.Text = c.TxtLocalPort;
            TxtTargetPort.Text = c.TxtTargetPort;
            TxtTargetIp.Text = c.TxtTargetIp;
            TxtAnalyseIp.Text = c.TxtAnalyseIp;
            CboHeartEn.SelectedIndex = c.CboHeartEn;
            TxtHeartData.Text = c.TxtHeartData;
            ChkHeartHex.Checked = c.ChkHeartHex;
            TxtHeartTime.Text = c.TxtHeartTime;
            CboFrameFormat.SelectedIndex = c.frameFormat;
            CboFrameType.SelectedIndex = c.frameType;
            TxtFrameId.Text = c.frameId;
            CboRegisMode.SelectedIndex = c.CboRegisMode;
            CboRegisInfo.SelectedIndex = c.CboRegisInfo;
            TxtRegisData.Text = c.TxtRegisData;
            ChekRegisHex.Checked = c.ChekRegisHex;
            TxtDscTime.Text = c.TxtDscTime;
            TxtAckTime.Text = c.TxtAckTime;
            TxtPortTime.Text = c.TxtPortTime;
        }

        private CanPortParameterClass_CAN500 BackWardCotrolToParameter(CanPortParameterClass_CAN500 c)
        {
            c.CanMode = CboCanMode.SelectedIndex;
            c.CanBaud = TxtCanBaud.Text;
            c.CanBack = CboCanBack.SelectedIndex;
            c.CanPacketLen = TxtCanPacketLen.Text;
            c.CanPacketTime = TxtCanPacketTime.Text;
            c.CanMask = TxtCanMask.Text;
            c.PnlWorkModeEnable = PnlWorkMode.Enabled;
            // Reverses the load mapping: index 10, the last of 11 items, is stored as 255, index 2
            // stays 2, and no selection stays -1.
            c.CboWorkMode = CboWorkMode.SelectedIndex == CboWorkMode.Items.Count - 1 ? 255 : CboWorkMode.SelectedIndex;
            c.TxtLocalPort = TxtLocalPort.Text;
            c.TxtTargetPort = TxtTargetPort.Text;
            c.TxtTargetIp = TxtTargetIp.Text;
            c.TxtAnalyseIp = TxtAnalyseIp.Text;
            c.CboHeartEn = CboHeartEn.SelectedIndex;
            c.TxtHeartData = TxtHeartData.Text;
            c.ChkHeartHex = ChkHeartHex.Checked;
            c.TxtHeartTime = TxtHeartTime.Text;
            c.frameFormat = CboFrameFormat.SelectedIndex;
            c.frameType = CboFrameType.SelectedIndex;
            c.frameId = TxtFrameId.Text;
            c.CboRegisMode = CboRegisMode.SelectedIndex;
            c.CboRegisInfo = CboRegisInfo.SelectedIndex;
            c.TxtRegisData = TxtRegisData.Text;
            c.ChekRegisHex = ChekRegisHex.Checked;
            c.TxtDscTime = TxtDscTime.Text;
            c.TxtAckTime = TxtAckTime.Text;
            c.TxtPortTime = TxtPortTime.Text;
            return c;
        }
    }
}
