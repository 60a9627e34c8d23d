namespace TALVEBEX._894D
{
    partial class uc894C_S4Channel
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
            this.flpMain = new System.Windows.Forms.FlowLayoutPanel();
            this.LblWorkMode = new System.Windows.Forms.Label();
            this.PnlWorkMode = new System.Windows.Forms.Panel();
            this.lblCboWorkMode = new System.Windows.Forms.Label();
            this.CboWorkMode = new System.Windows.Forms.ComboBox();
            this.lblCboTcpModbus = new System.Windows.Forms.Label();
            this.CboTcpModbus = new System.Windows.Forms.ComboBox();
            this.lblCboSSL = new System.Windows.Forms.Label();
            this.CboSSL = new System.Windows.Forms.ComboBox();
            this.LblTcp = new System.Windows.Forms.Label();
            this.PnlTcp = new System.Windows.Forms.Panel();
            this.lblCboIsUdp = new System.Windows.Forms.Label();
            this.CboIsUdp = new System.Windows.Forms.ComboBox();
            this.lblTxtTcpIp = new System.Windows.Forms.Label();
            this.TxtTcpIp = new System.Windows.Forms.TextBox();
            this.lblTxtTcpPort = new System.Windows.Forms.Label();
            this.TxtTcpPort = new System.Windows.Forms.TextBox();
            this.lblCboDeputyEn = new System.Windows.Forms.Label();
            this.CboDeputyEn = new System.Windows.Forms.ComboBox();
            this.lblCbo2IsUdp = new System.Windows.Forms.Label();
            this.Cbo2IsUdp = new System.Windows.Forms.ComboBox();
            this.lblTxt2TcpIp = new System.Windows.Forms.Label();
            this.Txt2TcpIp = new System.Windows.Forms.TextBox();
            this.lblTxt2TcpPort = new System.Windows.Forms.Label();
            this.Txt2TcpPort = new System.Windows.Forms.TextBox();
            this.LblMqtt = new System.Windows.Forms.Label();
            this.PnlMqtt = new System.Windows.Forms.Panel();
            this.lblTxtMqttIp = new System.Windows.Forms.Label();
            this.TxtMqttIp = new System.Windows.Forms.TextBox();
            this.lblTxtMqttPort = new System.Windows.Forms.Label();
            this.TxtMqttPort = new System.Windows.Forms.TextBox();
            this.lblTxtMqttClient = new System.Windows.Forms.Label();
            this.TxtMqttClient = new System.Windows.Forms.TextBox();
            this.lblTxtMqttUName = new System.Windows.Forms.Label();
            this.TxtMqttUName = new System.Windows.Forms.TextBox();
            this.lblTxtMqttUPwd = new System.Windows.Forms.Label();
            this.TxtMqttUPwd = new System.Windows.Forms.TextBox();
            this.lblTxtMqttHeart = new System.Windows.Forms.Label();
            this.TxtMqttHeart = new System.Windows.Forms.TextBox();
            this.lblCboCleanssion = new System.Windows.Forms.Label();
            this.CboCleanssion = new System.Windows.Forms.ComboBox();
            this.lblCboTopicFilter = new System.Windows.Forms.Label();
            this.CboTopicFilter = new System.Windows.Forms.ComboBox();
            this.LblDeputyMqtt = new System.Windows.Forms.Label();
            this.PnlDeputyMqtt = new System.Windows.Forms.Panel();
            this.lblTxtDeputyMqttIp = new System.Windows.Forms.Label();
            this.TxtDeputyMqttIp = new System.Windows.Forms.TextBox();
            this.lblTxtDeputyMqttPort = new System.Windows.Forms.Label();
            this.TxtDeputyMqttPort = new System.Windows.Forms.TextBox();
            this.lblTxtDeputyMqttClientId = new System.Windows.Forms.Label();
            this.TxtDeputyMqttClientId = new System.Windows.Forms.TextBox();
            this.lblTxtDeputyMqttUName = new System.Windows.Forms.Label();
            this.TxtDeputyMqttUName = new System.Windows.Forms.TextBox();
            this.lblTxtDeputyMqttUPwd = new System.Windows.Forms.Label();
            this.TxtDeputyMqttUPwd = new System.Windows.Forms.TextBox();
            this.LblSub = new System.Windows.Forms.Label();
            this.PnlSub = new System.Windows.Forms.Panel();
            this.lblCboSub1 = new System.Windows.Forms.Label();
            this.CboSub1 = new System.Windows.Forms.ComboBox();
            this.lblTxtSTopic1 = new System.Windows.Forms.Label();
            this.TxtSTopic1 = new System.Windows.Forms.TextBox();
            this.lblCboSub2 = new System.Windows.Forms.Label();
            this.CboSub2 = new System.Windows.Forms.ComboBox();
            this.lblTxtSTopic2 = new System.Windows.Forms.Label();
            this.TxtSTopic2 = new System.Windows.Forms.TextBox();
            this.lblCboSub3 = new System.Windows.Forms.Label();
            this.CboSub3 = new System.Windows.Forms.ComboBox();
            this.lblTxtSTopic3 = new System.Windows.Forms.Label();
            this.TxtSTopic3 = new System.Windows.Forms.TextBox();
            this.lblCboSub4 = new System.Windows.Forms.Label();
            this.CboSub4 = new System.Windows.Forms.ComboBox();
            this.lblTxtSTopic4 = new System.Windows.Forms.Label();
            this.TxtSTopic4 = new System.Windows.Forms.TextBox();
            this.lblCboSub5 = new System.Windows.Forms.Label();
            this.CboSub5 = new System.Windows.Forms.ComboBox();
            this.lblTxtSTopic5 = new System.Windows.Forms.Label();
            this.TxtSTopic5 = new System.Windows.Forms.TextBox();
            this.LblPub = new System.Windows.Forms.Label();
            this.PnlPub = new System.Windows.Forms.Panel();
            this.lblCboPubRetain = new System.Windows.Forms.Label();
            this.CboPubRetain = new System.Windows.Forms.ComboBox();
            this.lblCboPub1 = new System.Windows.Forms.Label();
            this.CboPub1 = new System.Windows.Forms.ComboBox();
            this.lblTxtPTopic1 = new System.Windows.Forms.Label();
            this.TxtPTopic1 = new System.Windows.Forms.TextBox();
            this.lblCboPubDivision1 = new System.Windows.Forms.Label();
            this.CboPubDivision1 = new System.Windows.Forms.ComboBox();
            this.lblTxtPubDivisionStr1 = new System.Windows.Forms.Label();
            this.TxtPubDivisionStr1 = new System.Windows.Forms.TextBox();
            this.lblCboPub2 = new System.Windows.Forms.Label();
            this.CboPub2 = new System.Windows.Forms.ComboBox();
            this.lblTxtPTopic2 = new System.Windows.Forms.Label();
            this.TxtPTopic2 = new System.Windows.Forms.TextBox();
            this.lblCboPubDivision2 = new System.Windows.Forms.Label();
            this.CboPubDivision2 = new System.Windows.Forms.ComboBox();
            this.lblTxtPubDivisionStr2 = new System.Windows.Forms.Label();
            this.TxtPubDivisionStr2 = new System.Windows.Forms.TextBox();
            this.LblWill = new System.Windows.Forms.Label();
            this.PnlWill = new System.Windows.Forms.Panel();
            this.lblTxtWillTopic = new System.Windows.Forms.Label();
            this.TxtWillTopic = new System.Windows.Forms.TextBox();
            this.lblTxtWillMessage = new System.Windows.Forms.Label();
            this.TxtWillMessage = new System.Windows.Forms.TextBox();
            this.lblCboWillQos = new System.Windows.Forms.Label();
            this.CboWillQos = new System.Windows.Forms.ComboBox();
            this.lblCboWillRetain = new System.Windows.Forms.Label();
            this.CboWillRetain = new System.Windows.Forms.ComboBox();
            this.LblDtuCloud = new System.Windows.Forms.Label();
            this.PnlDtuCloud = new System.Windows.Forms.Panel();
            this.lblTxtDtuId = new System.Windows.Forms.Label();
            this.TxtDtuId = new System.Windows.Forms.TextBox();
            this.lblTxtDtuPwd = new System.Windows.Forms.Label();
            this.TxtDtuPwd = new System.Windows.Forms.TextBox();
            this.LblHttp = new System.Windows.Forms.Label();
            this.PnlHttp = new System.Windows.Forms.Panel();
            this.lblCboIsGet = new System.Windows.Forms.Label();
            this.CboIsGet = new System.Windows.Forms.ComboBox();
            this.lblCboIsReturnHead = new System.Windows.Forms.Label();
            this.CboIsReturnHead = new System.Windows.Forms.ComboBox();
            this.lblCboIsKeepLink = new System.Windows.Forms.Label();
            this.CboIsKeepLink = new System.Windows.Forms.ComboBox();
            this.lblTxtHttpUrl = new System.Windows.Forms.Label();
            this.TxtHttpUrl = new System.Windows.Forms.TextBox();
            this.lblTxtHttpHead = new System.Windows.Forms.Label();
            this.TxtHttpHead = new System.Windows.Forms.TextBox();
            this.LblAly = new System.Windows.Forms.Label();
            this.PnlAly = new System.Windows.Forms.Panel();
            this.lblTxtAlyProductKey = new System.Windows.Forms.Label();
            this.TxtAlyProductKey = new System.Windows.Forms.TextBox();
            this.lblTxtAlyDeviceSecret = new System.Windows.Forms.Label();
            this.TxtAlyDeviceSecret = new System.Windows.Forms.TextBox();
            this.lblTxtAlyDeviceName = new System.Windows.Forms.Label();
            this.TxtAlyDeviceName = new System.Windows.Forms.TextBox();
            this.lblTxtAlyRegionId = new System.Windows.Forms.Label();
            this.TxtAlyRegionId = new System.Windows.Forms.TextBox();
            this.lblCboAlyServerMode = new System.Windows.Forms.Label();
            this.CboAlyServerMode = new System.Windows.Forms.ComboBox();
            this.lblTxtAlyIp = new System.Windows.Forms.Label();
            this.TxtAlyIp = new System.Windows.Forms.TextBox();
            this.lblTxtAlyPort = new System.Windows.Forms.Label();
            this.TxtAlyPort = new System.Windows.Forms.TextBox();
            this.LblOneNet = new System.Windows.Forms.Label();
            this.PnlOneNet = new System.Windows.Forms.Panel();
            this.lblTxtOneNetProductKey = new System.Windows.Forms.Label();
            this.TxtOneNetProductKey = new System.Windows.Forms.TextBox();
            this.lblTxtOneNetClientId = new System.Windows.Forms.Label();
            this.TxtOneNetClientId = new System.Windows.Forms.TextBox();
            this.lblTxtOneNetUName = new System.Windows.Forms.Label();
            this.TxtOneNetUName = new System.Windows.Forms.TextBox();
            this.lblCboOneNetServerMode = new System.Windows.Forms.Label();
            this.CboOneNetServerMode = new System.Windows.Forms.ComboBox();
            this.lblTxtOneNetIp = new System.Windows.Forms.Label();
            this.TxtOneNetIp = new System.Windows.Forms.TextBox();
            this.lblTxtOneNetPort = new System.Windows.Forms.Label();
            this.TxtOneNetPort = new System.Windows.Forms.TextBox();
            this.LblWebSocket = new System.Windows.Forms.Label();
            this.PnlWebSocket = new System.Windows.Forms.Panel();
            this.lblHTTPURL2 = new System.Windows.Forms.Label();
            this.HTTPURL2 = new System.Windows.Forms.TextBox();
            this.lblCboWebFormat = new System.Windows.Forms.Label();
            this.CboWebFormat = new System.Windows.Forms.ComboBox();
            this.LblHeart = new System.Windows.Forms.Label();
            this.PnlHeart = new System.Windows.Forms.Panel();
            this.lblTxtHeartTime = new System.Windows.Forms.Label();
            this.TxtHeartTime = new System.Windows.Forms.TextBox();
            this.lblCboHeartIsHex = new System.Windows.Forms.Label();
            this.CboHeartIsHex = new System.Windows.Forms.ComboBox();
            this.lblTxtHeartData = new System.Windows.Forms.Label();
            this.TxtHeartData = new System.Windows.Forms.TextBox();
            this.LblRegist = new System.Windows.Forms.Label();
            this.PnlRegist = new System.Windows.Forms.Panel();
            this.lblCboRegistSendMode = new System.Windows.Forms.Label();
            this.CboRegistSendMode = new System.Windows.Forms.ComboBox();
            this.lblCboRegistInfo = new System.Windows.Forms.Label();
            this.CboRegistInfo = new System.Windows.Forms.ComboBox();
            this.lblCboRegistIsHex = new System.Windows.Forms.Label();
            this.CboRegistIsHex = new System.Windows.Forms.ComboBox();
            this.lblTxtRegistData = new System.Windows.Forms.Label();
            this.TxtRegistData = new System.Windows.Forms.TextBox();
            this.LblConvert = new System.Windows.Forms.Label();
            this.PnlConvert = new System.Windows.Forms.Panel();
            this.lblCboServerHex = new System.Windows.Forms.Label();
            this.CboServerHex = new System.Windows.Forms.ComboBox();
            this.flpMain.SuspendLayout();
            this.PnlWorkMode.SuspendLayout();
            this.PnlTcp.SuspendLayout();
            this.PnlMqtt.SuspendLayout();
            this.PnlDeputyMqtt.SuspendLayout();
            this.PnlSub.SuspendLayout();
            this.PnlPub.SuspendLayout();
            this.PnlWill.SuspendLayout();
            this.PnlDtuCloud.SuspendLayout();
            this.PnlHttp.SuspendLayout();
            this.PnlAly.SuspendLayout();
            this.PnlOneNet.SuspendLayout();
            this.PnlWebSocket.SuspendLayout();
            this.PnlHeart.SuspendLayout();
            this.PnlRegist.SuspendLayout();
            this.PnlConvert.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblWorkMode
            // 
            this.LblWorkMode.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblWorkMode.Name = "LblWorkMode";
            this.LblWorkMode.Size = new System.Drawing.Size(345, 20);
            this.LblWorkMode.TabIndex = 1;
            this.LblWorkMode.Text = "工作模式";
            this.LblWorkMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboWorkMode
            // 
            this.lblCboWorkMode.Location = new System.Drawing.Point(3, 6);
            this.lblCboWorkMode.Name = "lblCboWorkMode";
            this.lblCboWorkMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboWorkMode.TabIndex = 2;
            this.lblCboWorkMode.Text = "工作模式";
            // 
            // CboWorkMode
            // 
            this.CboWorkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWorkMode.FormattingEnabled = true;
            this.CboWorkMode.Items.AddRange(new object[] {
            "关闭",
            "TCP/UDP透传",
            "MQTT透传",
            "DTU云",
            "STCP",
            "HTTP",
            "阿里云",
            "OneNet",
            "WebSocket"});
            this.CboWorkMode.Location = new System.Drawing.Point(130, 3);
            this.CboWorkMode.Name = "CboWorkMode";
            this.CboWorkMode.Size = new System.Drawing.Size(205, 21);
            this.CboWorkMode.TabIndex = 3;
            // 
            // lblCboTcpModbus
            // 
            this.lblCboTcpModbus.Location = new System.Drawing.Point(3, 33);
            this.lblCboTcpModbus.Name = "lblCboTcpModbus";
            this.lblCboTcpModbus.Size = new System.Drawing.Size(125, 18);
            this.lblCboTcpModbus.TabIndex = 4;
            this.lblCboTcpModbus.Text = "MODBUS RTU转TCP";
            // 
            // CboTcpModbus
            // 
            this.CboTcpModbus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTcpModbus.FormattingEnabled = true;
            this.CboTcpModbus.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboTcpModbus.Location = new System.Drawing.Point(130, 30);
            this.CboTcpModbus.Name = "CboTcpModbus";
            this.CboTcpModbus.Size = new System.Drawing.Size(205, 21);
            this.CboTcpModbus.TabIndex = 5;
            // 
            // lblCboSSL
            // 
            this.lblCboSSL.Location = new System.Drawing.Point(3, 60);
            this.lblCboSSL.Name = "lblCboSSL";
            this.lblCboSSL.Size = new System.Drawing.Size(125, 18);
            this.lblCboSSL.TabIndex = 6;
            this.lblCboSSL.Text = "SSL加密";
            // 
            // CboSSL
            // 
            this.CboSSL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSSL.FormattingEnabled = true;
            this.CboSSL.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboSSL.Location = new System.Drawing.Point(130, 57);
            this.CboSSL.Name = "CboSSL";
            this.CboSSL.Size = new System.Drawing.Size(205, 21);
            this.CboSSL.TabIndex = 7;
            // 
            // PnlWorkMode
            // 
            this.PnlWorkMode.Controls.Add(this.lblCboWorkMode);
            this.PnlWorkMode.Controls.Add(this.CboWorkMode);
            this.PnlWorkMode.Controls.Add(this.lblCboTcpModbus);
            this.PnlWorkMode.Controls.Add(this.CboTcpModbus);
            this.PnlWorkMode.Controls.Add(this.lblCboSSL);
            this.PnlWorkMode.Controls.Add(this.CboSSL);
            this.PnlWorkMode.Name = "PnlWorkMode";
            this.PnlWorkMode.Size = new System.Drawing.Size(345, 87);
            this.PnlWorkMode.TabIndex = 8;
            // 
            // LblTcp
            // 
            this.LblTcp.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblTcp.Name = "LblTcp";
            this.LblTcp.Size = new System.Drawing.Size(345, 20);
            this.LblTcp.TabIndex = 9;
            this.LblTcp.Text = "目标服务器";
            this.LblTcp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboIsUdp
            // 
            this.lblCboIsUdp.Location = new System.Drawing.Point(3, 6);
            this.lblCboIsUdp.Name = "lblCboIsUdp";
            this.lblCboIsUdp.Size = new System.Drawing.Size(125, 18);
            this.lblCboIsUdp.TabIndex = 10;
            this.lblCboIsUdp.Text = "协议";
            // 
            // CboIsUdp
            // 
            this.CboIsUdp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsUdp.FormattingEnabled = true;
            this.CboIsUdp.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.CboIsUdp.Location = new System.Drawing.Point(130, 3);
            this.CboIsUdp.Name = "CboIsUdp";
            this.CboIsUdp.Size = new System.Drawing.Size(205, 21);
            this.CboIsUdp.TabIndex = 11;
            // 
            // lblTxtTcpIp
            // 
            this.lblTxtTcpIp.Location = new System.Drawing.Point(3, 33);
            this.lblTxtTcpIp.Name = "lblTxtTcpIp";
            this.lblTxtTcpIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxtTcpIp.TabIndex = 12;
            this.lblTxtTcpIp.Text = "服务器地址";
            // 
            // TxtTcpIp
            // 
            this.TxtTcpIp.Location = new System.Drawing.Point(130, 30);
            this.TxtTcpIp.Name = "TxtTcpIp";
            this.TxtTcpIp.Size = new System.Drawing.Size(205, 21);
            this.TxtTcpIp.TabIndex = 13;
            // 
            // lblTxtTcpPort
            // 
            this.lblTxtTcpPort.Location = new System.Drawing.Point(3, 60);
            this.lblTxtTcpPort.Name = "lblTxtTcpPort";
            this.lblTxtTcpPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxtTcpPort.TabIndex = 14;
            this.lblTxtTcpPort.Text = "端口";
            // 
            // TxtTcpPort
            // 
            this.TxtTcpPort.Location = new System.Drawing.Point(130, 57);
            this.TxtTcpPort.Name = "TxtTcpPort";
            this.TxtTcpPort.Size = new System.Drawing.Size(205, 21);
            this.TxtTcpPort.TabIndex = 15;
            // 
            // lblCboDeputyEn
            // 
            this.lblCboDeputyEn.Location = new System.Drawing.Point(3, 87);
            this.lblCboDeputyEn.Name = "lblCboDeputyEn";
            this.lblCboDeputyEn.Size = new System.Drawing.Size(125, 18);
            this.lblCboDeputyEn.TabIndex = 16;
            this.lblCboDeputyEn.Text = "备用服务器";
            // 
            // CboDeputyEn
            // 
            this.CboDeputyEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDeputyEn.FormattingEnabled = true;
            this.CboDeputyEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboDeputyEn.Location = new System.Drawing.Point(130, 84);
            this.CboDeputyEn.Name = "CboDeputyEn";
            this.CboDeputyEn.Size = new System.Drawing.Size(205, 21);
            this.CboDeputyEn.TabIndex = 17;
            // 
            // lblCbo2IsUdp
            // 
            this.lblCbo2IsUdp.Location = new System.Drawing.Point(3, 114);
            this.lblCbo2IsUdp.Name = "lblCbo2IsUdp";
            this.lblCbo2IsUdp.Size = new System.Drawing.Size(125, 18);
            this.lblCbo2IsUdp.TabIndex = 18;
            this.lblCbo2IsUdp.Text = "备用协议";
            // 
            // Cbo2IsUdp
            // 
            this.Cbo2IsUdp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cbo2IsUdp.FormattingEnabled = true;
            this.Cbo2IsUdp.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.Cbo2IsUdp.Location = new System.Drawing.Point(130, 111);
            this.Cbo2IsUdp.Name = "Cbo2IsUdp";
            this.Cbo2IsUdp.Size = new System.Drawing.Size(205, 21);
            this.Cbo2IsUdp.TabIndex = 19;
            // 
            // lblTxt2TcpIp
            // 
            this.lblTxt2TcpIp.Location = new System.Drawing.Point(3, 141);
            this.lblTxt2TcpIp.Name = "lblTxt2TcpIp";
            this.lblTxt2TcpIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxt2TcpIp.TabIndex = 20;
            this.lblTxt2TcpIp.Text = "备用服务器地址";
            // 
            // Txt2TcpIp
            // 
            this.Txt2TcpIp.Location = new System.Drawing.Point(130, 138);
            this.Txt2TcpIp.Name = "Txt2TcpIp";
            this.Txt2TcpIp.Size = new System.Drawing.Size(205, 21);
            this.Txt2TcpIp.TabIndex = 21;
            // 
            // lblTxt2TcpPort
            // 
            this.lblTxt2TcpPort.Location = new System.Drawing.Point(3, 168);
            this.lblTxt2TcpPort.Name = "lblTxt2TcpPort";
            this.lblTxt2TcpPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxt2TcpPort.TabIndex = 22;
            this.lblTxt2TcpPort.Text = "备用端口";
            // 
            // Txt2TcpPort
            // 
            this.Txt2TcpPort.Location = new System.Drawing.Point(130, 165);
            this.Txt2TcpPort.Name = "Txt2TcpPort";
            this.Txt2TcpPort.Size = new System.Drawing.Size(205, 21);
            this.Txt2TcpPort.TabIndex = 23;
            // 
            // PnlTcp
            // 
            this.PnlTcp.Controls.Add(this.lblCboIsUdp);
            this.PnlTcp.Controls.Add(this.CboIsUdp);
            this.PnlTcp.Controls.Add(this.lblTxtTcpIp);
            this.PnlTcp.Controls.Add(this.TxtTcpIp);
            this.PnlTcp.Controls.Add(this.lblTxtTcpPort);
            this.PnlTcp.Controls.Add(this.TxtTcpPort);
            this.PnlTcp.Controls.Add(this.lblCboDeputyEn);
            this.PnlTcp.Controls.Add(this.CboDeputyEn);
            this.PnlTcp.Controls.Add(this.lblCbo2IsUdp);
            this.PnlTcp.Controls.Add(this.Cbo2IsUdp);
            this.PnlTcp.Controls.Add(this.lblTxt2TcpIp);
            this.PnlTcp.Controls.Add(this.Txt2TcpIp);
            this.PnlTcp.Controls.Add(this.lblTxt2TcpPort);
            this.PnlTcp.Controls.Add(this.Txt2TcpPort);
            this.PnlTcp.Name = "PnlTcp";
            this.PnlTcp.Size = new System.Drawing.Size(345, 195);
            this.PnlTcp.TabIndex = 24;
            // 
            // LblMqtt
            // 
            this.LblMqtt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMqtt.Name = "LblMqtt";
            this.LblMqtt.Size = new System.Drawing.Size(345, 20);
            this.LblMqtt.TabIndex = 25;
            this.LblMqtt.Text = "MQTT连接参数";
            this.LblMqtt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtMqttIp
            // 
            this.lblTxtMqttIp.Location = new System.Drawing.Point(3, 6);
            this.lblTxtMqttIp.Name = "lblTxtMqttIp";
            this.lblTxtMqttIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttIp.TabIndex = 26;
            this.lblTxtMqttIp.Text = "服务器地址";
            // 
            // TxtMqttIp
            // 
            this.TxtMqttIp.Location = new System.Drawing.Point(130, 3);
            this.TxtMqttIp.Name = "TxtMqttIp";
            this.TxtMqttIp.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttIp.TabIndex = 27;
            // 
            // lblTxtMqttPort
            // 
            this.lblTxtMqttPort.Location = new System.Drawing.Point(3, 33);
            this.lblTxtMqttPort.Name = "lblTxtMqttPort";
            this.lblTxtMqttPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttPort.TabIndex = 28;
            this.lblTxtMqttPort.Text = "端口";
            // 
            // TxtMqttPort
            // 
            this.TxtMqttPort.Location = new System.Drawing.Point(130, 30);
            this.TxtMqttPort.Name = "TxtMqttPort";
            this.TxtMqttPort.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttPort.TabIndex = 29;
            // 
            // lblTxtMqttClient
            // 
            this.lblTxtMqttClient.Location = new System.Drawing.Point(3, 60);
            this.lblTxtMqttClient.Name = "lblTxtMqttClient";
            this.lblTxtMqttClient.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttClient.TabIndex = 30;
            this.lblTxtMqttClient.Text = "ClientID";
            // 
            // TxtMqttClient
            // 
            this.TxtMqttClient.Location = new System.Drawing.Point(130, 57);
            this.TxtMqttClient.Name = "TxtMqttClient";
            this.TxtMqttClient.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttClient.TabIndex = 31;
            // 
            // lblTxtMqttUName
            // 
            this.lblTxtMqttUName.Location = new System.Drawing.Point(3, 87);
            this.lblTxtMqttUName.Name = "lblTxtMqttUName";
            this.lblTxtMqttUName.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttUName.TabIndex = 32;
            this.lblTxtMqttUName.Text = "用户名";
            // 
            // TxtMqttUName
            // 
            this.TxtMqttUName.Location = new System.Drawing.Point(130, 84);
            this.TxtMqttUName.Name = "TxtMqttUName";
            this.TxtMqttUName.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttUName.TabIndex = 33;
            // 
            // lblTxtMqttUPwd
            // 
            this.lblTxtMqttUPwd.Location = new System.Drawing.Point(3, 114);
            this.lblTxtMqttUPwd.Name = "lblTxtMqttUPwd";
            this.lblTxtMqttUPwd.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttUPwd.TabIndex = 34;
            this.lblTxtMqttUPwd.Text = "密码";
            // 
            // TxtMqttUPwd
            // 
            this.TxtMqttUPwd.Location = new System.Drawing.Point(130, 111);
            this.TxtMqttUPwd.Name = "TxtMqttUPwd";
            this.TxtMqttUPwd.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttUPwd.TabIndex = 35;
            // 
            // lblTxtMqttHeart
            // 
            this.lblTxtMqttHeart.Location = new System.Drawing.Point(3, 141);
            this.lblTxtMqttHeart.Name = "lblTxtMqttHeart";
            this.lblTxtMqttHeart.Size = new System.Drawing.Size(125, 18);
            this.lblTxtMqttHeart.TabIndex = 36;
            this.lblTxtMqttHeart.Text = "协议心跳(s)";
            // 
            // TxtMqttHeart
            // 
            this.TxtMqttHeart.Location = new System.Drawing.Point(130, 138);
            this.TxtMqttHeart.Name = "TxtMqttHeart";
            this.TxtMqttHeart.Size = new System.Drawing.Size(205, 21);
            this.TxtMqttHeart.TabIndex = 37;
            // 
            // lblCboCleanssion
            // 
            this.lblCboCleanssion.Location = new System.Drawing.Point(3, 168);
            this.lblCboCleanssion.Name = "lblCboCleanssion";
            this.lblCboCleanssion.Size = new System.Drawing.Size(125, 18);
            this.lblCboCleanssion.TabIndex = 38;
            this.lblCboCleanssion.Text = "清除会话";
            // 
            // CboCleanssion
            // 
            this.CboCleanssion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCleanssion.FormattingEnabled = true;
            this.CboCleanssion.Items.AddRange(new object[] {
            "0",
            "1"});
            this.CboCleanssion.Location = new System.Drawing.Point(130, 165);
            this.CboCleanssion.Name = "CboCleanssion";
            this.CboCleanssion.Size = new System.Drawing.Size(205, 21);
            this.CboCleanssion.TabIndex = 39;
            // 
            // lblCboTopicFilter
            // 
            this.lblCboTopicFilter.Location = new System.Drawing.Point(3, 195);
            this.lblCboTopicFilter.Name = "lblCboTopicFilter";
            this.lblCboTopicFilter.Size = new System.Drawing.Size(125, 18);
            this.lblCboTopicFilter.TabIndex = 40;
            this.lblCboTopicFilter.Text = "屏蔽非订阅主题";
            // 
            // CboTopicFilter
            // 
            this.CboTopicFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboTopicFilter.FormattingEnabled = true;
            this.CboTopicFilter.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboTopicFilter.Location = new System.Drawing.Point(130, 192);
            this.CboTopicFilter.Name = "CboTopicFilter";
            this.CboTopicFilter.Size = new System.Drawing.Size(205, 21);
            this.CboTopicFilter.TabIndex = 41;
            // 
            // PnlMqtt
            // 
            this.PnlMqtt.Controls.Add(this.lblTxtMqttIp);
            this.PnlMqtt.Controls.Add(this.TxtMqttIp);
            this.PnlMqtt.Controls.Add(this.lblTxtMqttPort);
            this.PnlMqtt.Controls.Add(this.TxtMqttPort);
            this.PnlMqtt.Controls.Add(this.lblTxtMqttClient);
            this.PnlMqtt.Controls.Add(this.TxtMqttClient);
            this.PnlMqtt.Controls.Add(this.lblTxtMqttUName);
            this.PnlMqtt.Controls.Add(this.TxtMqttUName);
            this.PnlMqtt.Controls.Add(this.lblTxtMqttUPwd);
            this.PnlMqtt.Controls.Add(this.TxtMqttUPwd);
            this.PnlMqtt.Controls.Add(this.lblTxtMqttHeart);
            this.PnlMqtt.Controls.Add(this.TxtMqttHeart);
            this.PnlMqtt.Controls.Add(this.lblCboCleanssion);
            this.PnlMqtt.Controls.Add(this.CboCleanssion);
            this.PnlMqtt.Controls.Add(this.lblCboTopicFilter);
            this.PnlMqtt.Controls.Add(this.CboTopicFilter);
            this.PnlMqtt.Name = "PnlMqtt";
            this.PnlMqtt.Size = new System.Drawing.Size(345, 222);
            this.PnlMqtt.TabIndex = 42;
            // 
            // LblDeputyMqtt
            // 
            this.LblDeputyMqtt.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblDeputyMqtt.Name = "LblDeputyMqtt";
            this.LblDeputyMqtt.Size = new System.Drawing.Size(345, 20);
            this.LblDeputyMqtt.TabIndex = 43;
            this.LblDeputyMqtt.Text = "备用MQTT连接参数";
            this.LblDeputyMqtt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtDeputyMqttIp
            // 
            this.lblTxtDeputyMqttIp.Location = new System.Drawing.Point(3, 6);
            this.lblTxtDeputyMqttIp.Name = "lblTxtDeputyMqttIp";
            this.lblTxtDeputyMqttIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeputyMqttIp.TabIndex = 44;
            this.lblTxtDeputyMqttIp.Text = "服务器地址";
            // 
            // TxtDeputyMqttIp
            // 
            this.TxtDeputyMqttIp.Location = new System.Drawing.Point(130, 3);
            this.TxtDeputyMqttIp.Name = "TxtDeputyMqttIp";
            this.TxtDeputyMqttIp.Size = new System.Drawing.Size(205, 21);
            this.TxtDeputyMqttIp.TabIndex = 45;
            // 
            // lblTxtDeputyMqttPort
            // 
            this.lblTxtDeputyMqttPort.Location = new System.Drawing.Point(3, 33);
            this.lblTxtDeputyMqttPort.Name = "lblTxtDeputyMqttPort";
            this.lblTxtDeputyMqttPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeputyMqttPort.TabIndex = 46;
            this.lblTxtDeputyMqttPort.Text = "端口";
            // 
            // TxtDeputyMqttPort
            // 
            this.TxtDeputyMqttPort.Location = new System.Drawing.Point(130, 30);
            this.TxtDeputyMqttPort.Name = "TxtDeputyMqttPort";
            this.TxtDeputyMqttPort.Size = new System.Drawing.Size(205, 21);
            this.TxtDeputyMqttPort.TabIndex = 47;
            // 
            // lblTxtDeputyMqttClientId
            // 
            this.lblTxtDeputyMqttClientId.Location = new System.Drawing.Point(3, 60);
            this.lblTxtDeputyMqttClientId.Name = "lblTxtDeputyMqttClientId";
            this.lblTxtDeputyMqttClientId.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeputyMqttClientId.TabIndex = 48;
            this.lblTxtDeputyMqttClientId.Text = "ClientID";
            // 
            // TxtDeputyMqttClientId
            // 
            this.TxtDeputyMqttClientId.Location = new System.Drawing.Point(130, 57);
            this.TxtDeputyMqttClientId.Name = "TxtDeputyMqttClientId";
            this.TxtDeputyMqttClientId.Size = new System.Drawing.Size(205, 21);
            this.TxtDeputyMqttClientId.TabIndex = 49;
            // 
            // lblTxtDeputyMqttUName
            // 
            this.lblTxtDeputyMqttUName.Location = new System.Drawing.Point(3, 87);
            this.lblTxtDeputyMqttUName.Name = "lblTxtDeputyMqttUName";
            this.lblTxtDeputyMqttUName.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeputyMqttUName.TabIndex = 50;
            this.lblTxtDeputyMqttUName.Text = "用户名";
            // 
            // TxtDeputyMqttUName
            // 
            this.TxtDeputyMqttUName.Location = new System.Drawing.Point(130, 84);
            this.TxtDeputyMqttUName.Name = "TxtDeputyMqttUName";
            this.TxtDeputyMqttUName.Size = new System.Drawing.Size(205, 21);
            this.TxtDeputyMqttUName.TabIndex = 51;
            // 
            // lblTxtDeputyMqttUPwd
            // 
            this.lblTxtDeputyMqttUPwd.Location = new System.Drawing.Point(3, 114);
            this.lblTxtDeputyMqttUPwd.Name = "lblTxtDeputyMqttUPwd";
            this.lblTxtDeputyMqttUPwd.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeputyMqttUPwd.TabIndex = 52;
            this.lblTxtDeputyMqttUPwd.Text = "密码";
            // 
            // TxtDeputyMqttUPwd
            // 
            this.TxtDeputyMqttUPwd.Location = new System.Drawing.Point(130, 111);
            this.TxtDeputyMqttUPwd.Name = "TxtDeputyMqttUPwd";
            this.TxtDeputyMqttUPwd.Size = new System.Drawing.Size(205, 21);
            this.TxtDeputyMqttUPwd.TabIndex = 53;
            // 
            // PnlDeputyMqtt
            // 
            this.PnlDeputyMqtt.Controls.Add(this.lblTxtDeputyMqttIp);
            this.PnlDeputyMqtt.Controls.Add(this.TxtDeputyMqttIp);
            this.PnlDeputyMqtt.Controls.Add(this.lblTxtDeputyMqttPort);
            this.PnlDeputyMqtt.Controls.Add(this.TxtDeputyMqttPort);
            this.PnlDeputyMqtt.Controls.Add(this.lblTxtDeputyMqttClientId);
            this.PnlDeputyMqtt.Controls.Add(this.TxtDeputyMqttClientId);
            this.PnlDeputyMqtt.Controls.Add(this.lblTxtDeputyMqttUName);
            this.PnlDeputyMqtt.Controls.Add(this.TxtDeputyMqttUName);
            this.PnlDeputyMqtt.Controls.Add(this.lblTxtDeputyMqttUPwd);
            this.PnlDeputyMqtt.Controls.Add(this.TxtDeputyMqttUPwd);
            this.PnlDeputyMqtt.Name = "PnlDeputyMqtt";
            this.PnlDeputyMqtt.Size = new System.Drawing.Size(345, 141);
            this.PnlDeputyMqtt.TabIndex = 54;
            // 
            // LblSub
            // 
            this.LblSub.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblSub.Name = "LblSub";
            this.LblSub.Size = new System.Drawing.Size(345, 20);
            this.LblSub.TabIndex = 55;
            this.LblSub.Text = "订阅参数";
            this.LblSub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboSub1
            // 
            this.lblCboSub1.Location = new System.Drawing.Point(3, 6);
            this.lblCboSub1.Name = "lblCboSub1";
            this.lblCboSub1.Size = new System.Drawing.Size(125, 18);
            this.lblCboSub1.TabIndex = 56;
            this.lblCboSub1.Text = "订阅1 QoS";
            // 
            // CboSub1
            // 
            this.CboSub1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSub1.FormattingEnabled = true;
            this.CboSub1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboSub1.Location = new System.Drawing.Point(130, 3);
            this.CboSub1.Name = "CboSub1";
            this.CboSub1.Size = new System.Drawing.Size(205, 21);
            this.CboSub1.TabIndex = 57;
            // 
            // lblTxtSTopic1
            // 
            this.lblTxtSTopic1.Location = new System.Drawing.Point(3, 33);
            this.lblTxtSTopic1.Name = "lblTxtSTopic1";
            this.lblTxtSTopic1.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSTopic1.TabIndex = 58;
            this.lblTxtSTopic1.Text = "订阅主题1";
            // 
            // TxtSTopic1
            // 
            this.TxtSTopic1.Location = new System.Drawing.Point(130, 30);
            this.TxtSTopic1.Name = "TxtSTopic1";
            this.TxtSTopic1.Size = new System.Drawing.Size(205, 21);
            this.TxtSTopic1.TabIndex = 59;
            // 
            // lblCboSub2
            // 
            this.lblCboSub2.Location = new System.Drawing.Point(3, 60);
            this.lblCboSub2.Name = "lblCboSub2";
            this.lblCboSub2.Size = new System.Drawing.Size(125, 18);
            this.lblCboSub2.TabIndex = 60;
            this.lblCboSub2.Text = "订阅2 QoS";
            // 
            // CboSub2
            // 
            this.CboSub2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSub2.FormattingEnabled = true;
            this.CboSub2.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboSub2.Location = new System.Drawing.Point(130, 57);
            this.CboSub2.Name = "CboSub2";
            this.CboSub2.Size = new System.Drawing.Size(205, 21);
            this.CboSub2.TabIndex = 61;
            // 
            // lblTxtSTopic2
            // 
            this.lblTxtSTopic2.Location = new System.Drawing.Point(3, 87);
            this.lblTxtSTopic2.Name = "lblTxtSTopic2";
            this.lblTxtSTopic2.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSTopic2.TabIndex = 62;
            this.lblTxtSTopic2.Text = "订阅主题2";
            // 
            // TxtSTopic2
            // 
            this.TxtSTopic2.Location = new System.Drawing.Point(130, 84);
            this.TxtSTopic2.Name = "TxtSTopic2";
            this.TxtSTopic2.Size = new System.Drawing.Size(205, 21);
            this.TxtSTopic2.TabIndex = 63;
            // 
            // lblCboSub3
            // 
            this.lblCboSub3.Location = new System.Drawing.Point(3, 114);
            this.lblCboSub3.Name = "lblCboSub3";
            this.lblCboSub3.Size = new System.Drawing.Size(125, 18);
            this.lblCboSub3.TabIndex = 64;
            this.lblCboSub3.Text = "订阅3 QoS";
            // 
            // CboSub3
            // 
            this.CboSub3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSub3.FormattingEnabled = true;
            this.CboSub3.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboSub3.Location = new System.Drawing.Point(130, 111);
            this.CboSub3.Name = "CboSub3";
            this.CboSub3.Size = new System.Drawing.Size(205, 21);
            this.CboSub3.TabIndex = 65;
            // 
            // lblTxtSTopic3
            // 
            this.lblTxtSTopic3.Location = new System.Drawing.Point(3, 141);
            this.lblTxtSTopic3.Name = "lblTxtSTopic3";
            this.lblTxtSTopic3.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSTopic3.TabIndex = 66;
            this.lblTxtSTopic3.Text = "订阅主题3";
            // 
            // TxtSTopic3
            // 
            this.TxtSTopic3.Location = new System.Drawing.Point(130, 138);
            this.TxtSTopic3.Name = "TxtSTopic3";
            this.TxtSTopic3.Size = new System.Drawing.Size(205, 21);
            this.TxtSTopic3.TabIndex = 67;
            // 
            // lblCboSub4
            // 
            this.lblCboSub4.Location = new System.Drawing.Point(3, 168);
            this.lblCboSub4.Name = "lblCboSub4";
            this.lblCboSub4.Size = new System.Drawing.Size(125, 18);
            this.lblCboSub4.TabIndex = 68;
            this.lblCboSub4.Text = "订阅4 QoS";
            // 
            // CboSub4
            // 
            this.CboSub4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSub4.FormattingEnabled = true;
            this.CboSub4.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboSub4.Location = new System.Drawing.Point(130, 165);
            this.CboSub4.Name = "CboSub4";
            this.CboSub4.Size = new System.Drawing.Size(205, 21);
            this.CboSub4.TabIndex = 69;
            // 
            // lblTxtSTopic4
            // 
            this.lblTxtSTopic4.Location = new System.Drawing.Point(3, 195);
            this.lblTxtSTopic4.Name = "lblTxtSTopic4";
            this.lblTxtSTopic4.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSTopic4.TabIndex = 70;
            this.lblTxtSTopic4.Text = "订阅主题4";
            // 
            // TxtSTopic4
            // 
            this.TxtSTopic4.Location = new System.Drawing.Point(130, 192);
            this.TxtSTopic4.Name = "TxtSTopic4";
            this.TxtSTopic4.Size = new System.Drawing.Size(205, 21);
            this.TxtSTopic4.TabIndex = 71;
            // 
            // lblCboSub5
            // 
            this.lblCboSub5.Location = new System.Drawing.Point(3, 222);
            this.lblCboSub5.Name = "lblCboSub5";
            this.lblCboSub5.Size = new System.Drawing.Size(125, 18);
            this.lblCboSub5.TabIndex = 72;
            this.lblCboSub5.Text = "订阅5 QoS";
            // 
            // CboSub5
            // 
            this.CboSub5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboSub5.FormattingEnabled = true;
            this.CboSub5.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboSub5.Location = new System.Drawing.Point(130, 219);
            this.CboSub5.Name = "CboSub5";
            this.CboSub5.Size = new System.Drawing.Size(205, 21);
            this.CboSub5.TabIndex = 73;
            // 
            // lblTxtSTopic5
            // 
            this.lblTxtSTopic5.Location = new System.Drawing.Point(3, 249);
            this.lblTxtSTopic5.Name = "lblTxtSTopic5";
            this.lblTxtSTopic5.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSTopic5.TabIndex = 74;
            this.lblTxtSTopic5.Text = "订阅主题5";
            // 
            // TxtSTopic5
            // 
            this.TxtSTopic5.Location = new System.Drawing.Point(130, 246);
            this.TxtSTopic5.Name = "TxtSTopic5";
            this.TxtSTopic5.Size = new System.Drawing.Size(205, 21);
            this.TxtSTopic5.TabIndex = 75;
            // 
            // PnlSub
            // 
            this.PnlSub.Controls.Add(this.lblCboSub1);
            this.PnlSub.Controls.Add(this.CboSub1);
            this.PnlSub.Controls.Add(this.lblTxtSTopic1);
            this.PnlSub.Controls.Add(this.TxtSTopic1);
            this.PnlSub.Controls.Add(this.lblCboSub2);
            this.PnlSub.Controls.Add(this.CboSub2);
            this.PnlSub.Controls.Add(this.lblTxtSTopic2);
            this.PnlSub.Controls.Add(this.TxtSTopic2);
            this.PnlSub.Controls.Add(this.lblCboSub3);
            this.PnlSub.Controls.Add(this.CboSub3);
            this.PnlSub.Controls.Add(this.lblTxtSTopic3);
            this.PnlSub.Controls.Add(this.TxtSTopic3);
            this.PnlSub.Controls.Add(this.lblCboSub4);
            this.PnlSub.Controls.Add(this.CboSub4);
            this.PnlSub.Controls.Add(this.lblTxtSTopic4);
            this.PnlSub.Controls.Add(this.TxtSTopic4);
            this.PnlSub.Controls.Add(this.lblCboSub5);
            this.PnlSub.Controls.Add(this.CboSub5);
            this.PnlSub.Controls.Add(this.lblTxtSTopic5);
            this.PnlSub.Controls.Add(this.TxtSTopic5);
            this.PnlSub.Name = "PnlSub";
            this.PnlSub.Size = new System.Drawing.Size(345, 276);
            this.PnlSub.TabIndex = 76;
            // 
            // LblPub
            // 
            this.LblPub.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPub.Name = "LblPub";
            this.LblPub.Size = new System.Drawing.Size(345, 20);
            this.LblPub.TabIndex = 77;
            this.LblPub.Text = "推送参数";
            this.LblPub.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboPubRetain
            // 
            this.lblCboPubRetain.Location = new System.Drawing.Point(3, 6);
            this.lblCboPubRetain.Name = "lblCboPubRetain";
            this.lblCboPubRetain.Size = new System.Drawing.Size(125, 18);
            this.lblCboPubRetain.TabIndex = 78;
            this.lblCboPubRetain.Text = "推送Retain";
            // 
            // CboPubRetain
            // 
            this.CboPubRetain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPubRetain.FormattingEnabled = true;
            this.CboPubRetain.Items.AddRange(new object[] {
            "0",
            "1"});
            this.CboPubRetain.Location = new System.Drawing.Point(130, 3);
            this.CboPubRetain.Name = "CboPubRetain";
            this.CboPubRetain.Size = new System.Drawing.Size(205, 21);
            this.CboPubRetain.TabIndex = 79;
            // 
            // lblCboPub1
            // 
            this.lblCboPub1.Location = new System.Drawing.Point(3, 33);
            this.lblCboPub1.Name = "lblCboPub1";
            this.lblCboPub1.Size = new System.Drawing.Size(125, 18);
            this.lblCboPub1.TabIndex = 80;
            this.lblCboPub1.Text = "推送1 QoS";
            // 
            // CboPub1
            // 
            this.CboPub1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPub1.FormattingEnabled = true;
            this.CboPub1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboPub1.Location = new System.Drawing.Point(130, 30);
            this.CboPub1.Name = "CboPub1";
            this.CboPub1.Size = new System.Drawing.Size(205, 21);
            this.CboPub1.TabIndex = 81;
            // 
            // lblTxtPTopic1
            // 
            this.lblTxtPTopic1.Location = new System.Drawing.Point(3, 60);
            this.lblTxtPTopic1.Name = "lblTxtPTopic1";
            this.lblTxtPTopic1.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPTopic1.TabIndex = 82;
            this.lblTxtPTopic1.Text = "推送主题1";
            // 
            // TxtPTopic1
            // 
            this.TxtPTopic1.Location = new System.Drawing.Point(130, 57);
            this.TxtPTopic1.Name = "TxtPTopic1";
            this.TxtPTopic1.Size = new System.Drawing.Size(205, 21);
            this.TxtPTopic1.TabIndex = 83;
            // 
            // lblCboPubDivision1
            // 
            this.lblCboPubDivision1.Location = new System.Drawing.Point(3, 87);
            this.lblCboPubDivision1.Name = "lblCboPubDivision1";
            this.lblCboPubDivision1.Size = new System.Drawing.Size(125, 18);
            this.lblCboPubDivision1.TabIndex = 84;
            this.lblCboPubDivision1.Text = "推送1区分";
            // 
            // CboPubDivision1
            // 
            this.CboPubDivision1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPubDivision1.FormattingEnabled = true;
            this.CboPubDivision1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboPubDivision1.Location = new System.Drawing.Point(130, 84);
            this.CboPubDivision1.Name = "CboPubDivision1";
            this.CboPubDivision1.Size = new System.Drawing.Size(205, 21);
            this.CboPubDivision1.TabIndex = 85;
            // 
            // lblTxtPubDivisionStr1
            // 
            this.lblTxtPubDivisionStr1.Location = new System.Drawing.Point(3, 114);
            this.lblTxtPubDivisionStr1.Name = "lblTxtPubDivisionStr1";
            this.lblTxtPubDivisionStr1.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPubDivisionStr1.TabIndex = 86;
            this.lblTxtPubDivisionStr1.Text = "推送1区分字符";
            // 
            // TxtPubDivisionStr1
            // 
            this.TxtPubDivisionStr1.Location = new System.Drawing.Point(130, 111);
            this.TxtPubDivisionStr1.Name = "TxtPubDivisionStr1";
            this.TxtPubDivisionStr1.Size = new System.Drawing.Size(205, 21);
            this.TxtPubDivisionStr1.TabIndex = 87;
            // 
            // lblCboPub2
            // 
            this.lblCboPub2.Location = new System.Drawing.Point(3, 141);
            this.lblCboPub2.Name = "lblCboPub2";
            this.lblCboPub2.Size = new System.Drawing.Size(125, 18);
            this.lblCboPub2.TabIndex = 88;
            this.lblCboPub2.Text = "推送2 QoS";
            // 
            // CboPub2
            // 
            this.CboPub2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPub2.FormattingEnabled = true;
            this.CboPub2.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.CboPub2.Location = new System.Drawing.Point(130, 138);
            this.CboPub2.Name = "CboPub2";
            this.CboPub2.Size = new System.Drawing.Size(205, 21);
            this.CboPub2.TabIndex = 89;
            // 
            // lblTxtPTopic2
            // 
            this.lblTxtPTopic2.Location = new System.Drawing.Point(3, 168);
            this.lblTxtPTopic2.Name = "lblTxtPTopic2";
            this.lblTxtPTopic2.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPTopic2.TabIndex = 90;
            this.lblTxtPTopic2.Text = "推送主题2";
            // 
            // TxtPTopic2
            // 
            this.TxtPTopic2.Location = new System.Drawing.Point(130, 165);
            this.TxtPTopic2.Name = "TxtPTopic2";
            this.TxtPTopic2.Size = new System.Drawing.Size(205, 21);
            this.TxtPTopic2.TabIndex = 91;
            // 
            // lblCboPubDivision2
            // 
            this.lblCboPubDivision2.Location = new System.Drawing.Point(3, 195);
            this.lblCboPubDivision2.Name = "lblCboPubDivision2";
            this.lblCboPubDivision2.Size = new System.Drawing.Size(125, 18);
            this.lblCboPubDivision2.TabIndex = 92;
            this.lblCboPubDivision2.Text = "推送2区分";
            // 
            // CboPubDivision2
            // 
            this.CboPubDivision2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPubDivision2.FormattingEnabled = true;
            this.CboPubDivision2.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboPubDivision2.Location = new System.Drawing.Point(130, 192);
            this.CboPubDivision2.Name = "CboPubDivision2";
            this.CboPubDivision2.Size = new System.Drawing.Size(205, 21);
            this.CboPubDivision2.TabIndex = 93;
            // 
            // lblTxtPubDivisionStr2
            // 
            this.lblTxtPubDivisionStr2.Location = new System.Drawing.Point(3, 222);
            this.lblTxtPubDivisionStr2.Name = "lblTxtPubDivisionStr2";
            this.lblTxtPubDivisionStr2.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPubDivisionStr2.TabIndex = 94;
            this.lblTxtPubDivisionStr2.Text = "推送2区分字符";
            // 
            // TxtPubDivisionStr2
            // 
            this.TxtPubDivisionStr2.Location = new System.Drawing.Point(130, 219);
            this.TxtPubDivisionStr2.Name = "TxtPubDivisionStr2";
            this.TxtPubDivisionStr2.Size = new System.Drawing.Size(205, 21);
            this.TxtPubDivisionStr2.TabIndex = 95;
            // 
            // PnlPub
            // 
            this.PnlPub.Controls.Add(this.lblCboPubRetain);
            this.PnlPub.Controls.Add(this.CboPubRetain);
            this.PnlPub.Controls.Add(this.lblCboPub1);
            this.PnlPub.Controls.Add(this.CboPub1);
            this.PnlPub.Controls.Add(this.lblTxtPTopic1);
            this.PnlPub.Controls.Add(this.TxtPTopic1);
            this.PnlPub.Controls.Add(this.lblCboPubDivision1);
            this.PnlPub.Controls.Add(this.CboPubDivision1);
            this.PnlPub.Controls.Add(this.lblTxtPubDivisionStr1);
            this.PnlPub.Controls.Add(this.TxtPubDivisionStr1);
            this.PnlPub.Controls.Add(this.lblCboPub2);
            this.PnlPub.Controls.Add(this.CboPub2);
            this.PnlPub.Controls.Add(this.lblTxtPTopic2);
            this.PnlPub.Controls.Add(this.TxtPTopic2);
            this.PnlPub.Controls.Add(this.lblCboPubDivision2);
            this.PnlPub.Controls.Add(this.CboPubDivision2);
            this.PnlPub.Controls.Add(this.lblTxtPubDivisionStr2);
            this.PnlPub.Controls.Add(this.TxtPubDivisionStr2);
            this.PnlPub.Name = "PnlPub";
            this.PnlPub.Size = new System.Drawing.Size(345, 249);
            this.PnlPub.TabIndex = 96;
            // 
            // LblWill
            // 
            this.LblWill.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblWill.Name = "LblWill";
            this.LblWill.Size = new System.Drawing.Size(345, 20);
            this.LblWill.TabIndex = 97;
            this.LblWill.Text = "遗嘱参数";
            this.LblWill.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtWillTopic
            // 
            this.lblTxtWillTopic.Location = new System.Drawing.Point(3, 6);
            this.lblTxtWillTopic.Name = "lblTxtWillTopic";
            this.lblTxtWillTopic.Size = new System.Drawing.Size(125, 18);
            this.lblTxtWillTopic.TabIndex = 98;
            this.lblTxtWillTopic.Text = "遗嘱主题";
            // 
            // TxtWillTopic
            // 
            this.TxtWillTopic.Location = new System.Drawing.Point(130, 3);
            this.TxtWillTopic.Name = "TxtWillTopic";
            this.TxtWillTopic.Size = new System.Drawing.Size(205, 21);
            this.TxtWillTopic.TabIndex = 99;
            // 
            // lblTxtWillMessage
            // 
            this.lblTxtWillMessage.Location = new System.Drawing.Point(3, 33);
            this.lblTxtWillMessage.Name = "lblTxtWillMessage";
            this.lblTxtWillMessage.Size = new System.Drawing.Size(125, 18);
            this.lblTxtWillMessage.TabIndex = 100;
            this.lblTxtWillMessage.Text = "遗嘱消息";
            // 
            // TxtWillMessage
            // 
            this.TxtWillMessage.Location = new System.Drawing.Point(130, 30);
            this.TxtWillMessage.Name = "TxtWillMessage";
            this.TxtWillMessage.Size = new System.Drawing.Size(205, 21);
            this.TxtWillMessage.TabIndex = 101;
            // 
            // lblCboWillQos
            // 
            this.lblCboWillQos.Location = new System.Drawing.Point(3, 60);
            this.lblCboWillQos.Name = "lblCboWillQos";
            this.lblCboWillQos.Size = new System.Drawing.Size(125, 18);
            this.lblCboWillQos.TabIndex = 102;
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
            this.CboWillQos.Location = new System.Drawing.Point(130, 57);
            this.CboWillQos.Name = "CboWillQos";
            this.CboWillQos.Size = new System.Drawing.Size(205, 21);
            this.CboWillQos.TabIndex = 103;
            // 
            // lblCboWillRetain
            // 
            this.lblCboWillRetain.Location = new System.Drawing.Point(3, 87);
            this.lblCboWillRetain.Name = "lblCboWillRetain";
            this.lblCboWillRetain.Size = new System.Drawing.Size(125, 18);
            this.lblCboWillRetain.TabIndex = 104;
            this.lblCboWillRetain.Text = "遗嘱Retain";
            // 
            // CboWillRetain
            // 
            this.CboWillRetain.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWillRetain.FormattingEnabled = true;
            this.CboWillRetain.Items.AddRange(new object[] {
            "0",
            "1"});
            this.CboWillRetain.Location = new System.Drawing.Point(130, 84);
            this.CboWillRetain.Name = "CboWillRetain";
            this.CboWillRetain.Size = new System.Drawing.Size(205, 21);
            this.CboWillRetain.TabIndex = 105;
            // 
            // PnlWill
            // 
            this.PnlWill.Controls.Add(this.lblTxtWillTopic);
            this.PnlWill.Controls.Add(this.TxtWillTopic);
            this.PnlWill.Controls.Add(this.lblTxtWillMessage);
            this.PnlWill.Controls.Add(this.TxtWillMessage);
            this.PnlWill.Controls.Add(this.lblCboWillQos);
            this.PnlWill.Controls.Add(this.CboWillQos);
            this.PnlWill.Controls.Add(this.lblCboWillRetain);
            this.PnlWill.Controls.Add(this.CboWillRetain);
            this.PnlWill.Name = "PnlWill";
            this.PnlWill.Size = new System.Drawing.Size(345, 114);
            this.PnlWill.TabIndex = 106;
            // 
            // LblDtuCloud
            // 
            this.LblDtuCloud.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblDtuCloud.Name = "LblDtuCloud";
            this.LblDtuCloud.Size = new System.Drawing.Size(345, 20);
            this.LblDtuCloud.TabIndex = 107;
            this.LblDtuCloud.Text = "云参数";
            this.LblDtuCloud.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtDtuId
            // 
            this.lblTxtDtuId.Location = new System.Drawing.Point(3, 6);
            this.lblTxtDtuId.Name = "lblTxtDtuId";
            this.lblTxtDtuId.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDtuId.TabIndex = 108;
            this.lblTxtDtuId.Text = "设备编号";
            // 
            // TxtDtuId
            // 
            this.TxtDtuId.Location = new System.Drawing.Point(130, 3);
            this.TxtDtuId.Name = "TxtDtuId";
            this.TxtDtuId.Size = new System.Drawing.Size(205, 21);
            this.TxtDtuId.TabIndex = 109;
            // 
            // lblTxtDtuPwd
            // 
            this.lblTxtDtuPwd.Location = new System.Drawing.Point(3, 33);
            this.lblTxtDtuPwd.Name = "lblTxtDtuPwd";
            this.lblTxtDtuPwd.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDtuPwd.TabIndex = 110;
            this.lblTxtDtuPwd.Text = "设备密码";
            // 
            // TxtDtuPwd
            // 
            this.TxtDtuPwd.Location = new System.Drawing.Point(130, 30);
            this.TxtDtuPwd.Name = "TxtDtuPwd";
            this.TxtDtuPwd.Size = new System.Drawing.Size(205, 21);
            this.TxtDtuPwd.TabIndex = 111;
            // 
            // PnlDtuCloud
            // 
            this.PnlDtuCloud.Controls.Add(this.lblTxtDtuId);
            this.PnlDtuCloud.Controls.Add(this.TxtDtuId);
            this.PnlDtuCloud.Controls.Add(this.lblTxtDtuPwd);
            this.PnlDtuCloud.Controls.Add(this.TxtDtuPwd);
            this.PnlDtuCloud.Name = "PnlDtuCloud";
            this.PnlDtuCloud.Size = new System.Drawing.Size(345, 60);
            this.PnlDtuCloud.TabIndex = 112;
            // 
            // LblHttp
            // 
            this.LblHttp.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblHttp.Name = "LblHttp";
            this.LblHttp.Size = new System.Drawing.Size(345, 20);
            this.LblHttp.TabIndex = 113;
            this.LblHttp.Text = "HTTP参数";
            this.LblHttp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboIsGet
            // 
            this.lblCboIsGet.Location = new System.Drawing.Point(3, 6);
            this.lblCboIsGet.Name = "lblCboIsGet";
            this.lblCboIsGet.Size = new System.Drawing.Size(125, 18);
            this.lblCboIsGet.TabIndex = 114;
            this.lblCboIsGet.Text = "请求方式";
            // 
            // CboIsGet
            // 
            this.CboIsGet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsGet.FormattingEnabled = true;
            this.CboIsGet.Items.AddRange(new object[] {
            "POST",
            "GET"});
            this.CboIsGet.Location = new System.Drawing.Point(130, 3);
            this.CboIsGet.Name = "CboIsGet";
            this.CboIsGet.Size = new System.Drawing.Size(205, 21);
            this.CboIsGet.TabIndex = 115;
            // 
            // lblCboIsReturnHead
            // 
            this.lblCboIsReturnHead.Location = new System.Drawing.Point(3, 33);
            this.lblCboIsReturnHead.Name = "lblCboIsReturnHead";
            this.lblCboIsReturnHead.Size = new System.Drawing.Size(125, 18);
            this.lblCboIsReturnHead.TabIndex = 116;
            this.lblCboIsReturnHead.Text = "返回报文头";
            // 
            // CboIsReturnHead
            // 
            this.CboIsReturnHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsReturnHead.FormattingEnabled = true;
            this.CboIsReturnHead.Items.AddRange(new object[] {
            "否",
            "是"});
            this.CboIsReturnHead.Location = new System.Drawing.Point(130, 30);
            this.CboIsReturnHead.Name = "CboIsReturnHead";
            this.CboIsReturnHead.Size = new System.Drawing.Size(205, 21);
            this.CboIsReturnHead.TabIndex = 117;
            // 
            // lblCboIsKeepLink
            // 
            this.lblCboIsKeepLink.Location = new System.Drawing.Point(3, 60);
            this.lblCboIsKeepLink.Name = "lblCboIsKeepLink";
            this.lblCboIsKeepLink.Size = new System.Drawing.Size(125, 18);
            this.lblCboIsKeepLink.TabIndex = 118;
            this.lblCboIsKeepLink.Text = "保持连接";
            // 
            // CboIsKeepLink
            // 
            this.CboIsKeepLink.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsKeepLink.FormattingEnabled = true;
            this.CboIsKeepLink.Items.AddRange(new object[] {
            "否",
            "是"});
            this.CboIsKeepLink.Location = new System.Drawing.Point(130, 57);
            this.CboIsKeepLink.Name = "CboIsKeepLink";
            this.CboIsKeepLink.Size = new System.Drawing.Size(205, 21);
            this.CboIsKeepLink.TabIndex = 119;
            // 
            // lblTxtHttpUrl
            // 
            this.lblTxtHttpUrl.Location = new System.Drawing.Point(3, 87);
            this.lblTxtHttpUrl.Name = "lblTxtHttpUrl";
            this.lblTxtHttpUrl.Size = new System.Drawing.Size(125, 18);
            this.lblTxtHttpUrl.TabIndex = 120;
            this.lblTxtHttpUrl.Text = "URL";
            // 
            // TxtHttpUrl
            // 
            this.TxtHttpUrl.Location = new System.Drawing.Point(130, 84);
            this.TxtHttpUrl.Name = "TxtHttpUrl";
            this.TxtHttpUrl.Size = new System.Drawing.Size(205, 21);
            this.TxtHttpUrl.TabIndex = 121;
            // 
            // lblTxtHttpHead
            // 
            this.lblTxtHttpHead.Location = new System.Drawing.Point(3, 114);
            this.lblTxtHttpHead.Name = "lblTxtHttpHead";
            this.lblTxtHttpHead.Size = new System.Drawing.Size(125, 18);
            this.lblTxtHttpHead.TabIndex = 122;
            this.lblTxtHttpHead.Text = "报文头";
            // 
            // TxtHttpHead
            // 
            this.TxtHttpHead.Location = new System.Drawing.Point(130, 111);
            this.TxtHttpHead.Name = "TxtHttpHead";
            this.TxtHttpHead.Size = new System.Drawing.Size(205, 21);
            this.TxtHttpHead.TabIndex = 123;
            // 
            // PnlHttp
            // 
            this.PnlHttp.Controls.Add(this.lblCboIsGet);
            this.PnlHttp.Controls.Add(this.CboIsGet);
            this.PnlHttp.Controls.Add(this.lblCboIsReturnHead);
            this.PnlHttp.Controls.Add(this.CboIsReturnHead);
            this.PnlHttp.Controls.Add(this.lblCboIsKeepLink);
            this.PnlHttp.Controls.Add(this.CboIsKeepLink);
            this.PnlHttp.Controls.Add(this.lblTxtHttpUrl);
            this.PnlHttp.Controls.Add(this.TxtHttpUrl);
            this.PnlHttp.Controls.Add(this.lblTxtHttpHead);
            this.PnlHttp.Controls.Add(this.TxtHttpHead);
            this.PnlHttp.Name = "PnlHttp";
            this.PnlHttp.Size = new System.Drawing.Size(345, 141);
            this.PnlHttp.TabIndex = 124;
            // 
            // LblAly
            // 
            this.LblAly.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblAly.Name = "LblAly";
            this.LblAly.Size = new System.Drawing.Size(345, 20);
            this.LblAly.TabIndex = 125;
            this.LblAly.Text = "阿里云直连";
            this.LblAly.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtAlyProductKey
            // 
            this.lblTxtAlyProductKey.Location = new System.Drawing.Point(3, 6);
            this.lblTxtAlyProductKey.Name = "lblTxtAlyProductKey";
            this.lblTxtAlyProductKey.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyProductKey.TabIndex = 126;
            this.lblTxtAlyProductKey.Text = "ProductKey";
            // 
            // TxtAlyProductKey
            // 
            this.TxtAlyProductKey.Location = new System.Drawing.Point(130, 3);
            this.TxtAlyProductKey.Name = "TxtAlyProductKey";
            this.TxtAlyProductKey.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyProductKey.TabIndex = 127;
            // 
            // lblTxtAlyDeviceSecret
            // 
            this.lblTxtAlyDeviceSecret.Location = new System.Drawing.Point(3, 33);
            this.lblTxtAlyDeviceSecret.Name = "lblTxtAlyDeviceSecret";
            this.lblTxtAlyDeviceSecret.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyDeviceSecret.TabIndex = 128;
            this.lblTxtAlyDeviceSecret.Text = "DeviceSecret";
            // 
            // TxtAlyDeviceSecret
            // 
            this.TxtAlyDeviceSecret.Location = new System.Drawing.Point(130, 30);
            this.TxtAlyDeviceSecret.Name = "TxtAlyDeviceSecret";
            this.TxtAlyDeviceSecret.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyDeviceSecret.TabIndex = 129;
            // 
            // lblTxtAlyDeviceName
            // 
            this.lblTxtAlyDeviceName.Location = new System.Drawing.Point(3, 60);
            this.lblTxtAlyDeviceName.Name = "lblTxtAlyDeviceName";
            this.lblTxtAlyDeviceName.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyDeviceName.TabIndex = 130;
            this.lblTxtAlyDeviceName.Text = "DeviceName";
            // 
            // TxtAlyDeviceName
            // 
            this.TxtAlyDeviceName.Location = new System.Drawing.Point(130, 57);
            this.TxtAlyDeviceName.Name = "TxtAlyDeviceName";
            this.TxtAlyDeviceName.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyDeviceName.TabIndex = 131;
            // 
            // lblTxtAlyRegionId
            // 
            this.lblTxtAlyRegionId.Location = new System.Drawing.Point(3, 87);
            this.lblTxtAlyRegionId.Name = "lblTxtAlyRegionId";
            this.lblTxtAlyRegionId.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyRegionId.TabIndex = 132;
            this.lblTxtAlyRegionId.Text = "RegionId";
            // 
            // TxtAlyRegionId
            // 
            this.TxtAlyRegionId.Location = new System.Drawing.Point(130, 84);
            this.TxtAlyRegionId.Name = "TxtAlyRegionId";
            this.TxtAlyRegionId.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyRegionId.TabIndex = 133;
            // 
            // lblCboAlyServerMode
            // 
            this.lblCboAlyServerMode.Location = new System.Drawing.Point(3, 114);
            this.lblCboAlyServerMode.Name = "lblCboAlyServerMode";
            this.lblCboAlyServerMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboAlyServerMode.TabIndex = 134;
            this.lblCboAlyServerMode.Text = "服务器";
            // 
            // CboAlyServerMode
            // 
            this.CboAlyServerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboAlyServerMode.FormattingEnabled = true;
            this.CboAlyServerMode.Items.AddRange(new object[] {
            "默认服务器",
            "自定义服务器"});
            this.CboAlyServerMode.Location = new System.Drawing.Point(130, 111);
            this.CboAlyServerMode.Name = "CboAlyServerMode";
            this.CboAlyServerMode.Size = new System.Drawing.Size(205, 21);
            this.CboAlyServerMode.TabIndex = 135;
            // 
            // lblTxtAlyIp
            // 
            this.lblTxtAlyIp.Location = new System.Drawing.Point(3, 141);
            this.lblTxtAlyIp.Name = "lblTxtAlyIp";
            this.lblTxtAlyIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyIp.TabIndex = 136;
            this.lblTxtAlyIp.Text = "服务器地址";
            // 
            // TxtAlyIp
            // 
            this.TxtAlyIp.Location = new System.Drawing.Point(130, 138);
            this.TxtAlyIp.Name = "TxtAlyIp";
            this.TxtAlyIp.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyIp.TabIndex = 137;
            // 
            // lblTxtAlyPort
            // 
            this.lblTxtAlyPort.Location = new System.Drawing.Point(3, 168);
            this.lblTxtAlyPort.Name = "lblTxtAlyPort";
            this.lblTxtAlyPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAlyPort.TabIndex = 138;
            this.lblTxtAlyPort.Text = "端口";
            // 
            // TxtAlyPort
            // 
            this.TxtAlyPort.Location = new System.Drawing.Point(130, 165);
            this.TxtAlyPort.Name = "TxtAlyPort";
            this.TxtAlyPort.Size = new System.Drawing.Size(205, 21);
            this.TxtAlyPort.TabIndex = 139;
            // 
            // PnlAly
            // 
            this.PnlAly.Controls.Add(this.lblTxtAlyProductKey);
            this.PnlAly.Controls.Add(this.TxtAlyProductKey);
            this.PnlAly.Controls.Add(this.lblTxtAlyDeviceSecret);
            this.PnlAly.Controls.Add(this.TxtAlyDeviceSecret);
            this.PnlAly.Controls.Add(this.lblTxtAlyDeviceName);
            this.PnlAly.Controls.Add(this.TxtAlyDeviceName);
            this.PnlAly.Controls.Add(this.lblTxtAlyRegionId);
            this.PnlAly.Controls.Add(this.TxtAlyRegionId);
            this.PnlAly.Controls.Add(this.lblCboAlyServerMode);
            this.PnlAly.Controls.Add(this.CboAlyServerMode);
            this.PnlAly.Controls.Add(this.lblTxtAlyIp);
            this.PnlAly.Controls.Add(this.TxtAlyIp);
            this.PnlAly.Controls.Add(this.lblTxtAlyPort);
            this.PnlAly.Controls.Add(this.TxtAlyPort);
            this.PnlAly.Name = "PnlAly";
            this.PnlAly.Size = new System.Drawing.Size(345, 195);
            this.PnlAly.TabIndex = 140;
            // 
            // LblOneNet
            // 
            this.LblOneNet.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblOneNet.Name = "LblOneNet";
            this.LblOneNet.Size = new System.Drawing.Size(345, 20);
            this.LblOneNet.TabIndex = 141;
            this.LblOneNet.Text = "ONENET直连";
            this.LblOneNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtOneNetProductKey
            // 
            this.lblTxtOneNetProductKey.Location = new System.Drawing.Point(3, 6);
            this.lblTxtOneNetProductKey.Name = "lblTxtOneNetProductKey";
            this.lblTxtOneNetProductKey.Size = new System.Drawing.Size(125, 18);
            this.lblTxtOneNetProductKey.TabIndex = 142;
            this.lblTxtOneNetProductKey.Text = "产品ID";
            // 
            // TxtOneNetProductKey
            // 
            this.TxtOneNetProductKey.Location = new System.Drawing.Point(130, 3);
            this.TxtOneNetProductKey.Name = "TxtOneNetProductKey";
            this.TxtOneNetProductKey.Size = new System.Drawing.Size(205, 21);
            this.TxtOneNetProductKey.TabIndex = 143;
            // 
            // lblTxtOneNetClientId
            // 
            this.lblTxtOneNetClientId.Location = new System.Drawing.Point(3, 33);
            this.lblTxtOneNetClientId.Name = "lblTxtOneNetClientId";
            this.lblTxtOneNetClientId.Size = new System.Drawing.Size(125, 18);
            this.lblTxtOneNetClientId.TabIndex = 144;
            this.lblTxtOneNetClientId.Text = "设备名称";
            // 
            // TxtOneNetClientId
            // 
            this.TxtOneNetClientId.Location = new System.Drawing.Point(130, 30);
            this.TxtOneNetClientId.Name = "TxtOneNetClientId";
            this.TxtOneNetClientId.Size = new System.Drawing.Size(205, 21);
            this.TxtOneNetClientId.TabIndex = 145;
            // 
            // lblTxtOneNetUName
            // 
            this.lblTxtOneNetUName.Location = new System.Drawing.Point(3, 60);
            this.lblTxtOneNetUName.Name = "lblTxtOneNetUName";
            this.lblTxtOneNetUName.Size = new System.Drawing.Size(125, 18);
            this.lblTxtOneNetUName.TabIndex = 146;
            this.lblTxtOneNetUName.Text = "鉴权信息";
            // 
            // TxtOneNetUName
            // 
            this.TxtOneNetUName.Location = new System.Drawing.Point(130, 57);
            this.TxtOneNetUName.Name = "TxtOneNetUName";
            this.TxtOneNetUName.Size = new System.Drawing.Size(205, 21);
            this.TxtOneNetUName.TabIndex = 147;
            // 
            // lblCboOneNetServerMode
            // 
            this.lblCboOneNetServerMode.Location = new System.Drawing.Point(3, 87);
            this.lblCboOneNetServerMode.Name = "lblCboOneNetServerMode";
            this.lblCboOneNetServerMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboOneNetServerMode.TabIndex = 148;
            this.lblCboOneNetServerMode.Text = "服务器";
            // 
            // CboOneNetServerMode
            // 
            this.CboOneNetServerMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboOneNetServerMode.FormattingEnabled = true;
            this.CboOneNetServerMode.Items.AddRange(new object[] {
            "默认服务器",
            "自定义服务器"});
            this.CboOneNetServerMode.Location = new System.Drawing.Point(130, 84);
            this.CboOneNetServerMode.Name = "CboOneNetServerMode";
            this.CboOneNetServerMode.Size = new System.Drawing.Size(205, 21);
            this.CboOneNetServerMode.TabIndex = 149;
            // 
            // lblTxtOneNetIp
            // 
            this.lblTxtOneNetIp.Location = new System.Drawing.Point(3, 114);
            this.lblTxtOneNetIp.Name = "lblTxtOneNetIp";
            this.lblTxtOneNetIp.Size = new System.Drawing.Size(125, 18);
            this.lblTxtOneNetIp.TabIndex = 150;
            this.lblTxtOneNetIp.Text = "服务器地址";
            // 
            // TxtOneNetIp
            // 
            this.TxtOneNetIp.Location = new System.Drawing.Point(130, 111);
            this.TxtOneNetIp.Name = "TxtOneNetIp";
            this.TxtOneNetIp.Size = new System.Drawing.Size(205, 21);
            this.TxtOneNetIp.TabIndex = 151;
            // 
            // lblTxtOneNetPort
            // 
            this.lblTxtOneNetPort.Location = new System.Drawing.Point(3, 141);
            this.lblTxtOneNetPort.Name = "lblTxtOneNetPort";
            this.lblTxtOneNetPort.Size = new System.Drawing.Size(125, 18);
            this.lblTxtOneNetPort.TabIndex = 152;
            this.lblTxtOneNetPort.Text = "端口";
            // 
            // TxtOneNetPort
            // 
            this.TxtOneNetPort.Location = new System.Drawing.Point(130, 138);
            this.TxtOneNetPort.Name = "TxtOneNetPort";
            this.TxtOneNetPort.Size = new System.Drawing.Size(205, 21);
            this.TxtOneNetPort.TabIndex = 153;
            // 
            // PnlOneNet
            // 
            this.PnlOneNet.Controls.Add(this.lblTxtOneNetProductKey);
            this.PnlOneNet.Controls.Add(this.TxtOneNetProductKey);
            this.PnlOneNet.Controls.Add(this.lblTxtOneNetClientId);
            this.PnlOneNet.Controls.Add(this.TxtOneNetClientId);
            this.PnlOneNet.Controls.Add(this.lblTxtOneNetUName);
            this.PnlOneNet.Controls.Add(this.TxtOneNetUName);
            this.PnlOneNet.Controls.Add(this.lblCboOneNetServerMode);
            this.PnlOneNet.Controls.Add(this.CboOneNetServerMode);
            this.PnlOneNet.Controls.Add(this.lblTxtOneNetIp);
            this.PnlOneNet.Controls.Add(this.TxtOneNetIp);
            this.PnlOneNet.Controls.Add(this.lblTxtOneNetPort);
            this.PnlOneNet.Controls.Add(this.TxtOneNetPort);
            this.PnlOneNet.Name = "PnlOneNet";
            this.PnlOneNet.Size = new System.Drawing.Size(345, 168);
            this.PnlOneNet.TabIndex = 154;
            // 
            // LblWebSocket
            // 
            this.LblWebSocket.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblWebSocket.Name = "LblWebSocket";
            this.LblWebSocket.Size = new System.Drawing.Size(345, 20);
            this.LblWebSocket.TabIndex = 155;
            this.LblWebSocket.Text = "WEBSOCKET参数";
            this.LblWebSocket.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHTTPURL2
            // 
            this.lblHTTPURL2.Location = new System.Drawing.Point(3, 6);
            this.lblHTTPURL2.Name = "lblHTTPURL2";
            this.lblHTTPURL2.Size = new System.Drawing.Size(125, 18);
            this.lblHTTPURL2.TabIndex = 156;
            this.lblHTTPURL2.Text = "URL";
            // 
            // HTTPURL2
            // 
            this.HTTPURL2.Location = new System.Drawing.Point(130, 3);
            this.HTTPURL2.Name = "HTTPURL2";
            this.HTTPURL2.Size = new System.Drawing.Size(205, 21);
            this.HTTPURL2.TabIndex = 157;
            // 
            // lblCboWebFormat
            // 
            this.lblCboWebFormat.Location = new System.Drawing.Point(3, 33);
            this.lblCboWebFormat.Name = "lblCboWebFormat";
            this.lblCboWebFormat.Size = new System.Drawing.Size(125, 18);
            this.lblCboWebFormat.TabIndex = 158;
            this.lblCboWebFormat.Text = "数据格式";
            // 
            // CboWebFormat
            // 
            this.CboWebFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboWebFormat.FormattingEnabled = true;
            this.CboWebFormat.Items.AddRange(new object[] {
            "TEXT",
            "BINARY"});
            this.CboWebFormat.Location = new System.Drawing.Point(130, 30);
            this.CboWebFormat.Name = "CboWebFormat";
            this.CboWebFormat.Size = new System.Drawing.Size(205, 21);
            this.CboWebFormat.TabIndex = 159;
            // 
            // PnlWebSocket
            // 
            this.PnlWebSocket.Controls.Add(this.lblHTTPURL2);
            this.PnlWebSocket.Controls.Add(this.HTTPURL2);
            this.PnlWebSocket.Controls.Add(this.lblCboWebFormat);
            this.PnlWebSocket.Controls.Add(this.CboWebFormat);
            this.PnlWebSocket.Name = "PnlWebSocket";
            this.PnlWebSocket.Size = new System.Drawing.Size(345, 60);
            this.PnlWebSocket.TabIndex = 160;
            // 
            // LblHeart
            // 
            this.LblHeart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblHeart.Name = "LblHeart";
            this.LblHeart.Size = new System.Drawing.Size(345, 20);
            this.LblHeart.TabIndex = 161;
            this.LblHeart.Text = "心跳包";
            this.LblHeart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtHeartTime
            // 
            this.lblTxtHeartTime.Location = new System.Drawing.Point(3, 6);
            this.lblTxtHeartTime.Name = "lblTxtHeartTime";
            this.lblTxtHeartTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtHeartTime.TabIndex = 162;
            this.lblTxtHeartTime.Text = "心跳间隔(s)";
            // 
            // TxtHeartTime
            // 
            this.TxtHeartTime.Location = new System.Drawing.Point(130, 3);
            this.TxtHeartTime.Name = "TxtHeartTime";
            this.TxtHeartTime.Size = new System.Drawing.Size(205, 21);
            this.TxtHeartTime.TabIndex = 163;
            // 
            // lblCboHeartIsHex
            // 
            this.lblCboHeartIsHex.Location = new System.Drawing.Point(3, 33);
            this.lblCboHeartIsHex.Name = "lblCboHeartIsHex";
            this.lblCboHeartIsHex.Size = new System.Drawing.Size(125, 18);
            this.lblCboHeartIsHex.TabIndex = 164;
            this.lblCboHeartIsHex.Text = "心跳格式";
            // 
            // CboHeartIsHex
            // 
            this.CboHeartIsHex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboHeartIsHex.FormattingEnabled = true;
            this.CboHeartIsHex.Items.AddRange(new object[] {
            "ASCII",
            "HEX"});
            this.CboHeartIsHex.Location = new System.Drawing.Point(130, 30);
            this.CboHeartIsHex.Name = "CboHeartIsHex";
            this.CboHeartIsHex.Size = new System.Drawing.Size(205, 21);
            this.CboHeartIsHex.TabIndex = 165;
            // 
            // lblTxtHeartData
            // 
            this.lblTxtHeartData.Location = new System.Drawing.Point(3, 60);
            this.lblTxtHeartData.Name = "lblTxtHeartData";
            this.lblTxtHeartData.Size = new System.Drawing.Size(125, 18);
            this.lblTxtHeartData.TabIndex = 166;
            this.lblTxtHeartData.Text = "心跳数据";
            // 
            // TxtHeartData
            // 
            this.TxtHeartData.Location = new System.Drawing.Point(130, 57);
            this.TxtHeartData.Name = "TxtHeartData";
            this.TxtHeartData.Size = new System.Drawing.Size(205, 21);
            this.TxtHeartData.TabIndex = 167;
            // 
            // PnlHeart
            // 
            this.PnlHeart.Controls.Add(this.lblTxtHeartTime);
            this.PnlHeart.Controls.Add(this.TxtHeartTime);
            this.PnlHeart.Controls.Add(this.lblCboHeartIsHex);
            this.PnlHeart.Controls.Add(this.CboHeartIsHex);
            this.PnlHeart.Controls.Add(this.lblTxtHeartData);
            this.PnlHeart.Controls.Add(this.TxtHeartData);
            this.PnlHeart.Name = "PnlHeart";
            this.PnlHeart.Size = new System.Drawing.Size(345, 87);
            this.PnlHeart.TabIndex = 168;
            // 
            // LblRegist
            // 
            this.LblRegist.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblRegist.Name = "LblRegist";
            this.LblRegist.Size = new System.Drawing.Size(345, 20);
            this.LblRegist.TabIndex = 169;
            this.LblRegist.Text = "注册包";
            this.LblRegist.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboRegistSendMode
            // 
            this.lblCboRegistSendMode.Location = new System.Drawing.Point(3, 6);
            this.lblCboRegistSendMode.Name = "lblCboRegistSendMode";
            this.lblCboRegistSendMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboRegistSendMode.TabIndex = 170;
            this.lblCboRegistSendMode.Text = "注册包模式";
            // 
            // CboRegistSendMode
            // 
            this.CboRegistSendMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegistSendMode.FormattingEnabled = true;
            this.CboRegistSendMode.Items.AddRange(new object[] {
            "不启用注册包",
            "仅连接时上传",
            "和数据一起上传，在数据前",
            "连接上时与随数据上传"});
            this.CboRegistSendMode.Location = new System.Drawing.Point(130, 3);
            this.CboRegistSendMode.Name = "CboRegistSendMode";
            this.CboRegistSendMode.Size = new System.Drawing.Size(205, 21);
            this.CboRegistSendMode.TabIndex = 171;
            // 
            // lblCboRegistInfo
            // 
            this.lblCboRegistInfo.Location = new System.Drawing.Point(3, 33);
            this.lblCboRegistInfo.Name = "lblCboRegistInfo";
            this.lblCboRegistInfo.Size = new System.Drawing.Size(125, 18);
            this.lblCboRegistInfo.TabIndex = 172;
            this.lblCboRegistInfo.Text = "注册包内容";
            // 
            // CboRegistInfo
            // 
            this.CboRegistInfo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegistInfo.FormattingEnabled = true;
            this.CboRegistInfo.Items.AddRange(new object[] {
            "自定义注册包",
            "IMEI",
            "ICCID"});
            this.CboRegistInfo.Location = new System.Drawing.Point(130, 30);
            this.CboRegistInfo.Name = "CboRegistInfo";
            this.CboRegistInfo.Size = new System.Drawing.Size(205, 21);
            this.CboRegistInfo.TabIndex = 173;
            // 
            // lblCboRegistIsHex
            // 
            this.lblCboRegistIsHex.Location = new System.Drawing.Point(3, 60);
            this.lblCboRegistIsHex.Name = "lblCboRegistIsHex";
            this.lblCboRegistIsHex.Size = new System.Drawing.Size(125, 18);
            this.lblCboRegistIsHex.TabIndex = 174;
            this.lblCboRegistIsHex.Text = "注册包格式";
            // 
            // CboRegistIsHex
            // 
            this.CboRegistIsHex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRegistIsHex.FormattingEnabled = true;
            this.CboRegistIsHex.Items.AddRange(new object[] {
            "ASCII格式，注册包在前",
            "HEX格式，注册包在前",
            "ASCII格式，注册包在后",
            "HEX格式，注册包在后"});
            this.CboRegistIsHex.Location = new System.Drawing.Point(130, 57);
            this.CboRegistIsHex.Name = "CboRegistIsHex";
            this.CboRegistIsHex.Size = new System.Drawing.Size(205, 21);
            this.CboRegistIsHex.TabIndex = 175;
            // 
            // lblTxtRegistData
            // 
            this.lblTxtRegistData.Location = new System.Drawing.Point(3, 87);
            this.lblTxtRegistData.Name = "lblTxtRegistData";
            this.lblTxtRegistData.Size = new System.Drawing.Size(125, 18);
            this.lblTxtRegistData.TabIndex = 176;
            this.lblTxtRegistData.Text = "注册包数据";
            // 
            // TxtRegistData
            // 
            this.TxtRegistData.Location = new System.Drawing.Point(130, 84);
            this.TxtRegistData.Name = "TxtRegistData";
            this.TxtRegistData.Size = new System.Drawing.Size(205, 21);
            this.TxtRegistData.TabIndex = 177;
            // 
            // PnlRegist
            // 
            this.PnlRegist.Controls.Add(this.lblCboRegistSendMode);
            this.PnlRegist.Controls.Add(this.CboRegistSendMode);
            this.PnlRegist.Controls.Add(this.lblCboRegistInfo);
            this.PnlRegist.Controls.Add(this.CboRegistInfo);
            this.PnlRegist.Controls.Add(this.lblCboRegistIsHex);
            this.PnlRegist.Controls.Add(this.CboRegistIsHex);
            this.PnlRegist.Controls.Add(this.lblTxtRegistData);
            this.PnlRegist.Controls.Add(this.TxtRegistData);
            this.PnlRegist.Name = "PnlRegist";
            this.PnlRegist.Size = new System.Drawing.Size(345, 114);
            this.PnlRegist.TabIndex = 178;
            // 
            // LblConvert
            // 
            this.LblConvert.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblConvert.Name = "LblConvert";
            this.LblConvert.Size = new System.Drawing.Size(345, 20);
            this.LblConvert.TabIndex = 179;
            this.LblConvert.Text = "数据转换";
            this.LblConvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboServerHex
            // 
            this.lblCboServerHex.Location = new System.Drawing.Point(3, 6);
            this.lblCboServerHex.Name = "lblCboServerHex";
            this.lblCboServerHex.Size = new System.Drawing.Size(125, 18);
            this.lblCboServerHex.TabIndex = 180;
            this.lblCboServerHex.Text = "TCP HEX转换";
            // 
            // CboServerHex
            // 
            this.CboServerHex.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboServerHex.FormattingEnabled = true;
            this.CboServerHex.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboServerHex.Location = new System.Drawing.Point(130, 3);
            this.CboServerHex.Name = "CboServerHex";
            this.CboServerHex.Size = new System.Drawing.Size(205, 21);
            this.CboServerHex.TabIndex = 181;
            // 
            // PnlConvert
            // 
            this.PnlConvert.Controls.Add(this.lblCboServerHex);
            this.PnlConvert.Controls.Add(this.CboServerHex);
            this.PnlConvert.Name = "PnlConvert";
            this.PnlConvert.Size = new System.Drawing.Size(345, 33);
            this.PnlConvert.TabIndex = 182;
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.Controls.Add(this.LblWorkMode);
            this.flpMain.Controls.Add(this.PnlWorkMode);
            this.flpMain.Controls.Add(this.LblTcp);
            this.flpMain.Controls.Add(this.PnlTcp);
            this.flpMain.Controls.Add(this.LblMqtt);
            this.flpMain.Controls.Add(this.PnlMqtt);
            this.flpMain.Controls.Add(this.LblDeputyMqtt);
            this.flpMain.Controls.Add(this.PnlDeputyMqtt);
            this.flpMain.Controls.Add(this.LblSub);
            this.flpMain.Controls.Add(this.PnlSub);
            this.flpMain.Controls.Add(this.LblPub);
            this.flpMain.Controls.Add(this.PnlPub);
            this.flpMain.Controls.Add(this.LblWill);
            this.flpMain.Controls.Add(this.PnlWill);
            this.flpMain.Controls.Add(this.LblDtuCloud);
            this.flpMain.Controls.Add(this.PnlDtuCloud);
            this.flpMain.Controls.Add(this.LblHttp);
            this.flpMain.Controls.Add(this.PnlHttp);
            this.flpMain.Controls.Add(this.LblAly);
            this.flpMain.Controls.Add(this.PnlAly);
            this.flpMain.Controls.Add(this.LblOneNet);
            this.flpMain.Controls.Add(this.PnlOneNet);
            this.flpMain.Controls.Add(this.LblWebSocket);
            this.flpMain.Controls.Add(this.PnlWebSocket);
            this.flpMain.Controls.Add(this.LblHeart);
            this.flpMain.Controls.Add(this.PnlHeart);
            this.flpMain.Controls.Add(this.LblRegist);
            this.flpMain.Controls.Add(this.PnlRegist);
            this.flpMain.Controls.Add(this.LblConvert);
            this.flpMain.Controls.Add(this.PnlConvert);
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(351, 400);
            this.flpMain.TabIndex = 0;
            this.flpMain.WrapContents = false;
            // 
            // uc894C_S4Channel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flpMain);
            this.Name = "uc894C_S4Channel";
            this.Size = new System.Drawing.Size(390, 487);
            this.PnlWorkMode.ResumeLayout(false);
            this.PnlTcp.ResumeLayout(false);
            this.PnlMqtt.ResumeLayout(false);
            this.PnlDeputyMqtt.ResumeLayout(false);
            this.PnlSub.ResumeLayout(false);
            this.PnlPub.ResumeLayout(false);
            this.PnlWill.ResumeLayout(false);
            this.PnlDtuCloud.ResumeLayout(false);
            this.PnlHttp.ResumeLayout(false);
            this.PnlAly.ResumeLayout(false);
            this.PnlOneNet.ResumeLayout(false);
            this.PnlWebSocket.ResumeLayout(false);
            this.PnlHeart.ResumeLayout(false);
            this.PnlRegist.ResumeLayout(false);
            this.PnlConvert.ResumeLayout(false);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.Label LblWorkMode;
        public System.Windows.Forms.Panel PnlWorkMode;
        private System.Windows.Forms.Label lblCboWorkMode;
        private System.Windows.Forms.ComboBox CboWorkMode;
        private System.Windows.Forms.Label lblCboTcpModbus;
        private System.Windows.Forms.ComboBox CboTcpModbus;
        private System.Windows.Forms.Label lblCboSSL;
        private System.Windows.Forms.ComboBox CboSSL;
        private System.Windows.Forms.Label LblTcp;
        private System.Windows.Forms.Panel PnlTcp;
        private System.Windows.Forms.Label lblCboIsUdp;
        private System.Windows.Forms.ComboBox CboIsUdp;
        private System.Windows.Forms.Label lblTxtTcpIp;
        private System.Windows.Forms.TextBox TxtTcpIp;
        private System.Windows.Forms.Label lblTxtTcpPort;
        private System.Windows.Forms.TextBox TxtTcpPort;
        private System.Windows.Forms.Label lblCboDeputyEn;
        private System.Windows.Forms.ComboBox CboDeputyEn;
        private System.Windows.Forms.Label lblCbo2IsUdp;
        private System.Windows.Forms.ComboBox Cbo2IsUdp;
        private System.Windows.Forms.Label lblTxt2TcpIp;
        private System.Windows.Forms.TextBox Txt2TcpIp;
        private System.Windows.Forms.Label lblTxt2TcpPort;
        private System.Windows.Forms.TextBox Txt2TcpPort;
        private System.Windows.Forms.Label LblMqtt;
        private System.Windows.Forms.Panel PnlMqtt;
        private System.Windows.Forms.Label lblTxtMqttIp;
        private System.Windows.Forms.TextBox TxtMqttIp;
        private System.Windows.Forms.Label lblTxtMqttPort;
        private System.Windows.Forms.TextBox TxtMqttPort;
        private System.Windows.Forms.Label lblTxtMqttClient;
        private System.Windows.Forms.TextBox TxtMqttClient;
        private System.Windows.Forms.Label lblTxtMqttUName;
        private System.Windows.Forms.TextBox TxtMqttUName;
        private System.Windows.Forms.Label lblTxtMqttUPwd;
        private System.Windows.Forms.TextBox TxtMqttUPwd;
        private System.Windows.Forms.Label lblTxtMqttHeart;
        private System.Windows.Forms.TextBox TxtMqttHeart;
        private System.Windows.Forms.Label lblCboCleanssion;
        private System.Windows.Forms.ComboBox CboCleanssion;
        private System.Windows.Forms.Label lblCboTopicFilter;
        private System.Windows.Forms.ComboBox CboTopicFilter;
        private System.Windows.Forms.Label LblDeputyMqtt;
        private System.Windows.Forms.Panel PnlDeputyMqtt;
        private System.Windows.Forms.Label lblTxtDeputyMqttIp;
        private System.Windows.Forms.TextBox TxtDeputyMqttIp;
        private System.Windows.Forms.Label lblTxtDeputyMqttPort;
        private System.Windows.Forms.TextBox TxtDeputyMqttPort;
        private System.Windows.Forms.Label lblTxtDeputyMqttClientId;
        private System.Windows.Forms.TextBox TxtDeputyMqttClientId;
        private System.Windows.Forms.Label lblTxtDeputyMqttUName;
        private System.Windows.Forms.TextBox TxtDeputyMqttUName;
        private System.Windows.Forms.Label lblTxtDeputyMqttUPwd;
        private System.Windows.Forms.TextBox TxtDeputyMqttUPwd;
        private System.Windows.Forms.Label LblSub;
        private System.Windows.Forms.Panel PnlSub;
        private System.Windows.Forms.Label lblCboSub1;
        private System.Windows.Forms.ComboBox CboSub1;
        private System.Windows.Forms.Label lblTxtSTopic1;
        private System.Windows.Forms.TextBox TxtSTopic1;
        private System.Windows.Forms.Label lblCboSub2;
        private System.Windows.Forms.ComboBox CboSub2;
        private System.Windows.Forms.Label lblTxtSTopic2;
        private System.Windows.Forms.TextBox TxtSTopic2;
        private System.Windows.Forms.Label lblCboSub3;
        private System.Windows.Forms.ComboBox CboSub3;
        private System.Windows.Forms.Label lblTxtSTopic3;
        private System.Windows.Forms.TextBox TxtSTopic3;
        private System.Windows.Forms.Label lblCboSub4;
        private System.Windows.Forms.ComboBox CboSub4;
        private System.Windows.Forms.Label lblTxtSTopic4;
        private System.Windows.Forms.TextBox TxtSTopic4;
        private System.Windows.Forms.Label lblCboSub5;
        private System.Windows.Forms.ComboBox CboSub5;
        private System.Windows.Forms.Label lblTxtSTopic5;
        private System.Windows.Forms.TextBox TxtSTopic5;
        private System.Windows.Forms.Label LblPub;
        private System.Windows.Forms.Panel PnlPub;
        private System.Windows.Forms.Label lblCboPubRetain;
        private System.Windows.Forms.ComboBox CboPubRetain;
        private System.Windows.Forms.Label lblCboPub1;
        private System.Windows.Forms.ComboBox CboPub1;
        private System.Windows.Forms.Label lblTxtPTopic1;
        private System.Windows.Forms.TextBox TxtPTopic1;
        private System.Windows.Forms.Label lblCboPubDivision1;
        private System.Windows.Forms.ComboBox CboPubDivision1;
        private System.Windows.Forms.Label lblTxtPubDivisionStr1;
        private System.Windows.Forms.TextBox TxtPubDivisionStr1;
        private System.Windows.Forms.Label lblCboPub2;
        private System.Windows.Forms.ComboBox CboPub2;
        private System.Windows.Forms.Label lblTxtPTopic2;
        private System.Windows.Forms.TextBox TxtPTopic2;
        private System.Windows.Forms.Label lblCboPubDivision2;
        private System.Windows.Forms.ComboBox CboPubDivision2;
        private System.Windows.Forms.Label lblTxtPubDivisionStr2;
        private System.Windows.Forms.TextBox TxtPubDivisionStr2;
        private System.Windows.Forms.Label LblWill;
        private System.Windows.Forms.Panel PnlWill;
        private System.Windows.Forms.Label lblTxtWillTopic;
        private System.Windows.Forms.TextBox TxtWillTopic;
        private System.Windows.Forms.Label lblTxtWillMessage;
        private System.Windows.Forms.TextBox TxtWillMessage;
        private System.Windows.Forms.Label lblCboWillQos;
        private System.Windows.Forms.ComboBox CboWillQos;
        private System.Windows.Forms.Label lblCboWillRetain;
        private System.Windows.Forms.ComboBox CboWillRetain;
        private System.Windows.Forms.Label LblDtuCloud;
        private System.Windows.Forms.Panel PnlDtuCloud;
        private System.Windows.Forms.Label lblTxtDtuId;
        private System.Windows.Forms.TextBox TxtDtuId;
        private System.Windows.Forms.Label lblTxtDtuPwd;
        private System.Windows.Forms.TextBox TxtDtuPwd;
        private System.Windows.Forms.Label LblHttp;
        private System.Windows.Forms.Panel PnlHttp;
        private System.Windows.Forms.Label lblCboIsGet;
        private System.Windows.Forms.ComboBox CboIsGet;
        private System.Windows.Forms.Label lblCboIsReturnHead;
        private System.Windows.Forms.ComboBox CboIsReturnHead;
        private System.Windows.Forms.Label lblCboIsKeepLink;
        private System.Windows.Forms.ComboBox CboIsKeepLink;
        private System.Windows.Forms.Label lblTxtHttpUrl;
        private System.Windows.Forms.TextBox TxtHttpUrl;
        private System.Windows.Forms.Label lblTxtHttpHead;
        private System.Windows.Forms.TextBox TxtHttpHead;
        private System.Windows.Forms.Label LblAly;
        private System.Windows.Forms.Panel PnlAly;
        private System.Windows.Forms.Label lblTxtAlyProductKey;
        private System.Windows.Forms.TextBox TxtAlyProductKey;
        private System.Windows.Forms.Label lblTxtAlyDeviceSecret;
        private System.Windows.Forms.TextBox TxtAlyDeviceSecret;
        private System.Windows.Forms.Label lblTxtAlyDeviceName;
        private System.Windows.Forms.TextBox TxtAlyDeviceName;
        private System.Windows.Forms.Label lblTxtAlyRegionId;
        private System.Windows.Forms.TextBox TxtAlyRegionId;
        private System.Windows.Forms.Label lblCboAlyServerMode;
        private System.Windows.Forms.ComboBox CboAlyServerMode;
        private System.Windows.Forms.Label lblTxtAlyIp;
        private System.Windows.Forms.TextBox TxtAlyIp;
        private System.Windows.Forms.Label lblTxtAlyPort;
        private System.Windows.Forms.TextBox TxtAlyPort;
        private System.Windows.Forms.Label LblOneNet;
        private System.Windows.Forms.Panel PnlOneNet;
        private System.Windows.Forms.Label lblTxtOneNetProductKey;
        private System.Windows.Forms.TextBox TxtOneNetProductKey;
        private System.Windows.Forms.Label lblTxtOneNetClientId;
        private System.Windows.Forms.TextBox TxtOneNetClientId;
        private System.Windows.Forms.Label lblTxtOneNetUName;
        private System.Windows.Forms.TextBox TxtOneNetUName;
        private System.Windows.Forms.Label lblCboOneNetServerMode;
        private System.Windows.Forms.ComboBox CboOneNetServerMode;
        private System.Windows.Forms.Label lblTxtOneNetIp;
        private System.Windows.Forms.TextBox TxtOneNetIp;
        private System.Windows.Forms.Label lblTxtOneNetPort;
        private System.Windows.Forms.TextBox TxtOneNetPort;
        private System.Windows.Forms.Label LblWebSocket;
        private System.Windows.Forms.Panel PnlWebSocket;
        private System.Windows.Forms.Label lblHTTPURL2;
        private System.Windows.Forms.TextBox HTTPURL2;
        private System.Windows.Forms.Label lblCboWebFormat;
        private System.Windows.Forms.ComboBox CboWebFormat;
        private System.Windows.Forms.Label LblHeart;
        private System.Windows.Forms.Panel PnlHeart;
        private System.Windows.Forms.Label lblTxtHeartTime;
        private System.Windows.Forms.TextBox TxtHeartTime;
        private System.Windows.Forms.Label lblCboHeartIsHex;
        private System.Windows.Forms.ComboBox CboHeartIsHex;
        private System.Windows.Forms.Label lblTxtHeartData;
        private System.Windows.Forms.TextBox TxtHeartData;
        private System.Windows.Forms.Label LblRegist;
        private System.Windows.Forms.Panel PnlRegist;
        private System.Windows.Forms.Label lblCboRegistSendMode;
        private System.Windows.Forms.ComboBox CboRegistSendMode;
        private System.Windows.Forms.Label lblCboRegistInfo;
        private System.Windows.Forms.ComboBox CboRegistInfo;
        private System.Windows.Forms.Label lblCboRegistIsHex;
        public System.Windows.Forms.ComboBox CboRegistIsHex;
        private System.Windows.Forms.Label lblTxtRegistData;
        private System.Windows.Forms.TextBox TxtRegistData;
        private System.Windows.Forms.Label LblConvert;
        private System.Windows.Forms.Panel PnlConvert;
        private System.Windows.Forms.Label lblCboServerHex;
        private System.Windows.Forms.ComboBox CboServerHex;
    }
}
