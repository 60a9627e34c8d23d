/*
 * Holds one basic parameter object, four channel objects and two collect objects, and shows one of
 * them at a time. The display uses three user controls placed at the same spot, and a row of seven
 * page labels picks the page by index: 0 basic, 1 to 4 channel, 5 and 6 collect.
 * JustRefreshFrm894D highlights the chosen label, shows the matching control and loads it with
 * that page's object. The import button runs ImportParmeterHandle on a new thread behind a static
 * busy flag. printInfo routes log text back to the UI thread and colours it. Closing the form
 * exits the process unless isChooseTool is set, in which case it opens InitForm instead.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TALVEBEX._894D1;

namespace TALVEBEX._894D
{
    /// <summary>
    /// The older 894D tool, which only imports a parameter file (tool DRANOVAN-LTE-894D) and
    /// shows it on the 894 pages: 0 basic, 1-4 network channels, 5-6 serial ports.
    /// </summary>
    public partial class Frm894D : Form
    {
        uc894D_S4BasicClass bOP = new uc894D_S4BasicClass();
        /// <summary>
        /// The array lengths must agree with chanNum and cNum, which drive both the constructor
        /// loops and the page-index arithmetic.
        /// </summary>
        uc894C_S4ChannelClass[] chnOP = new uc894C_S4ChannelClass[4];
        uc894C_S4CollectClass[] cOP = new uc894C_S4CollectClass[2];
        int chanNum = 4;
        int cNum = 2;
        public int frmIndex = 0;
        public static bool isThreadAlive = false;
        bool isChooseTool = false;
        private Label[] pageLabels;

        public delegate void PrintInfodelegate(string str);

        public Frm894D()
        {
            InitializeComponent();
            for (int i = 0; i < chanNum; i++)
            {
                chnOP[i] = new uc894C_S4ChannelClass();
            }
            for (int i = 0; i < cNum; i++)
            {
                cOP[i] = new uc894C_S4CollectClass();
            }
            pageLabels = new Label[] { LblBasicInfo, LblSocket1, LblSocket2, LblSocket3, LblSocket4, LblUart1, LblUart2 };
            JustRefreshFrm894D(frmIndex);
        }

        /// <summary>
        /// Shows page index with the values held for it.
        /// </summary>
        private void JustRefreshFrm894D(int index)
        {
            // BeginInvoke queues the call on the UI thread without blocking, so a worker thread
            // can request a page change and continue.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>(JustRefreshFrm894D), index);
                return;
            }
            for (int i = 0; i < pageLabels.Length; i++)
            {
                pageLabels[i].BackColor = i == index ? SystemColors.ActiveCaption : SystemColors.Control;
            }
            UC894DBasic.Visible = index == 0;
            UC894DChannel.Visible = index >= 1 && index <= chanNum;
            UC894DCollect.Visible = index > chanNum;
            if (index == 0)
            {
                UC894DBasic.RefreshControl(bOP);
            }
            else if (index <= chanNum)
            {
                UC894DChannel.RefreshControl(chnOP[index - 1]);
            }
            else
            {
                // Collect pages follow the channel pages. Page 5 maps to cOP[5-4-1] = cOP[0] and
                // page 6 to cOP[1]; channel page 3 uses chnOP[2].
                UC894DCollect.RefreshControl(cOP[index - chanNum - 1]);
            }
        }

        private void LblPage_Click(object sender, EventArgs e)
        {
            // The designer wires all seven labels to this handler, so the sender's position in
            // pageLabels is the page index.
            frmIndex = Array.IndexOf(pageLabels, sender);
            JustRefreshFrm894D(frmIndex);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The flag is set before the thread starts, so a second click is ignored while it is
            // still true. Because the flag is static, it also blocks imports from any other
            // Frm894D.
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            Thread thdTrigger = new Thread(new ThreadStart(ImportParmeterHandle));
            thdTrigger.Start();
        }

        public void printInfo(string str)
        {
            if (textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate fc = new PrintInfodelegate(printInfo);
                // Invoke is synchronous, so the calling thread waits until the text has been
                // appended.
                this.Invoke(fc, new object[] { str });
            }
            else
            {
                // Only the newly appended span is selected and coloured: green if it contains 成功,
                // red for 失败 or 错误, dark grey otherwise.
                int start = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(start, str.Length);
                textBox_comrev.SelectionColor = str.Contains("成功") ? Color.Green : (str.Contains("失败") || str.Contains("错误") ? Color.Red : Color.DarkGray);
            }
        }

        private void Frm894D_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When isChooseTool is false, Environment.Exit ends the whole process, not just this
            // form.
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
