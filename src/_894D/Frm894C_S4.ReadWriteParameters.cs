/*
 * Reads and writes the device's configuration over the serial port as AT commands. A read starts
 * in Read_All_Click, which runs ReadParamter on a worker thread; that thread queries the firmware
 * version and then the full parameter set. A write goes through SetParamter, which picks the basic
 * page, one of two channels or one of two serial ports by index, then sends AT&W. The form's value
 * holders bOP, chnOP and cOP supply the values sent. Every step appends its failure text to the
 * shared errStr and keeps going, and isThreadAlive lets only one read run at a time.
 */
using System;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing;
using System.Text.RegularExpressions;
namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        #region 证书读取
        /// <summary>
        /// Waits first for the "+CERTIFICATE: " header and then for "\r\nOK\r\n", each with 4000 as
        /// the timeout, and parses strComRecv only after both succeed. Either wait failing returns
        /// false without adding to errStr. After the OK it returns true even if some certificate
        /// failed its length check. Such a failure only clears that field and appends a message. A
        /// mode whose line is missing from the buffer leaves its field unchanged.
        /// </summary>
        private bool ReadCertificate()
        {
            // If configuration mode cannot be entered, no query is sent.
            if (!GointoAT())
            {
                errStr += "\r\n 读取证书时候，进入配置状态失败";
                return false;
            }
            else
            {
                SerialPortWrite("AT+CERTIFICATE?\r\n");
                if (AtCmdIsOK("+CERTIFICATE: ", 4000))
                {
                    if (AtCmdIsOK("\r\nOK\r\n", 4000))
                    {
                        // (.*) is greedy but does not cross a line break, so it captures up to the
                        // last quote on that response line. The first number is the certificate
                        // channel; the four patterns differ only in the mode digit after it: 1 CA,
                        // 2 client, 3 key, 4 password. Each one is run over the whole strComRecv
                        // buffer. On success the group count is always 4.
                        regex = new Regex(@"\+CERTIFICATE: (\d),1,(\d+),\""(.*)\""");
                        match = regex.Match(strComRecv);
                        if (match.Success && match.Groups.Count == 4)
                        {
                            // Only the CA line sets the certificate channel. If the CA line is
                            // absent, CboCertificateChannel keeps its previous value.
                            bOP.CboCertificateChannel = Convert.ToInt32(match.Groups[1].Value);
                            // The declared length must equal the captured text length. For
                            // example, "+CERTIFICATE: 1,1,5,\"ABCDE\"" gives 5 == 5, so ABCDE is
                            // stored. A declared 6 with the same text clears the field and reports
                            // a CA error.
                            if (Convert.ToInt32(match.Groups[2].Value.ToString()) == match.Groups[3].Value.ToString().ToString().Length)
                                bOP.TxtCaCrt = match.Groups[3].Value.ToString().ToString();
                            else
                            {
                                errStr += "\r\n CA 证书读取错误";
                                bOP.TxtCaCrt = "";
                            }

                        }
                        regex = new Regex(@"\+CERTIFICATE: (\d),2,(\d+),\""(.*)\""");
                        match = regex.Match(strComRecv);
                        if (match.Success && match.Groups.Count == 4)
                        {
                            if (Convert.ToInt32(match.Groups[2].Value.ToString()) == match.Groups[3].Value.ToString().ToString().Length)
                                bOP.TxtClientCrt = match.Groups[3].Value.ToString().ToString();
                            else
                            {
                                errStr += "\r\n client 证书读取错误";
                                bOP.TxtClientCrt = "";
                            }
                        }
                        regex = new Regex(@"\+CERTIFICATE: (\d),3,(\d+),\""(.*)\""");
                        match = regex.Match(strComRecv);
                        if (match.Success && match.Groups.Count == 4)
                        {
                            if (Convert.ToInt32(match.Groups[2].Value.ToString()) == match.Groups[3].Value.ToString().ToString().Length)
                                bOP.TxtClientKeyCrt = match.Groups[3].Value.ToString().ToString();
                            else
                            {
                                errStr += "\r\n key 证书读取错误";
                                bOP.TxtClientKeyCrt = "";
                            }
                        }
                        regex = new Regex(@"\+CERTIFICATE: (\d),4,(\d+),\""(.*)\""");
                        match = regex.Match(strComRecv);
                        if (match.Success && match.Groups.Count == 4)
                        {
                            if (Convert.ToInt32(match.Groups[2].Value.ToString()) == match.Groups[3].Value.ToString().ToString().Length)
                                bOP.TxtClientPwd = match.Groups[3].Value.ToString().ToString();
                            else
                            {
                                errStr += "\r\n password 读取错误";
                                bOP.TxtClientPwd = "";
                            }
                        }
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return false;
            }
        }

        #endregion
        #region 读出参数
        /// <summary>
        /// errStr is cleared first, so the result printed in finally reflects only this read. An
        /// exception is shown in a message box rather than thrown past the worker thread.
        /// </summary>
        private void ReadParamter(object o)
        {
            try
            {
                errStr = "";
                GetVersion();//先读版本，否则打开通道不全
                ReadDtuAll();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("\r\n ReadParamter" + e.Message.ToString());
            }
            finally
            {
                // An empty errStr prints the completion message in lime; otherwise every collected
                // failure message is printed.
                if (errStr == "")
                {
                    Printf("\r\n读取完成\r\n", Color.Lime);
                }
                else
                {
                    Printf(errStr);
                }
                // Clearing the flag lets Read_All_Click start another read; the form is then
                // refreshed for frmIndex.
                isThreadAlive = false;
                JustRefreshFrm894D(frmIndex);
            }

        }

        /// <summary>
        /// Refuses to start while a read is running or the port is closed. The flag is set before
        /// the thread starts, so a second click during startup is also refused. frmIndex is handed
        /// to the thread as its argument.
        /// </summary>
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive) return;
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(ReadParamter);
                myThread.Start(frmIndex);
            }
            catch (System.Exception a)
            {
                Printf("\r\n Read_All_Click error " + a.Message.ToString());
            }
        }
        #endregion
        #region 配置参数
        /// <summary>
        /// Sends AT+CGMR and waits for "OK" with 2000 as the timeout, then sends it once more if
        /// that wait fails. After two failures it records an error and returns false. The callers
        /// in this file ignore the return value, so a failure shows only through errStr.
        /// analyse_version_reponse runs only after an OK.
        /// </summary>
        private bool GetVersion()
        {
            if (!GointoAT())
            {
                errStr += "\r\n 进入配置状态失败";
                return false;
            }
            else
            {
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
        }
        /// <param name="mode"> 1 2 3 4 ->ca客户端客户端密钥客户端密码</param>
        /// <param name="crt">字符串</param>
        private bool SetCertificate(int chnl, int mode, string crt)
        {
            // Splits the text into commands of at most 800 characters, each carrying its own
            // length field. For example, 1900 characters go out as 800, 800 and 300. The first
            // chunk that is not answered with OK returns false, and the rest are not sent. An
            // empty string sends nothing and returns true. Exactly 800 characters takes the else
            // branch as a single chunk. A null string throws at crt.Length.
            while (crt.Length > 0)
            {
                if (crt.Length > 800)
                {
                    SerialPortWrite("AT+CERTIFICATE=" + chnl.ToString() + "," + mode.ToString() + ",800,\""+ crt.Substring(0, 800) + "\"\r\n");
                    if (!AtCmdIsOK("OK", 2000))
                    {
                        return false;
                    }
                    // Drops the chunk just acknowledged so the next pass sends the following 800
                    // characters.
                    crt = crt.Substring(800, crt.Length - 800);
                }
                else
                {
                    SerialPortWrite("AT+CERTIFICATE=" + chnl.ToString() + "," + mode.ToString() + "," + crt.Length.ToString() +",\"" + crt + "\"\r\n");
                    if (!AtCmdIsOK("OK", 2000))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return true;
        }

        /// <summary>
        /// Reloads bOP from UC894DBasic.GetControl() before building commands, so the values sent
        /// are read at this moment. Field text is inserted into the commands as typed, without
        /// escaping. A failed command adds its message and the remaining settings are still sent.
        /// </summary>
        private void SetBasicInfo()
        {
            bOP = UC894DBasic.GetControl();
            if (!SetParmeter("AT+DEVICEID=\"" + bOP.TxtDeviceId + "\"\r\n"))
            {
                errStr += "\r\n配置 设备ID 错误";
            }
            if (!SetParmeter("AT+RELINKTIME=" + bOP.TxtRelinkTime + "\r\n"))
            {
                errStr += "\r\n配置 重连间隔 错误";
            }

            if (!SetParmeter("AT+DSCTIME=" + bOP.TxtDsctime + "\r\n"))
            {
                errStr += "\r\n配置 网络连接超时时间重启 错误";
            }
            if (!SetParmeter("AT+ACKTIME=" + bOP.TxtAckTime + "\r\n"))
            {
                errStr += "\r\n配置 网络下行数据超时重启 错误";
            }
            if (!SetParmeter("AT+PORTTIME=" + bOP.TxtPortTime + "\r\n"))
            {
                errStr += "\r\n配置 串口上行数据超时重启 错误";
            }
            if (!SetParmeter("AT+RESTIME=" + bOP.TxtRestTime + "\r\n"))
            {
                errStr += "\r\n配置 定时重启 错误";
            }
            // The APN name, account and password are quoted strings; the encryption mode follows
            // unquoted.
            if (!SetParmeter("AT+CSTT=\"" + bOP.TxtApnPoint + "\",\"" + bOP.TxtApnAccount + "\",\"" + bOP.TxtApnPwd + "\"," + bOP.CboApnEncryptMOde.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 APN参数 错误";
            }

            if (!SetParmeter("AT+SENDID=" + bOP.CboChannelProcotol.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道区分 错误";
            }
            if (!SetParmeter("AT+CACHE=" + bOP.CboCacheSaveMode.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道缓存  错误";
            }
            if (!SetParmeter("AT+AUTOSTATUS=" + bOP.CboConnectReport.ToString() + "," + bOP.CboATReadyReport.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 运行日志  错误";
            }
            if (!SetParmeter("AT+RCMDCLOUDEN=" + bOP.CboRCmdCloudEn.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 远程配置平台开关  错误";
            }
            // Channel 0 means no certificate, so only the clear command is sent.
            if (bOP.CboCertificateChannel == 0)
            {
                if (!SetParmeter("AT+CERTIFICATE=0,0,0,\"\"\r\n"))
                {
                    errStr += "\r\n配置 证书  错误";
                }
            }
            else
            {
                // Copies the four fields to locals, then clears the stored certificates before
                // writing them again. The modes are written in order: 1 CA, 2 client, 3 key and 4
                // password, matching the mode digits ReadCertificate parses. An empty field sends
                // nothing and counts as success.
                int chnl = bOP.CboCertificateChannel;
                string ca = bOP.TxtCaCrt;
                string client = bOP.TxtClientCrt;
                string userPwd = bOP.TxtClientPwd;
                string privateKey = bOP.TxtClientKeyCrt;
                // Configuration mode is entered again before the certificate sequence. The result
                // is not checked, so a failure appears only through the commands that follow.
                GointoAT();           
                if (!SetParmeter("AT+CERTIFICATE=0,0,0,\"\"\r\n"))
                {
                    errStr += "\r\n清除 证书  错误";
                }
                if (!SetCertificate(chnl, 1, ca))
                {
                    errStr += "\r\n配置 CA证书  错误";
                }
                if (!SetCertificate(chnl, 2, client))
                {
                    errStr += "\r\n配置 Client证书  错误";
                }
                if (!SetCertificate(chnl, 3, privateKey))
                {
                    errStr += "\r\n配置 Key证书  错误";
                }
                if (!SetCertificate(chnl, 4, userPwd))
                {
                    errStr += "\r\n配置 passowrd证书  错误";
                }
            }
        }

        /// <summary>
        /// c is the zero-based index into chnOP, and the device channel number is c + 1; for
        /// example, c = 1 configures channel 2. Only the work mode is sent.
        /// </summary>
        private void CloseChannel(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
        }

        private void TcpWorkMode(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            // CboIsUdp == 1 sends "UDP"; any other value sends "TCP".
            if (!SetParmeter("AT+DSCADDR=" + chnl.ToString() + ",\"" + (chnOP[c].CboIsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].TxtTcpIp + "\"," + chnOP[c].TxtTcpPort + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 目标服务器  错误";
            }
            // AT+SECSERVER carries the deputy-server flags of both channels at once, taken from
            // chnOP[0] and chnOP[1] whatever c is. Configuring one channel therefore also rewrites
            // the other channel's flag. chnOP must hold at least two entries.
            if (!SetParmeter("AT+SECSERVER=" + chnOP[0].CboDeputyEn.ToString() + "," + chnOP[1].CboDeputyEn.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 副服务器  错误";
            }
            // The secondary server address is sent only when the deputy server is enabled for this
            // channel.
            if (chnOP[c].CboDeputyEn == 1)
            {
                if (!SetParmeter("AT+DSC2ADDR=" + chnl.ToString() + ",\"" + (chnOP[c].Cbo2IsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].Txt2TcpIp + "\"," + chnOP[c].Txt2TcpPort + "\r\n"))
                {
                    errStr += "\r\n配置 通道" + chnl.ToString() + " 副目标服务器  错误";
                }
            }
        }

        /// <summary>
        /// Sends the MQTT broker address, client ID and credentials for channel c + 1. The
        /// message-level MQTT settings are sent separately by MqttAgreemetParameter, which
        /// SetChannelParameter calls right after this.
        /// </summary>
        private void MqttWorkMode(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtMqttIp + "\"," + chnOP[c].TxtMqttPort + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt服务器  错误";
            }
            if (!SetParmeter("AT+CLIENTID=\"" + chnOP[c].TxtMqttClient + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt ClientID 错误";
            }
            if (!SetParmeter("AT+USERPWD=\"" + chnOP[c].TxtMqttUName + "\",\"" + chnOP[c].TxtMqttUPwd + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 用户名与密码 错误";
            }
            if (!SetParmeter("AT+SECSERVER=" + chnOP[0].CboDeputyEn.ToString() + "," + chnOP[1].CboDeputyEn.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 副服务器  错误";
            }
        }

        /// <summary>
        /// Used by the plain MQTT, Aly and OneNet modes. It sends the will message, topic filter,
        /// clean-session flag and keepalive, then the subscribe and publish slots. Like
        /// AT+SECSERVER, AT+BLOCKINFO carries both channels' values from chnOP[0] and chnOP[1].
        /// </summary>
        private void MqttAgreemetParameter(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+WILL=\"" + chnOP[c].TxtWillTopic + "\",\"" + chnOP[c].TxtWillMessage + "\"," + chnOP[c].CboWillQos.ToString() + "," + chnOP[c].CboWillRetain.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 遗嘱 错误";
            }
            if (!SetParmeter("AT+BLOCKINFO=" + chnOP[0].CboTopicFilter.ToString() + "," + chnOP[1].CboTopicFilter.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 屏蔽非订阅主题 错误";
            }
            if (!SetParmeter("AT+CLEANSESSION=" + chnOP[c].CboCleanssion.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 清除会话标志 错误";
            }
            if (!SetParmeter("AT+MQTTKEEP=" + chnOP[c].TxtMqttHeart + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 协议心跳 错误";
            }
            // There are five subscribe slots, numbered 1 to 5. A CboSub value of 3 writes the slot
            // as disabled, with an empty topic and 0. Any other value enables the slot, sending
            // its topic and the CboSub value as the third field. For example, slot index 2 on
            // channel 1 ends in ",3,1".
            for (int i = 0; i < 5; i++)
            {
                if (chnOP[c].CboSub[i] == 3)
                {
                    if (!SetParmeter("AT+MQTTSUB=0,\"\",0," + (i + 1).ToString() + "," + chnl.ToString() + "\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 订阅主题" + (i + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    if (!SetParmeter("AT+MQTTSUB=1,\"" + chnOP[c].TxtSTopic[i] + "\"," + chnOP[c].CboSub[i].ToString() + "," + (i + 1).ToString() + "," + chnl.ToString() + "\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 订阅主题" + (i + 1).ToString() + " 错误";
                    }
                }
            }
            // There are two publish slots. The same rule applies, value 3 meaning disabled. Both
            // slots share the single CboPubRetain value.
            for (int i = 0; i < 2; i++)
            {
                if (chnOP[c].CboPub[i] == 3)
                {
                    if (!SetParmeter("AT+MQTTPUB=0,\"\",0," + chnOP[c].CboPubRetain.ToString() + "," + (i + 1).ToString() + "," + chnl.ToString() + "\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 推送主题" + (i + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUB=1,\"" + chnOP[c].TxtPTopic[i] + "\"," + chnOP[c].CboPub[i].ToString() + "," + chnOP[c].CboPubRetain.ToString() + "," + (i + 1).ToString() + "," + chnl.ToString() + "\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 推送主题" + (i + 1).ToString() + " 错误";
                    }
                }
                // A division value of 0 turns the slot's publish identifier off with an empty
                // string. Any other value sends 1 and the configured text.
                if (chnOP[c].CboPubDivision[i] == 0)
                {
                    if (!SetParmeter("AT+MQTTPUBID=" + chnl.ToString() + "," + (i + 1).ToString() + ",0,\"\"\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 推送区分" + (i + 1).ToString() + " 错误";
                    }
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUBID=" + chnl.ToString() + "," + (i + 1).ToString() + ",1,\"" + chnOP[c].TxtPubDivisionStr[i] + "\"\r\n"))
                    {
                        errStr += "\r\n配置 通道" + chnl.ToString() + " Mqtt 推送区分" + (i + 1).ToString() + " 错误";
                    }
                }
            }
        }

        /// <summary>
        /// Serves work modes 3 and 4. AT+DTUCLOUD receives the mode minus 2, so mode 3 sends 1 and
        /// mode 4 sends 2.
        /// </summary>
        private void SetDtuCloudParameter(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            if (!SetParmeter("AT+DTUCLOUD=" + (chnOP[c].CboWorkMode - 2).ToString() + ",\"" + chnOP[c].TxtDtuId + "\",\"" + chnOP[c].TxtDtuPwd + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 云工作参数  错误";
            }
        }

        private void SetHttpParameter(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            // AT+HTTPEN puts the channel number first, followed by the GET, return-header and
            // keep-link flags.
            if (!SetParmeter("AT+HTTPEN=" + chnl.ToString() + "," + chnOP[c].CboIsGet.ToString() + "," + chnOP[c].CboIsReturnHead.ToString() + "," + chnOP[c].CboIsKeepLink.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " HTTP 工作参数 错误";
            }
            // The URL and header text go out unquoted, exactly as entered.
            if (!SetParmeter("AT+HTTPURL=" + chnl.ToString() + "," + chnOP[c].TxtHttpUrl + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " HTTP URL  错误";
            }
            if (!SetParmeter("AT+HTTPHEAD=" + chnl.ToString() + "," + chnOP[c].TxtHttpHead + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " HTTP Head  错误";
            }
        }

        private void SetAlyParameter(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            // The leading 0 is fixed. It is followed by the product key, device secret and device
            // name, in that order.
            if (!SetParmeter("AT+ALYMQTT=0,\"" + chnOP[c].TxtAlyProductKey + "\",\"" + chnOP[c].TxtAlyDeviceSecret + "\",\"" + chnOP[c].TxtAlyDeviceName + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 阿里云工作参数  错误";
            }
            if (!SetParmeter("AT+ALYREGIONID=\"" + chnOP[c].TxtAlyRegionId + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 阿里云区域  错误";
            }
            // Server mode 1 sends a user-entered host and port. Any other mode sends an empty host
            // with port 1883.
            if (chnOP[c].CboAlyServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + chnl.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 通道" + chnl.ToString() + " 阿里云 服务器  错误";
                }
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"\",1883," + chnl.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 通道" + chnl.ToString() + " 阿里云 服务器  错误";
                }
            }
        }

        private void SetOneNetParameter(int c)
        {
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            if (!SetParmeter("AT+ONENETMQTT=0,\"" + chnOP[c].TxtOneNetProductKey
                + "\",\"" + chnOP[c].TxtOneNetClientId + "\",\"" + chnOP[c].TxtOneNetUName + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " ONENET工作参数  错误";
            }
            // Server mode 1 sends the host and port from the form. Any other value uses the fixed
            // public OneNET MQTT host on port 1883.
            if (chnOP[c].CboOneNetServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + chnl.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 通道" + chnl.ToString() + " OneNet 服务器  错误";
                }
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + chnl.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 通道" + chnl.ToString() + " OneNet 服务器  错误";
                }
            }
        }

        /// <summary>
        /// Dispatches on the channel's work mode. 0 closes the channel, 1 sets TCP/UDP, and 2 sets
        /// MQTT plus the MQTT message settings. 3 and 4 set the cloud modes and 5 sets HTTP. 6 and
        /// 7 set Aly and OneNet, each followed by the MQTT message settings, and 8 sets WebSocket.
        /// An unknown mode sends nothing from the switch, but it still receives the common settings
        /// below.
        /// </summary>
        private void SetChannelParameter(int c)
        {
            int chnl = c + 1;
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
                default:
                    break;
            }
            // A closed channel stops here and gets no heartbeat, registration or conversion
            // settings.
            if (chnOP[c].CboWorkMode == 0)
                return;
            // An empty heartbeat time is sent as 0; for example, "" produces "AT+KEEPALIVE=0,...".
            // In mode 8, the heartbeat and registration commands were already sent by
            // SetSocket1_WEBSOCKET_Parmeter and are sent again here.
            if (!SetParmeter("AT+KEEPALIVE=" + (chnOP[c].TxtHeartTime==""?"0": chnOP[c].TxtHeartTime) + "," + chnOP[c].CboHeartIsHex.ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 业务心跳  错误";
            }
            // The registration packet fields are sent in order: send mode, info selection and hex
            // flag, then the quoted data and the channel.
            if (!SetParmeter("AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 业务注册包  错误";
            }
            if (!SetParmeter("AT+TCPMODBUS=" + chnOP[c].CboTcpModbus.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " MODBUS RTU 转 MODBUS TCP  错误";
            }
            if (!SetParmeter("AT+TCPHEX=" + chnOP[c].CboServerHex.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " TCP HEX转换  错误";
            }
        }

        /// <summary>
        /// Writes directly with SerialPortWrite and waits for "OK" with 1500 as the timeout,
        /// instead of going through SetParmeter. Its error messages end in "\r\n" rather than
        /// starting with it. Unlike SetChannelParameter, it sends an empty heartbeat time as it is.
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int c)
        {
            string txt = "";
            int chnl = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + chnl.ToString() + "\r\n"))
            {
                errStr += "\r\n配置 通道" + chnl.ToString() + " 工作模式  错误";
            }
            txt = "AT+HTTPURL=" + (c + 1).ToString() + "," + chnOP[c].HTTPURL2;
            SerialPortWrite(txt, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }
            txt = "AT+KEEPALIVE=" + chnOP[c].TxtHeartTime + "," + (Convert.ToInt32(chnOP[c].CboHeartIsHex)).ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + (c + 1).ToString();
            SerialPortWrite(txt, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " 心跳 设置失败 \r\n";
            }
            txt = "AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString()
                + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + (c + 1).ToString();
            SerialPortWrite(txt, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " 注册包 设置失败 \r\n";
            }
            txt = "AT+WEBSOCKET=" + chnOP[c].CboWebFormat.ToString() + "," + (c + 1).ToString();
            SerialPortWrite(txt, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                errStr += " 通道" + (c + 1).ToString() + " websocket数据格式 设置失败 \r\n";
            }
        }

        /// <summary>
        /// c = 0 configures the first serial port and c = 1 the second; the second uses the UART2
        /// and *2 command variants. The baud rate is obtained from MyConvert.GetBaudRate on the
        /// combo value before it is sent.
        /// </summary>
        private void SetCollectParameter(int c)
        {
            int chnl = c + 1;
            if (c == 0)
            {
                if (!SetParmeter("AT+UARTCFG=" + MyConvert.GetBaudRate(cOP[0].CboBaudrate).ToString() + "," + cOP[0].CboDataLen.ToString() + "," + cOP[0].CboParity.ToString() + "," + cOP[0].CboStopBit.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 串口  错误";
                }
            }
            else
            {
                // The leading 1 in AT+UART2CFG is a fixed first field that only the second port's
                // command has.
                if (!SetParmeter("AT+UART2CFG=1," + MyConvert.GetBaudRate(cOP[1].CboBaudrate).ToString() + "," + cOP[1].CboDataLen.ToString() + "," + cOP[1].CboParity.ToString() + "," + cOP[1].CboStopBit.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 串口  错误";
                }
            }
            // AT+DTUPACKET has no port field, so both ports send the same command with their own
            // time and length.
            if (!SetParmeter("AT+DTUPACKET=" + cOP[c].TxtPacketTime + "," + cOP[c].TxtPacketLen + "\r\n"))
            {
                errStr += "\r\n配置 串口" + chnl.ToString() + " 串口打包  错误";
            }
            // Collection mode 0 sends POLL with 0 as the first field. Mode 1 sends 1 with the poll
            // time, then all 20 poll strings. Mode 2 sends 2 and the JSON register table.
            if (cOP[c].CboCollectMode == 0)
            {
                if (!SetParmeter(((c == 0 ? "AT+POLL" : "AT+POLL2")) + "=0,1,1\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 自定义轮询  错误";
                }
            }
            else if (cOP[c].CboCollectMode == 1)
            {
                if (!SetParmeter(((c == 0 ? "AT+POLL" : "AT+POLL2")) + "=1," + cOP[c].TxtPollTime + ",1\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 自定义轮询  错误";
                }
                // All 20 entries, numbered 1 to 20, are written whether enabled or not. Each entry
                // carries an enable flag, a CRC flag and a quoted string.
                for (int i = 0; i < 20; i++)
                {
                    if (!SetParmeter(((c == 0 ? "AT+POLLSTR" : "AT+POLL2STR")) + "=" + (i + 1).ToString() + "," + (cOP[c].en[i] ? 1 : 0).ToString() + "," + (cOP[c].crc[i] ? 1 : 0).ToString() + ",\"" + cOP[c].str[i] + "\"\r\n"))
                    {
                        errStr += "\r\n配置 串口" + chnl.ToString() + " 自定义轮询字串  错误";
                    }
                }
            }
            else if (cOP[c].CboCollectMode == 2)
            {
                if (!SetParmeter(((c == 0 ? "AT+POLL=" : "AT+POLL2=")) + "2,1,1\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 自定义轮询  错误";
                }
                if (!SetParmeter(((c == 0 ? "AT+JSONASKINTERVAL=" : "AT+JSON2ASKINTERVAL=")) + cOP[c].TxtAskInterval + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 每组查询间隔  错误";
                }
                if (!SetParmeter(((c == 0 ? "AT+JSONPUBTIME=" : "AT+JSON2PUBTIME=")) + cOP[c].TxtPubTime + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 推送间隔  错误";
                }
                if (!SetParmeter(((c == 0 ? "AT+JSONFORMAT=" : "AT+JSON2FORMAT=")) + cOP[c].CboJsonPacketMode.ToString() + "\r\n"))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 打包格式  错误";
                }
                // Rows are written only if the clear command succeeds; a failed clear skips all
                // 128 rows.
                if (!SetParmeter((c == 0 ? "AT+JSONCFG=\"CLEAR\"\r\n" : "AT+JSON2CFG=\"CLEAR\"\r\n")))
                {
                    errStr += "\r\n配置 串口" + chnl.ToString() + " 清除原始JSON  错误";
                }
                else
                {
                    // aaa counts enabled rows sent since the last entry into configuration mode.
                    // It is checked before each row, so after 21 enabled rows it reaches 21, and
                    // the next iteration re-enters configuration and resets it. Disabled rows do
                    // not count.
                    GointoAT();
                    int aaa = 0;
                    // The dpA entries are read only after ArrangedPArry has run on the same cOP
                    // entry.
                    cOP[c].ArrangedPArry();
                    // All 128 rows, numbered 1 to 128, are visited, and rows whose CboEn is not 1
                    // are skipped.
                    for (int i = 0; i < 128; i++)
                    {
                        if (aaa > 20) 
                        {
                            aaa = 0;
                            GointoAT();
                        }
                        if (cOP[c].dpA[i].CboEn == 1)
                        {
                            aaa++;
                            if (!SetParmeter(((c == 0 ? "AT+JSONCFG" : "AT+JSON2CFG")) + "=" + (i + 1).ToString() + "," + cOP[c].dpA[i].CboEn.ToString() + ",\"" + cOP[c].dpA[i].TxtKeyStr + "\"," + cOP[c].dpA[i].CboDFrom.ToString() + ",0"))
                            {
                                errStr += "\r\n第" + (i + 1).ToString() + "路Json设置   错误";
                            }
                            // The function number is sent as CboFNum + 1. The register count is
                            // "2" when CboDFormat is below 3 and "4" otherwise. The next-to-last
                            // numeric field is always 1. The multiplier is sent as CboMult - 9, so
                            // 9 becomes 0, 12 becomes 3 and 7 becomes -2.
                            string txt = (c == 0 ? "AT+REGCFG=" : "AT+REG2CFG=") + (i + 1).ToString() + "," + cOP[c].dpA[i].TxtSAddr + "," + (cOP[c].dpA[i].CboFNum + 1).ToString() + "," + cOP[c].dpA[i].TxtRAddr + "," + (cOP[c].dpA[i].CboDFormat < 3 ? "2" : "4") + "," + cOP[c].dpA[i].CboDFormat.ToString() + "," + 1.ToString() + "," + cOP[c].dpA[i].CboDOrder.ToString() + "," + (cOP[c].dpA[i].CboMult - 9).ToString() + ",\"" + cOP[c].dpA[i].TxtUinit + "\"," + cOP[c].dpA[i].CboIsQuoto.ToString() + "," + cOP[c].dpA[i].TxtNextDelay;
                            if (!SetParmeter(txt))
                            {
                                errStr += "\r\n第" + (i + 1).ToString() + "路REGCFG设置   错误";
                                // When REGCFG fails and the port is also closed, the loop ends,
                                // and the remaining rows are not sent.
                                if (!serialPort1.IsOpen) break;
                            }
                            // A custom value is written only for rows whose data source is 1.
                            if (cOP[c].dpA[i].CboDFrom == 1)
                            {
                                if (!SetParmeter(((c == 0 ? "AT+JSONCUSTOMVALUE" : "AT+JSON2CUSTOMVALUE")) + "=" + (i + 1).ToString() + ",\"" + cOP[c].dpA[i].uIputStr + "\"\r\n"))
                                {
                                    errStr += "\r\n第" + (i + 1).ToString() + "路JSONCUSTOMVALUE设置   错误";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AT&amp;W is sent at the end of every write, even after earlier failures.
        /// </summary>
        private void SetFlashParmeter()
        {
            if (!SetParmeter("AT&W"))
            {
                errStr += "\r\n 保存参数   错误";
            }
        }

        /// <summary>
        /// The index selects what to write. 0 is the basic page, 1 and 2 are channels 1 and 2, and
        /// 3 and 4 are serial ports 1 and 2; any other value only queries the version and saves.
        /// GetNowParameter runs first with the same index, before any command. A non-int argument
        /// throws at the cast, and the exception is shown in a message box.
        /// </summary>
        private void SetParamter(object o)
        {
            try
            {
                int index = (int)o;
                errStr = "";
                GetNowParameter(index);
                GetVersion();
                switch (index)
                {
                    case 0:
                        SetBasicInfo();
                        break;
                    case 1:
                    case 2:
                        SetChannelParameter(index - 1);
                        break;
                    case 3:
                    case 4:
                        SetCollectParameter(index - 3);
                        break;
                    default:
                        break;
                }
                SetFlashParmeter();
            }
            catch (System.Exception e)
            {
                MessageBox.Show("\r\n SetParamter" + e.Message.ToString());
            }
            finally
            {
                // The result is printed and isThreadAlive cleared, but unlike the read path the
                // form is not refreshed here.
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
        #endregion
    }

}
