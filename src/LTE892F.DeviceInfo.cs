/*
 * Device-side helpers for a serial-port configuration form. They send user-typed hex bytes, with
 * an optional CRC16 suffix. They query identity and signal values with AT commands, read the
 * system log, import parameters from a file, write coloured log text, and adapt the UI to a
 * reported firmware version. Each AT query runs on its own thread: it writes a command, waits for
 * "OK" through AtCmdIsOK, then takes a value out of the shared receive buffer strComRecv with a
 * regex, stores it in pFunction and calls pUControl.RefreshControl. The system-log and import
 * tasks are guarded by isThreadAlive, and version reading by eventThreadAlive. judgeVersion maps a
 * version string to an eName value and a three-digit versionNumber, then resizes panels and
 * refills combo boxes by version thresholds.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE892F
    {
        /// <summary>
        /// Device families that judgeVersion chooses from. Within this file only DRANOVAN_LTE_363,
        /// DRANOVAN_LTE_363E, E39 and DRANOVAN_LTE_4G are assigned to equip, and the later UI
        /// changes key off the 363, 363E and 4G values.
        /// </summary>
        enum eName
        {
            DRANOVAN_LTE_363,
            DRANOVAN_LTE_363E,
            E39,
            DRANOVAN_LTE_4G,
            TAS_LTE_363,
            TAS_LTE_363E,
            TAS_LTE_4G,
            TAS_LTE_892CE,
            LU_892F,
            LTE530b,
            LTE_892F,
            LTE200L,
            TAS_LTE_361C
        }

        /// <summary>
        /// Turns a user-typed hex string into bytes and writes them to serialPort1. Each sent byte
        /// is echoed as two uppercase hex digits after a "&lt;-Tx:" prefix. Any exception, such as
        /// writing to a closed port, is caught and printed rather than thrown.
        /// </summary>
        private void ButtonSendHexDataKey(string str)
        {
            try
            {
                System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");

                // Spaces are removed first, then one trailing CR LF, so "01 03\r\n" becomes
                // "0103". Any other CR or LF remains and later fails the digit check.
                string myStr = str.Replace(" ", "");
                if (myStr.EndsWith("\r\n"))
                    myStr = myStr.Substring(0, myStr.Length - 2);
                // The text is re-encoded from UTF-8 to GB2312. Hex digits are the same single
                // ASCII bytes in both, so valid input is unchanged, while any other character
                // turns into bytes outside the allowed ranges and is rejected below.
                byte[] byStr = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, gb2312, System.Text.Encoding.UTF8.GetBytes(myStr));

                // Each output byte needs two hex digits, so an odd count such as "103" (three
                // characters) is refused before anything is sent.
                if (byStr.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }

                // Every byte must be an ASCII hex digit of either case; the first byte that is not
                // stops the send with the same message.
                for (int i = 0; i < byStr.Length; i++)
                {
                    if (!((byStr[i] >= 0x30 && byStr[i] <= 0x39) ||     //'0'-'9'
                        (byStr[i] >= 0x41 && byStr[i] <= 0x46) ||       //'A'-'F'
                        (byStr[i] >= 0x61 && byStr[i] <= 0x66)))        //'a'-'f'
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }

                // The checked ASCII digits and their count are passed to MyConvert.StringToHex,
                // and its result is what gets sent.
                byte[] myByte = MyConvert.StringToHex(byStr, byStr.Length);

                // When needCrc16Check is on, a two-byte CRC from MyConvert.Crc16 over the data is
                // appended low byte first: a CRC of 0x1234 would add 34 and then 12.
                if (needCrc16Check)
                {
                    int nCrc16 = MyConvert.Crc16(myByte, myByte.Length);
                    int nSize = myByte.Length + 2;
                    byte[] nTemp = new byte[nSize];

                    myByte.CopyTo(nTemp, 0);
                    nTemp[nSize - 2] = (byte)(nCrc16 & 0xff);
                    nTemp[nSize - 1] = (byte)(nCrc16 >> 8);

                    // The frame including the CRC is written in one call, and the echo below lists
                    // the CRC bytes as well.
                    serialPort1.Write(nTemp, 0, nTemp.Length);
                    Printf("\r\n" + "<-" + "Tx:", SystemColors.WindowText);
                    for (int i = 0; i < nTemp.Length; i++)
                    {
                        Printf(nTemp[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    // Without the CRC option the converted bytes go out unchanged.
                    serialPort1.Write(myByte, 0, myByte.Length);
                    Printf("\r\n" + "<-" + "Tx:", SystemColors.WindowText);
                    for (int i = 0; i < myByte.Length; i++)
                    {
                        Printf(myByte[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }

        /// <summary>获取设备ID</summary>
        private void GetDeviceID()
        {
            // The query runs on a new thread so that waiting for the device reply does not block
            // the caller; the thread is not stored or joined.
            Thread xThread = new Thread(GetDeviceIdFunction);
            xThread.Start();
        }

        /// <summary>
        /// 获取设备ID线程
        /// </summary>
        private void GetDeviceIdFunction()
        {
            // Steps shared by all the query threads: return while another task holds
            // isThreadAlive, require an open port, send the AT command, wait up to waitTime for
            // "OK", then parse strComRecv. These queries only read isThreadAlive; they neither set
            // nor clear it.
            try
            {
                //判断是否有线程在执行
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+DEVICEID?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                    return;
                }
                // Takes the text between the quotes after "+DEVICEID: ", ending at a quote
                // followed by CR. A reply line +DEVICEID: "AB12" yields AB12. regex and match are
                // form fields shared with the other parsers.
                regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.DeviceID = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                }
                // The refresh runs whether or not a value was stored, so after an OK reply the
                // panel shows the current pFunction state.
                pUControl.RefreshControl(pFunction);
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取 DEVICEID error " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 获取IMEI
        /// </summary>
        private void GetIMEI()
        {
            // Same threading pattern as GetDeviceID, for the IMEI query.
            Thread xThread = new Thread(GetIMEIFunction);
            xThread.Start();
        }

        /// <summary>
        /// 获取IMEI线程
        /// </summary>
        private void GetIMEIFunction()
        {
            try
            {
                //判断线程是否阻塞
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+GSN?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 读取 IMEI 参数 错误\r\n");
                    return;
                }
                // The IMEI is taken as the first run of digits that ends a line, with no prefix
                // required: "12345\r\nOK" yields 12345. Digits ending any earlier line in
                // strComRecv would be picked up first.
                regex = new Regex("(\\d+)\\r\\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtIMEI = match.Groups[1].ToString();
                }
                else
                {
                    // Unlike the other queries, a parse failure here is appended to strError
                    // rather than printed.
                    strError += "\r\n 读取 IMEI 参数 错误\r\n";
                }
                pUControl.RefreshControl(pFunction);
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 获取ICCID
        /// </summary>
        private void GetICCID()
        {
            // Same threading pattern as GetDeviceID, for the ICCID query.
            Thread xThread = new Thread(GetICCIDFunction);
            xThread.Start();
        }

        /// <summary>
        /// 获取ICCID线程
        /// </summary>
        private void GetICCIDFunction()
        {
            try
            {
                //判断是否有线程阻塞
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+ICCID?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                    return;
                }
                // Captures everything after "+ICCID: " up to the CR LF that ends that line. Since
                // . never matches LF, the capture stays within that one line.
                regex = new Regex("\\+ICCID: (.*)\\r\\n");
                match = regex.Match(strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 ICCID error " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 获取IMSI
        /// </summary>
        private void GetIMSI()
        {
            // Same threading pattern as GetDeviceID, for the IMSI query.
            Thread xThread = new Thread(GetIMSIFunction);
            xThread.Start();
        }

        /// <summary>
        /// 获取IMSI线程
        /// </summary>
        private void GetIMSIFunction()
        {
            try
            {
                //判断是否有线程阻塞
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+IMSI?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                    return;
                }
                // Same capture rule as the ICCID pattern with the "+IMSI: " prefix: "+IMSI:
                // 4600\r\n" gives 4600.
                regex = new Regex("\\+IMSI: (.*)\\r\\n");
                match = regex.Match(strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 获取CSQ
        /// </summary>
        private void GetCSQ()
        {
            // Same threading pattern as GetDeviceID, for the signal-quality query.
            Thread xThread = new Thread(GetCSQFunction);
            xThread.Start();
        }

        /// <summary>
        /// 获取CSQ线程
        /// </summary>
        private void GetCSQFunction()
        {
            try
            {
                //判断是否有线程阻塞
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+CSQ?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                    return;
                }
                // Only a reply whose second field is exactly 99 matches: "+CSQ: 23,99\r\n" stores
                // 23, while "+CSQ: 23,5" does not fit this pattern.
                regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
                match = regex.Match(strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 CSQ error " + ex.Message.ToString());
            }
        }

        /// <summary>获取版本</summary>
        private void GetVersion()
        {
            // Unlike the AT queries, eventThreadAlive is both tested and set here, before the
            // thread starts, so a call made while a version read is still running returns at once.
            if (eventThreadAlive)
            {
                return;
            }
            eventThreadAlive = true;
            Thread xThread = new Thread(GetVersionFunction);
            xThread.Start();
        }

        /// <summary>
        /// Worker for GetVersion: it calls AskVersion, then refreshes pUControl from pFunction and
        /// dataPoint1 from dataCollect. The finally block clears eventThreadAlive even when
        /// AskVersion throws, so a failed read does not block later ones.
        /// </summary>
        private void GetVersionFunction()
        {
            try
            {
                AskVersion();
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);
            }
            catch (Exception ex)
            {
                Printf("\r\n GetVersionFunction " + ex.Message.ToString());
            }
            finally
            {
                eventThreadAlive = false;
            }
        }

        /// <summary>
        /// 系统日志
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            // Starts the system-log read. isThreadAlive is set here on the calling thread before
            // Systemlog starts, and Systemlog clears it in its finally block, so other guarded
            // tasks stay out until the read finishes.
            try
            {
                //判断线程是否阻塞
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(Systemlog);
                myThread.Start();
            }
            catch (ThreadAbortException ex)
            {
                Printf("\r\n SYSTEMLOG " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 系统日志函数
        /// </summary>
        private void Systemlog()
        {
            try
            {
                // strError is cleared at the start of this task. The device must first enter
                // configuration mode through GointoAT; if that fails, no command is sent.
                strError = "";
                if (!GointoAT())
                {
                    Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                    return;
                }
                string str = "AT+SYSTEMLOG?";
                SerialPortWrite(str, true);
                // The log read waits a fixed 10000 ms for OK instead of waitTime. Nothing is
                // parsed here; on success the method just returns.
                if (!AtCmdIsOK("OK", 10000))
                {
                    Printf("\r\n读取系统日志  失败\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SYSTEMLOG " + ex.Message.ToString());
            }
            finally
            {
                // Runs on every exit path, including the early returns above, and releases the
                // guard taken in button3_Click.
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// 显示信息
        /// </summary>
        /// <param name="str">待显示内容</param>
        public void printInfo(string str)
        {
            // Calls from other threads are passed synchronously through Invoke to the thread that
            // owns textBox_comrev, where the else branch then runs.
            if (textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate pInfo = new PrintInfodelegate(printInfo);
                Invoke(pInfo, new object[] { str });
            }
            else
            {
                Font font = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);
                // start records where the new text begins, so only the appended range is selected
                // and styled and earlier text keeps its formatting.
                int start = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(start, str.Length);
                Color color = Color.DarkGray;
                // Colour is chosen by keyword, and the first match wins. Text with "成功" (success)
                // is green even if it also contains "失败". "失败", "异常" or "错误" (failure, exception,
                // error) give red, and "警告" or "提示" (warning, hint) give orange. Keyword-matched
                // text uses the 11-point font; all other text is dark gray in a 9-point font.
                if (str.Contains("成功"))
                    color = Color.Green;
                else if (str.Contains("失败") || str.Contains("异常") || str.Contains("错误"))
                    color = Color.Red;
                else if (str.Contains("警告") || str.Contains("提示"))
                    color = Color.Orange;
                else
                    font = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
                textBox_comrev.SelectionColor = color;
                // The same range is selected again before the font is applied, so colour and font
                // both cover exactly the appended text.
                textBox_comrev.Select(start, str.Length);
                textBox_comrev.SelectionFont = font;
                // Update forces an immediate repaint of the text box.
                textBox_comrev.Update();
            }
        }

        /// <summary>
        /// 导入参数
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            // Parameter import is guarded by isThreadAlive like the system-log read, and the flag
            // is set before the thread is created.
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }

        /// <summary>
        /// 导入参数函数
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {
                // BeginInvoke queues the dialog and file work on the UI thread and returns without
                // waiting. The finally below therefore clears isThreadAlive as soon as the work is
                // queued, not when the import completes.
                this.BeginInvoke(new Action(() =>
                {
                    // At most 50000 bytes of the file are read. Unfilled bytes stay zero and are
                    // trimmed from the end of the string passed to ConvertStringToControl.
                    byte[] byctr = new byte[50000];
                    string m_Path = "";
                    OpenFileDialog odialog = new OpenFileDialog();
                    if (odialog.ShowDialog() == DialogResult.OK)
                    {
                        m_Path = odialog.FileName;
                        FileStream fs = null;
                        try
                        {
                            // The file is opened read-only with FileShare.ReadWrite, so it can be
                            // imported while another program has it open for writing. A single
                            // Read call fills the buffer.
                            fs = new FileStream(m_Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            fs.Seek(0, SeekOrigin.Begin);
                            fs.Read(byctr, 0, 50000);
                        }
                        catch (Exception ex)
                        {
                            // A read error prints the full exception and ends the import after the
                            // failure box is shown; the finally still closes the stream.
                            printInfo("\r\n" + ex.ToString() + "\r\n");
                            MessageBox.Show("导入失败！");
                            return;
                        }
                        finally
                        {
                            if (fs != null)
                                fs.Close();
                        }
                        // Encoding.Default decodes the bytes with the system's default code page,
                        // and the boolean from ConvertStringToControl picks the success or failure
                        // box. Cancelling the dialog also shows the failure box.
                        if (!ConvertStringToControl(Encoding.Default.GetString(byctr).TrimEnd('\0')))
                        {
                            MessageBox.Show("导入失败！");
                        }
                        else
                            MessageBox.Show("导入成功！");
                    }
                    else
                        MessageBox.Show("导入失败！");
                })
                );
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                printInfo("\r\n" + ex.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Sorts the firmware version string into equip and versionNumber, then resizes panels and
        /// refills combo boxes, with control changes made through Invoke. Branch order matters:
        /// "363E" is tested before the plain "363", and "4G-363" before the bare "4G", because each
        /// shorter marker is a substring of the longer one.
        /// </summary>
        private void judgeVersion(string version)
        {
            pUControl.Invoke(new Action(() =>
            {
                // 125 is the default height for the serial panel; only the S2 and 892D builds
                // below shrink it to 68.
                pUControl.SerialportPannel.Height = 125;
            }));
            //设备版本号带有 363E、393E、892E 说明是TAS0000 兼容液晶屏
            if (version.Contains("363E") || version.Contains("393E") || version.Contains("892E") ||
                version.Contains("E36") || version.Contains("892D") || version.Contains("892CE") || version.Contains("892C3-S2")
                || version.Contains("892C-S2") || version.Contains("364-S2"))
            {
                equip = eName.DRANOVAN_LTE_363E;
                regex = new Regex("_V(\\d)\\.(\\d)\\.(\\d)_D");
                match = regex.Match(version);
                if (match.Success)
                {
                    // Each of the three version parts is one digit, weighted as hundreds, tens and
                    // units, so "_V1.3.2_D" gives 132. Without a match, versionNumber keeps its
                    // previous value.
                    versionNumber = System.Convert.ToInt32(match.Groups[1].ToString()) * 100 + System.Convert.ToInt32(match.Groups[2].ToString()) * 10 + System.Convert.ToInt32(match.Groups[3].ToString());
                }
                // This family hides both the certificate and the message sections of pFunction and
                // uses a 35-pixel work-mode panel.
                pFunction.Certificatelabel = false;
                pFunction.CertificatePanel = false;
                pFunction.MessageLabel = false;
                pFunction.MessagePannel = false;
                chanControl.Invoke(new Action(() =>
                {
                    chanControl.WorkModePanel1.Height = 35;
                }));
                // For these sub-models, version 132 or higher (for example V1.3.2) shrinks the
                // serial panel to 68.
                if (version.Contains("892D") || version.Contains("892C3-S2") || version.Contains("892C-S2") || version.Contains("364-S2"))
                {
                    if (versionNumber >= 132)
                    {
                        pUControl.Invoke(new Action(() =>
                        {
                            pUControl.SerialportPannel.Height = 68;
                        }));
                    }
                }
            }
            //设备版本号带有E39、ML307 说明是8P9优化 兼容液晶屏
            else if (version.Contains("E39")||version.Contains("ML307"))
            {
                // E39 and ML307 builds use the same _V digit pattern, but they hide only the
                // certificate section and use a 65-pixel work-mode panel.
                equip = eName.E39;
                regex = new Regex("_V(\\d)\\.(\\d)\\.(\\d)_D");
                match = regex.Match(version);
                if (match.Success)
                {
                    versionNumber = System.Convert.ToInt32(match.Groups[1].ToString()) * 100 + System.Convert.ToInt32(match.Groups[2].ToString()) * 10 + System.Convert.ToInt32(match.Groups[3].ToString());
                }
                pFunction.Certificatelabel = false;
                pFunction.CertificatePanel = false;
                chanControl.Invoke(new Action(() =>
                {
                    chanControl.WorkModePanel1.Height = 65;
                }));
            }
            //设备版本号带有 4G-363、4G-363C、4G-892C、4G-892C3、4G-894D 说明是液晶屏
            else if (version.Contains("4G-363") || version.Contains("4G-363C") || version.Contains("4G-892C") || version.Contains("4G-892C3") || version.Contains("4G-894D"))
            {
                equip = eName.DRANOVAN_LTE_4G;
                // Here the version follows a _C<n>L<n>_ prefix, and groups 3 to 5 hold its digits:
                // "_C1L2_4.4.2_D" gives 442. Groups 1 and 2 are matched but not used.
                Regex r = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match m = r.Match(version);
                if (m.Success)
                {
                    versionNumber = System.Convert.ToInt32(m.Groups[3].ToString()) * 100 + System.Convert.ToInt32(m.Groups[4].ToString()) * 10 + System.Convert.ToInt32(m.Groups[5].ToString());
                }
            }
            //设备版本号带有 363、_C、-C、E29、E30、E32、364、393、892 说明是液晶屏
            else if (version.Contains("363") || version.Contains("_C") || version.Contains("-C") || version.Contains("E29") || version.Contains("E30") || version.Contains("E32") ||
                version.Contains("364") || version.Contains("393") || version.Contains("892") || version.Contains("4G"))
            {
                // Catch-all for the remaining screen models, including a bare "4G"; it parses the
                // version the same way as the 4G branch.
                equip = eName.DRANOVAN_LTE_363;
                Regex r = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match m = r.Match(version);
                if (m.Success)
                {
                    versionNumber = System.Convert.ToInt32(m.Groups[3].ToString()) * 100 + System.Convert.ToInt32(m.Groups[4].ToString()) * 10 + System.Convert.ToInt32(m.Groups[5].ToString());
                }
            }
            else
            {
                // Versions with none of the listed markers use a plain _x.y.z_D pattern. A string
                // without that pattern sets versionNumber to -999, which is below every threshold
                // tested later.
                regex = new Regex("_(\\d)\\.(\\d)\\.(\\d)_D");
                match = regex.Match(version);
                if (match.Success)
                {
                    versionNumber = System.Convert.ToInt32(match.Groups[1].ToString()) * 100 + System.Convert.ToInt32(match.Groups[2].ToString()) * 10 + System.Convert.ToInt32(match.Groups[3].ToString());
                }
                else
                {
                    versionNumber = -999;
                }
                pFunction.Certificatelabel = false;
                pFunction.CertificatePanel = false;
                for (int i = 0; i < 4; i++)
                {
                    chanControl.WorkModePanel1.Height = 65;
                }
            }
            // For 4G builds, version 442 or higher enlarges panel5 to 122 pixels and shows label15
            // and comboBox1; older builds get 95 pixels with both hidden.
            if (equip == eName.DRANOVAN_LTE_4G)
            {
                if(versionNumber>=442)
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new Size(347, 122);
                        dataPoint1.label15.Visible = true;
                        dataPoint1.comboBox1.Visible = true;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new Size(347, 95);
                        dataPoint1.label15.Visible = false;
                        dataPoint1.comboBox1.Visible = false;
                    }));
                }
            }  
            // For 363E builds, 120 or higher adds the third data-source entry (custom command
            // collection with JSON upload), and 128 or higher adds the two "register packet after"
            // formats to registformat1. Each refill clears the list and then selects the first
            // item.
            if (equip == eName.DRANOVAN_LTE_363E)
            {
                if (versionNumber >= 120)
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new object[] { "MB RTU", "手动输入键值组", "自定义命令采集,结果JSON打包上传" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new object[] { "MB RTU", "手动输入键值组" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                    }));
                }
                if (versionNumber >= 128)
                {
                    Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                        chanControl.registformat1.SelectedIndex = 0;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前" });
                        chanControl.registformat1.SelectedIndex = 0;
                    }));
                }
            }
            else if (equip == eName.DRANOVAN_LTE_363)
            {
                // The 363 family uses the same two option sets with thresholds 434 and 439. For
                // example, version 4.3.5 (435) gets the third data-source entry but only the two
                // "before" formats.
                if (versionNumber >= 434)
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new object[] { "MB RTU", "手动输入键值组", "自定义命令采集,结果JSON打包上传" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.CboDFrom.Items.Clear();
                        dataPoint1.CboDFrom.Items.AddRange(new object[] { "MB RTU", "手动输入键值组" });
                        dataPoint1.CboDFrom.SelectedIndex = 0;
                    }));
                }
                if (versionNumber >= 439)
                {
                    Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                        chanControl.registformat1.SelectedIndex = 0;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        chanControl.registformat1.Items.Clear();
                        chanControl.registformat1.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前" });
                        chanControl.registformat1.SelectedIndex = 0;
                    }));
                }
            }
            else if(equip == eName.DRANOVAN_LTE_4G)
            {
                // Same 442 rule for panel5, label15 and comboBox1 as in the block above.
                if (versionNumber >= 442)
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new Size(347, 122);
                        dataPoint1.label15.Visible = true;
                        dataPoint1.comboBox1.Visible = true;
                    }));
                }
                else
                {
                    Invoke(new Action(() =>
                    {
                        dataPoint1.panel5.Size = new Size(347, 95);
                        dataPoint1.label15.Visible = false;
                        dataPoint1.comboBox1.Visible = false;
                    }));
                }
            }
        }
    }
}
