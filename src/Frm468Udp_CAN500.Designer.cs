namespace TALVEBEX
{
    partial class Frm468Udp_CAN500 : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblPort1 = new System.Windows.Forms.Label();
            this.LblPort2 = new System.Windows.Forms.Label();
            this.LblFindEquip = new System.Windows.Forms.Label();
            this.LblReadParm = new System.Windows.Forms.Label();
            this.LblSetParm = new System.Windows.Forms.Label();
            this.LblRestart = new System.Windows.Forms.Label();
            this.LblPublic = new System.Windows.Forms.Label();
            this.LblFactory = new System.Windows.Forms.Label();
            this.LblClearLog = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.choose = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.LblPort3 = new System.Windows.Forms.Label();
            this.canPortControl = new TALVEBEX.CanPortControlClass();
            this.pUControl1 = new TALVEBEX.pUControl_CAN500();
            this.chanControl = new TALVEBEX.UserPortParameterClass_CAN500();
            this.cEquipList = new TALVEBEX.ControlEquipList_CAN500();
            this.SuspendLayout();
            // 
            // LblPort1
            // 
            this.LblPort1.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.LblPort1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblPort1.Location = new System.Drawing.Point(501, 37);
            this.LblPort1.Margin = new System.Windows.Forms.Padding(0);
            this.LblPort1.Name = "LblPort1";
            this.LblPort1.Size = new System.Drawing.Size(59, 20);
            this.LblPort1.TabIndex = 2;
            this.LblPort1.Text = "RS485";
            this.LblPort1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPort1.Click += new System.EventHandler(this.LblPort1_Click);
            this.LblPort1.MouseEnter += new System.EventHandler(this.LblPort1_MouseEnter);
            this.LblPort1.MouseLeave += new System.EventHandler(this.LblPort1_MouseLeave);
            // 
            // LblPort2
            // 
            this.LblPort2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblPort2.Location = new System.Drawing.Point(563, 37);
            this.LblPort2.Margin = new System.Windows.Forms.Padding(0);
            this.LblPort2.Name = "LblPort2";
            this.LblPort2.Size = new System.Drawing.Size(59, 20);
            this.LblPort2.TabIndex = 3;
            this.LblPort2.Text = "CAN口1";
            this.LblPort2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPort2.Click += new System.EventHandler(this.LblPort2_Click);
            this.LblPort2.MouseEnter += new System.EventHandler(this.LblPort2_MouseEnter);
            this.LblPort2.MouseLeave += new System.EventHandler(this.LblPort2_MouseLeave);
            // 
            // LblFindEquip
            // 
            this.LblFindEquip.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblFindEquip.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFindEquip.Location = new System.Drawing.Point(2, 4);
            this.LblFindEquip.Name = "LblFindEquip";
            this.LblFindEquip.Size = new System.Drawing.Size(58, 30);
            this.LblFindEquip.TabIndex = 10;
            this.LblFindEquip.Text = "搜索设备";
            this.LblFindEquip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblFindEquip.Click += new System.EventHandler(this.LblFindEquip_Click);
            this.LblFindEquip.MouseEnter += new System.EventHandler(this.LblFindEquip_MouseEnter);
            this.LblFindEquip.MouseLeave += new System.EventHandler(this.LblFindEquip_MouseLeave);
            // 
            // LblReadParm
            // 
            this.LblReadParm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblReadParm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblReadParm.Location = new System.Drawing.Point(69, 4);
            this.LblReadParm.Name = "LblReadParm";
            this.LblReadParm.Size = new System.Drawing.Size(58, 30);
            this.LblReadParm.TabIndex = 11;
            this.LblReadParm.Text = "读取参数";
            this.LblReadParm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblReadParm.Click += new System.EventHandler(this.LblReadParm_Click);
            this.LblReadParm.MouseEnter += new System.EventHandler(this.LblReadParm_MouseEnter);
            this.LblReadParm.MouseLeave += new System.EventHandler(this.LblReadParm_MouseLeave);
            // 
            // LblSetParm
            // 
            this.LblSetParm.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSetParm.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblSetParm.Location = new System.Drawing.Point(136, 4);
            this.LblSetParm.Name = "LblSetParm";
            this.LblSetParm.Size = new System.Drawing.Size(58, 30);
            this.LblSetParm.TabIndex = 12;
            this.LblSetParm.Text = "配置参数";
            this.LblSetParm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSetParm.Click += new System.EventHandler(this.LblSetParm_Click);
            this.LblSetParm.MouseEnter += new System.EventHandler(this.LblSetParm_MouseEnter);
            this.LblSetParm.MouseLeave += new System.EventHandler(this.LblSetParm_MouseLeave);
            // 
            // LblRestart
            // 
            this.LblRestart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblRestart.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblRestart.Location = new System.Drawing.Point(202, 4);
            this.LblRestart.Name = "LblRestart";
            this.LblRestart.Size = new System.Drawing.Size(58, 30);
            this.LblRestart.TabIndex = 13;
            this.LblRestart.Text = "重启设备";
            this.LblRestart.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblRestart.Click += new System.EventHandler(this.LblRestart_Click);
            this.LblRestart.MouseEnter += new System.EventHandler(this.LblRestart_MouseEnter);
            this.LblRestart.MouseLeave += new System.EventHandler(this.LblRestart_MouseLeave);
            // 
            // LblPublic
            // 
            this.LblPublic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblPublic.Location = new System.Drawing.Point(439, 37);
            this.LblPublic.Margin = new System.Windows.Forms.Padding(0);
            this.LblPublic.Name = "LblPublic";
            this.LblPublic.Size = new System.Drawing.Size(59, 20);
            this.LblPublic.TabIndex = 15;
            this.LblPublic.Text = "公共";
            this.LblPublic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPublic.Click += new System.EventHandler(this.LblPublic_Click);
            this.LblPublic.MouseEnter += new System.EventHandler(this.LblPublic_MouseEnter);
            this.LblPublic.MouseLeave += new System.EventHandler(this.LblPublic_MouseLeave);
            // 
            // LblFactory
            // 
            this.LblFactory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblFactory.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblFactory.Location = new System.Drawing.Point(268, 4);
            this.LblFactory.Name = "LblFactory";
            this.LblFactory.Size = new System.Drawing.Size(82, 30);
            this.LblFactory.TabIndex = 18;
            this.LblFactory.Text = "恢复出厂设置";
            this.LblFactory.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblFactory.Click += new System.EventHandler(this.LblFactory_Click);
            this.LblFactory.MouseEnter += new System.EventHandler(this.LblFactory_MouseEnter);
            this.LblFactory.MouseLeave += new System.EventHandler(this.LblFactory_MouseLeave);
            // 
            // LblClearLog
            // 
            this.LblClearLog.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblClearLog.Cursor = System.Windows.Forms.Cursors.Default;
            this.LblClearLog.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.LblClearLog.Location = new System.Drawing.Point(357, 4);
            this.LblClearLog.Name = "LblClearLog";
            this.LblClearLog.Size = new System.Drawing.Size(75, 30);
            this.LblClearLog.TabIndex = 19;
            this.LblClearLog.Text = "清除日志";
            this.LblClearLog.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblClearLog.Click += new System.EventHandler(this.LblClearLog_Click);
            this.LblClearLog.MouseEnter += new System.EventHandler(this.LblClearLog_MouseEnter);
            this.LblClearLog.MouseLeave += new System.EventHandler(this.LblClearLog_MouseLeave);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // choose
            // 
            this.choose.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.choose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.choose.Location = new System.Drawing.Point(721, 4);
            this.choose.Name = "choose";
            this.choose.Size = new System.Drawing.Size(94, 30);
            this.choose.TabIndex = 20;
            this.choose.Text = "选择产品型号";
            this.choose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.choose.Click += new System.EventHandler(this.label1_Click);
            this.choose.MouseEnter += new System.EventHandler(this.choose_MouseEnter);
            this.choose.MouseLeave += new System.EventHandler(this.choose_MouseLeave);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Cursor = System.Windows.Forms.Cursors.Default;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(660, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 30);
            this.label1.TabIndex = 23;
            this.label1.Text = "导出参数";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            this.label1.Click += new System.EventHandler(this.label1_Click_1);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(598, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 30);
            this.label2.TabIndex = 22;
            this.label2.Text = "导入参数";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label2.Visible = false;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // LblPort3
            // 
            this.LblPort3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblPort3.Location = new System.Drawing.Point(625, 37);
            this.LblPort3.Margin = new System.Windows.Forms.Padding(0);
            this.LblPort3.Name = "LblPort3";
            this.LblPort3.Size = new System.Drawing.Size(59, 20);
            this.LblPort3.TabIndex = 24;
            this.LblPort3.Text = "CAN口2";
            this.LblPort3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblPort3.Click += new System.EventHandler(this.LblPort3_Click);
            this.LblPort3.MouseEnter += new System.EventHandler(this.LblPort3_MouseEnter);
            this.LblPort3.MouseLeave += new System.EventHandler(this.LblPort3_MouseLeave);
            // 
            // canPortControl
            // 
            this.canPortControl.AutoScroll = true;
            this.canPortControl.Location = new System.Drawing.Point(439, 60);
            this.canPortControl.MinimumSize = new System.Drawing.Size(365, 577);
            this.canPortControl.Name = "canPortControl";
            this.canPortControl.Size = new System.Drawing.Size(365, 577);
            this.canPortControl.TabIndex = 25;
            // 
            // pUControl1
            // 
            this.pUControl1.AutoScroll = true;
            this.pUControl1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pUControl1.Location = new System.Drawing.Point(439, 60);
            this.pUControl1.Name = "pUControl1";
            this.pUControl1.Size = new System.Drawing.Size(376, 537);
            this.pUControl1.TabIndex = 21;
            // 
            // chanControl
            // 
            this.chanControl.AutoScroll = true;
            this.chanControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.chanControl.Location = new System.Drawing.Point(439, 60);
            this.chanControl.MinimumSize = new System.Drawing.Size(365, 577);
            this.chanControl.Name = "chanControl";
            this.chanControl.Size = new System.Drawing.Size(377, 577);
            this.chanControl.TabIndex = 1;
            // 
            // cEquipList
            // 
            this.cEquipList.Location = new System.Drawing.Point(2, 37);
            this.cEquipList.Name = "cEquipList";
            this.cEquipList.Size = new System.Drawing.Size(431, 560);
            this.cEquipList.TabIndex = 16;
            this.cEquipList.Load += new System.EventHandler(this.cEquipList_Load);
            // 
            // Frm468Udp_CAN500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(822, 598);
            this.Controls.Add(this.canPortControl);
            this.Controls.Add(this.LblPort3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.pUControl1);
            this.Controls.Add(this.chanControl);
            this.Controls.Add(this.choose);
            this.Controls.Add(this.LblClearLog);
            this.Controls.Add(this.LblFactory);
            this.Controls.Add(this.cEquipList);
            this.Controls.Add(this.LblPublic);
            this.Controls.Add(this.LblRestart);
            this.Controls.Add(this.LblSetParm);
            this.Controls.Add(this.LblReadParm);
            this.Controls.Add(this.LblFindEquip);
            this.Controls.Add(this.LblPort2);
            this.Controls.Add(this.LblPort1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm468Udp_CAN500";
            this.Text = "Can500 UDP配置工具";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm468Udp_CAN500_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm468Udp_CAN500_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
