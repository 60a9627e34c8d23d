/*
 * Lets the user choose a file, reads up to its first 50000 bytes, decodes them with the system
 * default encoding and passes the text to ConvertStringToControl. The work is queued on the form's
 * UI thread with BeginInvoke, errors go to printInfo, and isThreadAlive is cleared on return.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894D:Form
    {
        #region 导入参数
        /// <summary>
        /// 导入参数 
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {
                // BeginInvoke only queues the delegate on the UI thread, where the dialog runs, so
                // the outer catch sees queuing errors only.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                    // Only the first 50000 bytes are read, and only the bytes actually read
                    // are decoded.
                    byte[] file_stream = new byte[50000];
                    string file_path = ""; 
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        file_path = openFileDialog.FileName;
                        // FileShare.ReadWrite lets the file be read while another process holds it
                        // open for writing.
                        System.IO.FileStream a_FileStream1 = new System.IO.FileStream(file_path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        a_FileStream1.Seek(0, System.IO.SeekOrigin.Begin);
                        int bytes_read = a_FileStream1.Read(file_stream, 0, 50000);
                        a_FileStream1.Close();
                        ConvertStringToControl(System.Text.Encoding.Default.GetString(file_stream, 0, bytes_read));
                    }
                    else
                        MessageBox.Show("导入失败！");
                    }
                    catch (Exception err)
                    {
                        printInfo("\r\n" + err.ToString() + "\r\n");
                    }
                }));
            }
            catch (Exception err)
            {
                isThreadAlive = false;
                printInfo("\r\n" + err.ToString() + "\r\n");
            }
            finally
            {
                // This runs right after queuing, so the flag is false before the user has picked a
                // file.
                isThreadAlive = false;
            }

        }

        #endregion
    }
}
