/*
 * Moves basic device parameters between the page's text boxes, combo boxes and SSL check box and a
 * uc894C_S4BasicClass object, in both directions. GetControl reads the current UI into a new
 * object, and RefreshControl writes an object back into the UI and sets which sections are shown.
 * The query buttons do no work themselves: each raises a parameterless event, and the hosting
 * window handles it. That handler can then call RefreshControl to show the result.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    /// <summary>
    /// 基本参数页：显示和编辑 uc894C_S4BasicClass 的每个字段，各查询按钮触发窗口的查询事件
    /// </summary>
    public partial class uc894C_S4Basic : UserControl
    {
        /// <summary>
        /// Handlers come from the host. If none are attached, a button click does nothing, because
        /// the click handlers below use ?.Invoke.
        /// </summary>
        public event Specialdelegate_void Frm894AskVersion;
        public event Specialdelegate_void Frm894GetDeviceID;
        public event Specialdelegate_void Frm894GetIMEI;
        public event Specialdelegate_void Frm894GetICCID;
        public event Specialdelegate_void Frm894GetIMSI;
        public event Specialdelegate_void Frm894GetCSQ;

        public uc894C_S4Basic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Text fields are copied as entered, with no parsing or validation. Combo boxes are stored
        /// by SelectedIndex, so an empty selection is stored as -1. HaveSSL stores the check box
        /// state.
        /// </summary>
        public uc894C_S4BasicClass GetControl()
        {
            uc894C_S4BasicClass o = new uc894C_S4BasicClass();
            o.TxtDeviceId = TxtDeviceId.Text;
            o.TxtVersion = TxtVersion.Text;
            o.TxtIMEI = TxtIMEI.Text;
            o.TxtICCID = TxtICCID.Text;
            o.TxtIMSI = TxtIMSI.Text;
            o.TxtCSQ = TxtCSQ.Text;
            o.TxtRelinkTime = TxtRelinkTime.Text;
            o.TxtDsctime = TxtDsctime.Text;
            o.TxtPortTime = TxtPortTime.Text;
            o.TxtAckTime = TxtAckTime.Text;
            o.TxtRestTime = TxtRestTime.Text;
            o.TxtApnPoint = TxtApnPoint.Text;
            o.TxtApnAccount = TxtApnAccount.Text;
            o.TxtApnPwd = TxtApnPwd.Text;
            o.CboApnEncryptMOde = CboApnEncryptMOde.SelectedIndex;
            o.CboCacheSaveMode = CboCacheSaveMode.SelectedIndex;
            o.CboChannelProcotol = CboChannelProcotol.SelectedIndex;
            o.CboATReadyReport = CboATReadyReport.SelectedIndex;
            o.CboConnectReport = CboConnectReport.SelectedIndex;
            o.CboRCmdCloudEn = CboRCmdCloudEn.SelectedIndex;
            o.HaveSSL = HaveSSL.Checked;
            o.CboCertificateChannel = CboCertificateChannel.SelectedIndex;
            o.TxtCaCrt = TxtCaCrt.Text;
            o.TxtClientCrt = TxtClientCrt.Text;
            o.TxtClientKeyCrt = TxtClientKeyCrt.Text;
            o.TxtClientPwd = TxtClientPwd.Text;
            return o;
        }

        /// <summary>
        /// o must not be null. Each header label and its panel get their own flag, and the header
        /// is placed directly above its panel in the layout.
        /// </summary>
        public void RefreshControl(uc894C_S4BasicClass o)
        {
            LblProductInfo.Visible = o.LblProductInfo;
            PnlProductInfo.Visible = o.PnlProductInfo;
            LblNetAlive.Visible = o.LblNetAlive;
            PnlNetAlive.Visible = o.PnlNetAlive;
            LblApn.Visible = o.LblApn;
            PnlApn.Visible = o.PnlApn;
            //短信透传只有894D_S4有
            LblMessage.Visible = false;
            // No field of o controls this section, so it stays hidden whatever the object holds.
            PnlMessage.Visible = false;
            LblOther.Visible = o.LblOther;
            PnlOther.Visible = o.PnlOther;
            LblCart.Visible = o.LblCart;
            PnlCart.Visible = o.PnlCart;
            TxtDeviceId.Text = o.TxtDeviceId;
            TxtVersion.Text = o.TxtVersion;
            TxtIMEI.Text = o.TxtIMEI;
            TxtICCID.Text = o.TxtICCID;
            TxtIMSI.Text = o.TxtIMSI;
            TxtCSQ.Text = o.TxtCSQ;
            TxtRelinkTime.Text = o.TxtRelinkTime;
            TxtDsctime.Text = o.TxtDsctime;
            TxtPortTime.Text = o.TxtPortTime;
            TxtAckTime.Text = o.TxtAckTime;
            TxtRestTime.Text = o.TxtRestTime;
            TxtApnPoint.Text = o.TxtApnPoint;
            TxtApnAccount.Text = o.TxtApnAccount;
            TxtApnPwd.Text = o.TxtApnPwd;
            // Combo indexes go through SetIndex instead of direct assignment. An index saved for a
            // longer item list then clears the selection instead of throwing.
            SetIndex(CboApnEncryptMOde, o.CboApnEncryptMOde);
            SetIndex(CboCacheSaveMode, o.CboCacheSaveMode);
            SetIndex(CboChannelProcotol, o.CboChannelProcotol);
            SetIndex(CboATReadyReport, o.CboATReadyReport);
            SetIndex(CboConnectReport, o.CboConnectReport);
            SetIndex(CboRCmdCloudEn, o.CboRCmdCloudEn);
            HaveSSL.Checked = o.HaveSSL;
            SetIndex(CboCertificateChannel, o.CboCertificateChannel);
            TxtCaCrt.Text = o.TxtCaCrt;
            TxtClientCrt.Text = o.TxtClientCrt;
            TxtClientKeyCrt.Text = o.TxtClientKeyCrt;
            TxtClientPwd.Text = o.TxtClientPwd;
        }

        /// <summary>
        /// Any index at or above Items.Count becomes -1, which leaves the box with no selection.
        /// For example, 5 on a two-item box gives -1, and 1 selects the second item.
        /// </summary>
        protected static void SetIndex(ComboBox cbo, int index)
        {
            cbo.SelectedIndex = index < cbo.Items.Count ? index : -1;
        }

        /// <summary>
        /// Each query button raises exactly one event. The version button raises Frm894AskVersion,
        /// and the other buttons raise the event that matches their name.
        /// </summary>
        private void BtnDeviceId_Click(object sender, EventArgs e)
        {
            Frm894GetDeviceID?.Invoke();
        }

        private void BtnVersion_Click(object sender, EventArgs e)
        {
            Frm894AskVersion?.Invoke();
        }

        private void BtnIMEI_Click(object sender, EventArgs e)
        {
            Frm894GetIMEI?.Invoke();
        }

        private void BtnICCID_Click(object sender, EventArgs e)
        {
            Frm894GetICCID?.Invoke();
        }

        private void BtnIMSI_Click(object sender, EventArgs e)
        {
            Frm894GetIMSI?.Invoke();
        }

        private void BtnCSQ_Click(object sender, EventArgs e)
        {
            Frm894GetCSQ?.Invoke();
        }
    }
}
