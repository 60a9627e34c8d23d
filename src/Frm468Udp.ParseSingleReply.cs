/*
 * Reads one text reply to a numbered read command and copies the values it carries into the form's
 * settings: device-wide values go into pFunction, per-channel values go into chanParmArry for
 * channels 1 to chanNum. cmdIndex picks the keyword the reply is searched for. Most cases first
 * narrow the reply with GetString, between a keyword marker and an end marker, and then run one
 * regular expression per channel (and per slot in the list-style cases) against that section. When
 * a match does not come back with the expected group count, a line is appended to the returned
 * text and usually a flag is set in errorArray. Three cases parse only when versionNum passes a
 * threshold, and the method returns an empty string when nothing was appended.
 */
namespace TALVEBEX
{
    using System;
    using System.IO.Ports;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;

    public partial class Frm468Udp:Form
    {
        /// <summary>
        /// Parses udpRecvStr according to cmdIndex (0 to 42) and returns the accumulated failure
        /// text. Every message starts with "\r\n " (one case uses "OK " instead), so the caller can
        /// append the result to other text. A cmdIndex outside 0 to 42 matches no case, changes
        /// nothing and returns "".
        /// </summary>
        private string regexSingleUdprecvStr(int cmdIndex, string udpRecvStr)
        {
            // Grows by one line per field or slot whose match check fails. An empty result means
            // every check in the chosen case passed.
            string errStr = "";   //异常显示信息
            // Position in errorArray for the next failure flag. Most cases post-increment it, so
            // within one call the first failure sets errorArray[0], the second errorArray[1], and
            // so on. The case 0 checks write errorArray[index] without incrementing.
            int index = 0;      //错误判断索引
            int k;              //循环变量
            string str = null;   //各指令返回信息
            Regex regex;        //段落匹配正则表达式
            Match match;        //段落匹配结果
            // There is no default branch, so an unknown command index falls straight through to
            // the return with errStr still empty.
            switch (cmdIndex)
            {
                case 0:
                    {
                        //设备DHCP
                        regex = new Regex(@"\+STATIC/DHCP:(\d)");
                        // Regex.Match searches the whole reply and keeps the first occurrence of
                        // the pattern, so the reply only has to contain "+STATIC/DHCP:" followed
                        // by a digit somewhere.
                        match = regex.Match(udpRecvStr);
                        // Groups.Count counts group 0 (the whole match) plus each parenthesised
                        // capture, so 2 here means the one captured digit is available.
                        if (match.Groups.Count == 2)
                        {
                            // Only one digit is captured, so Convert.ToInt32 gets "0" to "9" and
                            // cannot overflow. For example "+STATIC/DHCP:1" stores 1.
                            this.pFunction.CboDhcp = Convert.ToInt32(match.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 设备DHCP读取失败";
                            this.errorArray[index] = true;
                        }
                        //设备本机IP
                        regex = new Regex(@"IP:(\d+)\.(\d+)\.(\d+)\.(\d+)");
                        // The same four-capture shape is used for IP, GW, SUB and DNS. A count of
                        // 5 is the whole match plus the four number groups.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 5)
                        {
                            this.pFunction.TxtLocalIp =
                              match.Groups[1].Value + "." +
                              match.Groups[2].Value + "." +
                              match.Groups[3].Value + "." +
                              match.Groups[4].Value;
                        }
                        else
                        {
                            errStr += "\r\n 设备 本机IP 读取失败";
                            this.errorArray[index] = true;
                        }
                        //设备网关
                        regex = new Regex(@"GW:(\d+)\.(\d+)\.(\d+)\.(\d+)");
                        // Searched over the whole reply like the other address fields, so the
                        // order of the IP, GW, SUB and DNS lines in the reply does not matter.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 5)
                        {
                            this.pFunction.TxtGateway =
                              match.Groups[1].Value + "." +
                              match.Groups[2].Value + "." +
                              match.Groups[3].Value + "." +
                              match.Groups[4].Value;
                        }
                        else
                        {
                            errStr += "\r\n 设备 网关 读取失败";
                            this.errorArray[index] = true;
                        }
                        //设备子网掩码
                        regex = new Regex(@"SUB:(\d+)\.(\d+)\.(\d+)\.(\d+)");
                        // Same shape as the IP and gateway checks. A failure adds a line of its
                        // own, so several address failures in one reply add several lines.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 5)
                        {
                            this.pFunction.TxtSubNetMask =
                              match.Groups[1].Value + "." +
                              match.Groups[2].Value + "." +
                              match.Groups[3].Value + "." +
                              match.Groups[4].Value;
                        }
                        else
                        {
                            errStr += "\r\n 设备 子网掩码 读取失败";
                            this.errorArray[index] = true;
                        }
                        //设备DNS
                        regex = new Regex(@"DNS:(\d+)\.(\d+)\.(\d+)\.(\d+)");
                        // This is the last of the five case 0 checks. All of them write the same
                        // errorArray entry, because index is still 0 throughout this case.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 5)
                        {
                            this.pFunction.TxtDns =
                              match.Groups[1].Value + "." +
                              match.Groups[2].Value + "." +
                              match.Groups[3].Value + "." +
                              match.Groups[4].Value;
                        }
                        else
                        {
                            errStr += "\r\n 设备 DNS 读取失败";
                            this.errorArray[index] = true;
                        }
                        break;
                    }
                case 1:
                    {
                        //MAC 地址
                        regex = new Regex(@"\+MACADDR:(.{2})-(.{2})-(.{2})-(.{2})-(.{2})-(.{2})");
                        // Each .{2} accepts any two characters except a newline, not only hex
                        // digits, so the six pairs are copied as text with no validation.
                        match = regex.Match(udpRecvStr);
                        // A count of 7 means the whole match plus six pairs.
                        if (match.Groups.Count == 7)
                        {
                            // The pairs are rejoined with hyphens. For example
                            // "+MACADDR:AA-BB-CC-00-11-22" stores "AA-BB-CC-00-11-22" unchanged.
                            this.pFunction.TxtMac =
                                match.Groups[1].Value + "-" +
                                match.Groups[2].Value + "-" +
                                match.Groups[3].Value + "-" +
                                match.Groups[4].Value + "-" +
                                match.Groups[5].Value + "-" +
                                match.Groups[6].Value;
                        }
                        else
                        {
                            errStr += "\r\n 设备 MAC地址 读取失败";
                            this.errorArray[index++] = true;
                        }
                        break;
                    }
                case 2:
                    {
                        //串口波特率
                        str = GetString(@"\+UARTCFG:", "OK", udpRecvStr);
                        // The loop visits channels 1 to chanNum, and chanParmArry must hold at
                        // least chanNum entries. If chanNum is 0, nothing is read and no error is
                        // reported.
                        for (k = 0; k < chanNum; k++)
                        {
                            // The pattern is the channel number, a colon and four comma-separated
                            // numbers, with no line framing. It is matched inside the section that
                            // GetString returned for the "\+UARTCFG:" and "OK" markers.
                            regex = new Regex((k + 1).ToString() + @":(\d+),(\d),(\d),(\d)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 5)
                            {
                                // The first field is turned into a baud rate index by
                                // UConvert.ReturnBaudRateIndex, not stored as the raw number.
                                this.chanParmArry[k].CboBaudRate = UConvert.ReturnBaudRateIndex(match.Groups[1].Value);
                                this.chanParmArry[k].CboDataLen = Convert.ToInt32(match.Groups[2].Value);
                                // The field order in the reply is data length, parity, stop bits:
                                // group 4 goes to the stop bit and group 3 to parity, even though
                                // the assignments are written in a different order.
                                this.chanParmArry[k].CboStopBit = Convert.ToInt32(match.Groups[4].Value);
                                this.chanParmArry[k].CboParity = Convert.ToInt32(match.Groups[3].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 串口波特率参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 3:
                    {
                        //串口数据缓存
                        str = GetString(@"\+CACHE:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Framing the entry with \r\n on both sides keeps one channel's line
                            // from matching another's. For example, for channel 1 the text
                            // "\r\n11:2\r\n" fails, because after "\r\n1" comes "1" rather than
                            // ":".
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // A single digit, so the conversion always fits an int.
                                this.chanParmArry[k].CboCache = Convert.ToInt32(match.Groups[1].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 串口缓存 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 4:
                    {
                        //串口打包时间
                        str = GetString(@"\+UARTTIME:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // \d+ with \r\n on both sides takes the whole number on the channel's
                            // line.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Kept as the digit text, so a value such as "0050" keeps its
                                // leading zeros.
                                this.chanParmArry[k].TxtPacketTime = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 串口打包时间 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 5:
                    {
                        //注册包
                        str = GetString(@"\+REGIS:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The quoted form is tried first. (.*) is greedy but cannot cross a
                            // newline, so it stops at the last quote before the closing \r\n. For
                            // example, "\r\n1:1,0,1,\"ab\"cd\"\r\n" gives group 4 = ab"cd.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),(\d),\""(.*)\""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 5)
                            {
                                this.chanParmArry[k].CboRegisMode = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].CboRegisInfo = Convert.ToInt32(match.Groups[2].Value);
                                // Only "1" turns the hex flag on; any other digit turns it off.
                                this.chanParmArry[k].ChekRegisHex = match.Groups[3].Value == "1" ? true : false;
                                this.chanParmArry[k].TxtRegisData = match.Groups[4].Value;
                            }
                            else////不包含双引号的
                            {
                                // The fallback accepts the same line without quotes, for example
                                // "\r\n1:1,0,0,abc\r\n" gives "abc". It is tried only when the
                                // quoted form does not give the expected count.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),(\d),(.*)\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 5)
                                {
                                    this.chanParmArry[k].CboRegisMode = Convert.ToInt32(match.Groups[1].Value);
                                    this.chanParmArry[k].CboRegisInfo = Convert.ToInt32(match.Groups[2].Value);
                                    this.chanParmArry[k].ChekRegisHex = match.Groups[3].Value == "1" ? true : false;
                                    this.chanParmArry[k].TxtRegisData = match.Groups[4].Value;
                                }
                                else
                                {
                                    // An error is reported only when both the quoted and the
                                    // unquoted forms fail for this channel.
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 注册包 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 6:
                    {
                        //心跳包
                        str = GetString(@"\+KEEPALIVE:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The fields are enable, hex flag, quoted data, then a number. For
                            // "\r\n1:1,0,\"hi\",60\r\n" this gives CboHeartEn 1, ChkHeartHex
                            // false, data "hi" and time "60".
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),""(.*)"",(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 5)
                            {
                                this.chanParmArry[k].CboHeartEn = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].ChkHeartHex = match.Groups[2].Value == "1" ? true : false;
                                this.chanParmArry[k].TxtHeartData = match.Groups[3].Value;
                                this.chanParmArry[k].TxtHeartTime = match.Groups[4].Value;
                            }
                            else
                            {
                                // The unquoted fallback. Here the greedy (.*) runs up to the last
                                // comma before the final digits, so data that contains commas
                                // stays whole.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),(.*),(\d+)\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 5)
                                {
                                    this.chanParmArry[k].CboHeartEn = Convert.ToInt32(match.Groups[1].Value);
                                    this.chanParmArry[k].ChkHeartHex = match.Groups[2].Value == "1" ? true : false;
                                    this.chanParmArry[k].TxtHeartData = match.Groups[3].Value;
                                    this.chanParmArry[k].TxtHeartTime = match.Groups[4].Value;
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 心跳包 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 7:
                    {
                        //SOCKET
                        str = GetString(@"\+SOCKET:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+),(\d+),(\d+),(.*),""(.*)""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 6)
                            {
                                // Only the work mode is converted to an int. The ports and both
                                // address fields are stored as the captured text.
                                this.chanParmArry[k].CboWorkMode = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].TxtLocalPort = match.Groups[2].Value;
                                this.chanParmArry[k].TxtTargetPort = match.Groups[3].Value;
                                this.chanParmArry[k].TxtAnalyseIp = match.Groups[4].Value;
                                this.chanParmArry[k].TxtTargetIp = match.Groups[5].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " SOCKET 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 8:
                    {
                        //DTU云
                        str = GetString(@"\+DTUCLOUD:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Two quoted strings separated by a comma. The greedy first group
                            // stops at the last "\",\"" on the line, so an ID containing that
                            // sequence would split there.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":""(.*)"",""(.*)""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 3)
                            {
                                this.chanParmArry[k].TxtDtuId = match.Groups[1].Value;
                                this.chanParmArry[k].TxtDtuPwd = match.Groups[2].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 塔石云 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 9:
                    {
                        //串口打包方式
                        str = GetString(@"\+TCPMODBUS:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A numeric field with \r\n framing. Convert.ToInt32 throws
                            // OverflowException if the digits exceed the int range.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Stored as a selection index in CboDataConvert.
                                this.chanParmArry[k].CboDataConvert = Convert.ToInt32(match.Groups[1].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 串口打包时间 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 10:
                    {
                        //网络接收超时
                        str = GetString(@"\+ACKTIME:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Unlike most per-channel patterns, there is no trailing \r\n. \d+ is
                            // greedy, so it still takes every digit that follows "n:".
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Stored as text, so no numeric conversion can fail here.
                                this.chanParmArry[k].TxtAckTime = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 网络接收超时 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 11:
                    {
                        //无上行 无下行
                        str = GetString(@"\+PORTTIME:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Same shape as the ACKTIME pattern: leading \r\n only, greedy digits,
                            // value kept as text.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtPortTime = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 无上行数据 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 12:
                    {
                        //无网络连接超时
                        str = GetString(@"\+DSCTIME:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Full \r\n framing around the number for each channel.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtDscTime = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 无网络连接超时重启 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 13:
                    {
                        //定时重启
                        regex = new Regex(@"\+RESTTIME:(\d+)");
                        // Searched over the whole reply rather than a GetString section, because
                        // this value is device-wide and goes to pFunction.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 2)
                        {
                            // The digits are copied as text into the restart time field.
                            this.pFunction.TxtRestTime = match.Groups[1].Value;
                        }
                        else
                        {
                            errStr += "\r\n 定时重启 参数读取失败";
                            this.errorArray[index++] = true;
                        }

                        break;
                    }
                case 14:
                    {
                        //日志打印
                        str = GetString(@"\+LOG:", "OK", udpRecvStr);

                        for (k = 0; k < chanNum; k++)
                        {
                            // Three single digits, each stored as a selection index for its own
                            // log option.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),(\d)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 4)
                            {
                                this.chanParmArry[k].CboNetState = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].CboStartUp = Convert.ToInt32(match.Groups[2].Value);
                                this.chanParmArry[k].CboException = Convert.ToInt32(match.Groups[3].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 日志打印 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }

                        break;
                    }
                case 15:
                    {
                        //+POLL:1,800
                        //轮询工作模式和轮询间隔
                        str = GetString(@"\+POLL:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The mode is a single digit and the interval any number of digits.
                            // There is no trailing \r\n, so the greedy \d+ decides where the
                            // interval ends.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d+)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 3)
                            {
                                // The mode is converted to an int, while pollTime keeps the
                                // interval as text.
                                this.chanParmArry[k].pollMode = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].pollTime = (match.Groups[2].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 轮询 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 16:
                    {
                        //轮询字串
                        for (k = 0; k < chanNum; k++)
                        {
                            // Each channel has its own section, starting at its numbered marker.
                            // With chanNum 2, channel 1 reads from "\+POLL1" to the next "\+POLL"
                            // and channel 2 from "\+POLL2" to "OK".
                            string s3 = @"\+POLL" + (k + 1).ToString();
                            // Only the last channel ends at "OK". Every earlier channel ends at
                            // the next marker with the same prefix.
                            string s4 = ((k + 1) == chanNum) ? "OK" : @"\+POLL";
                            str = GetString(s3, s4, udpRecvStr);

                            // Each channel has exactly ten slots, and every slot that does not
                            // match adds its own error line. The per-slot arrays must therefore
                            // hold at least ten entries.
                            for (int i = 0; i < 10; i++)
                            {
                                // The colon after the slot number keeps "POLLSTR1:" from matching
                                // the line of slot 10. The quoted text is greedy up to the last
                                // quote on the line.
                                regex = new Regex(@"\r\nPOLLSTR" + (i + 1).ToString() + @":(\d),(\d),""(.*)""");
                                match = regex.Match(str);
                                if (match.Groups.Count == 4)
                                {
                                    // Both flags are true only for "1". The two flags and the text
                                    // are written at the same slot index i.
                                    this.chanParmArry[k].ChkPollStrEn[i] = match.Groups[1].Value == "1" ? true : false;
                                    this.chanParmArry[k].ChkPollCrcEn[i] = match.Groups[2].Value == "1" ? true : false;
                                    this.chanParmArry[k].TextPollStr[i] = match.Groups[3].Value;
                                }
                                else
                                {
                                    // The message numbers slots from 1, matching the POLLSTR
                                    // number in the reply.
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 轮询字串" + (i + 1).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 17:
                    {
                        //JSONCFG
                        for (k = 0; k < chanNum; k++)
                        {
                            // Per-channel sections are bounded the same way as the POLL strings:
                            // from "\+JSONCFGn" to the next "\+JSONCFG", or to "OK" for the last
                            // channel.
                            string s3 = @"\+JSONCFG" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+JSONCFG";
                            str = GetString(s3, s4, udpRecvStr);

                            for (int i = 0; i < 10; i++)
                            {
                                // Each slot line is "n:enable,\"key\",source" with \r\n framing.
                                // The colon keeps slot 1 apart from slot 10.
                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),""(.*)"",(\d)\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 4)
                                {
                                    // Writes into the channel's userDataPoint list, which must
                                    // have at least ten entries.
                                    this.chanParmArry[k].userDataPoint[i].enable = match.Groups[1].Value == "1" ? true : false;
                                    this.chanParmArry[k].userDataPoint[i].keyStr = match.Groups[2].Value;
                                    // A single digit, so the conversion always fits an int.
                                    this.chanParmArry[k].userDataPoint[i].dFrom = Convert.ToInt32(match.Groups[3].Value);
                                }
                                else
                                {
                                    // The slot number in this message is the zero-based i, unlike
                                    // the POLL string messages, which use i + 1.
                                    errStr += "OK 串口" + (k + 1).ToString() + " 数据点采 数据点" + i.ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 18:
                    {
                        //JSONCUSTOMVALUE
                        for (k = 0; k < chanNum; k++)
                        {
                            // Same per-channel section bounds as JSONCFG, using the
                            // "\+JSONCUSTOMVALUE" markers.
                            string s3 = @"\+JSONCUSTOMVALUE" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+JSONCUSTOMVALUE";
                            str = GetString(s3, s4, udpRecvStr);
                            for (int i = 0; i < 10; i++)
                            {
                                // One quoted string per slot. It is stored as inStr for the same
                                // userDataPoint slot that JSONCFG fills.
                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":""(.*)""\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 2)
                                {
                                    this.chanParmArry[k].userDataPoint[i].inStr = match.Groups[1].Value;
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 数据点采 集用户输入字串" + i.ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 19:
                    {
                        //JSON组 PUB时间
                        str = GetString(@"\+JSONPUBTIME", "OK", udpRecvStr);
                        // One section covers all channels, and each channel's line is found by its
                        // "n:" prefix.
                        for (k = 0; k < chanNum; k++)
                        {
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Kept as the digit text.
                                this.chanParmArry[k].jsonPubTime = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 数据点采 JSON组推送 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }

                        break;
                    }
                case 20:
                    {
                        //REGCFG
                        for (k = 0; k < chanNum; k++)
                        {
                            string s3 = @"\+REGCFG" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+REGCFG";
                            // Per-channel sections are bounded by "\+REGCFGn" and the next
                            // "\+REGCFG", or "OK" for the last channel.
                            str = GetString(s3, s4, udpRecvStr);


                            for (int i = 0; i < 10; i++)
                            {
                                // Nine comma-separated fields. The sixth may start with a minus
                                // sign, and the seventh is quoted. A count of 10 is the whole
                                // match plus nine groups.
                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d+),(\d),(\d+),(\d),(\d),([\-]{0,1}[\d]{1,}),""(.*)"",(\d),(\d+)");
                                match = regex.Match(str);
                                if (match.Groups.Count == 10)
                                {
                                    this.chanParmArry[k].userDataPoint[i].sAddr = (match.Groups[1].Value);
                                    // The stored value is the reply value minus 3. For example, a
                                    // reply field of 3 stores 0 and a reply field of 4 stores 1.
                                    this.chanParmArry[k].userDataPoint[i].fNum = Convert.ToInt32(match.Groups[2].Value) - 3;
                                    this.chanParmArry[k].userDataPoint[i].rAddr = (match.Groups[3].Value);
                                    this.chanParmArry[k].userDataPoint[i].dFormat = Convert.ToInt32(match.Groups[4].Value);
                                    this.chanParmArry[k].userDataPoint[i].dOrder = Convert.ToInt32(match.Groups[5].Value);
                                    // The stored value is the reply value plus 6. For example,
                                    // "-2" stores 4 and "0" stores 6.
                                    this.chanParmArry[k].userDataPoint[i].dMul = Convert.ToInt32(match.Groups[6].Value) + 6;
                                    this.chanParmArry[k].userDataPoint[i].dUnit = match.Groups[7].Value;
                                    // Single digit, stored as an int. The delay on the next line
                                    // stays as text.
                                    this.chanParmArry[k].userDataPoint[i].dType = Convert.ToInt32(match.Groups[8].Value);
                                    this.chanParmArry[k].userDataPoint[i].dDelay = match.Groups[9].Value;
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 数据点采 数据点参数设置" + (i + 1).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 21:
                    {
                        //JSONGROUP 推送数据格式                     
                        str = GetString(@"\+JSONFORMAT", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A numeric line per channel inside the "\+JSONFORMAT" section.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Convert.ToInt32 throws OverflowException if the digits exceed
                                // the int range.
                                this.chanParmArry[k].jsonFromat = Convert.ToInt32(match.Groups[1].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 数据点采 JSON组推送 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }

                        break;
                    }
                case 22:
                    {
                        //PATH
                        str = GetString(@"\+PATH", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The quoted path is greedy up to the last quote before the closing
                            // \r\n.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":""(.*)""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtPath = match.Groups[1].Value;
                            }
                            else
                            {
                                // In this case a failure only appends text; no errorArray flag is
                                // set and index does not move.
                                errStr += "\r\n 串口" + (k + 1).ToString() + "HTTP 路径 参数读取失败";

                            }
                        }
                        break;
                    }
                case 23:
                    {
                        //HTTPCFG
                        str = GetString(@"\+HTTPCFG", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The pattern is built from the int k + 1 and a normal string literal,
                            // so "\r\n" here is a real CR LF in the pattern, which matches
                            // literally. There is no leading line break.
                            regex = new Regex(k + 1 + ":(\\d),(\\d),(\\d)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 4)
                            {
                                // The three single digits are stored in order as relink mode, HTTP
                                // mode and HTTP return option.
                                this.chanParmArry[k].CboRelinkMode = Convert.ToInt32(match.Groups[1].Value);
                                this.chanParmArry[k].CboHttpMode = Convert.ToInt32(match.Groups[2].Value);
                                this.chanParmArry[k].CboHttpReturn = Convert.ToInt32(match.Groups[3].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + "HTTP CFG  参数读取失败";
                                this.errorArray[index++] = true;

                            }
                        }
                        break;
                    }
                case 24:
                    {
                        //HTTP HEAD
                        str = GetString(@"\+HTTPHEAD", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The first pass reads only the length that comes before the comma.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+),");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // The header length taken from the reply sets how many characters
                                // the second pattern takes.
                                int ss = Convert.ToInt32(match.Groups[1].Value);
                                // [\s\S]{n} takes exactly n characters of any kind, newlines
                                // included, so a multi-line header can be read. For example, for
                                // the length 6 the text "ab\r\ncd" is taken whole, which "." could
                                // not do.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":" + "(\\d+),\\\"([\\s\\S]{" + ss.ToString() + @"})\"""
                                                  + "\r\n");
                                match = regex.Match(str);
                                // If the first pass matches but this exact-length pass does not,
                                // the header is left unchanged and no error text is added.
                                if (match.Groups.Count == 3)
                                {
                                    this.chanParmArry[k].TxtHttpHead = match.Groups[2].Value;
                                }
                            }
                            else
                            {
                                // This error covers only the case where the length prefix itself
                                // is missing.
                                errStr += "\r\n 串口" + (k + 1).ToString() + " HTTP HEAD 参数读取失败";
                                this.errorArray[index++] = true;
                            }

                        }
                        break;
                    }
                case 25:
                    {
                        //MQTT CLIENTID
                        str = GetString(@"\+MQTTCLIENTID", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The client ID is taken as the quoted text on the channel's line.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":""(.*)""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtClientId = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT CLIENTID 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 26:
                    {
                        //MQTT USRPWD
                        str = GetString(@"\+USERPWD", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The username and password are two quoted strings. The greedy first
                            // group ends at the last "\",\"" on the line.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":""(.*)"",""(.*)""\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 3)
                            {
                                this.chanParmArry[k].TxtUserName = match.Groups[1].Value;
                                this.chanParmArry[k].TxtUserPwd = match.Groups[2].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 用户名密码 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 27:
                    {
                        //MQTT WILL
                        str = GetString(@"\+WILL", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // Fields: enable, quoted topic, quoted message, then two digits.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),""(.*)"",""(.*)"",(\d),(\d)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 6)
                            {
                                // Only "1" enables the will.
                                this.chanParmArry[k].ChkWillEn = match.Groups[1].Value == "1" ? true : false;
                                this.chanParmArry[k].TxtWillTopic = match.Groups[2].Value;
                                this.chanParmArry[k].TxtWillMessage = match.Groups[3].Value;
                                // Group 5 (the last digit) drives the keep flag, and group 4 is
                                // taken as the QoS on the next line.
                                this.chanParmArry[k].ChkWillKeep = match.Groups[5].Value == "1" ? true : false;
                                this.chanParmArry[k].CboWillQos = Convert.ToInt32(match.Groups[4].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 遗嘱 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 28:
                    {
                        //MQTT CLEANSESSION
                        str = GetString(@"\+CLEANSESSION", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A single digit with \r\n framing.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Only "1" turns clean session on.
                                this.chanParmArry[k].ChkCleanssion = (match.Groups[1].Value == "1") ? true : false;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT CLEANSSION 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 29:
                    {
                        //MQTT BLOCKINFO
                        str = GetString(@"\+BLOCKINFO", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A single digit, stored as a selection index.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].CboBlockInfo = Convert.ToInt32(match.Groups[1].Value);
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 屏蔽非订阅主题 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 30:
                    {
                        //MQTT KEEP
                        str = GetString(@"\+MQTTKEEP", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A number with \r\n framing, kept as text.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtMqttHeart = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 协议心跳 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 31:
                    {
                        //MQTT SUB
                        for (k = 0; k < chanNum; k++)
                        {
                            string s3 = @"\+MQTTSUB" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+MQTTSUB";
                            // Per-channel sections are bounded by "\+MQTTSUBn" and the next
                            // "\+MQTTSUB", or "OK" for the last channel.
                            str = GetString(s3, s4, udpRecvStr);

                            // Five subscription slots per channel, so the two per-slot arrays need
                            // at least five entries.
                            for (int i = 0; i < 5; i++)
                            {
                                // Fields: enable digit, quoted topic, then a digit that goes into
                                // the switch value when the slot is enabled.
                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),\""(.*)\"",(\d)");
                                match = regex.Match(str);
                                if (match.Groups.Count == 4)
                                {
                                    // An enabled slot stores its third field, and a disabled one
                                    // stores 3. For example "1:1,\"t\",0" stores 0, and
                                    // "1:0,\"t\",0" stores 3.
                                    if (match.Groups[1].Value == "1")
                                    {
                                        this.chanParmArry[k].CboMSubSwitch[i] = Convert.ToInt32(match.Groups[3].Value);
                                    }
                                    else
                                    {
                                        this.chanParmArry[k].CboMSubSwitch[i] = 3;
                                    }
                                    // The topic text is stored whether or not the slot is enabled.
                                    this.chanParmArry[k].TxtMSub[i] = match.Groups[2].Value;
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 订阅" + (i + 1).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 32:
                    {
                        //MQTT PUB
                        for (k = 0; k < chanNum; k++)
                        {


                            string s3 = @"\+MQTTPUB" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+MQTTPUB";
                            str = GetString(s3, s4, udpRecvStr);
                            // Two publish slots per channel. Each matches the same enable, quoted
                            // topic and digit shape as the subscriptions.
                            for (int i = 0; i < 2; i++)
                            {

                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),\""(.*)\"",(\d)");
                                match = regex.Match(str);
                                if (match.Groups.Count == 4)
                                {
                                    // As with subscriptions, a disabled slot stores 3 in place of
                                    // its third field.
                                    if (match.Groups[1].Value == "1")
                                    {
                                        this.chanParmArry[k].CboMPubSwitch[i] = Convert.ToInt32(match.Groups[3].Value);
                                    }
                                    else
                                    {
                                        this.chanParmArry[k].CboMPubSwitch[i] = 3;
                                    }
                                    this.chanParmArry[k].TxtMPub[i] = match.Groups[2].Value;
                                }
                                else
                                {
                                    // The slot number in this message is the zero-based i.
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 推送" + (i).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 33:
                    {
                        //MQTT PUBMULID
                        for (k = 0; k < chanNum; k++)
                        {
                            string s3 = @"\+MQTTMULID" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+MQTTMULID";
                            // Per-channel sections are bounded by "\+MQTTMULIDn" and the next
                            // "\+MQTTMULID", or "OK" for the last channel.
                            str = GetString(s3, s4, udpRecvStr);
                            for (int i = 0; i < 2; i++)
                            {
                                // This pattern has no \r\n framing, so it takes the first "n:"
                                // followed by a digit, a comma and a quote anywhere in the
                                // channel's section.
                                regex = new Regex((i + 1).ToString() + @":(\d),\""(.*)\""");
                                match = regex.Match(str);
                                if (match.Groups.Count == 3)
                                {
                                    // A single digit stored as the switch, with the quoted text on
                                    // the next line.
                                    this.chanParmArry[k].CboMDPubSwitch[i] = Convert.ToInt32(match.Groups[1].Value);
                                    this.chanParmArry[k].TxtMDPub[i] = match.Groups[2].Value;
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " MQTT 推送区分" + (i).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 34:
                    {
                        //DeviceID
                        for (k = 0; k < chanNum; k++)
                        {
                            // The quoted device ID is searched over the whole reply and stored in
                            // the device-wide pFunction.
                            regex = new Regex(@"\+DEVICEID:""(.*)""");
                            match = regex.Match(udpRecvStr);
                            if (match.Groups.Count == 2)
                            {
                                this.pFunction.TxtDeviceid = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + "设备ID 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }

                        break;
                    }

                case 35:
                    {
                        //AutoAto
                        str = GetString("\\+AUTOATO:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // (\d*) also accepts an empty value. For example "\r\n1:\r\n" matches
                            // and stores "".
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d*)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                this.chanParmArry[k].TxtAutoAto = match.Groups[1].Value;
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 自动ATO 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }

                        break;
                    }
                case 36:
                    {
                        // Below or at this threshold nothing is read, no error is added, and the
                        // channel values stay as they were.
                        if (versionNum > 20220303)
                        {
                            //WebSocket 
                            str = GetString(@"\+WEBASCII:", "OK", udpRecvStr);
                            for (k = 0; k < chanNum; k++)
                            {
                                // A single digit per channel, stored as the WebSocket format
                                // index.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 2)
                                {
                                    this.chanParmArry[k].CboWebSocketFormat = Convert.ToInt32(match.Groups[1].Value.ToString());
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " WEBASCII 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 37:
                    {
                        // Same gating as the WebSocket case, with a later threshold. Below it the
                        // case does nothing.
                        if (versionNum > 20220403)
                        {
                            //多TCP连接头
                            str = GetString(@"\+CIPHEAD:", "OK", udpRecvStr);
                            for (k = 0; k < chanNum; k++)
                            {
                                // A single digit per channel with \r\n framing.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)\r\n");
                                match = regex.Match(str);
                                if (match.Groups.Count == 2)
                                {
                                    this.chanParmArry[k].CboTcpHead = Convert.ToInt32(match.Groups[1].Value.ToString());
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " TCPHEAD 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 38:
                    {
                        //MODBUSGW
                        str = GetString(@"\+MODBUSGW:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // The first two fields are single digits. The last two use \d* and may
                            // be empty, in which case the text fields are stored as "".
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d),(\d),(\d*),(\d*)");
                            match = regex.Match(str);
                            if (match.Groups.Count == 5)
                            {
                                // The two digit fields become selection indexes, and the refresh
                                // time and timeout are kept as text.
                                this.chanParmArry[k].CboModbusCacheEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                                this.chanParmArry[k].CboModbusCmdFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                                this.chanParmArry[k].TxtModbusRefreshTime = match.Groups[3].Value.ToString();
                                this.chanParmArry[k].TxtModbusCmdTimeOut = match.Groups[4].Value.ToString();
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " Modbus 缓存 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }
                case 39:
                    {
                        //2023.6.25-寄存器重映射
                        if (versionNum >= 20230625)
                        {
                            //寄存器重映射
                            str = GetString(@"\+REGREMAP:", "OK", udpRecvStr);
                            // Runs only when versionNum is at least the threshold, otherwise the
                            // case leaves everything unchanged.
                            for (k = 0; k < chanNum; k++)
                            {
                                // The pattern ends with only "\r", which is enough to end the
                                // single digit.
                                regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d)" + "\r");
                                match = regex.Match(str);
                                if (match.Groups.Count == 2)
                                {
                                    chanParmArry[k].CboRegisRemap = Convert.ToInt32(match.Groups[1].Value.ToString());
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + " 寄存器重映射 参数读取失败";
                                    this.errorArray[index++] = true;
                                }
                            }
                        }
                        break;
                    }
                case 40:
                    {
                        //MODBUSLIST
                        for (k = 0; k < chanNum; k++)
                        {
                            string s3 = @"\+MODBUSLIST" + (k + 1).ToString();
                            string s4 = (k + 1) == chanNum ? "OK" : @"\+MODBUSLIST";
                            // Per-channel sections are bounded by "\+MODBUSLISTn" and the next
                            // "\+MODBUSLIST", or "OK" for the last channel.
                            str = GetString(s3, s4, udpRecvStr);
                            
                            // Ten cache segments per channel, so modbusCacheList must hold at
                            // least ten entries.
                            for (int i = 0; i < 10; i++)
                            {
                                // One digit, then four digit fields that may each be empty.
                                // Because the pattern has no trailing framing, each \d* takes as
                                // many digits as follow.
                                regex = new Regex(@"\r\n" + (i + 1).ToString() + @":(\d),(\d*),(\d*),(\d*),(\d*)");
                                match = regex.Match(str);
                                if (match.Groups.Count == 6)
                                {
                                    // The sequence comes from the slot position (1 to 10), not
                                    // from the reply.
                                    chanParmArry[k].modbusCacheList[i].sequence = (i + 1).ToString();
                                    // Any non-zero digit counts as enabled. For example, "0" gives
                                    // false and "2" gives true.
                                    chanParmArry[k].modbusCacheList[i].enabled = Convert.ToInt32(match.Groups[1].Value.ToString()) == 0 ? false : true;
                                    chanParmArry[k].modbusCacheList[i].addr = match.Groups[2].Value.ToString();
                                    // Convert.ToInt32 on an empty capture throws FormatException,
                                    // so an empty function field stops the parse with an
                                    // exception.
                                    chanParmArry[k].modbusCacheList[i].funNum = Convert.ToInt32(match.Groups[3].Value.ToString());
                                    chanParmArry[k].modbusCacheList[i].start = match.Groups[4].Value.ToString();
                                    chanParmArry[k].modbusCacheList[i].len = match.Groups[5].Value.ToString();
                                }
                                else
                                {
                                    errStr += "\r\n 串口" + (k + 1).ToString() + "MODBUS 缓存数据段设置" + (i + 1).ToString() + " 参数读取失败";
                                    this.errorArray[index++] = true;
                                }

                            }
                        }
                        break;
                    }
                case 41:
                    {
                        //RFCEN
                        str = GetString(@"\+RFCEN:", "OK", udpRecvStr);
                        for (k = 0; k < chanNum; k++)
                        {
                            // A number per channel with \r\n framing.
                            regex = new Regex(@"\r\n" + (k + 1).ToString() + @":(\d+)\r\n");
                            match = regex.Match(str);
                            if (match.Groups.Count == 2)
                            {
                                // Convert.ToInt32 throws OverflowException if the digits exceed
                                // the int range.
                                this.chanParmArry[k].CboRFCEN = Convert.ToInt32(match.Groups[1].Value.ToString());
                            }
                            else
                            {
                                errStr += "\r\n 串口" + (k + 1).ToString() + " 同步波特率 参数读取失败";
                                this.errorArray[index++] = true;
                            }
                        }
                        break;
                    }

                case 42:
                    {
                        //VERSION
                        regex = new Regex(@"Revision:(.*)OK");
                        // In .NET, "." does not match "\n", so the version text and "OK" must sit
                        // on one line with no line feed between them. A "\r" before "OK" is kept
                        // inside the captured text.
                        match = regex.Match(udpRecvStr);
                        if (match.Groups.Count == 2)
                        {
                            // The whole captured text between "Revision:" and "OK" goes into the
                            // version field.
                            this.pFunction.TxtVersion = match.Groups[1].Value;
                        }
                        else
                        {
                            errStr += "\r\n 串口版本号 参数读取失败";
                            this.errorArray[index++] = true;
                        }
                        break;
                    }
            }
            // Returns the collected messages, or "" when every check in the chosen case passed or
            // the case was skipped.
            return errStr;
        }
    }
}
