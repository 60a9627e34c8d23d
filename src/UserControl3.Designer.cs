namespace TALVEBEX
{
    partial class UserControl3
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
            this.PollMode = new System.Windows.Forms.ComboBox();
            this.label102 = new System.Windows.Forms.Label();
            this.PollingTime = new System.Windows.Forms.TextBox();
            this.panelPoll = new System.Windows.Forms.Panel();
            this.label103 = new System.Windows.Forms.Label();
            this.checkBoxPollEn1 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr1 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc1 = new System.Windows.Forms.CheckBox();
            this.label104 = new System.Windows.Forms.Label();
            this.checkBoxPollEn2 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr2 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc2 = new System.Windows.Forms.CheckBox();
            this.label105 = new System.Windows.Forms.Label();
            this.checkBoxPollEn3 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr3 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc3 = new System.Windows.Forms.CheckBox();
            this.label106 = new System.Windows.Forms.Label();
            this.checkBoxPollEn4 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr4 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc4 = new System.Windows.Forms.CheckBox();
            this.label107 = new System.Windows.Forms.Label();
            this.checkBoxPollEn5 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr5 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc5 = new System.Windows.Forms.CheckBox();
            this.label108 = new System.Windows.Forms.Label();
            this.checkBoxPollEn6 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr6 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc6 = new System.Windows.Forms.CheckBox();
            this.label109 = new System.Windows.Forms.Label();
            this.checkBoxPollEn7 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr7 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc7 = new System.Windows.Forms.CheckBox();
            this.label110 = new System.Windows.Forms.Label();
            this.checkBoxPollEn8 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr8 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc8 = new System.Windows.Forms.CheckBox();
            this.label111 = new System.Windows.Forms.Label();
            this.checkBoxPollEn9 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr9 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc9 = new System.Windows.Forms.CheckBox();
            this.label112 = new System.Windows.Forms.Label();
            this.checkBoxPollEn10 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr10 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc10 = new System.Windows.Forms.CheckBox();
            this.label113 = new System.Windows.Forms.Label();
            this.checkBoxPollEn11 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr11 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc11 = new System.Windows.Forms.CheckBox();
            this.label114 = new System.Windows.Forms.Label();
            this.checkBoxPollEn12 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr12 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc12 = new System.Windows.Forms.CheckBox();
            this.label115 = new System.Windows.Forms.Label();
            this.checkBoxPollEn13 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr13 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc13 = new System.Windows.Forms.CheckBox();
            this.label116 = new System.Windows.Forms.Label();
            this.checkBoxPollEn14 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr14 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc14 = new System.Windows.Forms.CheckBox();
            this.label117 = new System.Windows.Forms.Label();
            this.checkBoxPollEn15 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr15 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc15 = new System.Windows.Forms.CheckBox();
            this.label118 = new System.Windows.Forms.Label();
            this.checkBoxPollEn16 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr16 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc16 = new System.Windows.Forms.CheckBox();
            this.label119 = new System.Windows.Forms.Label();
            this.checkBoxPollEn17 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr17 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc17 = new System.Windows.Forms.CheckBox();
            this.label120 = new System.Windows.Forms.Label();
            this.checkBoxPollEn18 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr18 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc18 = new System.Windows.Forms.CheckBox();
            this.label121 = new System.Windows.Forms.Label();
            this.checkBoxPollEn19 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr19 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc19 = new System.Windows.Forms.CheckBox();
            this.label122 = new System.Windows.Forms.Label();
            this.checkBoxPollEn20 = new System.Windows.Forms.CheckBox();
            this.textBoxPollStr20 = new System.Windows.Forms.TextBox();
            this.checkBoxPollCrc20 = new System.Windows.Forms.CheckBox();
            this.groupBoxPollStr = new System.Windows.Forms.GroupBox();
            this.label123 = new System.Windows.Forms.Label();
            this.jsonPacketFormat = new System.Windows.Forms.ComboBox();
            this.label124 = new System.Windows.Forms.Label();
            this.TxtJsonPubTime = new System.Windows.Forms.TextBox();
            this.label125 = new System.Windows.Forms.Label();
            this.jsonInterval = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label127 = new System.Windows.Forms.Label();
            this.jsonSpeedEn = new System.Windows.Forms.ComboBox();
            this.label128 = new System.Windows.Forms.Label();
            this.jsonSpeedFormat = new System.Windows.Forms.ComboBox();
            this.label129 = new System.Windows.Forms.Label();
            this.jsonSpeedKey = new System.Windows.Forms.TextBox();
            this.label130 = new System.Windows.Forms.Label();
            this.jsonTimeEn = new System.Windows.Forms.ComboBox();
            this.label131 = new System.Windows.Forms.Label();
            this.jsonTimeFormat = new System.Windows.Forms.ComboBox();
            this.label132 = new System.Windows.Forms.Label();
            this.jsonTimeKey = new System.Windows.Forms.TextBox();
            this.label133 = new System.Windows.Forms.Label();
            this.jsonLocationEn = new System.Windows.Forms.ComboBox();
            this.label134 = new System.Windows.Forms.Label();
            this.jsonLocationFormat = new System.Windows.Forms.ComboBox();
            this.label135 = new System.Windows.Forms.Label();
            this.jsonLocationKey1 = new System.Windows.Forms.TextBox();
            this.label136 = new System.Windows.Forms.Label();
            this.jsonLocationKey2 = new System.Windows.Forms.TextBox();
            this.groupBoxJsonExt = new System.Windows.Forms.GroupBox();
            this.label137 = new System.Windows.Forms.Label();
            this.TxtDPIndex = new System.Windows.Forms.TextBox();
            this.LblJson = new System.Windows.Forms.Label();
            this.label139 = new System.Windows.Forms.Label();
            this.CboEn = new System.Windows.Forms.ComboBox();
            this.label140 = new System.Windows.Forms.Label();
            this.TxtKeyStr = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.CboDFrom = new System.Windows.Forms.ComboBox();
            this.label142 = new System.Windows.Forms.Label();
            this.uIputStr = new System.Windows.Forms.TextBox();
            this.label143 = new System.Windows.Forms.Label();
            this.TxtSAddr = new System.Windows.Forms.TextBox();
            this.label144 = new System.Windows.Forms.Label();
            this.CboFNum = new System.Windows.Forms.ComboBox();
            this.label145 = new System.Windows.Forms.Label();
            this.TxtRAddr = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.CboDFormat = new System.Windows.Forms.ComboBox();
            this.label147 = new System.Windows.Forms.Label();
            this.CboDOrder = new System.Windows.Forms.ComboBox();
            this.label148 = new System.Windows.Forms.Label();
            this.CboMult = new System.Windows.Forms.ComboBox();
            this.label149 = new System.Windows.Forms.Label();
            this.CboIsQuoto = new System.Windows.Forms.ComboBox();
            this.label150 = new System.Windows.Forms.Label();
            this.TxtUinit = new System.Windows.Forms.TextBox();
            this.label151 = new System.Windows.Forms.Label();
            this.TxtNextDelay = new System.Windows.Forms.TextBox();
            this.groupBoxPoint = new System.Windows.Forms.GroupBox();
            this.SuspendLayout();
            // 
            // label101
            // 
            this.label101.Location = new System.Drawing.Point(3, 8);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(120, 16);
            this.label101.Text = "采集方式";
            // 
            // PollMode
            // 
            this.PollMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PollMode.FormattingEnabled = true;
            this.PollMode.Items.AddRange(new object[] {
            "关闭采集",
            "自定义轮询",
            "JSON数据采集"});
            this.PollMode.Location = new System.Drawing.Point(124, 4);
            this.PollMode.Name = "PollMode";
            this.PollMode.Size = new System.Drawing.Size(170, 20);
            // 
            // label102
            // 
            this.label102.Location = new System.Drawing.Point(3, 35);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(120, 16);
            this.label102.Text = "自定义轮询时间";
            // 
            // PollingTime
            // 
            this.PollingTime.Location = new System.Drawing.Point(124, 31);
            this.PollingTime.Name = "PollingTime";
            this.PollingTime.Size = new System.Drawing.Size(170, 21);
            // 
            // panelPoll
            // 
            this.panelPoll.Controls.Add(this.label101);
            this.panelPoll.Controls.Add(this.PollMode);
            this.panelPoll.Controls.Add(this.label102);
            this.panelPoll.Controls.Add(this.PollingTime);
            this.panelPoll.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelPoll.Name = "panelPoll";
            this.panelPoll.Size = new System.Drawing.Size(362, 60);
            // 
            // label103
            // 
            this.label103.Location = new System.Drawing.Point(3, 22);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(50, 16);
            this.label103.Text = "字串1";
            // 
            // checkBoxPollEn1
            // 
            this.checkBoxPollEn1.Location = new System.Drawing.Point(56, 20);
            this.checkBoxPollEn1.Name = "checkBoxPollEn1";
            this.checkBoxPollEn1.AutoSize = true;
            this.checkBoxPollEn1.Text = "使能";
            this.checkBoxPollEn1.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr1
            // 
            this.textBoxPollStr1.Location = new System.Drawing.Point(116, 18);
            this.textBoxPollStr1.Name = "textBoxPollStr1";
            this.textBoxPollStr1.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc1
            // 
            this.checkBoxPollCrc1.Location = new System.Drawing.Point(290, 20);
            this.checkBoxPollCrc1.Name = "checkBoxPollCrc1";
            this.checkBoxPollCrc1.AutoSize = true;
            this.checkBoxPollCrc1.Text = "CRC";
            this.checkBoxPollCrc1.UseVisualStyleBackColor = true;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(3, 49);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(50, 16);
            this.label104.Text = "字串2";
            // 
            // checkBoxPollEn2
            // 
            this.checkBoxPollEn2.Location = new System.Drawing.Point(56, 47);
            this.checkBoxPollEn2.Name = "checkBoxPollEn2";
            this.checkBoxPollEn2.AutoSize = true;
            this.checkBoxPollEn2.Text = "使能";
            this.checkBoxPollEn2.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr2
            // 
            this.textBoxPollStr2.Location = new System.Drawing.Point(116, 45);
            this.textBoxPollStr2.Name = "textBoxPollStr2";
            this.textBoxPollStr2.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc2
            // 
            this.checkBoxPollCrc2.Location = new System.Drawing.Point(290, 47);
            this.checkBoxPollCrc2.Name = "checkBoxPollCrc2";
            this.checkBoxPollCrc2.AutoSize = true;
            this.checkBoxPollCrc2.Text = "CRC";
            this.checkBoxPollCrc2.UseVisualStyleBackColor = true;
            // 
            // label105
            // 
            this.label105.Location = new System.Drawing.Point(3, 76);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(50, 16);
            this.label105.Text = "字串3";
            // 
            // checkBoxPollEn3
            // 
            this.checkBoxPollEn3.Location = new System.Drawing.Point(56, 74);
            this.checkBoxPollEn3.Name = "checkBoxPollEn3";
            this.checkBoxPollEn3.AutoSize = true;
            this.checkBoxPollEn3.Text = "使能";
            this.checkBoxPollEn3.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr3
            // 
            this.textBoxPollStr3.Location = new System.Drawing.Point(116, 72);
            this.textBoxPollStr3.Name = "textBoxPollStr3";
            this.textBoxPollStr3.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc3
            // 
            this.checkBoxPollCrc3.Location = new System.Drawing.Point(290, 74);
            this.checkBoxPollCrc3.Name = "checkBoxPollCrc3";
            this.checkBoxPollCrc3.AutoSize = true;
            this.checkBoxPollCrc3.Text = "CRC";
            this.checkBoxPollCrc3.UseVisualStyleBackColor = true;
            // 
            // label106
            // 
            this.label106.Location = new System.Drawing.Point(3, 103);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(50, 16);
            this.label106.Text = "字串4";
            // 
            // checkBoxPollEn4
            // 
            this.checkBoxPollEn4.Location = new System.Drawing.Point(56, 101);
            this.checkBoxPollEn4.Name = "checkBoxPollEn4";
            this.checkBoxPollEn4.AutoSize = true;
            this.checkBoxPollEn4.Text = "使能";
            this.checkBoxPollEn4.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr4
            // 
            this.textBoxPollStr4.Location = new System.Drawing.Point(116, 99);
            this.textBoxPollStr4.Name = "textBoxPollStr4";
            this.textBoxPollStr4.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc4
            // 
            this.checkBoxPollCrc4.Location = new System.Drawing.Point(290, 101);
            this.checkBoxPollCrc4.Name = "checkBoxPollCrc4";
            this.checkBoxPollCrc4.AutoSize = true;
            this.checkBoxPollCrc4.Text = "CRC";
            this.checkBoxPollCrc4.UseVisualStyleBackColor = true;
            // 
            // label107
            // 
            this.label107.Location = new System.Drawing.Point(3, 130);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(50, 16);
            this.label107.Text = "字串5";
            // 
            // checkBoxPollEn5
            // 
            this.checkBoxPollEn5.Location = new System.Drawing.Point(56, 128);
            this.checkBoxPollEn5.Name = "checkBoxPollEn5";
            this.checkBoxPollEn5.AutoSize = true;
            this.checkBoxPollEn5.Text = "使能";
            this.checkBoxPollEn5.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr5
            // 
            this.textBoxPollStr5.Location = new System.Drawing.Point(116, 126);
            this.textBoxPollStr5.Name = "textBoxPollStr5";
            this.textBoxPollStr5.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc5
            // 
            this.checkBoxPollCrc5.Location = new System.Drawing.Point(290, 128);
            this.checkBoxPollCrc5.Name = "checkBoxPollCrc5";
            this.checkBoxPollCrc5.AutoSize = true;
            this.checkBoxPollCrc5.Text = "CRC";
            this.checkBoxPollCrc5.UseVisualStyleBackColor = true;
            // 
            // label108
            // 
            this.label108.Location = new System.Drawing.Point(3, 157);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(50, 16);
            this.label108.Text = "字串6";
            // 
            // checkBoxPollEn6
            // 
            this.checkBoxPollEn6.Location = new System.Drawing.Point(56, 155);
            this.checkBoxPollEn6.Name = "checkBoxPollEn6";
            this.checkBoxPollEn6.AutoSize = true;
            this.checkBoxPollEn6.Text = "使能";
            this.checkBoxPollEn6.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr6
            // 
            this.textBoxPollStr6.Location = new System.Drawing.Point(116, 153);
            this.textBoxPollStr6.Name = "textBoxPollStr6";
            this.textBoxPollStr6.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc6
            // 
            this.checkBoxPollCrc6.Location = new System.Drawing.Point(290, 155);
            this.checkBoxPollCrc6.Name = "checkBoxPollCrc6";
            this.checkBoxPollCrc6.AutoSize = true;
            this.checkBoxPollCrc6.Text = "CRC";
            this.checkBoxPollCrc6.UseVisualStyleBackColor = true;
            // 
            // label109
            // 
            this.label109.Location = new System.Drawing.Point(3, 184);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(50, 16);
            this.label109.Text = "字串7";
            // 
            // checkBoxPollEn7
            // 
            this.checkBoxPollEn7.Location = new System.Drawing.Point(56, 182);
            this.checkBoxPollEn7.Name = "checkBoxPollEn7";
            this.checkBoxPollEn7.AutoSize = true;
            this.checkBoxPollEn7.Text = "使能";
            this.checkBoxPollEn7.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr7
            // 
            this.textBoxPollStr7.Location = new System.Drawing.Point(116, 180);
            this.textBoxPollStr7.Name = "textBoxPollStr7";
            this.textBoxPollStr7.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc7
            // 
            this.checkBoxPollCrc7.Location = new System.Drawing.Point(290, 182);
            this.checkBoxPollCrc7.Name = "checkBoxPollCrc7";
            this.checkBoxPollCrc7.AutoSize = true;
            this.checkBoxPollCrc7.Text = "CRC";
            this.checkBoxPollCrc7.UseVisualStyleBackColor = true;
            // 
            // label110
            // 
            this.label110.Location = new System.Drawing.Point(3, 211);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(50, 16);
            this.label110.Text = "字串8";
            // 
            // checkBoxPollEn8
            // 
            this.checkBoxPollEn8.Location = new System.Drawing.Point(56, 209);
            this.checkBoxPollEn8.Name = "checkBoxPollEn8";
            this.checkBoxPollEn8.AutoSize = true;
            this.checkBoxPollEn8.Text = "使能";
            this.checkBoxPollEn8.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr8
            // 
            this.textBoxPollStr8.Location = new System.Drawing.Point(116, 207);
            this.textBoxPollStr8.Name = "textBoxPollStr8";
            this.textBoxPollStr8.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc8
            // 
            this.checkBoxPollCrc8.Location = new System.Drawing.Point(290, 209);
            this.checkBoxPollCrc8.Name = "checkBoxPollCrc8";
            this.checkBoxPollCrc8.AutoSize = true;
            this.checkBoxPollCrc8.Text = "CRC";
            this.checkBoxPollCrc8.UseVisualStyleBackColor = true;
            // 
            // label111
            // 
            this.label111.Location = new System.Drawing.Point(3, 238);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(50, 16);
            this.label111.Text = "字串9";
            // 
            // checkBoxPollEn9
            // 
            this.checkBoxPollEn9.Location = new System.Drawing.Point(56, 236);
            this.checkBoxPollEn9.Name = "checkBoxPollEn9";
            this.checkBoxPollEn9.AutoSize = true;
            this.checkBoxPollEn9.Text = "使能";
            this.checkBoxPollEn9.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr9
            // 
            this.textBoxPollStr9.Location = new System.Drawing.Point(116, 234);
            this.textBoxPollStr9.Name = "textBoxPollStr9";
            this.textBoxPollStr9.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc9
            // 
            this.checkBoxPollCrc9.Location = new System.Drawing.Point(290, 236);
            this.checkBoxPollCrc9.Name = "checkBoxPollCrc9";
            this.checkBoxPollCrc9.AutoSize = true;
            this.checkBoxPollCrc9.Text = "CRC";
            this.checkBoxPollCrc9.UseVisualStyleBackColor = true;
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(3, 265);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(50, 16);
            this.label112.Text = "字串10";
            // 
            // checkBoxPollEn10
            // 
            this.checkBoxPollEn10.Location = new System.Drawing.Point(56, 263);
            this.checkBoxPollEn10.Name = "checkBoxPollEn10";
            this.checkBoxPollEn10.AutoSize = true;
            this.checkBoxPollEn10.Text = "使能";
            this.checkBoxPollEn10.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr10
            // 
            this.textBoxPollStr10.Location = new System.Drawing.Point(116, 261);
            this.textBoxPollStr10.Name = "textBoxPollStr10";
            this.textBoxPollStr10.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc10
            // 
            this.checkBoxPollCrc10.Location = new System.Drawing.Point(290, 263);
            this.checkBoxPollCrc10.Name = "checkBoxPollCrc10";
            this.checkBoxPollCrc10.AutoSize = true;
            this.checkBoxPollCrc10.Text = "CRC";
            this.checkBoxPollCrc10.UseVisualStyleBackColor = true;
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(3, 292);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(50, 16);
            this.label113.Text = "字串11";
            // 
            // checkBoxPollEn11
            // 
            this.checkBoxPollEn11.Location = new System.Drawing.Point(56, 290);
            this.checkBoxPollEn11.Name = "checkBoxPollEn11";
            this.checkBoxPollEn11.AutoSize = true;
            this.checkBoxPollEn11.Text = "使能";
            this.checkBoxPollEn11.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr11
            // 
            this.textBoxPollStr11.Location = new System.Drawing.Point(116, 288);
            this.textBoxPollStr11.Name = "textBoxPollStr11";
            this.textBoxPollStr11.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc11
            // 
            this.checkBoxPollCrc11.Location = new System.Drawing.Point(290, 290);
            this.checkBoxPollCrc11.Name = "checkBoxPollCrc11";
            this.checkBoxPollCrc11.AutoSize = true;
            this.checkBoxPollCrc11.Text = "CRC";
            this.checkBoxPollCrc11.UseVisualStyleBackColor = true;
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(3, 319);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(50, 16);
            this.label114.Text = "字串12";
            // 
            // checkBoxPollEn12
            // 
            this.checkBoxPollEn12.Location = new System.Drawing.Point(56, 317);
            this.checkBoxPollEn12.Name = "checkBoxPollEn12";
            this.checkBoxPollEn12.AutoSize = true;
            this.checkBoxPollEn12.Text = "使能";
            this.checkBoxPollEn12.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr12
            // 
            this.textBoxPollStr12.Location = new System.Drawing.Point(116, 315);
            this.textBoxPollStr12.Name = "textBoxPollStr12";
            this.textBoxPollStr12.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc12
            // 
            this.checkBoxPollCrc12.Location = new System.Drawing.Point(290, 317);
            this.checkBoxPollCrc12.Name = "checkBoxPollCrc12";
            this.checkBoxPollCrc12.AutoSize = true;
            this.checkBoxPollCrc12.Text = "CRC";
            this.checkBoxPollCrc12.UseVisualStyleBackColor = true;
            // 
            // label115
            // 
            this.label115.Location = new System.Drawing.Point(3, 346);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(50, 16);
            this.label115.Text = "字串13";
            // 
            // checkBoxPollEn13
            // 
            this.checkBoxPollEn13.Location = new System.Drawing.Point(56, 344);
            this.checkBoxPollEn13.Name = "checkBoxPollEn13";
            this.checkBoxPollEn13.AutoSize = true;
            this.checkBoxPollEn13.Text = "使能";
            this.checkBoxPollEn13.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr13
            // 
            this.textBoxPollStr13.Location = new System.Drawing.Point(116, 342);
            this.textBoxPollStr13.Name = "textBoxPollStr13";
            this.textBoxPollStr13.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc13
            // 
            this.checkBoxPollCrc13.Location = new System.Drawing.Point(290, 344);
            this.checkBoxPollCrc13.Name = "checkBoxPollCrc13";
            this.checkBoxPollCrc13.AutoSize = true;
            this.checkBoxPollCrc13.Text = "CRC";
            this.checkBoxPollCrc13.UseVisualStyleBackColor = true;
            // 
            // label116
            // 
            this.label116.Location = new System.Drawing.Point(3, 373);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(50, 16);
            this.label116.Text = "字串14";
            // 
            // checkBoxPollEn14
            // 
            this.checkBoxPollEn14.Location = new System.Drawing.Point(56, 371);
            this.checkBoxPollEn14.Name = "checkBoxPollEn14";
            this.checkBoxPollEn14.AutoSize = true;
            this.checkBoxPollEn14.Text = "使能";
            this.checkBoxPollEn14.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr14
            // 
            this.textBoxPollStr14.Location = new System.Drawing.Point(116, 369);
            this.textBoxPollStr14.Name = "textBoxPollStr14";
            this.textBoxPollStr14.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc14
            // 
            this.checkBoxPollCrc14.Location = new System.Drawing.Point(290, 371);
            this.checkBoxPollCrc14.Name = "checkBoxPollCrc14";
            this.checkBoxPollCrc14.AutoSize = true;
            this.checkBoxPollCrc14.Text = "CRC";
            this.checkBoxPollCrc14.UseVisualStyleBackColor = true;
            // 
            // label117
            // 
            this.label117.Location = new System.Drawing.Point(3, 400);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(50, 16);
            this.label117.Text = "字串15";
            // 
            // checkBoxPollEn15
            // 
            this.checkBoxPollEn15.Location = new System.Drawing.Point(56, 398);
            this.checkBoxPollEn15.Name = "checkBoxPollEn15";
            this.checkBoxPollEn15.AutoSize = true;
            this.checkBoxPollEn15.Text = "使能";
            this.checkBoxPollEn15.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr15
            // 
            this.textBoxPollStr15.Location = new System.Drawing.Point(116, 396);
            this.textBoxPollStr15.Name = "textBoxPollStr15";
            this.textBoxPollStr15.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc15
            // 
            this.checkBoxPollCrc15.Location = new System.Drawing.Point(290, 398);
            this.checkBoxPollCrc15.Name = "checkBoxPollCrc15";
            this.checkBoxPollCrc15.AutoSize = true;
            this.checkBoxPollCrc15.Text = "CRC";
            this.checkBoxPollCrc15.UseVisualStyleBackColor = true;
            // 
            // label118
            // 
            this.label118.Location = new System.Drawing.Point(3, 427);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(50, 16);
            this.label118.Text = "字串16";
            // 
            // checkBoxPollEn16
            // 
            this.checkBoxPollEn16.Location = new System.Drawing.Point(56, 425);
            this.checkBoxPollEn16.Name = "checkBoxPollEn16";
            this.checkBoxPollEn16.AutoSize = true;
            this.checkBoxPollEn16.Text = "使能";
            this.checkBoxPollEn16.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr16
            // 
            this.textBoxPollStr16.Location = new System.Drawing.Point(116, 423);
            this.textBoxPollStr16.Name = "textBoxPollStr16";
            this.textBoxPollStr16.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc16
            // 
            this.checkBoxPollCrc16.Location = new System.Drawing.Point(290, 425);
            this.checkBoxPollCrc16.Name = "checkBoxPollCrc16";
            this.checkBoxPollCrc16.AutoSize = true;
            this.checkBoxPollCrc16.Text = "CRC";
            this.checkBoxPollCrc16.UseVisualStyleBackColor = true;
            // 
            // label119
            // 
            this.label119.Location = new System.Drawing.Point(3, 454);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(50, 16);
            this.label119.Text = "字串17";
            // 
            // checkBoxPollEn17
            // 
            this.checkBoxPollEn17.Location = new System.Drawing.Point(56, 452);
            this.checkBoxPollEn17.Name = "checkBoxPollEn17";
            this.checkBoxPollEn17.AutoSize = true;
            this.checkBoxPollEn17.Text = "使能";
            this.checkBoxPollEn17.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr17
            // 
            this.textBoxPollStr17.Location = new System.Drawing.Point(116, 450);
            this.textBoxPollStr17.Name = "textBoxPollStr17";
            this.textBoxPollStr17.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc17
            // 
            this.checkBoxPollCrc17.Location = new System.Drawing.Point(290, 452);
            this.checkBoxPollCrc17.Name = "checkBoxPollCrc17";
            this.checkBoxPollCrc17.AutoSize = true;
            this.checkBoxPollCrc17.Text = "CRC";
            this.checkBoxPollCrc17.UseVisualStyleBackColor = true;
            // 
            // label120
            // 
            this.label120.Location = new System.Drawing.Point(3, 481);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(50, 16);
            this.label120.Text = "字串18";
            // 
            // checkBoxPollEn18
            // 
            this.checkBoxPollEn18.Location = new System.Drawing.Point(56, 479);
            this.checkBoxPollEn18.Name = "checkBoxPollEn18";
            this.checkBoxPollEn18.AutoSize = true;
            this.checkBoxPollEn18.Text = "使能";
            this.checkBoxPollEn18.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr18
            // 
            this.textBoxPollStr18.Location = new System.Drawing.Point(116, 477);
            this.textBoxPollStr18.Name = "textBoxPollStr18";
            this.textBoxPollStr18.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc18
            // 
            this.checkBoxPollCrc18.Location = new System.Drawing.Point(290, 479);
            this.checkBoxPollCrc18.Name = "checkBoxPollCrc18";
            this.checkBoxPollCrc18.AutoSize = true;
            this.checkBoxPollCrc18.Text = "CRC";
            this.checkBoxPollCrc18.UseVisualStyleBackColor = true;
            // 
            // label121
            // 
            this.label121.Location = new System.Drawing.Point(3, 508);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(50, 16);
            this.label121.Text = "字串19";
            // 
            // checkBoxPollEn19
            // 
            this.checkBoxPollEn19.Location = new System.Drawing.Point(56, 506);
            this.checkBoxPollEn19.Name = "checkBoxPollEn19";
            this.checkBoxPollEn19.AutoSize = true;
            this.checkBoxPollEn19.Text = "使能";
            this.checkBoxPollEn19.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr19
            // 
            this.textBoxPollStr19.Location = new System.Drawing.Point(116, 504);
            this.textBoxPollStr19.Name = "textBoxPollStr19";
            this.textBoxPollStr19.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc19
            // 
            this.checkBoxPollCrc19.Location = new System.Drawing.Point(290, 506);
            this.checkBoxPollCrc19.Name = "checkBoxPollCrc19";
            this.checkBoxPollCrc19.AutoSize = true;
            this.checkBoxPollCrc19.Text = "CRC";
            this.checkBoxPollCrc19.UseVisualStyleBackColor = true;
            // 
            // label122
            // 
            this.label122.Location = new System.Drawing.Point(3, 535);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(50, 16);
            this.label122.Text = "字串20";
            // 
            // checkBoxPollEn20
            // 
            this.checkBoxPollEn20.Location = new System.Drawing.Point(56, 533);
            this.checkBoxPollEn20.Name = "checkBoxPollEn20";
            this.checkBoxPollEn20.AutoSize = true;
            this.checkBoxPollEn20.Text = "使能";
            this.checkBoxPollEn20.UseVisualStyleBackColor = true;
            // 
            // textBoxPollStr20
            // 
            this.textBoxPollStr20.Location = new System.Drawing.Point(116, 531);
            this.textBoxPollStr20.Name = "textBoxPollStr20";
            this.textBoxPollStr20.Size = new System.Drawing.Size(170, 21);
            // 
            // checkBoxPollCrc20
            // 
            this.checkBoxPollCrc20.Location = new System.Drawing.Point(290, 533);
            this.checkBoxPollCrc20.Name = "checkBoxPollCrc20";
            this.checkBoxPollCrc20.AutoSize = true;
            this.checkBoxPollCrc20.Text = "CRC";
            this.checkBoxPollCrc20.UseVisualStyleBackColor = true;
            // 
            // groupBoxPollStr
            // 
            this.groupBoxPollStr.Controls.Add(this.label103);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn1);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr1);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc1);
            this.groupBoxPollStr.Controls.Add(this.label104);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn2);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr2);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc2);
            this.groupBoxPollStr.Controls.Add(this.label105);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn3);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr3);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc3);
            this.groupBoxPollStr.Controls.Add(this.label106);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn4);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr4);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc4);
            this.groupBoxPollStr.Controls.Add(this.label107);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn5);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr5);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc5);
            this.groupBoxPollStr.Controls.Add(this.label108);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn6);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr6);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc6);
            this.groupBoxPollStr.Controls.Add(this.label109);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn7);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr7);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc7);
            this.groupBoxPollStr.Controls.Add(this.label110);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn8);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr8);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc8);
            this.groupBoxPollStr.Controls.Add(this.label111);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn9);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr9);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc9);
            this.groupBoxPollStr.Controls.Add(this.label112);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn10);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr10);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc10);
            this.groupBoxPollStr.Controls.Add(this.label113);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn11);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr11);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc11);
            this.groupBoxPollStr.Controls.Add(this.label114);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn12);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr12);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc12);
            this.groupBoxPollStr.Controls.Add(this.label115);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn13);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr13);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc13);
            this.groupBoxPollStr.Controls.Add(this.label116);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn14);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr14);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc14);
            this.groupBoxPollStr.Controls.Add(this.label117);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn15);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr15);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc15);
            this.groupBoxPollStr.Controls.Add(this.label118);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn16);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr16);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc16);
            this.groupBoxPollStr.Controls.Add(this.label119);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn17);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr17);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc17);
            this.groupBoxPollStr.Controls.Add(this.label120);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn18);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr18);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc18);
            this.groupBoxPollStr.Controls.Add(this.label121);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn19);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr19);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc19);
            this.groupBoxPollStr.Controls.Add(this.label122);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollEn20);
            this.groupBoxPollStr.Controls.Add(this.textBoxPollStr20);
            this.groupBoxPollStr.Controls.Add(this.checkBoxPollCrc20);
            this.groupBoxPollStr.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPollStr.Name = "groupBoxPollStr";
            this.groupBoxPollStr.Size = new System.Drawing.Size(362, 562);
            this.groupBoxPollStr.TabStop = false;
            this.groupBoxPollStr.Text = "自定义轮询字串";
            // 
            // label123
            // 
            this.label123.Location = new System.Drawing.Point(3, 17);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(120, 16);
            this.label123.Text = "JSON打包方式";
            // 
            // jsonPacketFormat
            // 
            this.jsonPacketFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonPacketFormat.FormattingEnabled = true;
            this.jsonPacketFormat.Items.AddRange(new object[] {
            "格式1",
            "格式2"});
            this.jsonPacketFormat.Location = new System.Drawing.Point(124, 13);
            this.jsonPacketFormat.Name = "jsonPacketFormat";
            this.jsonPacketFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // label124
            // 
            this.label124.Location = new System.Drawing.Point(3, 44);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(120, 16);
            this.label124.Text = "JSON推送间隔";
            // 
            // TxtJsonPubTime
            // 
            this.TxtJsonPubTime.Location = new System.Drawing.Point(124, 40);
            this.TxtJsonPubTime.Name = "TxtJsonPubTime";
            this.TxtJsonPubTime.Size = new System.Drawing.Size(170, 21);
            // 
            // label125
            // 
            this.label125.Location = new System.Drawing.Point(3, 71);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(120, 16);
            this.label125.Text = "JSON查询间隔";
            // 
            // jsonInterval
            // 
            this.jsonInterval.Location = new System.Drawing.Point(124, 67);
            this.jsonInterval.Name = "jsonInterval";
            this.jsonInterval.Size = new System.Drawing.Size(170, 21);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(3, 101);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 16);
            this.label15.Text = "LTE瞬时速率上传";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.comboBox1.Location = new System.Drawing.Point(124, 97);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(170, 20);
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.label123);
            this.panel5.Controls.Add(this.jsonPacketFormat);
            this.panel5.Controls.Add(this.label124);
            this.panel5.Controls.Add(this.TxtJsonPubTime);
            this.panel5.Controls.Add(this.label125);
            this.panel5.Controls.Add(this.jsonInterval);
            this.panel5.Controls.Add(this.label15);
            this.panel5.Controls.Add(this.comboBox1);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(347, 122);
            // 
            // label127
            // 
            this.label127.Location = new System.Drawing.Point(3, 22);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(120, 16);
            this.label127.Text = "速度上传";
            // 
            // jsonSpeedEn
            // 
            this.jsonSpeedEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonSpeedEn.FormattingEnabled = true;
            this.jsonSpeedEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.jsonSpeedEn.Location = new System.Drawing.Point(124, 18);
            this.jsonSpeedEn.Name = "jsonSpeedEn";
            this.jsonSpeedEn.Size = new System.Drawing.Size(170, 20);
            // 
            // label128
            // 
            this.label128.Location = new System.Drawing.Point(3, 49);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(120, 16);
            this.label128.Text = "速度格式";
            // 
            // jsonSpeedFormat
            // 
            this.jsonSpeedFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonSpeedFormat.FormattingEnabled = true;
            this.jsonSpeedFormat.Items.AddRange(new object[] {
            "数值",
            "字符串"});
            this.jsonSpeedFormat.Location = new System.Drawing.Point(124, 45);
            this.jsonSpeedFormat.Name = "jsonSpeedFormat";
            this.jsonSpeedFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // label129
            // 
            this.label129.Location = new System.Drawing.Point(3, 76);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(120, 16);
            this.label129.Text = "速度关键字";
            // 
            // jsonSpeedKey
            // 
            this.jsonSpeedKey.Location = new System.Drawing.Point(124, 72);
            this.jsonSpeedKey.Name = "jsonSpeedKey";
            this.jsonSpeedKey.Size = new System.Drawing.Size(170, 21);
            // 
            // label130
            // 
            this.label130.Location = new System.Drawing.Point(3, 103);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(120, 16);
            this.label130.Text = "时间上传";
            // 
            // jsonTimeEn
            // 
            this.jsonTimeEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonTimeEn.FormattingEnabled = true;
            this.jsonTimeEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.jsonTimeEn.Location = new System.Drawing.Point(124, 99);
            this.jsonTimeEn.Name = "jsonTimeEn";
            this.jsonTimeEn.Size = new System.Drawing.Size(170, 20);
            // 
            // label131
            // 
            this.label131.Location = new System.Drawing.Point(3, 130);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(120, 16);
            this.label131.Text = "时间格式";
            // 
            // jsonTimeFormat
            // 
            this.jsonTimeFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonTimeFormat.FormattingEnabled = true;
            this.jsonTimeFormat.Items.AddRange(new object[] {
            "数值",
            "字符串"});
            this.jsonTimeFormat.Location = new System.Drawing.Point(124, 126);
            this.jsonTimeFormat.Name = "jsonTimeFormat";
            this.jsonTimeFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // label132
            // 
            this.label132.Location = new System.Drawing.Point(3, 157);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(120, 16);
            this.label132.Text = "时间关键字";
            // 
            // jsonTimeKey
            // 
            this.jsonTimeKey.Location = new System.Drawing.Point(124, 153);
            this.jsonTimeKey.Name = "jsonTimeKey";
            this.jsonTimeKey.Size = new System.Drawing.Size(170, 21);
            // 
            // label133
            // 
            this.label133.Location = new System.Drawing.Point(3, 184);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(120, 16);
            this.label133.Text = "位置上传";
            // 
            // jsonLocationEn
            // 
            this.jsonLocationEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonLocationEn.FormattingEnabled = true;
            this.jsonLocationEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.jsonLocationEn.Location = new System.Drawing.Point(124, 180);
            this.jsonLocationEn.Name = "jsonLocationEn";
            this.jsonLocationEn.Size = new System.Drawing.Size(170, 20);
            // 
            // label134
            // 
            this.label134.Location = new System.Drawing.Point(3, 211);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(120, 16);
            this.label134.Text = "位置格式";
            // 
            // jsonLocationFormat
            // 
            this.jsonLocationFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.jsonLocationFormat.FormattingEnabled = true;
            this.jsonLocationFormat.Items.AddRange(new object[] {
            "数值",
            "字符串"});
            this.jsonLocationFormat.Location = new System.Drawing.Point(124, 207);
            this.jsonLocationFormat.Name = "jsonLocationFormat";
            this.jsonLocationFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // label135
            // 
            this.label135.Location = new System.Drawing.Point(3, 238);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(120, 16);
            this.label135.Text = "经度关键字";
            // 
            // jsonLocationKey1
            // 
            this.jsonLocationKey1.Location = new System.Drawing.Point(124, 234);
            this.jsonLocationKey1.Name = "jsonLocationKey1";
            this.jsonLocationKey1.Size = new System.Drawing.Size(170, 21);
            // 
            // label136
            // 
            this.label136.Location = new System.Drawing.Point(3, 265);
            this.label136.Name = "label136";
            this.label136.Size = new System.Drawing.Size(120, 16);
            this.label136.Text = "纬度关键字";
            // 
            // jsonLocationKey2
            // 
            this.jsonLocationKey2.Location = new System.Drawing.Point(124, 261);
            this.jsonLocationKey2.Name = "jsonLocationKey2";
            this.jsonLocationKey2.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxJsonExt
            // 
            this.groupBoxJsonExt.Controls.Add(this.label127);
            this.groupBoxJsonExt.Controls.Add(this.jsonSpeedEn);
            this.groupBoxJsonExt.Controls.Add(this.label128);
            this.groupBoxJsonExt.Controls.Add(this.jsonSpeedFormat);
            this.groupBoxJsonExt.Controls.Add(this.label129);
            this.groupBoxJsonExt.Controls.Add(this.jsonSpeedKey);
            this.groupBoxJsonExt.Controls.Add(this.label130);
            this.groupBoxJsonExt.Controls.Add(this.jsonTimeEn);
            this.groupBoxJsonExt.Controls.Add(this.label131);
            this.groupBoxJsonExt.Controls.Add(this.jsonTimeFormat);
            this.groupBoxJsonExt.Controls.Add(this.label132);
            this.groupBoxJsonExt.Controls.Add(this.jsonTimeKey);
            this.groupBoxJsonExt.Controls.Add(this.label133);
            this.groupBoxJsonExt.Controls.Add(this.jsonLocationEn);
            this.groupBoxJsonExt.Controls.Add(this.label134);
            this.groupBoxJsonExt.Controls.Add(this.jsonLocationFormat);
            this.groupBoxJsonExt.Controls.Add(this.label135);
            this.groupBoxJsonExt.Controls.Add(this.jsonLocationKey1);
            this.groupBoxJsonExt.Controls.Add(this.label136);
            this.groupBoxJsonExt.Controls.Add(this.jsonLocationKey2);
            this.groupBoxJsonExt.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxJsonExt.Name = "groupBoxJsonExt";
            this.groupBoxJsonExt.Size = new System.Drawing.Size(362, 290);
            this.groupBoxJsonExt.TabStop = false;
            this.groupBoxJsonExt.Text = "JSON附加数据";
            // 
            // label137
            // 
            this.label137.Location = new System.Drawing.Point(3, 22);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(120, 16);
            this.label137.Text = "数据点序号(1-128)";
            // 
            // TxtDPIndex
            // 
            this.TxtDPIndex.Location = new System.Drawing.Point(124, 18);
            this.TxtDPIndex.Name = "TxtDPIndex";
            this.TxtDPIndex.Size = new System.Drawing.Size(170, 21);
            // 
            // LblJson
            // 
            this.LblJson.Location = new System.Drawing.Point(3, 49);
            this.LblJson.Name = "LblJson";
            this.LblJson.Size = new System.Drawing.Size(300, 16);
            this.LblJson.Text = "";
            // 
            // label139
            // 
            this.label139.Location = new System.Drawing.Point(3, 76);
            this.label139.Name = "label139";
            this.label139.Size = new System.Drawing.Size(120, 16);
            this.label139.Text = "使能数据点";
            // 
            // CboEn
            // 
            this.CboEn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboEn.FormattingEnabled = true;
            this.CboEn.Items.AddRange(new object[] {
            "关闭",
            "开启"});
            this.CboEn.Location = new System.Drawing.Point(124, 72);
            this.CboEn.Name = "CboEn";
            this.CboEn.Size = new System.Drawing.Size(170, 20);
            // 
            // label140
            // 
            this.label140.Location = new System.Drawing.Point(3, 103);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(120, 16);
            this.label140.Text = "关键字";
            // 
            // TxtKeyStr
            // 
            this.TxtKeyStr.Location = new System.Drawing.Point(124, 99);
            this.TxtKeyStr.Name = "TxtKeyStr";
            this.TxtKeyStr.Size = new System.Drawing.Size(170, 21);
            // 
            // label141
            // 
            this.label141.Location = new System.Drawing.Point(3, 130);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(120, 16);
            this.label141.Text = "数据来源";
            // 
            // CboDFrom
            // 
            this.CboDFrom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDFrom.FormattingEnabled = true;
            this.CboDFrom.Items.AddRange(new object[] {
            "MB RTU",
            "手动输入键值组",
            "自定义命令采集,结果JSON打包上传"});
            this.CboDFrom.Location = new System.Drawing.Point(124, 126);
            this.CboDFrom.Name = "CboDFrom";
            this.CboDFrom.Size = new System.Drawing.Size(170, 20);
            // 
            // label142
            // 
            this.label142.Location = new System.Drawing.Point(3, 157);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(120, 16);
            this.label142.Text = "手动输入";
            // 
            // uIputStr
            // 
            this.uIputStr.Location = new System.Drawing.Point(124, 153);
            this.uIputStr.Name = "uIputStr";
            this.uIputStr.Size = new System.Drawing.Size(170, 21);
            // 
            // label143
            // 
            this.label143.Location = new System.Drawing.Point(3, 184);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(120, 16);
            this.label143.Text = "从站地址";
            // 
            // TxtSAddr
            // 
            this.TxtSAddr.Location = new System.Drawing.Point(124, 180);
            this.TxtSAddr.Name = "TxtSAddr";
            this.TxtSAddr.Size = new System.Drawing.Size(170, 21);
            // 
            // label144
            // 
            this.label144.Location = new System.Drawing.Point(3, 211);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(120, 16);
            this.label144.Text = "功能码";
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
            this.CboFNum.Location = new System.Drawing.Point(124, 207);
            this.CboFNum.Name = "CboFNum";
            this.CboFNum.Size = new System.Drawing.Size(170, 20);
            // 
            // label145
            // 
            this.label145.Location = new System.Drawing.Point(3, 238);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(120, 16);
            this.label145.Text = "寄存器地址";
            // 
            // TxtRAddr
            // 
            this.TxtRAddr.Location = new System.Drawing.Point(124, 234);
            this.TxtRAddr.Name = "TxtRAddr";
            this.TxtRAddr.Size = new System.Drawing.Size(170, 21);
            // 
            // label146
            // 
            this.label146.Location = new System.Drawing.Point(3, 265);
            this.label146.Name = "label146";
            this.label146.Size = new System.Drawing.Size(120, 16);
            this.label146.Text = "数据格式";
            // 
            // CboDFormat
            // 
            this.CboDFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDFormat.FormattingEnabled = true;
            this.CboDFormat.Items.AddRange(new object[] {
            "16位有符号",
            "16位无符号",
            "16位十六进制",
            "32位有符号",
            "32位无符号",
            "32位浮点"});
            this.CboDFormat.Location = new System.Drawing.Point(124, 261);
            this.CboDFormat.Name = "CboDFormat";
            this.CboDFormat.Size = new System.Drawing.Size(170, 20);
            // 
            // label147
            // 
            this.label147.Location = new System.Drawing.Point(3, 292);
            this.label147.Name = "label147";
            this.label147.Size = new System.Drawing.Size(120, 16);
            this.label147.Text = "字节顺序";
            // 
            // CboDOrder
            // 
            this.CboDOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboDOrder.FormattingEnabled = true;
            this.CboDOrder.Items.AddRange(new object[] {
            "AB CD",
            "CD AB",
            "BA DC",
            "DC BA"});
            this.CboDOrder.Location = new System.Drawing.Point(124, 288);
            this.CboDOrder.Name = "CboDOrder";
            this.CboDOrder.Size = new System.Drawing.Size(170, 20);
            // 
            // label148
            // 
            this.label148.Location = new System.Drawing.Point(3, 319);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(120, 16);
            this.label148.Text = "数据倍率";
            // 
            // CboMult
            // 
            this.CboMult.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboMult.FormattingEnabled = true;
            this.CboMult.Items.AddRange(new object[] {
            "×10^-9",
            "×10^-8",
            "×10^-7",
            "×10^-6",
            "×10^-5",
            "×10^-4",
            "×10^-3",
            "×10^-2",
            "×10^-1",
            "×10^0",
            "×10^1",
            "×10^2",
            "×10^3",
            "×10^4",
            "×10^5",
            "×10^6",
            "×10^7",
            "×10^8",
            "×10^9"});
            this.CboMult.Location = new System.Drawing.Point(124, 315);
            this.CboMult.Name = "CboMult";
            this.CboMult.Size = new System.Drawing.Size(170, 20);
            // 
            // label149
            // 
            this.label149.Location = new System.Drawing.Point(3, 346);
            this.label149.Name = "label149";
            this.label149.Size = new System.Drawing.Size(120, 16);
            this.label149.Text = "数据类型";
            // 
            // CboIsQuoto
            // 
            this.CboIsQuoto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CboIsQuoto.FormattingEnabled = true;
            this.CboIsQuoto.Items.AddRange(new object[] {
            "数值",
            "字符串(带引号)"});
            this.CboIsQuoto.Location = new System.Drawing.Point(124, 342);
            this.CboIsQuoto.Name = "CboIsQuoto";
            this.CboIsQuoto.Size = new System.Drawing.Size(170, 20);
            // 
            // label150
            // 
            this.label150.Location = new System.Drawing.Point(3, 373);
            this.label150.Name = "label150";
            this.label150.Size = new System.Drawing.Size(120, 16);
            this.label150.Text = "数据单位";
            // 
            // TxtUinit
            // 
            this.TxtUinit.Location = new System.Drawing.Point(124, 369);
            this.TxtUinit.Name = "TxtUinit";
            this.TxtUinit.Size = new System.Drawing.Size(170, 21);
            // 
            // label151
            // 
            this.label151.Location = new System.Drawing.Point(3, 400);
            this.label151.Name = "label151";
            this.label151.Size = new System.Drawing.Size(120, 16);
            this.label151.Text = "查询超时(ms)";
            // 
            // TxtNextDelay
            // 
            this.TxtNextDelay.Location = new System.Drawing.Point(124, 396);
            this.TxtNextDelay.Name = "TxtNextDelay";
            this.TxtNextDelay.Size = new System.Drawing.Size(170, 21);
            // 
            // groupBoxPoint
            // 
            this.groupBoxPoint.Controls.Add(this.label137);
            this.groupBoxPoint.Controls.Add(this.TxtDPIndex);
            this.groupBoxPoint.Controls.Add(this.LblJson);
            this.groupBoxPoint.Controls.Add(this.label139);
            this.groupBoxPoint.Controls.Add(this.CboEn);
            this.groupBoxPoint.Controls.Add(this.label140);
            this.groupBoxPoint.Controls.Add(this.TxtKeyStr);
            this.groupBoxPoint.Controls.Add(this.label141);
            this.groupBoxPoint.Controls.Add(this.CboDFrom);
            this.groupBoxPoint.Controls.Add(this.label142);
            this.groupBoxPoint.Controls.Add(this.uIputStr);
            this.groupBoxPoint.Controls.Add(this.label143);
            this.groupBoxPoint.Controls.Add(this.TxtSAddr);
            this.groupBoxPoint.Controls.Add(this.label144);
            this.groupBoxPoint.Controls.Add(this.CboFNum);
            this.groupBoxPoint.Controls.Add(this.label145);
            this.groupBoxPoint.Controls.Add(this.TxtRAddr);
            this.groupBoxPoint.Controls.Add(this.label146);
            this.groupBoxPoint.Controls.Add(this.CboDFormat);
            this.groupBoxPoint.Controls.Add(this.label147);
            this.groupBoxPoint.Controls.Add(this.CboDOrder);
            this.groupBoxPoint.Controls.Add(this.label148);
            this.groupBoxPoint.Controls.Add(this.CboMult);
            this.groupBoxPoint.Controls.Add(this.label149);
            this.groupBoxPoint.Controls.Add(this.CboIsQuoto);
            this.groupBoxPoint.Controls.Add(this.label150);
            this.groupBoxPoint.Controls.Add(this.TxtUinit);
            this.groupBoxPoint.Controls.Add(this.label151);
            this.groupBoxPoint.Controls.Add(this.TxtNextDelay);
            this.groupBoxPoint.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBoxPoint.Name = "groupBoxPoint";
            this.groupBoxPoint.Size = new System.Drawing.Size(362, 425);
            this.groupBoxPoint.TabStop = false;
            this.groupBoxPoint.Text = "数据点";
            this.TxtDPIndex.TextChanged += new System.EventHandler(this.TxtDPIndex_TextChanged);
            // 
            // UserControl3
            // 
            this.AutoScroll = true;
            this.Controls.Add(this.groupBoxPollStr);
            this.Controls.Add(this.groupBoxJsonExt);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.groupBoxPoint);
            this.Controls.Add(this.panelPoll);
            this.Name = "UserControl3";
            this.Size = new System.Drawing.Size(362, 600);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.ComboBox PollMode;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.TextBox PollingTime;
        private System.Windows.Forms.Panel panelPoll;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.CheckBox checkBoxPollEn1;
        private System.Windows.Forms.TextBox textBoxPollStr1;
        private System.Windows.Forms.CheckBox checkBoxPollCrc1;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.CheckBox checkBoxPollEn2;
        private System.Windows.Forms.TextBox textBoxPollStr2;
        private System.Windows.Forms.CheckBox checkBoxPollCrc2;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.CheckBox checkBoxPollEn3;
        private System.Windows.Forms.TextBox textBoxPollStr3;
        private System.Windows.Forms.CheckBox checkBoxPollCrc3;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.CheckBox checkBoxPollEn4;
        private System.Windows.Forms.TextBox textBoxPollStr4;
        private System.Windows.Forms.CheckBox checkBoxPollCrc4;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.CheckBox checkBoxPollEn5;
        private System.Windows.Forms.TextBox textBoxPollStr5;
        private System.Windows.Forms.CheckBox checkBoxPollCrc5;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.CheckBox checkBoxPollEn6;
        private System.Windows.Forms.TextBox textBoxPollStr6;
        private System.Windows.Forms.CheckBox checkBoxPollCrc6;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.CheckBox checkBoxPollEn7;
        private System.Windows.Forms.TextBox textBoxPollStr7;
        private System.Windows.Forms.CheckBox checkBoxPollCrc7;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.CheckBox checkBoxPollEn8;
        private System.Windows.Forms.TextBox textBoxPollStr8;
        private System.Windows.Forms.CheckBox checkBoxPollCrc8;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.CheckBox checkBoxPollEn9;
        private System.Windows.Forms.TextBox textBoxPollStr9;
        private System.Windows.Forms.CheckBox checkBoxPollCrc9;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.CheckBox checkBoxPollEn10;
        private System.Windows.Forms.TextBox textBoxPollStr10;
        private System.Windows.Forms.CheckBox checkBoxPollCrc10;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.CheckBox checkBoxPollEn11;
        private System.Windows.Forms.TextBox textBoxPollStr11;
        private System.Windows.Forms.CheckBox checkBoxPollCrc11;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.CheckBox checkBoxPollEn12;
        private System.Windows.Forms.TextBox textBoxPollStr12;
        private System.Windows.Forms.CheckBox checkBoxPollCrc12;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.CheckBox checkBoxPollEn13;
        private System.Windows.Forms.TextBox textBoxPollStr13;
        private System.Windows.Forms.CheckBox checkBoxPollCrc13;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.CheckBox checkBoxPollEn14;
        private System.Windows.Forms.TextBox textBoxPollStr14;
        private System.Windows.Forms.CheckBox checkBoxPollCrc14;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.CheckBox checkBoxPollEn15;
        private System.Windows.Forms.TextBox textBoxPollStr15;
        private System.Windows.Forms.CheckBox checkBoxPollCrc15;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.CheckBox checkBoxPollEn16;
        private System.Windows.Forms.TextBox textBoxPollStr16;
        private System.Windows.Forms.CheckBox checkBoxPollCrc16;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.CheckBox checkBoxPollEn17;
        private System.Windows.Forms.TextBox textBoxPollStr17;
        private System.Windows.Forms.CheckBox checkBoxPollCrc17;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.CheckBox checkBoxPollEn18;
        private System.Windows.Forms.TextBox textBoxPollStr18;
        private System.Windows.Forms.CheckBox checkBoxPollCrc18;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.CheckBox checkBoxPollEn19;
        private System.Windows.Forms.TextBox textBoxPollStr19;
        private System.Windows.Forms.CheckBox checkBoxPollCrc19;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.CheckBox checkBoxPollEn20;
        private System.Windows.Forms.TextBox textBoxPollStr20;
        private System.Windows.Forms.CheckBox checkBoxPollCrc20;
        private System.Windows.Forms.GroupBox groupBoxPollStr;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.ComboBox jsonPacketFormat;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.TextBox TxtJsonPubTime;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.TextBox jsonInterval;
        public System.Windows.Forms.Label label15;
        public System.Windows.Forms.ComboBox comboBox1;
        public System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.ComboBox jsonSpeedEn;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.ComboBox jsonSpeedFormat;
        private System.Windows.Forms.Label label129;
        private System.Windows.Forms.TextBox jsonSpeedKey;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.ComboBox jsonTimeEn;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.ComboBox jsonTimeFormat;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.TextBox jsonTimeKey;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.ComboBox jsonLocationEn;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.ComboBox jsonLocationFormat;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.TextBox jsonLocationKey1;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.TextBox jsonLocationKey2;
        private System.Windows.Forms.GroupBox groupBoxJsonExt;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.TextBox TxtDPIndex;
        private System.Windows.Forms.Label LblJson;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.ComboBox CboEn;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.TextBox TxtKeyStr;
        private System.Windows.Forms.Label label141;
        public System.Windows.Forms.ComboBox CboDFrom;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.TextBox uIputStr;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.TextBox TxtSAddr;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.ComboBox CboFNum;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.TextBox TxtRAddr;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.ComboBox CboDFormat;
        private System.Windows.Forms.Label label147;
        private System.Windows.Forms.ComboBox CboDOrder;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.ComboBox CboMult;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.ComboBox CboIsQuoto;
        private System.Windows.Forms.Label label150;
        private System.Windows.Forms.TextBox TxtUinit;
        private System.Windows.Forms.Label label151;
        private System.Windows.Forms.TextBox TxtNextDelay;
        private System.Windows.Forms.GroupBox groupBoxPoint;
    }
}
