/*
 * Turns AT-command replies from the device into the form's settings: per-channel MQTT
 * backup-server and HTTP values in chanParmArry, poll strings and JSON data points in dataCollect,
 * and UART2/GPS options in pFunction. Each parse failure adds a line to strError and parsing goes
 * on. Received serial text builds up in the shared strComRecv field through
 * serialPort1_DataReceived. ReadJSONSET sends its own query and parses that field once AtCmdIsOK
 * reports OK, while the analyse_* methods parse whatever reply text they are given. The rest of
 * the code refreshes the port list, converts between baud rates and list indexes, sends typed
 * text, and switches the product.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Reads the secondary MQTT server address, port, client id, account and password for four
        /// channels, plus each channel's block flag, from one reply. The trailing ",n" in each
        /// pattern picks the channel, so +IP2PORT:"host",1883,2 gives chanParmArry[1] the host
        /// "host" and the port string "1883".
        /// </summary>
        private void analyse_deputy_mqtt_info(string strComRecv)
        {
            try
            {
                Regex reg;
                Match mat;
                // Every pattern below is written without spaces. Spaces inside captured values,
                // such as a client id or password, are removed as well.
                string strReplace = strComRecv.Replace(" ", "");
                //通道1
                reg = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),1");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttip1 = mat.Groups[1].Value;
                    chanParmArry[0].RMqttPort1 = mat.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器参数 错误\r\n";
                }
                reg = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),2");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttip1 = mat.Groups[1].Value;
                    chanParmArry[1].RMqttPort1 = mat.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器参数 错误\r\n";
                }
                reg = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),3");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttip1 = mat.Groups[1].Value;
                    chanParmArry[2].RMqttPort1 = mat.Groups[2].Value;

                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器参数 错误\r\n";
                }
                reg = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),4");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttip1 = mat.Groups[1].Value;
                    chanParmArry[3].RMqttPort1 = mat.Groups[2].Value;

                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器参数 错误\r\n";
                }
                //通道1
                reg = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",1");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 2)
                {
                    chanParmArry[0].RMqttClientId1 = mat.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器CLIENTID 错误\r\n";
                }
                //通道2
                reg = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",2");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 2)
                {
                    chanParmArry[1].RMqttClientId1 = mat.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器CLIENTID 错误\r\n";
                }
                //通道3
                reg = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",3");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 2)
                {
                    chanParmArry[2].RMqttClientId1 = mat.Groups[1].Value;

                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器CLIENTID 错误\r\n";
                }
                //通道4
                reg = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",4");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 2)
                {
                    chanParmArry[3].RMqttClientId1 = mat.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器CLIENTID 错误\r\n";
                }
                //---通道1
                reg = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",1");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttAccount1 = mat.Groups[1].Value;
                    chanParmArry[0].RMqttPassword1 = mat.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器账号密码 错误\r\n";
                }
                //---通道2
                reg = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",2");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttAccount1 = mat.Groups[1].Value;
                    chanParmArry[1].RMqttPassword1 = mat.Groups[2].Value; ;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器账号密码 错误\r\n";
                }
                //---通道3
                reg = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",3");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttAccount1 = mat.Groups[1].Value;
                    chanParmArry[2].RMqttPassword1 = mat.Groups[2].Value;

                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器账号密码 错误\r\n";
                }
                //---通道4
                reg = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",4");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttAccount1 = mat.Groups[1].Value;
                    chanParmArry[3].RMqttPassword1 = mat.Groups[2].Value;

                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器账号密码 错误\r\n";
                }

                // Tab characters survive the space removal, so the first pattern needs the label
                // followed by exactly four tabs. If that fails, the bare +BLOCKINFO form is tried.
                // Each single digit goes to one channel in order, so +BLOCKINFO:1,0,0,1 sets
                // channels 1 and 4 to 1.
                reg = new Regex("MQTT屏蔽订阅\t\t\t\t\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                Regex reg2 = new Regex("\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                mat = reg.Match(strReplace);
                Match mat1 = reg2.Match(strReplace);
                if (mat.Groups.Count == 5)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(mat.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1= Convert.ToInt32(mat.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1= Convert.ToInt32(mat.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(mat.Groups[4].Value);
                }
                else if(mat1.Groups.Count == 5)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(mat1.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(mat1.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1 = Convert.ToInt32(mat1.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(mat1.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 屏蔽非订阅主题 错误\r\n";
                }
            }
            catch (Exception ex)
            {
                // Exceptions are printed, not rethrown. Fields assigned before the failure keep
                // their new values.
                Printf("\r\n ReadReserveMQTTParmeter" + ex.Message.ToString());
            }

        }

        /// <summary>
        /// Reads the custom poll settings, then up to 10 or 20 numbered poll strings depending on
        /// the model.
        /// </summary>
        private void analyse_poll_info(string strComRecv)
        {
            try
            {
                strComRecv = strComRecv.Replace(" ", "");
                string s;
                //获取自定义轮询参数
                regex = new Regex("\\+POLL:(\\d),(\\d+),(\\d)\\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].ToString());

                    dataCollect.PollingTime= match.Groups[2].ToString();
                    // analyse_json_info also writes jsonInterval, from +JSONASKINTERVAL. Whichever
                    // of the two methods runs later sets the final value.
                    dataCollect.jsonInterval = match.Groups[2].ToString();

                    pFunction.PollStrFormat = MyConvert.StringToBool(match.Groups[3].ToString());
                }
                else
                {
                    strError += "\r\n 读取 自定义轮询参数  错误\r\n";
                }
                int inum = 10;
                // The TAS_320C reads 20 strings only when its versionNumber is above 389: version
                // 390 gives 20, version 389 gives 10. The other listed models always get 20, and
                // any other device gets 10.
                if (equip == eName.TAS_320C && versionNumber > 389)
                {
                    inum = 20;
                }
                else if (equip == eName.TAS_LTE_363E || equip == eName.TAS_LTE_892CE)
                {
                    inum = 20;
                }
                else if (equip == eName.E39)
                {
                    inum = 20;
                }
                else
                {
                    inum = 10;
                }
                int i;
                for (i = 0; i < inum; i++)
                {
                    // For i = 0 the pattern starts "+POLLSTR1:". The colon right after the number
                    // stops it from matching a "+POLLSTR10:" line. The quoted text stops at the
                    // first double quote and must be followed directly by a CR.
                    s = "\\+POLLSTR" + (i + 1).ToString() + ":(\\d),(\\d),\\\"([^\\\"]*)\\\"\r";
                    regex = new Regex(s);
                    match = regex.Match(strComRecv);
                    // A poll string with no matching line keeps its earlier pollEn, pollStr and
                    // pollCrc values, and no error is noted. The three arrays need at least inum
                    // elements, otherwise the index exception goes to the catch below.
                    if (match.Groups.Count == 4)
                    {
                        dataCollect.pollEn[i] = MyConvert.StringToBool(match.Groups[1].Value.ToString());
                        dataCollect.pollStr[i] = match.Groups[3].Value.ToString();
                        // The reply order is enable, CRC flag, string, so group 2 goes to pollCrc
                        // and group 3 to pollStr.
                        dataCollect.pollCrc[i] = MyConvert.StringToBool(match.Groups[2].Value.ToString());

                    }
                    
                }
            }
            catch (Exception e)
            {
                Printf("\r\n ReadPollParameter " + e.Message.ToString());
            }
        }

        /// <summary>
        /// Reads HTTP mode, URL and header for four channels. Spaces are not removed here, so each
        /// pattern keeps the space after the colon. There is no try/catch, so a conversion or index
        /// exception reaches the caller.
        /// </summary>
        private void analyse_http_info(string strComRecv)
        {
            //获取通道1参数
            Regex reg = new Regex("\\+HTTPEN: 1,(\\d),(\\d),(\\d)\\r");
            Match mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 4)
            {
                chanParmArry[0].HTTPMode1 = Convert.ToInt32(mat.Groups[1].ToString());
                chanParmArry[0].HTTPHeadMode1 = Convert.ToInt32(mat.Groups[2].ToString());
                chanParmArry[0].HTTPReconnectMode1 = Convert.ToInt32(mat.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTP参数   错误\r\n";
            }
            //获取通道2参数
            reg = new Regex("\\+HTTPEN: 2,(\\d),(\\d),(\\d)\\r");
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 4)
            {

                chanParmArry[1].HTTPMode1 = Convert.ToInt32(mat.Groups[1].ToString());
                chanParmArry[1].HTTPHeadMode1 = Convert.ToInt32(mat.Groups[2].ToString());
                chanParmArry[1].HTTPReconnectMode1 = Convert.ToInt32(mat.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTP参数   错误\r\n";
            }
            //获取通道3参数
            reg = new Regex("\\+HTTPEN: 3,(\\d),(\\d),(\\d)\\r");
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 4)
            {
                chanParmArry[2].HTTPMode1 = Convert.ToInt32(mat.Groups[1].ToString());
                chanParmArry[2].HTTPHeadMode1 = Convert.ToInt32(mat.Groups[2].ToString());
                chanParmArry[2].HTTPReconnectMode1 = Convert.ToInt32(mat.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道3 HTTP参数   错误\r\n";
            }
            //获取通道4参数
            reg = new Regex("\\+HTTPEN: 4,(\\d),(\\d),(\\d)\\r");
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 4)
            {
                chanParmArry[3].HTTPMode1 = Convert.ToInt32(mat.Groups[1].ToString());
                chanParmArry[3].HTTPHeadMode1 = Convert.ToInt32(mat.Groups[2].ToString());
                chanParmArry[3].HTTPReconnectMode1 = Convert.ToInt32(mat.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道4 HTTP参数   错误\r\n";
            }

            //--获取通道1 URL
            reg = new Regex("\\+HTTPURL: 1,(\\d+),");//获取URL LEN
            // The first pattern only confirms that the line exists with a numeric length. The
            // second takes the URL from after that length up to the end of the line, not by the
            // count.
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int URL1_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPURL: 1,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPURL1 = mat.Groups[2].Value.ToString();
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

            //--获取通道2 URL
            reg = new Regex("\\+HTTPURL: 2,(\\d+),");//获取URL LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int URL2_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPURL: 2,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPURL1 = mat.Groups[2].Value.ToString();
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
            //--获取通道3 URL
            reg = new Regex("\\+HTTPURL: 3,(\\d+),");//获取URL LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int URL3_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPURL: 3,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPURL1 = mat.Groups[2].Value.ToString();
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
            //--获取通道4 URL
            reg = new Regex("\\+HTTPURL: 4,(\\d+),");//获取URL LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int URL4_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPURL: 4,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPURL1 = mat.Groups[2].Value.ToString();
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

            //--获取通道1 HTTPHEAD
            reg = new Regex("\\+HTTPHEAD: 1,(\\d+),");//获取HTTPHEAD LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                // Parsing a length that does not fit in an int throws here, and the exception
                // leaves the method.
                int HTTPHEAD1_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                // Channel 1's header is read by exact character count with [\s\S], so it may
                // contain CR/LF. With length 5 and the text "ab\r\ncd", the capture is "ab\r\nc".
                // If fewer characters follow than the length says, the match fails and an error is
                // noted.
                reg = new Regex("\\+HTTPHEAD: 1,(\\d+),([\\s\\S]{" + HTTPHEAD1_LEN.ToString() + "})");//指定长度读取HTTPHEAD
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPHeadInformation1 = mat.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTPHEAD内容   错误\r\n";
            }
            //--获取通道2 HTTPHEAD
            reg = new Regex("\\+HTTPHEAD: 2,(\\d+),");//获取HTTPHEAD LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int HTTPHEAD1_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                // Channels 2 to 4 take the header only up to the end of its first line, the same
                // way the URLs are read.
                reg = new Regex("\\+HTTPHEAD: 2,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPHeadInformation1 = mat.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTPHEAD内容   错误\r\n";
            }
            //--获取通道3 HTTPHEAD
            reg = new Regex("\\+HTTPHEAD: 3,(\\d+),");//获取HTTPHEAD LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int HTTPHEAD1_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPHEAD: 3,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPHeadInformation1 = mat.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道3 HTTPHEAD内容   错误\r\n";
            }
            //--获取通道4 HTTPHEAD
            reg = new Regex("\\+HTTPHEAD: 4,(\\d+),");//获取HTTPHEAD LEN
            mat = reg.Match(strComRecv);
            if (mat.Groups.Count == 2)
            {
                int HTTPHEAD1_LEN = Convert.ToInt32(mat.Groups[1].ToString());
                reg = new Regex("\\+HTTPHEAD: 4,(\\d+),(.*)\r");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPHeadInformation1 = mat.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道4 HTTPHEAD内容   错误\r\n";
            }
        }

        /// <summary>
        /// Reads the UART2 settings and the GPS options into pFunction.
        /// </summary>
        private void analyse_gps_info(string strComRecv)
        {
            try
            {

                Regex reg;
                Match mat;
                string strReplace = strComRecv.Replace(" ", "");
                //--获取串口2功能模式

                reg = new Regex("\\+UART2CFG:(\\d),(\\d+),(\\d),(\\d),(\\d)");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 6)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(mat.Groups[1].ToString());
                    // The baud text is stored as a list index through ReturnBaudRateNum: "9600"
                    // becomes 5, and any unlisted rate becomes -1.
                    pFunction.SerialPort2BaudRate = ReturnBaudRateNum(mat.Groups[2].ToString());

                    pFunction.SerialProt2DataLen = Convert.ToInt32(mat.Groups[3].ToString());
                    pFunction.SerialPort2Parity = Convert.ToInt32(mat.Groups[4].ToString());
                    pFunction.SerialPort2Stopbit = Convert.ToInt32(mat.Groups[5].ToString());
                }
                else
                {
                    strError += "\r\n 读取 串口2   错误\r\n";
                }
                //--获取GPS参数
                reg = new Regex("\\+GPSCFG:(\\d+),(\\d+),(\\d+),(\\d)");
                // Recomputes the same space-free text that was built earlier in this method.
                strReplace = strComRecv.Replace(" ", "");
                mat = reg.Match(strReplace);
                if (mat.Groups.Count == 5)
                {
                    // The first number is a bit mask, and bits 0x01 to 0x20 become GPS0 to GPS5. A
                    // value of 5 sets GPS0 and GPS2 and clears the rest. Higher bits are ignored.
                    int intcheckboxValue = Convert.ToInt32(mat.Groups[1].Value);

                    pFunction.GPS0 = MyConvert.IntToBool(intcheckboxValue & 0x01);
                    pFunction.GPS1 = MyConvert.IntToBool(intcheckboxValue & 0x02);
                    pFunction.GPS2 = MyConvert.IntToBool(intcheckboxValue & 0x04);
                    pFunction.GPS3 = MyConvert.IntToBool(intcheckboxValue & 0x08);
                    pFunction.GPS4 = MyConvert.IntToBool(intcheckboxValue & 0x10);
                    pFunction.GPS5 = MyConvert.IntToBool(intcheckboxValue & 0x20);


                    // The second captured number is stored in GPS7 and the third in GPS6, both as
                    // strings.
                    pFunction.GPS7 = mat.Groups[2].Value;
                    pFunction.GPS6 = mat.Groups[3].Value;

                    pFunction.GPS8 = Convert.ToInt32(mat.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 GPS参数   错误\r\n";
                }
            }
            catch (Exception e)
            {
                Printf("\r\n ReadGPSInformation" + e.Message.ToString());
            }
        }

        /// <summary>
        /// Unlike the analyse_* methods, this method sends its own query. It reads the shared
        /// strComRecv field only after AtCmdIsOK reports "OK" within waitTime. Otherwise it notes
        /// an error and returns at once.
        /// </summary>
        private void ReadJSONSET()
        {
            try
            {
                int num = 10;
                int nu = 20;

                //获取JSON ASCII协议上报模式参数
                SerialPortWrite("AT+JSONSET?", true);
                if (!AtCmdIsOK("OK", waitTime)) { strError += "\r\n 读取 JSONSET 错误\r\n"; return; }
                // Writes the space-free text back into the shared receive field, so later readers
                // of that field also see it without spaces.
                strComRecv = strComRecv.Replace(" ", "");
                Regex reg = new Regex("\\+JSONSET:(\\d),(\\d)\\r");
                Match mat = reg.Match(strComRecv);
                // "+JSONSET:1,5\r" stores 1 in dataCollect.comboBox1.
                if (mat.Success)
                {

                    dataCollect.comboBox1 = Convert.ToInt32(mat.Groups[1].Value.ToString());
                    nu = Convert.ToInt32(mat.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 读取 JSONSET  错误\r\n";
                }
            }
            catch (Exception e)
            {
                Printf("\r\n ReadJSONSET " + e.Message.ToString());
            }
        }

        /// <summary>
        /// Fills all 128 data points dP[0..127] in three passes: key settings, register settings,
        /// custom values. Any entry without a matching line is reset to defaults. The method
        /// returns true even if some lines are missing and false only on an exception. dP must hold
        /// at least 128 entries.
        /// </summary>
        private bool analyse_json_info(string strComRecv)
        {
            try
            {
                strComRecv = strComRecv.Replace(" ", "");
                int num = 128;
                Regex reg;
                Match mat;
                string s;
                int i;
                for (i = 0; i < num; i++)
                {
                    // The line for entry n reads +JSONCFG:n,en,"key",from,x followed by CRLF. The
                    // comma after n keeps "+JSONCFG:1," from matching the line for entry 12.
                    s = "\\+JSONCFG:" + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                    reg = new Regex(s);
                    mat = reg.Match(strComRecv);
                    if (mat.Groups.Count == 5)
                    {
                        dataCollect.dP[i].CboEn = Convert.ToInt32(mat.Groups[1].Value.ToString());
                        dataCollect.dP[i].TxtKeyStr = mat.Groups[2].Value.ToString();
                        dataCollect.dP[i].CboDFrom = Convert.ToInt32(mat.Groups[3].Value.ToString());
                    }
                    else
                    {
                        dataCollect.dP[i].CboEn = 0;
                        // The default key carries the one-based number, so entry 0 gets "KeyStr1".
                        dataCollect.dP[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                        dataCollect.dP[i].CboDFrom = 0;
                    }
                }
                for (i = 0; i < num; i++)
                {
                    // Eleven groups end in CRLF. Group 8 accepts an optional minus sign, as in -2.
                    // The quoted unit cannot contain a double quote.
                    s = "\\+REGCFG:" + (i + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),([\\-]{0,1}[\\d]{1,}),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
                    reg = new Regex(s);
                    mat = reg.Match(strComRecv);
                    if (mat.Groups.Count == 12)
                    {
                        dataCollect.dP[i].TxtSAddr = mat.Groups[1].Value.ToString();
                        // The function code from the reply is stored minus one as a list index.
                        // Code 3 becomes 2, which is the same as the default set below.
                        dataCollect.dP[i].CboFNum =  Convert.ToInt32(mat.Groups[2].Value.ToString()) - 1;//功能码名称和FnNum是对应的，因此值一定要注意，不能轻易改变
                        dataCollect.dP[i].TxtRAddr = mat.Groups[3].Value.ToString();
                        dataCollect.dP[i].CboDFormat = Convert.ToInt32(mat.Groups[5].Value.ToString());
                        dataCollect.dP[i].CboDOrder = Convert.ToInt32(mat.Groups[7].Value.ToString());
                        // Group 8 is shifted by 9 to give a list index: -2 becomes 7, and 0
                        // becomes 9, the default.
                        dataCollect.dP[i].CboMult = Convert.ToInt32(mat.Groups[8].Value.ToString()) + 9;
                        dataCollect.dP[i].TxtUinit = mat.Groups[9].Value.ToString();
                        dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(mat.Groups[10].Value.ToString());
                        dataCollect.dP[i].TxtNextDelay = mat.Groups[11].Value.ToString();
                    }
                    else
                    {
                        dataCollect.dP[i].TxtSAddr = "1";
                        dataCollect.dP[i].CboFNum = 2;//功能码名称和FnNum是对应的，因此值一定要注意，不能轻易改变
                        // The default register address grows with the entry: entry 0 gets "101"
                        // and entry 127 gets "228".
                        dataCollect.dP[i].TxtRAddr = (101 + i).ToString();
                        dataCollect.dP[i].CboDFormat = 0;
                        dataCollect.dP[i].CboDOrder = 0;
                        dataCollect.dP[i].CboMult = 9;
                        dataCollect.dP[i].TxtUinit = "";
                        dataCollect.dP[i].CboIsQuoto = 0;
                        dataCollect.dP[i].TxtNextDelay = "3000";
                    }
                }
                for (i = 0; i < num; i++)
                {
                    // Unlike the two passes above, this pattern needs no CRLF after the closing
                    // quote.
                    s = "\\+JSONCUSTOMVALUE:" + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                    reg = new Regex(s);
                    mat = reg.Match(strComRecv);
                    if (mat.Groups.Count == 2)
                    {
                        dataCollect.dP[i].uIputStr = mat.Groups[1].Value.ToString();
                    }
                    else
                    {
                        dataCollect.dP[i].uIputStr = "";
                    }
                }

                // Packet format, publish interval and group interval are independent. A missing
                // line only adds a note, and parsing continues.
                reg = new Regex("\\+JSONFORMAT:(\\d+)\\r\\n");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 2)
                {
                    dataCollect.jsonPacketFormat = Convert.ToInt32(mat.Groups[1].Value.ToString());
                }
                else
                {
                    strError += "\r\n JSONFORMAT 读取错误\r\n";
                }

                reg = new Regex("\\+JSONPUBTIME:(\\d+)\\r\\n");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 2)
                {
                    dataCollect.TxtJsonPubTime = mat.Groups[1].Value.ToString();
                }
                else
                {
                    strError += "\r\n JSON 上报间隔 读取错误\r\n";
                }

                reg = new Regex("\\+JSONASKINTERVAL:(\\d+)\\r\\n");
                mat = reg.Match(strComRecv);
                if (mat.Groups.Count == 2)
                {
                    dataCollect.jsonInterval = mat.Groups[1].Value.ToString();

                }
                else
                {
                    strError += "\r\n 数据点采集  组间隔 读取错误\r\n";
                }
                // dPIndex goes back to the first data point only when parsing finished. The
                // exception path leaves it unchanged.
                dPIndex = 0;
                return true;
            }
            catch (Exception e)
            {
                Printf("\r\n" + e.ToString());
                return false;
            }
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread. The closing and listening flags
        /// coordinate with the UI code that closes the port.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (closing)//如果正在关闭，忽略操作，直接返回，尽快的完成串口监听线程的一次循环

                    return;
                listening = true;//设置标记，说明已经开始处理数据，一会儿要使用系统UI的。



                // The 200 ms pause lets more of a reply arrive so that one read collects more of
                // it. Bytes that arrive afterwards raise the event again.
                Thread.Sleep(200);
                // The byte count is captured once, and the buffer is sized to exactly that count.
                int n = serialPort1.BytesToRead;//先记录下来，免得做了一次Read()，缓冲区的字节数发生了变化

                byte[] buf = new byte[n];//声明一个临时数组存储当前来的串口数据

                serialPort1.Read(buf, 0, n);//读取缓冲数据

                if (isHexDisplay)
                {
                    // In hex mode the data is still decoded with the system ANSI code page and
                    // appended to strComRecv, so AT reply parsing works in either display mode.
                    strComRecv += Encoding.Default.GetString(buf);
                    if (needDataSource)
                        Printf("\r\n->Rx:", SystemColors.WindowText);
                    for (int p = 0; p < n; p++)
                    {
                        // Each byte prints as two uppercase hex digits and a space, so a byte of
                        // 13 shows as "0D ".
                        Printf(buf[p].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    string str = Encoding.Default.GetString(buf);
                    // While waitReturn is set, received text is not echoed but is still added to
                    // strComRecv for the parsers.
                    if (waitReturn)
                    {

                    }
                    else
                    {
                        if (!needDataSource)
                            Printf(str, SystemColors.WindowText);
                        else
                            Printf("\r\n->Rx" + str, SystemColors.WindowText);
                    }
                    strComRecv += str;
                }
            }
            catch (Exception ex)
            {
                Printf(ex.Message.ToString() + "\r\n");

            }
            finally
            {
                // Also runs after the early return for closing and after an exception, so the flag
                // is always cleared.
                listening = false;//我用完了，ui可以关闭串口了。
            }
        }

        /// <summary>
        /// Runs ChooseProductHandle, opens a new InitForm and closes this form.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (OPenPort.InvokeRequired)
                {
                    // BeginInvoke only queues ChooseProductHandle on the UI thread. The lines
                    // below show InitForm and close this form without waiting for it.
                    OPenPort.BeginInvoke(new Action(() =>
                    {
                        ChooseProductHandle();
                    }));

                    InitForm initfor = new InitForm();
                    initfor.Show();
                    this.Close();
                    return;

                }
                else
                {
                    ChooseProductHandle();
                    InitForm initform2 = new InitForm();
                    initform2.Show();
                    this.Close();
                    return;
                }
            }

            catch (Exception ex)
            {
                MessageBox.Show("\r\n ChooseProduct " + ex.Message.ToString());
            }
        }
        //----------------------通信功能--------------------------------
        private void RefreshPortButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Called from the click handler, BeginInvoke postpones the refresh until after the
                // handler returns. Exceptions inside the refresh are caught in
                // AsynchrousRefreshPort.
                RefreshPortButton.BeginInvoke(new SpecialDelegate(AsynchrousRefreshPort));            
            }
            catch (Exception ex)
            {
                Printf("\r\n RefreshPortButton_Click" + ex.Message.ToString());
            }
        }

        private void AsynchrousRefreshPort()
        {
            try
            {
                comboBox_comport.Items.Clear();
                foreach (string portName in System.IO.Ports.SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(portName);
                    // Setting index 0 inside the loop keeps the first port selected. With no ports
                    // the list stays empty and nothing is selected.
                    comboBox_comport.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n AsynchrousRefreshPort" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Maps baud text to list indexes 0 to 8, from fastest to slowest: "4800" gives 6 and any
        /// other text gives -1.
        /// </summary>
        public int ReturnBaudRateNum(string baudrate)
        {
            switch (baudrate)
            {
                case "115200":
                    return 0;
                case "57600":
                    return 1;
                case "38400":
                    return 2;
                case "19200":
                    return 3;
                case "14400":
                    return 4;
                case "9600":
                    return 5;
                case "4800":
                    return 6;
                case "2400":
                    return 7;
                case "1200":
                    return 8;
                default:
                    return -1;
            }
        }

        /// <summary>
        /// Reverse of ReturnBaudRateNum: 6 gives 4800. For the nine listed rates,
        /// GetBaudRate(ReturnBaudRateNum(x)) returns x. Any other index gives -1.
        /// </summary>
        public int GetBaudRate(int num)
        {
            switch (num)
            {
                case 0:
                    return 115200;
                case 1:
                    return 57600;
                case 2:
                    return 38400;
                case 3:
                    return 19200;
                case 4:
                    return 14400;
                case 5:
                    return 9600;
                case 6:
                    return 4800;
                case 7:
                    return 2400;
                case 8:
                    return 1200;
                default:
                    return -1;
            }
        }

        private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Only Ctrl+Enter with no other modifier sends. Enter alone or Ctrl+Shift+Enter
                // does nothing here.
                if (e.KeyData == (Keys.Enter | Keys.Control))
                {
                    string sendStr = GetTextBoxText(textBox_comsend);
                    // Removes one trailing CRLF, so "AT\r\n" is sent as "AT", plus a fresh CRLF if
                    // addNewLine is set.
                    if (sendStr.EndsWith("\r\n"))
                        sendStr = sendStr.Substring(0, sendStr.Length - 2);
                    // Clearing waitReturn lets serialPort1_DataReceived echo the reply to this
                    // manual command.
                    waitReturn = false;

                    if (!isSerialPortOpen)
                    {
                        Printf("未打开串口" + "\r\n");
                        return;
                    }
                    if (needHexSend)
                    {
                        ButtonSendHexDataKey(sendStr);
                    }
                    else
                    {
                        byte[] strSend;
                        Encoding encoding_GB2312 = Encoding.GetEncoding("GB2312");//编码
                        if (addNewLine)
                        {
                            // The UTF-8 bytes of the text are converted to GB2312 bytes. ASCII
                            // text such as "AT" is unchanged.
                            strSend = Encoding.Convert(Encoding.UTF8, encoding_GB2312, Encoding.UTF8.GetBytes(sendStr + "\r\n"));//调整后   
                        }
                        else
                        {
                            strSend = Encoding.Convert(Encoding.UTF8, encoding_GB2312, Encoding.UTF8.GetBytes(sendStr));//调整后   
                        }
                        serialPort1.Write(strSend, 0, strSend.Length);
                        if (needDataSource)
                        {
                            // The log shows the text box contents, not the bytes sent, so it can
                            // include the trailing line break.
                            Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }

                    }
                    textBox_comsend.BeginInvoke(new Action(() =>
                    {
                        // Drops the last two characters, treated as the line break left by the
                        // keystroke, then puts the caret at the end. This is skipped when the port
                        // is closed, because that path returns earlier.
                        textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);
                        textBox_comsend.Focus();                     //获取键盘焦点
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);  //将插入符号放到最后
                        textBox_comsend.ScrollToCaret();
                    }));
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ButtonSendClick" + ex.Message.ToString());
            }
        }
    }
}
