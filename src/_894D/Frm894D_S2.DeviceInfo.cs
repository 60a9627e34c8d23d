/*
 * Drives a serial-attached device through AT commands from a Windows Forms window. Worker threads
 * write basic, channel or collection settings, read identifiers and signal strength, and query
 * firmware to adapt the UI. A save runs from the button handler to a worker that clears the shared
 * errStr, picks the writer by form index, collects failures in errStr, sends AT&W, then prints
 * success or the errors. The isThreadAlive flag lets only one save or import start at a time.
 * Replies are read from strComRecv and parsed with the form-level regex and match fields, and
 * controls are updated through Invoke or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.IO;
using System.Threading;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S2 : Form
    {
        //设置采集参数
        private void SetCollectParameter(int c)//c:0,1
        {
            // Sends the UART settings for collection port c (0 or 1) and then the commands for its
            // collect mode; i is only the 1-based port number used in error texts. Each failed
            // SetParmeter call appends a line to errStr and the sequence carries on, so one bad
            // reply does not stop later commands. A CboCollectMode outside 0 to 2 sends only the
            // UART line.
            int i = c + 1;
            // Port 0 uses AT+UARTCFG with baud, data length, parity and stop bits; port 1 uses
            // AT+UART2CFG, whose first argument is the constant 1 before the same four fields.
            if (c == 0)
            {
                if (!SetParmeter("AT+UARTCFG=" + MyConvert.GetBaudRate(cOP[0].CboBaudrate).ToString() + "," + cOP[0].CboDataLen.ToString() + "," + cOP[0].CboParity.ToString() + "," + cOP[0].CboStopBit.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 串口  错误";
                }
            }
            else
            {
                if (!SetParmeter("AT+UART2CFG=1," + MyConvert.GetBaudRate(cOP[1].CboBaudrate).ToString() + "," + cOP[1].CboDataLen.ToString() + "," + cOP[1].CboParity.ToString() + "," + cOP[1].CboStopBit.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 串口  错误";
                }
            }
            // Mode 0 sends AT+POLL=0,1,1 (or AT+POLL2 for port 1) and no poll strings.
            if (cOP[c].CboCollectMode == 0)//自动轮询
            {
                if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=0,1,1" + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 自定义轮询  错误";
                }

            }
            else if (cOP[c].CboCollectMode == 1)//自定义轮询
            {
                // Mode 1 sends the poll time from TxtPollTime, then all 20 poll-string slots
                // whether enabled or not, so disabled slots are written to the device too.
                if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=1," + cOP[c].TxtPollTime + ",1" + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 自定义轮询  错误";
                }

                for (int v = 0; v < 20; v++)
                {
                    // Each slot is sent as index, enable flag, CRC flag and quoted string; for
                    // c=1, v=2 with en true and crc false this builds AT+POLL2STR=3,1,0 followed
                    // by the slot's str in quotes.
                    if (!SetParmeter((c == 0 ? "AT+POLLSTR" : "AT+POLL2STR") + "=" + (v + 1).ToString() + "," + (cOP[c].en[v] == true ? 1 : 0).ToString() + "," + (cOP[c].crc[v] == true ? 1 : 0).ToString() + ",\"" + cOP[c].str[v] + "\"" + "\r\n"))
                    {
                        errStr += "\r\n配置 串口" + i.ToString() + " 自定义轮询字串  错误";
                    }
                }
            }
            else if (cOP[c].CboCollectMode == 2)//Json模式
            {
                // Mode 2 sets polling type 2, then the ask interval, publish interval and packet
                // format, then clears the device's JSON table before new entries are written.
                if (!SetParmeter((c == 0 ? "AT+POLL=" : "AT+POLL2=") + "2,1,1" + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 自定义轮询  错误";
                }

                if (!SetParmeter((c == 0 ? "AT+JSONASKINTERVAL=" : "AT+JSON2ASKINTERVAL=") + cOP[c].TxtAskInterval + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 每组查询间隔  错误";
                }

                if (!SetParmeter((c == 0 ? "AT+JSONPUBTIME=" : "AT+JSON2PUBTIME=") + cOP[c].TxtPubTime + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 推送间隔  错误";
                }

                if (!SetParmeter((c == 0 ? "AT+JSONFORMAT=" : "AT+JSON2FORMAT=") + cOP[c].CboJsonPacketMode.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 打包格式  错误";
                }

                // The per-point entries are only written when the CLEAR command is accepted, so a
                // failed clear skips all 128 slots.
                if (!SetParmeter((c == 0 ? "AT+JSONCFG=\"CLEAR\"\r\n" : "AT+JSON2CFG=\"CLEAR\"\r\n")))
                {
                    errStr += "\r\n配置 串口" + i.ToString() + " 清除原始JSON  错误";
                }
                else
                {
                    // GointoAT is called again before the long entry loop, and ArrangedPArry runs
                    // on cOP[c] before dpA is read, so the slots are taken in the order it leaves
                    // them.
                    GointoAT();
                    int j = 0;
                    cOP[c].ArrangedPArry();

                    //获取参数
                    for (int s1 = 0; s1 < 128; s1++)
                    {
                        // j counts enabled slots since the last GointoAT; when it reaches 21 the
                        // loop calls GointoAT again before the next slot, so at most 21 enabled
                        // slots are sent between calls.
                        if (j > 20)
                        {
                            j = 0;
                            GointoAT();//防止发送字符太多了
                        }
                        // Only slots with CboEn equal to 1 are sent; their device index stays s1 +
                        // 1, so disabled slots leave gaps rather than shifting later ones down.
                        if (cOP[c].dpA[s1].CboEn == 1)
                        {
                            // Each enabled slot sends a JSON entry (index, enable, quoted key,
                            // data source, 0), then its register entry, and, when the data source
                            // is 1, a custom value.
                            j++;
                            //设置JSON参数
                            if (!SetParmeter((c == 0 ? "AT+JSONCFG" : "AT+JSON2CFG") + "=" + (s1 + 1).ToString() + "," + cOP[c].dpA[s1].CboEn.ToString() + ",\"" + cOP[c].dpA[s1].TxtKeyStr + "\"," + cOP[c].dpA[s1].CboDFrom.ToString() + ",0"))
                            {
                                errStr += "\r\n第" + (s1 + 1).ToString() + "路Json设置   错误";
                            }
                            //设置寄存器参数
                            string str = (c == 0 ? "AT+REGCFG=" : "AT+REG2CFG=") + (s1 + 1).ToString() + "," + cOP[c].dpA[s1].TxtSAddr + "," + (cOP[c].dpA[s1].CboFNum + 1).ToString() + "," + cOP[c].dpA[s1].TxtRAddr + "," + (cOP[c].dpA[s1].CboDFormat < 3 ? "2" : "4") + "," + cOP[c].dpA[s1].CboDFormat.ToString() + "," + 1.ToString() + "," + cOP[c].dpA[s1].CboDOrder.ToString() + "," + (cOP[c].dpA[s1].CboMult - 9).ToString() + ",\"" + cOP[c].dpA[s1].TxtUinit + "\"," + cOP[c].dpA[s1].CboIsQuoto.ToString() + "," + (cOP[c].dpA[s1].TxtNextDelay);
                            // The register entry carries start address, CboFNum + 1, register
                            // address, a width of 2 when CboDFormat is below 3 and 4 otherwise,
                            // the format, the constant 1, byte order, CboMult - 9, the quoted
                            // unit, the quote flag and the next delay; for example CboMult 7 is
                            // sent as -2 and CboMult 9 as 0.
                            if (!SetParmeter(str))
                            {
                                errStr += "\r\n第" + (s1 + 1).ToString() + "路REGCFG设置   错误";
                                // A failed register entry ends the slot loop only when the port is
                                // no longer open; with the port still open the failure is recorded
                                // and the loop goes on.
                                if (!serialPort1.IsOpen)
                                {
                                    break;//配置模式中断
                                }
                            }
                            // A data source of 1 takes its value from uIputStr, sent quoted with
                            // AT+JSONCUSTOMVALUE or AT+JSON2CUSTOMVALUE for the same index.
                            if (cOP[c].dpA[s1].CboDFrom == 1)
                            {
                                if (!SetParmeter((c == 0 ? "AT+JSONCUSTOMVALUE" : "AT+JSON2CUSTOMVALUE") + "=" + (s1 + 1).ToString() + ",\"" + cOP[c].dpA[s1].uIputStr + "\"\r\n"))
                                {
                                    errStr += "\r\n第" + (s1 + 1).ToString() + "路JSONCUSTOMVALUE设置   错误";
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends AT&amp;W at the end of every save; a rejected reply only adds a line to errStr.
        /// </summary>
        private void SetFlashParmeter()
        {
            if (!SetParmeter("AT&W"))
            {
                errStr += "\r\n 保存参数   错误";
            }
        }
        //参数设置函数，线程中运行
        private void SetParamter(object o)
        {
            try
            {
                // o is the form index passed by Save_Config_Click: 0 is basic settings, 1 to 4 map
                // to channels 0 to 3, and 5 and 6 map to collection ports 0 and 1; for example 6
                // calls SetCollectParameter(1).
                int obj = (int)o;
                // errStr is cleared here so the final report holds only this run's failures.
                errStr = "";

                // GetNowParameter and GetVersion run before any setting is written, in that order.
                GetNowParameter(obj);

                GetVersion();

                switch (obj)
                {
                    case 0://保存基本参数
                        SetBasicInfo();
                        break;
                    case 1://保存通道0参数
                    case 2://保存通道1参数
                    case 3://保存通道2参数
                    case 4://保存通道3参数
                        SetChannelParameter(obj - 1);
                        break;
                    case 5://保存采集参数1
                    case 6://保存采集参数2
                        SetCollectParameter(obj - 5);
                        break;
                    // Any other index writes nothing but still reaches the AT&W step below.
                    default:
                        break;
                }
                //保存至flash

                SetFlashParmeter();

            }
            catch (Exception ex)
            {
                // An exception shows a message box from this worker thread; the finally block
                // below still reports and clears isThreadAlive.
                MessageBox.Show("\r\n SetParamter" + ex.Message.ToString());
            }
            finally
            {
                // An empty errStr prints success in lime, otherwise the collected error lines are
                // printed. isThreadAlive is cleared here in every case, which is what lets the
                // next save or import start.
                if (errStr == "")
                {
                    Printf("\r\n 配置成功 \r\n", Color.Lime);
                }
                else
                {
                    Printf(errStr);
                }
                isThreadAlive = false;
            }
        }
        //处理参数设置的响应函数

        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // A save already in progress makes the click do nothing; SaveParmeter in the
                // finally block still runs on this and every other path, including the closed-port
                // return.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }

                // isThreadAlive is set on the UI thread before the worker starts, so a second
                // click cannot start another worker. With isread false, analyse_version_reponse
                // does not reset CboRCmdCloudEn if it runs during this save.
                isThreadAlive = true;
                isread = false;
                myThread = new Thread(new ParameterizedThreadStart(SetParamter));
                // frmIndex is boxed here and unboxed as int in SetParamter.
                myThread.Start(frmIndex);
            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }
            finally
            {
                SaveParmeter();
            }
        }


        private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.LButton, MButton and Back sum to 13, the Enter code, so this matches
                // Ctrl+Enter with no other modifier; any other key does nothing.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Control))
                {
                    // The text is read through GetTextBoxText, which marshals to the UI thread
                    // when needed.
                    string name = GetTextBoxText(this.textBox_comsend);
                    if (name.EndsWith("\r\n"))//如果以换行结束的字符串串，去除结束的换行符，否则发送会自动加一个换行，中间带换行符的字符串自行判断转义符
                        name = name.Substring(0, name.Length - 2);

                    // waitReturn is cleared before the port check, so it stays false even when
                    // nothing is sent.
                    waitReturn = false;//是发AT指令 还是发数据

                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    if (needHexSend)//如果选择了发送数据格式
                    {
                        // In hex mode the trimmed text is handed to ButtonSendHexDataKey and not
                        // echoed here.
                        ButtonSendHexDataKey(name);
                    }
                    else
                    {
                        byte[] sendBuf;
                        // Text mode turns the string into UTF-8 bytes and then converts them to
                        // GB2312, so characters with no GB2312 form are replaced; addNewLine
                        // appends \r\n before encoding.
                        Encoding gb = System.Text.Encoding.GetEncoding("GB2312");
                        if (addNewLine == true)
                        {
                            sendBuf = Encoding.Convert(Encoding.UTF8, gb, Encoding.UTF8.GetBytes("" + name + "\r\n"));
                        }
                        else
                        {
                            sendBuf = Encoding.Convert(Encoding.UTF8, gb, Encoding.UTF8.GetBytes("" + name + ""));
                        }
                        serialPort1.Write(sendBuf, 0, sendBuf.Length);   // 使用com.Write发送编码好的发送数据
                        // The echo re-reads the box, so it shows the text as typed, including any
                        // trailing line break that was removed from name; needDataSource adds a
                        // Tx-> prefix on a new line.
                        if (needDataSource)
                        {
                            Printf("\r\nTx->" + GetTextBoxText(this.textBox_comsend), SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(GetTextBoxText(this.textBox_comsend), SystemColors.WindowText);//显示发送的数据
                        }
                    }

                    // Queued on the UI thread, this drops the last two characters of the box
                    // whatever they are, then moves focus and caret to the end and scrolls to it.
                    textBox_comsend.BeginInvoke((Action)(() =>
                    {
                        this.textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);
                        //输出结束自动将光标放置到下一脚位置 并且禁止有换行
                        textBox_comsend.Focus();//获取焦点 
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);  //设置光标的位置到文本尾
                        textBox_comsend.ScrollToCaret();//滚动到光标处 
                    }));

                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ButtonSendClick" + ex.Message.ToString());
            }
        }

        //读取文本框信息的委托迭代器
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                // Off the UI thread the read is queued with BeginInvoke, and EndInvoke blocks
                // until the UI thread has run AsynchronousReadTextBoxText and returned the text.
                if (Name.InvokeRequired)
                {
                    IAsyncResult result = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText), Name);

                    string Selected = Name.EndInvoke(result).ToString();
                    return Selected;
                }
                else
                {
                    return Name.Text;
                }
            }
            catch (Exception)
            {

            }
            // Any exception during the read is swallowed and yields an empty string, so callers
            // cannot tell a failed read from an empty box.
            return "";
        }

        /// <summary>
        /// Target of the read delegate, run on the UI thread; it returns an empty string if reading
        /// Text throws.
        /// </summary>
        private string AsynchronousReadTextBoxText(TextBox Name)
        {
            try
            {
                return Name.Text;
            }
            catch (Exception)
            {

            }
            return "";
        }


        //读产品标识符
        private void GetDeviceID()
        {
            // Each read helper below starts a fresh thread so the serial wait does not block the
            // UI.
            Thread myThread = new Thread(new ThreadStart(GetDeviceIDFunction));
            myThread.Start();
        }

        private void GetDeviceIDFunction()
        {
            try
            {

                // The read helpers return silently while a save or import holds isThreadAlive, but
                // they do not set it themselves, so two reads can overlap and share strComRecv,
                // regex and match.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // After an OK within 2000 ms, the ID is the text between the quotes after
                // +DEVICEID: that ends with a quote and a carriage return.
                SerialPortWrite("AT+DEVICEID?", true);

                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                    return;
                }
                regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 2)
                {
                    // The parsed value is stored in bOP and shown by JustRefreshFrm894D, which
                    // runs even after the parse-error message.
                    bOP.TxtDeviceId = match.Groups[1].ToString();
                }
                else
                {
                    Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
                }
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取 DEVICEID error " + ex.Message.ToString());
            }
        }
        //读IMEI
        private void GetIMEI()
        {
            Thread myThread = new Thread(new ThreadStart(GetIMEIFunction));
            myThread.Start();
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

                // The IMEI is taken as the first run of digits directly followed by \r\n in
                // strComRecv.
                SerialPortWrite("AT+GSN?", true);
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 IMEI 参数 错误\r\n");
                    return;
                }
                regex = new Regex("(\\d+)\\r\\n");
                match = regex.Match(this.strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
            }
        }
        //读ICCID
        private void GetICCID()
        {
            Thread myThread = new Thread(new ThreadStart(GetICCIDFunction));
            myThread.Start();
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

                // The ICCID is everything after +ICCID: up to the end of that line.
                SerialPortWrite("AT+ICCID?", true);
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 ICCID 参数 错误\r\n");
                    return;
                }
                regex = new Regex("\\+ICCID: (.*)\\r\\n");
                match = regex.Match(this.strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 ICCID error " + ex.Message.ToString());
            }
        }
        //读IMSI
        private void GetIMSI()
        {
            Thread myThread = new Thread(new ThreadStart(GetIMSIFunction));
            myThread.Start();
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

                // The IMSI is everything after +IMSI: up to the end of that line.
                SerialPortWrite("AT+IMSI?", true);
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 IMSI 参数 错误\r\n");
                    return;
                }
                regex = new Regex("\\+IMSI: (.*)\\r\\n");
                match = regex.Match(this.strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 IMSI error " + ex.Message.ToString());
            }
        }
        //读CSQ
        private void GetCSQ()
        {
            Thread myThread = new Thread(new ThreadStart(GetCSQFunction));
            myThread.Start();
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

                // Only a reply whose second field is 99 is parsed, and the first number is kept as
                // CSQ, so +CSQ: 23,99 stores 23.
                SerialPortWrite("AT+CSQ?", true);
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    Printf("\r\n 读取 CSQ 参数 错误\r\n");
                    return;
                }
                regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
                match = regex.Match(this.strComRecv);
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
            catch (Exception ex)
            {
                Printf("\r\n 读取 CSQ error " + ex.Message.ToString());
            }
        }

        //读版本信息
        private void AskVersion()
        {
            Thread myThread = new Thread(new ThreadStart(AskVersionFunction));
            myThread.Start();
        }

        private void AskVersionFunction()
        {
            // Failures in this method go only into errStr and are not printed here.
            if (GointoAT() == false)
            {
                errStr += "\r\n 进入配置状态失败";
                return;
            }

            // The version query is retried once when no OK arrives within 2000 ms; a second miss
            // ends the method before the UI is touched.
            SerialPortWrite("AT+CGMR\r\n");
            if (AtCmdIsOK("OK", 2000) == false)
            {
                SerialPortWrite("AT+CGMR\r\n");
                if (AtCmdIsOK("OK", 2000) == false)
                {
                    errStr += "\r\n 查询版本号失败";
                    return;
                }
            }
            // After parsing, the basic control and both collection controls are refreshed from bOP
            // and cOP.
            analyse_version_reponse();
            UC894DBasic.RefreshControl(bOP);
            UC894DCollect.RefreshControl(cOP[0]);
            UC894DCollect.RefreshControl(cOP[1]);
        }

        private void analyse_version_reponse()  //解析版本号
        {
            // When isread is set, the cloud-config selection is reset to 0 before the combo is
            // rebuilt below.
            if (isread)
            {
                bOP.CboRCmdCloudEn = 0;
            }
            // IsS2 starts false and only some branches set it. The first substring that matches
            // picks the branch, so order matters: 892C-S2 has to be tested before 892C-, which it
            // also contains.
            IsS2 = false;
            if (strComRecv.IndexOf("894D_") != -1)  //配置工具中仍然保留 "894D_" ，是为了兼容绝大部分以前的型号
            {
                // The three single digits before _D form the version as hundreds, tens and units;
                // for a reply ending 894D_ABC_4.3.8_D this gives 4*100+3*10+8 = 438.
                regex = new Regex("(.*)894D_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                    cOP[0].Equip = euqip;
                    cOP[1].Equip = euqip;
                }
                // Only this branch, the 892C_ branch and the 4G-892C3 branch copy the version into
                // both collection parameter sets; the other branches set only euqip, version and
                // sometimes IsS2.
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else if (strComRecv.IndexOf("894D-") != -1 || strComRecv.IndexOf("894DA-") != -1)
            {
                regex = new Regex("(.*)894DA?-(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            //以下4项 是 892C 的
            else if (strComRecv.IndexOf("892C_") != -1)
            {
                regex = new Regex("(.*)892C_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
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
                // These patterns have no middle group, so the digits sit in groups 2 to 4 and the
                // match has 5 groups; _V1.2.8_D gives 128.
                regex = new Regex("(.*)892C-S2_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
                //以下这些型号不是下载这个工具的文件，在第二代平台的文档中。
            }
            else if (strComRecv.IndexOf("892C3-S2") != -1)
            {
                regex = new Regex("(.*)892C3-S2_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C-") != -1)
            {
                regex = new Regex("(.*)892C-(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C2_") != -1)
            {
                regex = new Regex("(.*)892C2_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 6)
                {
                    version = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892CE_") != -1)
            {
                regex = new Regex("(.*)892CE_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("894DE_") != -1)
            {
                regex = new Regex("(.*)894DE_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892D5_") != -1)
            {
                regex = new Regex("(.*)892D5_V(\\d)\\.(\\d)\\.(\\d)_D");
                // 892D5_ is treated as second generation, like 892C-S2 and 892C3-S2.
                IsS2 = true;
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(this.strComRecv);
                if (match.Groups.Count == 5)
                {
                    version = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.Contains("4G-892C3"))
            {
                euqip = eName.TAS_LTE_4G;
                // This branch uses local regex and match variables and checks Success; the version
                // digits are groups 3 to 5, after the C and L numbers.
                Regex regex = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match match = regex.Match(strComRecv);
                if (match.Success)
                {
                    version = Convert.ToInt32(match.Groups[3].ToString()) * 100 + Convert.ToInt32(match.Groups[4].ToString()) * 10 + Convert.ToInt32(match.Groups[5].ToString());
                    cOP[0].Equip = euqip;
                    cOP[1].Equip = euqip;
                }
                for (int i = 0; i < 2; i++)
                {
                    cOP[i].versionNumber = version;
                }
            }
            else
            { //所有类别之外的情况
                // An unmatched reply adds an error, but the UI updates below still run with IsS2
                // false and whatever value version held before.
                errStr += "\r\n 工具选择不匹配";
            }

            // Second-generation devices at version 128 or above get four registration-packet
            // options (ASCII or HEX, before or after); lower versions get only the two before
            // options. Each rebuild resets the selection to 0.
            if ((version >= 128) && (IsS2 == true))//第二代协议通道透传的发送协议增加HEX格式
            {
                this.Invoke(new Action(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();//首先清除原有选项，然后增加与版本一致的选项
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            else if (IsS2 == true)//第二代没有增加HEX格式
            {
                this.Invoke(new Action(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();//首先清除原有选项，然后增加与版本一致的选项
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前"});
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            //版本大于等于438的增加注册包在后的选项
            if ((version >= 438)&&(IsS2==false))
            {
                // First-generation devices need version 438 or above for the two after options.
                this.Invoke(new Action(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();//首先清除原有选项，然后增加与版本一致的选项
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            else if(IsS2==false)
            {
                this.Invoke(new Action(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();//首先清除原有选项，然后增加与版本一致的选项
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;
                }));
            }
            // The work-mode panel is 68 pixels high for second-generation devices and 94
            // otherwise.
            if(IsS2==true)//第二代工作模式面板高度改变
            {
                UC894DBasic.Invoke(new Action(() =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        this.UC894DChannel.PnlWorkMode.Size = new Size(357, 68);
                    }
                }));
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    for (int i = 0; i < 4; i++)
                    {
                        this.UC894DChannel.PnlWorkMode.Size = new Size(357, 94);
                    }
                }));
            }

            // From version 133 the cloud combo has three entries and keeps a previous selection of
            // 1 or 2; below 133 it has two entries and keeps only 1. Any other previous index
            // falls back to 0.
            if (version>=133)//増加二代云平台
            {
                this.Invoke(new Action(() =>
                {
                    int keep = UC894DBasic.CboRCmdCloudEn.SelectedIndex;
                    UC894DBasic.CboRCmdCloudEn.Items.Clear();//首先清除原有
                    UC894DBasic.CboRCmdCloudEn.Items.AddRange(new object[] { "关闭远程配置平台", "开启一代远程配置平台", "开启二代远程配置平台" });
                    UC894DBasic.CboRCmdCloudEn.SelectedIndex = keep > 0 && keep < 3 ? keep : 0;
                }));
            }
            else
            {
                this.Invoke(new Action(() =>
                {
                    int keep = UC894DBasic.CboRCmdCloudEn.SelectedIndex;
                    UC894DBasic.CboRCmdCloudEn.Items.Clear();//首先清除原有
                    UC894DBasic.CboRCmdCloudEn.Items.AddRange(new object[] { "关闭远程配置平台", "开启远程配置平台" });
                    UC894DBasic.CboRCmdCloudEn.SelectedIndex = keep == 1 ? 1 : 0;
                }));
            }
            // All four channel parameter sets receive the same IsS2 flag.
            for (int i = 0; i < 4; i++)
            {
                chnOP[i].isS2 = IsS2;
            }
            // The displayed version is the raw reply with spaces, plus signs, colons, CR, LF and
            // the words Revision, CGMR and OK removed everywhere; for example "+CGMR: Revision:
            // ABC_1.2.8_D\r\nOK" becomes "ABC_1.2.8_D".
            bOP.TxtVersion = strComRecv.Replace(" ", "").Replace("+", "").Replace("Revision", "").Replace(":", "").Replace("CGMR", "").Replace("\r", "").Replace("\n", "").Replace("OK", "");
            //刷新页面
            JustRefreshFrm894D(frmIndex);
            // isread is cleared after every parse, so the cloud reset above applies only to the
            // first parse after it is set.
            isread = false;
        }
        //==========================显示接收的数据=======================================

        public void printInfo(string str)
        {
            // Calls from other threads re-enter this method through Invoke, which blocks until the
            // UI thread has appended the text.
            if (textBox_comrev.InvokeRequired)
            {
                // 当一个控件的InvokeRequired属性值为真时，说明有一个创建它以外的线程想访问它 
                PrintInfodelegate fc = new PrintInfodelegate(printInfo);
                this.Invoke(fc, new object[] { str });
            }
            else
            {
                // The new text is selected and coloured by keyword, checked in order: 成功 gives
                // green, then 失败, 异常 or 错误 red, then 警告 or 提示 orange. Anything else stays dark
                // gray and drops from 11 to 9 points. A string holding both 成功 and 错误 is green.
                Font printFont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);
                // 用来追加打印 
                int start = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(start, str.Length);

                Color c = Color.DarkGray;
                if (str.Contains("成功"))
                {
                    c = Color.Green;
                }
                else if (str.Contains("失败") || (str.Contains("异常")) || (str.Contains("错误")))
                {
                    c = Color.Red;
                }
                else if (str.Contains("警告") || str.Contains("提示"))
                {
                    c = Color.Orange;
                }
                else
                {
                    printFont = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);
                }

                textBox_comrev.SelectionColor = c;
                textBox_comrev.Select(start, str.Length);
                textBox_comrev.SelectionFont = printFont;
                textBox_comrev.Update();
            }
        }
       

        private void button2_Click(object sender, EventArgs e)
        {
            // The flag is set before the thread starts, but ImportParmeterHandle clears it in its
            // finally block as soon as the work is queued, without waiting for the dialog.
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
                // The import is queued onto the UI thread with BeginInvoke because OpenFileDialog
                // needs an STA thread, and a new Thread defaults to MTA.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                    // Only the first 50,000 bytes of the file are read. A shorter file leaves the
                    // rest of the buffer as zero bytes, which are trimmed after decoding.
                    byte[] fileDate = new byte[10000 * 5];
                    String filePath="";
                    OpenFileDialog openFileDialog = new OpenFileDialog();
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        filePath = openFileDialog.FileName;
                        // FileShare.ReadWrite lets the file be read while another program has it
                        // open for writing.
                        FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Read(fileDate, 0, 10000 * 5);
                        fs.Close();
                        // The bytes are decoded with the system default code page. A cancelled
                        // dialog reports failure the same way as text that ConvertStringToControl
                        // rejects.
                        if (!ConvertStringToControl(Encoding.Default.GetString(fileDate).TrimEnd('\0')))
                        {
                            MessageBox.Show("导入失败！");
                        }
                        else
                            MessageBox.Show("导入成功！");
                    }
                    else
                        MessageBox.Show("导入失败！");
                    }
                    catch (Exception ex)
                    {
                        // Errors inside the queued work are printed to the receive box; the outer
                        // catch sees only failures to queue it.
                        printInfo("\r\n" + ex.ToString() + "\r\n");
                    }
                }));
            }
            catch (Exception e)
            {
                isThreadAlive = false;
                printInfo("\r\n" + e.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }
    }
}
