/*
 * Reads a device's current settings back into this form's controls. AskVersion is the only method
 * that talks to the port: it sends AT+CGMR and writes the revision text into Version. Every other
 * Ask method sends nothing and parses whatever replies already sit in the shared strComRecv
 * buffer, so the caller must have filled it first. Each one matches "+KEY:..." lines with a
 * regular expression and pushes the captured text into controls through the Load helpers. The
 * four-channel readers use one pattern per channel and append a line to the shared strError for
 * each channel they report as unreadable. Caught exceptions are logged through Printf and turn
 * into a false return.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {

        /// <summary>
        /// Sends the revision query and shows the answer in Version. Returns false when
        /// AtCmdIsOK("OK", 1500) returns false. It also returns false when the fallback scan finds
        /// no "TAS" marker; in both cases Version is left unchanged.
        /// </summary>
        bool AskVersion()
        {
            string send = "";
            // 读module版本
            send = "AT+CGMR\r\n";
            // Offsets into the reply that are used only by the "TAS" fallback scan below.
            int versionPos = 0;
            int typePos = 0;
            int dryPos = 0;
            // The code below reads the reply from strComRecv, and only after AtCmdIsOK("OK", 1500)
            // has returned true.
            SerialPortWrite(send, true);
            if (AtCmdIsOK("OK", 1500))   //应答
            {
                // Assigns back to the shared field, so any method that reads strComRecv later also
                // sees the text without spaces.
                strComRecv = strComRecv.Replace(" ", "");     //去掉空格
                // The dot also matches '\r', and .* is greedy, so the capture runs up to the last
                // "\r\n" on that line. For example, "Revision:V1.2\r\n" captures "V1.2".
                Regex regex3 = new Regex(@"Revision:(.*)\r\n");
                Match m3 = regex3.Match(strComRecv);
                if (m3.Groups.Count == 2)    //判断条件
                {
                    // Group 1 is the text after "Revision:" with every space already removed.
                    Version.Text = m3.Groups[1].Value.ToString();
                    return true;
                }
                else
                {
                    //** 未采集到版本信息时的抓取
                    versionPos = strComRecv.IndexOf(@"TAS");
                    // Fallback scan: the version is taken to start at the first "TAS". Without
                    // that marker there is nothing to show, so the method fails.
                    if (versionPos < 0)
                        return false;
                    // The version ends at the next carriage return, or at the end of the buffer
                    // when none follows.
                    typePos = strComRecv.IndexOf("\r", versionPos);
                    if (typePos < 0)
                        typePos = strComRecv.Length;
                    dryPos = strComRecv.IndexOf("D", versionPos);
                    // Worked example: for "xxTAS123\r\nOK", versionPos is 2 and typePos is 8.
                    // Substring(2, 6) then yields "TAS123".
                    Version.Text = strComRecv.Substring(versionPos, typePos - versionPos);
                    return true;
                }
            }
            // Reached only when AtCmdIsOK returned false, so no reply text is parsed.
            return false;
        }


        /// <summary>
        /// Sets the four TCPModbus check boxes from a "+TCPMODBUS:a,b,c,d" reply already held in
        /// strComRecv. Each flag must be a single digit.
        /// </summary>
        bool AskTCPModbus()
        {
            try
            {
                Regex regex;
                Match m;
                // Removes the spaces from a local copy only. strComRecv itself stays unchanged for
                // the other parsers.
                string s = strComRecv.Replace(" ", "");     //去掉空格
                // Example: "+TCPMODBUS:1,0,0,1" gives four captures, which map in order to
                // TCPModbus1 through TCPModbus4.
                regex = new Regex(@"\+TCPMODBUS:(\d),(\d),(\d),(\d)");
                m = regex.Match(s);
                if (m.Groups.Count == 5 )    //判断条件
                {
                    // MyConvert.StringToBool decides how each digit string becomes a check state.
                    LoadCheckBoxChecked(TCPModbus1, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(TCPModbus2, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadCheckBoxChecked(TCPModbus3, MyConvert.StringToBool(m.Groups[3].Value.ToString()));
                    LoadCheckBoxChecked(TCPModbus4, MyConvert.StringToBool(m.Groups[4].Value.ToString()));
                    return true;
                }
                return false;
            }
            catch (Exception EX)
            {
                // Any exception from the helpers is logged with the method name prefixed, and the
                // method then returns false.
                Printf("\r\n AskTCPModbus" + EX.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Loads the serial port settings (baud, data length, parity and stop bits) from a
        /// "+UARTCFG:" reply.
        /// </summary>
        bool AskUartcfg()
        {
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                // The baud field accepts any number of digits, while the other three fields are
                // single digits. Example: "+UARTCFG:9600,8,0,1".
                regex = new Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    // The baud rate goes in as combo box text rather than as an index, so any
                    // value the device reports can be shown.
                    LoadComboBoxText(comboBox_baud, m.Groups[1].Value.ToString());

                    // The data length, parity and stop bit digits are converted to integers and
                    // passed as selected indices. The third argument is 1 for data length and stop
                    // bits but 3 for parity.
                    LoadComboBoxSelectedIndex(comboBox_data_len, Convert.ToInt32(m.Groups[2].Value.ToString()), 1);

                    LoadComboBoxSelectedIndex(comboBox_parity, Convert.ToInt32(m.Groups[3].Value.ToString()),3);

                    LoadComboBoxSelectedIndex(comboBox_stop_bit, Convert.ToInt32(m.Groups[4].Value.ToString()),1);

                    return true;
                }
                return false;
            }
            catch (Exception EX)
            {
                // This also catches a FormatException from Convert.ToInt32 when a captured field
                // is empty or not numeric.
                Printf("\r\n AskUartcfg" + EX.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Reads the polling enable flag, the polling time and the string format flag from a
        /// "+POLL:" reply.
        /// </summary>
        bool AskPollTime()
        {
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                // The middle field is [^,]+, so it takes any run of non-comma text as the polling
                // time. Example: "+POLL:1,500,0" enables polling, sets PollingTime to "500" and
                // clears StrFormat.
                regex = new Regex(@"\+POLL:(\d),([^,]+),(\d)");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    // Compares directly against "0", so any other capture checks the box,
                    // including an empty one.
                    LoadCheckBoxChecked(ModbusEnable_bit, (m.Groups[1].Value.ToString() == "0" ? false : true));
                    // The polling time is copied as text without any range check.
                    LoadTextBoxText(PollingTime, m.Groups[2].Value.ToString());
                    LoadCheckBoxChecked(StrFormat, m.Groups[3].Value.ToString() == "0" ? false : true);
                    return true;
                }
                return false;
            }
            catch (Exception EX)
            {
                Printf("\r\n AskPollTime" + EX.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Sets MessageTransprant from the single digit in "+WORKMODE:n". Unlike the other parsers
        /// there is no try/catch, so an exception from the helpers reaches the caller.
        /// </summary>
        bool AskWorkMode()
        {

            Regex regex;
            Match m;
            string s = strComRecv.Replace(" ", "");     //去掉空格
            regex = new Regex(@"\+WORKMODE:(\d)");
            m = regex.Match(s);
            if (m.Groups.Count == 2)    //判断条件
            {
                LoadCheckBoxChecked(MessageTransprant, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                return true;
            }
            return false;
        }
        // +POLLSTR:1,0,0,"null"
        bool AskPollStr()
        {
            // Loads the ten custom polling strings. Each "+POLLSTR:k,a,b,"text"" line feeds the
            // CrcEn k check box, the crc k check box and the str k text box. A channel reported as
            // unreadable adds its own line to strError, and the other channels are still
            // processed.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                                                            //1
                regex = new Regex(@"\+POLLSTR:1,(\d),(\d),\""([^\""]*)\""");
                // The channel number is a literal in the pattern, and the quoted text may be empty
                // but cannot contain a quote. Because spaces were stripped beforehand, a stored
                // value "a b" arrives as "ab".
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    // Using the sample line +POLLSTR:1,0,0,"null": CrcEn1 gets "0", crc1 gets "0"
                    // and str1 gets "null".
                    LoadCheckBoxChecked(CrcEn1, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc1, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str1, m.Groups[3].Value.ToString());
                }
                else
                {
                    // strError is appended to, never reset here, so messages build up across the
                    // reader calls until something clears it.
                    strError += "\r\n 自定义轮询 字串1 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+POLLSTR:2,(\d),(\d),\""([^\""]*)\""");
                // Channel 2 uses the same three-field layout; only the literal index and the
                // target controls change.
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn2, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc2, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str2, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串2 读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+POLLSTR:3,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn3, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc3, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str3, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串3 读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+POLLSTR:4,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn4, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc4, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str4, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串4 读取错误\r\n";
                }
                //5
                regex = new Regex(@"\+POLLSTR:5,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn5, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc5, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str5, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串5 读取错误\r\n";
                }
                //6
                regex = new Regex(@"\+POLLSTR:6,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn6, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc6, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str6, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串6 读取错误\r\n";
                }
                //7
                regex = new Regex(@"\+POLLSTR:7,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn7, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc7, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str7, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串7 读取错误\r\n";
                }
                //8
                regex = new Regex(@"\+POLLSTR:8,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn8, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc8, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str8, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串8 读取错误\r\n";
                }
                //9
                regex = new Regex(@"\+POLLSTR:9,(\d),(\d),\""([^\""]*)\""");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn9, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc9, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str9, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串9 读取错误\r\n";
                }
                //10
                regex = new Regex(@"\+POLLSTR:10,(\d),(\d),\""([^\""]*)\""");
                // "+POLLSTR:1," cannot match inside a "+POLLSTR:10," line, because the pattern
                // needs a comma right after the 1. Likewise this pattern needs "10," and so does
                // not match the channel 1 line.
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadCheckBoxChecked(CrcEn10, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadCheckBoxChecked(crc10, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(str10, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 自定义轮询 字串10 读取错误\r\n";
                }


                // Returns true even if some channels were reported in strError. Only an exception
                // makes the result false.
                return true;
            }


            catch (Exception EX)
            {
                // On an exception, the remaining channels are skipped and the controls already
                // loaded keep their new values.
                Printf("\r\n AskPollStr" + EX.Message.ToString());
                return false;
            }

        }


        /// <summary>
        /// Loads the protocol, target host and port for the four data channels from
        /// "+DSCADDR:k,"proto","host",port" lines.
        /// </summary>
        bool AskDSCADDR()
        {
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格

                // The channel index comes first here, unlike the DTUID, KEEPALIVE, DTUPACKET,
                // DTUCLOUD and IPPORT replies, where it comes last.
                regex = new Regex(@"\+DSCADDR:1,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    // The protocol text is upper-cased before the comparison. "tcp" or "TCP"
                    // selects index 0, and any other value, including "UDP" or an empty string,
                    // selects index 1.
                    LoadComboBoxSelectedIndex(dtulinkmode1, m.Groups[1].Value.ToString().ToUpper() == "TCP" ? 0 : 1);
                    // The host and port are copied verbatim as text; the port is digits only.
                    LoadTextBoxText(targetip1, m.Groups[2].Value.ToString());
                    LoadTextBoxText(targetport1, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 TCP/UDP 服务器 读取错误\r\n";
                }

                regex = new Regex(@"\+DSCADDR:2,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(dtulinkmode2, m.Groups[1].Value.ToString().ToUpper() == "TCP" ? 0 : 1);
                    LoadTextBoxText(targetip2, m.Groups[2].Value.ToString());
                    LoadTextBoxText(targetport2, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 TCP/UDP 服务器 读取错误\r\n";
                }

                regex = new Regex(@"\+DSCADDR:3,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(dtulinkmode3, m.Groups[1].Value.ToString().ToUpper() == "TCP" ? 0 : 1);
                    LoadTextBoxText(targetip3, m.Groups[2].Value.ToString());
                    LoadTextBoxText(targetport3, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 TCP/UDP 服务器 读取错误\r\n";
                }
                regex = new Regex(@"\+DSCADDR:4,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(dtulinkmode4, m.Groups[1].Value.ToString().ToUpper() == "TCP" ? 0 : 1);
                    LoadTextBoxText(targetip4, m.Groups[2].Value.ToString());
                    LoadTextBoxText(targetport4, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 TCP/UDP 服务器 读取错误\r\n";
                }

                // As in the other multi-channel readers, per-channel problems go only to strError
                // and the result stays true.
                return true;
            }


            catch (Exception EX)
            {
                // Logged with the method name, and false is returned.
                Printf("\r\n AskDSCADDR" + EX.Message.ToString());
                return false;
            }

        }
        //TCPKEEP:2,0,60,30,0
        bool AskTCPKEEP()
        {
            // Loads the protocol heartbeat settings for four channels from "+TCPKEEP:k,flag,a,b,c"
            // lines: one check box and three text boxes per channel.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格

                //1
                regex = new Regex(@"\+TCPKEEP:1,(\d),(\d+),(\d+),(\d+)");
                // The flag is a single digit and the three numeric fields accept any length. Using
                // the sample TCPKEEP:2,0,60,30,0 read with the channel 2 pattern: the flag is "0",
                // AgreementTime2 gets "60", AgreementSpace2 gets "30" and AgreementFrequency2 gets
                // "0".
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    // The enable digit becomes the check state through MyConvert.StringToBool; the
                    // three numbers are copied as text.
                    LoadCheckBoxChecked(AgreementHeart1, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(AgreementTime1, m.Groups[2].Value.ToString());
                    LoadTextBoxText(AgreementSpace1, m.Groups[3].Value.ToString());
                    LoadTextBoxText(AgreementFrequency1, m.Groups[4].Value.ToString());
                }
                else
                {
                    // Each channel's message names the channel so the user can tell which block
                    // was reported.
                    strError += "\r\n 通道1 协议心跳 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+TCPKEEP:2,(\d),(\d+),(\d+),(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadCheckBoxChecked(AgreementHeart2, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(AgreementTime2, m.Groups[2].Value.ToString());
                    LoadTextBoxText(AgreementSpace2, m.Groups[3].Value.ToString());
                    LoadTextBoxText(AgreementFrequency2, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 协议心跳 读取错误\r\n";
                }
 
                //3
                regex = new Regex(@"\+TCPKEEP:3,(\d),(\d+),(\d+),(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadCheckBoxChecked(AgreementHeart3, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(AgreementTime3, m.Groups[2].Value.ToString());
                    LoadTextBoxText(AgreementSpace3, m.Groups[3].Value.ToString());
                    LoadTextBoxText(AgreementFrequency3, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 协议心跳 读取错误\r\n";
                }


                //4
                regex = new Regex(@"\+TCPKEEP:4,(\d),(\d+),(\d+),(\d+)");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadCheckBoxChecked(AgreementHeart4, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(AgreementTime4, m.Groups[2].Value.ToString());
                    LoadTextBoxText(AgreementSpace4, m.Groups[3].Value.ToString());
                    LoadTextBoxText(AgreementFrequency4, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 协议心跳 读取错误\r\n";
                }


                // Returns true once all four channels have been tried.
                return true;
            }
            catch (Exception EX)
            {
                Printf("\r\n AskTCPKEEP" + EX.Message.ToString());
                return false;
            }
        }

        //+DTUID:0,0,0,"id",1

        bool AskDTUID()
        {
            // Loads the registration packet settings for four channels from
            // "+DTUID:mode,content,format,"data",k" lines, where the channel number k comes last.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                //1
                regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",1");
                // The trailing channel literal is what tells the four lines apart. Example:
                // +DTUID:0,0,0,"id",1 sets registmode1 and registcontent1 to index 0, converts
                // format "0" to a check state and puts "id" in registdata1.
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    // Mode and content are single digits used directly as combo box indices, so
                    // their order must follow the device's numbering.
                    LoadComboBoxSelectedIndex(registmode1, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadComboBoxSelectedIndex(registcontent1, Convert.ToInt32(m.Groups[2].Value.ToString()));
                    LoadCheckBoxChecked(registformat1, MyConvert.StringToBool(m.Groups[3].Value.ToString()));
                    LoadTextBoxText(registdata1, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 注册包  读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",2");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadComboBoxSelectedIndex(registmode2, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadComboBoxSelectedIndex(registcontent2, Convert.ToInt32(m.Groups[2].Value.ToString()));
                    LoadCheckBoxChecked(registformat2, MyConvert.StringToBool(m.Groups[3].Value.ToString()));
                    LoadTextBoxText(registdata2, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 注册包  读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",3");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadComboBoxSelectedIndex(registmode3, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadComboBoxSelectedIndex(registcontent3, Convert.ToInt32(m.Groups[2].Value.ToString()));
                    LoadCheckBoxChecked(registformat3, MyConvert.StringToBool(m.Groups[3].Value.ToString()));
                    LoadTextBoxText(registdata3, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 注册包  读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",4");
                m = regex.Match(s);
                if (m.Groups.Count == 5)    //判断条件
                {
                    LoadComboBoxSelectedIndex(registmode4, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadComboBoxSelectedIndex(registcontent4, Convert.ToInt32(m.Groups[2].Value.ToString()));
                    LoadCheckBoxChecked(registformat4, MyConvert.StringToBool(m.Groups[3].Value.ToString()));
                    LoadTextBoxText(registdata4, m.Groups[4].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 注册包  读取错误\r\n";
                }
                // Reached after all four channels have been tried, whatever was appended to
                // strError.
                return true;
            }

            catch (Exception EX)
            {
                Printf("\r\n AskDTUID" + EX.Message.ToString());
                return false;
            }
        }

        //KEEPALIVE:31,0,"DTU-Ping&Pong",1

        bool AskHeart()
        {
            // Loads the application heartbeat interval, format flag and content for four channels
            // from "+KEEPALIVE:interval,format,"content",k" lines.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                                                            //1
                regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",1");
                // The interval accepts any number of digits and the channel number comes last.
                // Example: +KEEPALIVE:31,0,"DTU-Ping&Pong",1 fills hearttime1 with "31" and heart1
                // with "DTU-Ping&Pong".
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    // The interval is copied as text, and the format digit becomes the heartformat
                    // check state.
                    LoadTextBoxText(hearttime1, m.Groups[1].Value.ToString());
                    LoadCheckBoxChecked(heartformat1, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(heart1, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 业务心跳 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",2");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadTextBoxText(hearttime2, m.Groups[1].Value.ToString());
                    LoadCheckBoxChecked(heartformat2, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(heart2, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 业务心跳 读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",3");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadTextBoxText(hearttime3, m.Groups[1].Value.ToString());
                    LoadCheckBoxChecked(heartformat3, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(heart3, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 业务心跳 读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",4");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadTextBoxText(hearttime4, m.Groups[1].Value.ToString());
                    LoadCheckBoxChecked(heartformat4, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    LoadTextBoxText(heart4, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 业务心跳 读取错误\r\n";
                }
                return true;
            }
            catch (Exception EX)
            {
                Printf("\r\n AskHeart" + EX.Message.ToString());
                return false;
            }
        }

        //"AT+DTUPACKET:1,100,1"  DTUPACKET:100,800,1

        bool AskDTUPacket()
        {
            // Loads the packing time and packing length for four channels from
            // "+DTUPACKET:time,length,k" lines.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                //1
                regex = new Regex(@"\+DTUPACKET:(\d+),(\d+),1");
                // Example: "+DTUPACKET:100,800,1" puts "100" in DTUPackedTime1 and "800" in
                // DTUPackedLen1.
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    // Both values are copied as text without any range check.
                    LoadTextBoxText(DTUPackedTime1, m.Groups[1].Value.ToString());
                    LoadTextBoxText(DTUPackedLen1, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 分包参数 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+DTUPACKET:(\d+),(\d+),2");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(DTUPackedTime2, m.Groups[1].Value.ToString());
                    LoadTextBoxText(DTUPackedLen2, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 分包参数 读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+DTUPACKET:(\d+),(\d+),3");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(DTUPackedTime3, m.Groups[1].Value.ToString());
                    LoadTextBoxText(DTUPackedLen3, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 分包参数 读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+DTUPACKET:(\d+),(\d+),4");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(DTUPackedTime4, m.Groups[1].Value.ToString());
                    LoadTextBoxText(DTUPackedLen4, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 分包参数 读取错误\r\n";
                }
                return true;
            }
            catch (Exception EX)
            {
                Printf("\r\n AskDTUPacket" + EX.Message.ToString());
                return false;
            }
        }

        //DTUCLOUD:0,"account","password",1

        bool AskDTUCLOUD()
        {
            // Loads the cloud type, account and password for four channels from
            // "+DTUCLOUD:type,"account","password",k" lines.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                //1
                regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",1");
                // The type is one digit, and both quoted fields may be empty but cannot contain
                // quotes or keep their spaces.
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    // The type digit is used directly as the Dtucloud combo box index.
                    LoadComboBoxSelectedIndex(Dtucloud1, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(DtuCloudaccount1, m.Groups[2].Value.ToString());
                    LoadTextBoxText(DtuCloudPassword1, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 云参数 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",2");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(Dtucloud2, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(DtuCloudaccount2, m.Groups[2].Value.ToString());
                    LoadTextBoxText(DtuCloudPassword2, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 云参数 读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",3");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(Dtucloud3, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(DtuCloudaccount3, m.Groups[2].Value.ToString());
                    LoadTextBoxText(DtuCloudPassword3, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 云参数 读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",4");
                m = regex.Match(s);
                if (m.Groups.Count == 4)    //判断条件
                {
                    LoadComboBoxSelectedIndex(Dtucloud4, Convert.ToInt32(m.Groups[1].Value.ToString()));
                    LoadTextBoxText(DtuCloudaccount4, m.Groups[2].Value.ToString());
                    LoadTextBoxText(DtuCloudPassword4, m.Groups[3].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 云参数 读取错误\r\n";
                }
                return true;
            }
            catch (Exception EX)
            {
                Printf("\r\n AskDTUCLOUD" + EX.Message.ToString());
                return false;
            }
        }
        //MQTT服务器
        bool AskMQTTPORT()
        {
            // Loads the MQTT server host and port for four channels from "+IPPORT:"host",port,k"
            // lines, with the channel number last.
            try
            {
                Regex regex;
                Match m;
                string s = strComRecv.Replace(" ", "");     //去掉空格
                //1
                regex = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),1");
                // Group 1 is the quoted host and group 2 the port digits. A reply such as
                // "+IPPORT:"host",1883,1" fills channel 1.
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    // The host and port are copied as text into the MqttIP and MqttPort boxes for
                    // that channel.
                    LoadTextBoxText(MqttIP1, m.Groups[1].Value.ToString());
                    LoadTextBoxText(MqttPort1, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道1 MQTT服务器 读取错误\r\n";
                }
                //2
                regex = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),2");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(MqttIP2, m.Groups[1].Value.ToString());
                    LoadTextBoxText(MqttPort2, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道2 MQTT服务器 读取错误\r\n";
                }
                //3
                regex = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),3");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(MqttIP3, m.Groups[1].Value.ToString());
                    LoadTextBoxText(MqttPort3, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道3 MQTT服务器 读取错误\r\n";
                }
                //4
                regex = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),4");
                m = regex.Match(s);
                if (m.Groups.Count == 3)    //判断条件
                {
                    LoadTextBoxText(MqttIP4, m.Groups[1].Value.ToString());
                    LoadTextBoxText(MqttPort4, m.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 通道4 MQTT服务器 读取错误\r\n";
                }
                // Returns true once all four channels have been tried, whatever was appended to
                // strError.
                return true;
            }
            catch (Exception EX)
            {
                // Logged with the method name, and false is returned.
                Printf("\r\n AskMQTTPORT" + EX.Message.ToString());
                return false;
            }
        }


    }
}
