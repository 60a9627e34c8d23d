/*
 * Talks to a serial-connected device: it sends typed hex frames, reads identifiers and the signal
 * value with AT commands, runs the system-log and file-import tasks, and reshapes parts of the UI
 * to match a firmware version string. Each identifier query runs on its own new thread and follows
 * the same path: it checks the shared flags, writes a command with SerialPortWrite, waits for "OK"
 * with AtCmdIsOK, and parses the shared strComRecv text with a regex. The result goes into
 * pFunction, and then pUControl.RefreshControl is called. The regex and match fields are shared by
 * all these threads, so overlapping queries can replace each other's values. isThreadAlive is set
 * only by the log and import tasks, and while it is set the queries return at once. judgeVersion
 * turns a version string into equip and versionNumber, then changes control sizes and combo-box
 * items through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text.RegularExpressions;
using System.Drawing;
using System.IO;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;
using System.Data;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Checks and sends a hex string typed by the user. Spaces are removed first, so "01 03 00"
        /// becomes "010300". The text must then be an even number of ASCII hex digits, or a message
        /// is printed and nothing is sent. The frame that is written is whatever
        /// MyConvert.StringToHex returns. Any exception, including a serial write failure, is
        /// caught and printed.
        /// </summary>
        private void ButtonSendHexDataKey(string str)
        {
            try
            {
                byte[] tempData;
                Encoding myEncoding = Encoding.GetEncoding("GB2312");
                // Only one trailing CRLF is removed, after the spaces are gone. A line break
                // anywhere else in the string fails the digit check below.
                string sendHexData = str.Replace(" ", "");
                if (sendHexData.EndsWith("\r\n") == true)
                {
                    sendHexData = sendHexData.Substring(0, sendHexData.Length - 2);
                }

                // The string is re-encoded from UTF-8 to GB2312. For the hex digits that the loop
                // below accepts, each character becomes one byte, so buffer.Length counts
                // characters.
                byte[] buffer = Encoding.Convert(Encoding.UTF8, myEncoding, Encoding.UTF8.GetBytes(sendHexData));

                // An odd count such as "ABC" (3 bytes) is rejected before any digit is checked.
                // Empty input has length 0, which is even, and passes through.
                if (buffer.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < buffer.Length; i++)
                {
                    // The accepted byte ranges are '0'-'9' (48-57), 'A'-'F' (65-70) and 'a'-'f'
                    // (97-102). Any other byte, including a multi-byte GB2312 character, stops the
                    // send.
                    if ((buffer[i] >= 48 && buffer[i] <= 57) || (buffer[i] >= 65 && buffer[i] <= 70) || (buffer[i] >= 97 && buffer[i] <= 102))
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }
                tempData = MyConvert.StringToHex(buffer, buffer.Length);
                if (needCrc16Check == true)
                {
                    // The CRC16 is computed over the converted bytes only. The two CRC bytes are
                    // then appended after the data, low byte first.
                    int crcValue = MyConvert.Crc16(tempData, tempData.Length);
                    int NewCommandDatalen = tempData.Length + 2;
                    byte[] NewCommandData = new byte[NewCommandDatalen];
                    tempData.CopyTo(NewCommandData, 0);
                    // Little-endian order: for a crcValue of 0x1234, the frame ends in 0x34 then
                    // 0x12.
                    NewCommandData[NewCommandDatalen - 2] = (byte)(crcValue & 0xFF);
                    NewCommandData[NewCommandDatalen - 1] = (byte)(crcValue >> 8);
                    serialPort1.Write(NewCommandData, 0, NewCommandData.Length);
                    // The log shows the exact bytes written, CRC included, as two-digit uppercase
                    // hex, for example "<-Tx:01 03 34 12".
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < NewCommandData.Length; i++)
                    {
                        Printf(NewCommandData[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    // When needCrc16Check is false, the converted bytes are sent unchanged.
                    serialPort1.Write(tempData, 0, tempData.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < tempData.Length; i++)
                    {
                        Printf(tempData[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }

            }
            catch (System.Exception ex)
            {
                Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }

        //获取DEVID号
        private void GetDeviceID()
        {
            // A new thread is started on every call, with no guard here. The worker checks the
            // flags and the port itself.
            Thread thdGetDeviceID = new Thread(GetDeviceIdFunction);
            thdGetDeviceID.Start();
        }

        private void GetDeviceIdFunction()
        {
            String temp = null;
            try
            {
                // This query does not set isThreadAlive itself. It only declines to run while a
                // log or import task holds the flag.
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // This sends AT+DEVICEID? and waits up to the 2000 timeout for "OK". On failure it
                // returns before pUControl is refreshed.
                SerialPortWrite("AT+DEVICEID?", true);
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                    return;
                }
                // strComRecv is shared receive text. After AtCmdIsOK reports "OK", the response is
                // parsed from it.
                temp = strComRecv;

                // Captures the text between the quotes of a line like "+DEVICEID: "ABC123""
                // followed by CR, giving ABC123.
                regex = new Regex(@"\+DEVICEID: \""(.*)\""" + "\r");
                match = regex.Match(temp);
                // A failed match has only group 0, so a missing ID takes the error branch.
                if (match.Groups.Count == 2)
                {
                    pFunction.DeviceID = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                }
                // This refresh runs even when parsing failed. In that case pFunction.DeviceID
                // keeps its previous value.
                pUControl.RefreshControl(pFunction);
            }
            catch (System.Exception ex)
            {
                Printf("\r\n 读取 DEVICEID error " + ex.Message.ToString());
            }
        }
        //获取 IMEI 号
        private void GetIMEI()
        {
            Thread thdGetIMEI = new Thread(GetIMEIFunction);
            thdGetIMEI.Start();
        }

        private void GetIMEIFunction()
        {
            String temp = null;
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+GSN?", true);

                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 IMEI 参数 错误\r\n");
                    return;
                }
                temp = strComRecv;
                // Takes the first run of digits that ends right before CRLF. For
                // "\r\n861234567890123\r\n\r\nOK\r\n" the result is 861234567890123.
                regex = new Regex(@"(\d+)\r\n");
                match = regex.Match(temp);
                // A failed match leaves Groups.Count at 1 here as well.
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtIMEI = match.Groups[1].ToString();
                }
                else
                {
                    // On a parse failure, this query adds its message to strError instead of
                    // printing it.
                    strError += "\r\n 读取 IMEI 参数 错误\r\n";
                }
                pUControl.RefreshControl(pFunction);

            }
            catch (System.Exception ex)
            {
                Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
            }
        }
        //获取ICCID 信息
        private void GetICCID()
        {
            Thread thdGetIMEI = new Thread(GetICCIDFunction);
            thdGetIMEI.Start();
        }

        private void GetICCIDFunction()
        {
            String temp = null;
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+ICCID?", true);

                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                    return;
                }
                temp = strComRecv;
                // Because . also matches CR, the greedy capture stretches to the end of the line,
                // then backs off so the final CRLF can match. "+ICCID: 8986...\r\n" therefore
                // yields 8986... without the CR.
                regex = new Regex(@"\+ICCID: (.*)\r\n");
                match = regex.Match(temp);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtICCID = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                }
                pUControl.RefreshControl(pFunction);
            }
            catch (System.Exception ex)
            {
                Printf("\r\n 读取 ICCID error " + ex.Message.ToString());
            }
        }

        //获取IMSI 信息
        private void GetIMSI()
        {
            Thread thdGetIMSI = new Thread(GetIMSIFunction);
            thdGetIMSI.Start();
        }
        private void GetIMSIFunction()
        {
            String temp = null;
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+IMSI?", true);

                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                    return;
                }

                temp = strComRecv;
                // Same line-capture pattern as ICCID: everything after "+IMSI: " up to the CRLF.
                regex = new Regex(@"\+IMSI: (.*)\r\n");
                match = regex.Match(temp);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtIMSI = match.Groups[1].ToString();

                }
                else
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                }
                pUControl.RefreshControl(pFunction);

            }
            catch (System.Exception ex)
            {
                Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
            }
        }

        //获取CSQ 信息
        private void GetCSQ()
        {
            Thread thdGetCSQ = new Thread(GetCSQFunction);
            thdGetCSQ.Start();
        }
        private void GetCSQFunction()
        {
            String temp = null;
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+CSQ?", true);

                // Unlike the other queries, this one waits for the waitTime field and not the
                // fixed 2000.
                if (AtCmdIsOK("OK", waitTime) == false)
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                    return;
                }
                temp = strComRecv;
                // Matches only when the second field is literally 99. "+CSQ: 23,99\r\n" gives 23,
                // while "+CSQ: 23,5\r\n" takes the error branch.
                regex = new Regex(@"\+CSQ: (\d+),99\r\n");
                match = regex.Match(temp);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtCSQ = match.Groups[1].ToString();

                }
                else
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                }
                pUControl.RefreshControl(pFunction);


            }
            catch (System.Exception ex)
            {
                Printf("\r\n 读取 CSQ error " + ex.Message.ToString());
            }
        }

        private void GetVersion()
        {

            // eventThreadAlive is a separate flag from isThreadAlive. It is set before the thread
            // starts, so a second call made while a version read is running returns without
            // starting another.
            if (eventThreadAlive)
            {
                return;
            }
            else
            {
                eventThreadAlive = true;
                //判断串口事件线程是否已经启动
                Thread thdSerialPort = new Thread(GetVersionFunction);
                thdSerialPort.Start();//启动线程

            }
        }

        private void GetVersionFunction()
        {
            try
            {
                
                // Once AskVersion returns, both pUControl and dataPoint1 are refreshed from
                // pFunction and dataCollect.
                AskVersion();
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);
            }
            catch (System.Exception ex)
            {
                Printf("\r\n GetVersionFunction " + ex.Message.ToString());
            }
            finally
            {
                // Cleared in finally, so an exception from AskVersion or from a refresh still lets
                // the next GetVersion call run.
                eventThreadAlive = false;
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // The flag is set here on the click thread, before the worker starts. A second
                // click, an import, or any identifier query that arrives in the meantime is turned
                // away. Systemlog clears the flag when it ends.
                isThreadAlive = true;
                myThread = new Thread(Systemlog);
                myThread.Start();

            }
            catch (ThreadAbortException ex)
            {
                Printf("\r\n SYSTEMLOG " + ex.Message.ToString());
            }
        }
        //获取日志信息
        private void Systemlog()
        {
            try
            {

                // strError is reset at the start so it holds only messages from this run.
                strError = "";
                // If GointoAT fails, the early return still passes through the finally, which
                // releases isThreadAlive.
                if (GointoAT() == false)
                {
                    Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                    return;
                }
                string csqCmd = "AT+SYSTEMLOG?";
                SerialPortWrite(csqCmd, true);
                // The log request is given a 10000 timeout, longer than the 2000 used by the
                // identifier queries.
                if (AtCmdIsOK("OK", 10000) == false)
                {
                    Printf("\r\n读取系统日志  失败\r\n");
                }

            }
            catch (System.Exception ex)
            {
                Printf("\r\n SYSTEMLOG " + ex.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }

        }

        /// <summary>
        /// printInfo
        /// </summary>
        public void printInfo(string str)
        {

            // When called from a worker thread, the call is re-sent to the UI thread with Invoke,
            // which blocks until the text has been appended.
            if (this.textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate PrintInfo = new PrintInfodelegate(printInfo);
                this.Invoke(PrintInfo, new object[] { str });
            }
            else
            {
                Font font = new System.Drawing.Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);
                // The length before appending marks where the new text starts, so only that range
                // is selected and styled.
                int currentPos = textBox_comrev.Text.Length;
                this.textBox_comrev.AppendText(str);
                this.textBox_comrev.Select(currentPos, str.Length);
                Color t = Color.DarkGray;

                // Keywords are tested in order, so text that contains both "成功" and "失败" turns
                // green. Text with no keyword stays dark gray and is drawn at size 9 instead of
                // 11.
                if (str.Contains("成功"))
                    t = Color.Green;
                else if (str.Contains("失败") || str.Contains("异常") || str.Contains("错误"))
                    t = Color.Red;
                else if (str.Contains("警告") || str.Contains("提示"))
                    t = Color.Orange;
                else
                    font = new System.Drawing.Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);

                // The selection covers the text just appended, so the color and font apply only to
                // that text.
                textBox_comrev.SelectionColor = t;
                textBox_comrev.Select(currentPos, str.Length);
                textBox_comrev.SelectionFont = font;
                textBox_comrev.Update();
            }

        }

        /// <summary>
        /// 导入参数到UI
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if (isThreadAlive == true)
            {
                return;
            }
            // The flag is set here and cleared by the finally in ImportParmeterHandle.
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }

        private void ImportParmeterHandle()
        {

            try
            {
                // The file dialog and message boxes run inside this BeginInvoke callback, on the
                // UI thread. BeginInvoke returns without waiting for them.
                BeginInvoke(new Action(() =>
                {
                    // At most 50000 bytes are read. Unused buffer bytes stay zero and are trimmed
                    // from the string passed to ConvertStringToControl.
                    byte[] cfileData = new byte[50000];
                    string filename = "";
                    OpenFileDialog open = new OpenFileDialog();
                    if (open.ShowDialog() == DialogResult.OK)
                    {
                        filename = open.FileName;
                        try
                        {
                            using (FileStream fsRead = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                            {
                                fsRead.Seek(0, SeekOrigin.Begin);
                                // A single Read call fills at most 50000 bytes from the start of
                                // the file. Anything past that is not loaded.
                                fsRead.Read(cfileData, 0, 50000);
                            }
                        }
                        catch (Exception ex)
                        {
                            printInfo("\r\n" + ex.ToString() + "\r\n");
                            MessageBox.Show("导入失败！");
                            return;
                        }
                        // The bytes are decoded with the system default code page. The result of
                        // ConvertStringToControl decides which message box is shown.
                        if (ConvertStringToControl(Encoding.Default.GetString(cfileData).TrimEnd('\0')) == false)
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
            catch (Exception ex)
            {
                // The finally below clears the flag again. It clears it whether or not an
                // exception occurs.
                isThreadAlive = false;
                printInfo("\r\n" + ex.ToString() + "\r\n");
            }
            finally { isThreadAlive = false; }
        }

        //根据版本确定不同样式
        private void judgeVersion(string version)
        {
            // The branches are tested in order, so specific names must come before the broader
            // substrings further down. For example, "364-S2" lands here rather than in the generic
            // "364" branch.
            if (version.Contains("363E") || version.Contains("393E") || version.Contains("892E") || version.Contains("E36") || version.Contains("892D") || version.Contains("892CE")  || version.Contains("892C3-S2") || version.Contains("892C-S2") || version.Contains("364-S2"))
            {
                //363E
                equip = eName.TAS_LTE_363E;
                // Each captured digit is one decimal place. "_V1.3.8_D" gives 1*100 + 3*10 + 8 =
                // 138. "_V1.10.2_D" does not match, and versionNumber then keeps its earlier
                // value.
                regex = new Regex(@"_V(\d)\.(\d)\.(\d)_D");
                match = regex.Match(version);
                if (match.Groups.Count == 4)
                {
                    versionNumber = Convert.ToInt32(match.Groups[1].ToString()) * 100 + Convert.ToInt32(match.Groups[2].ToString()) * 10 + Convert.ToInt32(match.Groups[3].ToString());
                    
                }
                // Convert.ToInt32("138") is just 138. At 138 or above, the work-mode panel is 65
                // high; below it, 35.
                if (versionNumber >= Convert.ToInt32("138"))
                {
                    // Invoke runs the height change on the thread that owns chanControl and waits
                    // for it to finish.
                    chanControl.Invoke(new Action(() =>
                    {
                        chanControl.WorkModePanel1.Height = 65;
                    }));
                }
                else
                {
                    chanControl.Invoke(new Action(() =>
                    {
                        chanControl.WorkModePanel1.Height = 35;
                    }));
                }
                // Only these model strings get the taller serial-port panel at 132 or above. Below
                // 132 the height is left as it was.
                if (version.Contains("892D") || version.Contains("892C3-S2") || version.Contains("892C-S2") || version.Contains("364-S2"))
                {
                    if (versionNumber >= Convert.ToInt32("132"))
                    {
                        pUControl.Invoke(new Action(() =>
                        {
                            pUControl.SerialportPannel.Height = 68;
                        }));
                    }
                }
            }
            else if (version.Contains("E39") || version.Contains("ML307"))
            {
                //ML307 750 cat 1 修改热门版本代码与363E保持一直
                equip = eName.E39;
                // E39 and ML307 strings use the same version parsing and the same panel-height
                // rule as the first branch. They get none of the model-specific combo lists
                // further down.
                regex = new Regex(@"_V(\d)\.(\d)\.(\d)_D");
                match = regex.Match(version);
                if (match.Groups.Count == 4)
                {
                    versionNumber = Convert.ToInt32(match.Groups[1].ToString()) * 100 + Convert.ToInt32(match.Groups[2].ToString()) * 10 + Convert.ToInt32(match.Groups[3].ToString());
                    
                }
                if (versionNumber >= Convert.ToInt32("138"))
                {
                    chanControl.Invoke(new Action(() =>
                    {
                        chanControl.WorkModePanel1.Height = 65;
                    }));
                }
                else
                {
                    chanControl.Invoke(new Action(() =>
                    {
                        chanControl.WorkModePanel1.Height = 35;
                    }));
                }
            }



            else if (version.Contains("4G-363") || version.Contains("4G-363C") || version.Contains("4G-892C") || version.Contains("4G-892C3") || version.Contains("4G-894D"))
            {
                //e36x cat1 qual
                equip = eName.TAS_LTE_4G;
                // The version digits follow a "_C<digits>L<digits>_" prefix. "_C12L3_4.4.2_D"
                // gives 4*100 + 4*10 + 2 = 442. This branch leaves both panel heights unchanged.
                Regex regex1 = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match match1 = regex1.Match(version);
                
                if (match1.Success==true)
                {
                    versionNumber = Convert.ToInt32(match1.Groups[3].ToString()) * 100 + Convert.ToInt32(match1.Groups[4].ToString()) * 10 + Convert.ToInt32(match1.Groups[5].ToString());
                    
                }
                
            }
            else if ( version.Contains("363")|| version.Contains("_C") || version.Contains("-C") || version.Contains("E29") ||
				version.Contains("E30") || version.Contains("E32") || version.Contains("364") || version.Contains("393")|| version.Contains("892") 
				|| version.Contains("4G"))
            {
                //签名版本 1072 363  4G模组
                equip = eName.TAS_LTE_363;
                // Same pattern as the 4G branch. Group 3, 4 and 5 are the three version digits.
                Regex regex1 = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match match1 = regex1.Match(version);

                // A failed match has only group 0, so versionNumber then keeps its earlier value.
                if (match1.Groups.Count == 6)
                {
                    versionNumber = Convert.ToInt32(match1.Groups[3].ToString()) * 100 + Convert.ToInt32(match1.Groups[4].ToString()) * 10 + Convert.ToInt32(match1.Groups[5].ToString());
                    
                }
            }
            else
            {
                // The fallback pattern has no "V" or "C..L.." prefix. It applies only when no
                // model keyword matched, and it leaves equip unchanged from before.
                regex = new Regex(@"_(\d)\.(\d)\.(\d)_D");
                match = regex.Match(version);
                if (match.Groups.Count == 4)
                {
                    versionNumber = Convert.ToInt32(match.Groups[1].ToString()) * 100 + Convert.ToInt32(match.Groups[2].ToString()) * 10 + Convert.ToInt32(match.Groups[3].ToString());
                   
                }
                else
                {
                    // -999 is below every threshold in this method. A string it cannot parse
                    // therefore gets the shorter panel and the reduced option lists.
                    versionNumber = -999; ;
                }
                for (int i = 0; i < 4; i++)
                {
                    if (versionNumber >= Convert.ToInt32("138"))
                    {
                        chanControl.Invoke(new Action(() =>
                        {
                            chanControl.WorkModePanel1.Height = 65;
                        }));
                    }
                    else
                    {
                        chanControl.Invoke(new Action(() =>
                        {
                            chanControl.WorkModePanel1.Height = 35;
                        }));
                    }
                }
            }
            if(equip == eName.TAS_LTE_4G)
            {
                //根据版本决定是否加载log数据上传部分控件
                if (versionNumber >= Convert.ToInt32("442"))
                {
                    // From 442 the log panel is 122 high and label15 and comboBox1 are shown.
                    // Below 442 it is 95 high and both are hidden.
                    this.Invoke(new Action(() =>
                    {
                        //公司4G 版本从4.4.2开始log上传LTE瞬时速率功能
                        dataPoint1.panel5.Size = new System.Drawing.Size(347, 122);
                        dataPoint1.label15.Visible = true;
                        dataPoint1.comboBox1.Visible = true;
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new System.Drawing.Size(347, 95);
                        dataPoint1.label15.Visible = false;
                        dataPoint1.comboBox1.Visible = false;
                    }));
                }
            }
            if (equip == eName.TAS_LTE_363E)
            {
                // Versions from 120 get the third data-source option in CboDFrom. Older ones get
                // only the first two. The list is rebuilt each time, and the selection resets to
                // the first item.
                if (versionNumber >= Convert.ToInt32("120"))
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new string[] { "MB RTU", "手动输入键值组" ,"自定义命令采集,结果JSON打包上传"});
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                        
                    }));
                }else
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new string[] { "MB RTU", "手动输入键值组" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                        
                    }));
                }
                // Versions from 128 get all four register-packet formats. Older ones get only the
                // two "在前" formats. The selection resets to the first item.
                if (versionNumber >= Convert.ToInt32("128"))
                {
                    this.Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                        chanControl.registformat1.SelectedIndex = 0;
                        
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前" });
                        chanControl.registformat1.SelectedIndex = 0;
                     
                    }));
                }
            }
            else if (equip == eName.TAS_LTE_363)
            {
                // The 363 line uses the 434 and 439 thresholds for the same two lists that the
                // 363E line switches at 120 and 128.
                if (versionNumber >= Convert.ToInt32("434"))
                {//往新样式靠拢 434开始
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new string[] { "MB RTU", "手动输入键值组", "自定义命令采集,结果JSON打包上传" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new string[] { "MB RTU", "手动输入键值组" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;

                    }));
                }
                if (versionNumber >= Convert.ToInt32("439"))
                {
                    this.Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                        chanControl.registformat1.SelectedIndex = 0;
                        
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前"});
                        chanControl.registformat1.SelectedIndex = 0;

                    }));
                }
            }
            else if (equip == eName.TAS_LTE_4G)
            {
                if (versionNumber >= Convert.ToInt32("442"))
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new System.Drawing.Size(347, 122);
                        dataPoint1.label15.Visible = true;
                        dataPoint1.comboBox1.Visible = true;
                    }));
                }
                else
                {
                    this.Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new System.Drawing.Size(347, 95);
                        dataPoint1.label15.Visible = false;
                        dataPoint1.comboBox1.Visible = false;
                    }));
                }
            }
            // This check runs for every model. Versions below 133, including the -999 fallback,
            // offer two remote-config choices; all others offer three. The selection always resets
            // to the first item, so a value shown earlier is lost.
            if (versionNumber < Convert.ToInt32("133"))
            {
                //关闭远程配置选项
                this.Invoke(new Action(() =>
                {
                    this.pUControl.CboRCmdCloudEn.Items.Clear();
                    this.pUControl.CboRCmdCloudEn.Items.AddRange(new string[] { "关闭远程配置平台", "开启远程配置平台" });
                    this.pUControl.CboRCmdCloudEn.SelectedIndex = 0;
                    
                }));
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    this.pUControl.CboRCmdCloudEn.Items.Clear();
                    this.pUControl.CboRCmdCloudEn.Items.AddRange(new string[] {"关闭远程配置平台", "开启一代远程配置平台", "开启二代远程配置平台" });
                    this.pUControl.CboRCmdCloudEn.SelectedIndex = 0;

                }));
            }
        }
    }
}
