/*
 * Exports the form's controls, turned into text by ConvertControlToString, to a file the user
 * picks. A click starts a worker thread only while the isThreadAlive flag is clear, so a click
 * during an export does nothing. The worker hands the dialog and the file writing back to the UI
 * thread, then clears the flag in finally whether the export succeeded or threw.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using System.IO;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        private void label1_Click(object sender, EventArgs e)  //导出表格
        {
            if (isThreadAlive == false)
            {
                isThreadAlive = true;
                // The flag is set before the thread starts, so a second click arriving before the
                // thread runs is still ignored.
                thdTrigger = new Thread(OutPutParmeterFunction);
                thdTrigger.Start();
            }
            else
            {
                //已经在运行,不处理
                return;
            }
        }

        private void OutPutParmeterFunction()
        {
            try
            {
                
                    {
                        // The dialog and the form's controls must be used on the UI thread, so
                        // this work is run there. Invoke waits until it has finished.
                        this.Invoke(new Action(() =>
                        {
                            byte[] buffer = new byte[50000];
                            string fileNameWithPath = "";
                            SaveFileDialog sfd = new SaveFileDialog();
                            if (sfd.ShowDialog() == DialogResult.OK)
                            {
                                // The suffix is always appended, so a chosen name of "data.txt" is
                                // saved as "data.txt.txt".
                                fileNameWithPath = sfd.FileName + ".txt";
                                // FileMode.Create replaces any existing file of that name.
                                FileStream fs = new FileStream(fileNameWithPath, FileMode.Create);
                                fs.Seek(0x0, System.IO.SeekOrigin.Begin);
                                buffer = System.Text.Encoding.Default.GetBytes(ConvertControlToString());
                                fs.Write(buffer, 0, buffer.Length);
                                if (fs != null)
                                {
                                    fs.Flush();
                                    fs.Close();
                                }
                                MessageBox.Show("导出成功！");
                            }
                            else
                            {
                                // Cancelling the dialog is reported as a failed export.
                                MessageBox.Show("导出失败！");
                            }
                        }));
                    }
                
            }
             catch (Exception ex)
            {
                // An exception thrown inside the invoked action surfaces here on the worker thread
                // and is logged through printInfo.
                isThreadAlive = false;
                printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;//这里表示线程运行完毕
                
            }


        }
    }
}
