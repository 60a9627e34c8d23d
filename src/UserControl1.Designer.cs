namespace TALVEBEX
{
    partial class UserControl1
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
            this.label101 = new System.Windows.Forms.Label();
            this.workmode1 = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.TCPHex1 = new System.Windows.Forms.ComboBox();
            this.TCPModbus1 = new System.Windows.Forms.ComboBox();
            this.WorkModePanel1 = new System.Windows.Forms.Panel();
            this.label103 = new System.Windows.Forms.Label();
            this.dtulinkmode1 = new System.Windows.Forms.ComboBox();
            this.label104 = new System.Windows.Forms.Label();
            this.targetip1 = new System.Windows.Forms.TextBox();
            this.label105 = new System.Windows.Forms.Label();
            this.targetport1 = new System.Windows.Forms.TextBox();
            this.label106 = new System.Windows.Forms.Label();
            this.ReserveMode1 = new System.Windows.Forms.ComboBox();
            this.label107 = new System.Windows.Forms.Label();
            this.ReserveLinkMode1 = new System.Windows.Forms.ComboBox();
            this.label108 = new System.Windows.Forms.Label();
            this.ReserveIP1 = new System.Windows.Forms.TextBox();
            this.label109 = new System.Windows.Forms.Label();
            this.ReservePort1 = new System.Windows.Forms.TextBox();
            this.groupBoxDTU = new System.Windows.Forms.GroupBox();
            this.label110 = new System.Windows.Forms.Label();
            this.SSLConnect1 = new System.Windows.Forms.ComboBox();
            this.groupBoxSSL = new System.Windows.Forms.GroupBox();
            this.label111 = new System.Windows.Forms.Label();
            this.Dtucloud1 = new System.Windows.Forms.ComboBox();
            this.label112 = new System.Windows.Forms.Label();
            this.DtuCloudaccount1 = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.DtuCloudPassword1 = new System.Windows.Forms.TextBox();
            this.groupBoxCloud = new System.Windows.Forms.GroupBox();
            this.label114 = new System.Windows.Forms.Label();
            this.MqttIP1 = new System.Windows.Forms.TextBox();
            this.label115 = new System.Windows.Forms.Label();
            this.MqttPort1 = new System.Windows.Forms.TextBox();
            this.label116 = new System.Windows.Forms.Label();
            this.ClientID1 = new System.Windows.Forms.TextBox();
            this.label117 = new System.Windows.Forms.Label();
            this.mqttuserid1 = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.mqttpassword1 = new System.Windows.Forms.TextBox();
            this.label119 = new System.Windows.Forms.Label();
            this.Mqttheart1 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.cleardialog1 = new System.Windows.Forms.ComboBox();
            this.label121 = new System.Windows.Forms.Label();
            this.Keepdialog1 = new System.Windows.Forms.ComboBox();
            this.label122 = new System.Windows.Forms.Label();
            this.CloseSubtopic1 = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.willtopic1 = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.willmessage1 = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.willqos1 = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.KeepwillEn1 = new System.Windows.Forms.ComboBox();
            this.label127 = new System.Windows.Forms.Label();
            this.RMqttip1 = new System.Windows.Forms.TextBox();
            this.label128 = new System.Windows.Forms.Label();
            this.RMqttPort1 = new System.Windows.Forms.TextBox();
            this.label129 = new System.Windows.Forms.Label();
            this.RMqttClientId1 = new System.Windows.Forms.TextBox();
            this.label130 = new System.Windows.Forms.Label();
            this.RMqttAccount1 = new System.Windows.Forms.TextBox();
            this.label131 = new System.Windows.Forms.Label();
            this.RMqttPassword1 = new System.Windows.Forms.TextBox();
            this.groupBoxMqtt = new System.Windows.Forms.GroupBox();
            this.label132 = new System.Windows.Forms.Label();
            this.pubSwitch1 = new System.Windows.Forms.ComboBox();
            this.label133 = new System.Windows.Forms.Label();
            this.pubtxt1 = new System.Windows.Forms.TextBox();
            this.label134 = new System.Windows.Forms.Label();
            this.secondPubSwitch1 = new System.Windows.Forms.ComboBox();
            this.label135 = new System.Windows.Forms.Label();
            this.secondePubTopic1 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.sendTopicEn1 = new System.Windows.Forms.ComboBox();
            this.label137 = new System.Windows.Forms.Label();
            this.sendTopic1Split1 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.sendTopic2En1 = new System.Windows.Forms.ComboBox();
            this.label139 = new System.Windows.Forms.Label();
            this.sendTopic2Split1 = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.SubQos1 = new System.Windows.Forms.ComboBox();
            this.label141 = new System.Windows.Forms.Label();
            this.Subtxt1 = new System.Windows.Forms.TextBox();
            this.label142 = new System.Windows.Forms.Label();
            this.SubQos2 = new System.Windows.Forms.ComboBox();
            this.label143 = new System.Windows.Forms.Label();
            this.Subtxt2 = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.SubQos3 = new System.Windows.Forms.ComboBox();
            this.label145 = new System.Windows.Forms.Label();
            this.Subtxt3 = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.SubQos4 = new System.Windows.Forms.ComboBox();
            this.label147 = new System.Windows.Forms.Label();
            this.Subtxt4 = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            this.SubQos5 = new System.Windows.Forms.ComboBox();
            this.label149 = new System.Windows.Forms.Label();
            this.Subtxt5 = new System.Windows.Forms.TextBox();
            this.groupBoxTopic = new System.Windows.Forms.GroupBox();
            this.label150 = new System.Windows.Forms.Label();
            this.ALYStateModeSelected1 = new System.Windows.Forms.ComboBox();
            this.label151 = new System.Windows.Forms.Label();
            this.ALYProductKey1 = new System.Windows.Forms.TextBox();
            this.label152 = new System.Windows.Forms.Label();
            this.ALYDeviceSecret1 = new System.Windows.Forms.TextBox();
            this.label153 = new System.Windows.Forms.Label();
            this.ALYDeviceName1 = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.RegionID1 = new System.Windows.Forms.TextBox();
            this.label155 = new System.Windows.Forms.Label();
            this.ALYServerMode1 = new System.Windows.Forms.ComboBox();
            this.label156 = new System.Windows.Forms.Label();
            this.MqttIP1_1 = new System.Windows.Forms.TextBox();
            this.label157 = new System.Windows.Forms.Label();
            this.MqttPort1_1 = new System.Windows.Forms.TextBox();
            this.label158 = new System.Windows.Forms.Label();
            this.ALYCloseSubtopic = new System.Windows.Forms.ComboBox();
            this.groupBoxALY = new System.Windows.Forms.GroupBox();
            this.label159 = new System.Windows.Forms.Label();
            this.ONENETUsername1 = new System.Windows.Forms.TextBox();
            this.label160 = new System.Windows.Forms.Label();
            this.ONENETClientId1 = new System.Windows.Forms.TextBox();
            this.label161 = new System.Windows.Forms.Label();
            this.ONENETProductKey1 = new System.Windows.Forms.TextBox();
            this.label162 = new System.Windows.Forms.Label();
            this.ONENETServerMode1 = new System.Windows.Forms.ComboBox();
            this.label163 = new System.Windows.Forms.Label();
            this.ONENETMqttIP1_1 = new System.Windows.Forms.TextBox();
            this.label164 = new System.Windows.Forms.Label();
            this.ONENETMqttPort1_1 = new System.Windows.Forms.TextBox();
            this.label165 = new System.Windows.Forms.Label();
            this.OnenetCloseSubtopic = new System.Windows.Forms.ComboBox();
            this.groupBoxONENET = new System.Windows.Forms.GroupBox();
            this.label166 = new System.Windows.Forms.Label();
            this.HTTPMode1 = new System.Windows.Forms.ComboBox();
            this.label167 = new System.Windows.Forms.Label();
            this.HTTPURL1 = new System.Windows.Forms.TextBox();
            this.label168 = new System.Windows.Forms.Label();
            this.HTTPHeadMode1 = new System.Windows.Forms.ComboBox();
            this.label169 = new System.Windows.Forms.Label();
            this.HTTPHeadInformation1 = new System.Windows.Forms.TextBox();
            this.label170 = new System.Windows.Forms.Label();
            this.HTTPReconnectMode1 = new System.Windows.Forms.ComboBox();
            this.groupBoxHTTP = new System.Windows.Forms.GroupBox();
            this.label171 = new System.Windows.Forms.Label();
            this.HTTPURL2 = new System.Windows.Forms.TextBox();
            this.label172 = new System.Windows.Forms.Label();
            this.URLFormat = new System.Windows.Forms.ComboBox();
            this.groupBoxWebSocket = new System.Windows.Forms.GroupBox();
            this.label173 = new System.Windows.Forms.Label();
            this.hearttime1 = new System.Windows.Forms.TextBox();
            this.label174 = new System.Windows.Forms.Label();
            this.heartformat1 = new System.Windows.Forms.ComboBox();
            this.label175 = new System.Windows.Forms.Label();
            this.heart1 = new System.Windows.Forms.TextBox();
            this.label176 = new System.Windows.Forms.Label();
            this.registmode1 = new System.Windows.Forms.ComboBox();
            this.label177 = new System.Windows.Forms.Label();
            this.registcontent1 = new System.Windows.Forms.ComboBox();
            this.label178 = new System.Windows.Forms.Label();
            this.registformat1 = new System.Windows.Forms.ComboBox();
            this.label179 = new System.Windows.Forms.Label();
            this.registdata1 = new System.Windows.Forms.TextBox();
            this.groupBoxRegist = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(3, 9);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(120, 16);
            this.label101.Text = "工作模式";
            // 
            // workmode1
            // 
            this.workmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.workmode1.FormattingEnabled = true;
            this.workmode1.Items.AddRange(new object[] {
            "DTU",
            "DTU(RFC2217)",
            "MQTT",
            "TCX",
            "TCX(NB)",
            "HTTP",
            "阿里云",
            "OneNET",
            "WebSocket"});
            this.workmode1.Location = new System.Drawing.Point(124, 5);
            this.workmode1.Name = "workmode1";
            this.workmode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(3, 39);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(120, 16);
            this.label102.Text = "HEX / Modbus转换";
            // 
            // TCPHex1
            // 
            this.TCPHex1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCPHex1.FormattingEnabled = true;
            this.TCPHex1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.TCPHex1.Location = new System.Drawing.Point(124, 35);
            this.TCPHex1.Name = "TCPHex1";
            this.TCPHex1.Size = new System.Drawing.Size(80, 20);
            // 
            // TCPModbus1
            // 
            this.TCPModbus1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCPModbus1.FormattingEnabled = true;
            this.TCPModbus1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.TCPModbus1.Location = new System.Drawing.Point(209, 35);
            this.TCPModbus1.Name = "TCPModbus1";
            this.TCPModbus1.Size = new System.Drawing.Size(80, 20);
            // 
            // WorkModePanel1
            // 
            this.WorkModePanel1.Controls.Add(this.label101);
            this.WorkModePanel1.Controls.Add(this.workmode1);
            this.WorkModePanel1.Controls.Add(this.label102);
            this.WorkModePanel1.Controls.Add(this.TCPHex1);
            this.WorkModePanel1.Controls.Add(this.TCPModbus1);
            this.WorkModePanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.WorkModePanel1.Name = "WorkModePanel1";
            this.WorkModePanel1.Size = new System.Drawing.Size(362, 67);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(3, 22);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(120, 16);
            this.label103.Text = "连接类型";
            // 
            // dtulinkmode1
            // 
            this.dtulinkmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtulinkmode1.FormattingEnabled = true;
            this.dtulinkmode1.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.dtulinkmode1.Location = new System.Drawing.Point(124, 18);
            this.dtulinkmode1.Name = "dtulinkmode1";
            this.dtulinkmode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(3, 49);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(120, 16);
            this.label104.Text = "目标地址";
            // 
            // targetip1
            // 
            this.targetip1.Location = new System.Drawing.Point(124, 45);
            this.targetip1.Name = "targetip1";
            this.targetip1.Size = new System.Drawing.Size(170, 21);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(3, 76);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(120, 16);
            this.label105.Text = "目标端口";
            // 
            // targetport1
            // 
            this.targetport1.Location = new System.Drawing.Point(124, 72);
            this.targetport1.Name = "targetport1";
            this.targetport1.Size = new System.Drawing.Size(170, 21);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(3, 103);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(120, 16);
            this.label106.Text = "备用服务器";
            // 
            // ReserveMode1
            // 
            this.ReserveMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReserveMode1.FormattingEnabled = true;
            this.ReserveMode1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.ReserveMode1.Location = new System.Drawing.Point(124, 99);
            this.ReserveMode1.Name = "ReserveMode1";
            this.ReserveMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(3, 130);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(120, 16);
            this.label107.Text = "备用连接类型";
            // 
            // ReserveLinkMode1
            // 
            this.ReserveLinkMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ReserveLinkMode1.FormattingEnabled = true;
            this.ReserveLinkMode1.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.ReserveLinkMode1.Location = new System.Drawing.Point(124, 126);
            this.ReserveLinkMode1.Name = "ReserveLinkMode1";
            this.ReserveLinkMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(3, 157);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(120, 16);
            this.label108.Text = "备用地址";
            // 
            // ReserveIP1
            // 
            this.ReserveIP1.Location = new System.Drawing.Point(124, 153);
            this.ReserveIP1.Name = "ReserveIP1";
            this.ReserveIP1.Size = new System.Drawing.Size(170, 21);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(3, 184);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(120, 16);
            this.label109.Text = "备用端口";
            // 
            // ReservePort1
            // 
            this.ReservePort1.Location = new System.Drawing.Point(124, 180);
            this.ReservePort1.Name = "ReservePort1";
            this.ReservePort1.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxDTU
            // 
            this.groupBoxDTU.Controls.Add(this.label103);
            this.groupBoxDTU.Controls.Add(this.dtulinkmode1);
            this.groupBoxDTU.Controls.Add(this.label104);
            this.groupBoxDTU.Controls.Add(this.targetip1);
            this.groupBoxDTU.Controls.Add(this.label105);
            this.groupBoxDTU.Controls.Add(this.targetport1);
            this.groupBoxDTU.Controls.Add(this.label106);
            this.groupBoxDTU.Controls.Add(this.ReserveMode1);
            this.groupBoxDTU.Controls.Add(this.label107);
            this.groupBoxDTU.Controls.Add(this.ReserveLinkMode1);
            this.groupBoxDTU.Controls.Add(this.label108);
            this.groupBoxDTU.Controls.Add(this.ReserveIP1);
            this.groupBoxDTU.Controls.Add(this.label109);
            this.groupBoxDTU.Controls.Add(this.ReservePort1);
            this.groupBoxDTU.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxDTU.Name = "groupBoxDTU";
            this.groupBoxDTU.Size = new System.Drawing.Size(362, 209);
            this.groupBoxDTU.TabStop = false;
            this.groupBoxDTU.Text = "TCP/UDP服务器";
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(3, 22);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(120, 16);
            this.label110.Text = "SSL连接";
            // 
            // SSLConnect1
            // 
            this.SSLConnect1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SSLConnect1.FormattingEnabled = true;
            this.SSLConnect1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.SSLConnect1.Location = new System.Drawing.Point(124, 18);
            this.SSLConnect1.Name = "SSLConnect1";
            this.SSLConnect1.Size = new System.Drawing.Size(170, 20);
            // 
            // groupBoxSSL
            // 
            this.groupBoxSSL.Controls.Add(this.label110);
            this.groupBoxSSL.Controls.Add(this.SSLConnect1);
            this.groupBoxSSL.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxSSL.Name = "groupBoxSSL";
            this.groupBoxSSL.Size = new System.Drawing.Size(362, 47);
            this.groupBoxSSL.TabStop = false;
            this.groupBoxSSL.Text = "SSL";
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(3, 22);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(120, 16);
            this.label111.Text = "云平台";
            // 
            // Dtucloud1
            // 
            this.Dtucloud1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dtucloud1.FormattingEnabled = true;
            this.Dtucloud1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.Dtucloud1.Location = new System.Drawing.Point(124, 18);
            this.Dtucloud1.Name = "Dtucloud1";
            this.Dtucloud1.Size = new System.Drawing.Size(170, 20);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(3, 49);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(120, 16);
            this.label112.Text = "设备ID";
            // 
            // DtuCloudaccount1
            // 
            this.DtuCloudaccount1.Location = new System.Drawing.Point(124, 45);
            this.DtuCloudaccount1.Name = "DtuCloudaccount1";
            this.DtuCloudaccount1.Size = new System.Drawing.Size(170, 21);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(3, 76);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(120, 16);
            this.label113.Text = "设备密码";
            // 
            // DtuCloudPassword1
            // 
            this.DtuCloudPassword1.Location = new System.Drawing.Point(124, 72);
            this.DtuCloudPassword1.Name = "DtuCloudPassword1";
            this.DtuCloudPassword1.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxCloud
            // 
            this.groupBoxCloud.Controls.Add(this.label111);
            this.groupBoxCloud.Controls.Add(this.Dtucloud1);
            this.groupBoxCloud.Controls.Add(this.label112);
            this.groupBoxCloud.Controls.Add(this.DtuCloudaccount1);
            this.groupBoxCloud.Controls.Add(this.label113);
            this.groupBoxCloud.Controls.Add(this.DtuCloudPassword1);
            this.groupBoxCloud.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxCloud.Name = "groupBoxCloud";
            this.groupBoxCloud.Size = new System.Drawing.Size(362, 101);
            this.groupBoxCloud.TabStop = false;
            this.groupBoxCloud.Text = "云参数";
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(3, 22);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(120, 16);
            this.label114.Text = "目标地址";
            // 
            // MqttIP1
            // 
            this.MqttIP1.Location = new System.Drawing.Point(124, 18);
            this.MqttIP1.Name = "MqttIP1";
            this.MqttIP1.Size = new System.Drawing.Size(170, 21);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(3, 49);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(120, 16);
            this.label115.Text = "目标端口";
            // 
            // MqttPort1
            // 
            this.MqttPort1.Location = new System.Drawing.Point(124, 45);
            this.MqttPort1.Name = "MqttPort1";
            this.MqttPort1.Size = new System.Drawing.Size(170, 21);
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(3, 76);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(120, 16);
            this.label116.Text = "ClientID";
            // 
            // ClientID1
            // 
            this.ClientID1.Location = new System.Drawing.Point(124, 72);
            this.ClientID1.Name = "ClientID1";
            this.ClientID1.Size = new System.Drawing.Size(170, 21);
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(3, 103);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(120, 16);
            this.label117.Text = "设备账户";
            // 
            // mqttuserid1
            // 
            this.mqttuserid1.Location = new System.Drawing.Point(124, 99);
            this.mqttuserid1.Name = "mqttuserid1";
            this.mqttuserid1.Size = new System.Drawing.Size(170, 21);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(3, 130);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(120, 16);
            this.label118.Text = "设备密码";
            // 
            // mqttpassword1
            // 
            this.mqttpassword1.Location = new System.Drawing.Point(124, 126);
            this.mqttpassword1.Name = "mqttpassword1";
            this.mqttpassword1.Size = new System.Drawing.Size(170, 21);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(3, 157);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(120, 16);
            this.label119.Text = "MQTT心跳(秒)";
            // 
            // Mqttheart1
            // 
            this.Mqttheart1.Location = new System.Drawing.Point(124, 153);
            this.Mqttheart1.Name = "Mqttheart1";
            this.Mqttheart1.Size = new System.Drawing.Size(170, 21);
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(3, 184);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(120, 16);
            this.label120.Text = "清除会话";
            // 
            // cleardialog1
            // 
            this.cleardialog1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cleardialog1.FormattingEnabled = true;
            this.cleardialog1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.cleardialog1.Location = new System.Drawing.Point(124, 180);
            this.cleardialog1.Name = "cleardialog1";
            this.cleardialog1.Size = new System.Drawing.Size(170, 20);
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(3, 211);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(120, 16);
            this.label121.Text = "保留推送";
            // 
            // Keepdialog1
            // 
            this.Keepdialog1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Keepdialog1.FormattingEnabled = true;
            this.Keepdialog1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.Keepdialog1.Location = new System.Drawing.Point(124, 207);
            this.Keepdialog1.Name = "Keepdialog1";
            this.Keepdialog1.Size = new System.Drawing.Size(170, 20);
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(3, 238);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(120, 16);
            this.label122.Text = "屏蔽订阅";
            // 
            // CloseSubtopic1
            // 
            this.CloseSubtopic1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CloseSubtopic1.FormattingEnabled = true;
            this.CloseSubtopic1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CloseSubtopic1.Location = new System.Drawing.Point(124, 234);
            this.CloseSubtopic1.Name = "CloseSubtopic1";
            this.CloseSubtopic1.Size = new System.Drawing.Size(170, 20);
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(3, 265);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(120, 16);
            this.label123.Text = "遗嘱主题";
            // 
            // willtopic1
            // 
            this.willtopic1.Location = new System.Drawing.Point(124, 261);
            this.willtopic1.Name = "willtopic1";
            this.willtopic1.Size = new System.Drawing.Size(170, 21);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(3, 292);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(120, 16);
            this.label124.Text = "遗嘱信息";
            // 
            // willmessage1
            // 
            this.willmessage1.Location = new System.Drawing.Point(124, 288);
            this.willmessage1.Name = "willmessage1";
            this.willmessage1.Size = new System.Drawing.Size(170, 21);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(3, 319);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(120, 16);
            this.label125.Text = "遗嘱Qos";
            // 
            // willqos1
            // 
            this.willqos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.willqos1.FormattingEnabled = true;
            this.willqos1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2"});
            this.willqos1.Location = new System.Drawing.Point(124, 315);
            this.willqos1.Name = "willqos1";
            this.willqos1.Size = new System.Drawing.Size(170, 20);
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(3, 346);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(120, 16);
            this.label126.Text = "遗嘱保留";
            // 
            // KeepwillEn1
            // 
            this.KeepwillEn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KeepwillEn1.FormattingEnabled = true;
            this.KeepwillEn1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.KeepwillEn1.Location = new System.Drawing.Point(124, 342);
            this.KeepwillEn1.Name = "KeepwillEn1";
            this.KeepwillEn1.Size = new System.Drawing.Size(170, 20);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(3, 373);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(120, 16);
            this.label127.Text = "备用MQTT地址";
            // 
            // RMqttip1
            // 
            this.RMqttip1.Location = new System.Drawing.Point(124, 369);
            this.RMqttip1.Name = "RMqttip1";
            this.RMqttip1.Size = new System.Drawing.Size(170, 21);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(3, 400);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(120, 16);
            this.label128.Text = "备用MQTT端口";
            // 
            // RMqttPort1
            // 
            this.RMqttPort1.Location = new System.Drawing.Point(124, 396);
            this.RMqttPort1.Name = "RMqttPort1";
            this.RMqttPort1.Size = new System.Drawing.Size(170, 21);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(3, 427);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(120, 16);
            this.label129.Text = "备用ClientID";
            // 
            // RMqttClientId1
            // 
            this.RMqttClientId1.Location = new System.Drawing.Point(124, 423);
            this.RMqttClientId1.Name = "RMqttClientId1";
            this.RMqttClientId1.Size = new System.Drawing.Size(170, 21);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(3, 454);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(120, 16);
            this.label130.Text = "备用设备账户";
            // 
            // RMqttAccount1
            // 
            this.RMqttAccount1.Location = new System.Drawing.Point(124, 450);
            this.RMqttAccount1.Name = "RMqttAccount1";
            this.RMqttAccount1.Size = new System.Drawing.Size(170, 21);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(3, 481);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(120, 16);
            this.label131.Text = "备用设备密码";
            // 
            // RMqttPassword1
            // 
            this.RMqttPassword1.Location = new System.Drawing.Point(124, 477);
            this.RMqttPassword1.Name = "RMqttPassword1";
            this.RMqttPassword1.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxMqtt
            // 
            this.groupBoxMqtt.Controls.Add(this.label114);
            this.groupBoxMqtt.Controls.Add(this.MqttIP1);
            this.groupBoxMqtt.Controls.Add(this.label115);
            this.groupBoxMqtt.Controls.Add(this.MqttPort1);
            this.groupBoxMqtt.Controls.Add(this.label116);
            this.groupBoxMqtt.Controls.Add(this.ClientID1);
            this.groupBoxMqtt.Controls.Add(this.label117);
            this.groupBoxMqtt.Controls.Add(this.mqttuserid1);
            this.groupBoxMqtt.Controls.Add(this.label118);
            this.groupBoxMqtt.Controls.Add(this.mqttpassword1);
            this.groupBoxMqtt.Controls.Add(this.label119);
            this.groupBoxMqtt.Controls.Add(this.Mqttheart1);
            this.groupBoxMqtt.Controls.Add(this.label120);
            this.groupBoxMqtt.Controls.Add(this.cleardialog1);
            this.groupBoxMqtt.Controls.Add(this.label121);
            this.groupBoxMqtt.Controls.Add(this.Keepdialog1);
            this.groupBoxMqtt.Controls.Add(this.label122);
            this.groupBoxMqtt.Controls.Add(this.CloseSubtopic1);
            this.groupBoxMqtt.Controls.Add(this.label123);
            this.groupBoxMqtt.Controls.Add(this.willtopic1);
            this.groupBoxMqtt.Controls.Add(this.label124);
            this.groupBoxMqtt.Controls.Add(this.willmessage1);
            this.groupBoxMqtt.Controls.Add(this.label125);
            this.groupBoxMqtt.Controls.Add(this.willqos1);
            this.groupBoxMqtt.Controls.Add(this.label126);
            this.groupBoxMqtt.Controls.Add(this.KeepwillEn1);
            this.groupBoxMqtt.Controls.Add(this.label127);
            this.groupBoxMqtt.Controls.Add(this.RMqttip1);
            this.groupBoxMqtt.Controls.Add(this.label128);
            this.groupBoxMqtt.Controls.Add(this.RMqttPort1);
            this.groupBoxMqtt.Controls.Add(this.label129);
            this.groupBoxMqtt.Controls.Add(this.RMqttClientId1);
            this.groupBoxMqtt.Controls.Add(this.label130);
            this.groupBoxMqtt.Controls.Add(this.RMqttAccount1);
            this.groupBoxMqtt.Controls.Add(this.label131);
            this.groupBoxMqtt.Controls.Add(this.RMqttPassword1);
            this.groupBoxMqtt.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxMqtt.Name = "groupBoxMqtt";
            this.groupBoxMqtt.Size = new System.Drawing.Size(362, 506);
            this.groupBoxMqtt.TabStop = false;
            this.groupBoxMqtt.Text = "MQTT";
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(3, 22);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(120, 16);
            this.label132.Text = "推送主题1";
            // 
            // pubSwitch1
            // 
            this.pubSwitch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pubSwitch1.FormattingEnabled = true;
            this.pubSwitch1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.pubSwitch1.Location = new System.Drawing.Point(124, 18);
            this.pubSwitch1.Name = "pubSwitch1";
            this.pubSwitch1.Size = new System.Drawing.Size(170, 20);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(3, 49);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(120, 16);
            this.label133.Text = "主题1";
            // 
            // pubtxt1
            // 
            this.pubtxt1.Location = new System.Drawing.Point(124, 45);
            this.pubtxt1.Name = "pubtxt1";
            this.pubtxt1.Size = new System.Drawing.Size(170, 21);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(3, 76);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(120, 16);
            this.label134.Text = "推送主题2";
            // 
            // secondPubSwitch1
            // 
            this.secondPubSwitch1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondPubSwitch1.FormattingEnabled = true;
            this.secondPubSwitch1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.secondPubSwitch1.Location = new System.Drawing.Point(124, 72);
            this.secondPubSwitch1.Name = "secondPubSwitch1";
            this.secondPubSwitch1.Size = new System.Drawing.Size(170, 20);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(3, 103);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(120, 16);
            this.label135.Text = "主题2";
            // 
            // secondePubTopic1
            // 
            this.secondePubTopic1.Location = new System.Drawing.Point(124, 99);
            this.secondePubTopic1.Name = "secondePubTopic1";
            this.secondePubTopic1.Size = new System.Drawing.Size(170, 21);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(3, 130);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(120, 16);
            this.label136.Text = "主题1分发";
            // 
            // sendTopicEn1
            // 
            this.sendTopicEn1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendTopicEn1.FormattingEnabled = true;
            this.sendTopicEn1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.sendTopicEn1.Location = new System.Drawing.Point(124, 126);
            this.sendTopicEn1.Name = "sendTopicEn1";
            this.sendTopicEn1.Size = new System.Drawing.Size(170, 20);
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(3, 157);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(120, 16);
            this.label137.Text = "主题1分发标识";
            // 
            // sendTopic1Split1
            // 
            this.sendTopic1Split1.Location = new System.Drawing.Point(124, 153);
            this.sendTopic1Split1.Name = "sendTopic1Split1";
            this.sendTopic1Split1.Size = new System.Drawing.Size(170, 21);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(3, 184);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(120, 16);
            this.label138.Text = "主题2分发";
            // 
            // sendTopic2En1
            // 
            this.sendTopic2En1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.sendTopic2En1.FormattingEnabled = true;
            this.sendTopic2En1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.sendTopic2En1.Location = new System.Drawing.Point(124, 180);
            this.sendTopic2En1.Name = "sendTopic2En1";
            this.sendTopic2En1.Size = new System.Drawing.Size(170, 20);
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(3, 211);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(120, 16);
            this.label139.Text = "主题2分发标识";
            // 
            // sendTopic2Split1
            // 
            this.sendTopic2Split1.Location = new System.Drawing.Point(124, 207);
            this.sendTopic2Split1.Name = "sendTopic2Split1";
            this.sendTopic2Split1.Size = new System.Drawing.Size(170, 21);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(3, 238);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(120, 16);
            this.label140.Text = "订阅主题1";
            // 
            // SubQos1
            // 
            this.SubQos1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubQos1.FormattingEnabled = true;
            this.SubQos1.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.SubQos1.Location = new System.Drawing.Point(124, 234);
            this.SubQos1.Name = "SubQos1";
            this.SubQos1.Size = new System.Drawing.Size(170, 20);
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(3, 265);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(120, 16);
            this.label141.Text = "订阅1";
            // 
            // Subtxt1
            // 
            this.Subtxt1.Location = new System.Drawing.Point(124, 261);
            this.Subtxt1.Name = "Subtxt1";
            this.Subtxt1.Size = new System.Drawing.Size(170, 21);
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(3, 292);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(120, 16);
            this.label142.Text = "订阅主题2";
            // 
            // SubQos2
            // 
            this.SubQos2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubQos2.FormattingEnabled = true;
            this.SubQos2.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.SubQos2.Location = new System.Drawing.Point(124, 288);
            this.SubQos2.Name = "SubQos2";
            this.SubQos2.Size = new System.Drawing.Size(170, 20);
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(3, 319);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(120, 16);
            this.label143.Text = "订阅2";
            // 
            // Subtxt2
            // 
            this.Subtxt2.Location = new System.Drawing.Point(124, 315);
            this.Subtxt2.Name = "Subtxt2";
            this.Subtxt2.Size = new System.Drawing.Size(170, 21);
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(3, 346);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(120, 16);
            this.label144.Text = "订阅主题3";
            // 
            // SubQos3
            // 
            this.SubQos3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubQos3.FormattingEnabled = true;
            this.SubQos3.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.SubQos3.Location = new System.Drawing.Point(124, 342);
            this.SubQos3.Name = "SubQos3";
            this.SubQos3.Size = new System.Drawing.Size(170, 20);
            // 
            // label145
            // 
            this.label145.Location = new System.Drawing.Point(3, 373);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(120, 16);
            this.label145.Text = "订阅3";
            // 
            // Subtxt3
            // 
            this.Subtxt3.Location = new System.Drawing.Point(124, 369);
            this.Subtxt3.Name = "Subtxt3";
            this.Subtxt3.Size = new System.Drawing.Size(170, 21);
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(3, 400);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(120, 16);
            this.label146.Text = "订阅主题4";
            // 
            // SubQos4
            // 
            this.SubQos4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubQos4.FormattingEnabled = true;
            this.SubQos4.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.SubQos4.Location = new System.Drawing.Point(124, 396);
            this.SubQos4.Name = "SubQos4";
            this.SubQos4.Size = new System.Drawing.Size(170, 20);
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(3, 427);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(120, 16);
            this.label147.Text = "订阅4";
            // 
            // Subtxt4
            // 
            this.Subtxt4.Location = new System.Drawing.Point(124, 423);
            this.Subtxt4.Name = "Subtxt4";
            this.Subtxt4.Size = new System.Drawing.Size(170, 21);
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(3, 454);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(120, 16);
            this.label148.Text = "订阅主题5";
            // 
            // SubQos5
            // 
            this.SubQos5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SubQos5.FormattingEnabled = true;
            this.SubQos5.Items.AddRange(new object[] {
            "QoS0",
            "QoS1",
            "QoS2",
            "关闭"});
            this.SubQos5.Location = new System.Drawing.Point(124, 450);
            this.SubQos5.Name = "SubQos5";
            this.SubQos5.Size = new System.Drawing.Size(170, 20);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(3, 481);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(120, 16);
            this.label149.Text = "订阅5";
            // 
            // Subtxt5
            // 
            this.Subtxt5.Location = new System.Drawing.Point(124, 477);
            this.Subtxt5.Name = "Subtxt5";
            this.Subtxt5.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxTopic
            // 
            this.groupBoxTopic.Controls.Add(this.label132);
            this.groupBoxTopic.Controls.Add(this.pubSwitch1);
            this.groupBoxTopic.Controls.Add(this.label133);
            this.groupBoxTopic.Controls.Add(this.pubtxt1);
            this.groupBoxTopic.Controls.Add(this.label134);
            this.groupBoxTopic.Controls.Add(this.secondPubSwitch1);
            this.groupBoxTopic.Controls.Add(this.label135);
            this.groupBoxTopic.Controls.Add(this.secondePubTopic1);
            this.groupBoxTopic.Controls.Add(this.label136);
            this.groupBoxTopic.Controls.Add(this.sendTopicEn1);
            this.groupBoxTopic.Controls.Add(this.label137);
            this.groupBoxTopic.Controls.Add(this.sendTopic1Split1);
            this.groupBoxTopic.Controls.Add(this.label138);
            this.groupBoxTopic.Controls.Add(this.sendTopic2En1);
            this.groupBoxTopic.Controls.Add(this.label139);
            this.groupBoxTopic.Controls.Add(this.sendTopic2Split1);
            this.groupBoxTopic.Controls.Add(this.label140);
            this.groupBoxTopic.Controls.Add(this.SubQos1);
            this.groupBoxTopic.Controls.Add(this.label141);
            this.groupBoxTopic.Controls.Add(this.Subtxt1);
            this.groupBoxTopic.Controls.Add(this.label142);
            this.groupBoxTopic.Controls.Add(this.SubQos2);
            this.groupBoxTopic.Controls.Add(this.label143);
            this.groupBoxTopic.Controls.Add(this.Subtxt2);
            this.groupBoxTopic.Controls.Add(this.label144);
            this.groupBoxTopic.Controls.Add(this.SubQos3);
            this.groupBoxTopic.Controls.Add(this.label145);
            this.groupBoxTopic.Controls.Add(this.Subtxt3);
            this.groupBoxTopic.Controls.Add(this.label146);
            this.groupBoxTopic.Controls.Add(this.SubQos4);
            this.groupBoxTopic.Controls.Add(this.label147);
            this.groupBoxTopic.Controls.Add(this.Subtxt4);
            this.groupBoxTopic.Controls.Add(this.label148);
            this.groupBoxTopic.Controls.Add(this.SubQos5);
            this.groupBoxTopic.Controls.Add(this.label149);
            this.groupBoxTopic.Controls.Add(this.Subtxt5);
            this.groupBoxTopic.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxTopic.Name = "groupBoxTopic";
            this.groupBoxTopic.Size = new System.Drawing.Size(362, 506);
            this.groupBoxTopic.TabStop = false;
            this.groupBoxTopic.Text = "推送/订阅主题";
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(3, 22);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(120, 16);
            this.label150.Text = "设备加密方式";
            // 
            // ALYStateModeSelected1
            // 
            this.ALYStateModeSelected1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ALYStateModeSelected1.FormattingEnabled = true;
            this.ALYStateModeSelected1.Items.AddRange(new object[] {
            "一机一密",
            "一型一密"});
            this.ALYStateModeSelected1.Location = new System.Drawing.Point(124, 18);
            this.ALYStateModeSelected1.Name = "ALYStateModeSelected1";
            this.ALYStateModeSelected1.Size = new System.Drawing.Size(170, 20);
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(3, 49);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(120, 16);
            this.label151.Text = "ProductKey";
            // 
            // ALYProductKey1
            // 
            this.ALYProductKey1.Location = new System.Drawing.Point(124, 45);
            this.ALYProductKey1.Name = "ALYProductKey1";
            this.ALYProductKey1.Size = new System.Drawing.Size(170, 21);
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(3, 76);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(120, 16);
            this.label152.Text = "DeviceSecret";
            // 
            // ALYDeviceSecret1
            // 
            this.ALYDeviceSecret1.Location = new System.Drawing.Point(124, 72);
            this.ALYDeviceSecret1.Name = "ALYDeviceSecret1";
            this.ALYDeviceSecret1.Size = new System.Drawing.Size(170, 21);
            // 
            // label153
            // 
            this.label153.Location = new System.Drawing.Point(3, 103);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(120, 16);
            this.label153.Text = "DeviceName";
            // 
            // ALYDeviceName1
            // 
            this.ALYDeviceName1.Location = new System.Drawing.Point(124, 99);
            this.ALYDeviceName1.Name = "ALYDeviceName1";
            this.ALYDeviceName1.Size = new System.Drawing.Size(170, 21);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(3, 130);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(120, 16);
            this.label154.Text = "RegionID";
            // 
            // RegionID1
            // 
            this.RegionID1.Location = new System.Drawing.Point(124, 126);
            this.RegionID1.Name = "RegionID1";
            this.RegionID1.Size = new System.Drawing.Size(170, 21);
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(3, 157);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(120, 16);
            this.label155.Text = "服务器类型";
            // 
            // ALYServerMode1
            // 
            this.ALYServerMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ALYServerMode1.FormattingEnabled = true;
            this.ALYServerMode1.Items.AddRange(new object[] {
            "默认服务器",
            "自定义服务器"});
            this.ALYServerMode1.Location = new System.Drawing.Point(124, 153);
            this.ALYServerMode1.Name = "ALYServerMode1";
            this.ALYServerMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(3, 184);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(120, 16);
            this.label156.Text = "IP地址";
            // 
            // MqttIP1_1
            // 
            this.MqttIP1_1.Location = new System.Drawing.Point(124, 180);
            this.MqttIP1_1.Name = "MqttIP1_1";
            this.MqttIP1_1.Size = new System.Drawing.Size(170, 21);
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(3, 211);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(120, 16);
            this.label157.Text = "端口";
            // 
            // MqttPort1_1
            // 
            this.MqttPort1_1.Location = new System.Drawing.Point(124, 207);
            this.MqttPort1_1.Name = "MqttPort1_1";
            this.MqttPort1_1.Size = new System.Drawing.Size(170, 21);
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(3, 238);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(120, 16);
            this.label158.Text = "屏蔽订阅";
            // 
            // ALYCloseSubtopic
            // 
            this.ALYCloseSubtopic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ALYCloseSubtopic.FormattingEnabled = true;
            this.ALYCloseSubtopic.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.ALYCloseSubtopic.Location = new System.Drawing.Point(124, 234);
            this.ALYCloseSubtopic.Name = "ALYCloseSubtopic";
            this.ALYCloseSubtopic.Size = new System.Drawing.Size(170, 20);
            // 
            // groupBoxALY
            // 
            this.groupBoxALY.Controls.Add(this.label150);
            this.groupBoxALY.Controls.Add(this.ALYStateModeSelected1);
            this.groupBoxALY.Controls.Add(this.label151);
            this.groupBoxALY.Controls.Add(this.ALYProductKey1);
            this.groupBoxALY.Controls.Add(this.label152);
            this.groupBoxALY.Controls.Add(this.ALYDeviceSecret1);
            this.groupBoxALY.Controls.Add(this.label153);
            this.groupBoxALY.Controls.Add(this.ALYDeviceName1);
            this.groupBoxALY.Controls.Add(this.label154);
            this.groupBoxALY.Controls.Add(this.RegionID1);
            this.groupBoxALY.Controls.Add(this.label155);
            this.groupBoxALY.Controls.Add(this.ALYServerMode1);
            this.groupBoxALY.Controls.Add(this.label156);
            this.groupBoxALY.Controls.Add(this.MqttIP1_1);
            this.groupBoxALY.Controls.Add(this.label157);
            this.groupBoxALY.Controls.Add(this.MqttPort1_1);
            this.groupBoxALY.Controls.Add(this.label158);
            this.groupBoxALY.Controls.Add(this.ALYCloseSubtopic);
            this.groupBoxALY.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxALY.Name = "groupBoxALY";
            this.groupBoxALY.Size = new System.Drawing.Size(362, 263);
            this.groupBoxALY.TabStop = false;
            this.groupBoxALY.Text = "阿里云";
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(3, 22);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(120, 16);
            this.label159.Text = "Product ID";
            // 
            // ONENETUsername1
            // 
            this.ONENETUsername1.Location = new System.Drawing.Point(124, 18);
            this.ONENETUsername1.Name = "ONENETUsername1";
            this.ONENETUsername1.Size = new System.Drawing.Size(170, 21);
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(3, 49);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(120, 16);
            this.label160.Text = "Device Name";
            // 
            // ONENETClientId1
            // 
            this.ONENETClientId1.Location = new System.Drawing.Point(124, 45);
            this.ONENETClientId1.Name = "ONENETClientId1";
            this.ONENETClientId1.Size = new System.Drawing.Size(170, 21);
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(3, 76);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(120, 16);
            this.label161.Text = "Device Secret";
            // 
            // ONENETProductKey1
            // 
            this.ONENETProductKey1.Location = new System.Drawing.Point(124, 72);
            this.ONENETProductKey1.Name = "ONENETProductKey1";
            this.ONENETProductKey1.Size = new System.Drawing.Size(170, 21);
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(3, 103);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(120, 16);
            this.label162.Text = "服务器类型";
            // 
            // ONENETServerMode1
            // 
            this.ONENETServerMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ONENETServerMode1.FormattingEnabled = true;
            this.ONENETServerMode1.Items.AddRange(new object[] {
            "默认服务器",
            "自定义服务器"});
            this.ONENETServerMode1.Location = new System.Drawing.Point(124, 99);
            this.ONENETServerMode1.Name = "ONENETServerMode1";
            this.ONENETServerMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label163
            // 
            this.label163.Location = new System.Drawing.Point(3, 130);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(120, 16);
            this.label163.Text = "IP地址";
            // 
            // ONENETMqttIP1_1
            // 
            this.ONENETMqttIP1_1.Location = new System.Drawing.Point(124, 126);
            this.ONENETMqttIP1_1.Name = "ONENETMqttIP1_1";
            this.ONENETMqttIP1_1.Size = new System.Drawing.Size(170, 21);
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(3, 157);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(120, 16);
            this.label164.Text = "端口";
            // 
            // ONENETMqttPort1_1
            // 
            this.ONENETMqttPort1_1.Location = new System.Drawing.Point(124, 153);
            this.ONENETMqttPort1_1.Name = "ONENETMqttPort1_1";
            this.ONENETMqttPort1_1.Size = new System.Drawing.Size(170, 21);
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(3, 184);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(120, 16);
            this.label165.Text = "屏蔽订阅";
            // 
            // OnenetCloseSubtopic
            // 
            this.OnenetCloseSubtopic.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OnenetCloseSubtopic.FormattingEnabled = true;
            this.OnenetCloseSubtopic.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.OnenetCloseSubtopic.Location = new System.Drawing.Point(124, 180);
            this.OnenetCloseSubtopic.Name = "OnenetCloseSubtopic";
            this.OnenetCloseSubtopic.Size = new System.Drawing.Size(170, 20);
            // 
            // groupBoxONENET
            // 
            this.groupBoxONENET.Controls.Add(this.label159);
            this.groupBoxONENET.Controls.Add(this.ONENETUsername1);
            this.groupBoxONENET.Controls.Add(this.label160);
            this.groupBoxONENET.Controls.Add(this.ONENETClientId1);
            this.groupBoxONENET.Controls.Add(this.label161);
            this.groupBoxONENET.Controls.Add(this.ONENETProductKey1);
            this.groupBoxONENET.Controls.Add(this.label162);
            this.groupBoxONENET.Controls.Add(this.ONENETServerMode1);
            this.groupBoxONENET.Controls.Add(this.label163);
            this.groupBoxONENET.Controls.Add(this.ONENETMqttIP1_1);
            this.groupBoxONENET.Controls.Add(this.label164);
            this.groupBoxONENET.Controls.Add(this.ONENETMqttPort1_1);
            this.groupBoxONENET.Controls.Add(this.label165);
            this.groupBoxONENET.Controls.Add(this.OnenetCloseSubtopic);
            this.groupBoxONENET.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxONENET.Name = "groupBoxONENET";
            this.groupBoxONENET.Size = new System.Drawing.Size(362, 209);
            this.groupBoxONENET.TabStop = false;
            this.groupBoxONENET.Text = "OneNET";
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(3, 22);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(120, 16);
            this.label166.Text = "传输模式";
            // 
            // HTTPMode1
            // 
            this.HTTPMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HTTPMode1.FormattingEnabled = true;
            this.HTTPMode1.Items.AddRange(new object[] {
            "GET",
            "POST"});
            this.HTTPMode1.Location = new System.Drawing.Point(124, 18);
            this.HTTPMode1.Name = "HTTPMode1";
            this.HTTPMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label167
            // 
            this.label167.Location = new System.Drawing.Point(3, 49);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(120, 16);
            this.label167.Text = "URL内容";
            // 
            // HTTPURL1
            // 
            this.HTTPURL1.Location = new System.Drawing.Point(124, 45);
            this.HTTPURL1.Name = "HTTPURL1";
            this.HTTPURL1.Size = new System.Drawing.Size(170, 21);
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(3, 76);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(120, 16);
            this.label168.Text = "包头模式";
            // 
            // HTTPHeadMode1
            // 
            this.HTTPHeadMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HTTPHeadMode1.FormattingEnabled = true;
            this.HTTPHeadMode1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.HTTPHeadMode1.Location = new System.Drawing.Point(124, 72);
            this.HTTPHeadMode1.Name = "HTTPHeadMode1";
            this.HTTPHeadMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(3, 103);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(120, 16);
            this.label169.Text = "包头内容";
            // 
            // HTTPHeadInformation1
            // 
            this.HTTPHeadInformation1.Location = new System.Drawing.Point(124, 99);
            this.HTTPHeadInformation1.Name = "HTTPHeadInformation1";
            this.HTTPHeadInformation1.Size = new System.Drawing.Size(170, 21);
            // 
            // label170
            // 
            this.label170.Location = new System.Drawing.Point(3, 130);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(120, 16);
            this.label170.Text = "重连模式";
            // 
            // HTTPReconnectMode1
            // 
            this.HTTPReconnectMode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HTTPReconnectMode1.FormattingEnabled = true;
            this.HTTPReconnectMode1.Items.AddRange(new object[] {
            "短连接",
            "长连接"});
            this.HTTPReconnectMode1.Location = new System.Drawing.Point(124, 126);
            this.HTTPReconnectMode1.Name = "HTTPReconnectMode1";
            this.HTTPReconnectMode1.Size = new System.Drawing.Size(170, 20);
            // 
            // groupBoxHTTP
            // 
            this.groupBoxHTTP.Controls.Add(this.label166);
            this.groupBoxHTTP.Controls.Add(this.HTTPMode1);
            this.groupBoxHTTP.Controls.Add(this.label167);
            this.groupBoxHTTP.Controls.Add(this.HTTPURL1);
            this.groupBoxHTTP.Controls.Add(this.label168);
            this.groupBoxHTTP.Controls.Add(this.HTTPHeadMode1);
            this.groupBoxHTTP.Controls.Add(this.label169);
            this.groupBoxHTTP.Controls.Add(this.HTTPHeadInformation1);
            this.groupBoxHTTP.Controls.Add(this.label170);
            this.groupBoxHTTP.Controls.Add(this.HTTPReconnectMode1);
            this.groupBoxHTTP.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxHTTP.Name = "groupBoxHTTP";
            this.groupBoxHTTP.Size = new System.Drawing.Size(362, 155);
            this.groupBoxHTTP.TabStop = false;
            this.groupBoxHTTP.Text = "HTTP";
            // 
            // label171
            // 
            this.label171.Location = new System.Drawing.Point(3, 22);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(120, 16);
            this.label171.Text = "URL内容";
            // 
            // HTTPURL2
            // 
            this.HTTPURL2.Location = new System.Drawing.Point(124, 18);
            this.HTTPURL2.Name = "HTTPURL2";
            this.HTTPURL2.Size = new System.Drawing.Size(170, 21);
            // 
            // label172
            // 
            this.label172.Location = new System.Drawing.Point(3, 49);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(120, 16);
            this.label172.Text = "数据类型";
            // 
            // URLFormat
            // 
            this.URLFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.URLFormat.FormattingEnabled = true;
            this.URLFormat.Items.AddRange(new object[] {
            "ASCII",
            "HEX"});
            this.URLFormat.Location = new System.Drawing.Point(124, 45);
            this.URLFormat.Name = "URLFormat";
            this.URLFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // groupBoxWebSocket
            // 
            this.groupBoxWebSocket.Controls.Add(this.label171);
            this.groupBoxWebSocket.Controls.Add(this.HTTPURL2);
            this.groupBoxWebSocket.Controls.Add(this.label172);
            this.groupBoxWebSocket.Controls.Add(this.URLFormat);
            this.groupBoxWebSocket.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxWebSocket.Name = "groupBoxWebSocket";
            this.groupBoxWebSocket.Size = new System.Drawing.Size(362, 74);
            this.groupBoxWebSocket.TabStop = false;
            this.groupBoxWebSocket.Text = "WebSocket";
            // 
            // label173
            // 
            this.label173.Location = new System.Drawing.Point(3, 22);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(120, 16);
            this.label173.Text = "心跳时间(秒)";
            // 
            // hearttime1
            // 
            this.hearttime1.Location = new System.Drawing.Point(124, 18);
            this.hearttime1.Name = "hearttime1";
            this.hearttime1.Size = new System.Drawing.Size(170, 21);
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(3, 49);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(120, 16);
            this.label174.Text = "心跳格式";
            // 
            // heartformat1
            // 
            this.heartformat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.heartformat1.FormattingEnabled = true;
            this.heartformat1.Items.AddRange(new object[] {
            "ASCII",
            "HEX"});
            this.heartformat1.Location = new System.Drawing.Point(124, 45);
            this.heartformat1.Name = "heartformat1";
            this.heartformat1.Size = new System.Drawing.Size(170, 20);
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(3, 76);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(120, 16);
            this.label175.Text = "心跳内容";
            // 
            // heart1
            // 
            this.heart1.Location = new System.Drawing.Point(124, 72);
            this.heart1.Name = "heart1";
            this.heart1.Size = new System.Drawing.Size(170, 21);
            // 
            // label176
            // 
            this.label176.Location = new System.Drawing.Point(3, 103);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(120, 16);
            this.label176.Text = "注册方式";
            // 
            // registmode1
            // 
            this.registmode1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registmode1.FormattingEnabled = true;
            this.registmode1.Items.AddRange(new object[] {
            "关闭",
            "连接时发送",
            "每包数据前发送",
            "连接时及每包数据前发送"});
            this.registmode1.Location = new System.Drawing.Point(124, 99);
            this.registmode1.Name = "registmode1";
            this.registmode1.Size = new System.Drawing.Size(170, 20);
            // 
            // label177
            // 
            this.label177.Location = new System.Drawing.Point(3, 130);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(120, 16);
            this.label177.Text = "注册内容";
            // 
            // registcontent1
            // 
            this.registcontent1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registcontent1.FormattingEnabled = true;
            this.registcontent1.Items.AddRange(new object[] {
            "自定义",
            "IMEI",
            "ICCID"});
            this.registcontent1.Location = new System.Drawing.Point(124, 126);
            this.registcontent1.Name = "registcontent1";
            this.registcontent1.Size = new System.Drawing.Size(170, 20);
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(3, 157);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(120, 16);
            this.label178.Text = "数据类型";
            // 
            // registformat1
            // 
            this.registformat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registformat1.FormattingEnabled = true;
            this.registformat1.Items.AddRange(new object[] {
            "ASCII格式，注册包在前",
            "HEX格式，注册包在前",
            "ASCII格式，注册包在后",
            "HEX格式，注册包在后"});
            this.registformat1.Location = new System.Drawing.Point(124, 153);
            this.registformat1.Name = "registformat1";
            this.registformat1.Size = new System.Drawing.Size(170, 20);
            // 
            // label179
            // 
            this.label179.Location = new System.Drawing.Point(3, 184);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(120, 16);
            this.label179.Text = "数据内容";
            // 
            // registdata1
            // 
            this.registdata1.Location = new System.Drawing.Point(124, 180);
            this.registdata1.Name = "registdata1";
            this.registdata1.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxRegist
            // 
            this.groupBoxRegist.Controls.Add(this.label173);
            this.groupBoxRegist.Controls.Add(this.hearttime1);
            this.groupBoxRegist.Controls.Add(this.label174);
            this.groupBoxRegist.Controls.Add(this.heartformat1);
            this.groupBoxRegist.Controls.Add(this.label175);
            this.groupBoxRegist.Controls.Add(this.heart1);
            this.groupBoxRegist.Controls.Add(this.label176);
            this.groupBoxRegist.Controls.Add(this.registmode1);
            this.groupBoxRegist.Controls.Add(this.label177);
            this.groupBoxRegist.Controls.Add(this.registcontent1);
            this.groupBoxRegist.Controls.Add(this.label178);
            this.groupBoxRegist.Controls.Add(this.registformat1);
            this.groupBoxRegist.Controls.Add(this.label179);
            this.groupBoxRegist.Controls.Add(this.registdata1);
            this.groupBoxRegist.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxRegist.Name = "groupBoxRegist";
            this.groupBoxRegist.Size = new System.Drawing.Size(362, 209);
            this.groupBoxRegist.TabStop = false;
            this.groupBoxRegist.Text = "心跳包/注册包";
            this.workmode1.SelectedIndexChanged += new System.EventHandler(this.workmode1_SelectedIndexChanged);
            // 
            // UserControl1
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxRegist);
            this.Controls.Add(this.groupBoxWebSocket);
            this.Controls.Add(this.groupBoxHTTP);
            this.Controls.Add(this.groupBoxONENET);
            this.Controls.Add(this.groupBoxALY);
            this.Controls.Add(this.groupBoxTopic);
            this.Controls.Add(this.groupBoxMqtt);
            this.Controls.Add(this.groupBoxCloud);
            this.Controls.Add(this.groupBoxSSL);
            this.Controls.Add(this.groupBoxDTU);
            this.Controls.Add(this.WorkModePanel1);
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(362, 600);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox workmode1;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.ComboBox TCPHex1;
        private System.Windows.Forms.ComboBox TCPModbus1;
        public System.Windows.Forms.Panel WorkModePanel1;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.ComboBox dtulinkmode1;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.TextBox targetip1;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.TextBox targetport1;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.ComboBox ReserveMode1;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.ComboBox ReserveLinkMode1;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.TextBox ReserveIP1;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox ReservePort1;
        private System.Windows.Forms.GroupBox groupBoxDTU;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.ComboBox SSLConnect1;
        private System.Windows.Forms.GroupBox groupBoxSSL;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.ComboBox Dtucloud1;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox DtuCloudaccount1;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.TextBox DtuCloudPassword1;
        private System.Windows.Forms.GroupBox groupBoxCloud;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.TextBox MqttIP1;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.TextBox MqttPort1;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.TextBox ClientID1;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox mqttuserid1;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.TextBox mqttpassword1;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.TextBox Mqttheart1;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.ComboBox cleardialog1;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox Keepdialog1;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox CloseSubtopic1;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TextBox willtopic1;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox willmessage1;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox willqos1;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox KeepwillEn1;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.TextBox RMqttip1;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.TextBox RMqttPort1;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox RMqttClientId1;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.TextBox RMqttAccount1;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.TextBox RMqttPassword1;
        private System.Windows.Forms.GroupBox groupBoxMqtt;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.ComboBox pubSwitch1;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox pubtxt1;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ComboBox secondPubSwitch1;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox secondePubTopic1;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.ComboBox sendTopicEn1;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox sendTopic1Split1;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.ComboBox sendTopic2En1;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox sendTopic2Split1;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.ComboBox SubQos1;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.TextBox Subtxt1;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.ComboBox SubQos2;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox Subtxt2;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.ComboBox SubQos3;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox Subtxt3;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.ComboBox SubQos4;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox Subtxt4;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.ComboBox SubQos5;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox Subtxt5;
        private System.Windows.Forms.GroupBox groupBoxTopic;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.ComboBox ALYStateModeSelected1;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox ALYProductKey1;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox ALYDeviceSecret1;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox ALYDeviceName1;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox RegionID1;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.ComboBox ALYServerMode1;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.TextBox MqttIP1_1;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.TextBox MqttPort1_1;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.ComboBox ALYCloseSubtopic;
        private System.Windows.Forms.GroupBox groupBoxALY;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox ONENETUsername1;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox ONENETClientId1;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox ONENETProductKey1;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.ComboBox ONENETServerMode1;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox ONENETMqttIP1_1;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox ONENETMqttPort1_1;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.ComboBox OnenetCloseSubtopic;
        private System.Windows.Forms.GroupBox groupBoxONENET;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.ComboBox HTTPMode1;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.TextBox HTTPURL1;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.ComboBox HTTPHeadMode1;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.TextBox HTTPHeadInformation1;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.ComboBox HTTPReconnectMode1;
        private System.Windows.Forms.GroupBox groupBoxHTTP;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.TextBox HTTPURL2;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.ComboBox URLFormat;
        private System.Windows.Forms.GroupBox groupBoxWebSocket;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox hearttime1;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.ComboBox heartformat1;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox heart1;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.ComboBox registmode1;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.ComboBox registcontent1;
        private System.Windows.Forms.Label label178;
        public System.Windows.Forms.ComboBox registformat1;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.TextBox registdata1;
        private System.Windows.Forms.GroupBox groupBoxRegist;
    }
}
