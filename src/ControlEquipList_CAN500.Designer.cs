namespace TALVEBEX
{
    partial class ControlEquipList_CAN500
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LvEquip = new System.Windows.Forms.ListView();
            this.ColIndex = new System.Windows.Forms.ColumnHeader();
            this.ColName = new System.Windows.Forms.ColumnHeader();
            this.ColVersion = new System.Windows.Forms.ColumnHeader();
            this.ColMac = new System.Windows.Forms.ColumnHeader();
            this.ColIp = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TxtLog = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // LvEquip
            // 
            this.LvEquip.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.ColIndex,
            this.ColName,
            this.ColVersion,
            this.ColMac,
            this.ColIp});
            this.LvEquip.FullRowSelect = true;
            this.LvEquip.HideSelection = false;
            this.LvEquip.Location = new System.Drawing.Point(0, 0);
            this.LvEquip.MultiSelect = false;
            this.LvEquip.Name = "LvEquip";
            this.LvEquip.Size = new System.Drawing.Size(431, 200);
            this.LvEquip.SmallImageList = this.imageList1;
            this.LvEquip.TabIndex = 0;
            this.LvEquip.UseCompatibleStateImageBehavior = false;
            this.LvEquip.View = System.Windows.Forms.View.Details;
            this.LvEquip.Click += new System.EventHandler(this.LvEquip_Click);
            // 
            // ColIndex
            // 
            this.ColIndex.Text = "序号";
            this.ColIndex.Width = 50;
            // 
            // ColName
            // 
            this.ColName.Text = "设备名称";
            this.ColName.Width = 100;
            // 
            // ColVersion
            // 
            this.ColVersion.Text = "版本";
            this.ColVersion.Width = 70;
            // 
            // ColMac
            // 
            this.ColMac.Text = "MAC";
            this.ColMac.Width = 100;
            // 
            // ColIp
            // 
            this.ColIp.Text = "IP";
            this.ColIp.Width = 100;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TxtLog
            // 
            this.TxtLog.Location = new System.Drawing.Point(0, 205);
            this.TxtLog.Multiline = true;
            this.TxtLog.Name = "TxtLog";
            this.TxtLog.ReadOnly = true;
            this.TxtLog.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtLog.Size = new System.Drawing.Size(431, 355);
            this.TxtLog.TabIndex = 1;
            // 
            // ControlEquipList_CAN500
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TxtLog);
            this.Controls.Add(this.LvEquip);
            this.Name = "ControlEquipList_CAN500";
            this.Size = new System.Drawing.Size(431, 560);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView LvEquip;
        private System.Windows.Forms.ColumnHeader ColIndex;
        private System.Windows.Forms.ColumnHeader ColName;
        private System.Windows.Forms.ColumnHeader ColVersion;
        private System.Windows.Forms.ColumnHeader ColMac;
        private System.Windows.Forms.ColumnHeader ColIp;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TextBox TxtLog;
    }
}
