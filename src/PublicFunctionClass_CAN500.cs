/*
 * Stores the values of a settings form in one object: flags for six panels, network settings,
 * device identity and web access options, each given a default in the constructor. Addresses,
 * reset time and credentials are kept as strings, and the two selector fields hold integer indices
 * rather than text.
 */
using System;


namespace TALVEBEX
{
    public class PublicFunctionClass_CAN500
    {
        #region Local Net相关
        public bool PnlTLocalNet;
        public bool PnlLocalNet;

        public int CboDhcp;//0-disable 1-enable
        public string TxtLocalIp;
        public string TxtMac;
        public string TxtDns;
        public string TxtGateway;
        public string TxtSubNetMask;
        public string TxtRestTime;

        #endregion

        #region 设备 相关
        public bool PnlTEquip;
        public bool PnlEquip;

        public string TxtDeviceid;
        public string TxtVersion;
        #endregion

        #region 控制设置 相关
        public bool PnlTControl;
        public bool PnlControl;


        /// <summary>
        /// Selector index like CboDhcp; it starts at 0 and nothing here maps its values to
        /// meanings.
        /// </summary>
        public int CboEncrypt;

        public string TxtWebSecreat;
        public string TxtWebAccount;
        #endregion

        /// <summary>
        /// Every panel flag starts true and every text field gets a non-empty default, so a form
        /// can be filled from a fresh object without null checks.
        /// </summary>
        public PublicFunctionClass_CAN500()
        {
            this.PnlTLocalNet = true;
            this.PnlLocalNet = true;
            this.PnlTEquip = true;
            this.PnlEquip = true;
            this.PnlTControl = true;
            this.PnlControl = true;

            this.CboDhcp = 0;
            this.TxtLocalIp = "192.168.0.80";
            this.TxtMac = "00-01-02-03-04-05";
            this.TxtDns = "144.144.144.144";
            this.TxtGateway = "192.168.0.1";
            this.TxtSubNetMask = "255.255.255.0";
            this.TxtRestTime = "65535";

            this.TxtDeviceid = "DEVICEID";
            this.TxtVersion = "Version";

            this.CboEncrypt = 0;
            this.TxtWebSecreat = "12345678";
            this.TxtWebAccount = "admin";
        }
    }
}
