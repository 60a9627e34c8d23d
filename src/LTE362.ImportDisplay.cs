using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE362 : NormalFromClass
    {
        public delegate void PrintInfodelegate(string str);
        delegate void DelegateLTE362Class1(LTE362Class1 publicFunction);

        private LTE362Class1 pFunction;
        private bool isThreadAlive;
        private Thread thdTrigger;
        /// <summary>
        /// Set by whoever closes the form to go back to the product chooser; any other close ends
        /// the program, as in the other product windows.
        /// </summary>
        private bool isChooseTool = false;

        public LTE362()
        {
            InitializeComponent();
            pFunction = new LTE362Class1();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {

            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(new ThreadStart(ImportParmeterHandle));
                thdTrigger.Start();
            }
        }

        /// <summary>
        /// Reads the chosen file as LTE395's import does (first 50000 bytes, ANSI code page) and
        /// hands the text to ConvertStringToControl, which reports what it could not find.
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {
                this.Invoke(new Action(() =>
                {
                    byte[] sendbuff = new byte[50000];
                    OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        FileStream fStream = new FileStream(OpenFileDialog1.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fStream.Read(sendbuff, 0, 50000);
                        fStream.Close();
                        ConvertStringToControl(System.Text.Encoding.Default.GetString(sendbuff).TrimEnd('\0'));
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("导入失败！");
                }));
            }
            catch (Exception ee)
            {
                printInfo("\r\n" + ee.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Shows every parameter of pfclass, one line each: its name and its value.
        /// </summary>
        public void RefreshControl(LTE362Class1 pfclass)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateLTE362Class1(RefreshControl), pfclass);
                return;
            }
            listView1.BeginUpdate();
            listView1.Items.Clear();
            foreach (FieldInfo field in typeof(LTE362Class1).GetFields())
            {
                listView1.Items.Add(new ListViewItem(new string[] { field.Name, Convert.ToString(field.GetValue(pfclass)) }));
            }
            listView1.EndUpdate();
        }

        public void printInfo(string str)
        {
            if (textBox_comrev.InvokeRequired)
            {
                this.Invoke(new PrintInfodelegate(printInfo), new object[] { str });
            }
            else
            {
                textBox_comrev.AppendText(str);
            }
        }

        private void LTE362_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.isChooseTool == false)
            {
                Environment.Exit(0);
            }
            else
            {
                InitForm mainFrm = new InitForm();
                mainFrm.Show();
            }
        }
    }
}
