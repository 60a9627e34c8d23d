namespace TALVEBEX
{
    partial class InitForm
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

        private void InitializeComponent()
        {
            this.listProducts = new System.Windows.Forms.ListBox();
            this.BtnOpen = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listProducts
            // 
            this.listProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listProducts.Name = "listProducts";
            this.listProducts.TabIndex = 0;
            this.listProducts.DoubleClick += new System.EventHandler(this.BtnOpen_Click);
            // 
            // BtnOpen
            // 
            this.BtnOpen.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.BtnOpen.Height = 30;
            this.BtnOpen.Name = "BtnOpen";
            this.BtnOpen.TabIndex = 1;
            this.BtnOpen.Text = "打开";
            this.BtnOpen.Click += new System.EventHandler(this.BtnOpen_Click);
            // 
            // InitForm
            // 
            this.ClientSize = new System.Drawing.Size(300, 400);
            this.Controls.Add(this.listProducts);
            this.Controls.Add(this.BtnOpen);
            this.Name = "InitForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "选择产品";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.InitForm_FormClosed);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListBox listProducts;
        private System.Windows.Forms.Button BtnOpen;
    }
}
