/*
 * Reads the device's whole configuration over the serial port and copies each reported value into
 * the form's option objects. A button click starts a worker thread, provided no read is already
 * running and the port is open. That thread enters configuration mode and queries the version in
 * GetVersion, then ReadDtuAll sends AT+ALL? and runs one regular expression per setting over the
 * received text in this.strComRecv. Values go into bOP for general settings, into chnOP[0] and
 * chnOP[1] for the two channels, and into cOP[0] and cOP[1] for the two serial ports. Each failed
 * step appends a message to errStr, which ReadParamter shows once the run ends before it clears
 * the static busy flag.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        /// <summary>
        /// Sends one query, then parses every setting out of this.strComRecv. Each block rebuilds
        /// this.regex and this.match and writes fields only when the group count fits the pattern,
        /// so a missing line leaves that field as it was. Poll strings, register points and JSON
        /// entries are the exception: those are reset to defaults when their line is missing.
        /// </summary>
        private void ReadDtuAll()
        {
            this.SerialPortWrite("AT+ALL?\r\n");
            // A timeout only records an error. Parsing still runs on whatever text has been
            // received, so a partial reply can still fill some fields.
            if (!this.AtCmdIsOK("OK", 3000))
            {
                this.errStr += "\r\n 读取DTUALL 失败";
            }
            // With no Singleline option, (.*) cannot cross a line break. It is greedy, so the
            // capture runs to the last quote on the DEVICEID line.
            this.regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"");
            this.match = this.regex.Match(this.strComRecv);
            // The test expects two groups, the whole match plus the one capture. Every later block
            // uses the same rule: the expected count is the number of captures plus one.
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtDeviceId = this.match.Groups[1].Value.ToString();
            }
            // The first capture is the baud rate, passed to MyConvert.ReturnBaudRateNum. The other
            // three are single digits stored directly as data length, parity and stop bit for
            // serial port 0.
            this.regex = new Regex("\\+UARTCFG: (\\d+),(\\d),(\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 5)
            {
                this.cOP[0].CboBaudrate = MyConvert.ReturnBaudRateNum(this.match.Groups[1].Value.ToString());
                this.cOP[0].CboDataLen = Convert.ToInt32(this.match.Groups[2].Value.ToString());
                this.cOP[0].CboParity = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                this.cOP[0].CboStopBit = Convert.ToInt32(this.match.Groups[4].Value.ToString());
            }
            // UART2CFG has an extra leading digit that is not stored, so the baud rate is group 2
            // and data length, parity and stop bit are groups 3 to 5 for serial port 1.
            this.regex = new Regex("\\+UART2CFG: (\\d),(\\d+),(\\d),(\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 6)
            {
                this.cOP[1].CboBaudrate = MyConvert.ReturnBaudRateNum(this.match.Groups[2].Value.ToString());
                this.cOP[1].CboDataLen = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                this.cOP[1].CboParity = Convert.ToInt32(this.match.Groups[4].Value.ToString());
                this.cOP[1].CboStopBit = Convert.ToInt32(this.match.Groups[5].Value.ToString());
            }
            // A single \d accepts only a one-digit mode value. A reply such as "+CACHE: 12" still
            // matches, but it stores only the 1.
            this.regex = new Regex("\\+CACHE: (\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.CboCacheSaveMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
            }
            this.regex = new Regex("\\+SENDID: (\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.CboChannelProcotol = Convert.ToInt32(this.match.Groups[1].Value.ToString());
            }
            // Two single digits: the connect report setting first, then the AT-ready report
            // setting.
            this.regex = new Regex("\\+AUTOSTATUS: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 3)
            {
                this.bOP.CboConnectReport = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.bOP.CboATReadyReport = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            // Here (.*) is followed by \r\n. Because . does not match \n, backtracking leaves the
            // trailing \r outside the capture, so the IMEI is stored without the line ending.
            this.regex = new Regex("\\+IMEI: (.*)\\r\\n");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtIMEI = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+ICCID: (.*)\\r\\n");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtICCID = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+IMSI: (.*)\\r\\n");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtIMSI = this.match.Groups[1].Value.ToString();
            }
            // The pattern only matches when the second CSQ field is exactly 99. Only the first
            // number is kept, as a string, for example "+CSQ: 23,99" gives "23".
            this.regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtCSQ = this.match.Groups[1].Value.ToString();
            }
            // Three quoted fields followed by one digit: APN name, account, password and
            // encryption mode, in that order. The greedy quoted groups can absorb quotes, so a
            // field holding a quote splits differently.
            this.regex = new Regex("\\+CSTT: \\\"(.*)\\\",\\\"(.*)\\\",\\\"(.*)\\\",(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 5)
            {
                this.bOP.TxtApnPoint = this.match.Groups[1].Value.ToString();
                this.bOP.TxtApnAccount = this.match.Groups[2].Value.ToString();
                this.bOP.TxtApnPwd = this.match.Groups[3].Value.ToString();
                this.bOP.CboApnEncryptMOde = Convert.ToInt32(this.match.Groups[4].Value.ToString());
            }
            // RELINKTIME and the four timers after it are kept as unvalidated digit strings,
            // because their targets are text fields.
            this.regex = new Regex("\\+RELINKTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtRelinkTime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+DSCTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtDsctime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+RESTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtRestTime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+ACKTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtAckTime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+PORTTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.TxtPortTime = this.match.Groups[1].Value.ToString();
            }
            // From here the code tests Success rather than the group count. In each two-digit
            // reply, the first digit belongs to channel 0 and the second to channel 1.
            this.regex = new Regex("\\+DTUMODE: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboWorkMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboWorkMode = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            this.regex = new Regex("\\+TCPMODBUS: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboTcpModbus = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboTcpModbus = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            // Only the first two of the three TCPHEX digits are stored, one per channel. The third
            // is matched but not used.
            this.regex = new Regex("\\+TCPHEX: (\\d),(\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboServerHex = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboServerHex = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            this.regex = new Regex("\\+TCPHEX: (\\d),(\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboServerHex = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboServerHex = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            this.regex = new Regex("\\+SECSERVER: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboDeputyEn = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboDeputyEn = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            this.regex = new Regex("\\+BLOCKINFO: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                this.chnOP[0].CboTopicFilter = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.chnOP[1].CboTopicFilter = Convert.ToInt32(this.match.Groups[2].Value.ToString());
            }
            // Unlike the other patterns, this one expects no space after the colon, so
            // "+RCMDCLOUDEN: 1" would not match.
            this.regex = new Regex("\\+RCMDCLOUDEN:(\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.bOP.CboRCmdCloudEn = Convert.ToInt32(this.match.Groups[1].Value.ToString());
            }
            // Per-channel settings. The loop index i selects chnOP[i], and the device numbers
            // channels from 1, so every pattern embeds i + 1.
            for (int i = 0; i < 2; i++)
            {
                // The channel number comes right after the tag here, for example "+DSCADDR:
                // 2,\"TCP\",\"host\",8080" fills chnOP[1]. In several later tags the channel
                // number comes last instead.
                string text = string.Concat(new string[]
                {
                    "\\+DSCADDR: ",
                    (i + 1).ToString(),
                    ",\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)"
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    // The protocol text is compared in upper case, so "udp" and "UDP" both give 1.
                    // Any other text, including "TCP", gives 0.
                    this.chnOP[i].CboIsUdp = ((this.match.Groups[1].Value.ToString().ToUpper() == "UDP") ? 1 : 0);
                    this.chnOP[i].TxtTcpIp = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].TxtTcpPort = this.match.Groups[3].Value.ToString();
                }
                text = string.Concat(new string[]
                {
                    "\\+DSC2ADDR: ",
                    (i + 1).ToString(),
                    ",\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)"
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    this.chnOP[i].Cbo2IsUdp = ((this.match.Groups[1].Value.ToString().ToUpper() == "UDP") ? 1 : 0);
                    this.chnOP[i].Txt2TcpIp = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].Txt2TcpPort = this.match.Groups[3].Value.ToString();
                }
                // DTUCLOUD puts the channel number at the end, after the second quoted field. Only
                // the id and password are stored.
                text = string.Concat(new string[]
                {
                    "\\+DTUCLOUD: (\\d),\\\"(.*)\\\",\\\"(.*)\\\",",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    this.chnOP[i].TxtDtuId = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].TxtDtuPwd = this.match.Groups[3].Value.ToString();
                }
                // Three single digits for the channel: GET/POST selection, whether to return
                // headers, and keep-alive.
                text = "\\+HTTPEN: " + (i + 1).ToString() + ",(\\d),(\\d),(\\d)";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    this.chnOP[i].CboIsGet = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    this.chnOP[i].CboIsReturnHead = Convert.ToInt32(this.match.Groups[2].Value.ToString());
                    this.chnOP[i].CboIsKeepLink = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                }
                // The string holds real CR and LF characters, and the regex matches them
                // literally. The number before the URL is a declared length.
                text = "\\+HTTPURL: " + (i + 1).ToString() + ",(\\d+),(.*)\r\n";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 3)
                {
                    int num = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    // The URL is taken only when the declared length is positive and equals the
                    // captured text's length. For example, "+HTTPURL: 1,5,a.com" stores "a.com",
                    // while a declared length of 0 or 6 leaves TxtHttpUrl unchanged.
                    if (num > 0 && num == this.match.Groups[2].Value.ToString().Length)
                    {
                        this.chnOP[i].TxtHttpUrl = this.match.Groups[2].Value.ToString();
                    }
                }
                text = "\\+HTTPHEAD: " + (i + 1).ToString() + ",(\\d+),(.*)\r\n";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 3)
                {
                    int num = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    if (num > 0 && num == this.match.Groups[2].Value.ToString().Length)
                    {
                        this.chnOP[i].TxtHttpHead = this.match.Groups[2].Value.ToString();
                    }
                    else
                    {
                        // The header check differs from the URL check: a zero or mismatched length
                        // clears the header text instead of keeping the old value.
                        this.chnOP[i].TxtHttpHead = "";
                    }
                }
                // The MQTT server address is quoted and the port is digits, followed by the
                // channel number.
                text = "\\+IPPORT: \\\"(.*)\\\",(\\d+)," + (i + 1).ToString();
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 3)
                {
                    this.chnOP[i].TxtMqttIp = this.match.Groups[1].Value.ToString();
                    this.chnOP[i].TxtMqttPort = this.match.Groups[2].Value.ToString();
                }
                text = "\\+CLIENTID: \\\"(.*)\\\"," + (i + 1).ToString();
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.chnOP[i].TxtMqttClient = this.match.Groups[1].Value.ToString();
                }
                text = string.Concat(new string[]
                {
                    "\\+USERPWD: \\\"(.*)\\\",\\\"(.*)\\\",",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 3)
                {
                    this.chnOP[i].TxtMqttUName = this.match.Groups[1].Value.ToString();
                    this.chnOP[i].TxtMqttUPwd = this.match.Groups[2].Value.ToString();
                }
                // This is the four-field ALYMQTT form: a digit, then three quoted strings, then
                // the channel. The one-field form below starts with a quote after the colon, so
                // the two patterns never match the same line.
                text = string.Concat(new string[]
                {
                    "\\+ALYMQTT: (\\d),\\\"(.*)\\\",\\\"(.*)\\\",\\\"(.*)\\\",",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 5)
                {
                    this.chnOP[i].TxtAlyProductKey = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].TxtAlyDeviceSecret = this.match.Groups[3].Value.ToString();
                    this.chnOP[i].TxtAlyDeviceName = this.match.Groups[4].Value.ToString();
                    // The same three captures also fill the OneNet fields, so both sets of text
                    // boxes show the values from this one reply line.
                    this.chnOP[i].TxtOneNetProductKey = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].TxtOneNetClientId = this.match.Groups[3].Value.ToString();
                    this.chnOP[i].TxtOneNetUName = this.match.Groups[4].Value.ToString();
                }
                // This is the single quoted value form of ALYMQTT, stored as the region id for the
                // channel.
                text = "\\+ALYMQTT: \\\"(.*)\\\"," + (i + 1).ToString();
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.chnOP[i].TxtAlyRegionId = this.match.Groups[1].Value.ToString();
                }
                // Each channel has two publish topics, indexed by j.
                for (int j = 0; j < 2; j++)
                {
                    // MQTTPUB ends with the topic number, then the channel number. For example,
                    // "+MQTTPUB: 1,\"t/up\",1,0,2,1" is publish topic 2 of channel 1, so it sets
                    // chnOP[0], slot j = 1.
                    text = string.Concat(new string[]
                    {
                        "\\+MQTTPUB: (\\d),\\\"(.*)\\\",(\\d),(\\d),",
                        (j + 1).ToString(),
                        ",",
                        (i + 1).ToString()
                    });
                    this.regex = new Regex(text);
                    this.match = this.regex.Match(this.strComRecv);
                    if (this.match.Groups.Count == 5)
                    {
                        // When the first field is "0", the combo is set to 3. Otherwise the third
                        // field is used. In the example above it stores 1, and a reply starting
                        // with 0 would store 3 whatever the third field holds.
                        this.chnOP[i].CboPub[j] = ((this.match.Groups[1].Value.ToString() == "0") ? 3 : Convert.ToInt32(this.match.Groups[3].Value.ToString()));
                        this.chnOP[i].TxtPTopic[j] = this.match.Groups[2].Value.ToString();
                        this.chnOP[i].CboPubRetain = Convert.ToInt32(this.match.Groups[4].Value.ToString());
                    }
                    // MQTTPUBID uses the reverse order of MQTTPUB: channel number first, then
                    // topic number, then a digit and a quoted string.
                    text = string.Concat(new string[]
                    {
                        "\\+MQTTPUBID: ",
                        (i + 1).ToString(),
                        ",",
                        (j + 1).ToString(),
                        ",(\\d),\\\"(.*)\\\""
                    });
                    this.regex = new Regex(text);
                    this.match = this.regex.Match(this.strComRecv);
                    if (this.match.Groups.Count == 3)
                    {
                        this.chnOP[i].CboPubDivision[j] = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                        this.chnOP[i].TxtPubDivisionStr[j] = this.match.Groups[2].Value.ToString();
                    }
                }
                // Each channel has five subscribe topics, indexed by k. Topic number and channel
                // number are the last two fields, as in MQTTPUB.
                for (int k = 0; k < 5; k++)
                {
                    text = string.Concat(new string[]
                    {
                        "\\+MQTTSUB: (\\d),\\\"(.*)\\\",(\\d),",
                        (k + 1).ToString(),
                        ",",
                        (i + 1).ToString()
                    });
                    this.regex = new Regex(text);
                    this.match = this.regex.Match(this.strComRecv);
                    if (this.match.Groups.Count == 4)
                    {
                        // Same rule as publish: a first field of "0" maps to 3, otherwise the
                        // QoS-like third field is stored.
                        this.chnOP[i].CboSub[k] = ((this.match.Groups[1].Value.ToString() == "0") ? 3 : Convert.ToInt32(this.match.Groups[3].Value.ToString()));
                        this.chnOP[i].TxtSTopic[k] = this.match.Groups[2].Value.ToString();
                    }
                }
                // Will topic and message are quoted, then QoS and retain as single digits, then
                // the channel.
                text = string.Concat(new string[]
                {
                    "\\+WILL: \\\"(.*)\\\",\\\"(.*)\\\",(\\d),(\\d),",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 5)
                {
                    this.chnOP[i].TxtWillTopic = this.match.Groups[1].Value.ToString();
                    this.chnOP[i].TxtWillMessage = this.match.Groups[2].Value.ToString();
                    this.chnOP[i].CboWillQos = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                    this.chnOP[i].CboWillRetain = Convert.ToInt32(this.match.Groups[4].Value.ToString());
                }
                // The clean-session flag is one digit, followed by the channel number.
                text = "\\+CLEANSESSION: (\\d)," + (i + 1).ToString();
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.chnOP[i].CboCleanssion = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                }
                // The MQTT keep-alive is a digit string, kept as text.
                text = "\\+MQTTKEEP: (\\d+)," + (i + 1).ToString();
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.chnOP[i].TxtMqttHeart = this.match.Groups[1].Value.ToString();
                }
                // Heartbeat interval, a hex flag and a quoted payload, then the channel number.
                text = string.Concat(new string[]
                {
                    "\\+KEEPALIVE: (\\d+),(\\d),\\\"(.*)\\\",",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    this.chnOP[i].TxtHeartTime = this.match.Groups[1].Value.ToString();
                    this.chnOP[i].CboHeartIsHex = Convert.ToInt32(this.match.Groups[2].Value.ToString());
                    this.chnOP[i].TxtHeartData = this.match.Groups[3].Value.ToString();
                }
                // Registration packet settings: send mode, info type and hex flag as single
                // digits, then a quoted payload, then the channel.
                text = string.Concat(new string[]
                {
                    "\\+DTUID: (\\d),(\\d),(\\d),\\\"(.*)\\\",",
                    (i + 1).ToString()
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 5)
                {
                    this.chnOP[i].CboRegistSendMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    this.chnOP[i].CboRegistInfo = Convert.ToInt32(this.match.Groups[2].Value.ToString());
                    this.chnOP[i].CboRegistIsHex = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                    this.chnOP[i].TxtRegistData = this.match.Groups[4].Value.ToString();
                }
            }
            // This is the only setting whose absence is recorded in errStr. Even a correct,
            // complete reply fails the read report if the WEBSOCKET line is missing.
            this.regex = new Regex("\\+WEBSOCKET: (\\d),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Success)
            {
                // A conversion exception is caught here so that it does not abort the rest of
                // ReadDtuAll. It is recorded as a parse error, distinct from the missing-line
                // error below.
                try
                {
                    this.chnOP[0].CboWebFormat = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    this.chnOP[1].CboWebFormat = Convert.ToInt32(this.match.Groups[2].Value.ToString());
                }
                catch (Exception)
                {
                    this.errStr += "\r\n 解析 WEBSOCKET 参数 错误\r\n";
                }
            }
            else
            {
                this.errStr += "\r\n 读取 WEBSOCKET 参数 错误\r\n";
            }
            // Collect mode and poll time for serial port 0 are stored. The third digit is matched
            // but not kept.
            this.regex = new Regex("\\+POLL: (\\d),(\\d+),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 4)
            {
                this.cOP[0].CboCollectMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.cOP[0].TxtPollTime = this.match.Groups[2].Value.ToString();
            }
            this.regex = new Regex("\\+POLL2: (\\d),(\\d+),(\\d)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 4)
            {
                this.cOP[1].CboCollectMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                this.cOP[1].TxtPollTime = this.match.Groups[2].Value.ToString();
            }
            // Twenty poll-string slots per serial port. A slot whose line is missing is reset to
            // disabled with an empty string, so entries left over from an earlier read are
            // cleared.
            for (int i = 0; i < 20; i++)
            {
                this.regex = new Regex("\\+POLLSTR: " + (i + 1).ToString() + ",(\\d),(\\d),\\\"(.*)\\\"");
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    // The field order is enable flag, CRC flag, then quoted string. Each flag is
                    // true only when its digit is exactly "1".
                    this.cOP[0].en[i] = (this.match.Groups[1].Value.ToString() == "1");
                    this.cOP[0].str[i] = this.match.Groups[3].Value.ToString();
                    this.cOP[0].crc[i] = (this.match.Groups[2].Value.ToString() == "1");
                }
                else
                {
                    this.cOP[0].en[i] = false;
                    this.cOP[0].str[i] = "";
                    this.cOP[0].crc[i] = false;
                }
                this.regex = new Regex("\\+POLL2STR: " + (i + 1).ToString() + ",(\\d),(\\d),\\\"(.*)\\\"");
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 4)
                {
                    this.cOP[1].en[i] = (this.match.Groups[1].Value.ToString() == "1");
                    this.cOP[1].str[i] = this.match.Groups[3].Value.ToString();
                    this.cOP[1].crc[i] = (this.match.Groups[2].Value.ToString() == "1");
                }
                else
                {
                    this.cOP[1].en[i] = false;
                    this.cOP[1].str[i] = "";
                    this.cOP[1].crc[i] = false;
                }
            }
            // The JSON publish time and request interval are kept as digit strings. The tags with
            // "2" in them belong to serial port 1.
            this.regex = new Regex("\\+JSONPUBTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[0].TxtPubTime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+JSON2PUBTIME: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[1].TxtPubTime = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+JSONASKINTERVAL: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[0].TxtAskInterval = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+JSON2ASKINTERVAL: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[1].TxtAskInterval = this.match.Groups[1].Value.ToString();
            }
            this.regex = new Regex("\\+JSONFORMAT: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[0].CboJsonPacketMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
            }
            this.regex = new Regex("\\+JSON2FORMAT: (\\d+)");
            this.match = this.regex.Match(this.strComRecv);
            if (this.match.Groups.Count == 2)
            {
                this.cOP[1].CboJsonPacketMode = Convert.ToInt32(this.match.Groups[1].Value.ToString());
            }
            // 128 data points per serial port. Unlike the blocks above, a missing REGCFG,
            // JSONCUSTOMVALUE or JSONCFG line resets that point to defaults.
            for (int i = 0; i < 128; i++)
            {
                // Eleven captures between the point number and \r\n. The eighth allows a minus
                // sign, and [^\"]* stops the quoted unit at the first quote. Anchoring on \r\n
                // keeps point 1 from matching the start of point 10's line.
                string text = string.Concat(new string[]
                {
                    "\\+REGCFG: ",
                    (i + 1).ToString(),
                    ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),(-?\\d+),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n"
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 12)
                {
                    this.cOP[0].dpA[i].TxtSAddr = this.match.Groups[1].Value.ToString();
                    // The device's value is one-based and the combo index is zero-based. For
                    // example, a reported 3 gives index 2, which is also the default used below.
                    this.cOP[0].dpA[i].CboFNum = Convert.ToInt32(this.match.Groups[2].Value.ToString()) - 1;
                    this.cOP[0].dpA[i].TxtRAddr = this.match.Groups[3].Value.ToString();
                    // Captures 4 and 6 are matched but not stored. Data format comes from 5 and
                    // byte order from 7.
                    this.cOP[0].dpA[i].CboDFormat = Convert.ToInt32(this.match.Groups[5].Value.ToString());
                    this.cOP[0].dpA[i].CboDOrder = Convert.ToInt32(this.match.Groups[7].Value.ToString());
                    // The combo index is offset by 9, so a signed reported value maps onto it. For
                    // example, -2 gives 7, 0 gives 9 (the default below) and 3 gives 12.
                    this.cOP[0].dpA[i].CboMult = Convert.ToInt32(this.match.Groups[8].Value.ToString()) + 9;
                    this.cOP[0].dpA[i].TxtUinit = this.match.Groups[9].Value.ToString();
                    this.cOP[0].dpA[i].CboIsQuoto = Convert.ToInt32(this.match.Groups[10].Value.ToString());
                    this.cOP[0].dpA[i].TxtNextDelay = this.match.Groups[11].Value.ToString();
                }
                else
                {
                    // Defaults for a point with no REGCFG line: slave address "1" and register
                    // address 101 + i, so point 1 gets "101" and point 128 gets "228". The next
                    // delay is "3000".
                    this.cOP[0].dpA[i].TxtSAddr = "1";
                    this.cOP[0].dpA[i].CboFNum = 2;
                    this.cOP[0].dpA[i].TxtRAddr = (101 + i).ToString();
                    this.cOP[0].dpA[i].CboDFormat = 0;
                    this.cOP[0].dpA[i].CboDOrder = 0;
                    this.cOP[0].dpA[i].CboMult = 9;
                    this.cOP[0].dpA[i].TxtUinit = "";
                    this.cOP[0].dpA[i].CboIsQuoto = 0;
                    this.cOP[0].dpA[i].TxtNextDelay = "3000";
                }
                // The custom value is captured up to the first quote. When the line is missing, it
                // is cleared.
                text = "\\+JSONCUSTOMVALUE: " + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.cOP[0].dpA[i].uIputStr = this.match.Groups[1].Value.ToString();
                }
                else
                {
                    this.cOP[0].dpA[i].uIputStr = "";
                }
                // Enable flag, key text and data source are stored. The fourth digit is matched
                // but not kept.
                text = "\\+JSONCFG: " + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 5)
                {
                    this.cOP[0].dpA[i].CboEn = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    this.cOP[0].dpA[i].TxtKeyStr = this.match.Groups[2].Value.ToString();
                    this.cOP[0].dpA[i].CboDFrom = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                }
                else
                {
                    this.cOP[0].dpA[i].CboEn = 0;
                    // The default key is numbered from 1, so point index 0 gets "KeyStr1".
                    this.cOP[0].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    this.cOP[0].dpA[i].CboDFrom = 0;
                }
                // The same parse is repeated for serial port 1 using the REG2CFG, JSON2CUSTOMVALUE
                // and JSON2CFG tags, with the same defaults and offsets.
                text = string.Concat(new string[]
                {
                    "\\+REG2CFG: ",
                    (i + 1).ToString(),
                    ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),(-?\\d+),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n"
                });
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 12)
                {
                    this.cOP[1].dpA[i].TxtSAddr = this.match.Groups[1].Value.ToString();
                    this.cOP[1].dpA[i].CboFNum = Convert.ToInt32(this.match.Groups[2].Value.ToString()) - 1;
                    this.cOP[1].dpA[i].TxtRAddr = this.match.Groups[3].Value.ToString();
                    this.cOP[1].dpA[i].CboDFormat = Convert.ToInt32(this.match.Groups[5].Value.ToString());
                    this.cOP[1].dpA[i].CboDOrder = Convert.ToInt32(this.match.Groups[7].Value.ToString());
                    this.cOP[1].dpA[i].CboMult = Convert.ToInt32(this.match.Groups[8].Value.ToString()) + 9;
                    this.cOP[1].dpA[i].TxtUinit = this.match.Groups[9].Value.ToString();
                    this.cOP[1].dpA[i].CboIsQuoto = Convert.ToInt32(this.match.Groups[10].Value.ToString());
                    this.cOP[1].dpA[i].TxtNextDelay = this.match.Groups[11].Value.ToString();
                }
                else
                {
                    this.cOP[1].dpA[i].TxtSAddr = "1";
                    this.cOP[1].dpA[i].CboFNum = 2;
                    this.cOP[1].dpA[i].TxtRAddr = (101 + i).ToString();
                    this.cOP[1].dpA[i].CboDFormat = 0;
                    this.cOP[1].dpA[i].CboDOrder = 0;
                    this.cOP[1].dpA[i].CboMult = 9;
                    this.cOP[1].dpA[i].TxtUinit = "";
                    this.cOP[1].dpA[i].CboIsQuoto = 0;
                    this.cOP[1].dpA[i].TxtNextDelay = "3000";
                }
                text = "\\+JSON2CUSTOMVALUE: " + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 2)
                {
                    this.cOP[1].dpA[i].uIputStr = this.match.Groups[1].Value.ToString();
                }
                else
                {
                    this.cOP[1].dpA[i].uIputStr = "";
                }
                text = "\\+JSON2CFG: " + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                this.regex = new Regex(text);
                this.match = this.regex.Match(this.strComRecv);
                if (this.match.Groups.Count == 5)
                {
                    this.cOP[1].dpA[i].CboEn = Convert.ToInt32(this.match.Groups[1].Value.ToString());
                    this.cOP[1].dpA[i].TxtKeyStr = this.match.Groups[2].Value.ToString();
                    this.cOP[1].dpA[i].CboDFrom = Convert.ToInt32(this.match.Groups[3].Value.ToString());
                }
                else
                {
                    this.cOP[1].dpA[i].CboEn = 0;
                    this.cOP[1].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    this.cOP[1].dpA[i].CboDFrom = 0;
                }
            }
        }
        /// <summary>
        /// Runs on the worker thread started by Read_All_Click. The argument passed to it is not
        /// read.
        /// </summary>
        private void ReadParamter(object o)
        {
            try
            {
                // The string is cleared first, because the finally block treats an empty errStr as
                // success.
                this.errStr = "";
                this.GetVersion();
                // ReadDtuAll runs even when GetVersion returned false. Both steps add their
                // failures to errStr, so one run can report several errors.
                this.ReadDtuAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ReadParamter" + ex.Message.ToString());
            }
            finally
            {
                // This runs even after an exception. With no recorded errors it prints a
                // completion message in lime, and otherwise it prints the accumulated errors.
                if (this.errStr == "")
                {
                    this.Printf("\r\n读取完成\r\n", Color.Lime);
                }
                else
                {
                    this.Printf(this.errStr);
                }
                // Clearing the static flag in finally lets a later click start a new read, even if
                // this one threw an exception.
                Frm894D_S4.isThreadAlive = false;
                // Refreshes the form's controls from the values that were parsed, for this form's
                // index.
                this.JustRefreshFrm894D(this.frmIndex);
            }
        }
        /// <summary>
        /// Handler for the read-all button. It starts at most one background read at a time.
        /// </summary>
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                // A click while a read is running is ignored without any message.
                if (Frm894D_S4.isThreadAlive)
                {
                    return;
                }
                if (!this.serialPort1.IsOpen)
                {
                    this.Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The flag is set before the thread starts, so a second click arriving during
                // startup is also ignored. ReadParamter clears it when it finishes.
                Frm894D_S4.isThreadAlive = true;
                this.isread = true;
                this.myThread = new Thread(new ParameterizedThreadStart(this.ReadParamter));
                this.myThread.Start(this.frmIndex);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n Read_All_Click error " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Switches the device into configuration mode, then queries the firmware version. It
        /// returns false and records the reason in errStr when either step fails.
        /// </summary>
        private bool GetVersion()
        {
            bool result;
            if (!this.GointoAT())
            {
                this.errStr += "\r\n 进入配置状态失败";
                result = false;
            }
            else
            {
                // AT+CGMR is sent a second time after a first timeout. With two 2000 ms waits, the
                // query can take about four seconds before it fails.
                this.SerialPortWrite("AT+CGMR\r\n");
                if (!this.AtCmdIsOK("OK", 2000))
                {
                    this.SerialPortWrite("AT+CGMR\r\n");
                    if (!this.AtCmdIsOK("OK", 2000))
                    {
                        this.errStr += "\r\n 查询版本号失败";
                        result = false;
                        return result;
                    }
                }
                // This runs only after an OK has arrived, so the version parser works on a reply
                // that completed.
                this.analyse_version_reponse();
                result = true;
            }
            return result;
        }
    }
}
