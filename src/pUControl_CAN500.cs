/*
 * Shows and edits the network, device and access settings held in a PublicFunctionClass_CAN500
 * object. RefreshControl keeps the object it is given and copies its values into the controls.
 * GetControl copies the controls back into that same kept object and returns it, so both calls
 * share one instance. Both run their copy on the UI thread. Clicking a title shows or hides its
 * panel, and the two buttons raise events carrying the MAC text or the encryption index.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// The "公共" page: local network, device and access control (PublicFunctionClass_CAN500).
    /// RefreshControl and GetControl may be called from worker threads.
    /// </summary>
    public partial class pUControl_CAN500 : UserControl
    {
        public event SentSetMacStr_CAN500 SetMacStr;
        public event SentSetMacStr_CAN500 ReadSetControl;

        /// <summary>
        /// Starts as an empty instance so GetControl has an object to fill before any
        /// RefreshControl call. RefreshControl then replaces it with the caller's object.
        /// </summary>
        private PublicFunctionClass_CAN500 pFunction = new PublicFunctionClass_CAN500();

        public pUControl_CAN500()
        {
            InitializeComponent();
        }

        public void RefreshControl(PublicFunctionClass_CAN500 pf)
        {
            // Kept by reference, so a later GetControl writes into the caller's object.
            pFunction = pf;
            if (this.InvokeRequired)
            {
                // BeginInvoke does not wait, so RefreshControl can return before the controls show
                // the new values.
                this.BeginInvoke(new Action<PublicFunctionClass_CAN500>(LoadControlParameter), pf);
            }
            else
            {
                LoadControlParameter(pf);
            }
        }

        public PublicFunctionClass_CAN500 GetControl()
        {
            if (this.InvokeRequired)
            {
                // EndInvoke right after BeginInvoke blocks this thread until the UI thread has
                // finished the copy, so the returned object is already filled.
                var result = this.BeginInvoke(new Func<PublicFunctionClass_CAN500, PublicFunctionClass_CAN500>(BackWardCotrolToParameter), pFunction);
                return (PublicFunctionClass_CAN500)this.EndInvoke(result);
            }
            return BackWardCotrolToParameter(pFunction);
        }

        private void LoadControlParameter(PublicFunctionClass_CAN500 pf)
        {
            PnlTLocalNet.Visible = pf.PnlTLocalNet;
            PnlLocalNet.Visible = pf.PnlLocalNet;
            PnlTEquip.Visible = pf.PnlTEquip;
            PnlEquip.Visible = pf.PnlEquip;
            PnlTControl.Visible = pf.PnlTControl;
            PnlControl.Visible = pf.PnlControl;
            // A SelectedIndex outside -1 to item count minus one makes the ComboBox throw
            // ArgumentOutOfRangeException.
            CboDhcp.SelectedIndex = pf.CboDhcp;
            TxtLocalIp.Text = pf.TxtLocalIp;
            TxtMac.Text = pf.TxtMac;
            TxtDns.Text = pf.TxtDns;
            TxtGateway.Text = pf.TxtGateway;
            TxtSubNetMask.Text = pf.TxtSubNetMask;
            TxtRestTime.Text = pf.TxtRestTime;
            TxtDeviceid.Text = pf.TxtDeviceid;
            TxtVersion.Text = pf.TxtVersion;
            CboEncrypt.SelectedIndex = pf.CboEncrypt;
            TxtWebSecreat.Text = pf.TxtWebSecreat;
            TxtWebAccount.Text = pf.TxtWebAccount;
        }

        /// <summary>
        /// Fills pf in place and returns that same reference.
        /// </summary>
        private PublicFunctionClass_CAN500 BackWardCotrolToParameter(PublicFunctionClass_CAN500 pf)
        {
            // A hidden page reports every panel hidden, so the flags are only taken while shown.
            if (this.Visible)
            {
                pf.PnlTLocalNet = PnlTLocalNet.Visible;
                pf.PnlLocalNet = PnlLocalNet.Visible;
                pf.PnlTEquip = PnlTEquip.Visible;
                pf.PnlEquip = PnlEquip.Visible;
                pf.PnlTControl = PnlTControl.Visible;
                pf.PnlControl = PnlControl.Visible;
            }
            pf.CboDhcp = CboDhcp.SelectedIndex;
            pf.TxtLocalIp = TxtLocalIp.Text;
            pf.TxtMac = TxtMac.Text;
            pf.TxtDns = TxtDns.Text;
            pf.TxtGateway = TxtGateway.Text;
            pf.TxtSubNetMask = TxtSubNetMask.Text;
            pf.TxtRestTime = TxtRestTime.Text;
            pf.TxtDeviceid = TxtDeviceid.Text;
            pf.TxtVersion = TxtVersion.Text;
            pf.CboEncrypt = CboEncrypt.SelectedIndex;
            pf.TxtWebSecreat = TxtWebSecreat.Text;
            pf.TxtWebAccount = TxtWebAccount.Text;
            return pf;
        }

        // A title opens or closes the panel below it.
        private void LblTitle_Click(object sender, EventArgs e)
        {
            Control title = ((Control)sender).Parent;
            // The panel is taken as the control right after the title's parent in flpPublic. For
            // example, a parent at index 2 toggles index 3.
            Control body = flpPublic.Controls[flpPublic.Controls.GetChildIndex(title) + 1];
            body.Visible = !body.Visible;
        }

        private void BtnSetMac_Click(object sender, EventArgs e)
        {
            if (SetMacStr != null)
            {
                SetMacStr(TxtMac.Text);
            }
        }

        private void BtnSetControl_Click(object sender, EventArgs e)
        {
            if (ReadSetControl != null)
            {
                // Sends the index as text. The second entry gives "1", and no selection gives
                // "-1".
                ReadSetControl(CboEncrypt.SelectedIndex.ToString());
            }
        }
    }
}
