/*
 * Pushes the settings entered on the form to a networked device as a series of AT commands sent
 * over UDP, each of which must be answered with "OK". A click on the set-parameters label starts
 * one worker thread, chosen by chanCtrlIndex: the serial-port routine, the CAN routine, or the
 * routine for settings that carry no channel number. Each routine moves focus on the UI thread and
 * enters AT mode. It then copies the panel values into a parameter object, prefixes every command
 * with the header from GetMacHeadStr, sends the commands in a fixed order and ends with AT&W.
 * Failures are collected as text lines and printed to the equipment log, and errorCount, shared
 * with SetCmd, lets the channel routines stop after a run of failures. isThreadAlive is the shared
 * busy flag that keeps a second run from starting until the current one clears it.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Web.Script.Serialization;


namespace TALVEBEX
{
    public partial class Frm468Udp_CAN500 : Form
    {
        #region 线程控制
        /// <summary>
        /// LblSetParm控件的单击事件 （独立线程发送）
        /// 开启独立线程，发送AT指令
        /// </summary>
        private void LblSetParm_Click(object sender, EventArgs e)
        {
            // Only one configuration run may be active: a click while a worker is still busy is
            // ignored. The flag is set here on the UI thread before the worker starts, and each
            // worker clears it on its exit paths.
            if (isThreadAlive) return;
            this.isThreadAlive = true;

            // Index 0 selects the serial-port routine, 1 and 2 the two CAN ports, and any other
            // value the routine for the settings without a channel number.
            if (this.chanCtrlIndex == 0)
            {
                // The handler only starts the thread and returns at once, so the form is not
                // blocked while the worker waits on device replies.
                this.thdTrigger = new Thread(this.SetPortParmFunction);
                this.thdTrigger.Start();
            }
            else if (this.chanCtrlIndex == 1 || this.chanCtrlIndex == 2)
            {
                // Both CAN indices use the same routine; it turns chanCtrlIndex into an array slot
                // itself.
                this.thdTrigger = new Thread(this.SetCanParmFunction);
                this.thdTrigger.Start();
            }
            else
            {
                this.thdTrigger = new Thread(this.SetPublicParmFunction);
                this.thdTrigger.Start();
            }
        }
        #endregion

        #region 功能函数
        /// <summary>
        /// 发送设置参数，并等待返回OK 默认3500S
        /// </summary>
        /// <param name="cmdStr">发送命令字符串</param>
        /// <returns>true发送成功</returns>
        bool SetCmd(string cmdStr)
        {
            // Every command is terminated with CR LF before it is sent. The call succeeds when
            // WatiCmdReturn reports "OK" within the wait of 3500 passed to it.
            this.UdpSendData(cmdStr + "\r\n");
            if (WatiCmdReturn("OK", 3500))
            {
                // A success resets the counter, so errorCount holds only consecutive failures. For
                // example fail, fail, OK leaves it at 0, and the callers' checks against
                // maxErrorCount fire only on an unbroken run of failures.
                this.errorCount = 0;
                return true;
            }
            else
            {                
                // Each failure adds one. Callers compare the count with maxErrorCount right after
                // the failing command and stop when it is greater: with maxErrorCount at 3, the
                // fourth failure in a row would end the run.
                this.errorCount += 1;
                return false;
            }
        }

        /// <summary>
        /// 发送设置参数，并等待返回OK 等待时间
        /// </summary>
        /// <param name="cmdStr">发送命令字符串</param>
        /// <param name="waitTime">等待时间S</param>
        /// <returns>true发送成功</returns>
        bool SetCmd(string cmdStr, int waitTime)
        {
            // This overload, used for AT&W, leaves errorCount unchanged and tries the command
            // twice. If no OK arrives within waitTime, the same line is sent again and awaited
            // once more, so the worst case is about two waits.
            this.UdpSendData(cmdStr + "\r\n");
            if (WatiCmdReturn("OK", waitTime))
            {
                return true;
            }
            else
            {
                this.UdpSendData(cmdStr + "\r\n");
                if (WatiCmdReturn("OK", waitTime))
                {
                    return true;
                }
                // False only after both attempts went without an OK.
                return false;
            }

        }


        #endregion

        #region 公共参数设置功能
        /// <summary>
        /// 公共参数设置功能
        /// 开启独立线程，发送AT指令
        /// 串口参数独立线程功能
        /// </summary>
        private void SetPublicParmFunction()
        {
            // Collects one line per failed command. It stays empty when every command succeeded,
            // and that selects the success message at the end.
            string str = "";
            //==============设置AT模式
            IAsyncResult focusResult = this.LblReadParm.BeginInvoke(new DelegateLable(this.ControlGetFocus), new object[] { LblSetParm });
            // BeginInvoke runs ControlGetFocus with LblSetParm on the UI thread, and EndInvoke
            // blocks this worker until that has run, so focus moves before any command is sent.
            this.LblReadParm.EndInvoke(focusResult);
            //===============进入AT================
            if (!this.GetIntoAtMode())
            {
                // If AT mode can't be entered, nothing is sent. The failure is logged and the busy
                // flag is cleared so another click can start a new run.
                this.cEquipList.PrintLog("\r\n 进入配置状态失败");
                this.isThreadAlive = false;
                return;
            }
            //按顺序发送AT命令控制键-------------------
            //--------公共参数
            this.pFunction = pUControl1.GetControl();
            //-----------组设备MAC命令头------------------
            string macHeadStr = this.GetMacHeadStr();
            //----------------定时重启
            if (!SetCmd(macHeadStr + "AT+RESTTIME=" + this.pFunction.TxtRestTime))// AT + RESTTIME =
            {
                // This routine never checks errorCount, so every command is tried in turn and each
                // failure just adds a line. The restart time goes out first, followed by IPCONFIG
                // with the DHCP choice, local IP, gateway, subnet mask and DNS, comma separated in
                // that order.
                str += "\r\n 定时重启 设置失败";
            }
            //------------------------设备本地网络参数
            //网络模式
            if (!SetCmd(macHeadStr + "AT+IPCONFIG=" + this.pFunction.CboDhcp.ToString() +
                            "," + this.pFunction.TxtLocalIp + "," + this.pFunction.TxtGateway + "," + this.pFunction.TxtSubNetMask + "," + this.pFunction.TxtDns))// AT + IPCONFIG =
            {
                str += "\r\n 设备本地网络参数 设置失败";
            }
            //-------------设备识别号
            if (!SetCmd(macHeadStr + "AT+DEVICEID=\"" + this.pFunction.TxtDeviceid + "\""))
            {
                // The device id is sent wrapped in double quotes.
                str += "\r\n DEVICEID 设置失败";
            }


            //============保存设置成功
            if (!SetCmd(macHeadStr + "AT&W", 3000))
            {
                // AT&W is sent last, after all settings, through the retrying overload. Its
                // failure is reported like any other setting.
                str += "\r\n 保存参数 失败";
            }
            //==============反馈参数设置
            if (str == "")
            {
                // The success message is printed only when no failure line was collected.
                this.cEquipList.PrintLog("\r\n 公共参数设置成功");
            }
            else
            {
                this.cEquipList.PrintLog(str);
            }
            // Clearing the flag lets the next click start another run.
            this.isThreadAlive = false;
        }
        #endregion

        #region CAN参数设置功能
        /// <summary>
        /// CAN参数设置功能
        /// 开启独立线程，发送AT指令
        /// 串口参数独立线程功能
        /// </summary>
        private void SetCanParmFunction()
        {
            // chanCtrlIndex 1 or 2 maps to slot 0 or 1 of canParmArry. The CAN commands use
            // chanIndex + 1 (1 or 2) as the port number, while the socket, heartbeat and timeout
            // commands further down use chanIndex + 2 (2 or 3).
            int chanIndex = this.chanCtrlIndex - 1;
            string str = "";//返回字符串
            // Every return inside this try still runs the finally block. That block logs str or
            // the success text, clears the busy flag and calls SaveParmeter.
            try
            {
                //==============设置AT模式
                IAsyncResult focusResult = this.LblReadParm.BeginInvoke(new DelegateLable(this.ControlGetFocus), new object[] { LblSetParm });
                // Same UI-thread focus step as in the other routines; EndInvoke makes the worker
                // wait for it.
                this.LblReadParm.EndInvoke(focusResult);
                //===============进入AT================
                if (!this.GetIntoAtMode())
                {
                    // On entry failure the message goes into str so the finally block logs it.
                    // SaveParmeter is still called there even though nothing was sent.
                    this.isThreadAlive = false;
                    str = "\r\n 进入配置状态失败";
                    return;
                }
                //按顺序发送AT命令控制键-------------------
                //-----------当前通道参数
                this.canParmArry[chanIndex] = this.canPortControl.GetControl();
                // The panel values for this port are stored in canParmArry before anything is
                // sent. The failure counter starts from zero for this run.
                this.errorCount = 0;
                //-----------组设备MAC命令头------------------
                string macHeadStr = this.GetMacHeadStr();

                //**********CAN模式*************
                //------------CAN模式
                if (!SetCmd(macHeadStr + "AT+CANMODE=" + (chanIndex + 1).ToString() +
                                "," + this.canParmArry[chanIndex].CanMode.ToString() + "," + this.canParmArry[chanIndex].CanBaud + "," + this.canParmArry[chanIndex].CanBack.ToString()))// AT + CANMODE =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " CANMODE 设置失败";
                    // Once more than maxErrorCount commands in a row have failed, the method
                    // returns, and the finally block reports the lines collected so far. The same
                    // check follows every setting below.
                    if (this.errorCount > maxErrorCount) return;
                }
                //-----------包长度  分包时间
                if (!SetCmd(macHeadStr + "AT+CANPACK=" + (chanIndex + 1).ToString() +
                                "," + this.canParmArry[chanIndex].CanPacketLen + "," + this.canParmArry[chanIndex].CanPacketTime))// AT + CANPACK =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " CANPACK 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //-----------掩码过滤
                if (!SetCmd(macHeadStr + "AT+CANMASK=" + (chanIndex + 1).ToString() +
                            "," + this.canParmArry[chanIndex].CanMask))// AT + CANMASK =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " CANMASK 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                // The CANMODE? query is sent after the mode, packet and mask settings, so its
                // reply is read back after they were sent.
                if (!SetCmd(macHeadStr + "AT+CANMODE?")) { str += "\r\n CANMODE 查询失败"; if (this.errorCount > maxErrorCount) return; }
                //正则表达式 \r\n1:
                string MyString = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                // The reply is taken from the raw receive buffer up to udpRecvIndex, decoded as
                // UTF-8. The pattern expects CR LF, the port number, a colon, three
                // comma-separated numbers and CR LF. For chanCtrlIndex 2 and the text
                // "\r\n2:1,5,0\r\n", group 1 is "1".
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\r\n" + chanCtrlIndex + @":(\d+),(\d+),(\d+)\r\n");
                System.Text.RegularExpressions.Match mc = reg.Match(MyString);//要匹配的字符
                // Only group 1, the first number, is used. It overwrites the CanMode value taken
                // from the panel.
                if (mc.Groups.Count == 4)
                {
                    this.canParmArry[chanCtrlIndex - 1].CanMode = Convert.ToInt32(mc.Groups[1].Value.ToString());
                    // Modes 1 and 2 need only the CAN settings above. They are saved with AT&W and
                    // the run ends without the socket, heartbeat, registration or timeout
                    // commands.
                    if (this.canParmArry[chanCtrlIndex - 1].CanMode == 1 || this.canParmArry[chanCtrlIndex - 1].CanMode == 2)
                    {
                        //============保存设置成功
                        if (!SetCmd(macHeadStr + "AT&W", 3000))
                        {
                            str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 保存参数 失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                        return;
                    }
                }
                else
                {
                    // When the group-count check fails, a read-failure line is added and the run
                    // ends without AT&W, so nothing sent earlier is saved on the device.
                    str += "\r\n  CANMODE 参数读取失败";
                    return;
                }

                // Work mode 255 sends only the socket line and AT&W. The heartbeat, registration
                // and timeout settings are skipped.
                if (this.canParmArry[chanIndex].CboWorkMode == 255)
                {
                    // A target accepted by UConvert.IsIpStr is sent bare, and any other target
                    // string is wrapped in double quotes. The same choice is made at every
                    // AT+SOCKET in this file.
                    if (UConvert.IsIpStr(this.canParmArry[chanIndex].TxtTargetIp))
                    {
                        //================SOCKET透传模式
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 2).ToString() +
                                    "," + this.canParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.canParmArry[chanIndex].TxtLocalPort + "," + this.canParmArry[chanIndex].TxtTargetPort + "," + this.canParmArry[chanIndex].TxtTargetIp))// AT + SOCKET =
                        {
                            str += "\r\n CAN口" + (chanIndex + 1).ToString() + " SCOKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                    else
                    {
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 2).ToString() +
                                    "," + this.canParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.canParmArry[chanIndex].TxtLocalPort + "," + this.canParmArry[chanIndex].TxtTargetPort + ",\"" + this.canParmArry[chanIndex].TxtTargetIp + "\""))//AT + SOCKET =
                        {
                            str += "\r\n CAN口" + (chanIndex + 1).ToString() + " SOCKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                    //============保存设置成功
                    if (!SetCmd(macHeadStr + "AT&W", 3000))
                    {
                        str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 保存参数 失败";
                        if (this.errorCount > maxErrorCount) return;
                    }
                    return;
                }


                //====================通道工作网络参数===========
                if (UConvert.IsIpStr(this.canParmArry[chanIndex].TxtTargetIp))
                {
                    // For other work modes the socket line comes first, followed by the heartbeat,
                    // registration and the three timeout settings.
                    if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 2).ToString() +
                                "," + this.canParmArry[chanIndex].CboWorkMode.ToString() +
                                "," + this.canParmArry[chanIndex].TxtLocalPort + "," + this.canParmArry[chanIndex].TxtTargetPort + "," + this.canParmArry[chanIndex].TxtTargetIp))// AT + SOCKET =
                    {
                        str += "\r\n CAN口" + (chanIndex + 1).ToString() + " SCOKET 设置失败";
                        if (this.errorCount > maxErrorCount) return;
                    }
                }
                else
                {
                    if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 2).ToString() +
                                "," + this.canParmArry[chanIndex].CboWorkMode.ToString() +
                                "," + this.canParmArry[chanIndex].TxtLocalPort + "," + this.canParmArry[chanIndex].TxtTargetPort + ",\"" + this.canParmArry[chanIndex].TxtTargetIp + "\""))// AT + SOCKET =
                    {
                        str += "\r\n CAN口" + (chanIndex + 1).ToString() + " SOCKET 设置失败";
                        if (this.errorCount > maxErrorCount) return;
                    }
                }
                //------------KEEPAALIVE
                string sendHeartStr = "";
                // Heartbeat mode 2 builds a fixed-layout hex string: one flag byte as two hex
                // digits, the frame id left-padded with '0' to 8 characters, then the data
                // right-padded with '0' to 16. For example, frameFormat 1 and frameType 0 give
                // 0x80 + 0x08 = 0x88, written "88". frameId "123" becomes "00000123" and data
                // "AABB" becomes "AABB000000000000", giving "8800000123AABB000000000000", 26
                // characters. Padding never shortens, so longer inputs give a longer string.
                if (this.canParmArry[chanIndex].CboHeartEn == 2)
                {
                    sendHeartStr = ((this.canParmArry[chanIndex].frameFormat == 1 ? 0x80 : 0x00) + (this.canParmArry[chanIndex].frameType == 1 ? 0x40 : 0x08)).ToString("X2")
                      + (this.canParmArry[chanIndex].frameId).PadLeft(8, '0') + this.canParmArry[chanIndex].TxtHeartData.PadRight(16, '0');
                }
                else
                {
                    // Any other heartbeat setting sends the data text unchanged.
                    sendHeartStr = this.canParmArry[chanIndex].TxtHeartData;
                }
                // The hex check value goes through Convert.ToInt32 so it is sent as a number. The
                // heartbeat text is quoted, and the period comes last.
                if (!SetCmd(macHeadStr + "AT+KEEPALIVE=" + (chanIndex + 2).ToString() + "," + this.canParmArry[chanIndex].CboHeartEn.ToString() +
                                "," + System.Convert.ToInt32(this.canParmArry[chanIndex].ChkHeartHex).ToString()
                                + ",\"" + sendHeartStr + "\"," + this.canParmArry[chanIndex].TxtHeartTime))// AT + KEEPALIVE =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 心跳包 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //------------REGIS
                if (!SetCmd(macHeadStr + "AT+REGIS=" + (chanIndex + 2).ToString() + "," + this.canParmArry[chanIndex].CboRegisMode.ToString() +
                     "," + this.canParmArry[chanIndex].CboRegisInfo.ToString() + "," + System.Convert.ToInt32(this.canParmArry[chanIndex].ChekRegisHex).ToString()
                                + ",\"" + this.canParmArry[chanIndex].TxtRegisData + "\""))// AT + REGIS =
                {
                    // The registration line carries the mode, the info choice, the hex flag as a
                    // number and then the quoted data.
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 注册包 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //------------网络数
                if (!SetCmd(macHeadStr + "AT+KEEPSERVERLIVE=" + (chanIndex + 2).ToString() + ",1"))
                {
                    // KEEPSERVERLIVE always sends the fixed value 1. A failure adds no text line
                    // but still counts toward errorCount and can end the run.
                    if (this.errorCount > maxErrorCount) return;
                }
                // DSCTIME, ACKTIME and PORTTIME each pass the panel text unchanged after the
                // channel number.
                if (!SetCmd(macHeadStr + "AT+DSCTIME=" + (chanIndex + 2).ToString() + "," + this.canParmArry[chanIndex].TxtDscTime))// AT + DSCTIME =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 无网络连接超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                if (!SetCmd(macHeadStr + "AT+ACKTIME=" + (chanIndex + 2).ToString() + "," + this.canParmArry[chanIndex].TxtAckTime))// AT + ACKTIME =
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 无下行数据超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //---------------通道参数

              
                if (!SetCmd(macHeadStr + "AT+PORTTIME=" + (chanIndex + 2).ToString() + "," + this.canParmArry[chanIndex].TxtPortTime))
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 无上行数据超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }



                //============保存设置成功
                if (!SetCmd(macHeadStr + "AT&W", 3000))
                {
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " 保存参数 失败";
                    // The final AT&W uses the retrying overload, which does not change errorCount.
                    // This check can therefore only fire if earlier failures had already pushed
                    // the count past the limit.
                    if (this.errorCount > maxErrorCount) return;
                }
                return;
            }
            catch (Exception ex)
            {
                // On an exception, the lines collected so far and the exception message are logged
                // here. The finally block then logs str again.
                this.cEquipList.PrintLog(str);
                this.cEquipList.PrintLog(ex.Message.ToString());
            }
            finally
            {
                // An empty str means no failure line was collected, so the success text is
                // printed. Otherwise the collected failure lines are printed.
                str = str == "" ? "\r\n 参数设置成功" : str;
                this.cEquipList.PrintLog(str);
                this.isThreadAlive = false;
                // SaveParmeter runs on every exit, including failed AT entry, early abort and
                // exceptions.
                this.SaveParmeter();//保存参数
            }
        }
        #endregion

        #region 串口参数设置功能
        /// <summary>
        /// 串口参数设置功能
        /// 开启独立线程，发送AT指令
        /// 串口参数独立线程功能
        /// </summary>
        private void SetPortParmFunction()
        {
            string str = "";//返回字符串
            try
            {
                // The click handler starts this routine when chanCtrlIndex is 0, so slot 0 of
                // chanParmArry and channel number 1 are used on the wire.
                int chanIndex = this.chanCtrlIndex;
                //==============设置AT模式
                IAsyncResult focusResult = this.LblReadParm.BeginInvoke(new DelegateLable(this.ControlGetFocus), new object[] { LblSetParm });
                // Focus is moved on the UI thread first; EndInvoke holds the worker until that is
                // done.
                this.LblReadParm.EndInvoke(focusResult);
                //===============进入AT================
                if (!this.GetIntoAtMode())
                {
                    // The entry failure is put in str so the finally block logs it, clears the
                    // flag and calls SaveParmeter.
                    this.isThreadAlive = false;
                    str = "\r\n 进入配置状态失败";
                    return;
                }
                //按顺序发送AT命令控制键-------------------
                //-----------当前通道参数
                this.chanParmArry[chanIndex] = this.chanControl.GetControl();
                // The panel values are copied into chanParmArry before sending, and the
                // consecutive-failure counter restarts at zero.
                this.errorCount = 0;
                //-----------组设备MAC命令头------------------
                string macHeadStr = this.GetMacHeadStr();
                //***********串口设置**********
                //------------串口控制指令
                if (!SetCmd(macHeadStr + "AT+UARTCFG=" + (chanIndex + 1).ToString() +
                                "," + UConvert.ReturnBaudRateString(this.chanParmArry[chanIndex].CboBaudRate) + "," + this.chanParmArry[chanIndex].CboDataLen.ToString() +
                                "," + this.chanParmArry[chanIndex].CboParity.ToString() + "," + this.chanParmArry[chanIndex].CboStopBit.ToString()))// AT + UARTCFG =
                {
                    // The UART line carries the baud text from UConvert.ReturnBaudRateString, then
                    // the data length, parity and stop bit choices, for channel chanIndex + 1.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 串口参数 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                // Packet time, auto ATO and cache follow, each sent for the same channel number
                // with the panel value as entered.
                if (!SetCmd(macHeadStr + "AT+UARTTIME=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].TxtPacketTime))// AT + UARTTIME =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 串口分包时间 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                if (!SetCmd(macHeadStr + "AT+AUTOATO=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].TxtAutoAto))// AT + AUTOATO =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 自动 ATO 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                if (!SetCmd(macHeadStr + "AT+CACHE=" + (chanIndex + 1).ToString() +
                                "," + this.chanParmArry[chanIndex].CboCache.ToString()))// AT + CACHE =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 缓存 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }

                ///=========通讯模式=================
                if (!SetCmd(macHeadStr + "AT+CANMODE?"))
                {
                    // The serial routine also sends the CANMODE? query. Its reply decides whether
                    // the rest of the serial commands are sent.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 缓存 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                string MyString = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                // For chanIndex 0 the pattern matches the reply line that starts with "1:". The
                // parsed first number is stored in canParmArry[chanCtrlIndex], the first CAN slot.
                System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex(@"\r\n" + (chanIndex + 1).ToString() + @":(\d+),(\d+),(\d+)\r\n");
                System.Text.RegularExpressions.Match mc = reg.Match(MyString);//要匹配的字符
                if (mc.Groups.Count == 4)
                {
                    this.canParmArry[chanCtrlIndex].CanMode = Convert.ToInt32(mc.Groups[1].Value.ToString());
                    // Mode 1 ends the run here. The UART, packet time, auto ATO and cache commands
                    // have already been sent, but the RF, log, socket, heartbeat, Modbus and poll
                    // settings are not, and no AT&W is issued.
                    if (this.canParmArry[chanCtrlIndex].CanMode == 1)
                    {
                        return;
                    }
                }
                else
                {
                    // When the group-count check fails, a read-failure line is added and the run
                    // ends without AT&W.
                    str += "\r\n CAN口" + (chanIndex + 1).ToString() + " CANMODE 参数读取失败";
                    return;
                }



                //***********RF接收开关**********
                if (!SetCmd(macHeadStr + "AT+RFCEN=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboRFCEN.ToString()))// AT + RFCEN =
                {
                    // RFCEN and LOG are sent for every work mode that gets past the CANMODE check,
                    // before the mode-specific branch.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 同步波特率 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //***********日志打印开关**********
                if (!SetCmd(macHeadStr + "AT+LOG=" + (chanIndex + 1).ToString() +
                                "," + this.chanParmArry[chanIndex].CboNetState.ToString() + "," + this.chanParmArry[chanIndex].CboStartUp.ToString() + "," + this.chanParmArry[chanIndex].CboException.ToString()))// AT + LOG =
                {
                    // LOG carries three switches in this order: network state, start-up and
                    // exception.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 日志 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }

                //-----------通讯模式
                //====================通道工作网络参数===========
                if (this.chanParmArry[chanIndex].CboWorkMode == 255)
                {
                    // Mode 255 works as in the CAN routine: socket line, AT&W and return, skipping
                    // everything after the mode branch.
                    if (UConvert.IsIpStr(this.chanParmArry[chanIndex].TxtTargetIp))
                    {
                        //================SOCKET透传模式
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 1).ToString() +
                                    "," + this.chanParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.chanParmArry[chanIndex].TxtLocalPort + "," + this.chanParmArry[chanIndex].TxtTargetPort + "," + this.chanParmArry[chanIndex].TxtTargetIp))// AT + SOCKET =
                        {
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " SCOKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                    else
                    {
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 1).ToString() +
                                    "," + this.chanParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.chanParmArry[chanIndex].TxtLocalPort + "," + this.chanParmArry[chanIndex].TxtTargetPort + ",\"" + this.chanParmArry[chanIndex].TxtTargetIp + "\""))//AT + SOCKET =
                        {
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " SOCKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                    //============保存设置成功
                    if (!SetCmd(macHeadStr + "AT&W", 3000))
                    {
                        str += "\r\n 串口" + (chanIndex + 1).ToString() + " 保存参数 失败";
                        if (this.errorCount > maxErrorCount) return;
                    }
                    return;
                }
                //-----------云模式
                else if (this.chanParmArry[chanIndex].CboWorkMode == 5 || this.chanParmArry[chanIndex].CboWorkMode == 6)
                {
                    // Modes 5 and 6 go to SetCloudParm, 7 to SetHttpParm, 8 to SetMqttParm and 9
                    // to SetWebSocket. Each appends its failures to str through the ref parameter,
                    // and errorCount is checked here once the helper returns.
                    SetCloudParm(macHeadStr, ref str);

                    if (this.errorCount > maxErrorCount) return;
                }

                else if (this.chanParmArry[chanIndex].CboWorkMode == 7)
                {
                    this.SetHttpParm(macHeadStr, ref str);
                    if (this.errorCount > maxErrorCount) return;
                }

                else if (this.chanParmArry[chanIndex].CboWorkMode == 8)
                {
                    this.SetMqttParm(macHeadStr, ref str);
                    if (this.errorCount > maxErrorCount) return;
                }
                else if (this.chanParmArry[chanIndex].CboWorkMode == 9)
                {
                    this.SetWebSocket(macHeadStr, ref str);
                    if (this.errorCount > maxErrorCount) return;
                }
                else//====================通道工作网络参数===========
                {
                    // Every remaining work mode sends only the socket line here. It then continues
                    // with the common settings below, as modes 5 to 9 do after their helper.
                    if (UConvert.IsIpStr(this.chanParmArry[chanIndex].TxtTargetIp))
                    {
                        //================SOCKET透传模式
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 1).ToString() +
                                    "," + this.chanParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.chanParmArry[chanIndex].TxtLocalPort + "," + this.chanParmArry[chanIndex].TxtTargetPort + "," + this.chanParmArry[chanIndex].TxtTargetIp))// AT + SOCKET =
                        {
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " SCOKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                    else
                    {
                        if (!SetCmd(macHeadStr + "AT+SOCKET=" + (chanIndex + 1).ToString() +
                                    "," + this.chanParmArry[chanIndex].CboWorkMode.ToString() +
                                    "," + this.chanParmArry[chanIndex].TxtLocalPort + "," + this.chanParmArry[chanIndex].TxtTargetPort + ",\"" + this.chanParmArry[chanIndex].TxtTargetIp + "\""))// AT + SOCKET =
                        {
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " SOCKET 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }
                }

                //------------KEEPAALIVE
                if (!SetCmd(macHeadStr + "AT+KEEPALIVE=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboHeartEn.ToString() +
                                "," + System.Convert.ToInt32(this.chanParmArry[chanIndex].ChkHeartHex).ToString()
                                + ",\"" + this.chanParmArry[chanIndex].TxtHeartData + "\"," + this.chanParmArry[chanIndex].TxtHeartTime))// AT + KEEPALIVE =
                {
                    // The serial heartbeat always sends the data text as entered, without the
                    // padded CAN layout.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 心跳包 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //------------REGIS
                if (!SetCmd(macHeadStr + "AT+REGIS=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboRegisMode.ToString() +
                     "," + this.chanParmArry[chanIndex].CboRegisInfo.ToString() + "," + System.Convert.ToInt32(this.chanParmArry[chanIndex].ChekRegisHex).ToString()
                                + ",\"" + this.chanParmArry[chanIndex].TxtRegisData + "\""))// AT + REGIS =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 注册包 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //---------------TCPMODBUS
                if (!SetCmd(macHeadStr + "AT+TCPMODBUS=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboDataConvert.ToString()))// AT + TCPMODBUS =
                {
                    // TCPMODBUS sends the data-conversion choice for this channel.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 数据转换 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //------------网络数
                if (!SetCmd(macHeadStr + "AT+KEEPSERVERLIVE=" + (chanIndex + 1).ToString() + ",1"))
                {
                    // As in the CAN routine, KEEPSERVERLIVE always sends 1 and adds no text line
                    // on failure, though the failure still counts.
                    if (this.errorCount > maxErrorCount) return;
                }
                if (!SetCmd(macHeadStr + "AT+DSCTIME=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].TxtDscTime))// AT + DSCTIME =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 无网络连接超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                if (!SetCmd(macHeadStr + "AT+ACKTIME=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].TxtAckTime))// AT + ACKTIME =
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 无下行数据超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                //---------------通道参数
                if (!SetCmd(macHeadStr + "AT+PORTTIME=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].TxtPortTime))
                {
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 无上行数据超时重启 设置失败";
                    if (this.errorCount > maxErrorCount) return;
                }
                // A versionNum above the first threshold gets CIPHEAD, MODBUSGW and the cache
                // list. A value at or above the second, higher threshold also gets REGREMAP. Lower
                // values skip all of these.
                if (versionNum > 20220413)
                {                
                    //---------------TCPHEAD
                    if (!SetCmd(macHeadStr + "AT+CIPHEAD=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboTcpHead.ToString()))// AT + CIPHEAD =
                    {
                        str += "\r\n 串口" + (chanIndex + 1).ToString() + " TcpHead 设置失败";
                        if (this.errorCount > maxErrorCount) return;
                    }
                    //---------------Modbus缓存
                    if (!SetCmd(macHeadStr + "AT+MODBUSGW=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboModbusCacheEn.ToString() 
                        + "," + this.chanParmArry[chanIndex].CboModbusCmdFormat.ToString() + "," + this.chanParmArry[chanIndex].TxtModbusRefreshTime
                        + "," + this.chanParmArry[chanIndex].TxtModbusCmdTimeOut))// AT + MODBUSGW =
                    {
                        // MODBUSGW sends the cache enable, command format, refresh time and
                        // command timeout, in that order.
                        str += "\r\n 串口" + (chanIndex + 1).ToString() + " Modbus缓存 设置失败";
                        if (this.errorCount > maxErrorCount) return;
                    }

                    if (versionNum >= 20230625)
                    {
                        //---------------寄存器重映射
                          if (!SetCmd(macHeadStr + "AT+REGREMAP=" + (chanIndex + 1).ToString() + "," + this.chanParmArry[chanIndex].CboRegisRemap.ToString()))  
                        {
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " 寄存器重映射 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }
                    }

                  
                    // Up to ten cache ranges are sent, numbered 1 to 10 on the wire for loop index
                    // 0 to 9. The cache-enable value does not change between passes, so either no
                    // range or all ten are sent, and modbusCacheList then needs at least ten
                    // entries. Each range sends its enabled flag as 1 or 0, then address, function
                    // number, start and length.
                    for (int modbusNum = 0; modbusNum < 10; modbusNum++)
                    {
                        if (this.chanParmArry[chanIndex].CboModbusCacheEn == 0) break;

                        //发送指令
                        if (!SetCmd(macHeadStr + "AT+MODBUSLIST=" + (chanIndex + 1).ToString() + "," + (modbusNum+1).ToString() 
                            + "," + (this.chanParmArry[chanIndex].modbusCacheList[modbusNum].enabled ? "1" : "0") 
                            + "," + this.chanParmArry[chanIndex].modbusCacheList[modbusNum].addr
                            + "," + this.chanParmArry[chanIndex].modbusCacheList[modbusNum].funNum.ToString()
                            + "," + this.chanParmArry[chanIndex].modbusCacheList[modbusNum].start
                            + "," + this.chanParmArry[chanIndex].modbusCacheList[modbusNum].len))// AT + MODBUSLIST =
                        {
                            // The failure line names the range by its wire number, for example
                            // range 3 for loop index 2.
                            str += "\r\n 串口" + (chanIndex + 1).ToString() + " Modbus缓存范围" + (modbusNum + 1).ToString() + " 设置失败";
                            if (this.errorCount > maxErrorCount) return;
                        }

                    }
                }
                // Poll settings are sent for every work mode that reaches this point, whatever
                // versionNum is.
                SetPollParm(macHeadStr, ref str);
                 

                //============保存设置成功
                if (!SetCmd(macHeadStr + "AT&W", 3000))
                {
                    // Same save step as in the CAN routine. Its own failure does not raise
                    // errorCount, so the abort check only reflects earlier failures.
                    str += "\r\n 串口" + (chanIndex + 1).ToString() + " 保存参数 失败";
                    if (this.errorCount > maxErrorCount) return ;
                }
            }
            catch (Exception ex)
            {
                // The collected lines and the exception message are logged, then the finally block
                // prints str again.
                this.cEquipList.PrintLog(str);
                this.cEquipList.PrintLog(ex.Message.ToString());
            }
            finally
            {
                // With no failure line collected, the success text is printed instead.
                str = str == "" ? "\r\n 参数设置成功" : str;
                this.cEquipList.PrintLog(str);
                this.isThreadAlive = false;
                // The busy flag is cleared and the parameters are saved on every exit path,
                // including early returns and exceptions.
                this.SaveParmeter();//保存参数
            }
        }

        /// <summary>
        /// 设置MQTT
        /// </summary>
        private void SetMqttParm(string cHStr, ref string errStr)
        {
            // Uses chanCtrlIndex directly instead of a passed channel, so it reads
            // chanParmArry[chanCtrlIndex] and sends channel chanCtrlIndex + 1, the same slot the
            // serial routine uses. Failures only append to errStr; nothing here checks errorCount,
            // so every MQTT command is tried.
            if (!SetCmd(cHStr + "AT+MQTTCLIENTID=" + (chanCtrlIndex + 1).ToString() +
                  ",\"" + this.chanParmArry[chanCtrlIndex].TxtClientId + "\""))// AT + MQTTCLIENTID =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT ClientID 设置失败";
            }
            // The user name and the password are each wrapped in double quotes.
            if (!SetCmd(cHStr + "AT+USERPWD=" + (chanCtrlIndex + 1).ToString() +
               ",\"" + this.chanParmArry[chanCtrlIndex].TxtUserName + "\",\"" + this.chanParmArry[chanCtrlIndex].TxtUserPwd + "\""))// AT + USERPWD =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 用户名 密码 设置失败";
            }
            // The will line sends the enable flag as a number, the quoted topic, the quoted
            // message, the QoS choice and the keep flag as a number.
            if (!SetCmd(cHStr + "AT+WILL=" + (chanCtrlIndex + 1).ToString() +
                "," + (Convert.ToInt32(this.chanParmArry[chanCtrlIndex].ChkWillEn)).ToString()
                + "," + "\"" + this.chanParmArry[chanCtrlIndex].TxtWillTopic + "\""
                + "," + "\"" + this.chanParmArry[chanCtrlIndex].TxtWillMessage + "\"" +
                "," + this.chanParmArry[chanCtrlIndex].CboWillQos.ToString()
                + "," + (Convert.ToInt32(this.chanParmArry[chanCtrlIndex].ChkWillKeep)).ToString()))// AT + WILL =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 遗嘱 设置失败";
            }
            // The clean-session check value is converted to a number before sending.
            if (!SetCmd(cHStr + "AT+CLEANSESSION=" + (chanCtrlIndex + 1).ToString() +
                "," + (Convert.ToInt32(this.chanParmArry[chanCtrlIndex].ChkCleanssion)).ToString()))// AT + CLEANSESSION =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 清除会话标准 设置失败";
            }
            if (!SetCmd(cHStr + "AT+BLOCKINFO=" + (chanCtrlIndex + 1).ToString() +
                "," + this.chanParmArry[chanCtrlIndex].CboBlockInfo.ToString()))// AT + BLOCKINFO =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 屏蔽非订阅主题 设置失败";
            }

            // The MQTT keep-alive text is sent as entered, without quotes.
            if (!SetCmd(cHStr + "AT+MQTTKEEP=" + (chanCtrlIndex + 1).ToString() +
           "," + (this.chanParmArry[chanCtrlIndex].TxtMqttHeart)))// AT + MQTTKEEP =
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 心跳 设置失败";
            }

            // Five subscription slots are sent as slot numbers 1 to 5. A switch value of 3 is not
            // forwarded: the slot goes out with 0 in the third field and 0 at the end. Any other
            // value sends 1 in the third field and the switch value at the end; for example, value
            // 1 on the second slot of channel 1 gives AT+MQTTSUB=1,2,1,"topic",1 after the header.
            for (int hh = 0; hh < 5; hh++)
            {

                if (this.chanParmArry[chanCtrlIndex].CboMSubSwitch[hh] == 3)
                {
                    //发送
                    if (!SetCmd(cHStr + "AT+MQTTSUB=" + (chanCtrlIndex + 1).ToString() +
           "," + (hh + 1).ToString() + "," + "0" + "," + "\"" + this.chanParmArry[chanCtrlIndex].TxtMSub[hh] + "\"" + "," + "0"))// AT + MQTTSUB =
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 订阅主题" + (hh + 1).ToString() + "失败";
                    }
                }
                else
                {
                    //发送
                    if (!SetCmd(cHStr + "AT+MQTTSUB=" + (chanCtrlIndex + 1).ToString() +
            "," + (hh + 1).ToString() + "," + "1" + "," + "\"" + this.chanParmArry[chanCtrlIndex].TxtMSub[hh] + "\"" + "," + this.chanParmArry[chanCtrlIndex].CboMSubSwitch[hh]))// AT + MQTTSUB =
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 订阅主题" + (hh + 1).ToString() + "失败";
                    }
                }

            }
            // The two publish slots follow the same rule for value 3. Each slot also sends an
            // MQTTMULID line with its own switch and quoted text, whatever the publish switch was.
            for (int ll = 0; ll < 2; ll++)
            {
                if (this.chanParmArry[chanCtrlIndex].CboMPubSwitch[ll] == 3)
                {
                    if (!SetCmd(cHStr + "AT+MQTTPUB=" + (chanCtrlIndex + 1).ToString() +
                 "," + (ll + 1).ToString() + "," + "0" + ",\"" + this.chanParmArry[chanCtrlIndex].TxtMPub[ll] + "\"" + "," + "0"))// AT + MQTTPUB =
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送主题" + (ll + 1).ToString() + "失败";
                    }
                }
                else
                {
                    if (!SetCmd(cHStr + "AT+MQTTPUB=" + (chanCtrlIndex + 1).ToString() +
                 "," + (ll + 1).ToString() + "," + "1" + ",\"" + this.chanParmArry[chanCtrlIndex].TxtMPub[ll] + "\"" + "," + this.chanParmArry[chanCtrlIndex].CboMPubSwitch[ll])) // AT + MQTTPUB =
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送主题" + (ll + 1).ToString() + "失败";
                    }
                }

                if (!SetCmd(cHStr + "AT+MQTTMULID=" + (chanCtrlIndex + 1).ToString() + "," + (ll + 1).ToString() + "," + this.chanParmArry[chanCtrlIndex].CboMDPubSwitch[ll].ToString()
                    + "," + "\"" + this.chanParmArry[chanCtrlIndex].TxtMDPub[ll] + "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT 推送区分" + (ll + 1).ToString() + "失败";
                }

            }
            // The socket line is sent last, after all MQTT settings, with the same rule as
            // elsewhere: a target accepted by UConvert.IsIpStr goes out bare, and any other target
            // is wrapped in double quotes.
            if (UConvert.IsIpStr(this.chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                //================SOCKET透传模式
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() +
                            "," + this.chanParmArry[chanCtrlIndex].CboWorkMode.ToString() +
                            "," + this.chanParmArry[chanCtrlIndex].TxtLocalPort + "," + this.chanParmArry[chanCtrlIndex].TxtTargetPort + "," + this.chanParmArry[chanCtrlIndex].TxtTargetIp))// AT + SOCKET =
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT工作模式 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1).ToString() +
                            "," + this.chanParmArry[chanCtrlIndex].CboWorkMode.ToString() +
                            "," + this.chanParmArry[chanCtrlIndex].TxtLocalPort + "," + this.chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + this.chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))// AT + SOCKET =
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1).ToString() + " MQTT工作模式 设置失败";
                }
            }

        }
        #endregion
    }
}
