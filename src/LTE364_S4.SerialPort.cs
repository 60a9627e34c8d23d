/*
 * Sends AT commands to a serial-attached module and shows the traffic in a rich text box. Polling,
 * JSON data-point and register settings are built from the dataCollect model, written one line at
 * a time, and each must be answered with OK before the next step. Every command write clears
 * strComRecv and raises waitReturn, and WaitStr then polls that buffer and echoes the reply in a
 * colour chosen by its content. Restart, factory reset and entering or leaving AT mode each run on
 * a worker thread, and isThreadAlive allows only one of them at a time. The remaining handlers
 * open or close the port, send raw text or hex frames, keep display flags in sync with checkboxes,
 * and marshal control updates onto the UI thread.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.IO.Ports;
using System.Security.Cryptography;

namespace TALVEBEX
{
    /// <summary>
    /// 描述: 实现对LTE364_S4工具APP中的所有功能进行描述
    /// </summary>
    public partial class LTE364_S4 : Form
    {
        /// <summary>
        /// Pushes the polling settings for the selected PollMode to the device. Mode 0 sends only
        /// AT+POLL. Mode 1 with a positive PollingTime sends AT+POLL and then all 20 poll strings.
        /// Mode 2 with a positive TxtJsonPubTime sends AT+POLL and then three JSON timing and
        /// format commands. Each failure adds a line to strError instead of stopping, except that
        /// the poll-string loop gives up early.
        /// </summary>
        private void SetPollPanelHandle()
        {
            try
            {
                // Clearing strError here means the failure count in the poll-string loop only sees
                // failures from this call.
                strError = "";
                string cmd;
                if (dataCollect.PollMode == 0)
                {
                    // For example, PollMode 0 with PollingTime "10" gives AT+POLL=0,10,1. The
                    // trailing 1 is the same in every mode.
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.PollingTime + ",1";
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n 自定义轮询 设置失败\r\n";
                    }
                }
                else if (dataCollect.PollMode == 1 && Convert.ToInt32(dataCollect.PollingTime) > 0)
                {
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.PollingTime + ",1";
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n 自定义轮询 设置失败\r\n";
                    }
                    // All 20 slots are written whether or not they are enabled, so disabled
                    // strings are also sent, with their flag set to 0.
                    for (int i = 0; i < 20; i++)
                    {
                        // The bool arrays are turned into 0 or 1 because the command takes numeric
                        // flags.
                        int flag1, flag2;
                        if (dataCollect.pollEn[i] == false)
                        {
                            flag1 = 0;
                        }
                        else
                        {
                            flag1 = 1;
                        }
                        if (dataCollect.pollCrc[i] == false)
                        {
                            flag2 = 0;
                        }
                        else
                        {
                            flag2 = 1;
                        }
                        // Spaces are removed from the stored string. Slot 0, enabled, without CRC
                        // and holding "01 03 00 00" gives AT+POLLSTR=1,1,0,"01030000".
                        cmd = "AT+POLLSTR=" + (i + 1).ToString() + "," + flag1 + "," + flag2 + ",\"" + dataCollect.pollStr[i].Replace(" ", "") + "\"";
                        SerialPortWrite(cmd, true);
                        if (!AtCmdIsOK("OK", 1500))
                        {
                            strError = strError + "\r\n 字串" + (i + 1).ToString() + " 设置失败\r\n";
                            // Splitting on the per-string failure label and subtracting one counts
                            // how many slot failures strError holds. The second failure clears
                            // strError and abandons the remaining slots.
                            string[] strError_length = strError.Split(new string[] { "字串" }, StringSplitOptions.None);
                            int error_length = strError_length.Length - 1;
                            if(error_length == 2)
                            {
                                strError = "";
                                return;
                            }
                               
                        }
                    }
                }
                else if (Convert.ToInt32(dataCollect.TxtJsonPubTime) > 0 && dataCollect.PollMode == 2)
                {
                    // Mode 2 uses TxtJsonPubTime as the AT+POLL interval and also sends it on its
                    // own in the next command.
                    cmd = "AT+POLL=" + Convert.ToInt32(dataCollect.PollMode).ToString() + "," + dataCollect.TxtJsonPubTime + ",1";
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n 采集 设置失败\r\n";
                    }
                    cmd = "AT+JSONPUBTIME=" + dataCollect.TxtJsonPubTime;
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n JSON 上报间隔 设置失败\r\n";
                    }
                    cmd = "AT+JSONFORMAT=" + dataCollect.jsonPacketFormat;
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n JSON 打包格式 设置失败\r\n";
                    }
                    cmd = "AT+JSONASKINTERVAL=" + dataCollect.jsonInterval;
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 1500))
                    {
                        strError = strError + "\r\n JSON 每组查询间隔 设置失败\r\n";
                    }
                }
            }
            catch (Exception mistook)
            {
                // Any exception, including a failed number conversion of PollingTime or
                // TxtJsonPubTime, stops the sequence at that point and is shown in a message box.
                MessageBox.Show("\r\n SetPollPanelHandle" + mistook.Message.ToString());
            }
        }

        /// <summary>
        /// In JSON mode (PollMode 2), rewrites the device's data-point table. It clears the table,
        /// compacts the enabled points to the front, and then sends up to three commands for each
        /// enabled point. It stops on the second failure of any one command type, or when AT mode
        /// cannot be re-entered. strError is not reset here, so lines added by earlier steps stay
        /// in it.
        /// </summary>
        private void SetJsonPanelHandle()
        {
            try
            {
                string cmd;
                int i = 0;
                if (dataCollect.PollMode == 2)
                {
                    // Clearing first removes entries left on the device from an earlier, longer
                    // configuration, because only enabled points are rewritten below.
                    cmd = "AT+JSONCFG=\"CLEAR\"";
                    SerialPortWrite(cmd, true);
                    if (!AtCmdIsOK("OK", 2500))
                    {
                        strError = strError + "\r\n初始化数据点  错误";
                    }
                    // After compaction the enabled points fill indices 0..N-1. Device indices
                    // (i+1) therefore run without gaps, and the i % 15 check below lands on the
                    // enabled run.
                    ArrangedPArry();
                    for (i = 0; i < 128; i++)
                    {
                        // AT mode is re-entered before points 0, 15, 30 and so on, and only when
                        // that point is enabled. With 40 enabled points, GointoAT runs at i = 0,
                        // 15 and 30.
                        if ((i % 15) == 0 && dataCollect.dP[i].CboEn == 1)
                        {
                            if (!GointoAT())
                            {
                                Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                                return;
                            }
                        }
                        if (dataCollect.dP[i].CboEn == 1)
                        {
                            // For example, point 0 with key "temp" and CboDFrom 0 gives
                            // AT+JSONCFG=1,1,"temp",0,0.
                            cmd = "AT+JSONCFG=" + (i + 1) + "," + Convert.ToInt32(dataCollect.dP[i].CboEn) + ",\"" + dataCollect.dP[i].TxtKeyStr + "\"," + dataCollect.dP[i].CboDFrom + ",0";
                            SerialPortWrite(cmd, true);
                            if (!AtCmdIsOK("OK", 2500))
                            {
                                strError = strError + "\r\n第" + (i + 1) + "路Json设置   错误";
                                // Counts occurrences of the "Json" label in strError. The split is
                                // case-sensitive, so it does not match the upper-case JSON lines
                                // written by SetPollPanelHandle. A second failed point clears
                                // strError and returns before the UI refresh.
                                string[] strError_length = strError.Split(new string[] { "Json" }, StringSplitOptions.None);
                                int error_length = strError_length.Length - 1;
                                if (error_length == 2)
                                {
                                    strError = "";
                                    return;
                                }
                            }
                            // The register count field is "2" when CboDFormat is below 3 and "4"
                            // otherwise. The function-code field is CboFNum + 1. The multiplier
                            // field is CboMult - 9, so index 9 sends 0 and index 11 sends 2.
                            cmd = "AT+REGCFG=" + (i + 1) + "," +
                            dataCollect.dP[i].TxtSAddr + "," +
                            (dataCollect.dP[i].CboFNum + 1) + "," +
                            dataCollect.dP[i].TxtRAddr + "," +
                            (dataCollect.dP[i].CboDFormat < 3 ? "2" : "4") + "," +
                            dataCollect.dP[i].CboDFormat + "," +
                            1 + "," +     //0：读取数据点字符格式为Hex;1：读取数据点字符格式为ASCII      
                            dataCollect.dP[i].CboDOrder + "," +
                            (dataCollect.dP[i].CboMult - 9) + "," +
                            "\"" + dataCollect.dP[i].TxtUinit + "\"," +//数据点的单位
                            dataCollect.dP[i].CboIsQuoto + "," +
                            dataCollect.dP[i].TxtNextDelay;
                            SerialPortWrite(cmd, true);
                            if (!AtCmdIsOK("OK", 2500))
                            {
                                strError = strError + "\r\n第" + (i + 1) + "路REGCFG设置   错误";
                                string[] strError_length = strError.Split(new string[] { "REGCFG" }, StringSplitOptions.None);
                                int error_length = strError_length.Length - 1;
                                if (error_length == 2)
                                {
                                    strError = "";
                                    return;
                                }
                            }
                            // Only CboDFrom values 1 and 2 carry a custom value. For 2 the text is
                            // sent with spaces removed, and for 1 it is sent as typed.
                            if (dataCollect.dP[i].CboDFrom == 1 || dataCollect.dP[i].CboDFrom == 2)
                            {
                                cmd = "AT+JSONCUSTOMVALUE=" + (i + 1) + ",\"" + (dataCollect.dP[i].CboDFrom == 1 ? dataCollect.dP[i].uIputStr : dataCollect.dP[i].uIputStr.Replace(" ", "")) + "\"";
                                SerialPortWrite(cmd, true);
                                if (!AtCmdIsOK("OK", 2500))
                                {
                                    strError = strError + "\r\n第" + (i + 1) + "路JSONCUSTOMVALUE设置   错误";
                                    string[] strError_length = strError.Split(new string[] { "JSONCUSTOMVALUE" }, StringSplitOptions.None);
                                    int error_length = strError_length.Length - 1;
                                    if (error_length == 2)
                                    {
                                        strError = "";
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    // Resets the selection to the first point and updates the UI asynchronously.
                    // The list shown by RefreshControl is the compacted order that ArrangedPArry
                    // left in dataCollect.dP.
                    dPIndex = 0;
                    this.BeginInvoke(new Action<int>((a) =>
                    {
                        dataPoint1.RefreshControl(dataCollect);
                        dataCollect.TxtDPIndex = a.ToString();
                        dataCollect.LblJson = "第" + a.ToString() + "数据点";
                    }), new object[1] { dPIndex + 1 });
                }
            }
            catch (Exception mistook)
            {
                Printf("\r\n SetJsonPanelHandle" + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Moves every point whose CboEn is 0 behind the enabled ones by swapping it with the first
        /// enabled point after it. The enabled points keep their relative order. For example, the
        /// enable pattern [0,1,0,1] becomes [1,0,0,1] and then [1,1,0,0].
        /// </summary>
        private void ArrangedPArry()
        {
            for (int i = 0; i < 128; i++)
            {
                if (dataCollect.dP[i].CboEn == 0)
                {
                    for (int j = i + 1; j < 128; j++)
                    {
                        if (dataCollect.dP[j].CboEn == 1)
                        {
                            DataPointClass_S4 tmp = new DataPointClass_S4();
                            // tmp is set from dP[i] straight away, so the swap exchanges the two
                            // references.
                            tmp = dataCollect.dP[i];
                            dataCollect.dP[i] = dataCollect.dP[j];
                            dataCollect.dP[j] = tmp;
                            break;
                        }
                    }
                }
            }
        }
        //*******读取版本号
        private bool AskVersion()
        {
            // Queries the firmware revision, stores it in pFunction.Version, and derives equip and
            // versionNumber. The method returns true whenever an OK arrives, even if the model
            // marker is not found. In that case the problem is only recorded in strError.
            try
            {
                // When isread is set, CboRCmdCloudEn is reset before the query.
                if(isread)
                {
                    pFunction.CboRCmdCloudEn = 0;
                }
                //读取版本号
                SerialPortWrite("AT+CGMR\r\n", true);
                // waitTime depends on the baud rate chosen in OpenSerialPort, so slower links get
                // longer to answer.
                if (WaitStr("OK", waitTime))
                {
                    // Line breaks, spaces, OK markers and the "Revision:" prefix are stripped, so
                    // only the revision text is left in strComRecv.
                    strComRecv = strComRecv.Replace("\r", "");
                    strComRecv = strComRecv.Replace("\n", "");
                    strComRecv = strComRecv.Replace(" ", "");
                    strComRecv = strComRecv.Replace("OK", "");
                    strComRecv = strComRecv.Replace("ok", "");
                    strComRecv = strComRecv.Replace("Revision:", "");
                    pFunction.Version = strComRecv;
                    // Either of the two model markers selects eName.E27.
                    if (strComRecv.Contains("364-S4_V") || strComRecv.Contains("892G-S4_V"))
                    {
                        equip = eName.E27;
                        // The pattern requires exactly one digit in each part. For example,
                        // "_V1.2.3_D" gives 1*100 + 2*10 + 3 = 123, while "_V1.10.0_D" does not
                        // match.
                        Regex regex = new Regex(@"_V(\d)\.(\d)\.(\d)_D");
                        Match match = regex.Match(strComRecv);
                        if (match.Success)
                        {
                            versionNumber = Convert.ToInt32(match.Groups[1].ToString()) * 100 + Convert.ToInt32(match.Groups[2].ToString()) * 10 + Convert.ToInt32(match.Groups[3].ToString());
                            dataCollect.Equip = equip;
                            uart2 = 0;
                        }
                        // If the regex did not match, versionNumber keeps whatever value it had
                        // before, and that value is still copied into both channel entries.
                        for (int i = 0; i < 2; i++)
                        {
                            chanParmArry[i].versionNum = versionNumber;
                        }
                    }
                    else
                    {
                        strError = strError + "\r\n 选用工具 错误\r\n";
                    }
                    return true;
                }
                else
                {
                    strError = strError + "\r\n 读取 版本 错误\r\n";
                    return false;
                }
            }
            catch (Exception mistook)
            {
                Printf("\r\n AskVersion " + mistook.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Polls strComRecv every 200 ms until cmpStr appears, the time runs out, or the port is
        /// marked closed. Callers must write their command through SerialPortWrite first, because
        /// that clears the buffer; otherwise an older reply could satisfy the match.
        /// </summary>
        private bool WaitStr(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    // The budget is checked before each sleep, so a timeout of 1500 gives 8 sleeps
                    // and about 1600 ms of waiting. A timeout of 0 or less returns false without
                    // sleeping.
                    Thread.Sleep(200);
                    millisecond = millisecond - 200;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    // When the port is closed the wait stops at once instead of running out the
                    // timeout.
                    if (isSerialPortOpen == false)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException) { return false; }
            catch (Exception mistook)
            {
                Printf("\r\n WaitStr error" + mistook.ToString());
                return false;
            }
            finally
            {
                // The reply is echoed once for each raised waitReturn, and the flag is then
                // lowered. A reply containing ERROR goes through the red Printf, one containing OK
                // is lime, and anything else uses the default text colour.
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
        /// Same polling and echo as the single-string overload, but a match on either string counts
        /// as success. GointoAT uses it so that an ERROR reply also counts as reaching command
        /// mode.
        /// </summary>
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(200);
                    millisecond = millisecond - 200;
                    if (strComRecv.IndexOf(cmpStr1) >= 0)
                    {
                        return true;
                    }
                    if (strComRecv.IndexOf(cmpStr2) >= 0)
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
            catch (ThreadAbortException) { return false; }
            catch (Exception mistook)
            {
                Printf("\r\n WaitStr error" + mistook.ToString());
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
        /// Sends one command line. It clears strComRecv so the next WaitStr only sees the new
        /// reply, echoes the text, and returns false if the port is not usable.
        /// </summary>
        private bool SerialPortWrite(string text, bool delaydataOut)
        {
            try
            {
                if (needDataSource)//如果显示数据来源
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                // Only text containing "=" raises waitReturn. Commands without "=", such as ATO or
                // AT&F, need their callers to set the flag themselves if the reply should be
                // echoed.
                if (text.IndexOf("=") != -1)//如果是AT+命令  "="为AT命令的唯一特征
                    waitReturn = true;
                //*****接收缓冲区清空
                strComRecv = "";
                // The buffer is cleared before this check, so a failed send still discards any
                // earlier reply.
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                // delaydataOut appends CRLF. "+++" is sent without it on the first try in
                // GointoAT.
                if (delaydataOut)
                    text = text + "\r\n";//命令要加回车
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    // isSerialPortOpen is put back in line with the real port state, so later
                    // writes and waits fail fast.
                    isSerialPortOpen = false;
                    return false;
                }
                return true;
            }
            catch (Exception mistook)
            {
                Printf("\r\n SerialPortWrite error" + mistook.Message.ToString());
                return false;
            }
        }
        //********进入AT模式    ++++ ATO
        private bool GointoAT()
        {
            // Switches the module into command mode by sending "+++", which has no "=", so
            // waitReturn is raised by hand for the echo. A first try without CRLF waits 2000 ms
            // for OK. If that fails, a second try with CRLF accepts OK or ERROR.
            try
            {
                //******进入命令模式
                waitReturn = true;
                SerialPortWrite("+++", false);
                if (WaitStr("OK", 2000))
                {
                    return true;
                }
                //*逗留时间比较长 需要再来一次
                else
                {
                    waitReturn = true;
                    SerialPortWrite("+++", true);
                    if (WaitStr("OK", "ERROR", 2000))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception) { return false; }
            finally
            {
                // waitReturn is cleared on every exit, so a wait that did not end in an echo does
                // not leave the flag raised for the next, unrelated wait.
                if (waitReturn)
                    waitReturn = false;
            }
        }
        /// <summary>
        /// The single-argument form always writes in red, and callers use it for errors and failure
        /// messages. Exceptions are swallowed so that logging never breaks a command sequence.
        /// </summary>
        private void Printf(string Data)
        {

            try
            {
                    AddRichTextBoxText(textBox_comrev, Data, Color.Red);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Writes in the given colour. Worker threads block here until the UI thread has appended
        /// the text (see AddRichTextBoxText).
        /// </summary>
        private void Printf(string Str, Color color)
        {
            try
            {
                
                    AddRichTextBoxText(textBox_comrev, Str, color);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Closes the port and puts the UI back to its closed state. isclose is set to true at the
        /// end.
        /// </summary>
        private void ChooseProductHandle()
        {
            try
            {
                //关闭串口
                if (serialPort1.IsOpen)
                {
                    // closing is raised, and messages are pumped until listening drops, so Close
                    // does not run while that flag is set.
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                }
                isSerialPortOpen = false;
                SerialSelecteEnabledChange(true);
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);
                isclose = true;
            }
            catch (Exception mistook) { MessageBox.Show("\r\n ChooseProductHanlde" + mistook.Message.ToString()); }
        }
        /// <summary>
        /// Enables or disables the port selection controls and the refresh button together, so they
        /// cannot be changed while the port is open.
        /// </summary>
        private void SerialSelecteEnabledChange(bool State)
        {
            try
            {
                LoadComboBoxEnabled(comboBox_comport, State);
                LoadComboBoxEnabled(comboBox_combaud, State);
                LoadComboBoxEnabled(comboBox_comdata, State);
                LoadComboBoxEnabled(comboBox_comparity, State);
                LoadComboBoxEnabled(comboBox_comstop, State);
                LoadButtonEnabled(RefreshPortButton, State);
            }
            catch (Exception mistook)
            {
                Printf(mistook.Message.ToString());
            }
        }
        /// <summary>
        /// The open or close toggle is queued with BeginInvoke, so OpenSerialPort runs on the UI
        /// thread after this click handler returns.
        /// </summary>
        private void OPenPort_Click(object sender, EventArgs e)
        {
            try
            {
                OPenPort.BeginInvoke(new SpecialDelegate(OpenSerialPort));
            }
            catch (Exception mistook)
            {
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);
                SerialSelecteEnabledChange(true);
                Printf("\r\n OPenPort_Click" + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Toggles the port. When closed it applies the settings from the combo boxes, opens the
        /// port and locks the selectors. When open it closes the port and releases the selectors.
        /// Any open failure restores the closed state and shows a message box.
        /// </summary>
        private void OpenSerialPort()
        {
            try
            {
                if (!isSerialPortOpen)
                {
                    if (serialPort1.IsOpen)
                    {
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }
                    // SelectedItem is dereferenced directly, so an empty port list throws, and the
                    // catch below resets the UI.
                    serialPort1.PortName = comboBox_comport.SelectedItem.ToString();
                    int boud = Convert.ToInt32(comboBox_combaud.SelectedItem);
                    serialPort1.BaudRate = boud;
                    // Slower baud rates get longer timeouts. For example, 2400 baud sets waitTime
                    // to 13000 ms for AskVersion. Rates not listed here, such as 1800, keep the
                    // previous values.
                    if (boud >= 9600)
                    {
                        mustHaveDataTime = 2000;
                        waitTime = 5000;
                    }
                    else if (boud == 4800)
                    {
                        mustHaveDataTime = 2500;
                        waitTime = 8000;
                    }
                    else if (boud == 2400)
                    {
                        mustHaveDataTime = 2500;
                        waitTime = 13000;
                    }
                    else if (boud == 1200)
                    {
                        mustHaveDataTime = 3000;
                        waitTime = 20000;
                    }

                    // Only parity indices 0 to 2 and stop-bit indices 0 to 1 are mapped. Any other
                    // index leaves the port's current setting in place.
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
                    serialPort1.DataBits = Convert.ToInt32(comboBox_comdata.SelectedItem);
                    if (comboBox_comstop.SelectedIndex == 0)
                    {
                        serialPort1.StopBits = StopBits.One;
                    }
                    else if (comboBox_comstop.SelectedIndex == 1)
                    {
                        serialPort1.StopBits = StopBits.Two;
                    }
                    // The open state, hidden panel and locked selectors are only applied after
                    // Open succeeds. If Open throws, the catch leaves everything in the closed
                    // state.
                    serialPort1.Open();
                    MonoSerialEvents.Start(serialPort1);
                    isSerialPortOpen = true;
                    panel_comport.Visible = false;
                    panelComportVisible = false;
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
                    // Closing also clears isThreadAlive, so the worker buttons accept a new task
                    // even if a worker is still running.
                    isThreadAlive = false;
                    LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);
                    SerialSelecteEnabledChange(true);
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception mistook)
            {
                SerialSelecteEnabledChange(true);
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, Properties.Resources.软件图标01_16);
                MessageBox.Show(mistook.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //重启功能模块
        private void Restart_Click(object sender, EventArgs e)
        {
            // Starts the restart worker. It returns silently if another worker is running, and
            // prints a message if the port is closed. isThreadAlive is raised here, before the
            // thread starts, and the worker lowers it in its finally block.
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(RestartSyastem);
                myThread.Start();
            }
            catch (Exception mistook)
            {
                Printf("\r\n Restart_Click error" + mistook.ToString());
                return;
            }
        }
        private void RestartSyastem()
        {
            try
            {
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // AT+CFUN=1,1 is tried first as sent. Only if it gets no OK is command mode
                // entered and the command sent again.
                SerialPortWrite("AT+CFUN=1,1", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 设备重启 成功 \r\n", Color.Lime);
                }
                else
                {
                    if (GointoAT())//这个函数的意思是进入指令输入状态，是一个子功能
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
            catch (Exception mistook)
            {
                Printf("\r\n RestartSyastem error" + mistook.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        //恢复出厂设置
        private void Reset_Fac_Click(object sender, EventArgs e)
        {
            // Starts FactoryFunction with the same single-worker and open-port guards as
            // Restart_Click.
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(FactoryFunction);
                myThread.Start();
            }
            catch (Exception mistook)
            {
                Printf("\r\n Reset_Fac_Click" + mistook.ToString());
                return;
            }
        }
        /// <summary>
        /// Sends AT&amp;F, and if there is no OK, enters command mode and tries once more. There is
        /// no catch block, so an exception here still lowers isThreadAlive in finally but is not
        /// printed.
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
                // AT&F has no "=", so waitReturn is raised by hand before each send to have the
                // reply echoed.
                waitReturn = true;
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 恢复出厂设置 成功 \r\n", Color.Lime);
                }
                else
                {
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
        private void Exit_Config_Click(object sender, EventArgs e)
        {
            // Starts GotoTrans under the same single-worker and open-port guards.
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("\r\n未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(GotoTrans);
                myThread.Start();
            }
            catch (Exception mistook)
            {
                Printf("\r\n Exit_Config_Click error" + mistook.ToString());
                return;
            }
        }
        /// <summary>
        /// Sends ATO to leave command mode. There is a single attempt with a 1500 ms timeout, and
        /// command mode is not entered first.
        /// </summary>
        private void GotoTrans()
        {
            try
            {
                // ATO has no "=", so the echo flag is raised here.
                waitReturn = true;
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", 1500))
                {
                    Printf("\r\n 退出配置状态 成功\r\n", Color.Lime);
                }
                else
                {
                    Printf("\r\n 退出配置状态 失败\r\n");
                }
            }
            catch (Exception mistook)
            {
                Printf("\r\n GotoTrans error" + mistook.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        private void Enter_Config_Click(object sender, EventArgs e)
        {
            // Starts GetIntoAtModeFunction under the same single-worker and open-port guards.
            try
            {
                if (isThreadAlive == true)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(GetIntoAtModeFunction);
                myThread.Start();
            }
            catch (Exception mistook)
            {
                Printf("\r\n Enter_Config_Click error " + mistook.Message.ToString());
                return;
            }
        }
        private void GetIntoAtModeFunction()
        {
            try
            {
                if (GointoAT())
                {
                    Printf("\r\n已经进入AT模式\r\n",Color.Lime);
                    // uart1 is set to 1 only after command mode has been entered successfully.
                    uart1 = 1;
                    return;
                }
                else
                {
                    Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
                }
            }
            catch (ThreadAbortException) { }
            catch (Exception mistook)
            {
                Printf("\r\n GetIntoAtModeFunction error" + mistook.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        //*****显示/隐藏串口设置面板
        private void button_comselect_Click(object sender, EventArgs e)
        {
            // Shows or hides the port settings panel. panelComportVisible is also cleared by
            // OpenSerialPort, which keeps the next toggle in step.
            try
            {
                panelComportVisible = !panelComportVisible;
                LoadPanelVisiable(panel_comport, panelComportVisible);
            }
            catch (Exception mistook)
            {
                Printf("\r\n Button_comselect_Click" + mistook.Message.ToString());
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Shows an information dialog with support contact details.
        /// </summary>
        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("请添加微信号：demo_support \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception mistook)
            {
                Printf("\r\n FAE_Click" + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Opens the shop page through the shell's default handler.
        /// </summary>
        private void Taobao_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://shop.example");
            }
            catch (Exception mistook)
            {
                Printf("\r\n Taobao_Click" + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Sends the send box content as raw bytes, either parsed hex or encoded text. It does not
        /// go through SerialPortWrite, so strComRecv is not cleared.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)
        {
            try
            {
                // No reply is awaited for free-form sends, so waitReturn is lowered to stop a
                // later WaitStr from echoing the incoming data.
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
                    byte[] data;
                    // The text is encoded to GB2312 bytes through a UTF-8 round trip, with CRLF
                    // added when addNewLine is set.
                    Encoding code = Encoding.GetEncoding("GB2312");
                    if (addNewLine)
                    {
                        data = Encoding.Convert(Encoding.UTF8, code, Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend) + "\r\n"));
                    }
                    else
                    {
                        data = Encoding.Convert(Encoding.UTF8, code, Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend)));
                    }
                    serialPort1.Write(data, 0, data.Length);
                    if (needDataSource)
                    {
                        Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                    }
                    else
                    {
                        Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                    }
                }
            }
            catch (Exception mistook)
            {
                Printf("\r\n ButtonSendClick" + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Checks the send box as hex text, turns it into bytes with MyConvert.StringToHex, and
        /// optionally appends a CRC-16 before writing and echoing the frame in hex.
        /// </summary>
        private void ButtonSendHexData()
        {
            try
            {
                byte[] data;
                Encoding code = Encoding.GetEncoding("GB2312");
                // Spaces and line breaks are removed first, so "01 03\r\n00 00" is checked as
                // "01030000".
                string text = GetTextBoxText(textBox_comsend).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                data = Encoding.Convert(Encoding.UTF8, code, Encoding.UTF8.GetBytes(text));
                // An odd number of characters is rejected, because two hex digits make one byte.
                if (data.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                else
                {
                    for (int i = 0; i < data.Length; i++)
                    {
                        // Each character must be 0-9, A-F or a-f. Any other character stops the
                        // send with a message.
                        if ((data[i] >= 0x30 && data[i] <= 0x39) || (data[i] >= 0x41 && data[i] <= 0x46) || (data[i] >= 0x61 && data[i] <= 0x66))
                        {

                        }
                        else
                        {
                            Printf("请输入偶数位16进制字符！\r\n");
                            return;
                        }
                    }
                }
                byte[] sendData = MyConvert.StringToHex(data, data.Length);
                if (needCrc16Check == true)
                {
                    int value = MyConvert.Crc16(sendData, sendData.Length);
                    int crcLength = sendData.Length + 2;
                    byte[] crcSendData = new byte[crcLength];
                    sendData.CopyTo(crcSendData, 0);
                    // The CRC is appended low byte first. For example, a value of 0x1234 adds the
                    // bytes 0x34 and 0x12.
                    crcSendData[crcLength - 2] = (byte)(value & 0xFF);
                    crcSendData[crcLength - 1] = (byte)(value >> 8);
                    serialPort1.Write(crcSendData, 0, crcSendData.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < crcSendData.Length; i++)
                    {
                        Printf(crcSendData[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(sendData, 0, sendData.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < sendData.Length; i++)
                    {
                        Printf(sendData[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception mistook)
            {
                Printf("\r\nButtonSendHexData" + mistook.Message.ToString());
            }
        }
       
        /// <summary>
        /// Clears the receive box through BlockingLoadRichTextBoxText, with the default text
        /// colour.
        /// </summary>
        private void ClearReceiveTextBoxButton_Click(object sender, EventArgs e)
        {
            try
            {
                BlockingLoadRichTextBoxText(textBox_comrev, "", SystemColors.WindowText);
            }
            catch (Exception mistook) { MessageBox.Show("\r\n ClearButton" + mistook.Message.ToString()); }
        }
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            // needHexSend decides whether button_send_Click sends parsed hex or encoded text.
            try
            {
                needHexSend = GetCheckBoxChecked(SendDataFormatIsHex);
            }
            catch (Exception mistook)
            {
                Printf("\r\n CRC16Enable_CheckedChanged " + mistook.Message.ToString());
            }
        }

        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // isHexDisplay is only stored here.
                isHexDisplay = GetCheckBoxChecked(HEXDisplay);
            }
            catch (Exception mistook)
            {
                Printf("\r\n HEXDisplay_CheckedChanged" + mistook.Message.ToString());
            }
        }
        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // needCrc16Check controls whether ButtonSendHexData appends the CRC-16.
                needCrc16Check = GetCheckBoxChecked(CRC16Enable);
            }
            catch (Exception mistook)
            {
                Printf("\r\n CRC16Enable_CheckedChanged " + mistook.Message.ToString());
            }
        }
        //*****发送时追加换行
        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // addNewLine controls whether text-mode sends get a trailing CRLF.
                addNewLine = GetCheckBoxChecked(checkBox_newline);
            }
            catch (Exception mistook)
            {
                Printf("\r\n AddNewLine" + mistook.Message.ToString());
            }
        }

        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // needDataSource adds Tx prefixes to the echoed output in SerialPortWrite and in
                // text-mode sends.
                needDataSource = GetCheckBoxChecked(DataSource);
            }
            catch (Exception mistook)
            {
                Printf("\r\n DataSource " + mistook.Message.ToString());
            }
        }
        /// <summary>
        /// Sets Enabled from any thread. Off the UI thread the change is queued with BeginInvoke
        /// and not awaited, so it may happen after this call returns.
        /// </summary>
        public void LoadButtonEnabled(Button Name, bool Enabled)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new DelegateChangeButtonEnabled(AsynchrounousChangeButtonEnabled), new object[] { Name, Enabled });
                }
                else
                {
                    Name.Enabled = Enabled;
                }
            }
            catch (Exception) { }
        }
        private void AsynchrounousChangeLabelEnabled(Label Name, bool Enabled)
        {
            try
            {
                Name.Enabled = Enabled;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Same thread-marshalling pattern as LoadButtonEnabled, for labels.
        /// </summary>
        public void LoadLabelEnabled(Label Name, bool Enabled)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new DelegateChangeLabelEnabled(AsynchrounousChangeLabelEnabled), new object[] { Name, Enabled });
                }
                else
                {
                    Name.Enabled = Enabled;
                }
            }
            catch (Exception) { }
        }
        private void AsynchrounousChangeButtonEnabled(Button Name, bool Enabled)
        {
            try
            {
                Name.Enabled = Enabled;
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Appends coloured text from any thread. Off the UI thread it calls BeginInvoke and then
        /// EndInvoke, which blocks the worker until the append is done, so the log stays in the
        /// order it was written.
        /// </summary>
        public void AddRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult result = Name.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Name, Data, color });
                    Name.EndInvoke(result);
                }
                else
                {
                    // The selection is moved to the end and coloured before AppendText, so the new
                    // text takes that colour and earlier text keeps its own.
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;
                    Name.SelectionColor = color;
                    Name.AppendText(Data);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Runs on the UI thread and carries out the colour-then-append steps for
        /// AddRichTextBoxText.
        /// </summary>
        private void AsynchronousAddRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;
                Name.SelectionColor = color;
                Name.AppendText(Data);
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Sets a label's image from any thread, queuing the change without waiting when called off
        /// the UI thread. It is used to switch the open or close icon.
        /// </summary>
        public void LoadLabelImage(Label name, Bitmap imageName)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    name.BeginInvoke(new DelegateLoadLabelImage(AsynchrounousLoadButtonImage), new object[] { name, imageName });
                }
                else
                {
                    name.Image = imageName;
                }
            }
            catch (Exception) { }
        }
        private void AsynchrounousLoadButtonImage(Label name, Bitmap imageName)
        {
            try
            {
                name.Image = imageName;
            }
            catch (Exception) { }
        }
    }
}
