using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// The help window of Frm751Udp (its help button): how the window is used.
    /// </summary>
    public partial class Form2_751 : Form
    {
        public Form2_751()
        {
            InitializeComponent();
        }
    }
}
