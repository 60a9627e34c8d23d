/*
 * Part of a Windows Forms serial-terminal form that sends user text or hex bytes and drives a
 * device through AT command sequences. Checkbox handlers copy the send and display options into
 * fields that the send routines read. Both SerialPortWrite overloads clear the shared reply buffer
 * strComRecv before writing. WaitStr and AtCmdIsOK then poll that buffer every 10 ms until a
 * match, an error or a timeout. Each AT button starts one worker thread at a time, guarded by
 * isThreadAlive, which the worker clears in its finally block. The waitReturn flag, set before a
 * write, makes the next wait method print the collected reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        public event SendClose CloseFrom;

        /// <summary>
        /// Re-reads all five option checkboxes into their cached fields, not only the one that
        /// changed, so each field matches its control. CRC16Enable_CheckedChanged and
        /// checkBox_newline_CheckedChanged have the same body. BeginInvoke queues the copy onto the
        /// UI thread and returns at once, so the fields update just after this event returns. Code
        /// on worker threads, such as SerialPortWrite reading needDataSource, uses these fields
        /// instead of the controls.
        /// </summary>
        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            DataSource.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }


        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            CRC16Enable.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_newline.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// Empties the receive log only. It does not touch strComRecv, so a wait method in progress
        /// still sees what was already received.
        /// </summary>
        private void BtnClearLog_Click(object sender, EventArgs e)
        {
            textBox_comrev.BeginInvoke(new Action(() =>
            {
                textBox_comrev.Text = "";
            }));
        }

        /// <summary>
        /// Sends the send box either as hex (needHexSend) or as text. The whole body runs later on
        /// the UI thread through BeginInvoke. Any exception is logged to the receive box, not
        /// thrown.
        /// </summary>
        private void BtnSend_Click(object sender, EventArgs e)
        {
            BtnSend.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Clears waitReturn so a manual send does not make a running wait method print
                    // the reply as a command response.
                    waitReturn = false;
                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    if (needHexSend)
                    {
                        ButtonSendHexData();
                    }
                    else
                    {
                        // The box text is encoded as UTF-8 and then converted to GB2312 bytes.
                        // Characters that GB2312 cannot represent are replaced by the encoding's
                        // fallback character, not dropped.
                        Encoding gb2312 = Encoding.GetEncoding("GB2312");
                        byte[] datas;

                        // With addNewLine set, "\r\n" is appended before encoding. For example,
                        // "AT" is sent as the four bytes 41 54 0D 0A.
                        if (addNewLine)
                        {
                            datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(textBox_comsend.Text + "\r\n"));
                        }
                        else
                        {
                            datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(textBox_comsend.Text));
                        }
                        serialPort1.Write(datas, 0, datas.Length);
                        // needDataSource only decides whether the echo gets a "Tx->" prefix on a
                        // new line. The bytes written are the same either way.
                        if (needDataSource)
                        {
                            Printf("\r\nTx->" + textBox_comsend.Text, SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(textBox_comsend.Text, SystemColors.WindowText);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Printf("\r\n ButtonSendClick" + exc.Message.ToString());
                }
            }));
        }

        /// <summary>
        /// Turns the send box text into raw bytes and writes them. It strips spaces, CR and LF,
        /// then requires an even count of characters that are all 0-9, A-F or a-f. For example, "01
        /// 03 00" becomes "010300", six characters, so it passes. Any other byte, including the
        /// high bytes of a GB2312 Chinese character, fails the check with a message and nothing is
        /// sent.
        /// </summary>
        private void ButtonSendHexData()
        {
            try
            {
                Encoding gb2312 = Encoding.GetEncoding("GB2312");
                string inputText = textBox_comsend.Text.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                byte[] datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(inputText));

                // An empty box has length 0, which is even, so it passes both checks and reaches
                // StringToHex with a length of zero.
                if (datas.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < datas.Length; i++)
                {
                    if ('0' <= datas[i] && datas[i] <= '9' ||
                        'A' <= datas[i] && datas[i] <= 'F' ||
                        'a' <= datas[i] && datas[i] <= 'f')
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }

                byte[] dataHex = MyConvert.StringToHex(datas, datas.Length);
                // With CRC enabled, the two CRC bytes are appended low byte first. For example, a
                // crc16 of 0x1234 appends 34 12. Only the low 16 bits of the int survive the two
                // byte casts.
                if (needCrc16Check)
                {
                    int crc16 = MyConvert.Crc16(dataHex, dataHex.Length);
                    int hexLen = dataHex.Length + 2;
                    byte[] dataHexAdd = new byte[hexLen];
                    dataHex.CopyTo(dataHexAdd, 0);
                    dataHexAdd[hexLen - 2] = (byte)(crc16 & 0xFF);
                    dataHexAdd[hexLen - 1] = (byte)(crc16 >> 8);

                    serialPort1.Write(dataHexAdd, 0, dataHexAdd.Length);
                    // The echo shows every written byte, CRC included, as two-digit uppercase hex
                    // separated by spaces, between "<-Tx:" and a line break.
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHexAdd.Length; i++)
                    {
                        Printf(dataHexAdd[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(dataHex, 0, dataHex.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHex.Length; i++)
                    {
                        Printf(dataHex[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception exc)
            {
                Printf("\r\nButtonSendHexData" + exc.Message.ToString());
            }
        }
        /// <summary>
        /// Same validation, CRC and echo path as ButtonSendHexData, but it reads the caller's
        /// string instead of the send box. Only spaces and one trailing "\r\n" are removed, so a CR
        /// or LF anywhere else fails the hex-character check.
        /// </summary>
        private void ButtonSendHexDataKey(string str)
        {
            try
            {
                Encoding gb2312 = Encoding.GetEncoding("GB2312");
                string inputText = str.Replace(" ", "");
                if (inputText.EndsWith("\r\n"))
                    inputText = inputText.Substring(0, inputText.Length - 2);
                byte[] datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(inputText));

                if (datas.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < datas.Length; i++)
                {
                    if ('0' <= datas[i] && datas[i] <= '9' ||
                        'A' <= datas[i] && datas[i] <= 'F' ||
                        'a' <= datas[i] && datas[i] <= 'f')
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }

                byte[] dataHex = MyConvert.StringToHex(datas, datas.Length);
                if (needCrc16Check)
                {
                    int crc16 = MyConvert.Crc16(dataHex, dataHex.Length);
                    int hexLen = dataHex.Length + 2;
                    byte[] dataHexAdd = new byte[hexLen];
                    dataHex.CopyTo(dataHexAdd, 0);
                    dataHexAdd[hexLen - 2] = (byte)(crc16 & 0xFF);
                    dataHexAdd[hexLen - 1] = (byte)(crc16 >> 8);

                    serialPort1.Write(dataHexAdd, 0, dataHexAdd.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHexAdd.Length; i++)
                    {
                        Printf(dataHexAdd[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(dataHex, 0, dataHex.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHex.Length; i++)
                    {
                        Printf(dataHex[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception exc)
            {
                Printf("\r\nButtonSendHexData" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Writes an AT-style string with the port's text encoding and echoes it. It returns false
        /// if the port is closed or the write throws, and true after a write. The "&lt;-Tx:" prefix
        /// is printed before the open check, so it appears even when nothing is sent.
        /// </summary>
        private bool SerialPortWrite(string text, bool isCmd)
        {
            try
            {
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                // Any text containing '=' sets waitReturn, so the following wait method prints the
                // device's reply. For example, "AT+CFUN=1,1" sets it on its own, while "ATO"
                // relies on its caller setting it.
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                // Clears the shared reply buffer before writing, so the following WaitStr or
                // AtCmdIsOK only matches data that arrives after this command.
                strComRecv = "";
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                // isCmd appends "\r\n". The echo adds another line break, so a command shows as
                // its own line followed by a blank one.
                if (isCmd)
                {
                    text += "\r\n";
                }
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Printf("\r\n SerialPortWrite error" + exc.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same as the private overload but never appends a line ending. The caller must include
        /// one if the device needs it, as SetParmeter's callers would.
        /// </summary>
        public bool SerialPortWrite(string text)
        {
            try
            {
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                strComRecv = "";
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Printf("\r\n SerialPortWrite error" + exc.Message.ToString());
                return false;
            }
        }


        /// <summary>
        /// Blocks the calling thread, polling strComRecv every 10 ms for cmpStr. A budget of 2500
        /// gives at most 250 polls. The elapsed time is checked against the budget before each
        /// sleep, so a budget of 0 or less returns false without checking. It also returns false as
        /// soon as the port is found closed. It must not run on the UI thread, or the sleeps freeze
        /// the form.
        /// </summary>
        private bool WaitStr(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    millisecond -= 10;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    if (!serialPort1.IsOpen)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n WaitStr error" + exc.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit path. If a caller set waitReturn, it clears the flag and
                // prints the whole reply buffer once. A reply containing ERROR uses Printf's
                // default colour, one containing OK is shown in lime, and any other reply uses the
                // normal window text colour.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }
        /// <summary>
        /// Two-pattern form of WaitStr that succeeds when either string appears. GointoAT uses it
        /// so that an ERROR reply also ends the wait early.
        /// </summary>
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    millisecond -= 10;
                    if ((strComRecv.IndexOf(cmpStr1) >= 0) || (strComRecv.IndexOf(cmpStr2) >= 0))
                    {
                        return true;
                    }
                    if (!serialPort1.IsOpen)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n WaitStr error" + exc.ToString());
                return false;
            }
            finally
            {
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// Waits for cmpStr in strComRecv and returns true as soon as it appears. It checks cmpStr
        /// before "ERROR", so a buffer holding both counts as success. Otherwise the function ends
        /// on the first ERROR, or on silence judged against the elapsed counter wait, which grows
        /// by 10 per poll.
        /// </summary>
        public bool AtCmdIsOK(string cmpStr, int millisecond)
        {
            try
            {
                int wait = 0;
                int oldLen = 0;
                int waitLen = 0;
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    wait += 10;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    else if (strComRecv.IndexOf("ERROR") >= 0)
                    {
                        return false;
                    }
                    else
                    {
                        // Until wait passes mustHaveDataTime, only a closed port ends the loop,
                        // and the current length is recorded. After that, an empty buffer fails at
                        // once, and a reply that stops growing fails once its length is unchanged
                        // for more than 20 consecutive polls.
                        if (wait > mustHaveDataTime)
                        {
                            if (strComRecv.Length == 0)
                            {
                                return false;
                            }
                            else
                            {
                                if (oldLen == strComRecv.Length)
                                {
                                    // For example, if the buffer stays at 12 characters, waitLen
                                    // counts 1, 2 and so on up to 21. The function returns false
                                    // on that 21st unchanged poll, about 210 ms after the last
                                    // data. Any growth resets the count to 0.
                                    if (++waitLen > 20) return false;
                                }
                                else
                                {
                                    oldLen = strComRecv.Length;
                                    waitLen = 0;
                                }
                            }
                        }
                        else
                        {
                            if (!serialPort1.IsOpen)
                            {
                                return false;
                            }
                            oldLen = strComRecv.Length;
                        }
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n AtCmdIsOK error" + exc.ToString());
                return false;
            }
            finally
            {
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// 设置参数配置，比较返回
        /// </summary>
        private bool SetParmeter(string cmdStr)
        {
            SerialPortWrite(cmdStr);
            if (!AtCmdIsOK("OK", 2000))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Closes the port and any worker, then closes the form. Setting closing and pumping
        /// messages until listening is false happens before serialPort1.Close. isChooseTool is set
        /// on each normal path so that FormClosing returns to InitForm. If an exception occurs
        /// before that, the finally Close leads to Environment.Exit instead.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                    isThreadAlive = false;
                }
                if (myThread == null)
                {
                    isChooseTool = true;
                    return;
                }
                if (myThread.IsAlive)
                {
                    isChooseTool = true;
                    // Thread.Abort raises ThreadAbortException inside the worker. The wait methods
                    // catch it, and their finally blocks, plus the worker's, still run and clear
                    // waitReturn and isThreadAlive.
                    myThread.Abort();
                }
                isChooseTool = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("\r\n button1_Click" + exc.Message.ToString());
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// Closing the form with isChooseTool still false ends the whole process with exit code 0.
        /// Otherwise a new InitForm is shown, and the process keeps running after this form closes.
        /// </summary>
        private void Frm894C_S4_FormClosing(object sender, FormClosingEventArgs e)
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
        /// <summary>
        /// Opens a fixed web address with the shell's default handler and logs any failure to the
        /// receive box.
        /// </summary>
        private void Taobao_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://shop.example");
            }
            catch (Exception exc)
            {
                Printf("\r\n Taobao_Click" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Shows a fixed support-contact message box. The catch only logs a failure to show it.
        /// </summary>
        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("请添加微信号：support0001 \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Printf("\r\n FAE_Click" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Tries to put the device into command mode in two steps. First it sends "+++" with no
        /// line ending and waits up to 2.5 s for OK. If that fails, it sends "+++\r\n" and accepts
        /// either OK or ERROR within another 2.5 s. Exceptions give false, and the finally block
        /// clears waitReturn on every path.
        /// </summary>
        private bool GointoAT()
        {
            try
            {
                // waitReturn is set explicitly because "+++" has no '=' and so would not set it
                // inside SerialPortWrite. The wait then prints the reply.
                waitReturn = true;
                SerialPortWrite("+++", false);
                if (WaitStr("OK", 2500))
                {
                    return true;
                }
                else
                {
                    waitReturn = true;
                    SerialPortWrite("+++", true);
                    if (WaitStr("OK", "ERROR", 2500))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (waitReturn) waitReturn = false;
            }
        }

        /// <summary>
        /// Worker-thread body started by Enter_Config_Click. It reports whether command mode was
        /// reached. On success it sets uart1 and uart2 to 1 and 2. The finally block clears
        /// isThreadAlive so another AT button can start a worker.
        /// </summary>
        private void GetIntoAtModeFunction()
        {
            try
            {
                if (GointoAT())
                {
                    Printf("\r\n已经进入AT模式\r\n", Color.Lime);
                    uart1 = 1;
                    uart2 = 2;
                }
                else
                {
                    Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
                }
            }
            catch (ThreadAbortException TAEx)
            {
                TAEx.Message.ToString();
            }
            catch (Exception exc)
            {
                Printf("\r\n GetIntoAtModeFunction error" + exc.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }


        /// <summary>
        /// Starts GetIntoAtModeFunction on a new thread so its blocking waits do not freeze the
        /// form. isThreadAlive is checked and set on the UI thread before Start, which keeps a
        /// second click from starting a parallel worker until the first one's finally clears it.
        /// </summary>
        private void Enter_Config_Click(object sender, EventArgs e)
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
                isThreadAlive = true;
                myThread = new System.Threading.Thread(GetIntoAtModeFunction);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Enter_Config_Click error " + exc.Message.ToString());
            }
        }


        /// <summary>
        /// Worker body for the factory-reset command. It sends "AT&amp;F\r\n" and waits for OK. On
        /// failure it enters command mode with GointoAT and retries exactly once. Success is shown
        /// in lime; a failure of either step prints a failure message.
        /// </summary>
        private void FactoryFunction()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                waitReturn = true;
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 恢复出厂设置 成功 \r\n", Color.Lime);
                }
                else
                {
                    // waitReturn is set again because the earlier AtCmdIsOK call cleared it in its
                    // finally block.
                    waitReturn = true;
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n恢复出厂设置 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n恢复出厂设置 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n恢复出厂设置 失败\r\n");
                    }
                }
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Same start pattern as Enter_Config_Click, running FactoryFunction on the worker thread.
        /// </summary>
        private void Reset_Fac_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new System.Threading.Thread(FactoryFunction);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Reset_Fac_Click" + exc.ToString());
            }
        }


        /// <summary>
        /// Worker body that sends "ATO\r\n" with the same structure as FactoryFunction. It tries
        /// once directly, then once more after GointoAT.
        /// </summary>
        private void ExitAtMode()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                waitReturn = true;
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 进入透传状态 成功 \r\n", Color.Lime);
                }
                else
                {
                    waitReturn = true;
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("ATO", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n进入透传状态 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n进入透传状态 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入进入透传状态请检查串口信息 重启出现AT Ready后在进行操作\r\n进入透传状态 失败\r\n");
                    }
                }
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Same start pattern, running ExitAtMode on the worker thread.
        /// </summary>
        private void Exit_Config_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new System.Threading.Thread(ExitAtMode);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Reset_Fac_Click" + exc.ToString());
            }
        }

        /// <summary>
        /// Same start pattern, running RestartSyastem on the worker thread.
        /// </summary>
        private void Restart_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new System.Threading.Thread(RestartSyastem);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Restart_Click error" + exc.ToString());
            }
        }
        /// <summary>
        /// Worker body for the restart command, with the same try, enter AT mode, retry-once
        /// structure as FactoryFunction. Unlike the other workers, it also catches exceptions and
        /// logs them.
        /// </summary>
        private void RestartSyastem()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // No explicit waitReturn is needed here: the '=' in "AT+CFUN=1,1" makes
                // SerialPortWrite set it, so AtCmdIsOK prints the reply.
                SerialPortWrite("AT+CFUN=1,1", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 设备重启 成功 \r\n",Color.Lime);
                }
                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n设备重启 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n设备重启 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n\r\n设备重启 失败\r\n");
                    }
                }
            }
            catch (Exception exc)
            {
                Printf("\r\n RestartSyastem error" + exc.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
    }
}
