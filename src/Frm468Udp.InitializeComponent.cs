/*
 * Lays out the form's labels, overlapping panels and equipment list, and wires their click and
 * hover handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        private static bool stopThdUdpListen = false;
        private static byte[] udpRecvBuf = new byte[100000];

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LblPort1 = new Label();
            this.LblPort2 = new Label();
            this.LblPort3 = new Label();
            this.LblPort4 = new Label();
            this.LblPort8 = new Label();
            this.LblPort7 = new Label();
            this.LblPort6 = new Label();
            this.LblPort5 = new Label();
            this.LblFindEquip = new Label();
            this.LblReadParm = new Label();
            this.LblSetParm = new Label();
            this.LblRestart = new Label();
            this.LblPublic = new Label();
            this.LblFactory = new Label();
            this.LblClearLog = new Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.choose = new Label();
            this.pUControl1 = new pUControl_CAN500();
            this.chanControl = new UserPortParameterClass_CAN500();
            this.cEquipList = new ControlEquipList_CAN500();
            this.label1 = new Label();
            this.label2 = new Label();
            this.SuspendLayout();
            // 
            // LblPort1
            // 
            this.LblPort1.BackColor = SystemColors.ActiveCaption;
            this.LblPort1.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort1.Location = new Point(481, 37);
            this.LblPort1.Margin = new Padding(0);
            this.LblPort1.Name = "LblPort1";
            this.LblPort1.Size = new Size(37, 20);
            this.LblPort1.TabIndex = 2;
            this.LblPort1.Text = "串口1";
            this.LblPort1.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort1.Click += new EventHandler(this.LblPort1_Click);
            this.LblPort1.MouseEnter += new EventHandler(this.LblPort1_MouseEnter);
            this.LblPort1.MouseLeave += new EventHandler(this.LblPort1_MouseLeave);
            // 
            // LblPort2
            // 
            this.LblPort2.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort2.Location = new Point(524, 37);
            this.LblPort2.Margin = new Padding(0);
            this.LblPort2.Name = "LblPort2";
            this.LblPort2.Size = new Size(37, 20);
            this.LblPort2.TabIndex = 3;
            this.LblPort2.Text = "串口2";
            this.LblPort2.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort2.Click += new EventHandler(this.LblPort2_Click);
            this.LblPort2.MouseEnter += new EventHandler(this.LblPort2_MouseEnter);
            this.LblPort2.MouseLeave += new EventHandler(this.LblPort2_MouseLeave);
            // 
            // LblPort3
            // 
            this.LblPort3.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort3.Location = new Point(566, 37);
            this.LblPort3.Margin = new Padding(0);
            this.LblPort3.Name = "LblPort3";
            this.LblPort3.Size = new Size(37, 20);
            this.LblPort3.TabIndex = 4;
            this.LblPort3.Text = "串口3";
            this.LblPort3.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort3.Click += new EventHandler(this.LblPort3_Click);
            this.LblPort3.MouseEnter += new EventHandler(this.LblPort3_MouseEnter);
            this.LblPort3.MouseLeave += new EventHandler(this.LblPort3_MouseLeave);
            // 
            // LblPort4
            // 
            this.LblPort4.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort4.Location = new Point(609, 37);
            this.LblPort4.Margin = new Padding(0);
            this.LblPort4.Name = "LblPort4";
            this.LblPort4.Size = new Size(37, 20);
            this.LblPort4.TabIndex = 5;
            this.LblPort4.Text = "串口4";
            this.LblPort4.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort4.Click += new EventHandler(this.LblPort4_Click);
            this.LblPort4.MouseEnter += new EventHandler(this.LblPort4_MouseEnter);
            this.LblPort4.MouseLeave += new EventHandler(this.LblPort4_MouseLeave);
            // 
            // LblPort8
            // 
            this.LblPort8.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort8.Location = new Point(778, 37);
            this.LblPort8.Margin = new Padding(0);
            this.LblPort8.Name = "LblPort8";
            this.LblPort8.Size = new Size(37, 20);
            this.LblPort8.TabIndex = 9;
            this.LblPort8.Text = "串口8";
            this.LblPort8.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort8.Click += new EventHandler(this.LblPort8_Click);
            this.LblPort8.MouseEnter += new EventHandler(this.LblPort8_MouseEnter);
            this.LblPort8.MouseLeave += new EventHandler(this.LblPort8_MouseLeave);
            // 
            // LblPort7
            // 
            this.LblPort7.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort7.Location = new Point(735, 37);
            this.LblPort7.Margin = new Padding(0);
            this.LblPort7.Name = "LblPort7";
            this.LblPort7.Size = new Size(37, 20);
            this.LblPort7.TabIndex = 8;
            this.LblPort7.Text = "串口7";
            this.LblPort7.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort7.Click += new EventHandler(this.LblPort7_Click);
            this.LblPort7.MouseEnter += new EventHandler(this.LblPort7_MouseEnter);
            this.LblPort7.MouseLeave += new EventHandler(this.LblPort7_MouseLeave);
            // 
            // LblPort6
            // 
            this.LblPort6.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort6.Location = new Point(692, 37);
            this.LblPort6.Margin = new Padding(0);
            this.LblPort6.Name = "LblPort6";
            this.LblPort6.Size = new Size(37, 20);
            this.LblPort6.TabIndex = 7;
            this.LblPort6.Text = "串口6";
            this.LblPort6.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort6.Click += new EventHandler(this.LblPort6_Click);
            this.LblPort6.MouseEnter += new EventHandler(this.LblPort6_MouseEnter);
            this.LblPort6.MouseLeave += new EventHandler(this.LblPort6_MouseLeave);
            // 
            // LblPort5
            // 
            this.LblPort5.BorderStyle = BorderStyle.FixedSingle;
            this.LblPort5.Location = new Point(651, 37);
            this.LblPort5.Margin = new Padding(0);
            this.LblPort5.Name = "LblPort5";
            this.LblPort5.Size = new Size(37, 20);
            this.LblPort5.TabIndex = 6;
            this.LblPort5.Text = "串口5";
            this.LblPort5.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPort5.Click += new EventHandler(this.LblPort5_Click);
            this.LblPort5.MouseEnter += new EventHandler(this.LblPort5_MouseEnter);
            this.LblPort5.MouseLeave += new EventHandler(this.LblPort5_MouseLeave);
            // 
            // LblFindEquip
            // 
            this.LblFindEquip.BorderStyle = BorderStyle.FixedSingle;
            this.LblFindEquip.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblFindEquip.Location = new Point(2, 4);
            this.LblFindEquip.Name = "LblFindEquip";
            this.LblFindEquip.Size = new Size(58, 30);
            this.LblFindEquip.TabIndex = 10;
            this.LblFindEquip.Text = "搜索设备";
            this.LblFindEquip.TextAlign = ContentAlignment.MiddleCenter;
            this.LblFindEquip.Click += new EventHandler(this.LblFindEquip_Click);
            this.LblFindEquip.MouseEnter += new EventHandler(this.LblFindEquip_MouseEnter);
            this.LblFindEquip.MouseLeave += new EventHandler(this.LblFindEquip_MouseLeave);
            // 
            // LblReadParm
            // 
            this.LblReadParm.BorderStyle = BorderStyle.FixedSingle;
            this.LblReadParm.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblReadParm.Location = new Point(69, 4);
            this.LblReadParm.Name = "LblReadParm";
            this.LblReadParm.Size = new Size(58, 30);
            this.LblReadParm.TabIndex = 11;
            this.LblReadParm.Text = "读取参数";
            this.LblReadParm.TextAlign = ContentAlignment.MiddleCenter;
            this.LblReadParm.Click += new EventHandler(this.LblReadParm_Click);
            this.LblReadParm.MouseEnter += new EventHandler(this.LblReadParm_MouseEnter);
            this.LblReadParm.MouseLeave += new EventHandler(this.LblReadParm_MouseLeave);
            // 
            // LblSetParm
            // 
            this.LblSetParm.BorderStyle = BorderStyle.FixedSingle;
            this.LblSetParm.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblSetParm.Location = new Point(136, 4);
            this.LblSetParm.Name = "LblSetParm";
            this.LblSetParm.Size = new Size(58, 30);
            this.LblSetParm.TabIndex = 12;
            this.LblSetParm.Text = "配置参数";
            this.LblSetParm.TextAlign = ContentAlignment.MiddleCenter;
            this.LblSetParm.Click += new EventHandler(this.LblSetParm_Click);
            this.LblSetParm.MouseEnter += new EventHandler(this.LblSetParm_MouseEnter);
            this.LblSetParm.MouseLeave += new EventHandler(this.LblSetParm_MouseLeave);
            // 
            // LblRestart
            // 
            this.LblRestart.BorderStyle = BorderStyle.FixedSingle;
            this.LblRestart.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblRestart.Location = new Point(202, 4);
            this.LblRestart.Name = "LblRestart";
            this.LblRestart.Size = new Size(58, 30);
            this.LblRestart.TabIndex = 13;
            this.LblRestart.Text = "重启设备";
            this.LblRestart.TextAlign = ContentAlignment.MiddleCenter;
            this.LblRestart.Click += new EventHandler(this.LblRestart_Click);
            this.LblRestart.MouseEnter += new EventHandler(this.LblRestart_MouseEnter);
            this.LblRestart.MouseLeave += new EventHandler(this.LblRestart_MouseLeave);
            // 
            // LblPublic
            // 
            this.LblPublic.BorderStyle = BorderStyle.FixedSingle;
            this.LblPublic.Location = new Point(439, 37);
            this.LblPublic.Margin = new Padding(0);
            this.LblPublic.Name = "LblPublic";
            this.LblPublic.Size = new Size(37, 20);
            this.LblPublic.TabIndex = 15;
            this.LblPublic.Text = "公共";
            this.LblPublic.TextAlign = ContentAlignment.MiddleCenter;
            this.LblPublic.Click += new EventHandler(this.LblPublic_Click);
            this.LblPublic.MouseEnter += new EventHandler(this.LblPublic_MouseEnter);
            this.LblPublic.MouseLeave += new EventHandler(this.LblPublic_MouseLeave);
            // 
            // LblFactory
            // 
            this.LblFactory.BorderStyle = BorderStyle.FixedSingle;
            this.LblFactory.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblFactory.Location = new Point(268, 4);
            this.LblFactory.Name = "LblFactory";
            this.LblFactory.Size = new Size(82, 30);
            this.LblFactory.TabIndex = 18;
            this.LblFactory.Text = "恢复出厂设置";
            this.LblFactory.TextAlign = ContentAlignment.MiddleCenter;
            this.LblFactory.Click += new EventHandler(this.LblFactory_Click);
            this.LblFactory.MouseEnter += new EventHandler(this.LblFactory_MouseEnter);
            this.LblFactory.MouseLeave += new EventHandler(this.LblFactory_MouseLeave);
            // 
            // LblClearLog
            // 
            this.LblClearLog.BorderStyle = BorderStyle.FixedSingle;
            this.LblClearLog.Cursor = Cursors.Default;
            this.LblClearLog.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.LblClearLog.Location = new Point(357, 4);
            this.LblClearLog.Name = "LblClearLog";
            this.LblClearLog.Size = new Size(75, 30);
            this.LblClearLog.TabIndex = 19;
            this.LblClearLog.Text = "清除日志";
            this.LblClearLog.TextAlign = ContentAlignment.MiddleCenter;
            this.LblClearLog.Click += new EventHandler(this.LblClearLog_Click);
            this.LblClearLog.MouseEnter += new EventHandler(this.LblClearLog_MouseEnter);
            this.LblClearLog.MouseLeave += new EventHandler(this.LblClearLog_MouseLeave);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            // 
            // choose
            // 
            this.choose.BorderStyle = BorderStyle.FixedSingle;
            this.choose.FlatStyle = FlatStyle.Flat;
            this.choose.Location = new Point(721, 4);
            this.choose.Name = "choose";
            this.choose.Size = new Size(94, 30);
            this.choose.TabIndex = 20;
            this.choose.Text = "选择产品型号";
            this.choose.TextAlign = ContentAlignment.MiddleCenter;
            this.choose.Click += new EventHandler(this.label1_Click);
            this.choose.MouseEnter += new EventHandler(this.choose_MouseEnter);
            this.choose.MouseLeave += new EventHandler(this.choose_MouseLeave);
            // 
            // pUControl1
            // 
            this.pUControl1.AutoScroll = true;
            this.pUControl1.BorderStyle = BorderStyle.FixedSingle;
            this.pUControl1.Location = new Point(439, 60);
            this.pUControl1.Name = "pUControl1";
            this.pUControl1.Size = new Size(376, 537);
            this.pUControl1.TabIndex = 21;
            // 
            // chanControl
            // 
            this.chanControl.AutoScroll = true;
            this.chanControl.BorderStyle = BorderStyle.FixedSingle;
            this.chanControl.Location = new Point(439, 60);
            this.chanControl.MinimumSize = new Size(365, 577);
            this.chanControl.Name = "chanControl";
            this.chanControl.Size = new Size(377, 577);
            this.chanControl.TabIndex = 1;
            // 
            // cEquipList
            // 
            this.cEquipList.Location = new Point(2, 37);
            this.cEquipList.Name = "cEquipList";
            this.cEquipList.Size = new Size(431, 560);
            this.cEquipList.TabIndex = 16;
            this.cEquipList.Load += new EventHandler(this.cEquipList_Load);
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Cursor = Cursors.Default;
            this.label1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new Point(660, 4);
            this.label1.Name = "label1";
            this.label1.Size = new Size(56, 30);
            this.label1.TabIndex = 23;
            this.label1.Text = "导出参数";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.Click += new EventHandler(this.label1_Click_1);
            // 
            // label2
            // 
            this.label2.BorderStyle = BorderStyle.FixedSingle;
            this.label2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new Point(598, 4);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 30);
            this.label2.TabIndex = 22;
            this.label2.Text = "导入参数";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label2.Click += new EventHandler(this.label2_Click);
            // 
            // Frm468Udp
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(822, 598);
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
            this.Controls.Add(this.LblPort8);
            this.Controls.Add(this.LblPort7);
            this.Controls.Add(this.LblPort6);
            this.Controls.Add(this.LblPort5);
            this.Controls.Add(this.LblPort4);
            this.Controls.Add(this.LblPort3);
            this.Controls.Add(this.LblPort2);
            this.Controls.Add(this.LblPort1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Frm468Udp";
            this.Text = "468 UDP配置工具";
            this.FormClosing += new FormClosingEventHandler(this.Frm468Udp_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.Frm468Udp_FormClosed);
            this.Load += new EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
        }
    }
}
