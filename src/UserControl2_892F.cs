/*
 * Shows a set of public parameters on one page and reads them back. RefreshControl pushes every
 * value and visibility flag of a PublicFunctionClass_892F into the controls and keeps that object.
 * GetControl builds a new object from the controls' current text, selections and check states.
 * Label_Click collapses or expands a group by flipping a flag on the kept object. Because that
 * kept object is shared by all three, panel open/closed changes made by clicks since the last
 * RefreshControl are what GetControl reports. The Get buttons do no work themselves; each only
 * raises its parameterless event for whoever subscribed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// 公共参数页：显示并编辑公共参数（PublicFunctionClass_892F），其“获取”按钮引发 Frm363Get* 事件
    /// </summary>
    public partial class UserControl2_892F : UserControl
    {
        /// <summary>
        /// Each Get event is raised with no arguments by the matching button's Click handler
        /// further down; the page itself does nothing with whatever a subscriber does.
        /// </summary>
        public event Specialdelegate_void Frm363GetVersion;
        public event Specialdelegate_void Frm363GetDeviceID;
        public event Specialdelegate_void Frm363GetIMEI;
        public event Specialdelegate_void Frm363GetICCID;
        public event Specialdelegate_void Frm363GetIMSI;
        public event Specialdelegate_void Frm363GetCSQ;

        /// <summary>
        /// Holds the last object passed to RefreshControl; before any such call it is a default
        /// instance, so GetControl and Label_Click still work without a prior refresh.
        /// </summary>
        private PublicFunctionClass_892F pFunction = new PublicFunctionClass_892F();

        public UserControl2_892F()
        {
            // Creates the designer controls that RefreshControl and GetControl read and write, so
            // neither may run before this completes.
            InitializeComponent();
        }

        /// <summary>
        /// 界面显示公共参数，各标题和参数组按 *Lable/*Pannel 标志显示
        /// </summary>
        public void RefreshControl(PublicFunctionClass_892F c)
        {
            // Keeps c as given so that later title clicks and GetControl work from its flags
            // rather than from an older object.
            pFunction = c;
            // Titles and their panels are shown independently, so a title can stay visible while
            // its panel is collapsed.
            DeviceLable.Visible = c.DeviceLable;
            DevicePatmeterPanle.Visible = c.DevicePatmeterPanle;
            SerialportLable.Visible = c.SerialportLable;
            SerialportPannel.Visible = c.SerialportPannel;
            OtherInformationLabel.Visible = c.OtherInformationLabel;
            OtherInformationPannel.Visible = c.OtherInformationPannel;
            APNLable.Visible = c.APNLable;
            APNPannel.Visible = c.APNPannel;
            MessageLabel.Visible = c.MessageLabel;
            MessagePannel.Visible = c.MessagePannel;
            OtherParmeterLable.Visible = c.OtherParmeterLable;
            OtherParmeterPanel.Visible = c.OtherParmeterPanel;
            GPSParmeterLabel.Visible = c.GPSParmeterLabel;
            GPSParmeterPanel.Visible = c.GPSParmeterPanel;
            SerialPort2Label.Visible = c.SerialPort2Label;
            SerialPort2Panel.Visible = c.SerialPort2Panel;
            Certificatelabel.Visible = c.Certificatelabel;
            CertificatePanel.Visible = c.CertificatePanel;
            DeviceID.Text = c.DeviceID;
            Version.Text = c.Version;
            // SelectedIndex accepts -1 (no selection) up to the item count minus one; a stored
            // index outside that range makes the ComboBox throw, leaving every control assigned
            // after it unchanged.
            comboBox_baud.SelectedIndex = c.comboBox_baud;
            comboBox_data_len.SelectedIndex = c.comboBox_data_len;
            comboBox_parity.SelectedIndex = c.comboBox_parity;
            comboBox_stop_bit.SelectedIndex = c.comboBox_stop_bit;
            TxtIMEI.Text = c.TxtIMEI;
            TxtICCID.Text = c.TxtICCID;
            TxtIMSI.Text = c.TxtIMSI;
            TxtCSQ.Text = c.TxtCSQ;
            APNpoint.Text = c.APNpoint;
            APNaccount.Text = c.APNaccount;
            APNPassword.Text = c.APNPassword;
            APNEncryptionMode.SelectedIndex = c.APNEncryptionMode;
            PhoneNumber.Text = c.PhoneNumber;
            MessageTransprant.SelectedIndex = c.MessageTransprant;
            packetTime.Text = c.packetTime;
            packetLen.Text = c.packetLen;
            RelinkTime.Text = c.RelinkTime;
            textBox_Dsctime.Text = c.textBox_Dsctime;
            PortTime.Text = c.PortTime;
            AckTime.Text = c.AckTime;
            RestarTime.Text = c.RestarTime;
            CacheSaveMode.SelectedIndex = c.CacheSaveMode;
            ChannelProcotol.SelectedIndex = c.ChannelProcotol;
            ConnectReport.SelectedIndex = c.ConnectReport;
            ATReadyReport.SelectedIndex = c.ATReadyReport;
            CboRCmdCloudEn.SelectedIndex = c.CboRCmdCloudEn;
            // Check boxes take the stored booleans directly; nothing here enforces any relation
            // between them, such as GPS0 to GPS5 being exclusive.
            PollStrFormat.Checked = c.PollStrFormat;
            Keepdialog1.Checked = c.Keepdialog1;
            KeepwillEn1.Checked = c.KeepwillEn1;
            checkBox5.Checked = c.checkBox5;
            RKWill1.Checked = c.RKWill1;
            RKeepLog1.Checked = c.RKeepLog1;
            registformat1.Checked = c.registformat1;
            heartformat1.Checked = c.heartformat1;
            checkBox1.Checked = c.checkBox1;
            checkBox3.Checked = c.checkBox3;
            TCPHex1.Checked = c.TCPHex1;
            TCPModbus1.Checked = c.TCPModbus1;
            GPS0.Checked = c.GPS0;
            GPS1.Checked = c.GPS1;
            GPS2.Checked = c.GPS2;
            GPS3.Checked = c.GPS3;
            GPS4.Checked = c.GPS4;
            GPS5.Checked = c.GPS5;
            GPS6.Text = c.GPS6;
            GPS7.Text = c.GPS7;
            GPS8.SelectedIndex = c.GPS8;
            // Second serial port settings are combo indices like the first port's, under the same
            // range rule as above.
            SerialPort2WorkMode.SelectedIndex = c.SerialPort2WorkMode;
            SerialPort2BaudRate.SelectedIndex = c.SerialPort2BaudRate;
            SerialProt2DataLen.SelectedIndex = c.SerialProt2DataLen;
            SerialPort2Parity.SelectedIndex = c.SerialPort2Parity;
            SerialPort2Stopbit.SelectedIndex = c.SerialPort2Stopbit;
            AcrtCombox.SelectedIndex = c.AcrtCombox;
            CacrtTextbox.Text = c.CacrtTextbox;
            CertTextbox.Text = c.CertTextbox;
            KeyTextbox.Text = c.KeyTextbox;
            PasswordTextbox.Text = c.PasswordTextbox;
        }

        /// <summary>
        /// 由界面生成公共参数；各标题和参数组的显示标志沿用上次显示的对象（点击标题时改变）
        /// </summary>
        public PublicFunctionClass_892F GetControl()
        {
            // The result is a new instance each call, separate from pFunction, so a caller editing
            // it does not change the page's kept flags.
            PublicFunctionClass_892F c = new PublicFunctionClass_892F();
            // Visibility flags come from pFunction, not from the controls, so they reflect the
            // last refresh plus any title clicks since; a control's Visible property would also
            // read false whenever a parent is hidden.
            c.DeviceLable = pFunction.DeviceLable;
            c.DevicePatmeterPanle = pFunction.DevicePatmeterPanle;
            c.SerialportLable = pFunction.SerialportLable;
            c.SerialportPannel = pFunction.SerialportPannel;
            c.OtherInformationLabel = pFunction.OtherInformationLabel;
            c.OtherInformationPannel = pFunction.OtherInformationPannel;
            c.APNLable = pFunction.APNLable;
            c.APNPannel = pFunction.APNPannel;
            c.MessageLabel = pFunction.MessageLabel;
            c.MessagePannel = pFunction.MessagePannel;
            c.OtherParmeterLable = pFunction.OtherParmeterLable;
            c.OtherParmeterPanel = pFunction.OtherParmeterPanel;
            c.GPSParmeterLabel = pFunction.GPSParmeterLabel;
            c.GPSParmeterPanel = pFunction.GPSParmeterPanel;
            c.SerialPort2Label = pFunction.SerialPort2Label;
            c.SerialPort2Panel = pFunction.SerialPort2Panel;
            c.Certificatelabel = pFunction.Certificatelabel;
            c.CertificatePanel = pFunction.CertificatePanel;
            // Values are taken as they stand with no validation: text fields keep whatever was
            // typed, including empty strings, and a ComboBox with nothing chosen yields -1.
            c.DeviceID = DeviceID.Text;
            c.Version = Version.Text;
            c.comboBox_baud = comboBox_baud.SelectedIndex;
            c.comboBox_data_len = comboBox_data_len.SelectedIndex;
            c.comboBox_parity = comboBox_parity.SelectedIndex;
            c.comboBox_stop_bit = comboBox_stop_bit.SelectedIndex;
            c.TxtIMEI = TxtIMEI.Text;
            c.TxtICCID = TxtICCID.Text;
            c.TxtIMSI = TxtIMSI.Text;
            c.TxtCSQ = TxtCSQ.Text;
            c.APNpoint = APNpoint.Text;
            c.APNaccount = APNaccount.Text;
            c.APNPassword = APNPassword.Text;
            c.APNEncryptionMode = APNEncryptionMode.SelectedIndex;
            c.PhoneNumber = PhoneNumber.Text;
            c.MessageTransprant = MessageTransprant.SelectedIndex;
            c.packetTime = packetTime.Text;
            c.packetLen = packetLen.Text;
            c.RelinkTime = RelinkTime.Text;
            c.textBox_Dsctime = textBox_Dsctime.Text;
            c.PortTime = PortTime.Text;
            c.AckTime = AckTime.Text;
            c.RestarTime = RestarTime.Text;
            c.CacheSaveMode = CacheSaveMode.SelectedIndex;
            c.ChannelProcotol = ChannelProcotol.SelectedIndex;
            c.ConnectReport = ConnectReport.SelectedIndex;
            c.ATReadyReport = ATReadyReport.SelectedIndex;
            c.CboRCmdCloudEn = CboRCmdCloudEn.SelectedIndex;
            c.PollStrFormat = PollStrFormat.Checked;
            c.Keepdialog1 = Keepdialog1.Checked;
            c.KeepwillEn1 = KeepwillEn1.Checked;
            c.checkBox5 = checkBox5.Checked;
            c.RKWill1 = RKWill1.Checked;
            c.RKeepLog1 = RKeepLog1.Checked;
            c.registformat1 = registformat1.Checked;
            c.heartformat1 = heartformat1.Checked;
            c.checkBox1 = checkBox1.Checked;
            c.checkBox3 = checkBox3.Checked;
            c.TCPHex1 = TCPHex1.Checked;
            c.TCPModbus1 = TCPModbus1.Checked;
            c.GPS0 = GPS0.Checked;
            c.GPS1 = GPS1.Checked;
            c.GPS2 = GPS2.Checked;
            c.GPS3 = GPS3.Checked;
            c.GPS4 = GPS4.Checked;
            c.GPS5 = GPS5.Checked;
            c.GPS6 = GPS6.Text;
            c.GPS7 = GPS7.Text;
            c.GPS8 = GPS8.SelectedIndex;
            c.SerialPort2WorkMode = SerialPort2WorkMode.SelectedIndex;
            c.SerialPort2BaudRate = SerialPort2BaudRate.SelectedIndex;
            c.SerialProt2DataLen = SerialProt2DataLen.SelectedIndex;
            c.SerialPort2Parity = SerialPort2Parity.SelectedIndex;
            c.SerialPort2Stopbit = SerialPort2Stopbit.SelectedIndex;
            c.AcrtCombox = AcrtCombox.SelectedIndex;
            c.CacrtTextbox = CacrtTextbox.Text;
            c.CertTextbox = CertTextbox.Text;
            c.KeyTextbox = KeyTextbox.Text;
            c.PasswordTextbox = PasswordTextbox.Text;
            return c;
        }

        /// <summary>
        /// 点击标题，展开或收起它下面的参数组
        /// </summary>
        private void Label_Click(object sender, EventArgs e)
        {
            // One handler serves every title, and sender says which label was clicked. The checks
            // are separate ifs, but a sender matches at most one, and an unlisted sender changes
            // nothing. For example, if pFunction.APNPannel is true, clicking APNLable sets it
            // false and hides APNPannel; a second click restores both. Title flags themselves are
            // never changed here.
            if (sender == DeviceLable)
            {
                // Flip the flag first, then copy it to the panel, so pFunction and the screen
                // agree and GetControl later reports what the user sees.
                pFunction.DevicePatmeterPanle = !pFunction.DevicePatmeterPanle;
                DevicePatmeterPanle.Visible = pFunction.DevicePatmeterPanle;
            }
            if (sender == SerialportLable)
            {
                pFunction.SerialportPannel = !pFunction.SerialportPannel;
                SerialportPannel.Visible = pFunction.SerialportPannel;
            }
            if (sender == OtherInformationLabel)
            {
                pFunction.OtherInformationPannel = !pFunction.OtherInformationPannel;
                OtherInformationPannel.Visible = pFunction.OtherInformationPannel;
            }
            if (sender == APNLable)
            {
                pFunction.APNPannel = !pFunction.APNPannel;
                APNPannel.Visible = pFunction.APNPannel;
            }
            if (sender == MessageLabel)
            {
                pFunction.MessagePannel = !pFunction.MessagePannel;
                MessagePannel.Visible = pFunction.MessagePannel;
            }
            if (sender == OtherParmeterLable)
            {
                pFunction.OtherParmeterPanel = !pFunction.OtherParmeterPanel;
                OtherParmeterPanel.Visible = pFunction.OtherParmeterPanel;
            }
            if (sender == GPSParmeterLabel)
            {
                pFunction.GPSParmeterPanel = !pFunction.GPSParmeterPanel;
                GPSParmeterPanel.Visible = pFunction.GPSParmeterPanel;
            }
            if (sender == SerialPort2Label)
            {
                pFunction.SerialPort2Panel = !pFunction.SerialPort2Panel;
                SerialPort2Panel.Visible = pFunction.SerialPort2Panel;
            }
            if (sender == Certificatelabel)
            {
                pFunction.CertificatePanel = !pFunction.CertificatePanel;
                // Only the clicked group's panel changes; every other panel keeps its current
                // state.
                CertificatePanel.Visible = pFunction.CertificatePanel;
            }
        }

        /// <summary>
        /// Each Get handler checks for null because raising an event with no subscribers would
        /// throw a NullReferenceException; with none attached, the click is simply ignored.
        /// </summary>
        private void buttonFrm363GetDeviceID_Click(object sender, EventArgs e)
        {
            if (Frm363GetDeviceID != null)
            {
                Frm363GetDeviceID();
            }
        }
        private void buttonFrm363GetVersion_Click(object sender, EventArgs e)
        {
            if (Frm363GetVersion != null)
            {
                Frm363GetVersion();
            }
        }
        private void buttonFrm363GetIMEI_Click(object sender, EventArgs e)
        {
            if (Frm363GetIMEI != null)
            {
                Frm363GetIMEI();
            }
        }
        private void buttonFrm363GetICCID_Click(object sender, EventArgs e)
        {
            if (Frm363GetICCID != null)
            {
                Frm363GetICCID();
            }
        }
        private void buttonFrm363GetIMSI_Click(object sender, EventArgs e)
        {
            if (Frm363GetIMSI != null)
            {
                Frm363GetIMSI();
            }
        }
        /// <summary>
        /// Like the other Get buttons, this passes no data, so any result has to reach the page by
        /// another route, such as a later RefreshControl call.
        /// </summary>
        private void buttonFrm363GetCSQ_Click(object sender, EventArgs e)
        {
            if (Frm363GetCSQ != null)
            {
                Frm363GetCSQ();
            }
        }
    }
}
