/*
 * Queries a serial-connected device with AT commands for its IMSI, signal quality and firmware
 * version, and imports parameters from a file chosen by the user. Each query writes a command and
 * waits for "OK" via AtCmdIsOK. It then matches a regex against the shared receive buffer
 * strComRecv, using the shared regex and match fields, stores the result in the bOP, cOP and chnOP
 * option objects, and refreshes the form. The CSQ and version queries run on new threads. The IMSI
 * and CSQ queries return at once while isThreadAlive is set; button2_Click sets that flag and the
 * import handler clears it.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        private void GetIMSIFunction()
        {
            try
            {
                // Skipped silently while the import flag is set, so the query does not share the
                // serial port with an import.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+IMSI?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                    return;
                }
                // 请求指定查询的返回值
                regex = new Regex(@"\+IMSI: (.*)\r\n");
                // Group 1 takes the rest of the reply line: "+IMSI: 123\r\nOK\r\n" gives "123".
                match = regex.Match(strComRecv);
                if (match.Success)
                {
                    bOP.TxtIMSI = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");

                }
                // The form is refreshed even when parsing failed, so it shows whatever bOP already
                // held.
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception ee)
            {
                Printf("\r\n 读取 IMSI error " + ee.Message.ToString());
            }
        }
        private void GetCSQ()
        {
            Thread csqThread = new Thread(GetCSQFunction);
            csqThread.Start();
        }
        private void GetCSQFunction()
        {
            try
            {
                // Same guard as the IMSI query: while the import flag is set it returns without
                // logging.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+CSQ?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                    return;
                }
                // 请求指定查询的返回值
                regex = new Regex(@"\+CSQ: (\d+),99\r\n");
                // Matches only when the second field is 99: "+CSQ: 21,99\r\n" stores "21", while
                // any other second value fails and logs an error.
                match = regex.Match(strComRecv);
                if (match.Success)
                {
                    bOP.TxtCSQ = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");

                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception ee)
            {
                Printf("\r\n 读取 CSQ error " + ee.Message.ToString());
            }
        }
        private void AskVersion()
        {
            Thread hord = new Thread(AskVersionFunction);
            hord.Start();
        }
        private void AskVersionFunction()
        {
            // Unlike the IMSI and CSQ queries, this path ignores isThreadAlive and reports
            // failures by appending to errStr instead of printing them.
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
                return;
            }
            // The command is retried once; only two missed "OK" replies in a row count as a
            // failure.
            SerialPortWrite("AT+CGMR\r\n"); // 版本
            if (!AtCmdIsOK("OK", 2000))
            {
                SerialPortWrite("AT+CGMR\r\n");
                if (!AtCmdIsOK("OK", 2000))
                {
                    errStr += "\r\n 查询版本号失败";
                    return;
                }
            }
            // Parses strComRecv first so the controls below redraw with the updated bOP and cOP
            // values.
            analyse_version_reponse();
            UC894DBasic.RefreshControl(bOP);
            UC894DCollect.RefreshControl(cOP[0]);
            UC894DCollect.RefreshControl(cOP[1]);
        }
        private void analyse_version_reponse()
        {
            if (isread)
               bOP.CboRCmdCloudEn = 0;
            // IsS2 is cleared on every reply and copied into both chnOP entries below.
            IsS2 = false;
            if (strComRecv.IndexOf("892C-S4") != -1)
            {
                regex = new Regex(@"892C-S4_V(\d)\.(\d)\.(\d)_D");
                match = regex.Match(strComRecv);
                if (match.Success)
                {
                    // Each group is a single digit, so "892C-S4_V1.2.3_D" gives 1*100 + 2*10 + 3 =
                    // 123. If the match fails, version keeps its earlier value, and that value is
                    // still copied into both cOP entries.
                    version = Convert.ToInt32(match.Groups[1].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[2].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else
                errStr += "\r\n 工具选择不匹配";

            for (int i = 0; i < 2; i++)
            {
                chnOP[i].isS2 = IsS2;
            }

            // Strips spaces, "+", "Revision", ":", "CGMR", CR, LF and "OK". For "+CGMR:
            // 892C-S4_V1.2.3_D\r\nOK\r\n" this leaves "892C-S4_V1.2.3_D".
            bOP.TxtVersion = strComRecv.Replace(" ", "").Replace("+", "").Replace("Revision", "").Replace(":", "").Replace("CGMR", "").Replace("\r", "").Replace("\n", "").Replace("OK","");
            JustRefreshFrm894D(frmIndex);
            isread = false;
        }

        public void printInfo(string str)
        {
            // Called from worker threads: Invoke reruns this method on the UI thread and waits for
            // it to finish.
            if (this.textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate printInfoSetting = new PrintInfodelegate(printInfo);
                this.Invoke(printInfoSetting, new object[] { str });
            }
            else
            {
                Font tFont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);
                int position = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(position, str.Length);
                Color appendTextColor = Color.DarkGray;
                // Colour follows keywords in the text: success is green, failure, exception or
                // error is red, and warning or hint is orange. Any other text stays dark gray and
                // is set in the smaller 9 pt font.
                if (str.Contains("成功"))
                    appendTextColor = Color.Green;
                else if ((str.Contains("失败")) || (str.Contains("异常")) || (str.Contains("错误")))
                    appendTextColor = Color.Red;
                else if ((str.Contains("警告")) || (str.Contains("提示")))
                    appendTextColor = Color.Orange;
                else
                    tFont = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
                textBox_comrev.SelectionColor = appendTextColor;
                // The text is selected again before the font is set, so the colour and the font
                // apply to exactly the appended range.
                textBox_comrev.Select(position, str.Length);
                textBox_comrev.SelectionFont = tFont;
                textBox_comrev.Update();
            }
        }
        
        private void button2_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // The flag is set before the thread starts, so a second click during an import returns
            // at once.
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }
        private void ImportParmeterHandle()
        {
            try
            {
                // BeginInvoke only queues the dialog and the file read on the UI thread and
                // returns without waiting. The finally block therefore clears isThreadAlive as
                // soon as the work is queued, and exceptions thrown inside the lambda are raised
                // on the UI thread, not in the outer catch.
                this.BeginInvoke(new Action(() =>
                {
                    // Only the first 50000 bytes of the file are read. Unused buffer bytes stay
                    // zero and are trimmed after decoding.
                    byte[] tmpBuf = new byte[50000]; // 创建临时Buffer
                    string path = "";
                    OpenFileDialog ofd = new OpenFileDialog();
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        path = ofd.FileName;
                        try
                        {
                            using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)) // 读取JSON文件
                            {
                                fileStream.Seek(0, SeekOrigin.Begin);
                                fileStream.Read(tmpBuf, 0, 50000);
                            }
                        }
                        catch (Exception readEx)
                        {
                            printInfo("\r\n" + readEx.ToString() + "\r\n");
                            MessageBox.Show("导入失败！");
                            return;
                        }
                        // Decoded with the system default encoding; the trailing zero bytes of the
                        // buffer are trimmed before ConvertStringToControl decides between success
                        // and failure.
                        if (!ConvertStringToControl(System.Text.Encoding.Default.GetString(tmpBuf).TrimEnd('\0')))
                        {
                            MessageBox.Show("导入失败！");
                        }
                        else
                            MessageBox.Show("导入成功！");
                    }
                    else
                        MessageBox.Show("导入失败！");
                }));
            }
            catch (Exception ee)
            {
                isThreadAlive = false;
                printInfo("\r\n" + ee.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }
    }
}
