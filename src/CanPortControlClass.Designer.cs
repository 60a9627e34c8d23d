namespace TALVEBEX
{
    partial class CanPortControlClass
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblCboCanMode = new System.Windows.Forms.Label();
            this.CboCanMode = new System.Windows.Forms.ComboBox();
            this.lblTxtCanBaud = new System.Windows.Forms.Label();
            this.TxtCanBaud = new System.Windows.Forms.TextBox();
            this.lblCboCanBack = new System.Windows.Forms.Label();
            this.CboCanBack = new System.Windows.Forms.ComboBox();
            this.lblTxtCanPacketLen = new System.Windows.Forms.Label();
            this.TxtCanPacketLen = new System.Windows.Forms.TextBox();
            this.lblTxtCanPacketTime = new System.Windows.Forms.Label();
            this.TxtCanPacketTime = new System.Windows.Forms.TextBox();
            this.lblTxtCanMask = new System.Windows.Forms.Label();
            this.TxtCanMask = new System.Windows.Forms.TextBox();
            this.PnlCan = new System.Windows.Forms.Panel();
            this.lblCboWorkMode = new System.Windows.Forms.Label();
            this.CboWorkMode = new System.Windows.Forms.ComboBox();
            this.lblTxtLocalPort = new System.Windows.Forms.Label();
            this.TxtLocalPort = new System.Windows.Forms.TextBox();
            this.lblTxtTargetPort = new System.Windows.Forms.Label();
            this.TxtTargetPort = new System.Windows.Forms.TextBox();
            this.lblTxtTargetIp = new System.Windows.Forms.Label();
            this.TxtTargetIp = new System.Windows.Forms.TextBox();
            this.lblTxtAnalyseIp = new System.Windows.Forms.Label();
            this.TxtAnalyseIp = new System.Windows.Forms.TextBox();
            this.PnlWorkMode = new System.Windows.Forms.Panel();
            this.lblCboHeartEn = new System.Windows.Forms.Label();
            this.CboHeartEn = new System.Windows.Forms.ComboBox();
            this.lblTxtHeartData = new System.Windows.Forms.Label();
            this.TxtHeartData = new System.Windows.Forms.TextBox();
            this.ChkHeartHex = new System.Windows.Forms.CheckBox();
            this.lblTxtHeartTime = new System.Windows.Forms.Label();
            this.TxtHeartTime = new System.Windows.Forms.TextBox();
            this.lblCboFrameFormat = new System.Windows.Forms.Label();
            this.CboFrameFormat = new System.Windows.Forms.ComboBox();
            this.lblCboFrameType = new System.Windows.Forms.Label();
            this.CboFrameType = new System.Windows.Forms.ComboBox();
            this.lblTxtFrameId = new System.Windows.Forms.Label();
            this.TxtFrameId = new System.Windows.Forms.TextBox();
            this.PnlHeart = new System.Windows.Forms.Panel();
            this.lblCboRegisMode = new System.Windows.Forms.Label();
            this.CboRegisMode = new System.Windows.Forms.ComboBox();
            this.lblCboRegisInfo = new System.Windows.Forms.Label();
            this.CboRegisInfo = new System.Windows.Forms.ComboBox();
            this.lblTxtRegisData = new System.Windows.Forms.Label();
            this.TxtRegisData = new System.Windows.Forms.TextBox();
            this.ChekRegisHex = new System.Windows.Forms.CheckBox();
            this.PnlRegis = new System.Windows.Forms.Panel();
            this.lblTxtDscTime = new System.Windows.Forms.Label();
            this.TxtDscTime = new System.Windows.Forms.TextBox();
            this.lblTxtAckTime = new System.Windows.Forms.Label();
            this.TxtAckTime = new System.Windows.Forms.TextBox();
            this.lblTxtPortTime = new System.Windows.Forms.Label();
            this.TxtPortTime = new System.Windows.Forms.TextBox();
            this.PnlKeepAlive = new System.Windows.Forms.Panel();
            this.flpCan = new System.Windows.Forms.FlowLayoutPanel();
            this.flpCan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCboCanMode
            // 
            this.lblCboCanMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboCanMode.Name = "lblCboCanMode";
            this.lblCboCanMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboCanMode.TabIndex = 0;
            this.lblCboCanMode.Text = "CAN模式";
            // 
            // CboCanMode
            // 
            this.CboCanMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCanMode.FormattingEnabled = true;
            this.CboCanMode.Items.AddRange(new object[] {
            "0-CAN转网络",
            "1-CAN转串口",
            "2-CAN模式2"});
            this.CboCanMode.Location = new System.Drawing.Point(105, 5);
            this.CboCanMode.Name = "CboCanMode";
            this.CboCanMode.Size = new System.Drawing.Size(200, 20);
            this.CboCanMode.TabIndex = 1;
            // 
            // lblTxtCanBaud
            // 
            this.lblTxtCanBaud.Location = new System.Drawing.Point(5, 35);
            this.lblTxtCanBaud.Name = "lblTxtCanBaud";
            this.lblTxtCanBaud.Size = new System.Drawing.Size(100, 16);
            this.lblTxtCanBaud.TabIndex = 2;
            this.lblTxtCanBaud.Text = "CAN波特率(K)";
            // 
            // TxtCanBaud
            // 
            this.TxtCanBaud.Location = new System.Drawing.Point(105, 32);
            this.TxtCanBaud.Name = "TxtCanBaud";
            this.TxtCanBaud.Size = new System.Drawing.Size(200, 21);
            this.TxtCanBaud.TabIndex = 3;
            // 
            // lblCboCanBack
            // 
            this.lblCboCanBack.Location = new System.Drawing.Point(5, 62);
            this.lblCboCanBack.Name = "lblCboCanBack";
            this.lblCboCanBack.Size = new System.Drawing.Size(100, 16);
            this.lblCboCanBack.TabIndex = 4;
            this.lblCboCanBack.Text = "回环";
            // 
            // CboCanBack
            // 
            this.CboCanBack.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCanBack.FormattingEnabled = true;
            this.CboCanBack.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboCanBack.Location = new System.Drawing.Point(105, 59);
            this.CboCanBack.Name = "CboCanBack";
            this.CboCanBack.Size = new System.Drawing.Size(200, 20);
            this.CboCanBack.TabIndex = 5;
            // 
            // lblTxtCanPacketLen
            // 
            this.lblTxtCanPacketLen.Location = new System.Drawing.Point(5, 89);
            this.lblTxtCanPacketLen.Name = "lblTxtCanPacketLen";
            this.lblTxtCanPacketLen.Size = new System.Drawing.Size(100, 16);
            this.lblTxtCanPacketLen.TabIndex = 6;
            this.lblTxtCanPacketLen.Text = "打包长度";
            // 
            // TxtCanPacketLen
            // 
            this.TxtCanPacketLen.Location = new System.Drawing.Point(105, 86);
            this.TxtCanPacketLen.Name = "TxtCanPacketLen";
            this.TxtCanPacketLen.Size = new System.Drawing.Size(200, 21);
            this.TxtCanPacketLen.TabIndex = 7;
            // 
            // lblTxtCanPacketTime
            // 
            this.lblTxtCanPacketTime.Location = new System.Drawing.Point(5, 116);
            this.lblTxtCanPacketTime.Name = "lblTxtCanPacketTime";
            this.lblTxtCanPacketTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtCanPacketTime.TabIndex = 8;
            this.lblTxtCanPacketTime.Text = "打包时间(ms)";
            // 
            // TxtCanPacketTime
            // 
            this.TxtCanPacketTime.Location = new System.Drawing.Point(105, 113);
            this.TxtCanPacketTime.Name = "TxtCanPacketTime";
            this.TxtCanPacketTime.Size = new System.Drawing.Size(200, 21);
            this.TxtCanPacketTime.TabIndex = 9;
            // 
            // lblTxtCanMask
            // 
            this.lblTxtCanMask.Location = new System.Drawing.Point(5, 143);
            this.lblTxtCanMask.Name = "lblTxtCanMask";
            this.lblTxtCanMask.Size = new System.Drawing.Size(100, 16);
            this.lblTxtCanMask.TabIndex = 10;
            this.lblTxtCanMask.Text = "掩码过滤";
            // 
            // TxtCanMask
            // 
            this.TxtCanMask.Location = new System.Drawing.Point(105, 140);
            this.TxtCanMask.Name = "TxtCanMask";
            this.TxtCanMask.Size = new System.Drawing.Size(200, 21);
            this.TxtCanMask.TabIndex = 11;
            // 
            // PnlCan
            // 
            this.PnlCan.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlCan.Controls.Add(this.lblCboCanMode);
            this.PnlCan.Controls.Add(this.CboCanMode);
            this.PnlCan.Controls.Add(this.lblTxtCanBaud);
            this.PnlCan.Controls.Add(this.TxtCanBaud);
            this.PnlCan.Controls.Add(this.lblCboCanBack);
            this.PnlCan.Controls.Add(this.CboCanBack);
            this.PnlCan.Controls.Add(this.lblTxtCanPacketLen);
            this.PnlCan.Controls.Add(this.TxtCanPacketLen);
            this.PnlCan.Controls.Add(this.lblTxtCanPacketTime);
            this.PnlCan.Controls.Add(this.TxtCanPacketTime);
            this.PnlCan.Controls.Add(this.lblTxtCanMask);
            this.PnlCan.Controls.Add(this.TxtCanMask);
            this.PnlCan.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlCan.Name = "PnlCan";
            this.PnlCan.Size = new System.Drawing.Size(347, 170);
            this.PnlCan.TabIndex = 12;
            // 
            // lblCboWorkMode
            // 
            this.lblCboWorkMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboWorkMode.Name = "lblCboWorkMode";
            this.lblCboWorkMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboWorkMode.TabIndex = 13;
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
            this.CboWorkMode.TabIndex = 14;
            // 
            // lblTxtLocalPort
            // 
            this.lblTxtLocalPort.Location = new System.Drawing.Point(5, 35);
            this.lblTxtLocalPort.Name = "lblTxtLocalPort";
            this.lblTxtLocalPort.Size = new System.Drawing.Size(100, 16);
            this.lblTxtLocalPort.TabIndex = 15;
            this.lblTxtLocalPort.Text = "本地端口";
            // 
            // TxtLocalPort
            // 
            this.TxtLocalPort.Location = new System.Drawing.Point(105, 32);
            this.TxtLocalPort.Name = "TxtLocalPort";
            this.TxtLocalPort.Size = new System.Drawing.Size(200, 21);
            this.TxtLocalPort.TabIndex = 16;
            // 
            // lblTxtTargetPort
            // 
            this.lblTxtTargetPort.Location = new System.Drawing.Point(5, 62);
            this.lblTxtTargetPort.Name = "lblTxtTargetPort";
            this.lblTxtTargetPort.Size = new System.Drawing.Size(100, 16);
            this.lblTxtTargetPort.TabIndex = 17;
            this.lblTxtTargetPort.Text = "目标端口";
            // 
            // TxtTargetPort
            // 
            this.TxtTargetPort.Location = new System.Drawing.Point(105, 59);
            this.TxtTargetPort.Name = "TxtTargetPort";
            this.TxtTargetPort.Size = new System.Drawing.Size(200, 21);
            this.TxtTargetPort.TabIndex = 18;
            // 
            // lblTxtTargetIp
            // 
            this.lblTxtTargetIp.Location = new System.Drawing.Point(5, 89);
            this.lblTxtTargetIp.Name = "lblTxtTargetIp";
            this.lblTxtTargetIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtTargetIp.TabIndex = 19;
            this.lblTxtTargetIp.Text = "目标地址";
            // 
            // TxtTargetIp
            // 
            this.TxtTargetIp.Location = new System.Drawing.Point(105, 86);
            this.TxtTargetIp.Name = "TxtTargetIp";
            this.TxtTargetIp.Size = new System.Drawing.Size(200, 21);
            this.TxtTargetIp.TabIndex = 20;
            // 
            // lblTxtAnalyseIp
            // 
            this.lblTxtAnalyseIp.Location = new System.Drawing.Point(5, 116);
            this.lblTxtAnalyseIp.Name = "lblTxtAnalyseIp";
            this.lblTxtAnalyseIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtAnalyseIp.TabIndex = 21;
            this.lblTxtAnalyseIp.Text = "透传地址";
            // 
            // TxtAnalyseIp
            // 
            this.TxtAnalyseIp.Location = new System.Drawing.Point(105, 113);
            this.TxtAnalyseIp.Name = "TxtAnalyseIp";
            this.TxtAnalyseIp.Size = new System.Drawing.Size(200, 21);
            this.TxtAnalyseIp.TabIndex = 22;
            // 
            // PnlWorkMode
            // 
            this.PnlWorkMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlWorkMode.Controls.Add(this.lblCboWorkMode);
            this.PnlWorkMode.Controls.Add(this.CboWorkMode);
            this.PnlWorkMode.Controls.Add(this.lblTxtLocalPort);
            this.PnlWorkMode.Controls.Add(this.TxtLocalPort);
            this.PnlWorkMode.Controls.Add(this.lblTxtTargetPort);
            this.PnlWorkMode.Controls.Add(this.TxtTargetPort);
            this.PnlWorkMode.Controls.Add(this.lblTxtTargetIp);
            this.PnlWorkMode.Controls.Add(this.TxtTargetIp);
            this.PnlWorkMode.Controls.Add(this.lblTxtAnalyseIp);
            this.PnlWorkMode.Controls.Add(this.TxtAnalyseIp);
            this.PnlWorkMode.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlWorkMode.Name = "PnlWorkMode";
            this.PnlWorkMode.Size = new System.Drawing.Size(347, 143);
            this.PnlWorkMode.TabIndex = 23;
            // 
            // lblCboHeartEn
            // 
            this.lblCboHeartEn.Location = new System.Drawing.Point(5, 8);
            this.lblCboHeartEn.Name = "lblCboHeartEn";
            this.lblCboHeartEn.Size = new System.Drawing.Size(100, 16);
            this.lblCboHeartEn.TabIndex = 24;
            this.lblCboHeartEn.Text = "心跳包";
            // 
            // CboHeartEn
            // 
            this.CboHeartEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboHeartEn.FormattingEnabled = true;
            this.CboHeartEn.Items.AddRange(new object[] {
            "关闭",
            "开启",
            "CAN帧"});
            this.CboHeartEn.Location = new System.Drawing.Point(105, 5);
            this.CboHeartEn.Name = "CboHeartEn";
            this.CboHeartEn.Size = new System.Drawing.Size(200, 20);
            this.CboHeartEn.TabIndex = 25;
            // 
            // lblTxtHeartData
            // 
            this.lblTxtHeartData.Location = new System.Drawing.Point(5, 35);
            this.lblTxtHeartData.Name = "lblTxtHeartData";
            this.lblTxtHeartData.Size = new System.Drawing.Size(100, 16);
            this.lblTxtHeartData.TabIndex = 26;
            this.lblTxtHeartData.Text = "心跳数据";
            // 
            // TxtHeartData
            // 
            this.TxtHeartData.Location = new System.Drawing.Point(105, 32);
            this.TxtHeartData.Name = "TxtHeartData";
            this.TxtHeartData.Size = new System.Drawing.Size(140, 21);
            this.TxtHeartData.TabIndex = 27;
            // 
            // ChkHeartHex
            // 
            this.ChkHeartHex.AutoSize = true;
            this.ChkHeartHex.Location = new System.Drawing.Point(250, 32);
            this.ChkHeartHex.Name = "ChkHeartHex";
            this.ChkHeartHex.Size = new System.Drawing.Size(55, 16);
            this.ChkHeartHex.TabIndex = 28;
            this.ChkHeartHex.Text = "HEX";
            // 
            // lblTxtHeartTime
            // 
            this.lblTxtHeartTime.Location = new System.Drawing.Point(5, 62);
            this.lblTxtHeartTime.Name = "lblTxtHeartTime";
            this.lblTxtHeartTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtHeartTime.TabIndex = 29;
            this.lblTxtHeartTime.Text = "心跳时间(秒)";
            // 
            // TxtHeartTime
            // 
            this.TxtHeartTime.Location = new System.Drawing.Point(105, 59);
            this.TxtHeartTime.Name = "TxtHeartTime";
            this.TxtHeartTime.Size = new System.Drawing.Size(200, 21);
            this.TxtHeartTime.TabIndex = 30;
            // 
            // lblCboFrameFormat
            // 
            this.lblCboFrameFormat.Location = new System.Drawing.Point(5, 89);
            this.lblCboFrameFormat.Name = "lblCboFrameFormat";
            this.lblCboFrameFormat.Size = new System.Drawing.Size(100, 16);
            this.lblCboFrameFormat.TabIndex = 31;
            this.lblCboFrameFormat.Text = "帧格式";
            // 
            // CboFrameFormat
            // 
            this.CboFrameFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFrameFormat.FormattingEnabled = true;
            this.CboFrameFormat.Items.AddRange(new object[] {
            "标准帧",
            "扩展帧"});
            this.CboFrameFormat.Location = new System.Drawing.Point(105, 86);
            this.CboFrameFormat.Name = "CboFrameFormat";
            this.CboFrameFormat.Size = new System.Drawing.Size(200, 20);
            this.CboFrameFormat.TabIndex = 32;
            // 
            // lblCboFrameType
            // 
            this.lblCboFrameType.Location = new System.Drawing.Point(5, 116);
            this.lblCboFrameType.Name = "lblCboFrameType";
            this.lblCboFrameType.Size = new System.Drawing.Size(100, 16);
            this.lblCboFrameType.TabIndex = 33;
            this.lblCboFrameType.Text = "帧类型";
            // 
            // CboFrameType
            // 
            this.CboFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFrameType.FormattingEnabled = true;
            this.CboFrameType.Items.AddRange(new object[] {
            "数据帧",
            "远程帧"});
            this.CboFrameType.Location = new System.Drawing.Point(105, 113);
            this.CboFrameType.Name = "CboFrameType";
            this.CboFrameType.Size = new System.Drawing.Size(200, 20);
            this.CboFrameType.TabIndex = 34;
            // 
            // lblTxtFrameId
            // 
            this.lblTxtFrameId.Location = new System.Drawing.Point(5, 143);
            this.lblTxtFrameId.Name = "lblTxtFrameId";
            this.lblTxtFrameId.Size = new System.Drawing.Size(100, 16);
            this.lblTxtFrameId.TabIndex = 35;
            this.lblTxtFrameId.Text = "帧ID";
            // 
            // TxtFrameId
            // 
            this.TxtFrameId.Location = new System.Drawing.Point(105, 140);
            this.TxtFrameId.Name = "TxtFrameId";
            this.TxtFrameId.Size = new System.Drawing.Size(200, 21);
            this.TxtFrameId.TabIndex = 36;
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
            this.PnlHeart.Controls.Add(this.lblCboFrameFormat);
            this.PnlHeart.Controls.Add(this.CboFrameFormat);
            this.PnlHeart.Controls.Add(this.lblCboFrameType);
            this.PnlHeart.Controls.Add(this.CboFrameType);
            this.PnlHeart.Controls.Add(this.lblTxtFrameId);
            this.PnlHeart.Controls.Add(this.TxtFrameId);
            this.PnlHeart.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlHeart.Name = "PnlHeart";
            this.PnlHeart.Size = new System.Drawing.Size(347, 170);
            this.PnlHeart.TabIndex = 37;
            // 
            // lblCboRegisMode
            // 
            this.lblCboRegisMode.Location = new System.Drawing.Point(5, 8);
            this.lblCboRegisMode.Name = "lblCboRegisMode";
            this.lblCboRegisMode.Size = new System.Drawing.Size(100, 16);
            this.lblCboRegisMode.TabIndex = 38;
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
            this.CboRegisMode.TabIndex = 39;
            // 
            // lblCboRegisInfo
            // 
            this.lblCboRegisInfo.Location = new System.Drawing.Point(5, 35);
            this.lblCboRegisInfo.Name = "lblCboRegisInfo";
            this.lblCboRegisInfo.Size = new System.Drawing.Size(100, 16);
            this.lblCboRegisInfo.TabIndex = 40;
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
            this.CboRegisInfo.TabIndex = 41;
            // 
            // lblTxtRegisData
            // 
            this.lblTxtRegisData.Location = new System.Drawing.Point(5, 62);
            this.lblTxtRegisData.Name = "lblTxtRegisData";
            this.lblTxtRegisData.Size = new System.Drawing.Size(100, 16);
            this.lblTxtRegisData.TabIndex = 42;
            this.lblTxtRegisData.Text = "注册数据";
            // 
            // TxtRegisData
            // 
            this.TxtRegisData.Location = new System.Drawing.Point(105, 59);
            this.TxtRegisData.Name = "TxtRegisData";
            this.TxtRegisData.Size = new System.Drawing.Size(140, 21);
            this.TxtRegisData.TabIndex = 43;
            // 
            // ChekRegisHex
            // 
            this.ChekRegisHex.AutoSize = true;
            this.ChekRegisHex.Location = new System.Drawing.Point(250, 59);
            this.ChekRegisHex.Name = "ChekRegisHex";
            this.ChekRegisHex.Size = new System.Drawing.Size(55, 16);
            this.ChekRegisHex.TabIndex = 44;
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
            this.PnlRegis.TabIndex = 45;
            // 
            // lblTxtDscTime
            // 
            this.lblTxtDscTime.Location = new System.Drawing.Point(5, 8);
            this.lblTxtDscTime.Name = "lblTxtDscTime";
            this.lblTxtDscTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDscTime.TabIndex = 46;
            this.lblTxtDscTime.Text = "无网络重启(秒)";
            // 
            // TxtDscTime
            // 
            this.TxtDscTime.Location = new System.Drawing.Point(105, 5);
            this.TxtDscTime.Name = "TxtDscTime";
            this.TxtDscTime.Size = new System.Drawing.Size(200, 21);
            this.TxtDscTime.TabIndex = 47;
            // 
            // lblTxtAckTime
            // 
            this.lblTxtAckTime.Location = new System.Drawing.Point(5, 35);
            this.lblTxtAckTime.Name = "lblTxtAckTime";
            this.lblTxtAckTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtAckTime.TabIndex = 48;
            this.lblTxtAckTime.Text = "无下行重启(秒)";
            // 
            // TxtAckTime
            // 
            this.TxtAckTime.Location = new System.Drawing.Point(105, 32);
            this.TxtAckTime.Name = "TxtAckTime";
            this.TxtAckTime.Size = new System.Drawing.Size(200, 21);
            this.TxtAckTime.TabIndex = 49;
            // 
            // lblTxtPortTime
            // 
            this.lblTxtPortTime.Location = new System.Drawing.Point(5, 62);
            this.lblTxtPortTime.Name = "lblTxtPortTime";
            this.lblTxtPortTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtPortTime.TabIndex = 50;
            this.lblTxtPortTime.Text = "无上行重启(秒)";
            // 
            // TxtPortTime
            // 
            this.TxtPortTime.Location = new System.Drawing.Point(105, 59);
            this.TxtPortTime.Name = "TxtPortTime";
            this.TxtPortTime.Size = new System.Drawing.Size(200, 21);
            this.TxtPortTime.TabIndex = 51;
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
            this.PnlKeepAlive.TabIndex = 52;
            // 
            // flpCan
            // 
            this.flpCan.Controls.Add(this.PnlCan);
            this.flpCan.Controls.Add(this.PnlWorkMode);
            this.flpCan.Controls.Add(this.PnlHeart);
            this.flpCan.Controls.Add(this.PnlRegis);
            this.flpCan.Controls.Add(this.PnlKeepAlive);
            this.flpCan.AutoSize = true;
            this.flpCan.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpCan.Location = new System.Drawing.Point(0, 0);
            this.flpCan.Name = "flpCan";
            this.flpCan.Size = new System.Drawing.Size(355, 700);
            this.flpCan.TabIndex = 0;
            this.flpCan.WrapContents = false;
            // 
            // CanPortControlClass
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CanPortControlClass";
            this.Size = new System.Drawing.Size(365, 577);
            this.Controls.Add(this.flpCan);
            this.flpCan.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblCboCanMode;
        private System.Windows.Forms.ComboBox CboCanMode;
        private System.Windows.Forms.Label lblTxtCanBaud;
        private System.Windows.Forms.TextBox TxtCanBaud;
        private System.Windows.Forms.Label lblCboCanBack;
        private System.Windows.Forms.ComboBox CboCanBack;
        private System.Windows.Forms.Label lblTxtCanPacketLen;
        private System.Windows.Forms.TextBox TxtCanPacketLen;
        private System.Windows.Forms.Label lblTxtCanPacketTime;
        private System.Windows.Forms.TextBox TxtCanPacketTime;
        private System.Windows.Forms.Label lblTxtCanMask;
        private System.Windows.Forms.TextBox TxtCanMask;
        private System.Windows.Forms.Panel PnlCan;
        private System.Windows.Forms.Label lblCboWorkMode;
        private System.Windows.Forms.ComboBox CboWorkMode;
        private System.Windows.Forms.Label lblTxtLocalPort;
        private System.Windows.Forms.TextBox TxtLocalPort;
        private System.Windows.Forms.Label lblTxtTargetPort;
        private System.Windows.Forms.TextBox TxtTargetPort;
        private System.Windows.Forms.Label lblTxtTargetIp;
        private System.Windows.Forms.TextBox TxtTargetIp;
        private System.Windows.Forms.Label lblTxtAnalyseIp;
        private System.Windows.Forms.TextBox TxtAnalyseIp;
        private System.Windows.Forms.Panel PnlWorkMode;
        private System.Windows.Forms.Label lblCboHeartEn;
        private System.Windows.Forms.ComboBox CboHeartEn;
        private System.Windows.Forms.Label lblTxtHeartData;
        private System.Windows.Forms.TextBox TxtHeartData;
        private System.Windows.Forms.CheckBox ChkHeartHex;
        private System.Windows.Forms.Label lblTxtHeartTime;
        private System.Windows.Forms.TextBox TxtHeartTime;
        private System.Windows.Forms.Label lblCboFrameFormat;
        private System.Windows.Forms.ComboBox CboFrameFormat;
        private System.Windows.Forms.Label lblCboFrameType;
        private System.Windows.Forms.ComboBox CboFrameType;
        private System.Windows.Forms.Label lblTxtFrameId;
        private System.Windows.Forms.TextBox TxtFrameId;
        private System.Windows.Forms.Panel PnlHeart;
        private System.Windows.Forms.Label lblCboRegisMode;
        private System.Windows.Forms.ComboBox CboRegisMode;
        private System.Windows.Forms.Label lblCboRegisInfo;
        private System.Windows.Forms.ComboBox CboRegisInfo;
        private System.Windows.Forms.Label lblTxtRegisData;
        private System.Windows.Forms.TextBox TxtRegisData;
        private System.Windows.Forms.CheckBox ChekRegisHex;
        private System.Windows.Forms.Panel PnlRegis;
        private System.Windows.Forms.Label lblTxtDscTime;
        private System.Windows.Forms.TextBox TxtDscTime;
        private System.Windows.Forms.Label lblTxtAckTime;
        private System.Windows.Forms.TextBox TxtAckTime;
        private System.Windows.Forms.Label lblTxtPortTime;
        private System.Windows.Forms.TextBox TxtPortTime;
        private System.Windows.Forms.Panel PnlKeepAlive;
        private System.Windows.Forms.FlowLayoutPanel flpCan;
    }
}
