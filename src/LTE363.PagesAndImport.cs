/*
 * Holds the editor state of the LTE363 form and switches between its pages: four channel parameter
 * sets, one data point collection and one public parameter object. A single chanControl serves all
 * four channels, so on each page switch the edits of the channel being left are saved back into
 * chanParmArry before the next channel is loaded. Importing parameters starts on a worker thread
 * guarded by isThreadAlive. The dialog, the file read and ConvertStringToControl all run on the UI
 * thread through Invoke. printInfo can be called from any thread.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE363 : Form
    {
        private PublicFunctionClass_892F pFunction;
        private DataCollectClass dataCollect;
        /// <summary>
        /// One parameter set per channel; the array index equals the page index 0-3.
        /// </summary>
        private ChannelParameterClass1[] chanParmArry = new ChannelParameterClass1[4];
        private int chanNum = 4;
        /// <summary>
        /// Starts at 5, the public page, so the constructor's first page switch reads nothing back
        /// from chanControl.
        /// </summary>
        private int chanCtrlIndex = 5;
        /// <summary>
        /// Set before the import thread starts and cleared in its finally, so a click during an
        /// import returns at once.
        /// </summary>
        private bool isThreadAlive = false;
        Thread thdTrigger;

        public LTE363()
        {
            InitializeComponent();
            for (int k = 0; k < chanNum; k++)
            {
                chanParmArry[k] = new ChannelParameterClass1();
                chanParmArry[k].ModbusCacheListInit();
            }
            pFunction = new PublicFunctionClass_892F();
            dataCollect = new DataCollectClass();
            pFunction.Certificatelabel = true;
            pFunction.CertificatePanel = false;
            chanControl.RefreshControl(chanParmArry[0]);
            pUControl.RefreshControl(pFunction);
            dataPoint1.RefreshControl(dataCollect);
            // Opens on the public page.
            PortSelectedChange(chanCtrlIndex);
        }

        #region 左侧界面切换
        /// <summary>
        /// Indexes 0-3 show the channel editor, 4 the data point page and 5 the public page. When
        /// leaving a channel, its edits are first read back into chanParmArry.
        /// </summary>
        private void PortSelectedChange(int selected)
        {
            // Indexes 4 and 5 have no channel editor showing, so nothing is saved. For example,
            // moving from index 1 to 4 saves channel 2 and shows only dataPoint1.
            if (chanCtrlIndex < chanNum)
            {
                chanParmArry[chanCtrlIndex] = chanControl.GetControl();
            }
            if (selected < chanNum)
            {
                chanControl.RefreshControl(chanParmArry[selected]);
            }
            chanCtrlIndex = selected;
            this.chanControl.Visible = selected < chanNum;
            this.dataPoint1.Visible = selected == chanNum;
            this.pUControl.Visible = selected == chanNum + 1;
            // The label order must match the page indexes, because i == selected picks the
            // highlighted label.
            Label[] pageLabels = { labelchannel1, labelchannel2, labelchannel3, labelchannel4, labeldatapoint, labelpublic };
            for (int i = 0; i < pageLabels.Length; i++)
            {
                pageLabels[i].BackColor = (i == selected) ? SystemColors.ActiveCaption : SystemColors.Control;
            }
        }

        private void labelPage_Click(object sender, EventArgs e)
        {
            // Tag must hold a boxed int from 0 to 5; unboxing any other value throws.
            PortSelectedChange((int)((Label)sender).Tag);
        }
        #endregion

        /// <summary>
        /// Packs the enabled data points (CboEn 1) to the front of dP, in their order, as the
        /// import reads 数据点1 to 数据点count.
        /// </summary>
        private void ArrangedPArry()
        {
            // Trace with CboEn [0,1,0,1]: i=0 swaps with j=1 to give [1,0,0,1], then i=1 swaps
            // with j=3 to give [1,1,0,0]. Only 0 counts as a gap and only 1 as enabled.
            for (int i = 0; i < 128; i++)
            {
                if (dataCollect.dP[i].CboEn == 0)
                {
                    for (int j = i + 1; j < 128; j++)
                    {
                        if (dataCollect.dP[j].CboEn == 1)
                        {
                            DataPointClass_S4 fulllist = dataCollect.dP[i];
                            dataCollect.dP[i] = dataCollect.dP[j];
                            dataCollect.dP[j] = fulllist;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 导入参数
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // Set before Start, so a second click before the thread runs still sees the flag.
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }

        /// <summary>
        /// 导入参数函数: reads at most 50000 bytes of the chosen file (Encoding.Default) on the UI
        /// thread and hands the text to ConvertStringToControl.
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {
                // Invoke blocks the worker until the lambda ends, so the finally clears the flag
                // only after the import is done.
                this.Invoke(new Action(() =>
                {
                    byte[] byctr = new byte[50000];
                    OpenFileDialog odialog = new OpenFileDialog();
                    if (odialog.ShowDialog() == DialogResult.OK)
                    {
                        FileStream fs = new FileStream(odialog.FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fs.Seek(0, SeekOrigin.Begin);
                        // Bytes past 50000 are not read. Unfilled buffer bytes stay zero, and
                        // TrimEnd('\0') strips them.
                        fs.Read(byctr, 0, 50000);
                        fs.Close();
                        ConvertStringToControl(Encoding.Default.GetString(byctr).TrimEnd('\0'));
                    }
                    else
                        MessageBox.Show("导入失败！");
                }));
            }
            catch (Exception ex)
            {
                // Control.Invoke rethrows exceptions from the lambda on this thread, so import
                // errors end up in the log box.
                printInfo("\r\n" + ex.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        private bool isChooseTool = false;

        // Closed as "choose another product" (isChooseTool set) the start window comes back;
        // closed any other way, the program ends.
        private void LTE363_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (isChooseTool)
            {
                // Closing as "choose another product" (isChooseTool set) opens a new start window.
                new InitForm().Show();
            }
            else
            {
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        public void printInfo(string str)
        {
            if (textBox_comrev.InvokeRequired)
            {
                // The invoked call runs on the UI thread and takes the else branch.
                Invoke(new Action<string>(printInfo), new object[] { str });
            }
            else
            {
                textBox_comrev.AppendText(str);
            }
        }
    }
}
