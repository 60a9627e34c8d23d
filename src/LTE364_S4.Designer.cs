using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TALVEBEX.Properties;
using System.IO.Ports;
using System.Net.Sockets;

namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {
        #region 代码

        #region 变量集

        private static bool waitReturn = false;

        private static bool isHexDisplay = false;
        private static bool needDataSource = false;
        private static bool needHexSend = false;
        private static bool needCrc16Check = false;
        private static bool panelComportVisible = false;
        private static bool isThreadAlive = false;
        private static int waitTime = 4500;
        private static int mustHaveDataTime = 1500;
        private static bool eventThreadAlive = false;
        #endregion

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LTE364_S4));
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labeldatapoint = new System.Windows.Forms.Label();
            this.labelchannel2 = new System.Windows.Forms.Label();
            this.labelchannel1 = new System.Windows.Forms.Label();
            this.textBox_comrev = new System.Windows.Forms.RichTextBox();
            this.DataSource = new System.Windows.Forms.CheckBox();
            this.ClearReceiveTextBoxButton = new System.Windows.Forms.Button();
            this.SendDataFormatIsHex = new System.Windows.Forms.CheckBox();
            this.CRC16Enable = new System.Windows.Forms.CheckBox();
            this.HEXDisplay = new System.Windows.Forms.CheckBox();
            this.textBox_comsend = new System.Windows.Forms.TextBox();
            this.button_send = new System.Windows.Forms.Button();
            this.checkBox_newline = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.panel_comport = new System.Windows.Forms.Panel();
            this.RefreshPortButton = new System.Windows.Forms.Button();
            this.comboBox_comstop = new System.Windows.Forms.ComboBox();
            this.comboBox_comdata = new System.Windows.Forms.ComboBox();
            this.comboBox_comparity = new System.Windows.Forms.ComboBox();
            this.comboBox_combaud = new System.Windows.Forms.ComboBox();
            this.comboBox_comport = new System.Windows.Forms.ComboBox();
            this.FAE = new System.Windows.Forms.Button();
            this.Taobao = new System.Windows.Forms.Button();
            this.Reset_Fac = new System.Windows.Forms.Label();
            this.Save_Config = new System.Windows.Forms.Label();
            this.button_comselect = new System.Windows.Forms.Button();
            this.Restart = new System.Windows.Forms.Label();
            this.Exit_Config = new System.Windows.Forms.Label();
            this.Read_All = new System.Windows.Forms.Label();
            this.Enter_Config = new System.Windows.Forms.Label();
            this.OPenPort = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Label();
            this.labelpublic = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Button();
            this.chanControl = new TALVEBEX.UserControl1();
            this.dataPoint1 = new TALVEBEX.UserControl3();
            this.pUControl = new TALVEBEX.UserControl2_892F();
            this.panel_comport.SuspendLayout();
            this.SuspendLayout();
            // 
            // labeldatapoint
            // 
            this.labeldatapoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labeldatapoint.Location = new System.Drawing.Point(263, 61);
            this.labeldatapoint.Name = "labeldatapoint";
            this.labeldatapoint.Size = new System.Drawing.Size(87, 20);
            this.labeldatapoint.TabIndex = 14;
            this.labeldatapoint.Text = "数据点采集";
            this.labeldatapoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labeldatapoint.Click += new System.EventHandler(this.labeldatapoint_Click);
            // 
            // labelchannel2
            // 
            this.labelchannel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel2.Location = new System.Drawing.Point(177, 61);
            this.labelchannel2.Name = "labelchannel2";
            this.labelchannel2.Size = new System.Drawing.Size(87, 20);
            this.labelchannel2.TabIndex = 11;
            this.labelchannel2.Text = "通道2";
            this.labelchannel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel2.Click += new System.EventHandler(this.labelchannel2_Click);
            // 
            // labelchannel1
            // 
            this.labelchannel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel1.Location = new System.Drawing.Point(91, 61);
            this.labelchannel1.Name = "labelchannel1";
            this.labelchannel1.Size = new System.Drawing.Size(87, 20);
            this.labelchannel1.TabIndex = 10;
            this.labelchannel1.Text = "通道1";
            this.labelchannel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel1.Click += new System.EventHandler(this.labelchannel1_Click);
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_comrev.HideSelection = false;
            this.textBox_comrev.Location = new System.Drawing.Point(370, 60);
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.ReadOnly = true;
            this.textBox_comrev.Size = new System.Drawing.Size(358, 415);
            this.textBox_comrev.TabIndex = 364;
            this.textBox_comrev.Text = "";
            // 
            // DataSource
            // 
            this.DataSource.BackColor = System.Drawing.Color.Transparent;
            this.DataSource.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataSource.Location = new System.Drawing.Point(371, 634);
            this.DataSource.Name = "DataSource";
            this.DataSource.Size = new System.Drawing.Size(64, 20);
            this.DataSource.TabIndex = 363;
            this.DataSource.Text = "数据源";
            this.DataSource.UseVisualStyleBackColor = false;
            this.DataSource.CheckedChanged += new System.EventHandler(this.DataSource_CheckedChanged);
            // 
            // ClearReceiveTextBoxButton
            // 
            this.ClearReceiveTextBoxButton.Font = new System.Drawing.Font("微软雅黑", 7.25F);
            this.ClearReceiveTextBoxButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ClearReceiveTextBoxButton.Location = new System.Drawing.Point(370, 600);
            this.ClearReceiveTextBoxButton.Name = "ClearReceiveTextBoxButton";
            this.ClearReceiveTextBoxButton.Size = new System.Drawing.Size(65, 22);
            this.ClearReceiveTextBoxButton.TabIndex = 362;
            this.ClearReceiveTextBoxButton.Text = "清空接收";
            this.ClearReceiveTextBoxButton.UseVisualStyleBackColor = true;
            this.ClearReceiveTextBoxButton.Click += new System.EventHandler(this.ClearReceiveTextBoxButton_Click);
            // 
            // SendDataFormatIsHex
            // 
            this.SendDataFormatIsHex.BackColor = System.Drawing.Color.Transparent;
            this.SendDataFormatIsHex.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SendDataFormatIsHex.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SendDataFormatIsHex.Location = new System.Drawing.Point(442, 602);
            this.SendDataFormatIsHex.Name = "SendDataFormatIsHex";
            this.SendDataFormatIsHex.Size = new System.Drawing.Size(77, 20);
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
            this.CRC16Enable.Location = new System.Drawing.Point(442, 633);
            this.CRC16Enable.Name = "CRC16Enable";
            this.CRC16Enable.Size = new System.Drawing.Size(77, 20);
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
            this.HEXDisplay.Location = new System.Drawing.Point(525, 602);
            this.HEXDisplay.Name = "HEXDisplay";
            this.HEXDisplay.Size = new System.Drawing.Size(73, 20);
            this.HEXDisplay.TabIndex = 359;
            this.HEXDisplay.Text = "HEX显示";
            this.HEXDisplay.UseVisualStyleBackColor = false;
            this.HEXDisplay.CheckedChanged += new System.EventHandler(this.HEXDisplay_CheckedChanged);
            // 
            // textBox_comsend
            // 
            this.textBox_comsend.Location = new System.Drawing.Point(370, 481);
            this.textBox_comsend.Multiline = true;
            this.textBox_comsend.Name = "textBox_comsend";
            this.textBox_comsend.Size = new System.Drawing.Size(358, 108);
            this.textBox_comsend.TabIndex = 358;
            this.textBox_comsend.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBox_comsend_KeyUp);
            // 
            // button_send
            // 
            this.button_send.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.button_send.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button_send.Location = new System.Drawing.Point(663, 595);
            this.button_send.Name = "button_send";
            this.button_send.Size = new System.Drawing.Size(65, 28);
            this.button_send.TabIndex = 357;
            this.button_send.Text = "发送";
            this.button_send.UseVisualStyleBackColor = true;
            this.button_send.Click += new System.EventHandler(this.button_send_Click);
            // 
            // checkBox_newline
            // 
            this.checkBox_newline.BackColor = System.Drawing.Color.Transparent;
            this.checkBox_newline.Font = new System.Drawing.Font("微软雅黑", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.checkBox_newline.ForeColor = System.Drawing.SystemColors.WindowText;
            this.checkBox_newline.Location = new System.Drawing.Point(525, 633);
            this.checkBox_newline.Name = "checkBox_newline";
            this.checkBox_newline.Size = new System.Drawing.Size(73, 20);
            this.checkBox_newline.TabIndex = 356;
            this.checkBox_newline.Text = "加回车换行";
            this.checkBox_newline.UseVisualStyleBackColor = false;
            this.checkBox_newline.CheckedChanged += new System.EventHandler(this.checkBox_newline_CheckedChanged);
            // 
            // serialPort1
            // 
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // panel_comport
            // 
            this.panel_comport.AutoSize = true;
            this.panel_comport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_comport.Controls.Add(this.RefreshPortButton);
            this.panel_comport.Controls.Add(this.comboBox_comstop);
            this.panel_comport.Controls.Add(this.comboBox_comdata);
            this.panel_comport.Controls.Add(this.comboBox_comparity);
            this.panel_comport.Controls.Add(this.comboBox_combaud);
            this.panel_comport.Controls.Add(this.comboBox_comport);
            this.panel_comport.Location = new System.Drawing.Point(3, 62);
            this.panel_comport.Name = "panel_comport";
            this.panel_comport.Size = new System.Drawing.Size(107, 159);
            this.panel_comport.TabIndex = 365;
            this.panel_comport.Visible = false;
            // 
            // RefreshPortButton
            // 
            this.RefreshPortButton.Font = new System.Drawing.Font("微软雅黑", 7.8F);
            this.RefreshPortButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RefreshPortButton.Location = new System.Drawing.Point(12, 130);
            this.RefreshPortButton.Name = "RefreshPortButton";
            this.RefreshPortButton.Size = new System.Drawing.Size(79, 22);
            this.RefreshPortButton.TabIndex = 330;
            this.RefreshPortButton.Text = "刷新串口";
            this.RefreshPortButton.UseVisualStyleBackColor = true;
            this.RefreshPortButton.Click += new System.EventHandler(this.RefreshPortButton_Click);
            // 
            // comboBox_comstop
            // 
            this.comboBox_comstop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_comstop.FormattingEnabled = true;
            this.comboBox_comstop.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBox_comstop.Location = new System.Drawing.Point(11, 108);
            this.comboBox_comstop.Name = "comboBox_comstop";
            this.comboBox_comstop.Size = new System.Drawing.Size(80, 20);
            this.comboBox_comstop.TabIndex = 4;
            // 
            // comboBox_comdata
            // 
            this.comboBox_comdata.AutoCompleteCustomSource.AddRange(new string[] {
            "7",
            "8"});
            this.comboBox_comdata.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_comdata.FormattingEnabled = true;
            this.comboBox_comdata.Items.AddRange(new object[] {
            "7",
            "8"});
            this.comboBox_comdata.Location = new System.Drawing.Point(11, 55);
            this.comboBox_comdata.Name = "comboBox_comdata";
            this.comboBox_comdata.Size = new System.Drawing.Size(80, 20);
            this.comboBox_comdata.TabIndex = 3;
            // 
            // comboBox_comparity
            // 
            this.comboBox_comparity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_comparity.FormattingEnabled = true;
            this.comboBox_comparity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even"});
            this.comboBox_comparity.Location = new System.Drawing.Point(12, 82);
            this.comboBox_comparity.Name = "comboBox_comparity";
            this.comboBox_comparity.Size = new System.Drawing.Size(79, 20);
            this.comboBox_comparity.TabIndex = 2;
            // 
            // comboBox_combaud
            // 
            this.comboBox_combaud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_combaud.FormattingEnabled = true;
            this.comboBox_combaud.Items.AddRange(new object[] {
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
            this.comboBox_combaud.Location = new System.Drawing.Point(12, 29);
            this.comboBox_combaud.Name = "comboBox_combaud";
            this.comboBox_combaud.Size = new System.Drawing.Size(79, 20);
            this.comboBox_combaud.TabIndex = 1;
            // 
            // comboBox_comport
            // 
            this.comboBox_comport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_comport.FormattingEnabled = true;
            this.comboBox_comport.Location = new System.Drawing.Point(12, 3);
            this.comboBox_comport.Name = "comboBox_comport";
            this.comboBox_comport.Size = new System.Drawing.Size(80, 20);
            this.comboBox_comport.TabIndex = 0;
            // 
            // FAE
            // 
            this.FAE.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.FAE.BackColor = System.Drawing.Color.Transparent;
            this.FAE.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.FAE.Cursor = System.Windows.Forms.Cursors.Default;
            this.FAE.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.FAE.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FAE.ForeColor = System.Drawing.SystemColors.WindowText;
            this.FAE.Image = global::TALVEBEX.Properties.Resources.软件图标01_15;
            this.FAE.Location = new System.Drawing.Point(611, 4);
            this.FAE.Name = "FAE";
            this.FAE.Size = new System.Drawing.Size(50, 53);
            this.FAE.TabIndex = 351;
            this.FAE.UseVisualStyleBackColor = false;
            this.FAE.Visible = false;
            this.FAE.Click += new System.EventHandler(this.FAE_Click);
            // 
            // Taobao
            // 
            this.Taobao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Taobao.BackColor = System.Drawing.Color.Transparent;
            this.Taobao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Taobao.Cursor = System.Windows.Forms.Cursors.Default;
            this.Taobao.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.Taobao.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Taobao.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Taobao.Image = global::TALVEBEX.Properties.Resources.软件图标01_12;
            this.Taobao.Location = new System.Drawing.Point(672, 3);
            this.Taobao.Name = "Taobao";
            this.Taobao.Size = new System.Drawing.Size(56, 54);
            this.Taobao.TabIndex = 349;
            this.Taobao.UseVisualStyleBackColor = false;
            this.Taobao.Click += new System.EventHandler(this.Taobao_Click);
            // 
            // Reset_Fac
            // 
            this.Reset_Fac.BackColor = System.Drawing.Color.Transparent;
            this.Reset_Fac.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Reset_Fac.Cursor = System.Windows.Forms.Cursors.Default;
            this.Reset_Fac.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Reset_Fac.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Reset_Fac.Image = global::TALVEBEX.Properties.Resources.软件图标01_11;
            this.Reset_Fac.Location = new System.Drawing.Point(350, 6);
            this.Reset_Fac.Name = "Reset_Fac";
            this.Reset_Fac.Size = new System.Drawing.Size(67, 53);
            this.Reset_Fac.TabIndex = 348;
            this.Reset_Fac.Click += new System.EventHandler(this.Reset_Fac_Click);
            // 
            // Save_Config
            // 
            this.Save_Config.BackColor = System.Drawing.Color.Transparent;
            this.Save_Config.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Save_Config.Cursor = System.Windows.Forms.Cursors.Default;
            this.Save_Config.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Save_Config.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Save_Config.Image = global::TALVEBEX.Properties.Resources.软件图标01_10;
            this.Save_Config.Location = new System.Drawing.Point(284, 6);
            this.Save_Config.Name = "Save_Config";
            this.Save_Config.Size = new System.Drawing.Size(67, 53);
            this.Save_Config.TabIndex = 347;
            this.Save_Config.Click += new System.EventHandler(this.Save_Config_Click);
            // 
            // button_comselect
            // 
            this.button_comselect.BackColor = System.Drawing.Color.Transparent;
            this.button_comselect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button_comselect.Cursor = System.Windows.Forms.Cursors.Default;
            this.button_comselect.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.button_comselect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button_comselect.Image = global::TALVEBEX.Properties.Resources.软件图标_08;
            this.button_comselect.Location = new System.Drawing.Point(69, 6);
            this.button_comselect.Name = "button_comselect";
            this.button_comselect.Size = new System.Drawing.Size(16, 53);
            this.button_comselect.TabIndex = 346;
            this.button_comselect.UseVisualStyleBackColor = false;
            this.button_comselect.Click += new System.EventHandler(this.button_comselect_Click);
            // 
            // Restart
            // 
            this.Restart.BackColor = System.Drawing.Color.Transparent;
            this.Restart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Restart.Cursor = System.Windows.Forms.Cursors.Default;
            this.Restart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Restart.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Restart.Image = global::TALVEBEX.Properties.Resources.图标_41;
            this.Restart.Location = new System.Drawing.Point(411, 8);
            this.Restart.Name = "Restart";
            this.Restart.Size = new System.Drawing.Size(67, 50);
            this.Restart.TabIndex = 345;
            this.Restart.Click += new System.EventHandler(this.Restart_Click);
            // 
            // Exit_Config
            // 
            this.Exit_Config.BackColor = System.Drawing.Color.Transparent;
            this.Exit_Config.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Exit_Config.Cursor = System.Windows.Forms.Cursors.Default;
            this.Exit_Config.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Exit_Config.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Exit_Config.Image = global::TALVEBEX.Properties.Resources.软件图标01_19;
            this.Exit_Config.Location = new System.Drawing.Point(217, 6);
            this.Exit_Config.Name = "Exit_Config";
            this.Exit_Config.Size = new System.Drawing.Size(67, 53);
            this.Exit_Config.TabIndex = 344;
            this.Exit_Config.Click += new System.EventHandler(this.Exit_Config_Click);
            // 
            // Read_All
            // 
            this.Read_All.BackColor = System.Drawing.Color.Transparent;
            this.Read_All.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Read_All.Cursor = System.Windows.Forms.Cursors.Default;
            this.Read_All.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Read_All.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Read_All.Image = global::TALVEBEX.Properties.Resources.软件图标01_18;
            this.Read_All.Location = new System.Drawing.Point(156, 6);
            this.Read_All.Name = "Read_All";
            this.Read_All.Size = new System.Drawing.Size(67, 53);
            this.Read_All.TabIndex = 343;
            this.Read_All.Click += new System.EventHandler(this.Read_All_Click);
            // 
            // Enter_Config
            // 
            this.Enter_Config.BackColor = System.Drawing.Color.Transparent;
            this.Enter_Config.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Enter_Config.Cursor = System.Windows.Forms.Cursors.Default;
            this.Enter_Config.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.Enter_Config.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Enter_Config.Image = global::TALVEBEX.Properties.Resources.软件图标01_17;
            this.Enter_Config.Location = new System.Drawing.Point(91, 6);
            this.Enter_Config.Name = "Enter_Config";
            this.Enter_Config.Size = new System.Drawing.Size(67, 53);
            this.Enter_Config.TabIndex = 342;
            this.Enter_Config.Click += new System.EventHandler(this.Enter_Config_Click);
            // 
            // OPenPort
            // 
            this.OPenPort.BackColor = System.Drawing.Color.Transparent;
            this.OPenPort.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.OPenPort.Cursor = System.Windows.Forms.Cursors.Default;
            this.OPenPort.ForeColor = System.Drawing.SystemColors.WindowText;
            this.OPenPort.Image = global::TALVEBEX.Properties.Resources.软件图标01_16;
            this.OPenPort.Location = new System.Drawing.Point(6, 6);
            this.OPenPort.Name = "OPenPort";
            this.OPenPort.Size = new System.Drawing.Size(67, 53);
            this.OPenPort.TabIndex = 341;
            this.OPenPort.Click += new System.EventHandler(this.OPenPort_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.button1.Cursor = System.Windows.Forms.Cursors.Default;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button1.Image = global::TALVEBEX.Properties.Resources.软件图标01_21;
            this.button1.Location = new System.Drawing.Point(472, 6);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(67, 53);
            this.button1.TabIndex = 366;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // labelpublic
            // 
            this.labelpublic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelpublic.Location = new System.Drawing.Point(5, 61);
            this.labelpublic.Name = "labelpublic";
            this.labelpublic.Size = new System.Drawing.Size(87, 20);
            this.labelpublic.TabIndex = 9;
            this.labelpublic.Text = "基本参数";
            this.labelpublic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelpublic.Click += new System.EventHandler(this.labelpublic_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("微软雅黑", 7.25F);
            this.button3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.button3.Location = new System.Drawing.Point(598, 595);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(63, 28);
            this.button3.TabIndex = 371;
            this.button3.Text = "系统日志";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(599, 631);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 23);
            this.label1.TabIndex = 374;
            this.label1.Text = "导出参数";
            this.label1.UseVisualStyleBackColor = true;
            this.label1.Click += new System.EventHandler(this.label1_Click);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(663, 631);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 23);
            this.label2.TabIndex = 375;
            this.label2.Text = "导入参数";
            this.label2.UseVisualStyleBackColor = true;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // chanControl
            // 
            this.chanControl.AutoScroll = true;
            this.chanControl.Location = new System.Drawing.Point(0, 85);
            this.chanControl.Name = "chanControl";
            this.chanControl.Size = new System.Drawing.Size(370, 582);
            this.chanControl.TabIndex = 373;
            // 
            // dataPoint1
            // 
            this.dataPoint1.AutoScroll = true;
            this.dataPoint1.Location = new System.Drawing.Point(0, 88);
            this.dataPoint1.Name = "dataPoint1";
            this.dataPoint1.Size = new System.Drawing.Size(370, 565);
            this.dataPoint1.TabIndex = 372;
            // 
            // pUControl
            // 
            this.pUControl.AutoScroll = true;
            this.pUControl.Location = new System.Drawing.Point(0, 88);
            this.pUControl.Name = "pUControl";
            this.pUControl.Size = new System.Drawing.Size(370, 578);
            this.pUControl.TabIndex = 0;
            // 
            // LTE364_S4
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(734, 666);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel_comport);
            this.Controls.Add(this.chanControl);
            this.Controls.Add(this.dataPoint1);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.labelchannel1);
            this.Controls.Add(this.labelpublic);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox_comrev);
            this.Controls.Add(this.DataSource);
            this.Controls.Add(this.ClearReceiveTextBoxButton);
            this.Controls.Add(this.SendDataFormatIsHex);
            this.Controls.Add(this.CRC16Enable);
            this.Controls.Add(this.HEXDisplay);
            this.Controls.Add(this.textBox_comsend);
            this.Controls.Add(this.button_send);
            this.Controls.Add(this.checkBox_newline);
            this.Controls.Add(this.FAE);
            this.Controls.Add(this.Taobao);
            this.Controls.Add(this.Reset_Fac);
            this.Controls.Add(this.Save_Config);
            this.Controls.Add(this.button_comselect);
            this.Controls.Add(this.Restart);
            this.Controls.Add(this.Exit_Config);
            this.Controls.Add(this.Read_All);
            this.Controls.Add(this.Enter_Config);
            this.Controls.Add(this.OPenPort);
            this.Controls.Add(this.labeldatapoint);
            this.Controls.Add(this.labelchannel2);
            this.Controls.Add(this.pUControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "LTE364_S4";
            this.Text = " ";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LTE364_S4_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel_comport.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #region 结构体

        public delegate void PrintInfodelegate(string str);
        private delegate void DelegateLoadButtonImage(Button name, Bitmap imageName);
        private delegate void DelegateLoadLabelImage(Label name, Bitmap imageName);
        private delegate void ChangeRichTextBoxText(RichTextBox Name, string Data, Color color);
        private delegate void ChangeComboBoxEnabled(ComboBox Name, bool State);
        private delegate void DelegateChangeLabelEnabled(Label Name, bool Enabled);
        private delegate void DelegateChangePanelVisiable(Panel Name, bool State);
        private delegate bool DelegateReadCheckBoxChecked(CheckBox Name);
        private delegate void DelegateChangeButtonEnabled(Button Name, bool Enabled);
        private delegate string DelegateReadTextBoxText(TextBox Name);
        private delegate void DelegateChangeIntStringString(int Index, string Str1, string Str2);
        private delegate void DelegateInt(int selected);
        public delegate void SpecialDelegate();
        #endregion 
        #endregion
    }
}
