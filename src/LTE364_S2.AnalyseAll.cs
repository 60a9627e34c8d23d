/*
 * Turns the text a device returns for AT queries into the form's settings. Device-wide values go
 * into pFunction, and per-channel values go into chanParmArry, where entries 0 to 3 are channels 1
 * to 4. Each reader first deletes every space from the reply. It then runs one regular expression
 * per response tag and copies the captured groups across, converting numeric groups with
 * Convert.ToInt32 and keeping times, addresses and texts as strings. A tag that is not read adds a
 * line to strError and the reader carries on, so one pass can report several problems.
 * ReadRecmdclouden is the only member that sends a query itself; it then parses the shared
 * strComRecv buffer.
 */
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace TALVEBEX
{
    public partial class LTE364_S2 : System.Windows.Forms.Form
    {

     #region 分析

        //分析 通用页面
        private void analyse_basic_other(string strComRecv)
        {
            // Removing spaces lets every tag and value below match without allowing for padding:
            // "+CACHE: 1" becomes "+CACHE:1". The fixed-offset reads that follow depend on this.
            strComRecv = strComRecv.Replace(" ", "");
            //读取 缓存方式
            int index = strComRecv.IndexOf("+CACHE:");
            if (index != -1)
            {
                // The offset index + 7 skips the seven characters of "+CACHE:". Exactly one
                // character is then read, so only a single-digit mode is taken: "+CACHE:12" gives
                // 1. A non-digit at that spot makes Convert.ToInt32 throw FormatException, and
                // this method has no catch. A tag at the very end of the text makes Substring
                // throw.
                pFunction.CacheSaveMode = System.Convert.ToInt32((strComRecv.Substring(index + 7, 1).ToString()));
            }
            else
            {
                // When the tag is absent, CacheSaveMode keeps its old value. The only other effect
                // is the message added to strError.
                strError += "\r\n 读取 缓存方式   错误\r\n";
            }
            strComRecv = strComRecv.Replace(" ", "");
            //读取 多通道协议
            index = strComRecv.IndexOf("+SENDID:");
            // The offset is 8 because "+SENDID:" is eight characters long. As with the cache mode,
            // only the one digit after the colon is read.
            if (index != -1)
                pFunction.ChannelProcotol = System.Convert.ToInt32((strComRecv.Substring(index + 8, 1).ToString()));
            else
                strError += "\r\n 读取 多通道区分协议   错误\r\n";
            //读取 状态上报
            strComRecv = strComRecv.Replace(" ", "");
            // These are locals, unlike the class-level regex and match fields that the other
            // readers share.
            Regex regex;
            Match match;
            // Both values may have several digits. "+AUTOSTATUS:1,0" gives ConnectReport 1 and
            // ATReadyReport 0.
            regex = new Regex(@"\+AUTOSTATUS:(\d+),(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 3)
            {
                pFunction.ConnectReport = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
                pFunction.ATReadyReport = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
            }
            else
            {
                strError += "\r\n 读取 状态上报   错误\r\n";
            }
        }

        /// <summary>
        /// Sends the query and waits up to waitTime for "OK". It then parses the class-level
        /// strComRecv buffer and the class-level regex and match fields, not a parameter, so
        /// anything those fields held before is overwritten.
        /// </summary>
        private void ReadRecmdclouden()
        {
            SerialPortWrite("AT+RCMDCLOUDEN?", true);
            if (AtCmdIsOK("OK", waitTime) == false)
            {
                // Without an "OK", the method returns before any parsing, and CboRCmdCloudEn keeps
                // its previous value.
                strError += "\r\n 读取 远程配置平台 错误\r\n";
                return;
            }
            // This strips spaces from the shared buffer itself, so any later reader of strComRecv
            // also sees the text without spaces.
            strComRecv = strComRecv.Replace(" ", "");
            regex = new Regex(@"\+RCMDCLOUDEN:(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                // A reply of "+RCMDCLOUDEN:1" stores 1.
                pFunction.CboRCmdCloudEn = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
            }
        }

        //分析  全参数 通道参数
        private void analyse_all_parmeter(string strComRecv)
        {
            //读取 工作模式设置
            strComRecv = strComRecv.Replace(" ", "");
            // The name strComRecv here refers to the parameter, but regex and match are still the
            // shared class fields. Each mode is a single digit, and the trailing \r means the line
            // must end straight after the fourth digit. A two-digit mode therefore does not fit
            // this pattern.
            regex = new Regex(@"\+DTUMODE:(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // Group i + 1 feeds channel i. "+DTUMODE:2,0,1,0\r" gives work modes 2, 0, 1 and 0
                // for channels 1 to 4.
                for (int i = 0; i < 4; i++)
                    chanParmArry[i].workmode1 = System.Convert.ToInt32((match.Groups[i + 1].Value.ToString()));
            }
            else
            {
                strError += "\r\n 读取 工作模式 错误\r\n";
            }
             //读取 TCPHEX 设置
            regex = new Regex(@"\+TCPHEX:(\d),(\d),(\d),(\d),(\d)\r");
            // The reply carries five single digits. Only the first four are copied, one per
            // channel in order.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                chanParmArry[0].TCPHex1 = System.Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPHex1 = System.Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].TCPHex1 = System.Convert.ToInt32(match.Groups[3].ToString());
                chanParmArry[3].TCPHex1 = System.Convert.ToInt32(match.Groups[4].ToString());

            }
            else
            {
                strError += "\r\n 读取 TCPHEX 错误\r\n";
            }
             //读取 TCPMODBUS 类型设置
            regex = new Regex(@"\+TCPMODBUS:(\d),(\d),(\d),(\d)\r");
            // There are four single digits, one per channel, in channel order.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[0].TCPModbus1 = System.Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPModbus1 = System.Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].TCPModbus1 = System.Convert.ToInt32(match.Groups[3].ToString());
                chanParmArry[3].TCPModbus1 = System.Convert.ToInt32(match.Groups[4].ToString());
            }
            else
            {
                strError += "\r\n 读取 TCPMODBUS 错误\r\n";
            }
             //读取 串口1参数
            regex = new Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)\r");
            // The baud group may have several digits. Data length, parity and stop bits must each
            // be one digit.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // The baud text is handed to ReturnBaudRateNum, and its result, not the raw
                // number, is stored in comboBox_baud.
                pFunction.comboBox_baud = ReturnBaudRateNum(match.Groups[1].Value.ToString());
                pFunction.comboBox_data_len = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                pFunction.comboBox_parity = System.Convert.ToInt32((match.Groups[3].Value.ToString()));
                pFunction.comboBox_stop_bit = System.Convert.ToInt32((match.Groups[4].Value.ToString()));
            }
            else
            {
                strError += "\r\n 读取 串口1参数 错误\r\n";
            }
            //读取 APN参数
            regex = new Regex(@"\+CSTT:(\""[^\""]*\""),(\""[^\""]*\""),(\""[^\""]*\""),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                pFunction.APNpoint = match.Groups[1].Value.ToString().Replace("\"", "");
                pFunction.APNaccount = match.Groups[2].Value.ToString().Replace("\"", "");
                pFunction.APNPassword = match.Groups[3].Value.ToString().Replace("\"", "");
                // The last field is a single digit. For example, "+CSTT:\"abc\",\"\",\"\",0\r"
                // gives point "abc", empty account and password, and mode 0.
                pFunction.APNEncryptionMode = System.Convert.ToInt32((match.Groups[4].Value.ToString()));

            }
            else
            {
                strError += "\r\n 读取 APN参数 错误\r\n";
            }

                //读取 重连时间参数
            regex = new Regex(@"\+RELINKTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
				// The reconnect time stays a digit string, with no conversion. Any number of
				// digits is accepted here without overflow.
				pFunction.RelinkTime = match.Groups[1].Value.ToString();
			}
			else
			{
				strError += "\r\n 读取 重连时间 错误\r\n";
			}
			
                   //读取 无网络连接超时
                    regex = new Regex(@"\+DSCTIME:(\d+)\r");
                    // This is read the same way as the reconnect time: digits up to the carriage
                    // return, stored as text.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                      pFunction.textBox_Dsctime = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 无网络连接超时重启 错误\r\n";
                    }

            //读取 无网络下行超时重启时间
                regex = new Regex(@"\+ACKTIME:(\d+)\r");
                // The digit string is stored unchanged in AckTime.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.AckTime = match.Groups[1].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 无网络下行超时重启时间 错误\r\n";
                }


            //读取 无串口上行超时重启时间
            regex = new Regex(@"\+PORTTIME:(\d+)\r");
            // The digit string is stored unchanged in PortTime.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.PortTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无串口上行超时重启时间 错误\r\n";
            }

                 //读取 DSCADDR1
                    regex = new Regex(@"\+DSCADDR:1,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
                    // The number after "DSCADDR:" picks the channel, and the same pattern is
                    // repeated for channels 2 to 4 below. The link mode becomes 0 when the first
                    // field is "tcp" in any letter case, and 1 for anything else, such as "UDP".
                    // The port is kept as text.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[0].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                        chanParmArry[0].targetip1 = match.Groups[2].Value.ToString();
                        chanParmArry[0].targetport1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 TCP/UDP 服务器 错误\r\n";
                    }
                 //读取 DSCADDR2
                    regex = new Regex(@"\+DSCADDR:2,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
                    // Channel 2 uses the same rule: "tcp" gives 0, anything else gives 1.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[1].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                        chanParmArry[1].targetip1 = match.Groups[2].Value.ToString();
                        chanParmArry[1].targetport1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 TCP/UDP 服务器 错误\r\n";
                    }
                     //读取 DSCADDR3
                    regex = new Regex(@"\+DSCADDR:3,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
                    // Channel 3 follows the same pattern and mapping.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[2].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                        chanParmArry[2].targetip1 = match.Groups[2].Value.ToString();
                        chanParmArry[2].targetport1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 TCP/UDP 服务器 错误\r\n";
                    }
                     //读取 DSCADDR4
                    regex = new Regex(@"\+DSCADDR:4,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
                    // Channel 4 follows the same pattern and mapping.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[3].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                        chanParmArry[3].targetip1 = match.Groups[2].Value.ToString();
                        chanParmArry[3].targetport1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 TCP/UDP 服务器 错误\r\n";
                    }

                    //读取 业务心跳包
                    regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",1\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[0].hearttime1 = match.Groups[1].Value.ToString();
                        chanParmArry[0].heartformat1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[0].heart1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 业务心跳包 错误\r\n";
                    }
                    regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",2\r");
                    // The trailing ",2" selects channel 2.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[1].hearttime1 = match.Groups[1].Value.ToString();
                        chanParmArry[1].heartformat1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[1].heart1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 业务心跳包 错误\r\n";
                    }
                    regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",3\r");
                    // The trailing ",3" selects channel 3.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[2].hearttime1 = match.Groups[1].Value.ToString();
                        chanParmArry[2].heartformat1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[2].heart1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 业务心跳包 错误\r\n";
                    }
                    regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",4\r");
                    // The trailing ",4" selects channel 4.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[3].hearttime1 = match.Groups[1].Value.ToString();
                        chanParmArry[3].heartformat1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[3].heart1 = match.Groups[3].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 业务心跳包 错误\r\n";
                    }

                    //读取 注册包信息
                    regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",1\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[0].registmode1 = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
                        chanParmArry[0].registcontent1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[0].registformat1 = System.Convert.ToInt32((match.Groups[3].Value.ToString()));
                        chanParmArry[0].registdata1 = match.Groups[4].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 注册包 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",2\r");
                    // This is the channel 2 copy, selected by the trailing ",2".
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[1].registmode1 = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
                        chanParmArry[1].registcontent1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[1].registformat1 = System.Convert.ToInt32((match.Groups[3].Value.ToString()));
                        chanParmArry[1].registdata1 = match.Groups[4].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 注册包 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",3\r");
                    // This is the channel 3 copy, selected by the trailing ",3".
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[2].registmode1 = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
                        chanParmArry[2].registcontent1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[2].registformat1 = System.Convert.ToInt32((match.Groups[3].Value.ToString()));
                        chanParmArry[2].registdata1 = match.Groups[4].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 注册包 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",4\r");
                    // This is the channel 4 copy, selected by the trailing ",4".
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[3].registmode1 = System.Convert.ToInt32((match.Groups[1].Value.ToString()));
                        chanParmArry[3].registcontent1 = System.Convert.ToInt32((match.Groups[2].Value.ToString()));
                        chanParmArry[3].registformat1 = System.Convert.ToInt32((match.Groups[3].Value.ToString()));
                        chanParmArry[3].registdata1 = match.Groups[4].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 注册包 错误\r\n";
                    }

                    //读取 云参数
                    regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",1\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[0].Dtucloud1 = System.Convert.ToInt32(match.Groups[1].Value.ToString());
                        chanParmArry[0].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                        chanParmArry[0].DtuCloudPassword1 = match.Groups[3].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 云参数 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",2\r");
                    // This is the channel 2 copy.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[1].Dtucloud1 = System.Convert.ToInt32(match.Groups[1].Value.ToString());
                        chanParmArry[1].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                        chanParmArry[1].DtuCloudPassword1 = match.Groups[3].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 云参数 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",3\r");
                    // This is the channel 3 copy.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[2].Dtucloud1 = System.Convert.ToInt32(match.Groups[1].Value.ToString());
                        chanParmArry[2].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                        chanParmArry[2].DtuCloudPassword1 = match.Groups[3].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 云参数 错误\r\n";
                    }
                    regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",4\r");
                    // This is the channel 4 copy.
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chanParmArry[3].Dtucloud1 = System.Convert.ToInt32(match.Groups[1].Value.ToString());
                        chanParmArry[3].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                        chanParmArry[3].DtuCloudPassword1 = match.Groups[3].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 云参数 错误\r\n";
                    }

            // This pattern has no trailing \r. It takes every digit after the first "+RESTIME:"
            // and stops at the first non-digit.
            regex = new Regex(@"\+RESTIME:(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.RestarTime = match.Groups[1].Value;
            }
            else
            {
                strError += "\r\n 读取 定时重启参数 错误\r\n";
            }



            // There are four single digits, one per channel. No \r is required after the last one.
            regex = new Regex(@"\+SECSERVER:(\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[0].ReserveMode1 = Convert.ToInt32(match.Groups[1].Value);
                chanParmArry[1].ReserveMode1 = Convert.ToInt32(match.Groups[2].Value);
                chanParmArry[2].ReserveMode1 = Convert.ToInt32(match.Groups[3].Value);
                chanParmArry[3].ReserveMode1 = Convert.ToInt32(match.Groups[4].Value);
            }
            else
            {
                strError += "\r\n 读取 副服务器 参数 错误\r\n";
            }
            //读取 DSC2ADDR1
            regex = new Regex(@"\+DSC2ADDR:1,\""(.*)\"",\""(.*)\"",(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                // "tcp" in any letter case gives 0, and any other text gives 1, as for the main
                // server.
                chanParmArry[0].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[0].ReservePort1= match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道1 TCPUDP 副服务器 参数 错误\r\n";
            }

            regex = new Regex(@"\+DSC2ADDR:2,\""(.*)\"",\""(.*)\"",(\d+)");
            // This is the channel 2 copy of the backup-server parse.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[1].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[1].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道2 TCPUDP 副服务器 参数 错误\r\n";
            }
            regex = new Regex(@"\+DSC2ADDR:3,\""(.*)\"",\""(.*)\"",(\d+)");
            // This is the channel 3 copy.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[2].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[2].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[2].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道3 TCPUDP 副服务器 参数 错误\r\n";
            }
            regex = new Regex(@"\+DSC2ADDR:4,\""(.*)\"",\""(.*)\"",(\d+)");
            // This is the channel 4 copy.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[3].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[3].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[3].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道4 TCPUDP 副服务器 参数 错误\r\n";
            }


            
        }


        //分析Onenet 参数
        private void analyse_onenet_info(string strComRecv)
        {
            // Any exception from the conversions is printed through Printf instead of propagating.
            // Channels assigned before the throw keep their new values.
            try
            {
                strComRecv = strComRecv.Replace(" ", "");
                // Four tab characters must sit between the label text and the tag. They survive
                // here because only spaces were removed.
                Regex regex1 = new Regex(@"Onenet屏蔽订阅\t\t\t\t\+BLOCKINFO:(\d),(\d),(\d),(\d)");
                Match match1;
                Regex regex2 = new Regex(@"\+BLOCKINFO:(\d),(\d),(\d),(\d)");
                match1 = regex1.Match(strComRecv);

                Match match2 = regex2.Match(strComRecv);
                // The labelled form is tested first, and when it is accepted its four digits are
                // used. The bare pattern is consulted only in the else branch.
                if (match1.Groups.Count == 5)
                {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32((match1.Groups[1].Value.ToString()));
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32((match1.Groups[2].Value.ToString()));
                    chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32((match1.Groups[3].Value.ToString()));
                    chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32((match1.Groups[4].Value.ToString()));
                }
                else if (match2.Groups.Count == 5) {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32((match2.Groups[1].Value.ToString()));
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32((match2.Groups[2].Value.ToString()));
                    chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32((match2.Groups[3].Value.ToString()));
                    chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32((match2.Groups[4].Value.ToString()));
                }
                else
                {
                    strError += "\r\n 读取 Onenet屏蔽非订阅主题 错误\r\n";
                }
            }
            catch(Exception e)
            {
                Printf("\r\n" + e.ToString());
            }


        }

        //分析websocket 参数
        private void analyse_websocket_info(string strComRecv)
        {
            // As in the OneNet reader, an exception is printed through Printf. Every step after
            // the failing one is skipped.
            try
            {
                strComRecv = strComRecv.Replace(" ", "");
                Regex regex;
                Match match;
                 // WEBSOCKET formats are read only for TAS_LTE_364 from version 417, and for
                 // TAS_LTE_363E and E39 from version 114. For any other device or version,
                 // URLFormat is left untouched, while the HTTPURL lines are still read.
                 if ((equip == eName.TAS_LTE_364 && versionNumber >= 417) || (equip == eName.TAS_LTE_363E && versionNumber >= 114) || (equip == eName.E39 && versionNumber >= 114)
                     )
                 {

                     //定位 WEBSOCKET格式参数
                     regex = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                     match = regex.Match(strComRecv);
                     if (match.Groups.Count == 5)
                     {
                         chanParmArry[0].URLFormat = Convert.ToInt32(match.Groups[1].ToString());
                     }
                     else
                     {
                         strError += "\r\n 读取通道1 WEBSOCKET 参数 错误\r\n";
                     }
                     regex = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                     match = regex.Match(strComRecv);
                     if (match.Groups.Count == 5)
                     {
                         chanParmArry[1].URLFormat = Convert.ToInt32(match.Groups[2].ToString());
                     }
                     else
                     {
                         strError += "\r\n 读取通道2 WEBSOCKET 参数 错误\r\n";
                     }
                     regex = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                     match = regex.Match(strComRecv);
                     if (match.Groups.Count == 5)
                     {
                         chanParmArry[2].URLFormat = Convert.ToInt32(match.Groups[3].ToString());
                     }
                     else
                     {
                         strError += "\r\n 读取通道3 WEBSOCKET 参数 错误\r\n";
                     }
                     regex = new Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)\r");
                     match = regex.Match(strComRecv);
                     if (match.Groups.Count == 5)
                     {
                         chanParmArry[3].URLFormat = Convert.ToInt32(match.Groups[4].ToString());
                     }
                     else
                     {
                         strError += "\r\n 读取通道4 WEBSOCKET 参数 错误\r\n";
                     }
                 }
                
                //读取 HTTPURL 内容
                regex = new Regex(@"\+HTTPURL:1,(\d+),");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    // A length with too many digits for an int makes Convert.ToInt32 throw
                    // OverflowException, which the catch below reports.
                    int len = Convert.ToInt32(match.Groups[1].ToString());
                    // The dot never matches a line feed, so the greedy content group ends at the
                    // last carriage return on that line. For example, "+HTTPURL:1,5,hello\r\n"
                    // stores "hello".
                    regex = new Regex(@"\+HTTPURL:1,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[0].HTTPURL2 = match.Groups[2].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 URL内容   错误\r\n";
                    }

                }
                else
                {
                    strError += "\r\n 读取 通道1 URL   错误\r\n";
                }
                regex = new Regex(@"\+HTTPURL:2,(\d+),");
                // Channel 2 uses the same two-step read with its own tag number.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int len = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:2,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[1].HTTPURL2 = match.Groups[2].Value.ToString();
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
                regex = new Regex(@"\+HTTPURL:3,(\d+),");
                // Channel 3 uses the same two-step read.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int len = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:3,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[2].HTTPURL2 = match.Groups[2].Value.ToString();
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
                regex = new Regex(@"\+HTTPURL:4,(\d+),");
                // Channel 4 uses the same two-step read.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int len = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:4,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[3].HTTPURL2 = match.Groups[2].Value.ToString();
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
            catch (Exception e)
            {
                // The whole exception text goes to Printf. Nothing is added to strError for it.
                Printf("\r\n" + e.ToString());
            }
        }
        #endregion
    }
}
