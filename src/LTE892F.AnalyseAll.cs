/*
 * Parses the text of AT-command replies from a serial-connected device into the form's settings
 * state. The values go into the shared pFunction object and into chanParmArry, where each of the
 * four entries holds one channel. Each analyse method takes the reply text, strips its spaces and
 * runs one regex per setting. Parse problems are gathered in the strError string instead of
 * stopping the read. ReadRecmdclouden is the one method here that also sends its own query, with
 * SerialPortWrite and AtCmdIsOK. Callers must hand the full multi-line reply to these methods,
 * since each pattern searches the whole text.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

using System.Net.Sockets;
using System.Web.Script.Serialization;


using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.Text.RegularExpressions;





namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        /// <summary>
        /// Reads the cache mode, the channel-protocol flag, the two auto-status report flags and,
        /// for most equipment, the DTU packet time and length. There is no try/catch here, so a
        /// FormatException from Convert.ToInt32 passes up to the caller, and any later values in
        /// this call are not updated.
        /// </summary>
        void analyse_basic_other(string strComRecv)
        {
            // The parameter hides the form field of the same name, so removing spaces here changes
            // only the local copy.
            strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
            // IndexOf finds the first "+CACHE:" in the text, and later copies of it are ignored.
            int Indexx = strComRecv.IndexOf("+CACHE:");         //搜索是否含有关键词    
            if (Indexx != -1)
            {
                // "+CACHE:" is 7 characters, so this reads the single character right after the
                // colon. For example, "+CACHE:1" gives CacheSaveMode 1. If no character follows,
                // Substring throws, and a non-digit makes Convert.ToInt32 throw.
                pFunction.CacheSaveMode = Convert.ToInt32(strComRecv.Substring(Indexx + 7, 1));
            }
            else
            {
                // Failure texts are added to strError with CRLF on both sides, so messages from
                // many settings stack up as separate lines.
                strError += "\r\n 读取 缓存方式   错误\r\n";
            }

            //多通道区分协议
            strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
            // "+SENDID:" is 8 characters long, which explains the offset of i + 8 used below. As
            // with the cache mode, only one character is read, so a value of 10 would be read as
            // 1.
            int i = strComRecv.IndexOf("+SENDID:");         //搜索是否含有关键词    
            if (i != -1)
            {
                pFunction.ChannelProcotol = Convert.ToInt32(strComRecv.Substring(i + 8, 1));
            }
            else
            {
                strError += "\r\n 读取 多通道区分协议   错误\r\n";
            }

            //AUTOSTATUS
            strComRecv = strComRecv.Replace(" ", "");
            // Unlike the cache and SENDID reads, this pattern allows multi-digit values. For
            // example, "+AUTOSTATUS:1,0" sets ConnectReport to 1 and ATReadyReport to 0.
            Regex autoStatusRegex = new Regex(@"\+AUTOSTATUS:(\d+),(\d+)");
            Match autoStatusMatch = autoStatusRegex.Match(strComRecv);
            if (autoStatusMatch.Groups.Count == 3)
            {
                pFunction.ConnectReport = Convert.ToInt32(autoStatusMatch.Groups[1].Value.ToString());
                pFunction.ATReadyReport = Convert.ToInt32(autoStatusMatch.Groups[2].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 状态上报   错误\r\n";
            }

            // Because && binds tighter than ||, this reads as (version < 132 and TAS_LTE_363E) or
            // any other equipment. So DTUPACKET is skipped only for TAS_LTE_363E at version 132 or
            // above.
            if (versionNumber < 132 && equip == eName.TAS_LTE_363E || equip != eName.TAS_LTE_363E)
            {
                //DTUPACKET 
                strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
                // The autoStatusRegex and autoStatusMatch variables are reused for DTUPACKET.
                // Unlike the other settings, this block has no else branch, so it adds nothing to
                // strError.
                autoStatusRegex = new Regex(@"\+DTUPACKET:(\d+),(\d+)");
                autoStatusMatch = autoStatusRegex.Match(strComRecv);
                if (autoStatusMatch.Groups.Count == 3)
                {
                    // Packet time and packet length are stored as digit strings rather than ints.
                    // For example, "+DTUPACKET:50,1024" gives "50" and "1024".
                    pFunction.packetTime = autoStatusMatch.Groups[1].Value.ToString();
                    pFunction.packetLen = autoStatusMatch.Groups[2].Value.ToString();
                }

            }

        }
        /// <summary>
        /// Sends "AT+RCMDCLOUDEN?" and waits up to waitTime for "OK" through AtCmdIsOK. Only when
        /// that returns true does it parse the remote-config enable flag into
        /// pFunction.CboRCmdCloudEn.
        /// </summary>
        void ReadRecmdclouden()
        {
            SerialPortWrite("AT+RCMDCLOUDEN?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 远程配置平台 错误\r\n";
            }
            else
            {
                // This method takes no parameter, so it works on the form's strComRecv field and
                // writes the space-stripped text back into it. It also uses the shared regex and
                // match fields.
                strComRecv = strComRecv.Replace(" ", "");

                regex = new Regex(@"\+RCMDCLOUDEN:(\d+)");
                match = regex.Match(strComRecv);
                // The first capture may hold several digits. For example, "+RCMDCLOUDEN:1" sets
                // CboRCmdCloudEn to 1.
                if (match.Groups.Count == 2)
                {
                    pFunction.CboRCmdCloudEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                }
            }

        }

        /// <summary>
        /// Reads the full parameter dump into pFunction and the four entries of chanParmArry. The
        /// settings covered are work mode, TCP hex and Modbus flags, UART settings, APN, timers,
        /// primary and backup server addresses, heartbeat, registration packet and cloud account.
        /// Each block overwrites the shared regex and match fields. No exception is caught here, so
        /// a conversion failure passes up to the caller and stops the later blocks.
        /// </summary>
        void analyse_all_parmeter(string strComRecv)
        {
            // All spaces are removed, including spaces inside quoted values such as heartbeat,
            // registration and URL content. Those values are therefore stored without their
            // spaces.
            strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
            // Each field is a single digit, and the last one must be followed directly by a
            // carriage return. So "+DTUMODE:1,0,0,0\r" matches, but a two-digit field would not.
            regex = new Regex(@"\+DTUMODE:(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // Capture group i+1 belongs to channel i. For example, Groups[1] is channel 1,
                // stored at chanParmArry[0].
                for (int i = 0; i < 4; i++)
                {
                    chanParmArry[i].workmode1 = Convert.ToInt32(match.Groups[i + 1].Value.ToString());
                }
            }
            else
            {
                strError += "\r\n 读取 工作模式 错误\r\n";
            }

            // The reply carries five single-digit fields, but only the first four are copied, one
            // for each channel.
            regex = new Regex(@"\+TCPHEX:(\d),(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                chanParmArry[0].TCPHex1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPHex1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].TCPHex1 = Convert.ToInt32(match.Groups[3].ToString());
                chanParmArry[3].TCPHex1 = Convert.ToInt32(match.Groups[4].ToString());

            }
            else
            {
                strError += "\r\n 读取 TCPHEX 错误\r\n";
            }

            // Here ToString() is called on the Group itself, which returns the captured text just
            // as .Value does.
            regex = new Regex(@"\+TCPMODBUS:(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[0].TCPModbus1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPModbus1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].TCPModbus1 = Convert.ToInt32(match.Groups[3].ToString());
                chanParmArry[3].TCPModbus1 = Convert.ToInt32(match.Groups[4].ToString());

            }
            else
            {
                strError += "\r\n 读取 TCPMODBUS 错误\r\n";
            }

            // Only the baud field may have several digits. Data bits, parity and stop bits are one
            // digit each, in that order.
            regex = new Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // The baud text is handed to ReturnBaudRateNum instead of being stored directly as
                // a number.
                pFunction.comboBox_baud = ReturnBaudRateNum(match.Groups[1].Value.ToString());
                pFunction.comboBox_data_len = Convert.ToInt32(match.Groups[2].Value.ToString());
                pFunction.comboBox_parity = Convert.ToInt32(match.Groups[3].Value.ToString());
                pFunction.comboBox_stop_bit = Convert.ToInt32(match.Groups[4].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 串口1参数 错误\r\n";
            }

            // The pattern matches only when the user and password fields are empty strings and the
            // last field is 0, followed by a carriage return. Any other CSTT form leaves APNpoint
            // unchanged.
            regex = new Regex(@"\+CSTT:(""[^""]*""),"""","""",0" + "\r");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                // The captured group includes its quotes, so they are removed here. For example,
                // "+CSTT:"myapn","","",0\r" gives "myapn".
                pFunction.APNpoint = match.Groups[1].Value.ToString().Replace("\"", "");
            }
            else
            {
                strError += "\r\n 读取 APN参数 错误\r\n";
            }


            // The timer values RELINKTIME, DSCTIME, ACKTIME and PORTTIME are kept as digit
            // strings. Each one must end with a carriage return.
            regex = new Regex(@"\+RELINKTIME:(\d+)" + "\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.RelinkTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 重连时间 错误\r\n";
            }

            regex = new Regex(@"\+DSCTIME:(\d+)" + "\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.textBox_Dsctime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无网络连接超时重启 错误\r\n";
            }

            regex = new Regex(@"\+ACKTIME:(\d+)" + "\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.AckTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无网络下行超时重启时间 错误\r\n";
            }

            regex = new Regex(@"\+PORTTIME:(\d+)" + "\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.PortTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无串口上行超时重启时间 错误\r\n";
            }

            // Channel 1's primary server line takes the form protocol, host, port. The quoted
            // fields cannot contain a quote, and the port must come right before the carriage
            // return.
            regex = new Regex(@"\+DSCADDR:1,""([^""]*)"",""([^""]*)"",(\d+)" + @"\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                // The protocol check ignores case: "tcp" or "TCP" gives 0, and any other text,
                // such as "UDP", gives 1.
                chanParmArry[0].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[0].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 TCP/UDP 服务器 错误\r\n";
            }

            regex = new Regex(@"\+DSCADDR:2,""([^""]*)"",""([^""]*)"",(\d+)" + @"\r");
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

            regex = new Regex(@"\+DSCADDR:3,""([^""]*)"",""([^""]*)"",(\d+)" + @"\r");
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

            regex = new Regex(@"\+DSCADDR:4,""([^""]*)"",""([^""]*)"",(\d+)" + @"\r");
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

            // In KEEPALIVE and in the later DTUID and DTUCLOUD lines, the channel number is the
            // last field. The leading fields hold the settings, so each pattern fixes the trailing
            // digit. For example, ",1\r" selects channel 1.
            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),""([^""]*)"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].hearttime1 = match.Groups[1].Value.ToString();
                // The heartbeat format is one digit. The interval and content are kept as strings,
                // and the content has no quotes.
                chanParmArry[0].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 业务心跳包 错误\r\n";
            }

            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),""([^""]*)"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[1].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[1].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 业务心跳包 错误\r\n";
            }

            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),""([^""]*)"",3\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[2].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[2].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[2].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 业务心跳包 错误\r\n";
            }

            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),""([^""]*)"",4\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[3].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[3].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[3].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 业务心跳包 错误\r\n";
            }

            // Registration takes the form mode, content type and format (each one digit), then the
            // quoted data, then the channel number.
            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),""([^""]*)"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[0].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[0].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[0].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 注册包 错误\r\n";
            }

            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),""([^""]*)"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[1].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[1].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[1].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[1].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 注册包 错误\r\n";
            }

            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),""([^""]*)"",3\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[2].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[2].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[2].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[2].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 注册包 错误\r\n";
            }

            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),""([^""]*)"",4\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[3].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[3].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[3].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[3].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 注册包 错误\r\n";
            }

            // The cloud flag is one digit, followed by the quoted account and password, which are
            // stored for the channel as they appear in the reply.
            regex = new Regex(@"\+DTUCLOUD:(\d),""([^""]*)"",""([^""]*)"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[0].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[0].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 云参数 错误\r\n";
            }

            regex = new Regex(@"\+DTUCLOUD:(\d),""([^""]*)"",""([^""]*)"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[1].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[1].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 云参数 错误\r\n";
            }

            regex = new Regex(@"\+DTUCLOUD:(\d),""([^""]*)"",""([^""]*)"",3\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[2].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[2].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[2].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 云参数 错误\r\n";
            }

            regex = new Regex(@"\+DTUCLOUD:(\d),""([^""]*)"",""([^""]*)"",4\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[3].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[3].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[3].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 云参数 错误\r\n";
            }

            // RESTIME, SECSERVER and the DSC2ADDR lines have no trailing carriage return in their
            // patterns. The first occurrence of each tag is taken wherever it appears.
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

            // The four single-digit fields hold the backup-server mode of channels 1 to 4, in
            // order.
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


            // The captures use greedy (.*), not [^"]*. A quoted field can therefore take in quote
            // characters, as long as the line still ends in ","digits. Since . does not match \n,
            // the match stays within one line.
            regex = new Regex(@"\+DSC2ADDR:1,""(.*)"",""(.*)"",(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                // The backup link mode follows the same rule as the primary: "tcp" in any case
                // gives 0, and anything else gives 1.
                chanParmArry[0].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[0].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道1 TCPUDP 副服务器 参数 错误\r\n";
            }



            regex = new Regex(@"\+DSC2ADDR:2,""(.*)"",""(.*)"",(\d+)");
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

            regex = new Regex(@"\+DSC2ADDR:3,""(.*)"",""(.*)"",(\d+)");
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

            regex = new Regex(@"\+DSC2ADDR:4,""(.*)"",""(.*)"",(\d+)");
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


        /// <summary>
        /// 读取onenet屏蔽订阅情况
        /// </summary>
        void analyse_onenet_info(string strComRecv)
        {
            // Any exception raised while parsing is caught and printed with Printf, so the caller
            // does not see it and the remaining channel values keep their earlier state.
            try
            {
                strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
                // The first pattern needs the Chinese label followed by four tab characters. Tabs
                // survive the space removal, so this pattern can still match after it.
                Regex regex = new Regex("Onenet屏蔽订阅\\t\\t\\t\\t\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                Regex regex1 = new Regex("\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                Match mch = regex.Match(strComRecv);
                Match mch1 = regex1.Match(strComRecv);
                // The labelled form is tried first, and the bare BLOCKINFO pattern is used only
                // when the first check fails. For example, "+BLOCKINFO:1,0,0,1" sets channels 1
                // and 4 to 1.
                if (mch.Groups.Count == 5)
                {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(mch.Groups[1].Value);
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(mch.Groups[2].Value);
                    chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32(mch.Groups[3].Value);
                    chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32(mch.Groups[4].Value);
                }
                else if (mch1.Groups.Count == 5)
                {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[1].Value);
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[2].Value);
                    chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[3].Value);
                    chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 Onenet屏蔽非订阅主题 错误\r\n";
                }
            }
            catch (Exception err)
            {
                Printf("\r\n" + err.ToString());
            }
        }
        /// <summary>
        /// 读取websocket参数
        /// </summary>
        void analyse_websocket_info(string strComRecv)
        {
            // Reads each channel's WebSocket URL format and its HTTP URL. Parse errors are
            // collected in strError, and exceptions are printed through Printf rather than thrown.
            try
            {
                strComRecv = strComRecv.Replace(" ", "");//先将空格去掉
                // The WEBSOCKET line is parsed only for LTE_892F from version 417, and for
                // TAS_LTE_363E or E39 from version 114. The HTTPURL reads below run for all
                // equipment.
                if (equip == eName.LTE_892F && versionNumber >= 417 || equip == eName.TAS_LTE_363E && versionNumber >= 114 || equip == eName.E39 && versionNumber >= 114)
                {
                    // The same four-field pattern is run once per channel. Each block takes the
                    // group whose number matches the channel, so the reply "+WEBSOCKET:1,0,0,0\r"
                    // sets channel 1 to 1 and the others to 0.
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
                //通道1URL 
                regex = new Regex(@"\+HTTPURL:1,(\d+),");
                // A first, shorter pattern checks for the "+HTTPURL:1,length," header. Only after
                // that does the second pattern take the URL text.
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                    // (.*) is greedy, so the URL runs from the comma after the length up to the
                    // last carriage return on that line. For example, "+HTTPURL:1,3,abc\r" stores
                    // "abc".
                    regex = new Regex(@"\+HTTPURL:1,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        // Any spaces in the URL were already removed by the Replace at the top of
                        // this method.
                        chanParmArry[0].HTTPURL2 = (match.Groups[2].Value.ToString());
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

                //通道2URL 
                regex = new Regex(@"\+HTTPURL:2,(\d+),");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:2,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[1].HTTPURL2 = (match.Groups[2].Value.ToString());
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

                //通道3URL 
                regex = new Regex(@"\+HTTPURL:3,(\d+),");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:3,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[2].HTTPURL2 = (match.Groups[2].Value.ToString());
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
                // 通道4 URL 
                regex = new Regex(@"\+HTTPURL:4,(\d+),");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                    regex = new Regex(@"\+HTTPURL:4,(\d+),(.*)\r");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chanParmArry[3].HTTPURL2 = (match.Groups[2].Value.ToString());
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
            catch (Exception err)
            {
                // A caught exception stops the remaining URL reads. The error text is printed, and
                // channels not yet reached keep their earlier HTTPURL2 values.
                Printf("\r\n" + err.ToString());
            }
        }
    }
}
