namespace TALVEBEX._894D
{
    partial class uc894C_S4Basic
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
            this.LblProductInfo = new System.Windows.Forms.Label();
            this.PnlProductInfo = new System.Windows.Forms.Panel();
            this.lblTxtDeviceId = new System.Windows.Forms.Label();
            this.TxtDeviceId = new System.Windows.Forms.TextBox();
            this.BtnDeviceId = new System.Windows.Forms.Button();
            this.lblTxtVersion = new System.Windows.Forms.Label();
            this.TxtVersion = new System.Windows.Forms.TextBox();
            this.BtnVersion = new System.Windows.Forms.Button();
            this.lblTxtIMEI = new System.Windows.Forms.Label();
            this.TxtIMEI = new System.Windows.Forms.TextBox();
            this.BtnIMEI = new System.Windows.Forms.Button();
            this.lblTxtICCID = new System.Windows.Forms.Label();
            this.TxtICCID = new System.Windows.Forms.TextBox();
            this.BtnICCID = new System.Windows.Forms.Button();
            this.lblTxtIMSI = new System.Windows.Forms.Label();
            this.TxtIMSI = new System.Windows.Forms.TextBox();
            this.BtnIMSI = new System.Windows.Forms.Button();
            this.lblTxtCSQ = new System.Windows.Forms.Label();
            this.TxtCSQ = new System.Windows.Forms.TextBox();
            this.BtnCSQ = new System.Windows.Forms.Button();
            this.LblNetAlive = new System.Windows.Forms.Label();
            this.PnlNetAlive = new System.Windows.Forms.Panel();
            this.lblTxtRelinkTime = new System.Windows.Forms.Label();
            this.TxtRelinkTime = new System.Windows.Forms.TextBox();
            this.lblTxtDsctime = new System.Windows.Forms.Label();
            this.TxtDsctime = new System.Windows.Forms.TextBox();
            this.lblTxtPortTime = new System.Windows.Forms.Label();
            this.TxtPortTime = new System.Windows.Forms.TextBox();
            this.lblTxtAckTime = new System.Windows.Forms.Label();
            this.TxtAckTime = new System.Windows.Forms.TextBox();
            this.lblTxtRestTime = new System.Windows.Forms.Label();
            this.TxtRestTime = new System.Windows.Forms.TextBox();
            this.LblApn = new System.Windows.Forms.Label();
            this.PnlApn = new System.Windows.Forms.Panel();
            this.lblTxtApnPoint = new System.Windows.Forms.Label();
            this.TxtApnPoint = new System.Windows.Forms.TextBox();
            this.lblTxtApnAccount = new System.Windows.Forms.Label();
            this.TxtApnAccount = new System.Windows.Forms.TextBox();
            this.lblTxtApnPwd = new System.Windows.Forms.Label();
            this.TxtApnPwd = new System.Windows.Forms.TextBox();
            this.lblCboApnEncryptMOde = new System.Windows.Forms.Label();
            this.CboApnEncryptMOde = new System.Windows.Forms.ComboBox();
            this.LblMessage = new System.Windows.Forms.Label();
            this.PnlMessage = new System.Windows.Forms.Panel();
            this.lblTxtPhoneNumber = new System.Windows.Forms.Label();
            this.TxtPhoneNumber = new System.Windows.Forms.TextBox();
            this.lblCboMessageMode = new System.Windows.Forms.Label();
            this.CboMessageMode = new System.Windows.Forms.ComboBox();
            this.LblOther = new System.Windows.Forms.Label();
            this.PnlOther = new System.Windows.Forms.Panel();
            this.lblCboCacheSaveMode = new System.Windows.Forms.Label();
            this.CboCacheSaveMode = new System.Windows.Forms.ComboBox();
            this.lblCboChannelProcotol = new System.Windows.Forms.Label();
            this.CboChannelProcotol = new System.Windows.Forms.ComboBox();
            this.lblCboATReadyReport = new System.Windows.Forms.Label();
            this.CboATReadyReport = new System.Windows.Forms.ComboBox();
            this.lblCboConnectReport = new System.Windows.Forms.Label();
            this.CboConnectReport = new System.Windows.Forms.ComboBox();
            this.lblCboRCmdCloudEn = new System.Windows.Forms.Label();
            this.CboRCmdCloudEn = new System.Windows.Forms.ComboBox();
            this.LblCart = new System.Windows.Forms.Label();
            this.PnlCart = new System.Windows.Forms.Panel();
            this.lblHaveSSL = new System.Windows.Forms.Label();
            this.HaveSSL = new System.Windows.Forms.CheckBox();
            this.lblCboCertificateChannel = new System.Windows.Forms.Label();
            this.CboCertificateChannel = new System.Windows.Forms.ComboBox();
            this.lblTxtCaCrt = new System.Windows.Forms.Label();
            this.TxtCaCrt = new System.Windows.Forms.TextBox();
            this.lblTxtClientCrt = new System.Windows.Forms.Label();
            this.TxtClientCrt = new System.Windows.Forms.TextBox();
            this.lblTxtClientKeyCrt = new System.Windows.Forms.Label();
            this.TxtClientKeyCrt = new System.Windows.Forms.TextBox();
            this.lblTxtClientPwd = new System.Windows.Forms.Label();
            this.TxtClientPwd = new System.Windows.Forms.TextBox();
            this.flpMain.SuspendLayout();
            this.PnlProductInfo.SuspendLayout();
            this.PnlNetAlive.SuspendLayout();
            this.PnlApn.SuspendLayout();
            this.PnlMessage.SuspendLayout();
            this.PnlOther.SuspendLayout();
            this.PnlCart.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblProductInfo
            // 
            this.LblProductInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblProductInfo.Name = "LblProductInfo";
            this.LblProductInfo.Size = new System.Drawing.Size(345, 20);
            this.LblProductInfo.TabIndex = 1;
            this.LblProductInfo.Text = "产品信息";
            this.LblProductInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtDeviceId
            // 
            this.lblTxtDeviceId.Location = new System.Drawing.Point(3, 6);
            this.lblTxtDeviceId.Name = "lblTxtDeviceId";
            this.lblTxtDeviceId.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDeviceId.TabIndex = 2;
            this.lblTxtDeviceId.Text = "设备ID";
            // 
            // TxtDeviceId
            // 
            this.TxtDeviceId.Location = new System.Drawing.Point(130, 3);
            this.TxtDeviceId.Name = "TxtDeviceId";
            this.TxtDeviceId.Size = new System.Drawing.Size(139, 21);
            this.TxtDeviceId.TabIndex = 3;
            // 
            // BtnDeviceId
            // 
            this.BtnDeviceId.Location = new System.Drawing.Point(273, 2);
            this.BtnDeviceId.Name = "BtnDeviceId";
            this.BtnDeviceId.Size = new System.Drawing.Size(60, 23);
            this.BtnDeviceId.TabIndex = 4;
            this.BtnDeviceId.Text = "查询";
            this.BtnDeviceId.UseVisualStyleBackColor = true;
            this.BtnDeviceId.Click += new System.EventHandler(this.BtnDeviceId_Click);
            // 
            // lblTxtVersion
            // 
            this.lblTxtVersion.Location = new System.Drawing.Point(3, 33);
            this.lblTxtVersion.Name = "lblTxtVersion";
            this.lblTxtVersion.Size = new System.Drawing.Size(125, 18);
            this.lblTxtVersion.TabIndex = 5;
            this.lblTxtVersion.Text = "固件版本";
            // 
            // TxtVersion
            // 
            this.TxtVersion.Location = new System.Drawing.Point(130, 30);
            this.TxtVersion.Name = "TxtVersion";
            this.TxtVersion.Size = new System.Drawing.Size(139, 21);
            this.TxtVersion.TabIndex = 6;
            // 
            // BtnVersion
            // 
            this.BtnVersion.Location = new System.Drawing.Point(273, 29);
            this.BtnVersion.Name = "BtnVersion";
            this.BtnVersion.Size = new System.Drawing.Size(60, 23);
            this.BtnVersion.TabIndex = 7;
            this.BtnVersion.Text = "查询";
            this.BtnVersion.UseVisualStyleBackColor = true;
            this.BtnVersion.Click += new System.EventHandler(this.BtnVersion_Click);
            // 
            // lblTxtIMEI
            // 
            this.lblTxtIMEI.Location = new System.Drawing.Point(3, 60);
            this.lblTxtIMEI.Name = "lblTxtIMEI";
            this.lblTxtIMEI.Size = new System.Drawing.Size(125, 18);
            this.lblTxtIMEI.TabIndex = 8;
            this.lblTxtIMEI.Text = "IMEI";
            // 
            // TxtIMEI
            // 
            this.TxtIMEI.Location = new System.Drawing.Point(130, 57);
            this.TxtIMEI.Name = "TxtIMEI";
            this.TxtIMEI.Size = new System.Drawing.Size(139, 21);
            this.TxtIMEI.TabIndex = 9;
            // 
            // BtnIMEI
            // 
            this.BtnIMEI.Location = new System.Drawing.Point(273, 56);
            this.BtnIMEI.Name = "BtnIMEI";
            this.BtnIMEI.Size = new System.Drawing.Size(60, 23);
            this.BtnIMEI.TabIndex = 10;
            this.BtnIMEI.Text = "查询";
            this.BtnIMEI.UseVisualStyleBackColor = true;
            this.BtnIMEI.Click += new System.EventHandler(this.BtnIMEI_Click);
            // 
            // lblTxtICCID
            // 
            this.lblTxtICCID.Location = new System.Drawing.Point(3, 87);
            this.lblTxtICCID.Name = "lblTxtICCID";
            this.lblTxtICCID.Size = new System.Drawing.Size(125, 18);
            this.lblTxtICCID.TabIndex = 11;
            this.lblTxtICCID.Text = "ICCID";
            // 
            // TxtICCID
            // 
            this.TxtICCID.Location = new System.Drawing.Point(130, 84);
            this.TxtICCID.Name = "TxtICCID";
            this.TxtICCID.Size = new System.Drawing.Size(139, 21);
            this.TxtICCID.TabIndex = 12;
            // 
            // BtnICCID
            // 
            this.BtnICCID.Location = new System.Drawing.Point(273, 83);
            this.BtnICCID.Name = "BtnICCID";
            this.BtnICCID.Size = new System.Drawing.Size(60, 23);
            this.BtnICCID.TabIndex = 13;
            this.BtnICCID.Text = "查询";
            this.BtnICCID.UseVisualStyleBackColor = true;
            this.BtnICCID.Click += new System.EventHandler(this.BtnICCID_Click);
            // 
            // lblTxtIMSI
            // 
            this.lblTxtIMSI.Location = new System.Drawing.Point(3, 114);
            this.lblTxtIMSI.Name = "lblTxtIMSI";
            this.lblTxtIMSI.Size = new System.Drawing.Size(125, 18);
            this.lblTxtIMSI.TabIndex = 14;
            this.lblTxtIMSI.Text = "IMSI";
            // 
            // TxtIMSI
            // 
            this.TxtIMSI.Location = new System.Drawing.Point(130, 111);
            this.TxtIMSI.Name = "TxtIMSI";
            this.TxtIMSI.Size = new System.Drawing.Size(139, 21);
            this.TxtIMSI.TabIndex = 15;
            // 
            // BtnIMSI
            // 
            this.BtnIMSI.Location = new System.Drawing.Point(273, 110);
            this.BtnIMSI.Name = "BtnIMSI";
            this.BtnIMSI.Size = new System.Drawing.Size(60, 23);
            this.BtnIMSI.TabIndex = 16;
            this.BtnIMSI.Text = "查询";
            this.BtnIMSI.UseVisualStyleBackColor = true;
            this.BtnIMSI.Click += new System.EventHandler(this.BtnIMSI_Click);
            // 
            // lblTxtCSQ
            // 
            this.lblTxtCSQ.Location = new System.Drawing.Point(3, 141);
            this.lblTxtCSQ.Name = "lblTxtCSQ";
            this.lblTxtCSQ.Size = new System.Drawing.Size(125, 18);
            this.lblTxtCSQ.TabIndex = 17;
            this.lblTxtCSQ.Text = "信号强度CSQ";
            // 
            // TxtCSQ
            // 
            this.TxtCSQ.Location = new System.Drawing.Point(130, 138);
            this.TxtCSQ.Name = "TxtCSQ";
            this.TxtCSQ.Size = new System.Drawing.Size(139, 21);
            this.TxtCSQ.TabIndex = 18;
            // 
            // BtnCSQ
            // 
            this.BtnCSQ.Location = new System.Drawing.Point(273, 137);
            this.BtnCSQ.Name = "BtnCSQ";
            this.BtnCSQ.Size = new System.Drawing.Size(60, 23);
            this.BtnCSQ.TabIndex = 19;
            this.BtnCSQ.Text = "查询";
            this.BtnCSQ.UseVisualStyleBackColor = true;
            this.BtnCSQ.Click += new System.EventHandler(this.BtnCSQ_Click);
            // 
            // PnlProductInfo
            // 
            this.PnlProductInfo.Controls.Add(this.lblTxtDeviceId);
            this.PnlProductInfo.Controls.Add(this.TxtDeviceId);
            this.PnlProductInfo.Controls.Add(this.BtnDeviceId);
            this.PnlProductInfo.Controls.Add(this.lblTxtVersion);
            this.PnlProductInfo.Controls.Add(this.TxtVersion);
            this.PnlProductInfo.Controls.Add(this.BtnVersion);
            this.PnlProductInfo.Controls.Add(this.lblTxtIMEI);
            this.PnlProductInfo.Controls.Add(this.TxtIMEI);
            this.PnlProductInfo.Controls.Add(this.BtnIMEI);
            this.PnlProductInfo.Controls.Add(this.lblTxtICCID);
            this.PnlProductInfo.Controls.Add(this.TxtICCID);
            this.PnlProductInfo.Controls.Add(this.BtnICCID);
            this.PnlProductInfo.Controls.Add(this.lblTxtIMSI);
            this.PnlProductInfo.Controls.Add(this.TxtIMSI);
            this.PnlProductInfo.Controls.Add(this.BtnIMSI);
            this.PnlProductInfo.Controls.Add(this.lblTxtCSQ);
            this.PnlProductInfo.Controls.Add(this.TxtCSQ);
            this.PnlProductInfo.Controls.Add(this.BtnCSQ);
            this.PnlProductInfo.Name = "PnlProductInfo";
            this.PnlProductInfo.Size = new System.Drawing.Size(345, 168);
            this.PnlProductInfo.TabIndex = 20;
            // 
            // LblNetAlive
            // 
            this.LblNetAlive.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblNetAlive.Name = "LblNetAlive";
            this.LblNetAlive.Size = new System.Drawing.Size(345, 20);
            this.LblNetAlive.TabIndex = 21;
            this.LblNetAlive.Text = "网络保活参数";
            this.LblNetAlive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtRelinkTime
            // 
            this.lblTxtRelinkTime.Location = new System.Drawing.Point(3, 6);
            this.lblTxtRelinkTime.Name = "lblTxtRelinkTime";
            this.lblTxtRelinkTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtRelinkTime.TabIndex = 22;
            this.lblTxtRelinkTime.Text = "重连间隔(s)";
            // 
            // TxtRelinkTime
            // 
            this.TxtRelinkTime.Location = new System.Drawing.Point(130, 3);
            this.TxtRelinkTime.Name = "TxtRelinkTime";
            this.TxtRelinkTime.Size = new System.Drawing.Size(205, 21);
            this.TxtRelinkTime.TabIndex = 23;
            // 
            // lblTxtDsctime
            // 
            this.lblTxtDsctime.Location = new System.Drawing.Point(3, 33);
            this.lblTxtDsctime.Name = "lblTxtDsctime";
            this.lblTxtDsctime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDsctime.TabIndex = 24;
            this.lblTxtDsctime.Text = "网络连接超时重启(s)";
            // 
            // TxtDsctime
            // 
            this.TxtDsctime.Location = new System.Drawing.Point(130, 30);
            this.TxtDsctime.Name = "TxtDsctime";
            this.TxtDsctime.Size = new System.Drawing.Size(205, 21);
            this.TxtDsctime.TabIndex = 25;
            // 
            // lblTxtPortTime
            // 
            this.lblTxtPortTime.Location = new System.Drawing.Point(3, 60);
            this.lblTxtPortTime.Name = "lblTxtPortTime";
            this.lblTxtPortTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPortTime.TabIndex = 26;
            this.lblTxtPortTime.Text = "串口上行超时重启(s)";
            // 
            // TxtPortTime
            // 
            this.TxtPortTime.Location = new System.Drawing.Point(130, 57);
            this.TxtPortTime.Name = "TxtPortTime";
            this.TxtPortTime.Size = new System.Drawing.Size(205, 21);
            this.TxtPortTime.TabIndex = 27;
            // 
            // lblTxtAckTime
            // 
            this.lblTxtAckTime.Location = new System.Drawing.Point(3, 87);
            this.lblTxtAckTime.Name = "lblTxtAckTime";
            this.lblTxtAckTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAckTime.TabIndex = 28;
            this.lblTxtAckTime.Text = "网络下行超时重启(s)";
            // 
            // TxtAckTime
            // 
            this.TxtAckTime.Location = new System.Drawing.Point(130, 84);
            this.TxtAckTime.Name = "TxtAckTime";
            this.TxtAckTime.Size = new System.Drawing.Size(205, 21);
            this.TxtAckTime.TabIndex = 29;
            // 
            // lblTxtRestTime
            // 
            this.lblTxtRestTime.Location = new System.Drawing.Point(3, 114);
            this.lblTxtRestTime.Name = "lblTxtRestTime";
            this.lblTxtRestTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtRestTime.TabIndex = 30;
            this.lblTxtRestTime.Text = "定时重启(s)";
            // 
            // TxtRestTime
            // 
            this.TxtRestTime.Location = new System.Drawing.Point(130, 111);
            this.TxtRestTime.Name = "TxtRestTime";
            this.TxtRestTime.Size = new System.Drawing.Size(205, 21);
            this.TxtRestTime.TabIndex = 31;
            // 
            // PnlNetAlive
            // 
            this.PnlNetAlive.Controls.Add(this.lblTxtRelinkTime);
            this.PnlNetAlive.Controls.Add(this.TxtRelinkTime);
            this.PnlNetAlive.Controls.Add(this.lblTxtDsctime);
            this.PnlNetAlive.Controls.Add(this.TxtDsctime);
            this.PnlNetAlive.Controls.Add(this.lblTxtPortTime);
            this.PnlNetAlive.Controls.Add(this.TxtPortTime);
            this.PnlNetAlive.Controls.Add(this.lblTxtAckTime);
            this.PnlNetAlive.Controls.Add(this.TxtAckTime);
            this.PnlNetAlive.Controls.Add(this.lblTxtRestTime);
            this.PnlNetAlive.Controls.Add(this.TxtRestTime);
            this.PnlNetAlive.Name = "PnlNetAlive";
            this.PnlNetAlive.Size = new System.Drawing.Size(345, 141);
            this.PnlNetAlive.TabIndex = 32;
            // 
            // LblApn
            // 
            this.LblApn.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblApn.Name = "LblApn";
            this.LblApn.Size = new System.Drawing.Size(345, 20);
            this.LblApn.TabIndex = 33;
            this.LblApn.Text = "APN参数";
            this.LblApn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtApnPoint
            // 
            this.lblTxtApnPoint.Location = new System.Drawing.Point(3, 6);
            this.lblTxtApnPoint.Name = "lblTxtApnPoint";
            this.lblTxtApnPoint.Size = new System.Drawing.Size(125, 18);
            this.lblTxtApnPoint.TabIndex = 34;
            this.lblTxtApnPoint.Text = "APN接入点";
            // 
            // TxtApnPoint
            // 
            this.TxtApnPoint.Location = new System.Drawing.Point(130, 3);
            this.TxtApnPoint.Name = "TxtApnPoint";
            this.TxtApnPoint.Size = new System.Drawing.Size(205, 21);
            this.TxtApnPoint.TabIndex = 35;
            // 
            // lblTxtApnAccount
            // 
            this.lblTxtApnAccount.Location = new System.Drawing.Point(3, 33);
            this.lblTxtApnAccount.Name = "lblTxtApnAccount";
            this.lblTxtApnAccount.Size = new System.Drawing.Size(125, 18);
            this.lblTxtApnAccount.TabIndex = 36;
            this.lblTxtApnAccount.Text = "用户名";
            // 
            // TxtApnAccount
            // 
            this.TxtApnAccount.Location = new System.Drawing.Point(130, 30);
            this.TxtApnAccount.Name = "TxtApnAccount";
            this.TxtApnAccount.Size = new System.Drawing.Size(205, 21);
            this.TxtApnAccount.TabIndex = 37;
            // 
            // lblTxtApnPwd
            // 
            this.lblTxtApnPwd.Location = new System.Drawing.Point(3, 60);
            this.lblTxtApnPwd.Name = "lblTxtApnPwd";
            this.lblTxtApnPwd.Size = new System.Drawing.Size(125, 18);
            this.lblTxtApnPwd.TabIndex = 38;
            this.lblTxtApnPwd.Text = "密码";
            // 
            // TxtApnPwd
            // 
            this.TxtApnPwd.Location = new System.Drawing.Point(130, 57);
            this.TxtApnPwd.Name = "TxtApnPwd";
            this.TxtApnPwd.Size = new System.Drawing.Size(205, 21);
            this.TxtApnPwd.TabIndex = 39;
            // 
            // lblCboApnEncryptMOde
            // 
            this.lblCboApnEncryptMOde.Location = new System.Drawing.Point(3, 87);
            this.lblCboApnEncryptMOde.Name = "lblCboApnEncryptMOde";
            this.lblCboApnEncryptMOde.Size = new System.Drawing.Size(125, 18);
            this.lblCboApnEncryptMOde.TabIndex = 40;
            this.lblCboApnEncryptMOde.Text = "认证方式";
            // 
            // CboApnEncryptMOde
            // 
            this.CboApnEncryptMOde.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboApnEncryptMOde.FormattingEnabled = true;
            this.CboApnEncryptMOde.Items.AddRange(new object[] {
            "NONE",
            "PAP",
            "CHAP"});
            this.CboApnEncryptMOde.Location = new System.Drawing.Point(130, 84);
            this.CboApnEncryptMOde.Name = "CboApnEncryptMOde";
            this.CboApnEncryptMOde.Size = new System.Drawing.Size(205, 21);
            this.CboApnEncryptMOde.TabIndex = 41;
            // 
            // PnlApn
            // 
            this.PnlApn.Controls.Add(this.lblTxtApnPoint);
            this.PnlApn.Controls.Add(this.TxtApnPoint);
            this.PnlApn.Controls.Add(this.lblTxtApnAccount);
            this.PnlApn.Controls.Add(this.TxtApnAccount);
            this.PnlApn.Controls.Add(this.lblTxtApnPwd);
            this.PnlApn.Controls.Add(this.TxtApnPwd);
            this.PnlApn.Controls.Add(this.lblCboApnEncryptMOde);
            this.PnlApn.Controls.Add(this.CboApnEncryptMOde);
            this.PnlApn.Name = "PnlApn";
            this.PnlApn.Size = new System.Drawing.Size(345, 114);
            this.PnlApn.TabIndex = 42;
            // 
            // LblMessage
            // 
            this.LblMessage.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblMessage.Name = "LblMessage";
            this.LblMessage.Size = new System.Drawing.Size(345, 20);
            this.LblMessage.TabIndex = 43;
            this.LblMessage.Text = "短信透传";
            this.LblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtPhoneNumber
            // 
            this.lblTxtPhoneNumber.Location = new System.Drawing.Point(3, 6);
            this.lblTxtPhoneNumber.Name = "lblTxtPhoneNumber";
            this.lblTxtPhoneNumber.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPhoneNumber.TabIndex = 44;
            this.lblTxtPhoneNumber.Text = "手机号码";
            // 
            // TxtPhoneNumber
            // 
            this.TxtPhoneNumber.Location = new System.Drawing.Point(130, 3);
            this.TxtPhoneNumber.Name = "TxtPhoneNumber";
            this.TxtPhoneNumber.Size = new System.Drawing.Size(205, 21);
            this.TxtPhoneNumber.TabIndex = 45;
            // 
            // lblCboMessageMode
            // 
            this.lblCboMessageMode.Location = new System.Drawing.Point(3, 33);
            this.lblCboMessageMode.Name = "lblCboMessageMode";
            this.lblCboMessageMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboMessageMode.TabIndex = 46;
            this.lblCboMessageMode.Text = "短信模式";
            // 
            // CboMessageMode
            // 
            this.CboMessageMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMessageMode.FormattingEnabled = true;
            this.CboMessageMode.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboMessageMode.Location = new System.Drawing.Point(130, 30);
            this.CboMessageMode.Name = "CboMessageMode";
            this.CboMessageMode.Size = new System.Drawing.Size(205, 21);
            this.CboMessageMode.TabIndex = 47;
            // 
            // PnlMessage
            // 
            this.PnlMessage.Controls.Add(this.lblTxtPhoneNumber);
            this.PnlMessage.Controls.Add(this.TxtPhoneNumber);
            this.PnlMessage.Controls.Add(this.lblCboMessageMode);
            this.PnlMessage.Controls.Add(this.CboMessageMode);
            this.PnlMessage.Name = "PnlMessage";
            this.PnlMessage.Size = new System.Drawing.Size(345, 60);
            this.PnlMessage.TabIndex = 48;
            // 
            // LblOther
            // 
            this.LblOther.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblOther.Name = "LblOther";
            this.LblOther.Size = new System.Drawing.Size(345, 20);
            this.LblOther.TabIndex = 49;
            this.LblOther.Text = "其它参数";
            this.LblOther.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboCacheSaveMode
            // 
            this.lblCboCacheSaveMode.Location = new System.Drawing.Point(3, 6);
            this.lblCboCacheSaveMode.Name = "lblCboCacheSaveMode";
            this.lblCboCacheSaveMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboCacheSaveMode.TabIndex = 50;
            this.lblCboCacheSaveMode.Text = "通道缓存";
            // 
            // CboCacheSaveMode
            // 
            this.CboCacheSaveMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCacheSaveMode.FormattingEnabled = true;
            this.CboCacheSaveMode.Items.AddRange(new object[] {
            "不缓存",
            "缓存"});
            this.CboCacheSaveMode.Location = new System.Drawing.Point(130, 3);
            this.CboCacheSaveMode.Name = "CboCacheSaveMode";
            this.CboCacheSaveMode.Size = new System.Drawing.Size(205, 21);
            this.CboCacheSaveMode.TabIndex = 51;
            // 
            // lblCboChannelProcotol
            // 
            this.lblCboChannelProcotol.Location = new System.Drawing.Point(3, 33);
            this.lblCboChannelProcotol.Name = "lblCboChannelProcotol";
            this.lblCboChannelProcotol.Size = new System.Drawing.Size(125, 18);
            this.lblCboChannelProcotol.TabIndex = 52;
            this.lblCboChannelProcotol.Text = "通道区分";
            // 
            // CboChannelProcotol
            // 
            this.CboChannelProcotol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboChannelProcotol.FormattingEnabled = true;
            this.CboChannelProcotol.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboChannelProcotol.Location = new System.Drawing.Point(130, 30);
            this.CboChannelProcotol.Name = "CboChannelProcotol";
            this.CboChannelProcotol.Size = new System.Drawing.Size(205, 21);
            this.CboChannelProcotol.TabIndex = 53;
            // 
            // lblCboATReadyReport
            // 
            this.lblCboATReadyReport.Location = new System.Drawing.Point(3, 60);
            this.lblCboATReadyReport.Name = "lblCboATReadyReport";
            this.lblCboATReadyReport.Size = new System.Drawing.Size(125, 18);
            this.lblCboATReadyReport.TabIndex = 54;
            this.lblCboATReadyReport.Text = "AT就绪上报";
            // 
            // CboATReadyReport
            // 
            this.CboATReadyReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboATReadyReport.FormattingEnabled = true;
            this.CboATReadyReport.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboATReadyReport.Location = new System.Drawing.Point(130, 57);
            this.CboATReadyReport.Name = "CboATReadyReport";
            this.CboATReadyReport.Size = new System.Drawing.Size(205, 21);
            this.CboATReadyReport.TabIndex = 55;
            // 
            // lblCboConnectReport
            // 
            this.lblCboConnectReport.Location = new System.Drawing.Point(3, 87);
            this.lblCboConnectReport.Name = "lblCboConnectReport";
            this.lblCboConnectReport.Size = new System.Drawing.Size(125, 18);
            this.lblCboConnectReport.TabIndex = 56;
            this.lblCboConnectReport.Text = "连接状态上报";
            // 
            // CboConnectReport
            // 
            this.CboConnectReport.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboConnectReport.FormattingEnabled = true;
            this.CboConnectReport.Items.AddRange(new object[] {
            "不上报",
            "上报到串口",
            "上报到服务器",
            "上报到串口和服务器"});
            this.CboConnectReport.Location = new System.Drawing.Point(130, 84);
            this.CboConnectReport.Name = "CboConnectReport";
            this.CboConnectReport.Size = new System.Drawing.Size(205, 21);
            this.CboConnectReport.TabIndex = 57;
            // 
            // lblCboRCmdCloudEn
            // 
            this.lblCboRCmdCloudEn.Location = new System.Drawing.Point(3, 114);
            this.lblCboRCmdCloudEn.Name = "lblCboRCmdCloudEn";
            this.lblCboRCmdCloudEn.Size = new System.Drawing.Size(125, 18);
            this.lblCboRCmdCloudEn.TabIndex = 58;
            this.lblCboRCmdCloudEn.Text = "远程配置平台";
            // 
            // CboRCmdCloudEn
            // 
            this.CboRCmdCloudEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboRCmdCloudEn.FormattingEnabled = true;
            this.CboRCmdCloudEn.Items.AddRange(new object[] {
            "关闭远程配置平台",
            "开启一代远程配置平台",
            "开启二代远程配置平台"});
            this.CboRCmdCloudEn.Location = new System.Drawing.Point(130, 111);
            this.CboRCmdCloudEn.Name = "CboRCmdCloudEn";
            this.CboRCmdCloudEn.Size = new System.Drawing.Size(205, 21);
            this.CboRCmdCloudEn.TabIndex = 59;
            // 
            // PnlOther
            // 
            this.PnlOther.Controls.Add(this.lblCboCacheSaveMode);
            this.PnlOther.Controls.Add(this.CboCacheSaveMode);
            this.PnlOther.Controls.Add(this.lblCboChannelProcotol);
            this.PnlOther.Controls.Add(this.CboChannelProcotol);
            this.PnlOther.Controls.Add(this.lblCboATReadyReport);
            this.PnlOther.Controls.Add(this.CboATReadyReport);
            this.PnlOther.Controls.Add(this.lblCboConnectReport);
            this.PnlOther.Controls.Add(this.CboConnectReport);
            this.PnlOther.Controls.Add(this.lblCboRCmdCloudEn);
            this.PnlOther.Controls.Add(this.CboRCmdCloudEn);
            this.PnlOther.Name = "PnlOther";
            this.PnlOther.Size = new System.Drawing.Size(345, 141);
            this.PnlOther.TabIndex = 60;
            // 
            // LblCart
            // 
            this.LblCart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblCart.Name = "LblCart";
            this.LblCart.Size = new System.Drawing.Size(345, 20);
            this.LblCart.TabIndex = 61;
            this.LblCart.Text = "加密证书";
            this.LblCart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHaveSSL
            // 
            this.lblHaveSSL.Location = new System.Drawing.Point(3, 6);
            this.lblHaveSSL.Name = "lblHaveSSL";
            this.lblHaveSSL.Size = new System.Drawing.Size(125, 18);
            this.lblHaveSSL.TabIndex = 62;
            this.lblHaveSSL.Text = "启用SSL证书";
            // 
            // HaveSSL
            // 
            this.HaveSSL.Location = new System.Drawing.Point(130, 3);
            this.HaveSSL.Name = "HaveSSL";
            this.HaveSSL.Size = new System.Drawing.Size(205, 21);
            this.HaveSSL.TabIndex = 63;
            // 
            // lblCboCertificateChannel
            // 
            this.lblCboCertificateChannel.Location = new System.Drawing.Point(3, 33);
            this.lblCboCertificateChannel.Name = "lblCboCertificateChannel";
            this.lblCboCertificateChannel.Size = new System.Drawing.Size(125, 18);
            this.lblCboCertificateChannel.TabIndex = 64;
            this.lblCboCertificateChannel.Text = "证书通道";
            // 
            // CboCertificateChannel
            // 
            this.CboCertificateChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCertificateChannel.FormattingEnabled = true;
            this.CboCertificateChannel.Items.AddRange(new object[] {
            "不使用",
            "通道1",
            "通道2",
            "通道3",
            "通道4"});
            this.CboCertificateChannel.Location = new System.Drawing.Point(130, 30);
            this.CboCertificateChannel.Name = "CboCertificateChannel";
            this.CboCertificateChannel.Size = new System.Drawing.Size(205, 21);
            this.CboCertificateChannel.TabIndex = 65;
            // 
            // lblTxtCaCrt
            // 
            this.lblTxtCaCrt.Location = new System.Drawing.Point(3, 60);
            this.lblTxtCaCrt.Name = "lblTxtCaCrt";
            this.lblTxtCaCrt.Size = new System.Drawing.Size(125, 18);
            this.lblTxtCaCrt.TabIndex = 66;
            this.lblTxtCaCrt.Text = "CA证书";
            // 
            // TxtCaCrt
            // 
            this.TxtCaCrt.Location = new System.Drawing.Point(130, 57);
            this.TxtCaCrt.Name = "TxtCaCrt";
            this.TxtCaCrt.Size = new System.Drawing.Size(205, 21);
            this.TxtCaCrt.TabIndex = 67;
            // 
            // lblTxtClientCrt
            // 
            this.lblTxtClientCrt.Location = new System.Drawing.Point(3, 87);
            this.lblTxtClientCrt.Name = "lblTxtClientCrt";
            this.lblTxtClientCrt.Size = new System.Drawing.Size(125, 18);
            this.lblTxtClientCrt.TabIndex = 68;
            this.lblTxtClientCrt.Text = "客户端证书";
            // 
            // TxtClientCrt
            // 
            this.TxtClientCrt.Location = new System.Drawing.Point(130, 84);
            this.TxtClientCrt.Name = "TxtClientCrt";
            this.TxtClientCrt.Size = new System.Drawing.Size(205, 21);
            this.TxtClientCrt.TabIndex = 69;
            // 
            // lblTxtClientKeyCrt
            // 
            this.lblTxtClientKeyCrt.Location = new System.Drawing.Point(3, 114);
            this.lblTxtClientKeyCrt.Name = "lblTxtClientKeyCrt";
            this.lblTxtClientKeyCrt.Size = new System.Drawing.Size(125, 18);
            this.lblTxtClientKeyCrt.TabIndex = 70;
            this.lblTxtClientKeyCrt.Text = "客户端密钥";
            // 
            // TxtClientKeyCrt
            // 
            this.TxtClientKeyCrt.Location = new System.Drawing.Point(130, 111);
            this.TxtClientKeyCrt.Name = "TxtClientKeyCrt";
            this.TxtClientKeyCrt.Size = new System.Drawing.Size(205, 21);
            this.TxtClientKeyCrt.TabIndex = 71;
            // 
            // lblTxtClientPwd
            // 
            this.lblTxtClientPwd.Location = new System.Drawing.Point(3, 141);
            this.lblTxtClientPwd.Name = "lblTxtClientPwd";
            this.lblTxtClientPwd.Size = new System.Drawing.Size(125, 18);
            this.lblTxtClientPwd.TabIndex = 72;
            this.lblTxtClientPwd.Text = "密钥密码";
            // 
            // TxtClientPwd
            // 
            this.TxtClientPwd.Location = new System.Drawing.Point(130, 138);
            this.TxtClientPwd.Name = "TxtClientPwd";
            this.TxtClientPwd.Size = new System.Drawing.Size(205, 21);
            this.TxtClientPwd.TabIndex = 73;
            // 
            // PnlCart
            // 
            this.PnlCart.Controls.Add(this.lblHaveSSL);
            this.PnlCart.Controls.Add(this.HaveSSL);
            this.PnlCart.Controls.Add(this.lblCboCertificateChannel);
            this.PnlCart.Controls.Add(this.CboCertificateChannel);
            this.PnlCart.Controls.Add(this.lblTxtCaCrt);
            this.PnlCart.Controls.Add(this.TxtCaCrt);
            this.PnlCart.Controls.Add(this.lblTxtClientCrt);
            this.PnlCart.Controls.Add(this.TxtClientCrt);
            this.PnlCart.Controls.Add(this.lblTxtClientKeyCrt);
            this.PnlCart.Controls.Add(this.TxtClientKeyCrt);
            this.PnlCart.Controls.Add(this.lblTxtClientPwd);
            this.PnlCart.Controls.Add(this.TxtClientPwd);
            this.PnlCart.Name = "PnlCart";
            this.PnlCart.Size = new System.Drawing.Size(345, 168);
            this.PnlCart.TabIndex = 74;
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.Controls.Add(this.LblProductInfo);
            this.flpMain.Controls.Add(this.PnlProductInfo);
            this.flpMain.Controls.Add(this.LblNetAlive);
            this.flpMain.Controls.Add(this.PnlNetAlive);
            this.flpMain.Controls.Add(this.LblApn);
            this.flpMain.Controls.Add(this.PnlApn);
            this.flpMain.Controls.Add(this.LblMessage);
            this.flpMain.Controls.Add(this.PnlMessage);
            this.flpMain.Controls.Add(this.LblOther);
            this.flpMain.Controls.Add(this.PnlOther);
            this.flpMain.Controls.Add(this.LblCart);
            this.flpMain.Controls.Add(this.PnlCart);
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(351, 400);
            this.flpMain.TabIndex = 0;
            this.flpMain.WrapContents = false;
            // 
            // uc894C_S4Basic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flpMain);
            this.Name = "uc894C_S4Basic";
            this.Size = new System.Drawing.Size(390, 487);
            this.PnlProductInfo.ResumeLayout(false);
            this.PnlNetAlive.ResumeLayout(false);
            this.PnlApn.ResumeLayout(false);
            this.PnlMessage.ResumeLayout(false);
            this.PnlOther.ResumeLayout(false);
            this.PnlCart.ResumeLayout(false);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.Label LblProductInfo;
        private System.Windows.Forms.Panel PnlProductInfo;
        private System.Windows.Forms.Label lblTxtDeviceId;
        private System.Windows.Forms.TextBox TxtDeviceId;
        private System.Windows.Forms.Button BtnDeviceId;
        private System.Windows.Forms.Label lblTxtVersion;
        private System.Windows.Forms.TextBox TxtVersion;
        private System.Windows.Forms.Button BtnVersion;
        private System.Windows.Forms.Label lblTxtIMEI;
        private System.Windows.Forms.TextBox TxtIMEI;
        private System.Windows.Forms.Button BtnIMEI;
        private System.Windows.Forms.Label lblTxtICCID;
        private System.Windows.Forms.TextBox TxtICCID;
        private System.Windows.Forms.Button BtnICCID;
        private System.Windows.Forms.Label lblTxtIMSI;
        private System.Windows.Forms.TextBox TxtIMSI;
        private System.Windows.Forms.Button BtnIMSI;
        private System.Windows.Forms.Label lblTxtCSQ;
        private System.Windows.Forms.TextBox TxtCSQ;
        private System.Windows.Forms.Button BtnCSQ;
        private System.Windows.Forms.Label LblNetAlive;
        private System.Windows.Forms.Panel PnlNetAlive;
        private System.Windows.Forms.Label lblTxtRelinkTime;
        private System.Windows.Forms.TextBox TxtRelinkTime;
        private System.Windows.Forms.Label lblTxtDsctime;
        private System.Windows.Forms.TextBox TxtDsctime;
        private System.Windows.Forms.Label lblTxtPortTime;
        private System.Windows.Forms.TextBox TxtPortTime;
        private System.Windows.Forms.Label lblTxtAckTime;
        private System.Windows.Forms.TextBox TxtAckTime;
        private System.Windows.Forms.Label lblTxtRestTime;
        private System.Windows.Forms.TextBox TxtRestTime;
        private System.Windows.Forms.Label LblApn;
        private System.Windows.Forms.Panel PnlApn;
        private System.Windows.Forms.Label lblTxtApnPoint;
        private System.Windows.Forms.TextBox TxtApnPoint;
        private System.Windows.Forms.Label lblTxtApnAccount;
        private System.Windows.Forms.TextBox TxtApnAccount;
        private System.Windows.Forms.Label lblTxtApnPwd;
        private System.Windows.Forms.TextBox TxtApnPwd;
        private System.Windows.Forms.Label lblCboApnEncryptMOde;
        private System.Windows.Forms.ComboBox CboApnEncryptMOde;
        protected System.Windows.Forms.Label LblMessage;
        protected System.Windows.Forms.Panel PnlMessage;
        private System.Windows.Forms.Label lblTxtPhoneNumber;
        protected System.Windows.Forms.TextBox TxtPhoneNumber;
        private System.Windows.Forms.Label lblCboMessageMode;
        protected System.Windows.Forms.ComboBox CboMessageMode;
        private System.Windows.Forms.Label LblOther;
        private System.Windows.Forms.Panel PnlOther;
        private System.Windows.Forms.Label lblCboCacheSaveMode;
        private System.Windows.Forms.ComboBox CboCacheSaveMode;
        private System.Windows.Forms.Label lblCboChannelProcotol;
        private System.Windows.Forms.ComboBox CboChannelProcotol;
        private System.Windows.Forms.Label lblCboATReadyReport;
        private System.Windows.Forms.ComboBox CboATReadyReport;
        private System.Windows.Forms.Label lblCboConnectReport;
        private System.Windows.Forms.ComboBox CboConnectReport;
        private System.Windows.Forms.Label lblCboRCmdCloudEn;
        public System.Windows.Forms.ComboBox CboRCmdCloudEn;
        private System.Windows.Forms.Label LblCart;
        private System.Windows.Forms.Panel PnlCart;
        private System.Windows.Forms.Label lblHaveSSL;
        private System.Windows.Forms.CheckBox HaveSSL;
        private System.Windows.Forms.Label lblCboCertificateChannel;
        private System.Windows.Forms.ComboBox CboCertificateChannel;
        private System.Windows.Forms.Label lblTxtCaCrt;
        private System.Windows.Forms.TextBox TxtCaCrt;
        private System.Windows.Forms.Label lblTxtClientCrt;
        private System.Windows.Forms.TextBox TxtClientCrt;
        private System.Windows.Forms.Label lblTxtClientKeyCrt;
        private System.Windows.Forms.TextBox TxtClientKeyCrt;
        private System.Windows.Forms.Label lblTxtClientPwd;
        private System.Windows.Forms.TextBox TxtClientPwd;
    }
}
