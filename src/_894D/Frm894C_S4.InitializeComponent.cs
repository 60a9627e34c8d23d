/*
 * Builds the form's serial-port settings, toolbar, section labels and send/receive log panel, then
 * wires their events.
 */
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        /// <summary>
        /// Layout stays suspended until every control is configured and added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            textBox_comrev = new System.Windows.Forms.RichTextBox();
            DataSource = new System.Windows.Forms.CheckBox();
            BtnClearLog = new System.Windows.Forms.Button();
            SendDataFormatIsHex = new System.Windows.Forms.CheckBox();
            CRC16Enable = new System.Windows.Forms.CheckBox();
            HEXDisplay = new System.Windows.Forms.CheckBox();
            textBox_comsend = new System.Windows.Forms.TextBox();
            BtnSend = new System.Windows.Forms.Button();
            checkBox_newline = new System.Windows.Forms.CheckBox();
            LblBasicInfo = new System.Windows.Forms.Label();
            LblUart1 = new System.Windows.Forms.Label();
            LblUart2 = new System.Windows.Forms.Label();
            LblSocket2 = new System.Windows.Forms.Label();
            LblSocket1 = new System.Windows.Forms.Label();
            LblCollect = new System.Windows.Forms.Label();
            PnlSerialPort = new System.Windows.Forms.Panel();
            BtnRefreshPort = new System.Windows.Forms.Button();
            CboStopBit = new System.Windows.Forms.ComboBox();
            CboDataLen = new System.Windows.Forms.ComboBox();
            CboParity = new System.Windows.Forms.ComboBox();
            CboBaudrate = new System.Windows.Forms.ComboBox();
            CboPortName = new System.Windows.Forms.ComboBox();
            serialPort1 = new System.IO.Ports.SerialPort(components);
            BtnNet = new System.Windows.Forms.Label();
            BtnCollect = new System.Windows.Forms.Label();
            BtnSub2 = new System.Windows.Forms.Label();
            BtnSub1 = new System.Windows.Forms.Label();
            BtnBasic = new System.Windows.Forms.Label();
            BtnOPenPort = new System.Windows.Forms.PictureBox();
            BtnSelectPnlSerialPort = new System.Windows.Forms.PictureBox();
            Enter_Config = new System.Windows.Forms.PictureBox();
            Read_All = new System.Windows.Forms.PictureBox();
            Exit_Config = new System.Windows.Forms.PictureBox();
            Save_Config = new System.Windows.Forms.PictureBox();
            Reset_Fac = new System.Windows.Forms.PictureBox();
            Restart = new System.Windows.Forms.PictureBox();
            button1 = new System.Windows.Forms.PictureBox();
            Taobao = new System.Windows.Forms.PictureBox();
            FAE = new System.Windows.Forms.PictureBox();
            PnlLog = new System.Windows.Forms.Panel();
            button3 = new System.Windows.Forms.Button();
            button2 = new System.Windows.Forms.Button();
            UC894DCollect = new uc894C_S4Collect();
            UC894DChannel = new uc894C_S4Channel();
            UC894DBasic = new uc894C_S4Basic();
            PnlSerialPort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(BtnOPenPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(BtnSelectPnlSerialPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Enter_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Read_All)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Exit_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Save_Config)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Reset_Fac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Restart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(button1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Taobao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(FAE)).BeginInit();
            PnlLog.SuspendLayout();
            SuspendLayout();
            // 
            // textBox_comrev
            // 
            textBox_comrev.HideSelection = false;
            textBox_comrev.Location = new System.Drawing.Point(1, 0);
            textBox_comrev.Name = "textBox_comrev";
            textBox_comrev.Size = new System.Drawing.Size(358, 382);
            textBox_comrev.TabIndex = 364;
            textBox_comrev.Text = "";
            // 
            // DataSource
            // 
            DataSource.BackColor = System.Drawing.Color.Transparent;
            DataSource.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            DataSource.ForeColor = System.Drawing.SystemColors.WindowText;
            DataSource.Location = new System.Drawing.Point(2, 501);
            DataSource.Name = "DataSource";
            DataSource.Size = new System.Drawing.Size(64, 20);
            DataSource.TabIndex = 363;
            DataSource.Text = "数据源";
            DataSource.UseVisualStyleBackColor = false;
            DataSource.CheckedChanged += DataSource_CheckedChanged;
            // 
            // BtnClearLog
            // 
            BtnClearLog.BackColor = System.Drawing.Color.Transparent;
            BtnClearLog.Font = new System.Drawing.Font("微软雅黑", 7.25F);
            BtnClearLog.ForeColor = System.Drawing.SystemColors.WindowText;
            BtnClearLog.Location = new System.Drawing.Point(1, 477);
            BtnClearLog.Name = "BtnClearLog";
            BtnClearLog.Size = new System.Drawing.Size(65, 22);
            BtnClearLog.TabIndex = 362;
            BtnClearLog.Text = "清空接收";
            BtnClearLog.UseVisualStyleBackColor = false;
            BtnClearLog.Click += BtnClearLog_Click;
            // 
            // SendDataFormatIsHex
            // 
            SendDataFormatIsHex.BackColor = System.Drawing.Color.Transparent;
            SendDataFormatIsHex.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            SendDataFormatIsHex.ForeColor = System.Drawing.SystemColors.WindowText;
            SendDataFormatIsHex.Location = new System.Drawing.Point(72, 482);
            SendDataFormatIsHex.Name = "SendDataFormatIsHex";
            SendDataFormatIsHex.Size = new System.Drawing.Size(70, 20);
            SendDataFormatIsHex.TabIndex = 361;
            SendDataFormatIsHex.Text = "HEX发送";
            SendDataFormatIsHex.UseVisualStyleBackColor = false;
            SendDataFormatIsHex.CheckedChanged += SendDataFormatIsHex_CheckedChanged;
            // 
            // CRC16Enable
            // 
            CRC16Enable.BackColor = System.Drawing.Color.Transparent;
            CRC16Enable.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            CRC16Enable.ForeColor = System.Drawing.SystemColors.WindowText;
            CRC16Enable.Location = new System.Drawing.Point(72, 501);
            CRC16Enable.Name = "CRC16Enable";
            CRC16Enable.Size = new System.Drawing.Size(70, 20);
            CRC16Enable.TabIndex = 360;
            CRC16Enable.Text = "CRC校验";
            CRC16Enable.UseVisualStyleBackColor = false;
            CRC16Enable.CheckedChanged += CRC16Enable_CheckedChanged;
            // 
            // HEXDisplay
            // 
            HEXDisplay.BackColor = System.Drawing.Color.Transparent;
            HEXDisplay.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            HEXDisplay.ForeColor = System.Drawing.SystemColors.WindowText;
            HEXDisplay.Location = new System.Drawing.Point(148, 482);
            HEXDisplay.Name = "HEXDisplay";
            HEXDisplay.Size = new System.Drawing.Size(73, 20);
            HEXDisplay.TabIndex = 359;
            HEXDisplay.Text = "HEX显示";
            HEXDisplay.UseVisualStyleBackColor = false;
            HEXDisplay.CheckedChanged += HEXDisplay_CheckedChanged;
            // 
            // textBox_comsend
            // 
            textBox_comsend.Location = new System.Drawing.Point(1, 388);
            textBox_comsend.Multiline = true;
            textBox_comsend.Name = "textBox_comsend";
            textBox_comsend.Size = new System.Drawing.Size(358, 84);
            textBox_comsend.TabIndex = 358;
            textBox_comsend.KeyUp += textBox_comsend_KeyUp;
            // 
            // BtnSend
            // 
            BtnSend.BackColor = System.Drawing.Color.Transparent;
            BtnSend.Font = new System.Drawing.Font("微软雅黑", 10F);
            BtnSend.ForeColor = System.Drawing.SystemColors.WindowText;
            BtnSend.Location = new System.Drawing.Point(230, 474);
            BtnSend.Name = "BtnSend";
            BtnSend.Size = new System.Drawing.Size(129, 28);
            BtnSend.TabIndex = 357;
            BtnSend.Text = "发送";
            BtnSend.UseVisualStyleBackColor = false;
            BtnSend.Click += BtnSend_Click;
            // 
            // checkBox_newline
            // 
            checkBox_newline.BackColor = System.Drawing.Color.Transparent;
            checkBox_newline.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            checkBox_newline.ForeColor = System.Drawing.SystemColors.WindowText;
            checkBox_newline.Location = new System.Drawing.Point(148, 501);
            checkBox_newline.Name = "checkBox_newline";
            checkBox_newline.Size = new System.Drawing.Size(81, 20);
            checkBox_newline.TabIndex = 356;
            checkBox_newline.Text = "加回车换行";
            checkBox_newline.UseVisualStyleBackColor = false;
            checkBox_newline.CheckedChanged += checkBox_newline_CheckedChanged;
            // 
            // LblBasicInfo
            // 
            LblBasicInfo.BackColor = System.Drawing.Color.Transparent;
            LblBasicInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblBasicInfo.Location = new System.Drawing.Point(1, 60);
            LblBasicInfo.Name = "LblBasicInfo";
            LblBasicInfo.Size = new System.Drawing.Size(130, 20);
            LblBasicInfo.TabIndex = 365;
            LblBasicInfo.Text = "基本信息";
            LblBasicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblBasicInfo.Click += LblBasicInfo_Click;
            // 
            // LblUart1
            // 
            LblUart1.BackColor = System.Drawing.Color.Transparent;
            LblUart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblUart1.Location = new System.Drawing.Point(131, 60);
            LblUart1.Name = "LblUart1";
            LblUart1.Size = new System.Drawing.Size(130, 20);
            LblUart1.TabIndex = 366;
            LblUart1.Text = "串口1";
            LblUart1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblUart1.Click += LblUart1_Click;
            // 
            // LblUart2
            // 
            LblUart2.BackColor = System.Drawing.Color.Transparent;
            LblUart2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblUart2.Location = new System.Drawing.Point(261, 60);
            LblUart2.Name = "LblUart2";
            LblUart2.Size = new System.Drawing.Size(130, 20);
            LblUart2.TabIndex = 367;
            LblUart2.Text = "串口2";
            LblUart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblUart2.Click += LblUart2_Click;
            // 
            // LblSocket2
            // 
            LblSocket2.BackColor = System.Drawing.Color.Transparent;
            LblSocket2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblSocket2.Location = new System.Drawing.Point(261, 80);
            LblSocket2.Name = "LblSocket2";
            LblSocket2.Size = new System.Drawing.Size(130, 20);
            LblSocket2.TabIndex = 370;
            LblSocket2.Text = "网络通道2";
            LblSocket2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblSocket2.Click += LblSocket2_Click;
            // 
            // LblSocket1
            // 
            LblSocket1.BackColor = System.Drawing.Color.Transparent;
            LblSocket1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblSocket1.Location = new System.Drawing.Point(131, 80);
            LblSocket1.Name = "LblSocket1";
            LblSocket1.Size = new System.Drawing.Size(130, 20);
            LblSocket1.TabIndex = 369;
            LblSocket1.Text = "网络通道1";
            LblSocket1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblSocket1.Click += LblSocket1_Click;
            // 
            // LblCollect
            // 
            LblCollect.BackColor = System.Drawing.Color.Transparent;
            LblCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            LblCollect.Location = new System.Drawing.Point(1, 80);
            LblCollect.Name = "LblCollect";
            LblCollect.Size = new System.Drawing.Size(130, 20);
            LblCollect.TabIndex = 368;
            LblCollect.Text = "串口与采集";
            LblCollect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblCollect.Click += LblCollect_Click;
            // 
            // PnlSerialPort
            // 
            PnlSerialPort.AutoSize = true;
            PnlSerialPort.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            PnlSerialPort.Controls.Add(BtnRefreshPort);
            PnlSerialPort.Controls.Add(CboStopBit);
            PnlSerialPort.Controls.Add(CboDataLen);
            PnlSerialPort.Controls.Add(CboParity);
            PnlSerialPort.Controls.Add(CboBaudrate);
            PnlSerialPort.Controls.Add(CboPortName);
            PnlSerialPort.Location = new System.Drawing.Point(1194, 23);
            PnlSerialPort.Name = "PnlSerialPort";
            PnlSerialPort.Size = new System.Drawing.Size(96, 159);
            PnlSerialPort.TabIndex = 374;
            // 
            // BtnRefreshPort
            // 
            BtnRefreshPort.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            BtnRefreshPort.ForeColor = System.Drawing.SystemColors.WindowText;
            BtnRefreshPort.Location = new System.Drawing.Point(7, 130);
            BtnRefreshPort.Name = "BtnRefreshPort";
            BtnRefreshPort.Size = new System.Drawing.Size(79, 22);
            BtnRefreshPort.TabIndex = 330;
            BtnRefreshPort.Text = "刷新串口";
            BtnRefreshPort.UseVisualStyleBackColor = true;
            BtnRefreshPort.Click += BtnRefreshPort_Click;
            // 
            // CboStopBit
            // 
            CboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CboStopBit.FormattingEnabled = true;
            CboStopBit.Items.AddRange(new object[] { "1", "2" });
            CboStopBit.Location = new System.Drawing.Point(8, 108);
            CboStopBit.Name = "CboStopBit";
            CboStopBit.Size = new System.Drawing.Size(80, 20);
            CboStopBit.TabIndex = 4;
            // 
            // CboDataLen
            // 
            CboDataLen.AutoCompleteCustomSource.AddRange(new string[] { "7", "8" });
            CboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CboDataLen.FormattingEnabled = true;
            CboDataLen.Items.AddRange(new object[] { "7", "8" });
            CboDataLen.Location = new System.Drawing.Point(8, 55);
            CboDataLen.Name = "CboDataLen";
            CboDataLen.Size = new System.Drawing.Size(80, 20);
            CboDataLen.TabIndex = 3;
            // 
            // CboParity
            // 
            CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CboParity.FormattingEnabled = true;
            CboParity.Items.AddRange(new object[] { "None", "Odd", "Even" });
            CboParity.Location = new System.Drawing.Point(9, 82);
            CboParity.Name = "CboParity";
            CboParity.Size = new System.Drawing.Size(79, 20);
            CboParity.TabIndex = 2;
            // 
            // CboBaudrate
            // 
            CboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CboBaudrate.FormattingEnabled = true;
            CboBaudrate.Items.AddRange(new object[] { "921600", "460800", "230400", "115200", "57600", "38400", "19200", "14400", "9600", "4800", "2400", "1200" });
            CboBaudrate.Location = new System.Drawing.Point(9, 29);
            CboBaudrate.Name = "CboBaudrate";
            CboBaudrate.Size = new System.Drawing.Size(79, 20);
            CboBaudrate.TabIndex = 1;
            // 
            // CboPortName
            // 
            CboPortName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CboPortName.FormattingEnabled = true;
            CboPortName.Location = new System.Drawing.Point(9, 3);
            CboPortName.Name = "CboPortName";
            CboPortName.Size = new System.Drawing.Size(80, 20);
            CboPortName.TabIndex = 0;
            // 
            // serialPort1
            // 
            serialPort1.DataReceived += serialPort1_DataReceived;
            // 
            // BtnNet
            // 
            BtnNet.BackColor = System.Drawing.Color.Transparent;
            BtnNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BtnNet.Location = new System.Drawing.Point(527, 60);
            BtnNet.Name = "BtnNet";
            BtnNet.Size = new System.Drawing.Size(130, 20);
            BtnNet.TabIndex = 379;
            BtnNet.Text = "网络信息";
            BtnNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BtnNet.Click += BtnNet_Click;
            // 
            // BtnCollect
            // 
            BtnCollect.BackColor = System.Drawing.Color.Transparent;
            BtnCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BtnCollect.Location = new System.Drawing.Point(657, 60);
            BtnCollect.Name = "BtnCollect";
            BtnCollect.Size = new System.Drawing.Size(130, 20);
            BtnCollect.TabIndex = 378;
            BtnCollect.Text = "串口与数据采集";
            BtnCollect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BtnCollect.Click += BtnCollect_Click;
            // 
            // BtnSub2
            // 
            BtnSub2.BackColor = System.Drawing.Color.Transparent;
            BtnSub2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BtnSub2.Location = new System.Drawing.Point(592, 80);
            BtnSub2.Name = "BtnSub2";
            BtnSub2.Size = new System.Drawing.Size(195, 20);
            BtnSub2.TabIndex = 377;
            BtnSub2.Text = "串口2";
            BtnSub2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BtnSub2.Click += BtnSub2_Click;
            // 
            // BtnSub1
            // 
            BtnSub1.BackColor = System.Drawing.Color.Transparent;
            BtnSub1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BtnSub1.Location = new System.Drawing.Point(397, 80);
            BtnSub1.Name = "BtnSub1";
            BtnSub1.Size = new System.Drawing.Size(195, 20);
            BtnSub1.TabIndex = 376;
            BtnSub1.Text = "串口1";
            BtnSub1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BtnSub1.Click += BtnSub1_Click;
            // 
            // BtnBasic
            // 
            BtnBasic.BackColor = System.Drawing.Color.Transparent;
            BtnBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            BtnBasic.Location = new System.Drawing.Point(397, 60);
            BtnBasic.Name = "BtnBasic";
            BtnBasic.Size = new System.Drawing.Size(130, 20);
            BtnBasic.TabIndex = 375;
            BtnBasic.Text = "基本信息";
            BtnBasic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            BtnBasic.Click += BtnBasic_Click;
            // 
            // BtnOPenPort
            // 
            BtnOPenPort.BackColor = System.Drawing.Color.Transparent;
            BtnOPenPort.Image = Properties.Resources.软件图标01_16;
            BtnOPenPort.Location = new System.Drawing.Point(1, 0);
            BtnOPenPort.Margin = new System.Windows.Forms.Padding(0);
            BtnOPenPort.Name = "BtnOPenPort";
            BtnOPenPort.Size = new System.Drawing.Size(67, 53);
            BtnOPenPort.TabIndex = 382;
            BtnOPenPort.TabStop = false;
            BtnOPenPort.Click += BtnOPenPort_Click;
            // 
            // BtnSelectPnlSerialPort
            // 
            BtnSelectPnlSerialPort.BackColor = System.Drawing.Color.Transparent;
            BtnSelectPnlSerialPort.BackgroundImage = Properties.Resources.软件图标_08;
            BtnSelectPnlSerialPort.Location = new System.Drawing.Point(66, 0);
            BtnSelectPnlSerialPort.Margin = new System.Windows.Forms.Padding(0);
            BtnSelectPnlSerialPort.Name = "BtnSelectPnlSerialPort";
            BtnSelectPnlSerialPort.Size = new System.Drawing.Size(16, 53);
            BtnSelectPnlSerialPort.TabIndex = 383;
            BtnSelectPnlSerialPort.TabStop = false;
            BtnSelectPnlSerialPort.Click += BtnSelectPnlSerialPort_Click;
            // 
            // Enter_Config
            // 
            Enter_Config.BackColor = System.Drawing.Color.Transparent;
            Enter_Config.BackgroundImage = Properties.Resources.软件图标01_17;
            Enter_Config.Location = new System.Drawing.Point(82, 0);
            Enter_Config.Margin = new System.Windows.Forms.Padding(0);
            Enter_Config.Name = "Enter_Config";
            Enter_Config.Size = new System.Drawing.Size(67, 53);
            Enter_Config.TabIndex = 384;
            Enter_Config.TabStop = false;
            Enter_Config.Click += Enter_Config_Click;
            // 
            // Read_All
            // 
            Read_All.BackColor = System.Drawing.Color.Transparent;
            Read_All.BackgroundImage = Properties.Resources.软件图标01_18;
            Read_All.Location = new System.Drawing.Point(149, 0);
            Read_All.Margin = new System.Windows.Forms.Padding(0);
            Read_All.Name = "Read_All";
            Read_All.Size = new System.Drawing.Size(67, 53);
            Read_All.TabIndex = 385;
            Read_All.TabStop = false;
            Read_All.Click += Read_All_Click;
            // 
            // Exit_Config
            // 
            Exit_Config.BackColor = System.Drawing.Color.Transparent;
            Exit_Config.BackgroundImage = Properties.Resources.软件图标01_19;
            Exit_Config.Location = new System.Drawing.Point(216, 0);
            Exit_Config.Margin = new System.Windows.Forms.Padding(0);
            Exit_Config.Name = "Exit_Config";
            Exit_Config.Size = new System.Drawing.Size(67, 53);
            Exit_Config.TabIndex = 386;
            Exit_Config.TabStop = false;
            Exit_Config.Click += Exit_Config_Click;
            // 
            // Save_Config
            // 
            Save_Config.BackColor = System.Drawing.Color.Transparent;
            Save_Config.BackgroundImage = Properties.Resources.软件图标01_10;
            Save_Config.Location = new System.Drawing.Point(283, 0);
            Save_Config.Margin = new System.Windows.Forms.Padding(0);
            Save_Config.Name = "Save_Config";
            Save_Config.Size = new System.Drawing.Size(67, 53);
            Save_Config.TabIndex = 387;
            Save_Config.TabStop = false;
            Save_Config.Click += Save_Config_Click;
            // 
            // Reset_Fac
            // 
            Reset_Fac.BackColor = System.Drawing.Color.Transparent;
            Reset_Fac.BackgroundImage = Properties.Resources.软件图标01_11;
            Reset_Fac.Location = new System.Drawing.Point(350, 0);
            Reset_Fac.Margin = new System.Windows.Forms.Padding(0);
            Reset_Fac.Name = "Reset_Fac";
            Reset_Fac.Size = new System.Drawing.Size(67, 53);
            Reset_Fac.TabIndex = 388;
            Reset_Fac.TabStop = false;
            Reset_Fac.Click += Reset_Fac_Click;
            // 
            // Restart
            // 
            Restart.BackColor = System.Drawing.Color.Transparent;
            Restart.BackgroundImage = Properties.Resources.图标_41;
            Restart.Location = new System.Drawing.Point(417, 0);
            Restart.Margin = new System.Windows.Forms.Padding(0);
            Restart.Name = "Restart";
            Restart.Size = new System.Drawing.Size(67, 53);
            Restart.TabIndex = 389;
            Restart.TabStop = false;
            Restart.Click += Restart_Click;
            // 
            // button1
            // 
            button1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            button1.BackColor = System.Drawing.Color.Transparent;
            button1.BackgroundImage = Properties.Resources.软件图标01_21;
            button1.Location = new System.Drawing.Point(1629, 0);
            button1.Margin = new System.Windows.Forms.Padding(0);
            button1.Name = "button1";
            button1.Size = new System.Drawing.Size(67, 53);
            button1.TabIndex = 390;
            button1.TabStop = false;
            button1.Click += button1_Click;
            // 
            // Taobao
            // 
            Taobao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Taobao.BackColor = System.Drawing.Color.Transparent;
            Taobao.BackgroundImage = Properties.Resources.软件图标01_12;
            Taobao.Location = new System.Drawing.Point(1696, 0);
            Taobao.Margin = new System.Windows.Forms.Padding(0);
            Taobao.Name = "Taobao";
            Taobao.Size = new System.Drawing.Size(67, 53);
            Taobao.TabIndex = 391;
            Taobao.TabStop = false;
            Taobao.Click += Taobao_Click;
            // 
            // FAE
            // 
            FAE.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            FAE.BackColor = System.Drawing.Color.Transparent;
            FAE.BackgroundImage = Properties.Resources.软件图标01_15;
            FAE.Location = new System.Drawing.Point(1562, 0);
            FAE.Margin = new System.Windows.Forms.Padding(0);
            FAE.Name = "FAE";
            FAE.Size = new System.Drawing.Size(67, 53);
            FAE.TabIndex = 392;
            FAE.TabStop = false;
            FAE.Visible = false;
            FAE.Click += FAE_Click;
            // 
            // PnlLog
            // 
            PnlLog.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            PnlLog.BackColor = System.Drawing.Color.Transparent;
            PnlLog.Controls.Add(button3);
            PnlLog.Controls.Add(button2);
            PnlLog.Controls.Add(textBox_comrev);
            PnlLog.Controls.Add(checkBox_newline);
            PnlLog.Controls.Add(BtnSend);
            PnlLog.Controls.Add(textBox_comsend);
            PnlLog.Controls.Add(HEXDisplay);
            PnlLog.Controls.Add(CRC16Enable);
            PnlLog.Controls.Add(SendDataFormatIsHex);
            PnlLog.Controls.Add(BtnClearLog);
            PnlLog.Controls.Add(DataSource);
            PnlLog.Location = new System.Drawing.Point(1302, 60);
            PnlLog.Name = "PnlLog";
            PnlLog.Size = new System.Drawing.Size(365, 536);
            PnlLog.TabIndex = 393;
            // 
            // button3
            // 
            button3.Location = new System.Drawing.Point(294, 501);
            button3.Name = "button3";
            button3.Size = new System.Drawing.Size(65, 23);
            button3.TabIndex = 394;
            button3.Text = "导出参数";
            button3.UseVisualStyleBackColor = true;
            button3.Click += button3_Click;
            // 
            // button2
            // 
            button2.Location = new System.Drawing.Point(230, 501);
            button2.Name = "button2";
            button2.Size = new System.Drawing.Size(65, 23);
            button2.TabIndex = 365;
            button2.Text = "导入参数";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // UC894DCollect
            // 
            UC894DCollect.AutoScroll = true;
            UC894DCollect.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UC894DCollect.Location = new System.Drawing.Point(793, 99);
            UC894DCollect.Name = "UC894DCollect";
            UC894DCollect.Size = new System.Drawing.Size(390, 487);
            UC894DCollect.TabIndex = 373;
            // 
            // UC894DChannel
            // 
            UC894DChannel.AutoScroll = true;
            UC894DChannel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UC894DChannel.Location = new System.Drawing.Point(397, 101);
            UC894DChannel.Name = "UC894DChannel";
            UC894DChannel.Size = new System.Drawing.Size(390, 487);
            UC894DChannel.TabIndex = 372;
            // 
            // UC894DBasic
            // 
            UC894DBasic.AutoScroll = true;
            UC894DBasic.BackColor = System.Drawing.SystemColors.Control;
            UC894DBasic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            UC894DBasic.Location = new System.Drawing.Point(1, 101);
            UC894DBasic.Name = "UC894DBasic";
            UC894DBasic.Size = new System.Drawing.Size(390, 507);
            UC894DBasic.TabIndex = 371;
            // 
            // Frm894C_S4
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1772, 1061);
            Controls.Add(BtnSub2);
            Controls.Add(PnlLog);
            Controls.Add(FAE);
            Controls.Add(Taobao);
            Controls.Add(button1);
            Controls.Add(Restart);
            Controls.Add(Reset_Fac);
            Controls.Add(Save_Config);
            Controls.Add(Exit_Config);
            Controls.Add(Read_All);
            Controls.Add(Enter_Config);
            Controls.Add(BtnSelectPnlSerialPort);
            Controls.Add(BtnOPenPort);
            Controls.Add(BtnNet);
            Controls.Add(BtnCollect);
            Controls.Add(BtnSub1);
            Controls.Add(BtnBasic);
            Controls.Add(PnlSerialPort);
            Controls.Add(UC894DCollect);
            Controls.Add(UC894DChannel);
            Controls.Add(UC894DBasic);
            Controls.Add(LblSocket2);
            Controls.Add(LblSocket1);
            Controls.Add(LblCollect);
            Controls.Add(LblUart2);
            Controls.Add(LblUart1);
            Controls.Add(LblBasicInfo);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MinimumSize = new System.Drawing.Size(769, 629);
            Name = "Frm894C_S4";
            Text = "Frm894D";
            FormClosing += Frm894C_S4_FormClosing;
            FormClosed += Frm894C_S4_FormClosed;
            Load += Frm894C_S4_Load;
            PnlSerialPort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(BtnOPenPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(BtnSelectPnlSerialPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Enter_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Read_All)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Exit_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Save_Config)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Reset_Fac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Restart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(button1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Taobao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(FAE)).EndInit();
            PnlLog.ResumeLayout(false);
            PnlLog.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
