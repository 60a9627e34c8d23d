namespace TALVEBEX
{
    partial class Form2_751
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.TxtHelp = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // TxtHelp
            // 
            this.TxtHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TxtHelp.Multiline = true;
            this.TxtHelp.Name = "TxtHelp";
            this.TxtHelp.ReadOnly = true;
            this.TxtHelp.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtHelp.TabIndex = 0;
            this.TxtHelp.Text = "1. 电脑与设备接在同一局域网，点击“搜索设备”，列表显示在线设备。\r\n" +
                "2. 双击列表中的设备进入配置状态；带锁的设备需输入密码。\r\n" +
                "3. 点击“读取参数”读出设备的全部参数，点击“展开/收缩”显示或隐藏参数页。\r\n" +
                "4. 修改参数后点击“配置参数”写入设备并保存。\r\n" +
                "5. 在“工具日志”页可保存日志，导出参数到文件或从文件导入参数。\r\n" +
                "6. 参数名旁的“?”给出该参数的说明。";
            // 
            // Form2_751
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 200);
            this.Controls.Add(this.TxtHelp);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form2_751";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "使用帮助";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox TxtHelp;
    }
}
