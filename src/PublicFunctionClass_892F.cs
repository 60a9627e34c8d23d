/*
 * Defines plain data objects holding default settings for the 892F configuration form, and
 * declares delegate types on the LTE892F form. ModbusCacheClass_892F stores one Modbus entry with
 * an enabled flag, an address, a function number, a start and a length, each given a default by
 * its constructor. PublicFunctionClass_892F keeps show/hide flags for labels and panels alongside
 * device, serial, APN, phone, GPS, certificate and status values. Most of these values are strings
 * or integers. The partial LTE892F part adds only delegate types whose parameters pair a control
 * with a value.
 */
using System;
using System.Windows.Forms;
using System.Net.Sockets;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Resources;
using System.Drawing;


using System.Windows.Forms.DataVisualization.Charting;
using System.Web;
using System.Web.Script.Serialization;

using static TALVEBEX.LTE892F;

namespace TALVEBEX
{
    /// <summary>
    /// A new instance describes a disabled entry: sequence "1", address "1", function 1, start "0"
    /// and length "10".
    /// </summary>
    public class ModbusCacheClass_892F
    {
        public string sequence { get; set; }
        public bool enabled { get; set; }
        public string addr { get; set; }
        public int funNum { get; set; }
        /// <summary>
        /// Start and length are kept as text, like sequence and address, so any arithmetic on them
        /// needs a parse that can fail on non-numeric input.
        /// </summary>
        public string start { get; set; }
        public string len { get; set; }

        public ModbusCacheClass_892F()
        {
            sequence = "1";
            enabled = false;
            addr = "1";
            funNum = 1;
            start = "0";
            len = "10";
        }
    }


    /// <summary>
    /// Initial view state for the form. All nine label flags start true, but only the first three
    /// panel flags do, so the remaining panels start hidden.
    /// </summary>
    public class PublicFunctionClass_892F
    {
        public bool DeviceLable = true;
        public bool SerialportLable = true;
        public bool OtherInformationLabel = true;
        public bool APNLable = true;
        public bool MessageLabel = true;
        public bool OtherParmeterLable = true;
        public bool GPSParmeterLabel = true;
        public bool SerialPort2Label = true;
        public bool Certificatelabel = true;

        public bool DevicePatmeterPanle = true;
        public bool SerialportPannel = true;
        public bool OtherInformationPannel = true;
        /// <summary>
        /// These six panel flags have no initializer and are not set in the constructor, so they
        /// stay false.
        /// </summary>
        public bool APNPannel;
        public bool MessagePannel;
        public bool OtherParmeterPanel;
        public bool GPSParmeterPanel;
        public bool SerialPort2Panel;
        public bool CertificatePanel;

        public string DeviceID = "DEVICE-ID";
//通用1
        public string Version;
        public string packetTime = "0";
        public string packetLen = "1024";
        public string RelinkTime = "30";
        public string textBox_Dsctime = "120";
//串口1
        public int comboBox_baud = 5;
        public int comboBox_data_len = 1;
        public int comboBox_stop_bit = 0;
        public int comboBox_parity = 0;
//通用2
        public string PortTime = "65535";
        public string AckTime = "65535";
//通用3
        public int APNEncryptionMode = 0;
        /// <summary>
        /// The APN point, account and password are never given defaults and start as null, so
        /// readers must allow for null rather than an empty string.
        /// </summary>
        public string APNpoint;
        public string APNaccount;
        public string APNPassword;
//通用4
        public string PhoneNumber = "10086";
        public int MessageTransprant = 0;
//通用5
        public int CacheSaveMode = 0;
        public int ChannelProcotol = 0;
        public int ATReadyReport = 1;
        public int ConnectReport = 0;
        public string RestarTime = "0";
//串口2
        public int SerialPort2WorkMode = 0;
        public int SerialPort2BaudRate = 5;
        public int SerialProt2DataLen = 1;
        public int SerialPort2Stopbit = 0;
        public int SerialPort2Parity = 0;
//其他
        public int CboRCmdCloudEn = 1;
        public  int AcrtCombox = 0;
        public string CacrtTextbox = "";
        public string CertTextbox = "";
        public string KeyTextbox = "";
        public string PasswordTextbox = "";
        public bool GPS0 = false;
        public bool GPS1;
        public bool GPS2;
        public bool GPS3;
        public bool GPS4;
        public bool GPS5;
        public string GPS6 = "600";
        public string GPS7 = "600";
        public int GPS8 = 0;
    
