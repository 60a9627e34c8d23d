namespace TALVEBEX._894D
{
    partial class uc894C_S4Collect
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
            this.LblUart = new System.Windows.Forms.Label();
            this.PnlUart = new System.Windows.Forms.Panel();
            this.lblCboBaudrate = new System.Windows.Forms.Label();
            this.CboBaudrate = new System.Windows.Forms.ComboBox();
            this.lblCboDataLen = new System.Windows.Forms.Label();
            this.CboDataLen = new System.Windows.Forms.ComboBox();
            this.lblCboParity = new System.Windows.Forms.Label();
            this.CboParity = new System.Windows.Forms.ComboBox();
            this.lblCboStopBit = new System.Windows.Forms.Label();
            this.CboStopBit = new System.Windows.Forms.ComboBox();
            this.lblTxtPacketTime = new System.Windows.Forms.Label();
            this.TxtPacketTime = new System.Windows.Forms.TextBox();
            this.lblTxtPacketLen = new System.Windows.Forms.Label();
            this.TxtPacketLen = new System.Windows.Forms.TextBox();
            this.LblCollectMode = new System.Windows.Forms.Label();
            this.PnlCollect = new System.Windows.Forms.Panel();
            this.lblCboCollectMode = new System.Windows.Forms.Label();
            this.CboCollectMode = new System.Windows.Forms.ComboBox();
            this.lblcheckBox1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.LblPoll = new System.Windows.Forms.Label();
            this.PnlPoll = new System.Windows.Forms.Panel();
            this.lblTxtPollTime = new System.Windows.Forms.Label();
            this.TxtPollTime = new System.Windows.Forms.TextBox();
            this.lblen1 = new System.Windows.Forms.Label();
            this.en1 = new System.Windows.Forms.CheckBox();
            this.lblstr1 = new System.Windows.Forms.Label();
            this.str1 = new System.Windows.Forms.TextBox();
            this.lblcrc1 = new System.Windows.Forms.Label();
            this.crc1 = new System.Windows.Forms.CheckBox();
            this.lblen2 = new System.Windows.Forms.Label();
            this.en2 = new System.Windows.Forms.CheckBox();
            this.lblstr2 = new System.Windows.Forms.Label();
            this.str2 = new System.Windows.Forms.TextBox();
            this.lblcrc2 = new System.Windows.Forms.Label();
            this.crc2 = new System.Windows.Forms.CheckBox();
            this.lblen3 = new System.Windows.Forms.Label();
            this.en3 = new System.Windows.Forms.CheckBox();
            this.lblstr3 = new System.Windows.Forms.Label();
            this.str3 = new System.Windows.Forms.TextBox();
            this.lblcrc3 = new System.Windows.Forms.Label();
            this.crc3 = new System.Windows.Forms.CheckBox();
            this.lblen4 = new System.Windows.Forms.Label();
            this.en4 = new System.Windows.Forms.CheckBox();
            this.lblstr4 = new System.Windows.Forms.Label();
            this.str4 = new System.Windows.Forms.TextBox();
            this.lblcrc4 = new System.Windows.Forms.Label();
            this.crc4 = new System.Windows.Forms.CheckBox();
            this.lblen5 = new System.Windows.Forms.Label();
            this.en5 = new System.Windows.Forms.CheckBox();
            this.lblstr5 = new System.Windows.Forms.Label();
            this.str5 = new System.Windows.Forms.TextBox();
            this.lblcrc5 = new System.Windows.Forms.Label();
            this.crc5 = new System.Windows.Forms.CheckBox();
            this.lblen6 = new System.Windows.Forms.Label();
            this.en6 = new System.Windows.Forms.CheckBox();
            this.lblstr6 = new System.Windows.Forms.Label();
            this.str6 = new System.Windows.Forms.TextBox();
            this.lblcrc6 = new System.Windows.Forms.Label();
            this.crc6 = new System.Windows.Forms.CheckBox();
            this.lblen7 = new System.Windows.Forms.Label();
            this.en7 = new System.Windows.Forms.CheckBox();
            this.lblstr7 = new System.Windows.Forms.Label();
            this.str7 = new System.Windows.Forms.TextBox();
            this.lblcrc7 = new System.Windows.Forms.Label();
            this.crc7 = new System.Windows.Forms.CheckBox();
            this.lblen8 = new System.Windows.Forms.Label();
            this.en8 = new System.Windows.Forms.CheckBox();
            this.lblstr8 = new System.Windows.Forms.Label();
            this.str8 = new System.Windows.Forms.TextBox();
            this.lblcrc8 = new System.Windows.Forms.Label();
            this.crc8 = new System.Windows.Forms.CheckBox();
            this.lblen9 = new System.Windows.Forms.Label();
            this.en9 = new System.Windows.Forms.CheckBox();
            this.lblstr9 = new System.Windows.Forms.Label();
            this.str9 = new System.Windows.Forms.TextBox();
            this.lblcrc9 = new System.Windows.Forms.Label();
            this.crc9 = new System.Windows.Forms.CheckBox();
            this.lblen10 = new System.Windows.Forms.Label();
            this.en10 = new System.Windows.Forms.CheckBox();
            this.lblstr10 = new System.Windows.Forms.Label();
            this.str10 = new System.Windows.Forms.TextBox();
            this.lblcrc10 = new System.Windows.Forms.Label();
            this.crc10 = new System.Windows.Forms.CheckBox();
            this.lblen11 = new System.Windows.Forms.Label();
            this.en11 = new System.Windows.Forms.CheckBox();
            this.lblstr11 = new System.Windows.Forms.Label();
            this.str11 = new System.Windows.Forms.TextBox();
            this.lblcrc11 = new System.Windows.Forms.Label();
            this.crc11 = new System.Windows.Forms.CheckBox();
            this.lblen12 = new System.Windows.Forms.Label();
            this.en12 = new System.Windows.Forms.CheckBox();
            this.lblstr12 = new System.Windows.Forms.Label();
            this.str12 = new System.Windows.Forms.TextBox();
            this.lblcrc12 = new System.Windows.Forms.Label();
            this.crc12 = new System.Windows.Forms.CheckBox();
            this.lblen13 = new System.Windows.Forms.Label();
            this.en13 = new System.Windows.Forms.CheckBox();
            this.lblstr13 = new System.Windows.Forms.Label();
            this.str13 = new System.Windows.Forms.TextBox();
            this.lblcrc13 = new System.Windows.Forms.Label();
            this.crc13 = new System.Windows.Forms.CheckBox();
            this.lblen14 = new System.Windows.Forms.Label();
            this.en14 = new System.Windows.Forms.CheckBox();
            this.lblstr14 = new System.Windows.Forms.Label();
            this.str14 = new System.Windows.Forms.TextBox();
            this.lblcrc14 = new System.Windows.Forms.Label();
            this.crc14 = new System.Windows.Forms.CheckBox();
            this.lblen15 = new System.Windows.Forms.Label();
            this.en15 = new System.Windows.Forms.CheckBox();
            this.lblstr15 = new System.Windows.Forms.Label();
            this.str15 = new System.Windows.Forms.TextBox();
            this.lblcrc15 = new System.Windows.Forms.Label();
            this.crc15 = new System.Windows.Forms.CheckBox();
            this.lblen16 = new System.Windows.Forms.Label();
            this.en16 = new System.Windows.Forms.CheckBox();
            this.lblstr16 = new System.Windows.Forms.Label();
            this.str16 = new System.Windows.Forms.TextBox();
            this.lblcrc16 = new System.Windows.Forms.Label();
            this.crc16 = new System.Windows.Forms.CheckBox();
            this.lblen17 = new System.Windows.Forms.Label();
            this.en17 = new System.Windows.Forms.CheckBox();
            this.lblstr17 = new System.Windows.Forms.Label();
            this.str17 = new System.Windows.Forms.TextBox();
            this.lblcrc17 = new System.Windows.Forms.Label();
            this.crc17 = new System.Windows.Forms.CheckBox();
            this.lblen18 = new System.Windows.Forms.Label();
            this.en18 = new System.Windows.Forms.CheckBox();
            this.lblstr18 = new System.Windows.Forms.Label();
            this.str18 = new System.Windows.Forms.TextBox();
            this.lblcrc18 = new System.Windows.Forms.Label();
            this.crc18 = new System.Windows.Forms.CheckBox();
            this.lblen19 = new System.Windows.Forms.Label();
            this.en19 = new System.Windows.Forms.CheckBox();
            this.lblstr19 = new System.Windows.Forms.Label();
            this.str19 = new System.Windows.Forms.TextBox();
            this.lblcrc19 = new System.Windows.Forms.Label();
            this.crc19 = new System.Windows.Forms.CheckBox();
            this.lblen20 = new System.Windows.Forms.Label();
            this.en20 = new System.Windows.Forms.CheckBox();
            this.lblstr20 = new System.Windows.Forms.Label();
            this.str20 = new System.Windows.Forms.TextBox();
            this.lblcrc20 = new System.Windows.Forms.Label();
            this.crc20 = new System.Windows.Forms.CheckBox();
            this.LblCollectPoint = new System.Windows.Forms.Label();
            this.PnlCollectPoint = new System.Windows.Forms.Panel();
            this.lblCboJsonPacketMode = new System.Windows.Forms.Label();
            this.CboJsonPacketMode = new System.Windows.Forms.ComboBox();
            this.lblTxtPubTime = new System.Windows.Forms.Label();
            this.TxtPubTime = new System.Windows.Forms.TextBox();
            this.lblTxtAskInterval = new System.Windows.Forms.Label();
            this.TxtAskInterval = new System.Windows.Forms.TextBox();
            this.lbldatapointNum = new System.Windows.Forms.Label();
            this.datapointNum = new System.Windows.Forms.TextBox();
            this.LblDataPoint = new System.Windows.Forms.Label();
            this.FLPDataPoint = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTxtDPIndex = new System.Windows.Forms.Label();
            this.TxtDPIndex = new System.Windows.Forms.NumericUpDown();
            this.lblCboEn = new System.Windows.Forms.Label();
            this.CboEn = new System.Windows.Forms.ComboBox();
            this.lblTxtKeyStr = new System.Windows.Forms.Label();
            this.TxtKeyStr = new System.Windows.Forms.TextBox();
            this.lblCboDFrom = new System.Windows.Forms.Label();
            this.CboDFrom = new System.Windows.Forms.ComboBox();
            this.lbluIputStr = new System.Windows.Forms.Label();
            this.uIputStr = new System.Windows.Forms.TextBox();
            this.lblTxtSAddr = new System.Windows.Forms.Label();
            this.TxtSAddr = new System.Windows.Forms.TextBox();
            this.lblCboFNum = new System.Windows.Forms.Label();
            this.CboFNum = new System.Windows.Forms.ComboBox();
            this.lblTxtRAddr = new System.Windows.Forms.Label();
            this.TxtRAddr = new System.Windows.Forms.TextBox();
            this.lblCboDFormat = new System.Windows.Forms.Label();
            this.CboDFormat = new System.Windows.Forms.ComboBox();
            this.lblCboDOrder = new System.Windows.Forms.Label();
            this.CboDOrder = new System.Windows.Forms.ComboBox();
            this.lblCboMult = new System.Windows.Forms.Label();
            this.CboMult = new System.Windows.Forms.ComboBox();
            this.lblCboIsQuoto = new System.Windows.Forms.Label();
            this.CboIsQuoto = new System.Windows.Forms.ComboBox();
            this.lblTxtUinit = new System.Windows.Forms.Label();
            this.TxtUinit = new System.Windows.Forms.TextBox();
            this.lblTxtNextDelay = new System.Windows.Forms.Label();
            this.TxtNextDelay = new System.Windows.Forms.TextBox();
            this.flpMain.SuspendLayout();
            this.PnlUart.SuspendLayout();
            this.PnlCollect.SuspendLayout();
            this.PnlPoll.SuspendLayout();
            this.PnlCollectPoint.SuspendLayout();
            this.FLPDataPoint.SuspendLayout();
            this.SuspendLayout();
            // 
            // LblUart
            // 
            this.LblUart.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblUart.Name = "LblUart";
            this.LblUart.Size = new System.Drawing.Size(345, 20);
            this.LblUart.TabIndex = 1;
            this.LblUart.Text = "串口参数";
            this.LblUart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboBaudrate
            // 
            this.lblCboBaudrate.Location = new System.Drawing.Point(3, 6);
            this.lblCboBaudrate.Name = "lblCboBaudrate";
            this.lblCboBaudrate.Size = new System.Drawing.Size(125, 18);
            this.lblCboBaudrate.TabIndex = 2;
            this.lblCboBaudrate.Text = "波特率";
            // 
            // CboBaudrate
            // 
            this.CboBaudrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboBaudrate.FormattingEnabled = true;
            this.CboBaudrate.Items.AddRange(new object[] {
            "115200",
            "57600",
            "38400",
            "19200",
            "14400",
            "9600",
            "4800",
            "2400",
            "1200"});
            this.CboBaudrate.Location = new System.Drawing.Point(130, 3);
            this.CboBaudrate.Name = "CboBaudrate";
            this.CboBaudrate.Size = new System.Drawing.Size(205, 21);
            this.CboBaudrate.TabIndex = 3;
            // 
            // lblCboDataLen
            // 
            this.lblCboDataLen.Location = new System.Drawing.Point(3, 33);
            this.lblCboDataLen.Name = "lblCboDataLen";
            this.lblCboDataLen.Size = new System.Drawing.Size(125, 18);
            this.lblCboDataLen.TabIndex = 4;
            this.lblCboDataLen.Text = "数据位";
            // 
            // CboDataLen
            // 
            this.CboDataLen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDataLen.FormattingEnabled = true;
            this.CboDataLen.Items.AddRange(new object[] {
            "7",
            "8"});
            this.CboDataLen.Location = new System.Drawing.Point(130, 30);
            this.CboDataLen.Name = "CboDataLen";
            this.CboDataLen.Size = new System.Drawing.Size(205, 21);
            this.CboDataLen.TabIndex = 5;
            // 
            // lblCboParity
            // 
            this.lblCboParity.Location = new System.Drawing.Point(3, 60);
            this.lblCboParity.Name = "lblCboParity";
            this.lblCboParity.Size = new System.Drawing.Size(125, 18);
            this.lblCboParity.TabIndex = 6;
            this.lblCboParity.Text = "校验位";
            // 
            // CboParity
            // 
            this.CboParity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboParity.FormattingEnabled = true;
            this.CboParity.Items.AddRange(new object[] {
            "NONE",
            "ODD",
            "EVEN"});
            this.CboParity.Location = new System.Drawing.Point(130, 57);
            this.CboParity.Name = "CboParity";
            this.CboParity.Size = new System.Drawing.Size(205, 21);
            this.CboParity.TabIndex = 7;
            // 
            // lblCboStopBit
            // 
            this.lblCboStopBit.Location = new System.Drawing.Point(3, 87);
            this.lblCboStopBit.Name = "lblCboStopBit";
            this.lblCboStopBit.Size = new System.Drawing.Size(125, 18);
            this.lblCboStopBit.TabIndex = 8;
            this.lblCboStopBit.Text = "停止位";
            // 
            // CboStopBit
            // 
            this.CboStopBit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboStopBit.FormattingEnabled = true;
            this.CboStopBit.Items.AddRange(new object[] {
            "1",
            "2"});
            this.CboStopBit.Location = new System.Drawing.Point(130, 84);
            this.CboStopBit.Name = "CboStopBit";
            this.CboStopBit.Size = new System.Drawing.Size(205, 21);
            this.CboStopBit.TabIndex = 9;
            // 
            // lblTxtPacketTime
            // 
            this.lblTxtPacketTime.Location = new System.Drawing.Point(3, 114);
            this.lblTxtPacketTime.Name = "lblTxtPacketTime";
            this.lblTxtPacketTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPacketTime.TabIndex = 10;
            this.lblTxtPacketTime.Text = "打包时间(ms)";
            // 
            // TxtPacketTime
            // 
            this.TxtPacketTime.Location = new System.Drawing.Point(130, 111);
            this.TxtPacketTime.Name = "TxtPacketTime";
            this.TxtPacketTime.Size = new System.Drawing.Size(205, 21);
            this.TxtPacketTime.TabIndex = 11;
            // 
            // lblTxtPacketLen
            // 
            this.lblTxtPacketLen.Location = new System.Drawing.Point(3, 141);
            this.lblTxtPacketLen.Name = "lblTxtPacketLen";
            this.lblTxtPacketLen.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPacketLen.TabIndex = 12;
            this.lblTxtPacketLen.Text = "打包长度";
            // 
            // TxtPacketLen
            // 
            this.TxtPacketLen.Location = new System.Drawing.Point(130, 138);
            this.TxtPacketLen.Name = "TxtPacketLen";
            this.TxtPacketLen.Size = new System.Drawing.Size(205, 21);
            this.TxtPacketLen.TabIndex = 13;
            // 
            // PnlUart
            // 
            this.PnlUart.Controls.Add(this.lblCboBaudrate);
            this.PnlUart.Controls.Add(this.CboBaudrate);
            this.PnlUart.Controls.Add(this.lblCboDataLen);
            this.PnlUart.Controls.Add(this.CboDataLen);
            this.PnlUart.Controls.Add(this.lblCboParity);
            this.PnlUart.Controls.Add(this.CboParity);
            this.PnlUart.Controls.Add(this.lblCboStopBit);
            this.PnlUart.Controls.Add(this.CboStopBit);
            this.PnlUart.Controls.Add(this.lblTxtPacketTime);
            this.PnlUart.Controls.Add(this.TxtPacketTime);
            this.PnlUart.Controls.Add(this.lblTxtPacketLen);
            this.PnlUart.Controls.Add(this.TxtPacketLen);
            this.PnlUart.Name = "PnlUart";
            this.PnlUart.Size = new System.Drawing.Size(345, 168);
            this.PnlUart.TabIndex = 14;
            // 
            // LblCollectMode
            // 
            this.LblCollectMode.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblCollectMode.Name = "LblCollectMode";
            this.LblCollectMode.Size = new System.Drawing.Size(345, 20);
            this.LblCollectMode.TabIndex = 15;
            this.LblCollectMode.Text = "采集设置";
            this.LblCollectMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboCollectMode
            // 
            this.lblCboCollectMode.Location = new System.Drawing.Point(3, 6);
            this.lblCboCollectMode.Name = "lblCboCollectMode";
            this.lblCboCollectMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboCollectMode.TabIndex = 16;
            this.lblCboCollectMode.Text = "采集方式";
            // 
            // CboCollectMode
            // 
            this.CboCollectMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboCollectMode.FormattingEnabled = true;
            this.CboCollectMode.Items.AddRange(new object[] {
            "关闭",
            "自定义轮询定时上报",
            "数据点采集JSON上报"});
            this.CboCollectMode.Location = new System.Drawing.Point(130, 3);
            this.CboCollectMode.Name = "CboCollectMode";
            this.CboCollectMode.Size = new System.Drawing.Size(205, 21);
            this.CboCollectMode.TabIndex = 17;
            this.CboCollectMode.SelectedIndexChanged += new System.EventHandler(this.CboCollectMode_SelectedIndexChanged);
            // 
            // lblcheckBox1
            // 
            this.lblcheckBox1.Location = new System.Drawing.Point(3, 33);
            this.lblcheckBox1.Name = "lblcheckBox1";
            this.lblcheckBox1.Size = new System.Drawing.Size(125, 18);
            this.lblcheckBox1.TabIndex = 18;
            this.lblcheckBox1.Text = "JSON上报使能";
            // 
            // checkBox1
            // 
            this.checkBox1.Location = new System.Drawing.Point(130, 30);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(205, 21);
            this.checkBox1.TabIndex = 19;
            // 
            // PnlCollect
            // 
            this.PnlCollect.Controls.Add(this.lblCboCollectMode);
            this.PnlCollect.Controls.Add(this.CboCollectMode);
            this.PnlCollect.Controls.Add(this.lblcheckBox1);
            this.PnlCollect.Controls.Add(this.checkBox1);
            this.PnlCollect.Name = "PnlCollect";
            this.PnlCollect.Size = new System.Drawing.Size(345, 60);
            this.PnlCollect.TabIndex = 20;
            // 
            // LblPoll
            // 
            this.LblPoll.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPoll.Name = "LblPoll";
            this.LblPoll.Size = new System.Drawing.Size(345, 20);
            this.LblPoll.TabIndex = 21;
            this.LblPoll.Text = "自定义轮询定时上报";
            this.LblPoll.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtPollTime
            // 
            this.lblTxtPollTime.Location = new System.Drawing.Point(3, 6);
            this.lblTxtPollTime.Name = "lblTxtPollTime";
            this.lblTxtPollTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPollTime.TabIndex = 22;
            this.lblTxtPollTime.Text = "轮询间隔(s)";
            // 
            // TxtPollTime
            // 
            this.TxtPollTime.Location = new System.Drawing.Point(130, 3);
            this.TxtPollTime.Name = "TxtPollTime";
            this.TxtPollTime.Size = new System.Drawing.Size(205, 21);
            this.TxtPollTime.TabIndex = 23;
            // 
            // lblen1
            // 
            this.lblen1.Location = new System.Drawing.Point(3, 33);
            this.lblen1.Name = "lblen1";
            this.lblen1.Size = new System.Drawing.Size(125, 18);
            this.lblen1.TabIndex = 24;
            this.lblen1.Text = "轮询1使能";
            // 
            // en1
            // 
            this.en1.Location = new System.Drawing.Point(130, 30);
            this.en1.Name = "en1";
            this.en1.Size = new System.Drawing.Size(205, 21);
            this.en1.TabIndex = 25;
            // 
            // lblstr1
            // 
            this.lblstr1.Location = new System.Drawing.Point(3, 60);
            this.lblstr1.Name = "lblstr1";
            this.lblstr1.Size = new System.Drawing.Size(125, 18);
            this.lblstr1.TabIndex = 26;
            this.lblstr1.Text = "轮询1数据";
            // 
            // str1
            // 
            this.str1.Location = new System.Drawing.Point(130, 57);
            this.str1.Name = "str1";
            this.str1.Size = new System.Drawing.Size(205, 21);
            this.str1.TabIndex = 27;
            // 
            // lblcrc1
            // 
            this.lblcrc1.Location = new System.Drawing.Point(3, 87);
            this.lblcrc1.Name = "lblcrc1";
            this.lblcrc1.Size = new System.Drawing.Size(125, 18);
            this.lblcrc1.TabIndex = 28;
            this.lblcrc1.Text = "轮询1加CRC";
            // 
            // crc1
            // 
            this.crc1.Location = new System.Drawing.Point(130, 84);
            this.crc1.Name = "crc1";
            this.crc1.Size = new System.Drawing.Size(205, 21);
            this.crc1.TabIndex = 29;
            // 
            // lblen2
            // 
            this.lblen2.Location = new System.Drawing.Point(3, 114);
            this.lblen2.Name = "lblen2";
            this.lblen2.Size = new System.Drawing.Size(125, 18);
            this.lblen2.TabIndex = 30;
            this.lblen2.Text = "轮询2使能";
            // 
            // en2
            // 
            this.en2.Location = new System.Drawing.Point(130, 111);
            this.en2.Name = "en2";
            this.en2.Size = new System.Drawing.Size(205, 21);
            this.en2.TabIndex = 31;
            // 
            // lblstr2
            // 
            this.lblstr2.Location = new System.Drawing.Point(3, 141);
            this.lblstr2.Name = "lblstr2";
            this.lblstr2.Size = new System.Drawing.Size(125, 18);
            this.lblstr2.TabIndex = 32;
            this.lblstr2.Text = "轮询2数据";
            // 
            // str2
            // 
            this.str2.Location = new System.Drawing.Point(130, 138);
            this.str2.Name = "str2";
            this.str2.Size = new System.Drawing.Size(205, 21);
            this.str2.TabIndex = 33;
            // 
            // lblcrc2
            // 
            this.lblcrc2.Location = new System.Drawing.Point(3, 168);
            this.lblcrc2.Name = "lblcrc2";
            this.lblcrc2.Size = new System.Drawing.Size(125, 18);
            this.lblcrc2.TabIndex = 34;
            this.lblcrc2.Text = "轮询2加CRC";
            // 
            // crc2
            // 
            this.crc2.Location = new System.Drawing.Point(130, 165);
            this.crc2.Name = "crc2";
            this.crc2.Size = new System.Drawing.Size(205, 21);
            this.crc2.TabIndex = 35;
            // 
            // lblen3
            // 
            this.lblen3.Location = new System.Drawing.Point(3, 195);
            this.lblen3.Name = "lblen3";
            this.lblen3.Size = new System.Drawing.Size(125, 18);
            this.lblen3.TabIndex = 36;
            this.lblen3.Text = "轮询3使能";
            // 
            // en3
            // 
            this.en3.Location = new System.Drawing.Point(130, 192);
            this.en3.Name = "en3";
            this.en3.Size = new System.Drawing.Size(205, 21);
            this.en3.TabIndex = 37;
            // 
            // lblstr3
            // 
            this.lblstr3.Location = new System.Drawing.Point(3, 222);
            this.lblstr3.Name = "lblstr3";
            this.lblstr3.Size = new System.Drawing.Size(125, 18);
            this.lblstr3.TabIndex = 38;
            this.lblstr3.Text = "轮询3数据";
            // 
            // str3
            // 
            this.str3.Location = new System.Drawing.Point(130, 219);
            this.str3.Name = "str3";
            this.str3.Size = new System.Drawing.Size(205, 21);
            this.str3.TabIndex = 39;
            // 
            // lblcrc3
            // 
            this.lblcrc3.Location = new System.Drawing.Point(3, 249);
            this.lblcrc3.Name = "lblcrc3";
            this.lblcrc3.Size = new System.Drawing.Size(125, 18);
            this.lblcrc3.TabIndex = 40;
            this.lblcrc3.Text = "轮询3加CRC";
            // 
            // crc3
            // 
            this.crc3.Location = new System.Drawing.Point(130, 246);
            this.crc3.Name = "crc3";
            this.crc3.Size = new System.Drawing.Size(205, 21);
            this.crc3.TabIndex = 41;
            // 
            // lblen4
            // 
            this.lblen4.Location = new System.Drawing.Point(3, 276);
            this.lblen4.Name = "lblen4";
            this.lblen4.Size = new System.Drawing.Size(125, 18);
            this.lblen4.TabIndex = 42;
            this.lblen4.Text = "轮询4使能";
            // 
            // en4
            // 
            this.en4.Location = new System.Drawing.Point(130, 273);
            this.en4.Name = "en4";
            this.en4.Size = new System.Drawing.Size(205, 21);
            this.en4.TabIndex = 43;
            // 
            // lblstr4
            // 
            this.lblstr4.Location = new System.Drawing.Point(3, 303);
            this.lblstr4.Name = "lblstr4";
            this.lblstr4.Size = new System.Drawing.Size(125, 18);
            this.lblstr4.TabIndex = 44;
            this.lblstr4.Text = "轮询4数据";
            // 
            // str4
            // 
            this.str4.Location = new System.Drawing.Point(130, 300);
            this.str4.Name = "str4";
            this.str4.Size = new System.Drawing.Size(205, 21);
            this.str4.TabIndex = 45;
            // 
            // lblcrc4
            // 
            this.lblcrc4.Location = new System.Drawing.Point(3, 330);
            this.lblcrc4.Name = "lblcrc4";
            this.lblcrc4.Size = new System.Drawing.Size(125, 18);
            this.lblcrc4.TabIndex = 46;
            this.lblcrc4.Text = "轮询4加CRC";
            // 
            // crc4
            // 
            this.crc4.Location = new System.Drawing.Point(130, 327);
            this.crc4.Name = "crc4";
            this.crc4.Size = new System.Drawing.Size(205, 21);
            this.crc4.TabIndex = 47;
            // 
            // lblen5
            // 
            this.lblen5.Location = new System.Drawing.Point(3, 357);
            this.lblen5.Name = "lblen5";
            this.lblen5.Size = new System.Drawing.Size(125, 18);
            this.lblen5.TabIndex = 48;
            this.lblen5.Text = "轮询5使能";
            // 
            // en5
            // 
            this.en5.Location = new System.Drawing.Point(130, 354);
            this.en5.Name = "en5";
            this.en5.Size = new System.Drawing.Size(205, 21);
            this.en5.TabIndex = 49;
            // 
            // lblstr5
            // 
            this.lblstr5.Location = new System.Drawing.Point(3, 384);
            this.lblstr5.Name = "lblstr5";
            this.lblstr5.Size = new System.Drawing.Size(125, 18);
            this.lblstr5.TabIndex = 50;
            this.lblstr5.Text = "轮询5数据";
            // 
            // str5
            // 
            this.str5.Location = new System.Drawing.Point(130, 381);
            this.str5.Name = "str5";
            this.str5.Size = new System.Drawing.Size(205, 21);
            this.str5.TabIndex = 51;
            // 
            // lblcrc5
            // 
            this.lblcrc5.Location = new System.Drawing.Point(3, 411);
            this.lblcrc5.Name = "lblcrc5";
            this.lblcrc5.Size = new System.Drawing.Size(125, 18);
            this.lblcrc5.TabIndex = 52;
            this.lblcrc5.Text = "轮询5加CRC";
            // 
            // crc5
            // 
            this.crc5.Location = new System.Drawing.Point(130, 408);
            this.crc5.Name = "crc5";
            this.crc5.Size = new System.Drawing.Size(205, 21);
            this.crc5.TabIndex = 53;
            // 
            // lblen6
            // 
            this.lblen6.Location = new System.Drawing.Point(3, 438);
            this.lblen6.Name = "lblen6";
            this.lblen6.Size = new System.Drawing.Size(125, 18);
            this.lblen6.TabIndex = 54;
            this.lblen6.Text = "轮询6使能";
            // 
            // en6
            // 
            this.en6.Location = new System.Drawing.Point(130, 435);
            this.en6.Name = "en6";
            this.en6.Size = new System.Drawing.Size(205, 21);
            this.en6.TabIndex = 55;
            // 
            // lblstr6
            // 
            this.lblstr6.Location = new System.Drawing.Point(3, 465);
            this.lblstr6.Name = "lblstr6";
            this.lblstr6.Size = new System.Drawing.Size(125, 18);
            this.lblstr6.TabIndex = 56;
            this.lblstr6.Text = "轮询6数据";
            // 
            // str6
            // 
            this.str6.Location = new System.Drawing.Point(130, 462);
            this.str6.Name = "str6";
            this.str6.Size = new System.Drawing.Size(205, 21);
            this.str6.TabIndex = 57;
            // 
            // lblcrc6
            // 
            this.lblcrc6.Location = new System.Drawing.Point(3, 492);
            this.lblcrc6.Name = "lblcrc6";
            this.lblcrc6.Size = new System.Drawing.Size(125, 18);
            this.lblcrc6.TabIndex = 58;
            this.lblcrc6.Text = "轮询6加CRC";
            // 
            // crc6
            // 
            this.crc6.Location = new System.Drawing.Point(130, 489);
            this.crc6.Name = "crc6";
            this.crc6.Size = new System.Drawing.Size(205, 21);
            this.crc6.TabIndex = 59;
            // 
            // lblen7
            // 
            this.lblen7.Location = new System.Drawing.Point(3, 519);
            this.lblen7.Name = "lblen7";
            this.lblen7.Size = new System.Drawing.Size(125, 18);
            this.lblen7.TabIndex = 60;
            this.lblen7.Text = "轮询7使能";
            // 
            // en7
            // 
            this.en7.Location = new System.Drawing.Point(130, 516);
            this.en7.Name = "en7";
            this.en7.Size = new System.Drawing.Size(205, 21);
            this.en7.TabIndex = 61;
            // 
            // lblstr7
            // 
            this.lblstr7.Location = new System.Drawing.Point(3, 546);
            this.lblstr7.Name = "lblstr7";
            this.lblstr7.Size = new System.Drawing.Size(125, 18);
            this.lblstr7.TabIndex = 62;
            this.lblstr7.Text = "轮询7数据";
            // 
            // str7
            // 
            this.str7.Location = new System.Drawing.Point(130, 543);
            this.str7.Name = "str7";
            this.str7.Size = new System.Drawing.Size(205, 21);
            this.str7.TabIndex = 63;
            // 
            // lblcrc7
            // 
            this.lblcrc7.Location = new System.Drawing.Point(3, 573);
            this.lblcrc7.Name = "lblcrc7";
            this.lblcrc7.Size = new System.Drawing.Size(125, 18);
            this.lblcrc7.TabIndex = 64;
            this.lblcrc7.Text = "轮询7加CRC";
            // 
            // crc7
            // 
            this.crc7.Location = new System.Drawing.Point(130, 570);
            this.crc7.Name = "crc7";
            this.crc7.Size = new System.Drawing.Size(205, 21);
            this.crc7.TabIndex = 65;
            // 
            // lblen8
            // 
            this.lblen8.Location = new System.Drawing.Point(3, 600);
            this.lblen8.Name = "lblen8";
            this.lblen8.Size = new System.Drawing.Size(125, 18);
            this.lblen8.TabIndex = 66;
            this.lblen8.Text = "轮询8使能";
            // 
            // en8
            // 
            this.en8.Location = new System.Drawing.Point(130, 597);
            this.en8.Name = "en8";
            this.en8.Size = new System.Drawing.Size(205, 21);
            this.en8.TabIndex = 67;
            // 
            // lblstr8
            // 
            this.lblstr8.Location = new System.Drawing.Point(3, 627);
            this.lblstr8.Name = "lblstr8";
            this.lblstr8.Size = new System.Drawing.Size(125, 18);
            this.lblstr8.TabIndex = 68;
            this.lblstr8.Text = "轮询8数据";
            // 
            // str8
            // 
            this.str8.Location = new System.Drawing.Point(130, 624);
            this.str8.Name = "str8";
            this.str8.Size = new System.Drawing.Size(205, 21);
            this.str8.TabIndex = 69;
            // 
            // lblcrc8
            // 
            this.lblcrc8.Location = new System.Drawing.Point(3, 654);
            this.lblcrc8.Name = "lblcrc8";
            this.lblcrc8.Size = new System.Drawing.Size(125, 18);
            this.lblcrc8.TabIndex = 70;
            this.lblcrc8.Text = "轮询8加CRC";
            // 
            // crc8
            // 
            this.crc8.Location = new System.Drawing.Point(130, 651);
            this.crc8.Name = "crc8";
            this.crc8.Size = new System.Drawing.Size(205, 21);
            this.crc8.TabIndex = 71;
            // 
            // lblen9
            // 
            this.lblen9.Location = new System.Drawing.Point(3, 681);
            this.lblen9.Name = "lblen9";
            this.lblen9.Size = new System.Drawing.Size(125, 18);
            this.lblen9.TabIndex = 72;
            this.lblen9.Text = "轮询9使能";
            // 
            // en9
            // 
            this.en9.Location = new System.Drawing.Point(130, 678);
            this.en9.Name = "en9";
            this.en9.Size = new System.Drawing.Size(205, 21);
            this.en9.TabIndex = 73;
            // 
            // lblstr9
            // 
            this.lblstr9.Location = new System.Drawing.Point(3, 708);
            this.lblstr9.Name = "lblstr9";
            this.lblstr9.Size = new System.Drawing.Size(125, 18);
            this.lblstr9.TabIndex = 74;
            this.lblstr9.Text = "轮询9数据";
            // 
            // str9
            // 
            this.str9.Location = new System.Drawing.Point(130, 705);
            this.str9.Name = "str9";
            this.str9.Size = new System.Drawing.Size(205, 21);
            this.str9.TabIndex = 75;
            // 
            // lblcrc9
            // 
            this.lblcrc9.Location = new System.Drawing.Point(3, 735);
            this.lblcrc9.Name = "lblcrc9";
            this.lblcrc9.Size = new System.Drawing.Size(125, 18);
            this.lblcrc9.TabIndex = 76;
            this.lblcrc9.Text = "轮询9加CRC";
            // 
            // crc9
            // 
            this.crc9.Location = new System.Drawing.Point(130, 732);
            this.crc9.Name = "crc9";
            this.crc9.Size = new System.Drawing.Size(205, 21);
            this.crc9.TabIndex = 77;
            // 
            // lblen10
            // 
            this.lblen10.Location = new System.Drawing.Point(3, 762);
            this.lblen10.Name = "lblen10";
            this.lblen10.Size = new System.Drawing.Size(125, 18);
            this.lblen10.TabIndex = 78;
            this.lblen10.Text = "轮询10使能";
            // 
            // en10
            // 
            this.en10.Location = new System.Drawing.Point(130, 759);
            this.en10.Name = "en10";
            this.en10.Size = new System.Drawing.Size(205, 21);
            this.en10.TabIndex = 79;
            // 
            // lblstr10
            // 
            this.lblstr10.Location = new System.Drawing.Point(3, 789);
            this.lblstr10.Name = "lblstr10";
            this.lblstr10.Size = new System.Drawing.Size(125, 18);
            this.lblstr10.TabIndex = 80;
            this.lblstr10.Text = "轮询10数据";
            // 
            // str10
            // 
            this.str10.Location = new System.Drawing.Point(130, 786);
            this.str10.Name = "str10";
            this.str10.Size = new System.Drawing.Size(205, 21);
            this.str10.TabIndex = 81;
            // 
            // lblcrc10
            // 
            this.lblcrc10.Location = new System.Drawing.Point(3, 816);
            this.lblcrc10.Name = "lblcrc10";
            this.lblcrc10.Size = new System.Drawing.Size(125, 18);
            this.lblcrc10.TabIndex = 82;
            this.lblcrc10.Text = "轮询10加CRC";
            // 
            // crc10
            // 
            this.crc10.Location = new System.Drawing.Point(130, 813);
            this.crc10.Name = "crc10";
            this.crc10.Size = new System.Drawing.Size(205, 21);
            this.crc10.TabIndex = 83;
            // 
            // lblen11
            // 
            this.lblen11.Location = new System.Drawing.Point(3, 843);
            this.lblen11.Name = "lblen11";
            this.lblen11.Size = new System.Drawing.Size(125, 18);
            this.lblen11.TabIndex = 84;
            this.lblen11.Text = "轮询11使能";
            // 
            // en11
            // 
            this.en11.Location = new System.Drawing.Point(130, 840);
            this.en11.Name = "en11";
            this.en11.Size = new System.Drawing.Size(205, 21);
            this.en11.TabIndex = 85;
            // 
            // lblstr11
            // 
            this.lblstr11.Location = new System.Drawing.Point(3, 870);
            this.lblstr11.Name = "lblstr11";
            this.lblstr11.Size = new System.Drawing.Size(125, 18);
            this.lblstr11.TabIndex = 86;
            this.lblstr11.Text = "轮询11数据";
            // 
            // str11
            // 
            this.str11.Location = new System.Drawing.Point(130, 867);
            this.str11.Name = "str11";
            this.str11.Size = new System.Drawing.Size(205, 21);
            this.str11.TabIndex = 87;
            // 
            // lblcrc11
            // 
            this.lblcrc11.Location = new System.Drawing.Point(3, 897);
            this.lblcrc11.Name = "lblcrc11";
            this.lblcrc11.Size = new System.Drawing.Size(125, 18);
            this.lblcrc11.TabIndex = 88;
            this.lblcrc11.Text = "轮询11加CRC";
            // 
            // crc11
            // 
            this.crc11.Location = new System.Drawing.Point(130, 894);
            this.crc11.Name = "crc11";
            this.crc11.Size = new System.Drawing.Size(205, 21);
            this.crc11.TabIndex = 89;
            // 
            // lblen12
            // 
            this.lblen12.Location = new System.Drawing.Point(3, 924);
            this.lblen12.Name = "lblen12";
            this.lblen12.Size = new System.Drawing.Size(125, 18);
            this.lblen12.TabIndex = 90;
            this.lblen12.Text = "轮询12使能";
            // 
            // en12
            // 
            this.en12.Location = new System.Drawing.Point(130, 921);
            this.en12.Name = "en12";
            this.en12.Size = new System.Drawing.Size(205, 21);
            this.en12.TabIndex = 91;
            // 
            // lblstr12
            // 
            this.lblstr12.Location = new System.Drawing.Point(3, 951);
            this.lblstr12.Name = "lblstr12";
            this.lblstr12.Size = new System.Drawing.Size(125, 18);
            this.lblstr12.TabIndex = 92;
            this.lblstr12.Text = "轮询12数据";
            // 
            // str12
            // 
            this.str12.Location = new System.Drawing.Point(130, 948);
            this.str12.Name = "str12";
            this.str12.Size = new System.Drawing.Size(205, 21);
            this.str12.TabIndex = 93;
            // 
            // lblcrc12
            // 
            this.lblcrc12.Location = new System.Drawing.Point(3, 978);
            this.lblcrc12.Name = "lblcrc12";
            this.lblcrc12.Size = new System.Drawing.Size(125, 18);
            this.lblcrc12.TabIndex = 94;
            this.lblcrc12.Text = "轮询12加CRC";
            // 
            // crc12
            // 
            this.crc12.Location = new System.Drawing.Point(130, 975);
            this.crc12.Name = "crc12";
            this.crc12.Size = new System.Drawing.Size(205, 21);
            this.crc12.TabIndex = 95;
            // 
            // lblen13
            // 
            this.lblen13.Location = new System.Drawing.Point(3, 1005);
            this.lblen13.Name = "lblen13";
            this.lblen13.Size = new System.Drawing.Size(125, 18);
            this.lblen13.TabIndex = 96;
            this.lblen13.Text = "轮询13使能";
            // 
            // en13
            // 
            this.en13.Location = new System.Drawing.Point(130, 1002);
            this.en13.Name = "en13";
            this.en13.Size = new System.Drawing.Size(205, 21);
            this.en13.TabIndex = 97;
            // 
            // lblstr13
            // 
            this.lblstr13.Location = new System.Drawing.Point(3, 1032);
            this.lblstr13.Name = "lblstr13";
            this.lblstr13.Size = new System.Drawing.Size(125, 18);
            this.lblstr13.TabIndex = 98;
            this.lblstr13.Text = "轮询13数据";
            // 
            // str13
            // 
            this.str13.Location = new System.Drawing.Point(130, 1029);
            this.str13.Name = "str13";
            this.str13.Size = new System.Drawing.Size(205, 21);
            this.str13.TabIndex = 99;
            // 
            // lblcrc13
            // 
            this.lblcrc13.Location = new System.Drawing.Point(3, 1059);
            this.lblcrc13.Name = "lblcrc13";
            this.lblcrc13.Size = new System.Drawing.Size(125, 18);
            this.lblcrc13.TabIndex = 100;
            this.lblcrc13.Text = "轮询13加CRC";
            // 
            // crc13
            // 
            this.crc13.Location = new System.Drawing.Point(130, 1056);
            this.crc13.Name = "crc13";
            this.crc13.Size = new System.Drawing.Size(205, 21);
            this.crc13.TabIndex = 101;
            // 
            // lblen14
            // 
            this.lblen14.Location = new System.Drawing.Point(3, 1086);
            this.lblen14.Name = "lblen14";
            this.lblen14.Size = new System.Drawing.Size(125, 18);
            this.lblen14.TabIndex = 102;
            this.lblen14.Text = "轮询14使能";
            // 
            // en14
            // 
            this.en14.Location = new System.Drawing.Point(130, 1083);
            this.en14.Name = "en14";
            this.en14.Size = new System.Drawing.Size(205, 21);
            this.en14.TabIndex = 103;
            // 
            // lblstr14
            // 
            this.lblstr14.Location = new System.Drawing.Point(3, 1113);
            this.lblstr14.Name = "lblstr14";
            this.lblstr14.Size = new System.Drawing.Size(125, 18);
            this.lblstr14.TabIndex = 104;
            this.lblstr14.Text = "轮询14数据";
            // 
            // str14
            // 
            this.str14.Location = new System.Drawing.Point(130, 1110);
            this.str14.Name = "str14";
            this.str14.Size = new System.Drawing.Size(205, 21);
            this.str14.TabIndex = 105;
            // 
            // lblcrc14
            // 
            this.lblcrc14.Location = new System.Drawing.Point(3, 1140);
            this.lblcrc14.Name = "lblcrc14";
            this.lblcrc14.Size = new System.Drawing.Size(125, 18);
            this.lblcrc14.TabIndex = 106;
            this.lblcrc14.Text = "轮询14加CRC";
            // 
            // crc14
            // 
            this.crc14.Location = new System.Drawing.Point(130, 1137);
            this.crc14.Name = "crc14";
            this.crc14.Size = new System.Drawing.Size(205, 21);
            this.crc14.TabIndex = 107;
            // 
            // lblen15
            // 
            this.lblen15.Location = new System.Drawing.Point(3, 1167);
            this.lblen15.Name = "lblen15";
            this.lblen15.Size = new System.Drawing.Size(125, 18);
            this.lblen15.TabIndex = 108;
            this.lblen15.Text = "轮询15使能";
            // 
            // en15
            // 
            this.en15.Location = new System.Drawing.Point(130, 1164);
            this.en15.Name = "en15";
            this.en15.Size = new System.Drawing.Size(205, 21);
            this.en15.TabIndex = 109;
            // 
            // lblstr15
            // 
            this.lblstr15.Location = new System.Drawing.Point(3, 1194);
            this.lblstr15.Name = "lblstr15";
            this.lblstr15.Size = new System.Drawing.Size(125, 18);
            this.lblstr15.TabIndex = 110;
            this.lblstr15.Text = "轮询15数据";
            // 
            // str15
            // 
            this.str15.Location = new System.Drawing.Point(130, 1191);
            this.str15.Name = "str15";
            this.str15.Size = new System.Drawing.Size(205, 21);
            this.str15.TabIndex = 111;
            // 
            // lblcrc15
            // 
            this.lblcrc15.Location = new System.Drawing.Point(3, 1221);
            this.lblcrc15.Name = "lblcrc15";
            this.lblcrc15.Size = new System.Drawing.Size(125, 18);
            this.lblcrc15.TabIndex = 112;
            this.lblcrc15.Text = "轮询15加CRC";
            // 
            // crc15
            // 
            this.crc15.Location = new System.Drawing.Point(130, 1218);
            this.crc15.Name = "crc15";
            this.crc15.Size = new System.Drawing.Size(205, 21);
            this.crc15.TabIndex = 113;
            // 
            // lblen16
            // 
            this.lblen16.Location = new System.Drawing.Point(3, 1248);
            this.lblen16.Name = "lblen16";
            this.lblen16.Size = new System.Drawing.Size(125, 18);
            this.lblen16.TabIndex = 114;
            this.lblen16.Text = "轮询16使能";
            // 
            // en16
            // 
            this.en16.Location = new System.Drawing.Point(130, 1245);
            this.en16.Name = "en16";
            this.en16.Size = new System.Drawing.Size(205, 21);
            this.en16.TabIndex = 115;
            // 
            // lblstr16
            // 
            this.lblstr16.Location = new System.Drawing.Point(3, 1275);
            this.lblstr16.Name = "lblstr16";
            this.lblstr16.Size = new System.Drawing.Size(125, 18);
            this.lblstr16.TabIndex = 116;
            this.lblstr16.Text = "轮询16数据";
            // 
            // str16
            // 
            this.str16.Location = new System.Drawing.Point(130, 1272);
            this.str16.Name = "str16";
            this.str16.Size = new System.Drawing.Size(205, 21);
            this.str16.TabIndex = 117;
            // 
            // lblcrc16
            // 
            this.lblcrc16.Location = new System.Drawing.Point(3, 1302);
            this.lblcrc16.Name = "lblcrc16";
            this.lblcrc16.Size = new System.Drawing.Size(125, 18);
            this.lblcrc16.TabIndex = 118;
            this.lblcrc16.Text = "轮询16加CRC";
            // 
            // crc16
            // 
            this.crc16.Location = new System.Drawing.Point(130, 1299);
            this.crc16.Name = "crc16";
            this.crc16.Size = new System.Drawing.Size(205, 21);
            this.crc16.TabIndex = 119;
            // 
            // lblen17
            // 
            this.lblen17.Location = new System.Drawing.Point(3, 1329);
            this.lblen17.Name = "lblen17";
            this.lblen17.Size = new System.Drawing.Size(125, 18);
            this.lblen17.TabIndex = 120;
            this.lblen17.Text = "轮询17使能";
            // 
            // en17
            // 
            this.en17.Location = new System.Drawing.Point(130, 1326);
            this.en17.Name = "en17";
            this.en17.Size = new System.Drawing.Size(205, 21);
            this.en17.TabIndex = 121;
            // 
            // lblstr17
            // 
            this.lblstr17.Location = new System.Drawing.Point(3, 1356);
            this.lblstr17.Name = "lblstr17";
            this.lblstr17.Size = new System.Drawing.Size(125, 18);
            this.lblstr17.TabIndex = 122;
            this.lblstr17.Text = "轮询17数据";
            // 
            // str17
            // 
            this.str17.Location = new System.Drawing.Point(130, 1353);
            this.str17.Name = "str17";
            this.str17.Size = new System.Drawing.Size(205, 21);
            this.str17.TabIndex = 123;
            // 
            // lblcrc17
            // 
            this.lblcrc17.Location = new System.Drawing.Point(3, 1383);
            this.lblcrc17.Name = "lblcrc17";
            this.lblcrc17.Size = new System.Drawing.Size(125, 18);
            this.lblcrc17.TabIndex = 124;
            this.lblcrc17.Text = "轮询17加CRC";
            // 
            // crc17
            // 
            this.crc17.Location = new System.Drawing.Point(130, 1380);
            this.crc17.Name = "crc17";
            this.crc17.Size = new System.Drawing.Size(205, 21);
            this.crc17.TabIndex = 125;
            // 
            // lblen18
            // 
            this.lblen18.Location = new System.Drawing.Point(3, 1410);
            this.lblen18.Name = "lblen18";
            this.lblen18.Size = new System.Drawing.Size(125, 18);
            this.lblen18.TabIndex = 126;
            this.lblen18.Text = "轮询18使能";
            // 
            // en18
            // 
            this.en18.Location = new System.Drawing.Point(130, 1407);
            this.en18.Name = "en18";
            this.en18.Size = new System.Drawing.Size(205, 21);
            this.en18.TabIndex = 127;
            // 
            // lblstr18
            // 
            this.lblstr18.Location = new System.Drawing.Point(3, 1437);
            this.lblstr18.Name = "lblstr18";
            this.lblstr18.Size = new System.Drawing.Size(125, 18);
            this.lblstr18.TabIndex = 128;
            this.lblstr18.Text = "轮询18数据";
            // 
            // str18
            // 
            this.str18.Location = new System.Drawing.Point(130, 1434);
            this.str18.Name = "str18";
            this.str18.Size = new System.Drawing.Size(205, 21);
            this.str18.TabIndex = 129;
            // 
            // lblcrc18
            // 
            this.lblcrc18.Location = new System.Drawing.Point(3, 1464);
            this.lblcrc18.Name = "lblcrc18";
            this.lblcrc18.Size = new System.Drawing.Size(125, 18);
            this.lblcrc18.TabIndex = 130;
            this.lblcrc18.Text = "轮询18加CRC";
            // 
            // crc18
            // 
            this.crc18.Location = new System.Drawing.Point(130, 1461);
            this.crc18.Name = "crc18";
            this.crc18.Size = new System.Drawing.Size(205, 21);
            this.crc18.TabIndex = 131;
            // 
            // lblen19
            // 
            this.lblen19.Location = new System.Drawing.Point(3, 1491);
            this.lblen19.Name = "lblen19";
            this.lblen19.Size = new System.Drawing.Size(125, 18);
            this.lblen19.TabIndex = 132;
            this.lblen19.Text = "轮询19使能";
            // 
            // en19
            // 
            this.en19.Location = new System.Drawing.Point(130, 1488);
            this.en19.Name = "en19";
            this.en19.Size = new System.Drawing.Size(205, 21);
            this.en19.TabIndex = 133;
            // 
            // lblstr19
            // 
            this.lblstr19.Location = new System.Drawing.Point(3, 1518);
            this.lblstr19.Name = "lblstr19";
            this.lblstr19.Size = new System.Drawing.Size(125, 18);
            this.lblstr19.TabIndex = 134;
            this.lblstr19.Text = "轮询19数据";
            // 
            // str19
            // 
            this.str19.Location = new System.Drawing.Point(130, 1515);
            this.str19.Name = "str19";
            this.str19.Size = new System.Drawing.Size(205, 21);
            this.str19.TabIndex = 135;
            // 
            // lblcrc19
            // 
            this.lblcrc19.Location = new System.Drawing.Point(3, 1545);
            this.lblcrc19.Name = "lblcrc19";
            this.lblcrc19.Size = new System.Drawing.Size(125, 18);
            this.lblcrc19.TabIndex = 136;
            this.lblcrc19.Text = "轮询19加CRC";
            // 
            // crc19
            // 
            this.crc19.Location = new System.Drawing.Point(130, 1542);
            this.crc19.Name = "crc19";
            this.crc19.Size = new System.Drawing.Size(205, 21);
            this.crc19.TabIndex = 137;
            // 
            // lblen20
            // 
            this.lblen20.Location = new System.Drawing.Point(3, 1572);
            this.lblen20.Name = "lblen20";
            this.lblen20.Size = new System.Drawing.Size(125, 18);
            this.lblen20.TabIndex = 138;
            this.lblen20.Text = "轮询20使能";
            // 
            // en20
            // 
            this.en20.Location = new System.Drawing.Point(130, 1569);
            this.en20.Name = "en20";
            this.en20.Size = new System.Drawing.Size(205, 21);
            this.en20.TabIndex = 139;
            // 
            // lblstr20
            // 
            this.lblstr20.Location = new System.Drawing.Point(3, 1599);
            this.lblstr20.Name = "lblstr20";
            this.lblstr20.Size = new System.Drawing.Size(125, 18);
            this.lblstr20.TabIndex = 140;
            this.lblstr20.Text = "轮询20数据";
            // 
            // str20
            // 
            this.str20.Location = new System.Drawing.Point(130, 1596);
            this.str20.Name = "str20";
            this.str20.Size = new System.Drawing.Size(205, 21);
            this.str20.TabIndex = 141;
            // 
            // lblcrc20
            // 
            this.lblcrc20.Location = new System.Drawing.Point(3, 1626);
            this.lblcrc20.Name = "lblcrc20";
            this.lblcrc20.Size = new System.Drawing.Size(125, 18);
            this.lblcrc20.TabIndex = 142;
            this.lblcrc20.Text = "轮询20加CRC";
            // 
            // crc20
            // 
            this.crc20.Location = new System.Drawing.Point(130, 1623);
            this.crc20.Name = "crc20";
            this.crc20.Size = new System.Drawing.Size(205, 21);
            this.crc20.TabIndex = 143;
            // 
            // PnlPoll
            // 
            this.PnlPoll.Controls.Add(this.lblTxtPollTime);
            this.PnlPoll.Controls.Add(this.TxtPollTime);
            this.PnlPoll.Controls.Add(this.lblen1);
            this.PnlPoll.Controls.Add(this.en1);
            this.PnlPoll.Controls.Add(this.lblstr1);
            this.PnlPoll.Controls.Add(this.str1);
            this.PnlPoll.Controls.Add(this.lblcrc1);
            this.PnlPoll.Controls.Add(this.crc1);
            this.PnlPoll.Controls.Add(this.lblen2);
            this.PnlPoll.Controls.Add(this.en2);
            this.PnlPoll.Controls.Add(this.lblstr2);
            this.PnlPoll.Controls.Add(this.str2);
            this.PnlPoll.Controls.Add(this.lblcrc2);
            this.PnlPoll.Controls.Add(this.crc2);
            this.PnlPoll.Controls.Add(this.lblen3);
            this.PnlPoll.Controls.Add(this.en3);
            this.PnlPoll.Controls.Add(this.lblstr3);
            this.PnlPoll.Controls.Add(this.str3);
            this.PnlPoll.Controls.Add(this.lblcrc3);
            this.PnlPoll.Controls.Add(this.crc3);
            this.PnlPoll.Controls.Add(this.lblen4);
            this.PnlPoll.Controls.Add(this.en4);
            this.PnlPoll.Controls.Add(this.lblstr4);
            this.PnlPoll.Controls.Add(this.str4);
            this.PnlPoll.Controls.Add(this.lblcrc4);
            this.PnlPoll.Controls.Add(this.crc4);
            this.PnlPoll.Controls.Add(this.lblen5);
            this.PnlPoll.Controls.Add(this.en5);
            this.PnlPoll.Controls.Add(this.lblstr5);
            this.PnlPoll.Controls.Add(this.str5);
            this.PnlPoll.Controls.Add(this.lblcrc5);
            this.PnlPoll.Controls.Add(this.crc5);
            this.PnlPoll.Controls.Add(this.lblen6);
            this.PnlPoll.Controls.Add(this.en6);
            this.PnlPoll.Controls.Add(this.lblstr6);
            this.PnlPoll.Controls.Add(this.str6);
            this.PnlPoll.Controls.Add(this.lblcrc6);
            this.PnlPoll.Controls.Add(this.crc6);
            this.PnlPoll.Controls.Add(this.lblen7);
            this.PnlPoll.Controls.Add(this.en7);
            this.PnlPoll.Controls.Add(this.lblstr7);
            this.PnlPoll.Controls.Add(this.str7);
            this.PnlPoll.Controls.Add(this.lblcrc7);
            this.PnlPoll.Controls.Add(this.crc7);
            this.PnlPoll.Controls.Add(this.lblen8);
            this.PnlPoll.Controls.Add(this.en8);
            this.PnlPoll.Controls.Add(this.lblstr8);
            this.PnlPoll.Controls.Add(this.str8);
            this.PnlPoll.Controls.Add(this.lblcrc8);
            this.PnlPoll.Controls.Add(this.crc8);
            this.PnlPoll.Controls.Add(this.lblen9);
            this.PnlPoll.Controls.Add(this.en9);
            this.PnlPoll.Controls.Add(this.lblstr9);
            this.PnlPoll.Controls.Add(this.str9);
            this.PnlPoll.Controls.Add(this.lblcrc9);
            this.PnlPoll.Controls.Add(this.crc9);
            this.PnlPoll.Controls.Add(this.lblen10);
            this.PnlPoll.Controls.Add(this.en10);
            this.PnlPoll.Controls.Add(this.lblstr10);
            this.PnlPoll.Controls.Add(this.str10);
            this.PnlPoll.Controls.Add(this.lblcrc10);
            this.PnlPoll.Controls.Add(this.crc10);
            this.PnlPoll.Controls.Add(this.lblen11);
            this.PnlPoll.Controls.Add(this.en11);
            this.PnlPoll.Controls.Add(this.lblstr11);
            this.PnlPoll.Controls.Add(this.str11);
            this.PnlPoll.Controls.Add(this.lblcrc11);
            this.PnlPoll.Controls.Add(this.crc11);
            this.PnlPoll.Controls.Add(this.lblen12);
            this.PnlPoll.Controls.Add(this.en12);
            this.PnlPoll.Controls.Add(this.lblstr12);
            this.PnlPoll.Controls.Add(this.str12);
            this.PnlPoll.Controls.Add(this.lblcrc12);
            this.PnlPoll.Controls.Add(this.crc12);
            this.PnlPoll.Controls.Add(this.lblen13);
            this.PnlPoll.Controls.Add(this.en13);
            this.PnlPoll.Controls.Add(this.lblstr13);
            this.PnlPoll.Controls.Add(this.str13);
            this.PnlPoll.Controls.Add(this.lblcrc13);
            this.PnlPoll.Controls.Add(this.crc13);
            this.PnlPoll.Controls.Add(this.lblen14);
            this.PnlPoll.Controls.Add(this.en14);
            this.PnlPoll.Controls.Add(this.lblstr14);
            this.PnlPoll.Controls.Add(this.str14);
            this.PnlPoll.Controls.Add(this.lblcrc14);
            this.PnlPoll.Controls.Add(this.crc14);
            this.PnlPoll.Controls.Add(this.lblen15);
            this.PnlPoll.Controls.Add(this.en15);
            this.PnlPoll.Controls.Add(this.lblstr15);
            this.PnlPoll.Controls.Add(this.str15);
            this.PnlPoll.Controls.Add(this.lblcrc15);
            this.PnlPoll.Controls.Add(this.crc15);
            this.PnlPoll.Controls.Add(this.lblen16);
            this.PnlPoll.Controls.Add(this.en16);
            this.PnlPoll.Controls.Add(this.lblstr16);
            this.PnlPoll.Controls.Add(this.str16);
            this.PnlPoll.Controls.Add(this.lblcrc16);
            this.PnlPoll.Controls.Add(this.crc16);
            this.PnlPoll.Controls.Add(this.lblen17);
            this.PnlPoll.Controls.Add(this.en17);
            this.PnlPoll.Controls.Add(this.lblstr17);
            this.PnlPoll.Controls.Add(this.str17);
            this.PnlPoll.Controls.Add(this.lblcrc17);
            this.PnlPoll.Controls.Add(this.crc17);
            this.PnlPoll.Controls.Add(this.lblen18);
            this.PnlPoll.Controls.Add(this.en18);
            this.PnlPoll.Controls.Add(this.lblstr18);
            this.PnlPoll.Controls.Add(this.str18);
            this.PnlPoll.Controls.Add(this.lblcrc18);
            this.PnlPoll.Controls.Add(this.crc18);
            this.PnlPoll.Controls.Add(this.lblen19);
            this.PnlPoll.Controls.Add(this.en19);
            this.PnlPoll.Controls.Add(this.lblstr19);
            this.PnlPoll.Controls.Add(this.str19);
            this.PnlPoll.Controls.Add(this.lblcrc19);
            this.PnlPoll.Controls.Add(this.crc19);
            this.PnlPoll.Controls.Add(this.lblen20);
            this.PnlPoll.Controls.Add(this.en20);
            this.PnlPoll.Controls.Add(this.lblstr20);
            this.PnlPoll.Controls.Add(this.str20);
            this.PnlPoll.Controls.Add(this.lblcrc20);
            this.PnlPoll.Controls.Add(this.crc20);
            this.PnlPoll.Name = "PnlPoll";
            this.PnlPoll.Size = new System.Drawing.Size(345, 1653);
            this.PnlPoll.TabIndex = 144;
            // 
            // LblCollectPoint
            // 
            this.LblCollectPoint.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblCollectPoint.Name = "LblCollectPoint";
            this.LblCollectPoint.Size = new System.Drawing.Size(345, 20);
            this.LblCollectPoint.TabIndex = 145;
            this.LblCollectPoint.Text = "数据点采集JSON上报";
            this.LblCollectPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCboJsonPacketMode
            // 
            this.lblCboJsonPacketMode.Location = new System.Drawing.Point(3, 6);
            this.lblCboJsonPacketMode.Name = "lblCboJsonPacketMode";
            this.lblCboJsonPacketMode.Size = new System.Drawing.Size(125, 18);
            this.lblCboJsonPacketMode.TabIndex = 146;
            this.lblCboJsonPacketMode.Text = "JSON格式";
            // 
            // CboJsonPacketMode
            // 
            this.CboJsonPacketMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboJsonPacketMode.FormattingEnabled = true;
            this.CboJsonPacketMode.Items.AddRange(new object[] {
            "格式0",
            "格式1",
            "格式2"});
            this.CboJsonPacketMode.Location = new System.Drawing.Point(130, 3);
            this.CboJsonPacketMode.Name = "CboJsonPacketMode";
            this.CboJsonPacketMode.Size = new System.Drawing.Size(205, 21);
            this.CboJsonPacketMode.TabIndex = 147;
            // 
            // lblTxtPubTime
            // 
            this.lblTxtPubTime.Location = new System.Drawing.Point(3, 33);
            this.lblTxtPubTime.Name = "lblTxtPubTime";
            this.lblTxtPubTime.Size = new System.Drawing.Size(125, 18);
            this.lblTxtPubTime.TabIndex = 148;
            this.lblTxtPubTime.Text = "组包总时间(s)";
            // 
            // TxtPubTime
            // 
            this.TxtPubTime.Location = new System.Drawing.Point(130, 30);
            this.TxtPubTime.Name = "TxtPubTime";
            this.TxtPubTime.Size = new System.Drawing.Size(205, 21);
            this.TxtPubTime.TabIndex = 149;
            // 
            // lblTxtAskInterval
            // 
            this.lblTxtAskInterval.Location = new System.Drawing.Point(3, 60);
            this.lblTxtAskInterval.Name = "lblTxtAskInterval";
            this.lblTxtAskInterval.Size = new System.Drawing.Size(125, 18);
            this.lblTxtAskInterval.TabIndex = 150;
            this.lblTxtAskInterval.Text = "报文间隔(ms)";
            // 
            // TxtAskInterval
            // 
            this.TxtAskInterval.Location = new System.Drawing.Point(130, 57);
            this.TxtAskInterval.Name = "TxtAskInterval";
            this.TxtAskInterval.Size = new System.Drawing.Size(205, 21);
            this.TxtAskInterval.TabIndex = 151;
            // 
            // lbldatapointNum
            // 
            this.lbldatapointNum.Location = new System.Drawing.Point(3, 87);
            this.lbldatapointNum.Name = "lbldatapointNum";
            this.lbldatapointNum.Size = new System.Drawing.Size(125, 18);
            this.lbldatapointNum.TabIndex = 152;
            this.lbldatapointNum.Text = "使能数据点数量";
            // 
            // datapointNum
            // 
            this.datapointNum.ReadOnly = true;
            this.datapointNum.Location = new System.Drawing.Point(130, 84);
            this.datapointNum.Name = "datapointNum";
            this.datapointNum.Size = new System.Drawing.Size(205, 21);
            this.datapointNum.TabIndex = 153;
            // 
            // PnlCollectPoint
            // 
            this.PnlCollectPoint.Controls.Add(this.lblCboJsonPacketMode);
            this.PnlCollectPoint.Controls.Add(this.CboJsonPacketMode);
            this.PnlCollectPoint.Controls.Add(this.lblTxtPubTime);
            this.PnlCollectPoint.Controls.Add(this.TxtPubTime);
            this.PnlCollectPoint.Controls.Add(this.lblTxtAskInterval);
            this.PnlCollectPoint.Controls.Add(this.TxtAskInterval);
            this.PnlCollectPoint.Controls.Add(this.lbldatapointNum);
            this.PnlCollectPoint.Controls.Add(this.datapointNum);
            this.PnlCollectPoint.Name = "PnlCollectPoint";
            this.PnlCollectPoint.Size = new System.Drawing.Size(345, 114);
            this.PnlCollectPoint.TabIndex = 154;
            // 
            // LblDataPoint
            // 
            this.LblDataPoint.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblDataPoint.Name = "LblDataPoint";
            this.LblDataPoint.Size = new System.Drawing.Size(345, 20);
            this.LblDataPoint.TabIndex = 155;
            this.LblDataPoint.Text = "数据点";
            this.LblDataPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTxtDPIndex
            // 
            this.lblTxtDPIndex.Location = new System.Drawing.Point(3, 6);
            this.lblTxtDPIndex.Name = "lblTxtDPIndex";
            this.lblTxtDPIndex.Size = new System.Drawing.Size(125, 18);
            this.lblTxtDPIndex.TabIndex = 156;
            this.lblTxtDPIndex.Text = "数据点序号";
            // 
            // TxtDPIndex
            // 
            this.TxtDPIndex.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.TxtDPIndex.Maximum = new decimal(new int[] { 128, 0, 0, 0 });
            this.TxtDPIndex.Location = new System.Drawing.Point(130, 3);
            this.TxtDPIndex.Name = "TxtDPIndex";
            this.TxtDPIndex.Size = new System.Drawing.Size(205, 21);
            this.TxtDPIndex.TabIndex = 157;
            this.TxtDPIndex.ValueChanged += new System.EventHandler(this.TxtDPIndex_ValueChanged);
            // 
            // lblCboEn
            // 
            this.lblCboEn.Location = new System.Drawing.Point(3, 33);
            this.lblCboEn.Name = "lblCboEn";
            this.lblCboEn.Size = new System.Drawing.Size(125, 18);
            this.lblCboEn.TabIndex = 158;
            this.lblCboEn.Text = "使能数据点";
            // 
            // CboEn
            // 
            this.CboEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEn.FormattingEnabled = true;
            this.CboEn.Items.AddRange(new object[] {
            "禁用",
            "使能"});
            this.CboEn.Location = new System.Drawing.Point(130, 30);
            this.CboEn.Name = "CboEn";
            this.CboEn.Size = new System.Drawing.Size(205, 21);
            this.CboEn.TabIndex = 159;
            // 
            // lblTxtKeyStr
            // 
            this.lblTxtKeyStr.Location = new System.Drawing.Point(3, 60);
            this.lblTxtKeyStr.Name = "lblTxtKeyStr";
            this.lblTxtKeyStr.Size = new System.Drawing.Size(125, 18);
            this.lblTxtKeyStr.TabIndex = 160;
            this.lblTxtKeyStr.Text = "关键字";
            // 
            // TxtKeyStr
            // 
            this.TxtKeyStr.Location = new System.Drawing.Point(130, 57);
            this.TxtKeyStr.Name = "TxtKeyStr";
            this.TxtKeyStr.Size = new System.Drawing.Size(205, 21);
            this.TxtKeyStr.TabIndex = 161;
            // 
            // lblCboDFrom
            // 
            this.lblCboDFrom.Location = new System.Drawing.Point(3, 87);
            this.lblCboDFrom.Name = "lblCboDFrom";
            this.lblCboDFrom.Size = new System.Drawing.Size(125, 18);
            this.lblCboDFrom.TabIndex = 162;
            this.lblCboDFrom.Text = "数据来源";
            // 
            // CboDFrom
            // 
            this.CboDFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDFrom.FormattingEnabled = true;
            this.CboDFrom.Items.AddRange(new object[] {
            "MB RTU",
            "手动输入键值组"});
            this.CboDFrom.Location = new System.Drawing.Point(130, 84);
            this.CboDFrom.Name = "CboDFrom";
            this.CboDFrom.Size = new System.Drawing.Size(205, 21);
            this.CboDFrom.TabIndex = 163;
            // 
            // lbluIputStr
            // 
            this.lbluIputStr.Location = new System.Drawing.Point(3, 114);
            this.lbluIputStr.Name = "lbluIputStr";
            this.lbluIputStr.Size = new System.Drawing.Size(125, 18);
            this.lbluIputStr.TabIndex = 164;
            this.lbluIputStr.Text = "手动输入";
            // 
            // uIputStr
            // 
            this.uIputStr.Location = new System.Drawing.Point(130, 111);
            this.uIputStr.Name = "uIputStr";
            this.uIputStr.Size = new System.Drawing.Size(205, 21);
            this.uIputStr.TabIndex = 165;
            // 
            // lblTxtSAddr
            // 
            this.lblTxtSAddr.Location = new System.Drawing.Point(3, 141);
            this.lblTxtSAddr.Name = "lblTxtSAddr";
            this.lblTxtSAddr.Size = new System.Drawing.Size(125, 18);
            this.lblTxtSAddr.TabIndex = 166;
            this.lblTxtSAddr.Text = "从站地址";
            // 
            // TxtSAddr
            // 
            this.TxtSAddr.Location = new System.Drawing.Point(130, 138);
            this.TxtSAddr.Name = "TxtSAddr";
            this.TxtSAddr.Size = new System.Drawing.Size(205, 21);
            this.TxtSAddr.TabIndex = 167;
            // 
            // lblCboFNum
            // 
            this.lblCboFNum.Location = new System.Drawing.Point(3, 168);
            this.lblCboFNum.Name = "lblCboFNum";
            this.lblCboFNum.Size = new System.Drawing.Size(125, 18);
            this.lblCboFNum.TabIndex = 168;
            this.lblCboFNum.Text = "功能码";
            // 
            // CboFNum
            // 
            this.CboFNum.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboFNum.FormattingEnabled = true;
            this.CboFNum.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04"});
            this.CboFNum.Location = new System.Drawing.Point(130, 165);
            this.CboFNum.Name = "CboFNum";
            this.CboFNum.Size = new System.Drawing.Size(205, 21);
            this.CboFNum.TabIndex = 169;
            // 
            // lblTxtRAddr
            // 
            this.lblTxtRAddr.Location = new System.Drawing.Point(3, 195);
            this.lblTxtRAddr.Name = "lblTxtRAddr";
            this.lblTxtRAddr.Size = new System.Drawing.Size(125, 18);
            this.lblTxtRAddr.TabIndex = 170;
            this.lblTxtRAddr.Text = "寄存器地址";
            // 
            // TxtRAddr
            // 
            this.TxtRAddr.Location = new System.Drawing.Point(130, 192);
            this.TxtRAddr.Name = "TxtRAddr";
            this.TxtRAddr.Size = new System.Drawing.Size(205, 21);
            this.TxtRAddr.TabIndex = 171;
            // 
            // lblCboDFormat
            // 
            this.lblCboDFormat.Location = new System.Drawing.Point(3, 222);
            this.lblCboDFormat.Name = "lblCboDFormat";
            this.lblCboDFormat.Size = new System.Drawing.Size(125, 18);
            this.lblCboDFormat.TabIndex = 172;
            this.lblCboDFormat.Text = "数据类型";
            // 
            // CboDFormat
            // 
            this.CboDFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDFormat.FormattingEnabled = true;
            this.CboDFormat.Items.AddRange(new object[] {
            "16位无符号",
            "16位有符号",
            "16位十六进制",
            "32位无符号",
            "32位有符号",
            "32位浮点"});
            this.CboDFormat.Location = new System.Drawing.Point(130, 219);
            this.CboDFormat.Name = "CboDFormat";
            this.CboDFormat.Size = new System.Drawing.Size(205, 21);
            this.CboDFormat.TabIndex = 173;
            // 
            // lblCboDOrder
            // 
            this.lblCboDOrder.Location = new System.Drawing.Point(3, 249);
            this.lblCboDOrder.Name = "lblCboDOrder";
            this.lblCboDOrder.Size = new System.Drawing.Size(125, 18);
            this.lblCboDOrder.TabIndex = 174;
            this.lblCboDOrder.Text = "字节顺序";
            // 
            // CboDOrder
            // 
            this.CboDOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDOrder.FormattingEnabled = true;
            this.CboDOrder.Items.AddRange(new object[] {
            "ABCD",
            "CDAB",
            "BADC",
            "DCBA"});
            this.CboDOrder.Location = new System.Drawing.Point(130, 246);
            this.CboDOrder.Name = "CboDOrder";
            this.CboDOrder.Size = new System.Drawing.Size(205, 21);
            this.CboDOrder.TabIndex = 175;
            // 
            // lblCboMult
            // 
            this.lblCboMult.Location = new System.Drawing.Point(3, 276);
            this.lblCboMult.Name = "lblCboMult";
            this.lblCboMult.Size = new System.Drawing.Size(125, 18);
            this.lblCboMult.TabIndex = 176;
            this.lblCboMult.Text = "数据倍率";
            // 
            // CboMult
            // 
            this.CboMult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMult.FormattingEnabled = true;
            this.CboMult.Items.AddRange(new object[] {
            "10^-9",
            "10^-8",
            "10^-7",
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
            "10^6",
            "10^7",
            "10^8",
            "10^9"});
            this.CboMult.Location = new System.Drawing.Point(130, 273);
            this.CboMult.Name = "CboMult";
            this.CboMult.Size = new System.Drawing.Size(205, 21);
            this.CboMult.TabIndex = 177;
            // 
            // lblCboIsQuoto
            // 
            this.lblCboIsQuoto.Location = new System.Drawing.Point(3, 303);
            this.lblCboIsQuoto.Name = "lblCboIsQuoto";
            this.lblCboIsQuoto.Size = new System.Drawing.Size(125, 18);
            this.lblCboIsQuoto.TabIndex = 178;
            this.lblCboIsQuoto.Text = "加引号";
            // 
            // CboIsQuoto
            // 
            this.CboIsQuoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsQuoto.FormattingEnabled = true;
            this.CboIsQuoto.Items.AddRange(new object[] {
            "否",
            "是"});
            this.CboIsQuoto.Location = new System.Drawing.Point(130, 300);
            this.CboIsQuoto.Name = "CboIsQuoto";
            this.CboIsQuoto.Size = new System.Drawing.Size(205, 21);
            this.CboIsQuoto.TabIndex = 179;
            // 
            // lblTxtUinit
            // 
            this.lblTxtUinit.Location = new System.Drawing.Point(3, 330);
            this.lblTxtUinit.Name = "lblTxtUinit";
            this.lblTxtUinit.Size = new System.Drawing.Size(125, 18);
            this.lblTxtUinit.TabIndex = 180;
            this.lblTxtUinit.Text = "数据单位";
            // 
            // TxtUinit
            // 
            this.TxtUinit.Location = new System.Drawing.Point(130, 327);
            this.TxtUinit.Name = "TxtUinit";
            this.TxtUinit.Size = new System.Drawing.Size(205, 21);
            this.TxtUinit.TabIndex = 181;
            // 
            // lblTxtNextDelay
            // 
            this.lblTxtNextDelay.Location = new System.Drawing.Point(3, 357);
            this.lblTxtNextDelay.Name = "lblTxtNextDelay";
            this.lblTxtNextDelay.Size = new System.Drawing.Size(125, 18);
            this.lblTxtNextDelay.TabIndex = 182;
            this.lblTxtNextDelay.Text = "查询超时(ms)";
            // 
            // TxtNextDelay
            // 
            this.TxtNextDelay.Location = new System.Drawing.Point(130, 354);
            this.TxtNextDelay.Name = "TxtNextDelay";
            this.TxtNextDelay.Size = new System.Drawing.Size(205, 21);
            this.TxtNextDelay.TabIndex = 183;
            // 
            // FLPDataPoint
            // 
            this.FLPDataPoint.Controls.Add(this.lblTxtDPIndex);
            this.FLPDataPoint.Controls.Add(this.TxtDPIndex);
            this.FLPDataPoint.Controls.Add(this.lblCboEn);
            this.FLPDataPoint.Controls.Add(this.CboEn);
            this.FLPDataPoint.Controls.Add(this.lblTxtKeyStr);
            this.FLPDataPoint.Controls.Add(this.TxtKeyStr);
            this.FLPDataPoint.Controls.Add(this.lblCboDFrom);
            this.FLPDataPoint.Controls.Add(this.CboDFrom);
            this.FLPDataPoint.Controls.Add(this.lbluIputStr);
            this.FLPDataPoint.Controls.Add(this.uIputStr);
            this.FLPDataPoint.Controls.Add(this.lblTxtSAddr);
            this.FLPDataPoint.Controls.Add(this.TxtSAddr);
            this.FLPDataPoint.Controls.Add(this.lblCboFNum);
            this.FLPDataPoint.Controls.Add(this.CboFNum);
            this.FLPDataPoint.Controls.Add(this.lblTxtRAddr);
            this.FLPDataPoint.Controls.Add(this.TxtRAddr);
            this.FLPDataPoint.Controls.Add(this.lblCboDFormat);
            this.FLPDataPoint.Controls.Add(this.CboDFormat);
            this.FLPDataPoint.Controls.Add(this.lblCboDOrder);
            this.FLPDataPoint.Controls.Add(this.CboDOrder);
            this.FLPDataPoint.Controls.Add(this.lblCboMult);
            this.FLPDataPoint.Controls.Add(this.CboMult);
            this.FLPDataPoint.Controls.Add(this.lblCboIsQuoto);
            this.FLPDataPoint.Controls.Add(this.CboIsQuoto);
            this.FLPDataPoint.Controls.Add(this.lblTxtUinit);
            this.FLPDataPoint.Controls.Add(this.TxtUinit);
            this.FLPDataPoint.Controls.Add(this.lblTxtNextDelay);
            this.FLPDataPoint.Controls.Add(this.TxtNextDelay);
            this.FLPDataPoint.Name = "FLPDataPoint";
            this.FLPDataPoint.Size = new System.Drawing.Size(345, 384);
            this.FLPDataPoint.TabIndex = 184;
            // 
            // flpMain
            // 
            this.flpMain.AutoSize = true;
            this.flpMain.Controls.Add(this.LblUart);
            this.flpMain.Controls.Add(this.PnlUart);
            this.flpMain.Controls.Add(this.LblCollectMode);
            this.flpMain.Controls.Add(this.PnlCollect);
            this.flpMain.Controls.Add(this.LblPoll);
            this.flpMain.Controls.Add(this.PnlPoll);
            this.flpMain.Controls.Add(this.LblCollectPoint);
            this.flpMain.Controls.Add(this.PnlCollectPoint);
            this.flpMain.Controls.Add(this.LblDataPoint);
            this.flpMain.Controls.Add(this.FLPDataPoint);
            this.flpMain.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flpMain.Location = new System.Drawing.Point(0, 0);
            this.flpMain.Name = "flpMain";
            this.flpMain.Size = new System.Drawing.Size(351, 400);
            this.flpMain.TabIndex = 0;
            this.flpMain.WrapContents = false;
            // 
            // uc894C_S4Collect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.flpMain);
            this.Name = "uc894C_S4Collect";
            this.Size = new System.Drawing.Size(390, 487);
            this.PnlUart.ResumeLayout(false);
            this.PnlCollect.ResumeLayout(false);
            this.PnlPoll.ResumeLayout(false);
            this.PnlCollectPoint.ResumeLayout(false);
            this.FLPDataPoint.ResumeLayout(false);
            this.flpMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flpMain;
        private System.Windows.Forms.Label LblUart;
        private System.Windows.Forms.Panel PnlUart;
        private System.Windows.Forms.Label lblCboBaudrate;
        private System.Windows.Forms.ComboBox CboBaudrate;
        private System.Windows.Forms.Label lblCboDataLen;
        private System.Windows.Forms.ComboBox CboDataLen;
        private System.Windows.Forms.Label lblCboParity;
        private System.Windows.Forms.ComboBox CboParity;
        private System.Windows.Forms.Label lblCboStopBit;
        private System.Windows.Forms.ComboBox CboStopBit;
        private System.Windows.Forms.Label lblTxtPacketTime;
        private System.Windows.Forms.TextBox TxtPacketTime;
        private System.Windows.Forms.Label lblTxtPacketLen;
        private System.Windows.Forms.TextBox TxtPacketLen;
        public System.Windows.Forms.Label LblCollectMode;
        public System.Windows.Forms.Panel PnlCollect;
        private System.Windows.Forms.Label lblCboCollectMode;
        private System.Windows.Forms.ComboBox CboCollectMode;
        private System.Windows.Forms.Label lblcheckBox1;
        private System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.Label LblPoll;
        public System.Windows.Forms.Panel PnlPoll;
        private System.Windows.Forms.Label lblTxtPollTime;
        private System.Windows.Forms.TextBox TxtPollTime;
        private System.Windows.Forms.Label lblen1;
        private System.Windows.Forms.CheckBox en1;
        private System.Windows.Forms.Label lblstr1;
        private System.Windows.Forms.TextBox str1;
        private System.Windows.Forms.Label lblcrc1;
        private System.Windows.Forms.CheckBox crc1;
        private System.Windows.Forms.Label lblen2;
        private System.Windows.Forms.CheckBox en2;
        private System.Windows.Forms.Label lblstr2;
        private System.Windows.Forms.TextBox str2;
        private System.Windows.Forms.Label lblcrc2;
        private System.Windows.Forms.CheckBox crc2;
        private System.Windows.Forms.Label lblen3;
        private System.Windows.Forms.CheckBox en3;
        private System.Windows.Forms.Label lblstr3;
        private System.Windows.Forms.TextBox str3;
        private System.Windows.Forms.Label lblcrc3;
        private System.Windows.Forms.CheckBox crc3;
        private System.Windows.Forms.Label lblen4;
        private System.Windows.Forms.CheckBox en4;
        private System.Windows.Forms.Label lblstr4;
        private System.Windows.Forms.TextBox str4;
        private System.Windows.Forms.Label lblcrc4;
        private System.Windows.Forms.CheckBox crc4;
        private System.Windows.Forms.Label lblen5;
        private System.Windows.Forms.CheckBox en5;
        private System.Windows.Forms.Label lblstr5;
        private System.Windows.Forms.TextBox str5;
        private System.Windows.Forms.Label lblcrc5;
        private System.Windows.Forms.CheckBox crc5;
        private System.Windows.Forms.Label lblen6;
        private System.Windows.Forms.CheckBox en6;
        private System.Windows.Forms.Label lblstr6;
        private System.Windows.Forms.TextBox str6;
        private System.Windows.Forms.Label lblcrc6;
        private System.Windows.Forms.CheckBox crc6;
        private System.Windows.Forms.Label lblen7;
        private System.Windows.Forms.CheckBox en7;
        private System.Windows.Forms.Label lblstr7;
        private System.Windows.Forms.TextBox str7;
        private System.Windows.Forms.Label lblcrc7;
        private System.Windows.Forms.CheckBox crc7;
        private System.Windows.Forms.Label lblen8;
        private System.Windows.Forms.CheckBox en8;
        private System.Windows.Forms.Label lblstr8;
        private System.Windows.Forms.TextBox str8;
        private System.Windows.Forms.Label lblcrc8;
        private System.Windows.Forms.CheckBox crc8;
        private System.Windows.Forms.Label lblen9;
        private System.Windows.Forms.CheckBox en9;
        private System.Windows.Forms.Label lblstr9;
        private System.Windows.Forms.TextBox str9;
        private System.Windows.Forms.Label lblcrc9;
        private System.Windows.Forms.CheckBox crc9;
        private System.Windows.Forms.Label lblen10;
        private System.Windows.Forms.CheckBox en10;
        private System.Windows.Forms.Label lblstr10;
        private System.Windows.Forms.TextBox str10;
        private System.Windows.Forms.Label lblcrc10;
        private System.Windows.Forms.CheckBox crc10;
        private System.Windows.Forms.Label lblen11;
        private System.Windows.Forms.CheckBox en11;
        private System.Windows.Forms.Label lblstr11;
        private System.Windows.Forms.TextBox str11;
        private System.Windows.Forms.Label lblcrc11;
        private System.Windows.Forms.CheckBox crc11;
        private System.Windows.Forms.Label lblen12;
        private System.Windows.Forms.CheckBox en12;
        private System.Windows.Forms.Label lblstr12;
        private System.Windows.Forms.TextBox str12;
        private System.Windows.Forms.Label lblcrc12;
        private System.Windows.Forms.CheckBox crc12;
        private System.Windows.Forms.Label lblen13;
        private System.Windows.Forms.CheckBox en13;
        private System.Windows.Forms.Label lblstr13;
        private System.Windows.Forms.TextBox str13;
        private System.Windows.Forms.Label lblcrc13;
        private System.Windows.Forms.CheckBox crc13;
        private System.Windows.Forms.Label lblen14;
        private System.Windows.Forms.CheckBox en14;
        private System.Windows.Forms.Label lblstr14;
        private System.Windows.Forms.TextBox str14;
        private System.Windows.Forms.Label lblcrc14;
        private System.Windows.Forms.CheckBox crc14;
        private System.Windows.Forms.Label lblen15;
        private System.Windows.Forms.CheckBox en15;
        private System.Windows.Forms.Label lblstr15;
        private System.Windows.Forms.TextBox str15;
        private System.Windows.Forms.Label lblcrc15;
        private System.Windows.Forms.CheckBox crc15;
        private System.Windows.Forms.Label lblen16;
        private System.Windows.Forms.CheckBox en16;
        private System.Windows.Forms.Label lblstr16;
        private System.Windows.Forms.TextBox str16;
        private System.Windows.Forms.Label lblcrc16;
        private System.Windows.Forms.CheckBox crc16;
        private System.Windows.Forms.Label lblen17;
        private System.Windows.Forms.CheckBox en17;
        private System.Windows.Forms.Label lblstr17;
        private System.Windows.Forms.TextBox str17;
        private System.Windows.Forms.Label lblcrc17;
        private System.Windows.Forms.CheckBox crc17;
        private System.Windows.Forms.Label lblen18;
        private System.Windows.Forms.CheckBox en18;
        private System.Windows.Forms.Label lblstr18;
        private System.Windows.Forms.TextBox str18;
        private System.Windows.Forms.Label lblcrc18;
        private System.Windows.Forms.CheckBox crc18;
        private System.Windows.Forms.Label lblen19;
        private System.Windows.Forms.CheckBox en19;
        private System.Windows.Forms.Label lblstr19;
        private System.Windows.Forms.TextBox str19;
        private System.Windows.Forms.Label lblcrc19;
        private System.Windows.Forms.CheckBox crc19;
        private System.Windows.Forms.Label lblen20;
        private System.Windows.Forms.CheckBox en20;
        private System.Windows.Forms.Label lblstr20;
        private System.Windows.Forms.TextBox str20;
        private System.Windows.Forms.Label lblcrc20;
        private System.Windows.Forms.CheckBox crc20;
        public System.Windows.Forms.Label LblCollectPoint;
        public System.Windows.Forms.Panel PnlCollectPoint;
        private System.Windows.Forms.Label lblCboJsonPacketMode;
        private System.Windows.Forms.ComboBox CboJsonPacketMode;
        private System.Windows.Forms.Label lblTxtPubTime;
        private System.Windows.Forms.TextBox TxtPubTime;
        private System.Windows.Forms.Label lblTxtAskInterval;
        private System.Windows.Forms.TextBox TxtAskInterval;
        private System.Windows.Forms.Label lbldatapointNum;
        private System.Windows.Forms.TextBox datapointNum;
        private System.Windows.Forms.Label LblDataPoint;
        public System.Windows.Forms.FlowLayoutPanel FLPDataPoint;
        private System.Windows.Forms.Label lblTxtDPIndex;
        private System.Windows.Forms.NumericUpDown TxtDPIndex;
        private System.Windows.Forms.Label lblCboEn;
        private System.Windows.Forms.ComboBox CboEn;
        private System.Windows.Forms.Label lblTxtKeyStr;
        private System.Windows.Forms.TextBox TxtKeyStr;
        private System.Windows.Forms.Label lblCboDFrom;
        private System.Windows.Forms.ComboBox CboDFrom;
        private System.Windows.Forms.Label lbluIputStr;
        private System.Windows.Forms.TextBox uIputStr;
        private System.Windows.Forms.Label lblTxtSAddr;
        private System.Windows.Forms.TextBox TxtSAddr;
        private System.Windows.Forms.Label lblCboFNum;
        private System.Windows.Forms.ComboBox CboFNum;
        private System.Windows.Forms.Label lblTxtRAddr;
        private System.Windows.Forms.TextBox TxtRAddr;
        private System.Windows.Forms.Label lblCboDFormat;
        private System.Windows.Forms.ComboBox CboDFormat;
        private System.Windows.Forms.Label lblCboDOrder;
        private System.Windows.Forms.ComboBox CboDOrder;
        private System.Windows.Forms.Label lblCboMult;
        private System.Windows.Forms.ComboBox CboMult;
        private System.Windows.Forms.Label lblCboIsQuoto;
        private System.Windows.Forms.ComboBox CboIsQuoto;
        private System.Windows.Forms.Label lblTxtUinit;
        private System.Windows.Forms.TextBox TxtUinit;
        private System.Windows.Forms.Label lblTxtNextDelay;
        private System.Windows.Forms.TextBox TxtNextDelay;
    }
}
