/*
 * Reads the device's stored configuration back over the serial link and copies it into the form's
 * parameter objects. Each method sends one or more AT queries through SerialPortWrite, checks for
 * an OK reply with AtCmdIsOK using waitTime, and then regex-parses the reply text in strComRecv.
 * The parsed values go into chanParmArry (indexes 0–3 for channels 1–4), dataCollect and
 * pFunction. Each parse must come after its own query and AtCmdIsOK check, because the code parses
 * whatever reply text strComRecv holds at that moment. Problems are appended to the shared
 * strError string rather than ending the read, and some methods also catch exceptions and print
 * them through Printf.
 */
#region Head
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Timers;

#endregion
namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Sends AT+MQTT2ALL? and reads the secondary-server settings for all four channels from
        /// the one reply. The IP2PORT, CLIENT2ID and USER2PWD lines each end with a channel number,
        /// and that number picks which chanParmArry slot is filled. The BLOCKINFO line instead
        /// carries one digit per channel. If no OK arrives, the method returns before any field is
        /// touched.
        /// </summary>
        private void ReadReserveMQTTParmeter()
        {
            try
            {
                // Waits for the reply before parsing anything.
                SerialPortWrite("AT+MQTT2ALL?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 未读取到 MQTT副服务器 信息" + "\r\n";
                    return;
                }
                Regex regex;
                Match match;
                // Spaces are removed into a local copy, so the shared strComRecv keeps the raw
                // reply. Because of this, the patterns below contain no spaces and the captured
                // values have no spaces either.
                string strComRecv_NoSpace = strComRecv.Replace(" ", "");
                // The trailing ",1" selects channel 1. For example, +IP2PORT:"host",1883,1 gives
                // chanParmArry[0] the ip "host" and the port "1883". The IP group is greedy and
                // "." does not cross a newline, so the capture stays on one line and runs to the
                // last quote before the port on that line.
                regex = new Regex(@"\+IP2PORT:\""(.*)\"",(\d+),1");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[0].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器参数 错误" + "\r\n";
                }
                regex = new Regex(@"\+IP2PORT:\""(.*)\"",(\d+),2");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[1].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器参数 错误" + "\r\n";
                }
                regex = new Regex(@"\+IP2PORT:\""(.*)\"",(\d+),3");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[2].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器参数 错误" + "\r\n";
                }
                regex = new Regex(@"\+IP2PORT:\""(.*)\"",(\d+),4");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器参数 错误" + "\r\n";
                }
                //CLIENT2ID
                regex = new Regex(@"\+CLIENT2ID:\""(.*)\"",1");
                // CLIENT2ID lines carry a single quoted client id followed by the channel number.
                // The four blocks below fill RMqttClientId1 for slots 0–3.
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[0].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器CLIENTID 错误" + "\r\n";
                }
                regex = new Regex(@"\+CLIENT2ID:\""(.*)\"",2");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[1].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器CLIENTID 错误" + "\r\n";
                }
                regex = new Regex(@"\+CLIENT2ID:\""(.*)\"",3");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[2].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器CLIENTID 错误" + "\r\n";
                }
                regex = new Regex(@"\+CLIENT2ID:\""(.*)\"",4");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[3].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器CLIENTID 错误" + "\r\n";
                }
                //USER2PWD
                regex = new Regex(@"\+USER2PWD:\""(.*)\"",\""(.*)\"",1");
                // USER2PWD lines carry two quoted fields, account then password, followed by the
                // channel number. Group 1 goes to RMqttAccount1 and group 2 goes to
                // RMqttPassword1.
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[0].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器账号密码 错误" + "\r\n";
                }
                regex = new Regex(@"\+USER2PWD:\""(.*)\"",\""(.*)\"",2");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[1].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器账号密码 错误" + "\r\n";
                }
                regex = new Regex(@"\+USER2PWD:\""(.*)\"",\""(.*)\"",3");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[2].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器账号密码 错误" + "\r\n";
                }
                regex = new Regex(@"\+USER2PWD:\""(.*)\"",\""(.*)\"",4");
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器账号密码 错误" + "\r\n";
                }
                //BLOCKINFO:1,1,1,1
                regex = new Regex(@"\+BLOCKINFO:(\d),(\d),(\d),(\d)");
                // BLOCKINFO packs one digit per channel in channel order. For example,
                // +BLOCKINFO:1,0,0,1 sets CloseSubtopic1 to 1 for channels 1 and 4 and to 0 for
                // channels 2 and 3. This is the last parse, so a conversion exception here does
                // not cut any earlier read short.
                match = regex.Match(strComRecv_NoSpace);
                if (match.Groups.Count == 5)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(match.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(match.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1 = Convert.ToInt32(match.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(match.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 屏蔽非订阅主题 错误" + "\r\n";
                }
            }
            catch (Exception ex)
            {
                // An exception from any conversion above lands here. It is printed, not added to
                // strError, and every parse after the failing line is skipped.
                this.Printf("\r\n ReadReserveMQTTParmeter" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Sends AT+POLL? and reads the poll mode, the polling time and the poll-string format
        /// flag. For example, +POLL:1,500,0 followed by CR gives PollMode 1, PollingTime "500", and
        /// PollStrFormat from StringToBool("0").
        /// </summary>
        private void ReadPollParameter()
        {
            try
            {
                SerialPortWrite("AT+POLL?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 轮询参数 错误" + "\r\n";
                    return;
                }
                // This overwrites the shared strComRecv with its space-stripped form, so later
                // code that reads the field before the next reply sees the text without spaces.
                strComRecv = strComRecv.Replace(" ", "");
                Regex regex;
                Match match;
                // The closing \r anchors the last digit to the end of the line, so the third field
                // must be a single digit that the line break follows.
                regex = new Regex(@"\+POLL:(\d),(\d+),(\d)\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // Only the mode is converted to int. The polling time stays as the digit
                    // string.
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].ToString());
                    dataCollect.PollingTime = match.Groups[2].ToString();
                    pFunction.PollStrFormat = MyConvert.StringToBool(match.Groups[3].ToString());

                }
                else
                {
                    strError += "\r\n 读取 自定义轮询参数  错误" + "\r\n";
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadPollParameter " + ex.Message.ToString());
            }
        }
        //读取自定义轮询信息
        private void Read_AT_POLLSTR_Parmeter()
        {
            // Sends AT+POLLSTR? and fills the custom poll entries in dataCollect. Unlike the
            // methods around it, this method has no try/catch, so an exception goes to the caller.
            SerialPortWrite("AT+POLLSTR?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 轮询参数 错误" + "\r\n";
                return;
            }
            // This overwrites the shared strComRecv without spaces, and so spaces inside the
            // quoted poll strings are removed as well.
            strComRecv = strComRecv.Replace(" ", "");
            Regex regex;
            Match match;
            int i = 0;
            int pollCount = 0;
            // Older LEM2_XXX firmware (versionNumber below 389) reports 10 entries and everything
            // else reports 20. The pollEn, pollStr and pollCrc arrays therefore need room for at
            // least 20 entries.
            if (equip == eName.LEM2_XXX && versionNumber < 389)
            {
                pollCount = 10;
            }
            else
            {
                pollCount = 20;
            }
            for (i = 0; i < pollCount; i++)
            {
                // The pattern names each entry by number, and the colon must follow the number
                // directly. So for i = 0 the prefix +POLLSTR1: cannot match a +POLLSTR10: line.
                // The "\r" here is a real carriage return, which ends the quoted string at the end
                // of the line.
                string pattern = @"\+POLLSTR" + (i + 1).ToString() + @":(\d),(\d),\""([^\""]*)\""" + "\r";
                regex = new Regex(pattern);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // The groups are not stored in order. Group 1 becomes the enable flag, group 3
                    // the poll string, and group 2 the CRC flag.
                    dataCollect.pollEn[i] = MyConvert.StringToBool(match.Groups[1].Value.ToString());
                    dataCollect.pollStr[i] = match.Groups[3].Value.ToString();
                    dataCollect.pollCrc[i] = MyConvert.StringToBool(match.Groups[2].Value.ToString());
                }
            }
        }
        /// <summary>
        /// Sends AT+HTTPALL? and reads each channel's HTTP mode flags, its URL and its header text
        /// into chanParmArry[0..3]. URL and header lines are parsed in two steps: the first step
        /// finds the length field, and the second step captures the content. This method has no
        /// try/catch, so exceptions reach the caller.
        /// </summary>
        private void Read_AT_HTTP_Parmeter()
        {
            SerialPortWrite("AT+HTTPALL?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 HTTP参数 错误" + "\r\n";
                return;
            }
            // This overwrites the shared strComRecv without spaces, and so any spaces inside URLs
            // and headers are removed before capture.
            strComRecv = strComRecv.Replace(" ", "");
            Regex regex;
            Match match;
            // The pattern reads three single digits for channel 1, which become the mode, the
            // header mode and the reconnect mode. For example, +HTTPEN:1,1,0,1 gives HTTPMode1 1,
            // HTTPHeadMode1 0 and HTTPReconnectMode1 1.
            regex = new Regex(@"\+HTTPEN:1,(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[0].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[0].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTP参数   错误" + "\r\n";
            }
            regex = new Regex(@"\+HTTPEN:2,(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[1].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTP参数   错误" + "\r\n";
            }
            //HTTPEN:3,0,0,0
            regex = new Regex(@"\+HTTPEN:3,(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[2].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[2].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[2].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道3 HTTP参数   错误" + "\r\n";
            }
            regex = new Regex(@"\+HTTPEN:4,(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[3].HTTPMode1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[3].HTTPHeadMode1 = Convert.ToInt32(match.Groups[2].ToString());
                chanParmArry[3].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[3].ToString());
            }
            else
            {
                strError += "\r\n 读取 通道4 HTTP参数   错误" + "\r\n";
            }

            //HTTP URL
            regex = new Regex(@"\+HTTPURL:1,(\d+),");
            // The first match only reads the length field that follows the channel number.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                // The second match takes the rest of the line. "." stops before the newline, so
                // (.*) followed by \r captures everything up to the carriage return that ends the
                // line.
                regex = new Regex(@"\+HTTPURL:1,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPURL1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 URL内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道1 URL   错误" + "\r\n";
            }
            //HTTP URL
            regex = new Regex(@"\+HTTPURL:2,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex(@"\+HTTPURL:2,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPURL1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 URL内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道2 URL   错误" + "\r\n";
            }
            //HTTP URL
            regex = new Regex(@"\+HTTPURL:3,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex(@"\+HTTPURL:3,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPURL1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 URL内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道3 URL   错误" + "\r\n";
            }
            //HTTP URL
            regex = new Regex(@"\+HTTPURL:4,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex(@"\+HTTPURL:4,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPURL1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 URL内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道4 URL   错误" + "\r\n";
            }
            //HTTP HEAD
            regex = new Regex(@"\+HTTPHEAD:1,(\d+),");
            // Channel 1's header is read differently from channels 2–4 below. It is captured using
            // its announced length.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                // [\s\S]{len} takes exactly len characters, including CR and LF, so this header
                // can run across line breaks. For example, with a length of 5 and content
                // ab\r\ncd, the capture is "ab", CR, LF and "c". The count is taken from the
                // space-stripped text.
                regex = new Regex(@"\+HTTPHEAD:1,(\d+)," + @"([\s\S]{" + len.ToString() + @"})");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 HTTPHEAD内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTPHEAD内容   错误" + "\r\n";
            }
            //HTTP HEAD
            regex = new Regex(@"\+HTTPHEAD:2,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                // Channels 2–4 take only the rest of the current line, ending at its carriage
                // return, whatever length field is reported.
                regex = new Regex(@"\+HTTPHEAD:2,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 HTTPHEAD内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTPHEAD内容   错误" + "\r\n";
            }
            //HTTP HEAD
            regex = new Regex(@"\+HTTPHEAD:3,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex(@"\+HTTPHEAD:3,(\d+)," + @"(.*)"+@"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[2].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道3 HTTPHEAD内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道3 HTTPHEAD内容   错误" + "\r\n";
            }
            //HTTP HEAD
            regex = new Regex(@"\+HTTPHEAD:4,(\d+),");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                int len = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex(@"\+HTTPHEAD:4,(\d+)," + @"(.*)" + @"\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].HTTPHeadInformation1 = match.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道4 HTTPHEAD内容   错误" + "\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道4 HTTPHEAD内容   错误" + "\r\n";
            }
        }
        /// <summary>
        /// Reads serial port 2's settings with AT+UART2CFG? and then the GPS settings with
        /// AT+GPSCFG?, both into pFunction. A missing OK on the first query only adds to strError.
        /// The GPS query is still sent afterwards. A conversion exception in the first parse,
        /// however, skips the GPS query entirely.
        /// </summary>
        private void ReadGPSInformation()
        {
            try
            {
                // The locals below are shared by both queries. They are reassigned for each reply.
                SerialPortWrite("AT+UART2CFG?", true);
                Regex regex; Match match; string strComRecv_NoSpace;
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 串口2   错误" + "\r\n";
                }
                else
                {
                    // The five fields are work mode, baud rate, data length, parity and stop bits.
                    // Only the baud rate may have more than one digit.
                    regex = new Regex(@"\+UART2CFG:(\d),(\d+),(\d),(\d),(\d)");
                    strComRecv_NoSpace = strComRecv.Replace(" ", "");
                    match = regex.Match(strComRecv_NoSpace);
                    if (match.Groups.Count == 6)
                    {
                        pFunction.SerialPort2WorkMode = Convert.ToInt32(match.Groups[1].ToString());
                        // The baud rate digits are passed to ReturnBaudRateNum rather than
                        // converted here.
                        pFunction.SerialPort2BaudRate = ReturnBaudRateNum(match.Groups[2].ToString());
                        pFunction.SerialProt2DataLen = Convert.ToInt32(match.Groups[3].ToString());
                        pFunction.SerialPort2Parity = Convert.ToInt32(match.Groups[4].ToString());
                        pFunction.SerialPort2Stopbit = Convert.ToInt32(match.Groups[5].ToString());
                    }
                    else
                    {
                        strError += "\r\n 读取 串口2   错误" + "\r\n";
                    }
                }
                SerialPortWrite("AT+GPSCFG?", true);
                // This waits on the reply to AT+GPSCFG?. The text parsed from here on comes from
                // that reply, not the UART2CFG reply.
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 GPS参数   错误" + "\r\n";
                }
                else
                {
                    // The first field is a bitmask, the next two are multi-digit fields, and the
                    // last is a single digit.
                    regex = new Regex(@"\+GPSCFG:(\d+),(\d+),(\d+),(\d)");
                    strComRecv_NoSpace = strComRecv.Replace(" ", "");
                    match = regex.Match(strComRecv_NoSpace);
                    if (match.Groups.Count == 5)
                    {
                        // Each of bits 0x01 to 0x20 is masked out separately and handed to
                        // IntToBool for GPS0..GPS5. For example, a mask of 5 gives nonzero values
                        // for 0x01 and 0x04 and zero for the other four bits.
                        int tmp = Convert.ToInt32(match.Groups[1].Value);
                        pFunction.GPS0 = MyConvert.IntToBool(tmp & 0x01);
                        pFunction.GPS1 = MyConvert.IntToBool(tmp & 0x02);
                        pFunction.GPS2 = MyConvert.IntToBool(tmp & 0x04);
                        pFunction.GPS3 = MyConvert.IntToBool(tmp & 0x08);
                        pFunction.GPS4= MyConvert.IntToBool(tmp & 0x10);
                        pFunction.GPS5 = MyConvert.IntToBool(tmp & 0x20);
                        // The groups are crossed on purpose in the code as written: group 2 goes
                        // to GPS7 and group 3 goes to GPS6. Both stay strings, while group 4 is
                        // converted to int for GPS8.
                        pFunction.GPS7 = (match.Groups[2].Value);
                        pFunction.GPS6 = (match.Groups[3].Value);
                        pFunction.GPS8 = Convert.ToInt32(match.Groups[4].Value);
                    }
                    else
                    {
                        strError += "\r\n 读取 GPS参数   错误" + "\r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadGPSInformation" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reads the data-point configuration: the JSONCFG, REGCFG and JSONCUSTOMVALUE tables, the
        /// packet format and publish time, and, on newer firmware, the interval, speed, time and
        /// location settings. It fills dataCollect and then refreshes dataPoint1. Failures are
        /// collected in strError. The method returns false only when an exception is caught and
        /// true otherwise, even if some reads failed. Its patterns keep a space after each colon,
        /// and the reply text is never stripped of spaces in this method.
        /// </summary>
        private bool ReadJsonParmeter()
        {
            try
            {
                Regex regex;Match match;string sPattern;
                int i; int JSONCFG_NumMax = 10;
                // Older LEM2_XXX firmware (versionNumber below 401) has 10 data points and all
                // others have 128. dataCollect.dP must hold at least 128 entries.
                if (equip == eName.LEM2_XXX && versionNumber < 401)
                {
                    JSONCFG_NumMax = 10;
                }
                else
                {
                    JSONCFG_NumMax = 128;
                }
                //读取数据点参数
                SerialPortWrite("AT+JSONCFG?", true); //有可能收到指令之前有乱码，导致前四位发送不了，但可以发送十个字节，所以发两遍就可以了
                if (AtCmdIsOK("\r\nOK\r\n", waitTime)) //多读一遍
                    SerialPortWrite("AT+JSONCFG?", true);
                // When the first OK is seen, a second query is sent, and this wait covers that
                // second reply. When the first OK is not seen, no second query is sent and this
                // call waits again.
                if (AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    for (i = 0; i < JSONCFG_NumMax; i++)
                    {
                        // This matches entry i+1, for example +JSONCFG: 3,1,"temp",0,0 followed by
                        // CR LF. The comma after the number keeps entry 1 from matching entry 10.
                        // Groups 1–3 are stored, and group 4 is matched but not used.
                        sPattern = @"\+JSONCFG: " + (i + 1).ToString() + @",(\d),""([^""]*)"",(\d),(\d)" + @"\" + @"r\" + @"n";
                        regex = new Regex(sPattern);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 5)
                        {
                            dataCollect.dP[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.dP[i].TxtKeyStr = match.Groups[2].Value.ToString();
                            dataCollect.dP[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());

                        }
                        else
                        {
                            // An entry that is not read falls back to disabled, with a key of
                            // "KeyStr" plus its 1-based number. For example, index 4 gets
                            // "KeyStr5".
                            dataCollect.dP[i].CboEn = 0;
                            dataCollect.dP[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                            dataCollect.dP[i].CboDFrom = 0;
                            // Per-entry errors are only reported for the 10-entry table. With 128
                            // entries, the ones that are missing are filled silently.
                            if (JSONCFG_NumMax != 128) strError += "\r\n " + "第" + i.ToString() + "路JSONCFG 读取错误" + "\r\n";

                        }
                    }
                }
                else
                {
                    strError += "\r\n"+ "读取JSON基本参数错误";
                }
                SerialPortWrite("AT+REGCFG?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    for (i = 0; i < JSONCFG_NumMax; i++)
                    {
                        // This parses eleven fields for entry i+1. The eighth field is a signed
                        // integer, the ninth is a quoted unit string, and the line must end with
                        // CR LF. Groups 4 and 6 are matched but not stored.
                        sPattern = @"\+REGCFG: " + (i + 1).ToString() + @",(\d+),(\d),(\d+),(\d),(\d+),(\d),(\d),([\-]{0,1}[\d]{1,})," + @"""" + @"([^""]*)" + @"""" + @",(\d),(\d+)" + @"\" + @"r" + @"\" + @"n";
                        regex = new Regex(sPattern);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 12)
                        {
                            dataCollect.dP[i].TxtSAddr = match.Groups[1].Value.ToString();
                            // The stored function value is one less than the device field. For
                            // example, a reported 3 is stored as 2.
                            dataCollect.dP[i].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                            dataCollect.dP[i].TxtRAddr = match.Groups[3].Value.ToString();
                            dataCollect.dP[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                            dataCollect.dP[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                            // The multiplier is shifted by +9. For example, -2 becomes 7 and 0
                            // becomes 9. This assumes the signed field stays small enough for the
                            // stored value to fit the target's range.
                            dataCollect.dP[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;
                            dataCollect.dP[i].TxtUinit = match.Groups[9].Value.ToString();
                            dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                            dataCollect.dP[i].TxtNextDelay = match.Groups[11].Value.ToString();
                        }
                        else
                        {
                            // These defaults are in the same offset form as the parsed values
                            // above. CboFNum 2 corresponds to a device value of 3, and CboMult 9
                            // corresponds to a multiplier of 0.
                            dataCollect.dP[i].TxtSAddr = "1";
                            dataCollect.dP[i].CboFNum = 2;
                            // Each unread entry gets its own register address. For example, index
                            // 0 gets "101" and index 127 gets "228".
                            dataCollect.dP[i].TxtRAddr = (101 + i).ToString();
                            dataCollect.dP[i].CboDFormat = 0;
                            dataCollect.dP[i].CboDOrder = 0;
                            dataCollect.dP[i].CboMult = 9;
                            dataCollect.dP[i].TxtUinit = "";
                            dataCollect.dP[i].CboIsQuoto = 0;
                            dataCollect.dP[i].TxtNextDelay = "3000";
                            if (JSONCFG_NumMax != 128) strError += "\r\n " + "第" + i.ToString() + "路REGCFG 读取错误" + "\r\n";
                        }
                    }
                }
                else
                {
                    strError += "\r\n" + "读取JSON详细参数错误";
                }
                SerialPortWrite("AT+JSONCUSTOMVALUE?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    for (i = 0; i < JSONCFG_NumMax; i++)
                    {
                        // This pattern has no CR LF anchor. The quoted value ends at the first
                        // following quote.
                        sPattern = @"\+JSONCUSTOMVALUE: " + (i + 1).ToString() + @",""([^""]*)""";
                        regex = new Regex(sPattern);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 2)
                        {
                            dataCollect.dP[i].uIputStr = match.Groups[1].Value.ToString();
                        }
                        else
                        {
                            dataCollect.dP[i].uIputStr = "";
                            if (JSONCFG_NumMax != 128) strError += "\r\n " + "第" + i.ToString() + "路JSONCUSTOMVALUE 读取错误" + "\r\n";
                        }
                    }
                }
                else
                {
                    strError += "\r\n" + "读取 JSONCUSTOMVALUE 参数错误";
                }
                SerialPortWrite("AT+JSONFORMAT?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    // The packet format and the publish time are single values that the table size
                    // does not affect.
                    regex = new Regex(@"\+JSONFORMAT: (\d+)" + @"\r\n");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.jsonPacketFormat = Convert.ToInt32(match.Groups[1].Value.ToString());
                    }
                    else
                    {
                        strError += "\r\n " + "JSONFORMAT 读取错误" + "\r\n";
                    }
                }
                else
                {
                    strError += "\r\n" + "读取 JSONFORMAT 参数错误";
                }
                SerialPortWrite("AT+JSONPUBTIME?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    regex = new Regex(@"\+JSONPUBTIME: (\d+)" + @"\r\n");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.TxtJsonPubTime = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "JSON 上报间隔 读取错误" + "\r\n";
                    }
                }
                else
                {
                    strError += "\r\n" + "读取 数据点采集，JSON上报间隔 参数错误";
                }
                // Firmware on LEM2_XXX below version 402 skips the four queries below. Their
                // dataCollect fields keep whatever values they had before.
                if (equip == eName.LEM2_XXX && versionNumber < 402)
                {

                }
                else
                {
                    SerialPortWrite("AT+JSONASKINTERVAL?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        regex = new Regex(@"\+JSONASKINTERVAL: (\d+)" + @"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 2)
                        {
                            dataCollect.jsonInterval = match.Groups[1].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n " + "数据点采集  组间隔 读取错误" + "\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n " + "数据点采集  组间隔 读取错误" + "\r\n";
                    }
                    // SN数据包格式下,JSONCFG和REGCFG的参数不再继续生效。如果需要读取采集参数,需通过读取JSONASKINTERVAL参数、JSONSPEED参数、JSONTIME参数与JSONLOCATION参数。
                    SerialPortWrite("AT+JSONSPEED?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        
                        // This reads two single digits and a quoted key, which become the enable
                        // flag, the format and the key name. The JSONTIME and JSONLOCATION parses
                        // below follow the same form, and the location parse has two keys.
                        regex = new Regex(@"\+JSONSPEED: (\d),(\d)" + @",\""([^""]*)\"""+@"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            dataCollect.jsonSpeedEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.jsonSpeedFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                            dataCollect.jsonSpeedKey = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n " + "JSONCUSTOMVALUE 读取错误" + "\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n" + "读取 JSONCUSTOMVALUE 参数错误";
                    }
                    SerialPortWrite("AT+JSONTIME?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {

                        regex = new Regex(@"\+JSONTIME: (\d),(\d)" + @",\""([^""]*)\""" + @"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            dataCollect.jsonTimeEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.jsonTimeFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                            dataCollect.jsonTimeKey = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n " + "JSONTIME 读取错误" + "\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n" + "读取 JSONTIME 参数错误";
                    }
                    SerialPortWrite("AT+JSONLOCATION?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {

                        // The location reply carries two separate quoted keys. They are stored as
                        // jsonLocationKey1 and jsonLocationKey2, in order.
                        regex = new Regex(@"\+JSONLOCATION: (\d),(\d)" + @",\""([^""]*)\""" + @",\""([^""]*)\""" + @"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 5)
                        {
                            dataCollect.jsonLocationEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.jsonLocationFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                            dataCollect.jsonLocationKey1 = match.Groups[3].Value.ToString();
                            dataCollect.jsonLocationKey2 = match.Groups[4].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n " + "JSONLOCATION 读取错误" + "\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n" + "读取 JSONLOCATION 参数错误";
                    }
                }

                // After the reads, the display goes back to the first data point. dataPoint1 is
                // refreshed from the newly filled dataCollect, and the label shows the 1-based
                // index.
                dPIndex = 0;
                dataPoint1.RefreshControl(dataCollect);
                dataCollect.LblJson = ("第" + (dPIndex + 1).ToString() + "数据点");
                // The method reaches this point whether or not the individual reads failed. The
                // caller has to inspect strError to find out.
                return true;
            }
            catch (Exception ex)
            {
                // The whole exception text is printed, and the method reports failure.
                Printf("\r\n" + ex.ToString());
                return false;
            }
        }
        /// <summary>
        /// Parses a device-information reply passed in as a parameter. It fills the version, IMEI,
        /// ICCID, IMSI and signal quality in pFunction. It uses the form's shared regex and match
        /// fields, so it overwrites whatever they held before. Only the version and CSQ lines add
        /// to strError. Missing IMEI, ICCID and IMSI lines are passed over in silence.
        /// </summary>
        private void analyse_equipment_info(string strComRecv)
        {
            // The parameter shadows the field of the same name. Stripping spaces here only changes
            // the local copy.
            strComRecv = strComRecv.Replace(" ", "");
            //硬件版本
            this.regex = new Regex(@"Revision:(.*)\r\n");
            this.match = this.regex.Match(strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.pFunction.Version = (this.match.Groups[1].ToString());
            }
            else
            {
                strError += "\r\n " + "读取 设备版本 参数 错误" + "\r\n";
            }
            //IMEI
            this.regex = new Regex(@"\+IMEI:(\d+)\r\n");
            // The IMEI must be all digits directly followed by CR LF. The ICCID and IMSI patterns
            // below accept any characters up to the end of the line.
            this.match = this.regex.Match(strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.pFunction.TxtIMEI = (this.match.Groups[1].ToString());
            }
            else
            {
            }
            //ICCID
            this.regex = new Regex(@"\+ICCID:(.*)\r\n");
            this.match = this.regex.Match(strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.pFunction.TxtICCID = (this.match.Groups[1].ToString());
            }
            else
            {
            }
            //IMSI
            this.regex = new Regex(@"\+IMSI:(.*)\r\n");
            this.match = this.regex.Match(strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.pFunction.TxtIMSI = (this.match.Groups[1].ToString());
            }
            else
            {
            }
            //CSQ
            this.regex = new Regex(@"\+CSQ:(\d+),99\r\n");
            // This only matches when the second CSQ value is 99. For example, +CSQ:23,99 followed
            // by CR LF gives 23, while a line with any other second value leads to the error
            // branch.
            this.match = this.regex.Match(strComRecv);
            if (this.match.Groups.Count == 2)
            {
                // The signal value is kept as the digit string, not converted.
                this.pFunction.TxtCSQ = (this.match.Groups[1].ToString());
            }
            else
            {
                strError += "\r\n " + "读取 CSQ 参数 错误" + "\r\n";
            }
        }
    }
}
