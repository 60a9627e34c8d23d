/*
 * Holds one set of settings as public fields, each given a starting value by the constructor. The
 * fields are paired booleans, text values kept as strings (numbers included), integer choice
 * codes, an SSL flag and certificate texts. Nothing here reads, checks or limits them, so callers
 * set and read the fields directly.
 */
namespace TALVEBEX._894D
{
    public class uc894C_S4BasicClass
    {
        /// <summary>
        /// Every Lbl and Pnl flag starts true. The Cbo codes start at 0, except CboATReadyReport
        /// (1), CboConnectReport (3) and CboRCmdCloudEn (2).
        /// </summary>
        public uc894C_S4BasicClass()
        {
            this.LblProductInfo = true;
            this.PnlProductInfo = true;
            this.LblNetAlive = true;
            this.PnlNetAlive = true;
            this.LblApn = true;
            this.PnlApn = true;
            this.LblMessage = true;
            this.PnlMessage = true;
            this.LblOther = true;
            this.PnlOther = true;
            this.LblCart = true;
            this.PnlCart = true;
            // The device id starts as the literal text $(IMEI), not an empty string.
            this.TxtDeviceId = "$(IMEI)";
            this.TxtVersion = "";
            // Timing values are stored as digit strings, so a caller must parse them before doing
            // any arithmetic; a non-numeric value is not rejected here.
            this.TxtRelinkTime = "5";
            this.TxtDsctime = "180";
            this.TxtPortTime = "65535";
            this.TxtAckTime = "65535";
            this.TxtRestTime = "604800";
            this.TxtApnPoint = "";
            this.TxtApnAccount = "";
            this.TxtApnPwd = "";
            this.CboApnEncryptMOde = 0;
            this.CboCacheSaveMode = 0;
            this.CboChannelProcotol = 0;
            this.CboATReadyReport = 1;
            this.CboConnectReport = 3;
            this.CboRCmdCloudEn = 2;
            this.HaveSSL = false;
            this.CboCertificateChannel = 0;
            this.TxtCaCrt = "";
            this.TxtClientCrt = "";
            this.TxtClientKeyCrt = "";
            this.TxtClientPwd = "";
        }

        public bool LblProductInfo;
        public bool PnlProductInfo;
        public bool LblNetAlive;
        public bool PnlNetAlive;
        public bool LblApn;
        public bool PnlApn;
        public bool LblMessage;
        public bool PnlMessage;
        public bool LblOther;
        public bool PnlOther;
        public bool LblCart;
        public bool PnlCart;
        public string TxtDeviceId;
        public string TxtVersion;
        public string TxtRelinkTime;
        public string TxtDsctime;
        public string TxtPortTime;
        public string TxtAckTime;
        public string TxtRestTime;
        /// <summary>
        /// TxtIMEI, TxtICCID, TxtIMSI and TxtCSQ are never set by the constructor, so they stay
        /// null until assigned, and readers must handle null.
        /// </summary>
        public string TxtIMEI;
        public string TxtICCID;
        public string TxtIMSI;
        public string TxtCSQ;
        public string TxtApnPoint;
        public string TxtApnAccount;
        public string TxtApnPwd;
        public int CboApnEncryptMOde;
        public int CboCacheSaveMode;
        public int CboChannelProcotol;
        public int CboATReadyReport;
        public int CboConnectReport;
        public int CboRCmdCloudEn;
        /// <summary>
        /// HaveSSL starts false, and the certificate texts below default to empty strings.
        /// </summary>
        public bool HaveSSL;
        public int CboCertificateChannel;
        public string TxtCaCrt;
        public string TxtClientCrt;
        public string TxtClientKeyCrt;
        public string TxtClientPwd;
    }
}
