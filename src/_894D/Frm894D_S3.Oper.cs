/*
 * Reads a DTU device's whole configuration over the serial link and copies it into the form's
 * option objects. ReadDtuAll sends one query, waits for an OK, then runs a long series of regular
 * expressions over the shared reply buffer strComRecv. Each captured value goes into bOP
 * (device-wide settings), cOP (per-serial-port and JSON collection settings) or chnOP (four
 * network channels). ReadJSONSET reads one further setting that drives the JSON checkboxes and the
 * uart1/uart2 fields. Both methods add read failures to the shared errStr text, and every step
 * reuses the shared regex and match fields, so each step overwrites the previous result.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions;


namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {
        /// <summary>
        /// Sends one query for all settings, then parses the reply section by section. A failed OK
        /// wait only adds a message to errStr; parsing still runs on whatever strComRecv holds, so
        /// the method has no early return. After it returns, the shared regex and match fields hold
        /// the last pattern run.
        /// </summary>
        private void ReadDtuAll()
        {
            // The query ends with \r\n, while ReadJSONSET's query has no line ending and passes
            // true as a second argument instead.
            SerialPortWrite("AT+ALL?\r\n");
            // Waits for "OK" with a timeout argument of 3000; the result decides only whether the
            // error text is appended.
            if (!AtCmdIsOK("OK", 3000))
            {
                errStr += "\r\n 读取DTUALL 失败";
            }
            
            /*serialNumber 本机设备号*/
            regex = new Regex(@"\+DEVICEID: \""(.*)\""");
            // The device ID is read between quotes; (.*) is greedy, but '.' does not match '\n',
            // so the capture stays within one reply line and ends at that line's last quote.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtDeviceId = match.Groups[1].Value.ToString();
            }
            
            /* CboBaudrate  CboDataLen CboParity CboStopBit */
            regex = new Regex(@"\+UARTCFG: (\d+),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // Groups 1 to 4 fill the first serial port's settings; the baud text goes through
                // MyConvert.ReturnBaudRateNum, while the other three are stored as parsed
                // integers.
                cOP[0].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[1].Value.ToString());
                cOP[0].CboDataLen = Convert.ToInt32(match.Groups[2].Value.ToString());
                cOP[0].CboParity = Convert.ToInt32(match.Groups[3].Value.ToString());
                cOP[0].CboStopBit = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            /* CboBaudrate  CboDataLen CboParity CboStopBit */
            regex = new Regex(@"\+UART2CFG: (\d),(\d+),(\d),(\d),(\d)");
            // This line carries five numbers; the first is skipped, and groups 2 to 5 fill cOP[1]
            // in the same order that UARTCFG fills cOP[0].
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                cOP[1].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[2].Value.ToString());
                cOP[1].CboDataLen = Convert.ToInt32(match.Groups[3].Value.ToString());
                cOP[1].CboParity = Convert.ToInt32(match.Groups[4].Value.ToString());
                cOP[1].CboStopBit = Convert.ToInt32(match.Groups[5].Value.ToString());
            }

            /* 获取打包时间 打包长度 */
            regex = new Regex(@"\+DTUPACKET: (\d*),(\d*)");
            // The device reports one packet time and length pair, and the same two strings are
            // written to both cOP[0] and cOP[1].
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 3)
            {
                cOP[0].TxtPacketTime = match.Groups[1].Value.ToString();
                cOP[0].TxtPacketLen = match.Groups[2].Value.ToString();
                cOP[1].TxtPacketTime = match.Groups[1].Value.ToString();
                cOP[1].TxtPacketLen = match.Groups[2].Value.ToString();
            }

            /* CboCacheSaveMode */
            regex = new Regex(@"\+CACHE: (\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.CboCacheSaveMode = Convert.ToInt32(match.Groups[1].Value.ToString());
            }

            regex = new Regex(@"\+SENDID: (\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.CboChannelProcotol = Convert.ToInt32(match.Groups[1].Value.ToString());
            }

            // The two digits go to two separate report settings: the first to CboConnectReport,
            // the second to CboATReadyReport.
            regex = new Regex(@"\+AUTOSTATUS: (\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 3)
            {
                bOP.CboConnectReport = Convert.ToInt32(match.Groups[1].Value.ToString());
                bOP.CboATReadyReport = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            // In (.*)\r\n, '.' also matches '\r', so the greedy capture gives back one character
            // to let \r\n match. The stored value has no trailing carriage return. ICCID and IMSI
            // below work the same way.
            regex = new Regex(@"\+IMEI: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtIMEI = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+ICCID: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtICCID = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+IMSI: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtIMSI = match.Groups[1].Value.ToString();
            }
            // Only a CSQ line whose second number is literally 99 fits this pattern; the first
            // number is stored as text.
            regex = new Regex(@"\+CSQ: (\d+),99\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtCSQ = match.Groups[1].Value.ToString();
            }

            // The APN is taken only from a line with two empty quoted fields and a trailing 0
            // after it. Unlike the neighbouring steps, this one checks match.Success before
            // copying.
            regex = new Regex(@"\+CSTT: \""(.*)\"",\""\"",\""\"",0");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                bOP.TxtApnPoint = match.Groups[1].Value.ToString();
            }

            // This value and the DSCTIME, RESTIME, ACKTIME and PORTTIME values below are stored as
            // the digit text, not converted to numbers.
            regex = new Regex(@"\+RELINKTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtRelinkTime = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+DSCTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtDsctime = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+RESTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtRestTime = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+ACKTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtAckTime = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+PORTTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtPortTime = match.Groups[1].Value.ToString();
            }


            // DTU 工作方式
            regex = new Regex(@"\+DTUMODE: (\d),(\d),(\d),(\d)");
            // Four comma-separated digits, one per channel in order chnOP[0] to chnOP[3].
            // TCPMODBUS, SECSERVER, MQTTSSL, BLOCKINFO and WEBSOCKET use the same per-channel
            // layout.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chnOP[0].CboWorkMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboWorkMode = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboWorkMode = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboWorkMode = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            //TCP MODUBLE
            regex = new Regex(@"\+TCPMODBUS: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chnOP[0].CboTcpModbus = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboTcpModbus = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboTcpModbus = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboTcpModbus = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            // DTU SERVER IN TCPHEX MODE
            regex = new Regex(@"\+TCPHEX: (\d),(\d),(\d),(\d),(\d)");
            // TCPHEX carries five digits, but only the first four are mapped to the four channels;
            // the fifth is captured and not stored.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboServerHex = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboServerHex = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            regex = new Regex(@"\+TCPHEX: (\d),(\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboServerHex = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboServerHex = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            regex = new Regex(@"\+SECSERVER: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chnOP[0].CboDeputyEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboDeputyEn = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboDeputyEn = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboDeputyEn = Convert.ToInt32(match.Groups[4].Value.ToString());
            }

            // The MQTT SSL flags are parsed only when IsS2 is false; otherwise every channel's
            // CboSSL keeps its current value.
            if (!IsS2)
            {
                regex = new Regex(@"\+MQTTSSL: (\d),(\d),(\d),(\d)");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[0].CboSSL = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[1].CboSSL = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[2].CboSSL = Convert.ToInt32(match.Groups[3].Value.ToString());
                    chnOP[3].CboSSL = Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
           
            /* MQTT 启用主题过滤 */
            regex = new Regex(@"\+BLOCKINFO: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chnOP[0].CboTopicFilter = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboTopicFilter = Convert.ToInt32(match.Groups[2].Value.ToString());
                chnOP[2].CboTopicFilter = Convert.ToInt32(match.Groups[3].Value.ToString());
                chnOP[3].CboTopicFilter = Convert.ToInt32(match.Groups[4].Value.ToString());
            }
            
            // Per-channel settings. i runs from 0 to 3 while the device numbers channels 1 to 4,
            // so (i + 1) is spliced into each pattern, either right after the keyword or as the
            // last field, to pick that channel's line.
            for (int i = 0; i < 4; i++)
            {
                /* CboIsUdp TxtTcpIp TxtTcpPort */
                string addstr = @"\+DSCADDR: " + (i + 1).ToString() + @",\""(.*)\"",\""(.*)\"",(\d+)";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // The protocol text is upper-cased and compared with "UDP": "udp" or "UDP"
                    // gives 1, and anything else, e.g. "TCP", gives 0. The backup address below
                    // uses the same rule.
                    chnOP[i].CboIsUdp = (match.Groups[1].Value.ToString().ToUpper() == ("UDP")) ? 1 : 0;
                    chnOP[i].TxtTcpIp = match.Groups[2].Value.ToString();
                    chnOP[i].TxtTcpPort = match.Groups[3].Value.ToString();
                }

                /* Cbo2IsUdp Txt2TcpIp Txt2TcpPort */
                addstr = @"\+DSC2ADDR: " + (i + 1).ToString() + @",\""(.*)\"",\""(.*)\"",(\d+)";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].Cbo2IsUdp = (match.Groups[1].Value.ToString().ToUpper() == ("UDP")) ? 1 : 0;
                    chnOP[i].Txt2TcpIp = match.Groups[2].Value.ToString();
                    chnOP[i].Txt2TcpPort = match.Groups[3].Value.ToString();
                }

                /* TxtDtuId,TxDtuPwd */
                addstr = @"\+DTUCLOUD: (\d),\""(.*)\"",\""(.*)\""," + (i + 1).ToString();
                // Here the channel number is the last field. The leading digit is captured but not
                // stored; only the ID and password are copied to the channel.
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].TxtDtuId = match.Groups[2].Value.ToString();
                    chnOP[i].TxtDtuPwd = match.Groups[3].Value.ToString();
                }
                //HTTPEN1:0,0 
                addstr = @"\+HTTPEN: " + (i + 1).ToString() + @",(\d),(\d),(\d)";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].CboIsGet = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[i].CboIsReturnHead = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].CboIsKeepLink = Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                
                //11- HTTP 命令格式 
                addstr = @"\+HTTPURL: " + (i + 1).ToString() + @",(\d+),(.*)\r\n";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    // The reply states the URL's length before the text. The URL is stored only
                    // when that number is above zero and equals the captured length. Example:
                    // "+HTTPURL: 1,5,a/b/c" gives xx = 5 and a 5-character capture, so it is
                    // stored; a declared 6 leaves TxtHttpUrl as it was.
                    int xx = Convert.ToInt32(match.Groups[1].Value.ToString());
                    if (xx > 0 && xx == match.Groups[2].Value.ToString().Length)
                    {
                        chnOP[i].TxtHttpUrl = match.Groups[2].Value.ToString();
                    }
                }
                addstr = @"\+HTTPHEAD: " + (i + 1).ToString() + @",(\d+),(.*)\r\n";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    int xx = Convert.ToInt32(match.Groups[1].Value.ToString());
                    if (xx > 0 && xx == match.Groups[2].Value.ToString().Length)
                    {
                        chnOP[i].TxtHttpHead = match.Groups[2].Value.ToString();
                    }
                    else
                    {
                        // Unlike the URL, a header whose declared length is zero or differs from
                        // the text length is cleared to an empty string instead of kept.
                        chnOP[i].TxtHttpHead = "";
                    }
                }

            
                // The MQTT lines from here on put the channel number last, after the quoted
                // values. A greedy (.*) may run past a quote, but it must still be followed by the
                // remaining fields and this number.
                addstr = @"\+IPPORT: \""(.*)\"",(\d+)," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtMqttIp = match.Groups[1].Value.ToString();
                    chnOP[i].TxtMqttPort = match.Groups[2].Value.ToString();
                }

                addstr = @"\+CLIENTID: \""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtMqttClient = match.Groups[1].Value.ToString();
                }

                addstr = @"\+USERPWD: \""(.*)\"",\""(.*)\"","+(i + 1).ToString() +"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtMqttUName = match.Groups[1].Value.ToString();
                    chnOP[i].TxtMqttUPwd = match.Groups[2].Value.ToString();
                }

                addstr = @"\+IP2PORT: \""(.*)\"",(\d+)," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtDeputyMqttIp = match.Groups[1].Value.ToString();
                    chnOP[i].TxtDeputyMqttPort = match.Groups[2].Value.ToString();
                }

                addstr = @"\+CLIENT2ID: \""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtDeputyMqttClientId = match.Groups[1].Value.ToString();
                }

                addstr = @"\+USER2PWD: \""(.*)\"",\""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtDeputyMqttUName = match.Groups[1].Value.ToString();
                    chnOP[i].TxtDeputyMqttUPwd = match.Groups[2].Value.ToString();
                }

                // In the four-field ALYMQTT form (a digit, then three quoted strings), the same
                // groups fill both the Aly fields and the OneNet fields, so both sets end up with
                // identical values. The leading digit is not stored.
                addstr = @"\+ALYMQTT: (\d),\""(.*)\"",\""(.*)\"",\""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[i].TxtAlyProductKey = match.Groups[2].Value.ToString();
                    chnOP[i].TxtAlyDeviceSecret = match.Groups[3].Value.ToString();
                    chnOP[i].TxtAlyDeviceName = match.Groups[4].Value.ToString();
                    chnOP[i].TxtOneNetProductKey = match.Groups[2].Value.ToString();
                    chnOP[i].TxtOneNetClientId = match.Groups[3].Value.ToString();
                    chnOP[i].TxtOneNetUName = match.Groups[4].Value.ToString();
                }

                
                // The short ALYMQTT form starts with a quote instead of a digit after the colon,
                // so it cannot match the four-field line above; its single quoted value becomes
                // the region ID.
                addstr = @"\+ALYMQTT: \""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtAlyRegionId = match.Groups[1].Value.ToString();
                }

                // Two publish slots per channel; k + 1 selects the slot and i + 1 the channel, and
                // both numbers appear at the end of the line.
                for (int k = 0; k < 2; k++)
                {
                    addstr = @"\+MQTTPUB: (\d),\""(.*)\"",(\d),(\d)," + (k + 1).ToString() + ","+ (i + 1).ToString() + @"";
                    regex = new Regex(addstr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        // A first digit of "0" is stored as 3; any other value stores the third
                        // field instead. Example: 0,"t",1,0 gives 3, while 1,"t",1,0 gives 1.
                        chnOP[i].CboPub[k] = (match.Groups[1].Value.ToString()=="0")?3:Convert.ToInt32(match.Groups[3].Value.ToString());
                        chnOP[i].TxtPTopic[k] = match.Groups[2].Value.ToString();
                        // CboPubRetain is one field per channel, not per slot, so slot 2's value
                        // overwrites slot 1's.
                        chnOP[i].CboPubRetain = Convert.ToInt32(match.Groups[4].Value.ToString());
                    }
                    // The ID line has channel and slot first, in the opposite order to MQTTPUB,
                    // followed by a digit and a quoted string kept per slot.
                    addstr = @"\+MQTTPUBID: " + (i + 1).ToString() + "," + (k + 1).ToString() + @",(\d),\""(.*)\""";
                    regex = new Regex(addstr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chnOP[i].CboPubDivision[k] = Convert.ToInt32(match.Groups[1].Value.ToString());
                        chnOP[i].TxtPubDivisionStr[k] = match.Groups[2].Value.ToString();
                    }
                }

                // Five subscribe slots per channel, with the same rule as publishing: a first
                // digit of "0" maps to 3, and otherwise the third field is used.
                for (int k = 0; k < 5; k++)
                {
                    addstr = @"\+MQTTSUB: (\d),\""(.*)\"",(\d)," + (k + 1).ToString() + "," + (i + 1).ToString() + @"";
                    regex = new Regex(addstr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chnOP[i].CboSub[k] = (match.Groups[1].Value.ToString() == "0") ? 3 : Convert.ToInt32(match.Groups[3].Value.ToString());
                        chnOP[i].TxtSTopic[k] = match.Groups[2].Value.ToString();
                    }
                }

                addstr = @"\+WILL: \""(.*)\"",\""(.*)\"",(\d),(\d)," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[i].TxtWillTopic = match.Groups[1].Value.ToString();
                    chnOP[i].TxtWillMessage = match.Groups[2].Value.ToString();
                    chnOP[i].CboWillQos = Convert.ToInt32(match.Groups[3].Value.ToString());
                    chnOP[i].CboWillRetain = Convert.ToInt32(match.Groups[4].Value.ToString());
                }

                addstr = @"\+CLEANSESSION: (\d)," + (i + 1).ToString();
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].CboCleanssion = Convert.ToInt32(match.Groups[1].Value.ToString());
                }

                addstr = @"\+MQTTKEEP: (\d+)," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtMqttHeart = match.Groups[1].Value.ToString();
                }

                addstr = @"\+KEEPALIVE: (\d+),(\d),\""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].TxtHeartTime = match.Groups[1].Value.ToString();
                    // The digit after the heartbeat time is converted to CboHeartIsHex; the quoted
                    // data is stored as text, unchanged.
                    chnOP[i].CboHeartIsHex = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].TxtHeartData = match.Groups[3].Value.ToString();
                }

                addstr = @"\+DTUID: (\d),(\d),(\d),\""(.*)\""," + (i + 1).ToString() + @"";
                regex = new Regex(addstr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    // The three digits of DTUID map in order to send mode, info and hex flag, and
                    // the quoted text becomes the registration data.
                    chnOP[i].CboRegistSendMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[i].CboRegistInfo = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].CboRegistIsHex = Convert.ToInt32(match.Groups[3].Value.ToString());
                    chnOP[i].TxtRegistData = match.Groups[4].Value.ToString();
                }
            }
            // WEB SOCKET
            regex = new Regex(@"\+WEBSOCKET: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                // Only this block wraps its conversions in try/catch; a conversion error here adds
                // its own message to errStr instead of leaving the method.
                try
                {
                    chnOP[0].CboWebFormat = Convert.ToInt32(match.Groups[1].ToString());
                    chnOP[1].CboWebFormat = Convert.ToInt32(match.Groups[2].ToString());
                    chnOP[2].CboWebFormat = Convert.ToInt32(match.Groups[3].ToString());
                    chnOP[3].CboWebFormat = Convert.ToInt32(match.Groups[4].ToString());
                }
                catch (Exception) 
                {
                    errStr += "\r\n 解析 WEBSOCKET 参数 错误\r\n";
                }
            }
            else
            {
                errStr += "\r\n 读取 WEBSOCKET 参数 错误\r\n";
            }

            /*JSON数据格式  数据包轮询*/
            regex = new Regex(@"\+POLL: (\d),(\d+),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                // Only cOP[0] receives the poll settings, and the third captured digit is not
                // stored.
                cOP[0].CboCollectMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                cOP[0].TxtPollTime = match.Groups[2].Value.ToString();
            }

            // Twenty poll strings, POLLSTR1 to POLLSTR20. The ": " right after the number stops
            // index 1 from matching a POLLSTR10 line.
            for (int i = 0; i < 20; i++)
            {
                regex = new Regex(@"\+POLLSTR" + (i + 1).ToString() + @": (\d),(\d),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // Group 1 equal to "1" enables the entry, and group 2 equal to "1" sets its
                    // crc flag; any other digit gives false for that flag.
                    cOP[0].en[i] = (match.Groups[1].Value.ToString() == "1") ? true : false;
                    cOP[0].str[i] = match.Groups[3].Value.ToString();
                    cOP[0].crc[i] = (match.Groups[2].Value.ToString() == "1") ? true : false;
                }
                else
                {
                    // Fallback slot: disabled, empty string and no crc.
                    cOP[0].en[i] = false;
                    cOP[0].str[i] = "";
                    cOP[0].crc[i] = false;
                }
            }


            regex = new Regex(@"\+JSONPUBTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].TxtPubTime = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+JSONASKINTERVAL: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].TxtAskInterval = match.Groups[1].Value.ToString();
            }

            regex = new Regex(@"\+JSONFORMAT: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].CboJsonPacketMode = Convert.ToInt32(match.Groups[1].Value.ToString());
            }

            for (int i = 0; i < 128; i++)
            {
                /*规则设置 */
                string reg = @"\+REGCFG: " + (i + 1).ToString() + @",(\d+),(\d),(\d+),(\d),(\d+),(\d),(\d),(-?\d+),\""([^\""]*)\"",(\d),(\d+)\r\n";
                // REGCFG has eleven captures, and groups 4 and 6 are not stored. The class [^"]*
                // keeps the unit inside its quotes, and -?\d+ lets group 8 be negative.
                regex = new Regex(reg);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 12)
                {
                    cOP[0].dpA[i].TxtSAddr = match.Groups[1].Value.ToString();
                    // Stored as the device value minus one: a value of 3 becomes 2, which equals
                    // the fallback below.
                    cOP[0].dpA[i].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                    cOP[0].dpA[i].TxtRAddr = match.Groups[3].Value.ToString();
                    cOP[0].dpA[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                    cOP[0].dpA[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                    // Offset by 9, so a device value of 0 lands on 9 (the fallback). For example,
                    // -3 becomes 6 and 2 becomes 11.
                    cOP[0].dpA[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;
                    cOP[0].dpA[i].TxtUinit = match.Groups[9].Value.ToString();
                    cOP[0].dpA[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                    cOP[0].dpA[i].TxtNextDelay = match.Groups[11].Value.ToString();
                }
                else
                {
                    // Fallback point: slave "1", register 101 + i (101 for the first point, 228
                    // for the last), multiplier index 9 and a next delay of "1000".
                    cOP[0].dpA[i].TxtSAddr = "1";
                    cOP[0].dpA[i].CboFNum =2;
                    cOP[0].dpA[i].TxtRAddr = (101+i).ToString();
                    cOP[0].dpA[i].CboDFormat = 0;
                    cOP[0].dpA[i].CboDOrder = 0;
                    cOP[0].dpA[i].CboMult = 9;
                    cOP[0].dpA[i].TxtUinit = "";
                    cOP[0].dpA[i].CboIsQuoto = 0;
                    cOP[0].dpA[i].TxtNextDelay = "1000";
                }

                /*入库自定义 */

                reg = @"\+JSONCUSTOMVALUE: " + (i + 1).ToString() + @",\""([^\""]*)\""";
                regex = new Regex(reg);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    // The custom value is taken from between quotes, and [^"]* stops it at the
                    // first closing quote.
                    cOP[0].dpA[i].uIputStr = match.Groups[1].Value.ToString();
                }
                else
                {
                    cOP[0].dpA[i].uIputStr = "";
                }


                /*j基本配置 */
                reg = @"\+JSONCFG: " + (i + 1).ToString() + @",(\d),\""([^\""]*)\"",(\d),(\d)\r\n";
                regex = new Regex(reg);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    // JSONCFG's fourth digit is captured but not stored; the first three fields
                    // give the enable flag, the key and the data source.
                    cOP[0].dpA[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                    cOP[0].dpA[i].TxtKeyStr = match.Groups[2].Value.ToString();
                    cOP[0].dpA[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                else
                {
                    cOP[0].dpA[i].CboEn = 0;
                    // Fallback keys are numbered from 1, from KeyStr1 to KeyStr128.
                    cOP[0].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    cOP[0].dpA[i].CboDFrom = 0;
                }
            }
        }

        /// <summary>
        /// Reads two flags that set each serial port's JSON checkbox and the uart1/uart2 fields.
        /// Every exception inside is caught and printed through Printf, so the method does not
        /// throw.
        /// </summary>
        private void ReadJSONSET()
        {
            try
            {
                // a and b start at 10 and 20, values that none of the branches below test, so a
                // reply that cannot be parsed changes no checkbox and no uart field.
                int a = 10;
                int b = 20;
                SerialPortWrite("AT+JSONSET?", true);
                if (!AtCmdIsOK("OK", 2000))
                {
                    errStr += "\r\n 读取 JSONSET 错误\r\n";
                    // Without an OK, the method returns before it changes strComRecv or any
                    // option.
                    return;
                }
                // All spaces are removed from the shared buffer so that the pattern below can
                // leave out the space after the colon. This also changes strComRecv for any code
                // that reads it afterward.
                strComRecv = strComRecv.Replace(" ", "");
                Regex regexjson = new Regex(@"\+JSONSET:(\d),(\d)\r");
                Match matchjson = regexjson.Match(strComRecv);
                if (matchjson.Success)
                {
                    a = Convert.ToInt32(matchjson.Groups[1].Value.ToString());
                    b = Convert.ToInt32(matchjson.Groups[2].Value.ToString());
                }
                else
                {
                    errStr += "\r\n 读取 JSONSET  错误\r\n";
                }

                // Each flag maps to one port: a == 1 sets uart1 to 1 and checks cOP[0], and b == 1
                // sets uart2 to 2 and checks cOP[1]. When both are 0, the checkboxes are cleared
                // but uart1 and uart2 keep their previous values.
                if (a == 0 && b == 0)
                {
                    cOP[0].checkBox1 = false;
                    cOP[1].checkBox1 = false;
                }
                else if (a == 1 && b == 0)
                {
                    uart1 = 1;
                    uart2 = 0;
                    cOP[0].checkBox1 = true;
                    cOP[1].checkBox1 = false;
                }
                else if (a == 0 && b == 1)
                {
                    uart1 = 0;
                    uart2 = 2;
                    cOP[0].checkBox1 = false;
                    cOP[1].checkBox1 = true;
                }
                else if (a == 1 && b == 1)
                {
                    uart1 = 1;
                    uart2 = 2;
                    cOP[0].checkBox1 = true;
                    cOP[1].checkBox1 = true;
                }
            }
            catch (Exception EX)
            {
                // Only the exception message is printed; errStr is not updated in this case.
                Printf("\r\n ReadJSONSET " + EX.Message.ToString());
            }

           
        }
    }
}
