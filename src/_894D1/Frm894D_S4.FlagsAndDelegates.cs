/*
 * Holds the form's shared static flags and its delegate types, and defines a settings class whose
 * public fields get default values in its constructor. The flags are static, so every instance of
 * the form reads and writes the same values. The delegate types declare signatures only, and the
 * settings class has no logic beyond its constructor.
 */
using System;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using System.Data.OleDb;
using System.Security.Cryptography;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Net.Sockets;
using System.Web.Script.Serialization;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        #region 属性
        /// <summary>
        /// All these flags start false except mustHaveDataTime. Being static, they keep their
        /// values for the whole process, not per form.
        /// </summary>
        private static bool closing = false;
        public static bool isThreadAlive = false;
        /// <summary>
        /// Starts at 1500. Because it is static, a change made by one form instance is seen by
        /// every other instance.
        /// </summary>
        private static int mustHaveDataTime = 1500;	//必要时间
        private static bool isHexDisplay = false;	//是否16进制数据显示
        private static bool needDataSource = false;
        private static bool needHexSend = false; // 16进制串口发送
        private static bool needCrc16Check = false; // 16进制串口接收的CRC16校验
        private static bool waitReturn = false;	//是否接收模块返回数据
        #endregion

        #region 委托
        // newValue: new value of the property 
        public delegate void BoolValueChangedHandler(bool newValue);
        // printInformationEvent
        public delegate void PrintInfodelegate(string str);
        /// <summary>
        /// 代理：照着方法来定义
        /// 含有两个参数
        /// </summary>
        /// <param name="color">Data的颜色</param>
        private delegate void ChangeRichTextBoxText(string Data, Color color);
        /// <summary>
        /// 读取TextBox中的数据
        /// </summary>
        private delegate string DelegateReadTextBoxText(TextBox Name);
        #endregion
    }

    /// <summary>
    /// A plain data holder with public fields and no validation. Any value can be assigned after
    /// construction, and only the constructor supplies defaults.
    /// </summary>
    public class uc894D_S4BasicClass
    {
        /// <summary>
        /// The Lbl and Pnl booleans come in matching pairs, and the constructor sets all twelve to
        /// true.
        /// </summary>
        public Boolean LblProductInfo;
        public Boolean PnlProductInfo;
        public Boolean LblNetAlive;
        public Boolean PnlNetAlive;
        public Boolean LblApn;
        public Boolean PnlApn;
        public Boolean LblMessage;
        public Boolean PnlMessage;
        public Boolean LblOther;
        public Boolean PnlOther;
        public Boolean LblCart;
        public Boolean PnlCart;
        /// <summary>
        /// The numeric-looking settings are kept as strings, so code that uses them must parse the
        /// text itself.
        /// </summary>
        public String TxtDeviceId;
        public String TxtVersion;
        public String TxtRelinkTime;
        public String TxtDsctime;
        public String TxtPortTime;
        public String TxtAckTime;
        public String TxtRestTime;
        /// <summary>
        /// The constructor never sets TxtIMEI, TxtICCID, TxtIMSI or TxtCSQ. They stay null, unlike
        /// the other strings, which start empty or with set text.
        /// </summary>
        public String TxtIMEI;
        public String TxtICCID;
        public String TxtIMSI;
        public String TxtCSQ;
        public String TxtApnPoint;
        public String TxtApnAccount;
        public String TxtApnPwd;
        /// <summary>
        /// Most of the Int32 fields default to 0. The exceptions are CboATReadyReport (1),
        /// CboConnectReport (3) and CboRCmdCloudEn (1).
        /// </summary>
        public Int32 CboApnEncryptMOde;
        public String TxtPhoneNumber;
        public Int32 CboMessageMode;
        public Int32 CboCacheSaveMode;
        public Int32 CboChannelProcotol;
        public Int32 CboATReadyReport;
        public Int32 CboConnectReport;
        public Int32 CboRCmdCloudEn;
        public Boolean HaveSSL;
        public Int32 CboCertificateChannel;
        public String TxtCaCrt;
        public String TxtClientCrt;
        public String TxtClientKeyCrt;
        public String TxtClientPwd;
        public uc894D_S4BasicClass()
        {
            LblProductInfo = true;
            PnlProductInfo = true;
            LblNetAlive = true;
            PnlNetAlive = true;
            LblApn = true;
            PnlApn = true;
            LblMessage = true;
            PnlMessage = true;
            LblOther = true;
            PnlOther = true;
            LblCart = true;
            PnlCart = true;
            // The text "$(IMEI)" is stored literally, and nothing in this class replaces it.
            TxtDeviceId = "$(IMEI)";
            TxtVersion = "";
            TxtRelinkTime = "5";
            TxtDsctime = "180";
            TxtPortTime = "65535";
            TxtAckTime = "65535";
            TxtRestTime = "604800";
            TxtApnPoint = "";
            TxtApnAccount = "";
            TxtApnPwd = "";
            CboApnEncryptMOde = 0;
            TxtPhoneNumber = "";
            CboMessageMode = 0;
            CboCacheSaveMode = 0;
            CboChannelProcotol = 0;
            CboATReadyReport = 1;
            CboConnectReport = 3;
            CboRCmdCloudEn = 1;
            // SSL starts off and all certificate strings start empty, so a new instance carries no
            // certificate data.
            HaveSSL = false;
            CboCertificateChannel = 0;
            TxtCaCrt = "";
            TxtClientCrt = "";
            TxtClientKeyCrt = "";
            TxtClientPwd = "";
        }
    }
}
