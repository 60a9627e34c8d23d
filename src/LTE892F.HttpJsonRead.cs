/*
 * Reads device configuration over a serial AT-command link and copies it into the form's state.
 * Each method sends a query with SerialPortWrite, checks the reply with AtCmdIsOK, and then runs
 * regular expressions over the shared reply text strComRecv. The parsed values fill the four
 * per-channel entries in chanParmArry, the polling and JSON data-point settings in dataCollect,
 * and the serial and identity fields in pFunction. Most failures are added as text to strError
 * rather than thrown, so one read can report several problems and still go on. Checks on equip and
 * versionNumber decide how many entries are read and which queries are sent.
 * analyse_equipment_info sends nothing and parses text it is given.
 */
using System;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        #region 函数



        #region -------------------------

        /// <summary>
        /// 读取MQTT副服务器地址参数
        /// </summary>
        private void ReadReserveMQTTParmeter()
        {
            // Reads the secondary MQTT server settings for channels 1–4 from one AT+MQTT2ALL?
            // reply: address and port, client ID, and account and password for each channel, plus
            // one BLOCKINFO line with four digits. Any exception, such as Convert.ToInt32
            // rejecting text, is caught at the end and printed. Fields set before the exception
            // keep their new values, and later fields keep their old ones.
            try
            {
                // The query is sent before AtCmdIsOK because the parsing below reads strComRecv,
                // which is expected to hold this command's reply once the check returns.
                SerialPortWrite("AT+MQTT2ALL?", true);

                // When AtCmdIsOK returns false, one note is added and the method returns without
                // touching chanParmArry, so earlier values remain.
                if (!AtCmdIsOK("OK", waitTime))
                {
                    // strError builds up across all the read methods, with a line break around
                    // each note, so messages from several reads end up in one text.
                    strError += "\r\n 未读取到 MQTT副服务器 信息\r\n";
                    return;
                }

                Regex regex;
                Match match;
                // Spaces are stripped into a local copy and strComRecv is left unchanged. The
                // patterns below are written without spaces, and values stored from this copy
                // contain no spaces.
                string strSel = strComRecv.Replace(" ", "");
                // The trailing ",1" picks out channel 1's line from the combined reply. For
                // example, +IP2PORT:"host",8080,1 gives group 1 "host" and group 2 "8080", both
                // stored into chanParmArry[0]. Channels 2–4 repeat this with ,2 ,3 and ,4 into
                // indexes 1–3.
                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),1");
                match = regex.Match(strSel);
                if (match.Groups.Count == 3)
                {
                    // The port is kept as text and not converted, so this step cannot throw on a
                    // non-numeric port.
                    chanParmArry[0].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[0].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器参数 错误\r\n";
                }

                regex = new Regex("\\+IP2PORT:\\\"(.*)\\\",(\\d+),2");
                match = regex.Match(strSel);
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
                match = regex.Match(strSel);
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
                match = regex.Match(strSel);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttip1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPort1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器参数 错误\r\n";
                }

                // Client IDs use the same channel-suffix scheme with a single quoted group. For
                // example, +CLIENT2ID:"abc",3 goes into chanParmArry[2].
                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",1");
                match = regex.Match(strSel);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[0].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT 副服务器CLIENTID 错误\r\n";
                }

                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",2");
                match = regex.Match(strSel);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[1].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT 副服务器CLIENTID 错误\r\n";
                }

                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",3");
                match = regex.Match(strSel);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[2].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道3 MQTT 副服务器CLIENTID 错误\r\n";
                }

                regex = new Regex("\\+CLIENT2ID:\\\"(.*)\\\",4");
                match = regex.Match(strSel);
                if (match.Groups.Count == 2)
                {
                    chanParmArry[3].RMqttClientId1 = match.Groups[1].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器CLIENTID 错误\r\n";
                }

                // Account and password are two quoted groups followed by the channel number. Group
                // 1 becomes the account and group 2 the password.
                regex = new Regex("\\+USER2PWD:\\\"(.*)\\\",\\\"(.*)\\\",1");
                match = regex.Match(strSel);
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
                match = regex.Match(strSel);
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
                match = regex.Match(strSel);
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
                match = regex.Match(strSel);
                if (match.Groups.Count == 3)
                {
                    chanParmArry[3].RMqttAccount1 = match.Groups[1].Value;
                    chanParmArry[3].RMqttPassword1 = match.Groups[2].Value;
                }
                else
                {
                    strError += "\r\n 读取 通道4 MQTT 副服务器账号密码 错误\r\n";
                }

                // BLOCKINFO holds one digit per channel in channel order, so group n goes to
                // chanParmArry[n-1]. For example, +BLOCKINFO:1,0,0,1 sets channels 1 and 4 to 1
                // and the others to 0. Each group is a single digit, so the values range from 0 to
                // 9.
                regex = new Regex("\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                match = regex.Match(strSel);
                if (match.Groups.Count == 5)
                {
                    // Convert.ToInt32 throws on empty or non-numeric text. Such an exception goes
                    // to the handler below, and the assignments after it in this block are
                    // skipped.
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(match.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(match.Groups[2].Value);
                    chanParmArry[2].CloseSubtopic1 = Convert.ToInt32(match.Groups[3].Value);
                    chanParmArry[3].CloseSubtopic1 = Convert.ToInt32(match.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 屏蔽非订阅主题 错误\r\n";
                }
            }
            catch (Exception ex)
            {
                // The method name is put in front of the message so the printout shows which read
                // failed. Nothing is added to strError on this path.
                Printf("\r\n ReadReserveMQTTParmeter" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 读取轮询参数
        /// </summary>
        private void ReadPollParameter()
        {
            // Reads the polling mode, the polling time and a string-format flag from one AT+POLL?
            // reply into dataCollect and pFunction.
            try
            {
                SerialPortWrite("AT+POLL?", true);

                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 轮询参数 错误\r\n";
                    return;
                }

                // Unlike the MQTT read, spaces are removed from strComRecv itself. Any code that
                // reads that shared buffer after this call sees the text without spaces.
                strComRecv = strComRecv.Replace(" ", "");
                // A carriage return must follow the third digit directly. For example,
                // +POLL:1,500,0 followed by a carriage return gives mode 1, time "500" and flag
                // text "0". Mode and flag are single digits; the time may have any number of
                // digits.
                Regex regex = new Regex("\\+POLL:(\\d),(\\d+),(\\d)\\r");
                Match match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    //设置轮询模式
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].ToString());
                    // The polling time is stored as text, so its digits are not converted or
                    // range-checked here.
                    dataCollect.PollingTime = match.Groups[2].ToString();
                    // The third field is passed to MyConvert.StringToBool instead of
                    // Convert.ToInt32.
                    pFunction.PollStrFormat = MyConvert.StringToBool(match.Groups[3].ToString());
                }
                else
                {
                    strError += "\r\n 读取 自定义轮询参数  错误\r\n";
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadPollParameter " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 读取自定义轮询参数
        /// </summary>
        private void Read_AT_POLLSTR_Parmeter()
        {
            // Reads the numbered custom poll strings. This method has no try/catch, so an
            // exception from the port or from parsing reaches the caller.
            SerialPortWrite("AT+POLLSTR?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 轮询参数 错误\r\n";
                return;
            }

            strComRecv = strComRecv.Replace(" ", "");
            Regex regex;
            Match match;
            int i = 0;
            int PollStrCount = 0;
            // The entry count depends on the device. An LTE530b with versionNumber below 389 is
            // read for 10 entries and anything else for 20, so version 388 gives 10 and 389 gives
            // 20. Indexes up to PollStrCount-1 are written into pollEn, pollStr and pollCrc, so
            // those arrays need at least that many slots.
            if (equip == eName.LTE530b && versionNumber < 389)//小于投产版本号
            {
                PollStrCount = 10;
            }
            else
            {
                PollStrCount = 20;
            }

            for (i = 0; i < PollStrCount; i++)
            {
                // Each entry is found by its own numbered prefix. The colon right after the number
                // keeps entry 1 from matching the lines for entries 10–19. The quoted text may be
                // empty but cannot contain a quote, and a carriage return must follow the closing
                // quote. For example, +POLLSTR3:1,0,"abc" fills index 2.
                string SMStr = "\\+POLLSTR" + (i + 1).ToString() + ":(\\d),(\\d),\\\"([^\\\"]*)\\\"\r";
                regex = new Regex(SMStr);
                match = regex.Match(strComRecv);
                // Entries are written only inside this branch. There is no else, so no per-entry
                // note is added to strError.
                if (match.Groups.Count == 4)
                {
                    //设置轮询模式
                    dataCollect.pollEn[i] = MyConvert.StringToBool(match.Groups[1].Value.ToString());
                    dataCollect.pollStr[i] = match.Groups[3].Value.ToString();
                    dataCollect.pollCrc[i] = MyConvert.StringToBool(match.Groups[2].Value.ToString());
                }
            }
        }

        /// <summary>
        /// 读取HTTP参数
        /// </summary>
        private void Read_AT_HTTP_Parmeter()
        {
            // Reads the HTTP settings for channels 1–4 from one AT+HTTPALL? reply: three mode
            // digits, a URL and a header block per channel. There is no try/catch, so a
            // Convert.ToInt32 failure reaches the caller.
            SerialPortWrite("AT+HTTPALL?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 HTTP参数 错误\r\n";
                return;
            }

            // Spaces are removed from the shared strComRecv, and the result is also held in
            // GetStr, which every match below uses.
            strComRecv = strComRecv.Replace(" ", "");
            string GetStr = strComRecv;
            Regex regex;
            Match match;

            // Channel 1's line must be +HTTPEN:1, then three single digits and a carriage return.
            // For example, +HTTPEN:1,1,0,2 sets HTTPMode1 to 1, HTTPHeadMode1 to 0 and
            // HTTPReconnectMode1 to 2 on chanParmArry[0]. The same shape repeats for channels 2–4
            // with their own index.
            regex = new Regex("\\+HTTPEN:1,(\\d),(\\d),(\\d)\r");
            match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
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

            // The URL is read in two steps. The first pattern finds the prefix with its length
            // field. The second takes everything after the length and its comma, up to a carriage
            // return, as the URL.
            regex = new Regex("\\+HTTPURL:1,(\\d+),");
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                // Because the pattern stops at a line break, the stored URL is the rest of that
                // one line. For example, +HTTPURL:1,9,host/path followed by a carriage return
                // stores "host/path".
                regex = new Regex("\\+HTTPURL:1,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:2,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:3,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int URLLen = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPURL:4,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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

            // Channel 1's header is read by length. The digits after +HTTPHEAD:1, give LEN, and
            // the second pattern takes exactly LEN characters of any kind after the comma, line
            // breaks included, so a multi-line header is kept whole. For example, LEN 5 with the
            // text a, b, carriage return, line feed, c takes all five characters.
            regex = new Regex("\\+HTTPHEAD:1,(\\d+),");
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int LEN = Convert.ToInt32(match.Groups[1].ToString());
                // LEN is built into the pattern as a fixed repeat count, for example {5}, so this
                // pattern is built anew from each reply.
                regex = new Regex("\\+HTTPHEAD:1,(\\d+),([\\s\\S]{" + LEN.ToString() + "})");
                match = regex.Match(GetStr);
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

            // Channels 2–4 take the header as the rest of its line up to a carriage return, as
            // with the URL, instead of counting LEN characters.
            regex = new Regex("\\+HTTPHEAD:2,(\\d+),");
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int LEN = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:2,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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

            regex = new Regex("\\+HTTPHEAD:3,(\\d+),");
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int LEN = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:3,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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

            regex = new Regex("\\+HTTPHEAD:4,(\\d+),");
            match = regex.Match(GetStr);
            if (match.Groups.Count == 2)
            {
                int LEN = Convert.ToInt32(match.Groups[1].ToString());
                regex = new Regex("\\+HTTPHEAD:4,(\\d+),(.*)\r");
                match = regex.Match(GetStr);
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
        ///读取GPS定位参数
        /// </summary>
        private void ReadGPSInformation()
        {
            // Reads the second serial port's settings and then sends the GPS configuration query.
            // If the AT+UART2CFG? check fails, a note is added and the GPS query is still sent.
            try
            {
                SerialPortWrite("AT+UART2CFG?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 串口2   错误\r\n";
                }
                else
                {
                    Regex regex;
                    Match match;
                    string GetStr = strComRecv.Replace(" ", "");
                    // The reply has five fields in order: work mode, baud rate, data length,
                    // parity and stop bits. For example, +UART2CFG:0,9600,8,0,1 sets mode 0, data
                    // length 8, parity 0 and stop bits 1, and passes "9600" to ReturnBaudRateNum.
                    // Every field except the baud rate is a single digit.
                    regex = new Regex("\\+UART2CFG:(\\d),(\\d+),(\\d),(\\d),(\\d)");
                    match = regex.Match(GetStr);
                    if (match.Groups.Count == 6)
                    {
                        pFunction.SerialPort2WorkMode = Convert.ToInt32(match.Groups[1].ToString());
                        pFunction.SerialPort2BaudRate = ReturnBaudRateNum(match.Groups[2].ToString());
                        pFunction.SerialProt2DataLen = Convert.ToInt32(match.Groups[3].ToString());
                        pFunction.SerialPort2Parity = Convert.ToInt32(match.Groups[4].ToString());
                        pFunction.SerialPort2Stopbit = Convert.ToInt32(match.Groups[5].ToString());
                    }
                    else
                    {
                        strError += "\r\n 读取 串口2   错误\r\n";
                    }
                }

                // Only the OK check is made for this reply. If it fails, a note is added and the
                // method returns.
                SerialPortWrite("AT+GPSCFG?", true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 GPS参数   错误\r\n"; return;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadGPSInformation" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// 读取JSON参数
        /// </summary>
        private bool ReadJsonParmeter()
        {
            // Reads all JSON data-point settings through a series of queries that fill dataCollect
            // and its dP entries. It returns false only when an exception is thrown. A failed
            // query adds a note to strError, and reading goes on with the next query.
            try
            {
                Regex regex;
                Match match;

                //读取JSON参数
                int jsonLen = 10;

                // jsonLen is the number of data points read: 10 for an LTE530b below version 401,
                // otherwise 128. dataCollect.dP must have at least jsonLen entries. It also
                // controls error reporting below, where per-entry notes are added only when
                // jsonLen is not 128.
                if (equip == eName.LTE530b && versionNumber < 401)//小于投产版本号
                {
                    jsonLen = 10;
                }
                else { jsonLen = 128; }

                // The JSONCFG query is sent a second time only if the first reply checks OK.
                // Either way, the check below decides whether strComRecv is parsed.
                SerialPortWrite("AT+JSONCFG?", true);
                if (AtCmdIsOK("\r\nOK\r\n", waitTime))
                    SerialPortWrite("AT+JSONCFG?", true);
                if (AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    for (int i = 0; i < jsonLen; i++)
                    {
                        // The JSON replies are matched against strComRecv as received, without
                        // stripping spaces, so each pattern includes the space after the colon.
                        // The comma after the index keeps entry 1 from matching entries 10 or 100.
                        // Each line must end with a carriage return and line feed. For example,
                        // +JSONCFG: 2,1,"temp",0,1 fills dP[1] with CboEn 1, TxtKeyStr "temp" and
                        // CboDFrom 0.
                        string SMStr = "\\+JSONCFG: " + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                        regex = new Regex(SMStr);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 5)
                        {
                            dataCollect.dP[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.dP[i].TxtKeyStr = match.Groups[2].Value.ToString();
                            dataCollect.dP[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());
                        }
                        else
                        {
                            // The else branch sets defaults: disabled, a key of "KeyStr" plus the
                            // one-based number (so dP[4] gets "KeyStr5"), and source 0.
                            dataCollect.dP[i].CboEn = 0;
                            dataCollect.dP[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                            dataCollect.dP[i].CboDFrom = 0;
                            if (jsonLen != 128) strError += "\r\n 第" + i.ToString() + "路JSONCFG 读取错误\r\n";
                        }
                    }
                }
                else
                {
                    strError += "\r\n读取JSON基本参数错误";
                }
                SerialPortWrite("AT+REGCFG?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    for (int i = 0; i < jsonLen; i++)
                    {
                        // Group 8 accepts an optional minus sign and is the only signed field; the
                        // quoted group may be empty. For example, +REGCFG:
                        // 1,1,3,100,0,2,0,0,-2,"V",0,1000 gives TxtSAddr "1", CboFNum 2, TxtRAddr
                        // "100", CboDFormat 2, CboDOrder 0, CboMult 7, TxtUinit "V", CboIsQuoto 0
                        // and TxtNextDelay "1000".
                        string SMStr = "\\+REGCFG: " + (i + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),([\\-]{0,1}[\\d]{1,}),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
                        regex = new Regex(SMStr);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 12)
                        {
                            dataCollect.dP[i].TxtSAddr = match.Groups[1].Value.ToString();
                            // The reply value is one-based and is stored zero-based, so 3 becomes
                            // 2.
                            dataCollect.dP[i].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                            dataCollect.dP[i].TxtRAddr = match.Groups[3].Value.ToString();
                            dataCollect.dP[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                            dataCollect.dP[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                            // The signed value is shifted by 9, so -9 becomes 0, 0 becomes 9 and 3
                            // becomes 12.
                            dataCollect.dP[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;
                            dataCollect.dP[i].TxtUinit = match.Groups[9].Value.ToString();
                            dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                            dataCollect.dP[i].TxtNextDelay = match.Groups[11].Value.ToString();
                        }
                        else
                        {
                            // The else branch sets defaults. Address is "1", and CboFNum is 2,
                            // which a reply value of 3 would also give. The register address is
                            // 101 plus the index, so "101" for dP[0] and "110" for dP[9]. CboMult
                            // is 9, the same as a reply value of 0.
                            dataCollect.dP[i].TxtSAddr = "1";
                            dataCollect.dP[i].CboFNum = 2;
                            dataCollect.dP[i].TxtRAddr = (101 + i).ToString();
                            dataCollect.dP[i].CboDFormat = 0;
                            dataCollect.dP[i].CboDOrder = 0;
                            dataCollect.dP[i].CboMult = 9;

                            dataCollect.dP[i].TxtUinit = "";
                            dataCollect.dP[i].CboIsQuoto = 0;
                            dataCollect.dP[i].TxtNextDelay = "1000";
                            if (jsonLen != 128) strError += "\r\n 第" + i.ToString() + "路REGCFG 读取错误\r\n";
                        }
                    }
                }
                else
                {
                    strError += "\r\n读取JSON详细参数错误";
                }
                SerialPortWrite("AT+JSONCUSTOMVALUE?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    for (int i = 0; i < jsonLen; i++)
                    {
                        // Each entry has one quoted string and no line-end requirement. For
                        // example, +JSONCUSTOMVALUE: 4,"x" sets dP[3].uIputStr to "x". The quoted
                        // text may be empty but cannot contain a quote.
                        string SMStr = "\\+JSONCUSTOMVALUE: " + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                        regex = new Regex(SMStr);
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 2)
                        {
                            dataCollect.dP[i].uIputStr = match.Groups[1].Value.ToString();
                        }
                        else
                        {
                            dataCollect.dP[i].uIputStr = "";
                            if (jsonLen != 128) strError += "\r\n 第" + i.ToString() + "路JSONCUSTOMVALUE 读取错误\r\n";
                        }
                    }
                }
                else
                {
                    strError += "\r\n读取 JSONCUSTOMVALUE 参数错误";
                }
                SerialPortWrite("AT+JSONFORMAT?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    // JSONFORMAT and JSONPUBTIME each carry one number. The format is stored as an
                    // int and the publish interval as text, so +JSONPUBTIME: 60 stores "60".
                    regex = new Regex("\\+JSONFORMAT: (\\d+)\\r\\n");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.jsonPacketFormat = Convert.ToInt32(match.Groups[1].Value.ToString());
                    }
                    else
                    {
                        strError += "\r\n JSONFORMAT 读取错误\r\n";
                    }
                }
                else
                {
                    strError += "\r\n读取 JSONFORMAT 参数错误";
                }
                SerialPortWrite("AT+JSONPUBTIME?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    regex = new Regex("\\+JSONPUBTIME: (\\d+)\\r\\n");
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.TxtJsonPubTime = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n JSON 上报间隔 读取错误\r\n";
                    }
                }
                else
                {
                    strError += "\r\n读取 数据点采集，JSON上报间隔 参数错误";
                }

                #region 3.0.7后加入 拆分json

                // The four queries in this region are sent only when the device is not an LTE530b
                // below version 402. Otherwise jsonInterval and the speed, time and location
                // fields keep their previous values.
                if (equip == eName.LTE530b && versionNumber < 402)//小于投产版本号
                {
                }
                else
                {
                    SerialPortWrite("AT+JSONASKINTERVAL?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        regex = new Regex("\\+JSONASKINTERVAL: (\\d+)\\r\\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 2)
                        {
                            dataCollect.jsonInterval = match.Groups[1].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n 数据点采集  组间隔 读取错误\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n 数据点采集  组间隔 读取错误\r\n";
                    }
                    SerialPortWrite("AT+JSONSPEED?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        // The speed, time and location lines share one shape: an enable digit, a
                        // format digit, then one quoted key (two for location), ending in a
                        // carriage return and line feed. For example, +JSONTIME: 1,0,"ts" sets
                        // jsonTimeEn 1, jsonTimeFormat 0 and jsonTimeKey "ts".
                        regex = new Regex("\\+JSONSPEED: (\\d),(\\d),\\\"([^\\\"]*)\\\"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            dataCollect.jsonSpeedEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.jsonSpeedFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                            dataCollect.jsonSpeedKey = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n JSONCUSTOMVALUE 读取错误\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n读取 JSONCUSTOMVALUE 参数错误";
                    }
                    SerialPortWrite("AT+JSONTIME?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        regex = new Regex("\\+JSONTIME: (\\d),(\\d),\\\"([^\\\"]*)\\\"\r\n");
                        match = regex.Match(strComRecv);
                        if (match.Groups.Count == 4)
                        {
                            dataCollect.jsonTimeEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                            dataCollect.jsonTimeFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                            dataCollect.jsonTimeKey = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                            strError += "\r\n JSONTIME 读取错误\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n读取 JSONTIME 参数错误";
                    }

                    SerialPortWrite("AT+JSONLOCATION?", true);
                    if (AtCmdIsOK("OK", waitTime))
                    {
                        // Location carries two keys, stored in order into jsonLocationKey1 and
                        // jsonLocationKey2.
                        regex = new Regex("\\+JSONLOCATION: (\\d),(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\"\r\n");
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
                            strError += "\r\n JSONLOCATION 读取错误\r\n";
                        }
                    }
                    else
                    {
                        strError += "\r\n读取 JSONLOCATION 参数错误";
                    }
                }

                #endregion

                // Selects the first data point again and refreshes dataPoint1 from dataCollect so
                // it shows the values just read. The label uses the one-based number, giving
                // "第1数据点". This runs whenever no exception occurred, even if some queries added
                // notes to strError.
                dPIndex = 0;
                dataPoint1.RefreshControl(dataCollect);
                dataCollect.LblJson = "第" + (dPIndex + 1).ToString() + "数据点";

                return true;
            }
            catch (Exception ex)
            {
                // The full exception text, stack trace included, is printed, while the other read
                // methods print only the message.
                Printf("\r\n" + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// 解析设备基本信息
        /// </summary>
        /// <param name="strComRecv"></param>
        void analyse_equipment_info(string strComRecv)
        {
            /*解读模块型号*/
            strComRecv = strComRecv.Replace(" ", "");
            // Parses identity and signal fields from text passed in and sends no query, so the
            // caller must have gathered the replies first. The parameter hides the field of the
            // same name, so stripping spaces changes only the local copy. regex and match are not
            // declared locally, so they are class members shared with other code. Revision takes
            // everything after the colon up to the line end, so "Revision: ABC 1" becomes "ABC1".
            regex = new Regex("Revision:(.*)\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.Version = match.Groups[1].ToString();
            }
            else
            {
                strError += "\r\n 读取 设备版本 参数 错误\r\n";
            }

            /*解读IMEI*/
            regex = new Regex("\\+IMEI:(\\d+)\\r\\n");
            // The IMEI must be all digits. IMEI, ICCID and IMSI have no else branch, so among
            // these fields only Revision and CSQ add notes to strError.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtIMEI = match.Groups[1].ToString();
            }

            /*解读ICCID*/
            regex = new Regex("\\+ICCID:(.*)\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtICCID = match.Groups[1].ToString();
            }

            /*解读IMSI*/
            regex = new Regex("\\+IMSI:(.*)\\r\\n");
            match = regex.Match(strComRecv);
            if(match.Groups.Count ==2)
            {
                pFunction.TxtIMSI = match.Groups[1].ToString();
            }

            /*解读信号强度*/
            regex = new Regex("\\+CSQ:(\\d+),99\\r\\n");
            // The signal line must end in ",99". For example, +CSQ:23,99 stores "23", while a line
            // with a different second value does not fit this pattern.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtCSQ = match.Groups[1].ToString();
            }
            else
            {
                strError += "\r\n 读取 CSQ 参数 错误\r\n";
            }
        }
        #endregion

        #endregion
    }
}
