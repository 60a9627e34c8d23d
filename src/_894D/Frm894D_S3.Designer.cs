namespace TALVEBEX._894D
{
    partial class Frm894D_S3
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.textBox_comrev = new System.Windows.Forms.RichTextBox();
            this.DataSource = new System.Windows.Forms.CheckBox();
            this.BtnClearLog = new System.Windows.Forms.Button();
            this.SendDataFormatIsHex = new System.Windows.Forms.CheckBox();
            this.CRC16Enable = new System.Windows.Forms.CheckBox();
            this.HEXDisplay = new System.Windows.Forms.CheckBox();
            this.textBox_comsend = new System.Windows.Forms.TextBox();
            this.BtnSend = new System.Windows.Forms.Button();
            this.checkBox_newline = new System.Windows.Forms.CheckBox();
            this.LblBasicInfo = new System.Windows.Forms.Label();
            this.LblUart1 = new System.Windows.Forms.Label();
            this.LblUart2 = new System.Windows.Forms.Label();
            this.LblSocket2 = new System.Windows.Forms.Label();
            this.LblSocket1 = new System.Windows.Forms.Label();
            this.LblCollect = new System.Windows.Forms.Label();
            this.PnlSerialPort = new System.Windows.Forms.Panel();
            this.BtnRefreshPort = new System.Windows.Forms.Button();
            this.CboStopBit = new System.Windows.Forms.ComboBox();
            this.CboDataLen = new System.Windows.Forms.ComboBox();
            this.CboParity = new System.Windows.Forms.ComboBox();
            this.CboBaudrate = new System.Windows.Forms.ComboBox();
            this.CboPortName = new System.Windows.Forms.ComboBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.BtnSub3 = new System.Windows.Forms.Label();
            this.BtnNet = new System.Windows.Forms.Label();
            this.BtnCollect = new System.Windows.Forms.Label();
            this.BtnSub2 = new System.Windows.Forms.Label();
            this.BtnSub1 = new System.Windows.Forms.Label();
            this.BtnBasic = new System.Windows.Forms.Label();
            this.BtnSub4 = new System.Windows.Forms.Label();
            this.BtnOPenPort = new System.Windows.Forms.PictureBox();
            this.BtnSelectPnlSerialPort = new System.Windows.Forms.PictureBox();
            this.Enter_Config = new System.Windows.Forms.PictureBox();
            this.Read_All = new System.Windows.Forms.PictureBox();
            this.Exit_Config = new System.Windows.Forms.PictureBox();
            this.Save_Config = new System.Windows.Forms.PictureBox();
            this.Reset_Fac = new System.Windows.Forms.PictureBox();
            this.Restart = new System.Windows.Forms.PictureBox();
            this.button1 = new System.Windows.Forms.PictureBox();
            this.Taobao = new System.Windows.Forms.PictureBox();
            this.FAE = new System.Windows.Forms.PictureBox();
            this.PnlLog = new System.Windows.Forms.Panel();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.UC894DCollect = new TALVEBEX._894D.uc894DCollect_S3();
            this.UC894DChannel = new TALVEBEX._894D.uc894C_S4Channel();
            this.UC894DBasic = new TALVEBEX._894D.uc894C_S4Basic();
            this.PnlSerialPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BtnOPenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelectPnlSerialPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enter_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Read_All)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Save_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reset_Fac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Restart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Taobao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.FAE)).BeginInit();
            this.PnlLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.HideSelection = false;
            this.textBox_comrev.Location = new System.Drawing.Point(1, 0);
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.Size = new System.Drawing.Size(358, 381);
            this.textBox_comrev.TabIndex = 364;
            this.textBox_comrev.Text = "";
            // 
            // DataSource
            // 
            this.DataSource.BackColor = System.Drawing.Color.Transparent;
            this.DataSource.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataSource.Location = new System.Drawing.Point(2, 507);
            this.DataSource.Name = "DataSource";
            this.DataSource.Size = new System.Drawing.Size(64, 20);
            this.DataSource.TabIndex = 363;
            this.DataSource.Text = "数据源";
            this.DataSource.UseVisualStyleBackColor = false;
            this.DataSource.CheckedChanged += new System.EventHandler(this.DataSource_CheckedChanged);
            // 
            // BtnClearLog
            // 
            this.BtnClearLog.BackColor = System.Drawing.Color.Transparent;
            this.BtnClearLog.Font = new System.Drawing.Font("微软雅黑", 7.25F);
            this.BtnClearLog.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtnClearLog.Location = new System.Drawing.Point(1, 479);
            this.BtnClearLog.Name = "BtnClearLog";
            this.BtnClearLog.Size = new System.Drawing.Size(65, 22);
            this.BtnClearLog.TabIndex = 362;
            this.BtnClearLog.Text = "清空接收";
            this.BtnClearLog.UseVisualStyleBackColor = false;
            this.BtnClearLog.Click += new System.EventHandler(this.BtnClearLog_Click);
            // 
            // SendDataFormatIsHex
            // 
            this.SendDataFormatIsHex.BackColor = System.Drawing.Color.Transparent;
            this.SendDataFormatIsHex.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SendDataFormatIsHex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SendDataFormatIsHex.Location = new System.Drawing.Point(72, 484);
            this.SendDataFormatIsHex.Name = "SendDataFormatIsHex";
            this.SendDataFormatIsHex.Size = new System.Drawing.Size(70, 20);
            this.SendDataFormatIsHex.TabIndex = 361;
            this.SendDataFormatIsHex.Text = "HEX发送";
            this.SendDataFormatIsHex.UseVisualStyleBackColor = false;
            this.SendDataFormatIsHex.CheckedChanged += new System.EventHandler(this.SendDataFormatIsHex_CheckedChanged);
            // 
            // CRC16Enable
            // 
            this.CRC16Enable.BackColor = System.Drawing.Color.Transparent;
            this.CRC16Enable.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.CRC16Enable.ForeColor = System.Drawing.SystemColors.WindowText;
            this.CRC16Enable.Location = new System.Drawing.Point(72, 507);
            this.CRC16Enable.Name = "CRC16Enable";
            this.CRC16Enable.Size = new System.Drawing.Size(70, 20);
            this.CRC16Enable.TabIndex = 360;
            this.CRC16Enable.Text = "CRC校验";
            this.CRC16Enable.UseVisualStyleBackColor = false;
            this.CRC16Enable.CheckedChanged += new System.EventHandler(this.CRC16Enable_CheckedChanged);
            // 
            // HEXDisplay
            // 
            this.HEXDisplay.BackColor = System.Drawing.Color.Transparent;
            this.HEXDisplay.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HEXDisplay.ForeColor = System.Drawing.SystemColors.WindowText;
            this.HEXDisplay.Location = new System.Drawing.Point(148, 484);
            this.HEXDisplay.Name = "HEXDisplay";
            this.HEXDisplay.Size = new System.Drawing.Size(73, 20);
            this.HEXDisplay.TabIndex = 359;
            this.HEXDisplay.Text = "HEX显示";
            this.HEXDisplay.UseVisualStyleBackColor = false;
            this.HEXDisplay.CheckedChanged += new System.EventHandler(this.HEXDisplay_CheckedChanged);
            // 
            // textBox_comsend
            // 
            this.textBox_comsend.Location = new System.Drawing.Point(1, 387);
            this.textBox_comsend.Multiline = true;
            this.textBox_comsend.Name = "textBox_comsend";
            this.textBox_comsend.Size = new System.Drawing.Size(358, 84);
            this.textBox_comsend.TabIndex = 358;
            this.textBox_comsend.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_comsend_KeyUp);
            // 
            // BtnSend
            // 
            this.BtnSend.BackColor = System.Drawing.Color.Transparent;
            this.BtnSend.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.BtnSend.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtnSend.Location = new System.Drawing.Point(230, 476);
            this.BtnSend.Name = "BtnSend";
            this.BtnSend.Size = new System.Drawing.Size(129, 28);
            this.BtnSend.TabIndex = 357;
            this.BtnSend.Text = "发送";
            this.BtnSend.UseVisualStyleBackColor = false;
            this.BtnSend.Click += new System.EventHandler(this.BtnSend_Click);
            // 
            // checkBox_newline
            // 
            this.checkBox_newline.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_newline.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_newline.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBox_newline.Location = new System.Drawing.Point(148, 507);
            this.checkBox_newline.Name = "checkBox_newline";
            this.checkBox_newline.Size = new System.Drawing.Size(81, 20);
            this.checkBox_newline.TabIndex = 356;
            this.checkBox_newline.Text = "加回车换行";
            this.checkBox_newline.UseVisualStyleBackColor = false;
            this.checkBox_newline.CheckedChanged += new System.EventHandler(this.checkBox_newline_CheckedChanged);
            // 
            // LblBasicInfo
            // 
            this.LblBasicInfo.BackColor = System.Drawing.Color.Transparent;
            this.LblBasicInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblBasicInfo.Location = new System.Drawing.Point(1, 60);
            this.LblBasicInfo.Name = "LblBasicInfo";
            this.LblBasicInfo.Size = new System.Drawing.Size(130, 20);
            this.LblBasicInfo.TabIndex = 365;
            this.LblBasicInfo.Text = "基本信息";
            this.LblBasicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblBasicInfo.Click += new System.EventHandler(this.LblBasicInfo_Click);
            // 
            // LblUart1
            // 
            this.LblUart1.BackColor = System.Drawing.Color.Transparent;
            this.LblUart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblUart1.Location = new System.Drawing.Point(131, 60);
            this.LblUart1.Name = "LblUart1";
            this.LblUart1.Size = new System.Drawing.Size(130, 20);
            this.LblUart1.TabIndex = 366;
            this.LblUart1.Text = "串口1";
            this.LblUart1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblUart1.Click += new System.EventHandler(this.LblUart1_Click);
            // 
            // LblUart2
            // 
            this.LblUart2.BackColor = System.Drawing.Color.Transparent;
            this.LblUart2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblUart2.Location = new System.Drawing.Point(261, 60);
            this.LblUart2.Name = "LblUart2";
            this.LblUart2.Size = new System.Drawing.Size(130, 20);
            this.LblUart2.TabIndex = 367;
            this.LblUart2.Text = "串口2";
            this.LblUart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblUart2.Click += new System.EventHandler(this.LblUart2_Click);
            // 
            // LblSocket2
            // 
            this.LblSocket2.BackColor = System.Drawing.Color.Transparent;
            this.LblSocket2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket2.Location = new System.Drawing.Point(261, 80);
            this.LblSocket2.Name = "LblSocket2";
            this.LblSocket2.Size = new System.Drawing.Size(130, 20);
            this.LblSocket2.TabIndex = 370;
            this.LblSocket2.Text = "网络通道2";
            this.LblSocket2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket2.Click += new System.EventHandler(this.LblSocket2_Click);
            // 
            // LblSocket1
            // 
            this.LblSocket1.BackColor = System.Drawing.Color.Transparent;
            this.LblSocket1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket1.Location = new System.Drawing.Point(131, 80);
            this.LblSocket1.Name = "LblSocket1";
            this.LblSocket1.Size = new System.Drawing.Size(130, 20);
            this.LblSocket1.TabIndex = 369;
            this.LblSocket1.Text = "网络通道1";
            this.LblSocket1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket1.Click += new System.EventHandler(this.LblSocket1_Click);
            // 
            // LblCollect
            // 
            this.LblCollect.BackColor = System.Drawing.Color.Transparent;
            this.LblCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblCollect.Location = new System.Drawing.Point(1, 80);
            this.LblCollect.Name = "LblCollect";
            this.LblCollect.Size = new System.Drawing.Size(130, 20);
            this.LblCollect.TabIndex = 368;
            this.LblCollect.Text = "串口与采集";
            this.LblCollect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblCollect.Click += new System.EventHandler(this.LblCollect_Click);
            // 
            // PnlSerialPort
            // 
            this.PnlSerialPort.AutoSize = true;
            this.PnlSerialPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PnlSerialPort.Controls.Add(this.BtnRefreshPort);
            this.PnlSerialPort.Controls.Add(this.CboStopBit);
            this.PnlSerialPort.Controls.Add(this.CboDataLen);
            this.PnlSerialPort.Controls.Add(this.CboParity);
            this.PnlSerialPort.Controls.Add(this.CboBaudrate);
            this.PnlSerialPort.Controls.Add(this.CboPortName);
            this.PnlSerialPort.Location = new System.Drawing.Point(1194, 23);
            this.PnlSerialPort.Name = "PnlSerialPort";
            this.PnlSerialPort.Size = new System.Drawing.Size(96, 159);
            this.PnlSerialPort.TabIndex = 374;
            // 
            // BtnRefreshPort
            // 
            this.BtnRefreshPort.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.BtnRefreshPort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BtnRefreshPort.Location = new System.Drawing.Point(7, 130);
            this.BtnRefreshPort.Name = "BtnRefreshPort";
            this.BtnRefreshPort.Size = new System.Drawing.Size(79, 22);
            this.BtnRefreshPort.TabIndex = 330;
            this.BtnRefreshPort.Text = "刷新串口";
            this.BtnRefreshPort.UseVisualStyleBackColor = true;
            this.BtnRefreshPort.Click += new System.EventHandler(this.BtnRefreshPort_Click);
            // 
            // CboStopBit
            // 
            this.CboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStopBit.FormattingEnabled = true;
            this.CboStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.CboStopBit.Location = new System.Drawing.Point(8, 108);
            this.CboStopBit.Name = "CboStopBit";
            this.CboStopBit.Size = new System.Drawing.Size(80, 20);
            this.CboStopBit.TabIndex = 4;
            // 
            // CboDataLen
            // 
            this.CboDataLen.AutoCompleteCustomSource.AddRange(new string[] {
            "7",
            "8"});
            this.CboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDataLen.FormattingEnabled = true;
            this.CboDataLen.Items.AddRange(new object[] {
            "7",
            "8"});
            this.CboDataLen.Location = new System.Drawing.Point(8, 55);
            this.CboDataLen.Name = "CboDataLen";
            this.CboDataLen.Size = new System.Drawing.Size(80, 20);
            this.CboDataLen.TabIndex = 3;
            // 
            // CboParity
            // 
            this.CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboParity.FormattingEnabled = true;
            this.CboParity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.CboParity.Location = new System.Drawing.Point(9, 82);
            this.CboParity.Name = "CboParity";
            this.CboParity.Size = new System.Drawing.Size(79, 20);
            this.CboParity.TabIndex = 2;
            // 
            // CboBaudrate
            // 
            this.CboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboBaudrate.FormattingEnabled = true;
            this.CboBaudrate.Items.AddRange(new object[] {
            "921600",
            "460800",
            "230400",
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.CboBaudrate.Location = new System.Drawing.Point(9, 29);
            this.CboBaudrate.Name = "CboBaudrate";
            this.CboBaudrate.Size = new System.Drawing.Size(79, 20);
            this.CboBaudrate.TabIndex = 1;
            // 
            // CboPortName
            // 
            this.CboPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboPortName.FormattingEnabled = true;
            this.CboPortName.Location = new System.Drawing.Point(9, 3);
            this.CboPortName.Name = "CboPortName";
            this.CboPortName.Size = new System.Drawing.Size(80, 20);
            this.CboPortName.TabIndex = 0;
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // BtnSub3
            // 
            this.BtnSub3.BackColor = System.Drawing.Color.Transparent;
            this.BtnSub3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnSub3.Location = new System.Drawing.Point(591, 80);
            this.BtnSub3.Name = "BtnSub3";
            this.BtnSub3.Size = new System.Drawing.Size(97, 20);
            this.BtnSub3.TabIndex = 380;
            this.BtnSub3.Text = "网络通道2";
            this.BtnSub3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSub3.Click += new System.EventHandler(this.BtnSub3_Click);
            // 
            // BtnNet
            // 
            this.BtnNet.BackColor = System.Drawing.Color.Transparent;
            this.BtnNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnNet.Location = new System.Drawing.Point(527, 60);
            this.BtnNet.Name = "BtnNet";
            this.BtnNet.Size = new System.Drawing.Size(130, 20);
            this.BtnNet.TabIndex = 379;
            this.BtnNet.Text = "网络信息";
            this.BtnNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnNet.Click += new System.EventHandler(this.BtnNet_Click);
            // 
            // BtnCollect
            // 
            this.BtnCollect.BackColor = System.Drawing.Color.Transparent;
            this.BtnCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnCollect.Location = new System.Drawing.Point(657, 60);
            this.BtnCollect.Name = "BtnCollect";
            this.BtnCollect.Size = new System.Drawing.Size(130, 20);
            this.BtnCollect.TabIndex = 378;
            this.BtnCollect.Text = "串口与数据采集";
            this.BtnCollect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnCollect.Click += new System.EventHandler(this.BtnCollect_Click);
            // 
            // BtnSub2
            // 
            this.BtnSub2.BackColor = System.Drawing.Color.Transparent;
            this.BtnSub2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnSub2.Location = new System.Drawing.Point(494, 80);
            this.BtnSub2.Name = "BtnSub2";
            this.BtnSub2.Size = new System.Drawing.Size(97, 20);
            this.BtnSub2.TabIndex = 377;
            this.BtnSub2.Text = "串口2";
            this.BtnSub2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSub2.Click += new System.EventHandler(this.BtnSub2_Click);
            // 
            // BtnSub1
            // 
            this.BtnSub1.BackColor = System.Drawing.Color.Transparent;
            this.BtnSub1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnSub1.Location = new System.Drawing.Point(397, 80);
            this.BtnSub1.Name = "BtnSub1";
            this.BtnSub1.Size = new System.Drawing.Size(97, 20);
            this.BtnSub1.TabIndex = 376;
            this.BtnSub1.Text = "串口1";
            this.BtnSub1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSub1.Click += new System.EventHandler(this.BtnSub1_Click);
            // 
            // BtnBasic
            // 
            this.BtnBasic.BackColor = System.Drawing.Color.Transparent;
            this.BtnBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnBasic.Location = new System.Drawing.Point(397, 60);
            this.BtnBasic.Name = "BtnBasic";
            this.BtnBasic.Size = new System.Drawing.Size(130, 20);
            this.BtnBasic.TabIndex = 375;
            this.BtnBasic.Text = "基本信息";
            this.BtnBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnBasic.Click += new System.EventHandler(this.BtnBasic_Click);
            // 
            // BtnSub4
            // 
            this.BtnSub4.BackColor = System.Drawing.Color.Transparent;
            this.BtnSub4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.BtnSub4.Location = new System.Drawing.Point(688, 80);
            this.BtnSub4.Name = "BtnSub4";
            this.BtnSub4.Size = new System.Drawing.Size(99, 20);
            this.BtnSub4.TabIndex = 381;
            this.BtnSub4.Text = "网络通道2";
            this.BtnSub4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.BtnSub4.Click += new System.EventHandler(this.BtnSub4_Click);
            // 
            // BtnOPenPort
            // 
            this.BtnOPenPort.BackColor = System.Drawing.Color.Transparent;
            this.BtnOPenPort.Image = global::TALVEBEX.Properties.Resources.软件图标01_16;
            this.BtnOPenPort.Location = new System.Drawing.Point(1, 0);
            this.BtnOPenPort.Margin = new System.Windows.Forms.Padding(0);
            this.BtnOPenPort.Name = "BtnOPenPort";
            this.BtnOPenPort.Size = new System.Drawing.Size(67, 53);
            this.BtnOPenPort.TabIndex = 382;
            this.BtnOPenPort.TabStop = false;
            this.BtnOPenPort.Click += new System.EventHandler(this.BtnOPenPort_Click);
            // 
            // BtnSelectPnlSerialPort
            // 
            this.BtnSelectPnlSerialPort.BackColor = System.Drawing.Color.Transparent;
            this.BtnSelectPnlSerialPort.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标_08;
            this.BtnSelectPnlSerialPort.Location = new System.Drawing.Point(66, 0);
            this.BtnSelectPnlSerialPort.Margin = new System.Windows.Forms.Padding(0);
            this.BtnSelectPnlSerialPort.Name = "BtnSelectPnlSerialPort";
            this.BtnSelectPnlSerialPort.Size = new System.Drawing.Size(16, 53);
            this.BtnSelectPnlSerialPort.TabIndex = 383;
            this.BtnSelectPnlSerialPort.TabStop = false;
            this.BtnSelectPnlSerialPort.Click += new System.EventHandler(this.BtnSelectPnlSerialPort_Click);
            // 
            // Enter_Config
            // 
            this.Enter_Config.BackColor = System.Drawing.Color.Transparent;
            this.Enter_Config.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_17;
            this.Enter_Config.Location = new System.Drawing.Point(82, 0);
            this.Enter_Config.Margin = new System.Windows.Forms.Padding(0);
            this.Enter_Config.Name = "Enter_Config";
            this.Enter_Config.Size = new System.Drawing.Size(67, 53);
            this.Enter_Config.TabIndex = 384;
            this.Enter_Config.TabStop = false;
            this.Enter_Config.Click += new System.EventHandler(this.Enter_Config_Click);
            // 
            // Read_All
            // 
            this.Read_All.BackColor = System.Drawing.Color.Transparent;
            this.Read_All.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_18;
            this.Read_All.Location = new System.Drawing.Point(149, 0);
            this.Read_All.Margin = new System.Windows.Forms.Padding(0);
            this.Read_All.Name = "Read_All";
            this.Read_All.Size = new System.Drawing.Size(67, 53);
            this.Read_All.TabIndex = 385;
            this.Read_All.TabStop = false;
            this.Read_All.Click += new System.EventHandler(this.Read_All_Click);
            // 
            // Exit_Config
            // 
            this.Exit_Config.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Config.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_19;
            this.Exit_Config.Location = new System.Drawing.Point(216, 0);
            this.Exit_Config.Margin = new System.Windows.Forms.Padding(0);
            this.Exit_Config.Name = "Exit_Config";
            this.Exit_Config.Size = new System.Drawing.Size(67, 53);
            this.Exit_Config.TabIndex = 386;
            this.Exit_Config.TabStop = false;
            this.Exit_Config.Click += new System.EventHandler(this.Exit_Config_Click);
            // 
            // Save_Config
            // 
            this.Save_Config.BackColor = System.Drawing.Color.Transparent;
            this.Save_Config.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_10;
            this.Save_Config.Location = new System.Drawing.Point(283, 0);
            this.Save_Config.Margin = new System.Windows.Forms.Padding(0);
            this.Save_Config.Name = "Save_Config";
            this.Save_Config.Size = new System.Drawing.Size(67, 53);
            this.Save_Config.TabIndex = 387;
            this.Save_Config.TabStop = false;
            this.Save_Config.Click += new System.EventHandler(this.Save_Config_Click);
            // 
            // Reset_Fac
            // 
            this.Reset_Fac.BackColor = System.Drawing.Color.Transparent;
            this.Reset_Fac.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_11;
            this.Reset_Fac.Location = new System.Drawing.Point(350, 0);
            this.Reset_Fac.Margin = new System.Windows.Forms.Padding(0);
            this.Reset_Fac.Name = "Reset_Fac";
            this.Reset_Fac.Size = new System.Drawing.Size(67, 53);
            this.Reset_Fac.TabIndex = 388;
            this.Reset_Fac.TabStop = false;
            this.Reset_Fac.Click += new System.EventHandler(this.Reset_Fac_Click);
            // 
            // Restart
            // 
            this.Restart.BackColor = System.Drawing.Color.Transparent;
            this.Restart.BackgroundImage = global::TALVEBEX.Properties.Resources.图标_41;
            this.Restart.Location = new System.Drawing.Point(417, 0);
            this.Restart.Margin = new System.Windows.Forms.Padding(0);
            this.Restart.Name = "Restart";
            this.Restart.Size = new System.Drawing.Size(67, 53);
            this.Restart.TabIndex = 389;
            this.Restart.TabStop = false;
            this.Restart.Click += new System.EventHandler(this.Restart_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_21;
            this.button1.Location = new System.Drawing.Point(1629, 0);
            this.button1.Margin = new System.Windows.Forms.Padding(0);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 53);
            this.button1.TabIndex = 390;
            this.button1.TabStop = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // Taobao
            // 
            this.Taobao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Taobao.BackColor = System.Drawing.Color.Transparent;
            this.Taobao.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_12;
            this.Taobao.Location = new System.Drawing.Point(1696, 0);
            this.Taobao.Margin = new System.Windows.Forms.Padding(0);
            this.Taobao.Name = "Taobao";
            this.Taobao.Size = new System.Drawing.Size(67, 53);
            this.Taobao.TabIndex = 391;
            this.Taobao.TabStop = false;
            this.Taobao.Click += new System.EventHandler(this.Taobao_Click);
            // 
            // FAE
            // 
            this.FAE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FAE.BackColor = System.Drawing.Color.Transparent;
            this.FAE.BackgroundImage = global::TALVEBEX.Properties.Resources.软件图标01_15;
            this.FAE.Location = new System.Drawing.Point(1562, 0);
            this.FAE.Margin = new System.Windows.Forms.Padding(0);
            this.FAE.Name = "FAE";
            this.FAE.Size = new System.Drawing.Size(67, 53);
            this.FAE.TabIndex = 392;
            this.FAE.TabStop = false;
            this.FAE.Visible = false;
            this.FAE.Click += new System.EventHandler(this.FAE_Click);
            // 
            // PnlLog
            // 
            this.PnlLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.PnlLog.BackColor = System.Drawing.Color.Transparent;
            this.PnlLog.Controls.Add(this.button3);
            this.PnlLog.Controls.Add(this.button2);
            this.PnlLog.Controls.Add(this.textBox_comrev);
            this.PnlLog.Controls.Add(this.checkBox_newline);
            this.PnlLog.Controls.Add(this.BtnSend);
            this.PnlLog.Controls.Add(this.textBox_comsend);
            this.PnlLog.Controls.Add(this.HEXDisplay);
            this.PnlLog.Controls.Add(this.CRC16Enable);
            this.PnlLog.Controls.Add(this.SendDataFormatIsHex);
            this.PnlLog.Controls.Add(this.BtnClearLog);
            this.PnlLog.Controls.Add(this.DataSource);
            this.PnlLog.Location = new System.Drawing.Point(1302, 60);
            this.PnlLog.Name = "PnlLog";
            this.PnlLog.Size = new System.Drawing.Size(365, 536);
            this.PnlLog.TabIndex = 393;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(294, 505);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(65, 23);
            this.button3.TabIndex = 394;
            this.button3.Text = "导出参数";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(230, 505);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(65, 23);
            this.button2.TabIndex = 365;
            this.button2.Text = "导入参数";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // UC894DCollect
            // 
            this.UC894DCollect.AutoScroll = true;
            this.UC894DCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UC894DCollect.Location = new System.Drawing.Point(793, 99);
            this.UC894DCollect.Name = "UC894DCollect";
            this.UC894DCollect.Size = new System.Drawing.Size(390, 487);
            this.UC894DCollect.TabIndex = 373;
            // 
            // UC894DChannel
            // 
            this.UC894DChannel.AutoScroll = true;
            this.UC894DChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UC894DChannel.Location = new System.Drawing.Point(397, 101);
            this.UC894DChannel.Name = "UC894DChannel";
            this.UC894DChannel.Size = new System.Drawing.Size(390, 487);
            this.UC894DChannel.TabIndex = 372;
            // 
            // UC894DBasic
            // 
            this.UC894DBasic.AutoScroll = true;
            this.UC894DBasic.BackColor = System.Drawing.SystemColors.Control;
            this.UC894DBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.UC894DBasic.Location = new System.Drawing.Point(1, 101);
            this.UC894DBasic.Name = "UC894DBasic";
            this.UC894DBasic.Size = new System.Drawing.Size(390, 507);
            this.UC894DBasic.TabIndex = 371;
            // 
            // Frm894D_S3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1772, 1061);
            this.Controls.Add(this.PnlLog);
            this.Controls.Add(this.FAE);
            this.Controls.Add(this.Taobao);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Restart);
            this.Controls.Add(this.Reset_Fac);
            this.Controls.Add(this.Save_Config);
            this.Controls.Add(this.Exit_Config);
            this.Controls.Add(this.Read_All);
            this.Controls.Add(this.Enter_Config);
            this.Controls.Add(this.BtnSelectPnlSerialPort);
            this.Controls.Add(this.BtnOPenPort);
            this.Controls.Add(this.BtnSub4);
            this.Controls.Add(this.BtnSub3);
            this.Controls.Add(this.BtnNet);
            this.Controls.Add(this.BtnCollect);
            this.Controls.Add(this.BtnSub2);
            this.Controls.Add(this.BtnSub1);
            this.Controls.Add(this.BtnBasic);
            this.Controls.Add(this.PnlSerialPort);
            this.Controls.Add(this.UC894DCollect);
            this.Controls.Add(this.UC894DChannel);
            this.Controls.Add(this.UC894DBasic);
            this.Controls.Add(this.LblSocket2);
            this.Controls.Add(this.LblSocket1);
            this.Controls.Add(this.LblCollect);
            this.Controls.Add(this.LblUart2);
            this.Controls.Add(this.LblUart1);
            this.Controls.Add(this.LblBasicInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MinimumSize = new System.Drawing.Size(769, 629);
            this.Name = "Frm894D_S3";
            this.Text = "Frm894D";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm894D_S3_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm894D_S3_FormClosed);
            this.Load += new System.EventHandler(this.Frm894D_S3_Load);
            this.PnlSerialPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BtnOPenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BtnSelectPnlSerialPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Enter_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Read_All)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exit_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Save_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Reset_Fac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Restart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Taobao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.FAE)).EndInit();
            this.PnlLog.ResumeLayout(false);
            this.PnlLog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
