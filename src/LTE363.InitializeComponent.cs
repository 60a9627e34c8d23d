/*
 * Lays out the LTE-363 window: six bordered labels act as page tabs, whose Tag values (channels
 * 0–3, data points 4, basic parameters 5) go to one shared click handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE363 : Form
    {
        /// <summary>
        /// All three parameter panels are placed at the same point and size, so they overlap.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelpublic = new System.Windows.Forms.Label();
            this.labelchannel1 = new System.Windows.Forms.Label();
            this.labelchannel2 = new System.Windows.Forms.Label();
            this.labelchannel3 = new System.Windows.Forms.Label();
            this.labelchannel4 = new System.Windows.Forms.Label();
            this.labeldatapoint = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Button();
            this.textBox_comrev = new System.Windows.Forms.RichTextBox();
            this.chanControl = new TALVEBEX.UserControl1();
            this.dataPoint1 = new TALVEBEX.UserControl3();
            this.pUControl = new TALVEBEX.UserControl2_892F();
            this.SuspendLayout();
            // 
            // labelpublic
            // 
            this.labelpublic.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelpublic.Location = new System.Drawing.Point(3, 6);
            this.labelpublic.Name = "labelpublic";
            this.labelpublic.Size = new System.Drawing.Size(61, 20);
            this.labelpublic.TabIndex = 9;
            this.labelpublic.Tag = 5;
            this.labelpublic.Text = "基本参数";
            this.labelpublic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelpublic.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // labelchannel1
            // 
            this.labelchannel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel1.Location = new System.Drawing.Point(63, 6);
            this.labelchannel1.Name = "labelchannel1";
            this.labelchannel1.Size = new System.Drawing.Size(61, 20);
            this.labelchannel1.TabIndex = 10;
            this.labelchannel1.Tag = 0;
            this.labelchannel1.Text = "通道1";
            this.labelchannel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel1.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // labelchannel2
            // 
            this.labelchannel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel2.Location = new System.Drawing.Point(123, 6);
            this.labelchannel2.Name = "labelchannel2";
            this.labelchannel2.Size = new System.Drawing.Size(61, 20);
            this.labelchannel2.TabIndex = 11;
            this.labelchannel2.Tag = 1;
            this.labelchannel2.Text = "通道2";
            this.labelchannel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel2.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // labelchannel3
            // 
            this.labelchannel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel3.Location = new System.Drawing.Point(183, 6);
            this.labelchannel3.Name = "labelchannel3";
            this.labelchannel3.Size = new System.Drawing.Size(61, 20);
            this.labelchannel3.TabIndex = 12;
            this.labelchannel3.Tag = 2;
            this.labelchannel3.Text = "通道3";
            this.labelchannel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel3.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // labelchannel4
            // 
            this.labelchannel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelchannel4.Location = new System.Drawing.Point(243, 6);
            this.labelchannel4.Name = "labelchannel4";
            this.labelchannel4.Size = new System.Drawing.Size(61, 20);
            this.labelchannel4.TabIndex = 13;
            this.labelchannel4.Tag = 3;
            this.labelchannel4.Text = "通道4";
            this.labelchannel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelchannel4.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // labeldatapoint
            // 
            this.labeldatapoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labeldatapoint.Location = new System.Drawing.Point(303, 6);
            this.labeldatapoint.Name = "labeldatapoint";
            this.labeldatapoint.Size = new System.Drawing.Size(61, 20);
            this.labeldatapoint.TabIndex = 14;
            this.labeldatapoint.Tag = 4;
            this.labeldatapoint.Text = "数据点采集";
            this.labeldatapoint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labeldatapoint.Click += new System.EventHandler(this.labelPage_Click);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(370, 6);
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
            this.label2.Location = new System.Drawing.Point(436, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 23);
            this.label2.TabIndex = 375;
            this.label2.Text = "导入参数";
            this.label2.UseVisualStyleBackColor = true;
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.BackColor = System.Drawing.SystemColors.Window;
            this.textBox_comrev.HideSelection = false;
            this.textBox_comrev.Location = new System.Drawing.Point(370, 35);
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.ReadOnly = true;
            this.textBox_comrev.Size = new System.Drawing.Size(358, 575);
            this.textBox_comrev.TabIndex = 364;
            this.textBox_comrev.Text = "";
            // 
            // chanControl
            // 
            this.chanControl.AutoScroll = true;
            this.chanControl.Location = new System.Drawing.Point(0, 30);
            this.chanControl.Name = "chanControl";
            this.chanControl.Size = new System.Drawing.Size(370, 582);
            this.chanControl.TabIndex = 373;
            // 
            // dataPoint1
            // 
            this.dataPoint1.AutoScroll = true;
            this.dataPoint1.Location = new System.Drawing.Point(0, 30);
            this.dataPoint1.Name = "dataPoint1";
            this.dataPoint1.Size = new System.Drawing.Size(370, 582);
            this.dataPoint1.TabIndex = 372;
            // 
            // pUControl
            // 
            this.pUControl.AutoScroll = true;
            this.pUControl.Location = new System.Drawing.Point(0, 30);
            this.pUControl.Name = "pUControl";
            this.pUControl.Size = new System.Drawing.Size(370, 582);
            this.pUControl.TabIndex = 0;
            // 
            // LTE363
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.ClientSize = new System.Drawing.Size(734, 616);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBox_comrev);
            this.Controls.Add(this.chanControl);
            this.Controls.Add(this.dataPoint1);
            this.Controls.Add(this.pUControl);
            this.Controls.Add(this.labelpublic);
            this.Controls.Add(this.labelchannel1);
            this.Controls.Add(this.labelchannel2);
            this.Controls.Add(this.labelchannel3);
            this.Controls.Add(this.labelchannel4);
            this.Controls.Add(this.labeldatapoint);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "LTE363";
            this.Text = "TAS-LTE-363";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LTE363_FormClosed);
            this.ResumeLayout(false);

        }

        private Label labelpublic;
        private Label labelchannel1;
        private Label labelchannel2;
        private Label labelchannel3;
        private Label labelchannel4;
        private Label labeldatapoint;
        /// <summary>
        /// label1 and label2 are buttons: export and import.
        /// </summary>
        private Button label1;
        private Button label2;
        private RichTextBox textBox_comrev;
        private UserControl1 chanControl;
        private UserControl3 dataPoint1;
        private UserControl2_892F pUControl;
    }
}
