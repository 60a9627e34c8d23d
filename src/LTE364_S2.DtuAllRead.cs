/*
 * Parses AT-command replies from a serial-connected device into per-channel settings and
 * device-wide settings. The per-channel settings go into chanParmArry, where indices 0 to 3 stand
 * for channels 1 to 4, and the device-wide ones go onto pFunction. Read_AT_DTUALL_Parmeter works
 * on a combined reply already held in strComRecv. The other two methods send their own queries
 * through SerialPortWrite, wait on AtCmdIsOK, and then match against strComRecv. Each setting has
 * its own regex, and Regex.Match finds the first occurrence anywhere in the buffer, so the order
 * of lines in a reply does not matter. Problems are collected as text in strError rather than
 * thrown, apart from exceptions, which the two query methods print via Printf.
 */
using System;
using TALVEBEX;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Net.NetworkInformation;
namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Fills chanParmArry and pFunction from the reply already sitting in strComRecv; it sends
        /// no command itself. Each block builds one pattern, takes the first match in the buffer,
        /// and otherwise appends a line to strError, so later blocks still run. There is no
        /// try/catch here, so a conversion exception from Convert.ToInt32 propagates to the caller.
        /// </summary>
        private void Read_AT_DTUALL_Parmeter()
        {
            // Stripping every space first lets the patterns below leave out the spaces that follow
            // colons and commas. It also means that quoted values (APN, hosts, heartbeat,
            // registration and cloud strings) reach the records with any inner spaces removed.
            // Because strComRecv is reassigned, the buffer stays stripped after this method
            // returns.
            strComRecv = strComRecv.Replace(" ", "");

            // i is used only by the work-mode loop below.
            int i;
            //《工作模式》
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\+DTUMODE:(\d),(\d),(\d),(\d)\r");
            // Each group is exactly one digit, and a carriage return must follow the fourth. So
            // "+DTUMODE:1,0,2,0\r" gives channels 1 to 4 the modes 1, 0, 2 and 0, while a
            // two-digit mode does not fit this pattern.
            System.Text.RegularExpressions.Match match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // Group 0 is the whole match, so channel index i reads group i + 1.
                for (i = 0; i < 4; i++)
                {
                    chanParmArry[i].workmode1 = Convert.ToInt32(match.Groups[i + 1].Value.ToString());
                }
            }
            else
            {
                strError += "\r\n 读取 工作模式 错误\r\n";
            }


            // The TCPHEX line carries five single-digit fields. Only the first four are stored,
            // one per channel, but the fifth must be present for the pattern to match.
            regex = new System.Text.RegularExpressions.Regex(@"\+TCPHEX:(\d),(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)//判断字符串格式是否正确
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



            // Same layout as DTUMODE: four single digits, one per channel, in channel order.
            regex = new System.Text.RegularExpressions.Regex(@"\+TCPMODBUS:(\d),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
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


            // Baud is the only multi-digit field, and it is passed as text to ReturnBaudRateNum.
            // Data length, parity and stop bit are single digits stored as integers; for example,
            // "+UARTCFG:115200,8,0,1\r" gives data length 8, parity 0 and stop bit 1.
            regex = new System.Text.RegularExpressions.Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
            {

                pFunction.comboBox_baud = ReturnBaudRateNum(match.Groups[1].Value.ToString());
                pFunction.comboBox_data_len= Convert.ToInt32(match.Groups[2].Value.ToString());
                pFunction.comboBox_parity = Convert.ToInt32(match.Groups[3].Value.ToString());
                pFunction.comboBox_stop_bit = Convert.ToInt32(match.Groups[4].Value.ToString());

            }
            else
            {
                strError += "\r\n 读取 串口1参数 错误\r\n";
            }

            // The first three groups include their surrounding quotes, and [^"]* keeps each value
            // from running into the next field; the Replace calls below then remove the quotes.
            // The appended '\r' is a literal carriage return, doing the same job as the \r escape
            // used inside the other patterns. For example, "+CSTT:\"apn\",\"\",\"\",0\r" gives
            // point "apn", an empty account and password, and mode 0.
            regex = new System.Text.RegularExpressions.Regex(@"\+CSTT:(\""[^\""]*\""),(\""[^\""]*\""),(\""[^\""]*\""),(\d)" + '\r');

            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
            {

                pFunction.APNpoint = match.Groups[1].Value.ToString().Replace("\"", "");
                pFunction.APNaccount = match.Groups[2].Value.ToString().Replace("\"", "");
                pFunction.APNPassword = match.Groups[3].Value.ToString().Replace("\"", "");
                pFunction.APNEncryptionMode = Convert.ToInt32(match.Groups[4].Value.ToString());

            }
            else
            {
                strError += "\r\n 读取 APN参数 错误\r\n";
            }

            // RELINKTIME, DSCTIME, ACKTIME and PORTTIME each carry one number of any length, which
            // is stored as the digit string unchanged. For example, "+RELINKTIME:30\r" stores
            // "30".
            regex = new System.Text.RegularExpressions.Regex(@"\+RELINKTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)//判断字符串格式是否正确
            {

                pFunction.RelinkTime= match.Groups[1].Value.ToString();


            }
            else
            {
                strError += "\r\n 读取 重连时间 错误\r\n";
            }


            // Same single-number shape as RELINKTIME, stored as text in textBox_Dsctime.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSCTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)//判断字符串格式是否正确
            {

                pFunction.textBox_Dsctime = match.Groups[1].Value.ToString();


            }
            else
            {
                strError += "\r\n 读取 无网络连接超时重启 错误\r\n";
            }

            // Same single-number shape, stored as text in AckTime.
            regex = new System.Text.RegularExpressions.Regex(@"\+ACKTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)//判断字符串格式是否正确
            {

                pFunction.AckTime = match.Groups[1].Value.ToString();


            }
            else
            {
                strError += "\r\n 读取 无网络下行超时重启时间 错误\r\n";
            }



            // Same single-number shape, stored as text in PortTime.
            regex = new System.Text.RegularExpressions.Regex(@"\+PORTTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)//判断字符串格式是否正确
            {

                pFunction.PortTime = match.Groups[1].Value.ToString();


            }
            else
            {
                strError += "\r\n 读取 无串口上行超时重启时间 错误\r\n";
            }

            // The channel number is fixed in the pattern right after the colon, so each of the
            // four blocks matches only its own line. The groups are protocol, host and port. The
            // protocol is lower-cased before comparing, so "tcp" or "TCP" gives link mode 0 and
            // anything else, such as "udp", gives 1. The port stays a string. For example,
            // "+DSCADDR:1,\"TCP\",\"host\",8000\r" gives index 0 mode 0, target "host" and port
            // "8000".
            regex = new System.Text.RegularExpressions.Regex(@"\+DSCADDR:1,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[0].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[0].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 TCP/UDP 服务器 错误\r\n";
            }


            // Channel 2 primary server, stored at index 1 with the same protocol mapping.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSCADDR:2,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[1].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[1].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[1].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 TCP/UDP 服务器 错误\r\n";
            }

            // Channel 3 primary server, stored at index 2.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSCADDR:3,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[2].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[2].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[2].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 TCP/UDP 服务器 错误\r\n";
            }

            // Channel 4 primary server, stored at index 3.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSCADDR:4,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[3].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[3].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[3].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 TCP/UDP 服务器 错误\r\n";
            }

            // Here the channel number is the last field, after the quoted content, so each
            // channel's pattern ends in its own digit before the carriage return. The groups are
            // interval (kept as text), a single-digit format (stored as an integer), and content
            // without its quotes. For example, "+KEEPALIVE:60,0,\"ping\",2\r" fills only index 1,
            // with "60", 0 and "ping".
            regex = new System.Text.RegularExpressions.Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",1" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[0].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[0].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 业务心跳包 错误\r\n";
            }

            // Channel 2 heartbeat, selected by the trailing 2 and stored at index 1.
            regex = new System.Text.RegularExpressions.Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",2" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[1].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[1].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[1].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 业务心跳包 错误\r\n";
            }

            // Channel 3 heartbeat, stored at index 2.
            regex = new System.Text.RegularExpressions.Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",3" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[2].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[2].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[2].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 业务心跳包 错误\r\n";
            }

            // Channel 4 heartbeat, stored at index 3.
            regex = new System.Text.RegularExpressions.Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",4" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[3].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[3].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[3].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 业务心跳包 错误\r\n";
            }


            // The fields are registration mode, content selector and format (each a single digit),
            // then the quoted data, with the channel number last, as in KEEPALIVE.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",1" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
            {
                chanParmArry[0].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                // A content selector of 3 to 9 is not stored, so registcontent1 keeps whatever
                // value it held before this read.
                if (Convert.ToInt32(match.Groups[2].Value.ToString()) < 3)
                    chanParmArry[0].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[0].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 注册包 错误\r\n";
            }

            // Channel 2 registration, stored at index 1.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",2" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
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

            // Channel 3 registration, stored at index 2.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",3" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
            {
                chanParmArry[2].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                // Same range rule as channel 1: selectors of 3 or more leave the old value in
                // place.
                if (Convert.ToInt32(match.Groups[2].Value.ToString()) < 3)
                    chanParmArry[2].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[2].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[2].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 注册包 错误\r\n";
            }

            // Channel 4 registration, stored at index 3.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",4" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)//判断字符串格式是否正确
            {
                chanParmArry[3].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                // Same range rule: only selectors 0 to 2 are stored.
                if (Convert.ToInt32(match.Groups[2].Value.ToString()) < 3)
                    chanParmArry[3].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[3].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[3].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 注册包 错误\r\n";
            }

            // The fields are a single-digit cloud flag, a quoted account and a quoted password,
            // with the channel number last. The groups sit inside the quotes, so the stored
            // strings carry no quote marks.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",1" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[0].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[0].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[0].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 云参数 错误\r\n";
            }

            // Channel 2 cloud settings, stored at index 1.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",2" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[1].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[1].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[1].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 云参数 错误\r\n";
            }

            // Channel 3 cloud settings, stored at index 2.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",3" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[2].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[2].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[2].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道3 云参数 错误\r\n";
            }

            // Channel 4 cloud settings, stored at index 3.
            regex = new System.Text.RegularExpressions.Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",4" + '\r');
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)//判断字符串格式是否正确
            {
                chanParmArry[3].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[3].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[3].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道4 云参数 错误\r\n";
            }


            // This pattern does not require a trailing carriage return. The greedy \d+ takes the
            // whole run of digits after the colon, and that run is stored as text.
            regex = new System.Text.RegularExpressions.Regex(@"\+RESTIME:(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.RestarTime=match.Groups[1].Value;
                
            }
            else
            {
                strError += "\r\n 读取 定时重启参数 错误\r\n";
            }

            // Four single digits, one per channel in order, stored as integers in ReserveMode1; no
            // trailing carriage return is required.
            regex = new System.Text.RegularExpressions.Regex(@"\+SECSERVER:(\d),(\d),(\d),(\d)");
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
                strError += "\r\n 读取 副服务器参数 错误\r\n";
            }

            // For the secondary server, the protocol maps to 0 or 1 the same way as for DSCADDR,
            // but the groups use .* instead of [^"]*. Because '.' does not match \n, each capture
            // stays within the one reply line.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSC2ADDR:1,\""(.*)\"",\""(.*)\"",(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[0].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道1 TCPUDP 副服务器 参数 错误\r\n";
            }

            // Channel 2 secondary server, stored at index 1.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSC2ADDR:2,\""(.*)\"",\""(.*)\"",(\d+)");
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

            // Channel 3 secondary server, stored at index 2.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSC2ADDR:3,\""(.*)\"",\""(.*)\"",(\d+)");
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

            // Channel 4 secondary server, stored at index 3.
            regex = new System.Text.RegularExpressions.Regex(@"\+DSC2ADDR:4,\""(.*)\"",\""(.*)\"",(\d+)");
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
        //读取Onenet协议的主题屏蔽项的参数，在读取从串口服务器黑匣子的参数值后
        /// </summary>
        private void Read_AT_ONENET_Parmeter()
        {
            // Sends the BLOCKINFO query and reads one digit per channel into OnenetCloseSubtopic.
            // If no OK arrives, a line is appended to strError but parsing still runs on
            // strComRecv. Exceptions are printed instead of propagated.
            try
            {
                    SerialPortWrite("AT+BLOCKINFO?", true);

                    if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                    {
                        strError += "\r\n 读取 BLOCKINFO 错误\r\n";
                    }
                    // Spaces are not stripped in this method, so the pattern expects exactly one
                    // space after the colon and none after the commas. For example, "+BLOCKINFO:
                    // 1,0,0,1" gives 1 to channels 1 and 4 and 0 to channels 2 and 3.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\+BLOCKINFO: (\d),(\d),(\d),(\d)");
                    System.Text.RegularExpressions.Match match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(match.Groups[1].Value);
                        chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(match.Groups[2].Value);
                        chanParmArry[2].OnenetCloseSubtopic = Convert.ToInt32(match.Groups[3].Value);
                        chanParmArry[3].OnenetCloseSubtopic = Convert.ToInt32(match.Groups[4].Value);
                    }
                    else
                    {
                        strError += "\r\n 读取 Onenet屏蔽非订阅主题 错误\r\n";
                    }
            }
            catch(Exception ex)
            {
                // The full exception text, stack included, goes to Printf, and the method returns
                // without rethrowing.
                Printf("\r\n" + ex.ToString());
            }
        }
     
        /// <summary>
        //读取Websocket的串口服务器参数
        /// </summary>
        private void Read_AT_WEBSOCKET_Parmeter()
        {
            // Reads the per-channel WEBSOCKET format, but only on equipment and firmware new
            // enough to answer it. It then reads the four HTTP URLs on every device. Any exception
            // ends the method, and it is printed via Printf.
            try
            {

                // TAS qualifies from version 417, and TAS_LTE_363E and E39 from 114. Other
                // equipment, or older versions, skip the WEBSOCKET query entirely, so their
                // URLFormat values stay as they were.
                if ((equip == eName.TAS && versionNumber >= 417) || ((equip == eName.TAS_LTE_363E && versionNumber >= 114) || (equip == eName.E39 && versionNumber >= 114)))
                {
                    SerialPortWrite("AT+WEBSOCKET?", true);

                    // Parsing here runs only after OK is seen. With no OK, nothing is parsed and
                    // nothing is added to strError for WEBSOCKET.
                    if (AtCmdIsOK("\r\nOK\r\n", waitTime))
                    {
                    // Removing spaces lets the pattern below match a reply written as "+WEBSOCKET:
                    // 1,0,2,0".
                    strComRecv = strComRecv.Replace(" ", "");

                    // One reply line carries all four channels. Each of the four blocks matches
                    // the same pattern again and takes its own group, so "+WEBSOCKET:1,0,2,0\r"
                    // gives URLFormat 1, 0, 2 and 0 to indices 0 to 3.
                    System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)" + '\r');
                    System.Text.RegularExpressions.Match match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[0].URLFormat = Convert.ToInt32(match.Groups[1].ToString());
                    }
                    else
                    {
                        strError += "\r\n 读取通道1 WEBSOCKET 参数 错误\r\n";
                    }

                    // Channel 2 reads group 2 of the same line.
                    regex = new System.Text.RegularExpressions.Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)" + '\r');
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[1].URLFormat = Convert.ToInt32(match.Groups[2].ToString());
                    }
                    else
                    {
                        strError += "\r\n 读取通道2 WEBSOCKET 参数 错误\r\n";
                    }

                    // Channel 3 reads group 3.
                    regex = new System.Text.RegularExpressions.Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)" + '\r');
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        chanParmArry[2].URLFormat = Convert.ToInt32(match.Groups[3].ToString());
                    }
                    else
                    {
                        strError += "\r\n 读取通道3 WEBSOCKET 参数 错误\r\n";
                    }

                    // Channel 4 reads group 4.
                    regex = new System.Text.RegularExpressions.Regex(@"\+WEBSOCKET:(\d),(\d),(\d),(\d)" + '\r');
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
                }

                // HTTPURL is queried whatever the outcome of the gate above. A missing OK adds a
                // line to strError, but the four channel blocks below still try to parse.
                SerialPortWrite("AT+HTTPURL?\r\n", true);

                if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    strError += "\r\n 读取 HTTPURL 错误\r\n";
                }

                //因为内容是16进制,如果内容中有双引号,没法判断
                System.Text.RegularExpressions.Regex regex1 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 1,(\d+),");
                // The first pattern only checks that a header of the form "+HTTPURL: 1,<digits>,"
                // is present. The second then captures everything after the second comma up to a
                // carriage return on that line, because '.' stops at \n. For example, "+HTTPURL:
                // 1,4,ABCD\r\n" stores "ABCD" in HTTPURL2 at index 0.
                System.Text.RegularExpressions.Match match1 = regex1.Match(strComRecv);
                if (match1.Groups.Count == 2)
                {
                    int InfoLength;
                    InfoLength = Convert.ToInt32(match1.Groups[1].ToString());
                    regex1 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 1,(\d+),(.*)\r");
                    match1 = regex1.Match(strComRecv);
                    // Group 2 is the greedy content capture. If a line held more than one carriage
                    // return before its \n, the capture would run to the last of them.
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
                    strError += "\r\n 读取 通道1 URL   错误\r\n";
                }



                //因为内容是16进制,如果内容中有双引号,没法判断
                System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 2,(\d+),");
                // Same two-step read for channel 2, stored at index 1.
                System.Text.RegularExpressions.Match match2 = regex2.Match(strComRecv);
                if (match2.Groups.Count == 2)
                {
                    int InfoLength;
                    InfoLength = Convert.ToInt32(match2.Groups[1].ToString());
                    regex2 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 2,(\d+),(.*)\r");
                    match2 = regex2.Match(strComRecv);
                    if (match2.Groups.Count == 3)
                    {
                        chanParmArry[1].HTTPURL2 = match2.Groups[2].Value.ToString();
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


                //因为内容是16进制,如果内容中有双引号,没法判断
                System.Text.RegularExpressions.Regex regex3 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 3,(\d+),");
                // Same two-step read for channel 3, stored at index 2.
                System.Text.RegularExpressions.Match match3 = regex3.Match(strComRecv);
                if (match3.Groups.Count == 2)
                {
                    int InfoLength;
                    InfoLength = Convert.ToInt32(match3.Groups[1].ToString());
                    regex3 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 3,(\d+),(.*)\r");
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


                //因为内容是16进制,如果内容中有双引号,没法判断
                System.Text.RegularExpressions.Regex regex5 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 4,(\d+),");
                // Same two-step read for channel 4, stored at index 3, using the regex5 and match5
                // variables.
                System.Text.RegularExpressions.Match match5 = regex5.Match(strComRecv);
                if (match5.Groups.Count == 2)
                {
                    int InfoLength;
                    InfoLength = Convert.ToInt32(match5.Groups[1].ToString());
                    regex5 = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 4,(\d+),(.*)\r");
                    match5 = regex5.Match(strComRecv);
                    if (match5.Groups.Count == 3)
                    {
                        chanParmArry[3].HTTPURL2 = match5.Groups[2].Value.ToString();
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
            catch (Exception ex)
            {
                // Any exception, such as a FormatException from Convert.ToInt32, is printed here
                // and ends the method, so the blocks after the failing one are not read.
                Printf("\r\n" + ex.ToString());
            }
        }
    }
}
