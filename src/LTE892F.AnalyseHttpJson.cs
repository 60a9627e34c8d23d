/*
 * Turns the AT command replies collected in the shared strComRecv buffer into device settings, and
 * holds the serial port and user interface handlers that fill and use that buffer.
 * serialPort1_DataReceived appends every received byte to strComRecv. ReadJSONSET sends its own
 * query and parses the buffer itself, while each analyse_ method takes a reply string and parses
 * that. Each parser removes the spaces first and then matches one regular expression per field and
 * per channel. Matches are copied into chanParmArry (four channels), dataCollect or pFunction. A
 * field that is not found usually adds a message to strError and parsing goes on.
 * ReturnBaudRateNum and GetBaudRate convert between baud rates and list indexes, and Ctrl+Enter in
 * the send box writes a line to the port.
 */
namespace TALVEBEX
{
   #region 命名空间
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.IO.Ports;
    using System.Windows.Forms.DataVisualization.Charting;
    using System.Text.RegularExpressions;
    using System.Web.Script.Serialization;
    #endregion
    public partial class LTE892F :Form
    {
        /// <summary>
        /// Reads the backup MQTT server settings for channels 1 to 4 from one reply. Each field is
        /// searched anywhere in the space-stripped text, so the lines can come in any order. A
        /// field that is not found adds its own message to strError, and the remaining fields are
        /// still tried.
        /// </summary>
        private void analyse_deputy_mqtt_info(string strComRecv)
        {
            try
            {
                Regex regex;
                Match match;
                // Removing every space before matching also removes spaces inside the captured
                // values, so an address, client id, account or password that contains spaces is
                // stored without them.
                string strsubComRecv = strComRecv.Replace(" ", "");
                // The number after the last comma selects the channel. The greedy (.*) runs to the
                // last quote-comma-digits-comma-1 on the same line. For example,
                // +IP2PORT:"a.b",1883,1 gives host a.b and port "1883" for chanParmArry[0]. The
                // port is kept as a string.
                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),1");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[0].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器参数 错误\r\n";
                }
                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),2");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[1].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器参数 错误\r\n";
                }
                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),3");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[2].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器参数 错误\r\n";
                }
                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),4");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器参数 错误\r\n";
                }
                // The client id uses the same scheme: the text between the quotes is the value,
                // and the number after the last comma selects the channel (1 goes to
                // chanParmArry[0]).
                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",1");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[0].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器CLIENTID 错误\r\n";
                }
                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",2");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[1].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器CLIENTID 错误\r\n";
                }
                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",3");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[2].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器CLIENTID 错误\r\n";
                }
                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",4");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[3].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器CLIENTID 错误\r\n";
                }
                // There are two quoted fields, account and then password. Both groups are greedy,
                // so if the line holds more quotes, the split between the two falls as late on the
                // line as the pattern allows.
                regex = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",1");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[0].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器账号密码 错误\r\n";
                }
                regex = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",2");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[1].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器账号密码 错误\r\n";
                }
                regex = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",3");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[2].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器账号密码 错误\r\n";
                }
                regex = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",4");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器账号密码 错误\r\n";
                }
                Regex regex1;
                Regex regex2;
                Match match1;
                Match match2;
                // The labelled form, a label and four tabs before +BLOCKINFO, is tried first, and
                // the bare form is only used if it fails. Tabs are not removed by the space
                // stripping. When a reply holds more than one +BLOCKINFO, the two patterns can
                // pick different ones.
                regex1 = new Regex("MQTT屏蔽订阅\t\t\t\t\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                regex2 = new Regex("\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                match1 = regex1.Match(strsubComRecv);
                match2 = regex2.Match(strsubComRecv);
                // The four single digits go to the channels in order. For example,
                // +BLOCKINFO:1,0,0,1 sets CloseSubtopic1 to 1 on channels 1 and 4 and to 0 on
                // channels 2 and 3. Each group is one digit, so Convert.ToInt32 cannot overflow
                // here.
                if (match1.Groups.Count == 5)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(match1.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(match1.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1 = Convert.ToInt32(match1.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(match1.Groups[4].Value);
                }
                else if (match2.Groups.Count == 5)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(match2.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(match2.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1 = Convert.ToInt32(match2.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(match2.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 屏蔽非订阅主题 错误\r\n";
                }
            }
            catch (Exception error)
            {
                // Any exception, such as one from the Replace call, stops parsing at that point.
                // Fields copied before it keep their new values.
                Printf("\r\n ReadReserveMQTTParmeter"+error.Message.ToString()); 
            }

          }
        /// <summary>
        /// Reads the polling setup: first the +POLL line, then 10 or 20 +POLLSTRn lines, depending
        /// on equip. Unlike the other parsers, it uses the class-level regex and match fields, so
        /// it shares them with analyse_http_info.
        /// </summary>
        private void analyse_poll_info(string strComRecv)
        {
            try
            {
                
                string strsubComRecv = strComRecv.Replace(" ", "");
                // A carriage return must follow the third digit directly. For example,
                // +POLL:1,500,0 followed by \r gives PollMode 1, PollingTime and jsonInterval both
                // "500", and PollStrFormat converted from "0".
                regex = new Regex("\\+POLL:(\\d),(\\d+),(\\d)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 4)
                {
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].ToString());
                    dataCollect.PollingTime = match.Groups[2].ToString();
                    // analyse_json_info also writes jsonInterval, from +JSONASKINTERVAL, so
                    // whichever of the two parsers runs last decides the value.
                    dataCollect.jsonInterval= match.Groups[2].ToString();
                    pFunction.PollStrFormat = MyConvert.StringToBool(match.Groups[3].ToString());
                }
                else
                {
                    strError += "\r\n 读取 自定义轮询参数  错误\r\n";
                }
                int pollCount = 0;
                int lineCount = 0;
                // The number of lines depends on the model. It is 20 for TAS_LTE_361C above
                // version 389, and 20 for TAS_LTE_363E, TAS_LTE_892CE and E39. Every other case
                // gets 10, including a 361C at version 389 or below.
                if (equip == eName.TAS_LTE_361C && versionNumber > 389)
                {
                    lineCount = 20;
                }
                else if (equip == eName.TAS_LTE_363E|| equip==eName.TAS_LTE_892CE)
                {
                    lineCount = 20;
                }
                else if (equip == eName.E39)
                {
                    lineCount = 20;
                }
                else
                {
                    lineCount = 10;
                }

                // dataCollect.pollEn, pollStr and pollCrc must each hold at least lineCount
                // entries. Otherwise the index throws, and the catch below ends the loop early.
                for (pollCount = 0; pollCount < lineCount; pollCount++)
                { 
                    string  strReg;
                    // The colon right after the index stops +POLLSTR1 from matching +POLLSTR10 to
                    // +POLLSTR19. The string is taken between the quotes; it cannot contain a
                    // quote but may be empty. For example, +POLLSTR3:1,0,"abc" followed by \r
                    // fills index 2: enable from "1", crc from "0" and the text "abc".
                    strReg = "\\+POLLSTR" + (pollCount + 1).ToString() + ":(\\d),(\\d),\\\"([^\\\"]*)\\\"\r";
                    regex = new Regex(strReg);
                    match = regex.Match(strsubComRecv);
                    // A missing or malformed line is skipped without any strError entry, and the
                    // values already at that index stay unchanged.
                    if (match.Groups.Count == 4)
                    {
                        dataCollect.pollEn[pollCount] = MyConvert.StringToBool(match.Groups[1].Value.ToString());
                        dataCollect.pollStr[pollCount] = match.Groups[3].Value.ToString();
                        dataCollect.pollCrc[pollCount] = MyConvert.StringToBool(match.Groups[2].Value.ToString());
                    }
                }
            }
            catch (Exception er)
            {
                // The message names ReadPollParameter, and lines parsed before the exception keep
                // their new values.
                Printf("\r\n ReadPollParameter "+er.Message.ToString());
            }
           
        }
        /// <summary>
        /// Reads the HTTP settings for four channels: mode flags, URL and header text. This method
        /// has no try block, so an exception from Replace or Convert.ToInt32 goes to the caller.
        /// Missing lines only add messages to strError.
        /// </summary>
        private void analyse_http_info(string strComRecv)
        {
            string strsubComRecv = strComRecv.Replace(" ", "");
            //通道1 HTTP 参数
            regex = new Regex("\\+HTTPEN:1,(\\d),(\\d),(\\d)\r");
            // Each +HTTPEN line gives the channel number first and then three single digits. For
            // example, +HTTPEN:2,1,0,1 followed by \r sets channel 2 HTTPMode1 to 1, HTTPHeadMode1
            // to 0 and HTTPReconnectMode1 to 1.
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[0].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[0].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTP参数   错误\r\n";
            }
            regex = new Regex("\\+HTTPEN:2,(\\d),(\\d),(\\d)\r");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[1].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTP参数   错误\r\n";
            }
            regex = new Regex("\\+HTTPEN:3,(\\d),(\\d),(\\d)\r");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[2].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[2].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道3 HTTP参数   错误\r\n";
            }
            regex = new Regex("\\+HTTPEN:4,(\\d),(\\d),(\\d)\r");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[3].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[3].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[3].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道4 HTTP参数   错误\r\n";
            }
            //通道1 URL
            regex = new Regex("\\+HTTPURL:1,(\\d+),");
            // The URL is read in two steps. The first pattern only finds a +HTTPURL line with its
            // length. The second takes everything after the length field up to the last carriage
            // return before the next line feed, so a URL that contains commas is kept whole. A
            // missing line and an unmatched content part give different messages.
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numUrlLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:1,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPURL1 = match.Groups[2].Value.ToString();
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
            regex = new Regex("\\+HTTPURL:2,(\\d+),");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numUrlLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:2,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPURL1 = match.Groups[2].Value.ToString();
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
            regex = new Regex("\\+HTTPURL:3,(\\d+),");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numUrlLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:3,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPURL1 = match.Groups[2].Value.ToString();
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
            regex = new Regex("\\+HTTPURL:4,(\\d+),");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numUrlLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:4,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPURL1 = match.Groups[2].Value.ToString();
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

            //通道1 HTTPHEAD
            regex = new Regex("\\+HTTPHEAD:1,(\\d+),");
            // The channel 1 header is taken by count. The length n builds [\s\S]{n}, which takes
            // exactly n characters and may cross line breaks. For example, +HTTPHEAD:1,5,ab\r\ncd
            // gives "ab\r\nc". The count applies to the space-stripped text. If fewer than n
            // characters remain, the second match fails and an error is added.
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                // A length too large for Int32 throws an OverflowException here. With no try
                // block, it reaches the caller.
                int numHeadLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:1,(\\d+),([\\s\\S]{" + numHeadLen.ToString() + "})");

                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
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
            //通道2 HTTPHEAD
            regex = new Regex("\\+HTTPHEAD:2,(\\d+),");
            // Channels 2 to 4 take the header only up to the carriage return at the end of its
            // line, using (.*)\r, so their text stops at the first line feed.
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numHeadLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:2,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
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
            //通道3 HTTPHEAD
            regex = new Regex("\\+HTTPHEAD:3,(\\d+),");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numHeadLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:3,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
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
            //通道4 HTTPHEAD
            regex = new Regex("\\+HTTPHEAD:4,(\\d+),");
            match = regex.Match(strsubComRecv);
            if (match.Groups.Count == 2)
            {
                int numHeadLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:4,(\\d+),(.*)\r");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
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
        /// Reads the serial port 2 settings from one +UART2CFG line into pFunction. The baud field
        /// can have any number of digits; the other four fields are single digits. For example,
        /// +UART2CFG:1,9600,8,0,1 gives work mode 1, baud index 5, data length 8, parity 0 and stop
        /// bit 1.
        /// </summary>
        private void analyse_gps_info(string strComRecv)
        {
            try
            {
                Regex regex;
                Match match;
                string strsubComRecv = strComRecv.Replace(" ", "");
                regex = new Regex("\\+UART2CFG:(\\d),(\\d+),(\\d),(\\d),(\\d)");
                match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 6)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(match.Groups[1].ToString());
                    // The baud rate is stored as its index in the ReturnBaudRateNum table, not as
                    // the rate. A rate that is not in the table is stored as -1.
                    pFunction.SerialPort2BaudRate = ReturnBaudRateNum (match.Groups[2].ToString());
                    pFunction.SerialProt2DataLen = Convert.ToInt32(match.Groups[3].ToString());
                    pFunction.SerialPort2Parity = Convert.ToInt32(match.Groups[4].ToString());
                    pFunction.SerialPort2Stopbit = Convert.ToInt32(match.Groups[5].ToString());
                }
                else
                {
                    strError += "\r\n 读取 串口2   错误\r\n";
                }
            }

            catch (Exception error)
            {
                Printf("\r\n ReadGPSInformation" + error.Message.ToString());
            }

        }
        /// <summary>
        /// Unlike the analyse_ methods, this method runs the whole exchange itself. It sends the
        /// query, waits for the reply and then parses the shared strComRecv field directly.
        /// </summary>
        private void ReadJSONSET()
        {
            try
            {
                int cj = 10;
                int format=20;
                SerialPortWrite("AT+JSONSET?", true);
                // If AtCmdIsOK does not see "OK" within waitTime, the method returns before any
                // parsing, and dataCollect.comboBox1 keeps its old value.
                if (AtCmdIsOK("OK", waitTime) == false)
                {
                    strError += "\r\n 读取 JSONSET 错误\r\n";
                    return;
                }
                // This replaces the shared buffer field with its space-stripped copy, so any later
                // reader of strComRecv gets the text without spaces.
                strComRecv = strComRecv.Replace(" ", "");
                Regex regex;
                Match match;
                // The pattern expects two single digits followed by a carriage return, and Success
                // decides whether they are used. For example, +JSONSET:1,2 sets
                // dataCollect.comboBox1 to 1 and the local format to 2.
                regex = new Regex("\\+JSONSET:(\\d),(\\d)\r");
                match = regex.Match(strComRecv);
                if (match.Success == true)
                {
                    dataCollect.comboBox1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                    format = Convert.ToInt32(match.Groups[2].Value.ToString());
                }
                else
                {
                    strError += "\r\n 读取 JSONSET  错误\r\n";
                }
              
            }
            catch (Exception err)
            {
                Printf("\r\n ReadJSONSET "+err.Message.ToString());
            }
        }
        /// <summary>
        /// Fills 128 data-point entries of dataCollect.dP from +JSONCFG, +REGCFG and
        /// +JSONCUSTOMVALUE lines, then reads three global JSON settings. An entry with no matching
        /// line is reset to fixed defaults, so every entry is rewritten on each call, not only the
        /// ones in the reply. Returns true when the end is reached and false after any exception.
        /// </summary>
        private bool analyse_json_info(string strComRecv)
        {
            try
            {
                //去空格的 strComRecv
                string strsubComRecv = strComRecv.Replace(" ", "");
                Regex regex;
                Match match;
                string strReg;
                int count;
                int cj = 10;

                // dataCollect.dP must hold at least 128 entries. With fewer, the index throws and
                // the method returns false.
                cj = 128;
                for (count = 0; count < cj; count++)
                {
                    // Each line must end in \r\n. The comma after the index stops entry 1 from
                    // matching +JSONCFG:10. For example, +JSONCFG:3,1,"temp",2,0 sets entry index
                    // 2 to enabled 1, key "temp" and DFrom 2.
                    strReg = "\\+JSONCFG:" + (count + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                    regex = new Regex(strReg);
                    match = regex.Match(strsubComRecv);
                    if (match.Groups.Count == 5)
                    {
                        dataCollect.dP[count].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                        dataCollect.dP[count].TxtKeyStr = match.Groups[2].Value.ToString();
                        dataCollect.dP[count].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());
                    }
                    else
                    {
                        // A missing entry becomes disabled, with DFrom 0 and the key "KeyStr" plus
                        // its one-based number, so index 4 gets "KeyStr5".
                        dataCollect.dP[count].CboEn = 0;
                        dataCollect.dP[count].TxtKeyStr = "KeyStr" + (count + 1).ToString();
                        dataCollect.dP[count].CboDFrom = 0;
                    }
                }

                for (count = 0; count < cj; count++)
                {
                    // There are eleven fields after the index: numbers, single digits, a signed
                    // integer as field 8, a quoted unit that cannot contain quotes, a digit and a
                    // delay. With the whole match that makes 12 groups, and the line must end in
                    // \r\n.
                    strReg = "\\+REGCFG:" + (count + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),([\\-]{0,1}[\\d]{1,}),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
                    regex = new Regex(strReg);
                    match = regex.Match(strsubComRecv);
                    if (match.Groups.Count == 12)
                    {
                        dataCollect.dP[count].TxtSAddr = match.Groups[1].Value.ToString();
                        // The function number is stored minus one, so 3 becomes 2, which is the
                        // same as the default below.
                        dataCollect.dP[count].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                        dataCollect.dP[count].TxtRAddr = match.Groups[3].Value.ToString();
                        dataCollect.dP[count].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                        dataCollect.dP[count].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                        // The signed multiplier field is stored plus nine, so 0 becomes the
                        // default 9, -2 becomes 7 and 3 becomes 12.
                        dataCollect.dP[count].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;
                        dataCollect.dP[count].TxtUinit = match.Groups[9].Value.ToString();
                        dataCollect.dP[count].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                        dataCollect.dP[count].TxtNextDelay = match.Groups[11].Value.ToString();
                    }
                    else
                    {
                        // The defaults for a missing entry are: slave address "1", function index
                        // 2, register 101 plus the index (entry 1 gets "101", entry 128 gets
                        // "228"), format, order and quote flag 0, multiplier 9, an empty unit, and
                        // delay "1000".
                        dataCollect.dP[count].TxtSAddr = "1";
                        dataCollect.dP[count].CboFNum = 2;
                        dataCollect.dP[count].TxtRAddr = (101 + count).ToString();
                        dataCollect.dP[count].CboDFormat = 0;
                        dataCollect.dP[count].CboDOrder = 0;
                        dataCollect.dP[count].CboMult = 9;
                        dataCollect.dP[count].TxtUinit = "";
                        dataCollect.dP[count].CboIsQuoto = 0;
                        dataCollect.dP[count].TxtNextDelay = "1000"; ;
                    }
                }

                for (count = 0; count < cj; count++)
                {
                    // Unlike the two patterns above, this one has no line end, so only the closing
                    // quote ends the value. A missing entry gets an empty string.
                    strReg = "\\+JSONCUSTOMVALUE:" + (count + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                    regex = new Regex(strReg);
                    match = regex.Match(strsubComRecv);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[count].uIputStr = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        dataCollect.dP[count].uIputStr = "";
                    }
                }


                 // Each of these three settings is a single number ending in \r\n. A failed match
                 // only adds a message; parsing goes on and the old value stays.
                 regex = new Regex("\\+JSONFORMAT:(\\d+)\\r\\n");
                 match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    dataCollect.jsonPacketFormat =Convert.ToInt32 (match.Groups[1].Value.ToString());
                }
                else
                {
                    strError +="\r\n JSONFORMAT 读取错误\r\n";
                  
                }
                

                 regex = new Regex("\\+JSONPUBTIME:(\\d+)\\r\\n");
                 match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    dataCollect.TxtJsonPubTime = match.Groups[1].Value.ToString();
                }
                else
                {
                    strError += "\r\n JSON 上报间隔 读取错误\r\n";

                }
              
                
                 regex = new Regex("\\+JSONASKINTERVAL:(\\d+)\\r\\n");
                 match = regex.Match(strsubComRecv);
                if (match.Groups.Count == 2)
                {
                    // This overwrites the jsonInterval that analyse_poll_info takes from the +POLL
                    // line whenever this line is present.
                    dataCollect.jsonInterval = match.Groups[1].Value.ToString();
                }
                else
                {
                    strError += "\r\n 数据点采集  组间隔 读取错误\r\n";
                  
                }
               
                // dPIndex is set back to 0 only on the path that succeeds. The exception path
                // leaves it unchanged.
                dPIndex = 0;
                return true;
            }
            catch (Exception err)
            {
                // The full exception text is printed. Entries already rewritten before the failure
                // keep their new values.
                Printf("\r\n" + err.ToString());
                return false;
            }
        }

        #region 串口

        /// <summary>
        /// 串口收到数据处理
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a secondary thread, not the UI thread. This
            // handler only adds the text to strComRecv and prints it; the parsing is done by the
            // methods that later read that buffer.
            try
            {
                // When closing is set, the handler returns before setting listening, so the
                // closing code is not held up by this call.
                if (closing) return;//如果正在关闭，忽略操作
                listening = true;//设置标记，说明我已经开始处理数据，一会儿要使用系统UI的。
                // The 200 ms pause lets more of a reply arrive, so a single call usually reads a
                // whole burst. Bytes that come later are read by a further event.
                Thread.Sleep(200);
                // Only the bytes buffered at this moment are read. If there are none, the array is
                // empty and an empty string is added.
                int bytelen2 = serialPort1.BytesToRead;
                byte[] buf = new byte[bytelen2];
                serialPort1.Read(buf, 0, bytelen2);

                if (isHexDisplay == true)
                {
                    // In hex display mode the bytes are still added to strComRecv as text, so
                    // replies can be parsed as usual; only the printout changes. For example, the
                    // bytes 0x4F 0x4B print as "4F 4B ".
                    strComRecv += System.Text.Encoding.Default.GetString(buf);
                    if (needDataSource) Printf("\r\n->Rx:", SystemColors.WindowText);
                    for (int i = 0; i < bytelen2; i++)
                    {
                        Printf(buf[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    
                    string str = System.Text.Encoding.Default.GetString(buf);
                    // While waitReturn is true, the received text is not printed but is still
                    // buffered, so replies gathered for parsing stay off the display.
                    if (waitReturn == true )
                    { }
                    else
                    {

                        if (needDataSource) Printf("\r\n->Rx" + str, SystemColors.WindowText); else Printf(str, SystemColors.WindowText);
                    }
                    strComRecv += str;
                }
            }
            catch(Exception err)
            {
                Printf(err.Message.ToString() + "\r\n");
            }
            finally
            {
                // listening is cleared in finally, so it is reset even after an exception.
                listening = false;//我用完了，ui可以关闭串口了
            }
        }
        #endregion
        #region 选择设备处理
        /// <summary>
        /// If the call comes from a thread other than the one that owns OPenPort,
        /// ChooseProductHandle is queued there with BeginInvoke. In that case, anything it throws
        /// happens later and is not caught by this try.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (OPenPort.InvokeRequired)
                {
                    OPenPort.BeginInvoke((Action)(() =>
                    {
                        ChooseProductHandle();
                    }));
                }
                else
                {
                    ChooseProductHandle();
                }
            }
            catch (Exception error)
            {
                System.Windows.Forms.MessageBox.Show("\r\n ChooseProduct " + error.Message.ToString());
            }
        }
        #endregion
        #region 刷新串口
        private void RefreshPortButton_Click(object sender, EventArgs e)
        {
            try
            {
                // BeginInvoke queues the refresh on the button's thread and returns at once.
                // Errors during the refresh are handled inside AsynchrousRefreshPort.
                this.RefreshPortButton.BeginInvoke(new SpecialDelegate(this.AsynchrousRefreshPort));
            }
            catch (Exception error)
            {
                Printf("\r\n RefreshPortButton_Click"+ error.Message.ToString());
            }
        }
        /// <summary>
        /// Rebuilds the port list from the names that SerialPort.GetPortNames reports.
        /// </summary>
        private void AsynchrousRefreshPort()
        {
            try
            {
                comboBox_comport.Items.Clear();
                foreach (string sPortName in SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(sPortName);
                    // SelectedIndex is set to 0 on every pass, so the first port ends up selected.
                    // If there are no ports, the list stays empty and no selection is set.
                    comboBox_comport.SelectedIndex = 0;
                }
            }
            catch (Exception eor)
            {
                Printf("\r\n AsynchrousRefreshPort"+eor.Message.ToString());
            }
        }
        #endregion
        #region GPS
        /// <summary>
        /// Maps baud rate text to an index from 0 to 8, fastest first. GetBaudRate does the
        /// reverse. The comparison is on the exact string, so "9600 " or "09600" gives -1.
        /// </summary>
        public int ReturnBaudRateNum(string  baudrate)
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
        /// 波特率转换
        /// </summary>
        public int GetBaudRate(int num)
        {
            // Maps an index from 0 to 8 back to its rate, so 5 gives 9600. Any other value,
            // including -1, gives -1, so a round trip through ReturnBaudRateNum works for the nine
            // listed rates.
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
        #endregion
       
         private void textBox_comsend_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            //Ctrl+回车发送消息
            try
            {
                // Keys.LButton (1), MButton (4) and Back (8) combined make 13, the value of
                // Keys.Enter. So this test means Control+Enter with no other modifier; if Shift or
                // Alt is also held, KeyData differs and nothing is sent.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Control))
                {
                    string str = GetTextBoxText(textBox_comsend);
                    // Pressing Enter in the box has already inserted a line break, so a trailing
                    // "\r\n" is removed here. addNewLine decides separately whether a line break
                    // is sent.
                    if (str.EndsWith("\r\n")) str = str.Substring(0, str.Length - 2);
                    // Clearing waitReturn lets serialPort1_DataReceived print the reply to this
                    // line.
                    waitReturn = false;

                    //通过串口发送字节信息
                    if (!isSerialPortOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    if (needHexSend)//判断hex如何执行
                    {
                        ButtonSendHexDataKey(str);
                    }
                    else
                    {
                        byte[] date;
                        Encoding gb = System.Text.Encoding.GetEncoding("GB2312");
                        if (addNewLine)
                        {
                            // The text is turned into UTF-8 bytes and then converted to GB2312
                            // bytes, so the port receives GB2312 text, with "\r\n" added when
                            // addNewLine is set.
                            date = Encoding.Convert(Encoding.UTF8, gb, Encoding.UTF8.GetBytes(str + "\r\n"));
                        }
                        else
                        {
                            date = Encoding.Convert(Encoding.UTF8, gb, Encoding.UTF8.GetBytes(str));
                        }
                        serialPort1.Write(date, 0, date.Length);//串口发送数据

                        if (needDataSource)
                        {
                            // The echo uses the current box text, which still holds the line break
                            // that Enter inserted.
                            Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                    }
                    // This is queued on the UI thread. It removes the last two characters, the
                    // line break that Enter inserted, then moves the caret to the end and scrolls
                    // to it. It runs in hex mode as well, but not when the port is closed, because
                    // that case returns earlier.
                    textBox_comsend.BeginInvoke((Action)(() =>
                    {
                        textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);//去掉换行
                        textBox_comsend.Focus();
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);//设置光标位置
                        textBox_comsend.ScrollToCaret();                      //滚动到控件光标处
                    }));
                }
            }
            catch (Exception err)
            {
                Printf("\r\n ButtonSendClick"+err.Message.ToString());
            }
        }
    }

}
