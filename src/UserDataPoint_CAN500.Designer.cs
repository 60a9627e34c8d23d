namespace TALVEBEX
{
    partial class UserDataPoint_CAN500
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
            this.lblChkEnable = new System.Windows.Forms.Label();
            this.ChkEnable = new System.Windows.Forms.CheckBox();
            this.TxtKey = new System.Windows.Forms.TextBox();
            this.lblCboFrom = new System.Windows.Forms.Label();
            this.CboFrom = new System.Windows.Forms.ComboBox();
            this.TxtInStr = new System.Windows.Forms.TextBox();
            this.lblTxtSAddr = new System.Windows.Forms.Label();
            this.TxtSAddr = new System.Windows.Forms.TextBox();
            this.CboFNum = new System.Windows.Forms.ComboBox();
            this.TxtRAddr = new System.Windows.Forms.TextBox();
            this.lblCboFormat = new System.Windows.Forms.Label();
            this.CboFormat = new System.Windows.Forms.ComboBox();
            this.CboOrder = new System.Windows.Forms.ComboBox();
            this.CboMul = new System.Windows.Forms.ComboBox();
            this.lblTxtUnit = new System.Windows.Forms.Label();
            this.TxtUnit = new System.Windows.Forms.TextBox();
            this.CboType = new System.Windows.Forms.ComboBox();
            this.TxtDelay = new System.Windows.Forms.TextBox();
            this.PnlDataPoint = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lblChkEnable
            // 
            this.lblChkEnable.Location = new System.Drawing.Point(5, 8);
            this.lblChkEnable.Name = "lblChkEnable";
            this.lblChkEnable.Size = new System.Drawing.Size(100, 16);
            this.lblChkEnable.TabIndex = 0;
            this.lblChkEnable.Text = "数据点";
            // 
            // ChkEnable
            // 
            this.ChkEnable.AutoSize = true;
            this.ChkEnable.Location = new System.Drawing.Point(120, 5);
            this.ChkEnable.Name = "ChkEnable";
            this.ChkEnable.Size = new System.Drawing.Size(55, 16);
            this.ChkEnable.TabIndex = 1;
            this.ChkEnable.Text = "使能";
            this.ChkEnable.CheckedChanged += new System.EventHandler(this.ChkEnable_CheckedChanged);
            // 
            // TxtKey
            // 
            this.TxtKey.Location = new System.Drawing.Point(180, 5);
            this.TxtKey.Name = "TxtKey";
            this.TxtKey.Size = new System.Drawing.Size(160, 21);
            this.TxtKey.TabIndex = 2;
            // 
            // lblCboFrom
            // 
            this.lblCboFrom.Location = new System.Drawing.Point(5, 35);
            this.lblCboFrom.Name = "lblCboFrom";
            this.lblCboFrom.Size = new System.Drawing.Size(100, 16);
            this.lblCboFrom.TabIndex = 3;
            this.lblCboFrom.Text = "数据来源";
            // 
            // CboFrom
            // 
            this.CboFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFrom.FormattingEnabled = true;
            this.CboFrom.Items.AddRange(new object[] {
            "寄存器",
            "自定义值"});
            this.CboFrom.Location = new System.Drawing.Point(120, 32);
            this.CboFrom.Name = "CboFrom";
            this.CboFrom.Size = new System.Drawing.Size(100, 20);
            this.CboFrom.TabIndex = 4;
            this.CboFrom.SelectedIndexChanged += new System.EventHandler(this.CboFrom_SelectedIndexChanged);
            // 
            // TxtInStr
            // 
            this.TxtInStr.Location = new System.Drawing.Point(225, 32);
            this.TxtInStr.Name = "TxtInStr";
            this.TxtInStr.Size = new System.Drawing.Size(115, 21);
            this.TxtInStr.TabIndex = 5;
            // 
            // lblTxtSAddr
            // 
            this.lblTxtSAddr.Location = new System.Drawing.Point(5, 62);
            this.lblTxtSAddr.Name = "lblTxtSAddr";
            this.lblTxtSAddr.Size = new System.Drawing.Size(100, 16);
            this.lblTxtSAddr.TabIndex = 6;
            this.lblTxtSAddr.Text = "从机/功能码/寄存器";
            // 
            // TxtSAddr
            // 
            this.TxtSAddr.Location = new System.Drawing.Point(120, 59);
            this.TxtSAddr.Name = "TxtSAddr";
            this.TxtSAddr.Size = new System.Drawing.Size(60, 21);
            this.TxtSAddr.TabIndex = 7;
            // 
            // CboFNum
            // 
            this.CboFNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFNum.FormattingEnabled = true;
            this.CboFNum.Items.AddRange(new object[] {
            "03H",
            "04H"});
            this.CboFNum.Location = new System.Drawing.Point(185, 59);
            this.CboFNum.Name = "CboFNum";
            this.CboFNum.Size = new System.Drawing.Size(60, 20);
            this.CboFNum.TabIndex = 8;
            // 
            // TxtRAddr
            // 
            this.TxtRAddr.Location = new System.Drawing.Point(250, 59);
            this.TxtRAddr.Name = "TxtRAddr";
            this.TxtRAddr.Size = new System.Drawing.Size(90, 21);
            this.TxtRAddr.TabIndex = 9;
            // 
            // lblCboFormat
            // 
            this.lblCboFormat.Location = new System.Drawing.Point(5, 89);
            this.lblCboFormat.Name = "lblCboFormat";
            this.lblCboFormat.Size = new System.Drawing.Size(100, 16);
            this.lblCboFormat.TabIndex = 10;
            this.lblCboFormat.Text = "格式/字节序/倍率";
            // 
            // CboFormat
            // 
            this.CboFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFormat.FormattingEnabled = true;
            this.CboFormat.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CboFormat.Location = new System.Drawing.Point(120, 86);
            this.CboFormat.Name = "CboFormat";
            this.CboFormat.Size = new System.Drawing.Size(60, 20);
            this.CboFormat.TabIndex = 11;
            // 
            // CboOrder
            // 
            this.CboOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboOrder.FormattingEnabled = true;
            this.CboOrder.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CboOrder.Location = new System.Drawing.Point(185, 86);
            this.CboOrder.Name = "CboOrder";
            this.CboOrder.Size = new System.Drawing.Size(60, 20);
            this.CboOrder.TabIndex = 12;
            // 
            // CboMul
            // 
            this.CboMul.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMul.FormattingEnabled = true;
            this.CboMul.Items.AddRange(new object[] {
            "10^-6",
            "10^-5",
            "10^-4",
            "10^-3",
            "10^-2",
            "10^-1",
            "10^0",
            "10^1",
            "10^2",
            "10^3",
            "10^4",
            "10^5",
            "10^6"});
            this.CboMul.Location = new System.Drawing.Point(250, 86);
            this.CboMul.Name = "CboMul";
            this.CboMul.Size = new System.Drawing.Size(90, 20);
            this.CboMul.TabIndex = 13;
            // 
            // lblTxtUnit
            // 
            this.lblTxtUnit.Location = new System.Drawing.Point(5, 116);
            this.lblTxtUnit.Name = "lblTxtUnit";
            this.lblTxtUnit.Size = new System.Drawing.Size(100, 16);
            this.lblTxtUnit.TabIndex = 14;
            this.lblTxtUnit.Text = "单位/类型/延时";
            // 
            // TxtUnit
            // 
            this.TxtUnit.Location = new System.Drawing.Point(120, 113);
            this.TxtUnit.Name = "TxtUnit";
            this.TxtUnit.Size = new System.Drawing.Size(60, 21);
            this.TxtUnit.TabIndex = 15;
            // 
            // CboType
            // 
            this.CboType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboType.FormattingEnabled = true;
            this.CboType.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.CboType.Location = new System.Drawing.Point(185, 113);
            this.CboType.Name = "CboType";
            this.CboType.Size = new System.Drawing.Size(60, 20);
            this.CboType.TabIndex = 16;
            // 
            // TxtDelay
            // 
            this.TxtDelay.Location = new System.Drawing.Point(250, 113);
            this.TxtDelay.Name = "TxtDelay";
            this.TxtDelay.Size = new System.Drawing.Size(90, 21);
            this.TxtDelay.TabIndex = 17;
            // 
            // PnlDataPoint
            // 
            this.PnlDataPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PnlDataPoint.Controls.Add(this.lblChkEnable);
            this.PnlDataPoint.Controls.Add(this.ChkEnable);
            this.PnlDataPoint.Controls.Add(this.TxtKey);
            this.PnlDataPoint.Controls.Add(this.lblCboFrom);
            this.PnlDataPoint.Controls.Add(this.CboFrom);
            this.PnlDataPoint.Controls.Add(this.TxtInStr);
            this.PnlDataPoint.Controls.Add(this.lblTxtSAddr);
            this.PnlDataPoint.Controls.Add(this.TxtSAddr);
            this.PnlDataPoint.Controls.Add(this.CboFNum);
            this.PnlDataPoint.Controls.Add(this.TxtRAddr);
            this.PnlDataPoint.Controls.Add(this.lblCboFormat);
            this.PnlDataPoint.Controls.Add(this.CboFormat);
            this.PnlDataPoint.Controls.Add(this.CboOrder);
            this.PnlDataPoint.Controls.Add(this.CboMul);
            this.PnlDataPoint.Controls.Add(this.lblTxtUnit);
            this.PnlDataPoint.Controls.Add(this.TxtUnit);
            this.PnlDataPoint.Controls.Add(this.CboType);
            this.PnlDataPoint.Controls.Add(this.TxtDelay);
            this.PnlDataPoint.Margin = new System.Windows.Forms.Padding(3, 3, 3, 10);
            this.PnlDataPoint.Name = "PnlDataPoint";
            this.PnlDataPoint.Size = new System.Drawing.Size(347, 143);
            this.PnlDataPoint.TabIndex = 18;
            // 
            // UserDataPoint_CAN500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "UserDataPoint_CAN500";
            this.Size = new System.Drawing.Size(347, 143);
            this.Controls.Add(this.PnlDataPoint);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblChkEnable;
        private System.Windows.Forms.CheckBox ChkEnable;
        private System.Windows.Forms.TextBox TxtKey;
        private System.Windows.Forms.Label lblCboFrom;
        private System.Windows.Forms.ComboBox CboFrom;
        private System.Windows.Forms.TextBox TxtInStr;
        private System.Windows.Forms.Label lblTxtSAddr;
        private System.Windows.Forms.TextBox TxtSAddr;
        private System.Windows.Forms.ComboBox CboFNum;
        private System.Windows.Forms.TextBox TxtRAddr;
        private System.Windows.Forms.Label lblCboFormat;
        private System.Windows.Forms.ComboBox CboFormat;
        private System.Windows.Forms.ComboBox CboOrder;
        private System.Windows.Forms.ComboBox CboMul;
        private System.Windows.Forms.Label lblTxtUnit;
        private System.Windows.Forms.TextBox TxtUnit;
        private System.Windows.Forms.ComboBox CboType;
        private System.Windows.Forms.TextBox TxtDelay;
        private System.Windows.Forms.Panel PnlDataPoint;
    }
}
