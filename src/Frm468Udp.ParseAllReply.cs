/*
 * Reads the device's full configuration reply from the raw bytes in udpRecvBuf and copies it into
 * form state. Device-wide values go to pFunction: DHCP mode, addresses, MAC, restart time, device
 * ID and revision. Per-channel settings go to the matching chanParmArry entry. The reply is
 * decoded once. Single values are matched against the whole text. Each per-channel block is first
 * narrowed with GetString, using its opening tag and the tag that follows it, and is then searched
 * with one pattern per channel or per list entry. A field that is not matched adds a failure line
 * and sets that section's errorArray flag. Which Modbus and WebSocket sections are read depends on
 * versionNum, so that field must already hold the device's version.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        /// <summary>
        /// Returns the collected failure text. It reads udpRecvBuf, udpRecvIndex, chanNum and
        /// versionNum, and writes pFunction, chanParmArry and errorArray. The receive buffer must
        /// hold the complete reply before the call. chanParmArry needs at least chanNum entries
        /// whose inner arrays are allocated: ten poll strings, data points and cache-list entries,
        /// five subscriptions, and two entries each for publish and MULID.
        /// </summary>
        private string regexAllUdprecvStr()
        {
            // Failure lines are appended here, each starting with CRLF, so a non-empty result
            // begins with a line break. The counter i is shared by every channel loop below.
            string str = "";
            int i = 0;
            Regex regex = new Regex(@"\+STATIC/DHCP:(\d)");
            // Only the first udpRecvIndex bytes are decoded as UTF-8; bytes past that index are
            // ignored. Every later match runs on this one string or on sections cut from it.
            string recvStr = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
            Match mc = regex.Match(recvStr);
            // A failed Regex.Match returns Match.Empty, whose Groups.Count is 1. Comparing the
            // count with the pattern's capture count plus one (here 2) therefore serves as the
            // match-succeeded test used throughout this method. For example, +STATIC/DHCP:1 sets
            // CboDhcp to 1.
            if (mc.Groups.Count == 2)
            {
                pFunction.CboDhcp = Convert.ToInt32(mc.Groups[1].Value);
            }
            else
            {
                str += "\r\n 设备DHCP读取失败";
                // Flag 0 is shared by DHCP, IP, gateway, mask and DNS, so any one of them failing
                // sets it. This method only ever sets flags to true and never clears them.
                errorArray[0] = true;
            }

            regex = new Regex(@"IP:(\d+)\.(\d+)\.(\d+)\.(\d+)");
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 5)
            {
                pFunction.TxtLocalIp = mc.Groups[1].Value + "." + mc.Groups[2].Value + "." + mc.Groups[3].Value + "." + mc.Groups[4].Value;
            }
            else
            {
                str += "\r\n 设备 本机IP 读取失败";
                errorArray[0] = true;
            }

            regex = new Regex(@"GW:(\d+)\.(\d+)\.(\d+)\.(\d+)");
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 5)
            {
                pFunction.TxtGateway = mc.Groups[1].Value + "." + mc.Groups[2].Value + "." + mc.Groups[3].Value + "." + mc.Groups[4].Value;
            }
            else
            {
                str += "\r\n 设备 网关 读取失败";
                errorArray[0] = true;
            }

            regex = new Regex(@"SUB:(\d+)\.(\d+)\.(\d+)\.(\d+)");
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 5)
            {
                pFunction.TxtSubNetMask = mc.Groups[1].Value + "." + mc.Groups[2].Value + "." + mc.Groups[3].Value + "." + mc.Groups[4].Value;
            }
            else
            {
                str += "\r\n 设备 子网掩码 读取失败";
                errorArray[0] = true;
            }

            regex = new Regex(@"DNS:(\d+)\.(\d+)\.(\d+)\.(\d+)");
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 5)
            {
                pFunction.TxtDns = mc.Groups[1].Value + "." + mc.Groups[2].Value + "." + mc.Groups[3].Value + "." + mc.Groups[4].Value;
            }
            else
            {
                str += "\r\n 设备 DNS 读取失败";
                errorArray[0] = true;
            }

            //"+MACADDR:FF-FF-FF-FF-FF-FF\r\n"
            regex = new Regex(@"\+MACADDR:(.{2})-(.{2})-(.{2})-(.{2})-(.{2})-(.{2})");
            // Each of the six octets is any two characters, not only hex digits, and they are
            // rejoined with dashes. A failure here sets flag 1 rather than the shared network flag
            // 0.
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 7)
            {
                pFunction.TxtMac = mc.Groups[1].Value + "-" + mc.Groups[2].Value + "-" + mc.Groups[3].Value + "-" +
                                   mc.Groups[4].Value + "-" + mc.Groups[5].Value + "-" + mc.Groups[6].Value;
            }
            else
            {
                str += "\r\n 设备 MAC地址 读取失败";
                errorArray[1] = true;
            }
            //得到指令配置部分字串
            string pubStr = GetString(@"\+UARTCFG:", @"\+CACHE:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Each UARTCFG channel line is baud, data length, parity and stop bit, searched
                // only within the section text returned by GetString. With i = 0 the pattern looks
                // for 1: followed by the four numbers.
                regex = new Regex((i + 1).ToString() + @":(\d+),(\d),(\d),(\d)");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 5)
                {
                    // For 1:9600,8,0,1 the baud text "9600" is passed to
                    // UConvert.ReturnBaudRateIndex and data length becomes 8. Group 3 (0) goes to
                    // CboParity and group 4 (1) to CboStopBit, so the assignments below are
                    // deliberately not in group order.
                    chanParmArry[i].CboBaudRate = UConvert.ReturnBaudRateIndex(mc.Groups[1].Value);
                    chanParmArry[i].CboDataLen = Convert.ToInt32(mc.Groups[2].Value);
                    chanParmArry[i].CboStopBit = Convert.ToInt32(mc.Groups[4].Value);
                    chanParmArry[i].CboParity = Convert.ToInt32(mc.Groups[3].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 串口波特率参数读取失败";
                    errorArray[2] = true;
                }
            }
            //得到串口缓存部分字串
            pubStr = GetString(@"\+CACHE:", @"\+UARTTIME:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Cache lines are framed by CRLF on both sides, so \r\n1: cannot also match a line
                // starting \r\n11:. Only a single digit is accepted as the value.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].CboCache = Convert.ToInt32(mc.Groups[1].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 串口缓存 参数读取失败";
                    errorArray[3] = true;
                }
            }
            //得到串口打包时长部分字串
            pubStr = GetString(@"\+UARTTIME:", @"\+REGIS:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Packing time is kept as text of any digit length. For example, \r\n2:50\r\n sets
                // channel 2's TxtPacketTime to "50".
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtPacketTime = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 串口打包时间 参数读取失败";
                    errorArray[4] = true;
                }
            }
            //得到注册包部分字串
            pubStr = GetString(@"\+REGIS:", @"\+KEEPALIVE:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // The quoted form is tried first. Mode, info and hex flag are single digits and
                // the registration data sits between double quotes, so \r\n1:1,0,1,"abcd"\r\n
                // gives data abcd with ChekRegisHex true. Because . does not match a newline, the
                // greedy capture stays on the channel's own line.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(\d),\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 5)
                {
                    chanParmArry[i].CboRegisMode = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].CboRegisInfo = Convert.ToInt32(mc.Groups[2].Value);
                    chanParmArry[i].ChekRegisHex = (mc.Groups[3].Value == "1");
                    chanParmArry[i].TxtRegisData = mc.Groups[4].Value;
                }
                else
                {
                    // Fallback for an unquoted payload such as \r\n1:1,0,0,abcd\r\n. The failure
                    // line and flag 5 are added only if both forms fail. The quoted pattern must
                    // run first, or a quoted payload would be stored with its quote marks.
                    regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(\d),(.*)\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 5)
                    {
                        chanParmArry[i].CboRegisMode = Convert.ToInt32(mc.Groups[1].Value);
                        chanParmArry[i].CboRegisInfo = Convert.ToInt32(mc.Groups[2].Value);
                        chanParmArry[i].ChekRegisHex = (mc.Groups[3].Value == "1");
                        chanParmArry[i].TxtRegisData = mc.Groups[4].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 注册包 参数读取失败";
                        errorArray[5] = true;
                    }
                }
            }
            //得到心跳包部分字串
            pubStr = GetString(@"\+KEEPALIVE:", @"\+SOCKET:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Heartbeat lines carry enable, hex flag, quoted data and interval, with the
                // interval after the closing quote. For example, \r\n1:1,0,"ping",60\r\n gives
                // TxtHeartData ping and TxtHeartTime "60".
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),\""(.*)\"",(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 5)
                {
                    chanParmArry[i].CboHeartEn = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].ChkHeartHex = (mc.Groups[2].Value == "1");
                    chanParmArry[i].TxtHeartData = mc.Groups[3].Value;
                    chanParmArry[i].TxtHeartTime = mc.Groups[4].Value;
                }
                else
                {
                    // Unquoted fallback. The greedy (.*) runs up to the last comma on the line, so
                    // 1,0,a,b,30 gives data "a,b" and time "30".
                    regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(.*),(\d+)\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 5)
                    {
                        chanParmArry[i].CboHeartEn = Convert.ToInt32(mc.Groups[1].Value);
                        chanParmArry[i].ChkHeartHex = (mc.Groups[2].Value == "1");
                        chanParmArry[i].TxtHeartData = mc.Groups[3].Value;
                        chanParmArry[i].TxtHeartTime = mc.Groups[4].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 心跳包 参数读取失败";
                        errorArray[6] = true;
                    }
                }
            }
            //得到socket部分字串
            pubStr = GetString(@"\+SOCKET:", @"\+DTUCLOUD:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+),(\d+),(\d+),(.*),\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 6)
                {
                    chanParmArry[i].CboWorkMode = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].TxtLocalPort = mc.Groups[2].Value;
                    chanParmArry[i].TxtTargetPort = mc.Groups[3].Value;
                    chanParmArry[i].TxtAnalyseIp = mc.Groups[4].Value;
                    chanParmArry[i].TxtTargetIp = mc.Groups[5].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " SOCKET 参数读取失败";
                    errorArray[7] = true;
                }
            }
            //得到塔石云部分字串
            pubStr = GetString(@"\+DTUCLOUD:", @"\+TCPMODBUS:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Cloud lines hold two quoted strings, ID then password. For example,
                // \r\n1:"id","pw"\r\n fills TxtDtuId and TxtDtuPwd.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":\""(.*)\"",\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 3)
                {
                    chanParmArry[i].TxtDtuId = mc.Groups[1].Value;
                    chanParmArry[i].TxtDtuPwd = mc.Groups[2].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 塔石云 参数读取失败";
                    errorArray[8] = true;
                }
            }
            //得到串口数据转换部分字串
            pubStr = GetString(@"\+TCPMODBUS:", @"\+KEEPSERVERLIVE:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // One integer per channel, converted with Convert.ToInt32. A digit run too large
                // for an int throws OverflowException out of this method instead of adding a
                // failure line.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].CboDataConvert = Convert.ToInt32(mc.Groups[1].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 串口打包时间 参数读取失败";
                    errorArray[9] = true;
                }
            }
            //得到网络应答超时部分字串
            pubStr = GetString(@"\+ACKTIME:", @"\+PORTTIME:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // No trailing CRLF is required here, so \d+ takes all digits after the colon. For
                // example, \r\n1:300 gives TxtAckTime "300".
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtAckTime = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 网络接收超时 参数读取失败";
                    errorArray[10] = true;
                }
            }
            //得到串口串料检测部分字串
            pubStr = GetString(@"\+PORTTIME:", @"\+DSCTIME:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Same shape as ACKTIME, read from the PORTTIME section into TxtPortTime.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtPortTime = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 无上行数据 参数读取失败";
                    errorArray[11] = true;
                }
            }
            //得到无网络连接时长部分字串
            pubStr = GetString(@"\+DSCTIME:", @"\+RESTTIME:", recvStr);
            //分析指令配置部分字串

            for (i = 0; i < chanNum; i++)
            {
                // Unlike the two sections above, this one requires the digits to end the line with
                // CRLF.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtDscTime = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 无网络连接超时重启 参数读取失败";
                    errorArray[12] = true;
                }
            }
            //得到定时重启部分字串
            regex = new Regex(@"\+RESTTIME:(\d+)");
            // Restart time is one device-wide value, matched in the whole reply and stored on
            // pFunction rather than per channel.
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 2)
            {
                pFunction.TxtRestTime = mc.Groups[1].Value;
            }
            else
            {
                str = str + "\r\n 定时重启 参数读取失败";
                errorArray[13] = true;
            }
            //得到是否打印备注部分字串 
            pubStr = GetString(@"\+LOG:", @"\+POLL:", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // Three single-digit log switches per channel, stored in order as CboNetState,
                // CboStartUp and CboException.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(\d)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 4)
                {
                    chanParmArry[i].CboNetState = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].CboStartUp = Convert.ToInt32(mc.Groups[2].Value);
                    chanParmArry[i].CboException = Convert.ToInt32(mc.Groups[3].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 日志打印 参数读取失败";
                    errorArray[14] = true;
                }
            }

            //轮询
            pubStr = GetString(@"\+POLL:", @"\+POLL1", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // Each POLL line holds a mode digit and a time. No trailing CRLF is required, so
                // the time is every digit after the comma.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d+)");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 3)
                {
                    chanParmArry[i].pollMode = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].pollTime = mc.Groups[2].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 轮询 参数读取失败";
                    errorArray[15] = true;
                }
            }
            for (i = 0; i < chanNum; i++)
            {
                string fStr = @"\+POLL" + (i + 1).ToString();
                // Each channel's poll strings sit in their own block opened by +POLLn. The block
                // ends at the next channel's tag, and the last channel's block ends at +JSONCFG1.
                // With chanNum = 2, channel 1 reads from +POLL1 to +POLL2 and channel 2 from
                // +POLL2 to +JSONCFG1.
                string eStr = (i + 1 == chanNum) ? @"\+JSONCFG1" : @"\+POLL" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                // Ten poll strings per channel are keyed POLLSTR1 to POLLSTR10. POLLSTR1: cannot
                // match POLLSTR10: because the colon must follow the number directly. Each missing
                // entry adds its own failure line.
                for (int j = 0; j < 10; j++)
                {
                    regex = new Regex(@"\r\nPOLLSTR" + (j + 1).ToString() + @":(\d),(\d),\""(.*)\""");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 4)
                    {
                        // The enable and CRC flags are true only for the text 1, and the text
                        // between the quotes is stored as is. For example,
                        // \r\nPOLLSTR3:1,0,"010300000001" fills entry index 2.
                        chanParmArry[i].ChkPollStrEn[j] = (mc.Groups[1].Value == "1");
                        chanParmArry[i].ChkPollCrcEn[j] = (mc.Groups[2].Value == "1");
                        chanParmArry[i].TextPollStr[j] = mc.Groups[3].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 轮询字串" + (j + 1).ToString() + " 参数读取失败";
                        errorArray[16] = true;
                    }
                }
            }
            //数据点采集json格式
            for (i = 0; i < chanNum; i++)
            {
                // JSON data-point blocks are chained like the poll blocks, running from +JSONCFGn
                // to the next channel's tag. The last channel's block ends at +JSONCUSTOMVALUE1.
                string fStr = @"\+JSONCFG" + (i + 1).ToString();
                string eStr = (i + 1 == chanNum) ? @"\+JSONCUSTOMVALUE1" : @"\+JSONCFG" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                for (int j = 0; j < 10; j++)
                {
                    // Each of the ten lines is enable, quoted key and a single-digit source. For
                    // example, \r\n4:1,"temp",0\r\n sets userDataPoint[3] to enabled, key temp and
                    // dFrom 0.
                    regex = new Regex(@"\r\n" + (j + 1).ToString() + @":(\d),\""(.*)\"",(\d)\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 4)
                    {
                        chanParmArry[i].userDataPoint[j].enable = (mc.Groups[1].Value == "1");
                        chanParmArry[i].userDataPoint[j].keyStr = mc.Groups[2].Value;
                        chanParmArry[i].userDataPoint[j].dFrom = Convert.ToInt32(mc.Groups[3].Value);
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 数据点采 数据点" + j.ToString() + " 参数读取失败";
                        errorArray[17] = true;
                    }
                }
            }
            //数据点采集固定格式
            for (i = 0; i < chanNum; i++)
            {
                // Custom-value blocks end at the next channel's tag, or at +JSONPUBTIME for the
                // last channel. Each line's quoted string becomes inStr of the same userDataPoint
                // index that JSONCFG and REGCFG fill.
                string fStr = @"\+JSONCUSTOMVALUE" + (i + 1).ToString();
                string eStr = (i + 1 == chanNum) ? @"\+JSONPUBTIME" : @"\+JSONCUSTOMVALUE" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                for (int j = 0; j < 10; j++)
                {
                    regex = new Regex(@"\r\n" + (j + 1).ToString() + @":\""(.*)\""\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 2)
                    {
                        chanParmArry[i].userDataPoint[j].inStr = mc.Groups[1].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 数据点采 集用户输入字串" + j.ToString() + " 参数读取失败";
                        errorArray[18] = true;
                    }
                }
            }
            //JSON组推送
            pubStr = GetString(@"\+JSONPUBTIME", @"\+REGCFG1", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // JSONPUBTIME is a single section listing a push interval per channel, kept as
                // text in jsonPubTime.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].jsonPubTime = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 数据点采 JSON组推送 参数读取失败";
                    errorArray[19] = true;
                }
            }
            //数据点参数设置
            for (i = 0; i < chanNum; i++)
            {
                // Register-setting blocks run from +REGCFGn to the next channel's tag, with the
                // last ending at +JSONFORMAT. They complete the same ten userDataPoint entries
                // filled above.
                string fStr = @"\+REGCFG" + (i + 1).ToString();
                string eStr = (i + 1 == chanNum) ? @"\+JSONFORMAT" : @"\+REGCFG" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                for (int j = 0; j < 10; j++)
                {
                    // The nine fields are slave address, single-digit function code, register
                    // address, format digit, order digit, a signed multiplier, quoted unit, type
                    // digit and delay. Only the multiplier group accepts a leading minus.
                    regex = new Regex(@"\r\n" + (j + 1).ToString() + @":(\d+),(\d),(\d+),(\d),(\d),([\-]{0,1}[\d]{1,}),\""(.*)\"",(\d),(\d+)");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 10)
                    {
                        chanParmArry[i].userDataPoint[j].sAddr = mc.Groups[1].Value;
                        // Stored shifted by −3, so a function code of 3 in the reply becomes fNum
                        // 0 and 4 becomes 1.
                        chanParmArry[i].userDataPoint[j].fNum = Convert.ToInt32(mc.Groups[2].Value) - 3;
                        chanParmArry[i].userDataPoint[j].rAddr = mc.Groups[3].Value;
                        chanParmArry[i].userDataPoint[j].dFormat = Convert.ToInt32(mc.Groups[4].Value);
                        chanParmArry[i].userDataPoint[j].dOrder = Convert.ToInt32(mc.Groups[5].Value);
                        // Stored shifted by +6, so a multiplier of −2 becomes dMul 4 and 0 becomes
                        // 6. Full trace: \r\n1:1,3,0,0,0,-2,"V",0,100 gives sAddr "1", fNum 0,
                        // rAddr "0", dFormat 0, dOrder 0, dMul 4, dUnit V, dType 0 and dDelay
                        // "100".
                        chanParmArry[i].userDataPoint[j].dMul = Convert.ToInt32(mc.Groups[6].Value) + 6;
                        chanParmArry[i].userDataPoint[j].dUnit = mc.Groups[7].Value;
                        chanParmArry[i].userDataPoint[j].dType = Convert.ToInt32(mc.Groups[8].Value);
                        chanParmArry[i].userDataPoint[j].dDelay = mc.Groups[9].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " 数据点采 数据点参数设置" + (j + 1).ToString() + " 参数读取失败";
                        errorArray[20] = true;
                    }
                }
            }
            //JSON格式
            pubStr = GetString(@"\+JSONFORMAT", @"\+PATH", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // JSONFORMAT holds one integer per channel, stored in jsonFromat.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].jsonFromat = Convert.ToInt32(mc.Groups[1].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 数据点采 JSON组推送 参数读取失败";
                    errorArray[21] = true;
                }
            }
            //路径
            pubStr = GetString(@"\+PATH", @"\+HTTPCFG", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // The path is the quoted text on the channel's line; empty quotes give an empty
                // TxtPath.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtPath = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + "HTTP 路径 参数读取失败";
                    errorArray[22] = true;
                }
            }
            //HTTPCFG
            pubStr = GetString(@"\+HTTPCFG", @"\+HTTPHEAD", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                regex = new Regex(@"" + (i + 1).ToString() + @":(\d),(\d),(\d)" + "\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 4)
                {
                    chanParmArry[i].CboRelinkMode = Convert.ToInt32(mc.Groups[1].Value);
                    chanParmArry[i].CboHttpMode = Convert.ToInt32(mc.Groups[2].Value);
                    chanParmArry[i].CboHttpReturn = Convert.ToInt32(mc.Groups[3].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + "HTTP CFG  参数读取失败";
                    errorArray[23] = true;
                }
            }
            //HTTPHEAD
            pubStr = GetString(@"\+HTTPHEAD", @"\+MQTTCLIENTID", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // HTTP headers are length-prefixed. This first match reads only the declared
                // length, and the second pattern then demands exactly that many characters between
                // the quotes. It uses [\s\S] so that CR and LF inside the header count too. For a
                // header ab\r\nc the line is \r\n1:5,"ab\r\nc"\r\n and five characters are taken.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+),");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    int lenthth;
                    lenthth = Convert.ToInt32(mc.Groups[1].Value);
                    // If the declared length does not fit the quoted text, this second match fails
                    // and TxtHttpHead keeps its previous value. The failure line and flag 24
                    // depend only on the first match.
                    regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+),\""([\s\S]{" + lenthth.ToString() + @"})\""\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 3)
                    {
                        chanParmArry[i].TxtHttpHead = mc.Groups[2].Value;
                    }
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " HTTP HEAD 参数读取失败";
                    errorArray[24] = true;
                }
            }
            //MQTTCLIENTID
            pubStr = GetString(@"\+MQTTCLIENTID", @"\+USERPWD", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // The client ID is the quoted text on the channel's line.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtClientId = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT CLIENTID 参数读取失败";
                    errorArray[25] = true;
                }
            }

            //USERPWD
            pubStr = GetString(@"\+USERPWD", @"\+WILL", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // User name and password are two quoted strings in that order, e.g.
                // \r\n1:"u","p"\r\n.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":\""(.*)\"",\""(.*)\""\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 3)
                {
                    chanParmArry[i].TxtUserName = mc.Groups[1].Value;
                    chanParmArry[i].TxtUserPwd = mc.Groups[2].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 用户名密码 参数读取失败";
                    errorArray[26] = true;
                }
            }

            //WILL
            pubStr = GetString(@"\+WILL", @"\+CLEANSESSION", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // Will lines hold enable, quoted topic, quoted message, a QoS digit and a retain
                // digit; no trailing CRLF is required.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),\""(.*)\"",\""(.*)\"",(\d),(\d)");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 6)
                {
                    chanParmArry[i].ChkWillEn = (mc.Groups[1].Value == "1");
                    chanParmArry[i].TxtWillTopic = mc.Groups[2].Value;
                    chanParmArry[i].TxtWillMessage = mc.Groups[3].Value;
                    // Group 5 is the keep flag and group 4 the QoS, so these assignments are not
                    // in group order. For example, 1,"t","bye",1,0 gives CboWillQos 1 and
                    // ChkWillKeep false.
                    chanParmArry[i].ChkWillKeep = (mc.Groups[5].Value == "1");
                    chanParmArry[i].CboWillQos = Convert.ToInt32(mc.Groups[4].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 遗嘱 参数读取失败";
                    errorArray[27] = true;
                }
            }
            //CLEANSESSION
            pubStr = GetString(@"\+CLEANSESSION", @"\+BLOCKINFO", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // True only when the single digit is 1.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].ChkCleanssion = (mc.Groups[1].Value == "1");
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT CLEANSSION 参数读取失败";
                    errorArray[28] = true;
                }
            }
            //BLOCKINFO
            pubStr = GetString(@"\+BLOCKINFO", @"\+MQTTKEEP", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // The single digit is stored as an integer in CboBlockInfo.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].CboBlockInfo = Convert.ToInt32(mc.Groups[1].Value);
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 屏蔽非订阅主题 参数读取失败";
                    errorArray[29] = true;
                }
            }
            //MQTTKEEP
            pubStr = GetString(@"\+MQTTKEEP", @"\+MQTTSUB1", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // The MQTT keep-alive value is kept as text of any digit length.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtMqttHeart = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 协议心跳 参数读取失败";
                    errorArray[30] = true;
                }
            }
            //MQTTSUB
            for (i = 0; i < chanNum; i++)
            {
                string fStr = @"\+MQTTSUB" + (i + 1).ToString();
                // Subscription blocks run from +MQTTSUBn to the next channel's tag, with the last
                // ending at +MQTTPUB. Each block holds five entries.
                string eStr = (i + 1 == chanNum) ? @"\+MQTTPUB" : @"\+MQTTSUB" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                for (int j = 0; j < 5; j++)
                {
                    regex = new Regex(@"\r\n" + (j + 1).ToString() + @":(\d),\""(.*)\"",(\d)");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 4)
                    {
                        // An entry whose enable digit is not 1 gets switch value 3, whatever its
                        // third field holds. Otherwise the third field is the switch value, so
                        // 0,"a/b",1 gives 3 and 1,"a/b",1 gives 1. The topic is stored in both
                        // cases.
                        if (mc.Groups[1].Value == "1")
                            chanParmArry[i].CboMSubSwitch[j] = Convert.ToInt32(mc.Groups[3].Value);
                        else
                            chanParmArry[i].CboMSubSwitch[j] = 3;
                        chanParmArry[i].TxtMSub[j] = mc.Groups[2].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 订阅" + (j + 1).ToString() + " 参数读取失败";
                        errorArray[31] = true;
                    }
                }
            }

            //MQTTPUB
            for (i = 0; i < chanNum; i++)
            {
                string fStr = @"\+MQTTPUB" + (i + 1).ToString();
                string eStr = (i + 1 == chanNum) ? @"\+MQTTMULID1" : @"\+MQTTPUB" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                // Publish blocks hold two entries each, and the last channel's block ends at
                // +MQTTMULID1. Entries are decoded with the same enable-to-3 rule as
                // subscriptions.
                for (int j = 0; j < 2; j++)
                {
                    regex = new Regex(@"\r\n" + (j + 1).ToString() + @":(\d),\""(.*)\"",(\d)");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 4)
                    {
                        if (mc.Groups[1].Value == "1")
                            chanParmArry[i].CboMPubSwitch[j] = Convert.ToInt32(mc.Groups[3].Value);
                        else
                            chanParmArry[i].CboMPubSwitch[j] = 3;
                        chanParmArry[i].TxtMPub[j] = mc.Groups[2].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 推送" + j.ToString() + " 参数读取失败";
                        errorArray[32] = true;
                    }
                }
            }
            //MQTTMUIID
            for (i = 0; i < chanNum; i++)
            {
                string fStr = @"\+MQTTMULID" + (i + 1).ToString();
                // MULID blocks end at +DEVICEID for the last channel. Each holds two entries, each
                // a switch digit and a quoted string.
                string eStr = (i + 1 == chanNum) ? @"\+DEVICEID" : @"\+MQTTMULID" + (i + 2).ToString();
                pubStr = GetString(fStr, eStr, recvStr);
                for (int j = 0; j < 2; j++)
                {
                    regex = new Regex((j + 1).ToString() + @":(\d),\""(.*)\""");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 3)
                    {
                        chanParmArry[i].CboMDPubSwitch[j] = Convert.ToInt32(mc.Groups[1].Value);
                        chanParmArry[i].TxtMDPub[j] = mc.Groups[2].Value;
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " MQTT 推送区分" + j.ToString() + " 参数读取失败";
                        errorArray[33] = true;
                    }

                }
            }
            //DEVICEID
            regex = new Regex(@"\+DEVICEID:\""(.*)\""");
            // The device ID is one quoted value, matched in the whole reply and stored on
            // pFunction.
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 2)
            {
                pFunction.TxtDeviceid = mc.Groups[1].Value;
            }
            else
            {
                str = str + "\r\n 串口" + (i + 1).ToString() + "设备ID 参数读取失败";
                errorArray[34] = true;
            }

            //AUTOATO
            pubStr = GetString(@"\+AUTOATO:", @"\+ENCRYPTION:", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // (\d*) accepts an empty value, so \r\n1:\r\n succeeds and sets TxtAutoAto to an
                // empty string instead of adding a failure line.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d*)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].TxtAutoAto = mc.Groups[1].Value;
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 自动ATO 参数读取失败";
                    errorArray[35] = true;
                }
            }

            //WEBASCII
            if (versionNum > 20220303)
            {
                // Read only when versionNum is strictly greater than the threshold. An equal value
                // skips the WEBASCII section and leaves CboWebSocketFormat and flag 36 untouched.
                pubStr = GetString(@"\+WEBASCII:", @"\+CGMR:", recvStr);
                //分析指令配置部分字串
                for (i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d)\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 2)
                    {
                        chanParmArry[i].CboWebSocketFormat = Convert.ToInt32(mc.Groups[1].Value.ToString());
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " WEBASCII 参数读取失败";
                        errorArray[36] = true;
                    }
                }
            }
            //20220403新增功能下载
            if (versionNum > 20220403)
            {
                //TCPHEAD
                pubStr = GetString(@"\+CIPHEAD:", @"\+MODBUSGW:", recvStr);
                //分析指令配置部分字串
                for (i = 0; i < chanNum; i++)
                {
                    // The enclosing block has the same strict test, so CIPHEAD, the Modbus gateway
                    // settings and the cache lists are all skipped at or below its threshold. Each
                    // CIPHEAD line is a single digit followed by CRLF.
                    regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d)\r\n");
                    mc = regex.Match(pubStr);
                    if (mc.Groups.Count == 2)
                    {
                        chanParmArry[i].CboTcpHead = Convert.ToInt32(mc.Groups[1].Value.ToString());
                    }
                    else
                    {
                        str = str + "\r\n 串口" + (i + 1).ToString() + " TCPHEAD 参数读取失败";
                        errorArray[37] = true;

                    }
                }
                if (versionNum >= 20230625)  //20230625则在搜索模式修改为在此处先搜索+MODBUSGW 再搜索+MODBUSLIST1，否则直接搜索+MODBUSLIST1
                {
                    // Each gateway line holds a cache-enable digit, a command-format digit, then
                    // refresh time and command timeout as digit runs that may be empty. For
                    // example, \r\n1:1,0,1000,500 gives "1000" and "500".
                    pubStr = GetString(@"\+MODBUSGW:", @"\+REGREMAP:", recvStr);
                    for (i = 0; i < chanNum; i++)
                    {
                        regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(\d*),(\d*)");
                        mc = regex.Match(pubStr);
                        if (mc.Groups.Count == 5)
                        {
                            chanParmArry[i].CboModbusCacheEn = Convert.ToInt32(mc.Groups[1].Value.ToString());
                            chanParmArry[i].CboModbusCmdFormat = Convert.ToInt32(mc.Groups[2].Value.ToString());
                            chanParmArry[i].TxtModbusRefreshTime = mc.Groups[3].Value.ToString();
                            chanParmArry[i].TxtModbusCmdTimeOut = mc.Groups[4].Value.ToString();
                        }
                        else
                        {
                            str = str + "\r\n 串口" + (i + 1).ToString() + " Modbus 缓存 参数读取失败";
                            errorArray[38] = true;
                        }
                    }

                    pubStr = GetString(@"\+REGREMAP:", @"\+MODBUSLIST1:", recvStr);
                    for (i = 0; i < chanNum; i++)
                    {
                        // The pattern ends at CR rather than CRLF, so the digit only needs a
                        // carriage return after it.
                        string pattern = @"\r\n" + (i + 1).ToString() + @":(\d)\r";
                        regex = new Regex(pattern);
                        mc = regex.Match(pubStr);
                        if (mc.Groups.Count == 2)
                        {
                            chanParmArry[i].CboRegisRemap = Convert.ToInt32(mc.Groups[1].Value.ToString());
                        }
                        else
                        {
                            str = str + "\r\n 串口" + (i + 1).ToString() + " 寄存器重映射 参数读取失败";
                            errorArray[39] = true;
                        }
                    }
                }
                else  //20220403版本，没有寄存器重映射
                {
                    // Same fields and the same flag 38 as the newer branch, so one flag covers
                    // gateway failures whichever layout was read.
                    pubStr = GetString(@"\+MODBUSGW:", @"\+MODBUSLIST1:", recvStr);
                    for (i = 0; i < chanNum; i++)
                    {
                        regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d),(\d*),(\d*)");
                        mc = regex.Match(pubStr);
                        if (mc.Groups.Count == 5)
                        {
                            chanParmArry[i].CboModbusCacheEn = Convert.ToInt32(mc.Groups[1].Value.ToString());
                            chanParmArry[i].CboModbusCmdFormat = Convert.ToInt32(mc.Groups[2].Value.ToString());
                            chanParmArry[i].TxtModbusRefreshTime = mc.Groups[3].Value.ToString();
                            chanParmArry[i].TxtModbusCmdTimeOut = mc.Groups[4].Value.ToString();
                        }
                        else
                        {
                            str = str + "\r\n 串口" + (i + 1).ToString() + " Modbus 缓存 参数读取失败";
                            errorArray[38] = true;
                        }
                    }
                }
                //MODBUSLIST
                for (i = 0; i < chanNum; i++)
                {
                    string fStr = @"\+MODBUSLIST" + (i + 1).ToString();
                    string eStr = (i + 1 == chanNum) ? @"\+CGMR" : @"\+MODBUSLIST";
                    pubStr = GetString(fStr, eStr, recvStr);
                    // Ten cache-list entries per channel, each holding enable, address, function
                    // code, start and length. The last channel's block ends at +CGMR.
                    for (int j = 0; j < 10; j++)
                    {
                        regex = new Regex(@"\r\n" + (j + 1).ToString() + @":(\d),(\d*),(\d*),(\d*),(\d*)");
                        mc = regex.Match(pubStr);
                        if (mc.Groups.Count == 6)
                        {
                            chanParmArry[i].modbusCacheList[j].sequence = (j + 1).ToString();
                            // enabled is false only for 0 and true for any other number. sequence
                            // comes from the loop position, so entry index 2 always gets "3".
                            // funNum converts a \d* capture, so an empty function field makes
                            // Convert.ToInt32 throw FormatException.
                            chanParmArry[i].modbusCacheList[j].enabled = (Convert.ToInt32(mc.Groups[1].Value.ToString()) == 0 ? false : true);
                            chanParmArry[i].modbusCacheList[j].addr = mc.Groups[2].Value.ToString();
                            chanParmArry[i].modbusCacheList[j].funNum = Convert.ToInt32(mc.Groups[3].Value.ToString());
                            chanParmArry[i].modbusCacheList[j].start = mc.Groups[4].Value.ToString();
                            chanParmArry[i].modbusCacheList[j].len = mc.Groups[5].Value.ToString();
                        }
                        else
                        {
                            str = str + "\r\n 串口" + (i + 1).ToString() + "MODBUS 缓存数据段设置" + (j + 1).ToString() + " 参数读取失败";
                            errorArray[40] = true;
                        }
                    }
                }
            }
            //RFCEN
            pubStr = GetString(@"\+RFCEN:", @"\+CGMR:", recvStr);
            //分析指令配置部分字串
            for (i = 0; i < chanNum; i++)
            {
                // RFCEN is read whatever the value of versionNum, from its tag up to +CGMR:, as
                // one integer per channel.
                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+)\r\n");
                mc = regex.Match(pubStr);
                if (mc.Groups.Count == 2)
                {
                    chanParmArry[i].CboRFCEN = Convert.ToInt32(mc.Groups[1].Value.ToString());
                }
                else
                {
                    str = str + "\r\n 串口" + (i + 1).ToString() + " 同步波特率 参数读取失败";
                    errorArray[41] = true;
                }
            }
            //CGMR
            regex = new Regex(@"Revision:(.*)\r\n");
            // The revision is everything after Revision: up to the CRLF on that line, matched in
            // the whole reply. The CR is not part of the stored text because the pattern needs it
            // to close the match.
            mc = regex.Match(recvStr);
            if (mc.Groups.Count == 2)
            {
                pFunction.TxtVersion = mc.Groups[1].Value;
            }
            else
            {
                str = str + "\r\n 串口版本号 参数读取失败";
                errorArray[42] = true;
            }
            // Empty when no section added a failure line. Otherwise it holds one CRLF-prefixed
            // line per failed field, in the order the sections were read.
            return str;
        }
    }
}
