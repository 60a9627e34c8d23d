namespace TALVEBEX {
  partial class LTE892F {
    /// <summary>
    /// 必需的设计器变量。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// 清理所有正在使用的资源。
    /// </summary>
    /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows 窗体设计器生成的代码

    /// <summary>
    /// 设计器支持所需的方法 - 不要修改
    /// 使用代码编辑器修改此方法的内容。
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LTE892F));
      this.menuStripMethod = new System.Windows.Forms.MenuStrip();
      this.ToolStripMenuItemRemote = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemConfigFile = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemReadFile = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemReadImage = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemRestart = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemUpdate = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemApp = new System.Windows.Forms.ToolStripMenuItem();
      this.ToolStripMenuItemCfgDateTime = new System.Windows.Forms.ToolStripMenuItem();
      this.panelNetwork = new System.Windows.Forms.Panel();
      this.cSkinButtonNetwork = new CSkin.CButton();
      this.Skin_DevNet = new CSkin.SkinLabel();
      this.textBoxNetWork = new CSkin.STextBox();
      this.labelNetWork = new System.Windows.Forms.Label();
      this.panelGPRS = new System.Windows.Forms.Panel();
      this.cSkinButtonLogStart = new CSkin.CButton();
      this.textBoxLoginfo = new CSkin.STextBox();
      this.picLogo = new System.Windows.Forms.PictureBox();
      this.cSkinButtonEnterDebugMode = new CSkin.CButton();
      this.pUControl = new PC工具.PUControl();
      this.chanControl = new PC工具.ChanControl();
      this.dataPoint1 = new PC工具.DataPoint();
      this.buttonOpenFile = new CSkin.CButton();
      this.cSkinButton_SendConfigChk = new CSkin.CButton();
      this.menuStripMethod.SuspendLayout();
      this.panelNetwork.SuspendLayout();
      this.panelGPRS.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // menuStripMethod
      // 
      this.menuStripMethod.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.menuStripMethod.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemRemote,
            this.ToolStripMenuItemApp});
      this.menuStripMethod.Location = new System.Drawing.Point(0, 0);
      this.menuStripMethod.Name = "menuStripMethod";
      this.menuStripMethod.Size = new System.Drawing.Size(947, 25);
      this.menuStripMethod.TabIndex = 11;
      this.menuStripMethod.Text = "menuStrip1";
      // 
      // ToolStripMenuItemRemote
      // 
      this.ToolStripMenuItemRemote.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItemConfigFile,
            this.ToolStripMenuItemReadFile,
            this.ToolStripMenuItemReadImage,
            this.ToolStripMenuItemRestart,
            this.ToolStripMenuItemUpdate,
            this.ToolStripMenuItemCfgDateTime});
      this.ToolStripMenuItemRemote.Name = "ToolStripMenuItemRemote";
      this.ToolStripMenuItemRemote.Size = new System.Drawing.Size(64, 21);
      this.ToolStripMenuItemRemote.Text = "远程操作";
      // 
      // ToolStripMenuItemConfigFile
      // 
      this.ToolStripMenuItemConfigFile.Name = "ToolStripMenuItemConfigFile";
      this.ToolStripMenuItemConfigFile.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemConfigFile.Text = "读取配置文件";
      this.ToolStripMenuItemConfigFile.Click += new System.EventHandler(this.ToolStripMenuItemConfigFile_Click);
      // 
      // ToolStripMenuItemReadFile
      // 
      this.ToolStripMenuItemReadFile.Name = "ToolStripMenuItemReadFile";
      this.ToolStripMenuItemReadFile.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemReadFile.Text = "读取文件";
      this.ToolStripMenuItemReadFile.Click += new System.EventHandler(this.ToolStripMenuItemReadFile_Click);
      // 
      // ToolStripMenuItemReadImage
      // 
      this.ToolStripMenuItemReadImage.Name = "ToolStripMenuItemReadImage";
      this.ToolStripMenuItemReadImage.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemReadImage.Text = "读取镜像";
      this.ToolStripMenuItemReadImage.Click += new System.EventHandler(this.ToolStripMenuItemReadImage_Click);
      // 
      // ToolStripMenuItemRestart
      // 
      this.ToolStripMenuItemRestart.Name = "ToolStripMenuItemRestart";
      this.ToolStripMenuItemRestart.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemRestart.Text = "重启单片机";
      this.ToolStripMenuItemRestart.Click += new System.EventHandler(this.ToolStripMenuItemRestart_Click);
      // 
      // ToolStripMenuItemUpdate
      // 
      this.ToolStripMenuItemUpdate.Name = "ToolStripMenuItemUpdate";
      this.ToolStripMenuItemUpdate.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemUpdate.Text = "升级文件";
      this.ToolStripMenuItemUpdate.Click += new System.EventHandler(this.ToolStripMenuItemUpdate_Click);
      // 
      // ToolStripMenuItemApp
      // 
      this.ToolStripMenuItemApp.Name = "ToolStripMenuItemApp";
      this.ToolStripMenuItemApp.Size = new System.Drawing.Size(44, 21);
      this.ToolStripMenuItemApp.Text = "关于";
      this.ToolStripMenuItemApp.Click += new System.EventHandler(this.ToolStripMenuItemApp_Click);
      // 
      // ToolStripMenuItemCfgDateTime
      // 
      this.ToolStripMenuItemCfgDateTime.Name = "ToolStripMenuItemCfgDateTime";
      this.ToolStripMenuItemCfgDateTime.Size = new System.Drawing.Size(136, 22);
      this.ToolStripMenuItemCfgDateTime.Text = "配置时间";
      this.ToolStripMenuItemCfgDateTime.Click += new System.EventHandler(this.ToolStripMenuItemCfgDateTime_Click);
      // 
      // panelNetwork
      // 
      this.panelNetwork.Controls.Add(this.cSkinButtonNetwork);
      this.panelNetwork.Controls.Add(this.Skin_DevNet);
      this.panelNetwork.Controls.Add(this.textBoxNetWork);
      this.panelNetwork.Controls.Add(this.labelNetWork);
      this.panelNetwork.Location = new System.Drawing.Point(631, 265);
      this.panelNetwork.Name = "panelNetwork";
      this.panelNetwork.Size = new System.Drawing.Size(301, 191);
      this.panelNetwork.TabIndex = 51;
      // 
      // cSkinButtonNetwork
      // 
      this.cSkinButtonNetwork.BackColor = System.Drawing.Color.Transparent;
      this.cSkinButtonNetwork.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(100)))), ((int)(((byte)(241)))));
      this.cSkinButtonNetwork.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(189)))), ((int)(((byte)(251)))));
      this.cSkinButtonNetwork.ButtonShape = CSkin.ButtonShape.Rectangle;
      this.cSkinButtonNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cSkinButtonNetwork.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonNetwork.DownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonNetwork.DownForeColor = System.Drawing.Color.Black;
      this.cSkinButtonNetwork.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.cSkinButtonNetwork.ForeColor = System.Drawing.Color.White;
      this.cSkinButtonNetwork.Location = new System.Drawing.Point(24, 151);
      this.cSkinButtonNetwork.Name = "cSkinButtonNetwork";
      this.cSkinButtonNetwork.RoundStyle = CSkin.RoundStyle.All;
      this.cSkinButtonNetwork.Size = new System.Drawing.Size(253, 30);
      this.cSkinButtonNetwork.SuitButtonSize = false;
      this.cSkinButtonNetwork.TabIndex = 52;
      this.cSkinButtonNetwork.Text = "退出调试模式";
      this.cSkinButtonNetwork.UseVisualStyleBackColor = false;
      this.cSkinButtonNetwork.Click += new System.EventHandler(this.cSkinButtonNetwork_Click);
      // 
      // Skin_DevNet
      // 
      this.Skin_DevNet.Border = false;
      this.Skin_DevNet.BorderColor = System.Drawing.Color.White;
      this.Skin_DevNet.ForeColor = System.Drawing.Color.LightGray;
      this.Skin_DevNet.Location = new System.Drawing.Point(2, 108);
      this.Skin_DevNet.Name = "Skin_DevNet";
      this.Skin_DevNet.Size = new System.Drawing.Size(299, 22);
      this.Skin_DevNet.TabIndex = 51;
      this.Skin_DevNet.Text = "提示:网络信号指示区，当前是在调试模式...";
      this.Skin_DevNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // textBoxNetWork
      // 
      this.textBoxNetWork.Location = new System.Drawing.Point(0, 54);
      this.textBoxNetWork.Multiline = true;
      this.textBoxNetWork.Name = "textBoxNetWork";
      this.textBoxNetWork.ReadOnly = true;
      this.textBoxNetWork.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxNetWork.Size = new System.Drawing.Size(299, 50);
      this.textBoxNetWork.TabIndex = 1;
      this.textBoxNetWork.WordWrap = false;
      // 
      // labelNetWork
      // 
      this.labelNetWork.AutoSize = true;
      this.labelNetWork.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.labelNetWork.ForeColor = System.Drawing.Color.DimGray;
      this.labelNetWork.Location = new System.Drawing.Point(0, 32);
      this.labelNetWork.Name = "labelNetWork";
      this.labelNetWork.Size = new System.Drawing.Size(44, 19);
      this.labelNetWork.TabIndex = 50;
      this.labelNetWork.Text = "网络：";
      // 
      // panelGPRS
      // 
      this.panelGPRS.Controls.Add(this.cSkinButtonLogStart);
      this.panelGPRS.Controls.Add(this.textBoxLoginfo);
      this.panelGPRS.Controls.Add(this.picLogo);
      this.panelGPRS.Controls.Add(this.cSkinButtonEnterDebugMode);
      this.panelGPRS.Location = new System.Drawing.Point(631, 457);
      this.panelGPRS.Name = "panelGPRS";
      this.panelGPRS.Size = new System.Drawing.Size(301, 338);
      this.panelGPRS.TabIndex = 53;
      // 
      // cSkinButtonLogStart
      // 
      this.cSkinButtonLogStart.BackColor = System.Drawing.Color.Transparent;
      this.cSkinButtonLogStart.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(100)))), ((int)(((byte)(241)))));
      this.cSkinButtonLogStart.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(189)))), ((int)(((byte)(251)))));
      this.cSkinButtonLogStart.ButtonShape = CSkin.ButtonShape.Rectangle;
      this.cSkinButtonLogStart.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cSkinButtonLogStart.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonLogStart.DownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonLogStart.DownForeColor = System.Drawing.Color.Black;
      this.cSkinButtonLogStart.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.cSkinButtonLogStart.ForeColor = System.Drawing.Color.White;
      this.cSkinButtonLogStart.Location = new System.Drawing.Point(24, 308);
      this.cSkinButtonLogStart.Name = "cSkinButtonLogStart";
      this.cSkinButtonLogStart.RoundStyle = CSkin.RoundStyle.All;
      this.cSkinButtonLogStart.Size = new System.Drawing.Size(253, 30);
      this.cSkinButtonLogStart.SuitButtonSize = false;
      this.cSkinButtonLogStart.TabIndex = 53;
      this.cSkinButtonLogStart.Text = "开始抓取";
      this.cSkinButtonLogStart.UseVisualStyleBackColor = false;
      this.cSkinButtonLogStart.Click += new System.EventHandler(this.cSkinButtonLogStart_Click);
      // 
      // textBoxLoginfo
      // 
      this.textBoxLoginfo.Location = new System.Drawing.Point(0, 164);
      this.textBoxLoginfo.Multiline = true;
      this.textBoxLoginfo.Name = "textBoxLoginfo";
      this.textBoxLoginfo.ReadOnly = true;
      this.textBoxLoginfo.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxLoginfo.Size = new System.Drawing.Size(299, 136);
      this.textBoxLoginfo.TabIndex = 49;
      this.textBoxLoginfo.WordWrap = false;
      // 
      // picLogo
      // 
      this.picLogo.Image = ((System.Drawing.Image)(resources.GetObject("picLogo.Image")));
      this.picLogo.Location = new System.Drawing.Point(7, 16);
      this.picLogo.Name = "picLogo";
      this.picLogo.Size = new System.Drawing.Size(170, 101);
      this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
      this.picLogo.TabIndex = 48;
      this.picLogo.TabStop = false;
      // 
      // cSkinButtonEnterDebugMode
      // 
      this.cSkinButtonEnterDebugMode.BackColor = System.Drawing.Color.Transparent;
      this.cSkinButtonEnterDebugMode.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(100)))), ((int)(((byte)(241)))));
      this.cSkinButtonEnterDebugMode.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(189)))), ((int)(((byte)(251)))));
      this.cSkinButtonEnterDebugMode.ButtonShape = CSkin.ButtonShape.Rectangle;
      this.cSkinButtonEnterDebugMode.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cSkinButtonEnterDebugMode.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonEnterDebugMode.DownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButtonEnterDebugMode.DownForeColor = System.Drawing.Color.Black;
      this.cSkinButtonEnterDebugMode.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.cSkinButtonEnterDebugMode.ForeColor = System.Drawing.Color.White;
      this.cSkinButtonEnterDebugMode.Location = new System.Drawing.Point(25, 129);
      this.cSkinButtonEnterDebugMode.Name = "cSkinButtonEnterDebugMode";
      this.cSkinButtonEnterDebugMode.RoundStyle = CSkin.RoundStyle.All;
      this.cSkinButtonEnterDebugMode.Size = new System.Drawing.Size(253, 30);
      this.cSkinButtonEnterDebugMode.SuitButtonSize = false;
      this.cSkinButtonEnterDebugMode.TabIndex = 50;
      this.cSkinButtonEnterDebugMode.Text = "进入调试模式";
      this.cSkinButtonEnterDebugMode.UseVisualStyleBackColor = false;
      this.cSkinButtonEnterDebugMode.Click += new System.EventHandler(this.cSkinButtonGprs_Click);
      // 
      // pUControl
      // 
      this.pUControl.AckTime = "0";
      this.pUControl.Alarmpackage = 0;
      this.pUControl.APNpoint = "";
      this.pUControl.comboBox_baud = 4;
      this.pUControl.comboBox_data_len = 0;
      this.pUControl.comboBox_parity = 0;
      this.pUControl.comboBox_stop_bit = 0;
      this.pUControl.CSQscan = 0;
      this.pUControl.DeviceID = "";
      this.pUControl.firstNetworkSelect = 0;
      this.pUControl.Location = new System.Drawing.Point(8, 34);
      this.pUControl.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
      this.pUControl.Name = "pUControl";
      this.pUControl.netService = 0;
      this.pUControl.OSCID1NCLSW = 0;
      this.pUControl.packetLen = "0";
      this.pUControl.packetTime = "0";
      this.pUControl.pack_restartswitch = 0;
      this.pUControl.PortTime = "0";
      this.pUControl.proxySerIP = "";
      this.pUControl.proxySerPort = "0";
      this.pUControl.proxySerSwitch = 0;
      this.pUControl.RelinkTime = "0";
      this.pUControl.RestarTime = "0";
      this.pUControl.secondNetworkSelect = 0;
      this.pUControl.SendTimethreshold = "";
      this.pUControl.Serialparameterenable = 0;
      this.pUControl.SerialPort2BaudRate = 4;
      this.pUControl.SerialPort2Parity = 0;
      this.pUControl.SerialPort2Stopbit = 0;
      this.pUControl.SerialProt2DataLen = 0;
      this.pUControl.SerialWordlength = 0;
      this.pUControl.SMSLogin = "";
      this.pUControl.SMSservice = 0;
      this.pUControl.SOSnumber = "";
      this.pUControl.TelCheckSel = 0;
      this.pUControl.telnumber = "";
      this.pUControl.textBox_Dsctime = "";
      this.pUControl.TxtICCID = "";
      this.pUControl.TxtIMEI = "";
      this.pUControl.TxtIMSI = "";
      this.pUControl.TxtCSQ = "";
      this.pUControl.Version = "";
      this.pUControl.VoiceAfter = 0;
      this.pUControl.Voicecall = 0;
      this.pUControl.VoicePre = 0;
      this.pUControl.Voicetime = "";
      this.pUControl.winCacrtsel = 0;
      this.pUControl.winCertsel = 0;
      this.pUControl.winKeysel = 0;
      this.pUControl.winpassword = "";
      // 
      // chanControl
      // 
      this.chanControl.AutoScroll = true;
      this.chanControl.ConfirmCheckPoint = 1;
      this.chanControl.KeepAlive = 600;
      this.chanControl.LinkCheckTime = 60;
      this.chanControl.Location = new System.Drawing.Point(2, 26);
      this.chanControl.Margin = new System.Windows.Forms.Padding(0);
      this.chanControl.Name = "chanControl";
      this.chanControl.OverTime = 0;
      this.chanControl.proxySerIP = "";
      this.chanControl.proxySerPort = 0;
      this.chanControl.proxySerSwitch = 0;
      this.chanControl.Reconnect_interval = 30;
      this.chanControl.ReTryTime = 0;
      this.chanControl.Retrycount = 3;
      this.chanControl.ResendCheckTime = 60;
      this.chanControl.ResponseTime = 60;
      this.chanControl.SplitPacket = 1024;
      this.chanControl.Timeout = 60;
      this.chanControl.Tries = 3;
      this.chanControl.WordWrap = true;
      // 
      // dataPoint1
      // 
      this.dataPoint1.AutoScroll = true;
      this.dataPoint1.Location = new System.Drawing.Point(2, 25);
      this.dataPoint1.Margin = new System.Windows.Forms.Padding(0);
      this.dataPoint1.Name = "dataPoint1";
      this.dataPoint1.Size = new System.Drawing.Size(936, 600);
      this.dataPoint1.TabIndex = 1;
      this.dataPoint1.uIputStr = "";
      // 
      // buttonOpenFile
      // 
      this.buttonOpenFile.BackColor = System.Drawing.Color.Transparent;
      this.buttonOpenFile.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(100)))), ((int)(((byte)(241)))));
      this.buttonOpenFile.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(189)))), ((int)(((byte)(251)))));
      this.buttonOpenFile.ButtonShape = CSkin.ButtonShape.Rectangle;
      this.buttonOpenFile.Cursor = System.Windows.Forms.Cursors.Hand;
      this.buttonOpenFile.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.buttonOpenFile.DownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.buttonOpenFile.DownForeColor = System.Drawing.Color.Black;
      this.buttonOpenFile.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.buttonOpenFile.ForeColor = System.Drawing.Color.White;
      this.buttonOpenFile.Location = new System.Drawing.Point(4, 634);
      this.buttonOpenFile.Name = "buttonOpenFile";
      this.buttonOpenFile.RoundStyle = CSkin.RoundStyle.All;
      this.buttonOpenFile.Size = new System.Drawing.Size(127, 46);
      this.buttonOpenFile.SuitButtonSize = false;
      this.buttonOpenFile.TabIndex = 38;
      this.buttonOpenFile.Text = "导入配置";
      this.buttonOpenFile.UseVisualStyleBackColor = false;
      this.buttonOpenFile.Click += new System.EventHandler(this.buttonOpenFile_Click);
      // 
      // cSkinButton_SendConfigChk
      // 
      this.cSkinButton_SendConfigChk.BackColor = System.Drawing.Color.Transparent;
      this.cSkinButton_SendConfigChk.BaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(39)))), ((int)(((byte)(100)))), ((int)(((byte)(241)))));
      this.cSkinButton_SendConfigChk.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(189)))), ((int)(((byte)(251)))));
      this.cSkinButton_SendConfigChk.ButtonShape = CSkin.ButtonShape.Rectangle;
      this.cSkinButton_SendConfigChk.Cursor = System.Windows.Forms.Cursors.Hand;
      this.cSkinButton_SendConfigChk.DownBaseColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButton_SendConfigChk.DownBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(204)))), ((int)(((byte)(253)))));
      this.cSkinButton_SendConfigChk.DownForeColor = System.Drawing.Color.Black;
      this.cSkinButton_SendConfigChk.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.cSkinButton_SendConfigChk.ForeColor = System.Drawing.Color.White;
      this.cSkinButton_SendConfigChk.Location = new System.Drawing.Point(168, 634);
      this.cSkinButton_SendConfigChk.Name = "cSkinButton_SendConfigChk";
      this.cSkinButton_SendConfigChk.RoundStyle = CSkin.RoundStyle.All;
      this.cSkinButton_SendConfigChk.Size = new System.Drawing.Size(127, 46);
      this.cSkinButton_SendConfigChk.SuitButtonSize = false;
      this.cSkinButton_SendConfigChk.TabIndex = 24;
      this.cSkinButton_SendConfigChk.Text = "开始配置";
      this.cSkinButton_SendConfigChk.UseVisualStyleBackColor = false;
      this.cSkinButton_SendConfigChk.Click += new System.EventHandler(this.cSkinButton_SendConfigChk_Click);
      // 
      // LTE892F
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(947, 694);
      this.Controls.Add(this.pUControl);
      this.Controls.Add(this.panelGPRS);
      this.Controls.Add(this.panelNetwork);
      this.Controls.Add(this.dataPoint1);
      this.Controls.Add(this.buttonOpenFile);
      this.Controls.Add(this.cSkinButton_SendConfigChk);
      this.Controls.Add(this.menuStripMethod);
      this.Controls.Add(this.chanControl);
      this.DoubleBuffered = true;
      this.Font = new System.Drawing.Font("微软雅黑", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
      this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
      this.Name = "LTE892F";
      this.Text = " 岸基终端调试工具V5.4.2(D20250312)  Mr.Torvavo";
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LTE892F_FormClosing);
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LTE892F_FormClosed);
      this.menuStripMethod.ResumeLayout(false);
      this.menuStripMethod.PerformLayout();
      this.panelNetwork.ResumeLayout(false);
      this.panelNetwork.PerformLayout();
      this.panelGPRS.ResumeLayout(false);
      this.panelGPRS.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private System.Windows.Forms.MenuStrip menuStripMethod;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRemote;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemConfigFile;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReadFile;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemReadImage;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemRestart;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemUpdate;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemApp;
    private System.Windows.Forms.Panel panelNetwork;
    private System.Windows.Forms.Label labelNetWork;
    private CSkin.STextBox textBoxNetWork;
    private CSkin.SkinLabel Skin_DevNet;
    private CSkin.CButton cSkinButtonNetwork;
    private System.Windows.Forms.Panel panelGPRS;
    private CSkin.CButton cSkinButtonEnterDebugMode;
    private System.Windows.Forms.PictureBox picLogo;
    private CSkin.STextBox textBoxLoginfo;
    private CSkin.CButton cSkinButtonLogStart;
    private CSkin.CButton buttonOpenFile;
    private CSkin.CButton cSkinButton_SendConfigChk;

    private PC工具.PUControl pUControl;
    private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItemCfgDateTime;




  }
}
