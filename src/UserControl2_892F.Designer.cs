namespace TALVEBEX
{
    partial class UserControl2_892F
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.DeviceLable = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.DeviceID = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetDeviceID = new System.Windows.Forms.Button();
            this.label102 = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetVersion = new System.Windows.Forms.Button();
            this.DevicePatmeterPanle = new System.Windows.Forms.Panel();
            this.SerialportLable = new System.Windows.Forms.Label();
            this.label103 = new System.Windows.Forms.Label();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.comboBox_data_len = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.comboBox_parity = new System.Windows.Forms.ComboBox();
            this.comboBox_stop_bit = new System.Windows.Forms.ComboBox();
            this.SerialportPannel = new System.Windows.Forms.Panel();
            this.OtherInformationLabel = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.TxtIMEI = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetIMEI = new System.Windows.Forms.Button();
            this.label106 = new System.Windows.Forms.Label();
            this.TxtICCID = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetICCID = new System.Windows.Forms.Button();
            this.label107 = new System.Windows.Forms.Label();
            this.TxtIMSI = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetIMSI = new System.Windows.Forms.Button();
            this.label108 = new System.Windows.Forms.Label();
            this.TxtCSQ = new System.Windows.Forms.TextBox();
            this.buttonFrm363GetCSQ = new System.Windows.Forms.Button();
            this.OtherInformationPannel = new System.Windows.Forms.Panel();
            this.APNLable = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.APNpoint = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.APNaccount = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.APNPassword = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.APNEncryptionMode = new System.Windows.Forms.ComboBox();
            this.APNPannel = new System.Windows.Forms.Panel();
            this.MessageLabel = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.PhoneNumber = new System.Windows.Forms.TextBox();
            this.label114 = new System.Windows.Forms.Label();
            this.MessageTransprant = new System.Windows.Forms.ComboBox();
            this.MessagePannel = new System.Windows.Forms.Panel();
            this.OtherParmeterLable = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.packetTime = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.packetLen = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.RelinkTime = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.textBox_Dsctime = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.PortTime = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.AckTime = new System.Windows.Forms.TextBox();
            this.label121 = new System.Windows.Forms.Label();
            this.RestarTime = new System.Windows.Forms.TextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.CacheSaveMode = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.ChannelProcotol = new System.Windows.Forms.ComboBox();
            this.label124 = new System.Windows.Forms.Label();
            this.ConnectReport = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.ATReadyReport = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.CboRCmdCloudEn = new System.Windows.Forms.ComboBox();
            this.PollStrFormat = new System.Windows.Forms.CheckBox();
            this.Keepdialog1 = new System.Windows.Forms.CheckBox();
            this.KeepwillEn1 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.RKWill1 = new System.Windows.Forms.CheckBox();
            this.RKeepLog1 = new System.Windows.Forms.CheckBox();
            this.registformat1 = new System.Windows.Forms.CheckBox();
            this.heartformat1 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.TCPHex1 = new System.Windows.Forms.CheckBox();
            this.TCPModbus1 = new System.Windows.Forms.CheckBox();
            this.OtherParmeterPanel = new System.Windows.Forms.Panel();
            this.GPSParmeterLabel = new System.Windows.Forms.Label();
            this.GPS0 = new System.Windows.Forms.CheckBox();
            this.GPS1 = new System.Windows.Forms.CheckBox();
            this.GPS2 = new System.Windows.Forms.CheckBox();
            this.GPS3 = new System.Windows.Forms.CheckBox();
            this.GPS4 = new System.Windows.Forms.CheckBox();
            this.GPS5 = new System.Windows.Forms.CheckBox();
            this.label127 = new System.Windows.Forms.Label();
            this.GPS6 = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.GPS7 = new System.Windows.Forms.TextBox();
            this.label129 = new System.Windows.Forms.Label();
            this.GPS8 = new System.Windows.Forms.ComboBox();
            this.GPSParmeterPanel = new System.Windows.Forms.Panel();
            this.SerialPort2Label = new System.Windows.Forms.Label();
            this.label130 = new System.Windows.Forms.Label();
            this.SerialPort2WorkMode = new System.Windows.Forms.ComboBox();
            this.label131 = new System.Windows.Forms.Label();
            this.SerialPort2BaudRate = new System.Windows.Forms.ComboBox();
            this.label132 = new System.Windows.Forms.Label();
            this.SerialProt2DataLen = new System.Windows.Forms.ComboBox();
            this.label133 = new System.Windows.Forms.Label();
            this.SerialPort2Parity = new System.Windows.Forms.ComboBox();
            this.label134 = new System.Windows.Forms.Label();
            this.SerialPort2Stopbit = new System.Windows.Forms.ComboBox();
            this.SerialPort2Panel = new System.Windows.Forms.Panel();
            this.Certificatelabel = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.AcrtCombox = new System.Windows.Forms.ComboBox();
            this.label136 = new System.Windows.Forms.Label();
            this.CacrtTextbox = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.CertTextbox = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.KeyTextbox = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.PasswordTextbox = new System.Windows.Forms.TextBox();
            this.CertificatePanel = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // DeviceLable
            // 
            this.DeviceLable.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.DeviceLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.DeviceLable.Name = "DeviceLable";
            this.DeviceLable.Size = new System.Drawing.Size(362, 22);
            this.DeviceLable.Text = "设备参数";
            this.DeviceLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.DeviceLable.Click += new System.EventHandler(this.Label_Click);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(3, 8);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(120, 16);
            this.label101.Text = "设备ID";
            // 
            // DeviceID
            // 
            this.DeviceID.Location = new System.Drawing.Point(124, 4);
            this.DeviceID.Name = "DeviceID";
            this.DeviceID.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetDeviceID
            // 
            this.buttonFrm363GetDeviceID.Location = new System.Drawing.Point(298, 3);
            this.buttonFrm363GetDeviceID.Name = "buttonFrm363GetDeviceID";
            this.buttonFrm363GetDeviceID.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetDeviceID.Text = "获取";
            this.buttonFrm363GetDeviceID.UseVisualStyleBackColor = true;
            this.buttonFrm363GetDeviceID.Click += new System.EventHandler(this.buttonFrm363GetDeviceID_Click);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(3, 35);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(120, 16);
            this.label102.Text = "软件版本";
            // 
            // Version
            // 
            this.Version.Location = new System.Drawing.Point(124, 31);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetVersion
            // 
            this.buttonFrm363GetVersion.Location = new System.Drawing.Point(298, 30);
            this.buttonFrm363GetVersion.Name = "buttonFrm363GetVersion";
            this.buttonFrm363GetVersion.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetVersion.Text = "获取";
            this.buttonFrm363GetVersion.UseVisualStyleBackColor = true;
            this.buttonFrm363GetVersion.Click += new System.EventHandler(this.buttonFrm363GetVersion_Click);
            // 
            // DevicePatmeterPanle
            // 
            this.DevicePatmeterPanle.Controls.Add(this.label101);
            this.DevicePatmeterPanle.Controls.Add(this.DeviceID);
            this.DevicePatmeterPanle.Controls.Add(this.buttonFrm363GetDeviceID);
            this.DevicePatmeterPanle.Controls.Add(this.label102);
            this.DevicePatmeterPanle.Controls.Add(this.Version);
            this.DevicePatmeterPanle.Controls.Add(this.buttonFrm363GetVersion);
            this.DevicePatmeterPanle.Dock = System.Windows.Forms.DockStyle.Top;
            this.DevicePatmeterPanle.Name = "DevicePatmeterPanle";
            this.DevicePatmeterPanle.Size = new System.Drawing.Size(362, 60);
            // 
            // SerialportLable
            // 
            this.SerialportLable.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.SerialportLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.SerialportLable.Name = "SerialportLable";
            this.SerialportLable.Size = new System.Drawing.Size(362, 22);
            this.SerialportLable.Text = "串口参数";
            this.SerialportLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SerialportLable.Click += new System.EventHandler(this.Label_Click);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(3, 8);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(120, 16);
            this.label103.Text = "波特率 / 数据位";
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.FormattingEnabled = true;
            this.comboBox_baud.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.comboBox_baud.Location = new System.Drawing.Point(124, 4);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(80, 20);
            // 
            // comboBox_data_len
            // 
            this.comboBox_data_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data_len.FormattingEnabled = true;
            this.comboBox_data_len.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_data_len.Location = new System.Drawing.Point(209, 4);
            this.comboBox_data_len.Name = "comboBox_data_len";
            this.comboBox_data_len.Size = new System.Drawing.Size(80, 20);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(3, 35);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(120, 16);
            this.label104.Text = "校验位 / 停止位";
            // 
            // comboBox_parity
            // 
            this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity.FormattingEnabled = true;
            this.comboBox_parity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.comboBox_parity.Location = new System.Drawing.Point(124, 31);
            this.comboBox_parity.Name = "comboBox_parity";
            this.comboBox_parity.Size = new System.Drawing.Size(80, 20);
            // 
            // comboBox_stop_bit
            // 
            this.comboBox_stop_bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop_bit.FormattingEnabled = true;
            this.comboBox_stop_bit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_stop_bit.Location = new System.Drawing.Point(209, 31);
            this.comboBox_stop_bit.Name = "comboBox_stop_bit";
            this.comboBox_stop_bit.Size = new System.Drawing.Size(80, 20);
            // 
            // SerialportPannel
            // 
            this.SerialportPannel.Controls.Add(this.label103);
            this.SerialportPannel.Controls.Add(this.comboBox_baud);
            this.SerialportPannel.Controls.Add(this.comboBox_data_len);
            this.SerialportPannel.Controls.Add(this.label104);
            this.SerialportPannel.Controls.Add(this.comboBox_parity);
            this.SerialportPannel.Controls.Add(this.comboBox_stop_bit);
            this.SerialportPannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SerialportPannel.Name = "SerialportPannel";
            this.SerialportPannel.Size = new System.Drawing.Size(362, 60);
            // 
            // OtherInformationLabel
            // 
            this.OtherInformationLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.OtherInformationLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.OtherInformationLabel.Name = "OtherInformationLabel";
            this.OtherInformationLabel.Size = new System.Drawing.Size(362, 22);
            this.OtherInformationLabel.Text = "设备信息";
            this.OtherInformationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OtherInformationLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(3, 8);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(120, 16);
            this.label105.Text = "IMEI";
            // 
            // TxtIMEI
            // 
            this.TxtIMEI.Location = new System.Drawing.Point(124, 4);
            this.TxtIMEI.Name = "TxtIMEI";
            this.TxtIMEI.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetIMEI
            // 
            this.buttonFrm363GetIMEI.Location = new System.Drawing.Point(298, 3);
            this.buttonFrm363GetIMEI.Name = "buttonFrm363GetIMEI";
            this.buttonFrm363GetIMEI.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetIMEI.Text = "获取";
            this.buttonFrm363GetIMEI.UseVisualStyleBackColor = true;
            this.buttonFrm363GetIMEI.Click += new System.EventHandler(this.buttonFrm363GetIMEI_Click);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(3, 35);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(120, 16);
            this.label106.Text = "ICCID";
            // 
            // TxtICCID
            // 
            this.TxtICCID.Location = new System.Drawing.Point(124, 31);
            this.TxtICCID.Name = "TxtICCID";
            this.TxtICCID.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetICCID
            // 
            this.buttonFrm363GetICCID.Location = new System.Drawing.Point(298, 30);
            this.buttonFrm363GetICCID.Name = "buttonFrm363GetICCID";
            this.buttonFrm363GetICCID.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetICCID.Text = "获取";
            this.buttonFrm363GetICCID.UseVisualStyleBackColor = true;
            this.buttonFrm363GetICCID.Click += new System.EventHandler(this.buttonFrm363GetICCID_Click);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(3, 62);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(120, 16);
            this.label107.Text = "IMSI";
            // 
            // TxtIMSI
            // 
            this.TxtIMSI.Location = new System.Drawing.Point(124, 58);
            this.TxtIMSI.Name = "TxtIMSI";
            this.TxtIMSI.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetIMSI
            // 
            this.buttonFrm363GetIMSI.Location = new System.Drawing.Point(298, 57);
            this.buttonFrm363GetIMSI.Name = "buttonFrm363GetIMSI";
            this.buttonFrm363GetIMSI.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetIMSI.Text = "获取";
            this.buttonFrm363GetIMSI.UseVisualStyleBackColor = true;
            this.buttonFrm363GetIMSI.Click += new System.EventHandler(this.buttonFrm363GetIMSI_Click);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(3, 89);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(120, 16);
            this.label108.Text = "信号强度";
            // 
            // TxtCSQ
            // 
            this.TxtCSQ.Location = new System.Drawing.Point(124, 85);
            this.TxtCSQ.Name = "TxtCSQ";
            this.TxtCSQ.Size = new System.Drawing.Size(170, 21);
            // 
            // buttonFrm363GetCSQ
            // 
            this.buttonFrm363GetCSQ.Location = new System.Drawing.Point(298, 84);
            this.buttonFrm363GetCSQ.Name = "buttonFrm363GetCSQ";
            this.buttonFrm363GetCSQ.Size = new System.Drawing.Size(48, 23);
            this.buttonFrm363GetCSQ.Text = "获取";
            this.buttonFrm363GetCSQ.UseVisualStyleBackColor = true;
            this.buttonFrm363GetCSQ.Click += new System.EventHandler(this.buttonFrm363GetCSQ_Click);
            // 
            // OtherInformationPannel
            // 
            this.OtherInformationPannel.Controls.Add(this.label105);
            this.OtherInformationPannel.Controls.Add(this.TxtIMEI);
            this.OtherInformationPannel.Controls.Add(this.buttonFrm363GetIMEI);
            this.OtherInformationPannel.Controls.Add(this.label106);
            this.OtherInformationPannel.Controls.Add(this.TxtICCID);
            this.OtherInformationPannel.Controls.Add(this.buttonFrm363GetICCID);
            this.OtherInformationPannel.Controls.Add(this.label107);
            this.OtherInformationPannel.Controls.Add(this.TxtIMSI);
            this.OtherInformationPannel.Controls.Add(this.buttonFrm363GetIMSI);
            this.OtherInformationPannel.Controls.Add(this.label108);
            this.OtherInformationPannel.Controls.Add(this.TxtCSQ);
            this.OtherInformationPannel.Controls.Add(this.buttonFrm363GetCSQ);
            this.OtherInformationPannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.OtherInformationPannel.Name = "OtherInformationPannel";
            this.OtherInformationPannel.Size = new System.Drawing.Size(362, 114);
            // 
            // APNLable
            // 
            this.APNLable.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.APNLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.APNLable.Name = "APNLable";
            this.APNLable.Size = new System.Drawing.Size(362, 22);
            this.APNLable.Text = "APN";
            this.APNLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.APNLable.Click += new System.EventHandler(this.Label_Click);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(3, 8);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(120, 16);
            this.label109.Text = "APN";
            // 
            // APNpoint
            // 
            this.APNpoint.Location = new System.Drawing.Point(124, 4);
            this.APNpoint.Name = "APNpoint";
            this.APNpoint.Size = new System.Drawing.Size(170, 21);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(3, 35);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(120, 16);
            this.label110.Text = "APN账户";
            // 
            // APNaccount
            // 
            this.APNaccount.Location = new System.Drawing.Point(124, 31);
            this.APNaccount.Name = "APNaccount";
            this.APNaccount.Size = new System.Drawing.Size(170, 21);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(3, 62);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(120, 16);
            this.label111.Text = "APN密码";
            // 
            // APNPassword
            // 
            this.APNPassword.Location = new System.Drawing.Point(124, 58);
            this.APNPassword.Name = "APNPassword";
            this.APNPassword.Size = new System.Drawing.Size(170, 21);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(3, 89);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(120, 16);
            this.label112.Text = "加密方式";
            // 
            // APNEncryptionMode
            // 
            this.APNEncryptionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.APNEncryptionMode.FormattingEnabled = true;
            this.APNEncryptionMode.Items.AddRange(new object[] {
            "NONE",
            "PAP",
            "CHAP"});
            this.APNEncryptionMode.Location = new System.Drawing.Point(124, 85);
            this.APNEncryptionMode.Name = "APNEncryptionMode";
            this.APNEncryptionMode.Size = new System.Drawing.Size(170, 20);
            // 
            // APNPannel
            // 
            this.APNPannel.Controls.Add(this.label109);
            this.APNPannel.Controls.Add(this.APNpoint);
            this.APNPannel.Controls.Add(this.label110);
            this.APNPannel.Controls.Add(this.APNaccount);
            this.APNPannel.Controls.Add(this.label111);
            this.APNPannel.Controls.Add(this.APNPassword);
            this.APNPannel.Controls.Add(this.label112);
            this.APNPannel.Controls.Add(this.APNEncryptionMode);
            this.APNPannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.APNPannel.Name = "APNPannel";
            this.APNPannel.Size = new System.Drawing.Size(362, 114);
            // 
            // MessageLabel
            // 
            this.MessageLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.MessageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MessageLabel.Name = "MessageLabel";
            this.MessageLabel.Size = new System.Drawing.Size(362, 22);
            this.MessageLabel.Text = "短信";
            this.MessageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.MessageLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(3, 8);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(120, 16);
            this.label113.Text = "手机号码";
            // 
            // PhoneNumber
            // 
            this.PhoneNumber.Location = new System.Drawing.Point(124, 4);
            this.PhoneNumber.Name = "PhoneNumber";
            this.PhoneNumber.Size = new System.Drawing.Size(170, 21);
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(3, 35);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(120, 16);
            this.label114.Text = "短信透传";
            // 
            // MessageTransprant
            // 
            this.MessageTransprant.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.MessageTransprant.FormattingEnabled = true;
            this.MessageTransprant.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.MessageTransprant.Location = new System.Drawing.Point(124, 31);
            this.MessageTransprant.Name = "MessageTransprant";
            this.MessageTransprant.Size = new System.Drawing.Size(170, 20);
            // 
            // MessagePannel
            // 
            this.MessagePannel.Controls.Add(this.label113);
            this.MessagePannel.Controls.Add(this.PhoneNumber);
            this.MessagePannel.Controls.Add(this.label114);
            this.MessagePannel.Controls.Add(this.MessageTransprant);
            this.MessagePannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.MessagePannel.Name = "MessagePannel";
            this.MessagePannel.Size = new System.Drawing.Size(362, 60);
            // 
            // OtherParmeterLable
            // 
            this.OtherParmeterLable.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.OtherParmeterLable.Dock = System.Windows.Forms.DockStyle.Top;
            this.OtherParmeterLable.Name = "OtherParmeterLable";
            this.OtherParmeterLable.Size = new System.Drawing.Size(362, 22);
            this.OtherParmeterLable.Text = "其它参数";
            this.OtherParmeterLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OtherParmeterLable.Click += new System.EventHandler(this.Label_Click);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(3, 8);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(120, 16);
            this.label115.Text = "打包时间";
            // 
            // packetTime
            // 
            this.packetTime.Location = new System.Drawing.Point(124, 4);
            this.packetTime.Name = "packetTime";
            this.packetTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(3, 35);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(120, 16);
            this.label116.Text = "打包长度";
            // 
            // packetLen
            // 
            this.packetLen.Location = new System.Drawing.Point(124, 31);
            this.packetLen.Name = "packetLen";
            this.packetLen.Size = new System.Drawing.Size(170, 21);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(3, 62);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(120, 16);
            this.label117.Text = "重连时间(秒)";
            // 
            // RelinkTime
            // 
            this.RelinkTime.Location = new System.Drawing.Point(124, 58);
            this.RelinkTime.Name = "RelinkTime";
            this.RelinkTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(3, 89);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(120, 16);
            this.label118.Text = "无网络超时重启";
            // 
            // textBox_Dsctime
            // 
            this.textBox_Dsctime.Location = new System.Drawing.Point(124, 85);
            this.textBox_Dsctime.Name = "textBox_Dsctime";
            this.textBox_Dsctime.Size = new System.Drawing.Size(170, 21);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(3, 116);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(120, 16);
            this.label119.Text = "上行无数据超时重启";
            // 
            // PortTime
            // 
            this.PortTime.Location = new System.Drawing.Point(124, 112);
            this.PortTime.Name = "PortTime";
            this.PortTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(3, 143);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(120, 16);
            this.label120.Text = "下行无数据超时重启";
            // 
            // AckTime
            // 
            this.AckTime.Location = new System.Drawing.Point(124, 139);
            this.AckTime.Name = "AckTime";
            this.AckTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(3, 170);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(120, 16);
            this.label121.Text = "定时重启";
            // 
            // RestarTime
            // 
            this.RestarTime.Location = new System.Drawing.Point(124, 166);
            this.RestarTime.Name = "RestarTime";
            this.RestarTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(3, 197);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(120, 16);
            this.label122.Text = "缓存方式";
            // 
            // CacheSaveMode
            // 
            this.CacheSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CacheSaveMode.FormattingEnabled = true;
            this.CacheSaveMode.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CacheSaveMode.Location = new System.Drawing.Point(124, 193);
            this.CacheSaveMode.Name = "CacheSaveMode";
            this.CacheSaveMode.Size = new System.Drawing.Size(170, 20);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(3, 224);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(120, 16);
            this.label123.Text = "多通道区分协议";
            // 
            // ChannelProcotol
            // 
            this.ChannelProcotol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelProcotol.FormattingEnabled = true;
            this.ChannelProcotol.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.ChannelProcotol.Location = new System.Drawing.Point(124, 220);
            this.ChannelProcotol.Name = "ChannelProcotol";
            this.ChannelProcotol.Size = new System.Drawing.Size(170, 20);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(3, 251);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(120, 16);
            this.label124.Text = "连接状态上报";
            // 
            // ConnectReport
            // 
            this.ConnectReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ConnectReport.FormattingEnabled = true;
            this.ConnectReport.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.ConnectReport.Location = new System.Drawing.Point(124, 247);
            this.ConnectReport.Name = "ConnectReport";
            this.ConnectReport.Size = new System.Drawing.Size(170, 20);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(3, 278);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(120, 16);
            this.label125.Text = "AT Ready上报";
            // 
            // ATReadyReport
            // 
            this.ATReadyReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ATReadyReport.FormattingEnabled = true;
            this.ATReadyReport.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.ATReadyReport.Location = new System.Drawing.Point(124, 274);
            this.ATReadyReport.Name = "ATReadyReport";
            this.ATReadyReport.Size = new System.Drawing.Size(170, 20);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(3, 305);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(120, 16);
            this.label126.Text = "远程配置平台";
            // 
            // CboRCmdCloudEn
            // 
            this.CboRCmdCloudEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRCmdCloudEn.FormattingEnabled = true;
            this.CboRCmdCloudEn.Items.AddRange(new object[] {
            "关闭远程配置平台",
            "开启一代远程配置平台",
            "开启二代远程配置平台"});
            this.CboRCmdCloudEn.Location = new System.Drawing.Point(124, 301);
            this.CboRCmdCloudEn.Name = "CboRCmdCloudEn";
            this.CboRCmdCloudEn.Size = new System.Drawing.Size(170, 20);
            // 
            // PollStrFormat
            // 
            this.PollStrFormat.AutoSize = true;
            this.PollStrFormat.Location = new System.Drawing.Point(124, 330);
            this.PollStrFormat.Name = "PollStrFormat";
            this.PollStrFormat.Text = "PollStrFormat";
            this.PollStrFormat.UseVisualStyleBackColor = true;
            // 
            // Keepdialog1
            // 
            this.Keepdialog1.AutoSize = true;
            this.Keepdialog1.Location = new System.Drawing.Point(124, 357);
            this.Keepdialog1.Name = "Keepdialog1";
            this.Keepdialog1.Text = "Keepdialog1";
            this.Keepdialog1.UseVisualStyleBackColor = true;
            // 
            // KeepwillEn1
            // 
            this.KeepwillEn1.AutoSize = true;
            this.KeepwillEn1.Location = new System.Drawing.Point(124, 384);
            this.KeepwillEn1.Name = "KeepwillEn1";
            this.KeepwillEn1.Text = "KeepwillEn1";
            this.KeepwillEn1.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(124, 411);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Text = "checkBox5";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // RKWill1
            // 
            this.RKWill1.AutoSize = true;
            this.RKWill1.Location = new System.Drawing.Point(124, 438);
            this.RKWill1.Name = "RKWill1";
            this.RKWill1.Text = "RKWill1";
            this.RKWill1.UseVisualStyleBackColor = true;
            // 
            // RKeepLog1
            // 
            this.RKeepLog1.AutoSize = true;
            this.RKeepLog1.Location = new System.Drawing.Point(124, 465);
            this.RKeepLog1.Name = "RKeepLog1";
            this.RKeepLog1.Text = "RKeepLog1";
            this.RKeepLog1.UseVisualStyleBackColor = true;
            // 
            // registformat1
            // 
            this.registformat1.AutoSize = true;
            this.registformat1.Location = new System.Drawing.Point(124, 492);
            this.registformat1.Name = "registformat1";
            this.registformat1.Text = "registformat1";
            this.registformat1.UseVisualStyleBackColor = true;
            // 
            // heartformat1
            // 
            this.heartformat1.AutoSize = true;
            this.heartformat1.Location = new System.Drawing.Point(124, 519);
            this.heartformat1.Name = "heartformat1";
            this.heartformat1.Text = "heartformat1";
            this.heartformat1.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(124, 546);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(124, 573);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Text = "checkBox3";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // TCPHex1
            // 
            this.TCPHex1.AutoSize = true;
            this.TCPHex1.Location = new System.Drawing.Point(124, 600);
            this.TCPHex1.Name = "TCPHex1";
            this.TCPHex1.Text = "TCPHex1";
            this.TCPHex1.UseVisualStyleBackColor = true;
            // 
            // TCPModbus1
            // 
            this.TCPModbus1.AutoSize = true;
            this.TCPModbus1.Location = new System.Drawing.Point(124, 627);
            this.TCPModbus1.Name = "TCPModbus1";
            this.TCPModbus1.Text = "TCPModbus1";
            this.TCPModbus1.UseVisualStyleBackColor = true;
            // 
            // OtherParmeterPanel
            // 
            this.OtherParmeterPanel.Controls.Add(this.label115);
            this.OtherParmeterPanel.Controls.Add(this.packetTime);
            this.OtherParmeterPanel.Controls.Add(this.label116);
            this.OtherParmeterPanel.Controls.Add(this.packetLen);
            this.OtherParmeterPanel.Controls.Add(this.label117);
            this.OtherParmeterPanel.Controls.Add(this.RelinkTime);
            this.OtherParmeterPanel.Controls.Add(this.label118);
            this.OtherParmeterPanel.Controls.Add(this.textBox_Dsctime);
            this.OtherParmeterPanel.Controls.Add(this.label119);
            this.OtherParmeterPanel.Controls.Add(this.PortTime);
            this.OtherParmeterPanel.Controls.Add(this.label120);
            this.OtherParmeterPanel.Controls.Add(this.AckTime);
            this.OtherParmeterPanel.Controls.Add(this.label121);
            this.OtherParmeterPanel.Controls.Add(this.RestarTime);
            this.OtherParmeterPanel.Controls.Add(this.label122);
            this.OtherParmeterPanel.Controls.Add(this.CacheSaveMode);
            this.OtherParmeterPanel.Controls.Add(this.label123);
            this.OtherParmeterPanel.Controls.Add(this.ChannelProcotol);
            this.OtherParmeterPanel.Controls.Add(this.label124);
            this.OtherParmeterPanel.Controls.Add(this.ConnectReport);
            this.OtherParmeterPanel.Controls.Add(this.label125);
            this.OtherParmeterPanel.Controls.Add(this.ATReadyReport);
            this.OtherParmeterPanel.Controls.Add(this.label126);
            this.OtherParmeterPanel.Controls.Add(this.CboRCmdCloudEn);
            this.OtherParmeterPanel.Controls.Add(this.PollStrFormat);
            this.OtherParmeterPanel.Controls.Add(this.Keepdialog1);
            this.OtherParmeterPanel.Controls.Add(this.KeepwillEn1);
            this.OtherParmeterPanel.Controls.Add(this.checkBox5);
            this.OtherParmeterPanel.Controls.Add(this.RKWill1);
            this.OtherParmeterPanel.Controls.Add(this.RKeepLog1);
            this.OtherParmeterPanel.Controls.Add(this.registformat1);
            this.OtherParmeterPanel.Controls.Add(this.heartformat1);
            this.OtherParmeterPanel.Controls.Add(this.checkBox1);
            this.OtherParmeterPanel.Controls.Add(this.checkBox3);
            this.OtherParmeterPanel.Controls.Add(this.TCPHex1);
            this.OtherParmeterPanel.Controls.Add(this.TCPModbus1);
            this.OtherParmeterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.OtherParmeterPanel.Name = "OtherParmeterPanel";
            this.OtherParmeterPanel.Size = new System.Drawing.Size(362, 654);
            // 
            // GPSParmeterLabel
            // 
            this.GPSParmeterLabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.GPSParmeterLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GPSParmeterLabel.Name = "GPSParmeterLabel";
            this.GPSParmeterLabel.Size = new System.Drawing.Size(362, 22);
            this.GPSParmeterLabel.Text = "GPS参数";
            this.GPSParmeterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GPSParmeterLabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // GPS0
            // 
            this.GPS0.AutoSize = true;
            this.GPS0.Location = new System.Drawing.Point(124, 6);
            this.GPS0.Name = "GPS0";
            this.GPS0.Text = "GPS0";
            this.GPS0.UseVisualStyleBackColor = true;
            // 
            // GPS1
            // 
            this.GPS1.AutoSize = true;
            this.GPS1.Location = new System.Drawing.Point(124, 33);
            this.GPS1.Name = "GPS1";
            this.GPS1.Text = "GPS1";
            this.GPS1.UseVisualStyleBackColor = true;
            // 
            // GPS2
            // 
            this.GPS2.AutoSize = true;
            this.GPS2.Location = new System.Drawing.Point(124, 60);
            this.GPS2.Name = "GPS2";
            this.GPS2.Text = "GPS2";
            this.GPS2.UseVisualStyleBackColor = true;
            // 
            // GPS3
            // 
            this.GPS3.AutoSize = true;
            this.GPS3.Location = new System.Drawing.Point(124, 87);
            this.GPS3.Name = "GPS3";
            this.GPS3.Text = "GPS3";
            this.GPS3.UseVisualStyleBackColor = true;
            // 
            // GPS4
            // 
            this.GPS4.AutoSize = true;
            this.GPS4.Location = new System.Drawing.Point(124, 114);
            this.GPS4.Name = "GPS4";
            this.GPS4.Text = "GPS4";
            this.GPS4.UseVisualStyleBackColor = true;
            // 
            // GPS5
            // 
            this.GPS5.AutoSize = true;
            this.GPS5.Location = new System.Drawing.Point(124, 141);
            this.GPS5.Name = "GPS5";
            this.GPS5.Text = "GPS5";
            this.GPS5.UseVisualStyleBackColor = true;
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(3, 170);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(120, 16);
            this.label127.Text = "GPS6";
            // 
            // GPS6
            // 
            this.GPS6.Location = new System.Drawing.Point(124, 166);
            this.GPS6.Name = "GPS6";
            this.GPS6.Size = new System.Drawing.Size(170, 21);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(3, 197);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(120, 16);
            this.label128.Text = "GPS7";
            // 
            // GPS7
            // 
            this.GPS7.Location = new System.Drawing.Point(124, 193);
            this.GPS7.Name = "GPS7";
            this.GPS7.Size = new System.Drawing.Size(170, 21);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(3, 224);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(120, 16);
            this.label129.Text = "GPS8";
            // 
            // GPS8
            // 
            this.GPS8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GPS8.FormattingEnabled = true;
            this.GPS8.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.GPS8.Location = new System.Drawing.Point(124, 220);
            this.GPS8.Name = "GPS8";
            this.GPS8.Size = new System.Drawing.Size(170, 20);
            // 
            // GPSParmeterPanel
            // 
            this.GPSParmeterPanel.Controls.Add(this.GPS0);
            this.GPSParmeterPanel.Controls.Add(this.GPS1);
            this.GPSParmeterPanel.Controls.Add(this.GPS2);
            this.GPSParmeterPanel.Controls.Add(this.GPS3);
            this.GPSParmeterPanel.Controls.Add(this.GPS4);
            this.GPSParmeterPanel.Controls.Add(this.GPS5);
            this.GPSParmeterPanel.Controls.Add(this.label127);
            this.GPSParmeterPanel.Controls.Add(this.GPS6);
            this.GPSParmeterPanel.Controls.Add(this.label128);
            this.GPSParmeterPanel.Controls.Add(this.GPS7);
            this.GPSParmeterPanel.Controls.Add(this.label129);
            this.GPSParmeterPanel.Controls.Add(this.GPS8);
            this.GPSParmeterPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.GPSParmeterPanel.Name = "GPSParmeterPanel";
            this.GPSParmeterPanel.Size = new System.Drawing.Size(362, 249);
            // 
            // SerialPort2Label
            // 
            this.SerialPort2Label.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.SerialPort2Label.Dock = System.Windows.Forms.DockStyle.Top;
            this.SerialPort2Label.Name = "SerialPort2Label";
            this.SerialPort2Label.Size = new System.Drawing.Size(362, 22);
            this.SerialPort2Label.Text = "串口2参数";
            this.SerialPort2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SerialPort2Label.Click += new System.EventHandler(this.Label_Click);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(3, 8);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(120, 16);
            this.label130.Text = "工作模式";
            // 
            // SerialPort2WorkMode
            // 
            this.SerialPort2WorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPort2WorkMode.FormattingEnabled = true;
            this.SerialPort2WorkMode.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.SerialPort2WorkMode.Location = new System.Drawing.Point(124, 4);
            this.SerialPort2WorkMode.Name = "SerialPort2WorkMode";
            this.SerialPort2WorkMode.Size = new System.Drawing.Size(170, 20);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(3, 35);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(120, 16);
            this.label131.Text = "波特率";
            // 
            // SerialPort2BaudRate
            // 
            this.SerialPort2BaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPort2BaudRate.FormattingEnabled = true;
            this.SerialPort2BaudRate.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.SerialPort2BaudRate.Location = new System.Drawing.Point(124, 31);
            this.SerialPort2BaudRate.Name = "SerialPort2BaudRate";
            this.SerialPort2BaudRate.Size = new System.Drawing.Size(170, 20);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(3, 62);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(120, 16);
            this.label132.Text = "数据位";
            // 
            // SerialProt2DataLen
            // 
            this.SerialProt2DataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialProt2DataLen.FormattingEnabled = true;
            this.SerialProt2DataLen.Items.AddRange(new object[] {
            "7",
            "8"});
            this.SerialProt2DataLen.Location = new System.Drawing.Point(124, 58);
            this.SerialProt2DataLen.Name = "SerialProt2DataLen";
            this.SerialProt2DataLen.Size = new System.Drawing.Size(170, 20);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(3, 89);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(120, 16);
            this.label133.Text = "校验位";
            // 
            // SerialPort2Parity
            // 
            this.SerialPort2Parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPort2Parity.FormattingEnabled = true;
            this.SerialPort2Parity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.SerialPort2Parity.Location = new System.Drawing.Point(124, 85);
            this.SerialPort2Parity.Name = "SerialPort2Parity";
            this.SerialPort2Parity.Size = new System.Drawing.Size(170, 20);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(3, 116);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(120, 16);
            this.label134.Text = "停止位";
            // 
            // SerialPort2Stopbit
            // 
            this.SerialPort2Stopbit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SerialPort2Stopbit.FormattingEnabled = true;
            this.SerialPort2Stopbit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.SerialPort2Stopbit.Location = new System.Drawing.Point(124, 112);
            this.SerialPort2Stopbit.Name = "SerialPort2Stopbit";
            this.SerialPort2Stopbit.Size = new System.Drawing.Size(170, 20);
            // 
            // SerialPort2Panel
            // 
            this.SerialPort2Panel.Controls.Add(this.label130);
            this.SerialPort2Panel.Controls.Add(this.SerialPort2WorkMode);
            this.SerialPort2Panel.Controls.Add(this.label131);
            this.SerialPort2Panel.Controls.Add(this.SerialPort2BaudRate);
            this.SerialPort2Panel.Controls.Add(this.label132);
            this.SerialPort2Panel.Controls.Add(this.SerialProt2DataLen);
            this.SerialPort2Panel.Controls.Add(this.label133);
            this.SerialPort2Panel.Controls.Add(this.SerialPort2Parity);
            this.SerialPort2Panel.Controls.Add(this.label134);
            this.SerialPort2Panel.Controls.Add(this.SerialPort2Stopbit);
            this.SerialPort2Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SerialPort2Panel.Name = "SerialPort2Panel";
            this.SerialPort2Panel.Size = new System.Drawing.Size(362, 141);
            // 
            // Certificatelabel
            // 
            this.Certificatelabel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.Certificatelabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.Certificatelabel.Name = "Certificatelabel";
            this.Certificatelabel.Size = new System.Drawing.Size(362, 22);
            this.Certificatelabel.Text = "证书";
            this.Certificatelabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Certificatelabel.Click += new System.EventHandler(this.Label_Click);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(3, 8);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(120, 16);
            this.label135.Text = "证书认证";
            // 
            // AcrtCombox
            // 
            this.AcrtCombox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.AcrtCombox.FormattingEnabled = true;
            this.AcrtCombox.Items.AddRange(new object[] {
            "关闭",
            "单向认证",
            "双向认证"});
            this.AcrtCombox.Location = new System.Drawing.Point(124, 4);
            this.AcrtCombox.Name = "AcrtCombox";
            this.AcrtCombox.Size = new System.Drawing.Size(170, 20);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(3, 35);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(120, 16);
            this.label136.Text = "CA证书";
            // 
            // CacrtTextbox
            // 
            this.CacrtTextbox.Location = new System.Drawing.Point(124, 31);
            this.CacrtTextbox.Name = "CacrtTextbox";
            this.CacrtTextbox.Size = new System.Drawing.Size(170, 21);
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(3, 62);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(120, 16);
            this.label137.Text = "客户端证书";
            // 
            // CertTextbox
            // 
            this.CertTextbox.Location = new System.Drawing.Point(124, 58);
            this.CertTextbox.Name = "CertTextbox";
            this.CertTextbox.Size = new System.Drawing.Size(170, 21);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(3, 89);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(120, 16);
            this.label138.Text = "客户端密钥";
            // 
            // KeyTextbox
            // 
            this.KeyTextbox.Location = new System.Drawing.Point(124, 85);
            this.KeyTextbox.Name = "KeyTextbox";
            this.KeyTextbox.Size = new System.Drawing.Size(170, 21);
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(3, 116);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(120, 16);
            this.label139.Text = "密钥密码";
            // 
            // PasswordTextbox
            // 
            this.PasswordTextbox.Location = new System.Drawing.Point(124, 112);
            this.PasswordTextbox.Name = "PasswordTextbox";
            this.PasswordTextbox.Size = new System.Drawing.Size(170, 21);
            // 
            // CertificatePanel
            // 
            this.CertificatePanel.Controls.Add(this.label135);
            this.CertificatePanel.Controls.Add(this.AcrtCombox);
            this.CertificatePanel.Controls.Add(this.label136);
            this.CertificatePanel.Controls.Add(this.CacrtTextbox);
            this.CertificatePanel.Controls.Add(this.label137);
            this.CertificatePanel.Controls.Add(this.CertTextbox);
            this.CertificatePanel.Controls.Add(this.label138);
            this.CertificatePanel.Controls.Add(this.KeyTextbox);
            this.CertificatePanel.Controls.Add(this.label139);
            this.CertificatePanel.Controls.Add(this.PasswordTextbox);
            this.CertificatePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.CertificatePanel.Name = "CertificatePanel";
            this.CertificatePanel.Size = new System.Drawing.Size(362, 141);
            // 
            // UserControl2_892F
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.CertificatePanel);
            this.Controls.Add(this.Certificatelabel);
            this.Controls.Add(this.SerialPort2Panel);
            this.Controls.Add(this.SerialPort2Label);
            this.Controls.Add(this.GPSParmeterPanel);
            this.Controls.Add(this.GPSParmeterLabel);
            this.Controls.Add(this.OtherParmeterPanel);
            this.Controls.Add(this.OtherParmeterLable);
            this.Controls.Add(this.MessagePannel);
            this.Controls.Add(this.MessageLabel);
            this.Controls.Add(this.APNPannel);
            this.Controls.Add(this.APNLable);
            this.Controls.Add(this.OtherInformationPannel);
            this.Controls.Add(this.OtherInformationLabel);
            this.Controls.Add(this.SerialportPannel);
            this.Controls.Add(this.SerialportLable);
            this.Controls.Add(this.DevicePatmeterPanle);
            this.Controls.Add(this.DeviceLable);
            this.Name = "UserControl2_892F";
            this.Size = new System.Drawing.Size(362, 600);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label DeviceLable;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.TextBox DeviceID;
        private System.Windows.Forms.Button buttonFrm363GetDeviceID;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox Version;
        private System.Windows.Forms.Button buttonFrm363GetVersion;
        private System.Windows.Forms.Panel DevicePatmeterPanle;
        private System.Windows.Forms.Label SerialportLable;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.ComboBox comboBox_data_len;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.ComboBox comboBox_parity;
        private System.Windows.Forms.ComboBox comboBox_stop_bit;
        public System.Windows.Forms.Panel SerialportPannel;
        private System.Windows.Forms.Label OtherInformationLabel;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox TxtIMEI;
        private System.Windows.Forms.Button buttonFrm363GetIMEI;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.TextBox TxtICCID;
        private System.Windows.Forms.Button buttonFrm363GetICCID;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.TextBox TxtIMSI;
        private System.Windows.Forms.Button buttonFrm363GetIMSI;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox TxtCSQ;
        private System.Windows.Forms.Button buttonFrm363GetCSQ;
        private System.Windows.Forms.Panel OtherInformationPannel;
        private System.Windows.Forms.Label APNLable;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox APNpoint;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox APNaccount;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox APNPassword;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.ComboBox APNEncryptionMode;
        private System.Windows.Forms.Panel APNPannel;
        private System.Windows.Forms.Label MessageLabel;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox PhoneNumber;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox MessageTransprant;
        private System.Windows.Forms.Panel MessagePannel;
        private System.Windows.Forms.Label OtherParmeterLable;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox packetTime;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox packetLen;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox RelinkTime;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox textBox_Dsctime;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox PortTime;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.TextBox AckTime;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.TextBox RestarTime;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox CacheSaveMode;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox ChannelProcotol;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.ComboBox ConnectReport;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox ATReadyReport;
        private System.Windows.Forms.Label label126;
        public System.Windows.Forms.ComboBox CboRCmdCloudEn;
        private System.Windows.Forms.CheckBox PollStrFormat;
        private System.Windows.Forms.CheckBox Keepdialog1;
        private System.Windows.Forms.CheckBox KeepwillEn1;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox RKWill1;
        private System.Windows.Forms.CheckBox RKeepLog1;
        private System.Windows.Forms.CheckBox registformat1;
        private System.Windows.Forms.CheckBox heartformat1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox TCPHex1;
        private System.Windows.Forms.CheckBox TCPModbus1;
        private System.Windows.Forms.Panel OtherParmeterPanel;
        private System.Windows.Forms.Label GPSParmeterLabel;
        private System.Windows.Forms.CheckBox GPS0;
        private System.Windows.Forms.CheckBox GPS1;
        private System.Windows.Forms.CheckBox GPS2;
        private System.Windows.Forms.CheckBox GPS3;
        private System.Windows.Forms.CheckBox GPS4;
        private System.Windows.Forms.CheckBox GPS5;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox GPS6;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox GPS7;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.ComboBox GPS8;
        private System.Windows.Forms.Panel GPSParmeterPanel;
        private System.Windows.Forms.Label SerialPort2Label;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.ComboBox SerialPort2WorkMode;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.ComboBox SerialPort2BaudRate;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox SerialProt2DataLen;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.ComboBox SerialPort2Parity;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ComboBox SerialPort2Stopbit;
        private System.Windows.Forms.Panel SerialPort2Panel;
        private System.Windows.Forms.Label Certificatelabel;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.ComboBox AcrtCombox;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox CacrtTextbox;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox CertTextbox;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox KeyTextbox;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox PasswordTextbox;
        private System.Windows.Forms.Panel CertificatePanel;
    }
}
