namespace TALVEBEX
{
    partial class Frm751Udp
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.EuqipmentList = new System.Windows.Forms.ListView();
            this.pictureBox23 = new System.Windows.Forms.PictureBox();
            this.label21 = new System.Windows.Forms.Label();
            this.Log2 = new System.Windows.Forms.Label();
            this.SearchEquipment_button = new System.Windows.Forms.PictureBox();
            this.label100 = new System.Windows.Forms.Label();
            this.ReadAllInformation = new System.Windows.Forms.PictureBox();
            this.label101 = new System.Windows.Forms.Label();
            this.SetInformation = new System.Windows.Forms.PictureBox();
            this.label102 = new System.Windows.Forms.Label();
            this.DisplayAllParmeter = new System.Windows.Forms.PictureBox();
            this.label103 = new System.Windows.Forms.Label();
            this.Label60 = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.Label61 = new System.Windows.Forms.Label();
            this.label105 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.Errorbutton = new System.Windows.Forms.Button();
            this.MoreHelpButton = new System.Windows.Forms.PictureBox();
            this.PicStore = new System.Windows.Forms.PictureBox();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.LblBasicInfo = new System.Windows.Forms.Label();
            this.LblRegist = new System.Windows.Forms.Label();
            this.LblModbus = new System.Windows.Forms.Label();
            this.LblToolLog = new System.Windows.Forms.Label();
            this.LblEquipment = new System.Windows.Forms.Label();
            this.BasicPanel = new System.Windows.Forms.Panel();
            this.label108 = new System.Windows.Forms.Label();
            this.checkBox1_DHCP = new System.Windows.Forms.ComboBox();
            this.Label68 = new System.Windows.Forms.Label();
            this.label109 = new System.Windows.Forms.Label();
            this.textBox_local_IP = new System.Windows.Forms.TextBox();
            this.label110 = new System.Windows.Forms.Label();
            this.textBox_mask = new System.Windows.Forms.TextBox();
            this.label111 = new System.Windows.Forms.Label();
            this.textBox_gate = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.textBox_DNS = new System.Windows.Forms.TextBox();
            this.Label67 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.comboBox_baud = new System.Windows.Forms.ComboBox();
            this.Label62 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.comboBox_data_len = new System.Windows.Forms.ComboBox();
            this.Label63 = new System.Windows.Forms.Label();
            this.label115 = new System.Windows.Forms.Label();
            this.comboBox_parity = new System.Windows.Forms.ComboBox();
            this.label116 = new System.Windows.Forms.Label();
            this.comboBox_stop_bit = new System.Windows.Forms.ComboBox();
            this.label117 = new System.Windows.Forms.Label();
            this.uartPacketTime = new System.Windows.Forms.TextBox();
            this.Label64 = new System.Windows.Forms.Label();
            this.label118 = new System.Windows.Forms.Label();
            this.comboBoxUartPacket = new System.Windows.Forms.ComboBox();
            this.Label65 = new System.Windows.Forms.Label();
            this.label119 = new System.Windows.Forms.Label();
            this.comboBox_baud2 = new System.Windows.Forms.ComboBox();
            this.label120 = new System.Windows.Forms.Label();
            this.comboBox_data_len2 = new System.Windows.Forms.ComboBox();
            this.label121 = new System.Windows.Forms.Label();
            this.comboBox_parity2 = new System.Windows.Forms.ComboBox();
            this.label122 = new System.Windows.Forms.Label();
            this.comboBox_stop_bit2 = new System.Windows.Forms.ComboBox();
            this.label123 = new System.Windows.Forms.Label();
            this.uartPacketTime2 = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.comboBoxUartPacket2 = new System.Windows.Forms.ComboBox();
            this.label125 = new System.Windows.Forms.Label();
            this.comboBox_baud3 = new System.Windows.Forms.ComboBox();
            this.label126 = new System.Windows.Forms.Label();
            this.comboBox_data_len3 = new System.Windows.Forms.ComboBox();
            this.label127 = new System.Windows.Forms.Label();
            this.comboBox_parity3 = new System.Windows.Forms.ComboBox();
            this.label128 = new System.Windows.Forms.Label();
            this.comboBox_stop_bit3 = new System.Windows.Forms.ComboBox();
            this.label129 = new System.Windows.Forms.Label();
            this.uartPacketTime3 = new System.Windows.Forms.TextBox();
            this.label130 = new System.Windows.Forms.Label();
            this.comboBoxUartPacket3 = new System.Windows.Forms.ComboBox();
            this.label131 = new System.Windows.Forms.Label();
            this.comboBox_NetType = new System.Windows.Forms.ComboBox();
            this.Label71 = new System.Windows.Forms.Label();
            this.label132 = new System.Windows.Forms.Label();
            this.textBox_local_IP_port = new System.Windows.Forms.TextBox();
            this.Label72 = new System.Windows.Forms.Label();
            this.label133 = new System.Windows.Forms.Label();
            this.textBox_Sever_ip = new System.Windows.Forms.TextBox();
            this.Label73 = new System.Windows.Forms.Label();
            this.label134 = new System.Windows.Forms.Label();
            this.textBox_Sever_ip_port = new System.Windows.Forms.TextBox();
            this.Label75 = new System.Windows.Forms.Label();
            this.label135 = new System.Windows.Forms.Label();
            this.AnalyseIP = new System.Windows.Forms.TextBox();
            this.Label76 = new System.Windows.Forms.Label();
            this.label136 = new System.Windows.Forms.Label();
            this.textBox_local_IP_port2 = new System.Windows.Forms.TextBox();
            this.label137 = new System.Windows.Forms.Label();
            this.textBox_Sever_ip2 = new System.Windows.Forms.TextBox();
            this.label138 = new System.Windows.Forms.Label();
            this.textBox_Sever_ip_port2 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.AnalyseIP2 = new System.Windows.Forms.TextBox();
            this.label140 = new System.Windows.Forms.Label();
            this.relinkTime = new System.Windows.Forms.TextBox();
            this.RegisterPanel = new System.Windows.Forms.Panel();
            this.label141 = new System.Windows.Forms.Label();
            this.RegisterMode = new System.Windows.Forms.ComboBox();
            this.Label77 = new System.Windows.Forms.Label();
            this.label142 = new System.Windows.Forms.Label();
            this.comboBox_DTUID_mode = new System.Windows.Forms.ComboBox();
            this.label143 = new System.Windows.Forms.Label();
            this.rDataType = new System.Windows.Forms.ComboBox();
            this.pictureBox59 = new System.Windows.Forms.PictureBox();
            this.label144 = new System.Windows.Forms.Label();
            this.textBox_DTUID_data = new System.Windows.Forms.TextBox();
            this.Label78 = new System.Windows.Forms.Label();
            this.label145 = new System.Windows.Forms.Label();
            this.HeartMode = new System.Windows.Forms.ComboBox();
            this.Label79 = new System.Windows.Forms.Label();
            this.label146 = new System.Windows.Forms.Label();
            this.hDataType = new System.Windows.Forms.ComboBox();
            this.pictureBox58 = new System.Windows.Forms.PictureBox();
            this.label147 = new System.Windows.Forms.Label();
            this.textBox_heart_data = new System.Windows.Forms.TextBox();
            this.Label80 = new System.Windows.Forms.Label();
            this.label148 = new System.Windows.Forms.Label();
            this.textBox_heart_time = new System.Windows.Forms.TextBox();
            this.Label81 = new System.Windows.Forms.Label();
            this.label149 = new System.Windows.Forms.Label();
            this.Acktime = new System.Windows.Forms.TextBox();
            this.Label82 = new System.Windows.Forms.Label();
            this.label150 = new System.Windows.Forms.Label();
            this.Porttime = new System.Windows.Forms.TextBox();
            this.Label86 = new System.Windows.Forms.Label();
            this.label151 = new System.Windows.Forms.Label();
            this.textBox_Dsctime = new System.Windows.Forms.TextBox();
            this.Label87 = new System.Windows.Forms.Label();
            this.label152 = new System.Windows.Forms.Label();
            this.DTUCloudID = new System.Windows.Forms.TextBox();
            this.label153 = new System.Windows.Forms.Label();
            this.DTUPassword = new System.Windows.Forms.TextBox();
            this.label154 = new System.Windows.Forms.Label();
            this.rHttpPath = new System.Windows.Forms.TextBox();
            this.label155 = new System.Windows.Forms.Label();
            this.httpHead = new System.Windows.Forms.TextBox();
            this.label156 = new System.Windows.Forms.Label();
            this.method = new System.Windows.Forms.ComboBox();
            this.label157 = new System.Windows.Forms.Label();
            this.isReturnHead = new System.Windows.Forms.ComboBox();
            this.label158 = new System.Windows.Forms.Label();
            this.linkMode = new System.Windows.Forms.ComboBox();
            this.label159 = new System.Windows.Forms.Label();
            this.ClientID1 = new System.Windows.Forms.TextBox();
            this.pictureBox63 = new System.Windows.Forms.PictureBox();
            this.label160 = new System.Windows.Forms.Label();
            this.mqttuserid = new System.Windows.Forms.TextBox();
            this.pictureBox62 = new System.Windows.Forms.PictureBox();
            this.label161 = new System.Windows.Forms.Label();
            this.mqttpassword = new System.Windows.Forms.TextBox();
            this.pictureBox61 = new System.Windows.Forms.PictureBox();
            this.label162 = new System.Windows.Forms.Label();
            this.Subtxt1 = new System.Windows.Forms.TextBox();
            this.pictureBox60 = new System.Windows.Forms.PictureBox();
            this.label163 = new System.Windows.Forms.Label();
            this.pubtxt1 = new System.Windows.Forms.TextBox();
            this.pictureBox17 = new System.Windows.Forms.PictureBox();
            this.label164 = new System.Windows.Forms.Label();
            this.Mqttheart = new System.Windows.Forms.TextBox();
            this.pictureBox55 = new System.Windows.Forms.PictureBox();
            this.label165 = new System.Windows.Forms.Label();
            this.cleardialog1 = new System.Windows.Forms.ComboBox();
            this.label166 = new System.Windows.Forms.Label();
            this.Keepdialog1 = new System.Windows.Forms.ComboBox();
            this.Modbuspanel = new System.Windows.Forms.Panel();
            this.label167 = new System.Windows.Forms.Label();
            this.TCPModbusEn = new System.Windows.Forms.ComboBox();
            this.Label69 = new System.Windows.Forms.Label();
            this.label168 = new System.Windows.Forms.Label();
            this.ModbusPollMode = new System.Windows.Forms.ComboBox();
            this.Label83 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.PollingTime = new System.Windows.Forms.TextBox();
            this.Label84 = new System.Windows.Forms.Label();
            this.Label89 = new System.Windows.Forms.Label();
            this.label170 = new System.Windows.Forms.Label();
            this.pictureBox41 = new System.Windows.Forms.PictureBox();
            this.label171 = new System.Windows.Forms.Label();
            this.Str1En = new System.Windows.Forms.CheckBox();
            this.String1 = new System.Windows.Forms.TextBox();
            this.crcStr1 = new System.Windows.Forms.CheckBox();
            this.pictureBox39 = new System.Windows.Forms.PictureBox();
            this.Str2En = new System.Windows.Forms.CheckBox();
            this.String2 = new System.Windows.Forms.TextBox();
            this.crcStr2 = new System.Windows.Forms.CheckBox();
            this.pictureBox38 = new System.Windows.Forms.PictureBox();
            this.Str3En = new System.Windows.Forms.CheckBox();
            this.String3 = new System.Windows.Forms.TextBox();
            this.crcStr3 = new System.Windows.Forms.CheckBox();
            this.pictureBox37 = new System.Windows.Forms.PictureBox();
            this.Str4En = new System.Windows.Forms.CheckBox();
            this.String4 = new System.Windows.Forms.TextBox();
            this.crcStr4 = new System.Windows.Forms.CheckBox();
            this.pictureBox30 = new System.Windows.Forms.PictureBox();
            this.Str5En = new System.Windows.Forms.CheckBox();
            this.String5 = new System.Windows.Forms.TextBox();
            this.crcStr5 = new System.Windows.Forms.CheckBox();
            this.pictureBox54 = new System.Windows.Forms.PictureBox();
            this.Str6En = new System.Windows.Forms.CheckBox();
            this.String6 = new System.Windows.Forms.TextBox();
            this.crcStr6 = new System.Windows.Forms.CheckBox();
            this.pictureBox40 = new System.Windows.Forms.PictureBox();
            this.Str7En = new System.Windows.Forms.CheckBox();
            this.String7 = new System.Windows.Forms.TextBox();
            this.crcStr7 = new System.Windows.Forms.CheckBox();
            this.pictureBox42 = new System.Windows.Forms.PictureBox();
            this.Str8En = new System.Windows.Forms.CheckBox();
            this.String8 = new System.Windows.Forms.TextBox();
            this.crcStr8 = new System.Windows.Forms.CheckBox();
            this.Str9En = new System.Windows.Forms.CheckBox();
            this.String9 = new System.Windows.Forms.TextBox();
            this.crcStr9 = new System.Windows.Forms.CheckBox();
            this.Str10En = new System.Windows.Forms.CheckBox();
            this.String10 = new System.Windows.Forms.TextBox();
            this.crcStr10 = new System.Windows.Forms.CheckBox();
            this.PnlDiagnose = new System.Windows.Forms.Panel();
            this.label172 = new System.Windows.Forms.Label();
            this.Version = new System.Windows.Forms.TextBox();
            this.label173 = new System.Windows.Forms.Label();
            this.textBox_MAC = new System.Windows.Forms.TextBox();
            this.Label66 = new System.Windows.Forms.Label();
            this.label174 = new System.Windows.Forms.Label();
            this.macMulCast = new System.Windows.Forms.TextBox();
            this.label175 = new System.Windows.Forms.Label();
            this.resttime = new System.Windows.Forms.TextBox();
            this.Label88 = new System.Windows.Forms.Label();
            this.label176 = new System.Windows.Forms.Label();
            this.CboEncrypt = new System.Windows.Forms.ComboBox();
            this.label177 = new System.Windows.Forms.Label();
            this.TxtWebAccount = new System.Windows.Forms.TextBox();
            this.label178 = new System.Windows.Forms.Label();
            this.TxtWebSercret = new System.Windows.Forms.TextBox();
            this.label179 = new System.Windows.Forms.Label();
            this.CboNetState = new System.Windows.Forms.ComboBox();
            this.label180 = new System.Windows.Forms.Label();
            this.CboAtReady = new System.Windows.Forms.ComboBox();
            this.label181 = new System.Windows.Forms.Label();
            this.CboRestart = new System.Windows.Forms.ComboBox();
            this.label182 = new System.Windows.Forms.Label();
            this.PinReuse = new System.Windows.Forms.ComboBox();
            this.textBox_comrev = new System.Windows.Forms.TextBox();
            this.button4 = new System.Windows.Forms.Button();
            this.PicExport = new System.Windows.Forms.PictureBox();
            this.label183 = new System.Windows.Forms.Label();
            this.pictureBox53 = new System.Windows.Forms.PictureBox();
            this.label184 = new System.Windows.Forms.Label();
            this.LogPanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.comm_timer = new System.Windows.Forms.Timer(this.components);
            this.panel1.SuspendLayout();
            this.BasicPanel.SuspendLayout();
            this.RegisterPanel.SuspendLayout();
            this.Modbuspanel.SuspendLayout();
            this.PnlDiagnose.SuspendLayout();
            this.LogPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // EuqipmentList
            // 
            this.EuqipmentList.Location = new System.Drawing.Point(5, 5);
            this.EuqipmentList.Name = "EuqipmentList";
            this.EuqipmentList.Size = new System.Drawing.Size(400, 330);
            this.EuqipmentList.FullRowSelect = true;
            this.EuqipmentList.HideSelection = false;
            this.EuqipmentList.MultiSelect = false;
            this.EuqipmentList.SmallImageList = this.imageList1;
            this.EuqipmentList.UseCompatibleStateImageBehavior = false;
            this.EuqipmentList.View = System.Windows.Forms.View.Details;
            this.EuqipmentList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.EuqipmentList_MouseDoubleClick_1);
            // 
            // pictureBox23
            // 
            this.pictureBox23.Location = new System.Drawing.Point(385, 340);
            this.pictureBox23.Name = "pictureBox23";
            this.pictureBox23.Size = new System.Drawing.Size(18, 18);
            this.pictureBox23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox23.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox23.Click += new System.EventHandler(this.pictureBox23_Click);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(5, 340);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(150, 18);
            this.label21.Text = "在线设备总数:0";
            // 
            // Log2
            // 
            this.Log2.Location = new System.Drawing.Point(160, 340);
            this.Log2.Name = "Log2";
            this.Log2.Size = new System.Drawing.Size(220, 18);
            // 
            // SearchEquipment_button
            // 
            this.SearchEquipment_button.Location = new System.Drawing.Point(5, 365);
            this.SearchEquipment_button.Name = "SearchEquipment_button";
            this.SearchEquipment_button.Size = new System.Drawing.Size(95, 40);
            this.SearchEquipment_button.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchEquipment_button.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SearchEquipment_button.Image = global::TALVEBEX.Properties.Resources.搜索3_01;
            this.SearchEquipment_button.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SearchEquipment_button.Click += new System.EventHandler(this.SearchEquipment_button_Click);
            this.SearchEquipment_button.MouseEnter += new System.EventHandler(this.SearchEquipment_button_MouseEnter);
            this.SearchEquipment_button.MouseLeave += new System.EventHandler(this.SearchEquipment_button_MouseLeave);
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(5, 410);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(95, 18);
            this.label100.Text = "搜索设备";
            // 
            // ReadAllInformation
            // 
            this.ReadAllInformation.Location = new System.Drawing.Point(105, 365);
            this.ReadAllInformation.Name = "ReadAllInformation";
            this.ReadAllInformation.Size = new System.Drawing.Size(95, 40);
            this.ReadAllInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ReadAllInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ReadAllInformation.Image = global::TALVEBEX.Properties.Resources.读取参数02;
            this.ReadAllInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.ReadAllInformation.Click += new System.EventHandler(this.ReadAllInformation_Click);
            this.ReadAllInformation.MouseEnter += new System.EventHandler(this.ReadAllInformation_MouseEnter);
            this.ReadAllInformation.MouseLeave += new System.EventHandler(this.ReadAllInformation_MouseLeave);
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(105, 410);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(95, 18);
            this.label101.Text = "读取参数";
            // 
            // SetInformation
            // 
            this.SetInformation.Location = new System.Drawing.Point(205, 365);
            this.SetInformation.Name = "SetInformation";
            this.SetInformation.Size = new System.Drawing.Size(95, 40);
            this.SetInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SetInformation.Cursor = System.Windows.Forms.Cursors.Hand;
            this.SetInformation.Image = global::TALVEBEX.Properties.Resources.配置参数;
            this.SetInformation.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.SetInformation.Click += new System.EventHandler(this.SetInformation_Click);
            this.SetInformation.MouseEnter += new System.EventHandler(this.SetInformation_MouseEnter);
            this.SetInformation.MouseLeave += new System.EventHandler(this.SetInformation_MouseLeave);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(205, 410);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(95, 18);
            this.label102.Text = "配置参数";
            // 
            // DisplayAllParmeter
            // 
            this.DisplayAllParmeter.Location = new System.Drawing.Point(305, 365);
            this.DisplayAllParmeter.Name = "DisplayAllParmeter";
            this.DisplayAllParmeter.Size = new System.Drawing.Size(95, 40);
            this.DisplayAllParmeter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.DisplayAllParmeter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.DisplayAllParmeter.Image = global::TALVEBEX.Properties.Resources.收缩3;
            this.DisplayAllParmeter.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.DisplayAllParmeter.Click += new System.EventHandler(this.DisplayAllParmeter_Click);
            this.DisplayAllParmeter.MouseEnter += new System.EventHandler(this.DisplayAllParmeter_MouseEnter);
            this.DisplayAllParmeter.MouseLeave += new System.EventHandler(this.DisplayAllParmeter_MouseLeave);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(305, 410);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(95, 18);
            this.label103.Text = "展开/收缩";
            // 
            // Label60
            // 
            this.Label60.Location = new System.Drawing.Point(5, 430);
            this.Label60.Name = "Label60";
            this.Label60.Size = new System.Drawing.Size(18, 18);
            this.Label60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label60.Text = "?";
            this.Label60.Click += new System.EventHandler(this.Label60_Click);
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(25, 433);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(180, 18);
            this.label104.Text = "搜索设备说明";
            // 
            // Label61
            // 
            this.Label61.Location = new System.Drawing.Point(205, 430);
            this.Label61.Name = "Label61";
            this.Label61.Size = new System.Drawing.Size(18, 18);
            this.Label61.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label61.Text = "?";
            this.Label61.Click += new System.EventHandler(this.Label61_Click);
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(225, 433);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(180, 18);
            this.label105.Text = "UDP端口说明";
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(5, 455);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(330, 18);
            // 
            // Errorbutton
            // 
            this.Errorbutton.Location = new System.Drawing.Point(340, 452);
            this.Errorbutton.Name = "Errorbutton";
            this.Errorbutton.Size = new System.Drawing.Size(65, 24);
            this.Errorbutton.Text = "错误";
            this.Errorbutton.UseVisualStyleBackColor = true;
            this.Errorbutton.Visible = false;
            // 
            // MoreHelpButton
            // 
            this.MoreHelpButton.Location = new System.Drawing.Point(5, 480);
            this.MoreHelpButton.Name = "MoreHelpButton";
            this.MoreHelpButton.Size = new System.Drawing.Size(95, 30);
            this.MoreHelpButton.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MoreHelpButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.MoreHelpButton.Image = global::TALVEBEX.Properties.Resources.使用帮助02;
            this.MoreHelpButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MoreHelpButton.Visible = false;
            this.MoreHelpButton.Click += new System.EventHandler(this.MoreHelpButton_Click);
            this.MoreHelpButton.MouseEnter += new System.EventHandler(this.MoreHelpButton_MouseEnter);
            this.MoreHelpButton.MouseLeave += new System.EventHandler(this.MoreHelpButton_MouseLeave);
            // 
            // PicStore
            // 
            this.PicStore.Location = new System.Drawing.Point(105, 480);
            this.PicStore.Name = "PicStore";
            this.PicStore.Size = new System.Drawing.Size(95, 30);
            this.PicStore.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicStore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicStore.Image = global::TALVEBEX.Properties.Resources.淘宝店铺02;
            this.PicStore.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicStore.Click += new System.EventHandler(this.Button5_Click);
            this.PicStore.MouseEnter += new System.EventHandler(this.Button5_MouseEnter);
            this.PicStore.MouseLeave += new System.EventHandler(this.Button5_MouseLeave);
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(5, 515);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(95, 18);
            this.label106.Text = "使用帮助";
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(105, 515);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(95, 18);
            this.label107.Text = "淘宝店铺";
            // 
            // LblBasicInfo
            // 
            this.LblBasicInfo.Location = new System.Drawing.Point(415, 5);
            this.LblBasicInfo.Name = "LblBasicInfo";
            this.LblBasicInfo.Size = new System.Drawing.Size(66, 22);
            this.LblBasicInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblBasicInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblBasicInfo.Text = "基本设置";
            this.LblBasicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblBasicInfo.Click += new System.EventHandler(this.LblBasicInfo_Click);
            // 
            // LblRegist
            // 
            this.LblRegist.Location = new System.Drawing.Point(483, 5);
            this.LblRegist.Name = "LblRegist";
            this.LblRegist.Size = new System.Drawing.Size(66, 22);
            this.LblRegist.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblRegist.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblRegist.Text = "注册心跳";
            this.LblRegist.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblRegist.Click += new System.EventHandler(this.LblRegist_Click);
            // 
            // LblModbus
            // 
            this.LblModbus.Location = new System.Drawing.Point(551, 5);
            this.LblModbus.Name = "LblModbus";
            this.LblModbus.Size = new System.Drawing.Size(66, 22);
            this.LblModbus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblModbus.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblModbus.Text = "Modbus";
            this.LblModbus.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblModbus.Click += new System.EventHandler(this.LblModbus_Click);
            // 
            // LblToolLog
            // 
            this.LblToolLog.Location = new System.Drawing.Point(619, 5);
            this.LblToolLog.Name = "LblToolLog";
            this.LblToolLog.Size = new System.Drawing.Size(66, 22);
            this.LblToolLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblToolLog.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblToolLog.Text = "工具日志";
            this.LblToolLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblToolLog.Click += new System.EventHandler(this.LblToolLog_Click);
            // 
            // LblEquipment
            // 
            this.LblEquipment.Location = new System.Drawing.Point(687, 5);
            this.LblEquipment.Name = "LblEquipment";
            this.LblEquipment.Size = new System.Drawing.Size(66, 22);
            this.LblEquipment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblEquipment.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LblEquipment.Text = "设备诊断";
            this.LblEquipment.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblEquipment.Click += new System.EventHandler(this.LblEquipment_Click);
            // 
            // BasicPanel
            // 
            this.BasicPanel.Location = new System.Drawing.Point(415, 30);
            this.BasicPanel.Name = "BasicPanel";
            this.BasicPanel.Size = new System.Drawing.Size(340, 500);
            this.BasicPanel.AutoScroll = true;
            this.BasicPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BasicPanel.Controls.Add(this.label108);
            this.BasicPanel.Controls.Add(this.checkBox1_DHCP);
            this.BasicPanel.Controls.Add(this.Label68);
            this.BasicPanel.Controls.Add(this.label109);
            this.BasicPanel.Controls.Add(this.textBox_local_IP);
            this.BasicPanel.Controls.Add(this.label110);
            this.BasicPanel.Controls.Add(this.textBox_mask);
            this.BasicPanel.Controls.Add(this.label111);
            this.BasicPanel.Controls.Add(this.textBox_gate);
            this.BasicPanel.Controls.Add(this.label112);
            this.BasicPanel.Controls.Add(this.textBox_DNS);
            this.BasicPanel.Controls.Add(this.Label67);
            this.BasicPanel.Controls.Add(this.label113);
            this.BasicPanel.Controls.Add(this.comboBox_baud);
            this.BasicPanel.Controls.Add(this.Label62);
            this.BasicPanel.Controls.Add(this.label114);
            this.BasicPanel.Controls.Add(this.comboBox_data_len);
            this.BasicPanel.Controls.Add(this.Label63);
            this.BasicPanel.Controls.Add(this.label115);
            this.BasicPanel.Controls.Add(this.comboBox_parity);
            this.BasicPanel.Controls.Add(this.label116);
            this.BasicPanel.Controls.Add(this.comboBox_stop_bit);
            this.BasicPanel.Controls.Add(this.label117);
            this.BasicPanel.Controls.Add(this.uartPacketTime);
            this.BasicPanel.Controls.Add(this.Label64);
            this.BasicPanel.Controls.Add(this.label118);
            this.BasicPanel.Controls.Add(this.comboBoxUartPacket);
            this.BasicPanel.Controls.Add(this.Label65);
            this.BasicPanel.Controls.Add(this.label119);
            this.BasicPanel.Controls.Add(this.comboBox_baud2);
            this.BasicPanel.Controls.Add(this.label120);
            this.BasicPanel.Controls.Add(this.comboBox_data_len2);
            this.BasicPanel.Controls.Add(this.label121);
            this.BasicPanel.Controls.Add(this.comboBox_parity2);
            this.BasicPanel.Controls.Add(this.label122);
            this.BasicPanel.Controls.Add(this.comboBox_stop_bit2);
            this.BasicPanel.Controls.Add(this.label123);
            this.BasicPanel.Controls.Add(this.uartPacketTime2);
            this.BasicPanel.Controls.Add(this.label124);
            this.BasicPanel.Controls.Add(this.comboBoxUartPacket2);
            this.BasicPanel.Controls.Add(this.label125);
            this.BasicPanel.Controls.Add(this.comboBox_baud3);
            this.BasicPanel.Controls.Add(this.label126);
            this.BasicPanel.Controls.Add(this.comboBox_data_len3);
            this.BasicPanel.Controls.Add(this.label127);
            this.BasicPanel.Controls.Add(this.comboBox_parity3);
            this.BasicPanel.Controls.Add(this.label128);
            this.BasicPanel.Controls.Add(this.comboBox_stop_bit3);
            this.BasicPanel.Controls.Add(this.label129);
            this.BasicPanel.Controls.Add(this.uartPacketTime3);
            this.BasicPanel.Controls.Add(this.label130);
            this.BasicPanel.Controls.Add(this.comboBoxUartPacket3);
            this.BasicPanel.Controls.Add(this.label131);
            this.BasicPanel.Controls.Add(this.comboBox_NetType);
            this.BasicPanel.Controls.Add(this.Label71);
            this.BasicPanel.Controls.Add(this.label132);
            this.BasicPanel.Controls.Add(this.textBox_local_IP_port);
            this.BasicPanel.Controls.Add(this.Label72);
            this.BasicPanel.Controls.Add(this.label133);
            this.BasicPanel.Controls.Add(this.textBox_Sever_ip);
            this.BasicPanel.Controls.Add(this.Label73);
            this.BasicPanel.Controls.Add(this.label134);
            this.BasicPanel.Controls.Add(this.textBox_Sever_ip_port);
            this.BasicPanel.Controls.Add(this.Label75);
            this.BasicPanel.Controls.Add(this.label135);
            this.BasicPanel.Controls.Add(this.AnalyseIP);
            this.BasicPanel.Controls.Add(this.Label76);
            this.BasicPanel.Controls.Add(this.label136);
            this.BasicPanel.Controls.Add(this.textBox_local_IP_port2);
            this.BasicPanel.Controls.Add(this.label137);
            this.BasicPanel.Controls.Add(this.textBox_Sever_ip2);
            this.BasicPanel.Controls.Add(this.label138);
            this.BasicPanel.Controls.Add(this.textBox_Sever_ip_port2);
            this.BasicPanel.Controls.Add(this.label139);
            this.BasicPanel.Controls.Add(this.AnalyseIP2);
            this.BasicPanel.Controls.Add(this.label140);
            this.BasicPanel.Controls.Add(this.relinkTime);
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(3, 8);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(125, 18);
            this.label108.Text = "IP获取方式";
            // 
            // checkBox1_DHCP
            // 
            this.checkBox1_DHCP.Location = new System.Drawing.Point(131, 5);
            this.checkBox1_DHCP.Name = "checkBox1_DHCP";
            this.checkBox1_DHCP.Size = new System.Drawing.Size(160, 20);
            this.checkBox1_DHCP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.checkBox1_DHCP.FormattingEnabled = true;
            this.checkBox1_DHCP.Items.AddRange(new object[] { "静态IP", "DHCP" });
            // 
            // Label68
            // 
            this.Label68.Location = new System.Drawing.Point(295, 6);
            this.Label68.Name = "Label68";
            this.Label68.Size = new System.Drawing.Size(18, 18);
            this.Label68.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label68.Text = "?";
            this.Label68.Click += new System.EventHandler(this.Label68_Click);
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(3, 34);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(125, 18);
            this.label109.Text = "本机IP";
            // 
            // textBox_local_IP
            // 
            this.textBox_local_IP.Location = new System.Drawing.Point(131, 31);
            this.textBox_local_IP.Name = "textBox_local_IP";
            this.textBox_local_IP.Size = new System.Drawing.Size(160, 21);
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(3, 60);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(125, 18);
            this.label110.Text = "子网掩码";
            // 
            // textBox_mask
            // 
            this.textBox_mask.Location = new System.Drawing.Point(131, 57);
            this.textBox_mask.Name = "textBox_mask";
            this.textBox_mask.Size = new System.Drawing.Size(160, 21);
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(3, 86);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(125, 18);
            this.label111.Text = "网关";
            // 
            // textBox_gate
            // 
            this.textBox_gate.Location = new System.Drawing.Point(131, 83);
            this.textBox_gate.Name = "textBox_gate";
            this.textBox_gate.Size = new System.Drawing.Size(160, 21);
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(3, 112);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(125, 18);
            this.label112.Text = "DNS";
            // 
            // textBox_DNS
            // 
            this.textBox_DNS.Location = new System.Drawing.Point(131, 109);
            this.textBox_DNS.Name = "textBox_DNS";
            this.textBox_DNS.Size = new System.Drawing.Size(160, 21);
            // 
            // Label67
            // 
            this.Label67.Location = new System.Drawing.Point(295, 110);
            this.Label67.Name = "Label67";
            this.Label67.Size = new System.Drawing.Size(18, 18);
            this.Label67.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label67.Text = "?";
            this.Label67.Click += new System.EventHandler(this.Label67_Click);
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(3, 138);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(125, 18);
            this.label113.Text = "串口1波特率";
            // 
            // comboBox_baud
            // 
            this.comboBox_baud.Location = new System.Drawing.Point(131, 135);
            this.comboBox_baud.Name = "comboBox_baud";
            this.comboBox_baud.Size = new System.Drawing.Size(160, 20);
            this.comboBox_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud.FormattingEnabled = true;
            this.comboBox_baud.Items.AddRange(new object[] { "115200", "57600", "38400", "19200", "14400", "9600", "4800", "2400", "1200" });
            // 
            // Label62
            // 
            this.Label62.Location = new System.Drawing.Point(295, 136);
            this.Label62.Name = "Label62";
            this.Label62.Size = new System.Drawing.Size(18, 18);
            this.Label62.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label62.Text = "?";
            this.Label62.Click += new System.EventHandler(this.Label62_Click);
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(3, 164);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(125, 18);
            this.label114.Text = "串口1数据位";
            // 
            // comboBox_data_len
            // 
            this.comboBox_data_len.Location = new System.Drawing.Point(131, 161);
            this.comboBox_data_len.Name = "comboBox_data_len";
            this.comboBox_data_len.Size = new System.Drawing.Size(160, 20);
            this.comboBox_data_len.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data_len.FormattingEnabled = true;
            this.comboBox_data_len.Items.AddRange(new object[] { "5", "6", "7", "8" });
            // 
            // Label63
            // 
            this.Label63.Location = new System.Drawing.Point(295, 162);
            this.Label63.Name = "Label63";
            this.Label63.Size = new System.Drawing.Size(18, 18);
            this.Label63.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label63.Text = "?";
            this.Label63.Click += new System.EventHandler(this.Label63_Click);
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(3, 190);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(125, 18);
            this.label115.Text = "串口1校验位";
            // 
            // comboBox_parity
            // 
            this.comboBox_parity.Location = new System.Drawing.Point(131, 187);
            this.comboBox_parity.Name = "comboBox_parity";
            this.comboBox_parity.Size = new System.Drawing.Size(160, 20);
            this.comboBox_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity.FormattingEnabled = true;
            this.comboBox_parity.Items.AddRange(new object[] { "NONE", "ODD", "EVEN" });
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(3, 216);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(125, 18);
            this.label116.Text = "串口1停止位";
            // 
            // comboBox_stop_bit
            // 
            this.comboBox_stop_bit.Location = new System.Drawing.Point(131, 213);
            this.comboBox_stop_bit.Name = "comboBox_stop_bit";
            this.comboBox_stop_bit.Size = new System.Drawing.Size(160, 20);
            this.comboBox_stop_bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop_bit.FormattingEnabled = true;
            this.comboBox_stop_bit.Items.AddRange(new object[] { "1", "2" });
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(3, 242);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(125, 18);
            this.label117.Text = "串口1打包时间(ms)";
            // 
            // uartPacketTime
            // 
            this.uartPacketTime.Location = new System.Drawing.Point(131, 239);
            this.uartPacketTime.Name = "uartPacketTime";
            this.uartPacketTime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label64
            // 
            this.Label64.Location = new System.Drawing.Point(295, 240);
            this.Label64.Name = "Label64";
            this.Label64.Size = new System.Drawing.Size(18, 18);
            this.Label64.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label64.Text = "?";
            this.Label64.Click += new System.EventHandler(this.Label64_Click);
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(3, 268);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(125, 18);
            this.label118.Text = "串口1打包长度";
            // 
            // comboBoxUartPacket
            // 
            this.comboBoxUartPacket.Location = new System.Drawing.Point(131, 265);
            this.comboBoxUartPacket.Name = "comboBoxUartPacket";
            this.comboBoxUartPacket.Size = new System.Drawing.Size(160, 20);
            this.comboBoxUartPacket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUartPacket.FormattingEnabled = true;
            this.comboBoxUartPacket.Items.AddRange(new object[] { "128", "256", "512", "1024" });
            // 
            // Label65
            // 
            this.Label65.Location = new System.Drawing.Point(295, 266);
            this.Label65.Name = "Label65";
            this.Label65.Size = new System.Drawing.Size(18, 18);
            this.Label65.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label65.Text = "?";
            this.Label65.Click += new System.EventHandler(this.Label65_Click);
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(3, 294);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(125, 18);
            this.label119.Text = "串口2波特率";
            // 
            // comboBox_baud2
            // 
            this.comboBox_baud2.Location = new System.Drawing.Point(131, 291);
            this.comboBox_baud2.Name = "comboBox_baud2";
            this.comboBox_baud2.Size = new System.Drawing.Size(160, 20);
            this.comboBox_baud2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud2.FormattingEnabled = true;
            this.comboBox_baud2.Items.AddRange(new object[] { "115200", "57600", "38400", "19200", "14400", "9600", "4800", "2400", "1200" });
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(3, 320);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(125, 18);
            this.label120.Text = "串口2数据位";
            // 
            // comboBox_data_len2
            // 
            this.comboBox_data_len2.Location = new System.Drawing.Point(131, 317);
            this.comboBox_data_len2.Name = "comboBox_data_len2";
            this.comboBox_data_len2.Size = new System.Drawing.Size(160, 20);
            this.comboBox_data_len2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data_len2.FormattingEnabled = true;
            this.comboBox_data_len2.Items.AddRange(new object[] { "5", "6", "7", "8" });
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(3, 346);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(125, 18);
            this.label121.Text = "串口2校验位";
            // 
            // comboBox_parity2
            // 
            this.comboBox_parity2.Location = new System.Drawing.Point(131, 343);
            this.comboBox_parity2.Name = "comboBox_parity2";
            this.comboBox_parity2.Size = new System.Drawing.Size(160, 20);
            this.comboBox_parity2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity2.FormattingEnabled = true;
            this.comboBox_parity2.Items.AddRange(new object[] { "NONE", "ODD", "EVEN" });
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(3, 372);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(125, 18);
            this.label122.Text = "串口2停止位";
            // 
            // comboBox_stop_bit2
            // 
            this.comboBox_stop_bit2.Location = new System.Drawing.Point(131, 369);
            this.comboBox_stop_bit2.Name = "comboBox_stop_bit2";
            this.comboBox_stop_bit2.Size = new System.Drawing.Size(160, 20);
            this.comboBox_stop_bit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop_bit2.FormattingEnabled = true;
            this.comboBox_stop_bit2.Items.AddRange(new object[] { "1", "2" });
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(3, 398);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(125, 18);
            this.label123.Text = "串口2打包时间(ms)";
            // 
            // uartPacketTime2
            // 
            this.uartPacketTime2.Location = new System.Drawing.Point(131, 395);
            this.uartPacketTime2.Name = "uartPacketTime2";
            this.uartPacketTime2.Size = new System.Drawing.Size(160, 21);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(3, 424);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(125, 18);
            this.label124.Text = "串口2打包长度";
            // 
            // comboBoxUartPacket2
            // 
            this.comboBoxUartPacket2.Location = new System.Drawing.Point(131, 421);
            this.comboBoxUartPacket2.Name = "comboBoxUartPacket2";
            this.comboBoxUartPacket2.Size = new System.Drawing.Size(160, 20);
            this.comboBoxUartPacket2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUartPacket2.FormattingEnabled = true;
            this.comboBoxUartPacket2.Items.AddRange(new object[] { "128", "256", "512", "1024" });
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(3, 450);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(125, 18);
            this.label125.Text = "串口3波特率";
            // 
            // comboBox_baud3
            // 
            this.comboBox_baud3.Location = new System.Drawing.Point(131, 447);
            this.comboBox_baud3.Name = "comboBox_baud3";
            this.comboBox_baud3.Size = new System.Drawing.Size(160, 20);
            this.comboBox_baud3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_baud3.FormattingEnabled = true;
            this.comboBox_baud3.Items.AddRange(new object[] { "115200", "57600", "38400", "19200", "14400", "9600", "4800", "2400", "1200" });
            // 
            // label126
            // 
            this.label126.Location = new System.Drawing.Point(3, 476);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(125, 18);
            this.label126.Text = "串口3数据位";
            // 
            // comboBox_data_len3
            // 
            this.comboBox_data_len3.Location = new System.Drawing.Point(131, 473);
            this.comboBox_data_len3.Name = "comboBox_data_len3";
            this.comboBox_data_len3.Size = new System.Drawing.Size(160, 20);
            this.comboBox_data_len3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_data_len3.FormattingEnabled = true;
            this.comboBox_data_len3.Items.AddRange(new object[] { "5", "6", "7", "8" });
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(3, 502);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(125, 18);
            this.label127.Text = "串口3校验位";
            // 
            // comboBox_parity3
            // 
            this.comboBox_parity3.Location = new System.Drawing.Point(131, 499);
            this.comboBox_parity3.Name = "comboBox_parity3";
            this.comboBox_parity3.Size = new System.Drawing.Size(160, 20);
            this.comboBox_parity3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_parity3.FormattingEnabled = true;
            this.comboBox_parity3.Items.AddRange(new object[] { "NONE", "ODD", "EVEN" });
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(3, 528);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(125, 18);
            this.label128.Text = "串口3停止位";
            // 
            // comboBox_stop_bit3
            // 
            this.comboBox_stop_bit3.Location = new System.Drawing.Point(131, 525);
            this.comboBox_stop_bit3.Name = "comboBox_stop_bit3";
            this.comboBox_stop_bit3.Size = new System.Drawing.Size(160, 20);
            this.comboBox_stop_bit3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_stop_bit3.FormattingEnabled = true;
            this.comboBox_stop_bit3.Items.AddRange(new object[] { "1", "2" });
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(3, 554);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(125, 18);
            this.label129.Text = "串口3打包时间(ms)";
            // 
            // uartPacketTime3
            // 
            this.uartPacketTime3.Location = new System.Drawing.Point(131, 551);
            this.uartPacketTime3.Name = "uartPacketTime3";
            this.uartPacketTime3.Size = new System.Drawing.Size(160, 21);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(3, 580);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(125, 18);
            this.label130.Text = "串口3打包长度";
            // 
            // comboBoxUartPacket3
            // 
            this.comboBoxUartPacket3.Location = new System.Drawing.Point(131, 577);
            this.comboBoxUartPacket3.Name = "comboBoxUartPacket3";
            this.comboBoxUartPacket3.Size = new System.Drawing.Size(160, 20);
            this.comboBoxUartPacket3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUartPacket3.FormattingEnabled = true;
            this.comboBoxUartPacket3.Items.AddRange(new object[] { "128", "256", "512", "1024" });
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(3, 606);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(125, 18);
            this.label131.Text = "工作模式";
            // 
            // comboBox_NetType
            // 
            this.comboBox_NetType.Location = new System.Drawing.Point(131, 603);
            this.comboBox_NetType.Name = "comboBox_NetType";
            this.comboBox_NetType.Size = new System.Drawing.Size(160, 20);
            this.comboBox_NetType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_NetType.FormattingEnabled = true;
            this.comboBox_NetType.Items.AddRange(new object[] { "TCP Client", "TCP Server", "UDP Client", "UDP Server", "TCP Client+Server", "云平台", "云平台(备用)", "HTTP", "MQTT", "WebSocket" });
            // 
            // Label71
            // 
            this.Label71.Location = new System.Drawing.Point(295, 604);
            this.Label71.Name = "Label71";
            this.Label71.Size = new System.Drawing.Size(18, 18);
            this.Label71.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label71.Text = "?";
            this.Label71.Click += new System.EventHandler(this.Label71_Click);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(3, 632);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(125, 18);
            this.label132.Text = "本地端口1";
            // 
            // textBox_local_IP_port
            // 
            this.textBox_local_IP_port.Location = new System.Drawing.Point(131, 629);
            this.textBox_local_IP_port.Name = "textBox_local_IP_port";
            this.textBox_local_IP_port.Size = new System.Drawing.Size(160, 21);
            // 
            // Label72
            // 
            this.Label72.Location = new System.Drawing.Point(295, 630);
            this.Label72.Name = "Label72";
            this.Label72.Size = new System.Drawing.Size(18, 18);
            this.Label72.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label72.Text = "?";
            this.Label72.Click += new System.EventHandler(this.Label72_Click);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(3, 658);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(125, 18);
            this.label133.Text = "目标地址1";
            // 
            // textBox_Sever_ip
            // 
            this.textBox_Sever_ip.Location = new System.Drawing.Point(131, 655);
            this.textBox_Sever_ip.Name = "textBox_Sever_ip";
            this.textBox_Sever_ip.Size = new System.Drawing.Size(160, 21);
            // 
            // Label73
            // 
            this.Label73.Location = new System.Drawing.Point(295, 656);
            this.Label73.Name = "Label73";
            this.Label73.Size = new System.Drawing.Size(18, 18);
            this.Label73.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label73.Text = "?";
            this.Label73.Click += new System.EventHandler(this.Label73_Click);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(3, 684);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(125, 18);
            this.label134.Text = "目标端口1";
            // 
            // textBox_Sever_ip_port
            // 
            this.textBox_Sever_ip_port.Location = new System.Drawing.Point(131, 681);
            this.textBox_Sever_ip_port.Name = "textBox_Sever_ip_port";
            this.textBox_Sever_ip_port.Size = new System.Drawing.Size(160, 21);
            // 
            // Label75
            // 
            this.Label75.Location = new System.Drawing.Point(295, 682);
            this.Label75.Name = "Label75";
            this.Label75.Size = new System.Drawing.Size(18, 18);
            this.Label75.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label75.Text = "?";
            this.Label75.Click += new System.EventHandler(this.Label75_Click);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(3, 710);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(125, 18);
            this.label135.Text = "域名解析1";
            // 
            // AnalyseIP
            // 
            this.AnalyseIP.Location = new System.Drawing.Point(131, 707);
            this.AnalyseIP.Name = "AnalyseIP";
            this.AnalyseIP.Size = new System.Drawing.Size(160, 21);
            // 
            // Label76
            // 
            this.Label76.Location = new System.Drawing.Point(295, 708);
            this.Label76.Name = "Label76";
            this.Label76.Size = new System.Drawing.Size(18, 18);
            this.Label76.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label76.Text = "?";
            this.Label76.Click += new System.EventHandler(this.Label76_Click);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(3, 736);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(125, 18);
            this.label136.Text = "本地端口2";
            // 
            // textBox_local_IP_port2
            // 
            this.textBox_local_IP_port2.Location = new System.Drawing.Point(131, 733);
            this.textBox_local_IP_port2.Name = "textBox_local_IP_port2";
            this.textBox_local_IP_port2.Size = new System.Drawing.Size(160, 21);
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(3, 762);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(125, 18);
            this.label137.Text = "目标地址2";
            // 
            // textBox_Sever_ip2
            // 
            this.textBox_Sever_ip2.Location = new System.Drawing.Point(131, 759);
            this.textBox_Sever_ip2.Name = "textBox_Sever_ip2";
            this.textBox_Sever_ip2.Size = new System.Drawing.Size(160, 21);
            // 
            // label138
            // 
            this.label138.Location = new System.Drawing.Point(3, 788);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(125, 18);
            this.label138.Text = "目标端口2";
            // 
            // textBox_Sever_ip_port2
            // 
            this.textBox_Sever_ip_port2.Location = new System.Drawing.Point(131, 785);
            this.textBox_Sever_ip_port2.Name = "textBox_Sever_ip_port2";
            this.textBox_Sever_ip_port2.Size = new System.Drawing.Size(160, 21);
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(3, 814);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(125, 18);
            this.label139.Text = "域名解析2";
            // 
            // AnalyseIP2
            // 
            this.AnalyseIP2.Location = new System.Drawing.Point(131, 811);
            this.AnalyseIP2.Name = "AnalyseIP2";
            this.AnalyseIP2.Size = new System.Drawing.Size(160, 21);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(3, 840);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(125, 18);
            this.label140.Text = "重连时间(s)";
            // 
            // relinkTime
            // 
            this.relinkTime.Location = new System.Drawing.Point(131, 837);
            this.relinkTime.Name = "relinkTime";
            this.relinkTime.Size = new System.Drawing.Size(160, 21);
            // 
            // RegisterPanel
            // 
            this.RegisterPanel.Location = new System.Drawing.Point(415, 30);
            this.RegisterPanel.Name = "RegisterPanel";
            this.RegisterPanel.Size = new System.Drawing.Size(340, 500);
            this.RegisterPanel.AutoScroll = true;
            this.RegisterPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RegisterPanel.Controls.Add(this.label141);
            this.RegisterPanel.Controls.Add(this.RegisterMode);
            this.RegisterPanel.Controls.Add(this.Label77);
            this.RegisterPanel.Controls.Add(this.label142);
            this.RegisterPanel.Controls.Add(this.comboBox_DTUID_mode);
            this.RegisterPanel.Controls.Add(this.label143);
            this.RegisterPanel.Controls.Add(this.rDataType);
            this.RegisterPanel.Controls.Add(this.pictureBox59);
            this.RegisterPanel.Controls.Add(this.label144);
            this.RegisterPanel.Controls.Add(this.textBox_DTUID_data);
            this.RegisterPanel.Controls.Add(this.Label78);
            this.RegisterPanel.Controls.Add(this.label145);
            this.RegisterPanel.Controls.Add(this.HeartMode);
            this.RegisterPanel.Controls.Add(this.Label79);
            this.RegisterPanel.Controls.Add(this.label146);
            this.RegisterPanel.Controls.Add(this.hDataType);
            this.RegisterPanel.Controls.Add(this.pictureBox58);
            this.RegisterPanel.Controls.Add(this.label147);
            this.RegisterPanel.Controls.Add(this.textBox_heart_data);
            this.RegisterPanel.Controls.Add(this.Label80);
            this.RegisterPanel.Controls.Add(this.label148);
            this.RegisterPanel.Controls.Add(this.textBox_heart_time);
            this.RegisterPanel.Controls.Add(this.Label81);
            this.RegisterPanel.Controls.Add(this.label149);
            this.RegisterPanel.Controls.Add(this.Acktime);
            this.RegisterPanel.Controls.Add(this.Label82);
            this.RegisterPanel.Controls.Add(this.label150);
            this.RegisterPanel.Controls.Add(this.Porttime);
            this.RegisterPanel.Controls.Add(this.Label86);
            this.RegisterPanel.Controls.Add(this.label151);
            this.RegisterPanel.Controls.Add(this.textBox_Dsctime);
            this.RegisterPanel.Controls.Add(this.Label87);
            this.RegisterPanel.Controls.Add(this.label152);
            this.RegisterPanel.Controls.Add(this.DTUCloudID);
            this.RegisterPanel.Controls.Add(this.label153);
            this.RegisterPanel.Controls.Add(this.DTUPassword);
            this.RegisterPanel.Controls.Add(this.label154);
            this.RegisterPanel.Controls.Add(this.rHttpPath);
            this.RegisterPanel.Controls.Add(this.label155);
            this.RegisterPanel.Controls.Add(this.httpHead);
            this.RegisterPanel.Controls.Add(this.label156);
            this.RegisterPanel.Controls.Add(this.method);
            this.RegisterPanel.Controls.Add(this.label157);
            this.RegisterPanel.Controls.Add(this.isReturnHead);
            this.RegisterPanel.Controls.Add(this.label158);
            this.RegisterPanel.Controls.Add(this.linkMode);
            this.RegisterPanel.Controls.Add(this.label159);
            this.RegisterPanel.Controls.Add(this.ClientID1);
            this.RegisterPanel.Controls.Add(this.pictureBox63);
            this.RegisterPanel.Controls.Add(this.label160);
            this.RegisterPanel.Controls.Add(this.mqttuserid);
            this.RegisterPanel.Controls.Add(this.pictureBox62);
            this.RegisterPanel.Controls.Add(this.label161);
            this.RegisterPanel.Controls.Add(this.mqttpassword);
            this.RegisterPanel.Controls.Add(this.pictureBox61);
            this.RegisterPanel.Controls.Add(this.label162);
            this.RegisterPanel.Controls.Add(this.Subtxt1);
            this.RegisterPanel.Controls.Add(this.pictureBox60);
            this.RegisterPanel.Controls.Add(this.label163);
            this.RegisterPanel.Controls.Add(this.pubtxt1);
            this.RegisterPanel.Controls.Add(this.pictureBox17);
            this.RegisterPanel.Controls.Add(this.label164);
            this.RegisterPanel.Controls.Add(this.Mqttheart);
            this.RegisterPanel.Controls.Add(this.pictureBox55);
            this.RegisterPanel.Controls.Add(this.label165);
            this.RegisterPanel.Controls.Add(this.cleardialog1);
            this.RegisterPanel.Controls.Add(this.label166);
            this.RegisterPanel.Controls.Add(this.Keepdialog1);
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(3, 8);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(125, 18);
            this.label141.Text = "注册包";
            // 
            // RegisterMode
            // 
            this.RegisterMode.Location = new System.Drawing.Point(131, 5);
            this.RegisterMode.Name = "RegisterMode";
            this.RegisterMode.Size = new System.Drawing.Size(160, 20);
            this.RegisterMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RegisterMode.FormattingEnabled = true;
            this.RegisterMode.Items.AddRange(new object[] { "关闭", "连接时发送", "每包数据前发送", "两者都发送" });
            // 
            // Label77
            // 
            this.Label77.Location = new System.Drawing.Point(295, 6);
            this.Label77.Name = "Label77";
            this.Label77.Size = new System.Drawing.Size(18, 18);
            this.Label77.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label77.Text = "?";
            this.Label77.Click += new System.EventHandler(this.Label77_Click);
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(3, 34);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(125, 18);
            this.label142.Text = "注册包内容";
            // 
            // comboBox_DTUID_mode
            // 
            this.comboBox_DTUID_mode.Location = new System.Drawing.Point(131, 31);
            this.comboBox_DTUID_mode.Name = "comboBox_DTUID_mode";
            this.comboBox_DTUID_mode.Size = new System.Drawing.Size(160, 20);
            this.comboBox_DTUID_mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_DTUID_mode.FormattingEnabled = true;
            this.comboBox_DTUID_mode.Items.AddRange(new object[] { "自定义数据", "MAC地址" });
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(3, 60);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(125, 18);
            this.label143.Text = "注册包格式";
            // 
            // rDataType
            // 
            this.rDataType.Location = new System.Drawing.Point(131, 57);
            this.rDataType.Name = "rDataType";
            this.rDataType.Size = new System.Drawing.Size(160, 20);
            this.rDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.rDataType.FormattingEnabled = true;
            this.rDataType.Items.AddRange(new object[] { "ASCII", "HEX" });
            // 
            // pictureBox59
            // 
            this.pictureBox59.Location = new System.Drawing.Point(295, 58);
            this.pictureBox59.Name = "pictureBox59";
            this.pictureBox59.Size = new System.Drawing.Size(18, 18);
            this.pictureBox59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox59.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox59.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox59.Click += new System.EventHandler(this.pictureBox59_Click);
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(3, 86);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(125, 18);
            this.label144.Text = "注册包数据";
            // 
            // textBox_DTUID_data
            // 
            this.textBox_DTUID_data.Location = new System.Drawing.Point(131, 83);
            this.textBox_DTUID_data.Name = "textBox_DTUID_data";
            this.textBox_DTUID_data.Size = new System.Drawing.Size(160, 21);
            // 
            // Label78
            // 
            this.Label78.Location = new System.Drawing.Point(295, 84);
            this.Label78.Name = "Label78";
            this.Label78.Size = new System.Drawing.Size(18, 18);
            this.Label78.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label78.Text = "?";
            this.Label78.Click += new System.EventHandler(this.Label78_Click);
            // 
            // label145
            // 
            this.label145.Location = new System.Drawing.Point(3, 112);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(125, 18);
            this.label145.Text = "心跳包";
            // 
            // HeartMode
            // 
            this.HeartMode.Location = new System.Drawing.Point(131, 109);
            this.HeartMode.Name = "HeartMode";
            this.HeartMode.Size = new System.Drawing.Size(160, 20);
            this.HeartMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.HeartMode.FormattingEnabled = true;
            this.HeartMode.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // Label79
            // 
            this.Label79.Location = new System.Drawing.Point(295, 110);
            this.Label79.Name = "Label79";
            this.Label79.Size = new System.Drawing.Size(18, 18);
            this.Label79.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label79.Text = "?";
            this.Label79.Click += new System.EventHandler(this.Label79_Click);
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(3, 138);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(125, 18);
            this.label146.Text = "心跳包格式";
            // 
            // hDataType
            // 
            this.hDataType.Location = new System.Drawing.Point(131, 135);
            this.hDataType.Name = "hDataType";
            this.hDataType.Size = new System.Drawing.Size(160, 20);
            this.hDataType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.hDataType.FormattingEnabled = true;
            this.hDataType.Items.AddRange(new object[] { "ASCII", "HEX" });
            // 
            // pictureBox58
            // 
            this.pictureBox58.Location = new System.Drawing.Point(295, 136);
            this.pictureBox58.Name = "pictureBox58";
            this.pictureBox58.Size = new System.Drawing.Size(18, 18);
            this.pictureBox58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox58.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox58.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox58.Click += new System.EventHandler(this.pictureBox58_Click);
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(3, 164);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(125, 18);
            this.label147.Text = "心跳包数据";
            // 
            // textBox_heart_data
            // 
            this.textBox_heart_data.Location = new System.Drawing.Point(131, 161);
            this.textBox_heart_data.Name = "textBox_heart_data";
            this.textBox_heart_data.Size = new System.Drawing.Size(160, 21);
            // 
            // Label80
            // 
            this.Label80.Location = new System.Drawing.Point(295, 162);
            this.Label80.Name = "Label80";
            this.Label80.Size = new System.Drawing.Size(18, 18);
            this.Label80.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label80.Text = "?";
            this.Label80.Click += new System.EventHandler(this.Label80_Click);
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(3, 190);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(125, 18);
            this.label148.Text = "心跳时间(s)";
            // 
            // textBox_heart_time
            // 
            this.textBox_heart_time.Location = new System.Drawing.Point(131, 187);
            this.textBox_heart_time.Name = "textBox_heart_time";
            this.textBox_heart_time.Size = new System.Drawing.Size(160, 21);
            // 
            // Label81
            // 
            this.Label81.Location = new System.Drawing.Point(295, 188);
            this.Label81.Name = "Label81";
            this.Label81.Size = new System.Drawing.Size(18, 18);
            this.Label81.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label81.Text = "?";
            this.Label81.Click += new System.EventHandler(this.Label81_Click);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(3, 216);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(125, 18);
            this.label149.Text = "应答超时(s)";
            // 
            // Acktime
            // 
            this.Acktime.Location = new System.Drawing.Point(131, 213);
            this.Acktime.Name = "Acktime";
            this.Acktime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label82
            // 
            this.Label82.Location = new System.Drawing.Point(295, 214);
            this.Label82.Name = "Label82";
            this.Label82.Size = new System.Drawing.Size(18, 18);
            this.Label82.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label82.Text = "?";
            this.Label82.Click += new System.EventHandler(this.Label82_Click);
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(3, 242);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(125, 18);
            this.label150.Text = "串口超时(s)";
            // 
            // Porttime
            // 
            this.Porttime.Location = new System.Drawing.Point(131, 239);
            this.Porttime.Name = "Porttime";
            this.Porttime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label86
            // 
            this.Label86.Location = new System.Drawing.Point(295, 240);
            this.Label86.Name = "Label86";
            this.Label86.Size = new System.Drawing.Size(18, 18);
            this.Label86.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label86.Text = "?";
            this.Label86.Click += new System.EventHandler(this.Label86_Click);
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(3, 268);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(125, 18);
            this.label151.Text = "断开时间(s)";
            // 
            // textBox_Dsctime
            // 
            this.textBox_Dsctime.Location = new System.Drawing.Point(131, 265);
            this.textBox_Dsctime.Name = "textBox_Dsctime";
            this.textBox_Dsctime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label87
            // 
            this.Label87.Location = new System.Drawing.Point(295, 266);
            this.Label87.Name = "Label87";
            this.Label87.Size = new System.Drawing.Size(18, 18);
            this.Label87.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label87.Text = "?";
            this.Label87.Click += new System.EventHandler(this.Label87_Click);
            // 
            // label152
            // 
            this.label152.Location = new System.Drawing.Point(3, 294);
            this.label152.Name = "label152";
            this.label152.Size = new System.Drawing.Size(125, 18);
            this.label152.Text = "云平台ID";
            // 
            // DTUCloudID
            // 
            this.DTUCloudID.Location = new System.Drawing.Point(131, 291);
            this.DTUCloudID.Name = "DTUCloudID";
            this.DTUCloudID.Size = new System.Drawing.Size(160, 21);
            // 
            // label153
            // 
            this.label153.Location = new System.Drawing.Point(3, 320);
            this.label153.Name = "label153";
            this.label153.Size = new System.Drawing.Size(125, 18);
            this.label153.Text = "云平台密码";
            // 
            // DTUPassword
            // 
            this.DTUPassword.Location = new System.Drawing.Point(131, 317);
            this.DTUPassword.Name = "DTUPassword";
            this.DTUPassword.Size = new System.Drawing.Size(160, 21);
            // 
            // label154
            // 
            this.label154.Location = new System.Drawing.Point(3, 346);
            this.label154.Name = "label154";
            this.label154.Size = new System.Drawing.Size(125, 18);
            this.label154.Text = "HTTP路径";
            // 
            // rHttpPath
            // 
            this.rHttpPath.Location = new System.Drawing.Point(131, 343);
            this.rHttpPath.Name = "rHttpPath";
            this.rHttpPath.Size = new System.Drawing.Size(160, 21);
            // 
            // label155
            // 
            this.label155.Location = new System.Drawing.Point(3, 372);
            this.label155.Name = "label155";
            this.label155.Size = new System.Drawing.Size(125, 18);
            this.label155.Text = "HTTP头";
            // 
            // httpHead
            // 
            this.httpHead.Location = new System.Drawing.Point(131, 369);
            this.httpHead.Name = "httpHead";
            this.httpHead.Size = new System.Drawing.Size(160, 21);
            // 
            // label156
            // 
            this.label156.Location = new System.Drawing.Point(3, 398);
            this.label156.Name = "label156";
            this.label156.Size = new System.Drawing.Size(125, 18);
            this.label156.Text = "HTTP方式";
            // 
            // method
            // 
            this.method.Location = new System.Drawing.Point(131, 395);
            this.method.Name = "method";
            this.method.Size = new System.Drawing.Size(160, 20);
            this.method.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.method.FormattingEnabled = true;
            this.method.Items.AddRange(new object[] { "GET", "POST" });
            // 
            // label157
            // 
            this.label157.Location = new System.Drawing.Point(3, 424);
            this.label157.Name = "label157";
            this.label157.Size = new System.Drawing.Size(125, 18);
            this.label157.Text = "返回HTTP头";
            // 
            // isReturnHead
            // 
            this.isReturnHead.Location = new System.Drawing.Point(131, 421);
            this.isReturnHead.Name = "isReturnHead";
            this.isReturnHead.Size = new System.Drawing.Size(160, 20);
            this.isReturnHead.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.isReturnHead.FormattingEnabled = true;
            this.isReturnHead.Items.AddRange(new object[] { "不返回", "返回" });
            // 
            // label158
            // 
            this.label158.Location = new System.Drawing.Point(3, 450);
            this.label158.Name = "label158";
            this.label158.Size = new System.Drawing.Size(125, 18);
            this.label158.Text = "HTTP连接";
            // 
            // linkMode
            // 
            this.linkMode.Location = new System.Drawing.Point(131, 447);
            this.linkMode.Name = "linkMode";
            this.linkMode.Size = new System.Drawing.Size(160, 20);
            this.linkMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.linkMode.FormattingEnabled = true;
            this.linkMode.Items.AddRange(new object[] { "短连接", "长连接" });
            // 
            // label159
            // 
            this.label159.Location = new System.Drawing.Point(3, 476);
            this.label159.Name = "label159";
            this.label159.Size = new System.Drawing.Size(125, 18);
            this.label159.Text = "MQTT ClientID";
            // 
            // ClientID1
            // 
            this.ClientID1.Location = new System.Drawing.Point(131, 473);
            this.ClientID1.Name = "ClientID1";
            this.ClientID1.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox63
            // 
            this.pictureBox63.Location = new System.Drawing.Point(295, 474);
            this.pictureBox63.Name = "pictureBox63";
            this.pictureBox63.Size = new System.Drawing.Size(18, 18);
            this.pictureBox63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox63.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox63.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox63.Click += new System.EventHandler(this.pictureBox63_Click);
            // 
            // label160
            // 
            this.label160.Location = new System.Drawing.Point(3, 502);
            this.label160.Name = "label160";
            this.label160.Size = new System.Drawing.Size(125, 18);
            this.label160.Text = "MQTT用户名";
            // 
            // mqttuserid
            // 
            this.mqttuserid.Location = new System.Drawing.Point(131, 499);
            this.mqttuserid.Name = "mqttuserid";
            this.mqttuserid.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox62
            // 
            this.pictureBox62.Location = new System.Drawing.Point(295, 500);
            this.pictureBox62.Name = "pictureBox62";
            this.pictureBox62.Size = new System.Drawing.Size(18, 18);
            this.pictureBox62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox62.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox62.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox62.Click += new System.EventHandler(this.pictureBox62_Click);
            // 
            // label161
            // 
            this.label161.Location = new System.Drawing.Point(3, 528);
            this.label161.Name = "label161";
            this.label161.Size = new System.Drawing.Size(125, 18);
            this.label161.Text = "MQTT密码";
            // 
            // mqttpassword
            // 
            this.mqttpassword.Location = new System.Drawing.Point(131, 525);
            this.mqttpassword.Name = "mqttpassword";
            this.mqttpassword.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox61
            // 
            this.pictureBox61.Location = new System.Drawing.Point(295, 526);
            this.pictureBox61.Name = "pictureBox61";
            this.pictureBox61.Size = new System.Drawing.Size(18, 18);
            this.pictureBox61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox61.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox61.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox61.Click += new System.EventHandler(this.pictureBox61_Click);
            // 
            // label162
            // 
            this.label162.Location = new System.Drawing.Point(3, 554);
            this.label162.Name = "label162";
            this.label162.Size = new System.Drawing.Size(125, 18);
            this.label162.Text = "订阅主题";
            // 
            // Subtxt1
            // 
            this.Subtxt1.Location = new System.Drawing.Point(131, 551);
            this.Subtxt1.Name = "Subtxt1";
            this.Subtxt1.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox60
            // 
            this.pictureBox60.Location = new System.Drawing.Point(295, 552);
            this.pictureBox60.Name = "pictureBox60";
            this.pictureBox60.Size = new System.Drawing.Size(18, 18);
            this.pictureBox60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox60.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox60.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox60.Click += new System.EventHandler(this.pictureBox60_Click);
            // 
            // label163
            // 
            this.label163.Location = new System.Drawing.Point(3, 580);
            this.label163.Name = "label163";
            this.label163.Size = new System.Drawing.Size(125, 18);
            this.label163.Text = "发布主题";
            // 
            // pubtxt1
            // 
            this.pubtxt1.Location = new System.Drawing.Point(131, 577);
            this.pubtxt1.Name = "pubtxt1";
            this.pubtxt1.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox17
            // 
            this.pictureBox17.Location = new System.Drawing.Point(295, 578);
            this.pictureBox17.Name = "pictureBox17";
            this.pictureBox17.Size = new System.Drawing.Size(18, 18);
            this.pictureBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox17.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox17.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox17.Click += new System.EventHandler(this.pictureBox17_Click);
            // 
            // label164
            // 
            this.label164.Location = new System.Drawing.Point(3, 606);
            this.label164.Name = "label164";
            this.label164.Size = new System.Drawing.Size(125, 18);
            this.label164.Text = "MQTT心跳(s)";
            // 
            // Mqttheart
            // 
            this.Mqttheart.Location = new System.Drawing.Point(131, 603);
            this.Mqttheart.Name = "Mqttheart";
            this.Mqttheart.Size = new System.Drawing.Size(160, 21);
            // 
            // pictureBox55
            // 
            this.pictureBox55.Location = new System.Drawing.Point(295, 604);
            this.pictureBox55.Name = "pictureBox55";
            this.pictureBox55.Size = new System.Drawing.Size(18, 18);
            this.pictureBox55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox55.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox55.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox55.Click += new System.EventHandler(this.pictureBox55_Click);
            // 
            // label165
            // 
            this.label165.Location = new System.Drawing.Point(3, 632);
            this.label165.Name = "label165";
            this.label165.Size = new System.Drawing.Size(125, 18);
            this.label165.Text = "清除会话";
            // 
            // cleardialog1
            // 
            this.cleardialog1.Location = new System.Drawing.Point(131, 629);
            this.cleardialog1.Name = "cleardialog1";
            this.cleardialog1.Size = new System.Drawing.Size(160, 20);
            this.cleardialog1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cleardialog1.FormattingEnabled = true;
            this.cleardialog1.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // label166
            // 
            this.label166.Location = new System.Drawing.Point(3, 658);
            this.label166.Name = "label166";
            this.label166.Size = new System.Drawing.Size(125, 18);
            this.label166.Text = "保留信息";
            // 
            // Keepdialog1
            // 
            this.Keepdialog1.Location = new System.Drawing.Point(131, 655);
            this.Keepdialog1.Name = "Keepdialog1";
            this.Keepdialog1.Size = new System.Drawing.Size(160, 20);
            this.Keepdialog1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Keepdialog1.FormattingEnabled = true;
            this.Keepdialog1.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // Modbuspanel
            // 
            this.Modbuspanel.Location = new System.Drawing.Point(415, 30);
            this.Modbuspanel.Name = "Modbuspanel";
            this.Modbuspanel.Size = new System.Drawing.Size(340, 500);
            this.Modbuspanel.AutoScroll = true;
            this.Modbuspanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Modbuspanel.Controls.Add(this.label167);
            this.Modbuspanel.Controls.Add(this.TCPModbusEn);
            this.Modbuspanel.Controls.Add(this.Label69);
            this.Modbuspanel.Controls.Add(this.label168);
            this.Modbuspanel.Controls.Add(this.ModbusPollMode);
            this.Modbuspanel.Controls.Add(this.Label83);
            this.Modbuspanel.Controls.Add(this.label169);
            this.Modbuspanel.Controls.Add(this.PollingTime);
            this.Modbuspanel.Controls.Add(this.Label84);
            this.Modbuspanel.Controls.Add(this.Label89);
            this.Modbuspanel.Controls.Add(this.label170);
            this.Modbuspanel.Controls.Add(this.pictureBox41);
            this.Modbuspanel.Controls.Add(this.label171);
            this.Modbuspanel.Controls.Add(this.Str1En);
            this.Modbuspanel.Controls.Add(this.String1);
            this.Modbuspanel.Controls.Add(this.crcStr1);
            this.Modbuspanel.Controls.Add(this.pictureBox39);
            this.Modbuspanel.Controls.Add(this.Str2En);
            this.Modbuspanel.Controls.Add(this.String2);
            this.Modbuspanel.Controls.Add(this.crcStr2);
            this.Modbuspanel.Controls.Add(this.pictureBox38);
            this.Modbuspanel.Controls.Add(this.Str3En);
            this.Modbuspanel.Controls.Add(this.String3);
            this.Modbuspanel.Controls.Add(this.crcStr3);
            this.Modbuspanel.Controls.Add(this.pictureBox37);
            this.Modbuspanel.Controls.Add(this.Str4En);
            this.Modbuspanel.Controls.Add(this.String4);
            this.Modbuspanel.Controls.Add(this.crcStr4);
            this.Modbuspanel.Controls.Add(this.pictureBox30);
            this.Modbuspanel.Controls.Add(this.Str5En);
            this.Modbuspanel.Controls.Add(this.String5);
            this.Modbuspanel.Controls.Add(this.crcStr5);
            this.Modbuspanel.Controls.Add(this.pictureBox54);
            this.Modbuspanel.Controls.Add(this.Str6En);
            this.Modbuspanel.Controls.Add(this.String6);
            this.Modbuspanel.Controls.Add(this.crcStr6);
            this.Modbuspanel.Controls.Add(this.pictureBox40);
            this.Modbuspanel.Controls.Add(this.Str7En);
            this.Modbuspanel.Controls.Add(this.String7);
            this.Modbuspanel.Controls.Add(this.crcStr7);
            this.Modbuspanel.Controls.Add(this.pictureBox42);
            this.Modbuspanel.Controls.Add(this.Str8En);
            this.Modbuspanel.Controls.Add(this.String8);
            this.Modbuspanel.Controls.Add(this.crcStr8);
            this.Modbuspanel.Controls.Add(this.Str9En);
            this.Modbuspanel.Controls.Add(this.String9);
            this.Modbuspanel.Controls.Add(this.crcStr9);
            this.Modbuspanel.Controls.Add(this.Str10En);
            this.Modbuspanel.Controls.Add(this.String10);
            this.Modbuspanel.Controls.Add(this.crcStr10);
            // 
            // label167
            // 
            this.label167.Location = new System.Drawing.Point(3, 8);
            this.label167.Name = "label167";
            this.label167.Size = new System.Drawing.Size(125, 18);
            this.label167.Text = "TCP Modbus";
            // 
            // TCPModbusEn
            // 
            this.TCPModbusEn.Location = new System.Drawing.Point(131, 5);
            this.TCPModbusEn.Name = "TCPModbusEn";
            this.TCPModbusEn.Size = new System.Drawing.Size(160, 20);
            this.TCPModbusEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TCPModbusEn.FormattingEnabled = true;
            this.TCPModbusEn.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // Label69
            // 
            this.Label69.Location = new System.Drawing.Point(295, 6);
            this.Label69.Name = "Label69";
            this.Label69.Size = new System.Drawing.Size(18, 18);
            this.Label69.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label69.Text = "?";
            this.Label69.Click += new System.EventHandler(this.Label69_Click);
            // 
            // label168
            // 
            this.label168.Location = new System.Drawing.Point(3, 34);
            this.label168.Name = "label168";
            this.label168.Size = new System.Drawing.Size(125, 18);
            this.label168.Text = "轮询模式";
            // 
            // ModbusPollMode
            // 
            this.ModbusPollMode.Location = new System.Drawing.Point(131, 31);
            this.ModbusPollMode.Name = "ModbusPollMode";
            this.ModbusPollMode.Size = new System.Drawing.Size(160, 20);
            this.ModbusPollMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ModbusPollMode.FormattingEnabled = true;
            this.ModbusPollMode.Items.AddRange(new object[] { "关闭", "字符串轮询" });
            // 
            // Label83
            // 
            this.Label83.Location = new System.Drawing.Point(295, 32);
            this.Label83.Name = "Label83";
            this.Label83.Size = new System.Drawing.Size(18, 18);
            this.Label83.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label83.Text = "?";
            this.Label83.Click += new System.EventHandler(this.Label83_Click);
            // 
            // label169
            // 
            this.label169.Location = new System.Drawing.Point(3, 60);
            this.label169.Name = "label169";
            this.label169.Size = new System.Drawing.Size(125, 18);
            this.label169.Text = "轮询时间(s)";
            // 
            // PollingTime
            // 
            this.PollingTime.Location = new System.Drawing.Point(131, 57);
            this.PollingTime.Name = "PollingTime";
            this.PollingTime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label84
            // 
            this.Label84.Location = new System.Drawing.Point(295, 58);
            this.Label84.Name = "Label84";
            this.Label84.Size = new System.Drawing.Size(18, 18);
            this.Label84.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label84.Text = "?";
            this.Label84.Click += new System.EventHandler(this.Label84_Click);
            // 
            // Label89
            // 
            this.Label89.Location = new System.Drawing.Point(3, 86);
            this.Label89.Name = "Label89";
            this.Label89.Size = new System.Drawing.Size(18, 18);
            this.Label89.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label89.Text = "?";
            this.Label89.Click += new System.EventHandler(this.Label89_Click);
            // 
            // label170
            // 
            this.label170.Location = new System.Drawing.Point(23, 86);
            this.label170.Name = "label170";
            this.label170.Size = new System.Drawing.Size(80, 18);
            this.label170.Text = "轮询字符串";
            // 
            // pictureBox41
            // 
            this.pictureBox41.Location = new System.Drawing.Point(253, 86);
            this.pictureBox41.Name = "pictureBox41";
            this.pictureBox41.Size = new System.Drawing.Size(18, 18);
            this.pictureBox41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox41.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox41.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox41.Click += new System.EventHandler(this.pictureBox41_Click);
            // 
            // label171
            // 
            this.label171.Location = new System.Drawing.Point(273, 86);
            this.label171.Name = "label171";
            this.label171.Size = new System.Drawing.Size(40, 18);
            this.label171.Text = "CRC";
            // 
            // Str1En
            // 
            this.Str1En.Location = new System.Drawing.Point(3, 107);
            this.Str1En.Name = "Str1En";
            this.Str1En.Size = new System.Drawing.Size(50, 20);
            this.Str1En.Text = "1";
            this.Str1En.UseVisualStyleBackColor = true;
            // 
            // String1
            // 
            this.String1.Location = new System.Drawing.Point(55, 107);
            this.String1.Name = "String1";
            this.String1.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr1
            // 
            this.crcStr1.Location = new System.Drawing.Point(250, 107);
            this.crcStr1.Name = "crcStr1";
            this.crcStr1.Size = new System.Drawing.Size(50, 20);
            this.crcStr1.Text = "CRC";
            this.crcStr1.UseVisualStyleBackColor = true;
            // 
            // pictureBox39
            // 
            this.pictureBox39.Location = new System.Drawing.Point(305, 108);
            this.pictureBox39.Name = "pictureBox39";
            this.pictureBox39.Size = new System.Drawing.Size(18, 18);
            this.pictureBox39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox39.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox39.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox39.Click += new System.EventHandler(this.pictureBox39_Click);
            // 
            // Str2En
            // 
            this.Str2En.Location = new System.Drawing.Point(3, 133);
            this.Str2En.Name = "Str2En";
            this.Str2En.Size = new System.Drawing.Size(50, 20);
            this.Str2En.Text = "2";
            this.Str2En.UseVisualStyleBackColor = true;
            // 
            // String2
            // 
            this.String2.Location = new System.Drawing.Point(55, 133);
            this.String2.Name = "String2";
            this.String2.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr2
            // 
            this.crcStr2.Location = new System.Drawing.Point(250, 133);
            this.crcStr2.Name = "crcStr2";
            this.crcStr2.Size = new System.Drawing.Size(50, 20);
            this.crcStr2.Text = "CRC";
            this.crcStr2.UseVisualStyleBackColor = true;
            // 
            // pictureBox38
            // 
            this.pictureBox38.Location = new System.Drawing.Point(305, 134);
            this.pictureBox38.Name = "pictureBox38";
            this.pictureBox38.Size = new System.Drawing.Size(18, 18);
            this.pictureBox38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox38.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox38.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox38.Click += new System.EventHandler(this.pictureBox38_Click);
            // 
            // Str3En
            // 
            this.Str3En.Location = new System.Drawing.Point(3, 159);
            this.Str3En.Name = "Str3En";
            this.Str3En.Size = new System.Drawing.Size(50, 20);
            this.Str3En.Text = "3";
            this.Str3En.UseVisualStyleBackColor = true;
            // 
            // String3
            // 
            this.String3.Location = new System.Drawing.Point(55, 159);
            this.String3.Name = "String3";
            this.String3.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr3
            // 
            this.crcStr3.Location = new System.Drawing.Point(250, 159);
            this.crcStr3.Name = "crcStr3";
            this.crcStr3.Size = new System.Drawing.Size(50, 20);
            this.crcStr3.Text = "CRC";
            this.crcStr3.UseVisualStyleBackColor = true;
            // 
            // pictureBox37
            // 
            this.pictureBox37.Location = new System.Drawing.Point(305, 160);
            this.pictureBox37.Name = "pictureBox37";
            this.pictureBox37.Size = new System.Drawing.Size(18, 18);
            this.pictureBox37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox37.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox37.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox37.Click += new System.EventHandler(this.pictureBox37_Click);
            // 
            // Str4En
            // 
            this.Str4En.Location = new System.Drawing.Point(3, 185);
            this.Str4En.Name = "Str4En";
            this.Str4En.Size = new System.Drawing.Size(50, 20);
            this.Str4En.Text = "4";
            this.Str4En.UseVisualStyleBackColor = true;
            // 
            // String4
            // 
            this.String4.Location = new System.Drawing.Point(55, 185);
            this.String4.Name = "String4";
            this.String4.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr4
            // 
            this.crcStr4.Location = new System.Drawing.Point(250, 185);
            this.crcStr4.Name = "crcStr4";
            this.crcStr4.Size = new System.Drawing.Size(50, 20);
            this.crcStr4.Text = "CRC";
            this.crcStr4.UseVisualStyleBackColor = true;
            // 
            // pictureBox30
            // 
            this.pictureBox30.Location = new System.Drawing.Point(305, 186);
            this.pictureBox30.Name = "pictureBox30";
            this.pictureBox30.Size = new System.Drawing.Size(18, 18);
            this.pictureBox30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox30.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox30.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox30.Click += new System.EventHandler(this.pictureBox30_Click);
            // 
            // Str5En
            // 
            this.Str5En.Location = new System.Drawing.Point(3, 211);
            this.Str5En.Name = "Str5En";
            this.Str5En.Size = new System.Drawing.Size(50, 20);
            this.Str5En.Text = "5";
            this.Str5En.UseVisualStyleBackColor = true;
            // 
            // String5
            // 
            this.String5.Location = new System.Drawing.Point(55, 211);
            this.String5.Name = "String5";
            this.String5.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr5
            // 
            this.crcStr5.Location = new System.Drawing.Point(250, 211);
            this.crcStr5.Name = "crcStr5";
            this.crcStr5.Size = new System.Drawing.Size(50, 20);
            this.crcStr5.Text = "CRC";
            this.crcStr5.UseVisualStyleBackColor = true;
            // 
            // pictureBox54
            // 
            this.pictureBox54.Location = new System.Drawing.Point(305, 212);
            this.pictureBox54.Name = "pictureBox54";
            this.pictureBox54.Size = new System.Drawing.Size(18, 18);
            this.pictureBox54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox54.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox54.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox54.Click += new System.EventHandler(this.pictureBox54_Click);
            // 
            // Str6En
            // 
            this.Str6En.Location = new System.Drawing.Point(3, 237);
            this.Str6En.Name = "Str6En";
            this.Str6En.Size = new System.Drawing.Size(50, 20);
            this.Str6En.Text = "6";
            this.Str6En.UseVisualStyleBackColor = true;
            // 
            // String6
            // 
            this.String6.Location = new System.Drawing.Point(55, 237);
            this.String6.Name = "String6";
            this.String6.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr6
            // 
            this.crcStr6.Location = new System.Drawing.Point(250, 237);
            this.crcStr6.Name = "crcStr6";
            this.crcStr6.Size = new System.Drawing.Size(50, 20);
            this.crcStr6.Text = "CRC";
            this.crcStr6.UseVisualStyleBackColor = true;
            // 
            // pictureBox40
            // 
            this.pictureBox40.Location = new System.Drawing.Point(305, 238);
            this.pictureBox40.Name = "pictureBox40";
            this.pictureBox40.Size = new System.Drawing.Size(18, 18);
            this.pictureBox40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox40.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox40.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox40.Click += new System.EventHandler(this.pictureBox40_Click);
            // 
            // Str7En
            // 
            this.Str7En.Location = new System.Drawing.Point(3, 263);
            this.Str7En.Name = "Str7En";
            this.Str7En.Size = new System.Drawing.Size(50, 20);
            this.Str7En.Text = "7";
            this.Str7En.UseVisualStyleBackColor = true;
            // 
            // String7
            // 
            this.String7.Location = new System.Drawing.Point(55, 263);
            this.String7.Name = "String7";
            this.String7.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr7
            // 
            this.crcStr7.Location = new System.Drawing.Point(250, 263);
            this.crcStr7.Name = "crcStr7";
            this.crcStr7.Size = new System.Drawing.Size(50, 20);
            this.crcStr7.Text = "CRC";
            this.crcStr7.UseVisualStyleBackColor = true;
            // 
            // pictureBox42
            // 
            this.pictureBox42.Location = new System.Drawing.Point(305, 264);
            this.pictureBox42.Name = "pictureBox42";
            this.pictureBox42.Size = new System.Drawing.Size(18, 18);
            this.pictureBox42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox42.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox42.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox42.Click += new System.EventHandler(this.pictureBox42_Click);
            // 
            // Str8En
            // 
            this.Str8En.Location = new System.Drawing.Point(3, 289);
            this.Str8En.Name = "Str8En";
            this.Str8En.Size = new System.Drawing.Size(50, 20);
            this.Str8En.Text = "8";
            this.Str8En.UseVisualStyleBackColor = true;
            // 
            // String8
            // 
            this.String8.Location = new System.Drawing.Point(55, 289);
            this.String8.Name = "String8";
            this.String8.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr8
            // 
            this.crcStr8.Location = new System.Drawing.Point(250, 289);
            this.crcStr8.Name = "crcStr8";
            this.crcStr8.Size = new System.Drawing.Size(50, 20);
            this.crcStr8.Text = "CRC";
            this.crcStr8.UseVisualStyleBackColor = true;
            // 
            // Str9En
            // 
            this.Str9En.Location = new System.Drawing.Point(3, 315);
            this.Str9En.Name = "Str9En";
            this.Str9En.Size = new System.Drawing.Size(50, 20);
            this.Str9En.Text = "9";
            this.Str9En.UseVisualStyleBackColor = true;
            // 
            // String9
            // 
            this.String9.Location = new System.Drawing.Point(55, 315);
            this.String9.Name = "String9";
            this.String9.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr9
            // 
            this.crcStr9.Location = new System.Drawing.Point(250, 315);
            this.crcStr9.Name = "crcStr9";
            this.crcStr9.Size = new System.Drawing.Size(50, 20);
            this.crcStr9.Text = "CRC";
            this.crcStr9.UseVisualStyleBackColor = true;
            // 
            // Str10En
            // 
            this.Str10En.Location = new System.Drawing.Point(3, 341);
            this.Str10En.Name = "Str10En";
            this.Str10En.Size = new System.Drawing.Size(50, 20);
            this.Str10En.Text = "10";
            this.Str10En.UseVisualStyleBackColor = true;
            // 
            // String10
            // 
            this.String10.Location = new System.Drawing.Point(55, 341);
            this.String10.Name = "String10";
            this.String10.Size = new System.Drawing.Size(190, 21);
            // 
            // crcStr10
            // 
            this.crcStr10.Location = new System.Drawing.Point(250, 341);
            this.crcStr10.Name = "crcStr10";
            this.crcStr10.Size = new System.Drawing.Size(50, 20);
            this.crcStr10.Text = "CRC";
            this.crcStr10.UseVisualStyleBackColor = true;
            // 
            // PnlDiagnose
            // 
            this.PnlDiagnose.Location = new System.Drawing.Point(415, 30);
            this.PnlDiagnose.Name = "PnlDiagnose";
            this.PnlDiagnose.Size = new System.Drawing.Size(340, 500);
            this.PnlDiagnose.AutoScroll = true;
            this.PnlDiagnose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlDiagnose.Controls.Add(this.label172);
            this.PnlDiagnose.Controls.Add(this.Version);
            this.PnlDiagnose.Controls.Add(this.label173);
            this.PnlDiagnose.Controls.Add(this.textBox_MAC);
            this.PnlDiagnose.Controls.Add(this.Label66);
            this.PnlDiagnose.Controls.Add(this.label174);
            this.PnlDiagnose.Controls.Add(this.macMulCast);
            this.PnlDiagnose.Controls.Add(this.label175);
            this.PnlDiagnose.Controls.Add(this.resttime);
            this.PnlDiagnose.Controls.Add(this.Label88);
            this.PnlDiagnose.Controls.Add(this.label176);
            this.PnlDiagnose.Controls.Add(this.CboEncrypt);
            this.PnlDiagnose.Controls.Add(this.label177);
            this.PnlDiagnose.Controls.Add(this.TxtWebAccount);
            this.PnlDiagnose.Controls.Add(this.label178);
            this.PnlDiagnose.Controls.Add(this.TxtWebSercret);
            this.PnlDiagnose.Controls.Add(this.label179);
            this.PnlDiagnose.Controls.Add(this.CboNetState);
            this.PnlDiagnose.Controls.Add(this.label180);
            this.PnlDiagnose.Controls.Add(this.CboAtReady);
            this.PnlDiagnose.Controls.Add(this.label181);
            this.PnlDiagnose.Controls.Add(this.CboRestart);
            this.PnlDiagnose.Controls.Add(this.label182);
            this.PnlDiagnose.Controls.Add(this.PinReuse);
            // 
            // label172
            // 
            this.label172.Location = new System.Drawing.Point(3, 8);
            this.label172.Name = "label172";
            this.label172.Size = new System.Drawing.Size(125, 18);
            this.label172.Text = "软件版本";
            // 
            // Version
            // 
            this.Version.Location = new System.Drawing.Point(131, 5);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(160, 21);
            // 
            // label173
            // 
            this.label173.Location = new System.Drawing.Point(3, 34);
            this.label173.Name = "label173";
            this.label173.Size = new System.Drawing.Size(125, 18);
            this.label173.Text = "MAC地址";
            // 
            // textBox_MAC
            // 
            this.textBox_MAC.Location = new System.Drawing.Point(131, 31);
            this.textBox_MAC.Name = "textBox_MAC";
            this.textBox_MAC.Size = new System.Drawing.Size(160, 21);
            // 
            // Label66
            // 
            this.Label66.Location = new System.Drawing.Point(295, 32);
            this.Label66.Name = "Label66";
            this.Label66.Size = new System.Drawing.Size(18, 18);
            this.Label66.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label66.Text = "?";
            this.Label66.Click += new System.EventHandler(this.Label66_Click);
            // 
            // label174
            // 
            this.label174.Location = new System.Drawing.Point(3, 60);
            this.label174.Name = "label174";
            this.label174.Size = new System.Drawing.Size(125, 18);
            this.label174.Text = "MAC方式(1组播2广播)";
            // 
            // macMulCast
            // 
            this.macMulCast.Location = new System.Drawing.Point(131, 57);
            this.macMulCast.Name = "macMulCast";
            this.macMulCast.Size = new System.Drawing.Size(160, 21);
            // 
            // label175
            // 
            this.label175.Location = new System.Drawing.Point(3, 86);
            this.label175.Name = "label175";
            this.label175.Size = new System.Drawing.Size(125, 18);
            this.label175.Text = "定时重启(s)";
            // 
            // resttime
            // 
            this.resttime.Location = new System.Drawing.Point(131, 83);
            this.resttime.Name = "resttime";
            this.resttime.Size = new System.Drawing.Size(160, 21);
            // 
            // Label88
            // 
            this.Label88.Location = new System.Drawing.Point(295, 84);
            this.Label88.Name = "Label88";
            this.Label88.Size = new System.Drawing.Size(18, 18);
            this.Label88.Cursor = System.Windows.Forms.Cursors.Hand;
            this.Label88.Text = "?";
            this.Label88.Click += new System.EventHandler(this.Label88_Click);
            // 
            // label176
            // 
            this.label176.Location = new System.Drawing.Point(3, 112);
            this.label176.Name = "label176";
            this.label176.Size = new System.Drawing.Size(125, 18);
            this.label176.Text = "UDP配置管控";
            // 
            // CboEncrypt
            // 
            this.CboEncrypt.Location = new System.Drawing.Point(131, 109);
            this.CboEncrypt.Name = "CboEncrypt";
            this.CboEncrypt.Size = new System.Drawing.Size(160, 20);
            this.CboEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEncrypt.FormattingEnabled = true;
            this.CboEncrypt.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // label177
            // 
            this.label177.Location = new System.Drawing.Point(3, 138);
            this.label177.Name = "label177";
            this.label177.Size = new System.Drawing.Size(125, 18);
            this.label177.Text = "网页账号";
            // 
            // TxtWebAccount
            // 
            this.TxtWebAccount.Location = new System.Drawing.Point(131, 135);
            this.TxtWebAccount.Name = "TxtWebAccount";
            this.TxtWebAccount.Size = new System.Drawing.Size(160, 21);
            // 
            // label178
            // 
            this.label178.Location = new System.Drawing.Point(3, 164);
            this.label178.Name = "label178";
            this.label178.Size = new System.Drawing.Size(125, 18);
            this.label178.Text = "网页密码";
            // 
            // TxtWebSercret
            // 
            this.TxtWebSercret.Location = new System.Drawing.Point(131, 161);
            this.TxtWebSercret.Name = "TxtWebSercret";
            this.TxtWebSercret.Size = new System.Drawing.Size(160, 21);
            // 
            // label179
            // 
            this.label179.Location = new System.Drawing.Point(3, 190);
            this.label179.Name = "label179";
            this.label179.Size = new System.Drawing.Size(125, 18);
            this.label179.Text = "网络状态日志";
            // 
            // CboNetState
            // 
            this.CboNetState.Location = new System.Drawing.Point(131, 187);
            this.CboNetState.Name = "CboNetState";
            this.CboNetState.Size = new System.Drawing.Size(160, 20);
            this.CboNetState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboNetState.FormattingEnabled = true;
            this.CboNetState.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // label180
            // 
            this.label180.Location = new System.Drawing.Point(3, 216);
            this.label180.Name = "label180";
            this.label180.Size = new System.Drawing.Size(125, 18);
            this.label180.Text = "启动信息日志";
            // 
            // CboAtReady
            // 
            this.CboAtReady.Location = new System.Drawing.Point(131, 213);
            this.CboAtReady.Name = "CboAtReady";
            this.CboAtReady.Size = new System.Drawing.Size(160, 20);
            this.CboAtReady.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboAtReady.FormattingEnabled = true;
            this.CboAtReady.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // label181
            // 
            this.label181.Location = new System.Drawing.Point(3, 242);
            this.label181.Name = "label181";
            this.label181.Size = new System.Drawing.Size(125, 18);
            this.label181.Text = "异常重启日志";
            // 
            // CboRestart
            // 
            this.CboRestart.Location = new System.Drawing.Point(131, 239);
            this.CboRestart.Name = "CboRestart";
            this.CboRestart.Size = new System.Drawing.Size(160, 20);
            this.CboRestart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRestart.FormattingEnabled = true;
            this.CboRestart.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // label182
            // 
            this.label182.Location = new System.Drawing.Point(3, 268);
            this.label182.Name = "label182";
            this.label182.Size = new System.Drawing.Size(125, 18);
            this.label182.Text = "引脚复用";
            // 
            // PinReuse
            // 
            this.PinReuse.Location = new System.Drawing.Point(131, 265);
            this.PinReuse.Name = "PinReuse";
            this.PinReuse.Size = new System.Drawing.Size(160, 20);
            this.PinReuse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PinReuse.FormattingEnabled = true;
            this.PinReuse.Items.AddRange(new object[] { "关闭", "开启" });
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.Location = new System.Drawing.Point(3, 3);
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.Size = new System.Drawing.Size(330, 440);
            this.textBox_comrev.Multiline = true;
            this.textBox_comrev.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(3, 455);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(100, 28);
            this.button4.Text = "保存日志";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.Button4_Click);
            // 
            // PicExport
            // 
            this.PicExport.Location = new System.Drawing.Point(110, 455);
            this.PicExport.Name = "PicExport";
            this.PicExport.Size = new System.Drawing.Size(100, 28);
            this.PicExport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PicExport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.PicExport.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PicExport.Click += new System.EventHandler(this.Button6_Click);
            // 
            // label183
            // 
            this.label183.Location = new System.Drawing.Point(110, 486);
            this.label183.Name = "label183";
            this.label183.Size = new System.Drawing.Size(100, 18);
            this.label183.Text = "导出参数";
            // 
            // pictureBox53
            // 
            this.pictureBox53.Location = new System.Drawing.Point(220, 455);
            this.pictureBox53.Name = "pictureBox53";
            this.pictureBox53.Size = new System.Drawing.Size(100, 28);
            this.pictureBox53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox53.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBox53.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox53.Click += new System.EventHandler(this.Button7_Click_1);
            // 
            // label184
            // 
            this.label184.Location = new System.Drawing.Point(220, 486);
            this.label184.Name = "label184";
            this.label184.Size = new System.Drawing.Size(100, 18);
            this.label184.Text = "导入参数";
            // 
            // LogPanel
            // 
            this.LogPanel.Location = new System.Drawing.Point(415, 30);
            this.LogPanel.Name = "LogPanel";
            this.LogPanel.Size = new System.Drawing.Size(340, 510);
            this.LogPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LogPanel.Controls.Add(this.textBox_comrev);
            this.LogPanel.Controls.Add(this.button4);
            this.LogPanel.Controls.Add(this.PicExport);
            this.LogPanel.Controls.Add(this.label183);
            this.LogPanel.Controls.Add(this.pictureBox53);
            this.LogPanel.Controls.Add(this.label184);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(762, 537);
            this.panel1.Controls.Add(this.EuqipmentList);
            this.panel1.Controls.Add(this.pictureBox23);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.Log2);
            this.panel1.Controls.Add(this.SearchEquipment_button);
            this.panel1.Controls.Add(this.label100);
            this.panel1.Controls.Add(this.ReadAllInformation);
            this.panel1.Controls.Add(this.label101);
            this.panel1.Controls.Add(this.SetInformation);
            this.panel1.Controls.Add(this.label102);
            this.panel1.Controls.Add(this.DisplayAllParmeter);
            this.panel1.Controls.Add(this.label103);
            this.panel1.Controls.Add(this.Label60);
            this.panel1.Controls.Add(this.label104);
            this.panel1.Controls.Add(this.Label61);
            this.panel1.Controls.Add(this.label105);
            this.panel1.Controls.Add(this.progressBar1);
            this.panel1.Controls.Add(this.Errorbutton);
            this.panel1.Controls.Add(this.MoreHelpButton);
            this.panel1.Controls.Add(this.PicStore);
            this.panel1.Controls.Add(this.label106);
            this.panel1.Controls.Add(this.label107);
            this.panel1.Controls.Add(this.LblBasicInfo);
            this.panel1.Controls.Add(this.LblRegist);
            this.panel1.Controls.Add(this.LblModbus);
            this.panel1.Controls.Add(this.LblToolLog);
            this.panel1.Controls.Add(this.LblEquipment);
            this.panel1.Controls.Add(this.BasicPanel);
            this.panel1.Controls.Add(this.RegisterPanel);
            this.panel1.Controls.Add(this.Modbuspanel);
            this.panel1.Controls.Add(this.PnlDiagnose);
            this.panel1.Controls.Add(this.LogPanel);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 0 离线, 1 在线, 2 已进入配置, 4 在线(加密), 5 已进入配置(加密), 6 离线(加密)
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            this.imageList1.Images.Add(global::TALVEBEX.Properties.Resources._1_05);
            // 
            // comm_timer
            // 
            this.comm_timer.Interval = 1000;
            this.comm_timer.Tick += new System.EventHandler(this.comm_timer_Tick);
            // 
            // Frm751Udp
            // 
            // The code sets the window and panel sizes in pixels (ParameterLoad, the timer, the
            // expand button), so the layout is not scaled with the font.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(756, 583);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.Name = "Frm751Udp";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TAS-LAN-751 UDP配置工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm751Udp_FormClosing);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.BasicPanel.ResumeLayout(false);
            this.BasicPanel.PerformLayout();
            this.RegisterPanel.ResumeLayout(false);
            this.RegisterPanel.PerformLayout();
            this.Modbuspanel.ResumeLayout(false);
            this.Modbuspanel.PerformLayout();
            this.PnlDiagnose.ResumeLayout(false);
            this.PnlDiagnose.PerformLayout();
            this.LogPanel.ResumeLayout(false);
            this.LogPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView EuqipmentList;
        private System.Windows.Forms.PictureBox pictureBox23;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label Log2;
        private System.Windows.Forms.PictureBox SearchEquipment_button;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.PictureBox ReadAllInformation;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.PictureBox SetInformation;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.PictureBox DisplayAllParmeter;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Label Label60;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label Label61;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button Errorbutton;
        private System.Windows.Forms.PictureBox MoreHelpButton;
        private System.Windows.Forms.PictureBox PicStore;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Label LblBasicInfo;
        private System.Windows.Forms.Label LblRegist;
        private System.Windows.Forms.Label LblModbus;
        private System.Windows.Forms.Label LblToolLog;
        private System.Windows.Forms.Label LblEquipment;
        private System.Windows.Forms.Panel BasicPanel;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.ComboBox checkBox1_DHCP;
        private System.Windows.Forms.Label Label68;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.TextBox textBox_local_IP;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.TextBox textBox_mask;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.TextBox textBox_gate;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.TextBox textBox_DNS;
        private System.Windows.Forms.Label Label67;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.ComboBox comboBox_baud;
        private System.Windows.Forms.Label Label62;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.ComboBox comboBox_data_len;
        private System.Windows.Forms.Label Label63;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.ComboBox comboBox_parity;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.ComboBox comboBox_stop_bit;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.TextBox uartPacketTime;
        private System.Windows.Forms.Label Label64;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.ComboBox comboBoxUartPacket;
        private System.Windows.Forms.Label Label65;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.ComboBox comboBox_baud2;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.ComboBox comboBox_data_len2;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.ComboBox comboBox_parity2;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.ComboBox comboBox_stop_bit2;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.TextBox uartPacketTime2;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.ComboBox comboBoxUartPacket2;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.ComboBox comboBox_baud3;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.ComboBox comboBox_data_len3;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.ComboBox comboBox_parity3;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.ComboBox comboBox_stop_bit3;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox uartPacketTime3;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.ComboBox comboBoxUartPacket3;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.ComboBox comboBox_NetType;
        private System.Windows.Forms.Label Label71;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox textBox_local_IP_port;
        private System.Windows.Forms.Label Label72;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TextBox textBox_Sever_ip;
        private System.Windows.Forms.Label Label73;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.TextBox textBox_Sever_ip_port;
        private System.Windows.Forms.Label Label75;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox AnalyseIP;
        private System.Windows.Forms.Label Label76;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox textBox_local_IP_port2;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox textBox_Sever_ip2;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.TextBox textBox_Sever_ip_port2;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.TextBox AnalyseIP2;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox relinkTime;
        private System.Windows.Forms.Panel RegisterPanel;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.ComboBox RegisterMode;
        private System.Windows.Forms.Label Label77;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.ComboBox comboBox_DTUID_mode;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.ComboBox rDataType;
        private System.Windows.Forms.PictureBox pictureBox59;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.TextBox textBox_DTUID_data;
        private System.Windows.Forms.Label Label78;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.ComboBox HeartMode;
        private System.Windows.Forms.Label Label79;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.ComboBox hDataType;
        private System.Windows.Forms.PictureBox pictureBox58;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.TextBox textBox_heart_data;
        private System.Windows.Forms.Label Label80;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.TextBox textBox_heart_time;
        private System.Windows.Forms.Label Label81;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox Acktime;
        private System.Windows.Forms.Label Label82;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox Porttime;
        private System.Windows.Forms.Label Label86;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox textBox_Dsctime;
        private System.Windows.Forms.Label Label87;
        private System.Windows.Forms.Label label152;
        private System.Windows.Forms.TextBox DTUCloudID;
        private System.Windows.Forms.Label label153;
        private System.Windows.Forms.TextBox DTUPassword;
        private System.Windows.Forms.Label label154;
        private System.Windows.Forms.TextBox rHttpPath;
        private System.Windows.Forms.Label label155;
        private System.Windows.Forms.TextBox httpHead;
        private System.Windows.Forms.Label label156;
        private System.Windows.Forms.ComboBox method;
        private System.Windows.Forms.Label label157;
        private System.Windows.Forms.ComboBox isReturnHead;
        private System.Windows.Forms.Label label158;
        private System.Windows.Forms.ComboBox linkMode;
        private System.Windows.Forms.Label label159;
        private System.Windows.Forms.TextBox ClientID1;
        private System.Windows.Forms.PictureBox pictureBox63;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.TextBox mqttuserid;
        private System.Windows.Forms.PictureBox pictureBox62;
        private System.Windows.Forms.Label label161;
        private System.Windows.Forms.TextBox mqttpassword;
        private System.Windows.Forms.PictureBox pictureBox61;
        private System.Windows.Forms.Label label162;
        private System.Windows.Forms.TextBox Subtxt1;
        private System.Windows.Forms.PictureBox pictureBox60;
        private System.Windows.Forms.Label label163;
        private System.Windows.Forms.TextBox pubtxt1;
        private System.Windows.Forms.PictureBox pictureBox17;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.TextBox Mqttheart;
        private System.Windows.Forms.PictureBox pictureBox55;
        private System.Windows.Forms.Label label165;
        private System.Windows.Forms.ComboBox cleardialog1;
        private System.Windows.Forms.Label label166;
        private System.Windows.Forms.ComboBox Keepdialog1;
        private System.Windows.Forms.Panel Modbuspanel;
        private System.Windows.Forms.Label label167;
        private System.Windows.Forms.ComboBox TCPModbusEn;
        private System.Windows.Forms.Label Label69;
        private System.Windows.Forms.Label label168;
        private System.Windows.Forms.ComboBox ModbusPollMode;
        private System.Windows.Forms.Label Label83;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.TextBox PollingTime;
        private System.Windows.Forms.Label Label84;
        private System.Windows.Forms.Label Label89;
        private System.Windows.Forms.Label label170;
        private System.Windows.Forms.PictureBox pictureBox41;
        private System.Windows.Forms.Label label171;
        private System.Windows.Forms.CheckBox Str1En;
        private System.Windows.Forms.TextBox String1;
        private System.Windows.Forms.CheckBox crcStr1;
        private System.Windows.Forms.PictureBox pictureBox39;
        private System.Windows.Forms.CheckBox Str2En;
        private System.Windows.Forms.TextBox String2;
        private System.Windows.Forms.CheckBox crcStr2;
        private System.Windows.Forms.PictureBox pictureBox38;
        private System.Windows.Forms.CheckBox Str3En;
        private System.Windows.Forms.TextBox String3;
        private System.Windows.Forms.CheckBox crcStr3;
        private System.Windows.Forms.PictureBox pictureBox37;
        private System.Windows.Forms.CheckBox Str4En;
        private System.Windows.Forms.TextBox String4;
        private System.Windows.Forms.CheckBox crcStr4;
        private System.Windows.Forms.PictureBox pictureBox30;
        private System.Windows.Forms.CheckBox Str5En;
        private System.Windows.Forms.TextBox String5;
        private System.Windows.Forms.CheckBox crcStr5;
        private System.Windows.Forms.PictureBox pictureBox54;
        private System.Windows.Forms.CheckBox Str6En;
        private System.Windows.Forms.TextBox String6;
        private System.Windows.Forms.CheckBox crcStr6;
        private System.Windows.Forms.PictureBox pictureBox40;
        private System.Windows.Forms.CheckBox Str7En;
        private System.Windows.Forms.TextBox String7;
        private System.Windows.Forms.CheckBox crcStr7;
        private System.Windows.Forms.PictureBox pictureBox42;
        private System.Windows.Forms.CheckBox Str8En;
        private System.Windows.Forms.TextBox String8;
        private System.Windows.Forms.CheckBox crcStr8;
        private System.Windows.Forms.CheckBox Str9En;
        private System.Windows.Forms.TextBox String9;
        private System.Windows.Forms.CheckBox crcStr9;
        private System.Windows.Forms.CheckBox Str10En;
        private System.Windows.Forms.TextBox String10;
        private System.Windows.Forms.CheckBox crcStr10;
        private System.Windows.Forms.Panel PnlDiagnose;
        private System.Windows.Forms.Label label172;
        private System.Windows.Forms.TextBox Version;
        private System.Windows.Forms.Label label173;
        private System.Windows.Forms.TextBox textBox_MAC;
        private System.Windows.Forms.Label Label66;
        private System.Windows.Forms.Label label174;
        private System.Windows.Forms.TextBox macMulCast;
        private System.Windows.Forms.Label label175;
        private System.Windows.Forms.TextBox resttime;
        private System.Windows.Forms.Label Label88;
        private System.Windows.Forms.Label label176;
        private System.Windows.Forms.ComboBox CboEncrypt;
        private System.Windows.Forms.Label label177;
        private System.Windows.Forms.TextBox TxtWebAccount;
        private System.Windows.Forms.Label label178;
        private System.Windows.Forms.TextBox TxtWebSercret;
        private System.Windows.Forms.Label label179;
        private System.Windows.Forms.ComboBox CboNetState;
        private System.Windows.Forms.Label label180;
        private System.Windows.Forms.ComboBox CboAtReady;
        private System.Windows.Forms.Label label181;
        private System.Windows.Forms.ComboBox CboRestart;
        private System.Windows.Forms.Label label182;
        private System.Windows.Forms.ComboBox PinReuse;
        private System.Windows.Forms.TextBox textBox_comrev;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.PictureBox PicExport;
        private System.Windows.Forms.Label label183;
        private System.Windows.Forms.PictureBox pictureBox53;
        private System.Windows.Forms.Label label184;
        private System.Windows.Forms.Panel LogPanel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.Timer comm_timer;
    }
}
