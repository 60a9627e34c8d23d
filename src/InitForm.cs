using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// The start window: lists the product windows. Choosing one opens it and hides this window;
    /// each product window shows a new InitForm when "choose another product" closes it.
    /// </summary>
    public partial class InitForm : Form
    {
        /// <summary>Each product in the build: the name listed and the window it opens.</summary>
        internal static readonly List<KeyValuePair<string, Func<Form>>> Products = new List<KeyValuePair<string, Func<Form>>>
        {
            new KeyValuePair<string, Func<Form>>("LTE-364-S4", () => new LTE364_S4()),
            new KeyValuePair<string, Func<Form>>("TAS-LAN-461/464/468", () => { Frm468Udp f = new Frm468Udp(); f.CloseFrom += i => UdpProductClosed(f); return f; }),
            new KeyValuePair<string, Func<Form>>("TAS-CAN-500", () => { Frm468Udp_CAN500 f = new Frm468Udp_CAN500(); f.CloseFrom += i => UdpProductClosed(f); return f; }),
            new KeyValuePair<string, Func<Form>>("TAS_GPS_395", () => new LTE395()),
            new KeyValuePair<string, Func<Form>>("TAS-LTE-362", () => new LTE362()),
            new KeyValuePair<string, Func<Form>>("LTE-892F", () => new LTE892F()),
            new KeyValuePair<string, Func<Form>>("LTE-363", () => new LTE363()),
            new KeyValuePair<string, Func<Form>>("TAS-LAN-751", () => new Frm751Udp()),
            new KeyValuePair<string, Func<Form>>("LTE-364-S2", () => new LTE364_S2()),
            new KeyValuePair<string, Func<Form>>("LTE-892C-S4", () => new _894D.Frm894C_S4()),
            new KeyValuePair<string, Func<Form>>("LTE-894D_S4", () => new _894D1.Frm894D_S4()),
            new KeyValuePair<string, Func<Form>>("LTE-892D5", () => new _894D.Frm894D_S2(1)),
            new KeyValuePair<string, Func<Form>>("LTE-892C_S2", () => new _894D.Frm894D_S2(0)),
            new KeyValuePair<string, Func<Form>>("LTE-894D", () => new _894D.Frm894D_S3(1)),
            new KeyValuePair<string, Func<Form>>("LTE-892C-S3", () => new _894D.Frm894D_S3(0)),
            new KeyValuePair<string, Func<Form>>("LTE-894D 参数导入", () => new _894D.Frm894D()),
        };

        public InitForm()
        {
            InitializeComponent();
            foreach (KeyValuePair<string, Func<Form>> product in Products)
                listProducts.Items.Add(product.Key);
        }

        private void BtnOpen_Click(object sender, EventArgs e)
        {
            if (listProducts.SelectedIndex < 0)
                return;
            Form productForm = Products[listProducts.SelectedIndex].Value();
            productForm.Show();
            this.Hide();
        }

        /// <summary>
        /// The UDP windows raise CloseFrom when "choose product" ends them (on the UI thread) and
        /// again when their listener thread ends: the first closes the window and shows a start
        /// window; a later one, or one from another thread, leaves it alone.
        /// </summary>
        internal static void UdpProductClosed(Form productForm)
        {
            if (productForm.IsDisposed || productForm.InvokeRequired)
                return;
            productForm.Close();
            new InitForm().Show();
        }

        // Closed by the user rather than hidden for a product: the program ends.
        private void InitForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }
    }
}
