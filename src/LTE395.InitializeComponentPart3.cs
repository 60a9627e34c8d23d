/*
 * Lays out per-channel settings controls and fills the channel 2 and 3 tabs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE395
    {
        /// <summary>
        /// Each 1040-pixel-high panel scrolls inside its 427-pixel-high AutoScroll tab.
        /// </summary>
        private void InitializeComponentPart3()
        {
            this.label69.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label69.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label69.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label69.Location = new System.Drawing.Point(12, 183);
            this.label69.Name = "label69";
            this.label69.Size = new System.Drawing.Size(61, 19);
            this.label69.TabIndex = 247;
            this.label69.Text = "注册内容";
            //
            // willtopic1
            //
            this.willtopic1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.willtopic1.Location = new System.Drawing.Point(83, 770);
            this.willtopic1.Name = "willtopic1";
            this.willtopic1.Size = new System.Drawing.Size(205, 21);
            this.willtopic1.TabIndex = 352;
            //
            // pubtxt1
            //
            this.pubtxt1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pubtxt1.Location = new System.Drawing.Point(83, 624);
            this.pubtxt1.Name = "pubtxt1";
            this.pubtxt1.Size = new System.Drawing.Size(118, 21);
            this.pubtxt1.TabIndex = 344;
            //
            // registdata1
            //
            this.registdata1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.registdata1.Location = new System.Drawing.Point(83, 213);
            this.registdata1.Name = "registdata1";
            this.registdata1.Size = new System.Drawing.Size(150, 21);
            this.registdata1.TabIndex = 248;
            //
            // label70
            //
            this.label70.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label70.AutoSize = true;
            this.label70.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label70.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label70.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label70.Location = new System.Drawing.Point(12, 770);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(61, 19);
            this.label70.TabIndex = 351;
            this.label70.Text = "遗嘱主题";
            //
            // label71
            //
            this.label71.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label71.AutoSize = true;
            this.label71.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label71.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label71.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label71.Location = new System.Drawing.Point(13, 389);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(49, 19);
            this.label71.TabIndex = 317;
            this.label71.Text = "设备ID";
            //
            // label72
            //
            this.label72.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label72.AutoSize = true;
            this.label72.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label72.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label72.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label72.Location = new System.Drawing.Point(12, 307);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(61, 19);
            this.label72.TabIndex = 252;
            this.label72.Text = "心跳时间";
            //
            // PubEn1
            //
            this.PubEn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.PubEn1.BackColor = System.Drawing.Color.Transparent;
            this.PubEn1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PubEn1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PubEn1.Location = new System.Drawing.Point(2, 624);
            this.PubEn1.Name = "PubEn1";
            this.PubEn1.Size = new System.Drawing.Size(80, 20);
            this.PubEn1.TabIndex = 343;
            this.PubEn1.Text = "使能推送";
            this.PubEn1.UseVisualStyleBackColor = false;
            //
            // textBox74
            //
            this.textBox74.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox74.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox74.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox74.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox74.Location = new System.Drawing.Point(2, 243);
            this.textBox74.Name = "textBox74";
            this.textBox74.Size = new System.Drawing.Size(301, 24);
            this.textBox74.TabIndex = 250;
            this.textBox74.Text = "心跳参数";
            this.textBox74.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SubQos1
            //
            this.SubQos1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.SubQos1.Location = new System.Drawing.Point(244, 592);
            this.SubQos1.Name = "SubQos1";
            this.SubQos1.Size = new System.Drawing.Size(44, 21);
            this.SubQos1.TabIndex = 342;
            //
            // textBox76
            //
            this.textBox76.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox76.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox76.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox76.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox76.Location = new System.Drawing.Point(2, 332);
            this.textBox76.Name = "textBox76";
            this.textBox76.Size = new System.Drawing.Size(301, 24);
            this.textBox76.TabIndex = 315;
            this.textBox76.Text = "云参数";
            this.textBox76.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // hearttime1
            //
            this.hearttime1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.hearttime1.Location = new System.Drawing.Point(83, 307);
            this.hearttime1.Name = "hearttime1";
            this.hearttime1.Size = new System.Drawing.Size(150, 21);
            this.hearttime1.TabIndex = 251;
            //
            // textBox78
            //
            this.textBox78.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox78.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox78.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox78.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox78.Location = new System.Drawing.Point(2, 443);
            this.textBox78.Name = "textBox78";
            this.textBox78.Size = new System.Drawing.Size(302, 24);
            this.textBox78.TabIndex = 289;
            this.textBox78.Text = "MQTT信息";
            this.textBox78.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label73
            //
            this.label73.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label73.AutoSize = true;
            this.label73.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label73.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label73.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label73.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label73.Location = new System.Drawing.Point(204, 592);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(34, 19);
            this.label73.TabIndex = 341;
            this.label73.Text = "Qos";
            //
            // label74
            //
            this.label74.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label74.AutoSize = true;
            this.label74.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label74.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label74.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label74.Location = new System.Drawing.Point(29, 528);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(48, 19);
            this.label74.TabIndex = 329;
            this.label74.Text = "用户名";
            //
            // mqttuserid1
            //
            this.mqttuserid1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.mqttuserid1.Location = new System.Drawing.Point(83, 527);
            this.mqttuserid1.Name = "mqttuserid1";
            this.mqttuserid1.Size = new System.Drawing.Size(205, 21);
            this.mqttuserid1.TabIndex = 330;
            //
            // label75
            //
            this.label75.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label75.AutoSize = true;
            this.label75.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label75.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label75.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label75.Location = new System.Drawing.Point(15, 559);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(61, 19);
            this.label75.TabIndex = 331;
            this.label75.Text = "用户密码";
            //
            // Subtxt1
            //
            this.Subtxt1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Subtxt1.Location = new System.Drawing.Point(83, 592);
            this.Subtxt1.Name = "Subtxt1";
            this.Subtxt1.Size = new System.Drawing.Size(118, 21);
            this.Subtxt1.TabIndex = 340;
            //
            // mqttpassword1
            //
            this.mqttpassword1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.mqttpassword1.Location = new System.Drawing.Point(83, 559);
            this.mqttpassword1.Name = "mqttpassword1";
            this.mqttpassword1.Size = new System.Drawing.Size(205, 21);
            this.mqttpassword1.TabIndex = 332;
            //
            // label76
            //
            this.label76.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label76.AutoSize = true;
            this.label76.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label76.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label76.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label76.Location = new System.Drawing.Point(1, 472);
            this.label76.Name = "label76";
            this.label76.Size = new System.Drawing.Size(73, 19);
            this.label76.TabIndex = 333;
            this.label76.Text = "MQTT地址";
            //
            // SubEn1
            //
            this.SubEn1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.SubEn1.BackColor = System.Drawing.Color.Transparent;
            this.SubEn1.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubEn1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SubEn1.Location = new System.Drawing.Point(2, 592);
            this.SubEn1.Name = "SubEn1";
            this.SubEn1.Size = new System.Drawing.Size(80, 20);
            this.SubEn1.TabIndex = 339;
            this.SubEn1.Text = "使能订阅";
            this.SubEn1.UseVisualStyleBackColor = false;
            //
            // MqttIP1
            //
            this.MqttIP1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.MqttIP1.Location = new System.Drawing.Point(83, 471);
            this.MqttIP1.Name = "MqttIP1";
            this.MqttIP1.Size = new System.Drawing.Size(208, 21);
            this.MqttIP1.TabIndex = 336;
            //
            // label77
            //
            this.label77.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label77.AutoSize = true;
            this.label77.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label77.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label77.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label77.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label77.Location = new System.Drawing.Point(40, 501);
            this.label77.Name = "label77";
            this.label77.Size = new System.Drawing.Size(35, 19);
            this.label77.TabIndex = 337;
            this.label77.Text = "端口";
            //
            // MqttPort1
            //
            this.MqttPort1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.MqttPort1.Location = new System.Drawing.Point(83, 500);
            this.MqttPort1.Name = "MqttPort1";
            this.MqttPort1.Size = new System.Drawing.Size(97, 21);
            this.MqttPort1.TabIndex = 338;
            //
            // tabPage3
            //
            this.tabPage3.AutoScroll = true;
            this.tabPage3.Controls.Add(this.panel1);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(325, 427);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "通道2";
            this.tabPage3.UseVisualStyleBackColor = true;
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.panel1.Controls.Add(this.label138);
            this.panel1.Controls.Add(this.RECVTIMEO2);
            this.panel1.Controls.Add(this.textBox18);
            this.panel1.Controls.Add(this.textBox3);
            this.panel1.Controls.Add(this.SSLMode2);
            this.panel1.Controls.Add(this.Keepdialog2);
            this.panel1.Controls.Add(this.DTUPackedTime2);
            this.panel1.Controls.Add(this.registcontent2);
            this.panel1.Controls.Add(this.DTUPackedLen2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.AgreementFrequency2);
            this.panel1.Controls.Add(this.label109);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label111);
            this.panel1.Controls.Add(this.textBox1);
            this.panel1.Controls.Add(this.label112);
            this.panel1.Controls.Add(this.cleardialog2);
            this.panel1.Controls.Add(this.label120);
            this.panel1.Controls.Add(this.Dtucloud2);
            this.panel1.Controls.Add(this.AgreementSpace2);
            this.panel1.Controls.Add(this.targetport2);
            this.panel1.Controls.Add(this.label121);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.AgreementTime2);
            this.panel1.Controls.Add(this.DataConvert2);
            this.panel1.Controls.Add(this.Mqttheart2);
            this.panel1.Controls.Add(this.label125);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.AgreementHeart2);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.TCPModbus2);
            this.panel1.Controls.Add(this.heartformat2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.textBox15);
            this.panel1.Controls.Add(this.DtuCloudPassword2);
            this.panel1.Controls.Add(this.ClientID2);
            this.panel1.Controls.Add(this.targetip2);
            this.panel1.Controls.Add(this.heart2);
            this.panel1.Controls.Add(this.KeepwillEn2);
            this.panel1.Controls.Add(this.PubQos2);
            this.panel1.Controls.Add(this.workmode2);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.textBox30);
            this.panel1.Controls.Add(this.willqos2);
            this.panel1.Controls.Add(this.label14);
            this.panel1.Controls.Add(this.dtulinkmode2);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.label17);
            this.panel1.Controls.Add(this.DtuCloudaccount2);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.registformat2);
            this.panel1.Controls.Add(this.willmessage2);
            this.panel1.Controls.Add(this.registmode2);
            this.panel1.Controls.Add(this.label20);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.label22);
            this.panel1.Controls.Add(this.label23);
            this.panel1.Controls.Add(this.willtopic2);
            this.panel1.Controls.Add(this.pubtxt2);
            this.panel1.Controls.Add(this.registdata2);
            this.panel1.Controls.Add(this.label25);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.label28);
            this.panel1.Controls.Add(this.PubEn2);
            this.panel1.Controls.Add(this.textBox40);
            this.panel1.Controls.Add(this.SubQos2);
            this.panel1.Controls.Add(this.textBox42);
            this.panel1.Controls.Add(this.hearttime2);
            this.panel1.Controls.Add(this.textBox44);
            this.panel1.Controls.Add(this.label29);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.mqttuserid2);
            this.panel1.Controls.Add(this.label32);
            this.panel1.Controls.Add(this.Subtxt2);
            this.panel1.Controls.Add(this.mqttpassword2);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.SubEn2);
            this.panel1.Controls.Add(this.MqttIP2);
            this.panel1.Controls.Add(this.label34);
            this.panel1.Controls.Add(this.MqttPort2);
            this.panel1.Location = new System.Drawing.Point(2, -2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(305, 1040);
            this.panel1.TabIndex = 3;
            //
            // label138
            //
            this.label138.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label138.AutoSize = true;
            this.label138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label138.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label138.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label138.Location = new System.Drawing.Point(1, 1003);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(113, 19);
            this.label138.TabIndex = 400;
            this.label138.Text = "接收超时重连时间";
            //
            // RECVTIMEO2
            //
            this.RECVTIMEO2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.RECVTIMEO2.Location = new System.Drawing.Point(124, 1003);
            this.RECVTIMEO2.Name = "RECVTIMEO2";
            this.RECVTIMEO2.Size = new System.Drawing.Size(159, 21);
            this.RECVTIMEO2.TabIndex = 401;
            //
            // textBox18
            //
            this.textBox18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox18.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox18.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox18.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox18.Location = new System.Drawing.Point(1, 859);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(302, 24);
            this.textBox18.TabIndex = 394;
            this.textBox18.Text = "通信协议参数";
            this.textBox18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // textBox3
            //
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox3.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox3.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox3.Location = new System.Drawing.Point(2, 739);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(302, 24);
            this.textBox3.TabIndex = 378;
            this.textBox3.Text = "MQTT遗嘱";
            this.textBox3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SSLMode2
            //
            this.SSLMode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.SSLMode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SSLMode2.FormattingEnabled = true;
            this.SSLMode2.Items.AddRange(new object[] {
            "不启用SSL",
            "SSL单向验证",
            "SSL 双向验证"});
            this.SSLMode2.Location = new System.Drawing.Point(83, 712);
            this.SSLMode2.Name = "SSLMode2";
            this.SSLMode2.Size = new System.Drawing.Size(195, 20);
            this.SSLMode2.TabIndex = 409;
            //
            // Keepdialog2
            //
            this.Keepdialog2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Keepdialog2.BackColor = System.Drawing.Color.Transparent;
            this.Keepdialog2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Keepdialog2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.Keepdialog2.Location = new System.Drawing.Point(214, 683);
            this.Keepdialog2.Name = "Keepdialog2";
            this.Keepdialog2.Size = new System.Drawing.Size(82, 20);
            this.Keepdialog2.TabIndex = 377;
            this.Keepdialog2.Text = "保留推送";
            this.Keepdialog2.UseVisualStyleBackColor = false;
            //
            // DTUPackedTime2
            //
            this.DTUPackedTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DTUPackedTime2.Enabled = false;
            this.DTUPackedTime2.Location = new System.Drawing.Point(252, 974);
            this.DTUPackedTime2.Name = "DTUPackedTime2";
            this.DTUPackedTime2.Size = new System.Drawing.Size(44, 21);
            this.DTUPackedTime2.TabIndex = 417;
            //
            // registcontent2
            //
            this.registcontent2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.registcontent2.AutoCompleteCustomSource.AddRange(new string[] {
            "连接成功时上传",
            "连同数据一起上传",
            "连接成功时上传和连同数据一起上传"});
            this.registcontent2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registcontent2.FormattingEnabled = true;
            this.registcontent2.Items.AddRange(new object[] {
            "自定义注册包",
            "IMEI",
            "ICCID"});
            this.registcontent2.Location = new System.Drawing.Point(83, 183);
            this.registcontent2.Name = "registcontent2";
            this.registcontent2.Size = new System.Drawing.Size(213, 20);
            this.registcontent2.TabIndex = 375;
            //
            // DTUPackedLen2
            //
            this.DTUPackedLen2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DTUPackedLen2.Enabled = false;
            this.DTUPackedLen2.Location = new System.Drawing.Point(70, 974);
            this.DTUPackedLen2.Name = "DTUPackedLen2";
            this.DTUPackedLen2.Size = new System.Drawing.Size(47, 21);
            this.DTUPackedLen2.TabIndex = 416;
            //
            // label1
            //
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label1.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label1.Location = new System.Drawing.Point(12, 213);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 19);
            this.label1.TabIndex = 374;
            this.label1.Text = "数据内容";
            //
            // AgreementFrequency2
            //
            this.AgreementFrequency2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.AgreementFrequency2.Enabled = false;
            this.AgreementFrequency2.Location = new System.Drawing.Point(252, 944);
            this.AgreementFrequency2.Name = "AgreementFrequency2";
            this.AgreementFrequency2.Size = new System.Drawing.Size(44, 21);
            this.AgreementFrequency2.TabIndex = 413;
            //
            // label109
            //
            this.label109.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label109.AutoSize = true;
            this.label109.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label109.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label109.ForeColor = System.Drawing.SystemColors.Desktop;
            this.label109.Location = new System.Drawing.Point(4, 711);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(58, 19);
            this.label109.TabIndex = 408;
            this.label109.Text = "SSL参数";
            //
            // label2
            //
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label2.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label2.Location = new System.Drawing.Point(15, 654);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(58, 19);
            this.label2.TabIndex = 373;
            this.label2.Text = "ClientID";
            //
            // label111
            //
            this.label111.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label111.AutoSize = true;
            this.label111.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label111.Enabled = false;
            this.label111.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label111.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label111.Location = new System.Drawing.Point(183, 974);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(61, 19);
            this.label111.TabIndex = 415;
            this.label111.Text = "分包时间";
            //
            // textBox1
            //
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox1.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox1.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox1.Location = new System.Drawing.Point(0, 60);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(304, 24);
            this.textBox1.TabIndex = 237;
            this.textBox1.Text = "目标服务器参数";
            this.textBox1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label112
            //
            this.label112.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label112.AutoSize = true;
            this.label112.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label112.Enabled = false;
            this.label112.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label112.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label112.Location = new System.Drawing.Point(1, 974);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(61, 19);
            this.label112.TabIndex = 414;
            this.label112.Text = "分包长度";
            //
            // cleardialog2
            //
            this.cleardialog2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.cleardialog2.BackColor = System.Drawing.Color.Transparent;
            this.cleardialog2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cleardialog2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cleardialog2.Location = new System.Drawing.Point(203, 501);
            this.cleardialog2.Name = "cleardialog2";
            this.cleardialog2.Size = new System.Drawing.Size(88, 20);
            this.cleardialog2.TabIndex = 361;
            this.cleardialog2.Text = "清除会话";
            this.cleardialog2.UseVisualStyleBackColor = false;
            //
            // label120
            //
            this.label120.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label120.AutoSize = true;
            this.label120.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label120.Enabled = false;
            this.label120.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label120.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label120.Location = new System.Drawing.Point(183, 944);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(61, 19);
            this.label120.TabIndex = 412;
            this.label120.Text = "重连次数";
            //
            // Dtucloud2
            //
            this.Dtucloud2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Dtucloud2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Dtucloud2.FormattingEnabled = true;
            this.Dtucloud2.Items.AddRange(new object[] {
            "关闭云",
            "DTU云",
            "IOT云"});
            this.Dtucloud2.Location = new System.Drawing.Point(83, 362);
            this.Dtucloud2.Name = "Dtucloud2";
            this.Dtucloud2.Size = new System.Drawing.Size(203, 20);
            this.Dtucloud2.TabIndex = 324;
            this.Dtucloud2.SelectedIndexChanged += new System.EventHandler(this.Dtucloud2_SelectedIndexChanged);
            //
            // AgreementSpace2
            //
            this.AgreementSpace2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.AgreementSpace2.Enabled = false;
            this.AgreementSpace2.Location = new System.Drawing.Point(70, 944);
            this.AgreementSpace2.Name = "AgreementSpace2";
            this.AgreementSpace2.Size = new System.Drawing.Size(47, 21);
            this.AgreementSpace2.TabIndex = 411;
            //
            // targetport2
            //
            this.targetport2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.targetport2.Location = new System.Drawing.Point(167, 90);
            this.targetport2.Name = "targetport2";
            this.targetport2.Size = new System.Drawing.Size(50, 21);
            this.targetport2.TabIndex = 242;
            //
            // label121
            //
            this.label121.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label121.AutoSize = true;
            this.label121.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label121.Enabled = false;
            this.label121.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label121.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label121.Location = new System.Drawing.Point(1, 944);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(61, 19);
            this.label121.TabIndex = 410;
            this.label121.Text = "重连间隔";
            //
            // label3
            //
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label3.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Location = new System.Drawing.Point(214, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(35, 19);
            this.label3.TabIndex = 325;
            this.label3.Text = "类型";
            //
            // AgreementTime2
            //
            this.AgreementTime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.AgreementTime2.Enabled = false;
            this.AgreementTime2.Location = new System.Drawing.Point(252, 912);
            this.AgreementTime2.Name = "AgreementTime2";
            this.AgreementTime2.Size = new System.Drawing.Size(44, 21);
            this.AgreementTime2.TabIndex = 409;
            //
            // DataConvert2
            //
            this.DataConvert2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DataConvert2.BackColor = System.Drawing.Color.Transparent;
            this.DataConvert2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DataConvert2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DataConvert2.Location = new System.Drawing.Point(186, 884);
            this.DataConvert2.Name = "DataConvert2";
            this.DataConvert2.Size = new System.Drawing.Size(121, 20);
            this.DataConvert2.TabIndex = 395;
            this.DataConvert2.Text = "HEX/ASCII转换";
            this.DataConvert2.UseVisualStyleBackColor = false;
            //
            // Mqttheart2
            //
            this.Mqttheart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Mqttheart2.Location = new System.Drawing.Point(83, 683);
            this.Mqttheart2.Name = "Mqttheart2";
            this.Mqttheart2.Size = new System.Drawing.Size(118, 21);
            this.Mqttheart2.TabIndex = 365;
            //
            // label125
            //
            this.label125.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label125.AutoSize = true;
            this.label125.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label125.Enabled = false;
            this.label125.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label125.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label125.Location = new System.Drawing.Point(127, 912);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(114, 19);
            this.label125.TabIndex = 408;
            this.label125.Text = "DTU协议心跳延时";
            //
            // label4
            //
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label4.Location = new System.Drawing.Point(13, 362);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 19);
            this.label4.TabIndex = 323;
            this.label4.Text = "云模式";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // AgreementHeart2
            //
            this.AgreementHeart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.AgreementHeart2.BackColor = System.Drawing.Color.Transparent;
            this.AgreementHeart2.Enabled = false;
            this.AgreementHeart2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.AgreementHeart2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.AgreementHeart2.Location = new System.Drawing.Point(3, 912);
            this.AgreementHeart2.Name = "AgreementHeart2";
            this.AgreementHeart2.Size = new System.Drawing.Size(114, 20);
            this.AgreementHeart2.TabIndex = 407;
            this.AgreementHeart2.Text = "协议心跳使能";
            this.AgreementHeart2.UseVisualStyleBackColor = false;
            //
            // label12
            //
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label12.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label12.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label12.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label12.Location = new System.Drawing.Point(132, 90);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(35, 19);
            this.label12.TabIndex = 241;
            this.label12.Text = "端口";
            //
            // TCPModbus2
            //
            this.TCPModbus2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.TCPModbus2.BackColor = System.Drawing.Color.Transparent;
            this.TCPModbus2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TCPModbus2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.TCPModbus2.Location = new System.Drawing.Point(3, 884);
            this.TCPModbus2.Name = "TCPModbus2";
            this.TCPModbus2.Size = new System.Drawing.Size(116, 20);
            this.TCPModbus2.TabIndex = 354;
            this.TCPModbus2.Text = "TCP Modbus";
            this.TCPModbus2.UseVisualStyleBackColor = false;
            //
            // heartformat2
            //
            this.heartformat2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.heartformat2.BackColor = System.Drawing.Color.Transparent;
            this.heartformat2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.heartformat2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.heartformat2.Location = new System.Drawing.Point(246, 307);
            this.heartformat2.Name = "heartformat2";
            this.heartformat2.Size = new System.Drawing.Size(52, 20);
            this.heartformat2.TabIndex = 255;
            this.heartformat2.Text = "Hex";
            this.heartformat2.UseVisualStyleBackColor = false;
            //
            // label5
            //
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label5.Location = new System.Drawing.Point(1, 683);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 19);
            this.label5.TabIndex = 364;
            this.label5.Text = "MQTT心跳";
            //
            // textBox15
            //
            this.textBox15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox15.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox15.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox15.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox15.Location = new System.Drawing.Point(1, 121);
            this.textBox15.Name = "textBox15";
            this.textBox15.Size = new System.Drawing.Size(301, 24);
            this.textBox15.TabIndex = 244;
            this.textBox15.Text = "注册包参数";
            this.textBox15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // DtuCloudPassword2
            //
            this.DtuCloudPassword2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DtuCloudPassword2.Location = new System.Drawing.Point(83, 417);
            this.DtuCloudPassword2.Name = "DtuCloudPassword2";
            this.DtuCloudPassword2.Size = new System.Drawing.Size(205, 21);
            this.DtuCloudPassword2.TabIndex = 321;
            //
            // ClientID2
            //
            this.ClientID2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.ClientID2.Location = new System.Drawing.Point(82, 654);
            this.ClientID2.Name = "ClientID2";
            this.ClientID2.Size = new System.Drawing.Size(205, 21);
            this.ClientID2.TabIndex = 359;
            //
            // targetip2
            //
            this.targetip2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.targetip2.Location = new System.Drawing.Point(39, 90);
            this.targetip2.Name = "targetip2";
            this.targetip2.Size = new System.Drawing.Size(90, 21);
            this.targetip2.TabIndex = 239;
            //
            // heart2
            //
            this.heart2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.heart2.Location = new System.Drawing.Point(83, 275);
            this.heart2.Name = "heart2";
            this.heart2.Size = new System.Drawing.Size(208, 21);
            this.heart2.TabIndex = 254;
            //
            // KeepwillEn2
            //
            this.KeepwillEn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.KeepwillEn2.BackColor = System.Drawing.Color.Transparent;
            this.KeepwillEn2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.KeepwillEn2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.KeepwillEn2.Location = new System.Drawing.Point(212, 831);
            this.KeepwillEn2.Name = "KeepwillEn2";
            this.KeepwillEn2.Size = new System.Drawing.Size(82, 20);
            this.KeepwillEn2.TabIndex = 357;
            this.KeepwillEn2.Text = "保留遗嘱";
            this.KeepwillEn2.UseVisualStyleBackColor = false;
            //
            // PubQos2
            //
            this.PubQos2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.PubQos2.Location = new System.Drawing.Point(244, 624);
            this.PubQos2.Name = "PubQos2";
            this.PubQos2.Size = new System.Drawing.Size(44, 21);
            this.PubQos2.TabIndex = 346;
            //
            // workmode2
            //
            this.workmode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.workmode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.workmode2.FormattingEnabled = true;
            this.workmode2.Items.AddRange(new object[] {
            "无",
            "TCP/UDP 透传",
            "MQTT透传",
            "DTU云",
            "IOT云"});
            this.workmode2.Location = new System.Drawing.Point(71, 31);
            this.workmode2.Name = "workmode2";
            this.workmode2.Size = new System.Drawing.Size(146, 20);
            this.workmode2.TabIndex = 353;
            this.workmode2.SelectedIndexChanged += new System.EventHandler(this.Workmode2_SelectedIndexChanged);
            //
            // label13
            //
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label13.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label13.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label13.Location = new System.Drawing.Point(13, 417);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(61, 19);
            this.label13.TabIndex = 320;
            this.label13.Text = "设备密码";
            //
            // textBox30
            //
            this.textBox30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox30.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox30.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox30.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox30.Location = new System.Drawing.Point(1, 3);
            this.textBox30.Name = "textBox30";
            this.textBox30.Size = new System.Drawing.Size(301, 24);
            this.textBox30.TabIndex = 351;
            this.textBox30.Text = "工作模式";
            this.textBox30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // willqos2
            //
            this.willqos2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.willqos2.Location = new System.Drawing.Point(83, 831);
            this.willqos2.Name = "willqos2";
            this.willqos2.Size = new System.Drawing.Size(118, 21);
            this.willqos2.TabIndex = 356;
            //
            // label14
            //
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label14.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label14.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label14.Location = new System.Drawing.Point(3, 31);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(61, 19);
            this.label14.TabIndex = 352;
            this.label14.Text = "工作模式";
            //
            // dtulinkmode2
            //
            this.dtulinkmode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.dtulinkmode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.dtulinkmode2.FormattingEnabled = true;
            this.dtulinkmode2.Items.AddRange(new object[] {
            "TCP",
            "UDP"});
            this.dtulinkmode2.Location = new System.Drawing.Point(250, 90);
            this.dtulinkmode2.Name = "dtulinkmode2";
            this.dtulinkmode2.Size = new System.Drawing.Size(48, 20);
            this.dtulinkmode2.TabIndex = 327;
            //
            // label15
            //
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label15.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label15.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label15.Location = new System.Drawing.Point(3, 90);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(35, 19);
            this.label15.TabIndex = 238;
            this.label15.Text = "地址";
            //
            // label17
            //
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label17.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label17.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label17.Location = new System.Drawing.Point(14, 831);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(60, 19);
            this.label17.TabIndex = 355;
            this.label17.Text = "遗嘱Qos";
            //
            // DtuCloudaccount2
            //
            this.DtuCloudaccount2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.DtuCloudaccount2.Location = new System.Drawing.Point(83, 389);
            this.DtuCloudaccount2.Name = "DtuCloudaccount2";
            this.DtuCloudaccount2.Size = new System.Drawing.Size(205, 21);
            this.DtuCloudaccount2.TabIndex = 318;
            //
            // label18
            //
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label18.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label18.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label18.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label18.Location = new System.Drawing.Point(205, 624);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(34, 19);
            this.label18.TabIndex = 345;
            this.label18.Text = "Qos";
            //
            // registformat2
            //
            this.registformat2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.registformat2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.registformat2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.registformat2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.registformat2.Location = new System.Drawing.Point(246, 213);
            this.registformat2.Name = "registformat2";
            this.registformat2.Size = new System.Drawing.Size(52, 20);
            this.registformat2.TabIndex = 249;
            this.registformat2.Text = "Hex";
            this.registformat2.UseVisualStyleBackColor = false;
            //
            // willmessage2
            //
            this.willmessage2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.willmessage2.Location = new System.Drawing.Point(83, 800);
            this.willmessage2.Name = "willmessage2";
            this.willmessage2.Size = new System.Drawing.Size(205, 21);
            this.willmessage2.TabIndex = 354;
            //
            // registmode2
            //
            this.registmode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.registmode2.AutoCompleteCustomSource.AddRange(new string[] {
            "不启用注册包",
            "仅连接时上传",
            "和数据一起上传，在数据前",
            "连接上时与随数据上传"});
            this.registmode2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.registmode2.FormattingEnabled = true;
            this.registmode2.Items.AddRange(new object[] {
            "不启用注册包",
            "仅连接时上传",
            "和数据一起上传，在数据前",
            "连接上时与随数据上传"});
            this.registmode2.Location = new System.Drawing.Point(83, 154);
            this.registmode2.Name = "registmode2";
            this.registmode2.Size = new System.Drawing.Size(213, 20);
            this.registmode2.TabIndex = 314;
            //
            // label20
            //
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label20.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label20.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label20.Location = new System.Drawing.Point(12, 275);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(61, 19);
            this.label20.TabIndex = 253;
            this.label20.Text = "心跳内容";
            //
            // label21
            //
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label21.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label21.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label21.Location = new System.Drawing.Point(13, 800);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(61, 19);
            this.label21.TabIndex = 353;
            this.label21.Text = "遗嘱信息";
            //
            // label22
            //
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label22.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label22.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label22.Location = new System.Drawing.Point(12, 154);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(61, 19);
            this.label22.TabIndex = 313;
            this.label22.Text = "注册方式";
            //
            // label23
            //
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label23.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label23.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label23.Location = new System.Drawing.Point(12, 183);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 19);
            this.label23.TabIndex = 247;
            this.label23.Text = "注册内容";
            //
            // willtopic2
            //
            this.willtopic2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.willtopic2.Location = new System.Drawing.Point(83, 770);
            this.willtopic2.Name = "willtopic2";
            this.willtopic2.Size = new System.Drawing.Size(205, 21);
            this.willtopic2.TabIndex = 352;
            //
            // pubtxt2
            //
            this.pubtxt2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.pubtxt2.Location = new System.Drawing.Point(83, 624);
            this.pubtxt2.Name = "pubtxt2";
            this.pubtxt2.Size = new System.Drawing.Size(118, 21);
            this.pubtxt2.TabIndex = 344;
            //
            // registdata2
            //
            this.registdata2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.registdata2.Location = new System.Drawing.Point(83, 213);
            this.registdata2.Name = "registdata2";
            this.registdata2.Size = new System.Drawing.Size(150, 21);
            this.registdata2.TabIndex = 248;
            //
            // label25
            //
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label25.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label25.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label25.Location = new System.Drawing.Point(12, 770);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(61, 19);
            this.label25.TabIndex = 351;
            this.label25.Text = "遗嘱主题";
            //
            // label27
            //
            this.label27.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label27.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label27.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label27.Location = new System.Drawing.Point(13, 389);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 19);
            this.label27.TabIndex = 317;
            this.label27.Text = "设备ID";
            //
            // label28
            //
            this.label28.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label28.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label28.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label28.Location = new System.Drawing.Point(12, 307);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(61, 19);
            this.label28.TabIndex = 252;
            this.label28.Text = "心跳时间";
            //
            // PubEn2
            //
            this.PubEn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.PubEn2.BackColor = System.Drawing.Color.Transparent;
            this.PubEn2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PubEn2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PubEn2.Location = new System.Drawing.Point(2, 624);
            this.PubEn2.Name = "PubEn2";
            this.PubEn2.Size = new System.Drawing.Size(82, 20);
            this.PubEn2.TabIndex = 343;
            this.PubEn2.Text = "使能推送";
            this.PubEn2.UseVisualStyleBackColor = false;
            //
            // textBox40
            //
            this.textBox40.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox40.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox40.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox40.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox40.Location = new System.Drawing.Point(2, 243);
            this.textBox40.Name = "textBox40";
            this.textBox40.Size = new System.Drawing.Size(301, 24);
            this.textBox40.TabIndex = 250;
            this.textBox40.Text = "心跳参数";
            this.textBox40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // SubQos2
            //
            this.SubQos2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.SubQos2.Location = new System.Drawing.Point(244, 592);
            this.SubQos2.Name = "SubQos2";
            this.SubQos2.Size = new System.Drawing.Size(44, 21);
            this.SubQos2.TabIndex = 342;
            //
            // textBox42
            //
            this.textBox42.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox42.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox42.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox42.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox42.Location = new System.Drawing.Point(2, 332);
            this.textBox42.Name = "textBox42";
            this.textBox42.Size = new System.Drawing.Size(301, 24);
            this.textBox42.TabIndex = 315;
            this.textBox42.Text = "云参数";
            this.textBox42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // hearttime2
            //
            this.hearttime2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.hearttime2.Location = new System.Drawing.Point(83, 307);
            this.hearttime2.Name = "hearttime2";
            this.hearttime2.Size = new System.Drawing.Size(150, 21);
            this.hearttime2.TabIndex = 251;
            //
            // textBox44
            //
            this.textBox44.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.textBox44.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.textBox44.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.textBox44.Image = global::TALVEBEX.Properties.Resources.pTitle;
            this.textBox44.Location = new System.Drawing.Point(2, 443);
            this.textBox44.Name = "textBox44";
            this.textBox44.Size = new System.Drawing.Size(302, 24);
            this.textBox44.TabIndex = 289;
            this.textBox44.Text = "MQTT信息";
            this.textBox44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // label29
            //
            this.label29.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label29.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label29.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label29.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label29.Location = new System.Drawing.Point(204, 592);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(34, 19);
            this.label29.TabIndex = 341;
            this.label29.Text = "Qos";
            //
            // label30
            //
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label30.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label30.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label30.Location = new System.Drawing.Point(29, 528);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 19);
            this.label30.TabIndex = 329;
            this.label30.Text = "用户名";
            //
            // mqttuserid2
            //
            this.mqttuserid2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.mqttuserid2.Location = new System.Drawing.Point(83, 527);
            this.mqttuserid2.Name = "mqttuserid2";
            this.mqttuserid2.Size = new System.Drawing.Size(205, 21);
            this.mqttuserid2.TabIndex = 330;
            //
            // label32
            //
            this.label32.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label32.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label32.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label32.Location = new System.Drawing.Point(15, 559);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(61, 19);
            this.label32.TabIndex = 331;
            this.label32.Text = "用户密码";
            //
            // Subtxt2
            //
            this.Subtxt2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.Subtxt2.Location = new System.Drawing.Point(83, 592);
            this.Subtxt2.Name = "Subtxt2";
            this.Subtxt2.Size = new System.Drawing.Size(118, 21);
            this.Subtxt2.TabIndex = 340;
            //
            // mqttpassword2
            //
            this.mqttpassword2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.mqttpassword2.Location = new System.Drawing.Point(83, 559);
            this.mqttpassword2.Name = "mqttpassword2";
            this.mqttpassword2.Size = new System.Drawing.Size(205, 21);
            this.mqttpassword2.TabIndex = 332;
            //
            // label33
            //
            this.label33.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label33.AutoSize = true;
            this.label33.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label33.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label33.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label33.Location = new System.Drawing.Point(1, 472);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(73, 19);
            this.label33.TabIndex = 333;
            this.label33.Text = "MQTT地址";
            //
            // SubEn2
            //
            this.SubEn2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.SubEn2.BackColor = System.Drawing.Color.Transparent;
            this.SubEn2.Font = new System.Drawing.Font("微软雅黑", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubEn2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SubEn2.Location = new System.Drawing.Point(2, 592);
            this.SubEn2.Name = "SubEn2";
            this.SubEn2.Size = new System.Drawing.Size(82, 20);
            this.SubEn2.TabIndex = 339;
            this.SubEn2.Text = "使能订阅";
            this.SubEn2.UseVisualStyleBackColor = false;
            //
            // MqttIP2
            //
            this.MqttIP2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.MqttIP2.Location = new System.Drawing.Point(83, 471);
            this.MqttIP2.Name = "MqttIP2";
            this.MqttIP2.Size = new System.Drawing.Size(208, 21);
            this.MqttIP2.TabIndex = 336;
            //
            // label34
            //
            this.label34.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.label34.AutoSize = true;
            this.label34.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.label34.Font = new System.Drawing.Font("微软雅黑", 9.75F);
            this.label34.ForeColor = System.Drawing.SystemColors.WindowText;
            this.label34.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label34.Location = new System.Drawing.Point(40, 501);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(35, 19);
            this.label34.TabIndex = 337;
            this.label34.Text = "端口";
            //
            // MqttPort2
            //
            this.MqttPort2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top)));
            this.MqttPort2.Location = new System.Drawing.Point(83, 500);
            this.MqttPort2.Name = "MqttPort2";
            this.MqttPort2.Size = new System.Drawing.Size(97, 21);
            this.MqttPort2.TabIndex = 338;
            //
            // tabPage4
            //
            this.tabPage4.AutoScroll = true;
            this.tabPage4.Controls.Add(this.panel2);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(325, 427);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "通道3";
            this.tabPage4.UseVisualStyleBackColor = true;
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(240)))));
            this.panel2.Controls.Add(this.label139);
            this.panel2.Controls.Add(this.RECVTIMEO3);
            this.panel2.Controls.Add(this.SSLMode3);
            this.panel2.Controls.Add(this.textBox24);
            this.panel2.Controls.Add(this.textBox4);
            this.panel2.Controls.Add(this.Keepdialog3);
            this.panel2.Controls.Add(this.DTUPackedTime3);
            this.panel2.Controls.Add(this.registcontent3);
            this.panel2.Controls.Add(this.DTUPackedLen3);
            this.panel2.Controls.Add(this.label118);
            this.panel2.Controls.Add(this.label36);
            this.panel2.Controls.Add(this.AgreementFrequency3);
            this.panel2.Controls.Add(this.label37);
            this.panel2.Controls.Add(this.label114);
            this.panel2.Controls.Add(this.textBox50);
            this.panel2.Controls.Add(this.label115);
            this.panel2.Controls.Add(this.cleardialog3);
            this.panel2.Controls.Add(this.label122);
            this.panel2.Controls.Add(this.Dtucloud3);
            this.panel2.Controls.Add(this.AgreementSpace3);
            this.panel2.Controls.Add(this.targetport3);
            this.panel2.Controls.Add(this.label123);
            this.panel2.Controls.Add(this.label40);
            this.panel2.Controls.Add(this.DataConvert3);
            this.panel2.Controls.Add(this.AgreementTime3);
            this.panel2.Controls.Add(this.Mqttheart3);
            this.panel2.Controls.Add(this.label126);
            this.panel2.Controls.Add(this.TCPModbus3);
            this.panel2.Controls.Add(this.label41);
            this.panel2.Controls.Add(this.AgreementHeart3);
            this.panel2.Controls.Add(this.label43);
            this.panel2.Controls.Add(this.heartformat3);
            this.panel2.Controls.Add(this.label42);
            this.panel2.Controls.Add(this.textBox54);
            this.panel2.Controls.Add(this.DtuCloudPassword3);
            this.panel2.Controls.Add(this.ClientID3);
            this.panel2.Controls.Add(this.targetip3);
            this.panel2.Controls.Add(this.heart3);
            this.panel2.Controls.Add(this.KeepwillEn3);
            this.panel2.Controls.Add(this.PubQos3);
            this.panel2.Controls.Add(this.workmode3);
            this.panel2.Controls.Add(this.label44);
            this.panel2.Controls.Add(this.textBox65);
            this.panel2.Controls.Add(this.willqos3);
            this.panel2.Controls.Add(this.label45);
            this.panel2.Controls.Add(this.dtulinkmode3);
            this.panel2.Controls.Add(this.label46);
            this.panel2.Controls.Add(this.label47);
            this.panel2.Controls.Add(this.DtuCloudaccount3);
            this.panel2.Controls.Add(this.label48);
            this.panel2.Controls.Add(this.registformat3);
            this.panel2.Controls.Add(this.willmessage3);
            this.panel2.Controls.Add(this.registmode3);
            this.panel2.Controls.Add(this.label49);
            this.panel2.Controls.Add(this.label50);
            this.panel2.Controls.Add(this.label51);
            this.panel2.Controls.Add(this.label52);
            this.panel2.Controls.Add(this.willtopic3);
            this.panel2.Controls.Add(this.pubtxt3);
            this.panel2.Controls.Add(this.registdata3);
            this.panel2.Controls.Add(this.label53);
            this.panel2.Controls.Add(this.label54);
            this.panel2.Controls.Add(this.label55);
            this.panel2.Controls.Add(this.PubEn3);
            this.panel2.Controls.Add(this.textBox88);
            this.panel2.Controls.Add(this.SubQos3);
            this.panel2.Controls.Add(this.textBox90);
            this.panel2.Controls.Add(this.hearttime3);
            this.panel2.Controls.Add(this.textBox92);
            this.panel2.Controls.Add(this.label56);
            this.panel2.Controls.Add(this.label78);
            this.panel2.Controls.Add(this.mqttuserid3);
            this.panel2.Controls.Add(this.label79);
            this.panel2.Controls.Add(this.Subtxt3);
            this.panel2.Controls.Add(this.mqttpassword3);
            this.panel2.Controls.Add(this.label80);
            this.panel2.Controls.Add(this.SubEn3);
            this.panel2.Controls.Add(this.MqttIP3);
            this.panel2.Controls.Add(this.label81);
            this.panel2.Controls.Add(this.MqttPort3);
            this.panel2.Location = new System.Drawing.Point(2, -2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(305, 1040);
            this.panel2.TabIndex = 3;
        }
    }
}
