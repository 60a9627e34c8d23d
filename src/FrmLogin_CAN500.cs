using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// Asks for the password of a protected device (+ENCRYPT:1); OK hands it over in secretStr.
    /// </summary>
    public partial class FrmLogin_CAN500 : Form
    {
        public string secretStr = "";

        public FrmLogin_CAN500()
        {
            InitializeComponent();
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            secretStr = TxtSecret.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void BtnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
