/*
 * Converts the form's parameter state to and from a text of "+KEY:channel,values" lines, which is
 * the form used to export parameters to a file and to import them back. Export starts from the
 * click handler: a worker thread posts the work back to the UI thread. There,
 * ConvertControlToString first pulls the open page's edits into pFunction or chanParmArry[0], then
 * ConvertPublicToString and ConvertChannelToString write the device-wide lines followed by one
 * block per channel. Import goes the other way in ConvertStringToControl, which searches the whole
 * text with one regular expression per key, undoes the index offsets the writers apply, gathers
 * failures into one log message and refreshes the controls. The isThreadAlive flag is set by the
 * export click and cleared at the end of both paths, and a click while it is set does nothing.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Threading;
using System.IO;

namespace TALVEBEX
{
    public partial class Frm468Udp_CAN500 : Form
    {
        #region  用于参数查询功能的实现
        /// <summary>
        /// Parses a saved parameter text into pFunction and chanParmArry, one regex per setting. A
        /// setting that does not match leaves its old value in place and only adds a line to the
        /// failure report, so a partial file still imports whatever it holds. Any exception stops
        /// the rest of the parsing, but isThreadAlive is still cleared in finally.
        /// </summary>
        private void ConvertStringToControl(string Str)
        {
            // Every step below sits in this one try. An exception from any key, such as
            // Convert.ToInt32 on a digit run too large for an int, abandons all later keys and
            // both control refreshes. Fields already assigned before the exception keep their new
            // values.
            try
            {
                // reg and mth are reused for every key. Each block overwrites both before testing
                // Groups.Count, so no result carries over from the previous key.
                Regex reg;
                Match mth;

                // Spaces are kept, as values such as the HTTP head, topics or heartbeat data may hold them.
                string stringTrim = Str;
                // outStr gathers one line per key that did not match and is passed to PrintLog
                // once at the end, even when every key matched and it is still empty.
                string outStr = "";

                // (\d) takes a single digit and nothing follows it in the pattern, so
                // "+STATIC/DHCP:12" would match and yield 1, the first digit only.
                reg = new Regex(@"\+STATIC/DHCP:(\d)");                       //设备静动态IP
                mth = reg.Match(stringTrim);
                // A failed match has only group 0, so this check is false on a missing line.
                if (mth.Groups.Count == 2)
                {
                    pFunction.CboDhcp = Convert.ToInt32(mth.Groups[1].Value);
                }
                else
                {
                    // Each failure text starts with \r\n, so the final log shows one failed
                    // setting per line.
                    outStr += "\r\n 设备DHCP读取失败";
                }

                // This pattern has no anchor, so it can also match inside a longer key that ends
                // in "IP:". The first such occurrence in the text is the one used.
                reg = new Regex(@"IP:(\d+)\.(\d+)\.(\d+)\.(\d+)");           //设备 本机IP
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 5)
                {
                    // The four captures are joined back with dots without any range check, so an
                    // octet such as 300 is stored exactly as written.
                    pFunction.TxtLocalIp = mth.Groups[1].Value + "." + mth.Groups[2].Value + "." + mth.Groups[3].Value + "." + mth.Groups[4].Value;
                }
                else
                {
                    outStr += "\r\n 设备 本机IP 读取失败";
                }

                reg = new Regex(@"GW:(\d+)\.(\d+)\.(\d+)\.(\d+)");         //设备 网关
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 5)
                {
                    pFunction.TxtGateway = mth.Groups[1].Value + "." + mth.Groups[2].Value + "." + mth.Groups[3].Value + "." + mth.Groups[4].Value;
                }
                else
                {
                    outStr += "\r\n 设备 网关 读取失败";
                }

                // Like the IP pattern, SUB: has no anchor and could be found inside +MQTTSUB:. It
                // only matches when four dotted numbers follow, and the MQTTSUB lines written by
                // ConvertChannelToString have commas there instead.
                reg = new Regex(@"SUB:(\d+)\.(\d+)\.(\d+)\.(\d+)");           //设备 子网掩码
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 5)
                {
                    pFunction.TxtSubNetMask = mth.Groups[1].Value + "." + mth.Groups[2].Value + "." + mth.Groups[3].Value + "." + mth.Groups[4].Value;
                }
                else
                {
                    outStr += "\r\n 设备 子网掩码 读取失败";
                }

                reg = new Regex(@"DNS:(\d+)\.(\d+)\.(\d+)\.(\d+)");           //设备 DNS
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 5)
                {
                    pFunction.TxtDns = mth.Groups[1].Value + "." + mth.Groups[2].Value + "." + mth.Groups[3].Value + "." + mth.Groups[4].Value;
                }
                else
                {
                    outStr += "\r\n 设备 DNS 读取失败";
                }

                // Channel numbers in the file start at 1 while the array index starts at 0.
                // chanParmArry must hold at least chanNum entries.
                for (int i = 0; i < chanNum; i++)
                {
                    // Only the baud rate may have several digits. Data length, parity and stop bit
                    // are single digits, and with no trailing \r\n anything after the stop bit is
                    // ignored. Example: "+UARTCFG:1,9600,8,0,1" gives groups 9600, 8, 0 and 1.
                    reg = new Regex(@"\+UARTCFG:" + (i + 1).ToString() + @",(\d+),(\d),(\d),(\d)");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 5)
                    {
                        // The baud rate is stored as a combo index rather than a number. The text
                        // value is mapped through UConvert.ReturnBaudRateIndex.
                        chanParmArry[i].CboBaudRate = UConvert.ReturnBaudRateIndex(mth.Groups[1].Value);

                        // Data length is one digit converted straight into the combo value,
                        // without a lookup like the one used for the baud rate.
                        chanParmArry[i].CboDataLen = Convert.ToInt32(mth.Groups[2].Value);
                        // In the file the field order is data length, parity, stop bit. That is
                        // why group 4 goes to the stop bit and group 3 goes to parity.
                        chanParmArry[i].CboStopBit = Convert.ToInt32(mth.Groups[4].Value);
                        chanParmArry[i].CboParity = Convert.ToInt32(mth.Groups[3].Value);
                    }
                    else
                    {
                        // The message carries no channel number, so with several channels failing,
                        // each adds an identical line to the log.
                        outStr += "\r\n 串口波特率参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Most per-channel keys need a trailing \r\n. This matters most for greedy
                    // (.*) captures: without the line end they would run on into later keys.
                    reg = new Regex(@"\+CACHE:" + (i + 1).ToString() + @",(\d)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].CboCache = Convert.ToInt32(mth.Groups[1].Value);
                    }
                    else
                    {
                        outStr += "\r\n 串口缓存 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+UARTTIME:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        // Packet time is kept as the matched digit text and not parsed, so leading
                        // zeros survive and no overflow can happen here.
                        chanParmArry[i].TxtPacketTime = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 串口打包时间 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The quoted form is tried first so the quotes are stripped from the data.
                    // When the data is not quoted, the unquoted pattern below is used instead.
                    reg = new Regex(@"\+REGIS:" + (i + 1).ToString() + @",(\d),(\d),(\d),\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 5)
                    {
                        // With the quoted pattern, the data runs from the quote after the three
                        // flags to the last quote before the line end, so quotes inside the value
                        // stay in it.
                        chanParmArry[i].CboRegisMode = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].CboRegisInfo = Convert.ToInt32(mth.Groups[2].Value);
                        // The hex flag is true only for the digit 1; any other single digit gives
                        // false.
                        chanParmArry[i].ChekRegisHex = (mth.Groups[3].Value == "1" ? true : false);
                        chanParmArry[i].TxtRegisData = mth.Groups[4].Value;
                    }
                    else
                    {
                        // This fallback keeps all text up to the line end, quotes included, so a
                        // value with only an opening quote, such as "abc, is stored with that
                        // quote. An empty value also matches and is stored as an empty string.
                        reg = new Regex(@"\+REGIS:" + (i + 1).ToString() + @",(\d),(\d),(\d),(.*)\r\n");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 5)
                        {
                            chanParmArry[i].CboRegisMode = Convert.ToInt32(mth.Groups[1].Value);
                            chanParmArry[i].CboRegisInfo = Convert.ToInt32(mth.Groups[2].Value);
                            chanParmArry[i].ChekRegisHex = (mth.Groups[3].Value == "1" ? true : false);
                            chanParmArry[i].TxtRegisData = mth.Groups[4].Value;
                        }
                        else
                        {
                            // This line is added only when both the quoted and the unquoted forms
                            // fail for the channel.
                            outStr += "\r\n 注册包 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The quoted heartbeat data comes before the interval. Because (.*) is greedy
                    // on a single line, the capture ends at the last ", before the final number.
                    reg = new Regex(@"\+KEEPALIVE:" + (i + 1).ToString() + @",(\d),(\d),\""(.*)\"",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 5)
                    {
                        chanParmArry[i].CboHeartEn = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].ChkHeartHex = (mth.Groups[2].Value == "1" ? true : false);
                        chanParmArry[i].TxtHeartData = mth.Groups[3].Value;
                        chanParmArry[i].TxtHeartTime = mth.Groups[4].Value;
                    }
                    else
                    {
                        // In this fallback the greedy data group gives up only the last comma and
                        // number on the line. "+KEEPALIVE:1,1,0,a,b,5" gives data "a,b" and
                        // interval 5.
                        reg = new Regex(@"\+KEEPALIVE:" + (i + 1).ToString() + @",(\d),(\d),(.*),(\d+)\r\n");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 5)
                        {
                            chanParmArry[i].CboHeartEn = Convert.ToInt32(mth.Groups[1].Value);
                            chanParmArry[i].ChkHeartHex = (mth.Groups[2].Value == "1" ? true : false);
                            chanParmArry[i].TxtHeartData = mth.Groups[3].Value;
                            chanParmArry[i].TxtHeartTime = mth.Groups[4].Value;
                        }
                        else
                        {
                            // As with the registration packet, this failure is logged only after
                            // both the quoted and the plain form miss.
                            outStr += "\r\n 心跳包 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Work mode and both ports must be digit runs. The target address is whatever
                    // lies between the quotes, including an empty string.
                    reg = new Regex(@"\+SOCKET:" + (i + 1).ToString() + @",(\d+),(\d+),(\d+),\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 5)
                    {
                        // Work mode goes through Convert.ToInt32, so a digit run beyond int range
                        // throws and ends the import. The two ports are stored as text and cannot
                        // throw.
                        chanParmArry[i].CboWorkMode = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].TxtLocalPort = mth.Groups[2].Value;
                        chanParmArry[i].TxtTargetPort = mth.Groups[3].Value;
                        chanParmArry[i].TxtTargetIp = mth.Groups[4].Value;
                    }
                    else
                    {
                        outStr += "\r\n SOCKET 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // With two greedy groups on one line, the first takes as much as it can, so
                    // the split falls on the last "," pair. An id of a","b with password c is read
                    // back as id a","b and password c.
                    reg = new Regex(@"\+DTUCLOUD:" + (i + 1).ToString() + @",\""(.*)\"",\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 3)
                    {
                        chanParmArry[i].TxtDtuId = mth.Groups[1].Value;
                        chanParmArry[i].TxtDtuPwd = mth.Groups[2].Value;
                    }
                    else
                    {
                        outStr += "\r\n 塔石云 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+TCPMODBUS:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].CboDataConvert = Convert.ToInt32(mth.Groups[1].Value);
                    }
                    else
                    {
                        // This message repeats the packet-time text, so a TCPMODBUS failure shows
                        // up in the log as a packet-time failure.
                        outStr += "\r\n 串口打包时间 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Unlike most keys here, ACKTIME, PORTTIME and POLL are matched without \r\n.
                    // As a result "+ACKTIME:1,5" would also match a line that begins with
                    // "+ACKTIME:1,50".
                    reg = new Regex(@"\+ACKTIME:" + (i + 1).ToString() + @",(\d+)");
                    // Because the match is unterminated, it takes the longest digit run right
                    // after the channel comma.
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtAckTime = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 网络接收超时 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Same unterminated form as ACKTIME: the first digit run after the channel
                    // comma is taken, whatever follows it on the line.
                    reg = new Regex(@"\+PORTTIME:" + (i + 1).ToString() + @",(\d+)");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtPortTime = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 无上行数据 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // DSCTIME, unlike PORTTIME just above, needs the line to end right after the
                    // digits.
                    reg = new Regex(@"\+DSCTIME:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtDscTime = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 无网络连接超时重启 参数读取失败";
                    }
                }

                // RESTTIME is device-wide and read once rather than per channel. Like ACKTIME it
                // has no line-end anchor.
                reg = new Regex(@"\+RESTTIME:(\d+)");
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 2)
                {
                    // The restart time is kept as the matched digit text.
                    pFunction.TxtRestTime = mth.Groups[1].Value;
                }
                else
                {
                    outStr += "\r\n 定时重启 参数读取失败";
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // All three log settings are single digits followed directly by the line end,
                    // so "+LOG:1,1,0,10" fails and adds a failure line.
                    reg = new Regex(@"\+LOG:" + (i + 1).ToString() + @",(\d),(\d),(\d)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 4)
                    {
                        chanParmArry[i].CboNetState = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].CboStartUp = Convert.ToInt32(mth.Groups[2].Value);
                        chanParmArry[i].CboException = Convert.ToInt32(mth.Groups[3].Value);
                    }
                    else
                    {
                        outStr += "\r\n 日志打印 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // POLL has no line-end anchor. The mode is one digit and the time is the
                    // longest digit run after the next comma.
                    reg = new Regex(@"\+POLL:" + (i + 1).ToString() + @",(\d),(\d+)");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 3)
                    {
                        chanParmArry[i].pollMode = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].pollTime = mth.Groups[2].Value;
                    }
                    else
                    {
                        outStr += "\r\n 轮询 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Keys run from 1 to 10 in the file and from 0 to 9 in userDataPoint, so that
                    // array must hold at least 10 entries for every channel read.
                    for (int j = 0; j < 10; j++)
                    {
                        // Each channel has 10 user data-point input strings, keyed channel,index
                        // and both starting at 1. The failure text shows the index starting at 0.
                        reg = new Regex(@"\+JSONCUSTOMVALUE:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",\""(.*)\""\r\n");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 2)
                        {
                            // Only the input string is set here; the other fields of the same
                            // point come from the REGCFG lines further down.
                            chanParmArry[i].userDataPoint[j].inStr = mth.Groups[1].Value;
                        }
                        else
                        {
                            outStr = outStr + "\r\n 数据点采集用户输入字串" + j.ToString() + " 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+JSONPUBTIME:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].jsonPubTime = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 数据点采 JSON组推送 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        // Each channel has 10 data points. The multiplier field may be negative,
                        // as in "-2".
                        reg = new Regex(@"\+REGCFG:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",(\d+),(\d),(\d+),(\d),(\d),([\-]{0,1}[\d]{1,}),\""(.*)\"",(\d),(\d+)");
                        // REGCFG has no line end after the delay, and its unit sits in greedy
                        // quotes. Example: "+REGCFG:1,2,1,3,0,2,0,-2,\"V\",1,100" fills point
                        // index 1 with sAddr 1, code 3, rAddr 0, dFormat 2, dOrder 0, multiplier
                        // -2, dUnit V, dType 1 and dDelay 100.
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 10)
                        {
                            chanParmArry[i].userDataPoint[j].sAddr = mth.Groups[1].Value;
                            // The file stores the function code, but the combo index is that value
                            // minus 3. For example, code 3 becomes index 0 and code 4 becomes
                            // index 1.
                            chanParmArry[i].userDataPoint[j].fNum = Convert.ToInt32(mth.Groups[2].Value) - 3;
                            chanParmArry[i].userDataPoint[j].rAddr = mth.Groups[3].Value;
                            chanParmArry[i].userDataPoint[j].dFormat = Convert.ToInt32(mth.Groups[4].Value);
                            chanParmArry[i].userDataPoint[j].dOrder = Convert.ToInt32(mth.Groups[5].Value);
                            // The signed multiplier exponent is shifted into a combo index by
                            // adding 6. For example, -2 becomes 4 and 0 becomes 6.
                            chanParmArry[i].userDataPoint[j].dMul = Convert.ToInt32(mth.Groups[6].Value) + 6;
                            chanParmArry[i].userDataPoint[j].dUnit = mth.Groups[7].Value;
                            chanParmArry[i].userDataPoint[j].dType = Convert.ToInt32(mth.Groups[8].Value);
                            chanParmArry[i].userDataPoint[j].dDelay = mth.Groups[9].Value;
                        }
                        else
                        {
                            // This label numbers the point from 1, as in the key, whereas the
                            // JSONCUSTOMVALUE label above prints it from 0.
                            outStr = outStr + "\r\n 数据点采 数据点参数设置" + (j + 1).ToString() + " 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+JSONFORMAT:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].jsonFromat = Convert.ToInt32(mth.Groups[1].Value);
                    }
                    else
                    {
                        // JSONFORMAT failures reuse the JSONPUBTIME message text, so the two
                        // cannot be told apart in the log.
                        outStr += "\r\n 数据点采 JSON组推送 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+PATH:" + (i + 1).ToString() + @",\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtPath = mth.Groups[1].Value;
                    }
                    else
                    {
                        // This message, unlike most here, names the channel, counted from 1.
                        outStr = outStr + "\r\n 串口" + (i + 1).ToString() + "HTTP 路径 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The "\r\n" appended here is a normal string, so the pattern receives real CR
                    // and LF characters. These match the same text as the \r\n escapes used in the
                    // other patterns.
                    reg = new Regex(@"\+HTTPCFG:" + (i + 1).ToString() + @",(\d),(\d),(\d)" + "\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 4)
                    {
                        chanParmArry[i].CboRelinkMode = Convert.ToInt32(mth.Groups[1].Value);
                        chanParmArry[i].CboHttpMode = Convert.ToInt32(mth.Groups[2].Value);
                        chanParmArry[i].CboHttpReturn = Convert.ToInt32(mth.Groups[3].Value);
                    }
                    else
                    {
                        outStr = outStr + "\r\n 串口" + (i + 1).ToString() + "HTTP CFG  参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The head may span several lines. Its declared length is read first, and then
                    // exactly that many characters of any kind are matched between the quotes.
                    reg = new Regex(@"\+HTTPHEAD:" + (i + 1).ToString() + @",(\d+),");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        // Example: for "+HTTPHEAD:1,4,\"a\r\nb\"\r\n", HeadLeng is 4, and the
                        // second pattern's [\s\S]{4} takes a, CR, LF and b, including the embedded
                        // line break.
                        int HeadLeng = Convert.ToInt32(mth.Groups[1].Value);

                        // HeadLeng is built into a {n} quantifier. If the stored length differs
                        // from the real content, the second match fails and, with no else branch,
                        // nothing is logged.
                        reg = new Regex(@"\+HTTPHEAD:" + (i + 1).ToString() + @",(\d+),\""([\s\S]{" + HeadLeng.ToString() + @"})\""\r\n");

                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 3)
                        {
                            // Group 1 repeats the declared length; only group 2, the head itself,
                            // is kept.
                            chanParmArry[i].TxtHttpHead = mth.Groups[2].Value;
                        }
                    }
                    else
                    {
                        outStr += "\r\n HTTP HEAD 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+MQTTCLIENTID:" + (i + 1).ToString() + @",\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtClientId = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n MQTT CLIENTID 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Same split rule as DTUCLOUD: the user name ends at the last "," pair on the
                    // line and the password takes the rest.
                    reg = new Regex(@"\+USERPWD:" + (i + 1).ToString() + @",\""(.*)\"",\""(.*)\""\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 3)
                    {
                        chanParmArry[i].TxtUserName = mth.Groups[1].Value;
                        chanParmArry[i].TxtUserPwd = mth.Groups[2].Value;
                    }
                    else
                    {
                        outStr += "\r\n MQTT 用户名密码 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Topic and message are both greedy, so they split at the last "," pair before
                    // the trailing QoS and keep digits. Those two single digits need no line end
                    // after them.
                    reg = new Regex(@"\+WILL:" + (i + 1).ToString() + @",(\d),\""(.*)\"",\""(.*)\"",(\d),(\d)");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 6)
                    {
                        chanParmArry[i].ChkWillEn = (mth.Groups[1].Value == "1" ? true : false);
                        chanParmArry[i].TxtWillTopic = mth.Groups[2].Value;
                        chanParmArry[i].TxtWillMessage = mth.Groups[3].Value;
                        // Group 4 is the QoS and group 5 the keep flag, the same order in which
                        // ConvertChannelToString writes them.
                        chanParmArry[i].ChkWillKeep = (mth.Groups[5].Value == "1" ? true : false);
                        chanParmArry[i].CboWillQos = Convert.ToInt32(mth.Groups[4].Value);
                    }
                    else
                    {
                        outStr += "\r\n MQTT 遗嘱 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+CLEANSESSION:" + (i + 1).ToString() + @",(\d)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].ChkCleanssion = (mth.Groups[1].Value == "1" ? true : false);
                    }
                    else
                    {
                        outStr += "\r\n MQTT CLEANSSION 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+BLOCKINFO:" + (i + 1).ToString() + @",(\d)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].CboBlockInfo = Convert.ToInt32(mth.Groups[1].Value);
                    }
                    else
                    {
                        outStr += "\r\n MQTT 屏蔽非订阅主题 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+MQTTKEEP:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtMqttHeart = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n MQTT 协议心跳 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Each channel has five subscription slots, so CboMSubSwitch and TxtMSub must
                    // each hold at least five entries.
                    for (int j = 0; j < 5; j++)
                    {
                        reg = new Regex(@"\+MQTTSUB:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",(\d),\""(.*)\"",(\d)");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 4)
                        {
                            // The enable flag is folded into the combo. When the flag is not 1,
                            // index 3 is stored; otherwise the QoS digit in group 3 is used.
                            if (mth.Groups[1].Value == "1")
                            {
                                // Example: "+MQTTSUB:1,2,1,\"t\",2" stores 2 in slot index 1. The
                                // same line with enable 0 stores 3, and its QoS digit is dropped.
                                chanParmArry[i].CboMSubSwitch[j] = Convert.ToInt32(mth.Groups[3].Value);
                            }
                            else
                            {
                                chanParmArry[i].CboMSubSwitch[j] = 3;
                            }
                            // The topic is stored whether or not the slot is enabled, so a
                            // disabled slot keeps its text.
                            chanParmArry[i].TxtMSub[j] = mth.Groups[2].Value;
                        }
                        else
                        {
                            // Subscription failures are numbered from 1, while the publish and
                            // distinct-publish labels below number from 0.
                            outStr = outStr + "\r\n MQTT 订阅" + (j + 1).ToString() + " 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The two publish slots use the same enable and QoS folding as the
                    // subscriptions, with index 3 standing for disabled.
                    for (int j = 0; j < 2; j++)
                    {
                        reg = new Regex(@"\+MQTTPUB:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",(\d),\""(.*)\"",(\d)");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 4)
                        {
                            if (mth.Groups[1].Value == "1")
                            {
                                chanParmArry[i].CboMPubSwitch[j] = Convert.ToInt32(mth.Groups[3].Value);
                            }
                            else
                            {
                                chanParmArry[i].CboMPubSwitch[j] = 3;
                            }

                            chanParmArry[i].TxtMPub[j] = mth.Groups[2].Value;
                        }
                        else
                        {
                            outStr = outStr + "\r\n MQTT 推送" + j.ToString() + " 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        // Each channel has two MQTT distinct-publish entries. The failure text
                        // numbers them starting at 0.
                        reg = new Regex(@"\+MQTTMULID:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",(\d),\""(.*)\""");
                        // Unlike MQTTSUB and MQTTPUB, the switch digit here is stored unchanged,
                        // and no QoS field follows the topic.
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 3)
                        {
                            chanParmArry[i].CboMDPubSwitch[j] = Convert.ToInt32(mth.Groups[1].Value);
                            chanParmArry[i].TxtMDPub[j] = mth.Groups[2].Value;
                        }
                        else
                        {
                            outStr = outStr + "\r\n MQTT 推送区分" + j.ToString() + " 参数读取失败";
                        }
                    }
                }

                // DEVICEID is device-wide. Its value is the text between the quote after the colon
                // and the last quote on that line.
                reg = new Regex(@"\+DEVICEID:\""(.*)\""");                     //设备ID
                mth = reg.Match(stringTrim);
                if (mth.Groups.Count == 2)
                {
                    pFunction.TxtDeviceid = mth.Groups[1].Value;
                }
                else
                {
                    // The device ID is a device-wide value. The label prints channel number
                    // chanNum+1 for it.
                    outStr = outStr + "\r\n 串口" + (chanNum + 1).ToString() + "设备ID 参数读取失败";
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // (\d*) lets an empty value match, and it is then stored as an empty string.
                    reg = new Regex(@"\+AUTOATO:" + (i + 1).ToString() + @",(\d*)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].TxtAutoAto = mth.Groups[1].Value;
                    }
                    else
                    {
                        outStr += "\r\n 自动ATO 参数读取失败";
                    }
                }

                // WEBASCII is only parsed when versionNum is greater than 20220303, so for files
                // below that threshold the field keeps its current value.
                if (versionNum > 20220303)
                {
                    for (int i = 0; i < chanNum; i++)
                    {
                        reg = new Regex(@"\+WEBASCII:" + (i + 1).ToString() + @",(\d)\r\n");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 2)
                        {
                            chanParmArry[i].CboWebSocketFormat = Convert.ToInt32(mth.Groups[1].Value.ToString());
                        }
                        else
                        {
                            outStr += "\r\n WEBASCII 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+CIPHEAD:" + (i + 1).ToString() + @",(\d)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].CboTcpHead = Convert.ToInt32(mth.Groups[1].Value.ToString());
                    }
                    else
                    {
                        outStr += "\r\n TCPHEAD 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Refresh time and timeout are matched with \d*, so an empty field still
                    // matches and is stored as an empty string.
                    reg = new Regex(@"\+MODBUSGW:" + (i + 1).ToString() + @",(\d),(\d),(\d*),(\d*)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 5)
                    {
                        // The enable and command-format fields are single digits converted to
                        // combo values; only the two time fields may be empty.
                        chanParmArry[i].CboModbusCacheEn = Convert.ToInt32(mth.Groups[1].Value.ToString());
                        chanParmArry[i].CboModbusCmdFormat = Convert.ToInt32(mth.Groups[2].Value.ToString());
                        chanParmArry[i].TxtModbusRefreshTime = mth.Groups[3].Value.ToString();
                        chanParmArry[i].TxtModbusCmdTimeOut = mth.Groups[4].Value.ToString();
                    }
                    else
                    {
                        outStr += "\r\n Modbus 缓存 参数读取失败";
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    for (int j = 0; j < 10; j++)
                    {
                        // Example: "+MODBUSLIST:1,3,1,1,3,0,10" fills slot index 2 with enabled
                        // true, addr 1, funNum 3, start 0 and len 10.
                        reg = new Regex(@"\+MODBUSLIST:" + (i + 1).ToString() + @"," + (j + 1).ToString() + @",(\d),(\d*),(\d*),(\d*),(\d*)\r\n");
                        mth = reg.Match(stringTrim);

                        if (mth.Groups.Count == 6)
                        {
                            // The sequence is derived from the loop position, 1 to 10, and is not
                            // read from the file.
                            chanParmArry[i].modbusCacheList[j].sequence = (j + 1).ToString();
                            // Any nonzero digit means the entry is enabled.
                            chanParmArry[i].modbusCacheList[j].enabled = (Convert.ToInt32(mth.Groups[1].Value.ToString()) == 0 ? false : true);
                            chanParmArry[i].modbusCacheList[j].addr = mth.Groups[2].Value.ToString();
                            // funNum is matched by \d* but converted with Convert.ToInt32, so an
                            // empty function-code field throws FormatException. The catch below
                            // then ends the import, and RFCEN and both refreshes are skipped.
                            chanParmArry[i].modbusCacheList[j].funNum = Convert.ToInt32(mth.Groups[3].Value.ToString());
                            chanParmArry[i].modbusCacheList[j].start = mth.Groups[4].Value.ToString();
                            chanParmArry[i].modbusCacheList[j].len = mth.Groups[5].Value.ToString();
                        }
                        else
                        {
                            outStr = outStr + "\r\n 串口" + (i + 1).ToString() + "MODBUS 缓存数据段设置" + (j + 1).ToString() + " 参数读取失败";
                        }
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    reg = new Regex(@"\+RFCEN:" + (i + 1).ToString() + @",(\d+)\r\n");
                    mth = reg.Match(stringTrim);

                    if (mth.Groups.Count == 2)
                    {
                        chanParmArry[i].CboRFCEN = Convert.ToInt32(mth.Groups[1].Value.ToString());
                    }
                    else
                    {
                        outStr += "\r\n 同步波特率 参数读取失败";
                    }
                }


                // The failure messages are written in read wording, so here that word is replaced
                // with the import wording before logging.
                cEquipList.PrintLog(outStr.Replace("读取", "导入"));

                // The channel control shows the one serial channel, whichever page is selected.
                if (chanCtrlIndex < 8)
                    chanControl.RefreshControl(chanParmArry[0]);


                // pUControl1 shows the device-wide values and is refreshed on every import that
                // gets this far, whatever page is selected.
                pUControl1.RefreshControl(pFunction);
            }
            catch (Exception mm)
            {
                // Only the exception message is logged here. The outStr failures gathered so far
                // are not printed, and neither control is refreshed.
                cEquipList.PrintLog("\r\n ConvertStringToControl" + mm.Message.ToString());
            }
            finally
            {
                // This always clears the busy flag, so a failed import still allows another
                // operation to start.
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// 参数导出内容：写出 ConvertStringToControl 读取的各行（"+KEY:通道,值"，空格在导入时去掉）
        /// </summary>
        private string ConvertControlToString()
        {
            // The page on screen may hold edits that are not yet in the stored parameters.
            if (chanCtrlIndex == 0)
                chanParmArry[0] = chanControl.GetControl();
            // When page 3 is shown, that page's edits replace pFunction. On other pages the stored
            // objects are written as they are.
            if (chanCtrlIndex == 3)
                pFunction = pUControl1.GetControl();
            // Device-wide lines come first and the channel blocks follow. The order does not
            // matter to ConvertStringToControl, which searches the whole text for each key.
            string text = ConvertPublicToString(pFunction);
            // Every entry of chanParmArry is written, while the import reads only the first
            // chanNum channels.
            for (int i = 0; i < chanParmArry.Length; i++)
            {
                // Channel numbers start at 1 here, matching the keys that the import builds from i
                // + 1.
                text += ConvertChannelToString(chanParmArry[i], i + 1);
            }
            return text;
        }

        /// <summary>
        /// 公共参数的导出行（Frm468Udp 也用）
        /// </summary>
        internal static string ConvertPublicToString(PublicFunctionClass_CAN500 pFunction)
        {
            // Each line ends in \r\n. The IP, GW, SUB and DNS patterns on import need four dotted
            // numbers after the key, so an empty address field is written but then fails to
            // import.
            return
                "+STATIC/DHCP:" + pFunction.CboDhcp + "\r\n" +
                "IP:" + pFunction.TxtLocalIp + "\r\n" +
                "GW:" + pFunction.TxtGateway + "\r\n" +
                "SUB:" + pFunction.TxtSubNetMask + "\r\n" +
                "DNS:" + pFunction.TxtDns + "\r\n" +
                "+RESTTIME:" + pFunction.TxtRestTime + "\r\n" +
                "+DEVICEID:\"" + pFunction.TxtDeviceid + "\"\r\n";
        }

        /// <summary>
        /// 一个串口通道的导出行，通道号 chan 从 1 开始（Frm468Udp 也用）
        /// </summary>
        internal static string ConvertChannelToString(ChannelParameterClass_CAN500 c, int chan)
        {
            // n is the 1-based channel number that follows the colon of every key in this block.
            string n = chan.ToString();
            // UARTCFG is written as data length, parity, stop bit, which is the order the import's
            // groups 2, 3 and 4 expect. The baud combo index goes back to its rate text through
            // UConvert.ReturnBaudRateString, and each bool goes through Convert.ToInt32 as 1 or 0.
            string text =
                "+UARTCFG:" + n + "," + UConvert.ReturnBaudRateString(c.CboBaudRate) + "," + c.CboDataLen + "," + c.CboParity + "," + c.CboStopBit + "\r\n" +
                "+CACHE:" + n + "," + c.CboCache + "\r\n" +
                "+UARTTIME:" + n + "," + c.TxtPacketTime + "\r\n" +
                "+REGIS:" + n + "," + c.CboRegisMode + "," + c.CboRegisInfo + "," + Convert.ToInt32(c.ChekRegisHex) + ",\"" + c.TxtRegisData + "\"\r\n" +
                "+KEEPALIVE:" + n + "," + c.CboHeartEn + "," + Convert.ToInt32(c.ChkHeartHex) + ",\"" + c.TxtHeartData + "\"," + c.TxtHeartTime + "\r\n" +
                "+SOCKET:" + n + "," + c.CboWorkMode + "," + c.TxtLocalPort + "," + c.TxtTargetPort + ",\"" + c.TxtTargetIp + "\"\r\n" +
                "+DTUCLOUD:" + n + ",\"" + c.TxtDtuId + "\",\"" + c.TxtDtuPwd + "\"\r\n" +
                "+TCPMODBUS:" + n + "," + c.CboDataConvert + "\r\n" +
                "+ACKTIME:" + n + "," + c.TxtAckTime + "\r\n" +
                "+PORTTIME:" + n + "," + c.TxtPortTime + "\r\n" +
                "+DSCTIME:" + n + "," + c.TxtDscTime + "\r\n" +
                "+LOG:" + n + "," + c.CboNetState + "," + c.CboStartUp + "," + c.CboException + "\r\n" +
                "+POLL:" + n + "," + c.pollMode + "," + c.pollTime + "\r\n";
            for (int j = 0; j < 10; j++)
            {
                // Values are wrapped in quotes without escaping. An inner quote still survives
                // import, because the import's greedy capture runs to the last quote on the line.
                text += "+JSONCUSTOMVALUE:" + n + "," + (j + 1) + ",\"" + c.userDataPoint[j].inStr + "\"\r\n";
            }
            text += "+JSONPUBTIME:" + n + "," + c.jsonPubTime + "\r\n";
            for (int j = 0; j < 10; j++)
            {
                UDataPointClass d = c.userDataPoint[j];
                // These undo the import's offsets. fNum index 0 is written as code 3 and dMul
                // index 4 as -2, so a file written here imports back to the same combo indices.
                text += "+REGCFG:" + n + "," + (j + 1) + "," + d.sAddr + "," + (d.fNum + 3) + "," + d.rAddr + "," + d.dFormat + "," + d.dOrder + "," + (d.dMul - 6) + ",\"" + d.dUnit + "\"," + d.dType + "," + d.dDelay + "\r\n";
            }
            // HTTPHEAD writes the head's character count before it. The import builds its {n}
            // quantifier from that count, which lets a head with line breaks be read back as a
            // whole.
            text +=
                "+JSONFORMAT:" + n + "," + c.jsonFromat + "\r\n" +
                "+PATH:" + n + ",\"" + c.TxtPath + "\"\r\n" +
                "+HTTPCFG:" + n + "," + c.CboRelinkMode + "," + c.CboHttpMode + "," + c.CboHttpReturn + "\r\n" +
                "+HTTPHEAD:" + n + "," + c.TxtHttpHead.Length + ",\"" + c.TxtHttpHead + "\"\r\n" +
                "+MQTTCLIENTID:" + n + ",\"" + c.TxtClientId + "\"\r\n" +
                "+USERPWD:" + n + ",\"" + c.TxtUserName + "\",\"" + c.TxtUserPwd + "\"\r\n" +
                "+WILL:" + n + "," + Convert.ToInt32(c.ChkWillEn) + ",\"" + c.TxtWillTopic + "\",\"" + c.TxtWillMessage + "\"," + c.CboWillQos + "," + Convert.ToInt32(c.ChkWillKeep) + "\r\n" +
                "+CLEANSESSION:" + n + "," + Convert.ToInt32(c.ChkCleanssion) + "\r\n" +
                "+BLOCKINFO:" + n + "," + c.CboBlockInfo + "\r\n" +
                "+MQTTKEEP:" + n + "," + c.TxtMqttHeart + "\r\n";
            // Switch index 3 is "off": enable 0; otherwise enable 1 with the index as QoS.
            for (int j = 0; j < 5; j++)
            {
                text += "+MQTTSUB:" + n + "," + (j + 1) + "," + (c.CboMSubSwitch[j] == 3 ? "0" : "1") + ",\"" + c.TxtMSub[j] + "\"," + (c.CboMSubSwitch[j] == 3 ? 0 : c.CboMSubSwitch[j]) + "\r\n";
            }
            for (int j = 0; j < 2; j++)
            {
                // Example: a publish switch of 2 is written as enable 1 with QoS 2, and a switch
                // of 3 as enable 0 with QoS 0, which the import maps back to 2 and 3.
                text += "+MQTTPUB:" + n + "," + (j + 1) + "," + (c.CboMPubSwitch[j] == 3 ? "0" : "1") + ",\"" + c.TxtMPub[j] + "\"," + (c.CboMPubSwitch[j] == 3 ? 0 : c.CboMPubSwitch[j]) + "\r\n";
            }
            for (int j = 0; j < 2; j++)
            {
                // The distinct-publish switch is written as the raw index, with no enable or QoS
                // folding, matching how the import reads it.
                text += "+MQTTMULID:" + n + "," + (j + 1) + "," + c.CboMDPubSwitch[j] + ",\"" + c.TxtMDPub[j] + "\"\r\n";
            }
            // WEBASCII is always written, even though the import only reads it when versionNum
            // passes its threshold.
            text +=
                "+AUTOATO:" + n + "," + c.TxtAutoAto + "\r\n" +
                "+WEBASCII:" + n + "," + c.CboWebSocketFormat + "\r\n" +
                "+CIPHEAD:" + n + "," + c.CboTcpHead + "\r\n" +
                "+MODBUSGW:" + n + "," + c.CboModbusCacheEn + "," + c.CboModbusCmdFormat + "," + c.TxtModbusRefreshTime + "," + c.TxtModbusCmdTimeOut + "\r\n";
            for (int j = 0; j < 10; j++)
            {
                ModbusCacheClass_CAN500 m = c.modbusCacheList[j];
                // sequence is not written, because the import rebuilds it from the slot position,
                // and enabled is written as 1 or 0.
                text += "+MODBUSLIST:" + n + "," + (j + 1) + "," + Convert.ToInt32(m.enabled) + "," + m.addr + "," + m.funNum + "," + m.start + "," + m.len + "\r\n";
            }
            // RFCEN is the channel's last line. Because the block ends in \r\n, the next channel's
            // block can be appended directly after it.
            text += "+RFCEN:" + n + "," + c.CboRFCEN + "\r\n";
            return text;
        }
        /// <summary>
        /// 参数导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void label1_Click_1(object sender, EventArgs e)
        {
            // While isThreadAlive is set the click does nothing. In the code shown,
            // OutPutParmeterFunction and ConvertStringToControl clear the flag.
            if (isThreadAlive)
            {
                return;
            }
            // The flag is set before the thread starts so that a second quick click returns at
            // once.
            isThreadAlive = true;
            // The new thread only posts the export to the UI thread and returns, so it ends almost
            // at once.
            thdTrigger = new Thread(new ThreadStart(OutPutParmeterFunction));
            thdTrigger.Start();
        }
        /// <summary>
        /// 参数导出 线程
        /// </summary>
        private void OutPutParmeterFunction()
        {
            // The outer catch only sees errors from posting the work, such as BeginInvoke being
            // called before the form's window handle exists.
            try
            {
                // BeginInvoke does not wait for the work to finish. The finally below clears
                // isThreadAlive right away, while the dialog may still be open, and any exception
                // thrown in the lambda is raised on the UI thread rather than caught here.
                BeginInvoke(new Action(() =>
                {
                  // This body runs on the UI thread, which is why ConvertControlToString can call
                  // GetControl on chanControl and pUControl1 here.
                  try
                  {
                    byte[] data = new byte[50000];
                    string FileName = "";

                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    // Any result other than OK, including Cancel, takes the else branch and shows
                    // the other message box.
                    if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        // ".txt" is always appended, so a name the user already ended in .txt is
                        // saved as "name.txt.txt".
                        FileName = saveFileDialog1.FileName + ".txt";
                        // FileMode.Create truncates an existing file. If Write throws, Close is
                        // skipped and the handle stays open.
                        FileStream Fs = new FileStream(FileName, FileMode.Create);
                        Fs.Seek(0, SeekOrigin.Begin);
                        // The text is encoded with the system ANSI code page. The file must be
                        // read back with the same encoding, or non-ASCII values such as Chinese
                        // text will be garbled.
                        data = Encoding.Default.GetBytes(ConvertControlToString());
                        Fs.Write(data, 0, data.Length);
                        if (Fs != null)
                        {
                            Fs.Flush();
                            Fs.Close();
                        }
                        // The success box appears only after the bytes are written and the stream
                        // is flushed and closed.
                        System.Windows.Forms.MessageBox.Show("导出成功！");
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("导出失败！");
                  }
                  catch (Exception ex)
                  {
                      // Errors from the dialog, the conversion or the file write are logged here,
                      // inside the posted work, and no message box is shown for them.
                      cEquipList.PrintLog("\r\n OutPutParmeterFunction" + ex.Message.ToString());
                  }
                }));
            }
            catch (Exception mm)
            {
                isThreadAlive = false;
                cEquipList.PrintLog("\r\n OutPutParmeterFunction" + mm.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }

        }
        #endregion
    }
}