        public string TxtIMEI = "";
        public string TxtICCID = "";
        public string TxtIMSI = "";
        public string TxtCSQ = "";

        public bool PollStrFormat;
        public bool Keepdialog1;
        public bool KeepwillEn1;
        public bool checkBox5;
        public bool RKWill1;
        public bool RKeepLog1;
        public bool registformat1;
        public bool heartformat1;
        public bool checkBox1;
        public bool checkBox3;
        public bool TCPHex1;
        public bool TCPModbus1;

        /// <summary>
        /// Field initializers run before this body, so every value assigned here overwrites its
        /// initializer. Changing a default therefore needs both places edited, or the constructor's
        /// value wins.
        /// </summary>
        public PublicFunctionClass_892F()
        {
            this.DeviceLable = true;
            this.SerialportLable = true;
            this.OtherInformationLabel = true;
            this.APNLable = true;
            this.MessageLabel = true;
            this.OtherParmeterLable = true;
            this.GPSParmeterLabel = true;
            this.SerialPort2Label = true;
            this.Certificatelabel = true;

            this.DeviceID = "DEVICE-ID";
            this.comboBox_baud = 5;
            this.comboBox_data_len = 1;
            this.comboBox_stop_bit = 0;
            this.comboBox_parity = 0;

            this.packetTime = "0";
            this.packetLen = "1024";
            this.RelinkTime = "30";
            this.textBox_Dsctime = "120";

            this.PortTime = "65535";
            this.AckTime = "65535";

            this.APNEncryptionMode = 0;
            this.PhoneNumber = "10086";
            this.MessageTransprant = 0;

            this. CacheSaveMode = 0;
            this.ChannelProcotol = 0;
            this.ATReadyReport = 1;
            this.ConnectReport = 0;
            this.RestarTime = "0";

            
            this.SerialPort2WorkMode = 0;
            this.SerialPort2BaudRate = 5;
            this.SerialProt2DataLen = 1;
            this.SerialPort2Stopbit = 0;
            this.SerialPort2Parity = 0;

            this.CboRCmdCloudEn = 1;
            this.AcrtCombox = 0;
            this.CacrtTextbox = "";
            this.CertTextbox = "";
            this.KeyTextbox = "";
            this.PasswordTextbox = "";
            this.GPS0 = false;
            this.GPS6 = "600";
            this.GPS7 = "600";
            this.GPS8 = 0;

            // Only these three panel flags are set. APNPannel and the panels after it keep their
            // false default.
            DevicePatmeterPanle = true;
            SerialportPannel = true;
            OtherInformationPannel = true;

            // The status strings are reset to empty rather than null, so they can be shown or
            // compared without a null check.
            TxtIMEI = "";
            TxtICCID = "";
            TxtIMSI = "";
            TxtCSQ = "";
        }
    }


    public partial class LTE892F : Form
    {
        /// <summary>
        /// Each private delegate takes a control, plus a value to apply or nothing when it reads
        /// one back. The two read delegates return the check state or the text.
        /// </summary>
        private delegate void DelegateChangeLabelEnabled(Label Name, bool Enabled);
        private delegate void DelegateChangePanelVisiable(Panel Name, bool State);
        private delegate void DelegateInt(int selected);
        private delegate void DelegateLoadButtonImage(Button name, Bitmap imageName);
        private delegate void DelegateLoadLabelImage(Label name, Bitmap imageName);
        private delegate bool DelegateReadCheckBoxChecked(CheckBox Name);
        private delegate string DelegateReadTextBoxText(TextBox Name);
        private delegate void DelegateChangeButtonEnabled(Button Name, bool Enabled);
        private delegate void ChangeRichTextBoxText(RichTextBox Name, string Data, Color color);
        private delegate void ChangeComboBoxEnabled(ComboBox Name, bool State);

        /// <summary>
        /// Unlike the private types above, these two are public and carry no control argument: one
        /// takes a string and the other takes nothing.
        /// </summary>
        public delegate void PrintInfodelegate(string str);
        public delegate void SpecialDelegate();

    }

}
