/*
 * Partial form code that configures one channel of a networked device by sending AT command
 * strings through SetCmd, and also handles the form's buttons and labels. Each Set… method reads
 * the settings of the selected channel from chanParmArry (serial ports) or canParmArry (CAN
 * ports), chosen by the shared chanCtrlIndex. It sends one command per setting with the caller's
 * prefix cHStr and appends a failure line to errStr instead of stopping, so every command is
 * always attempted. Restart, factory reset and parameter import run on a worker thread guarded by
 * the shared isThreadAlive flag. The label hover handlers recolour labels through
 * LoadLableBackColor.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System;
using System.IO;
using System.Text;
using System.Data;

namespace TALVEBEX
{
    public partial class Frm468Udp_CAN500 : Form
    {
        /// <summary>
        /// Sends the HTTP path, header, HTTP config and socket settings for serial channel
        /// chanCtrlIndex, in that order. The channel number in each command is chanCtrlIndex + 1,
        /// so index 0 is addressed as channel 1. A failed command only adds a line to errStr.
        /// </summary>
        private void SetHttpParm(string cHStr, ref string errStr)
        {
            if (!SetCmd(cHStr + "AT+PATH=" + (chanCtrlIndex + 1) + ",\"" + chanParmArry[chanCtrlIndex].TxtPath + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " HTTP Path 设置失败";
            }
            // The header's character count goes before the quoted header text. For example, a
            // 12-character header gives "AT+HTTPHEAD=1,12,\"…\"" on channel 1.
            if (!SetCmd(cHStr + "AT+HTTPHEAD=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].TxtHttpHead.Length + ",\"" + chanParmArry[chanCtrlIndex].TxtHttpHead + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " HTTP 数据头 设置失败";
            }
            if (!SetCmd(cHStr + "AT+HTTPCFG=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboRelinkMode + "," + chanParmArry[chanCtrlIndex].CboHttpMode
                        + "," + chanParmArry[chanCtrlIndex].CboHttpReturn))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " HTTP 配置参数 设置失败";
            }
            // A target that UConvert.IsIpStr accepts goes into AT+SOCKET unquoted. Any other text
            // is wrapped in double quotes. Apart from the quotes, both branches send the same
            // fields: work mode, local port, target port and target.
            if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + ","
                            + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort
                            + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " HTTP工作模式 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + ","
                            + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort
                            + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp+"\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " HTTP工作模式 设置失败";
                }
            }
        }
        /// <summary>
        /// Sends the WebSocket path, the WEBASCII format setting and then the socket line for
        /// serial channel chanCtrlIndex + 1, collecting failures in errStr.
        /// </summary>
        private void SetWebSocket(string cHStr, ref string errStr)
        {
            if (!SetCmd(cHStr + "AT+PATH=" + (chanCtrlIndex + 1) + ",\"" + chanParmArry[chanCtrlIndex].TxtPath + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " WebSocket Url 设置失败";
            }
            if (!SetCmd(cHStr + "AT+WEBASCII=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboWebSocketFormat))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " WebSocket WEBASCII 设置失败";
            }
            // Same IP test as in SetHttpParm: an accepted IP string is sent bare, anything else is
            // quoted.
            if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + ","
                            + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort
                            + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " SCOKET 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + ","
                            + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort
                            + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp+ "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " webSocket工作模式 设置失败";
                }
            }
        }
        /// <summary>
        /// Sends the cloud ID and password, then a socket line whose local and target ports are
        /// random and whose target address is a fixed literal rather than a user setting.
        /// </summary>
        private void SetCloudParm(string cHStr, ref string errStr)
        {
            if (!SetCmd(cHStr + "AT+DTUCLOUD=" + (chanCtrlIndex + 1) + ",\""
                + chanParmArry[chanCtrlIndex].TxtDtuId + "\",\""
                + chanParmArry[chanCtrlIndex].TxtDtuPwd + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 云参数 设置失败";
            }
            // Random.Next has an exclusive upper bound, so r1 and r2 each fall in 1..65534.
            Random ra = new Random();
            int r1 = ra.Next(1, 65535);
            Random ra2 = new Random();
            int r2 = ra2.Next(1, 65535);

            // Here the work mode comes from the channel settings, but both port fields are the
            // random values r1 and r2.
            if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + ","
                        + chanParmArry[chanCtrlIndex].CboWorkMode + "," + r1
                        + "," + r2 + ",203.0.113.10"))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 云工作模式 设置失败";
            }
        }
        /// <summary>
        /// MQTT setup for a CAN port. The CAN array index is chanCtrlIndex - 1, so chanCtrlIndex
        /// must be at least 1, or canParmArry[-1] throws. The command channel is that index + 2,
        /// which equals chanCtrlIndex + 1. For example, chanCtrlIndex 2 gives CAN index 1 and
        /// channel 3. The failure messages print the CAN index itself, not the channel.
        /// </summary>
        private void SetMqttParm_CAN(string cHStr, ref string errStr)
        {
            int chanCtrlIndexCAN = (chanCtrlIndex-1);
            if (!SetCmd(cHStr + "AT+MQTTCLIENTID=" + (chanCtrlIndexCAN + 2) + ",\"" + canParmArry[chanCtrlIndexCAN].TxtClientId + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT ClientID 设置失败";
            }

            if (!SetCmd(cHStr + "AT+USERPWD=" + (chanCtrlIndexCAN + 2) + ",\"" + canParmArry[chanCtrlIndexCAN].TxtUserName + "\",\"" + canParmArry[chanCtrlIndexCAN].TxtUserPwd + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 用户名 密码 设置失败";
            }
            // Boolean check boxes become 0 or 1 through Convert.ToInt32. The will command carries
            // enable, topic, message, QoS and retain flag, in that order.
            if (!SetCmd(cHStr + "AT+WILL=" + (chanCtrlIndexCAN + 2) + "," + Convert.ToInt32(canParmArry[chanCtrlIndexCAN].ChkWillEn) + ",\""
                + canParmArry[chanCtrlIndexCAN].TxtWillTopic + "\",\"" + canParmArry[chanCtrlIndexCAN].TxtWillMessage + "\"," + canParmArry[chanCtrlIndexCAN].CboWillQos + "," + Convert.ToInt32(canParmArry[chanCtrlIndexCAN].ChkWillKeep)))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 遗嘱 设置失败";
            }
            if (!SetCmd(cHStr + "AT+CLEANSESSION=" + (chanCtrlIndexCAN + 2) + "," + Convert.ToInt32(canParmArry[chanCtrlIndexCAN].ChkCleanssion)))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 清除会话标准 设置失败";
            }
            if (!SetCmd(cHStr + "AT+BLOCKINFO=" + (chanCtrlIndexCAN + 2) + "," + canParmArry[chanCtrlIndexCAN].CboBlockInfo))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 屏蔽非订阅主题 设置失败";
            }
            if (!SetCmd(cHStr + "AT+MQTTKEEP=" + (chanCtrlIndexCAN + 2) + "," + canParmArry[chanCtrlIndexCAN].TxtMqttHeart))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 心跳 设置失败";
            }
            // Five subscription slots, numbered 1 to 5 in the command. A switch value of 3 sends
            // the enable field 0 and a trailing 0. Any other value sends enable 1 and passes the
            // switch value itself as the last field. For example, slot index 2 with switch 1 on
            // channel 3 sends "AT+MQTTSUB=3,3,1,\"topic\",1".
            for (int i = 0; i < 5; i++)
            {
                if (canParmArry[chanCtrlIndexCAN].CboMSubSwitch[i] == 3)
                {
                    if (!SetCmd(cHStr + "AT+MQTTSUB=" + (chanCtrlIndexCAN + 2) + "," + (i + 1) + ",0,\"" + canParmArry[chanCtrlIndexCAN].TxtMSub[i] + "\",0"))
                    {
                        errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 订阅主题" + (i+1) + "失败";
                    }
                }
                else
                {
                    if (!SetCmd(cHStr + "AT+MQTTSUB=" + (chanCtrlIndexCAN + 2) + "," + (i + 1) + ",1,\"" + canParmArry[chanCtrlIndexCAN].TxtMSub[i] + "\"," + canParmArry[chanCtrlIndexCAN].CboMSubSwitch[i]))
                    {
                        errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 订阅主题" + (i + 1) + "失败";
                    }
                }
            }
            // Two publish slots follow the same rule for the value 3 as the subscriptions. Each
            // slot also sends an AT+MQTTMULID line with its own switch value and quoted text.
            for (int i = 0; i < 2; i++)
            {
                if (canParmArry[chanCtrlIndexCAN].CboMPubSwitch[i] == 3)
                {
                    if (!SetCmd(cHStr + "AT+MQTTPUB=" + (chanCtrlIndexCAN + 2) + "," + (i + 1) + ",0,\"" + canParmArry[chanCtrlIndexCAN].TxtMPub[i] + "\",0"))
                    {
                        errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 推送主题" + (i + 1) + "失败";
                    }
                }
                else
                {
                    if (!SetCmd(cHStr + "AT+MQTTPUB=" + (chanCtrlIndexCAN + 2) + "," + (i + 1) + ",1,\"" + canParmArry[chanCtrlIndexCAN].TxtMPub[i] + "\"," + canParmArry[chanCtrlIndexCAN].CboMPubSwitch[i]))
                    {
                        errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 推送主题" + (i + 1) + "失败";
                    }
                }

                if (!SetCmd(cHStr + "AT+MQTTMULID=" + (chanCtrlIndexCAN + 2) + "," + (i + 1) + "," + canParmArry[chanCtrlIndexCAN].CboMDPubSwitch[i] + ",\"" + canParmArry[chanCtrlIndexCAN].TxtMDPub[i] + "\""))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT 推送区分" + (i + 1) + "失败";
                }
            }
            // The socket line is sent last, after all the MQTT settings. As in the serial
            // versions, an IP string is sent bare and anything else is quoted.
            if (UConvert.IsIpStr(canParmArry[chanCtrlIndexCAN].TxtTargetIp))
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + "," + canParmArry[chanCtrlIndexCAN].TxtTargetIp))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT工作模式 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + ",\"" + canParmArry[chanCtrlIndexCAN].TxtTargetIp + "\""))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " MQTT工作模式 设置失败";
                }
            }
        }

        /// <summary>
        /// HTTP setup for a CAN port, with the same commands and order as SetHttpParm. Only the
        /// settings come from canParmArry[chanCtrlIndex - 1], and the channel is that index + 2.
        /// </summary>
        private void SetHttpParm_CAN(string cHStr, ref string errStr)
        {
            int chanCtrlIndexCAN = (chanCtrlIndex - 1);
            if (!SetCmd(cHStr + "AT+PATH=" + (chanCtrlIndexCAN + 2) + ",\"" + canParmArry[chanCtrlIndexCAN].TxtPath + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " HTTP Path 设置失败";
            }
            if (!SetCmd(cHStr + "AT+HTTPHEAD=" + (chanCtrlIndexCAN + 2) + "," + canParmArry[chanCtrlIndexCAN].TxtHttpHead.Length + ",\"" + canParmArry[chanCtrlIndexCAN].TxtHttpHead + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " HTTP 数据头 设置失败";
            }
            if (!SetCmd(cHStr + "AT+HTTPCFG=" + (chanCtrlIndexCAN + 2) + "," + canParmArry[chanCtrlIndexCAN].CboRelinkMode + "," + canParmArry[chanCtrlIndexCAN].CboHttpMode
                        + "," + canParmArry[chanCtrlIndexCAN].CboHttpReturn))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " HTTP 配置参数 设置失败";
            }
            if (UConvert.IsIpStr(canParmArry[chanCtrlIndexCAN].TxtTargetIp))
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + "," + canParmArry[chanCtrlIndexCAN].TxtTargetIp))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " HTTP工作模式 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + ",\"" + canParmArry[chanCtrlIndexCAN].TxtTargetIp + "\""))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " HTTP工作模式 设置失败";
                }
            }
        }
        /// <summary>
        /// WebSocket setup for a CAN port, mirroring SetWebSocket with the CAN index mapping (index
        /// = chanCtrlIndex - 1, channel = index + 2).
        /// </summary>
        private void SetWebSocket_CAN(string cHStr, ref string errStr)
        {
            int chanCtrlIndexCAN = (chanCtrlIndex - 1);
            if (!SetCmd(cHStr + "AT+PATH=" + (chanCtrlIndexCAN + 2) + ",\"" + canParmArry[chanCtrlIndexCAN].TxtPath + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " WebSocket Url 设置失败";
            }
            if (!SetCmd(cHStr + "AT+WEBASCII=" + (chanCtrlIndexCAN + 2) + "," + canParmArry[chanCtrlIndexCAN].CboWebSocketFormat))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " WebSocket WEBASCII 设置失败";
            }
            if (UConvert.IsIpStr(canParmArry[chanCtrlIndexCAN].TxtTargetIp))
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + "," + canParmArry[chanCtrlIndexCAN].TxtTargetIp))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " SCOKET 设置失败";
                }
            }
            else
            {
                if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                            + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + canParmArry[chanCtrlIndexCAN].TxtLocalPort
                            + "," + canParmArry[chanCtrlIndexCAN].TxtTargetPort + ",\"" + canParmArry[chanCtrlIndexCAN].TxtTargetIp + "\""))
                {
                    errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " webSocket工作模式 设置失败";
                }
            }
        }
        /// <summary>
        /// Cloud setup for a CAN port, mirroring SetCloudParm. The ports are random values in
        /// 1..65534 and the target address is a fixed literal.
        /// </summary>
        private void SetCloudParm_CAN(string cHStr, ref string errStr)
        {
            int chanCtrlIndexCAN = (chanCtrlIndex - 1);
            if (!SetCmd(cHStr + "AT+DTUCLOUD=" + (chanCtrlIndexCAN + 2) + ",\""
                + canParmArry[chanCtrlIndexCAN].TxtDtuId + "\",\""
                + canParmArry[chanCtrlIndexCAN].TxtDtuPwd + "\""))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " 云参数 设置失败";
            }
            Random ra = new Random();
            int r1 = ra.Next(1, 65535);
            Random ra2 = new Random();
            int r2 = ra2.Next(1, 65535);

            if (!SetCmd(cHStr + "AT+SOCKET=" + (chanCtrlIndexCAN + 2) + ","
                        + canParmArry[chanCtrlIndexCAN].CboWorkMode + "," + r1
                        + "," + r2 + ",203.0.113.10"))
            {
                errStr += "\r\n CAN口" + (chanCtrlIndexCAN) + " 云工作模式 设置失败";
            }
        }
        /// <summary>
        /// Polling setup for serial channel chanCtrlIndex + 1. It always sends AT+POLL with
        /// pollMode and pollTime. It then branches on CboPollMode, a separate field: 0 sends
        /// nothing more, 1 sends ten poll strings, and any other value sends ten JSON data points
        /// plus the publish time and format.
        /// </summary>
        private void SetPollParm(string cHStr, ref string errStr)
        {
            if (!SetCmd(cHStr + "AT+POLL=" + (chanCtrlIndex + 1) + ","
                        + chanParmArry[chanCtrlIndex].pollMode + "," + chanParmArry[chanCtrlIndex].pollTime))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询 设置失败";
            }
            if (chanParmArry[chanCtrlIndex].CboPollMode == 0)
            {

            }
            else if (chanParmArry[chanCtrlIndex].CboPollMode == 1)
            {
                // Each of the ten string slots is sent whether or not it is enabled. Its enable
                // and CRC check boxes are converted to 0 or 1, and the string is quoted.
                for (int i = 0; i < 10; i++)
                {
                    if (!SetCmd(cHStr + "AT+STRPOLL=" + (chanCtrlIndex + 1) + "," + (i + 1) + ","
                            + Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkPollStrEn[i]) + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkPollCrcEn[i]) + ",\""
                            + chanParmArry[chanCtrlIndex].TextPollStr[i] + "\""))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询字串 " + (i + 1) + " 设置失败";
                    }
                }
            }
            else
            {
                for (int i = 0; i < 10; i++)
                {
                    // AT+JSONCFG goes out for every data point, enabled or not. Only enabled
                    // points then get their source-specific command.
                    if (!SetCmd(cHStr + "AT+JSONCFG=" + (chanCtrlIndex + 1) + "," + (i + 1) + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].userDataPoint[i].enable) + ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[i].keyStr + "\"," + chanParmArry[chanCtrlIndex].userDataPoint[i].dFrom))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询 设置失败";
                    }
                    // A point with source 0 gets a register line. fNum is sent plus 3 and dMul
                    // minus 6, so fNum 0 goes out as 3 and dMul 6 goes out as 0. dUnit is quoted,
                    // and dType follows after a unary plus.
                    if (chanParmArry[chanCtrlIndex].userDataPoint[i].enable && chanParmArry[chanCtrlIndex].userDataPoint[i].dFrom == 0)
                    {
                        if (!SetCmd(cHStr + "AT+REGCFG=" + (chanCtrlIndex + 1) + "," + (i + 1) + "," + chanParmArry[chanCtrlIndex].userDataPoint[i].sAddr +
                                   "," + (chanParmArry[chanCtrlIndex].userDataPoint[i].fNum + 3) +
                                   "," + chanParmArry[chanCtrlIndex].userDataPoint[i].rAddr + ","
                                   + chanParmArry[chanCtrlIndex].userDataPoint[i].dFormat + "," + chanParmArry[chanCtrlIndex].userDataPoint[i].dOrder +
                                   "," + (chanParmArry[chanCtrlIndex].userDataPoint[i].dMul - 6) +
                                   ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[i].dUnit + "\"," +
                                   +chanParmArry[chanCtrlIndex].userDataPoint[i].dType +
                                   "," + chanParmArry[chanCtrlIndex].userDataPoint[i].dDelay))
                        {
                            errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点" + (i + 1) + " 设置失败";
                        }
                    }
                    else if (chanParmArry[chanCtrlIndex].userDataPoint[i].enable && chanParmArry[chanCtrlIndex].userDataPoint[i].dFrom == 1)
                    {
                        if (!SetCmd(cHStr + "AT+JSONCUSTOMVALUE=" + (chanCtrlIndex + 1) + "," + (i + 1) + ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[i].inStr + "\""))
                        {
                            errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询字串 " + (i + 1) + " 设置失败";
                        }
                    }
                }
                // These two settings are sent once, after the loop, and only in the JSON branch.
                if (!SetCmd(cHStr + "AT+JSONPUBTIME=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].jsonPubTime))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点推送时间 设置失败";
                }
                if (!SetCmd(cHStr + "AT+JSONFORMAT=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].jsonFromat))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点推送时间 设置失败";
                }
            }
        }

        /// <summary>
        /// Starts a device restart on a worker thread. isThreadAlive is set before the thread
        /// starts, so a second click while it runs only logs a wait message. RestartEquip clears
        /// the flag in its finally block.
        /// </summary>
        private void LblRestart_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                cEquipList.PrintLog("\r\n 线程正在进行中，请稍等");
                return;
            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(RestartEquip);
                thdTrigger.Start();
            }
        }
        /// <summary>
        /// Worker body for the restart. It enters AT mode, then sends AT+CFUN=1,1 with the header
        /// string from GetMacHeadStr. If that send fails, it re-enters AT mode and tries exactly
        /// once more before logging failure.
        /// </summary>
        void RestartEquip()
        {
            try
            {
                // The command is only sent after AT mode is entered. If that fails, the method
                // returns early, and the finally block still clears isThreadAlive.
                if (!GetIntoAtMode())
                {
                    cEquipList.PrintLog("\r\n 进入配置状态失败");
                    return;
                }
                string cHStr = GetMacHeadStr();
                if(!SetCmd(cHStr+ "AT+CFUN=1,1"))
                {
                    if (!GetIntoAtMode())
                    {
                        cEquipList.PrintLog("\r\n 进入配置状态失败");
                        return;
                    }
                    if (!SetCmd(cHStr + "AT+CFUN=1,1"))
                    {
                        cEquipList.PrintLog("\r\n 重启失败");
                        return;
                    }
                }
                cEquipList.PrintLog("\r\n 重启成功");
            }
            catch (Exception ex)
            {
                // Exceptions are logged, not rethrown, so the worker thread ends normally.
                cEquipList.PrintLog("\r\n RestartEquip"+ex.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
            
        }
        /// <summary>
        /// Starts a factory reset on a worker thread, using the same isThreadAlive guard as the
        /// restart button.
        /// </summary>
        private void LblFactory_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                cEquipList.PrintLog("\r\n 线程正在进行中，请稍等");
                return;
            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(FactoryEquip);
                thdTrigger.Start();
            }
        }
        /// <summary>
        /// Worker body for the factory reset. It enters AT mode and sends AT&amp;F, passing 3000 as
        /// SetCmd's extra argument. On failure it re-enters AT mode and retries once. The finally
        /// block clears isThreadAlive on every exit path.
        /// </summary>
        void FactoryEquip()
        {
            try
            {
                if (!GetIntoAtMode())
                {
                    cEquipList.PrintLog("\r\n 进入配置状态失败");
                    return;
                }
                string cHStr = GetMacHeadStr();
                if (!SetCmd(cHStr+ "AT&F",3000))
                {
                    if (!GetIntoAtMode())
                    {
                        cEquipList.PrintLog("\r\n 恢复出厂设置 失败");
                        return;
                    }
                    if (!SetCmd(cHStr + "AT&F",3000))
                    {
                        cEquipList.PrintLog("\r\n 恢复出厂设置 失败");
                        return;
                    }
                }
                cEquipList.PrintLog("\r\n 恢复出厂设置 成功");
            }
            catch (Exception ex)
            {
                cEquipList.PrintLog("\r\n FactoryEquip"+ex.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }

        }
        private void LblClearLog_Click(object sender, EventArgs e)
        {
            cEquipList.ClearLog();
        }

        /// <summary>
        /// Sets a label's background colour from any thread. Off the UI thread it posts the change
        /// with BeginInvoke and does not wait for it. Any exception is swallowed, so a hover effect
        /// can never crash the form.
        /// </summary>
        void LoadLableBackColor(Label name, Color color)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    name.BeginInvoke(new Action<Label, Color>((a, b) =>
                    {
                        a.BackColor = b;
                    }), name, color);
                }
                else
                {
                    name.BackColor = color;
                }
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// The hover handlers below all follow one pattern: ActiveCaption on enter, Control on
        /// leave.
        /// </summary>
        private void LblFindEquip_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFindEquip, SystemColors.ActiveCaption);
        }
        private void LblFindEquip_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFindEquip, SystemColors.Control);
        }
        private void LblReadParm_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblReadParm, SystemColors.ActiveCaption);
        }
        private void LblReadParm_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblReadParm, SystemColors.Control);
        }
        private void LblSetParm_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblSetParm, SystemColors.ActiveCaption);
        }
        private void LblSetParm_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblSetParm, SystemColors.Control);
        }
        private void LblRestart_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblRestart, SystemColors.ActiveCaption);
        }
        private void LblRestart_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblRestart, SystemColors.Control);
        }

        private void LblFactory_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFactory, SystemColors.ActiveCaption);
        }

        private void LblFactory_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFactory, SystemColors.Control);
        }

        private void LblClearLog_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblClearLog, SystemColors.ActiveCaption);
        }

        private void LblClearLog_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblClearLog, SystemColors.Control);
        }

        private void choose_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(choose, SystemColors.ActiveCaption);
        }

        private void choose_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(choose, SystemColors.Control);
        }

        private void LblPublic_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPublic, SystemColors.ActiveCaption);
        }

        /// <summary>
        /// The public label keeps its highlight on leave while chanCtrlIndex is 3, so the selected
        /// page stays marked.
        /// </summary>
        private void LblPublic_MouseLeave(object sender, EventArgs e)
        {
            if(chanCtrlIndex!=3)
            LoadLableBackColor(LblPublic, SystemColors.Control);
        }

        private void LblPort1_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort1, SystemColors.ActiveCaption);
        }

        /// <summary>
        /// Port 1 is index 0 and keeps its highlight on leave while it is selected.
        /// </summary>
        private void LblPort1_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex!=0)
            LoadLableBackColor(LblPort1, SystemColors.Control);
        }

        private void LblPort2_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort2, SystemColors.ActiveCaption);
        }

        /// <summary>
        /// Port 2 is index 1 and keeps its highlight on leave while it is selected.
        /// </summary>
        private void LblPort2_MouseLeave(object sender, EventArgs e)
        {
            if(chanCtrlIndex != 1)
            LoadLableBackColor(LblPort2, SystemColors.Control);
        }

        private void LblPort3_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort3, SystemColors.ActiveCaption);
        }

        private void LblPort3_MouseLeave(object sender, EventArgs e)
        {
            // Port 3 is index 2 and stays highlighted while selected.
            if (chanCtrlIndex != 2)
            LoadLableBackColor(LblPort3, SystemColors.Control);
        }

        /// <summary>
        /// Returns to the product chooser. isChooseTool must be set before Close raises
        /// FormClosing, or that handler would end the whole process. The UDP listener is told to
        /// stop, and a final "over" message is sent before InitForm is shown.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                isChooseTool = true;
                stopThdUdpListen = true;
                SpecialSendHandle("over", false, null);
                InitForm form = new InitForm();
                form.Show();
                this.Dispose();
                this.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ChooseProduct" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Closing this form exits the process with code 0 unless the close came from the chooser
        /// switch, which sets isChooseTool first.
        /// </summary>
        private void Frm468Udp_CAN500_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isChooseTool)
            {
                System.Environment.Exit(0);
            }
        }

        private void Frm468Udp_CAN500_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void cEquipList_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Starts a parameter import on a worker thread. Unlike restart and factory reset, a click
        /// while busy is ignored without any log message.
        /// </summary>
        private void label2_Click(object sender, EventArgs e)
        {
            if(isThreadAlive)
            {
                return;
            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(ImportParmeterHandle);
                thdTrigger.Start();
            }
        }
        /// <summary>
        /// Posts the import to the UI thread with BeginInvoke, because the file dialog and
        /// ConvertStringToControl need it. BeginInvoke returns at once, so the finally block clears
        /// isThreadAlive when the work is queued, not when the dialog finishes.
        /// </summary>
        void ImportParmeterHandle()
        {
            try
            {
                this.BeginInvoke(new Action(() =>
                {
                  // This inner try runs later on the UI thread. Its errors are logged and shown
                  // here, because the outer catch has already finished by then.
                  try
                  {
                    // At most 50000 bytes are read, so a longer file is cut off. Unused buffer
                    // bytes stay zero and are trimmed from the end of the string.
                    byte[] readByte = new byte[50000];
                    string fileName = "";
                    OpenFileDialog openf = new OpenFileDialog();
                    if (openf.ShowDialog() == DialogResult.OK)
                    {
                        fileName = openf.FileName;
                        // FileShare.ReadWrite lets the file be opened even while another process
                        // has it open for writing. A single Read call fills the buffer from offset
                        // 0.
                        FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fs.Seek(0, SeekOrigin.Begin);
                        fs.Read(readByte, 0, 50000);
                        fs.Close();
                        // The bytes are decoded with Encoding.Default. The text is then applied to
                        // the form's controls by ConvertStringToControl.
                        ConvertStringToControl(Encoding.Default.GetString(readByte).TrimEnd('\0'));
                        MessageBox.Show("导入成功！");
                    }
                    else
                        MessageBox.Show("导入失败！");
                  }
                  catch (Exception exc)
                  {
                      cEquipList.PrintLog("\r\n" + exc.ToString() + "\r\n");
                      MessageBox.Show("导入失败！");
                  }
                }));
            }
            catch (Exception ex)
            {
                // This catch only sees failures raised while posting the work. The flag is cleared
                // here and again in finally.
                isThreadAlive = false;
                cEquipList.PrintLog("\r\n" + ex.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }
    }
}
