/*
 * Exports the form's parameters to a text file when label1 is clicked. The handler starts a worker
 * thread, which hands the dialog and file writing back to the UI thread through BeginInvoke. The
 * file holds the string from ConvertControlToString followed by the JSON of dataPoint1's data,
 * both in the system default code page. isThreadAlive is the shared flag that blocks a new export
 * thread while one is running.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace TALVEBEX
{
    public partial class LTE363 : Form
    {
        private void label1_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {

            }
            else
            {
                // The flag is set before Start, so a second click arriving before the thread runs
                // finds it already true and does nothing.
                isThreadAlive = true;
                thdTrigger = new Thread(new ThreadStart(OutPutParmeterFunction));
                thdTrigger.Start();
            }
        }
        private void OutPutParmeterFunction()
        {

            try
            {
                // The dialog and file work must run on the UI thread, so they are queued there.
                // BeginInvoke returns without waiting for them.
                this.BeginInvoke(new Action(() =>
                {
                  try
                  {
                    Byte[] bytes = new Byte[50000];
                    string fname = "";
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    if (saveFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // ".txt" is always appended, so a chosen name "data.txt" becomes
                        // "data.txt.txt".
                        fname = saveFileDialog.FileName + ".txt";
                        FileStream fileStream = new FileStream(fname, FileMode.Create);
                        fileStream.Seek(0, SeekOrigin.Begin);
                        bytes = System.Text.Encoding.Default.GetBytes(ConvertControlToString());
                        fileStream.Write(bytes, 0, bytes.Length); //写字节数组
                        dataCollect = dataPoint1.GetControl();

                        //序列化
                        System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                        // The JSON is written directly after the control text with no separator
                        // between them.
                        Byte[] bytesData = System.Text.Encoding.Default.GetBytes((serializer.Serialize(dataCollect.dP)));
                        fileStream.Write(bytesData, 0, bytesData.Length);

                        if (fileStream != null)
                        {
                            fileStream.Flush();
                            fileStream.Close();
                        }
                        MessageBox.Show("导出成功！");
                    }
                    else
                        MessageBox.Show("导出失败！");
                  }
                  catch (Exception ex)
                  {
                    // Errors raised inside the queued delegate surface here, not in the outer
                    // catch, because the delegate runs later on the UI thread.
                    printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
                  }
                }));
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
            }
            finally
            {
                // This runs as soon as the work is queued, so the flag is cleared while the dialog
                // may still be open.
                isThreadAlive = false;
            }

        }
    }
}
