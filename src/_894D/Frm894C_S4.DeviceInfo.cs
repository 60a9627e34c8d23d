/*
 * Talks to a device over serialPort1 with AT commands and shows what it answers on the form. The
 * identity queries for device ID, IMEI, ICCID, IMSI and CSQ each run on a new thread. Each one
 * returns early if isThreadAlive is set or the port is closed. Otherwise it writes a command
 * through SerialPortWrite and waits for "OK" with AtCmdIsOK. It then matches the shared strComRecv
 * text with a regex, stores the captured value in a bOP field and calls JustRefreshFrm894D. The
 * regex and match fields are shared by every parser.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;



namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {

        //***********************************************************************************
        private void Save_Config_Click(object sender, EventArgs e)
        {

            try
            {
                // isThreadAlive is set before the worker starts, so a second click while the flag
                // is still set returns here.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                // ParameterizedThreadStart hands frmIndex to SetParamter as its object argument.
                myThread = new Thread((ParameterizedThreadStart)SetParamter);
                myThread.Start(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n Enter_Config_Click error " + err.Message.ToString());
            }
            finally
            {
                // The finally block calls SaveParmeter on every path, including the busy and
                // closed-port returns. It runs on the UI thread right after Start and does not
                // wait for the worker.
                SaveParmeter();
            }
        }
        //********************************************************
        private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // LButton (1), MButton (4) and Back (8) combine to 13, the Enter key code, so this
                // branch fires on Ctrl+Enter key-up.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Control))
                {
                    string str = GetTextBoxText(textBox_comsend);
                    // For example, "AT\r\n" becomes "AT". Only one trailing CRLF pair is removed.
                    if (str.EndsWith("\r\n"))
                        str = str.Substring(0, str.Length - 2);        //去除结尾的换行和回车符
                    waitReturn = false;
                    if (!serialPort1.IsOpen)         //串口未打开
                    {
                            Printf("未打开串口\r\n");
                        return;
                    }
                    // In hex mode the trimmed text goes to ButtonSendHexDataKey and none of the
                    // text encoding below runs.
                    if (needHexSend)
                    {
                        ButtonSendHexDataKey(str);
                    }
                    else
                    {

                        Byte[] sendBytes;
                        // The UTF-8 bytes are converted to GB2312, so Chinese text is sent as
                        // GB2312 bytes while ASCII commands keep the same bytes.
                        Encoding mgb2312 = Encoding.GetEncoding("GB2312");

                        // Because the text was trimmed first, adding CRLF here leaves exactly one
                        // line terminator on the wire.
                        if (addNewLine)
                        {
                            sendBytes = Encoding.Convert(Encoding.UTF8, mgb2312, Encoding.UTF8.GetBytes(str + "\r\n"));
                        }
                        else
                        {
                            sendBytes = Encoding.Convert(Encoding.UTF8, mgb2312, Encoding.UTF8.GetBytes(str));
                        }
                        serialPort1.Write(sendBytes, 0, sendBytes.Length);

                        if (needDataSource)
                        {
                            // The echo reads the box again, so it shows the untrimmed text rather
                            // than the bytes that were sent.
                            Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);

                        }
                        else
                        {
                            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }


                    }
                    //********************************************************************
                    textBox_comsend.BeginInvoke(new Action(() =>
                    {
                        textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);//去除结尾的换行和回车符
                        textBox_comsend.Focus();
                        // Puts the caret at the end of the text so ScrollToCaret brings the last
                        // line into view.
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);//定位光标
                        textBox_comsend.ScrollToCaret();//下滚
                    }));
                    //********************************************************************
                }
            }
            catch (Exception err)
            {
                Printf("\r\n ButtonSendClick" + err.Message.ToString());
            }
        }
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // Off the UI thread, the read is posted to the control's thread and EndInvoke
                    // blocks until the UI thread runs it. Any exception becomes an empty string.
                    IAsyncResult iar = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText), Name);
                    return Name.EndInvoke(iar).ToString();
                }
                else
                {
                    return Name.Text;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// This is the delegate target that GetTextBoxText marshals onto the UI thread. It reads
        /// Text on that thread.
        /// </summary>
        private string AsynchronousReadTextBoxText(TextBox Name)
        {
            try
            {
                return Name.Text;
            }
            catch (Exception)
            {
                return "";
            }
        }

        //************************************************************************************************
        private void GetDeviceID()
        {
            // Fire-and-forget thread. Neither this method nor the worker sets isThreadAlive, so
            // the worker only checks the flag.
            Thread thWork = new Thread(GetDeviceIDFunction);//创建线程 
            thWork.Start();
        }
        private void GetDeviceIDFunction()
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The same sequence is used by all five identity queries: send the command, wait
                // for "OK" with a limit of 2000, then parse strComRecv.
                SerialPortWrite("AT+DEVICEID?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                    return;
                }
                // For a reply containing +DEVICEID: "ABC123" followed by CR, group 1 captures
                // ABC123 without the quotes.
                regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
                match = regex.Match(strComRecv);
                // A failed match has only group 0, so a missing value takes the error branch.
                if (match.Groups.Count == 2)
                {
                    bOP.TxtDeviceId = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n 读取 DEVICEID error " + err.Message.ToString());
            }
        }

        //********************************************************************************************
        private void GetIMEI()
        {
            Thread thWork = new Thread(GetIMEIFunction);//创建线程 
            thWork.Start();
        }
        private void GetIMEIFunction()
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+GSN?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 IMEI 参数 错误\r\n");
                    return;
                }
                // This takes the first run of digits followed by CRLF anywhere in strComRecv. For
                // "\r\n861234567890123\r\nOK\r\n" that is 861234567890123.
                regex = new Regex("(\\d+)\\r\\n");
                match = regex.Match(strComRecv);
                // This is the same group-count test as the device ID read: two groups means the
                // pattern matched.
                if (match.Groups.Count == 2)
                {
                    bOP.TxtIMEI = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 IMEI 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n 读取 IMEI error " + err.Message.ToString());
            }
        }
        //*********************************************************************************************
        private void GetICCID()
        {
            Thread thWork = new Thread(GetICCIDFunction);//创建线程 
            thWork.Start();
        }
        private void GetICCIDFunction()
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+ICCID?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                    return;
                }
                // For "+ICCID: 8986001234\r\n" group 1 is 8986001234. Since '.' does not match a
                // newline, the capture stays on that line.
                regex = new Regex("\\+ICCID: (.*)\\r\\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    bOP.TxtICCID = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n 读取 ICCID error " + err.Message.ToString());
            }
        }
        //*********************************************************************************************
        private void GetIMSI()
        {
            Thread thWork = new Thread(GetIMSIFunction);//创建线程 
            thWork.Start();
        }
        private void GetIMSIFunction()
        {
            try
            {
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
                // For "+IMSI: 460001234567890\r\n" group 1 is 460001234567890.
                regex = new Regex("\\+IMSI: (.*)\\r\\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    bOP.TxtIMSI = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n 读取 IMSI error " + err.Message.ToString());
            }
        }
        //*********************************************************************************************
        private void GetCSQ()
        {
            Thread thWork = new Thread(GetCSQFunction);//创建线程 
            thWork.Start();
        }
        private void GetCSQFunction()
        {
            try
            {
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
                // The second field must be exactly 99. For example, "+CSQ: 23,99\r\n" gives "23",
                // while "+CSQ: 23,0\r\n" does not match and takes the error branch.
                regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    bOP.TxtCSQ = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception err)
            {
                Printf("\r\n 读取 CSQ error " + err.Message.ToString());
            }
        }

        //*************************************************************************
        private void AskVersion()
        {
            Thread thWork = new Thread(AskVersionFunction);//创建线程 
            thWork.Start();
        }
        private void AskVersionFunction()
        {
            // If entering configuration mode fails, only a message is appended to errStr and
            // nothing is sent.
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
            }
            else
            {
                // This call passes its own CRLF and no second argument, unlike the identity
                // queries. The command is tried twice before the failure is recorded.
                SerialPortWrite("AT+CGMR\r\n");
                if (!AtCmdIsOK("OK", 2000))
                {
                    SerialPortWrite("AT+CGMR\r\n");
                    if (!AtCmdIsOK("OK", 2000))
                    {
                        errStr += "\r\n 查询版本号失败";
                        return;
                    }
                }
                analyse_version_reponse();
                // These RefreshControl calls run on this worker thread, after
                // analyse_version_reponse has updated bOP and cOP.
                UC894DBasic.RefreshControl(bOP);
                UC894DCollect.RefreshControl(cOP[0]);
                UC894DCollect.RefreshControl(cOP[1]);
            }
        }
        private void analyse_version_reponse()
        {
            // IsS2 is reset here and nothing in this method sets it back to true, so both chnOP
            // entries receive false.
            IsS2 = false;
            // The reply must contain one of the two model markers. Otherwise only the mismatch
            // message is added, and the version number and cOP stay unchanged.
            if (strComRecv.IndexOf("892C-S4") != -1 || strComRecv.IndexOf("892D5-S4") != -1)
            {
                regex = new Regex("892C-S4_V(\\d)\\.(\\d)\\.(\\d)_D");
                match = regex.Match(strComRecv);
                if (match.Success)
                {

                    // Each part is a single digit weighted by place: V1.2.3 gives 1*100 + 2*10 + 3
                    // = 123. A part with two digits such as V1.10.3 fails the pattern.
                    version = Convert.ToInt32(match.Groups[1].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[2].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                else
                {
                    regex = new Regex("892D5-S4_V(\\d)\\.(\\d)\\.(\\d)_D");
                    match = regex.Match(strComRecv);
                    if (match.Success)
                    {
                        version = Convert.ToInt32(match.Groups[1].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[2].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[3].Value.ToString());
                    }
                }
                // Both cOP entries get version even when neither pattern matched, in which case
                // they receive its previous value.
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else
            {
                errStr += "\r\n 工具选择不匹配";
            }
            for (int i = 0; i < 2; i++)
            {
                chnOP[i].isS2 = IsS2;
            }
            // The display text is the raw reply with markers removed. For "+CGMR:
            // 892C-S4_V1.2.3_D\r\nOK\r\n" the result is "892C-S4_V1.2.3_D". Any "OK" inside the
            // version text would also be removed.
            bOP.TxtVersion = strComRecv.Replace(" ", "").Replace("+", "").Replace("Revision", "").Replace(":", "").Replace("CGMR", "").Replace("\r", "").Replace("\n", "").Replace("OK", "");
            JustRefreshFrm894D(frmIndex);
        }
        //********************************************************
        #region 窗口线程 打印信息到窗口“printInfo”

        public void printInfo(string str)
        {

            if (textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate pf = new PrintInfodelegate(printInfo);
                // Invoke blocks the calling thread until the UI thread has appended and styled the
                // text.
                this.Invoke(pf, str);
            }
            else
            {
                Font myfont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);

                // The old length marks where the new text starts, so the appended span can be
                // selected and styled on its own.
                int tempLength = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(tempLength, str.Length);

                Color col = Color.DarkGray;
                // Keywords choose the colour: 成功 (success) gives green, 失败/异常/错误
                // (failure/exception/error) give red, and 警告/提示 (warning/notice) give orange.
                // Success is tested first, so a line containing both success and failure words is
                // green. Unmatched lines stay dark gray and use 9 pt instead of 11.
                if (str.Contains("成功"))
                    col = Color.Green;
                else if (str.Contains("失败") || str.Contains("异常") || str.Contains("错误"))
                    col = Color.Red;
                else if (str.Contains("警告") || str.Contains("提示"))
                    col = Color.Orange;
                else
                    myfont = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);

                textBox_comrev.SelectionColor = col;
                // The appended span is selected again before the font is applied, so only that
                // text gets the new font.
                textBox_comrev.Select(tempLength, str.Length);
                textBox_comrev.SelectionFont = myfont;

                textBox_comrev.Update();
            }
        }

        #endregion
        private void button2_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            // The flag is set before the thread starts, so a repeated click while the flag is
            // still set does nothing.
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }
        private void ImportParmeterHandle()
        {
            try
            {
                // The dialog and file work are posted to the UI thread, because OpenFileDialog
                // needs that thread. This worker returns as soon as the post is made, so the
                // finally block clears isThreadAlive before the dialog closes.
                this.BeginInvoke(new Action(() =>
                {
                    // Only the first 50000 bytes are read. The unused zero bytes stay in the array
                    // and are trimmed from the string that ConvertStringToControl receives.
                    Byte[] byteArray = new Byte[50000];
                    string path = "";
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        path = openFileDialog.FileName;
                        // The file is opened for reading only; a file that still cannot be
                        // opened is reported as a failed import.
                        FileStream fsRead;
                        try
                        {
                            // FileShare.ReadWrite lets the file open even while another process
                            // has it open for writing.
                            fsRead = new FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                        }
                        catch (Exception)
                        {
                            MessageBox.Show("导入失败！");
                            return;
                        }
                        fsRead.Seek(0, System.IO.SeekOrigin.Begin);  //设置指针读取文件首位
                        // A single Read call is made and its returned count is not used. Any bytes
                        // not filled stay zero.
                        fsRead.Read(byteArray, 0, 50000);           //读取文件中内容并赋给bytearr字节数组
                        fsRead.Close();
                        // The bytes are decoded with Encoding.Default. ConvertStringToControl's
                        // bool result chooses the success or failure message.
                        if (!ConvertStringToControl(System.Text.Encoding.Default.GetString(byteArray).TrimEnd('\0')))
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
            catch (Exception err)
            {
                // This catch only sees exceptions from posting the work. Exceptions thrown inside
                // the lambda happen later on the UI thread.
                isThreadAlive = false;
                printInfo("\r\n" + err.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }

        }
    }
}
