/*
 * Drives an AT-command device over a serial port from a WinForms window. It opens and closes
 * serialPort1 from the user's settings, writes commands, and waits for replies by polling the
 * shared strComRecv buffer. Configuration methods build AT strings from chanParmArry and
 * dataCollect, send each with SerialPortWrite and check it with AtCmdIsOK. A rejected command adds
 * a readable line to strError and the sequence goes on. The restart, factory-reset and
 * enter/leave-AT buttons each start one worker thread at a time, guarded by isThreadAlive.
 * SerialPortWrite clears strComRecv before each send and WaitStr logs the reply once when
 * waitReturn is set, so a write must come right before its wait.
 */
using System;
using System.Windows;
using System.Drawing;
using System.Data;
using System.Threading;
using System.Timers;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.IO.Ports;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// 发送、接收数据
    ///-----------------------------------
    /// 本程序不能再VS专家版正常工作。
    /// 会提示接收数据的触发类/方法不能
    /// 跨线程操作（关闭线程间安全检查即可
    /// 解决该问题）
    ///-----------------------------------
    /// </summary>
    public partial class LTE892F : System.Windows.Forms.Form      //继承WINFORM类
    {
        #region 保存通道信息

        /// <summary>
        /// socket1 Http协议
        /// </summary>
        private void SetSocket1_Http_Parmeter(int chanCtrlIndex)
        {
            // Sends four commands in a fixed order for one channel. chanCtrlIndex is zero-based
            // while the device channel is one-based, so index 0 produces AT+HTTPEN=1,... A failed
            // command only appends to strError and the next command is still sent, so every
            // failure of the pass is reported together.
            string str = "";
            // HTTP Mode
            str = "AT+HTTPEN=" + (chanCtrlIndex + 1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPMode1).ToString() + ","
                  + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPHeadMode1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPReconnectMode1).ToString();
            // The bool overload appends \r\n and clears strComRecv before writing, so the reply
            // checked next belongs to this command alone.
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP模式  设置失败 \r\n";
            }
            //HTTP URL
            str = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL1;
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }
            //HTTP 头内容
            str = "AT+HTTPHEAD=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPHeadInformation1;
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP头内容  设置失败 \r\n";
            }
            //SSL
            str = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
            }
        }

        #endregion

        #region 配置轮询 panel

        //1.2.5 配置数据采集轮询
        /// <summary>
        /// 轮询配置 protocol 面板 发送数据
        /// </summary>
        private void SetPollPanelHandle()
        {
            try
            {
                // Picks one of three branches from dataCollect.PollMode. Mode 1 also needs
                // PollingTime above zero and mode 2 needs TxtJsonPubTime above zero; otherwise
                // nothing is sent. Every AT+POLL ends with 1, so the mode, the interval and the
                // start of polling go out in one command.
                string str;
                //自定义轮询
                if (dataCollect.PollMode == 0)
                {
                    // Mode 0 sends only the mode and interval, e.g. PollingTime "10" gives
                    // AT+POLL=0,10,1. No poll strings are written in this mode, and unlike mode 1
                    // the interval is not checked against zero.
                    str = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.PollingTime + "," + 1;
                    SerialPortWrite(str, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n 自定义轮询 设置失败\r\n";
                    }
                }
                //轮询
                else if ((dataCollect.PollMode == 1) && (Convert.ToInt32(dataCollect.PollingTime) > 0))
                {
                    //设置轮询模式  轮询时间 启动轮询功能
                    str = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString()
                             + "," + dataCollect.PollingTime + "," + 1;
                    SerialPortWrite(str, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n 自定义轮询 设置失败\r\n";
                    }


                    //设置轮询字串
                    //是否使能||是否开启校验||字串内容
                    for (int j = 0; j < 20; j++)
                    {
                        // All 20 slots are written whether enabled or not, unless the loop stops
                        // early below. A disabled slot on the device is therefore overwritten with
                        // this form's content as well.
                        int pEn;
                        int pCrc;

                        if (dataCollect.pollEn[j]) { pEn = 1; }
                        else { pEn = 0; }

                        if (dataCollect.pollCrc[j]) { pCrc = 1; }
                        else { pCrc = 0; }

                        // Slots are numbered 1 to 20 on the device. Each bool goes out as 1 or 0,
                        // and spaces are removed before the string is quoted. For example, slot
                        // index 0, enabled with check on and text "01 03 00", gives
                        // AT+POLLSTR=1,1,1,"010300".
                        str = "AT+POLLSTR=" + (j + 1).ToString() + "," + pEn.ToString()
                              + "," + pCrc.ToString()
                              + ",\"" + dataCollect.pollStr[j].Replace(" ", "") + "\"";
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n 字串" + (j + 1).ToString() + " 设置失败\r\n";

                            // Splitting on "字串" counts how many string failures are already in
                            // strError. On the second failure the rest of the slots are abandoned,
                            // and the per-string errors reach the caller.
                            string[] a = strError.Split(new string[] { "字串" }, StringSplitOptions.None);
                            // Split yields one more piece than there are matches, so two failures
                            // give three pieces and sum 2. strError is shared, so a 字串 failure
                            // already recorded earlier in the same run counts toward this limit
                            // too.
                            int sum = a.Length - 1;

                            if (sum == 2)
                            {
                                return;
                            }
                        }
                    }
                }
                //采集 
                else if ((Convert.ToInt32(dataCollect.TxtJsonPubTime) > 0) && (dataCollect.PollMode == 2))
                {
                    //设置轮询模式  轮询时间 启动轮询功能
                    str = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + ","
                            + dataCollect.TxtJsonPubTime + "," + 1;
                    // In collection mode the interval sent with AT+POLL is TxtJsonPubTime, the
                    // same value then sent as the report interval. For example, "60" gives
                    // AT+POLL=2,60,1 followed by AT+JSONPUBTIME=60.
                    SerialPortWrite(str, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n 采集 设置失败\r\n";
                    }

                    //设置上报间隔
                    str = "AT+JSONPUBTIME=" + dataCollect.TxtJsonPubTime;
                    SerialPortWrite(str, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n JSON 上报间隔 设置失败\r\n";
                    }

                    //设置打包格式
                    str = "AT+JSONFORMAT=" + dataCollect.jsonPacketFormat.ToString();
                    SerialPortWrite(str, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n JSON 打包格式 设置失败\r\n";
                    }

                    //设置JSONSET
                    if (equip == eName.TAS_LTE_4G && versionNumber >= 442)
                    {
                        // Sent only to TAS_LTE_4G at version number 442 or later, which is 4.4.2
                        // as AskVersion computes it. uart1 is the channel flag that
                        // GetIntoAtModeFunction resets to 1.
                        str = "AT+JSONSET=" + dataCollect.comboBox1.ToString() + "," + uart1;
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n JSONSET 设置失败\r\n";
                        }
                    }
                    //LTE4G_02获取方式改变1.4.2
                    if (equip != eName.TAS_LTE_4G || versionNumber >= 402)
                    {
                        //获取每组往后查询间隔
                        str = "AT+JSONASKINTERVAL=" + dataCollect.jsonInterval;
                        // Devices other than TAS_LTE_4G, and TAS_LTE_4G from 402, get the
                        // per-group query interval. Older TAS_LTE_4G firmware gets the speed, time
                        // and location settings in the else branch instead. Exactly one of the two
                        // groups is sent.
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n JSON 每组查询间隔 设置失败\r\n";
                        }
                    }
                    else
                    {
                        //设置速度
                        str = "AT+JSONSPEED=" + dataCollect.jsonSpeedEn.ToString()
                                + "," + dataCollect.jsonSpeedFormat.ToString()
                                + ",\"" + dataCollect.jsonSpeedKey + "\"";
                        // Enable flag and format go out as numbers and the key as a quoted string,
                        // e.g. AT+JSONSPEED=1,0,"speed". The time and location commands below use
                        // the same layout.
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n JsonSpeed 设置失败";
                        }
                        //设置时间 + 格式 + Key
                        str = "AT+JSONTIME=" + dataCollect.jsonTimeEn.ToString() + "," + dataCollect.jsonTimeFormat.ToString()
                                + ",\"" + dataCollect.jsonTimeKey + "\"";
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n JSONTIME 设置失败";
                        }
                        //设置Location + 格式 + key
                        str = "AT+JSONLOCATION=" + dataCollect.jsonLocationEn.ToString()
                               + "," + dataCollect.jsonLocationFormat.ToString()
                               + ",\"" + dataCollect.jsonLocationKey1 + "\",\"" + dataCollect.jsonLocationKey2 + "\"";
                        // Location takes two quoted keys after its enable flag and format, so this
                        // command has one field more than the speed and time commands.
                        SerialPortWrite(str, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n JSONLOCATION 设置失败";
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception ends the method here and the commands after it are not sent. That
                // includes Convert.ToInt32 on a non-numeric PollingTime or TxtJsonPubTime. This
                // method reports through a message box, while the others in this file log to the
                // receive box.
                MessageBox.Show("\r\n SetPollPanelHandle" + ex.Message.ToString());
            }
        }
        #endregion

        #region 配置采集 panel

        //1.2.6 配置采集 panel  数据点的设置
        private void SetJsonPanelHandle()
        {
            try
            {
                // Runs only in collection mode (PollMode 2). It clears the device's point table
                // where supported and moves enabled points to the front. Each enabled point then
                // gets AT+JSONCFG, AT+REGCFG and, for the two custom sources, AT+JSONCUSTOMVALUE.
                // Finally the data-point editor is refreshed on the UI thread.
                string findStr;
                if (dataCollect.PollMode == 2)
                {
                    //需要将点数据 归为 0 的 放到后边  
                    //每隔15 个数据点就会重新进入配置模式 ，防止 串口数据漏发

                    if (equip == eName.TAS_LTE_4G && versionNumber < 402)
                    {
                    }
                    else
                    {

                        // TAS_LTE_4G below version 402 skips this CLEAR, so points already on the
                        // device are not erased before the new ones are written.
                        findStr = "AT+JSONCFG=\"CLEAR\"";
                        SerialPortWrite(findStr, true);
                        if (!AtCmdIsOK("OK", waitTime))
                        {
                            strError += "\r\n初始化数据点  错误";
                        }
                    }

                    // Compaction must come before the loop. The 15-point check below tests CboEn
                    // at i, and with enabled points packed at the front it re-enters AT mode at 0,
                    // 15, 30 and so on only while enabled points remain.
                    ArrangedPArry();

                    for (int i = 0; i < 128; i++)
                    {
                        // Example: with 20 enabled points GointoAT runs at i = 0 and i = 15; with
                        // 10 it runs once at i = 0. If AT mode cannot be entered, the remaining
                        // points are abandoned and nothing is added to strError.
                        if ((i % 15 == 0) && (dataCollect.dP[i].CboEn == 1))
                        {
                            if (!GointoAT())
                            {
                                Printf("\r\n未能进入配置模式" +
                                    "  \r\n请检查串口信息是否设置正确\r\n");
                                return;
                            }

                        }

                        // After ArrangedPArry every entry past the last enabled one is disabled,
                        // so the loop idles through the rest of the 128 entries.
                        if (dataCollect.dP[i].CboEn == 1)//如果 设置 等于 0 则认为是不设置该数据点
                        {
                            //设置JSON
                            findStr = "AT+JSONCFG=" + (i + 1).ToString() + ","
                                + dataCollect.dP[i].CboEn.ToString() + ",\""
                                + dataCollect.dP[i].TxtKeyStr + "\","
                                //数据类型    只采集 0   
                                + dataCollect.dP[i].CboDFrom.ToString()
                                + "," + "0";
                            // The command carries the one-based point number, the enable value
                            // (always 1 on this path), the quoted key, the data source and a fixed
                            // 0. Point index 0 therefore starts AT+JSONCFG=1,1,"...
                            SerialPortWrite(findStr, true);
                            if (!AtCmdIsOK("OK", waitTime))
                            {
                                strError += "\r\n第" + (i + 1).ToString() + "路Json设置   错误";
                                // Each command type has its own failure budget. The second failure
                                // of the same kind (Json, REGCFG or JSONCUSTOMVALUE) stops the
                                // loop, and its errors stay in strError.
                                string[] a = strError.Split(new string[] { "Json" }, StringSplitOptions.None);
                                // String.Split with a string separator is ordinal and
                                // case-sensitive. The uppercase JSONCUSTOMVALUE messages therefore
                                // do not count toward this Json limit, and the earlier 初始化数据点
                                // message contains none of the three keywords.
                                int sum = a.Length - 1;

                                if (sum == 2)
                                {
                                    return;
                                }
                            }
                            //设置数据点
                            findStr = "AT+REGCFG=" + (i + 1).ToString() + ","
                                + dataCollect.dP[i].TxtSAddr + "," + (dataCollect.dP[i].CboFNum + 1).ToString() + ","
                                + dataCollect.dP[i].TxtRAddr + "," + (dataCollect.dP[i].CboDFormat < 3 ? "2" : "4") + ","
                                + dataCollect.dP[i].CboDFormat.ToString() + "," + 1.ToString() + ","
                                + dataCollect.dP[i].CboDOrder.ToString() + ","
                                + (dataCollect.dP[i].CboMult - 9).ToString() + "," + "\"" + dataCollect.dP[i].TxtUinit + "\"" + ","
                                + dataCollect.dP[i].CboIsQuoto.ToString() + "," + dataCollect.dP[i].TxtNextDelay;
                            // Fields in order: TxtSAddr, CboFNum + 1, and TxtRAddr. Then 2 when
                            // CboDFormat is below 3 and 4 otherwise, followed by CboDFormat itself
                            // and a fixed 1. Then CboDOrder and CboMult minus 9: combo index 9
                            // sends 0, index 7 sends -2. Last come the quoted TxtUinit, CboIsQuoto
                            // and TxtNextDelay.
                            SerialPortWrite(findStr, true);
                            if (!AtCmdIsOK("OK", waitTime))
                            {
                                strError += "\r\n第" + (i + 1).ToString() + "路REGCFG设置   错误";
                                string[] a = strError.Split(new string[] { "REGCFG" }, StringSplitOptions.None);
                                int sum = a.Length - 1;

                                if (sum == 2)
                                {
                                    return;
                                }
                            }
                            // CboDFrom 1 sends uIputStr unchanged, while 2 strips its spaces, so
                            // "AA BB" goes out as "AABB". Other sources send no custom value.
                            if (dataCollect.dP[i].CboDFrom == 1 || dataCollect.dP[i].CboDFrom == 2)//如果为直传自定义  或 串口直传
                            {
                                findStr = "AT+JSONCUSTOMVALUE=" + (i + 1).ToString() +
                                    ",\"" + ((dataCollect.dP[i].CboDFrom == 1) ? dataCollect.dP[i].uIputStr : dataCollect.dP[i].uIputStr.Replace(" ", "")) + "\"";
                                SerialPortWrite(findStr, true);
                                if (!AtCmdIsOK("OK", waitTime))
                                {
                                    strError += "\r\n第" + (i + 1).ToString() + "路JSONCUSTOMVALUE设置   错误";
                                    string[] a = strError.Split(new string[] { "JSONCUSTOMVALUE" }, StringSplitOptions.None);
                                    int sum = a.Length - 1;

                                    if (sum == 2)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }

                    //重新刷新 并 初始化数据点
                    dPIndex = 0;

                    // BeginInvoke queues the refresh on the UI thread without waiting. Its
                    // argument dPIndex + 1 is evaluated now, so the editor shows 第1数据点 with the
                    // compacted array.
                    this.BeginInvoke(new Action<int>((a) =>
                    {
                        dataPoint1.RefreshControl(dataCollect);
                        dataCollect.TxtDPIndex = a.ToString();
                        dataCollect.LblJson = "第" + a.ToString() + "数据点";
                    }), (dPIndex + 1));
                }
            }
            catch (Exception ex)
            {
                // Exceptions here go to the receive box, and anything not yet sent is skipped.
                Printf("\r\n SetJsonPanelHandle" + ex.Message.ToString());
            }
        }

        //v1.1.5 单个文件 修改方式
        private void ArrangedPArry()
        {

            // Moves every enabled point (CboEn 1) in front of every disabled one (CboEn 0), in
            // place. At each disabled slot it swaps in the first enabled point found after it.
            // Enabled points keep their relative order; disabled ones may be reordered. Example:
            // 0,1,0,1 becomes 1,1,0,0 after two swaps. Entries with any other CboEn value are
            // neither moved forward nor used as swap targets.
            for (int i = 0; i < 128; i++)
            {
                if (dataCollect.dP[i].CboEn == 0)
                {
                    for (int j = i + 1; j < 128; j++)
                    {
                        if (dataCollect.dP[j].CboEn == 1)
                        {
                            DataPointClass_S4 fulllist = new DataPointClass_S4();
                            fulllist = dataCollect.dP[i];
                            dataCollect.dP[i] = dataCollect.dP[j];
                            dataCollect.dP[j] = fulllist;
                            break;
                        }
                    }
                }
            }
        }

        #endregion

        #region  socket1 备用服务器 参数设置

        /// <summary>
        /// Socket1  Mqtt
        /// </summary>
        private void Socket1_SetReserveMqtt_Parmeter(int chanCtrlIndex)
        {
            try
            {
                // Only channels whose ReserveMode1 is 1 get the backup-server commands. Any other
                // value returns without sending or recording anything.
                if (chanParmArry[chanCtrlIndex].ReserveMode1 != 1) return;

                // The host is quoted, the port is not, and the one-based channel comes last, e.g.
                // index 0 gives AT+IP2PORT="host",port,1.
                string str = "AT+IP2PORT=\"" + chanParmArry[chanCtrlIndex].RMqttip1 + "\"," + chanParmArry[chanCtrlIndex].RMqttPort1
                          + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(str, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt备用服务器  设置失败 \r\n";
                }

                str = "AT+CLIENT2ID=\"" + chanParmArry[chanCtrlIndex].RMqttClientId1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(str, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt备用服务器 ClientId  设置失败 \r\n";
                }

                // Account and password are each quoted and separated by a comma, followed by the
                // one-based channel number.
                str = "AT+USER2PWD=\"" + chanParmArry[chanCtrlIndex].RMqttAccount1 + "\",\"" + chanParmArry[chanCtrlIndex].RMqttPassword1 + "\","
                        + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(str, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt 备用服务器 用户名密码  设置失败 \r\n";
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n Socket1_SetReserveMqtt_Parmeter" + ex.Message.ToString());
            }

        }
        #endregion

        #region 串口方法
        //1.3.1 读取软件版本
        /// <summary>
        ///读取软件版本
        /// </summary>
        private bool AskVersion()
        {
            try
            {
                // The text already ends in CRLF and the bool overload appends another, so the port
                // receives two line endings. The reply is awaited with WaitStr and then reduced to
                // the bare revision text.
                SerialPortWrite("AT+CGMR\r\n", true);
                if (WaitStr("OK", waitTime))
                {
                    // Removing line breaks, spaces, both cases of OK and the Revision: label
                    // leaves the version string. The same string is stored in pFunction.Version
                    // and matched below.
                    strComRecv = strComRecv.Replace("\r", "");
                    strComRecv = strComRecv.Replace("\n", "");
                    strComRecv = strComRecv.Replace(" ", "");
                    strComRecv = strComRecv.Replace("OK", "");
                    strComRecv = strComRecv.Replace("ok", "");
                    strComRecv = strComRecv.Replace("Revision:", "");

                    pFunction.Version = strComRecv;

                    //显示串口控件
                    this.pUControl.Invoke(new Action(() =>
                    {
                        this.pUControl.SerialportPannel.Height = 125;
                    }));

                    // The device type is set to E39 on every reply that contains OK, whatever the
                    // revision text says.
                    equip = eName.E39;


                    regex = new Regex(@"_V(\d)\.(\d)\.(\d)_D");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        // Three single digits after _V become hundreds, tens and units. A revision
                        // containing _V4.4.2_D gives 442, the threshold for AT+JSONSET in
                        // SetPollPanelHandle. Each group matches one digit, so a version part of
                        // 10 or more does not fit this pattern.
                        versionNumber = Convert.ToInt32(match.Groups[1].ToString()) * 100 + Convert.ToInt32(match.Groups[2].ToString()) * 10 + Convert.ToInt32(match.Groups[3].ToString());
                    }

                    pFunction.Certificatelabel = false;
                    pFunction.CertificatePanel = false;

                    //显示data_mode功能
                    chanControl.Invoke(new Action(() =>
                    {
                        chanControl.WorkModePanel1.Height = 65;
                    }));
                    return true;
                }
                else
                {
                    // A missing OK leaves versionNumber, equip and the panels as they were and
                    // reports the failure through strError.
                    strError += "\r\n 读取 版本 错误\r\n";
                    return false;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n AskVersion " + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// 等待是否搜索到要求的字符串(限时)
        /// </summary>
        /// <param name="cmpStr">要找的字符串</param>
        /// <param name="millisecond">最长需要查找时间(ms)</param>
        private bool WaitStr(string cmpStr, int millisecond)
        {
            try
            {
                // Sleeps before the first check, so a reply that is already present is seen only
                // after 200 ms. The budget drops 200 ms per round: waitTime 5000 allows 25 checks,
                // and 300 allows two rounds, about 400 ms.
                while (millisecond > 0)
                {
                    Thread.Sleep(200);        //每次睡200ms
                    millisecond -= 200;

                    // A match anywhere in the shared buffer counts, so "OK" inside longer text
                    // also succeeds. SerialPortWrite empties the buffer before each send.
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    // Closing the port from the UI sets isSerialPortOpen to false, which ends the
                    // wait early instead of running out the timeout.
                    if (isSerialPortOpen == false)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                // An aborted worker thread leaves through here with false; the finally block still
                // runs.
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n WaitStr error" + ex.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, whether match, timeout or exception. If waitReturn was set,
                // the collected reply is logged once and the flag cleared. It is red when it
                // contains ERROR (the one-argument Printf), lime when it contains OK, and plain
                // otherwise.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);   //显示接收的数据
                    }
                    //如果接收到 OK 则认为 设置正常
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, System.Drawing.SystemColors.WindowText);
                    }
                }
            }
        }


        /// <summary>
        /// 等待是否搜索到要求的字符串(限时)
        /// </summary>
        /// <param name="cmpStr1">要找的字符串</param>
        /// <param name="cmpStr2">要找的字符串</param>
        /// <param name="millisecond">最长需要查找时间(ms)</param>
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            try
            {
                // Same as the single-string overload but succeeds when either string appears.
                // GointoAT uses it with OK and ERROR, so any answer to its second +++ counts as
                // success.
                while (millisecond > 0)
                {
                    Thread.Sleep(200);        //每次睡200ms
                    millisecond -= 200;

                    if (strComRecv.IndexOf(cmpStr1) >= 0
                        || strComRecv.IndexOf(cmpStr2) >= 0)
                    {
                        return true;
                    }
                    if (isSerialPortOpen == false)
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
            catch (Exception ex)
            {
                Printf("\r\n WaitStr error" + ex.ToString());
                return false;
            }
            finally
            {
                if (waitReturn)
                {
                    waitReturn = false;
                    // The same logging rules in the same order, so a reply holding both ERROR and
                    // OK is shown in red.
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);   //显示接收的数据
                    }
                    //如果接收到 OK 则认为 设置正常
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, System.Drawing.SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// 串口发送数据
        /// </summary>		
        public bool SerialPortWrite(string text)
        {
            try
            {
                // This public overload writes the text exactly as given, adds no line ending, and
                // checks serialPort1.IsOpen rather than the isSerialPortOpen flag.
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", System.Drawing.SystemColors.WindowText);
                }
                // Text containing "=" marks its reply for logging by the next WaitStr. Commands
                // without "=", such as +++, AT&F or ATO, need the caller to set waitReturn itself.
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;      //开始截取返回数据
                }
                // Clearing before the write means the next wait searches only data that arrives
                // after this send.
                strComRecv = "";  //清楚上次截取数据标志位
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", System.Drawing.SystemColors.WindowText);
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
        /// 串口发送数据重载 配置指令需要发两遍\r\n
        /// </summary>		
        private bool SerialPortWrite(string text, bool isCmd)
        {
            try
            {
                // Checks the isSerialPortOpen flag first and only then the real port. If the port
                // turns out closed the flag is cleared, so later writes and waiting loops stop
                // early.
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", System.Drawing.SystemColors.WindowText);//显示tx 识别为发送数据
                }
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;      //开始截取返回数据
                }
                strComRecv = "";//清楚上次截取数据标志位
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (isCmd)
                {//如果是参数配置之类的话，就多发送一行空格换行
                    // With isCmd true a CRLF is appended: "AT+POLL=0,10,1" goes out as
                    // "AT+POLL=0,10,1\r\n". GointoAT passes false on its first try so that +++
                    // goes out bare.
                    text += "\r\n";
                }


                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", System.Drawing.SystemColors.WindowText);
                }
                else//如果没有连接成功的话，返回false
                {
                    isSerialPortOpen = false;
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
        /// 进入AT命令模式
        /// </summary>
        private bool GointoAT()
        {
            try
            {
                // +++ has no "=", so waitReturn is set here to make WaitStr log the reply. The
                // first try sends +++ alone and accepts only OK. The second sends +++ with CRLF
                // and accepts OK or ERROR, so the worst case takes about two waitTime periods.
                waitReturn = true;
                SerialPortWrite("+++", false); //不要脑残的添加换行
                if (WaitStr("OK", waitTime))
                {
                    return true;
                }

                // The first WaitStr's finally cleared waitReturn, so it is set again for the
                // retry.
                waitReturn = true;
                SerialPortWrite("+++", true);
                if (WaitStr("OK", "ERROR", waitTime))
                {
                    return true;
                }
                else { return false; }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // Clears the flag when an exception skipped WaitStr, so a later command's reply is
                // not logged because of this call.
                if (waitReturn) waitReturn = false;
            }
        }
        #endregion

        #region  日志输出

        /// <summary>
        /// 日志输出
        /// </summary>
        /// <param name="Data">要输出的数据</param>
        private void Printf(string Data)
        {
            try
            {

                // This form always logs in red; it is used for errors and for replies containing
                // ERROR. Exceptions from the text box are swallowed, so logging cannot end a
                // configuration sequence.
                AddRichTextBoxText(textBox_comrev, Data, Color.Red);

            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// 日志输出  指定颜色输出 ACII 和 Hex发送数据 需要换行 自己的自己单独完成
        /// </summary>
        /// <param name="Str"> 输出的数据内容</param>
        /// <param name="color">数据输出的颜色</param>
        private void Printf(string Str, System.Drawing.Color color)
        {
            try
            {

                // The caller picks the colour, e.g. lime for success and WindowText for echoed
                // commands and plain replies.
                AddRichTextBoxText(textBox_comrev, Str, color);

            }
            catch (Exception)
            { }
        }

        #endregion



        #region 更换产品方法

        //选择其他型号
        /// <summary>
        /// 切换产品型号
        /// </summary>
        private void ChooseProductHandle()
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    // Sets closing and spins while listening is true, pumping window messages, so
                    // the port is closed only once that flag clears. closing is then reset.
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                }
                isSerialPortOpen = false;
                SerialSelecteEnabledChange(true);
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16); //关闭图片

                // The start window is shown and isChooseTool set before Close, so
                // LTE892F_FormClosed sees the flag and skips Environment.Exit.
                InitForm m = new InitForm();
                m.Show();
                isChooseTool = true;
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ChooseProductHanlde" + ex.Message.ToString());
            }
        }

        private bool isChooseTool = false;

        // Closing the window ends the program; choosing another product (ChooseProductHandle sets
        // isChooseTool) has already shown the start window.
        private void LTE892F_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isChooseTool)
            {
                Environment.Exit(0);
            }
        }
        #endregion



        /// <summary>
        /// 串口的开关
        /// </summary>
        private void SerialSelecteEnabledChange(bool State)
        {
            try
            {
                // true unlocks the port, baud, data, parity and stop pickers and the refresh
                // button. OpenSerialPort passes false after opening, so the settings cannot change
                // while the port is open.
                LoadComboBoxEnabled(comboBox_comport, State);
                LoadComboBoxEnabled(comboBox_combaud, State);
                LoadComboBoxEnabled(comboBox_comdata, State);
                LoadComboBoxEnabled(comboBox_comparity, State);
                LoadComboBoxEnabled(comboBox_comstop, State);
                LoadButtonEnabled(RefreshPortButton, State);
            }
            catch (Exception ex)
            {
                Printf(ex.Message.ToString());
            }
        }

        /// <summary>
        /// 串口打开关闭按键
        /// </summary>
        private void OPenPort_Click(object sender, System.EventArgs e)
        {
            try
            {
                // BeginInvoke queues OpenSerialPort on the button's UI thread and returns at once.
                // This catch only sees failures to queue; errors inside OpenSerialPort are handled
                // there.
                OPenPort.BeginInvoke(new SpecialDelegate(OpenSerialPort));
            }
            catch (Exception ex)
            {
                //串口的状态状态为关闭
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16); //关闭图片
                SerialSelecteEnabledChange(true);
                Printf("\r\n OPenPort_Click" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 串口打开方法
        /// </summary>
        private void OpenSerialPort()
        {
            try
            {
                // Toggles on the flag: when it says closed, the port is (re)opened with the
                // selected settings, otherwise it is closed. A port that is open while the flag is
                // false is closed first so the new settings apply.
                if (!isSerialPortOpen)
                {
                    if (serialPort1.IsOpen)
                    {
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }
                    serialPort1.PortName = comboBox_comport.SelectedItem.ToString();
                    int baudRate = Convert.ToInt32(comboBox_combaud.SelectedItem);
                    serialPort1.BaudRate = baudRate;
                    // Timeouts grow as the rate falls: 4800 baud gives waitTime 8000, i.e. 40
                    // WaitStr rounds. Rates below 9600 other than 4800, 2400 and 1200 keep
                    // whatever values were set before.
                    if (baudRate >= 9600)
                    {
                        mustHaveDataTime = 2000;    //mustHaveDataTime波特率大于 9600
                        waitTime = 5000;           //等待返回超时时间
                    }
                    else if (baudRate == 4800)
                    {
                        mustHaveDataTime = 2500;    //mustHaveDataTime波特率低于 9600
                        waitTime = 8000;           //等待返回超时时间
                    }
                    else if (baudRate == 2400)
                    {
                        mustHaveDataTime = 5000;    //mustHaveDataTime波特率低于 4800
                        waitTime = 13000;          //等待返回超时时间
                    }
                    else if (baudRate == 1200)
                    {
                        mustHaveDataTime = 8000;    //mustHaveDataTime波特率低于 2400
                        waitTime = 20000;          //等待返回超时时间
                    }

                    // Parity indices other than 0 to 2, and stop-bit indices other than 0 and 1,
                    // leave the port's current setting unchanged.
                    if (comboBox_comparity.SelectedIndex == 0)
                    {
                        serialPort1.Parity = Parity.None;
                    }
                    else if (comboBox_comparity.SelectedIndex == 1)
                    {
                        serialPort1.Parity = Parity.Odd;
                    }
                    else if (comboBox_comparity.SelectedIndex == 2)
                    {
                        serialPort1.Parity = Parity.Even;
                    }


                    //串口的数据位数
                    serialPort1.DataBits = Convert.ToInt32(comboBox_comdata.SelectedItem);
                    //停止位
                    if (comboBox_comstop.SelectedIndex == 0)
                    {
                        serialPort1.StopBits = StopBits.One;
                    }
                    else if (comboBox_comstop.SelectedIndex == 1)
                    {
                        serialPort1.StopBits = StopBits.Two;
                    }

                    //打开串口
                    serialPort1.Open();
                    // isSerialPortOpen is set only after Open succeeds. An exception from Open
                    // skips it, and the catch restores the closed state in the UI.
                    MonoSerialEvents.Start(serialPort1);
                    isSerialPortOpen = true;
                    panel_comport.Visible = false;
                    panelComportVisible = false;
                    //串口的开关
                    SerialSelecteEnabledChange(false);
                    LoadLabelImage(OPenPort, Properties.Resources.图标_39);
                }
                else
                {
                    if (serialPort1.IsOpen)
                    {
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }
                    isSerialPortOpen = false;
                    // Workers still waiting see isSerialPortOpen false and return. Clearing
                    // isThreadAlive here lets a new worker start without waiting for them to
                    // finish.
                    isThreadAlive = false;
                    LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);        //关闭图片
                    //串口的开关
                    SerialSelecteEnabledChange(true);
                }
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {

                //串口的开关
                SerialSelecteEnabledChange(true);
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);        //关闭图片
                // Any failure while applying settings or opening, such as no port selected or a
                // port in use, lands here. The pickers are unlocked again.
                MessageBox.Show(ex.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }


        /// <summary>
        ///  threadRestart线程 重启 
        /// </summary>
        private void Restart_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Only one worker runs at a time: a press while isThreadAlive is set is ignored,
                // and each worker clears the flag in its finally. The flag is set before Start so
                // the worker cannot clear it first.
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
                myThread = new Thread(new ThreadStart(RestartSyastem));
                myThread.Start();

            }
            catch (Exception ex)
            {
                Printf("\r\n Restart_Click error" + ex.ToString());
            }
        }

        /// <summary>
        /// 重启线程
        /// </summary>
        private void RestartSyastem()
        {
            //线程结束 则将isThreadAlive标志位更改
            try
            {
                // The port is checked again on the worker because it may have been closed after
                // the click.
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                // AT+CFUN=1,1 is first sent as if the device were already in AT mode. Only if that
                // fails does it enter AT mode with GointoAT and send the command once more.
                SerialPortWrite("AT+CFUN=1,1", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 设备重启 成功 \r\n", System.Drawing.Color.Lime);
                }

                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                            Printf("\r\n设备重启 成功\r\n", System.Drawing.Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n设备重启 失败\r\n");
                        }

                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作" +
                            "\r\n\r\n设备重启 失败\r\n");
                    }
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n RestartSyastem error" + ex.ToString());
            }
            finally { isThreadAlive = false; }
        }




        /// <summary>
        /// 恢复出厂设置线程打开
        /// </summary>
        private void Reset_Fac_Click(object sender, System.EventArgs e)
        {
            try
            {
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
                myThread = new Thread(new ThreadStart(FactoryFunction));
                myThread.Start();

            }
            catch (Exception ex)
            {
                Printf("\r\n Reset_Fac_Click" + ex.ToString());
            }
        }

        /// <summary>
        /// 恢复出厂设置线程关闭
        /// </summary>
        private void FactoryFunction()
        {
            try
            {
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // AT&F has no "=", so waitReturn is set by hand before each send to have its reply
                // logged. The flow otherwise mirrors RestartSyastem: a direct try, then GointoAT
                // and one retry.
                waitReturn = true;
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 恢复出厂设置 成功 \r\n", System.Drawing.Color.Lime);
                }

                else
                {
                    waitReturn = true;
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                            Printf("\r\n恢复出厂设置 成功\r\n", System.Drawing.Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n恢复出厂设置 失败\r\n");
                        }

                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作" +
                            "\r\n恢复出厂设置 失败\r\n");
                    }
                }

            }
            finally { isThreadAlive = false; }
        }


        /// <summary>
        /// 透传退出 线程开启
        /// </summary>
        private void Exit_Config_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                if (!isSerialPortOpen)
                {
                    Printf("\r\n未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(new ThreadStart(GotoTrans));
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Exit_Config_Click error" + ex.ToString());
            }
        }


        /// <summary>
        /// 退出配置线程
        /// </summary>

        private void GotoTrans()
        {
            try
            {
                // ATO has no "=", so waitReturn is set to log the reply. There is no port check or
                // GointoAT retry here; a single ATO is sent and judged by AtCmdIsOK.
                waitReturn = true;
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    Printf("\r\n 退出配置状态 成功\r\n", System.Drawing.Color.Lime);
                }
                else
                {
                    Printf("\r\n 退出配置状态 失败\r\n");
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n GotoTrans error" + ex.ToString());
            }
            finally { isThreadAlive = false; }
        }


        /// <summary>
        /// 进入AT配置模式  线程打开
        /// </summary>

        private void Enter_Config_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                if (!isSerialPortOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(new ThreadStart(GetIntoAtModeFunction));
                myThread.Start();

            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 进入AT配置模式  线程关闭
        /// </summary>
        private void GetIntoAtModeFunction()
        {
            try
            {
                // GointoAT makes up to two +++ attempts, so this can take about two waitTime
                // periods before either message appears.
                if (GointoAT())
                {
                    Printf("\r\n已经进入AT模式\r\n", System.Drawing.Color.Lime);
                    uart1 = 1;//当前通道标志位确保为第一通道
                }
                else
                {
                    Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
                }
            }
            catch (ThreadAbortException)
            { }
            catch (Exception ex)
            {
                Printf("\r\n GetIntoAtModeFunction error" + ex.ToString());
            }
            finally { isThreadAlive = false; }
        }

        //1.5.2 test 端口按键
        /// <summary>
        /// 点击COM选择按钮
        /// </summary>
        private void button_comselect_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Toggles the settings panel; OpenSerialPort hides it and resets this flag after a
                // successful open.
                panelComportVisible = !panelComportVisible;
                LoadPanelVisiable(panel_comport, panelComportVisible);
            }
            catch (Exception ex)
            {
                Printf("\r\n Button_comselect_Click" + ex.Message.ToString());
                isThreadAlive = false;
            }
        }

        //2.1.3
        /// <summary>
        /// 点击FAE按钮
        /// </summary>
        private void FAE_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Shows a fixed support contact notice; nothing is sent to the device.
                MessageBox.Show("请添加微信号：support_example01 \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Printf("\r\n FAE_Click" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 点击淘宝
        /// </summary>
        private void Taobao_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Process.Start with a web address has the shell open it in the default browser. A
                // failure is logged to the receive box.
                System.Diagnostics.Process.Start("https://shop.example");
            }
            catch (Exception ex)
            {
                Printf("\r\n Taobao_Click" + ex.Message.ToString());
            }
        }

        //串口发送按钮函数
        /// <summary>
        /// 串口发送数据
        /// </summary>
        private void button_send_Click(object sender, System.EventArgs e)
        {
            try
            {

                // waitReturn is cleared so a pending WaitStr does not log the reply to a manual
                // send. This path writes to serialPort1 directly, so strComRecv is not cleared the
                // way SerialPortWrite clears it.
                waitReturn = false;
                if (!isSerialPortOpen)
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
                    byte[] gb2312_bytes;
                    // The text is taken as UTF-8 and converted to GB2312 bytes, so Chinese text
                    // reaches the device in GB2312. Characters GB2312 cannot hold are replaced by
                    // the encoding's fallback.
                    System.Text.Encoding gb2312 = System.Text.Encoding.GetEncoding("GB2312");
                    // When addNewLine is set, CRLF is appended before conversion, so it is sent as
                    // the two bytes 0x0D 0x0A.
                    if (addNewLine)
                    {
                        gb2312_bytes = System.Text.Encoding.Convert(
                            System.Text.Encoding.UTF8, gb2312, System.Text.Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend) + "\r\n"));
                    }
                    else
                    {
                        gb2312_bytes = System.Text.Encoding.Convert(
                        System.Text.Encoding.UTF8, gb2312, System.Text.Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend)));
                    }

                    // Writes raw bytes after checking only the isSerialPortOpen flag. If the port
                    // is actually closed, the write throws and the catch logs the error.
                    serialPort1.Write(gb2312_bytes, 0, gb2312_bytes.Length);
                    // The Tx-> prefix is added to the log only when needDataSource is set. Either
                    // way the logged text is the box content without the appended line ending.
                    if (needDataSource)
                    {
                        //显示src
                        Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), System.Drawing.SystemColors.WindowText);
                    }
                    else
                    {
                        Printf(GetTextBoxText(textBox_comsend), System.Drawing.SystemColors.WindowText);//该发送为data发送
                    }
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ButtonSendClick" + ex.Message.ToString());
            }
        }
    }
}
