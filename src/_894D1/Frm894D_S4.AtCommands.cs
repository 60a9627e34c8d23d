/*
 * Drives a serial terminal on this form for a device that takes AT commands. Checkbox handlers
 * copy the display and send options into fields, and the send paths read those fields when they
 * run. The send button writes either GB2312 text or validated hex bytes, with an optional CRC16
 * trailer. The config, factory reset, exit config and restart buttons each start one worker
 * thread. Each worker writes a command through SerialPortWrite, which empties strComRecv, and then
 * polls that buffer with WaitStr or AtCmdIsOK until a match, an error or a timeout. isThreadAlive
 * stops a second worker from starting, and waitReturn tells each wait's finally block to print the
 * collected reply.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Diagnostics;
using System.Net.NetworkInformation;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        //窗体关闭事件
        public event SendClose CloseFrom;

        //数据源 
        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            // BeginInvoke queues the copy to run later on the control's thread. All five option
            // fields are re-read, whichever box changed, so the fields always match the whole set
            // of checkboxes.
            DataSource.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }
        //CRC校验
        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            // This does the same full five-field refresh as the data-source handler, so the CRC
            // flag is never updated on its own.
            CRC16Enable.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }
        //换行显示
        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            // This does the same full refresh again, so addNewLine and the other four options are
            // stored together.
            checkBox_newline.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        //清除日志
        private void BtnClearLog_Click(object sender, EventArgs e)
        {
            // Only the receive log is emptied. strComRecv, the buffer the wait methods search, is
            // left untouched.
            textBox_comrev.BeginInvoke(new Action(() =>
            {
                textBox_comrev.Text = "";
            }));
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            BtnSend.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Cleared so that a wait method's finally block does not treat this manual
                    // send as an AT command whose reply must be printed.
                    waitReturn = false;
                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    // needHexSend is the stored copy of the hex checkbox, so this branch follows
                    // the last refresh done by a CheckedChanged handler.
                    if (needHexSend)
                    { //Hex发送
                        ButtonSendHexData();
                    }
                    else
                    { //ASSIC发送
                        byte[] sendBuffer;
                        Encoding ASIICEncoding = Encoding.GetEncoding("GB2312");//获取编码格式 或者UTF-8
                        if (addNewLine)//添加新行
                        {
                            // The box text goes to UTF-8 bytes and is then converted to GB2312, so
                            // ASCII such as "AT" stays 0x41 0x54 and Chinese characters become
                            // two-byte GB2312 codes. A CRLF is appended only when addNewLine is
                            // set.
                            sendBuffer = Encoding.Convert(Encoding.UTF8, ASIICEncoding, Encoding.UTF8.GetBytes(textBox_comsend.Text + "\r\n"));
                        }
                        else
                        {
                            sendBuffer = Encoding.Convert(Encoding.UTF8, ASIICEncoding, Encoding.UTF8.GetBytes(textBox_comsend.Text));
                        }
                        serialPort1.Write(sendBuffer, 0, sendBuffer.Length);//发送数据
                        // With the data-source option on, the echo starts on a new line with a
                        // "Tx->" marker. Otherwise the raw text is appended to the log as it is.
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
                catch (Exception ex)
                {
                    // Any failure from the write or the encoding lookup is reported in the log,
                    // and nothing is retried.
                    Printf("\r\n ButtonSendClick" + ex.Message.ToString());
                }
            }));
        }
        //Hex发送
        private void ButtonSendHexData()
        {
            // Reads the send box as hex digits, checks them, converts them and writes the result,
            // optionally with a CRC16 trailer. Validation failures print a message and send
            // nothing.
            try
            {
                Encoding ASIICEncoding = Encoding.GetEncoding("GB2312");//获取编码格式 或者UTF-8
                // Spaces and line breaks are removed first, so "01 03\r\n00 10" becomes "01030010"
                // before it is checked.
                string DataBuf = textBox_comsend.Text.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                byte[] temp = Encoding.Convert(Encoding.UTF8, ASIICEncoding, Encoding.UTF8.GetBytes(DataBuf));
                // Two hex digits make one byte, so an odd digit count such as "0A1" is rejected
                // before any byte is sent.
                if (temp.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < temp.Length; i++)
                {
                    // Only the ASCII codes for 0-9, A-F and a-f pass. Any other byte, including
                    // either byte of a GB2312 character, stops the whole send.
                    if ((temp[i] >= 0x30 && temp[i] <= 0x39) || (temp[i] >= 0x41 && temp[i] <= 0x46) || (temp[i] >= 0x61 && temp[i] <= 0x66))
                    { }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }
                // The checked digit bytes and their count are passed to MyConvert.StringToHex, and
                // its returned array is what gets written.
                byte[] sendBuf = MyConvert.StringToHex(temp, temp.Length);
                //发送数据需要添加CRC校验
                if (needCrc16Check)
                {
                    int sendcrc1, all;
                    // MyConvert.Crc16 runs over the converted bytes only. The two CRC bytes are
                    // then added after the data.
                    sendcrc1 = MyConvert.Crc16(sendBuf, sendBuf.Length);
                    all = sendBuf.Length + 2;
                    byte[] sendBuf1 = new byte[all];
                    sendBuf.CopyTo(sendBuf1, 0);
                    // The low byte goes first, then the high byte. For example, a CRC value of
                    // 0x1234 adds 0x34 and then 0x12 to the end of the frame.
                    sendBuf1[all - 2] = (byte)(sendcrc1 & 0xFF);
                    sendBuf1[all - 1] = (byte)(sendcrc1 >> 8);

                    serialPort1.Write(sendBuf1, 0, sendBuf1.Length);//发送数据
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    // Each sent byte is echoed as two uppercase hex digits and a space, so 10
                    // prints as "0A ".
                    for (int i = 0; i < sendBuf1.Length; i++)
                    {
                        Printf(sendBuf1[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(sendBuf, 0, sendBuf.Length);//发送数据
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < sendBuf.Length; i++)
                    {
                        Printf(sendBuf[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }

        //Hex发送
        private void ButtonSendHexDataKey(string str)
        {
            // Works like ButtonSendHexData but takes the string as a parameter. Only spaces and
            // one trailing CRLF are removed, so a line break inside the string fails the digit
            // check.
            try
            {
                Encoding ASIICEncoding = Encoding.GetEncoding("GB2312");//获取编码格式 或者UTF-8
                string DataBuf = str.Replace(" ", "");
                // For example, "01 03\r\n" becomes "0103". A string ending in a lone "\n" keeps it
                // and is then rejected.
                if (DataBuf.EndsWith("\r\n"))
                    DataBuf = DataBuf.Substring(0, DataBuf.Length - 2);
                byte[] temp = Encoding.Convert(Encoding.UTF8, ASIICEncoding, Encoding.UTF8.GetBytes(DataBuf));
                if (temp.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < temp.Length; i++)
                {
                    if ((temp[i] >= 0x30 && temp[i] <= 0x39) || (temp[i] >= 0x41 && temp[i] <= 0x46) || (temp[i] >= 0x61 && temp[i] <= 0x66))
                    { }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }
                byte[] sendBuf = MyConvert.StringToHex(temp, temp.Length);
                //发送数据需要添加CRC校验
                if (needCrc16Check)
                {
                    int sendcrc1, all;
                    // The CRC trailer is built the same way as in ButtonSendHexData, low byte
                    // first.
                    sendcrc1 = MyConvert.Crc16(sendBuf, sendBuf.Length);
                    all = sendBuf.Length + 2;
                    byte[] sendBuf1 = new byte[all];
                    sendBuf.CopyTo(sendBuf1, 0);
                    sendBuf1[all - 2] = (byte)(sendcrc1 & 0xFF);
                    sendBuf1[all - 1] = (byte)(sendcrc1 >> 8);

                    serialPort1.Write(sendBuf1, 0, sendBuf1.Length);//发送数据
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < sendBuf1.Length; i++)
                    {
                        Printf(sendBuf1[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(sendBuf, 0, sendBuf.Length);//发送数据
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < sendBuf.Length; i++)
                    {
                        Printf(sendBuf[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }

        ////线程提前发送的指令
        private bool SerialPortWrite(string text, bool isCmd)
        {
            // Writes one command string for the worker threads. It returns false when the port is
            // closed or the write throws, and true after a successful write.
            try
            {
                if (needDataSource)
                { Printf("\r\n<-Tx:", SystemColors.WindowText); }
                // Any '=' in the text marks it as a setting command, so the next wait method
                // prints the reply. Commands without '=' rely on the caller to set waitReturn.
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                // The buffer is emptied before writing, so the following wait searches start from
                // an empty strComRecv.
                strComRecv = "";//清空一帧数据

                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                //AT指令作为命令集的一员
                if (isCmd)
                {
                    // isCmd adds the CRLF terminator. GointoAT's first "+++" is sent with isCmd
                    // false, so it goes out as three bare characters.
                    text += "\r\n";
                }
                if (serialPort1.IsOpen)
                {//Send the command
                    // SerialPort.Write(string) encodes the text with the port's Encoding setting,
                    // not with the GB2312 conversion used by the send button.
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Printf("\r\n SerialPortWrite error" + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Public form of the same write. It never adds a terminator, so callers such as
        /// SetParmeter must include any CRLF in the text.
        /// </summary>
        public bool SerialPortWrite(string text)
        {
            try
            {
                if (needDataSource)
                { Printf("\r\n<-Tx:", SystemColors.WindowText); }
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                // This clears the buffer before writing, just like the private overload.
                strComRecv = "";//清空一帧数据

                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (serialPort1.IsOpen)
                {//Send the command
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                Printf("\r\n SerialPortWrite error" + ex.Message.ToString());
                return false;
            }
        }
        //当到了2s 3s可调整时间之后，不等待串口是否有信息，继续往下运行
        private bool WaitStr(string cmpStr, int millisecond)
        {
            // Polls strComRecv every 10 ms. It returns true as soon as cmpStr appears, and false
            // when the time runs out or the port is found closed.
            try
            {
                while (millisecond > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    // The budget drops by 10 on each tick, so 2500 allows 250 checks, and a value
                    // like 25 still gets three ticks (25, 15, 5). Zero or a negative value returns
                    // false at once.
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
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (System.Exception ex)
            {
                Printf("\r\n WaitStr error" + ex.ToString());
                return false;
            }
            finally
            {
                // The finally block runs on every exit, including the true return, so the
                // collected reply is printed once. ERROR is tested before OK, so a reply
                // containing both is shown through the one-argument Printf.
                if (waitReturn)
                {//打印AT返回信息
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if(strComRecv.IndexOf("OK") > -1)
                    { Printf(strComRecv, Color.Lime); }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }
        /// <summary>
        /// Works like WaitStr but succeeds when either string appears. GointoAT's second attempt
        /// uses this to accept "ERROR" as well as "OK".
        /// </summary>
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    millisecond -= 10;
                    // cmpStr1 is tested first, but either match returns true, so the caller cannot
                    // tell which string arrived.
                    if (strComRecv.IndexOf(cmpStr1) >= 0 || strComRecv.IndexOf(cmpStr2) >= 0)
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
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (System.Exception ex)
            {
                Printf("\r\n WaitStr error" + ex.ToString());
                return false;
            }
            finally
            {
                // This prints the reply the same way as the single-string WaitStr.
                if (waitReturn)
                {//打印AT返回信息
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    { Printf(strComRecv, Color.Lime); }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// Polls strComRecv every 10 ms and returns true when cmpStr appears. It returns false on
        /// "ERROR", on a closed port, or when the data stops growing. The millisecond argument is
        /// only tested for being positive and is never decreased, so the first loop ends only
        /// through a return. Zero or a negative value skips straight to false.
        /// </summary>
        public bool AtCmdIsOK(string cmpStr, int millisecond)
        {
            //超时时间
            int delaytime = 0;
            //数据长度
            int datalen1 = 0;
            //超时时间判断出来数据长度变化的次数
            int logNum = 0;

            try
            {
                while (millisecond > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    delaytime += 10;
                    //等到返回的数据
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    if (strComRecv.IndexOf("ERROR") >= 0)
                    {
                        return false;
                    }
                    // Until mustHaveDataTime passes, only the port state is checked, and the
                    // current buffer length is saved each tick. After that point, each tick
                    // compares against the length saved on the previous tick.
                    if (delaytime > mustHaveDataTime)
                    {//超过时间范围
                        // If nothing at all has arrived once mustHaveDataTime has passed, the
                        // command counts as failed.
                        if (strComRecv.Length == 0)
                        {//数据为空
                            return false;
                        }
                        else
                        {//数据不为空
                            // A length equal to the previous tick counts as an idle tick. Any
                            // growth resets the count.
                            if (datalen1 == strComRecv.Length)
                            {
                                // The pre-increment makes the 21st idle tick in a row fail the
                                // wait. A reply that stops without cmpStr is therefore given up
                                // about 210 ms after its last character.
                                if (++logNum > 20)
                                    return false;
                            }
                            else
                            {
                                datalen1 = strComRecv.Length;
                                logNum = 0;
                            }
                        }
                    }
                    else
                    {//串口状态没有打开
                        if (!serialPort1.IsOpen)
                        {
                            return false;
                        }
                        // Saving the length on each early tick gives the first check after
                        // mustHaveDataTime a baseline to compare against.
                        datalen1 = strComRecv.Length;
                    }
                } //接收时间到了

                delaytime = 0;

                while (millisecond > 0)
                {
                    System.Threading.Thread.Sleep(10);
                    delaytime += 10;
                    //等到返回的数据
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    //串口状态没有打开
                    if (!serialPort1.IsOpen)
                    {
                        return false;
                    }
                    if (delaytime > mustHaveDataTime)
                    {//超过时间范围
                        if (strComRecv.Length == 0)
                        {//数据为空
                            return false;
                        }
                        else
                        {//数据不为空
                            if (datalen1 == strComRecv.Length)
                            {//数据没有增加
                                if (++logNum > 150)
                                    return false;
                            }
                            else
                            {//新的数据到达 继续等
                                if (!serialPort1.IsOpen)
                                {
                                    return false;
                                }
                                logNum = 0;
                            }
                        }
                    }
                }
                //最后的时间用完 数据还没有到达
                return false;
            }
            catch (System.Threading.ThreadAbortException)
            {
                return false;
            }
            catch (System.Exception ex)
            {
                Printf("\r\n AtCmdIsOK error" + ex.ToString());
                return false;
            }
            finally
            {
                // On every exit, this prints the reply with the same ERROR, OK and other colour
                // choice used by WaitStr.
                if (waitReturn)
                {//打印AT返回信息
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    { Printf(strComRecv, Color.Lime); }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }
        //设置参数 各种AT配置
        private bool SetParmeter(string cmdStr)
        {
            // Sends through the public overload, so cmdStr must carry its own terminator. The
            // result comes from AtCmdIsOK looking for "OK", and an "ERROR" reply gives false.
            SerialPortWrite(cmdStr);
            if (!AtCmdIsOK("OK", 2000))
            {
                return false;
            }
            return true;
        }
        //关闭工具
        private void button1_Click(object sender, EventArgs e)
        {
            // Closes the port if it is open, stops any worker, and marks isChooseTool so that
            // closing the form returns to InitForm instead of exiting.
            try
            {
                if (serialPort1.IsOpen)
                {
                    closing = true;//置位正在关闭串口，阻止再次invoke
                    while (listening) Application.DoEvents();//循环等待invoke执行完毕，Application.DoEvents()处理invoke
                    serialPort1.Close();//关闭串口
                    closing = false;//串口关闭完成
                    // Cleared so a later worker check does not see a stale busy flag after the
                    // port has been shut.
                    isThreadAlive = false;
                }
                // isChooseTool is set on every path before Close runs, including the early return
                // when no worker was ever started.
                if (myThread == null)
                {
                    //选择不同开发工具
                    isChooseTool = true;
                    return;
                }
                if (myThread.IsAlive)
                {
                    //选择不同开发工具
                    isChooseTool = true;
                    // The wait methods catch ThreadAbortException and return false, so an aborted
                    // worker still runs its finally blocks.
                    myThread.Abort();
                }
                //选择不同开发工具
                isChooseTool = true;
            }
            catch (Exception ex)
            {
                //错误提示
                MessageBox.Show("\r\n button1_Click" + ex.Message.ToString());
            }
            finally
            {
                // Close runs in finally, so the form closes even after the error message box.
                Close();
            }
        }
        //关闭窗体
        //退出系统
        private void Frm894D_S4_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When isChooseTool is not set, Environment.Exit(0) ends the whole process. Otherwise
            // a new InitForm is shown as the form closes.
            if (!isChooseTool)
            {
                System.Environment.Exit(0);
            }
            else
            {
                InitForm iFrom = new InitForm();
                iFrom.Show();
            }
        }
        //淘宝帮助
        private void Taobao_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the system's default handler. Any failure is
            // printed to the log instead of being thrown.
            try
            {
                //打开淘宝
                Process.Start("https://shop.example");
            }
            catch (Exception ex)
            {
                Printf("\r\n Taobao_Click" + ex.Message.ToString());
            }
        }
        //技术支持
        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                // Only an information box with fixed text is shown here, and nothing is sent.
                MessageBox.Show("请添加微信号：support_demo \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Printf("\r\n FAE_Click" + ex.Message.ToString());
            }
        }
        //线程提前发的command
        private bool GointoAT()
        {
            // Tries to put the device into command mode with "+++". The first attempt is bare and
            // waits up to 2500 ms for OK. If that fails, a second attempt with CRLF accepts OK or
            // ERROR, so the worst case is about five seconds.
            try
            {
                // "+++" contains no '=', so SerialPortWrite would not set the flag itself. It is
                // set here so that WaitStr prints the reply.
                waitReturn = true;
                //发送+++指令(固定时间打印+++)
                SerialPortWrite("+++", false);
                if (WaitStr("OK", 2500))
                {
                    return true;
                }
                else
                {
                    // WaitStr's finally cleared the flag after the first attempt, so it is set
                    // again for the retry.
                    waitReturn = true;
                    SerialPortWrite("+++", true);
                    if (WaitStr("OK", "ERROR", 2500))
                    {
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // This ensures the flag is not left set if an exception skipped the wait methods.
                if (waitReturn)
                    waitReturn = false;
            }
        }
        //进入配置模式函数
        private void GetIntoAtModeFunction()
        {
            try
            {
                // This is the worker body started by Enter_Config_Click, so it runs on a
                // background thread.
                if (GointoAT())
                {
                    Printf("\r\n已经进入AT模式\r\n", Color.Lime);
                    //使用第几个AT串口
                    uart1 = 1;
                    uart2 = 2;
                    return;
                }
                Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                //影响读取数据：system.threading.threadabortexception：正在中止线程。
                //提示 线程异常终止基本不会发生
                ex.Message.ToString();
            }
            catch (Exception ex)
            {
                Printf("\r\n GetIntoAtModeFunction error" + ex.ToString());
            }
            finally
            {
                // Clearing the flag in finally lets the buttons start another worker after any
                // outcome.
                isThreadAlive = false;
            }
        }
        //进入配置模式按钮函数
        private void Enter_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // This guard means only one worker thread is started at a time.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The flag is set before Start, so a second click during thread startup returns at
                // the guard above.
                isThreadAlive = true;
                myThread = new Thread(GetIntoAtModeFunction);
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }

        }
        //恢复设备出厂设置
        private void FactoryFunction()
        {
            // Sends AT&F on the assumption the device is already in command mode. If AtCmdIsOK
            // fails, it runs GointoAT once and retries AT&F one time.
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // "AT&F" has no '=', so the flag is set here to have AtCmdIsOK print the reply.
                waitReturn = true;
                //删除配置信息恢复出厂设置
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 恢复出厂设置 成功 \r\n", Color.Lime);
                    return;
                }
                else
                {
                    waitReturn = true;
                    // The fallback reuses GointoAT, which adds up to five seconds before the
                    // retry.
                    if (GointoAT())
                    {
                        //删除配置信息恢复出厂设置
                        waitReturn = true;
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n恢复出厂设置 成功\r\n", Color.Lime);
                        }
                        else
                        { Printf("\r\n恢复出厂设置 失败\r\n"); }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n恢复出厂设置 失败\r\n");
                    }
                }
            }
            finally
            {
                // This runs even when the port is closed at the start, so the busy flag never
                // stays set.
                isThreadAlive = false;
            }
        }
        //模块恢复出厂设置按钮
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
                myThread = new Thread(FactoryFunction);
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Reset_Fac_Click" + ex.ToString());
            }
        }
        //退出配置模式函数
        private void ExitAtMode()
        {
            // Sends ATO to leave command mode. On failure it enters command mode with GointoAT and
            // sends ATO once more, using the same two-step pattern as FactoryFunction.
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                waitReturn = true;
                //退出AT命令模式，切换到串口透传模式
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 进入透传状态 成功 \r\n", Color.Lime);
                    return;
                }
                else
                {
                    // This flag set comes before GointoAT, which sets and clears waitReturn again
                    // inside its own steps.
                    waitReturn = true;
                    //串口未连接 ERROR  判断是否config模式
                    if (GointoAT())
                    {
                        //退出AT命令模式，切换到串口透传模式
                        waitReturn = true;
                        // The retry is sent only after GointoAT reports OK, or ERROR on its second
                        // attempt.
                        SerialPortWrite("ATO", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n进入透传状态 成功\r\n", Color.Lime);
                        }
                        else
                        { Printf("\r\n进入透传状态 失败\r\n"); }
                    }
                    else
                    {
                        Printf("\r\n未能进入进入透传状态请检查串口信息 重启出现AT Ready后在进行操作\r\n进入透传状态 失败\r\n");
                    }
                }
            }
            finally
            {
                // Clearing isThreadAlive here reopens the button guards after the exit attempt.
                isThreadAlive = false;
            }
        }
        //退出配置模式
        private void Exit_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // This uses the same one-worker guard as the other command buttons.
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
                myThread = new Thread(ExitAtMode);
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Reset_Fac_Click" + ex.ToString());
            }
        }
        //设备重启
        private void Restart_Click(object sender, EventArgs e)
        {
            try
            {
                // The busy guard and the port check both run before a restart worker is created.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {//没有打开串口
                    Printf("未打开串口\r\n");
                    return;
                }
                // The flag is set before the thread exists, so repeated clicks cannot start a
                // second restart.
                isThreadAlive = true;
                myThread = new Thread(RestartSyastem);
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Restart_Click error" + ex.ToString());
            }
        }
        private void RestartSyastem()
        {
            // Sends AT+CFUN=1,1 and falls back to GointoAT and one retry if no OK arrives. Because
            // the command contains '=', SerialPortWrite sets waitReturn itself, so no explicit
            // flag set is needed here.
            try
            {
                if (!serialPort1.IsOpen)
                {//没有打开串口
                    Printf("未打开串口\r\n");
                    return;
                }
                //设备重启
                SerialPortWrite("AT+CFUN=1,1", true);
                // AtCmdIsOK returns false on an "ERROR" reply as well as on silence, and both
                // cases lead into the GointoAT fallback.
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 设备重启 成功 \r\n", Color.Lime);
                    return;
                }
                else
                {
                    //串口未连接 ERROR  判断是否config模式
                    if (GointoAT())
                    {
                        //设备重启
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n设备重启 成功\r\n", Color.Lime);
                        }
                        else
                        { Printf("\r\n设备重启 失败\r\n"); }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n\r\n设备重启 失败\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike FactoryFunction and ExitAtMode, exceptions here are caught and printed to
                // the log.
                Printf("\r\n RestartSyastem error" + ex.ToString());
            }
            finally
            {
                // The busy flag is cleared in finally so the buttons work again after the restart
                // attempt.
                isThreadAlive = false;
            }
        }
    }
}
