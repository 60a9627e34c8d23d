namespace TALVEBEX
{
    partial class PromptWindows_751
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
            this.LblPrompt = new System.Windows.Forms.Label();
            this.LnkDocument = new System.Windows.Forms.LinkLabel();
            this.BtnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LblPrompt
            // 
            this.LblPrompt.Location = new System.Drawing.Point(12, 12);
            this.LblPrompt.Name = "LblPrompt";
            this.LblPrompt.Size = new System.Drawing.Size(300, 80);
            this.LblPrompt.TabIndex = 0;
            // 
            // LnkDocument
            // 
            this.LnkDocument.AutoSize = true;
            this.LnkDocument.Location = new System.Drawing.Point(12, 100);
            this.LnkDocument.Name = "LnkDocument";
            this.LnkDocument.Size = new System.Drawing.Size(53, 12);
            this.LnkDocument.TabIndex = 1;
            this.LnkDocument.TabStop = true;
            this.LnkDocument.Text = "查看文档";
            this.LnkDocument.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LnkDocument_LinkClicked);
            // 
            // BtnOk
            // 
            this.BtnOk.Location = new System.Drawing.Point(237, 95);
            this.BtnOk.Name = "BtnOk";
            this.BtnOk.Size = new System.Drawing.Size(75, 23);
            this.BtnOk.TabIndex = 2;
            this.BtnOk.Text = "确定";
            this.BtnOk.UseVisualStyleBackColor = true;
            this.BtnOk.Click += new System.EventHandler(this.BtnOk_Click);
            // 
            // PromptWindows_751
            // 
            this.AcceptButton = this.BtnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 130);
            this.Controls.Add(this.BtnOk);
            this.Controls.Add(this.LnkDocument);
            this.Controls.Add(this.LblPrompt);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromptWindows_751";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.PromptWindows_751_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LblPrompt;
        private System.Windows.Forms.LinkLabel LnkDocument;
        private System.Windows.Forms.Button BtnOk;
    }
}
