namespace TALVEBEX
{
    partial class LTE362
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
            this.button1 = new System.Windows.Forms.Button();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnName = new System.Windows.Forms.ColumnHeader();
            this.columnValue = new System.Windows.Forms.ColumnHeader();
            this.textBox_comrev = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // button1
            // 
            this.button1.Dock = System.Windows.Forms.DockStyle.Top;
            this.button1.Height = 30;
            this.button1.Name = "button1";
            this.button1.TabIndex = 0;
            this.button1.Text = "导入参数";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnName,
            this.columnValue});
            this.listView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView1.FullRowSelect = true;
            this.listView1.Name = "listView1";
            this.listView1.TabIndex = 1;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnName
            // 
            this.columnName.Text = "参数";
            this.columnName.Width = 200;
            // 
            // columnValue
            // 
            this.columnValue.Text = "值";
            this.columnValue.Width = 360;
            // 
            // textBox_comrev
            // 
            this.textBox_comrev.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.textBox_comrev.Height = 100;
            this.textBox_comrev.Name = "textBox_comrev";
            this.textBox_comrev.ReadOnly = true;
            this.textBox_comrev.TabIndex = 2;
            this.textBox_comrev.Text = "";
            // 
            // LTE362
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.textBox_comrev);
            this.Controls.Add(this.button1);
            this.Name = "LTE362";
            this.Text = "TAS-LTE-362";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LTE362_FormClosing);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnName;
        private System.Windows.Forms.ColumnHeader columnValue;
        private System.Windows.Forms.RichTextBox textBox_comrev;
    }
}
