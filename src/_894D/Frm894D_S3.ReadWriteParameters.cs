/*
 * Reads and writes the configuration of a serial-attached device by sending AT commands and
 * parsing the text replies collected in strComRecv. A read starts in Read_All_Click, which
 * launches ReadParamter on a worker thread; ReadParamter runs GetVersion, ReadDtuAll and
 * ReadRcmdcloudEn, and the parsed values land in bOP and chnOP. Writes go the other way:
 * SetBasicInfo and SetChannelParameter build commands from bOP and chnOP and send them one by one
 * through SetParmeter. Both directions keep going after a failed command and append a message to
 * the shared errStr. isThreadAlive stops a second read from starting while one is running.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Net.Sockets;
namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {
        /// <summary>
        /// Enters configuration mode, queries every certificate slot with one AT+CERTIFICATE? and
        /// fills the four certificate fields of bOP from the reply. It returns true once the reply
        /// and its OK arrive, even if some fields failed their length check and were cleared. It
        /// returns false if entering configuration mode fails or either wait ends without the
        /// expected text.
        /// </summary>
        private bool ReadCertificate()
        {
            if (!GointoAT())
            {
                errStr += "\r\n 读取证书时候，进入配置状态失败";
                return false;
            }
            SerialPortWrite("AT+CERTIFICATE?\r\n");
            // Both waits use a 4000 timeout argument: the first for the reply prefix and the
            // second for the closing OK, so strComRecv holds the whole reply before it is parsed.
            if (AtCmdIsOK("+CERTIFICATE: ", 4000) && AtCmdIsOK("\r\nOK\r\n",4000))
            {
                // Each reply line has the form +CERTIFICATE: <channel>,<type>,<length>,"<text>".
                // Type 1 is the CA certificate, 2 the client certificate, 3 the key and 4 the
                // password. Only the type 1 line supplies CboCertificateChannel.
                regex = new Regex(@"\+CERTIFICATE: (\d),1,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    bOP.CboCertificateChannel = Convert.ToInt32(match.Groups[1].Value.ToString());
                    // The declared length must equal the length of the quoted text. For example,
                    // +CERTIFICATE: 1,1,5,"ABCDE" gives channel 1, declared length 5 and text
                    // ABCDE, so the text is stored. If the line declared 6 instead, the error is
                    // logged and the field is cleared.
                    if (Convert.ToInt32(match.Groups[2].Value.ToString()) == (match.Groups[3].Value.ToString().ToString().Length))
                        bOP.TxtCaCrt = match.Groups[3].Value.ToString().ToString();
                    else
                    {
                        errStr += "\r\n CA 证书读取错误";
                        bOP.TxtCaCrt = "";
                    }
                }
                
                // Same parsing as for type 1, but the channel group is not used and the text goes
                // to the client certificate field.
                regex = new Regex(@"\+CERTIFICATE: (\d),2,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value.ToString()) == (match.Groups[3].Value.ToString().ToString().Length))
                        bOP.TxtClientCrt = match.Groups[3].Value.ToString().ToString();
                    else
                    {
                        errStr += "\r\n client 证书读取错误";
                        bOP.TxtClientCrt = "";
                    }
                }
               
                // The type 3 key text is checked against its declared length in the same way.
                regex = new Regex(@"\+CERTIFICATE: (\d),3,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value.ToString()) == (match.Groups[3].Value.ToString().ToString().Length))
                        bOP.TxtClientKeyCrt = match.Groups[3].Value.ToString().ToString();
                    else
                    {
                        errStr += "\r\n key 证书读取错误";
                        bOP.TxtClientKeyCrt = "";
                    }
                }
                
                // The type 4 password uses the same length check. It is the last field read before
                // returning success.
                regex = new Regex(@"\+CERTIFICATE: (\d),4,(\d+),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    if (Convert.ToInt32(match.Groups[2].Value.ToString()) == (match.Groups[3].Value.ToString().ToString().Length))
                        bOP.TxtClientPwd = match.Groups[3].Value.ToString().ToString();
                    else
                    {
                        errStr += "\r\n password 读取错误";
                        bOP.TxtClientPwd = "";
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Queries the remote configuration platform switch and stores it in bOP.CboRCmdCloudEn. It
        /// returns true only on the path that assigns the value.
        /// </summary>
        private bool ReadRcmdcloudEn()
        {
            if (!GointoAT())
            {
                errStr += "\r\n 读取远程配置平台，进入配置状态失败";
                return false;
            }

            SerialPortWrite("AT+RCMDCLOUDEN?\r\n");

            if (AtCmdIsOK("+RCMDCLOUDEN:", 4000) && AtCmdIsOK("\r\nOK\r\n",4000))
            {
                Regex regex = new Regex(@"\+RCMDCLOUDEN:(\d+)");
                // Spaces are removed first, so a reply such as "+RCMDCLOUDEN: 1" becomes
                // "+RCMDCLOUDEN:1" and fits the pattern, which has no space.
                Match match = regex.Match(strComRecv.Replace(" ", ""));
                if (match.Groups.Count == 2)
                {
                    bOP.CboRCmdCloudEn = Convert.ToInt32(match.Groups[1].Value.ToString());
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
        /// Body of the read thread. The calls report failure only through errStr, so their return
        /// values are not checked here.
        /// </summary>
        private void ReadParamter(object o)
        {

            try
            {
                // errStr is cleared first so that the finally block reports only the errors from
                // this pass.
                errStr = "";
                GetVersion();
                ReadDtuAll();
                // ReadCertificate and Read_AT_WEBSOCKET_Parmeter are not called in this sequence.
                ReadRcmdcloudEn();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ReadParamter" + ex.Message.ToString());

            }
            finally
            {
                // An empty errStr means every step succeeded, and the completion message is
                // printed in lime. Otherwise the collected messages are printed.
                if (errStr == "")
                {
                    Printf("\r\n读取完成\r\n", Color.Lime);
                 }
                else
                {
                     Printf(errStr);
                }
                 // Resetting the flag in finally lets Read_All_Click start another read even after
                 // an exception.
                 isThreadAlive = false;  //线程终止
                 JustRefreshFrm894D(frmIndex);
            }

        }

        /// <summary>
        /// Reads the WebSocket setting and then the HTTP URL of each of the four channels into
        /// chnOP[0..3].HTTPURL2. Any exception is printed with its full text instead of being
        /// thrown.
        /// </summary>
        private void Read_AT_WEBSOCKET_Parmeter()
        {
            try
            {
                // Unlike the queries above, the command is sent without "\r\n" and with true as
                // the second argument.
                SerialPortWrite("AT+WEBSOCKET?",true);
               
                if (!AtCmdIsOK("\r\nOK\r\n", 4500))
                {
                    errStr += "\r\n 读取 WEBSOCKET 错误\r\n";
                }
                else
                {
                    // Spaces are stripped from the reply buffer here. The HTTPURL patterns below
                    // still expect a space after the colon.
                    strComRecv = strComRecv.Replace(" ", "");

                    SerialPortWrite("AT+HTTPURL?\r\n",true);
                    // A failed HTTPURL wait adds an error, but the parsing below still runs on
                    // whatever strComRecv holds.
                    if (!AtCmdIsOK("\r\nOK\r\n",4500))
                    {
                        errStr += "\r\n 读取 HTTPURL 错误\r\n";
                    }

                    // The first pattern only confirms that the channel line has a numeric length
                    // field. The second pattern captures everything after that field up to the
                    // carriage return.
                    Regex regex = new Regex(@"\+HTTPURL: 1,(\d+),");
                    Match match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int cc = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 1,(\d+),(.*)" + "\r");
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

                    // Channel 2 is parsed the same way and stored in chnOP[1].
                    regex = new Regex(@"\+HTTPURL: 2,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int cc = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 2,(\d+),(.*)" + "\r");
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

                    // Channel 3 is parsed the same way and stored in chnOP[2].
                    regex = new Regex(@"\+HTTPURL: 3,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int cc = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 3,(\d+),(.*)" + "\r");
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

                    // Channel 4 is parsed the same way and stored in chnOP[3].
                    regex = new Regex(@"\+HTTPURL: 4,(\d+),");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        int cc = Convert.ToInt32(match.Groups[1].ToString());
                        regex = new Regex(@"\+HTTPURL: 4,(\d+),(.*)" + "\r");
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
            catch (Exception ex)
            {
                Printf("\r\n" + ex.ToString());
            }
        }

        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                // A read that is still running makes a new click do nothing, so two threads never
                // write to the port at the same time.
                if (isThreadAlive)
                {
                    return;
                }
                // The device can only be reached through the open serial port, so the click stops
                // here with a message when it is closed.
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The flag is set on the UI thread before the thread starts, so a quick second
                // click is already rejected. ReadParamter clears the flag when it finishes.
                isThreadAlive = true;
                myThread = new Thread(new ParameterizedThreadStart(ReadParamter));
                // frmIndex is passed as the thread argument.
                myThread.Start(frmIndex);

            }
            catch (Exception ex)
            {
                Printf("\r\n Read_All_Click error " + ex.Message.ToString());
            }

        }

        /// <summary>
        /// 获取版本号函数 并提取出来
        /// </summary>
        private bool GetVersion()
        {
            // Enters configuration mode and returns false with a message if that fails.
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
                return false;
            }

            SerialPortWrite("AT+CGMR\r\n");

            // The version query is tried at most twice, with a 2000 timeout argument each time.
            // Only when both tries fail is an error recorded and false returned.
            if (!AtCmdIsOK("OK", 2000))
            {
                SerialPortWrite("AT+CGMR\r\n");
                if (!AtCmdIsOK("OK", 2000))
                {
                    errStr += "\r\n 查询版本号失败";
                    return false;
                }
            }
            // On success the reply is handed to analyse_version_reponse to pull out the version.
            analyse_version_reponse();

            return true;
        }

        /// <summary>
        /// 设置 串口的基础配置
        /// </summary>
        private void SetBasicInfo()
        {
            // bOP is reloaded from the basic settings control, so the values written are the ones
            // currently in the UI and not the last values read from the device.
            bOP = UC894DBasic.GetControl();
            // Each setting is sent on its own. A failure appends its own message and the remaining
            // settings are still sent. Text values are quoted and numeric ones are not.
            if (!SetParmeter("AT+DEVICEID=\"" + bOP.TxtDeviceId + "\"\r\n")) errStr += "\r\n配置 设备ID 错误";
            if (!SetParmeter("AT+RELINKTIME=" + bOP.TxtRelinkTime + "\r\n")) errStr += "\r\n配置 重连间隔 错误";
            if (!SetParmeter("AT+DSCTIME=" + bOP.TxtDsctime + "\r\n")) errStr += "\r\n配置 网络连接超时时间重启 错误";
            if (!SetParmeter("AT+ACKTIME=" + bOP.TxtAckTime + "\r\n")) errStr += "\r\n配置 网络下行数据超时重启 错误";
            if (!SetParmeter("AT+PORTTIME=" + bOP.TxtPortTime + "\r\n")) errStr += "\r\n配置 串口上行数据超时重启 错误";
            if (!SetParmeter("AT+RESTIME=" + bOP.TxtRestTime + "\r\n")) errStr += "\r\n配置 定时重启 错误";
            // The APN goes in the first quoted field, followed by two empty quoted strings and a
            // trailing 0. For example, APN abc gives AT+CSTT="abc","","",0.
            if (!SetParmeter("AT+CSTT=\"" + bOP.TxtApnPoint +  "\",\"\",\"\"," + 0.ToString()+ "\r\n")) errStr += "\r\n配置 APN参数 错误";
            if (!SetParmeter("AT+SENDID=" + bOP.CboChannelProcotol.ToString() + "\r\n")) errStr += "\r\n配置 通道区分 错误";
            if (!SetParmeter("AT+CACHE=" + bOP.CboCacheSaveMode.ToString() + "\r\n")) errStr += "\r\n配置 通道缓存  错误";
            // One command carries two settings, the connect report and the AT ready report, in
            // that order.
            if (!SetParmeter("AT+AUTOSTATUS=" + bOP.CboConnectReport.ToString() + "," + bOP.CboATReadyReport.ToString() + "\r\n")) errStr += "\r\n配置 运行日志  错误";
            if (!SetParmeter("AT+RCMDCLOUDEN=" + bOP.CboRCmdCloudEn.ToString() + "\r\n")) errStr += "\r\n配置 远程配置平台开关  错误";
        }

        /// <summary>
        /// 关闭通道协议
        /// </summary>
        /// <param name="c"></param>
        private void CloseChannel(int c)
        {
            // c is the zero-based index into chnOP, while the device numbers its channels from 1.
            // c = 0 therefore sends AT+DTUMODE=<mode>,1.
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
        }

        /// <summary>
        /// Sets channel c to TCP/UDP mode with its main server and, when enabled, its secondary
        /// server.
        /// </summary>
        private void TcpWorkMode(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            if (!SetParmeter("AT+DSCADDR=" + cc.ToString() + ",\"" + (chnOP[c].CboIsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].TxtTcpIp + "\"," + chnOP[c].TxtTcpPort + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 目标服务器  错误";
            // The secondary-server flags of all four channels go in one command, so configuring
            // any channel resends them all. chnOP must hold at least four entries.
            if (!SetParmeter("AT+SECSERVER=" + chnOP[0].CboDeputyEn + "," + chnOP[1].CboDeputyEn + "," + chnOP[2].CboDeputyEn + "," + chnOP[3].CboDeputyEn + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 副服务器  错误";
            // The secondary address is sent only when this channel's flag is exactly 1.
            if (chnOP[c].CboDeputyEn == 1)
            {
                if (!SetParmeter("AT+DSC2ADDR=" + cc.ToString() + ",\"" + (chnOP[c].Cbo2IsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].Txt2TcpIp + "\"," + chnOP[c].Txt2TcpPort + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " 副目标服务器  错误";
            }
        }

        /// <summary>
        /// Sets channel c to MQTT mode with broker address, client ID and credentials. The channel
        /// number is the last field of each command.
        /// </summary>
        private void MqttWorkMode(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtMqttIp + "\"," + chnOP[c].TxtMqttPort + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt服务器  错误";
            if (!SetParmeter("AT+CLIENTID=\"" + chnOP[c].TxtMqttClient + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt ClientID 错误";
            if (!SetParmeter("AT+USERPWD=\"" + chnOP[c].TxtMqttUName + "\",\"" + chnOP[c].TxtMqttUPwd + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 用户名与密码 错误";
            // As in TcpWorkMode, the secondary-server flags for all four channels are sent
            // together.
            if (!SetParmeter("AT+SECSERVER=" + chnOP[0].CboDeputyEn + "," + chnOP[1].CboDeputyEn + "," + chnOP[2].CboDeputyEn + "," + chnOP[3].CboDeputyEn + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 副服务器  错误";
            if (chnOP[c].CboDeputyEn == 1)
            {
                // The secondary broker gets its own address, client ID and credentials, sent only
                // when the flag is 1.
                if (!SetParmeter("AT+IP2PORT=\"" + chnOP[c].TxtDeputyMqttIp + "\"," + chnOP[c].TxtDeputyMqttPort + "," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 副服务器 地址  错误";
                if (!SetParmeter("AT+CLIENT2ID=\"" + chnOP[c].TxtDeputyMqttClientId + "\"," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 副服务器 ClientID 错误";
                if (!SetParmeter("AT+USER2PWD=\"" + chnOP[c].TxtDeputyMqttUName + "\",\"" + chnOP[c].TxtDeputyMqttUPwd + "\"," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 副服务器 用户名与密码 错误";
            }
        }

        /// <summary>
        /// Sends the MQTT session options shared by the plain MQTT, Aly and OneNet modes: will,
        /// topic filter, clean session, keepalive, and the subscribe and publish slots.
        /// </summary>
        private void MqttAgreemetParameter(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+WILL=\"" + chnOP[c].TxtWillTopic + "\",\"" + chnOP[c].TxtWillMessage + "\"," + chnOP[c].CboWillQos.ToString() + "," + chnOP[c].CboWillRetain.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 遗嘱 错误";
            // Topic filtering is sent for all four channels in one command, like the
            // secondary-server flags.
            if (!SetParmeter("AT+BLOCKINFO=" + chnOP[0].CboTopicFilter.ToString() + "," + chnOP[1].CboTopicFilter.ToString() + "," + chnOP[2].CboTopicFilter.ToString() + "," + chnOP[3].CboTopicFilter.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 屏蔽非订阅主题 错误";
            if (!SetParmeter("AT+CLEANSESSION=" + chnOP[c].CboCleanssion.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 清除会话标志 错误";
            if (!SetParmeter("AT+MQTTKEEP=" + chnOP[c].TxtMqttHeart + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 协议心跳 错误";

            // Five subscription slots, numbered 1 to 5 on the device. A CboSub value of 3 sends
            // the slot with flag 0 and an empty topic. Any other value is passed as the third
            // field with flag 1. For example, slot 0 on channel 1 with topic a/b and value 1 gives
            // AT+MQTTSUB=1,"a/b",1,1,1.
            for (int i = 0; i < 5; i++)
            {
                if (chnOP[c].CboSub[i] == 3)
                {
                    if (!SetParmeter("AT+MQTTSUB=0,\"\",0," + (i + 1).ToString() + "," + cc.ToString() + "\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 订阅主题" + (i + 1).ToString() + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTSUB=1,\"" + chnOP[c].TxtSTopic[i] + "\"," + chnOP[c].CboSub[i] + "," + (i + 1).ToString() + "," + cc.ToString() + "\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 订阅主题" + (i + 1).ToString() + " 错误";
                }
            }

            // Two publish slots are handled the same way as the subscriptions, with a CboPub value
            // of 3 sending flag 0. Both slots share the single CboPubRetain value.
            for (int i = 0; i < 2; i++)
            {
                if (chnOP[c].CboPub[i] == 3)
                {
                    if (!SetParmeter("AT+MQTTPUB=0,\"\",0," + chnOP[c].CboPubRetain.ToString() + "," + (i + 1).ToString() + "," + cc.ToString() + "\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 推送主题" + (i + 1).ToString() + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUB=1,\"" + chnOP[c].TxtPTopic[i] + "\"," + chnOP[c].CboPub[i] + "," + chnOP[c].CboPubRetain.ToString() + "," + (i + 1).ToString() + "," + cc.ToString() + "\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 推送主题" + (i + 1).ToString() + " 错误";
                }

                // In MQTTPUBID the channel comes first and the slot second, the reverse of the
                // other commands. A division setting of 0 sends flag 0 with an empty string.
                if (chnOP[c].CboPubDivision[i] == 0)
                {
                    if (!SetParmeter("AT+MQTTPUBID=" + cc.ToString() + "," + (i + 1).ToString() + ",0,\"\"\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 推送区分" + (i + 1).ToString() + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUBID=" + cc.ToString() + "," + (i + 1).ToString() + ",1,\"" + chnOP[c].TxtPubDivisionStr[i] + "\"\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " Mqtt 推送区分" + (i + 1).ToString() + " 错误";
                }
            }
        }


        /// <summary>
        /// Used for work modes 3 and 4, which share this command.
        /// </summary>
        private void SetDtuCloudParameter(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            // The cloud type sent is the work mode minus 2, so mode 3 sends 1 and mode 4 sends 2.
            if (!SetParmeter("AT+DTUCLOUD=" + ((chnOP[c].CboWorkMode) - 2).ToString() + ",\"" + chnOP[c].TxtDtuId + "\",\"" + chnOP[c].TxtDtuPwd + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 云工作参数  错误";
        }

        private void SetHttpParameter(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            // The fields are, in order: channel, GET selection, return-header selection and
            // keep-link selection.
            if (!SetParmeter("AT+HTTPEN=" + cc.ToString() + "," + chnOP[c].CboIsGet.ToString() + "," + chnOP[c].CboIsReturnHead.ToString() + "," + chnOP[c].CboIsKeepLink.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " HTTP 工作参数 错误";
            // The URL and header text are appended unquoted, exactly as entered.
            if (!SetParmeter("AT+HTTPURL=" + cc.ToString() + "," + chnOP[c].TxtHttpUrl + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " HTTP URL  错误";
            if (!SetParmeter("AT+HTTPHEAD=" + cc.ToString() + "," + chnOP[c].TxtHttpHead + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " HTTP Head  错误";
        }

        private void SetAlyParameter(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            // The leading 0 is fixed. Product key, device secret and device name follow in that
            // order, each quoted.
            if (!SetParmeter("AT+ALYMQTT=0,\"" + chnOP[c].TxtAlyProductKey + "\",\"" + chnOP[c].TxtAlyDeviceSecret + "\",\"" + chnOP[c].TxtAlyDeviceName + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 阿里云工作参数  错误";
            if (!SetParmeter("AT+ALYREGIONID=\"" + chnOP[c].TxtAlyRegionId + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 阿里云区域  错误";
            // Server mode 1 sends the user's address and port. Any other mode sends an empty host
            // with port 1883.
            if (chnOP[c].CboAlyServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " 阿里云 服务器  错误";
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"\",1883," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " 阿里云 服务器  错误";
            }
        }

        private void SetOneNetParameter(int c)
        {
            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            // The leading 0 is fixed. Product key, client ID and user name follow, each quoted.
            if (!SetParmeter("AT+ONENETMQTT=0,\"" + chnOP[c].TxtOneNetProductKey + "\",\"" + chnOP[c].TxtOneNetClientId + "\",\"" + chnOP[c].TxtOneNetUName + "\"," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " ONENET工作参数  错误";
            // Server mode 1 takes its address from TxtAlyIp and TxtAlyPort, the same fields
            // SetAlyParameter uses. Other modes send the fixed public host on port 1883.
            if (chnOP[c].CboOneNetServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " OneNet 服务器  错误";
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " OneNet 服务器  错误";
            }
        }
        /// <summary>
        /// 设置返回 通道工作模式
        /// </summary>
        /// <param name="c"></param>
        private void SetChannelParameter(int c)
        {
            // Writes one channel in two steps: the commands for its work mode, then the common
            // options for every mode except 0.
            int cc = c + 1;
            //基础配置
            switch (chnOP[c].CboWorkMode)
            {
                // Mode 0 sends only the work mode. Modes 2, 6 and 7 each add the shared MQTT
                // options after their own settings. A mode with no case sends nothing here but
                // still gets the common commands below.
                case 0:
                    CloseChannel(c);
                    break;
                case 1:
                    TcpWorkMode(c);
                    break;
                case 2:
                    MqttWorkMode(c);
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
            if (chnOP[c].CboWorkMode == 0)
            {

            }
            else
            {
                // The SSL command is skipped when IsS2 is set.
                if (!IsS2)
                {
                    if (!SetParmeter("AT+MQTTSSL=" + chnOP[c].CboSSL.ToString() + "," + cc.ToString() + "\r\n"))
                        errStr += "\r\n配置 通道" + cc.ToString() + " SSL加密  错误";
                }

                // An empty heartbeat time is sent as 0. For mode 8 this heartbeat and the
                // registration packet below are sent a second time, after
                // SetSocket1_WEBSOCKET_Parmeter has already sent them.
                if (!SetParmeter("AT+KEEPALIVE=" + ((chnOP[c].TxtHeartTime == "") ? "0" : chnOP[c].TxtHeartTime) + "," + chnOP[c].CboHeartIsHex.ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " 业务心跳  错误";
                if (!SetParmeter("AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " 业务注册包  错误";
                if (!SetParmeter("AT+TCPMODBUS=" + chnOP[c].CboTcpModbus.ToString() + "," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " MODBUS RTU 转 MODBUS TCP  错误";
                if (!SetParmeter("AT+TCPHEX=" + chnOP[c].CboServerHex.ToString() + "," + cc.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cc.ToString() + " TCP HEX转换  错误";
            }
        }
        /// <summary>
        /// Writes a WebSocket channel. It calls SerialPortWrite and AtCmdIsOK directly instead of
        /// SetParmeter, waits for "OK" with a 1500 timeout argument each time, and formats its
        /// error messages without the leading line break.
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int c)
        {
            string strCmd = "";

            int cc = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cc.ToString() + "\r\n"))
                errStr += "\r\n配置 通道" + cc.ToString() + " 工作模式  错误";
            // The URL is read back into HTTPURL2 by Read_AT_WEBSOCKET_Parmeter and is written here
            // unquoted.
            strCmd = "AT+HTTPURL=" + (c + 1).ToString() + "," + chnOP[c].HTTPURL2;
            SerialPortWrite(strCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            { errStr += " 通道" + (c + 1).ToString() + " HTTP URL  设置失败 \r\n"; }

            // Unlike the common block in SetChannelParameter, an empty heartbeat time is not
            // replaced with 0 here.
            strCmd = "AT+KEEPALIVE=" + chnOP[c].TxtHeartTime + "," + Convert.ToInt32(chnOP[c].CboHeartIsHex) + ",\"" + chnOP[c].TxtHeartData + "\"," + (c + 1).ToString();
            SerialPortWrite(strCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            { errStr += " 通道" + (c + 1).ToString() + " 心跳 设置失败 \r\n"; }

            strCmd = "AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + (c + 1).ToString();
            SerialPortWrite(strCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            { errStr += " 通道" + (c + 1).ToString() + " 注册包 设置失败 \r\n"; }

            // The data format for the WebSocket channel is the last setting sent.
            strCmd = "AT+WEBSOCKET=" + chnOP[c].CboWebFormat.ToString() + "," + (c + 1).ToString();
            SerialPortWrite(strCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            { errStr += " 通道" + (c + 1).ToString() + " websocket数据格式 设置失败 \r\n"; }

        }
    }
}
