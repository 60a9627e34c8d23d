/*
 * Parses the module's replies to AT parameter queries and copies each value into the four
 * per-channel records in chanParmArry or into pFunction. Read_AT_DTUALL_Parmeter only parses text
 * already held in strComRecv. The ONENET and WEBSOCKET readers first send their own query with
 * SerialPortWrite and check it with AtCmdIsOK before matching. Every setting is read with its own
 * regular expression. A failed match leaves the earlier value in place and appends a line to
 * strError, so one bad reply does not stop the remaining items. The last two readers catch
 * exceptions and report them through Printf.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Net.Sockets;
using System.IO.Ports;
using System.Runtime.InteropServices; //托管、非托管相关的操作
using System.Diagnostics;//进程相关的操作
using System.IO; //文件相关操作，流的相关操作
using System.Threading; //线程相关操作
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Security.AccessControl;
using System.Security.Policy;
using System.CodeDom.Compiler;
using System.Media;
using TALVEBEX;


namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        #region AT串口参数读取
        /// <summary>
        /// Expects strComRecv to already hold the combined reply to the full parameter query,
        /// because nothing is sent from here. There is no try block, so an exception from a
        /// conversion below reaches the caller and the remaining items are not parsed.
        /// </summary>
        void Read_AT_DTUALL_Parmeter()
        {
            // Spaces are removed first so the patterns below can be written without them; for
            // example "+DTUMODE: 1, 0" becomes "+DTUMODE:1,0". strComRecv itself is overwritten,
            // and spaces inside quoted values such as the APN, server addresses, heartbeat and
            // registration content are dropped as well.
            strComRecv = strComRecv.Replace(" ", "");
            #region 工作模式
            {
                // Each (\d) is one channel's mode in channel order, and the trailing \r requires
                // the four values to end the line.
                Regex regex1 = new Regex(@"\+DTUMODE:(\d),(\d),(\d),(\d)\r");
                Match match1 = regex1.Match(strComRecv);
                // Here and below, a Groups.Count equal to the number of captures plus one (the
                // whole match) is taken as a successful match; four captures give 5.
                if (match1.Groups.Count == 5)
                {
                    for (int i = 0; i < 4; i++)
                    {
                        // Example: "+DTUMODE:1,0,2,1\r" sets workmode1 of channels 1 to 4 to 1, 0,
                        // 2 and 1. Each capture is a single digit, so the conversion cannot
                        // overflow.
                        chanParmArry[i].workmode1 = Convert.ToInt32(match1.Groups[i + 1].Value.ToString());
                    }
                }
                else
                {
                    // Errors are appended rather than replaced, so strError collects every item
                    // that failed in this pass.
                    strError += "\r\n 读取 工作模式 错误\r\n";
                }
            }

            #endregion
            #region 透传打包机制
            {
                // The captured values map by position, with the first to channel 1 and the next
                // ones to channels 2 to 4.
                Regex regex1 = new Regex(@"\+TCPHEX:(\d),(\d),(\d),(\d),(\d)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 6)
                {
                    chanParmArry[0].TCPHex1 = Convert.ToInt32(match1.Groups[1].ToString());
                    chanParmArry[1].TCPHex1 = Convert.ToInt32(match1.Groups[2].ToString());
                    chanParmArry[2].TCPHex1 = Convert.ToInt32(match1.Groups[3].ToString());
                    chanParmArry[3].TCPHex1 = Convert.ToInt32(match1.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n 读取 TCPHEX 错误\r\n";
                }

                // Same positional layout as TCPHEX: four single digits, one per channel.
                Regex regex2 = new Regex(@"\+TCPMODBUS:(\d),(\d),(\d),(\d)\r");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 5)
                {
                    chanParmArry[0].TCPModbus1 = Convert.ToInt32(match2.Groups[1].ToString());
                    chanParmArry[1].TCPModbus1 = Convert.ToInt32(match2.Groups[2].ToString());
                    chanParmArry[2].TCPModbus1 = Convert.ToInt32(match2.Groups[3].ToString());
                    chanParmArry[3].TCPModbus1 = Convert.ToInt32(match2.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n 读取 TCPMODBUS 错误\r\n";
                }
            }
            #endregion
            #region 串口1
            {

                // Serial port 1 settings are stored in pFunction rather than in a channel record.
                // The baud rate is a digit run of any length, and data length, parity and stop
                // bits are single digits.
                Regex regex1 = new Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 5)
                {
                    // The baud text is passed to ReturnBaudRateNum as a string instead of being
                    // converted to an int here.
                    pFunction.comboBox_baud = ReturnBaudRateNum(match1.Groups[1].Value.ToString());
                    pFunction.comboBox_data_len = Convert.ToInt32(match1.Groups[2].Value.ToString());
                    pFunction.comboBox_parity = Convert.ToInt32(match1.Groups[3].Value.ToString());
                    pFunction.comboBox_stop_bit = Convert.ToInt32(match1.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 读取 串口1参数 错误\r\n";
                }
            }
            #endregion
            #region 读取APN
            {
                // Matches only when the two quoted fields after the APN are empty and the last
                // field is 0. Any other form of the reply is counted as an APN read error. The
                // capture still includes the surrounding quotes.
                Regex regex1 = new Regex("\\+CSTT:(\\\"[^\\\"]*\\\"),\\\"\\\",\\\"\\\",0\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Success)
                {
                    // The quotes kept by the capture are stripped here, so "\"internet\"" is
                    // stored as internet.
                    pFunction.APNpoint = match1.Groups[1].Value.ToString().Replace("\"", "");
                }
                else
                {
                    strError += "\r\n 读取 APN参数 错误\r\n";
                }
            }
            #endregion
            #region 重连时间
            {
                // The time is kept as text with no int conversion, so a digit run of any length is
                // accepted without overflow.
                Regex regex1 = new Regex(@"\+RELINKTIME:(\d+)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 2)
                {
                    pFunction.RelinkTime = match1.Groups[1].Value.ToString();

                }
                else
                {
                    strError += "\r\n 读取 重连时间 错误\r\n";
                }
            }
            #endregion
            #region 无网络连接超时重启
            {
                // Stored as text like RELINKTIME, from a reply that must end the line right after
                // the digits.
                Regex regex1 = new Regex(@"\+DSCTIME:(\d+)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 2)
                {
                    pFunction.textBox_Dsctime = match1.Groups[1].Value.ToString();

                }
                else
                {
                    strError += "\r\n 读取 无网络连接超时重启 错误\r\n";
                }
            }
            #endregion
            #region 无网络下行超时重启时`
            {
                // Same handling as DSCTIME: one digit run up to the carriage return, stored
                // unconverted.
                Regex regex1 = new Regex(@"\+ACKTIME:(\d+)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 2)
                {
                    pFunction.AckTime = match1.Groups[1].Value.ToString();

                }
                else
                {
                    strError += "\r\n 读取 无网络下行超时重启时间 错误\r\n";
                }
            }
            #endregion
            #region 无串口上行超时重启时`
            {
                // Same handling again; only the digits between the colon and \r are kept.
                Regex regex1 = new Regex(@"\+PORTTIME:(\d+)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 2)
                {
                    pFunction.PortTime = match1.Groups[1].Value.ToString();

                }
                else
                {
                    strError += "\r\n 读取 无串口上行超时重启时间 错误\r\n";
                }
            }
            #endregion
            #region 读取通道服务器
            {
                // One pattern per channel, with the channel number fixed after the colon. The
                // pattern captures the protocol text, the address and the port. Quoted fields
                // cannot contain a quote because of [^"]*.
                Regex regex1 = new Regex("\\+DSCADDR:1,\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d+)\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 4)
                {
                    // The protocol comparison is case-insensitive. "tcp" or "TCP" gives 0, and any
                    // other text, for example "UDP", gives 1.
                    chanParmArry[0].dtulinkmode1 = match1.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[0].targetip1 = match1.Groups[2].Value.ToString();
                    // The port is kept as the digit string, so no range check or conversion
                    // happens here.
                    chanParmArry[0].targetport1 = match1.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 TCP/UDP 服务器 错误\r\n";
                }

                Regex regex2 = new Regex("\\+DSCADDR:2,\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d+)\r");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 4)
                {
                    chanParmArry[1].dtulinkmode1 = match2.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[1].targetip1 = match2.Groups[2].Value.ToString();
                    chanParmArry[1].targetport1 = match2.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 TCP/UDP 服务器 错误\r\n";
                }

                Regex regex3 = new Regex("\\+DSCADDR:3,\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d+)\r");
                Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 4)
                {
                    chanParmArry[2].dtulinkmode1 = match3.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[2].targetip1 = match3.Groups[2].Value.ToString();
                    chanParmArry[2].targetport1 = match3.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 TCP/UDP 服务器 错误\r\n";
                }

                Regex regex4 = new Regex("\\+DSCADDR:4,\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d+)\r");
                Match match4 = regex4.Match(strComRecv);
                if (match4.Groups.Count == 4)
                {
                    chanParmArry[3].dtulinkmode1 = match4.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[3].targetip1 = match4.Groups[2].Value.ToString();
                    chanParmArry[3].targetport1 = match4.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 TCP/UDP 服务器 错误\r\n";
                }
            }
            #endregion
            #region 业务心跳包

            {
                // The channel number is the last field, after the quoted content. Example:
                // "+KEEPALIVE:60,0,\"abc\",1\r" gives channel 1 hearttime1 "60", heartformat1 0
                // and heart1 "abc".
                Regex regex1 = new Regex("\\+KEEPALIVE:(\\d+),(\\d),\\\"([^\\\"]*)\\\",1\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 4)
                {
                    chanParmArry[0].hearttime1 = match1.Groups[1].Value.ToString();
                    chanParmArry[0].heartformat1 = Convert.ToInt32(match1.Groups[2].Value.ToString());
                    chanParmArry[0].heart1 = match1.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 业务心跳包 错误\r\n";
                }

                // The pattern is the same as channel 1 and differs only in the trailing channel
                // digit.
                Regex regex2 = new Regex("\\+KEEPALIVE:(\\d+),(\\d),\\\"([^\\\"]*)\\\",2\r");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 4)
                {
                    chanParmArry[1].hearttime1 = match2.Groups[1].Value.ToString();
                    chanParmArry[1].heartformat1 = Convert.ToInt32(match2.Groups[2].Value.ToString());
                    chanParmArry[1].heart1 = match2.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 业务心跳包 错误\r\n";
                }

                Regex regex3 = new Regex("\\+KEEPALIVE:(\\d+),(\\d),\\\"([^\\\"]*)\\\",3\r");
                Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 4)
                {
                    chanParmArry[2].hearttime1 = match3.Groups[1].Value.ToString();
                    chanParmArry[2].heartformat1 = Convert.ToInt32(match3.Groups[2].Value.ToString());
                    chanParmArry[2].heart1 = match3.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 业务心跳包 错误\r\n";
                }

                Regex regex4 = new Regex("\\+KEEPALIVE:(\\d+),(\\d),\\\"([^\\\"]*)\\\",4\r");
                Match match4 = regex4.Match(strComRecv);
                if (match4.Groups.Count == 4)
                {
                    chanParmArry[3].hearttime1 = match4.Groups[1].Value.ToString();
                    chanParmArry[3].heartformat1 = Convert.ToInt32(match4.Groups[2].Value.ToString());
                    chanParmArry[3].heart1 = match4.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 业务心跳包 错误\r\n";
                }
            }
            #endregion
            //读取注册包内容
            #region 读取注册包内容
            {
                // The reply fields are, in order, mode, content type and format (single digits
                // each), then the quoted data, then the channel number.
                Regex regex1 = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",1\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 5)
                {
                    chanParmArry[0].registmode1 = Convert.ToInt32(match1.Groups[1].Value.ToString());
                    // registcontent1 is overwritten only when the read digit is 0, 1 or 2. A reply
                    // of 3 or higher keeps whatever value the channel held before.
                    if (Convert.ToInt32(match1.Groups[2].Value.ToString()) < 3)
                        chanParmArry[0].registcontent1 = Convert.ToInt32(match1.Groups[2].Value.ToString());
                    chanParmArry[0].registformat1 = Convert.ToInt32(match1.Groups[3].Value.ToString());
                    chanParmArry[0].registdata1 = match1.Groups[4].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 注册包 错误\r\n";
                }

                Regex regex2 = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",2\r");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 5)
                {
                    chanParmArry[1].registmode1 = Convert.ToInt32(match2.Groups[1].Value.ToString());
                    // For this channel the digit is stored without the below-3 check used for
                    // channels 1, 3 and 4.
                    chanParmArry[1].registcontent1 = Convert.ToInt32(match2.Groups[2].Value.ToString());
                    chanParmArry[1].registformat1 = Convert.ToInt32(match2.Groups[3].Value.ToString());
                    chanParmArry[1].registdata1 = match2.Groups[4].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 注册包 错误\r\n";
                }

                Regex regex3 = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",3\r");
                Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 5)
                {
                    chanParmArry[2].registmode1 = Convert.ToInt32(match3.Groups[1].Value.ToString());
                    // The same below-3 rule as channel 1 applies here.
                    if (Convert.ToInt32(match3.Groups[2].Value.ToString()) < 3)
                        chanParmArry[2].registcontent1 = Convert.ToInt32(match3.Groups[2].Value.ToString());
                    chanParmArry[2].registformat1 = Convert.ToInt32(match3.Groups[3].Value.ToString());
                    chanParmArry[2].registdata1 = match3.Groups[4].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 注册包 错误\r\n";
                }

                Regex regex4 = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",4\r");
                Match match4 = regex4.Match(strComRecv);
                if (match4.Groups.Count == 5)
                {
                    chanParmArry[3].registmode1 = Convert.ToInt32(match4.Groups[1].Value.ToString());
                    // The same below-3 rule as channel 1 applies here.
                    if (Convert.ToInt32(match4.Groups[2].Value.ToString()) < 3)
                        chanParmArry[3].registcontent1 = Convert.ToInt32(match4.Groups[2].Value.ToString());
                    chanParmArry[3].registformat1 = Convert.ToInt32(match4.Groups[3].Value.ToString());
                    chanParmArry[3].registdata1 = match4.Groups[4].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 注册包 错误\r\n";
                }
            }
            #endregion
            #region 读取云参数
            {
                // The reply fields are, in order, a single-digit flag, a quoted account, a quoted
                // password, and the channel number last. An empty account or password ("") still
                // matches and stores an empty string.
                Regex regex1 = new Regex("\\+DTUCLOUD:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",1\r");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 4)
                {
                    chanParmArry[0].Dtucloud1 = Convert.ToInt32(match1.Groups[1].Value.ToString());
                    chanParmArry[0].DtuCloudaccount1 = match1.Groups[2].Value.ToString();
                    chanParmArry[0].DtuCloudPassword1 = match1.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 云参数 错误\r\n";
                }

                Regex regex2 = new Regex("\\+DTUCLOUD:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",2\r");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 4)
                {
                    chanParmArry[1].Dtucloud1 = Convert.ToInt32(match2.Groups[1].Value.ToString());
                    chanParmArry[1].DtuCloudaccount1 = match2.Groups[2].Value.ToString();
                    chanParmArry[1].DtuCloudPassword1 = match2.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 云参数 错误\r\n";
                }

                Regex regex3 = new Regex("\\+DTUCLOUD:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",3\r");
                Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 4)
                {
                    chanParmArry[2].Dtucloud1 = Convert.ToInt32(match3.Groups[1].Value.ToString());
                    chanParmArry[2].DtuCloudaccount1 = match3.Groups[2].Value.ToString();
                    chanParmArry[2].DtuCloudPassword1 = match3.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 云参数 错误\r\n";
                }

                Regex regex4 = new Regex("\\+DTUCLOUD:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",4\r");
                Match match4 = regex4.Match(strComRecv);
                if (match4.Groups.Count == 4)
                {
                    chanParmArry[3].Dtucloud1 = Convert.ToInt32(match4.Groups[1].Value.ToString());
                    chanParmArry[3].DtuCloudaccount1 = match4.Groups[2].Value.ToString();
                    chanParmArry[3].DtuCloudPassword1 = match4.Groups[3].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 云参数 错误\r\n";
                }
            }

            #endregion
            #region 读取定时重启参数
            {
                // Unlike the earlier patterns there is no trailing \r. The first "+RESTIME:"
                // followed by digits anywhere in the reply matches, and the digit run stops at the
                // first non-digit.
                Regex regex = new Regex("\\+RESTIME:(\\d+)");
                Match match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.RestarTime = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 定时重启参数 错误\r\n";
                }
            }
            #endregion
            #region 读取副服务器参数
            {
                // Four single digits map by position to channels 1 to 4. There is no line-end
                // anchor, so trailing text after the fourth digit is ignored.
                Regex regex = new Regex("\\+SECSERVER:(\\d),(\\d),(\\d),(\\d)");
                Match match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chanParmArry[0].ReserveMode1 = Convert.ToInt32(match.Groups[1].Value);
                    chanParmArry[1].ReserveMode1 = Convert.ToInt32(match.Groups[2].Value);
                    chanParmArry[2].ReserveMode1 = Convert.ToInt32(match.Groups[3].Value);
                    chanParmArry[3].ReserveMode1 = Convert.ToInt32(match.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 副服务器参数 错误\r\n";
                }
            }
            #endregion
            #region TCPUDP 副服务器参数
            {

                // Backup server per channel, using the same field order as DSCADDR. The quoted
                // fields use (.*) instead of [^"]*, and no trailing \r is required.
                Regex regex1 = new Regex("\\+DSC2ADDR:1,\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 4)
                {
                    // The same rule as the main server applies: case-insensitive "tcp" gives 0,
                    // and anything else gives 1.
                    chanParmArry[0].ReserveLinkMode1 = match1.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[0].ReserveIP1 = match1.Groups[2].Value;
                    chanParmArry[0].ReservePort1 = match1.Groups[3].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 TCPUDP 副服务器 参数 错误\r\n";
                }

                Regex regex2 = new Regex("\\+DSC2ADDR:2,\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)");
                Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 4)
                {
                    chanParmArry[1].ReserveLinkMode1 = match2.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[1].ReserveIP1 = match2.Groups[2].Value;
                    chanParmArry[1].ReservePort1 = match2.Groups[3].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 TCPUDP 副服务器 参数 错误\r\n";
                }


                Regex regex3 = new Regex("\\+DSC2ADDR:3,\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)");
                Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 4)
                {
                    chanParmArry[2].ReserveLinkMode1 = match3.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[2].ReserveIP1 = match3.Groups[2].Value;
                    chanParmArry[2].ReservePort1 = match3.Groups[3].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 TCPUDP 副服务器 参数 错误\r\n";
                }


                Regex regex4 = new Regex("\\+DSC2ADDR:4,\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)");
                Match match4 = regex4.Match(strComRecv);
                if (match4.Groups.Count == 4)
                {
                    chanParmArry[3].ReserveLinkMode1 = match4.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                    chanParmArry[3].ReserveIP1 = match4.Groups[2].Value;
                    chanParmArry[3].ReservePort1 = match4.Groups[3].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 TCPUDP 副服务器 参数 错误\r\n";
                }
            }

            #endregion

        }
        //读取通道参数
        void Read_AT_ONENET_Parmeter()
        {
            // This reader sends its own BLOCKINFO query. If the OK check fails, an error is noted
            // but matching still runs on whatever strComRecv holds, so a missing reply produces
            // two error lines.
            try
            {
                #region  屏蔽非订阅主题 

                SerialPortWrite("AT+BLOCKINFO?", true);
                if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    strError += "\r\n 读取 BLOCKINFO 错误\r\n";
                }
                // This pattern expects a space after the colon, unlike the space-stripped replies
                // parsed by Read_AT_DTUALL_Parmeter. The four digits map to channels 1 to 4 in
                // order.
                Regex regex1 = new Regex(@"\+BLOCKINFO: (\d),(\d),(\d),(\d)");
                Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 5)
                {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(match1.Groups[1].Value);
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(match1.Groups[2].Value);
                    chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32(match1.Groups[3].Value);
                    chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32(match1.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 Onenet屏蔽非订阅主题 错误\r\n";
                }

                #endregion

            }
            catch (Exception ex)
            {
                // The exception text is printed and the method returns normally, so the caller
                // gets no other signal of the failure.
                Printf("\r\n" + ex.ToString());
            }


        }

        //读取URL
        void Read_AT_WEBSOCKET_Parmeter()
        {
            try
            {
                // WEBSOCKET is queried only when equip is 0 and versionNumber is at least 417, or
                // for two other eName models at version 114 or above. Every other device skips
                // straight to the HTTPURL read.
                if ((equip == 0 && versionNumber >= 417)
                    || (equip == eName.TAS_LTE_363E && versionNumber >= 114)
                    || (equip == eName.E39 && versionNumber >= 114))
                {
                    #region  读取WEBSOCKET
                    SerialPortWrite("AT+WEBSOCKET?", true);
                    // Unlike BLOCKINFO, parsing here runs only when the OK check succeeds. On
                    // failure, no WEBSOCKET error line is added.
                    if (AtCmdIsOK("\r\nOK\r\n", waitTime))
                    {
                        // Spaces are stripped only inside this branch, so the HTTPURL patterns
                        // below still expect the space after the colon. This only matters when the
                        // HTTPURL reply has not replaced strComRecv.
                        strComRecv = strComRecv.Replace(" ", "");
                        // The reply carries all four channels on one line. Each block reruns the
                        // same pattern and reads a different column from it.
                        Regex regex1 = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                        Match match1 = regex1.Match(strComRecv);
                        if (match1.Groups.Count == 5)
                        {
                            // Channel 1 takes group 1, channel 2 group 2, and so on. Example:
                            // "+WEBSOCKET:1,0,0,1\r" gives URLFormat 1, 0, 0, 1 for channels 1 to
                            // 4.
                            chanParmArry[0].URLFormat = Convert.ToInt32(match1.Groups[1].ToString());
                        }
                        else
                        {
                            strError += "\r\n 读取通道1 WEBSOCKET 参数 错误\r\n";
                        }
                        Regex regex2 = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                        Match match2 = regex2.Match(strComRecv);
                        if (match2.Groups.Count == 5)
                        {
                            chanParmArry[1].URLFormat = Convert.ToInt32(match2.Groups[2].ToString());
                        }
                        else
                        {
                            strError += "\r\n 读取通道2 WEBSOCKET 参数 错误\r\n";
                        }
                        Regex regex3 = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                        Match match3 = regex3.Match(strComRecv);
                        if (match3.Groups.Count == 5)
                        {
                            chanParmArry[2].URLFormat = Convert.ToInt32(match3.Groups[3].ToString());
                        }
                        else
                        {
                            strError += "\r\n 读取通道3 WEBSOCKET 参数 错误\r\n";
                        }
                        Regex regex4 = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                        Match match4 = regex4.Match(strComRecv);
                        if (match4.Groups.Count == 5)
                        {
                            chanParmArry[3].URLFormat = Convert.ToInt32(match4.Groups[4].ToString());
                        }
                        else
                        {
                            strError += "\r\n 读取通道4 WEBSOCKET 参数 错误\r\n";
                        }
                    }

                    #endregion
                }
                #region  读取HTTPURL

                {
                    // This query string carries its own "\r\n", unlike the BLOCKINFO and WEBSOCKET
                    // queries.
                    SerialPortWrite("AT+HTTPURL?\r\n", true);
                    if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                    {
                        strError += "\r\n 读取 HTTPURL 错误\r\n";
                    }
                    // Each channel is read in two steps. The first pattern confirms that a channel
                    // line with a numeric length field exists, and the second captures the text.
                    Regex regex1 = new Regex(@"\+HTTPURL: 1,(\d+),");
                    Match match1 = regex1.Match(strComRecv);

                    if (match1.Groups.Count == 2)
                    {
                        int LengthOfUrl;
                        // A digit run beyond the int range makes Convert.ToInt32 throw
                        // OverflowException. Control then jumps to the catch, and the remaining
                        // channels are not read.
                        LengthOfUrl = Convert.ToInt32(match1.Groups[1].ToString());
                        // Captures everything after the length field's comma up to the carriage
                        // return. The URL text may therefore contain commas or quotes; for example
                        // ",3,a,b\r" after "+HTTPURL: 1" stores "a,b".
                        regex1 = new Regex(@"\+HTTPURL: 1,(\d+),(.*)\r");
                        match1 = regex1.Match(strComRecv);

                        // If the length line matched but this fuller pattern does not, only the
                        // "URL content" error is logged and HTTPURL2 keeps its old value.
                        if (match1.Groups.Count == 3)
                        {
                            chanParmArry[0].HTTPURL2 = match1.Groups[2].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n 读取 通道1 URL内容   错误\r\n";
                        }


                    }
                    else
                    {
                        // This error is logged when the channel's line is missing entirely, which
                        // is separate from the content error above.
                        strError += "\r\n 读取 通道1 URL   错误\r\n";
                    }

                    // Channels 2 to 4 repeat the channel 1 steps and differ only in the channel
                    // digit after the colon.
                    Regex regex2 = new Regex(@"\+HTTPURL: 2,(\d+),");
                    Match match22 = regex2.Match(strComRecv);

                    if (match22.Groups.Count == 2)
                    {
                        int LengthOfUrl;
                        LengthOfUrl = Convert.ToInt32(match22.Groups[1].ToString());
                        regex2 = new Regex(@"\+HTTPURL: 2,(\d+),(.*)\r");
                        match22 = regex2.Match(strComRecv);

                        if (match22.Groups.Count == 3)
                        {
                            chanParmArry[1].HTTPURL2 = match22.Groups[2].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n 读取 通道2 URL内容   错误\r\n";
                        }


                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 URL   错误\r\n";
                    }

                    Regex regex3 = new Regex(@"\+HTTPURL: 3,(\d+),");
                    Match match3 = regex3.Match(strComRecv);

                    if (match3.Groups.Count == 2)
                    {
                        int LengthOfUrl2;
                        LengthOfUrl2 = Convert.ToInt32(match3.Groups[1].ToString());
                        regex3 = new Regex(@"\+HTTPURL: 3,(\d+),(.*)\r");
                        match3 = regex3.Match(strComRecv);

                        if (match3.Groups.Count == 3)
                        {
                            chanParmArry[2].HTTPURL2 = match3.Groups[2].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n 读取 通道3 URL内容   错误\r\n";
                        }


                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 URL   错误\r\n";
                    }


                    Regex regex4 = new Regex(@"\+HTTPURL: 4,(\d+),");
                    Match match4 = regex4.Match(strComRecv);

                    if (match4.Groups.Count == 2)
                    {
                        int LengthOfUrl2;
                        LengthOfUrl2 = Convert.ToInt32(match4.Groups[1].ToString());
                        regex4 = new Regex(@"\+HTTPURL: 4,(\d+),(.*)\r");
                        match4 = regex4.Match(strComRecv);

                        if (match4.Groups.Count == 3)
                        {
                            chanParmArry[3].HTTPURL2 = match4.Groups[2].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n 读取 通道4 URL内容   错误\r\n";
                        }


                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 URL   错误\r\n";
                    }


                }
                #endregion

            }
            catch (Exception ex)
            {
                // As in the ONENET reader, the exception is printed and any channels not yet
                // parsed keep their previous values.
                Printf("\r\n" + ex.ToString());
            }
        }
        #endregion
    }
}
