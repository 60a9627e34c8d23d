namespace TALVEBEX
{
    partial class pUControl_CAN500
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
            this.LblLocalNet = new System.Windows.Forms.Label();
            this.PnlTLocalNet = new System.Windows.Forms.Panel();
            this.lblCboDhcp = new System.Windows.Forms.Label();
            this.CboDhcp = new System.Windows.Forms.ComboBox();
            this.lblTxtLocalIp = new System.Windows.Forms.Label();
            this.TxtLocalIp = new System.Windows.Forms.TextBox();
            this.lblTxtGateway = new System.Windows.Forms.Label();
            this.TxtGateway = new System.Windows.Forms.TextBox();
            this.lblTxtSubNetMask = new System.Windows.Forms.Label();
            this.TxtSubNetMask = new System.Windows.Forms.TextBox();
            this.lblTxtDns = new System.Windows.Forms.Label();
            this.TxtDns = new System.Windows.Forms.TextBox();
            this.lblTxtMac = new System.Windows.Forms.Label();
            this.TxtMac = new System.Windows.Forms.TextBox();
            this.BtnSetMac = new System.Windows.Forms.Button();
            this.lblTxtRestTime = new System.Windows.Forms.Label();
            this.TxtRestTime = new System.Windows.Forms.TextBox();
            this.PnlLocalNet = new System.Windows.Forms.Panel();
            this.LblEquip = new System.Windows.Forms.Label();
            this.PnlTEquip = new System.Windows.Forms.Panel();
            this.lblTxtDeviceid = new System.Windows.Forms.Label();
            this.TxtDeviceid = new System.Windows.Forms.TextBox();
            this.lblTxtVersion = new System.Windows.Forms.Label();
            this.TxtVersion = new System.Windows.Forms.TextBox();
            this.PnlEquip = new System.Windows.Forms.Panel();
            this.LblControl = new System.Windows.Forms.Label();
            this.PnlTControl = new System.Windows.Forms.Panel();
            this.lblCboEncrypt = new System.Windows.Forms.Label();
            this.CboEncrypt = new System.Windows.Forms.ComboBox();
            this.lblTxtWebAccount = new System.Windows.Forms.Label();
            this.TxtWebAccount = new System.Windows.Forms.TextBox();
            this.lblTxtWebSecreat = new System.Windows.Forms.Label();
            this.TxtWebSecreat = new System.Windows.Forms.TextBox();
            this.BtnSetControl = new System.Windows.Forms.Button();
            this.PnlControl = new System.Windows.Forms.Panel();
            this.flpPublic = new System.Windows.Forms.FlowLayoutPanel();
            this.flpPublic.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblLocalNet
            // 
            this.LblLocalNet.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblLocalNet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblLocalNet.Name = "LblLocalNet";
            this.LblLocalNet.TabIndex = 0;
            this.LblLocalNet.Text = "本地网络";
            this.LblLocalNet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblLocalNet.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTLocalNet
            // 
            this.PnlTLocalNet.Controls.Add(this.LblLocalNet);
            this.PnlTLocalNet.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTLocalNet.Name = "PnlTLocalNet";
            this.PnlTLocalNet.Size = new System.Drawing.Size(347, 22);
            this.PnlTLocalNet.TabIndex = 1;
            // 
            // lblCboDhcp
            // 
            this.lblCboDhcp.Location = new System.Drawing.Point(5, 8);
            this.lblCboDhcp.Name = "lblCboDhcp";
            this.lblCboDhcp.Size = new System.Drawing.Size(100, 16);
            this.lblCboDhcp.TabIndex = 2;
            this.lblCboDhcp.Text = "网络模式";
            // 
            // CboDhcp
            // 
            this.CboDhcp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDhcp.FormattingEnabled = true;
            this.CboDhcp.Items.AddRange(new object[] {
            "静态IP",
            "DHCP"});
            this.CboDhcp.Location = new System.Drawing.Point(105, 5);
            this.CboDhcp.Name = "CboDhcp";
            this.CboDhcp.Size = new System.Drawing.Size(200, 20);
            this.CboDhcp.TabIndex = 3;
            // 
            // lblTxtLocalIp
            // 
            this.lblTxtLocalIp.Location = new System.Drawing.Point(5, 35);
            this.lblTxtLocalIp.Name = "lblTxtLocalIp";
            this.lblTxtLocalIp.Size = new System.Drawing.Size(100, 16);
            this.lblTxtLocalIp.TabIndex = 4;
            this.lblTxtLocalIp.Text = "本机IP";
            // 
            // TxtLocalIp
            // 
            this.TxtLocalIp.Location = new System.Drawing.Point(105, 32);
            this.TxtLocalIp.Name = "TxtLocalIp";
            this.TxtLocalIp.Size = new System.Drawing.Size(200, 21);
            this.TxtLocalIp.TabIndex = 5;
            // 
            // lblTxtGateway
            // 
            this.lblTxtGateway.Location = new System.Drawing.Point(5, 62);
            this.lblTxtGateway.Name = "lblTxtGateway";
            this.lblTxtGateway.Size = new System.Drawing.Size(100, 16);
            this.lblTxtGateway.TabIndex = 6;
            this.lblTxtGateway.Text = "网关";
            // 
            // TxtGateway
            // 
            this.TxtGateway.Location = new System.Drawing.Point(105, 59);
            this.TxtGateway.Name = "TxtGateway";
            this.TxtGateway.Size = new System.Drawing.Size(200, 21);
            this.TxtGateway.TabIndex = 7;
            // 
            // lblTxtSubNetMask
            // 
            this.lblTxtSubNetMask.Location = new System.Drawing.Point(5, 89);
            this.lblTxtSubNetMask.Name = "lblTxtSubNetMask";
            this.lblTxtSubNetMask.Size = new System.Drawing.Size(100, 16);
            this.lblTxtSubNetMask.TabIndex = 8;
            this.lblTxtSubNetMask.Text = "子网掩码";
            // 
            // TxtSubNetMask
            // 
            this.TxtSubNetMask.Location = new System.Drawing.Point(105, 86);
            this.TxtSubNetMask.Name = "TxtSubNetMask";
            this.TxtSubNetMask.Size = new System.Drawing.Size(200, 21);
            this.TxtSubNetMask.TabIndex = 9;
            // 
            // lblTxtDns
            // 
            this.lblTxtDns.Location = new System.Drawing.Point(5, 116);
            this.lblTxtDns.Name = "lblTxtDns";
            this.lblTxtDns.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDns.TabIndex = 10;
            this.lblTxtDns.Text = "DNS";
            // 
            // TxtDns
            // 
            this.TxtDns.Location = new System.Drawing.Point(105, 113);
            this.TxtDns.Name = "TxtDns";
            this.TxtDns.Size = new System.Drawing.Size(200, 21);
            this.TxtDns.TabIndex = 11;
            // 
            // lblTxtMac
            // 
            this.lblTxtMac.Location = new System.Drawing.Point(5, 143);
            this.lblTxtMac.Name = "lblTxtMac";
            this.lblTxtMac.Size = new System.Drawing.Size(100, 16);
            this.lblTxtMac.TabIndex = 12;
            this.lblTxtMac.Text = "MAC地址";
            // 
            // TxtMac
            // 
            this.TxtMac.Location = new System.Drawing.Point(105, 140);
            this.TxtMac.Name = "TxtMac";
            this.TxtMac.Size = new System.Drawing.Size(120, 21);
            this.TxtMac.TabIndex = 13;
            // 
            // BtnSetMac
            // 
            this.BtnSetMac.Location = new System.Drawing.Point(230, 140);
            this.BtnSetMac.Name = "BtnSetMac";
            this.BtnSetMac.Size = new System.Drawing.Size(75, 23);
            this.BtnSetMac.TabIndex = 14;
            this.BtnSetMac.Text = "设置MAC";
            this.BtnSetMac.UseVisualStyleBackColor = true;
            this.BtnSetMac.Click += new System.EventHandler(this.BtnSetMac_Click);
            // 
            // lblTxtRestTime
            // 
            this.lblTxtRestTime.Location = new System.Drawing.Point(5, 170);
            this.lblTxtRestTime.Name = "lblTxtRestTime";
            this.lblTxtRestTime.Size = new System.Drawing.Size(100, 16);
            this.lblTxtRestTime.TabIndex = 15;
            this.lblTxtRestTime.Text = "定时重启(秒)";
            // 
            // TxtRestTime
            // 
            this.TxtRestTime.Location = new System.Drawing.Point(105, 167);
            this.TxtRestTime.Name = "TxtRestTime";
            this.TxtRestTime.Size = new System.Drawing.Size(200, 21);
            this.TxtRestTime.TabIndex = 16;
            // 
            // PnlLocalNet
            // 
            this.PnlLocalNet.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlLocalNet.Controls.Add(this.lblCboDhcp);
            this.PnlLocalNet.Controls.Add(this.CboDhcp);
            this.PnlLocalNet.Controls.Add(this.lblTxtLocalIp);
            this.PnlLocalNet.Controls.Add(this.TxtLocalIp);
            this.PnlLocalNet.Controls.Add(this.lblTxtGateway);
            this.PnlLocalNet.Controls.Add(this.TxtGateway);
            this.PnlLocalNet.Controls.Add(this.lblTxtSubNetMask);
            this.PnlLocalNet.Controls.Add(this.TxtSubNetMask);
            this.PnlLocalNet.Controls.Add(this.lblTxtDns);
            this.PnlLocalNet.Controls.Add(this.TxtDns);
            this.PnlLocalNet.Controls.Add(this.lblTxtMac);
            this.PnlLocalNet.Controls.Add(this.TxtMac);
            this.PnlLocalNet.Controls.Add(this.BtnSetMac);
            this.PnlLocalNet.Controls.Add(this.lblTxtRestTime);
            this.PnlLocalNet.Controls.Add(this.TxtRestTime);
            this.PnlLocalNet.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlLocalNet.Name = "PnlLocalNet";
            this.PnlLocalNet.Size = new System.Drawing.Size(347, 197);
            this.PnlLocalNet.TabIndex = 17;
            // 
            // LblEquip
            // 
            this.LblEquip.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblEquip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblEquip.Name = "LblEquip";
            this.LblEquip.TabIndex = 18;
            this.LblEquip.Text = "设备";
            this.LblEquip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblEquip.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTEquip
            // 
            this.PnlTEquip.Controls.Add(this.LblEquip);
            this.PnlTEquip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTEquip.Name = "PnlTEquip";
            this.PnlTEquip.Size = new System.Drawing.Size(347, 22);
            this.PnlTEquip.TabIndex = 19;
            // 
            // lblTxtDeviceid
            // 
            this.lblTxtDeviceid.Location = new System.Drawing.Point(5, 8);
            this.lblTxtDeviceid.Name = "lblTxtDeviceid";
            this.lblTxtDeviceid.Size = new System.Drawing.Size(100, 16);
            this.lblTxtDeviceid.TabIndex = 20;
            this.lblTxtDeviceid.Text = "设备ID";
            // 
            // TxtDeviceid
            // 
            this.TxtDeviceid.Location = new System.Drawing.Point(105, 5);
            this.TxtDeviceid.Name = "TxtDeviceid";
            this.TxtDeviceid.Size = new System.Drawing.Size(200, 21);
            this.TxtDeviceid.TabIndex = 21;
            // 
            // lblTxtVersion
            // 
            this.lblTxtVersion.Location = new System.Drawing.Point(5, 35);
            this.lblTxtVersion.Name = "lblTxtVersion";
            this.lblTxtVersion.Size = new System.Drawing.Size(100, 16);
            this.lblTxtVersion.TabIndex = 22;
            this.lblTxtVersion.Text = "版本";
            // 
            // TxtVersion
            // 
            this.TxtVersion.Location = new System.Drawing.Point(105, 32);
            this.TxtVersion.Name = "TxtVersion";
            this.TxtVersion.Size = new System.Drawing.Size(200, 21);
            this.TxtVersion.TabIndex = 23;
            // 
            // PnlEquip
            // 
            this.PnlEquip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlEquip.Controls.Add(this.lblTxtDeviceid);
            this.PnlEquip.Controls.Add(this.TxtDeviceid);
            this.PnlEquip.Controls.Add(this.lblTxtVersion);
            this.PnlEquip.Controls.Add(this.TxtVersion);
            this.PnlEquip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlEquip.Name = "PnlEquip";
            this.PnlEquip.Size = new System.Drawing.Size(347, 62);
            this.PnlEquip.TabIndex = 24;
            // 
            // LblControl
            // 
            this.LblControl.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LblControl.Name = "LblControl";
            this.LblControl.TabIndex = 25;
            this.LblControl.Text = "UDP配置管控";
            this.LblControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblControl.Click += new System.EventHandler(this.LblTitle_Click);
            // 
            // PnlTControl
            // 
            this.PnlTControl.Controls.Add(this.LblControl);
            this.PnlTControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlTControl.Name = "PnlTControl";
            this.PnlTControl.Size = new System.Drawing.Size(347, 22);
            this.PnlTControl.TabIndex = 26;
            // 
            // lblCboEncrypt
            // 
            this.lblCboEncrypt.Location = new System.Drawing.Point(5, 8);
            this.lblCboEncrypt.Name = "lblCboEncrypt";
            this.lblCboEncrypt.Size = new System.Drawing.Size(100, 16);
            this.lblCboEncrypt.TabIndex = 27;
            this.lblCboEncrypt.Text = "配置管控";
            // 
            // CboEncrypt
            // 
            this.CboEncrypt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEncrypt.FormattingEnabled = true;
            this.CboEncrypt.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboEncrypt.Location = new System.Drawing.Point(105, 5);
            this.CboEncrypt.Name = "CboEncrypt";
            this.CboEncrypt.Size = new System.Drawing.Size(200, 20);
            this.CboEncrypt.TabIndex = 28;
            // 
            // lblTxtWebAccount
            // 
            this.lblTxtWebAccount.Location = new System.Drawing.Point(5, 35);
            this.lblTxtWebAccount.Name = "lblTxtWebAccount";
            this.lblTxtWebAccount.Size = new System.Drawing.Size(100, 16);
            this.lblTxtWebAccount.TabIndex = 29;
            this.lblTxtWebAccount.Text = "网页登录账号";
            // 
            // TxtWebAccount
            // 
            this.TxtWebAccount.Location = new System.Drawing.Point(105, 32);
            this.TxtWebAccount.Name = "TxtWebAccount";
            this.TxtWebAccount.Size = new System.Drawing.Size(200, 21);
            this.TxtWebAccount.TabIndex = 30;
            // 
            // lblTxtWebSecreat
            // 
            this.lblTxtWebSecreat.Location = new System.Drawing.Point(5, 62);
            this.lblTxtWebSecreat.Name = "lblTxtWebSecreat";
            this.lblTxtWebSecreat.Size = new System.Drawing.Size(100, 16);
            this.lblTxtWebSecreat.TabIndex = 31;
            this.lblTxtWebSecreat.Text = "网页登录密码";
            // 
            // TxtWebSecreat
            // 
            this.TxtWebSecreat.Location = new System.Drawing.Point(105, 59);
            this.TxtWebSecreat.Name = "TxtWebSecreat";
            this.TxtWebSecreat.Size = new System.Drawing.Size(200, 21);
            this.TxtWebSecreat.TabIndex = 32;
            // 
            // BtnSetControl
            // 
            this.BtnSetControl.Location = new System.Drawing.Point(5, 86);
            this.BtnSetControl.Name = "BtnSetControl";
            this.BtnSetControl.Size = new System.Drawing.Size(100, 23);
            this.BtnSetControl.TabIndex = 33;
            this.BtnSetControl.Text = "设置管控";
            this.BtnSetControl.UseVisualStyleBackColor = true;
            this.BtnSetControl.Click += new System.EventHandler(this.BtnSetControl_Click);
            // 
            // PnlControl
            // 
            this.PnlControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlControl.Controls.Add(this.lblCboEncrypt);
            this.PnlControl.Controls.Add(this.CboEncrypt);
            this.PnlControl.Controls.Add(this.lblTxtWebAccount);
            this.PnlControl.Controls.Add(this.TxtWebAccount);
            this.PnlControl.Controls.Add(this.lblTxtWebSecreat);
            this.PnlControl.Controls.Add(this.TxtWebSecreat);
            this.PnlControl.Controls.Add(this.BtnSetControl);
            this.PnlControl.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlControl.Name = "PnlControl";
            this.PnlControl.Size = new System.Drawing.Size(347, 116);
            this.PnlControl.TabIndex = 34;
            // 
            // flpPublic
            // 
            this.flpPublic.Controls.Add(this.PnlTLocalNet);
            this.flpPublic.Controls.Add(this.PnlLocalNet);
            this.flpPublic.Controls.Add(this.PnlTEquip);
            this.flpPublic.Controls.Add(this.PnlEquip);
            this.flpPublic.Controls.Add(this.PnlTControl);
            this.flpPublic.Controls.Add(this.PnlControl);
            this.flpPublic.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpPublic.Location = new System.Drawing.Point(0, 0);
            this.flpPublic.Name = "flpPublic";
            this.flpPublic.Size = new System.Drawing.Size(355, 520);
            this.flpPublic.TabIndex = 0;
            this.flpPublic.WrapContents = false;
            // 
            // pUControl_CAN500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "pUControl_CAN500";
            this.Size = new System.Drawing.Size(376, 537);
            this.Controls.Add(this.flpPublic);
            this.flpPublic.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label LblLocalNet;
        private System.Windows.Forms.Panel PnlTLocalNet;
        private System.Windows.Forms.Label lblCboDhcp;
        private System.Windows.Forms.ComboBox CboDhcp;
        private System.Windows.Forms.Label lblTxtLocalIp;
        private System.Windows.Forms.TextBox TxtLocalIp;
        private System.Windows.Forms.Label lblTxtGateway;
        private System.Windows.Forms.TextBox TxtGateway;
        private System.Windows.Forms.Label lblTxtSubNetMask;
        private System.Windows.Forms.TextBox TxtSubNetMask;
        private System.Windows.Forms.Label lblTxtDns;
        private System.Windows.Forms.TextBox TxtDns;
        private System.Windows.Forms.Label lblTxtMac;
        private System.Windows.Forms.TextBox TxtMac;
        private System.Windows.Forms.Button BtnSetMac;
        private System.Windows.Forms.Label lblTxtRestTime;
        private System.Windows.Forms.TextBox TxtRestTime;
        private System.Windows.Forms.Panel PnlLocalNet;
        private System.Windows.Forms.Label LblEquip;
        private System.Windows.Forms.Panel PnlTEquip;
        private System.Windows.Forms.Label lblTxtDeviceid;
        private System.Windows.Forms.TextBox TxtDeviceid;
        private System.Windows.Forms.Label lblTxtVersion;
        private System.Windows.Forms.TextBox TxtVersion;
        private System.Windows.Forms.Panel PnlEquip;
        private System.Windows.Forms.Label LblControl;
        private System.Windows.Forms.Panel PnlTControl;
        private System.Windows.Forms.Label lblCboEncrypt;
        private System.Windows.Forms.ComboBox CboEncrypt;
        private System.Windows.Forms.Label lblTxtWebAccount;
        private System.Windows.Forms.TextBox TxtWebAccount;
        private System.Windows.Forms.Label lblTxtWebSecreat;
        private System.Windows.Forms.TextBox TxtWebSecreat;
        private System.Windows.Forms.Button BtnSetControl;
        private System.Windows.Forms.Panel PnlControl;
        private System.Windows.Forms.FlowLayoutPanel flpPublic;
    }
}
