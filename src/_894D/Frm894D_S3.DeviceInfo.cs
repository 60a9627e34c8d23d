/*
 * Configures and queries a serial-connected device with AT commands from a WinForms form. It
 * writes port, polling and JSON register settings, reads identity and signal values, works out the
 * firmware type from the version reply, and logs to a rich text box. Buttons and key handlers
 * start worker threads, and isThreadAlive is the shared busy flag that stops a second
 * configuration or import from starting while one runs. Each failed write step adds a line to the
 * shared errStr, which SetParamter clears first and prints at the end. Replies are read from
 * strComRecv after AtCmdIsOK reports OK, parsed with regular expressions into bOP, cOP and chnOP,
 * and shown through JustRefreshFrm894D.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Text.RegularExpressions;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {
        /// <summary>
        /// 更改端口配置参数
        /// </summary>
        private void SetCollectParameter(int c)
        {
            // channelnum is the one-based port number and is used only in error text. A c of 0
            // selects port 1, and any other value takes the port 2 branch, which sets only the
            // UART and packet commands.
            int channelnum = c + 1;
            if (c == 0) //判断是否为串口1
            {
                // The baud value is turned into a rate by MyConvert.GetBaudRate, while data
                // length, parity and stop bit are sent as their numbers, giving
                // AT+UARTCFG=<rate>,<len>,<parity>,<stop>. Every failure here and below is only
                // appended to errStr, so the remaining commands are still sent.
                if (!SetParmeter("AT+UARTCFG=" + MyConvert.GetBaudRate(cOP[0].CboBaudrate).ToString() + "," + cOP[0].CboDataLen.ToString() + "," + cOP[0].CboParity.ToString() + "," + cOP[0].CboStopBit.ToString() + "\r\n"))
                {
                    errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 串口  错误";
                }
                // Packet time and packet length are sent as the raw text of their fields, with no
                // check of range or format.
                if (!SetParmeter("AT+DTUPACKET=" + cOP[c].TxtPacketTime + "," + cOP[c].TxtPacketLen + "\r\n"))
                {
                    errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 串口打包  错误";
                }
                // CboCollectMode selects one of three polling setups: 0, 1 or 2. Any other value
                // sends no polling command at all.
                if (cOP[c].CboCollectMode == 0 ) //判断轮询模式是否为自定义轮询
                {
                    if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=0,1,1\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 自定义轮询  错误";
                    }
                }
                else if (cOP[c].CboCollectMode == 1)
                {
                    // In mode 1 the poll time text becomes the middle field, so a poll time of 500
                    // sends AT+POLL=1,500,1.
                    if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=1," + cOP[c].TxtPollTime + ",1\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 自定义轮询  错误";
                    }
                    //发送串口轮询数据帧
                    for (int i = 0; i < 20; i++)
                    {
                        // Slots are numbered 1 to 20, and the en and crc flags are sent as 1 or 0.
                        // For example, i=0 with en true, crc false and str "abc" sends
                        // AT+POLLSTR=1,1,0,"abc". All 20 slots are written, including disabled
                        // ones.
                        if (!SetParmeter((c == 0 ? "AT+POLLSTR" : "AT+POLL2STR") + "=" + (i+1).ToString() + "," + (cOP[c].en[i]?1:0) + "," + (cOP[c].crc[i]?1:0) + ",\"" + cOP[c].str[i] + "\"\r\n"))
                        {
                            errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 自定义轮询字串  错误";
                        }
                    }
                }
                else if (cOP[c].CboCollectMode == 2)
                {
                    // Mode 2 switches the port to JSON polling. The interval, push time, format
                    // and switch commands that follow must all be sent before the point table is
                    // rebuilt.
                    if (!SetParmeter((c == 0 ? "AT+POLL=" : "AT+POLL2=") + "2,1,1\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 自定义轮询  错误";
                    }
                    if (!SetParmeter((c == 0 ? "AT+JSONASKINTERVAL=" : "AT+JSON2ASKINTERVAL=") + cOP[c].TxtAskInterval + "\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 每组查询间隔  错误";
                    }
                    if (!SetParmeter((c == 0 ? "AT+JSONPUBTIME=" : "AT+JSON2PUBTIME=") + cOP[c].TxtPubTime + "\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 推送间隔  错误";
                    }
                    if (!SetParmeter((c == 0 ? "AT+JSONFORMAT=" : "AT+JSON2FORMAT=") + cOP[c].CboJsonPacketMode.ToString() + "\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 打包格式  错误";
                    }
                    // checkBox1 is a bool sent as 1 or 0, followed by the one-based port number.
                    if (!SetParmeter((c == 0 ? "AT+JSONSET=" : "AT+JSONSET=") + Convert.ToInt32(cOP[c].checkBox1).ToString() + "," + channelnum.ToString() + "\r\n"))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " JSONSET  错误";
                    }
                    // The point table is rebuilt only when the clear command succeeds. If the
                    // clear fails, the old table is left as it is and no new entries are sent.
                    if (!SetParmeter((c == 0 ? "AT+JSONCFG=\"CLEAR\"\r\n" : "AT+JSON2CFG=\"CLEAR\"\r\n")))
                    {
                        errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 清除原始JSON  错误";
                    }
                    else
                    {
                        // The device is put back into configuration state before the long run of
                        // point commands.
                        GointoAT(); //进入透传参数配置状态
                        int x = 0;
                        // After ArrangedPArry, dpA is read by index, and index plus one is the
                        // slot number sent to the device for each point.
                        cOP[c].ArrangedPArry();
                        for (int i = 0; i < 128; i++)
                        {
                            // x counts the enabled points sent since the last GointoAT. After 21
                            // enabled points x is 21, so the next iteration re-enters
                            // configuration state and starts counting from 0 again. Disabled
                            // points do not count.
                            if (x > 20)
                            {
                                x = 0;
                                GointoAT();
                            }
                            // Only points with CboEn equal to 1 are sent. Disabled slots get no
                            // command and keep whatever the clear left.
                            if (cOP[c].dpA[i].CboEn == 1)
                            {
                                x++;
                                // The fields are slot, enable, the quoted key, the data source
                                // value and a trailing 0.
                                if (!SetParmeter((c == 0 ? "AT+JSONCFG" : "AT+JSON2CFG") + "=" + (i + 1).ToString() + "," + cOP[c].dpA[i].CboEn.ToString() + ",\"" + cOP[c].dpA[i].TxtKeyStr + "\"," + cOP[c].dpA[i].CboDFrom.ToString().ToString() + ",0"))//仅在数据来源是指令寄存器时才允许使用数据缓冲区 添加0，不添加数据缓冲区:1
                                {
                                    errStr = errStr + "\r\n第" + (i + 1).ToString() + "路Json设置   错误";
                                }
                                // The fields are slot, SAddr, CboFNum+1, RAddr, then 2 for
                                // CboDFormat below 3 and 4 otherwise, the format, a literal 1,
                                // order, CboMult-9, the quoted unit, the quote flag and the next
                                // delay. For example, CboFNum 2, CboDFormat 4 and CboMult 11 give
                                // 3, 4, 4 and 2 in those positions.
                                string str = (c == 0 ? "AT+REGCFG=" : "AT+REG2CFG=") + (i + 1).ToString() + "," + cOP[c].dpA[i].TxtSAddr + "," + (cOP[c].dpA[i].CboFNum + 1).ToString() + "," +
                                    cOP[c].dpA[i].TxtRAddr + "," +
                                    (cOP[c].dpA[i].CboDFormat < 3 ? "2" : "4") + "," + cOP[c].dpA[i].CboDFormat.ToString() + "," +
                                    1.ToString() + "," + cOP[c].dpA[i].CboDOrder.ToString() + "," +
                                    (cOP[c].dpA[i].CboMult - 9).ToString().ToString() + ",\"" + cOP[c].dpA[i].TxtUinit + "\"," +
                                    cOP[c].dpA[i].CboIsQuoto.ToString() + "," +
                                    cOP[c].dpA[i].TxtNextDelay;
                                if (!SetParmeter(str))
                                {
                                    errStr = errStr + "\r\n第" + (i + 1).ToString() + "路REGCFG设置   错误";
                                    // A failed REGCFG stops the loop only when the port has
                                    // closed. Otherwise the error is logged and the next point is
                                    // still tried.
                                    if (!serialPort1.IsOpen)
                                    {
                                        break;
                                    }
                                }
                                // Points whose data source is 1 also get a custom value command
                                // carrying uIputStr in quotes.
                                if (cOP[c].dpA[i].CboDFrom == 1)
                                {
                                    if (!SetParmeter((c == 0 ? "AT+JSONCUSTOMVALUE" : "AT+JSON2CUSTOMVALUE") + "=" + (i + 1).ToString() + ",\"" + cOP[c].dpA[i].uIputStr + "\"\r\n"))
                                    {
                                        errStr = errStr + "\r\n第" + (i + 1).ToString() + "路JSONCUSTOMVALUE设置   错误";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Port 2 uses AT+UART2CFG with a leading 1 before the same four values, and always
                // reads from cOP[1].
                if (!SetParmeter("AT+UART2CFG=1," + MyConvert.GetBaudRate(cOP[1].CboBaudrate).ToString() + "," + cOP[1].CboDataLen.ToString() + "," + cOP[1].CboParity.ToString() + "," + cOP[1].CboStopBit.ToString() + "\r\n"))
                {
                    errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 串口  错误";
                }
                // The same AT+DTUPACKET command as port 1 is sent, but with this port's packet
                // time and length.
                if (!SetParmeter("AT+DTUPACKET=" + cOP[c].TxtPacketTime + "," + cOP[c].TxtPacketLen + "\r\n"))
                {
                    errStr = errStr + "\r\n配置 串口" + channelnum.ToString() + " 串口打包  错误";
                }
            }
        }

        /// <summary>
        /// Sends AT&amp;W and logs a failure. SetParamter calls it after every settings group,
        /// whether or not earlier steps failed.
        /// </summary>
        private void SetFlashParmeter()
        {
            if (!SetParmeter("AT&W\r\n"))
            {
                errStr += "\r\n 保存参数   错误";
            }
        }

        /// <summary>
        /// Runs on the worker thread started by Save_Config_Click. It writes the settings group
        /// chosen by the form index, saves to flash, prints the result, and finally clears
        /// isThreadAlive.
        /// </summary>
        private void SetParamter(object o)
        {
            #region 点击设置读模块参数按钮对应的操作
            try
            {
                // The thread argument must be a boxed int. Any other object throws here and is
                // reported by the catch below.
                int openmode = (int)o;
                // errStr is cleared first, so only errors from this run are printed in the finally
                // block.
                errStr = "";
                // Both of these calls run before any write command is sent.
                GetNowParameter(openmode);
                GetVersion();
                switch (openmode)
                {
                    case 0://设置  基本配置 参数
                        SetBasicInfo();
                        break;
                    case 1://设置  第一组数据 参数
                    case 2://设置  第二组数据 参数
                    case 3://设置  第三组数据 参数
                    case 4://设置  第四组数据 参数
                        // Indexes 1 to 4 map to channel parameter groups 0 to 3, so openmode 3
                        // configures group 2.
                        SetChannelParameter(openmode - 1); //第openmode-1组数据触发数据设置事件
                        break;
                    case 5://设置  第五组数据 参数，对应第0组采集设置
                    case 6://设置  第六组数据 参数，对应第1组采集设置
                        // Index 5 configures collect port c=0 (port 1) and index 6 configures c=1
                        // (port 2). Indexes outside 0 to 6 match no case and go straight to the
                        // flash save.
                        SetCollectParameter(openmode - 5); //第openmode-5组数据触发数据设置事件   // 485 采集口设置参数
                        break;

                }
                // The flash save runs even when some earlier commands failed.
                SetFlashParmeter();
            }
            catch (Exception e)
            {
                // Any exception is shown in a message box, and the finally block still prints
                // errStr and clears the busy flag.
                MessageBox.Show("\r\n SetParamter" + e.Message.ToString());
            }
            finally
            {
                // An empty errStr means every SetParmeter call returned true, so a success line is
                // printed in lime. Otherwise the collected error lines are printed.
                if (errStr == "")
                {
                    Printf("\r\n 配置成功 \r\n", Color.Lime);
                }
                else
                {
                    Printf(errStr);
                }

                // Clearing the flag here lets the next configuration, import or read start, even
                // after an exception.
                isThreadAlive = false;
            }
            #endregion
        }
        #region 按钮处理函数
        /// <summary>
        /// 点击设置读模块参数按钮的处理函数
        /// </summary>
        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // Returns at once while another worker holds the busy flag, so repeated clicks do
                // not start parallel configurations.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The flag is set before the thread starts, so a click arriving before SetParamter
                // runs is also rejected.
                isThreadAlive = true;
                myThread = new Thread(new ParameterizedThreadStart(SetParamter));
                // frmIndex is boxed into the thread argument, and SetParamter casts it back to
                // int.
                myThread.Start(frmIndex);
            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }
            finally
            {
                // The finally block runs on the early returns too, so SaveParmeter is called on
                // every click, even when nothing is sent.
                SaveParmeter();
            }
        }

        #endregion
        #region 控件操作函数
        /// <summary>
        /// 发送用户输入到串口
        /// </summary>
        private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
        {

            try
            { //按下几个键快捷键，发送指令
                // LButton (1), MButton (4) and Back (8) combine to 13, the value of Keys.Enter.
                // The test is therefore Ctrl+Enter with no other modifier.
                if (e.KeyData == (Keys.MButton | Keys.LButton | Keys.Control | Keys.Back))//CTRL + Enter 发送用户输入
                {
                    string str = GetTextBoxText(textBox_comsend);
                    // The trailing CRLF is stripped here, and addNewLine decides below whether one
                    // is sent.
                    if (str.EndsWith("\r\n")) str = str.Substring(0, str.Length - 2);
                    // waitReturn is cleared before the port check, so it is reset even when
                    // nothing is sent.
                    waitReturn = false;

                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    else if (needHexSend)
                    {
                        // In hex mode the text goes to ButtonSendHexDataKey, and the text path
                        // below is skipped.
                        ButtonSendHexDataKey(str);
                    }
                    else
                    {
                        byte[] byte_send;
                        // The UTF-16 text is encoded as UTF-8 and then converted to GB2312 bytes.
                        // Characters GB2312 cannot represent are replaced during the conversion.
                        System.Text.Encoding s = System.Text.Encoding.GetEncoding("GB2312");  //要转换为的编码类型GB2312
                        if (addNewLine)
                        {
                            byte_send = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, s, System.Text.Encoding.UTF8.GetBytes(str + "\r\n"));
                        }
                        else
                        {
                            byte_send = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, s, System.Text.Encoding.UTF8.GetBytes(str));
                        }
                        serialPort1.Write(byte_send, 0, byte_send.Length);
                        if (needDataSource)
                        {
                            // The echo reads the box again, so it shows the text with its trailing
                            // newline, prefixed by Tx-> when needDataSource is set.
                            Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                    }
                    // The edit runs later on the UI thread. It drops the last two characters of
                    // the box, matching the trailing CRLF stripped from the copy that was sent,
                    // and leaves the caret at the end.
                    textBox_comsend.BeginInvoke((Action)(() =>
                    {
                        textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);
                        textBox_comsend.Focus();         //首先获得光标的焦点
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);    //将光标定位在内容最后
                        textBox_comsend.ScrollToCaret(); //滚动到光标处
                    }));
                }
            }
            catch (Exception e1)
            {
                Printf("\r\n ButtonSendClick" + e1.Message.ToString());
            }

        }

        #endregion
        #region 窗口控件 线程安全函数
        /// <summary>
        /// 读textBox控件Text属性线程安全方法
        /// </summary>
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                // From a worker thread, the read is marshalled to the UI thread. EndInvoke blocks
                // until it finishes, so the call behaves synchronously.
                if (Name.InvokeRequired)
                {
                    IAsyncResult ir1 = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText), Name);
                    return Name.EndInvoke(ir1).ToString();
                }
                else
                {
                    return Name.Text;
                }
            }
            catch (Exception)
            {
                // Any failure, whether during marshalling or in the read itself, yields an empty
                // string rather than an exception.
                return "";
            }
        }


        /// <summary>
        /// Delegate target that GetTextBoxText uses for the UI-thread read. It returns an empty
        /// string on failure.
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
        #endregion
        #region 串口读取操作函数
        /// <summary>
        /// 判断串口是否打开
        /// </summary>
        public bool NotOpenPort()
        {
            // The result is true when the port is closed, and a notice is printed in that case.
            // Callers should stop when it returns true.
            if (!serialPort1.IsOpen)
            {
                Printf("未打开串口\r\n");
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #region 从设备读取基本参数
        /// <summary>
        /// 读 DEVICEID
        /// </summary>
        private void GetDeviceID()
        {
            // The query runs on its own thread. The same pattern is used by every reader below.
            Thread thdTrigger = new Thread(new ThreadStart(GetDeviceIDFunction));
            thdTrigger.Start();
        }
        private void GetDeviceIDFunction()
        {
            try
            {
                // The reader skips the query while a configuration or import holds the busy flag.
                // It never sets the flag itself, so two readers can run at once.
                if (isThreadAlive) { return; }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // After writing the query, the reader waits for an OK reply with 2000 as the
                // limit. Without OK it reports an error and does not refresh the form.
                SerialPortWrite("AT+DEVICEID?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                    return;
                }
                // Group 1 is the text between the quotes of a line such as +DEVICEID: "xyz"
                // followed by CR.
                regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    bOP.TxtDeviceId = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                }
                // The form is refreshed even when the parse fails, so it shows whatever bOP
                // already holds.
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception e)
            {
                Printf("\r\n 读取 DEVICEID error " + e.Message.ToString());
            }
        }

        /// <summary>
        /// 读 IMEI
        /// </summary>
        private void GetIMEI()
        {
            Thread thdTrigger = new Thread(new ThreadStart(GetIMEIFunction));
            thdTrigger.Start();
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
                // The first run of digits that ends a line is taken, so +GSN lines or echoes made
                // of digits alone would match first.
                regex = new Regex("(\\d+)\\r\\n");
                match = regex.Match(strComRecv);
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
            catch (Exception e)
            {
                Printf("\r\n 读取 IMEI error " + e.Message.ToString());
            }
        }
        /// <summary>
        /// 读 ICCID
        /// </summary>
        private void GetICCID()
        {
            Thread thdTrigger = new Thread(new ThreadStart(GetICCIDFunction));
            thdTrigger.Start();
        }
        private void GetICCIDFunction()
        {
            try
            {
                if (isThreadAlive) { return; }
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
                // Group 1 is everything after "+ICCID: " up to the first CRLF.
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
            catch (Exception e)
            {
                Printf("\r\n 读取 ICCID error " + e.Message.ToString());
            }
        }
        /// <summary>
        /// 读 IMSI
        /// </summary>
        private void GetIMSI()
        {
            Thread thdTrigger = new Thread(new ThreadStart(GetIMSIFunction));
            thdTrigger.Start();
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
                // Group 1 is everything after "+IMSI: " up to the first CRLF.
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
            catch (Exception e)
            {
                Printf("\r\n 读取 IMSI error " + e.Message.ToString());
            }
        }
        /// <summary>
        /// 读 CSQ
        /// </summary>
        private void GetCSQ()
        {
            Thread thdTrigger = new Thread(new ThreadStart(GetCSQFunction));
            thdTrigger.Start();
        }
        private void GetCSQFunction()
        {
            try
            {
                if (isThreadAlive) { return; }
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
                // The pattern only matches when the second number is 99. For example, "+CSQ:
                // 23,99" followed by CRLF gives 23.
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
            catch (Exception e)
            {
                Printf("\r\n 读取 CSQ error " + e.Message.ToString());
            }
        }
        #endregion
        /// <summary>
        /// 读设备版本，修改UI
        /// </summary>
        private void AskVersion()
        {
            Thread thdTrigger = new Thread(new ThreadStart(AskVersionFunction));
            thdTrigger.Start();
        }
        /// <summary>
        /// 读设备版本
        /// </summary> 
        private void AskVersionFunction()
        {
            // On failure, errStr is only appended to and never printed by this method.
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
                return;
            }
            SerialPortWrite("AT+CGMR\r\n");
            if (!AtCmdIsOK("OK", 2000))
            {
                // AT+CGMR is sent one more time before the version query is reported as failed.
                SerialPortWrite("AT+CGMR\r\n");
                if (!AtCmdIsOK("OK", 2000))
                {
                    errStr += "\r\n 查询版本号失败";
                    return;
                }
            }

            // The controls are refreshed only after parsing, so they see the updated bOP and cOP
            // values. Both collect entries refresh the same UC894DCollect control, so cOP[1] is
            // applied last.
            analyse_version_reponse();
            UC894DBasic.RefreshControl(bOP);
            UC894DCollect.RefreshControl(cOP[0]);
            UC894DCollect.RefreshControl(cOP[1]);
        }
        /// <summary>
        /// 分析版本号
        /// </summary>
        private void analyse_version_reponse()  
        {
            // IsS2 starts false, so only the 892C-S2, 892C3-S2 and 892D5 branches end with it set.
            // The version field is not reset and keeps its previous value when no branch assigns
            // it.
            IsS2 = false;
            if (strComRecv.IndexOf("894D_") != -1)
            {
                // Groups 3 to 5 are single digits, combined as hundreds, tens and units. For
                // example, "894D_X_4.3.8_D" gives 4*100+3*10+8 = 438.
                regex = new Regex(@"(.*)894D_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[5].Value.ToString());
                    // Only the 894D_, 892C_ and 4G-892C3 branches copy the equipment type into
                    // both cOP entries and set their versionNumber.
                    cOP[0].Equip = euqip;
                    cOP[1].Equip = euqip;
                }
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else if (strComRecv.IndexOf("894D-") != -1 || strComRecv.IndexOf("894DA-") != -1)
            {
                // The optional A lets one pattern cover both 894D- and 894DA- replies.
                regex = new Regex(@"(.*)894DA?-(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C_") != -1)
            {
                regex = new Regex(@"(.*)892C_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[5].Value.ToString());
                    cOP[0].Equip = euqip;
                    cOP[1].Equip = euqip;
                }
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else if (strComRecv.IndexOf("892C-S2") != -1)
            {
                // This pattern has no middle group, so the digits are groups 2 to 4. For example,
                // "892C-S2_V1.2.8_D" gives 128, which is exactly the threshold checked below.
                regex = new Regex(@"(.*)892C-S2_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C3-S2") != -1)
            {
                regex = new Regex(@"(.*)892C3-S2_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C-") != -1)
            {
                regex = new Regex(@"(.*)892C-(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C2_") != -1)
            {
                regex = new Regex(@"(.*)892C2_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892CE_") != -1)
            {
                regex = new Regex(@"(.*)892CE_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("894DE_") != -1)
            {
                regex = new Regex(@"(.*)894DE_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892D5_") != -1)
            {
                regex = new Regex(@"(.*)892D5_V(\d)\.(\d)\.(\d)_D");
                IsS2 = true;
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 +
                              Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 +
                              Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.Contains("4G-892C3"))
            {
                euqip = eName.TAS_LTE_4G;

                // The pattern starts at _C, so the version digits are groups 3 to 5. ma.Success
                // guards the conversion, and when it fails, the previous version is still copied
                // to cOP.
                Regex rx = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match ma = rx.Match(strComRecv);
                if (ma.Success)
                {
                    version = Convert.ToInt32(ma.Groups[3].ToString()) * 100 +
                              Convert.ToInt32(ma.Groups[4].ToString()) * 10 +
                              Convert.ToInt32(ma.Groups[5].ToString());
                    cOP[0].Equip = euqip;
                    cOP[1].Equip = euqip;
                }
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else
            {
                // An unrecognised reply leaves euqip, version and the cOP entries as they were,
                // and only adds an error line.
                errStr += "\r\n 工具选择不匹配";
            }
            // S2 firmware from version 128 up gets four registration-packet options, and older S2
            // firmware gets two. Each Invoke blocks this thread until the list is rebuilt and
            // reset to index 0.
            if (version >= 128 && IsS2)
            {
                this.Invoke((Action)(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] {
                        "ASCII格式，注册包在前",
                        "HEX格式，注册包在前",
                        "ASCII格式，注册包在后",
                        "HEX格式，注册包在后"});
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            else if (IsS2)
            {
                this.Invoke((Action)(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] {
                        "ASCII格式，注册包在前",
                        "HEX格式，注册包在前"});
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            // Non-S2 firmware uses 438 as its threshold. Only one of the two if-pairs can match,
            // since they test opposite values of IsS2.
            if (version >= 438 && !IsS2)
            {
                this.Invoke((Action)(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] {
                        "ASCII格式，注册包在前",
                        "HEX格式，注册包在前",
                        "ASCII格式，注册包在后",
                        "HEX格式，注册包在后"});
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            else if (!IsS2)
            {
                this.Invoke((Action)(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] {
                        "ASCII格式，注册包在前",
                        "HEX格式，注册包在前"});
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            // The S2 flag is copied to all four channel entries.
            for (int i = 0; i < 4; i++)
            {
                chnOP[i].isS2 = IsS2;
            }
            // The display text is the raw reply with spaces, plus signs, colons, line breaks and
            // the words Revision, CGMR and OK removed anywhere they occur.
            bOP.TxtVersion = strComRecv.Replace(" ", "").Replace("+", "").Replace("Revision", "").Replace(":", "").Replace("CGMR", "").Replace("\r", "").Replace("\n", "").Replace("OK", "");
            JustRefreshFrm894D(frmIndex);
        }

        #region 串口收发 信息提示 自定义函数
        /// <summary>
        /// 打印提示信息，改变字符串颜色
        /// </summary>
        /// <param name="str">提示信息</param>
        public void printInfo(string str)
        {
            // Calls from other threads are re-sent through Invoke, which waits for the UI thread
            // before returning.
            if (this.textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate pm = new PrintInfodelegate(printInfo);
                this.Invoke(pm, new object[] { str });
            }
            else
            {
                Font font = new Font(System.Drawing.FontFamily.GenericMonospace, 11, System.Drawing.FontStyle.Bold);
                // The length before appending is where the new text starts, so len and str.Length
                // select exactly the appended text.
                int len = this.textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(len, str.Length);

                System.Drawing.Color color = System.Drawing.Color.DarkGray;
                // Keywords are checked in order, so a line with both a success and an error word
                // turns green. Coloured lines use the 11-point font.
                if (str.Contains("成功"))
                {
                    color = System.Drawing.Color.Green;
                }
                else if (str.Contains("失败") || str.Contains("异常") || str.Contains("错误"))
                {
                    color = System.Drawing.Color.Red;
                }
                else if (str.Contains("警告") || str.Contains("提示"))
                {
                    color = System.Drawing.Color.Orange;
                }
                else
                {
                    // Lines with no keyword are dark gray and use a smaller 9-point font.
                    font = new Font(System.Drawing.FontFamily.GenericMonospace, 9, System.Drawing.FontStyle.Bold);
                }
                this.textBox_comrev.SelectionColor = color;
                // The range is selected again before the font is set, so the colour and font apply
                // to the same text.
                textBox_comrev.Select(len, str.Length);
                textBox_comrev.SelectionFont = font;
                textBox_comrev.Update();
            }
        }

        #endregion
        /// <summary>
        /// 读取文件数据
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Shares the busy flag with configuration, so an import cannot start while a
            // configuration runs, and the reverse.
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            thdTrigger = new Thread(new ThreadStart(ImportParmeterHandle));
            thdTrigger.Start();
        }

        private void ImportParmeterHandle()
        {
            try
            {
                // The dialog, the file read and the parsing all run on the UI thread. Invoke waits
                // for them, so a failed read reaches the catch below and isThreadAlive is cleared
                // only after the import has run.
                this.Invoke((Action)(() =>
                {
                    // At most the first 50000 bytes are read. In a shorter file the unused tail
                    // stays zero and is trimmed from the end of the string.
                    byte[] binData = new byte[50000];
                    string strPath = string.Empty;
                    OpenFileDialog ofd = new OpenFileDialog();
                    // A cancelled dialog reports the import as failed.
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        //获取文件路径及名称
                        strPath = ofd.FileName;
                        //读取文件
                        var fs = new FileStream(strPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fs.Seek(0, SeekOrigin.Begin);
                        // The number of bytes actually read is ignored. The string is built from
                        // the whole buffer.
                        fs.Read(binData, 0, 50000);
                        fs.Close();
                        //转换数据并显示
                        if (!ConvertStringToControl(Encoding.Default.GetString(binData).TrimEnd('\0')))
                        {
                            MessageBox.Show("导入失败！");
                        }
                        else
                            MessageBox.Show("导入成功！");
                    }
                    else MessageBox.Show("导入失败！");
                }));
            }
            catch (Exception e)
            {
                // The exception text is logged through printInfo, and the flag is cleared here and
                // again in the finally block.
                isThreadAlive = false;
                printInfo("\r\n" + e.ToString() + "\r\n");
            }
            finally
            {
                // The flag is cleared on every path once the Invoke call has returned or thrown.
                isThreadAlive = false;
            }
        }
    }
}
