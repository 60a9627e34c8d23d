/*
 * Reads and writes the configuration of a serial-attached device by exchanging text AT commands.
 * Reading runs on a worker thread. Read_All_Click starts ReadParamter, which calls GetVersion,
 * ReadDtuAll and ReadRcmdcloudEn in that order and then re-enables the UI. Writing goes through
 * SetBasicInfo for global settings and SetChannelParameter for each channel, which dispatches on
 * the channel's work mode. Every exchange either calls SetParmeter or pairs SerialPortWrite with
 * AtCmdIsOK. Failures are appended to the shared errStr instead of stopping the sequence, so one
 * bad setting does not block the rest. Global values live in bOP, and per-channel values live in
 * chnOP, where array index c is device channel c + 1.
 */
namespace TALVEBEX._894D
{
    using System;
    using System.Drawing;
    using System.IO.Ports;
    using System.Security;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Frm894D_S2 : Form
    {
        /// <summary>
        /// Queries all stored certificate slots with one command and, once both the +CERTIFICATE
        /// prefix and the final OK are seen, parses strComRecv into bOP. Returns false only if AT
        /// mode cannot be entered or either response is not seen. Per-slot problems only add text
        /// to errStr, so a true result can still come with empty certificate fields.
        /// </summary>
        private bool ReadCertificate()
        {
            // 读取ssl证书
            if (!GointoAT())
            {
                // errStr is shared with the caller, so messages are appended rather than assigned,
                // keeping earlier errors from the same read.
                errStr += "\r\n 读取证书时候，进入配置状态失败";
                return false;
            }
            // The same response buffer is then searched four times, once per slot number 1 to 4,
            // so all slot lines must have arrived before the final OK.
            SerialPortWrite("AT+CERTIFICATE?\r\n");
            if (AtCmdIsOK("+CERTIFICATE: ", 4000) && AtCmdIsOK("\r\nOK\r\n", 4000))
            {
                // The first number on the CA line (slot 1) is the certificate channel. "." does
                // not cross a newline, so certificate text can only be captured if
                // the device sends it on a single line.
                regex = new Regex(@"\+CERTIFICATE: (\d),1,(\d+),\""(.*)\""");
                // regex and match are not declared here, so they are class members. Each later
                // assignment overwrites them.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    bOP.CboCertificateChannel = Convert.ToInt32(match.Groups[1].Value);
                    // Accepts the text only when the declared length equals the captured length.
                    // For example, 3,"abc" gives 3 == 3 and is stored, while 5,"abc" clears the
                    // field and logs an error.
                    if (Convert.ToInt32(match.Groups[2].Value) == match.Groups[3].Value.ToString().Length)
                        bOP.TxtCaCrt = match.Groups[3].Value.ToString();
                    else
                    {
                        errStr += "\r\n CA 证书读取错误";
                        bOP.TxtCaCrt = "";
                    }
                }
                // Slot 2 feeds the client certificate. Unlike slot 1, its leading channel digit is
                // ignored.
                regex = new Regex(@"\+CERTIFICATE: (\d),2,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value) == match.Groups[3].Value.ToString().Length)
                        bOP.TxtClientCrt = match.Groups[3].Value.ToString();
                    else
                    {
                        errStr += "\r\n client 证书读取错误";
                        bOP.TxtClientCrt = "";
                    }
                }
                // Slot 3 fills TxtClientKeyCrt with the same length check.
                regex = new Regex(@"\+CERTIFICATE: (\d),3,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value) == match.Groups[3].Value.ToString().Length)
                        bOP.TxtClientKeyCrt = match.Groups[3].Value.ToString();
                    else
                    {
                        errStr += "\r\n key 证书读取错误";
                        bOP.TxtClientKeyCrt = "";
                    }
                }
                // Slot 4 fills TxtClientPwd with the same length check.
                regex = new Regex(@"\+CERTIFICATE: (\d),4,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value) == match.Groups[3].Value.ToString().Length)
                        bOP.TxtClientPwd = match.Groups[3].Value.ToString();
                    else
                    {
                        errStr += "\r\n password 读取错误";
                        bOP.TxtClientPwd = "";
                    }
                }
                // Reached whenever both responses arrived, regardless of how many slots parsed.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the remote-configuration enable flag into bOP.CboRCmdCloudEn. Returns true only
        /// when the number is parsed. Failing to enter AT mode or a missing response gives false,
        /// and errStr is extended in the AT-mode and parse-failure cases.
        /// </summary>
        private bool ReadRcmdcloudEn()
        {
            // 远程配置使能状态
            if (!GointoAT())
            {
                errStr += "\r\n 读取远程配置平台，进入配置状态失败";
                return false;
            }
            SerialPortWrite("AT+RCMDCLOUDEN?\r\n");
            if (AtCmdIsOK("+RCMDCLOUDEN:", 4000) && AtCmdIsOK("\r\nOK\r\n", 4000))
            {
                Regex regex = new Regex(@"\+RCMDCLOUDEN:(\d+)");
                // Spaces are removed first, so both "+RCMDCLOUDEN: 1" and "+RCMDCLOUDEN:1" match
                // the space-free pattern.
                Match match = regex.Match(strComRecv.Replace(" ", ""));
                if (match.Groups.Count == 2)
                {
                    // Convert.ToInt32 throws on non-numeric text. Inside ReadParamter, that
                    // exception is caught and shown in a message box.
                    bOP.CboRCmdCloudEn= Convert.ToInt32(match.Groups[1].Value.ToString());
                    return true;
                }
                else
                {
                    errStr += "\r\n 远程配置平台 读取错误";
                }
            }
            return false;
        }
        /// <summary>
        /// 读取参数子线程
        /// </summary>
        private void ReadParamter(object o)
        {
            // Runs on the thread started by Read_All_Click. Every control change therefore goes
            // through Invoke, so the UI is touched only on its owning thread.
            try
            {
                // Clears errors from any previous read, so the finally block reports only this
                // run.
                errStr = "";
                // Disables navigation and section buttons while the serial port is busy, so a user
                // cannot start another exchange mid-read.
                UC894DCollect.Invoke(new Action(() =>
                {
                    LblBasicInfo.Enabled = false;
                    LblUart1.Enabled = false;
                    LblUart2.Enabled = false;
                    LblCollect.Enabled = false;

                    BtnBasic.Enabled = false;
                    BtnNet.Enabled = false;
                    BtnCollect.Enabled = false;
                    BtnSub1.Enabled = false;
                    BtnSub2.Enabled = false;
                }));

                // Version is read first, before the remaining reads that ReadDtuAll and
                // ReadRcmdcloudEn perform.
                GetVersion();

                ReadDtuAll();

                // Its boolean result is not checked. A failure shows up only as text in errStr.
                ReadRcmdcloudEn();  // 添加远程配置平台使能 的读取功能
            }
            catch (Exception ee)
            {
                // Exceptions are shown in a message box, but the finally block still runs, so the
                // UI is always re-enabled and isThreadAlive cleared.
                MessageBox.Show("\r\n ReadParamter" + ee.Message.ToString());
            }
            finally
            {
                // An empty errStr means every step succeeded, which prints the success line in
                // Lime. Otherwise the collected error text is printed.
                if (errStr == "")
                {
                    Printf("\r\n读取完成\r\n", Color.Lime);
                }
                else
                {
                    Printf(errStr);
                }
                // Cleared before the controls are re-enabled, so Read_All_Click accepts a new read
                // once this block has run.
                isThreadAlive = false;
                UC894DCollect.Invoke(new Action(() =>
                {
                    LblBasicInfo.Enabled = true;
                    LblUart1.Enabled = true;
                    LblUart2.Enabled = true;
                    LblCollect.Enabled = true;
                    BtnBasic.Enabled = true;
                    BtnNet.Enabled = true;
                    BtnCollect.Enabled = true;
                    BtnSub1.Enabled = true;
                    BtnSub2.Enabled = true;
                }));
                // Refreshes the form for the index that was captured when the thread was started.
                JustRefreshFrm894D(frmIndex);
            }
        }
        /// <summary>
        /// Reads websocket and per-channel HTTP URL settings, storing each channel's URL path in
        /// chnOP[n].HTTPURL2. SetSocket1_WEBSOCKET_Parmeter sends that same field back to the
        /// device. Errors are appended to errStr, and exceptions are printed rather than rethrown.
        /// </summary>
        private void Read_AT_WEBSOCKET_Parmeter()
        {
            try
            {
                SerialPortWrite("AT+WEBSOCKET?", true);    // "AT+WEBSOCKET=4"
                // The HTTPURL query is sent only when the websocket query returns OK within its
                // 4500 timeout. Otherwise only an error line is added.
                if (!AtCmdIsOK("\r\nOK\r\n", 4500))
                {
                    errStr += "\r\n 读取 WEBSOCKET 错误\r\n";
                }
                else
                {
                    strComRecv = strComRecv.Replace(" ", "");
                    // http 
                    // AT+HTTPURL=n,urllen,path<CR> //设置http URL路径
                    SerialPortWrite("AT+HTTPURL?\r\n", true);
                    // A missing OK here is logged, but parsing still continues against whatever
                    // strComRecv holds.
                    if (!AtCmdIsOK("\r\nOK\r\n", 4500))
                    {
                        errStr += "\r\n 读取 HTTPURL 错误\r\n";
                    }
                    
                    // The first pattern confirms a channel 1 entry with a numeric length. The
                    // second captures the text after the length up to a carriage return.
                    Regex regex = new Regex(@"\+HTTPURL: 1,(\d+),");
                    Match match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int urlLen = Convert.ToInt32(match.Groups[1].ToString());
                        // ".*" cannot cross a newline, so the capture ends before the "\r" of that
                        // line. For example, "+HTTPURL: 1,4,/abc\r\n" yields "/abc".
                        regex = new Regex(@"\+HTTPURL: 1,(\d+),(.*)\r");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 3)
                        {
                            chnOP[0].HTTPURL2 = match.Groups[2].Value.ToString();
                            
                        }
                        else
                        {
                            errStr += "\r\n 读取 通道1 URL内容   错误\r\n";
                        }
                    }
                    else
                    {
                        errStr += "\r\n 读取 通道1 URL   错误\r\n";
                    }
                    
                    // Channel 2 repeats the same two-step parse into chnOP[1].
                    regex = new Regex(@"\+HTTPURL: 2,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int urlLen = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 2,(\d+),(.*)\r");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 3)
                        {
                            chnOP[1].HTTPURL2 = match.Groups[2].Value.ToString();
                            
                        }
                        else
                        {
                            errStr += "\r\n 读取 通道2 URL内容   错误\r\n";
                        }
                    }
                    else
                    {
                        errStr += "\r\n 读取 通道2 URL   错误\r\n";
                    }
                    
                    // Channel 3 repeats the same parse into chnOP[2].
                    regex = new Regex(@"\+HTTPURL: 3,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int urlLen = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 3,(\d+),(.*)\r");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 3)
                        {
                            chnOP[2].HTTPURL2 = match.Groups[2].Value.ToString();
                            
                        }
                        else
                        {
                            errStr += "\r\n 读取 通道3 URL内容   错误\r\n";
                        }
                    }
                    else
                    {
                        errStr += "\r\n 读取 通道3 URL   错误\r\n";
                    }
                    
                    // Channel 4 repeats the same parse into chnOP[3]. chnOP must therefore hold at
                    // least four entries.
                    regex = new Regex(@"\+HTTPURL: 4,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int urlLen = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 4,(\d+),(.*)\r");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 3)
                        {
                            chnOP[3].HTTPURL2 = match.Groups[2].Value.ToString();
                             
                        }
                        else
                        {
                            errStr += "\r\n 读取 通道4 URL内容   错误\r\n";
                        }
                    }
                    else
                    {
                        errStr += "\r\n 读取 通道4 URL   错误\r\n";
                    }
                }
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString());
            }
        }
        /// <summary>
        /// Button handler that starts the background read. It returns early without any message
        /// when a read is already running, and with a printed notice when the serial port is
        /// closed.
        /// </summary>
        private void Read_All_Click(object sender, EventArgs e)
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
                
                // Set on the UI thread before the worker starts, so a second click arriving during
                // startup is ignored by the check above.
                isThreadAlive = true;
                isread = true;
                myThread = new Thread(ReadParamter);
                // frmIndex is passed as the thread argument. ReadParamter still uses the field
                // frmIndex directly in its finally block.
                myThread.Start(frmIndex);
            }
            catch (Exception ee)
            {
                Printf("\r\n Read_All_Click error " + ee.Message.ToString());
            }
        }
     
        /// <summary>
        /// Queries the firmware version with AT+CGMR. If no OK arrives within the 2000 timeout, it
        /// tries once more before giving up, so a silent device costs two timeouts.
        /// analyse_version_reponse runs only after an OK.
        /// </summary>
        private bool GetVersion()
        {
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
                return false;
            }
            SerialPortWrite("AT+CGMR\r\n");
            if (!AtCmdIsOK("OK", 2000))
            {
                SerialPortWrite("AT+CGMR\r\n");
                if (!AtCmdIsOK("OK", 2000))
                {
                    errStr += "\r\n 查询版本号失败";
                    return false;
                }
            }
            analyse_version_reponse();
            return true;
        }
        /// <summary>
        /// Writes all global settings. First it takes a fresh snapshot of the basic-settings
        /// control into bOP, then sends one command per setting. Each failed command adds its own
        /// line to errStr, and the remaining commands are still sent.
        /// </summary>
        private void SetBasicInfo()
        {
            // bOP is replaced here, so anything read earlier into bOP is overwritten by the
            // current UI values before sending.
            bOP = UC894DBasic.GetControl();
            // Text values are wrapped in double quotes. For example, TxtDeviceId "A1" gives
            // AT+DEVICEID="A1" followed by CRLF.
            if (!SetParmeter(
                "AT+DEVICEID=\"" + bOP.TxtDeviceId + "\"\r\n")
                )
            {
                errStr += "\r\n配置 设备ID 错误";
            }

            // Numeric text fields such as TxtRelinkTime are inserted unquoted and unvalidated, so
            // the device alone decides whether the value is accepted.
            if (!SetParmeter(
                "AT+RELINKTIME=" + bOP.TxtRelinkTime + "\r\n")
                )
            {
                errStr += "\r\n配置 重连间隔 错误";
            }

            if (!SetParmeter(
                "AT+DSCTIME=" + bOP.TxtDsctime + "\r\n")
                )
            {
                errStr += "\r\n配置 网络连接超时时间重启 错误";
            }

            if (!SetParmeter(
                "AT+ACKTIME=" + bOP.TxtAckTime + "\r\n")
                )
            {
                errStr += "\r\n配置 网络下行数据超时重启 错误";
            }

            if (!SetParmeter(
                "AT+PORTTIME=" + bOP.TxtPortTime + "\r\n")
                )
            {
                errStr += "\r\n配置 串口上行数据超时重启 错误";
            }

            if (!SetParmeter(
                "AT+RESTIME=" + bOP.TxtRestTime + "\r\n")
                )
            {
                errStr += "\r\n配置 定时重启 错误";
            }

            // Three quoted APN strings followed by the unquoted encryption mode. For example,
            // point "p", account "u", password "w" and mode 1 give AT+CSTT="p","u","w",1.
            if (!SetParmeter(
                "AT+CSTT=\"" + bOP.TxtApnPoint + "\",\"" + bOP.TxtApnAccount + "\",\"" + bOP.TxtApnPwd + "\"," + bOP.CboApnEncryptMOde.ToString()+ "\r\n")
                )
            {
                errStr += "\r\n配置 APN参数 错误";
            }

            if (!SetParmeter(
                "AT+SENDID=" + bOP.CboChannelProcotol.ToString() + "\r\n")
                )
            {
                errStr += "\r\n配置 通道区分 错误";
            }


            if (!SetParmeter(
                "AT+CACHE=" + bOP.CboCacheSaveMode.ToString() + "\r\n")
                )
            {
                errStr += "\r\n配置 通道缓存  错误";
            }

            // Both report flags go in a single command, with the connection report first and the
            // AT-ready report second.
            if (!SetParmeter(
                "AT+AUTOSTATUS=" + bOP.CboConnectReport.ToString() + "," + bOP.CboATReadyReport.ToString() + 
				"\r\n")
                )
            {
                errStr += "\r\n配置 运行日志  错误";
            }

            if (!SetParmeter(
                "AT+RCMDCLOUDEN=" + bOP.CboRCmdCloudEn.ToString() + "\r\n")
                )
            {
                errStr += "\r\n配置 远程配置平台开关  错误";
            }
        }
        
        /// <summary>
        /// Used when the channel mode is 0. It sends only the work mode and the 1-based channel
        /// number, so c = 0 gives AT+DTUMODE=0,1.
        /// </summary>
        private void CloseChannel(int c)
        {
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
        }

        /// <summary>
        /// Configures a plain socket channel: work mode, main server, the secondary-server enable
        /// flags, and the secondary address when that flag is set.
        /// </summary>
        private void TcpWorkMode(int c)
        {
            // 修改了， 可以同时配置IP与域名
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            // The protocol word is "UDP" only when CboIsUdp is exactly 1. Any other value sends
            // "TCP". The host is quoted and the port is not.
            if (!SetParmeter(
                "AT+DSCADDR=" + i.ToString() + ",\"" + (chnOP[c].CboIsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].TxtTcpIp + "\"," + chnOP[c].TxtTcpPort + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 目标服务器  错误";
            }
            // This command carries the secondary-server flags of all four channels at once.
            // Configuring one channel therefore rewrites the other three from their current chnOP
            // values.
            if (!SetParmeter(
                "AT+SECSERVER=" + chnOP[0].CboDeputyEn.ToString() + "," + chnOP[1].CboDeputyEn.ToString() +
                "," + chnOP[2].CboDeputyEn.ToString() + "," + chnOP[3].CboDeputyEn.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 副服务器  错误";
            }

            // The secondary address is sent only when enabled. Otherwise the device keeps whatever
            // secondary address it already has.
            if (chnOP[c].CboDeputyEn == 1)
            {
                if (!SetParmeter(
                    "AT+DSC2ADDR=" + i.ToString() + ",\"" + (chnOP[c].Cbo2IsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].Txt2TcpIp + "\"," + chnOP[c].Txt2TcpPort + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " 副目标服务器  错误";
                }
            }
        }

        /// <summary>
        /// Configures the MQTT connection for one channel: mode, broker address, client ID,
        /// credentials, shared secondary flags, and secondary broker details when enabled. Topic
        /// and session settings are sent separately by MqttAgreemetParameter.
        /// </summary>
        private void MqttWorkMode(int c)
        {
            // 修改 可以同时配置 IP 和 域名
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            // Here the channel number comes last, after host and port. TCP's AT+DSCADDR puts it
            // first.
            if (!SetParmeter(
                "AT+IPPORT=\"" + chnOP[c].TxtMqttIp + "\"," + chnOP[c].TxtMqttPort + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt服务器  错误";
            }
            if (!SetParmeter(
                "AT+CLIENTID=\"" + chnOP[c].TxtMqttClient + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt ClientID 错误";
            }
            if (!SetParmeter(
                "AT+USERPWD=\"" + chnOP[c].TxtMqttUName + "\",\"" + chnOP[c].TxtMqttUPwd + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 用户名与密码 错误";
            }

            // Sends the same four-channel flag list as in TcpWorkMode.
            if (!SetParmeter(
                "AT+SECSERVER=" + chnOP[0].CboDeputyEn.ToString() + "," + chnOP[1].CboDeputyEn.ToString() +
                "," + chnOP[2].CboDeputyEn.ToString() + "," + chnOP[3].CboDeputyEn.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 副服务器  错误";
            }

            // The three secondary-broker commands are all skipped when CboDeputyEn is not 1.
            if (chnOP[c].CboDeputyEn == 1)
            {
                if (!SetParmeter(
                    "AT+IP2PORT=\"" + chnOP[c].TxtDeputyMqttIp + "\"," + chnOP[c].TxtDeputyMqttPort + "," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 副服务器 地址  错误";
                }
                if (!SetParmeter(
                    "AT+CLIENT2ID=\"" + chnOP[c].TxtDeputyMqttClientId + "\"," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 副服务器 ClientID 错误";
                }
                if (!SetParmeter(
                    "AT+USER2PWD=\"" + chnOP[c].TxtDeputyMqttUName + "\",\"" + chnOP[c].TxtDeputyMqttUPwd + "\"," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 副服务器 用户名与密码 错误";
                }
            }
        }

        /// <summary>
        /// Sends MQTT protocol options shared by the MQTT, Aly and OneNet modes: will message,
        /// topic filtering, clean session, keepalive, five subscription slots, and two publish
        /// slots with their division IDs.
        /// </summary>
        private void MqttAgreemetParameter(int c)
        {
            // MQTT 协议 相关配置
            int i = c + 1;
            if (!SetParmeter(
                "AT+WILL=\"" + chnOP[c].TxtWillTopic + "\",\"" + chnOP[c].TxtWillMessage + "\"," + chnOP[c].CboWillQos.ToString() + "," + chnOP[c].CboWillRetain.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 遗嘱 错误";
            }
            // BLOCKINFO takes all four channels' filter flags, like SECSERVER, so it also rewrites
            // the other channels.
            if (!SetParmeter(
                "AT+BLOCKINFO=" + chnOP[0].CboTopicFilter.ToString() + "," + chnOP[1].CboTopicFilter.ToString() + "," + chnOP[2].CboTopicFilter.ToString() + "," + chnOP[3].CboTopicFilter.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 屏蔽非订阅主题 错误";
            }

            if (!SetParmeter(
                "AT+CLEANSESSION=" + chnOP[c].CboCleanssion.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 清除会话标志 错误";
            }
            if (!SetParmeter(
                "AT+MQTTKEEP=" + chnOP[c].TxtMqttHeart + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 协议心跳 错误";
            }
            // Five subscription slots, numbered 1 to 5 on the wire.
            for (int j = 0; j < 5; j++)
            {
                // A combo value of 3 marks an unused slot. It is sent as disabled with an empty
                // topic and 0 in the third field.
                if (chnOP[c].CboSub[j] == 3)
                {
                    if (!SetParmeter(
                        "AT+MQTTSUB=0,\"\",0," + (j + 1).ToString() + "," + i.ToString() + "\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 订阅主题" + (j + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    // Any other value enables the slot and is sent as the third field. For
                    // example, c = 1, j = 0, topic "t" and CboSub 1 give AT+MQTTSUB=1,"t",1,1,2.
                    if (!SetParmeter(
                        "AT+MQTTSUB=1,\"" + chnOP[c].TxtSTopic[j] + "\"," + chnOP[c].CboSub[j] + "," + (j + 1).ToString() + "," + i.ToString() + "\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 订阅主题" + (j + 1).ToString() + " 错误";
                    }
                }
            }
            // Two publish slots, numbered 1 and 2 on the wire. Both use the single CboPubRetain
            // value of the channel.
            for (int j = 0; j < 2; j++)
            {
                if (chnOP[c].CboPub[j] == 3)
                {
                    if (!SetParmeter(
                        "AT+MQTTPUB=0,\"\",0," + chnOP[c].CboPubRetain.ToString() + "," + (j + 1).ToString() + "," + i.ToString() + "\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 推送主题" + (j + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    if (!SetParmeter(
                        "AT+MQTTPUB=1,\"" + chnOP[c].TxtPTopic[j] + "\"," + chnOP[c].CboPub[j] + "," + chnOP[c].CboPubRetain.ToString() + "," + (j + 1).ToString() + "," + i.ToString() + "\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 推送主题" + (j + 1).ToString() + " 错误";
                    }
                }

                // Division 0 sends an empty disabled ID. Any other value sends
                // TxtPubDivisionStr[j] with flag 1. Unlike the other commands, the channel number
                // comes first here.
                if (chnOP[c].CboPubDivision[j] == 0)
                {
                    if (!SetParmeter(
                        "AT+MQTTPUBID=" + i.ToString() + "," + (j + 1).ToString() + ",0,\"\"\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 推送区分" + (j + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    if (!SetParmeter(
                        "AT+MQTTPUBID=" + i.ToString() + "," + (j + 1).ToString() + ",1,\"" + chnOP[c].TxtPubDivisionStr[j] + "\"\r\n")
                        )
                    {
                        errStr = errStr + "\r\n配置 通道" + i.ToString() + " Mqtt 推送区分" + (j + 1).ToString() + " 错误";
                    }
                }
            }
        }
        /// <summary>
        /// Handles work modes 3 and 4, which SetChannelParameter routes here. It sends the mode and
        /// then the cloud credentials.
        /// </summary>
        private void SetDtuCloudParameter(int c)
        {
            // 我们自己的平台
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            // The first field is the work mode minus 2, so mode 3 sends 1 and mode 4 sends 2.
            if (!SetParmeter(
                "AT+DTUCLOUD=" + (chnOP[c].CboWorkMode - 2).ToString() + ",\"" + chnOP[c].TxtDtuId + "\",\"" + chnOP[c].TxtDtuPwd + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 云工作参数  错误";
            }
        }

        /// <summary>
        /// Configures the HTTP mode: method, header-return and keep-link flags, then URL and header
        /// text.
        /// </summary>
        private void SetHttpParameter(int c)
        {
            // HTTP 
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            if (!SetParmeter(
                "AT+HTTPEN=" + i.ToString() + "," + chnOP[c].CboIsGet.ToString() + "," + chnOP[c].CboIsReturnHead.ToString() + "," + chnOP[c].CboIsKeepLink.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " HTTP 工作参数 错误";
            }
            // URL and header text are inserted without quotes, exactly as typed, after the channel
            // number.
            if (!SetParmeter(
                "AT+HTTPURL=" + i.ToString() + "," + chnOP[c].TxtHttpUrl + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " HTTP URL  错误";
            }
            if (!SetParmeter(
                "AT+HTTPHEAD=" + i.ToString() + "," + chnOP[c].TxtHttpHead + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " HTTP Head  错误";
            }
        }

        /// <summary>
        /// Configures the Aly mode: work mode, product key, device secret and name, region, then
        /// either a custom server or an empty host on port 1883.
        /// </summary>
        private void SetAlyParameter(int c)
        {
            // 阿里云
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            // The leading field is always 0, and the three identity strings are quoted in the
            // order key, secret, name.
            if (!SetParmeter(
                "AT+ALYMQTT=0,\"" + chnOP[c].TxtAlyProductKey + "\",\"" + chnOP[c].TxtAlyDeviceSecret + "\",\"" + chnOP[c].TxtAlyDeviceName + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 阿里云工作参数  错误";
            }
            if (!SetParmeter(
                "AT+ALYREGIONID=\"" + chnOP[c].TxtAlyRegionId + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 阿里云区域  错误";
            }
            // Server mode 1 sends the custom host and port. Any other value takes the else branch.
            if (chnOP[c].CboAlyServerMode == 1)
            {
                if (!SetParmeter(
                    "AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " 阿里云 服务器  错误";
                }
            }
            else
            {
                // 这里存在Bug，没有用于清除参数的AT指令可以使用
                if (!SetParmeter(
                    "AT+IPPORT=\"\",1883," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " 阿里云 服务器  错误";
                }
            }
        }
        /// <summary>
        /// Configures the OneNet mode: work mode, identity strings, then either a custom server or
        /// a fixed default host on port 1883.
        /// </summary>
        private void SetOneNetParameter(int c)
        {
            // OneNet 
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            if (!SetParmeter(
                "AT+ONENETMQTT=0,\"" + chnOP[c].TxtOneNetProductKey + "\",\"" + chnOP[c].TxtOneNetClientId + "\",\"" + chnOP[c].TxtOneNetUName + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " ONENET工作参数  错误";
            }
            if (chnOP[c].CboOneNetServerMode == 1)
            {
                // The custom server comes from TxtAlyIp and TxtAlyPort, the same fields the Aly
                // mode uses. The two modes share that address state in chnOP.
                if (!SetParmeter(
                    "AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " OneNet 服务器  错误";
                }
            }
            else
            {
                if (!SetParmeter(
                    "AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + i.ToString() + "\r\n")
                    )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " OneNet 服务器  错误";
                }
            }
        }
        /// <summary>
        /// Writes one channel's settings. It dispatches on CboWorkMode to the mode-specific method,
        /// then, for any mode other than 0, sends the settings common to all active modes. A mode
        /// value outside 0 to 8 gets no mode-specific commands but still gets the common ones.
        /// </summary>
        private void SetChannelParameter(int c)
        {
            int i = c + 1;

            // 处理工作模式
            switch (chnOP[c].CboWorkMode)
            {
                case 0:
                    CloseChannel(c);
                    break;
                case 1:
                    TcpWorkMode(c);
                    break;
                case 2:
                    MqttWorkMode(c);
                    // The MQTT-style modes (2, 6 and 7) also send the shared protocol options
                    // after their connection settings.
                    MqttAgreemetParameter(c);
                    break;
                case 3:
                case 4:
                    SetDtuCloudParameter(c);
                    break;
                case 5:
                    SetHttpParameter(c);
                    break;
                case 6:
                    SetAlyParameter(c);
                    MqttAgreemetParameter(c);
                    break;
                case 7:
                    SetOneNetParameter(c);
                    MqttAgreemetParameter(c);
                    break;
                case 8:
                    SetSocket1_WEBSOCKET_Parmeter(c);
                    break;
            }
            // A closed channel gets only its mode command and nothing else.
            if (chnOP[c].CboWorkMode == 0)
                return;
            // The SSL command is sent only when the parsed version number is at least 138. Older
            // versions skip it, and the remaining commands are still sent.
            if (version >= 138)
            {
                if (!SetParmeter(
                   "AT+MQTTSSL=" + chnOP[c].CboSSL.ToString() + "," + i.ToString() + "\r\n")
                  )
                {
                    errStr = errStr + "\r\n配置 通道" + i.ToString() + " SSL加密  错误";
                }
            }
            // AT+MQTTSSL 2024年7月份 某个版本加的，早期有些版本还没有这个AT指令
            if (!SetParmeter(
                "AT+KEEPALIVE=" + (chnOP[c].TxtHeartTime == "" ? "0" : chnOP[c].TxtHeartTime) + "," + chnOP[c].CboHeartIsHex.ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 业务心跳  错误";
            }
            // Mode 8 has already sent KEEPALIVE and DTUID in SetSocket1_WEBSOCKET_Parmeter, so for
            // that mode both commands are sent a second time here.
            if (!SetParmeter(
                "AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 业务注册包  错误";
            }
            if (!SetParmeter(
                "AT+TCPMODBUS=" + chnOP[c].CboTcpModbus.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " MODBUS RTU 转 MODBUS TCP  错误";
            }
            if (!SetParmeter(
                "AT+TCPHEX=" + chnOP[c].CboServerHex.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " TCP HEX转换  错误";
            }
        }

        /// <summary>
        /// Configures the websocket mode. After the work mode, it sends each command itself with
        /// SerialPortWrite and waits for OK with a 1500 timeout instead of using SetParmeter.
        /// Errors use a different text layout from the rest of the class.
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int c)
        {
            string anwser = "";
            int i = c + 1;
            if (!SetParmeter(
                "AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + i.ToString() + "\r\n")
                )
            {
                errStr = errStr + "\r\n配置 通道" + i.ToString() + " 工作模式  错误";
            }
            
            // 拼接参数，通过串口发送
            anwser = "AT+HTTPURL=" + (c + 1).ToString() + "," + chnOP[c].HTTPURL2;    // "AT+HTTPURL=1,
            SerialPortWrite(anwser, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }

            // AT+KEEPALIVE==100,1,"6563686f21",1
            anwser = "AT+KEEPALIVE=" + chnOP[c].TxtHeartTime + "," + (Convert.ToInt32(chnOP[c].CboHeartIsHex)).ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + (c + 1).ToString();   
            SerialPortWrite(anwser, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() +" 心跳 设置失败 \r\n";
            }
            anwser = "AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," 
                     + chnOP[c].CboRegistIsHex.ToString()
                     + ",\"" + chnOP[c].TxtRegistData + "\"," + (c + 1).ToString();  // "AT+DTUID=2,1,0,\"\",1"
            SerialPortWrite(anwser, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " 注册包 设置失败 \r\n";
            }
            
            // Sends the websocket data format from CboWebFormat for this channel. This is the last
            // command of the mode.
            anwser = "AT+WEBSOCKET=" + chnOP[c].CboWebFormat.ToString() + "," + (c + 1).ToString();    // "AT+WEBSOCKET=
            SerialPortWrite(anwser, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " websocket数据格式 设置失败 \r\n";
            }
        }
    }
}
