/*
 * Exports the form's parameters to a text file when label1 is clicked. The click handler starts a
 * worker thread only while the static isThreadAlive flag is false. That thread at once hands the
 * work back to the UI thread with BeginInvoke, where a save dialog is shown and the text from
 * ConvertControlToString is written out. The worker's finally block clears the flag as soon as
 * BeginInvoke returns, which can be before the queued dialog runs.
 */
using TALVEBEX.Properties;
using System;
using System.IO;
using System.Data;
using System.Net.NetworkInformation;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Web.Script.Serialization;

namespace TALVEBEX
{
    public partial class LTE892F : System.Windows.Forms.Form
    {
        private void label1_Click(object sender, EventArgs e)
        {
            if (LTE892F.isThreadAlive == false)
            {
                // Setting the flag before Start stops a second click from launching another worker
                // while this one is starting.
                LTE892F.isThreadAlive = true;
                this.thdTrigger = new Thread(new ThreadStart(this.OutPutParmeterFunction));
                this.thdTrigger.Start();
            }
        }
        private void OutPutParmeterFunction()
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                    byte[] msgByte = new byte[50000]; string name = "";
                    SaveFileDialog sfd = new SaveFileDialog();
                    try
                    {

                     if (sfd.ShowDialog() == DialogResult.OK)
                     {
                         // ".txt" is always appended to the chosen name, so "params.txt" becomes
                         // "params.txt.txt".
                         name = sfd.FileName + ".txt";
                         FileStream fileStream = new FileStream(name, FileMode.Create);
                         fileStream.Seek(0, SeekOrigin.Begin);
                         // Encoding.Default follows the machine's code page, so the bytes written
                         // depend on locale; this replaces the preallocated 50000-byte array.
                         msgByte = Encoding.Default.GetBytes(ConvertControlToString());
                         fileStream.Write(msgByte, 0, msgByte.Length);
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
                        this.printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
                    }

                }));
            }
            catch (Exception ex)
            {
                LTE892F.isThreadAlive = false;
                this.printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
            }
            finally
            {
                LTE892F.isThreadAlive = false;
            }
        }
    }
}
