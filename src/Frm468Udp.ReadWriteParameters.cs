/*
 * Reads and writes a networked serial device's configuration over UDP with AT commands. Each
 * operation first enters configuration mode with GetIntoAtMode. Every command then gets the prefix
 * from GetMacHeadStr, and each OK reply is awaited in the shared receive buffer. Reading sends
 * AT+ALL?, retries failed items one by one, leaves with ATO and refreshes the controls from
 * pFunction and chanParmArry. Writing runs on a worker thread started by LblSetParm_Click: the
 * selected port's settings or the public settings are taken from the controls, sent one command at
 * a time with short pauses, and saved with AT&W. isThreadAlive marks a running operation, and the
 * shared errorCount counts consecutive failed commands.
 */
using System;
using System.Collections.Concurrent;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        #region 读取参数
        /// <summary>
        /// Reads every parameter from the device in one pass. The steps run in a fixed order:
        /// configuration mode is entered, then the optional web login query and AT+ALL? are
        /// answered into the shared receive buffer, then parsing and retries follow. Only after
        /// that is ATO sent to leave configuration mode and the controls refreshed.
        /// </summary>
        private void ReadParmFunction()
        {
            if (!GetIntoAtMode())
            {
                cEquipList.PrintLog("\r\n 进入配置状态失败");
                // The count check limits the icon update to an entry whose index lies inside the
                // equipment list; the icon index is then picked from isEncrypt and redrawn.
                if (equipList.equpipNum > equipList.lastOperateEquip.index)
                {
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                }
                return;
            }

            // This prefix goes in front of every command in the read, including the ATO that ends
            // it.
            string strMacHead = GetMacHeadStr();

            // The web login query is sent only when versionNum is above this threshold. At the
            // threshold or below it, the web account fields keep their current values.
            if (versionNum > 20220303)
            {
                UdpSendData(strMacHead + "AT+WEBLOGIN?\r\n");
                if (WaitStr("OK", 5000))
                {
                    string recvStr = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    // Spaces are stripped before matching. A reply such as +WEBLOGIN: "u1", "p1"
                    // therefore still matches, giving u1 in group 1 and p1 in group 2.
                    recvStr = recvStr.Replace(" ", "");
                    Regex weblogin = new Regex("\\+WEBLOGIN:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\"");
                    Match maMatch = weblogin.Match(recvStr);
                    // A failed match has only group 0, so the fields keep their values when the line is missing.
                    if (maMatch.Groups.Count == 3)
                    {
                        pFunction.TxtWebAccount = maMatch.Groups[1].Value.ToString();
                        pFunction.TxtWebSecreat = maMatch.Groups[2].Value.ToString();
                    }
                }
            }

            // AT+ALL? returns everything in one reply, so it gets a 30000 ms wait and the expected
            // length expectLen, unlike the 3000 ms single-command waits used on retry.
            UdpSendData(strMacHead + "AT+ALL?\r\n");
            if (!WaitStr("OK", expectLen, 30000))
            {
                cEquipList.PrintLog("\r\n 读取命令失败");
                if (equipList.equpipNum > equipList.lastOperateEquip.index)
                {
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                }
                return;
            }

            // A non-empty result from regexAllUdprecvStr is treated as a parse failure. It
            // triggers RetrySingleCmd, which re-queries only the items flagged in errorArray.
            String returnErrorStr = regexAllUdprecvStr();
            if (returnErrorStr != "")
            {
                // RetrySingleCmd prints its own failure text. On failure the string is emptied
                // here, so only the retry's messages are logged; on success the log shows the read
                // as successful.
                if (RetrySingleCmd())
                {
                    returnErrorStr = "\r\n 设备参数读取成功";
                }
                else
                {
                    returnErrorStr = "";
                }
            }

            // ATO is sent after all reads even when some items failed, so the device is asked to
            // leave configuration mode in every case that got this far. A failure to leave is
            // appended to the log text.
            if (!SetCmd(strMacHead + "ATO"))
            {
                returnErrorStr += "\r\n 退出配置状态失败";
            }
            // The port control is refreshed from chanParmArry only when chanCtrlIndex selects one
            // of the eight serial ports; the public control is always refreshed.
            if (chanCtrlIndex < 8) chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
            pUControl1.RefreshControl(pFunction);
            cEquipList.PrintLog(returnErrorStr);

            // Clearing the flag lets LblSetParm_Click accept the next request.
            isThreadAlive = false;
        }

        /// <summary>
        /// Re-queries every item whose errorArray flag is set, one AT+&lt;name&gt;? command at a
        /// time, taking the name from cmdArray at the same index. Each item gets up to three
        /// attempts of 3000 ms, and an attempt ends the retries as soon as regexSingleUdprecvStr
        /// returns an empty string. Returns true only when no item failed all three attempts, and
        /// prints the collected failure text either way.
        /// </summary>
        private bool RetrySingleCmd()
        {
            try
            {
                string strMacHead = GetMacHeadStr();
                string returnErrorStr = "";
                for (int i = 0; i < errorArray.Length; i++)
                {
                    // Index 1 is never retried, even when its error flag is set.
                    if (1 == i) continue;
                    if (errorArray[i])//出现错误
                    {
                        for (int count = 0; count < 3; count++)//重试
                        {
                            UdpSendData(strMacHead + "AT+" + cmdArray[i] + "?\r\n");
                            // A reply without OK within 3000 ms moves on to the next attempt. For
                            // example, an item that times out at count 0 and 1 and parses at count
                            // 2 adds nothing to the error text.
                            if (WaitStr("OK", 3000))
                            {
                                string recvStr = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                                string regexErr = regexSingleUdprecvStr(i, recvStr);//单条数据读取
                                if (regexErr == "")
                                {
                                    break;//读取成功
                                }
                                else if (count == 2)
                                {
                                    returnErrorStr += regexErr;
                                    break;
                                }

                            }
                            // This is reached with count 2 only when the third attempt timed out,
                            // because a third-attempt success or parse failure has already broken
                            // out above.
                            if (count == 2) returnErrorStr = returnErrorStr + "读取 " + cmdArray[i] + "失败";
                        }
                    }
                }

                // The collected text is printed here as well as being reflected in the return
                // value, so the caller does not log it again.
                cEquipList.PrintLog(returnErrorStr);
                if (returnErrorStr != "")
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region 设置参数

        private void LblSetParm_Click(object sender, EventArgs e)
        {
            // Ignores clicks while an operation is running. The write then starts on a new thread,
            // so its blocking waits and sleeps run off the UI thread.
            if (isThreadAlive) return;
            isThreadAlive = true;

            // An index below 8 means a serial port is selected and its settings are written; any
            // other index writes the public device settings.
            if (chanCtrlIndex < 8)
            {
                thdTrigger = new Thread(SetPortParmFunction);
                thdTrigger.Start();
            }
            else
            {
                thdTrigger = new Thread(SetPublicParmFunction);
                thdTrigger.Start();
            }
        }

        /// <summary>
        /// SetCmd and SetCmda update errorCount. A success resets it to 0 and each
        /// failure adds 1. The "errorCount &gt; 3" checks in SetPortParmFunction depend on this.
        /// </summary>
        private bool SetCmd(string cmdStr)
        {
            // This overload makes a single 3500 ms attempt. The two-argument overload and SetCmda
            // each resend once after a timeout.
            UdpSendData(cmdStr + "\r\n");
            if (WatiCmdReturn("OK", 3500))
            {
                errorCount = 0;
                return true;
            }
            else
            {
                errorCount++;
                return false;
            }
        }

        /// <summary>
        /// Sends the command and, if no OK comes within waitTime ms, sends it once more; with 3000
        /// ms that is up to 6000 ms. This overload leaves errorCount unchanged, so an errorCount
        /// check right after it sees the value left by the previous SetCmd or SetCmda call.
        /// </summary>
        private bool SetCmd(string cmdStr, int waitTime)
        {
            UdpSendData(cmdStr + "\r\n");
            if (WatiCmdReturn("OK", waitTime))
            {
                return true;
            }
            else
            {
                UdpSendData(cmdStr + "\r\n");
                if (WatiCmdReturn("OK", waitTime))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// This works like the two-argument SetCmd but always waits 4000 ms per attempt, so one
        /// command can take up to 8000 ms. Like SetCmd, it resets errorCount on success and adds 1 on failure.
        /// </summary>
        private bool SetCmda(string cmdStr)
        {
            UdpSendData(cmdStr + "\r\n");
            if (WatiCmdReturn("OK", 4000))
            {
                errorCount = 0;
                return true;
            }
            else
            {
                UdpSendData(cmdStr + "\r\n");
                if (WatiCmdReturn("OK", 4000))
                {
                    errorCount = 0;
                    return true;
                }
                else
                {
                    errorCount++;
                    return false;
                }
            }
        }

        //设置公共参数
        private void SetPublicParmFunction()
        {
            // Collects one message per failed command; an empty string at the end means every
            // write and the save succeeded. errorCount is never checked in this method, so a
            // failed write does not stop the later ones.
            string setParmErrReslutStr = "";

            // ControlGetFocus runs on the UI thread through BeginInvoke, and EndInvoke blocks this
            // worker until that call has finished, before any command is sent.
            IAsyncResult focusResult = this.LblReadParm.BeginInvoke(new DelegateLable(ControlGetFocus), this.LblSetParm);
            this.LblReadParm.EndInvoke(focusResult);

            if (!GetIntoAtMode())
            {
                cEquipList.PrintLog("\r\n 进入配置状态失败");
                // This return also clears isThreadAlive.
                isThreadAlive = false;
                return;
            }

            // The public settings are read from pUControl1 only after configuration mode is
            // entered. This snapshot replaces pFunction, the same object ReadParmFunction shows in
            // that control.
            pFunction = pUControl1.GetControl();

            string strMacHead = GetMacHeadStr();

            if (!SetCmda(strMacHead + "AT+RESTTIME=" + pFunction.TxtRestTime))
            {
                setParmErrReslutStr += "\r\n 定时重启 设置失败";
            }
            Thread.Sleep(100);
            if (!SetCmda(strMacHead + "AT+IPCONFIG=" + pFunction.CboDhcp.ToString() + "," + pFunction.TxtLocalIp + "," +
               pFunction.TxtGateway + "," + pFunction.TxtSubNetMask + "," + pFunction.TxtDns))
            {
                setParmErrReslutStr += "\r\n 设备本地网络参数 设置失败";
            }
            Thread.Sleep(100);
            if (!SetCmda(strMacHead + "AT+DEVICEID=\"" + pFunction.TxtDeviceid + "\""))
            {
                setParmErrReslutStr += "\r\n DEVICEID 设置失败";
            }
            Thread.Sleep(100);

            // AT&W comes after the three writes so the device stores them. It uses the two-attempt
            // overload with 3000 ms per attempt.
            if (!SetCmd(strMacHead + "AT&W", 3000))
            {
                setParmErrReslutStr += "\r\n 保存参数 失败";
            }

            if (setParmErrReslutStr == "")
            {
                cEquipList.PrintLog("\r\n 公共参数设置成功");
            }
            else
            {
                cEquipList.PrintLog(setParmErrReslutStr);
            }
            isThreadAlive = false;
        }
        //设置串口参数
        private void SetPortParmFunction()
        {
            // Gathers failure messages for the finally block, which logs them, or a success
            // message when empty, on every exit path. i is declared here for the Modbus list loop
            // further down.
            string setParmErrReslutStr = "";
            int i = 0;
            try
            {
                IAsyncResult focusResult = this.LblReadParm.BeginInvoke(new DelegateLable(ControlGetFocus), this.LblSetParm);
                this.LblReadParm.EndInvoke(focusResult);

                // On this failure the message is set and the return passes through finally, which
                // logs it, clears isThreadAlive and still calls SaveParmeter.
                if (!GetIntoAtMode())
                {
                    isThreadAlive = false;
                    setParmErrReslutStr = "\r\n 进入配置状态失败";
                    return;
                }

                // The port's settings are copied from chanControl into chanParmArry at the
                // selected index, so the stored copy matches what is sent. errorCount is zeroed so
                // that failures from earlier runs do not count toward the limit.
                chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                errorCount = 0;
                string strMacHead = GetMacHeadStr();

                // Port numbers in commands are one-based, so chanCtrlIndex 0 sends
                // AT+UARTCFG=1,... and chanCtrlIndex 2 sends 3. The baud rate goes through
                // UConvert.ReturnBaudRateString; data length, parity and stop bit are sent as
                // their numeric values.
                if (!SetCmda(strMacHead + "AT+UARTCFG=" + (chanCtrlIndex + 1).ToString() + "," + UConvert.ReturnBaudRateString(chanParmArry[chanCtrlIndex].CboBaudRate) + "," +
                    chanParmArry[chanCtrlIndex].CboDataLen.ToString() + "," + chanParmArry[chanCtrlIndex].CboParity.ToString() + "," + chanParmArry[chanCtrlIndex].CboStopBit.ToString()))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 串口参数 设置失败";
                    // Every errorCount check in this method reads the counter that SetCmd and
                    // SetCmda update, which is reset before the first write of this run.
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                // A success resets the counter, so only an unbroken run of failures stops the
                // method. Failures, failures, success, failure leaves errorCount at 1. With
                // maxErrorCount 3, the fourth failure in a row returns.
                if (!SetCmda(strMacHead + "AT+UARTTIME=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtPacketTime))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 串口分包时间 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+AUTOATO=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtAutoAto))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 串口分包时间 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+CACHE=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboCache.ToString()))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 缓存 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+RFCEN=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboRFCEN.ToString()))//RFCEN
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 同步波特率 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+LOG=" + (chanCtrlIndex + 1).ToString() + "," +
                    chanParmArry[chanCtrlIndex].CboNetState.ToString() + "," + chanParmArry[chanCtrlIndex].CboStartUp.ToString() + "," + chanParmArry[chanCtrlIndex].CboException.ToString()))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 日志 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                // Work mode 255 takes a short path that sends only AT+SOCKET and AT&W. The return
                // skips the heartbeat, registration, Modbus, timeout and polling settings, and
                // finally still logs and saves.
                if (chanParmArry[chanCtrlIndex].CboWorkMode == 255)
                {
                    // A target that UConvert.IsIpStr accepts is sent bare as the last field.
                    // Anything else, such as a host name, is wrapped in double quotes.
                    if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
                    {
                        if (!SetCmda(strMacHead + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                           chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " SCOKET 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }
                    else
                    {
                        if (!SetCmda(strMacHead + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                           chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " SOCKET 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }

                    if (!SetCmd(strMacHead + "AT&W", 3000))
                    {
                        setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 保存参数 失败";
                        if (errorCount > maxErrorCount) return;
                    }
                    Thread.Sleep(100);
                    return;
                }

                // Modes 5 and 6 go to SetCloudParm, 7 to SetHttpParm, 8 to SetMqttParm and 9 to
                // SetWebSocket. Each helper adds its messages through the ref string, and
                // errorCount is checked once after it returns. SetHttpParm and SetMqttParm send
                // their own AT+SOCKET, so that command is not repeated here for those modes.
                if ((chanParmArry[chanCtrlIndex].CboWorkMode == 5) || (chanParmArry[chanCtrlIndex].CboWorkMode == 6))//云平台
                {
                    SetCloudParm(strMacHead, ref setParmErrReslutStr);
                    if (errorCount > maxErrorCount) return;
                    Thread.Sleep(100);
                }
                else if (chanParmArry[chanCtrlIndex].CboWorkMode == 7)//http
                {
                    SetHttpParm(strMacHead, ref setParmErrReslutStr);
                    if (errorCount > maxErrorCount) return;
                    Thread.Sleep(100);
                }
                else if (chanParmArry[chanCtrlIndex].CboWorkMode == 8)//MQTT
                {
                    SetMqttParm(strMacHead, ref setParmErrReslutStr);
                    if (errorCount > maxErrorCount) return;
                    Thread.Sleep(100);
                }
                else if (chanParmArry[chanCtrlIndex].CboWorkMode == 9)//webSocket
                {
                    SetWebSocket(strMacHead, ref setParmErrReslutStr);
                    Thread.Sleep(100);
                    if (errorCount > maxErrorCount) return;
                }
                else
                {
                    // All remaining work modes send AT+SOCKET directly, using the same
                    // bare-or-quoted target rule.
                    if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
                    {
                        if (!SetCmda(strMacHead + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                         chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " SCOKET 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }
                    else
                    {
                        if (!SetCmda(strMacHead + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                          chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " SOCKET 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }
                }

                // ChkHeartHex is sent as 1 or 0 through Convert.ToInt32(bool). The heartbeat data
                // is quoted and the heartbeat interval comes last:
                // AT+KEEPALIVE=<port>,<enable>,<hex>,"<data>",<time>.
                if (!SetCmda(strMacHead + "AT+KEEPALIVE=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboHeartEn.ToString() + "," +
                    System.Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkHeartHex).ToString() + ",\"" + chanParmArry[chanCtrlIndex].TxtHeartData + "\"," + chanParmArry[chanCtrlIndex].TxtHeartTime))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 心跳包 设置失败";
                    if (errorCount > maxErrorCount) return;
                }

                Thread.Sleep(100);

                // Sends registration mode, registration info, the hex flag as 1 or 0, and the
                // quoted registration data for the selected port.
                if (!SetCmda(strMacHead + "AT+REGIS=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboRegisMode.ToString() + "," +
                    chanParmArry[chanCtrlIndex].CboRegisInfo.ToString() + "," + System.Convert.ToInt32(chanParmArry[chanCtrlIndex].ChekRegisHex).ToString() + ",\"" +
                    chanParmArry[chanCtrlIndex].TxtRegisData + "\""))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+TCPMODBUS=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboDataConvert.ToString()))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 数据转换 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                // AT+KEEPSERVERLIVE always sends 1 for the selected port. Its failure adds no
                // message text and only counts toward errorCount.
                if (!SetCmda(strMacHead + "AT+KEEPSERVERLIVE=" + (chanCtrlIndex + 1).ToString() + ",1"))
                {
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+DSCTIME=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtDscTime))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 无网络连接超时重启 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+ACKTIME=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtAckTime))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 无下行数据超时重启 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                if (!SetCmda(strMacHead + "AT+PORTTIME=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtPortTime))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 无上行数据超时重启 设置失败";
                    if (errorCount > maxErrorCount) return;
                }
                Thread.Sleep(100);

                // CIPHEAD and MODBUSGW are sent only when versionNum is above this threshold.
                // REGREMAP additionally needs versionNum at or above a second, higher threshold.
                if (versionNum > 20220413)
                {
                    if (!SetCmda(strMacHead + "AT+CIPHEAD=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboTcpHead.ToString()))
                    {
                        setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " TcpHead 设置失败";
                        if (errorCount > maxErrorCount) return;
                    }
                    Thread.Sleep(100);

                    if (!SetCmda(strMacHead + "AT+MODBUSGW=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboModbusCacheEn.ToString() + "," +
                        chanParmArry[chanCtrlIndex].CboModbusCmdFormat.ToString() + "," + chanParmArry[chanCtrlIndex].TxtModbusRefreshTime + "," +
                        chanParmArry[chanCtrlIndex].TxtModbusCmdTimeOut))
                    {
                        setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " Modbus缓存 设置失败";
                        if (errorCount > maxErrorCount) return;
                    }
                    Thread.Sleep(100);

                    if (versionNum >= 20230625)
                    {
                        if (!SetCmda(strMacHead + "AT+REGREMAP=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboRegisRemap.ToString()))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 寄存器重映射 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }

                    // When CboModbusCacheEn is 0, the loop breaks on its first pass and no
                    // AT+MODBUSLIST is sent. Otherwise all ten entries of modbusCacheList go out
                    // as list numbers 1 to 10, each with enabled as 1 or 0, address, function
                    // number, start and length, so the list must hold at least ten items.
                    for (i = 0; i < 10; i++)
                    {
                        if (chanParmArry[chanCtrlIndex].CboModbusCacheEn == 0)
                        {
                            break;
                        }
                        if (!SetCmda(strMacHead + "AT+MODBUSLIST=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + "," +
                            (chanParmArry[chanCtrlIndex].modbusCacheList[i].enabled ? "1" : "0") + "," + chanParmArry[chanCtrlIndex].modbusCacheList[i].addr + "," +
                            chanParmArry[chanCtrlIndex].modbusCacheList[i].funNum.ToString() + "," + chanParmArry[chanCtrlIndex].modbusCacheList[i].start + "," +
                            chanParmArry[chanCtrlIndex].modbusCacheList[i].len))
                        {
                            setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " Modbus缓存范围" + (i + 1).ToString() + " 设置失败";
                            if (errorCount > maxErrorCount) return;
                        }
                        Thread.Sleep(100);
                    }
                }
                // No errorCount check follows SetPollParm, so its failures only show up through
                // the ref message.
                SetPollParm(strMacHead, ref setParmErrReslutStr);
                Thread.Sleep(100);

                // The save uses the two-argument SetCmd, which leaves errorCount as it was. The
                // check after it therefore reads the count left by the last earlier command.
                if (!SetCmd(strMacHead + "AT&W", 3000))
                {
                    setParmErrReslutStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " 保存参数 失败";
                    if (errorCount > maxErrorCount) return;
                }

            }
            catch (Exception exp)
            {
                // An exception logs the messages gathered so far and the exception text; finally
                // then runs as on any other exit.
                cEquipList.PrintLog(setParmErrReslutStr);
                cEquipList.PrintLog(exp.Message.ToString());

            }
            finally
            {
                // Runs on every exit, including the errorCount returns and the work mode 255 path.
                // An empty message becomes the success text and the result is logged.
                // isThreadAlive is cleared so a new click is accepted, and SaveParmeter is called.
                setParmErrReslutStr = (setParmErrReslutStr == "" ? "\r\n 参数设置成功" : setParmErrReslutStr);
                cEquipList.PrintLog(setParmErrReslutStr);
                isThreadAlive = false;
                SaveParmeter();
            }
        }

        /// <summary>
        /// Writes the MQTT settings for the selected port in a fixed order: client ID, user name
        /// and password, will, clean session, block info, keep-alive, five subscribe slots, two
        /// publish slots with their multi-ID entries, and AT+SOCKET. Failures only append to
        /// errStr. errorCount keeps counting across these calls for the caller's single check
        /// afterwards.
        /// </summary>
        private void SetMqttParm(string cHStr, ref string errStr)
        {
            if (!SetCmda(cHStr + "AT+MQTTCLIENTID=" + (chanCtrlIndex + 1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].TxtClientId + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT ClientID 设置失败";
            }
            Thread.Sleep(100);

            if (!SetCmda(cHStr + "AT+USERPWD=" + (chanCtrlIndex + 1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].TxtUserName + "\",\"" + chanParmArry[chanCtrlIndex].TxtUserPwd + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 用户名 密码 设置失败";
            }
            Thread.Sleep(100);

            // ChkWillEn and ChkWillKeep go out as 1 or 0, with the will topic and message quoted
            // and CboWillQos between them.
            if (!SetCmda(cHStr + "AT+WILL=" + (chanCtrlIndex + 1).ToString() + "," + System.Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkWillEn).ToString() + ",\"" +
                chanParmArry[chanCtrlIndex].TxtWillTopic + "\",\"" + chanParmArry[chanCtrlIndex].TxtWillMessage + "\"," +
                chanParmArry[chanCtrlIndex].CboWillQos.ToString() + "," + System.Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkWillKeep).ToString()))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 遗嘱 设置失败";
            }
            Thread.Sleep(100);

            if (!SetCmda(cHStr + "AT+CLEANSESSION=" + (chanCtrlIndex + 1).ToString() + "," + System.Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkCleanssion).ToString()))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 清除会话标准 设置失败";
            }
            Thread.Sleep(100);

            if (!SetCmda(cHStr + "AT+BLOCKINFO=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboBlockInfo.ToString()))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 屏蔽非订阅主题 设置失败";
            }
            Thread.Sleep(100);

            if (!SetCmda(cHStr + "AT+MQTTKEEP=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtMqttHeart))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 心跳 设置失败";
            }
            Thread.Sleep(100);

            for (int i = 0; i < 5; i++)
            {
                // A switch value of 3 sends the slot disabled, as
                // AT+MQTTSUB=<port>,<slot>,0,"topic",0. Any other value enables the slot and
                // passes that value last, so value 1 on port 1, slot 2 gives
                // AT+MQTTSUB=1,2,1,"topic",1. Enabled subscriptions are followed by a 500 ms pause
                // instead of 100 ms.
                if (chanParmArry[chanCtrlIndex].CboMSubSwitch[i] == 3)
                {
                    if (!SetCmda(cHStr + "AT+MQTTSUB=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + ",0,\"" +
                     chanParmArry[chanCtrlIndex].TxtMSub[i] + "\",0"))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 订阅主题" + (i + 1).ToString() + "失败";
                    }
                    Thread.Sleep(100);
                }
                else
                {
                    if (!SetCmda(cHStr + "AT+MQTTSUB=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + ",1" + ",\"" +
                      chanParmArry[chanCtrlIndex].TxtMSub[i] + "\"," + chanParmArry[chanCtrlIndex].CboMSubSwitch[i].ToString()))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 订阅主题" + (i + 1).ToString() + "失败";
                    }
                    Thread.Sleep(500);
                }
            }

            for (int i = 0; i < 2; i++)
            {
                // Publish slots follow the same rule as subscriptions: 3 sends the slot disabled
                // with a trailing 0, and any other value enables it with that value last.
                if (chanParmArry[chanCtrlIndex].CboMPubSwitch[i] == 3)
                {
                    if (!SetCmda(cHStr + "AT+MQTTPUB=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + ",0,\"" +
                     chanParmArry[chanCtrlIndex].TxtMPub[i] + "\",0"))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送主题" + (i + 1).ToString() + "失败";
                    }
                    Thread.Sleep(100);
                }
                else
                {
                    if (!SetCmda(cHStr + "AT+MQTTPUB=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + ",1,\"" +
                      chanParmArry[chanCtrlIndex].TxtMPub[i] + "\"," + chanParmArry[chanCtrlIndex].CboMPubSwitch[i].ToString()))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送主题" + (i + 1).ToString() + "失败";
                    }
                    Thread.Sleep(100);
                }

                // AT+MQTTMULID is sent for both slots whether the publish slot was enabled or not.
                // It carries CboMDPubSwitch and the quoted TxtMDPub.
                if (!SetCmda(cHStr + "AT+MQTTMULID=" + (chanCtrlIndex + 1).ToString() + "," + (i + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboMDPubSwitch[i].ToString() +
                ",\"" + chanParmArry[chanCtrlIndex].TxtMDPub[i] + "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送区分" + (i + 1).ToString() + "失败";
                }
                Thread.Sleep(100);
            }
            // The socket command comes last, with the same bare-or-quoted target rule as the port
            // writer, and carries the MQTT work mode.
            if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                 chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT工作模式 设置失败";
                }
                Thread.Sleep(100);
            }
            else
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                  chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT工作模式 设置失败";
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Writes the HTTP path, header and HTTP configuration (relink mode, HTTP mode, return
        /// option), then AT+SOCKET for the selected port. Failures only append to errStr and raise
        /// errorCount.
        /// </summary>
        private void SetHttpParm(string cHStr, ref string errStr)
        {
            if (!SetCmda(cHStr + "AT+PATH=" + (chanCtrlIndex + 1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].TxtPath + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " HTTP Path 设置失败";
            }
            Thread.Sleep(100);

            // The header's length is sent before the quoted header, so a 12-character header gives
            // AT+HTTPHEAD=<port>,12,"...". The length is String.Length, a count of UTF-16 code
            // units.
            if (!SetCmda(cHStr + "AT+HTTPHEAD=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].TxtHttpHead.Length.ToString() + ",\"" + chanParmArry[chanCtrlIndex].TxtHttpHead + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " HTTP 数据头 设置失败";
            }
            Thread.Sleep(100);

            if (!SetCmda(cHStr + "AT+HTTPCFG=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboRelinkMode.ToString() + "," +
                chanParmArry[chanCtrlIndex].CboHttpMode.ToString() + "," + chanParmArry[chanCtrlIndex].CboHttpReturn.ToString()))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " HTTP 配置参数 设置失败";
            }
            Thread.Sleep(100);

            // The target is sent bare when UConvert.IsIpStr accepts it and quoted otherwise, as in
            // the other AT+SOCKET commands.
            if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                 chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " HTTP工作模式 设置失败";
                }
                Thread.Sleep(100);
            }
            else
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].CboWorkMode.ToString() + "," +
                  chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " HTTP工作模式 设置失败";
                }
                Thread.Sleep(100);
            }
        }
        #endregion
    }
}
