/*
 * Sends AT commands over serialPort1 to push polling, JSON data-point and backup MQTT settings to
 * a device, reads its firmware revision to set a device family and version number, and closes or
 * opens the port from the form. Each setter writes a command with SerialPortWrite, which empties
 * the shared strComRecv buffer, then checks the reply with AtCmdIsOK and mostly carries on after a
 * failure, adding a message to the shared strError. WaitStr polls strComRecv every 200 ms and
 * echoes the reply to the log when the write raised waitReturn. AskVersion sets equip and
 * versionNumber, and the setters branch on both, so what they send depends on an earlier
 * AskVersion call. Clearing isSerialPortOpen ends any pending wait.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Media;
using System.Text.RegularExpressions;
using System.Runtime.Serialization.Json;
using System.Web.Script.Serialization;
using System.Runtime.InteropServices;


namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Picks one command set by dataCollect.PollMode. Mode 0 sends only AT+POLL. Mode 1 also
        /// sends the 20 POLLSTR strings when PollingTime is above zero. Mode 2 sends the JSON
        /// timing and format commands when TxtJsonPubTime is above zero. Any other mode, or a
        /// qualifying time of zero or less, sends nothing. AT+POLL has the form mode,time,1; mode 1
        /// with PollingTime "5" gives AT+POLL=1,5,1.
        /// </summary>
        private void SetPollPanelHandle()
        {
            // Convert.ToInt32 throws on text that is not a whole number. The catch then shows the
            // message in a dialog, and every command after the failing point is skipped.
            try
            {
                // Errors are appended to strError, which StartSetParam resets, so those of the
                // JSON setter called before this one are kept.
                string cmd;
                if (dataCollect.PollMode == 0)
                {
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.PollingTime + ",1";
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError += "\r\n 自定义轮询 设置失败\r\n";
                    }
                }
                else if (dataCollect.PollMode == 1 && Convert.ToInt32(dataCollect.PollingTime) > 0)
                {
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.PollingTime + ",1";
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError += "\r\n 自定义轮询 设置失败\r\n";
                    }
                    for (int i = 0; i < 20; i++)
                    {
                        int pollEn, pollCrc;
                        // pollEn and pollCrc turn the two checkbox flags of slot i into the 0 or 1
                        // the command expects.
                        if (dataCollect.pollEn[i] == false)
                        {
                            pollEn = 0;
                        }
                        else
                        {
                            pollEn = 1;
                        }
                        if (dataCollect.pollCrc[i] == false)
                        {
                            pollCrc = 0;
                        }
                        else
                        {
                            pollCrc = 1;
                        }
                        // Slot i goes out as number i + 1, with the string quoted and every space
                        // removed. For index 0, enabled, CRC on and text "01 03 00 00", the
                        // command is AT+POLLSTR=1,1,1,"01030000".
                        cmd = "AT+POLLSTR=" + (i + 1) + "," + pollEn + "," + pollCrc + ",\"" + dataCollect.pollStr[i].Replace(" ", "") + "\"";
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 1500) != true)
                        {
                            strError = strError + "\r\n 字串" + (i + 1) + " 设置失败\r\n";
                            // Counts the failures so far by splitting the accumulated error text
                            // on the marker word. One failure gives two pieces, so a count of 2
                            // means a second POLLSTR string has failed; the loop then gives up,
                            // leaving the messages in strError for the caller.
                            string[] strError_ = strError.Split(new string[] { "字串" }, StringSplitOptions.None);
                            int errorTimes = strError_.Length - 1;
                            if (errorTimes == 2)
                            {
                                return;
                            }
                        }
                    }
                }
                else if (Convert.ToInt32(dataCollect.TxtJsonPubTime) > 0 && dataCollect.PollMode == 2)
                {
                    // In JSON mode the time field of AT+POLL is jsonInterval, not PollingTime. A
                    // failure here is recorded, but the following JSON commands are still sent.
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.jsonInterval + ",1";
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError += "\r\n 采集 设置失败\r\n";
                    }
                    cmd = "AT+JSONPUBTIME=" + dataCollect.TxtJsonPubTime;
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError += "\r\n JSON 上报间隔 设置失败\r\n";
                    }
                    cmd = "AT+JSONFORMAT=" + dataCollect.jsonPacketFormat.ToString();
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError += "\r\n JSON 打包格式 设置失败\r\n";
                    }

                    //光线版本添加
                    if (equip == eName.TAS_LTE_4G && versionNumber >= 442)
                    {
                        // Sent only for the family and version threshold (TAS_LTE_4G, 442 and up)
                        // at which AskVersion shows dataPoint1.comboBox1. It pairs the
                        // dataCollect.comboBox1 value with uart1.
                        cmd = "AT+JSONSET=" + dataCollect.comboBox1 + "," + uart1;
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 1500) != true)
                        {
                            strError += "\r\n JSONSET 设置失败\r\n";
                        }
                    }

                    // TAS_LTE_363E firmware below 402 takes separate speed, time and location key
                    // settings, each with a longer 2500 ms timeout. Every other device takes only
                    // the per-group query interval, which reuses jsonInterval.
                    if (equip == eName.TAS_LTE_363E && versionNumber < 402)
                    {
                        cmd = "AT+JSONSPEED=" + dataCollect.jsonSpeedEn + "," + dataCollect.jsonSpeedFormat + ",\"" + dataCollect.jsonSpeedKey + "\"";
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 2500) != true)
                        {
                            strError += "\r\n JsonSpeed 设置失败";
                        }
                        cmd = "AT+JSONTIME=" + dataCollect.jsonTimeEn + "," + dataCollect.jsonTimeFormat + ",\"" + dataCollect.jsonTimeKey + "\"";
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 2500) != true)
                        {
                            strError += "\r\n JSONTIME 设置失败";
                        }
                        cmd = "AT+JSONLOCATION=" + dataCollect.jsonLocationEn + "," + dataCollect.jsonLocationFormat + ",\"" + dataCollect.jsonLocationKey1 + "\",\"" + dataCollect.jsonLocationKey2 + "\"";
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 2500) != true)
                        {
                            strError += "\r\n JSONLOCATION 设置失败";
                        }
                    }
                    else
                    {
                        cmd = "AT+JSONASKINTERVAL=" + dataCollect.jsonInterval;
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 1500) != true)
                        {
                            strError += "\r\n JSON 每组查询间隔 设置失败\r\n";
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors in this method go to a dialog, while the other methods here log theirs
                // with Printf.
                MessageBox.Show("\r\n SetPollPanelHandle" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Works only in JSON mode (PollMode 2). It clears the device's data-point table where
        /// supported and compacts the enabled points to the front. For each enabled point, numbered
        /// i + 1, it sends JSONCFG and REGCFG, plus JSONCUSTOMVALUE for sources 1 and 2. It stops
        /// early when command mode cannot be entered or when the same command kind fails a second
        /// time. Only after a full pass does it point the data-point editor back at the first
        /// point.
        /// </summary>
        private void SetJsonPanelHandle()
        {
            try
            {
                string cmd;
                int i = 0;

                if (dataCollect.PollMode == 2)
                {

                    // AT+JSONCFG="CLEAR" is skipped for TAS_LTE_363E below 402, the same case
                    // SetPollPanelHandle handles with separate JSON key commands. A failed clear
                    // is logged, and the per-point commands still follow.
                    if (equip == eName.TAS_LTE_363E && versionNumber < 402)
                    {
                    }
                    else
                    {
                        cmd = "AT+JSONCFG=\"CLEAR\"";
                        SerialPortWrite(cmd, true);
                        if (AtCmdIsOK("OK", 2500) != true)
                        {
                            strError += "\r\n初始化数据点  错误";
                        }
                    }

                    ArrangedPArry();//排序数据点，避免参数传递断点导致无法获取参数

                    // After ArrangedPArry the enabled points sit at indices 0 upward with no gaps.
                    // Device numbers 1, 2, 3 and so on are therefore filled in order, and disabled
                    // points are never sent.
                    for (i = 0; i < 128; ++i)
                    {
                        //Json串口透传进入命令配置通道
                        if (i % 15 == 0 && dataCollect.dP[i].CboEn == 1)
                        {
                            // Command mode is re-entered through GointoAT before every fifteenth
                            // enabled point, at indices 0, 15, 30 and so on; with 20 enabled
                            // points this happens twice. If it fails, the method returns at once,
                            // leaving the remaining points unsent and the editor not refreshed.
                            if (GointoAT() == false)
                            {
                                Printf("\r\n未能进入配置模式  \r\n");
                                Printf("请检查串口信息是否设置正确\r\n");
                                return;
                            }
                        }
                        if (dataCollect.dP[i].CboEn == 1)
                        {
                            // The enable field is always 1 here, and the last field is a fixed 0.
                            // For index 2, key "temp" and source 0, this sends
                            // AT+JSONCFG=3,1,"temp",0,0.
                            cmd = "AT+JSONCFG=" + (i + 1) + "," + dataCollect.dP[i].CboEn + ",\"" + dataCollect.dP[i].TxtKeyStr + "\"," + dataCollect.dP[i].CboDFrom + ",0";                           
                            
                            SerialPortWrite(cmd, true);
                            if (AtCmdIsOK("OK", 2500) != true)
                            {
                                strError = strError + "\r\n第" + (i + 1) + "路Json设置   错误";
                                // Same two-failure limit as the other steps, counted by the marker
                                // "Json" across the whole of strError. Matching text already
                                // placed there by earlier setters therefore counts toward it too.
                                string[] strError_ = strError.Split(new string[] { "Json" }, StringSplitOptions.None);
                                int errorTimes = strError_.Length - 1;
                                if (errorTimes == 2)
                                {
                                    return;
                                }
                            }

                            // The function code is CboFNum + 1. The width field is 2 when
                            // CboDFormat is below 3 and 4 otherwise. A fixed 1 follows the format,
                            // and the multiplier field is CboMult - 9. For example, CboFNum 2,
                            // CboDFormat 4 and CboMult 11 give 3, 4, 4 and 2 in those fields. The
                            // unit string is sent in quotes.
                            cmd = "AT+REGCFG=" + (i + 1) + "," + dataCollect.dP[i].TxtSAddr + ","
                            + (dataCollect.dP[i].CboFNum + 1) + "," + dataCollect.dP[i].TxtRAddr + ","
                            + ((dataCollect.dP[i].CboDFormat < 3) ? "2" : "4") + ","
                            + dataCollect.dP[i].CboDFormat + "," + 1 + ","
                            + dataCollect.dP[i].CboDOrder + "," + (dataCollect.dP[i].CboMult - 9) + ",\""
                            + dataCollect.dP[i].TxtUinit + "\"," + dataCollect.dP[i].CboIsQuoto + ","
                            + dataCollect.dP[i].TxtNextDelay;

                            SerialPortWrite(cmd, true);
                            if (AtCmdIsOK("OK", 2500) != true)
                            {
                                strError = strError + "\r\n第" + (i + 1) + "路REGCFG设置   错误";
                                // Counts only messages containing "REGCFG", independently of the
                                // JSONCFG count. Two REGCFG failures on any data points stop the
                                // loop.
                                string[] strError_ = strError.Split(new string[] { "REGCFG" }, StringSplitOptions.None);
                                int errorTimes = strError_.Length - 1;
                                if (errorTimes == 2)
                                {
                                    return;
                                }
                            }

                            // Sources 1 and 2 carry a user string. Source 1 sends uIputStr
                            // unchanged, and source 2 sends it with every space removed, so "01 03
                            // 00 00" becomes "01030000". Other sources send nothing extra.
                            if (dataCollect.dP[i].CboDFrom == 1 || dataCollect.dP[i].CboDFrom == 2)
                            {
                                cmd = "AT+JSONCUSTOMVALUE=" + (i + 1) + ",\"";
                                if (dataCollect.dP[i].CboDFrom == 1)
                                {
                                    cmd += dataCollect.dP[i].uIputStr + "\"";
                                }
                                else
                                {
                                    cmd += dataCollect.dP[i].uIputStr.Replace(" ", "") + "\"";
                                }
                                SerialPortWrite(cmd, true);
                                if (AtCmdIsOK("OK", 2500) != true)
                                {
                                    strError = strError + "\r\n第" + (i + 1) + "路JSONCUSTOMVALUE设置   错误";
                                    // Counted only on the JSONCUSTOMVALUE marker, so this limit is
                                    // separate from the JSONCFG and REGCFG ones.
                                    string[] strError_ = strError.Split(new string[] { "JSONCUSTOMVALUE" }, StringSplitOptions.None);
                                    int errorTimes = strError_.Length - 1;
                                    if (errorTimes == 2)
                                    {
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // BeginInvoke queues the editor refresh on the form's UI thread without
                    // waiting. It passes dPIndex + 1, which is 1, as the number shown in the point
                    // index and label.
                    dPIndex = 0;//读取第一个数据点的参数
                    //寄存器数据点始终选择第一个数据点
                    BeginInvoke(new Action<int>((int a) =>
                    {
                        dataPoint1.RefreshControl(dataCollect);
                        dataCollect.TxtDPIndex = a.ToString();
                        dataCollect.LblJson = "第" + a.ToString() + "数据点";
                    }), dPIndex + 1);
                }
            }
            catch (System.Exception ex)
            {
                // Exceptions here are only printed to the log; nothing is added to strError.
                Printf("\r\n SetJsonPanelHandle" + ex.Message.ToString());
            }
        }

        //排序数据点，避免参数传递断点导致无法获取参数
        private void ArrangedPArry()
        {
            // Stable compaction: for each disabled slot x, it finds the first enabled slot after
            // it and exchanges the two, so enabled points keep their relative order. For example,
            // the enable pattern 0,1,0,1 becomes 1,0,0,1 and then 1,1,0,0. Only CboEn values 0 and
            // 1 are acted on; an entry with any other value stays where it is and is treated as
            // neither a gap nor a point to move.
            for (int x = 0; x < 128; x++)
            {
                //找到第一处为空的地方
                if (dataCollect.dP[x].CboEn == 0)
                {
                    for (int d = x + 1; d < 128; d++)
                    {
                        if (dataCollect.dP[d].CboEn == 1)
                        {
                            // The two entries are exchanged, and the inner loop ends, so each gap
                            // x is filled at most once.
                            DataPointClass_S4 dPTemp = new DataPointClass_S4();
                            dPTemp = dataCollect.dP[x];
                            dataCollect.dP[x] = dataCollect.dP[d];
                            dataCollect.dP[d] = dPTemp;
                            break;
                        }
                    }
                }
            }
        }

        //Ip2Port参数设置方法
        //要先进入透传模式
        private void Socket1_SetReserveMqtt_Parmeter(int chanCtrlIndex)
        {
            // Acts only when the channel's ReserveMode1 is 1. It then sends the backup server
            // address and port, the backup client id, and the backup user name and password, each
            // tagged with channel number chanCtrlIndex + 1. Each failure adds its own line to
            // strError, and the next command is still sent.
            try
            {
                if (chanParmArry[chanCtrlIndex].ReserveMode1 == 1)
                {
                    //Ip2Port
                    string cmd = @"AT+IP2PORT=""" + chanParmArry[chanCtrlIndex].RMqttip1 + @"""," + chanParmArry[chanCtrlIndex].RMqttPort1 + "," + (chanCtrlIndex + 1).ToString();
                    // In these verbatim strings "" is one quote character. Address "host" with
                    // port 5000 on channel index 0 therefore gives AT+IP2PORT="host",5000,1.
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1000) != true)
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt备用服务器  设置失败 \r\n";
                    }
                    //Client2
                    cmd = @"AT+CLIENT2ID=""" + chanParmArry[chanCtrlIndex].RMqttClientId1 + @""","
                    + (chanCtrlIndex + 1).ToString();
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt备用服务器 ClientId  设置失败 \r\n";
                    }
                    //User2PWD
                    cmd = @"AT+USER2PWD=""" + chanParmArry[chanCtrlIndex].RMqttAccount1 + @""",""" + chanParmArry[chanCtrlIndex].RMqttPassword1 + @""","
                        + (chanCtrlIndex + 1).ToString();
                    SerialPortWrite(cmd, true);
                    if (AtCmdIsOK("OK", 1500) != true)
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt 备用服务器 用户名密码  设置失败 \r\n";
                    }
                }

            }
            catch (System.Exception ex)
            {
                Printf("\r\n Socket1_SetReserveMqtt_Parmeter" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Queries the revision with AT+CGMR. If "OK" arrives within waitTime, it strips line
        /// breaks, spaces, both cases of OK and the "Revision:" label, then stores the text in
        /// pFunction.Version. The family comes from substring tests whose order matters: the
        /// 363E-style names are tested before the generic "363", "364", "892" and "4G" names, so
        /// "364-S2" yields TAS_LTE_363E rather than TAS_LTE_363. Panel layouts and option lists are
        /// then adjusted to family and version.
        /// </summary>
        private bool AskVersion()
        {
            try
            {
                SerialPortWrite("AT+CGMR\r\n", true);
                bool waitOK = WaitStr("OK", waitTime);
                if (waitOK)
                {
                    strComRecv = strComRecv.Replace("\r", "");
                    strComRecv = strComRecv.Replace("\n", "");
                    strComRecv = strComRecv.Replace(" ", "");
                    strComRecv = strComRecv.Replace("OK", "");
                    strComRecv = strComRecv.Replace("ok", "");
                    strComRecv = strComRecv.Replace("Revision:", "");
                    pFunction.Version = strComRecv;
                    if (strComRecv.Contains("363E") || strComRecv.Contains("393E")
                        || strComRecv.Contains("892E") || strComRecv.Contains("E36")
                        || strComRecv.Contains("892D") || strComRecv.Contains("892CE")
                        || strComRecv.Contains("892C3-S2") || strComRecv.Contains("892C-S2")
                        || strComRecv.Contains("364-S2"))
                    {
                        equip = eName.TAS_LTE_363E;

                        // The three single digits after _V form versionNumber as hundreds, tens
                        // and units: "_V1.3.8_D" gives 1*100 + 3*10 + 8 = 138. A part with two
                        // digits, such as 1.10.2, does not match.
                        regex = new System.Text.RegularExpressions.Regex(@"_V(\d)\.(\d)\.(\d)_D");
                        match = regex.Match(strComRecv);
                        // A failed match has only group 0, so versionNumber then keeps its earlier value.
                        if (match.Groups.Count == 4)
                        {
                            versionNumber = (Convert.ToInt32(match.Groups[1].ToString()) * 100) + (Convert.ToInt32(match.Groups[2].ToString()) * 10) + (Convert.ToInt32(match.Groups[3].ToString()));
                        }
                        //我得界面布局，当版本大于1.3.8时 需要重排一下界面
                        if (versionNumber >= 138)
                        {
                            // Invoke runs the height change on chanControl's UI thread and waits
                            // for it to finish. Version 138 and above gets the taller work-mode
                            // panel (65), and lower versions get the short one (35).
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
                        // Within this family, only the S2 and 892D variants from version 132
                        // onward get the taller serial-port panel. Nothing lowers it again for
                        // other variants or versions.
                        if (strComRecv.Contains("892D") || strComRecv.Contains("892C3-S2") || strComRecv.Contains("892C-S2") || strComRecv.Contains("364-S2"))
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
                    else if (strComRecv.Contains("E39") || strComRecv.Contains("ML307"))
                    {
                        // E39 and ML307 revisions use the same _V digit pattern and panel-height
                        // rule as the branch above.
                        equip = eName.E39;
                        regex = new System.Text.RegularExpressions.Regex(@"_V(\d)\.(\d)\.(\d)_D");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            versionNumber = (Convert.ToInt32(match.Groups[1].ToString()) * 100) + (Convert.ToInt32(match.Groups[2].ToString()) * 10) + (Convert.ToInt32(match.Groups[3].ToString()));
                        }
                        //我得界面布局，当版本大于1.3.8时 需要重排一下界面
                        if (versionNumber >= 138)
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
                    else if (strComRecv.Contains("4G-363") || strComRecv.Contains("4G-363C") || strComRecv.Contains("4G-892C") || strComRecv.Contains("4G-892C3")|| strComRecv.Contains("4G-894D"))
                    {
                        // 4G revisions carry two counters before the version: "_C4L2_4.4.2_D"
                        // gives 4*100 + 4*10 + 2 = 442. Only a successful match updates
                        // versionNumber, records the family in dataCollect.Equip and sets uart2 to
                        // 0.
                        equip = eName.TAS_LTE_4G;

                        var Regex4G = new System.Text.RegularExpressions.Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                        var Match4G = Regex4G.Match(strComRecv);
                        if (Match4G.Success)
                        {
                            versionNumber = (Convert.ToInt32(Match4G.Groups[3].ToString()) * 100) + (Convert.ToInt32(Match4G.Groups[4].ToString()) * 10) + (Convert.ToInt32(Match4G.Groups[5].ToString()));
                            dataCollect.Equip = equip;
                            uart2 = 0;
                        }
                        // All four channel parameter sets get versionNumber, including a value
                        // kept from before when the pattern did not match.
                        for (int i = 0; i < 4; i++)
                        {
                            chanParmArry[i].versionNum = versionNumber;
                        }
                    }
                    else if (strComRecv.Contains("363") || strComRecv.Contains("_C") || strComRecv.Contains("-C") || strComRecv.Contains("E29") || strComRecv.Contains("E30") || strComRecv.Contains("E32") || strComRecv.Contains("364") || strComRecv.Contains("393") || strComRecv.Contains("892") || strComRecv.Contains("4G"))
                    {
                        // Reached only after the 4G list above, so a revision containing "4G" but
                        // none of the listed 4G model names lands here. The version comes from the
                        // last three single digits, as in the 4G branch.
                        equip = eName.TAS_LTE_363;
                        var CAXL = new System.Text.RegularExpressions.Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");//C4L0_1.2.2_D1/4 C4L2_1.0.7_D1/4 C2L2_1.2.2_D1/4 <C2L2_1.0.5_D1/4  C4L2_1.0.7_D1/4
                        var match1 = CAXL.Match(strComRecv);
                        // As in the other branches, a failed match leaves versionNumber as it was.
                        if (match1.Groups.Count == 6)
                        {
                            versionNumber = (Convert.ToInt32(match1.Groups[3].ToString()) * 100) + (Convert.ToInt32(match1.Groups[4].ToString()) * 10) + (Convert.ToInt32(match1.Groups[5].ToString()));
                        }
                        for (int i = 0; i < 4; i++)
                        {
                            chanParmArry[i].versionNum = versionNumber;
                        }
                    }
                    else
                    {
                        // Unrecognized revisions take the version after a bare underscore, so
                        // "_1.2.5_D" gives 125. With no match, versionNumber becomes -999, which
                        // is below every threshold in this method, so each version test below
                        // takes its lower branch. equip is not changed in this branch and keeps
                        // its earlier value.
                        regex = new System.Text.RegularExpressions.Regex(@"_(\d)\.(\d)\.(\d)_D");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            versionNumber = (Convert.ToInt32(match.Groups[1].ToString()) * 100) + (Convert.ToInt32(match.Groups[2].ToString()) * 10) + (Convert.ToInt32(match.Groups[3].ToString()));
                        }
                        else
                        {
                            versionNumber = -999;
                        }
                        //我得界面布局，当版本大于1.3.8时 需要重排一下界面
                        for (int i = 0; i < 4; i++)
                        {
                            // The height depends only on versionNumber, so each of the four passes
                            // sets the same value.
                            if (versionNumber >= 138)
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

                    // For 4G devices from version 442, the data-point panel grows and
                    // dataPoint1.comboBox1 appears with its label; this is the threshold at which
                    // SetPollPanelHandle sends AT+JSONSET. Below it, the box is hidden and the
                    // panel height is 95.
                    if (equip == eName.TAS_LTE_4G)
                    {
                        if (versionNumber>=442)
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


                    // IsSReadParm gates rebuilding the option lists. Each rebuilt list has its
                    // selection reset to index 0, so earlier selections in these boxes are lost.
                    // The thresholds differ by family: 120 and 128 for TAS_LTE_363E, and 434 and
                    // 439 for TAS_LTE_363.
                    if (IsSReadParm)
                    {
                        if (equip == eName.TAS_LTE_363E)
                        {
                            if (versionNumber >= 120)
                            {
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
                            // From 128 on this family, the registration format box offers four
                            // entries instead of two; the same split happens at 439 for
                            // TAS_LTE_363.
                            if (versionNumber >= 128)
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
                            if (versionNumber >= 434)
                            {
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
                            if (versionNumber >= 439)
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
                        else if (equip == eName.TAS_LTE_4G)
                        {
                            // Repeats the 4G layout set just above, so the result is the same
                            // whether or not IsSReadParm is set.
                            if (versionNumber >= 442)
                            {
                                this.Invoke(new Action(() =>
                                {
                                    dataPoint1.panel5.Size = new System.Drawing.Size(347 , 122);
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
                        // This test ignores equip, so the same number is compared for every
                        // family. Below 133 the remote configuration box gets two entries;
                        // otherwise it gets three.
                        if (versionNumber < 133)
                        {
                            this.Invoke(new Action(() =>
                            {
                                pUControl.CboRCmdCloudEn.Items.Clear();
                                pUControl.CboRCmdCloudEn.Items.AddRange(new string[] { "关闭远程配置平台", "开启远程配置平台" });
                                pUControl.CboRCmdCloudEn.SelectedIndex = 0;
                            }));
                        }
                        else
                        {
                            this.Invoke(new Action(() =>
                            {
                                pUControl.CboRCmdCloudEn.Items.Clear();
                                pUControl.CboRCmdCloudEn.Items.AddRange(new string[] { "关闭远程配置平台", "开启一代远程配置平台", "开启二代远程配置平台" });
                                pUControl.CboRCmdCloudEn.SelectedIndex = 0;
                            }));
                        }

                    }
                    // true means only that a reply containing "OK" was seen. equip and
                    // versionNumber may still hold earlier values if no name or pattern matched.
                    return true;//Can get the version
                }
                else
                {
                    // Without a reply within waitTime, nothing is parsed, and equip and
                    // versionNumber stay unchanged.
                    strError += "\r\n 读取 版本 错误\r\n";
                    return false;//Can't get the version
                }
            }
            catch (System.Exception ex)
            {
                Printf("\r\n AskVersion " + ex.Message.ToString());
                return false;//Can't get the version
            }
        }

        /// <summary>
        /// Polls the shared strComRecv buffer in 200 ms steps, testing only after each sleep, until
        /// it contains cmpStr, the budget runs out or isSerialPortOpen turns false. The budget is
        /// rounded up to whole steps: 1500 ms gives 8 checks (about 1600 ms), and 2000 ms gives 10.
        /// Zero or less returns false with no check. If the last write raised waitReturn, the
        /// finally block prints the buffer once and clears the flag. The colour is red for "ERROR",
        /// lime for "OK", and normal text colour otherwise.
        /// </summary>
        private bool WaitStr(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(200);
                    millisecond -= 200;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    if (!isSerialPortOpen)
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
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }
        // second string
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            // Same polling, timing and printing as the one-string overload, but succeeds when
            // either string appears. GointoAT uses it so that an "ERROR" reply also counts as
            // success.
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(200);
                    millisecond -= 200;
                    if (strComRecv.IndexOf(cmpStr1) >= 0 || strComRecv.IndexOf(cmpStr2) >= 0)
                    {
                        return true;
                    }
                    if (!isSerialPortOpen)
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
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// Public raw writer: sends text exactly as given, with no line ending added, and decides
        /// by serialPort1.IsOpen rather than the isSerialPortOpen flag. Like the command writer, it
        /// raises waitReturn for any text containing "=", so the next WaitStr prints the reply.
        /// </summary>
        public bool SerialPortWrite(string text)
        {
            try
            {
                if (needDataSource == true)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                // Emptying the buffer before the write means a following WaitStr can only match
                // text received after this point, not a reply left over from an earlier command.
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
            catch (System.Exception ex)
            {
                Printf("\r\n SerialPortWrite error" + ex.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Command writer used by all the setters. isCmd appends CRLF, so AT+POLL=0,10,1 goes out
        /// as one line. It checks the isSerialPortOpen flag first and then the real port. If the
        /// port turns out closed, it clears the flag, which also makes any WaitStr loop give up at
        /// its next step.
        /// </summary>
        private bool SerialPortWrite(string text, bool isCmd)
        {
            try
            {
                if (needDataSource == true)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                // Only texts with "=" raise waitReturn. A plain query such as AT+CGMR does not, so
                // its reply is echoed only if the flag was already set.
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                strComRecv = "";
                
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (isCmd)
                {
                    text = text + "\r\n";
                }
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    isSerialPortOpen = false;
                    return false;
                }
                return true;
            }
            catch (System.Exception ex)
            {
                Printf("\r\n SerialPortWrite error" + ex.Message.ToString());
                return false;
            }

        }

        /// <summary>
        /// Tries to switch the device into command mode. It first sends the bare "+++" escape with
        /// no line ending and waits 2000 ms for "OK". If that fails, it sends "+++" again with line
        /// endings and accepts "OK" or "ERROR" within another 2000 ms, so the worst case is about 4
        /// s.
        /// </summary>
        private bool GointoAT()
        {
            try
            {
                // waitReturn is raised by hand because "+++" contains no "=", which keeps the
                // reply echoed by WaitStr.
                waitReturn = true;
                SerialPortWrite("+++" , false);
                if (WaitStr("OK", 2000) == true)
                {
                    return true;
                }
                else
                {
                    waitReturn = true;
                    SerialPortWrite("+++\r\n", true);
                    if (WaitStr("OK", "ERROR" ,2000) == true)
                    {
                        return true;
                    }
                    return false;
                }

            }
            catch (System.Exception)
            {
                return false;
            }
            finally
            {
                // Clears the flag in case an exception skipped WaitStr's own reset, so a later
                // write without "=" does not print a stale reply.
                if (waitReturn)
                    waitReturn = false;
            }
        }

        /// <summary>
        /// The one-argument form logs in red, the colour WaitStr uses for replies containing
        /// "ERROR". Both forms drop any exception from the log box, so logging never interrupts a
        /// setting sequence.
        /// </summary>
        private void Printf(string Data)
        {
            try
            {
                AddRichTextBoxText(textBox_comrev, Data, Color.Red);
            }
            catch (System.Exception)
            {
            }
        }

        private void Printf(string Str, System.Drawing.Color color)
        {
            try
            {
                AddRichTextBoxText(textBox_comrev, Str, color);
            }
            catch (System.Exception)
            {
            }
        }

        //选择机型状态机
        private void ChooseProductHandle()// Click the Option button，succeed to change the interface
        {
            // Returns the form to its port-selection state. closing is raised, the loop keeps the
            // UI processing messages with Application.DoEvents until listening turns false, and
            // only then is serialPort1 closed. After that, the settings become editable again, the
            // open button shows the closed icon and isclose is set. isSerialPortOpen is cleared
            // even when the port was already closed.
            try
            {
                if (serialPort1.IsOpen == true)//如果串口还开着
                {
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                }
                isSerialPortOpen = false;
                SerialSelecteEnabledChange(true);

          
                LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                
                isclose = true;
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("\r\n ChooseProductHanlde" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Enables or disables the port, baud, data-bit, parity and stop-bit boxes and the refresh
        /// button together, all to the same State.
        /// </summary>
        private void SerialSelecteEnabledChange(bool State)
        {
            try
            {
                //控制串口设置各选项
                LoadComboBoxEnabled(comboBox_comport, State);
                LoadComboBoxEnabled(comboBox_combaud, State);
                LoadComboBoxEnabled(comboBox_comdata, State);
                LoadComboBoxEnabled(comboBox_comparity, State);
                LoadComboBoxEnabled(comboBox_comstop, State);
                LoadButtonEnabled(RefreshPortButton, State);
            }
            catch (System.Exception exc)
            {
                Printf(exc.Message.ToString());
            }
        }
        /// <summary>
        /// BeginInvoke queues OpenSerialPort on OPenPort's UI thread and returns at once, so this
        /// catch handles only errors raised while queuing. It then restores the closed-port state
        /// in the same way ChooseProductHandle does.
        /// </summary>
        private void OPenPort_Click(object sender, EventArgs e)
        {
            try
            {
                OPenPort.BeginInvoke(new SpecialDelegate(OpenSerialPort));
            }
            catch (System.Exception exc)
            {
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                SerialSelecteEnabledChange(true);
                Printf("\r\n OPenPort_Click" + exc.Message.ToString());
            }
        }

    }
}
