namespace TALVEBEX._894D
{
    partial class Frm894D
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.LblBasicInfo = new System.Windows.Forms.Label();
            this.LblSocket1 = new System.Windows.Forms.Label();
            this.LblSocket2 = new System.Windows.Forms.Label();
            this.LblSocket3 = new System.Windows.Forms.Label();
            this.LblSocket4 = new System.Windows.Forms.Label();
            this.LblUart1 = new System.Windows.Forms.Label();
            this.LblUart2 = new System.Windows.Forms.Label();
            this.UC894DBasic = new TALVEBEX._894D1.uc894D_S4Basic();
            this.UC894DChannel = new TALVEBEX._894D.uc894C_S4Channel();
            this.UC894DCollect = new TALVEBEX._894D.uc894C_S4Collect();
            this.textBox_comrev = new System.Windows.Forms.RichTextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblBasicInfo
            // 
            this.LblBasicInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblBasicInfo.Location = new System.Drawing.Point(1, 5);
            this.LblBasicInfo.Name = "LblBasicInfo";
            this.LblBasicInfo.Size = new System.Drawing.Size(95, 20);
            this.LblBasicInfo.TabIndex = 0;
            this.LblBasicInfo.Text = "基本信息";
            this.LblBasicInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblBasicInfo.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblSocket1
            // 
            this.LblSocket1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket1.Location = new System.Drawing.Point(97, 5);
            this.LblSocket1.Name = "LblSocket1";
            this.LblSocket1.Size = new System.Drawing.Size(95, 20);
            this.LblSocket1.TabIndex = 1;
            this.LblSocket1.Text = "网络通道1";
            this.LblSocket1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket1.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblSocket2
            // 
            this.LblSocket2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket2.Location = new System.Drawing.Point(193, 5);
            this.LblSocket2.Name = "LblSocket2";
            this.LblSocket2.Size = new System.Drawing.Size(95, 20);
            this.LblSocket2.TabIndex = 2;
            this.LblSocket2.Text = "网络通道2";
            this.LblSocket2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket2.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblSocket3
            // 
            this.LblSocket3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket3.Location = new System.Drawing.Point(289, 5);
            this.LblSocket3.Name = "LblSocket3";
            this.LblSocket3.Size = new System.Drawing.Size(95, 20);
            this.LblSocket3.TabIndex = 3;
            this.LblSocket3.Text = "网络通道3";
            this.LblSocket3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket3.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblSocket4
            // 
            this.LblSocket4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblSocket4.Location = new System.Drawing.Point(385, 5);
            this.LblSocket4.Name = "LblSocket4";
            this.LblSocket4.Size = new System.Drawing.Size(95, 20);
            this.LblSocket4.TabIndex = 4;
            this.LblSocket4.Text = "网络通道4";
            this.LblSocket4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSocket4.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblUart1
            // 
            this.LblUart1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblUart1.Location = new System.Drawing.Point(481, 5);
            this.LblUart1.Name = "LblUart1";
            this.LblUart1.Size = new System.Drawing.Size(95, 20);
            this.LblUart1.TabIndex = 5;
            this.LblUart1.Text = "串口1";
            this.LblUart1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblUart1.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // LblUart2
            // 
            this.LblUart2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LblUart2.Location = new System.Drawing.Point(577, 5);
            this.LblUart2.Name = "LblUart2";
            this.LblUart2.Size = new System.Drawing.Size(95, 20);
            this.LblUart2.TabIndex = 6;
            this.LblUart2.Text = "串口2";
            this.LblUart2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblUart2.Click += new System.EventHandler(this.LblPage_Click);
            // 
            // UC894DBasic
            // 
            this.UC894DBasic.Location = new System.Drawing.Point(1, 30);
            this.UC894DBasic.Name = "UC894DBasic";
            this.UC894DBasic.Size = new System.Drawing.Size(390, 487);
            this.UC894DBasic.TabIndex = 7;
            // 
            // UC894DChannel
            // 
            this.UC894DChannel.Location = new System.Drawing.Point(1, 30);
            this.UC894DChannel.Name = "UC894DChannel";
            this.UC894DChannel.Size = new System.Drawing.Size(390, 487);
            this.UC894DChannel.TabIndex = 8;
            // 
            // UC894DCollect
            // 
            this.UC894DCollect.Location = new System.Drawing.Point(1, 30);
            this.UC894DCollect.Name = "UC894DCollect";
            this.UC894DCollect.Size = new System.Drawing.Size(390, 487);
            this.UC894DCollect.TabIndex = 9;
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.Location = new System.Drawing.Point(395, 30);
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.Size = new System.Drawing.Size(280, 458);
            this.textBox_comrev.TabIndex = 10;
            this.textBox_comrev.Text = "";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(395, 494);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 11;
            this.button2.Text = "导入参数";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Frm894D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(680, 522);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.textBox_comrev);
            this.Controls.Add(this.UC894DCollect);
            this.Controls.Add(this.UC894DChannel);
            this.Controls.Add(this.UC894DBasic);
            this.Controls.Add(this.LblBasicInfo);
            this.Controls.Add(this.LblSocket1);
            this.Controls.Add(this.LblSocket2);
            this.Controls.Add(this.LblSocket3);
            this.Controls.Add(this.LblSocket4);
            this.Controls.Add(this.LblUart1);
            this.Controls.Add(this.LblUart2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "Frm894D";
            this.Text = "LTE-894D";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm894D_FormClosing);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label LblBasicInfo;
        private System.Windows.Forms.Label LblSocket1;
        private System.Windows.Forms.Label LblSocket2;
        private System.Windows.Forms.Label LblSocket3;
        private System.Windows.Forms.Label LblSocket4;
        private System.Windows.Forms.Label LblUart1;
        private System.Windows.Forms.Label LblUart2;
        private TALVEBEX._894D1.uc894D_S4Basic UC894DBasic;
        private uc894C_S4Channel UC894DChannel;
        private uc894C_S4Collect UC894DCollect;
        private System.Windows.Forms.RichTextBox textBox_comrev;
        private System.Windows.Forms.Button button2;
    }
}
