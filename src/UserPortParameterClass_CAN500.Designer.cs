namespace TALVEBEX
{
    partial class UserPortParameterClass_CAN500
    {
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
            this.flpChannel = new System.Windows.Forms.FlowLayoutPanel();
            this.LblPort = new System.Windows.Forms.Label();
            this.PnlTPort = new System.Windows.Forms.Panel();
            this.lblCboBaudRate = new System.Windows.Forms.Label();
            this.CboBaudRate = new System.Windows.Forms.ComboBox();
            this.lblCboDataLen = new System.Windows.Forms.Label();
            this.CboDataLen = new System.Windows.Forms.ComboBox();
            this.lblCboParity = new System.Windows.Forms.Label();
            this.CboParity = new System.Windows.Forms.ComboBox();
            this.lblCboStopBit = new System.Windows.Forms.Label();
            this.CboStopBit = new System.Windows.Forms.ComboBox();
            this.lblCboCache = new System.Windows.Forms.Label();
            this.CboCache = new System.Windows.Forms.ComboBox();
            this.lblTxtPacketTime = new System.Windows.Forms.Label();
            this.TxtPacketTime = new System.Windows.Forms.ComboBox();
            this.lblTxtAutoAto = new System.Windows.Forms.Label();
            this.TxtAutoAto = new System.Windows.Forms.ComboBox();
            this.lblCboRFCEN = new System.Windows.Forms.Label();
            this.CboRFCEN = new System.Windows.Forms.ComboBox();
            this.PnlPort = new System.Windows.Forms.Panel();
            this.LblPort2 = new System.Windows.Forms.Label();
            this.PnlTPort2 = new System.Windows.Forms.Panel();
            this.lblCboDataConvert = new System.Windows.Forms.Label();
            this.CboDataConvert = new System.Windows.Forms.ComboBox();
            this.lblCboTcpHead = new System.Windows.Forms.Label();
            this.CboTcpHead = new System.Windows.Forms.ComboBox();
            this.lblCboRegisRemap = new System.Windows.Forms.Label();
            this.CboRegisRemap = new System.Windows.Forms.ComboBox();
            this.PnlPort2 = new System.Windows.Forms.Panel();
            this.LblWorkMode = new System.Windows.Forms.Label();
            this.PnlTWorkMode = new System.Windows.Forms.Panel();
            this.lblCboWorkMode = new System.Windows.Forms.Label();
            this.CboWorkMode = new System.Windows.Forms.ComboBox();
            this.PnlWorkMode = new System.Windows.Forms.Panel();
            this.LblSocket = new System.Windows.Forms.Label();
            this.PnlTSocket = new System.Windows.Forms.Panel();
            this.lblTxtLocalPort = new System.Windows.Forms.Label();
            this.TxtLocalPort = new System.Windows.Forms.TextBox();
            this.lblTxtTargetPort = new System.Windows.Forms.Label();
            this.TxtTargetPort = new System.Windows.Forms.TextBox();
            this.lblTxtTargetIp = new System.Windows.Forms.Label();
            this.TxtTargetIp = new System.Windows.Forms.TextBox();
            this.lblTxtAnalyseIp = new System.Windows.Forms.Label();
            this.TxtAnalyseIp = new System.Windows.Forms.TextBox();
            this.PnlSocket = new System.Windows.Forms.Panel();
            this.LblCloud = new System.Windows.Forms.Label();
            this.PnlTCloud = new System.Windows.Forms.Panel();
            this.lblTxtDtuId = new System.Windows.Forms.Label();
            this.TxtDtuId = new System.Windows.Forms.TextBox();
            this.lblTxtDtuPwd = new System.Windows.Forms.Label();
            this.TxtDtuPwd = new System.Windows.Forms.TextBox();
            this.PnlCloud = new System.Windows.Forms.Panel();
            this.LblHttp = new System.Windows.Forms.Label();
            this.PnlTHttp = new System.Windows.Forms.Panel();
            this.lblTxtUrl = new System.Windows.Forms.Label();
            this.TxtUrl = new System.Windows.Forms.TextBox();
            this.lblCboHttpMode = new System.Windows.Forms.Label();
            this.CboHttpMode = new System.Windows.Forms.ComboBox();
            this.lblCboRelinkMode = new System.Windows.Forms.Label();
            this.CboRelinkMode = new System.Windows.Forms.ComboBox();
            this.lblCboHttpReturn = new System.Windows.Forms.Label();
            this.CboHttpReturn = new System.Windows.Forms.ComboBox();
            this.lblTxtHttpHead = new System.Windows.Forms.Label();
            this.TxtHttpHead = new System.Windows.Forms.TextBox();
            this.PnlHttp = new System.Windows.Forms.Panel();
            this.LblMqttTarget = new System.Windows.Forms.Label();
            this.PnlTMqttTarget = new System.Windows.Forms.Panel();
            this.lblTxtMqttIp = new System.Windows.Forms.Label();
            this.TxtMqttIp = new System.Windows.Forms.TextBox();
            this.lblTxtMqttPort = new System.Windows.Forms.Label();
            this.TxtMqttPort = new System.Windows.Forms.TextBox();
            this.lblTxtClientId = new System.Windows.Forms.Label();
            this.TxtClientId = new System.Windows.Forms.TextBox();
            this.lblTxtUserName = new System.Windows.Forms.Label();
            this.TxtUserName = new System.Windows.Forms.TextBox();
            this.lblTxtUserPwd = new System.Windows.Forms.Label();
            this.TxtUserPwd = new System.Windows.Forms.TextBox();
            this.lblTxtMqttHeart = new System.Windows.Forms.Label();
            this.TxtMqttHeart = new System.Windows.Forms.TextBox();
            this.lblCboBlockInfo = new System.Windows.Forms.Label();
            this.CboBlockInfo = new System.Windows.Forms.ComboBox();
            this.ChkCleanssion = new System.Windows.Forms.CheckBox();
            this.ChkRetain = new System.Windows.Forms.CheckBox();
            this.PnlMqttTarget = new System.Windows.Forms.Panel();
            this.LblMSub = new System.Windows.Forms.Label();
            this.PnlTMSub = new System.Windows.Forms.Panel();
            this.lblCboMSubSwitch1 = new System.Windows.Forms.Label();
            this.CboMSubSwitch1 = new System.Windows.Forms.ComboBox();
            this.TxtMSub1 = new System.Windows.Forms.TextBox();
            this.lblCboMSubSwitch2 = new System.Windows.Forms.Label();
            this.CboMSubSwitch2 = new System.Windows.Forms.ComboBox();
            this.TxtMSub2 = new System.Windows.Forms.TextBox();
            this.lblCboMSubSwitch3 = new System.Windows.Forms.Label();
            this.CboMSubSwitch3 = new System.Windows.Forms.ComboBox();
            this.TxtMSub3 = new System.Windows.Forms.TextBox();
            this.lblCboMSubSwitch4 = new System.Windows.Forms.Label();
            this.CboMSubSwitch4 = new System.Windows.Forms.ComboBox();
            this.TxtMSub4 = new System.Windows.Forms.TextBox();
            this.lblCboMSubSwitch5 = new System.Windows.Forms.Label();
            this.CboMSubSwitch5 = new System.Windows.Forms.ComboBox();
            this.TxtMSub5 = new System.Windows.Forms.TextBox();
            this.PnlMSub = new System.Windows.Forms.Panel();
            this.LblMPub = new System.Windows.Forms.Label();
            this.PnlTMPub = new System.Windows.Forms.Panel();
            this.lblCboMPubSwitch1 = new System.Windows.Forms.Label();
            this.CboMPubSwitch1 = new System.Windows.Forms.ComboBox();
            this.TxtMPub1 = new System.Windows.Forms.TextBox();
            this.lblCboMPubSwitch2 = new System.Windows.Forms.Label();
            this.CboMPubSwitch2 = new System.Windows.Forms.ComboBox();
            this.TxtMPub2 = new System.Windows.Forms.TextBox();
            this.lblCboMDPubSwitch1 = new System.Windows.Forms.Label();
            this.CboMDPubSwitch1 = new System.Windows.Forms.ComboBox();
            this.TxtMDPub1 = new System.Windows.Forms.ComboBox();
            this.lblCboMDPubSwitch2 = new System.Windows.Forms.Label();
            this.CboMDPubSwitch2 = new System.Windows.Forms.ComboBox();
            this.TxtMDPub2 = new System.Windows.Forms.ComboBox();
            this.PnlMPub = new System.Windows.Forms.Panel();
            this.LblMWill = new System.Windows.Forms.Label();
            this.PnlTMWill = new System.Windows.Forms.Panel();
            this.ChkWillEn = new System.Windows.Forms.CheckBox();
            this.ChkWillKeep = new System.Windows.Forms.CheckBox();
            this.lblTxtWillTopic = new System.Windows.Forms.Label();
            this.TxtWillTopic = new System.Windows.Forms.TextBox();
            this.lblTxtWillMessage = new System.Windows.Forms.Label();
            this.TxtWillMessage = new System.Windows.Forms.TextBox();
            this.lblCboWillQos = new System.Windows.Forms.Label();
            this.CboWillQos = new System.Windows.Forms.ComboBox();
            this.PnlMWill = new System.Windows.Forms.Panel();
            this.LblWebSocket = new System.Windows.Forms.Label();
            this.PnlTWebSocket = new System.Windows.Forms.Panel();
            this.lblTxtWebSocketUrl = new System.Windows.Forms.Label();
            this.TxtWebSocketUrl = new System.Windows.Forms.TextBox();
            this.lblCboWebSocketFormat = new System.Windows.Forms.Label();
            this.CboWebSocketFormat = new System.Windows.Forms.ComboBox();
            this.PnlWebSocket = new System.Windows.Forms.Panel();
            this.LblRegist = new System.Windows.Forms.Label();
            this.PnlTRegis = new System.Windows.Forms.Panel();
            this.lblCboRegisMode = new System.Windows.Forms.Label();
            this.CboRegisMode = new System.Windows.Forms.ComboBox();
            this.lblCboRegisInfo = new System.Windows.Forms.Label();
            this.CboRegisInfo = new System.Windows.Forms.ComboBox();
            this.lblTxtRegisData = new System.Windows.Forms.Label();
            this.TxtRegisData = new System.Windows.Forms.TextBox();
            this.ChekRegisHex = new System.Windows.Forms.CheckBox();
            this.PnlRegis = new System.Windows.Forms.Panel();
            this.LblHeart = new System.Windows.Forms.Label();
            this.PnlTHeart = new System.Windows.Forms.Panel();
            this.lblCboHeartEn = new System.Windows.Forms.Label();
            this.CboHeartEn = new System.Windows.Forms.ComboBox();
            this.lblTxtHeartData = new System.Windows.Forms.Label();
            this.TxtHeartData = new System.Windows.Forms.TextBox();
            this.ChkHeartHex = new System.Windows.Forms.CheckBox();
            this.lblTxtHeartTime = new System.Windows.Forms.Label();
            this.TxtHeartTime = new System.Windows.Forms.TextBox();
            this.PnlHeart = new System.Windows.Forms.Panel();
            this.LblKeepAlive = new System.Windows.Forms.Label();
            this.PnlTKeepAlive = new System.Windows.Forms.Panel();
            this.lblTxtDscTime = new System.Windows.Forms.Label();
            this.TxtDscTime = new System.Windows.Forms.TextBox();
            this.lblTxtAckTime = new System.Windows.Forms.Label();
            this.TxtAckTime = new System.Windows.Forms.TextBox();
            this.lblTxtPortTime = new System.Windows.Forms.Label();
            this.TxtPortTime = new System.Windows.Forms.TextBox();
            this.PnlKeepAlive = new System.Windows.Forms.Panel();
            this.LblLog = new System.Windows.Forms.Label();
            this.PnlTLog = new System.Windows.Forms.Panel();
            this.lblCboNetState = new System.Windows.Forms.Label();
            this.CboNetState = new System.Windows.Forms.ComboBox();
            this.lblCboStartUp = new System.Windows.Forms.Label();
            this.CboStartUp = new System.Windows.Forms.ComboBox();
            this.lblCboException = new System.Windows.Forms.Label();
            this.CboException = new System.Windows.Forms.ComboBox();
            this.PnlLog = new System.Windows.Forms.Panel();
            this.LblModbusCache = new System.Windows.Forms.Label();
            this.PnlTModbusCache = new System.Windows.Forms.Panel();
            this.lblCboModbusCacheEn = new System.Windows.Forms.Label();
            this.CboModbusCacheEn = new System.Windows.Forms.ComboBox();
            this.lblCboModbusCmdFormat = new System.Windows.Forms.Label();
            this.CboModbusCmdFormat = new System.Windows.Forms.ComboBox();
            this.lblTxtModbusRefreshTime = new System.Windows.Forms.Label();
            this.TxtModbusRefreshTime = new System.Windows.Forms.TextBox();
            this.lblTxtModbusCmdTimeOut = new System.Windows.Forms.Label();
            this.TxtModbusCmdTimeOut = new System.Windows.Forms.TextBox();
            this.PnlModbusCache = new System.Windows.Forms.Panel();
            this.LblPoll = new System.Windows.Forms.Label();
            this.PnlTPoll = new System.Windows.Forms.Panel();
            this.lblCboPollMode = new System.Windows.Forms.Label();
            this.CboPollMode = new System.Windows.Forms.ComboBox();
            this.lblTxtPollTime = new System.Windows.Forms.Label();
            this.TxtPollTime = new System.Windows.Forms.TextBox();
            this.PnlPoll = new System.Windows.Forms.Panel();
            this.LblCString = new System.Windows.Forms.Label();
            this.PnlTCString = new System.Windows.Forms.Panel();
            this.CrcEn1 = new System.Windows.Forms.CheckBox();
            this.str1 = new System.Windows.Forms.TextBox();
            this.crc1 = new System.Windows.Forms.CheckBox();
            this.CrcEn2 = new System.Windows.Forms.CheckBox();
            this.str2 = new System.Windows.Forms.TextBox();
            this.crc2 = new System.Windows.Forms.CheckBox();
            this.CrcEn3 = new System.Windows.Forms.CheckBox();
            this.str3 = new System.Windows.Forms.TextBox();
            this.crc3 = new System.Windows.Forms.CheckBox();
            this.CrcEn4 = new System.Windows.Forms.CheckBox();
            this.str4 = new System.Windows.Forms.TextBox();
            this.crc4 = new System.Windows.Forms.CheckBox();
            this.CrcEn5 = new System.Windows.Forms.CheckBox();
            this.str5 = new System.Windows.Forms.TextBox();
            this.crc5 = new System.Windows.Forms.CheckBox();
            this.CrcEn6 = new System.Windows.Forms.CheckBox();
            this.str6 = new System.Windows.Forms.TextBox();
            this.crc6 = new System.Windows.Forms.CheckBox();
            this.CrcEn7 = new System.Windows.Forms.CheckBox();
            this.str7 = new System.Windows.Forms.TextBox();
            this.crc7 = new System.Windows.Forms.CheckBox();
            this.CrcEn8 = new System.Windows.Forms.CheckBox();
            this.str8 = new System.Windows.Forms.TextBox();
            this.crc8 = new System.Windows.Forms.CheckBox();
            this.CrcEn9 = new System.Windows.Forms.CheckBox();
            this.str9 = new System.Windows.Forms.TextBox();
            this.crc9 = new System.Windows.Forms.CheckBox();
            this.CrcEn10 = new System.Windows.Forms.CheckBox();
            this.str10 = new System.Windows.Forms.TextBox();
            this.crc10 = new System.Windows.Forms.CheckBox();
            this.PnlCString = new System.Windows.Forms.Panel();
            this.LblDPoint = new System.Windows.Forms.Label();
            this.PnlTDPoint = new System.Windows.Forms.Panel();
            this.userDataPoint1 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint2 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint3 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint4 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint5 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint6 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint7 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint8 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint9 = new TALVEBEX.UserDataPoint_CAN500();
            this.userDataPoint10 = new TALVEBEX.UserDataPoint_CAN500();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.sequence = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.enabled = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.addr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.funNum = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.len = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flpChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.PnlModbusCache.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblPort
            // 
            this.LblPort.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblPort.Name = "LblPort";
            this.LblPort.TabIndex = 0;
            this.LblPort.Text = "串口参数";
            this.LblPort.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblPort.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTPort
            // 
            this.PnlTPort.Controls.Add(this.LblPort);
            this.PnlTPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTPort.Name = "PnlTPort";
            this.PnlTPort.Size = new System.Drawing.Size(347, 22);
            this.PnlTPort.TabIndex = 1;
            // 
            // lblCboBaudRate
            // 
            this.lblCboBaudRate.Location = new System.Drawing.Point(5, 8);
            this.lblCboBaudRate.Name = "lblCboBaudRate";
            this.lblCboBaudRate.Size = new System.Drawing.Size(100, 16);
            this.lblCboBaudRate.TabIndex = 2;
            this.lblCboBaudRate.Text = "波特率";
            // 
            // CboBaudRate
            // 
            this.CboBaudRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboBaudRate.FormattingEnabled = true;
            this.CboBaudRate.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.CboBaudRate.Location = new System.Drawing.Point(105, 5);
            this.CboBaudRate.Name = "CboBaudRate";
            this.CboBaudRate.Size = new System.Drawing.Size(200, 20);
            this.CboBaudRate.TabIndex = 3;
            // 
            // lblCboDataLen
            // 
            this.lblCboDataLen.Location = new System.Drawing.Point(5, 35);
            this.lblCboDataLen.Name = "lblCboDataLen";
            this.lblCboDataLen.Size = new System.Drawing.Size(100, 16);
            this.lblCboDataLen.TabIndex = 4;
            this.lblCboDataLen.Text = "数据位";
            // 
            // CboDataLen
            // 
            this.CboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDataLen.FormattingEnabled = true;
            this.CboDataLen.Items.AddRange(new object[] {
            "7",
            "8"});
            this.CboDataLen.Location = new System.Drawing.Point(105, 32);
            this.CboDataLen.Name = "CboDataLen";
            this.CboDataLen.Size = new System.Drawing.Size(200, 20);
            this.CboDataLen.TabIndex = 5;
            // 
            // lblCboParity
            // 
            this.lblCboParity.Location = new System.Drawing.Point(5, 62);
            this.lblCboParity.Name = "lblCboParity";
            this.lblCboParity.Size = new System.Drawing.Size(100, 16);
            this.lblCboParity.TabIndex = 6;
            this.lblCboParity.Text = "校验位";
            // 
            // CboParity
            // 
            this.CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboParity.FormattingEnabled = true;
            this.CboParity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.CboParity.Location = new System.Drawing.Point(105, 59);
            this.CboParity.Name = "CboParity";
            this.CboParity.Size = new System.Drawing.Size(200, 20);
            this.CboParity.TabIndex = 7;
            // 
            // lblCboStopBit
            // 
            this.lblCboStopBit.Location = new System.Drawing.Point(5, 89);
            this.lblCboStopBit.Name = "lblCboStopBit";
            this.lblCboStopBit.Size = new System.Drawing.Size(100, 16);
            this.lblCboStopBit.TabIndex = 8;
            this.lblCboStopBit.Text = "停止位";
            // 
            // CboStopBit
            // 
            this.CboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStopBit.FormattingEnabled = true;
            this.CboStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.CboStopBit.Location = new System.Drawing.Point(105, 86);
            this.CboStopBit.Name = "CboStopBit";
            this.CboStopBit.Size = new System.Drawing.Size(200, 20);
            this.CboStopBit.TabIndex = 9;
            // 
            // lblCboCache
            // 
            this.lblCboCache.Location = new System.Drawing.Point(5, 116);
            this.lblCboCache.Name = "lblCboCache";
            this.lblCboCache.Size = new System.Drawing.Size(100, 16);
            this.lblCboCache.TabIndex = 10;
            this.lblCboCache.Text = "缓存";
            // 
            // CboCache
            // 
            this.CboCache.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCache.FormattingEnabled = true;
            this.CboCache.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboCache.Location = new System.Drawing.Point(105, 113);
            this.CboCache.Name = "CboCache";
            this.CboCache.Size = new System.Drawing.Size(200, 20);
            this.CboCache.TabIndex = 11;
            // 
            // lblTxtPacketTime
            // 
            this.lblTxtPacketTime.Location = new System.Drawing.Point(5, 143);
            this.lblTxtPacketTime.Name = "lblTxtPacketTime";
            this.lblTxtPacketTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtPacketTime.TabIndex = 12;
            this.lblTxtPacketTime.Text = "串口打包时间(ms)";
            // 
            // TxtPacketTime
            // 
            this.TxtPacketTime.FormattingEnabled = true;
            this.TxtPacketTime.Items.AddRange(new object[] {
            "0",
            "10",
            "20",
            "50",
            "100",
            "200"});
            this.TxtPacketTime.Location = new System.Drawing.Point(105, 140);
            this.TxtPacketTime.Name = "TxtPacketTime";
            this.TxtPacketTime.Size = new System.Drawing.Size(200, 20);
            this.TxtPacketTime.TabIndex = 13;
            // 
            // lblTxtAutoAto
            // 
            this.lblTxtAutoAto.Location = new System.Drawing.Point(5, 170);
            this.lblTxtAutoAto.Name = "lblTxtAutoAto";
            this.lblTxtAutoAto.Size = new System.Drawing.Size(100, 16);
            this.lblTxtAutoAto.TabIndex = 14;
            this.lblTxtAutoAto.Text = "自动ATO(秒)";
            // 
            // TxtAutoAto
            // 
            this.TxtAutoAto.FormattingEnabled = true;
            this.TxtAutoAto.Items.AddRange(new object[] {
            "0",
            "60",
            "120",
            "300"});
            this.TxtAutoAto.Location = new System.Drawing.Point(105, 167);
            this.TxtAutoAto.Name = "TxtAutoAto";
            this.TxtAutoAto.Size = new System.Drawing.Size(200, 20);
            this.TxtAutoAto.TabIndex = 15;
            // 
            // lblCboRFCEN
            // 
            this.lblCboRFCEN.Location = new System.Drawing.Point(5, 197);
            this.lblCboRFCEN.Name = "lblCboRFCEN";
            this.lblCboRFCEN.Size = new System.Drawing.Size(100, 16);
            this.lblCboRFCEN.TabIndex = 16;
            this.lblCboRFCEN.Text = "同步波特率";
            // 
            // CboRFCEN
            // 
            this.CboRFCEN.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRFCEN.FormattingEnabled = true;
            this.CboRFCEN.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboRFCEN.Location = new System.Drawing.Point(105, 194);
            this.CboRFCEN.Name = "CboRFCEN";
            this.CboRFCEN.Size = new System.Drawing.Size(200, 20);
            this.CboRFCEN.TabIndex = 17;
            // 
            // PnlPort
            // 
            this.PnlPort.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlPort.Controls.Add(this.lblCboBaudRate);
            this.PnlPort.Controls.Add(this.CboBaudRate);
            this.PnlPort.Controls.Add(this.lblCboDataLen);
            this.PnlPort.Controls.Add(this.CboDataLen);
            this.PnlPort.Controls.Add(this.lblCboParity);
            this.PnlPort.Controls.Add(this.CboParity);
            this.PnlPort.Controls.Add(this.lblCboStopBit);
            this.PnlPort.Controls.Add(this.CboStopBit);
            this.PnlPort.Controls.Add(this.lblCboCache);
            this.PnlPort.Controls.Add(this.CboCache);
            this.PnlPort.Controls.Add(this.lblTxtPacketTime);
            this.PnlPort.Controls.Add(this.TxtPacketTime);
            this.PnlPort.Controls.Add(this.lblTxtAutoAto);
            this.PnlPort.Controls.Add(this.TxtAutoAto);
            this.PnlPort.Controls.Add(this.lblCboRFCEN);
            this.PnlPort.Controls.Add(this.CboRFCEN);
            this.PnlPort.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlPort.Name = "PnlPort";
            this.PnlPort.Size = new System.Drawing.Size(347, 224);
            this.PnlPort.TabIndex = 18;
            // 
            // LblPort2
            // 
            this.LblPort2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPort2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblPort2.Name = "LblPort2";
            this.LblPort2.TabIndex = 19;
            this.LblPort2.Text = "数据转换";
            this.LblPort2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblPort2.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTPort2
            // 
            this.PnlTPort2.Controls.Add(this.LblPort2);
            this.PnlTPort2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTPort2.Name = "PnlTPort2";
            this.PnlTPort2.Size = new System.Drawing.Size(347, 22);
            this.PnlTPort2.TabIndex = 20;
            // 
            // lblCboDataConvert
            // 
            this.lblCboDataConvert.Location = new System.Drawing.Point(5, 8);
            this.lblCboDataConvert.Name = "lblCboDataConvert";
            this.lblCboDataConvert.Size = new System.Drawing.Size(100, 16);
            this.lblCboDataConvert.TabIndex = 21;
            this.lblCboDataConvert.Text = "Modbus TCP转RTU";
            // 
            // CboDataConvert
            // 
            this.CboDataConvert.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDataConvert.FormattingEnabled = true;
            this.CboDataConvert.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboDataConvert.Location = new System.Drawing.Point(105, 5);
            this.CboDataConvert.Name = "CboDataConvert";
            this.CboDataConvert.Size = new System.Drawing.Size(200, 20);
            this.CboDataConvert.TabIndex = 22;
            // 
            // lblCboTcpHead
            // 
            this.lblCboTcpHead.Location = new System.Drawing.Point(5, 35);
            this.lblCboTcpHead.Name = "lblCboTcpHead";
            this.lblCboTcpHead.Size = new System.Drawing.Size(100, 16);
            this.lblCboTcpHead.TabIndex = 23;
            this.lblCboTcpHead.Text = "TCP报头";
            // 
            // CboTcpHead
            // 
            this.CboTcpHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTcpHead.FormattingEnabled = true;
            this.CboTcpHead.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboTcpHead.Location = new System.Drawing.Point(105, 32);
            this.CboTcpHead.Name = "CboTcpHead";
            this.CboTcpHead.Size = new System.Drawing.Size(200, 20);
            this.CboTcpHead.TabIndex = 24;
            // 
            // lblCboRegisRemap
            // 
            this.lblCboRegisRemap.Location = new System.Drawing.Point(5, 62);
            this.lblCboRegisRemap.Name = "lblCboRegisRemap";
            this.lblCboRegisRemap.Size = new System.Drawing.Size(100, 16);
            this.lblCboRegisRemap.TabIndex = 25;
            this.lblCboRegisRemap.Text = "寄存器重映射";
            // 
            // CboRegisRemap
            // 
            this.CboRegisRemap.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegisRemap.FormattingEnabled = true;
            this.CboRegisRemap.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboRegisRemap.Location = new System.Drawing.Point(105, 59);
            this.CboRegisRemap.Name = "CboRegisRemap";
            this.CboRegisRemap.Size = new System.Drawing.Size(200, 20);
            this.CboRegisRemap.TabIndex = 26;
            // 
            // PnlPort2
            // 
            this.PnlPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlPort2.Controls.Add(this.lblCboDataConvert);
            this.PnlPort2.Controls.Add(this.CboDataConvert);
            this.PnlPort2.Controls.Add(this.lblCboTcpHead);
            this.PnlPort2.Controls.Add(this.CboTcpHead);
            this.PnlPort2.Controls.Add(this.lblCboRegisRemap);
            this.PnlPort2.Controls.Add(this.CboRegisRemap);
            this.PnlPort2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlPort2.Name = "PnlPort2";
            this.PnlPort2.Size = new System.Drawing.Size(347, 89);
            this.PnlPort2.TabIndex = 27;
            // 
            // LblWorkMode
            // 
            this.LblWorkMode.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblWorkMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblWorkMode.Name = "LblWorkMode";
            this.LblWorkMode.TabIndex = 28;
            this.LblWorkMode.Text = "工作模式";
            this.LblWorkMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblWorkMode.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTWorkMode
            // 
            this.PnlTWorkMode.Controls.Add(this.LblWorkMode);
            this.PnlTWorkMode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTWorkMode.Name = "PnlTWorkMode";
            this.PnlTWorkMode.Size = new System.Drawing.Size(347, 22);
            this.PnlTWorkMode.TabIndex = 29;
            // 
            // lblCboWorkMode
            // 
            this.lblCboWorkMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboWorkMode.Name = "lblCboWorkMode";
            this.lblCboWorkMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboWorkMode.TabIndex = 30;
            this.lblCboWorkMode.Text = "工作模式";
            // 
            // CboWorkMode
            // 
            this.CboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWorkMode.FormattingEnabled = true;
            this.CboWorkMode.Items.AddRange(new object[] {
            "UDP Client",
            "UDP Server",
            "TCP Client",
            "TCP Server",
            "Nportal",
            "DTU云(客户端)",
            "DTU云(服务端)",
            "HTTP",
            "MQTT",
            "WebSocket",
            "关闭"});
            this.CboWorkMode.Location = new System.Drawing.Point(105, 5);
            this.CboWorkMode.Name = "CboWorkMode";
            this.CboWorkMode.Size = new System.Drawing.Size(200, 20);
            this.CboWorkMode.TabIndex = 31;
            // 
            // PnlWorkMode
            // 
            this.PnlWorkMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlWorkMode.Controls.Add(this.lblCboWorkMode);
            this.PnlWorkMode.Controls.Add(this.CboWorkMode);
            this.PnlWorkMode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlWorkMode.Name = "PnlWorkMode";
            this.PnlWorkMode.Size = new System.Drawing.Size(347, 35);
            this.PnlWorkMode.TabIndex = 32;
            // 
            // LblSocket
            // 
            this.LblSocket.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblSocket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblSocket.Name = "LblSocket";
            this.LblSocket.TabIndex = 33;
            this.LblSocket.Text = "SOCKET";
            this.LblSocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblSocket.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTSocket
            // 
            this.PnlTSocket.Controls.Add(this.LblSocket);
            this.PnlTSocket.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTSocket.Name = "PnlTSocket";
            this.PnlTSocket.Size = new System.Drawing.Size(347, 22);
            this.PnlTSocket.TabIndex = 34;
            // 
            // lblTxtLocalPort
            // 
            this.lblTxtLocalPort.Location = new System.Drawing.Point(5, 8);
            this.lblTxtLocalPort.Name = "lblTxtLocalPort";
            this.lblTxtLocalPort.Size = new System.Drawing.Size(100, 16);
            this.lblTxtLocalPort.TabIndex = 35;
            this.lblTxtLocalPort.Text = "本地端口";
            // 
            // TxtLocalPort
            // 
            this.TxtLocalPort.Location = new System.Drawing.Point(105, 5);
            this.TxtLocalPort.Name = "TxtLocalPort";
            this.TxtLocalPort.Size = new System.Drawing.Size(200, 21);
            this.TxtLocalPort.TabIndex = 36;
            // 
            // lblTxtTargetPort
            // 
            this.lblTxtTargetPort.Location = new System.Drawing.Point(5, 35);
            this.lblTxtTargetPort.Name = "lblTxtTargetPort";
            this.lblTxtTargetPort.Size = new System.Drawing.Size(100, 16);
            this.lblTxtTargetPort.TabIndex = 37;
            this.lblTxtTargetPort.Text = "目标端口";
            // 
            // TxtTargetPort
            // 
            this.TxtTargetPort.Location = new System.Drawing.Point(105, 32);
            this.TxtTargetPort.Name = "TxtTargetPort";
            this.TxtTargetPort.Size = new System.Drawing.Size(200, 21);
            this.TxtTargetPort.TabIndex = 38;
            // 
            // lblTxtTargetIp
            // 
            this.lblTxtTargetIp.Location = new System.Drawing.Point(5, 62);
            this.lblTxtTargetIp.Name = "lblTxtTargetIp";
            this.lblTxtTargetIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtTargetIp.TabIndex = 39;
            this.lblTxtTargetIp.Text = "目标地址";
            // 
            // TxtTargetIp
            // 
            this.TxtTargetIp.Location = new System.Drawing.Point(105, 59);
            this.TxtTargetIp.Name = "TxtTargetIp";
            this.TxtTargetIp.Size = new System.Drawing.Size(200, 21);
            this.TxtTargetIp.TabIndex = 40;
            // 
            // lblTxtAnalyseIp
            // 
            this.lblTxtAnalyseIp.Location = new System.Drawing.Point(5, 89);
            this.lblTxtAnalyseIp.Name = "lblTxtAnalyseIp";
            this.lblTxtAnalyseIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtAnalyseIp.TabIndex = 41;
            this.lblTxtAnalyseIp.Text = "透传地址";
            // 
            // TxtAnalyseIp
            // 
            this.TxtAnalyseIp.Location = new System.Drawing.Point(105, 86);
            this.TxtAnalyseIp.Name = "TxtAnalyseIp";
            this.TxtAnalyseIp.Size = new System.Drawing.Size(200, 21);
            this.TxtAnalyseIp.TabIndex = 42;
            // 
            // PnlSocket
            // 
            this.PnlSocket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlSocket.Controls.Add(this.lblTxtLocalPort);
            this.PnlSocket.Controls.Add(this.TxtLocalPort);
            this.PnlSocket.Controls.Add(this.lblTxtTargetPort);
            this.PnlSocket.Controls.Add(this.TxtTargetPort);
            this.PnlSocket.Controls.Add(this.lblTxtTargetIp);
            this.PnlSocket.Controls.Add(this.TxtTargetIp);
            this.PnlSocket.Controls.Add(this.lblTxtAnalyseIp);
            this.PnlSocket.Controls.Add(this.TxtAnalyseIp);
            this.PnlSocket.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlSocket.Name = "PnlSocket";
            this.PnlSocket.Size = new System.Drawing.Size(347, 116);
            this.PnlSocket.TabIndex = 43;
            // 
            // LblCloud
            // 
            this.LblCloud.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblCloud.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCloud.Name = "LblCloud";
            this.LblCloud.TabIndex = 44;
            this.LblCloud.Text = "DTU云";
            this.LblCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCloud.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTCloud
            // 
            this.PnlTCloud.Controls.Add(this.LblCloud);
            this.PnlTCloud.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTCloud.Name = "PnlTCloud";
            this.PnlTCloud.Size = new System.Drawing.Size(347, 22);
            this.PnlTCloud.TabIndex = 45;
            // 
            // lblTxtDtuId
            // 
            this.lblTxtDtuId.Location = new System.Drawing.Point(5, 8);
            this.lblTxtDtuId.Name = "lblTxtDtuId";
            this.lblTxtDtuId.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDtuId.TabIndex = 46;
            this.lblTxtDtuId.Text = "设备ID";
            // 
            // TxtDtuId
            // 
            this.TxtDtuId.Location = new System.Drawing.Point(105, 5);
            this.TxtDtuId.Name = "TxtDtuId";
            this.TxtDtuId.Size = new System.Drawing.Size(200, 21);
            this.TxtDtuId.TabIndex = 47;
            // 
            // lblTxtDtuPwd
            // 
            this.lblTxtDtuPwd.Location = new System.Drawing.Point(5, 35);
            this.lblTxtDtuPwd.Name = "lblTxtDtuPwd";
            this.lblTxtDtuPwd.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDtuPwd.TabIndex = 48;
            this.lblTxtDtuPwd.Text = "设备密码";
            // 
            // TxtDtuPwd
            // 
            this.TxtDtuPwd.Location = new System.Drawing.Point(105, 32);
            this.TxtDtuPwd.Name = "TxtDtuPwd";
            this.TxtDtuPwd.Size = new System.Drawing.Size(200, 21);
            this.TxtDtuPwd.TabIndex = 49;
            // 
            // PnlCloud
            // 
            this.PnlCloud.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlCloud.Controls.Add(this.lblTxtDtuId);
            this.PnlCloud.Controls.Add(this.TxtDtuId);
            this.PnlCloud.Controls.Add(this.lblTxtDtuPwd);
            this.PnlCloud.Controls.Add(this.TxtDtuPwd);
            this.PnlCloud.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlCloud.Name = "PnlCloud";
            this.PnlCloud.Size = new System.Drawing.Size(347, 62);
            this.PnlCloud.TabIndex = 50;
            // 
            // LblHttp
            // 
            this.LblHttp.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblHttp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblHttp.Name = "LblHttp";
            this.LblHttp.TabIndex = 51;
            this.LblHttp.Text = "HTTP";
            this.LblHttp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblHttp.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTHttp
            // 
            this.PnlTHttp.Controls.Add(this.LblHttp);
            this.PnlTHttp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTHttp.Name = "PnlTHttp";
            this.PnlTHttp.Size = new System.Drawing.Size(347, 22);
            this.PnlTHttp.TabIndex = 52;
            // 
            // lblTxtUrl
            // 
            this.lblTxtUrl.Location = new System.Drawing.Point(5, 8);
            this.lblTxtUrl.Name = "lblTxtUrl";
            this.lblTxtUrl.Size = new System.Drawing.Size(100, 16);
            this.lblTxtUrl.TabIndex = 53;
            this.lblTxtUrl.Text = "URL";
            // 
            // TxtUrl
            // 
            this.TxtUrl.Location = new System.Drawing.Point(105, 5);
            this.TxtUrl.Name = "TxtUrl";
            this.TxtUrl.Size = new System.Drawing.Size(200, 21);
            this.TxtUrl.TabIndex = 54;
            // 
            // lblCboHttpMode
            // 
            this.lblCboHttpMode.Location = new System.Drawing.Point(5, 35);
            this.lblCboHttpMode.Name = "lblCboHttpMode";
            this.lblCboHttpMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboHttpMode.TabIndex = 55;
            this.lblCboHttpMode.Text = "请求方式";
            // 
            // CboHttpMode
            // 
            this.CboHttpMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboHttpMode.FormattingEnabled = true;
            this.CboHttpMode.Items.AddRange(new object[] {
            "GET",
            "POST"});
            this.CboHttpMode.Location = new System.Drawing.Point(105, 32);
            this.CboHttpMode.Name = "CboHttpMode";
            this.CboHttpMode.Size = new System.Drawing.Size(200, 20);
            this.CboHttpMode.TabIndex = 56;
            // 
            // lblCboRelinkMode
            // 
            this.lblCboRelinkMode.Location = new System.Drawing.Point(5, 62);
            this.lblCboRelinkMode.Name = "lblCboRelinkMode";
            this.lblCboRelinkMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboRelinkMode.TabIndex = 57;
            this.lblCboRelinkMode.Text = "连接方式";
            // 
            // CboRelinkMode
            // 
            this.CboRelinkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRelinkMode.FormattingEnabled = true;
            this.CboRelinkMode.Items.AddRange(new object[] {
            "短连接",
            "长连接"});
            this.CboRelinkMode.Location = new System.Drawing.Point(105, 59);
            this.CboRelinkMode.Name = "CboRelinkMode";
            this.CboRelinkMode.Size = new System.Drawing.Size(200, 20);
            this.CboRelinkMode.TabIndex = 58;
            // 
            // lblCboHttpReturn
            // 
            this.lblCboHttpReturn.Location = new System.Drawing.Point(5, 89);
            this.lblCboHttpReturn.Name = "lblCboHttpReturn";
            this.lblCboHttpReturn.Size = new System.Drawing.Size(100, 16);
            this.lblCboHttpReturn.TabIndex = 59;
            this.lblCboHttpReturn.Text = "返回报头";
            // 
            // CboHttpReturn
            // 
            this.CboHttpReturn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboHttpReturn.FormattingEnabled = true;
            this.CboHttpReturn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboHttpReturn.Location = new System.Drawing.Point(105, 86);
            this.CboHttpReturn.Name = "CboHttpReturn";
            this.CboHttpReturn.Size = new System.Drawing.Size(200, 20);
            this.CboHttpReturn.TabIndex = 60;
            // 
            // lblTxtHttpHead
            // 
            this.lblTxtHttpHead.Location = new System.Drawing.Point(5, 116);
            this.lblTxtHttpHead.Name = "lblTxtHttpHead";
            this.lblTxtHttpHead.Size = new System.Drawing.Size(100, 16);
            this.lblTxtHttpHead.TabIndex = 61;
            this.lblTxtHttpHead.Text = "报头";
            // 
            // TxtHttpHead
            // 
            this.TxtHttpHead.Location = new System.Drawing.Point(105, 113);
            this.TxtHttpHead.Name = "TxtHttpHead";
            this.TxtHttpHead.Size = new System.Drawing.Size(200, 21);
            this.TxtHttpHead.TabIndex = 62;
            // 
            // PnlHttp
            // 
            this.PnlHttp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlHttp.Controls.Add(this.lblTxtUrl);
            this.PnlHttp.Controls.Add(this.TxtUrl);
            this.PnlHttp.Controls.Add(this.lblCboHttpMode);
            this.PnlHttp.Controls.Add(this.CboHttpMode);
            this.PnlHttp.Controls.Add(this.lblCboRelinkMode);
            this.PnlHttp.Controls.Add(this.CboRelinkMode);
            this.PnlHttp.Controls.Add(this.lblCboHttpReturn);
            this.PnlHttp.Controls.Add(this.CboHttpReturn);
            this.PnlHttp.Controls.Add(this.lblTxtHttpHead);
            this.PnlHttp.Controls.Add(this.TxtHttpHead);
            this.PnlHttp.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlHttp.Name = "PnlHttp";
            this.PnlHttp.Size = new System.Drawing.Size(347, 143);
            this.PnlHttp.TabIndex = 63;
            // 
            // LblMqttTarget
            // 
            this.LblMqttTarget.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMqttTarget.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMqttTarget.Name = "LblMqttTarget";
            this.LblMqttTarget.TabIndex = 64;
            this.LblMqttTarget.Text = "MQTT";
            this.LblMqttTarget.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblMqttTarget.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTMqttTarget
            // 
            this.PnlTMqttTarget.Controls.Add(this.LblMqttTarget);
            this.PnlTMqttTarget.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTMqttTarget.Name = "PnlTMqttTarget";
            this.PnlTMqttTarget.Size = new System.Drawing.Size(347, 22);
            this.PnlTMqttTarget.TabIndex = 65;
            // 
            // lblTxtMqttIp
            // 
            this.lblTxtMqttIp.Location = new System.Drawing.Point(5, 8);
            this.lblTxtMqttIp.Name = "lblTxtMqttIp";
            this.lblTxtMqttIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtMqttIp.TabIndex = 66;
            this.lblTxtMqttIp.Text = "服务器地址";
            // 
            // TxtMqttIp
            // 
            this.TxtMqttIp.Location = new System.Drawing.Point(105, 5);
            this.TxtMqttIp.Name = "TxtMqttIp";
            this.TxtMqttIp.Size = new System.Drawing.Size(200, 21);
            this.TxtMqttIp.TabIndex = 67;
            // 
            // lblTxtMqttPort
            // 
            this.lblTxtMqttPort.Location = new System.Drawing.Point(5, 35);
            this.lblTxtMqttPort.Name = "lblTxtMqttPort";
            this.lblTxtMqttPort.Size = new System.Drawing.Size(100, 16);
            this.lblTxtMqttPort.TabIndex = 68;
            this.lblTxtMqttPort.Text = "服务器端口";
            // 
            // TxtMqttPort
            // 
            this.TxtMqttPort.Location = new System.Drawing.Point(105, 32);
            this.TxtMqttPort.Name = "TxtMqttPort";
            this.TxtMqttPort.Size = new System.Drawing.Size(200, 21);
            this.TxtMqttPort.TabIndex = 69;
            // 
            // lblTxtClientId
            // 
            this.lblTxtClientId.Location = new System.Drawing.Point(5, 62);
            this.lblTxtClientId.Name = "lblTxtClientId";
            this.lblTxtClientId.Size = new System.Drawing.Size(100, 16);
            this.lblTxtClientId.TabIndex = 70;
            this.lblTxtClientId.Text = "客户端ID";
            // 
            // TxtClientId
            // 
            this.TxtClientId.Location = new System.Drawing.Point(105, 59);
            this.TxtClientId.Name = "TxtClientId";
            this.TxtClientId.Size = new System.Drawing.Size(200, 21);
            this.TxtClientId.TabIndex = 71;
            // 
            // lblTxtUserName
            // 
            this.lblTxtUserName.Location = new System.Drawing.Point(5, 89);
            this.lblTxtUserName.Name = "lblTxtUserName";
            this.lblTxtUserName.Size = new System.Drawing.Size(100, 16);
            this.lblTxtUserName.TabIndex = 72;
            this.lblTxtUserName.Text = "用户名";
            // 
            // TxtUserName
            // 
            this.TxtUserName.Location = new System.Drawing.Point(105, 86);
            this.TxtUserName.Name = "TxtUserName";
            this.TxtUserName.Size = new System.Drawing.Size(200, 21);
            this.TxtUserName.TabIndex = 73;
            // 
            // lblTxtUserPwd
            // 
            this.lblTxtUserPwd.Location = new System.Drawing.Point(5, 116);
            this.lblTxtUserPwd.Name = "lblTxtUserPwd";
            this.lblTxtUserPwd.Size = new System.Drawing.Size(100, 16);
            this.lblTxtUserPwd.TabIndex = 74;
            this.lblTxtUserPwd.Text = "密码";
            // 
            // TxtUserPwd
            // 
            this.TxtUserPwd.Location = new System.Drawing.Point(105, 113);
            this.TxtUserPwd.Name = "TxtUserPwd";
            this.TxtUserPwd.Size = new System.Drawing.Size(200, 21);
            this.TxtUserPwd.TabIndex = 75;
            // 
            // lblTxtMqttHeart
            // 
            this.lblTxtMqttHeart.Location = new System.Drawing.Point(5, 143);
            this.lblTxtMqttHeart.Name = "lblTxtMqttHeart";
            this.lblTxtMqttHeart.Size = new System.Drawing.Size(100, 16);
            this.lblTxtMqttHeart.TabIndex = 76;
            this.lblTxtMqttHeart.Text = "心跳(秒)";
            // 
            // TxtMqttHeart
            // 
            this.TxtMqttHeart.Location = new System.Drawing.Point(105, 140);
            this.TxtMqttHeart.Name = "TxtMqttHeart";
            this.TxtMqttHeart.Size = new System.Drawing.Size(200, 21);
            this.TxtMqttHeart.TabIndex = 77;
            // 
            // lblCboBlockInfo
            // 
            this.lblCboBlockInfo.Location = new System.Drawing.Point(5, 170);
            this.lblCboBlockInfo.Name = "lblCboBlockInfo";
            this.lblCboBlockInfo.Size = new System.Drawing.Size(100, 16);
            this.lblCboBlockInfo.TabIndex = 78;
            this.lblCboBlockInfo.Text = "区分信息";
            // 
            // CboBlockInfo
            // 
            this.CboBlockInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboBlockInfo.FormattingEnabled = true;
            this.CboBlockInfo.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboBlockInfo.Location = new System.Drawing.Point(105, 167);
            this.CboBlockInfo.Name = "CboBlockInfo";
            this.CboBlockInfo.Size = new System.Drawing.Size(200, 20);
            this.CboBlockInfo.TabIndex = 79;
            // 
            // ChkCleanssion
            // 
            this.ChkCleanssion.AutoSize = true;
            this.ChkCleanssion.Location = new System.Drawing.Point(5, 194);
            this.ChkCleanssion.Name = "ChkCleanssion";
            this.ChkCleanssion.Size = new System.Drawing.Size(100, 16);
            this.ChkCleanssion.TabIndex = 80;
            this.ChkCleanssion.Text = "清除会话";
            // 
            // ChkRetain
            // 
            this.ChkRetain.AutoSize = true;
            this.ChkRetain.Location = new System.Drawing.Point(110, 194);
            this.ChkRetain.Name = "ChkRetain";
            this.ChkRetain.Size = new System.Drawing.Size(100, 16);
            this.ChkRetain.TabIndex = 81;
            this.ChkRetain.Text = "保留消息";
            // 
            // PnlMqttTarget
            // 
            this.PnlMqttTarget.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlMqttTarget.Controls.Add(this.lblTxtMqttIp);
            this.PnlMqttTarget.Controls.Add(this.TxtMqttIp);
            this.PnlMqttTarget.Controls.Add(this.lblTxtMqttPort);
            this.PnlMqttTarget.Controls.Add(this.TxtMqttPort);
            this.PnlMqttTarget.Controls.Add(this.lblTxtClientId);
            this.PnlMqttTarget.Controls.Add(this.TxtClientId);
            this.PnlMqttTarget.Controls.Add(this.lblTxtUserName);
            this.PnlMqttTarget.Controls.Add(this.TxtUserName);
            this.PnlMqttTarget.Controls.Add(this.lblTxtUserPwd);
            this.PnlMqttTarget.Controls.Add(this.TxtUserPwd);
            this.PnlMqttTarget.Controls.Add(this.lblTxtMqttHeart);
            this.PnlMqttTarget.Controls.Add(this.TxtMqttHeart);
            this.PnlMqttTarget.Controls.Add(this.lblCboBlockInfo);
            this.PnlMqttTarget.Controls.Add(this.CboBlockInfo);
            this.PnlMqttTarget.Controls.Add(this.ChkCleanssion);
            this.PnlMqttTarget.Controls.Add(this.ChkRetain);
            this.PnlMqttTarget.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlMqttTarget.Name = "PnlMqttTarget";
            this.PnlMqttTarget.Size = new System.Drawing.Size(347, 224);
            this.PnlMqttTarget.TabIndex = 82;
            // 
            // LblMSub
            // 
            this.LblMSub.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMSub.Name = "LblMSub";
            this.LblMSub.TabIndex = 83;
            this.LblMSub.Text = "MQTT订阅";
            this.LblMSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblMSub.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTMSub
            // 
            this.PnlTMSub.Controls.Add(this.LblMSub);
            this.PnlTMSub.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTMSub.Name = "PnlTMSub";
            this.PnlTMSub.Size = new System.Drawing.Size(347, 22);
            this.PnlTMSub.TabIndex = 84;
            // 
            // lblCboMSubSwitch1
            // 
            this.lblCboMSubSwitch1.Location = new System.Drawing.Point(5, 8);
            this.lblCboMSubSwitch1.Name = "lblCboMSubSwitch1";
            this.lblCboMSubSwitch1.Size = new System.Drawing.Size(100, 16);
            this.lblCboMSubSwitch1.TabIndex = 85;
            this.lblCboMSubSwitch1.Text = "订阅1";
            // 
            // CboMSubSwitch1
            // 
            this.CboMSubSwitch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMSubSwitch1.FormattingEnabled = true;
            this.CboMSubSwitch1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMSubSwitch1.Location = new System.Drawing.Point(105, 5);
            this.CboMSubSwitch1.Name = "CboMSubSwitch1";
            this.CboMSubSwitch1.Size = new System.Drawing.Size(70, 20);
            this.CboMSubSwitch1.TabIndex = 86;
            this.CboMSubSwitch1.SelectedIndexChanged += new System.EventHandler(this.CboMSubSwitch1_SelectedIndexChanged);
            // 
            // TxtMSub1
            // 
            this.TxtMSub1.Location = new System.Drawing.Point(180, 5);
            this.TxtMSub1.Name = "TxtMSub1";
            this.TxtMSub1.Size = new System.Drawing.Size(125, 21);
            this.TxtMSub1.TabIndex = 87;
            // 
            // lblCboMSubSwitch2
            // 
            this.lblCboMSubSwitch2.Location = new System.Drawing.Point(5, 35);
            this.lblCboMSubSwitch2.Name = "lblCboMSubSwitch2";
            this.lblCboMSubSwitch2.Size = new System.Drawing.Size(100, 16);
            this.lblCboMSubSwitch2.TabIndex = 88;
            this.lblCboMSubSwitch2.Text = "订阅2";
            // 
            // CboMSubSwitch2
            // 
            this.CboMSubSwitch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMSubSwitch2.FormattingEnabled = true;
            this.CboMSubSwitch2.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMSubSwitch2.Location = new System.Drawing.Point(105, 32);
            this.CboMSubSwitch2.Name = "CboMSubSwitch2";
            this.CboMSubSwitch2.Size = new System.Drawing.Size(70, 20);
            this.CboMSubSwitch2.TabIndex = 89;
            this.CboMSubSwitch2.SelectedIndexChanged += new System.EventHandler(this.CboMSubSwitch2_SelectedIndexChanged);
            // 
            // TxtMSub2
            // 
            this.TxtMSub2.Location = new System.Drawing.Point(180, 32);
            this.TxtMSub2.Name = "TxtMSub2";
            this.TxtMSub2.Size = new System.Drawing.Size(125, 21);
            this.TxtMSub2.TabIndex = 90;
            // 
            // lblCboMSubSwitch3
            // 
            this.lblCboMSubSwitch3.Location = new System.Drawing.Point(5, 62);
            this.lblCboMSubSwitch3.Name = "lblCboMSubSwitch3";
            this.lblCboMSubSwitch3.Size = new System.Drawing.Size(100, 16);
            this.lblCboMSubSwitch3.TabIndex = 91;
            this.lblCboMSubSwitch3.Text = "订阅3";
            // 
            // CboMSubSwitch3
            // 
            this.CboMSubSwitch3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMSubSwitch3.FormattingEnabled = true;
            this.CboMSubSwitch3.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMSubSwitch3.Location = new System.Drawing.Point(105, 59);
            this.CboMSubSwitch3.Name = "CboMSubSwitch3";
            this.CboMSubSwitch3.Size = new System.Drawing.Size(70, 20);
            this.CboMSubSwitch3.TabIndex = 92;
            this.CboMSubSwitch3.SelectedIndexChanged += new System.EventHandler(this.CboMSubSwitch3_SelectedIndexChanged);
            // 
            // TxtMSub3
            // 
            this.TxtMSub3.Location = new System.Drawing.Point(180, 59);
            this.TxtMSub3.Name = "TxtMSub3";
            this.TxtMSub3.Size = new System.Drawing.Size(125, 21);
            this.TxtMSub3.TabIndex = 93;
            // 
            // lblCboMSubSwitch4
            // 
            this.lblCboMSubSwitch4.Location = new System.Drawing.Point(5, 89);
            this.lblCboMSubSwitch4.Name = "lblCboMSubSwitch4";
            this.lblCboMSubSwitch4.Size = new System.Drawing.Size(100, 16);
            this.lblCboMSubSwitch4.TabIndex = 94;
            this.lblCboMSubSwitch4.Text = "订阅4";
            // 
            // CboMSubSwitch4
            // 
            this.CboMSubSwitch4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMSubSwitch4.FormattingEnabled = true;
            this.CboMSubSwitch4.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMSubSwitch4.Location = new System.Drawing.Point(105, 86);
            this.CboMSubSwitch4.Name = "CboMSubSwitch4";
            this.CboMSubSwitch4.Size = new System.Drawing.Size(70, 20);
            this.CboMSubSwitch4.TabIndex = 95;
            this.CboMSubSwitch4.SelectedIndexChanged += new System.EventHandler(this.CboMSubSwitch4_SelectedIndexChanged);
            // 
            // TxtMSub4
            // 
            this.TxtMSub4.Location = new System.Drawing.Point(180, 86);
            this.TxtMSub4.Name = "TxtMSub4";
            this.TxtMSub4.Size = new System.Drawing.Size(125, 21);
            this.TxtMSub4.TabIndex = 96;
            // 
            // lblCboMSubSwitch5
            // 
            this.lblCboMSubSwitch5.Location = new System.Drawing.Point(5, 116);
            this.lblCboMSubSwitch5.Name = "lblCboMSubSwitch5";
            this.lblCboMSubSwitch5.Size = new System.Drawing.Size(100, 16);
            this.lblCboMSubSwitch5.TabIndex = 97;
            this.lblCboMSubSwitch5.Text = "订阅5";
            // 
            // CboMSubSwitch5
            // 
            this.CboMSubSwitch5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMSubSwitch5.FormattingEnabled = true;
            this.CboMSubSwitch5.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMSubSwitch5.Location = new System.Drawing.Point(105, 113);
            this.CboMSubSwitch5.Name = "CboMSubSwitch5";
            this.CboMSubSwitch5.Size = new System.Drawing.Size(70, 20);
            this.CboMSubSwitch5.TabIndex = 98;
            this.CboMSubSwitch5.SelectedIndexChanged += new System.EventHandler(this.CboMSubSwitch5_SelectedIndexChanged);
            // 
            // TxtMSub5
            // 
            this.TxtMSub5.Location = new System.Drawing.Point(180, 113);
            this.TxtMSub5.Name = "TxtMSub5";
            this.TxtMSub5.Size = new System.Drawing.Size(125, 21);
            this.TxtMSub5.TabIndex = 99;
            // 
            // PnlMSub
            // 
            this.PnlMSub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlMSub.Controls.Add(this.lblCboMSubSwitch1);
            this.PnlMSub.Controls.Add(this.CboMSubSwitch1);
            this.PnlMSub.Controls.Add(this.TxtMSub1);
            this.PnlMSub.Controls.Add(this.lblCboMSubSwitch2);
            this.PnlMSub.Controls.Add(this.CboMSubSwitch2);
            this.PnlMSub.Controls.Add(this.TxtMSub2);
            this.PnlMSub.Controls.Add(this.lblCboMSubSwitch3);
            this.PnlMSub.Controls.Add(this.CboMSubSwitch3);
            this.PnlMSub.Controls.Add(this.TxtMSub3);
            this.PnlMSub.Controls.Add(this.lblCboMSubSwitch4);
            this.PnlMSub.Controls.Add(this.CboMSubSwitch4);
            this.PnlMSub.Controls.Add(this.TxtMSub4);
            this.PnlMSub.Controls.Add(this.lblCboMSubSwitch5);
            this.PnlMSub.Controls.Add(this.CboMSubSwitch5);
            this.PnlMSub.Controls.Add(this.TxtMSub5);
            this.PnlMSub.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlMSub.Name = "PnlMSub";
            this.PnlMSub.Size = new System.Drawing.Size(347, 143);
            this.PnlMSub.TabIndex = 100;
            // 
            // LblMPub
            // 
            this.LblMPub.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMPub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMPub.Name = "LblMPub";
            this.LblMPub.TabIndex = 101;
            this.LblMPub.Text = "MQTT推送";
            this.LblMPub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblMPub.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTMPub
            // 
            this.PnlTMPub.Controls.Add(this.LblMPub);
            this.PnlTMPub.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTMPub.Name = "PnlTMPub";
            this.PnlTMPub.Size = new System.Drawing.Size(347, 22);
            this.PnlTMPub.TabIndex = 102;
            // 
            // lblCboMPubSwitch1
            // 
            this.lblCboMPubSwitch1.Location = new System.Drawing.Point(5, 8);
            this.lblCboMPubSwitch1.Name = "lblCboMPubSwitch1";
            this.lblCboMPubSwitch1.Size = new System.Drawing.Size(100, 16);
            this.lblCboMPubSwitch1.TabIndex = 103;
            this.lblCboMPubSwitch1.Text = "推送1";
            // 
            // CboMPubSwitch1
            // 
            this.CboMPubSwitch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMPubSwitch1.FormattingEnabled = true;
            this.CboMPubSwitch1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMPubSwitch1.Location = new System.Drawing.Point(105, 5);
            this.CboMPubSwitch1.Name = "CboMPubSwitch1";
            this.CboMPubSwitch1.Size = new System.Drawing.Size(70, 20);
            this.CboMPubSwitch1.TabIndex = 104;
            this.CboMPubSwitch1.SelectedIndexChanged += new System.EventHandler(this.CboMPubSwitch1_SelectedIndexChanged);
            // 
            // TxtMPub1
            // 
            this.TxtMPub1.Location = new System.Drawing.Point(180, 5);
            this.TxtMPub1.Name = "TxtMPub1";
            this.TxtMPub1.Size = new System.Drawing.Size(125, 21);
            this.TxtMPub1.TabIndex = 105;
            // 
            // lblCboMPubSwitch2
            // 
            this.lblCboMPubSwitch2.Location = new System.Drawing.Point(5, 35);
            this.lblCboMPubSwitch2.Name = "lblCboMPubSwitch2";
            this.lblCboMPubSwitch2.Size = new System.Drawing.Size(100, 16);
            this.lblCboMPubSwitch2.TabIndex = 106;
            this.lblCboMPubSwitch2.Text = "推送2";
            // 
            // CboMPubSwitch2
            // 
            this.CboMPubSwitch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMPubSwitch2.FormattingEnabled = true;
            this.CboMPubSwitch2.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboMPubSwitch2.Location = new System.Drawing.Point(105, 32);
            this.CboMPubSwitch2.Name = "CboMPubSwitch2";
            this.CboMPubSwitch2.Size = new System.Drawing.Size(70, 20);
            this.CboMPubSwitch2.TabIndex = 107;
            this.CboMPubSwitch2.SelectedIndexChanged += new System.EventHandler(this.CboMPubSwitch2_SelectedIndexChanged);
            // 
            // TxtMPub2
            // 
            this.TxtMPub2.Location = new System.Drawing.Point(180, 32);
            this.TxtMPub2.Name = "TxtMPub2";
            this.TxtMPub2.Size = new System.Drawing.Size(125, 21);
            this.TxtMPub2.TabIndex = 108;
            // 
            // lblCboMDPubSwitch1
            // 
            this.lblCboMDPubSwitch1.Location = new System.Drawing.Point(5, 62);
            this.lblCboMDPubSwitch1.Name = "lblCboMDPubSwitch1";
            this.lblCboMDPubSwitch1.Size = new System.Drawing.Size(100, 16);
            this.lblCboMDPubSwitch1.TabIndex = 109;
            this.lblCboMDPubSwitch1.Text = "推送区分1";
            // 
            // CboMDPubSwitch1
            // 
            this.CboMDPubSwitch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMDPubSwitch1.FormattingEnabled = true;
            this.CboMDPubSwitch1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboMDPubSwitch1.Location = new System.Drawing.Point(105, 59);
            this.CboMDPubSwitch1.Name = "CboMDPubSwitch1";
            this.CboMDPubSwitch1.Size = new System.Drawing.Size(70, 20);
            this.CboMDPubSwitch1.TabIndex = 110;
            this.CboMDPubSwitch1.SelectedIndexChanged += new System.EventHandler(this.CboMDPubSwitch1_SelectedIndexChanged);
            // 
            // TxtMDPub1
            // 
            this.TxtMDPub1.FormattingEnabled = true;
            this.TxtMDPub1.Location = new System.Drawing.Point(180, 59);
            this.TxtMDPub1.Name = "TxtMDPub1";
            this.TxtMDPub1.Size = new System.Drawing.Size(125, 20);
            this.TxtMDPub1.TabIndex = 111;
            // 
            // lblCboMDPubSwitch2
            // 
            this.lblCboMDPubSwitch2.Location = new System.Drawing.Point(5, 89);
            this.lblCboMDPubSwitch2.Name = "lblCboMDPubSwitch2";
            this.lblCboMDPubSwitch2.Size = new System.Drawing.Size(100, 16);
            this.lblCboMDPubSwitch2.TabIndex = 112;
            this.lblCboMDPubSwitch2.Text = "推送区分2";
            // 
            // CboMDPubSwitch2
            // 
            this.CboMDPubSwitch2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMDPubSwitch2.FormattingEnabled = true;
            this.CboMDPubSwitch2.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboMDPubSwitch2.Location = new System.Drawing.Point(105, 86);
            this.CboMDPubSwitch2.Name = "CboMDPubSwitch2";
            this.CboMDPubSwitch2.Size = new System.Drawing.Size(70, 20);
            this.CboMDPubSwitch2.TabIndex = 113;
            this.CboMDPubSwitch2.SelectedIndexChanged += new System.EventHandler(this.CboMDPubSwitch2_SelectedIndexChanged);
            // 
            // TxtMDPub2
            // 
            this.TxtMDPub2.FormattingEnabled = true;
            this.TxtMDPub2.Location = new System.Drawing.Point(180, 86);
            this.TxtMDPub2.Name = "TxtMDPub2";
            this.TxtMDPub2.Size = new System.Drawing.Size(125, 20);
            this.TxtMDPub2.TabIndex = 114;
            // 
            // PnlMPub
            // 
            this.PnlMPub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlMPub.Controls.Add(this.lblCboMPubSwitch1);
            this.PnlMPub.Controls.Add(this.CboMPubSwitch1);
            this.PnlMPub.Controls.Add(this.TxtMPub1);
            this.PnlMPub.Controls.Add(this.lblCboMPubSwitch2);
            this.PnlMPub.Controls.Add(this.CboMPubSwitch2);
            this.PnlMPub.Controls.Add(this.TxtMPub2);
            this.PnlMPub.Controls.Add(this.lblCboMDPubSwitch1);
            this.PnlMPub.Controls.Add(this.CboMDPubSwitch1);
            this.PnlMPub.Controls.Add(this.TxtMDPub1);
            this.PnlMPub.Controls.Add(this.lblCboMDPubSwitch2);
            this.PnlMPub.Controls.Add(this.CboMDPubSwitch2);
            this.PnlMPub.Controls.Add(this.TxtMDPub2);
            this.PnlMPub.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlMPub.Name = "PnlMPub";
            this.PnlMPub.Size = new System.Drawing.Size(347, 116);
            this.PnlMPub.TabIndex = 115;
            // 
            // LblMWill
            // 
            this.LblMWill.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMWill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblMWill.Name = "LblMWill";
            this.LblMWill.TabIndex = 116;
            this.LblMWill.Text = "MQTT遗嘱";
            this.LblMWill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblMWill.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTMWill
            // 
            this.PnlTMWill.Controls.Add(this.LblMWill);
            this.PnlTMWill.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTMWill.Name = "PnlTMWill";
            this.PnlTMWill.Size = new System.Drawing.Size(347, 22);
            this.PnlTMWill.TabIndex = 117;
            // 
            // ChkWillEn
            // 
            this.ChkWillEn.AutoSize = true;
            this.ChkWillEn.Location = new System.Drawing.Point(5, 5);
            this.ChkWillEn.Name = "ChkWillEn";
            this.ChkWillEn.Size = new System.Drawing.Size(100, 16);
            this.ChkWillEn.TabIndex = 118;
            this.ChkWillEn.Text = "遗嘱使能";
            // 
            // ChkWillKeep
            // 
            this.ChkWillKeep.AutoSize = true;
            this.ChkWillKeep.Location = new System.Drawing.Point(110, 5);
            this.ChkWillKeep.Name = "ChkWillKeep";
            this.ChkWillKeep.Size = new System.Drawing.Size(100, 16);
            this.ChkWillKeep.TabIndex = 119;
            this.ChkWillKeep.Text = "遗嘱保留";
            // 
            // lblTxtWillTopic
            // 
            this.lblTxtWillTopic.Location = new System.Drawing.Point(5, 35);
            this.lblTxtWillTopic.Name = "lblTxtWillTopic";
            this.lblTxtWillTopic.Size = new System.Drawing.Size(100, 16);
            this.lblTxtWillTopic.TabIndex = 120;
            this.lblTxtWillTopic.Text = "遗嘱主题";
            // 
            // TxtWillTopic
            // 
            this.TxtWillTopic.Location = new System.Drawing.Point(105, 32);
            this.TxtWillTopic.Name = "TxtWillTopic";
            this.TxtWillTopic.Size = new System.Drawing.Size(200, 21);
            this.TxtWillTopic.TabIndex = 121;
            // 
            // lblTxtWillMessage
            // 
            this.lblTxtWillMessage.Location = new System.Drawing.Point(5, 62);
            this.lblTxtWillMessage.Name = "lblTxtWillMessage";
            this.lblTxtWillMessage.Size = new System.Drawing.Size(100, 16);
            this.lblTxtWillMessage.TabIndex = 122;
            this.lblTxtWillMessage.Text = "遗嘱消息";
            // 
            // TxtWillMessage
            // 
            this.TxtWillMessage.Location = new System.Drawing.Point(105, 59);
            this.TxtWillMessage.Name = "TxtWillMessage";
            this.TxtWillMessage.Size = new System.Drawing.Size(200, 21);
            this.TxtWillMessage.TabIndex = 123;
            // 
            // lblCboWillQos
            // 
            this.lblCboWillQos.Location = new System.Drawing.Point(5, 89);
            this.lblCboWillQos.Name = "lblCboWillQos";
            this.lblCboWillQos.Size = new System.Drawing.Size(100, 16);
            this.lblCboWillQos.TabIndex = 124;
            this.lblCboWillQos.Text = "遗嘱QoS";
            // 
            // CboWillQos
            // 
            this.CboWillQos.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWillQos.FormattingEnabled = true;
            this.CboWillQos.Items.AddRange(new object[] {
            "0",
            "1",
            "2"});
            this.CboWillQos.Location = new System.Drawing.Point(105, 86);
            this.CboWillQos.Name = "CboWillQos";
            this.CboWillQos.Size = new System.Drawing.Size(200, 20);
            this.CboWillQos.TabIndex = 125;
            // 
            // PnlMWill
            // 
            this.PnlMWill.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlMWill.Controls.Add(this.ChkWillEn);
            this.PnlMWill.Controls.Add(this.ChkWillKeep);
            this.PnlMWill.Controls.Add(this.lblTxtWillTopic);
            this.PnlMWill.Controls.Add(this.TxtWillTopic);
            this.PnlMWill.Controls.Add(this.lblTxtWillMessage);
            this.PnlMWill.Controls.Add(this.TxtWillMessage);
            this.PnlMWill.Controls.Add(this.lblCboWillQos);
            this.PnlMWill.Controls.Add(this.CboWillQos);
            this.PnlMWill.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlMWill.Name = "PnlMWill";
            this.PnlMWill.Size = new System.Drawing.Size(347, 116);
            this.PnlMWill.TabIndex = 126;
            // 
            // LblWebSocket
            // 
            this.LblWebSocket.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblWebSocket.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblWebSocket.Name = "LblWebSocket";
            this.LblWebSocket.TabIndex = 127;
            this.LblWebSocket.Text = "WebSocket";
            this.LblWebSocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblWebSocket.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTWebSocket
            // 
            this.PnlTWebSocket.Controls.Add(this.LblWebSocket);
            this.PnlTWebSocket.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTWebSocket.Name = "PnlTWebSocket";
            this.PnlTWebSocket.Size = new System.Drawing.Size(347, 22);
            this.PnlTWebSocket.TabIndex = 128;
            // 
            // lblTxtWebSocketUrl
            // 
            this.lblTxtWebSocketUrl.Location = new System.Drawing.Point(5, 8);
            this.lblTxtWebSocketUrl.Name = "lblTxtWebSocketUrl";
            this.lblTxtWebSocketUrl.Size = new System.Drawing.Size(100, 16);
            this.lblTxtWebSocketUrl.TabIndex = 129;
            this.lblTxtWebSocketUrl.Text = "URL";
            // 
            // TxtWebSocketUrl
            // 
            this.TxtWebSocketUrl.Location = new System.Drawing.Point(105, 5);
            this.TxtWebSocketUrl.Name = "TxtWebSocketUrl";
            this.TxtWebSocketUrl.Size = new System.Drawing.Size(200, 21);
            this.TxtWebSocketUrl.TabIndex = 130;
            // 
            // lblCboWebSocketFormat
            // 
            this.lblCboWebSocketFormat.Location = new System.Drawing.Point(5, 35);
            this.lblCboWebSocketFormat.Name = "lblCboWebSocketFormat";
            this.lblCboWebSocketFormat.Size = new System.Drawing.Size(100, 16);
            this.lblCboWebSocketFormat.TabIndex = 131;
            this.lblCboWebSocketFormat.Text = "数据格式";
            // 
            // CboWebSocketFormat
            // 
            this.CboWebSocketFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWebSocketFormat.FormattingEnabled = true;
            this.CboWebSocketFormat.Items.AddRange(new object[] {
            "HEX",
            "ASCII"});
            this.CboWebSocketFormat.Location = new System.Drawing.Point(105, 32);
            this.CboWebSocketFormat.Name = "CboWebSocketFormat";
            this.CboWebSocketFormat.Size = new System.Drawing.Size(200, 20);
            this.CboWebSocketFormat.TabIndex = 132;
            // 
            // PnlWebSocket
            // 
            this.PnlWebSocket.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlWebSocket.Controls.Add(this.lblTxtWebSocketUrl);
            this.PnlWebSocket.Controls.Add(this.TxtWebSocketUrl);
            this.PnlWebSocket.Controls.Add(this.lblCboWebSocketFormat);
            this.PnlWebSocket.Controls.Add(this.CboWebSocketFormat);
            this.PnlWebSocket.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlWebSocket.Name = "PnlWebSocket";
            this.PnlWebSocket.Size = new System.Drawing.Size(347, 62);
            this.PnlWebSocket.TabIndex = 133;
            // 
            // LblRegist
            // 
            this.LblRegist.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblRegist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblRegist.Name = "LblRegist";
            this.LblRegist.TabIndex = 134;
            this.LblRegist.Text = "注册包";
            this.LblRegist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblRegist.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTRegis
            // 
            this.PnlTRegis.Controls.Add(this.LblRegist);
            this.PnlTRegis.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTRegis.Name = "PnlTRegis";
            this.PnlTRegis.Size = new System.Drawing.Size(347, 22);
            this.PnlTRegis.TabIndex = 135;
            // 
            // lblCboRegisMode
            // 
            this.lblCboRegisMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboRegisMode.Name = "lblCboRegisMode";
            this.lblCboRegisMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboRegisMode.TabIndex = 136;
            this.lblCboRegisMode.Text = "注册包";
            // 
            // CboRegisMode
            // 
            this.CboRegisMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegisMode.FormattingEnabled = true;
            this.CboRegisMode.Items.AddRange(new object[] {
            "关闭",
            "注册信息",
            "自定义"});
            this.CboRegisMode.Location = new System.Drawing.Point(105, 5);
            this.CboRegisMode.Name = "CboRegisMode";
            this.CboRegisMode.Size = new System.Drawing.Size(200, 20);
            this.CboRegisMode.TabIndex = 137;
            this.CboRegisMode.SelectedIndexChanged += new System.EventHandler(this.CboRegisMode_SelectedIndexChanged);
            // 
            // lblCboRegisInfo
            // 
            this.lblCboRegisInfo.Location = new System.Drawing.Point(5, 35);
            this.lblCboRegisInfo.Name = "lblCboRegisInfo";
            this.lblCboRegisInfo.Size = new System.Drawing.Size(100, 16);
            this.lblCboRegisInfo.TabIndex = 138;
            this.lblCboRegisInfo.Text = "注册信息";
            // 
            // CboRegisInfo
            // 
            this.CboRegisInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegisInfo.FormattingEnabled = true;
            this.CboRegisInfo.Items.AddRange(new object[] {
            "MAC",
            "IP",
            "DEVICEID"});
            this.CboRegisInfo.Location = new System.Drawing.Point(105, 32);
            this.CboRegisInfo.Name = "CboRegisInfo";
            this.CboRegisInfo.Size = new System.Drawing.Size(200, 20);
            this.CboRegisInfo.TabIndex = 139;
            // 
            // lblTxtRegisData
            // 
            this.lblTxtRegisData.Location = new System.Drawing.Point(5, 62);
            this.lblTxtRegisData.Name = "lblTxtRegisData";
            this.lblTxtRegisData.Size = new System.Drawing.Size(100, 16);
            this.lblTxtRegisData.TabIndex = 140;
            this.lblTxtRegisData.Text = "注册数据";
            // 
            // TxtRegisData
            // 
            this.TxtRegisData.Location = new System.Drawing.Point(105, 59);
            this.TxtRegisData.Name = "TxtRegisData";
            this.TxtRegisData.Size = new System.Drawing.Size(140, 21);
            this.TxtRegisData.TabIndex = 141;
            // 
            // ChekRegisHex
            // 
            this.ChekRegisHex.AutoSize = true;
            this.ChekRegisHex.Location = new System.Drawing.Point(250, 59);
            this.ChekRegisHex.Name = "ChekRegisHex";
            this.ChekRegisHex.Size = new System.Drawing.Size(55, 16);
            this.ChekRegisHex.TabIndex = 142;
            this.ChekRegisHex.Text = "HEX";
            // 
            // PnlRegis
            // 
            this.PnlRegis.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlRegis.Controls.Add(this.lblCboRegisMode);
            this.PnlRegis.Controls.Add(this.CboRegisMode);
            this.PnlRegis.Controls.Add(this.lblCboRegisInfo);
            this.PnlRegis.Controls.Add(this.CboRegisInfo);
            this.PnlRegis.Controls.Add(this.lblTxtRegisData);
            this.PnlRegis.Controls.Add(this.TxtRegisData);
            this.PnlRegis.Controls.Add(this.ChekRegisHex);
            this.PnlRegis.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlRegis.Name = "PnlRegis";
            this.PnlRegis.Size = new System.Drawing.Size(347, 89);
            this.PnlRegis.TabIndex = 143;
            // 
            // LblHeart
            // 
            this.LblHeart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblHeart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblHeart.Name = "LblHeart";
            this.LblHeart.TabIndex = 144;
            this.LblHeart.Text = "心跳包";
            this.LblHeart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblHeart.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTHeart
            // 
            this.PnlTHeart.Controls.Add(this.LblHeart);
            this.PnlTHeart.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTHeart.Name = "PnlTHeart";
            this.PnlTHeart.Size = new System.Drawing.Size(347, 22);
            this.PnlTHeart.TabIndex = 145;
            // 
            // lblCboHeartEn
            // 
            this.lblCboHeartEn.Location = new System.Drawing.Point(5, 8);
            this.lblCboHeartEn.Name = "lblCboHeartEn";
            this.lblCboHeartEn.Size = new System.Drawing.Size(100, 16);
            this.lblCboHeartEn.TabIndex = 146;
            this.lblCboHeartEn.Text = "心跳包";
            // 
            // CboHeartEn
            // 
            this.CboHeartEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboHeartEn.FormattingEnabled = true;
            this.CboHeartEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboHeartEn.Location = new System.Drawing.Point(105, 5);
            this.CboHeartEn.Name = "CboHeartEn";
            this.CboHeartEn.Size = new System.Drawing.Size(200, 20);
            this.CboHeartEn.TabIndex = 147;
            this.CboHeartEn.SelectedIndexChanged += new System.EventHandler(this.CboHeartEn_SelectedIndexChanged);
            // 
            // lblTxtHeartData
            // 
            this.lblTxtHeartData.Location = new System.Drawing.Point(5, 35);
            this.lblTxtHeartData.Name = "lblTxtHeartData";
            this.lblTxtHeartData.Size = new System.Drawing.Size(100, 16);
            this.lblTxtHeartData.TabIndex = 148;
            this.lblTxtHeartData.Text = "心跳数据";
            // 
            // TxtHeartData
            // 
            this.TxtHeartData.Location = new System.Drawing.Point(105, 32);
            this.TxtHeartData.Name = "TxtHeartData";
            this.TxtHeartData.Size = new System.Drawing.Size(140, 21);
            this.TxtHeartData.TabIndex = 149;
            // 
            // ChkHeartHex
            // 
            this.ChkHeartHex.AutoSize = true;
            this.ChkHeartHex.Location = new System.Drawing.Point(250, 32);
            this.ChkHeartHex.Name = "ChkHeartHex";
            this.ChkHeartHex.Size = new System.Drawing.Size(55, 16);
            this.ChkHeartHex.TabIndex = 150;
            this.ChkHeartHex.Text = "HEX";
            // 
            // lblTxtHeartTime
            // 
            this.lblTxtHeartTime.Location = new System.Drawing.Point(5, 62);
            this.lblTxtHeartTime.Name = "lblTxtHeartTime";
            this.lblTxtHeartTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtHeartTime.TabIndex = 151;
            this.lblTxtHeartTime.Text = "心跳时间(秒)";
            // 
            // TxtHeartTime
            // 
            this.TxtHeartTime.Location = new System.Drawing.Point(105, 59);
            this.TxtHeartTime.Name = "TxtHeartTime";
            this.TxtHeartTime.Size = new System.Drawing.Size(200, 21);
            this.TxtHeartTime.TabIndex = 152;
            // 
            // PnlHeart
            // 
            this.PnlHeart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlHeart.Controls.Add(this.lblCboHeartEn);
            this.PnlHeart.Controls.Add(this.CboHeartEn);
            this.PnlHeart.Controls.Add(this.lblTxtHeartData);
            this.PnlHeart.Controls.Add(this.TxtHeartData);
            this.PnlHeart.Controls.Add(this.ChkHeartHex);
            this.PnlHeart.Controls.Add(this.lblTxtHeartTime);
            this.PnlHeart.Controls.Add(this.TxtHeartTime);
            this.PnlHeart.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlHeart.Name = "PnlHeart";
            this.PnlHeart.Size = new System.Drawing.Size(347, 89);
            this.PnlHeart.TabIndex = 153;
            // 
            // LblKeepAlive
            // 
            this.LblKeepAlive.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblKeepAlive.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblKeepAlive.Name = "LblKeepAlive";
            this.LblKeepAlive.TabIndex = 154;
            this.LblKeepAlive.Text = "超时重启";
            this.LblKeepAlive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblKeepAlive.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTKeepAlive
            // 
            this.PnlTKeepAlive.Controls.Add(this.LblKeepAlive);
            this.PnlTKeepAlive.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTKeepAlive.Name = "PnlTKeepAlive";
            this.PnlTKeepAlive.Size = new System.Drawing.Size(347, 22);
            this.PnlTKeepAlive.TabIndex = 155;
            // 
            // lblTxtDscTime
            // 
            this.lblTxtDscTime.Location = new System.Drawing.Point(5, 8);
            this.lblTxtDscTime.Name = "lblTxtDscTime";
            this.lblTxtDscTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDscTime.TabIndex = 156;
            this.lblTxtDscTime.Text = "无网络重启(秒)";
            // 
            // TxtDscTime
            // 
            this.TxtDscTime.Location = new System.Drawing.Point(105, 5);
            this.TxtDscTime.Name = "TxtDscTime";
            this.TxtDscTime.Size = new System.Drawing.Size(200, 21);
            this.TxtDscTime.TabIndex = 157;
            // 
            // lblTxtAckTime
            // 
            this.lblTxtAckTime.Location = new System.Drawing.Point(5, 35);
            this.lblTxtAckTime.Name = "lblTxtAckTime";
            this.lblTxtAckTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtAckTime.TabIndex = 158;
            this.lblTxtAckTime.Text = "无下行重启(秒)";
            // 
            // TxtAckTime
            // 
            this.TxtAckTime.Location = new System.Drawing.Point(105, 32);
            this.TxtAckTime.Name = "TxtAckTime";
            this.TxtAckTime.Size = new System.Drawing.Size(200, 21);
            this.TxtAckTime.TabIndex = 159;
            // 
            // lblTxtPortTime
            // 
            this.lblTxtPortTime.Location = new System.Drawing.Point(5, 62);
            this.lblTxtPortTime.Name = "lblTxtPortTime";
            this.lblTxtPortTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtPortTime.TabIndex = 160;
            this.lblTxtPortTime.Text = "无上行重启(秒)";
            // 
            // TxtPortTime
            // 
            this.TxtPortTime.Location = new System.Drawing.Point(105, 59);
            this.TxtPortTime.Name = "TxtPortTime";
            this.TxtPortTime.Size = new System.Drawing.Size(200, 21);
            this.TxtPortTime.TabIndex = 161;
            // 
            // PnlKeepAlive
            // 
            this.PnlKeepAlive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlKeepAlive.Controls.Add(this.lblTxtDscTime);
            this.PnlKeepAlive.Controls.Add(this.TxtDscTime);
            this.PnlKeepAlive.Controls.Add(this.lblTxtAckTime);
            this.PnlKeepAlive.Controls.Add(this.TxtAckTime);
            this.PnlKeepAlive.Controls.Add(this.lblTxtPortTime);
            this.PnlKeepAlive.Controls.Add(this.TxtPortTime);
            this.PnlKeepAlive.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlKeepAlive.Name = "PnlKeepAlive";
            this.PnlKeepAlive.Size = new System.Drawing.Size(347, 89);
            this.PnlKeepAlive.TabIndex = 162;
            // 
            // LblLog
            // 
            this.LblLog.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblLog.Name = "LblLog";
            this.LblLog.TabIndex = 163;
            this.LblLog.Text = "日志";
            this.LblLog.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblLog.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTLog
            // 
            this.PnlTLog.Controls.Add(this.LblLog);
            this.PnlTLog.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTLog.Name = "PnlTLog";
            this.PnlTLog.Size = new System.Drawing.Size(347, 22);
            this.PnlTLog.TabIndex = 164;
            // 
            // lblCboNetState
            // 
            this.lblCboNetState.Location = new System.Drawing.Point(5, 8);
            this.lblCboNetState.Name = "lblCboNetState";
            this.lblCboNetState.Size = new System.Drawing.Size(100, 16);
            this.lblCboNetState.TabIndex = 165;
            this.lblCboNetState.Text = "网络状态";
            // 
            // CboNetState
            // 
            this.CboNetState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboNetState.FormattingEnabled = true;
            this.CboNetState.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboNetState.Location = new System.Drawing.Point(105, 5);
            this.CboNetState.Name = "CboNetState";
            this.CboNetState.Size = new System.Drawing.Size(200, 20);
            this.CboNetState.TabIndex = 166;
            // 
            // lblCboStartUp
            // 
            this.lblCboStartUp.Location = new System.Drawing.Point(5, 35);
            this.lblCboStartUp.Name = "lblCboStartUp";
            this.lblCboStartUp.Size = new System.Drawing.Size(100, 16);
            this.lblCboStartUp.TabIndex = 167;
            this.lblCboStartUp.Text = "启动信息";
            // 
            // CboStartUp
            // 
            this.CboStartUp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStartUp.FormattingEnabled = true;
            this.CboStartUp.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboStartUp.Location = new System.Drawing.Point(105, 32);
            this.CboStartUp.Name = "CboStartUp";
            this.CboStartUp.Size = new System.Drawing.Size(200, 20);
            this.CboStartUp.TabIndex = 168;
            // 
            // lblCboException
            // 
            this.lblCboException.Location = new System.Drawing.Point(5, 62);
            this.lblCboException.Name = "lblCboException";
            this.lblCboException.Size = new System.Drawing.Size(100, 16);
            this.lblCboException.TabIndex = 169;
            this.lblCboException.Text = "异常信息";
            // 
            // CboException
            // 
            this.CboException.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboException.FormattingEnabled = true;
            this.CboException.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboException.Location = new System.Drawing.Point(105, 59);
            this.CboException.Name = "CboException";
            this.CboException.Size = new System.Drawing.Size(200, 20);
            this.CboException.TabIndex = 170;
            // 
            // PnlLog
            // 
            this.PnlLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlLog.Controls.Add(this.lblCboNetState);
            this.PnlLog.Controls.Add(this.CboNetState);
            this.PnlLog.Controls.Add(this.lblCboStartUp);
            this.PnlLog.Controls.Add(this.CboStartUp);
            this.PnlLog.Controls.Add(this.lblCboException);
            this.PnlLog.Controls.Add(this.CboException);
            this.PnlLog.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlLog.Name = "PnlLog";
            this.PnlLog.Size = new System.Drawing.Size(347, 89);
            this.PnlLog.TabIndex = 171;
            // 
            // LblModbusCache
            // 
            this.LblModbusCache.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblModbusCache.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblModbusCache.Name = "LblModbusCache";
            this.LblModbusCache.TabIndex = 172;
            this.LblModbusCache.Text = "Modbus缓存";
            this.LblModbusCache.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblModbusCache.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTModbusCache
            // 
            this.PnlTModbusCache.Controls.Add(this.LblModbusCache);
            this.PnlTModbusCache.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTModbusCache.Name = "PnlTModbusCache";
            this.PnlTModbusCache.Size = new System.Drawing.Size(347, 22);
            this.PnlTModbusCache.TabIndex = 173;
            // 
            // lblCboModbusCacheEn
            // 
            this.lblCboModbusCacheEn.Location = new System.Drawing.Point(5, 8);
            this.lblCboModbusCacheEn.Name = "lblCboModbusCacheEn";
            this.lblCboModbusCacheEn.Size = new System.Drawing.Size(100, 16);
            this.lblCboModbusCacheEn.TabIndex = 174;
            this.lblCboModbusCacheEn.Text = "Modbus缓存";
            // 
            // CboModbusCacheEn
            // 
            this.CboModbusCacheEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboModbusCacheEn.FormattingEnabled = true;
            this.CboModbusCacheEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboModbusCacheEn.Location = new System.Drawing.Point(105, 5);
            this.CboModbusCacheEn.Name = "CboModbusCacheEn";
            this.CboModbusCacheEn.Size = new System.Drawing.Size(200, 20);
            this.CboModbusCacheEn.TabIndex = 175;
            this.CboModbusCacheEn.SelectedIndexChanged += new System.EventHandler(this.CboModbusCacheEn_SelectedIndexChanged);
            // 
            // lblCboModbusCmdFormat
            // 
            this.lblCboModbusCmdFormat.Location = new System.Drawing.Point(5, 35);
            this.lblCboModbusCmdFormat.Name = "lblCboModbusCmdFormat";
            this.lblCboModbusCmdFormat.Size = new System.Drawing.Size(100, 16);
            this.lblCboModbusCmdFormat.TabIndex = 176;
            this.lblCboModbusCmdFormat.Text = "指令格式";
            // 
            // CboModbusCmdFormat
            // 
            this.CboModbusCmdFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboModbusCmdFormat.FormattingEnabled = true;
            this.CboModbusCmdFormat.Items.AddRange(new object[] {
            "RTU",
            "TCP"});
            this.CboModbusCmdFormat.Location = new System.Drawing.Point(105, 32);
            this.CboModbusCmdFormat.Name = "CboModbusCmdFormat";
            this.CboModbusCmdFormat.Size = new System.Drawing.Size(200, 20);
            this.CboModbusCmdFormat.TabIndex = 177;
            // 
            // lblTxtModbusRefreshTime
            // 
            this.lblTxtModbusRefreshTime.Location = new System.Drawing.Point(5, 62);
            this.lblTxtModbusRefreshTime.Name = "lblTxtModbusRefreshTime";
            this.lblTxtModbusRefreshTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtModbusRefreshTime.TabIndex = 178;
            this.lblTxtModbusRefreshTime.Text = "刷新时间(ms)";
            // 
            // TxtModbusRefreshTime
            // 
            this.TxtModbusRefreshTime.Location = new System.Drawing.Point(105, 59);
            this.TxtModbusRefreshTime.Name = "TxtModbusRefreshTime";
            this.TxtModbusRefreshTime.Size = new System.Drawing.Size(200, 21);
            this.TxtModbusRefreshTime.TabIndex = 179;
            // 
            // lblTxtModbusCmdTimeOut
            // 
            this.lblTxtModbusCmdTimeOut.Location = new System.Drawing.Point(5, 89);
            this.lblTxtModbusCmdTimeOut.Name = "lblTxtModbusCmdTimeOut";
            this.lblTxtModbusCmdTimeOut.Size = new System.Drawing.Size(100, 16);
            this.lblTxtModbusCmdTimeOut.TabIndex = 180;
            this.lblTxtModbusCmdTimeOut.Text = "指令超时(ms)";
            // 
            // TxtModbusCmdTimeOut
            // 
            this.TxtModbusCmdTimeOut.Location = new System.Drawing.Point(105, 86);
            this.TxtModbusCmdTimeOut.Name = "TxtModbusCmdTimeOut";
            this.TxtModbusCmdTimeOut.Size = new System.Drawing.Size(200, 21);
            this.TxtModbusCmdTimeOut.TabIndex = 181;
            // 
            // PnlModbusCache
            // 
            this.PnlModbusCache.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlModbusCache.Controls.Add(this.lblCboModbusCacheEn);
            this.PnlModbusCache.Controls.Add(this.CboModbusCacheEn);
            this.PnlModbusCache.Controls.Add(this.lblCboModbusCmdFormat);
            this.PnlModbusCache.Controls.Add(this.CboModbusCmdFormat);
            this.PnlModbusCache.Controls.Add(this.lblTxtModbusRefreshTime);
            this.PnlModbusCache.Controls.Add(this.TxtModbusRefreshTime);
            this.PnlModbusCache.Controls.Add(this.lblTxtModbusCmdTimeOut);
            this.PnlModbusCache.Controls.Add(this.TxtModbusCmdTimeOut);
            this.PnlModbusCache.Controls.Add(this.dataGridView1);
            this.PnlModbusCache.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlModbusCache.Name = "PnlModbusCache";
            this.PnlModbusCache.Size = new System.Drawing.Size(347, 116);
            this.PnlModbusCache.TabIndex = 182;
            // 
            // LblPoll
            // 
            this.LblPoll.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPoll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblPoll.Name = "LblPoll";
            this.LblPoll.TabIndex = 183;
            this.LblPoll.Text = "定时轮询";
            this.LblPoll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblPoll.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTPoll
            // 
            this.PnlTPoll.Controls.Add(this.LblPoll);
            this.PnlTPoll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTPoll.Name = "PnlTPoll";
            this.PnlTPoll.Size = new System.Drawing.Size(347, 22);
            this.PnlTPoll.TabIndex = 184;
            // 
            // lblCboPollMode
            // 
            this.lblCboPollMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboPollMode.Name = "lblCboPollMode";
            this.lblCboPollMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboPollMode.TabIndex = 185;
            this.lblCboPollMode.Text = "轮询模式";
            // 
            // CboPollMode
            // 
            this.CboPollMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPollMode.FormattingEnabled = true;
            this.CboPollMode.Items.AddRange(new object[] {
            "关闭",
            "字符串轮询",
            "JSON(自定义)",
            "JSON(阿里云)",
            "JSON(OneNET)"});
            this.CboPollMode.Location = new System.Drawing.Point(105, 5);
            this.CboPollMode.Name = "CboPollMode";
            this.CboPollMode.Size = new System.Drawing.Size(200, 20);
            this.CboPollMode.TabIndex = 186;
            this.CboPollMode.SelectedIndexChanged += new System.EventHandler(this.CboPollMode_SelectedIndexChanged);
            // 
            // lblTxtPollTime
            // 
            this.lblTxtPollTime.Location = new System.Drawing.Point(5, 35);
            this.lblTxtPollTime.Name = "lblTxtPollTime";
            this.lblTxtPollTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtPollTime.TabIndex = 187;
            this.lblTxtPollTime.Text = "轮询时间(秒)";
            // 
            // TxtPollTime
            // 
            this.TxtPollTime.Location = new System.Drawing.Point(105, 32);
            this.TxtPollTime.Name = "TxtPollTime";
            this.TxtPollTime.Size = new System.Drawing.Size(200, 21);
            this.TxtPollTime.TabIndex = 188;
            // 
            // PnlPoll
            // 
            this.PnlPoll.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlPoll.Controls.Add(this.lblCboPollMode);
            this.PnlPoll.Controls.Add(this.CboPollMode);
            this.PnlPoll.Controls.Add(this.lblTxtPollTime);
            this.PnlPoll.Controls.Add(this.TxtPollTime);
            this.PnlPoll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlPoll.Name = "PnlPoll";
            this.PnlPoll.Size = new System.Drawing.Size(347, 62);
            this.PnlPoll.TabIndex = 189;
            // 
            // LblCString
            // 
            this.LblCString.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblCString.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblCString.Name = "LblCString";
            this.LblCString.TabIndex = 190;
            this.LblCString.Text = "轮询字串";
            this.LblCString.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblCString.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTCString
            // 
            this.PnlTCString.Controls.Add(this.LblCString);
            this.PnlTCString.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTCString.Name = "PnlTCString";
            this.PnlTCString.Size = new System.Drawing.Size(347, 22);
            this.PnlTCString.TabIndex = 191;
            // 
            // CrcEn1
            // 
            this.CrcEn1.AutoSize = true;
            this.CrcEn1.Location = new System.Drawing.Point(5, 5);
            this.CrcEn1.Name = "CrcEn1";
            this.CrcEn1.Size = new System.Drawing.Size(45, 16);
            this.CrcEn1.TabIndex = 192;
            this.CrcEn1.Text = "1";
            this.CrcEn1.CheckedChanged += new System.EventHandler(this.CrcEn1_CheckedChanged);
            // 
            // str1
            // 
            this.str1.Location = new System.Drawing.Point(55, 5);
            this.str1.Name = "str1";
            this.str1.Size = new System.Drawing.Size(210, 21);
            this.str1.TabIndex = 193;
            // 
            // crc1
            // 
            this.crc1.AutoSize = true;
            this.crc1.Location = new System.Drawing.Point(270, 5);
            this.crc1.Name = "crc1";
            this.crc1.Size = new System.Drawing.Size(55, 16);
            this.crc1.TabIndex = 194;
            this.crc1.Text = "CRC";
            // 
            // CrcEn2
            // 
            this.CrcEn2.AutoSize = true;
            this.CrcEn2.Location = new System.Drawing.Point(5, 32);
            this.CrcEn2.Name = "CrcEn2";
            this.CrcEn2.Size = new System.Drawing.Size(45, 16);
            this.CrcEn2.TabIndex = 195;
            this.CrcEn2.Text = "2";
            this.CrcEn2.CheckedChanged += new System.EventHandler(this.CrcEn2_CheckedChanged);
            // 
            // str2
            // 
            this.str2.Location = new System.Drawing.Point(55, 32);
            this.str2.Name = "str2";
            this.str2.Size = new System.Drawing.Size(210, 21);
            this.str2.TabIndex = 196;
            // 
            // crc2
            // 
            this.crc2.AutoSize = true;
            this.crc2.Location = new System.Drawing.Point(270, 32);
            this.crc2.Name = "crc2";
            this.crc2.Size = new System.Drawing.Size(55, 16);
            this.crc2.TabIndex = 197;
            this.crc2.Text = "CRC";
            // 
            // CrcEn3
            // 
            this.CrcEn3.AutoSize = true;
            this.CrcEn3.Location = new System.Drawing.Point(5, 59);
            this.CrcEn3.Name = "CrcEn3";
            this.CrcEn3.Size = new System.Drawing.Size(45, 16);
            this.CrcEn3.TabIndex = 198;
            this.CrcEn3.Text = "3";
            this.CrcEn3.CheckedChanged += new System.EventHandler(this.CrcEn3_CheckedChanged);
            // 
            // str3
            // 
            this.str3.Location = new System.Drawing.Point(55, 59);
            this.str3.Name = "str3";
            this.str3.Size = new System.Drawing.Size(210, 21);
            this.str3.TabIndex = 199;
            // 
            // crc3
            // 
            this.crc3.AutoSize = true;
            this.crc3.Location = new System.Drawing.Point(270, 59);
            this.crc3.Name = "crc3";
            this.crc3.Size = new System.Drawing.Size(55, 16);
            this.crc3.TabIndex = 200;
            this.crc3.Text = "CRC";
            // 
            // CrcEn4
            // 
            this.CrcEn4.AutoSize = true;
            this.CrcEn4.Location = new System.Drawing.Point(5, 86);
            this.CrcEn4.Name = "CrcEn4";
            this.CrcEn4.Size = new System.Drawing.Size(45, 16);
            this.CrcEn4.TabIndex = 201;
            this.CrcEn4.Text = "4";
            this.CrcEn4.CheckedChanged += new System.EventHandler(this.CrcEn4_CheckedChanged);
            // 
            // str4
            // 
            this.str4.Location = new System.Drawing.Point(55, 86);
            this.str4.Name = "str4";
            this.str4.Size = new System.Drawing.Size(210, 21);
            this.str4.TabIndex = 202;
            // 
            // crc4
            // 
            this.crc4.AutoSize = true;
            this.crc4.Location = new System.Drawing.Point(270, 86);
            this.crc4.Name = "crc4";
            this.crc4.Size = new System.Drawing.Size(55, 16);
            this.crc4.TabIndex = 203;
            this.crc4.Text = "CRC";
            // 
            // CrcEn5
            // 
            this.CrcEn5.AutoSize = true;
            this.CrcEn5.Location = new System.Drawing.Point(5, 113);
            this.CrcEn5.Name = "CrcEn5";
            this.CrcEn5.Size = new System.Drawing.Size(45, 16);
            this.CrcEn5.TabIndex = 204;
            this.CrcEn5.Text = "5";
            this.CrcEn5.CheckedChanged += new System.EventHandler(this.CrcEn5_CheckedChanged);
            // 
            // str5
            // 
            this.str5.Location = new System.Drawing.Point(55, 113);
            this.str5.Name = "str5";
            this.str5.Size = new System.Drawing.Size(210, 21);
            this.str5.TabIndex = 205;
            // 
            // crc5
            // 
            this.crc5.AutoSize = true;
            this.crc5.Location = new System.Drawing.Point(270, 113);
            this.crc5.Name = "crc5";
            this.crc5.Size = new System.Drawing.Size(55, 16);
            this.crc5.TabIndex = 206;
            this.crc5.Text = "CRC";
            // 
            // CrcEn6
            // 
            this.CrcEn6.AutoSize = true;
            this.CrcEn6.Location = new System.Drawing.Point(5, 140);
            this.CrcEn6.Name = "CrcEn6";
            this.CrcEn6.Size = new System.Drawing.Size(45, 16);
            this.CrcEn6.TabIndex = 207;
            this.CrcEn6.Text = "6";
            this.CrcEn6.CheckedChanged += new System.EventHandler(this.CrcEn6_CheckedChanged);
            // 
            // str6
            // 
            this.str6.Location = new System.Drawing.Point(55, 140);
            this.str6.Name = "str6";
            this.str6.Size = new System.Drawing.Size(210, 21);
            this.str6.TabIndex = 208;
            // 
            // crc6
            // 
            this.crc6.AutoSize = true;
            this.crc6.Location = new System.Drawing.Point(270, 140);
            this.crc6.Name = "crc6";
            this.crc6.Size = new System.Drawing.Size(55, 16);
            this.crc6.TabIndex = 209;
            this.crc6.Text = "CRC";
            // 
            // CrcEn7
            // 
            this.CrcEn7.AutoSize = true;
            this.CrcEn7.Location = new System.Drawing.Point(5, 167);
            this.CrcEn7.Name = "CrcEn7";
            this.CrcEn7.Size = new System.Drawing.Size(45, 16);
            this.CrcEn7.TabIndex = 210;
            this.CrcEn7.Text = "7";
            this.CrcEn7.CheckedChanged += new System.EventHandler(this.CrcEn7_CheckedChanged);
            // 
            // str7
            // 
            this.str7.Location = new System.Drawing.Point(55, 167);
            this.str7.Name = "str7";
            this.str7.Size = new System.Drawing.Size(210, 21);
            this.str7.TabIndex = 211;
            // 
            // crc7
            // 
            this.crc7.AutoSize = true;
            this.crc7.Location = new System.Drawing.Point(270, 167);
            this.crc7.Name = "crc7";
            this.crc7.Size = new System.Drawing.Size(55, 16);
            this.crc7.TabIndex = 212;
            this.crc7.Text = "CRC";
            // 
            // CrcEn8
            // 
            this.CrcEn8.AutoSize = true;
            this.CrcEn8.Location = new System.Drawing.Point(5, 194);
            this.CrcEn8.Name = "CrcEn8";
            this.CrcEn8.Size = new System.Drawing.Size(45, 16);
            this.CrcEn8.TabIndex = 213;
            this.CrcEn8.Text = "8";
            this.CrcEn8.CheckedChanged += new System.EventHandler(this.CrcEn8_CheckedChanged);
            // 
            // str8
            // 
            this.str8.Location = new System.Drawing.Point(55, 194);
            this.str8.Name = "str8";
            this.str8.Size = new System.Drawing.Size(210, 21);
            this.str8.TabIndex = 214;
            // 
            // crc8
            // 
            this.crc8.AutoSize = true;
            this.crc8.Location = new System.Drawing.Point(270, 194);
            this.crc8.Name = "crc8";
            this.crc8.Size = new System.Drawing.Size(55, 16);
            this.crc8.TabIndex = 215;
            this.crc8.Text = "CRC";
            // 
            // CrcEn9
            // 
            this.CrcEn9.AutoSize = true;
            this.CrcEn9.Location = new System.Drawing.Point(5, 221);
            this.CrcEn9.Name = "CrcEn9";
            this.CrcEn9.Size = new System.Drawing.Size(45, 16);
            this.CrcEn9.TabIndex = 216;
            this.CrcEn9.Text = "9";
            this.CrcEn9.CheckedChanged += new System.EventHandler(this.CrcEn9_CheckedChanged);
            // 
            // str9
            // 
            this.str9.Location = new System.Drawing.Point(55, 221);
            this.str9.Name = "str9";
            this.str9.Size = new System.Drawing.Size(210, 21);
            this.str9.TabIndex = 217;
            // 
            // crc9
            // 
            this.crc9.AutoSize = true;
            this.crc9.Location = new System.Drawing.Point(270, 221);
            this.crc9.Name = "crc9";
            this.crc9.Size = new System.Drawing.Size(55, 16);
            this.crc9.TabIndex = 218;
            this.crc9.Text = "CRC";
            // 
            // CrcEn10
            // 
            this.CrcEn10.AutoSize = true;
            this.CrcEn10.Location = new System.Drawing.Point(5, 248);
            this.CrcEn10.Name = "CrcEn10";
            this.CrcEn10.Size = new System.Drawing.Size(45, 16);
            this.CrcEn10.TabIndex = 219;
            this.CrcEn10.Text = "10";
            this.CrcEn10.CheckedChanged += new System.EventHandler(this.CrcEn10_CheckedChanged);
            // 
            // str10
            // 
            this.str10.Location = new System.Drawing.Point(55, 248);
            this.str10.Name = "str10";
            this.str10.Size = new System.Drawing.Size(210, 21);
            this.str10.TabIndex = 220;
            // 
            // crc10
            // 
            this.crc10.AutoSize = true;
            this.crc10.Location = new System.Drawing.Point(270, 248);
            this.crc10.Name = "crc10";
            this.crc10.Size = new System.Drawing.Size(55, 16);
            this.crc10.TabIndex = 221;
            this.crc10.Text = "CRC";
            // 
            // PnlCString
            // 
            this.PnlCString.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlCString.Controls.Add(this.CrcEn1);
            this.PnlCString.Controls.Add(this.str1);
            this.PnlCString.Controls.Add(this.crc1);
            this.PnlCString.Controls.Add(this.CrcEn2);
            this.PnlCString.Controls.Add(this.str2);
            this.PnlCString.Controls.Add(this.crc2);
            this.PnlCString.Controls.Add(this.CrcEn3);
            this.PnlCString.Controls.Add(this.str3);
            this.PnlCString.Controls.Add(this.crc3);
            this.PnlCString.Controls.Add(this.CrcEn4);
            this.PnlCString.Controls.Add(this.str4);
            this.PnlCString.Controls.Add(this.crc4);
            this.PnlCString.Controls.Add(this.CrcEn5);
            this.PnlCString.Controls.Add(this.str5);
            this.PnlCString.Controls.Add(this.crc5);
            this.PnlCString.Controls.Add(this.CrcEn6);
            this.PnlCString.Controls.Add(this.str6);
            this.PnlCString.Controls.Add(this.crc6);
            this.PnlCString.Controls.Add(this.CrcEn7);
            this.PnlCString.Controls.Add(this.str7);
            this.PnlCString.Controls.Add(this.crc7);
            this.PnlCString.Controls.Add(this.CrcEn8);
            this.PnlCString.Controls.Add(this.str8);
            this.PnlCString.Controls.Add(this.crc8);
            this.PnlCString.Controls.Add(this.CrcEn9);
            this.PnlCString.Controls.Add(this.str9);
            this.PnlCString.Controls.Add(this.crc9);
            this.PnlCString.Controls.Add(this.CrcEn10);
            this.PnlCString.Controls.Add(this.str10);
            this.PnlCString.Controls.Add(this.crc10);
            this.PnlCString.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlCString.Name = "PnlCString";
            this.PnlCString.Size = new System.Drawing.Size(347, 278);
            this.PnlCString.TabIndex = 222;
            // 
            // LblDPoint
            // 
            this.LblDPoint.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblDPoint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblDPoint.Name = "LblDPoint";
            this.LblDPoint.TabIndex = 223;
            this.LblDPoint.Text = "数据点";
            this.LblDPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblDPoint.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTDPoint
            // 
            this.PnlTDPoint.Controls.Add(this.LblDPoint);
            this.PnlTDPoint.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTDPoint.Name = "PnlTDPoint";
            this.PnlTDPoint.Size = new System.Drawing.Size(347, 22);
            this.PnlTDPoint.TabIndex = 224;
            // 
            // userDataPoint1
            // 
            this.userDataPoint1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint1.Name = "userDataPoint1";
            this.userDataPoint1.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint1.TabIndex = 225;
            // 
            // userDataPoint2
            // 
            this.userDataPoint2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint2.Name = "userDataPoint2";
            this.userDataPoint2.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint2.TabIndex = 226;
            // 
            // userDataPoint3
            // 
            this.userDataPoint3.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint3.Name = "userDataPoint3";
            this.userDataPoint3.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint3.TabIndex = 227;
            // 
            // userDataPoint4
            // 
            this.userDataPoint4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint4.Name = "userDataPoint4";
            this.userDataPoint4.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint4.TabIndex = 228;
            // 
            // userDataPoint5
            // 
            this.userDataPoint5.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint5.Name = "userDataPoint5";
            this.userDataPoint5.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint5.TabIndex = 229;
            // 
            // userDataPoint6
            // 
            this.userDataPoint6.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint6.Name = "userDataPoint6";
            this.userDataPoint6.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint6.TabIndex = 230;
            // 
            // userDataPoint7
            // 
            this.userDataPoint7.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint7.Name = "userDataPoint7";
            this.userDataPoint7.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint7.TabIndex = 231;
            // 
            // userDataPoint8
            // 
            this.userDataPoint8.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint8.Name = "userDataPoint8";
            this.userDataPoint8.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint8.TabIndex = 232;
            // 
            // userDataPoint9
            // 
            this.userDataPoint9.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint9.Name = "userDataPoint9";
            this.userDataPoint9.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint9.TabIndex = 233;
            // 
            // userDataPoint10
            // 
            this.userDataPoint10.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.userDataPoint10.Name = "userDataPoint10";
            this.userDataPoint10.Size = new System.Drawing.Size(347, 143);
            this.userDataPoint10.TabIndex = 234;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.sequence,
            this.enabled,
            this.addr,
            this.funNum,
            this.start,
            this.len});
            this.dataGridView1.Location = new System.Drawing.Point(3, 122);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(339, 276);
            this.dataGridView1.TabIndex = 235;
            // 
            // sequence
            // 
            this.sequence.DataPropertyName = "sequence";
            this.sequence.HeaderText = "序号";
            this.sequence.ReadOnly = true;
            this.sequence.Name = "sequence";
            this.sequence.Width = 40;
            // 
            // enabled
            // 
            this.enabled.DataPropertyName = "enabled";
            this.enabled.HeaderText = "使能";
            this.enabled.Name = "enabled";
            this.enabled.Width = 40;
            // 
            // addr
            // 
            this.addr.DataPropertyName = "addr";
            this.addr.HeaderText = "模块地址";
            this.addr.Name = "addr";
            this.addr.Width = 60;
            // 
            // funNum
            // 
            this.funNum.DataPropertyName = "funNum";
            this.funNum.HeaderText = "功能码";
            this.funNum.Items.AddRange(new object[] {
            1,
            2,
            3,
            4,
            5,
            6});
            this.funNum.Name = "funNum";
            this.funNum.Width = 60;
            // 
            // start
            // 
            this.start.DataPropertyName = "start";
            this.start.HeaderText = "起始地址";
            this.start.Name = "start";
            this.start.Width = 65;
            // 
            // len
            // 
            this.len.DataPropertyName = "len";
            this.len.HeaderText = "长度";
            this.len.Name = "len";
            this.len.Width = 55;
            // 
            // flpChannel
            // 
            this.flpChannel.Controls.Add(this.PnlTPort);
            this.flpChannel.Controls.Add(this.PnlPort);
            this.flpChannel.Controls.Add(this.PnlTPort2);
            this.flpChannel.Controls.Add(this.PnlPort2);
            this.flpChannel.Controls.Add(this.PnlTWorkMode);
            this.flpChannel.Controls.Add(this.PnlWorkMode);
            this.flpChannel.Controls.Add(this.PnlTSocket);
            this.flpChannel.Controls.Add(this.PnlSocket);
            this.flpChannel.Controls.Add(this.PnlTCloud);
            this.flpChannel.Controls.Add(this.PnlCloud);
            this.flpChannel.Controls.Add(this.PnlTHttp);
            this.flpChannel.Controls.Add(this.PnlHttp);
            this.flpChannel.Controls.Add(this.PnlTMqttTarget);
            this.flpChannel.Controls.Add(this.PnlMqttTarget);
            this.flpChannel.Controls.Add(this.PnlTMSub);
            this.flpChannel.Controls.Add(this.PnlMSub);
            this.flpChannel.Controls.Add(this.PnlTMPub);
            this.flpChannel.Controls.Add(this.PnlMPub);
            this.flpChannel.Controls.Add(this.PnlTMWill);
            this.flpChannel.Controls.Add(this.PnlMWill);
            this.flpChannel.Controls.Add(this.PnlTWebSocket);
            this.flpChannel.Controls.Add(this.PnlWebSocket);
            this.flpChannel.Controls.Add(this.PnlTRegis);
            this.flpChannel.Controls.Add(this.PnlRegis);
            this.flpChannel.Controls.Add(this.PnlTHeart);
            this.flpChannel.Controls.Add(this.PnlHeart);
            this.flpChannel.Controls.Add(this.PnlTKeepAlive);
            this.flpChannel.Controls.Add(this.PnlKeepAlive);
            this.flpChannel.Controls.Add(this.PnlTLog);
            this.flpChannel.Controls.Add(this.PnlLog);
            this.flpChannel.Controls.Add(this.PnlTModbusCache);
            this.flpChannel.Controls.Add(this.PnlModbusCache);
            this.flpChannel.Controls.Add(this.PnlTPoll);
            this.flpChannel.Controls.Add(this.PnlPoll);
            this.flpChannel.Controls.Add(this.PnlTCString);
            this.flpChannel.Controls.Add(this.PnlCString);
            this.flpChannel.Controls.Add(this.PnlTDPoint);
            this.flpChannel.Controls.Add(this.userDataPoint1);
            this.flpChannel.Controls.Add(this.userDataPoint2);
            this.flpChannel.Controls.Add(this.userDataPoint3);
            this.flpChannel.Controls.Add(this.userDataPoint4);
            this.flpChannel.Controls.Add(this.userDataPoint5);
            this.flpChannel.Controls.Add(this.userDataPoint6);
            this.flpChannel.Controls.Add(this.userDataPoint7);
            this.flpChannel.Controls.Add(this.userDataPoint8);
            this.flpChannel.Controls.Add(this.userDataPoint9);
            this.flpChannel.Controls.Add(this.userDataPoint10);
            this.flpChannel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpChannel.Location = new System.Drawing.Point(0, 0);
            this.flpChannel.Name = "flpChannel";
            this.flpChannel.Size = new System.Drawing.Size(357, 577);
            this.flpChannel.TabIndex = 0;
            this.flpChannel.WrapContents = false;
            // 
            // UserPortParameterClass_CAN500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserPortParameterClass_CAN500";
            this.Size = new System.Drawing.Size(377, 577);
            this.Controls.Add(this.flpChannel);
            this.flpChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.PnlModbusCache.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCboBaudRate;
        private System.Windows.Forms.Label lblCboDataLen;
        private System.Windows.Forms.Label lblCboParity;
        private System.Windows.Forms.Label lblCboStopBit;
        private System.Windows.Forms.Label lblCboCache;
        private System.Windows.Forms.Label lblTxtPacketTime;
        private System.Windows.Forms.Label lblTxtAutoAto;
        private System.Windows.Forms.Label lblCboRFCEN;
        private System.Windows.Forms.Label lblCboDataConvert;
        private System.Windows.Forms.Label lblCboTcpHead;
        private System.Windows.Forms.Label lblCboRegisRemap;
        private System.Windows.Forms.Label lblCboWorkMode;
        private System.Windows.Forms.Label lblTxtLocalPort;
        private System.Windows.Forms.Label lblTxtTargetPort;
        private System.Windows.Forms.Label lblTxtTargetIp;
        private System.Windows.Forms.Label lblTxtAnalyseIp;
        private System.Windows.Forms.Label lblTxtDtuId;
        private System.Windows.Forms.Label lblTxtDtuPwd;
        private System.Windows.Forms.Label lblTxtUrl;
        private System.Windows.Forms.Label lblCboHttpMode;
        private System.Windows.Forms.Label lblCboRelinkMode;
        private System.Windows.Forms.Label lblCboHttpReturn;
        private System.Windows.Forms.Label lblTxtHttpHead;
        private System.Windows.Forms.Label lblTxtMqttIp;
        private System.Windows.Forms.Label lblTxtMqttPort;
        private System.Windows.Forms.Label lblTxtClientId;
        private System.Windows.Forms.Label lblTxtUserName;
        private System.Windows.Forms.Label lblTxtUserPwd;
        private System.Windows.Forms.Label lblTxtMqttHeart;
        private System.Windows.Forms.Label lblCboBlockInfo;
        private System.Windows.Forms.Label lblCboMSubSwitch1;
        private System.Windows.Forms.Label lblCboMSubSwitch2;
        private System.Windows.Forms.Label lblCboMSubSwitch3;
        private System.Windows.Forms.Label lblCboMSubSwitch4;
        private System.Windows.Forms.Label lblCboMSubSwitch5;
        private System.Windows.Forms.Label lblCboMPubSwitch1;
        private System.Windows.Forms.Label lblCboMPubSwitch2;
        private System.Windows.Forms.Label lblCboMDPubSwitch1;
        private System.Windows.Forms.Label lblCboMDPubSwitch2;
        private System.Windows.Forms.Label lblTxtWillTopic;
        private System.Windows.Forms.Label lblTxtWillMessage;
        private System.Windows.Forms.Label lblCboWillQos;
        private System.Windows.Forms.Label lblTxtWebSocketUrl;
        private System.Windows.Forms.Label lblCboWebSocketFormat;
        private System.Windows.Forms.Label lblCboRegisMode;
        private System.Windows.Forms.Label lblCboRegisInfo;
        private System.Windows.Forms.Label lblTxtRegisData;
        private System.Windows.Forms.Label lblCboHeartEn;
        private System.Windows.Forms.Label lblTxtHeartData;
        private System.Windows.Forms.Label lblTxtHeartTime;
        private System.Windows.Forms.Label lblTxtDscTime;
        private System.Windows.Forms.Label lblTxtAckTime;
        private System.Windows.Forms.Label lblTxtPortTime;
        private System.Windows.Forms.Label lblCboNetState;
        private System.Windows.Forms.Label lblCboStartUp;
        private System.Windows.Forms.Label lblCboException;
        private System.Windows.Forms.Label lblCboModbusCacheEn;
        private System.Windows.Forms.Label lblCboModbusCmdFormat;
        private System.Windows.Forms.Label lblTxtModbusRefreshTime;
        private System.Windows.Forms.Label lblTxtModbusCmdTimeOut;
        private System.Windows.Forms.Label lblCboPollMode;
        private System.Windows.Forms.Label lblTxtPollTime;
    }
}
