/*
 * Parses a block of key=value text into the many fields of pFunction, then passes pFunction to
 * RefreshControl. ConvertStringToControl strips every space from the input and runs one regular
 * expression per parameter section against the whole text, so sections may come in any order and
 * the first well-formed occurrence of each key wins. A section whose pattern does not match leaves
 * its pFunction fields as they were and adds a line to a failure list, which is printed at the end
 * with 读取 replaced by 导入. Any exception stops the remaining sections, skips RefreshControl and is
 * reported through printInfo. isThreadAlive is cleared on every exit.
 */
#pragma warning restore CA1416 // 验证平台兼容性
using TALVEBEX;
using System;
using System.Collections.Concurrent;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static TALVEBEX.LTE362;

namespace TALVEBEX
{
    public partial class LTE362 : NormalFromClass
    {
        /// <summary>
        /// Every pattern that spans two lines spells out \r\n literally, so text with LF-only line
        /// ends fails those sections while single-line sections still match. Channels 1 to 4 read
        /// the same sections into fields ending in 1 to 4, and only channel 1 also reads 附加订阅参数.
        /// </summary>
        private void ConvertStringToControl(string Str)
        {
            // A null Str throws at the Replace below and goes straight to the catch, so nothing is
            // parsed and RefreshControl is not called.
            try
            {
                // regex and match are reused by every section, and each section overwrites both
                // before testing match.Success, so no section sees an earlier section's result.
                Regex regex;
                Match match;
                // Only the space character is removed; tabs, CR and LF remain, so line structure
                // survives. Because the patterns never allow spaces, this removal is what lets
                // spaced input match, but it also strips spaces out of every captured value: a
                // topic, URL, password or heartbeat text written as "a b" is stored as "ab".
                string inputStr = Str.Replace(" ", "");
                // Collects one CRLF-prefixed message for each section that does not match; it is
                // printed after the last section whether or not anything was added.
                string no_find_str = "";
                //获取版本


                regex = new Regex(@"产品信息=([^\r\n]*),([^\r\n]*)");
                // Match scans the whole text, so the key may sit on any line; if the first 产品信息
                // line is malformed, a later well-formed one is used instead.
                match = regex.Match(inputStr);
                if (match.Success)
                {

                    // Both groups are greedy and stop only at a line end, so the split falls at
                    // the last comma on the line: 产品信息=A,B,C gives DeviceID "A,B" and Version "C".
                    // A line with no comma makes the section fail.
                    pFunction.DeviceID = match.Groups[1].Value;
                    pFunction.Version = match.Groups[2].Value;


                }
                else
                {
                    // Only the message is recorded here; DeviceID and Version keep whatever they
                    // held before the call.
                    no_find_str += "\r\n 产品信息读取失败";

                }

                // The first four values must be exactly one digit each, and the last two may be
                // any run of digits, including none. 串口参数=3,8,1,0,50,1024 matches, while a first
                // value of 12 fails the whole section because a comma must follow the single
                // digit.
                regex = new Regex(@"串口参数=(\d),(\d),(\d),(\d),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    // Single-digit groups give 0 to 9 here. \d also accepts non-ASCII Unicode
                    // digits, which Convert.ToInt32 rejects with a FormatException; that exception
                    // would end the whole parse in the catch below.
                    pFunction.comboBox_baud = Convert.ToInt32(match.Groups[1].Value);
                    pFunction.comboBox_data_len = Convert.ToInt32(match.Groups[2].Value);
                    pFunction.comboBox_stop_bit = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.comboBox_parity = Convert.ToInt32(match.Groups[4].Value);
                    // packetTime and packetLen stay text, so an empty capture from two adjacent
                    // commas or a line end is stored as an empty string rather than failing the
                    // section.
                    pFunction.packetTime = match.Groups[5].Value;
                    pFunction.packetLen = match.Groups[6].Value;
                }
                else
                {
                    no_find_str += "\r\n 串口参数读取失败";

                }

                // All four values are digit runs that may be empty, so 网络保活参数=,,, matches and sets
                // all four fields to empty strings. A non-digit inside any of the first three
                // values leaves no comma where one is required, and the section fails. The last
                // value simply stops at its first non-digit.
                regex = new Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.RelinkTime = match.Groups[1].Value;

                    pFunction.textBox_Dsctime = match.Groups[2].Value;

                    pFunction.PortTime = match.Groups[3].Value;

                    pFunction.AckTime = match.Groups[4].Value;
                }
                else
                {
                    no_find_str += "\r\n 网络保活参数读取失败";

                }
                // Needs a header line holding a one-digit mode and a digit-run time, followed by
                // exactly ten item lines of the form digit,text,digit, each separated by CRLF.
                // With fewer than ten item lines the whole section fails and none of its 32 fields
                // change.
                regex = new Regex(@"自定义轮询参数=(\d),(\d*)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)\r\n" +
                @"(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    // Groups 1 and 2 belong to the header line. Item n (1 to 10) uses groups 3n,
                    // 3n+1 and 3n+2; for item 4 that is groups 12, 13 and 14.
                    pFunction.PollMode = Convert.ToInt32(match.Groups[1].Value);

                    // PollingTime is a digit run kept as text and may be empty.
                    pFunction.PollingTime = match.Groups[2].Value;

                    // Only the character 1 becomes true; 0 and every other digit give false. The
                    // item text is greedy but must be followed by a comma, a digit and CRLF, so it
                    // runs to the last comma of its line: 1,a,b,0 gives str1 "a,b", and 1,01 03,1
                    // becomes 1,0103,1 after space removal, giving str1 "0103".
                    pFunction.CrcEn1 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.str1 = match.Groups[4].Value;
                    pFunction.crc1 = (match.Groups[5].Value == "1") ? true : false;

                    pFunction.CrcEn2 = (match.Groups[6].Value == "1") ? true : false;
                    pFunction.str2 = match.Groups[7].Value;
                    pFunction.crc2 = (match.Groups[8].Value == "1") ? true : false;

                    pFunction.CrcEn3 = (match.Groups[9].Value == "1") ? true : false;
                    pFunction.str3 = match.Groups[10].Value;
                    pFunction.crc3 = (match.Groups[11].Value == "1") ? true : false;

                    pFunction.CrcEn4 = (match.Groups[12].Value == "1") ? true : false;
                    pFunction.str4 = match.Groups[13].Value;
                    pFunction.crc4 = (match.Groups[14].Value == "1") ? true : false;

                    pFunction.CrcEn5 = (match.Groups[15].Value == "1") ? true : false;
                    pFunction.str5 = match.Groups[16].Value;
                    pFunction.crc5 = (match.Groups[17].Value == "1") ? true : false;

                    pFunction.CrcEn6 = (match.Groups[18].Value == "1") ? true : false;
                    pFunction.str6 = match.Groups[19].Value;
                    pFunction.crc6 = (match.Groups[20].Value == "1") ? true : false;

                    pFunction.CrcEn7 = (match.Groups[21].Value == "1") ? true : false;
                    pFunction.str7 = match.Groups[22].Value;
                    pFunction.crc7 = (match.Groups[23].Value == "1") ? true : false;

                    pFunction.CrcEn8 = (match.Groups[24].Value == "1") ? true : false;
                    pFunction.str8 = match.Groups[25].Value;
                    pFunction.crc8 = (match.Groups[26].Value == "1") ? true : false;

                    pFunction.CrcEn9 = (match.Groups[27].Value == "1") ? true : false;
                    pFunction.str9 = match.Groups[28].Value;
                    pFunction.crc9 = (match.Groups[29].Value == "1") ? true : false;

                    // Item 10 is the last line of the block and needs no CRLF after its final
                    // digit, so the block may end the text.
                    pFunction.CrcEn10 = (match.Groups[30].Value == "1") ? true : false;
                    pFunction.str10 = match.Groups[31].Value;
                    pFunction.crc10 = (match.Groups[32].Value == "1") ? true : false;

                }
                else
                {
                    no_find_str += "\r\n 自定义轮询参数读取失败";

                }
                // The three APN texts are greedy, so extra commas land in the earliest field.
                // APN=net,u,p,1 fills the fields in order, but APN=net,u,x,p,1 gives APNpoint
                // "net,u", APNaccount "x" and APNPassword "p".
                regex = new Regex(@"APN=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.APNpoint = match.Groups[1].Value;

                    pFunction.APNaccount = match.Groups[2].Value;

                    pFunction.APNPassword = match.Groups[3].Value;

                    // Only one digit is taken and the match need not reach the line end:
                    // APN=a,b,c,12 yields mode 1, and the trailing 2 is left out of the match.
                    pFunction.APNEncryptionMode = Convert.ToInt32(match.Groups[4].Value);
                }
                else
                {
                    no_find_str += "\r\n APN读取失败";

                }
                // The phone text is greedy up to the last comma that is followed by a digit, so
                // 短信透传参数=123,1 gives PhoneNumber "123" and MessageTransprant 1.
                regex = new Regex(@"短信透传参数=([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.PhoneNumber = match.Groups[1].Value;

                    pFunction.MessageTransprant = Convert.ToInt32(match.Groups[2].Value);
                }
                else
                {
                    no_find_str += "\r\n 短信透传参数读取失败";

                }
                // Four single digits followed by a digit run; RestarTime may be empty and the
                // section still matches.
                regex = new Regex(@"其他参数=(\d),(\d),(\d),(\d),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.CacheSaveMode = Convert.ToInt32(match.Groups[1].Value);
                    pFunction.ChannelProcotol = Convert.ToInt32(match.Groups[2].Value);
                    pFunction.ATReadyReport = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.ConnectReport = Convert.ToInt32(match.Groups[4].Value);
                    // RestarTime stays text, so 其他参数=0,1,0,1,86400 stores "86400" without any
                    // integer conversion or range check.
                    pFunction.RestarTime = match.Groups[5].Value;

                }
                else
                {
                    no_find_str += "\r\n 其他参数读取失败";
                }
                // Nine values: six one-digit flags that become booleans, two digit runs kept as
                // text, and a final single digit converted to int.
                regex = new Regex(@"GPS参数=(\d),(\d),(\d),(\d),(\d),(\d),(\d*),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.GPS0 = (match.Groups[1].Value == "1") ? true : false;
                    pFunction.GPS1 = (match.Groups[2].Value == "1") ? true : false;
                    pFunction.GPS2 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.GPS3 = (match.Groups[4].Value == "1") ? true : false;
                    pFunction.GPS4 = (match.Groups[5].Value == "1") ? true : false;
                    pFunction.GPS5 = (match.Groups[6].Value == "1") ? true : false;
                    // GPS6 and GPS7 may be empty, so 1,0,0,0,0,0,,,2 still matches and stores GPS8
                    // as 2.
                    pFunction.GPS6 = match.Groups[7].Value;
                    pFunction.GPS7 = match.Groups[8].Value;
                    pFunction.GPS8 = Convert.ToInt32(match.Groups[9].Value);
                }
                else
                {
                    no_find_str += "\r\n GPS参数读取失败";
                }
                // Five single digits; a two-digit value in any position fails the section, as with
                // 串口参数.
                regex = new Regex(@"串口2参数=(\d),(\d),(\d),(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.SerialPort2BaudRate = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.SerialProt2DataLen = Convert.ToInt32(match.Groups[3].Value);

                    pFunction.SerialPort2Parity = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.SerialPort2Stopbit = Convert.ToInt32(match.Groups[5].Value);
                }
                else
                {
                    no_find_str += "\r\n 串口2参数读取失败";
                }
                // Not anchored to the line end, so 通道1工作模式=12 still matches and stores 1.
                regex = new Regex(@"通道1工作模式=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.workmode1 = Convert.ToInt32(match.Groups[1].Value);



                }
                else
                {
                    no_find_str += "\r\n 通道1工作模式读取失败";

                }
                // The = must come directly after 备用服务器, so this pattern cannot match the
                // 通道1备用服务器参数= line, whose key continues with 参数 before its =.
                regex = new Regex(@"通道1备用服务器=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveMode1 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道1备用服务器读取失败";

                }
                // The mode digit and port follow the = on the key line, and the address is on the
                // next line. The address is captured as up to four digit runs separated by any
                // number of dots, and every part of that second pattern may match nothing. A next
                // line of letters therefore still matches, with all four groups empty.
                regex = new Regex(@"通道1目标服务器参数=(\d),(\d*)\r\n"
                + @"(\d*)\.*(\d*)\.*(\d*)\.*(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.dtulinkmode1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.targetport1 = match.Groups[2].Value;

                    pFunction.targetip1 = match.Groups[3].Value + "." + match.Groups[4].Value + "." + match.Groups[5].Value + "." + match.Groups[6].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道1目标服务器参数读取失败";

                }
                // Unlike the target server, the backup address is the whole next line taken as
                // text, so a host name is kept as written, minus its spaces. An empty next line
                // gives an empty ReserveIP1.
                regex = new Regex(@"通道1备用服务器参数=(\d),(\d*)\r\n"
                 + @"([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveLinkMode1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ReservePort1 = match.Groups[2].Value;


                    pFunction.ReserveIP1 = match.Groups[3].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道1备用服务器参数读取失败";

                }

                // Account and password are digit runs only. 通道1云参数=1,123,ab still matches with
                // DtuCloudPassword1 empty, because \d* matches nothing before the a and the
                // pattern requires nothing after it.
                regex = new Regex(@"通道1云参数=(\d),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.Dtucloud1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.DtuCloudaccount1 = match.Groups[2].Value;

                    pFunction.DtuCloudPassword1 = match.Groups[3].Value;

                }
                else
                {
                    no_find_str += "\r\n 通道1云参数读取失败";

                }
                // The server address is the rest of the key line. (.*) stops before the CRLF
                // because . does not match \n and the pattern then needs \r\n. The next line
                // carries nine comma-separated values, and its three text fields are greedy:
                // 1883,1,u,p,c,0,0,60,1 fills them in order, while 1883,1,u,x,p,c,0,0,60,1 gives
                // mqttuserid1 "u,x".
                regex = new Regex(@"通道1MQTT连接参数="
                + @"(.*)\r\n"
                + @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.MqttIP1 = match.Groups[1].Value;

                    pFunction.MqttPort1 = match.Groups[2].Value;

                    // cleardialog1 and Keepdialog1 are true only for the digit 1. SSLConnect1 and
                    // CloseSubtopic1 keep their digit as an int from 0 to 9.
                    pFunction.cleardialog1 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.mqttuserid1 = match.Groups[4].Value;
                    pFunction.mqttpassword1 = match.Groups[5].Value;
                    pFunction.ClientID1 = match.Groups[6].Value;
                    pFunction.SSLConnect1 = Convert.ToInt32(match.Groups[7].Value);

                    pFunction.CloseSubtopic1 = Convert.ToInt32(match.Groups[8].Value);

                    // Mqttheart1 may be empty: a second line ending ,0,0,,1 still matches with an
                    // empty heartbeat.
                    pFunction.Mqttheart1 = match.Groups[9].Value;

                    pFunction.Keepdialog1 = (match.Groups[10].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道1MQTT连接参数读取失败";

                }
                // The topic is the rest of the line after two single digits, commas included:
                // 通道1订阅参数=1,0,a/b,c gives Subtxt1 "a/b,c".
                regex = new Regex(@"通道1订阅参数=(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.subSwitch1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.SubQos1 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.Subtxt1 = match.Groups[3].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道1订阅参数读取失败";

                }
                // The four texts are greedy and may each be empty, so Subtxt1_4 takes the rest of
                // the line and Subtxt1_1 absorbs any surplus commas. For example, 1,a,b,c,d,e
                // gives Subtxt1_1 "a,b" and then "c", "d" and "e".
                regex = new Regex(@"通道1附加订阅参数=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ExternalSubMode = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.Subtxt1_1 = match.Groups[2].Value;

                    pFunction.Subtxt1_2 = match.Groups[3].Value;

                    pFunction.Subtxt1_3 = match.Groups[4].Value;

                    pFunction.Subtxt1_4 = match.Groups[5].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道1附加订阅参数读取失败";

                }
                // The first two digits and four switch digits each must be exactly one digit, and
                // every text before them must be followed by a comma and a single digit.
                // 1,1,ta,0,tb,1,x,0,y fills the nine fields in order, and the last text takes the
                // rest of the line.
                regex = new Regex(@"通道1推送主题=(\d),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.PubQos1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.pubSwitch1 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.pubtxt1 = match.Groups[3].Value;

                    pFunction.secondPubSwitch1 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.secondePubTopic1 = match.Groups[5].Value;
                    pFunction.sendTopicEn1 = Convert.ToInt32(match.Groups[6].Value);

                    pFunction.sendTopic1Split1 = match.Groups[7].Value;

                    pFunction.sendTopic2En1 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.sendTopic2Split1 = match.Groups[9].Value;

                }
                else
                {
                    no_find_str += "\r\n 通道1推送主题读取失败";

                }
                // Topic and message are greedy, so a surplus comma goes into the topic:
                // 通道1MQTT遗嘱参数=t,m,x,1,0 gives willtopic1 "t,m", willmessage1 "x", willqos1 1 and
                // KeepwillEn1 false.
                regex = new Regex(@"通道1MQTT遗嘱参数=([^\r\n]*),([^\r\n]*),(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.willtopic1 = match.Groups[1].Value;

                    pFunction.willmessage1 = match.Groups[2].Value;

                    pFunction.willqos1 = Convert.ToInt32(match.Groups[3].Value);

                    pFunction.KeepwillEn1 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道1MQTT遗嘱参数读取失败";

                }
                // The backup server is the rest of the key line, and the next line must hold
                // exactly the 18 values of groups 2 to 19, so a line with 17 values fails. The
                // text groups are greedy, so a comma inside one of them can move later text
                // boundaries.
                regex = new Regex(
                    @"通道1备用MQTT连接参数=" +
                    @"(.*)\r\n" +
                    @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d),(\d),([^\r\n]*),(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.RMqttip1 = match.Groups[1].Value;
                    pFunction.RMqttPort1 = match.Groups[2].Value;
                    // Flag groups 3, 14 and 17 go to checkBox5, checkBox1 and checkBox3 for this
                    // channel, and as elsewhere only 1 counts as true.
                    pFunction.checkBox5 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.RMqttAccount1 = match.Groups[4].Value;
                    pFunction.RMqttPassword1 = match.Groups[5].Value;
                    pFunction.RMqttClientId1 = match.Groups[6].Value;
                    pFunction.ReserveSSL1 = Convert.ToInt32(match.Groups[7].Value);
                    pFunction.RWillTopic1 = match.Groups[8].Value;
                    pFunction.RWillInformation1 = match.Groups[9].Value;
                    pFunction.RWillQos1 = Convert.ToInt32(match.Groups[10].Value);
                    // RKWill1 and RKeepLog1 are one-digit flags. RMqttHeart1 between them is a
                    // digit run that may be empty.
                    pFunction.RKWill1 = (match.Groups[11].Value == "1") ? true : false;
                    pFunction.RMqttHeart1 = match.Groups[12].Value;
                    pFunction.RKeepLog1 = (match.Groups[13].Value == "1") ? true : false;
                    pFunction.checkBox1 = (match.Groups[14].Value == "1") ? true : false;
                    pFunction.RMqttSub1 = match.Groups[15].Value;
                    pFunction.RMSubQos1 = Convert.ToInt32(match.Groups[16].Value);
                    pFunction.checkBox3 = (match.Groups[17].Value == "1") ? true : false;
                    pFunction.RMqttPub1 = match.Groups[18].Value;
                    pFunction.RMPubQos1 = Convert.ToInt32(match.Groups[19].Value);

                }
                else
                {
                    no_find_str += "\r\n 通道1备用MQTT连接参数读取失败";

                }

                // The key line holds a mode digit, four texts and a server-mode digit, and the
                // next line is host,port. The host is greedy up to the last comma of that line, so
                // a,b,1883 gives MqttIP1_1 "a,b" and MqttPort1_1 "1883".
                regex = new Regex(
                    @"通道1阿里云直连参数=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n" +
                    @"(.*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ALYStateModeSelected1 = Convert.ToInt32(match.Groups[1].Value);

                    // The four texts on the key line are greedy, so a comma inside one of them
                    // pushes the extra part into ALYProductKey1 rather than failing the section.
                    pFunction.ALYProductKey1 = match.Groups[2].Value;
                    pFunction.ALYDeviceSecret1 = match.Groups[3].Value;
                    pFunction.ALYDeviceName1 = match.Groups[4].Value;
                    pFunction.RegionID1 = match.Groups[5].Value;
                    pFunction.ALYServerMode1 = Convert.ToInt32(match.Groups[6].Value);
                    pFunction.MqttIP1_1 = match.Groups[7].Value;
                    pFunction.MqttPort1_1 = match.Groups[8].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道1阿里云直连参数读取失败";

                }

                // The URL ends at the last place on the line where a comma, two single digits and
                // another comma follow, and everything after that becomes the header text.
                // 1,h/x,0,1,k:v gives URL "h/x" and header "k:v".
                regex = new Regex(@"通道1HTTP参数=(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.HTTPMode1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.HTTPURL1 = match.Groups[2].Value;

                    pFunction.HTTPHeadMode1 = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.HTTPReconnectMode1 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.HTTPHeadInformation1 = match.Groups[5].Value;

                }

                else
                {
                    no_find_str += "\r\n 通道1HTTP参数读取失败";

                }
                // The data text is greedy up to the last comma followed by a digit; only format 1
                // becomes true.
                regex = new Regex(@"通道1注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.registmode1 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.registcontent1 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.registdata1 = match.Groups[3].Value;

                    pFunction.registformat1 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道1注册包参数读取失败";

                }
                // The heartbeat text comes first and is greedy, followed by an interval that may
                // be empty and a one-digit format flag. 通道1心跳参数=hb,60,1 gives heart1 "hb",
                // hearttime1 "60" and heartformat1 true.
                regex = new Regex(@"通道1心跳参数=([^\r\n]*),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.heart1 = match.Groups[1].Value;

                    pFunction.hearttime1 = match.Groups[2].Value;

                    pFunction.heartformat1 = (match.Groups[3].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道1心跳参数读取失败";

                }

                // Two one-digit flags; only 1 sets TCPHex1 or TCPModbus1 to true.
                regex = new Regex(@"通道1数据转换=(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.TCPHex1 = (match.Groups[1].Value == "1") ? true : false;
                    pFunction.TCPModbus1 = (match.Groups[2].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道1数据转换读取失败";

                }
                // Channel 2 reads the same sections as channel 1 into fields ending in 2, with no
                // 附加订阅参数 section. Section order differs, which has no effect since each section
                // searches the whole text.
                regex = new Regex(@"通道2工作模式=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.workmode2 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道2工作模式读取失败";

                }
                // A non-digit value such as 通道2备用服务器=x fails only this section, and ReserveMode2
                // keeps its prior value.
                regex = new Regex(@"通道2备用服务器=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveMode2 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道2备用服务器读取失败";

                }
                // As with channel 1, the address line is rebuilt from digit runs: a next line
                // reading 12..34 gives targetip2 "12.34..".
                regex = new Regex(@"通道2目标服务器参数=(\d),(\d*)\r\n"
                + @"(\d*)\.*(\d*)\.*(\d*)\.*(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.dtulinkmode2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.targetport2 = match.Groups[2].Value;

                    pFunction.targetip2 = match.Groups[3].Value + "." + match.Groups[4].Value + "." + match.Groups[5].Value + "." + match.Groups[6].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道2目标服务器参数读取失败";

                }
                // The port may be empty: 通道2备用服务器参数=0, followed by any line matches, with
                // ReservePort2 empty and ReserveIP2 set to that whole next line.
                regex = new Regex(@"通道2备用服务器参数=(\d),(\d*)\r\n"
                 + @"([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveLinkMode2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ReservePort2 = match.Groups[2].Value;


                    pFunction.ReserveIP2 = match.Groups[3].Value;


                }

                else
                {

                    no_find_str += "\r\n 通道2备用服务器参数读取失败";

                }
                // Only the leading single digit is converted to int; account and password stay as
                // digit text.
                regex = new Regex(@"通道2云参数=(\d),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.Dtucloud2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.DtuCloudaccount2 = match.Groups[2].Value;

                    pFunction.DtuCloudPassword2 = match.Groups[3].Value;

                }
                else
                {
                    no_find_str += "\r\n 通道2云参数读取失败";

                }
                // A key line with nothing after the = stores an empty MqttIP2, yet the nine values
                // are still required on the next line.
                regex = new Regex(@"通道2MQTT连接参数="
                + @"(.*)\r\n"
                + @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.MqttIP2 = match.Groups[1].Value;

                    pFunction.MqttPort2 = match.Groups[2].Value;

                    pFunction.cleardialog2 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.mqttuserid2 = match.Groups[4].Value;
                    pFunction.mqttpassword2 = match.Groups[5].Value;
                    pFunction.ClientID2 = match.Groups[6].Value;
                    pFunction.SSLConnect2 = Convert.ToInt32(match.Groups[7].Value);

                    pFunction.CloseSubtopic2 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.Mqttheart2 = match.Groups[9].Value;

                    pFunction.Keepdialog2 = (match.Groups[10].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道2MQTT连接参数读取失败";

                }
                // SubQos2 takes whatever single digit is given; no range check beyond one digit is
                // made here.
                regex = new Regex(@"通道2订阅参数=(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.subSwitch2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.SubQos2 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.Subtxt2 = match.Groups[3].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道2订阅参数读取失败";

                }
                // The final comma is required even when the last text is empty, so a line carrying
                // only eight values fails this section.
                regex = new Regex(@"通道2推送主题=(\d),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.PubQos2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.pubSwitch2 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.pubtxt2 = match.Groups[3].Value;

                    pFunction.secondPubSwitch2 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.secondePubTopic2 = match.Groups[5].Value;
                    pFunction.sendTopicEn2 = Convert.ToInt32(match.Groups[6].Value);

                    pFunction.sendTopic1Split2 = match.Groups[7].Value;

                    pFunction.sendTopic2En2 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.sendTopic2Split2 = match.Groups[9].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道2推送主题读取失败";

                }
                // For channel 2, flag groups 3, 14 and 17 go to checkBox2, checkBox4 and
                // checkBox6.
                regex = new Regex(
                    @"通道2备用MQTT连接参数=" +
                    @"(.*)\r\n" +
                    @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d),(\d),([^\r\n]*),(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.RMqttip2 = match.Groups[1].Value;
                    pFunction.RMqttPort2 = match.Groups[2].Value;
                    pFunction.checkBox2 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.RMqttAccount2 = match.Groups[4].Value;
                    pFunction.RMqttPassword2 = match.Groups[5].Value;
                    pFunction.RMqttClientId2 = match.Groups[6].Value;
                    pFunction.ReserveSSL2 = Convert.ToInt32(match.Groups[7].Value);
                    pFunction.RWillTopic2 = match.Groups[8].Value;
                    pFunction.RWillInformation2 = match.Groups[9].Value;
                    pFunction.RWillQos2 = Convert.ToInt32(match.Groups[10].Value);
                    pFunction.RKWill2 = (match.Groups[11].Value == "1") ? true : false;
                    pFunction.RMqttHeart2 = match.Groups[12].Value;
                    pFunction.RKeepLog2 = (match.Groups[13].Value == "1") ? true : false;
                    pFunction.checkBox4 = (match.Groups[14].Value == "1") ? true : false;
                    pFunction.RMqttSub2 = match.Groups[15].Value;
                    pFunction.RMSubQos2 = Convert.ToInt32(match.Groups[16].Value);
                    pFunction.checkBox6 = (match.Groups[17].Value == "1") ? true : false;
                    pFunction.RMqttPub2 = match.Groups[18].Value;
                    pFunction.RMPubQos2 = Convert.ToInt32(match.Groups[19].Value);

                }
                else
                {
                    no_find_str += "\r\n 通道2备用MQTT连接参数读取失败";

                }
                // Empty texts are allowed: 通道2MQTT遗嘱参数=t,,1,1 matches with an empty will message,
                // QoS 1 and KeepwillEn2 true.
                regex = new Regex(@"通道2MQTT遗嘱参数=([^\r\n]*),([^\r\n]*),(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.willtopic2 = match.Groups[1].Value;

                    pFunction.willmessage2 = match.Groups[2].Value;

                    pFunction.willqos2 = Convert.ToInt32(match.Groups[3].Value);

                    pFunction.KeepwillEn2 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道2MQTT遗嘱参数读取失败";

                }
                // Only the mode digit and the server-mode digit are converted to int. The four
                // keys and the host stay text, and an empty port after the last comma is accepted.
                regex = new Regex(
                    @"通道2阿里云直连参数=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n" +
                    @"(.*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ALYStateModeSelected2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ALYProductKey2 = match.Groups[2].Value;
                    pFunction.ALYDeviceSecret2 = match.Groups[3].Value;
                    pFunction.ALYDeviceName2 = match.Groups[4].Value;
                    pFunction.RegionID2 = match.Groups[5].Value;
                    pFunction.ALYServerMode2 = Convert.ToInt32(match.Groups[6].Value);
                    pFunction.MqttIP2_1 = match.Groups[7].Value;
                    pFunction.MqttPort2_1 = match.Groups[8].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道2阿里云直连参数读取失败";

                }

                // The head mode and reconnect values are single digits; a line such as 1,u,10,1,h
                // fails because a comma must follow each single digit.
                regex = new Regex(@"通道2HTTP参数=(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.HTTPMode2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.HTTPURL2 = match.Groups[2].Value;

                    pFunction.HTTPHeadMode2 = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.HTTPReconnectMode2 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.HTTPHeadInformation2 = match.Groups[5].Value;

                }

                else
                {
                    no_find_str += "\r\n 通道2HTTP参数读取失败";

                }
                // 通道2注册包参数=1,0,abc,1 gives registmode2 1, registcontent2 0, registdata2 "abc" and
                // registformat2 true.
                regex = new Regex(@"通道2注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.registmode2 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.registcontent2 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.registdata2 = match.Groups[3].Value;

                    pFunction.registformat2 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道2注册包参数读取失败";

                }
                // hearttime2 stays a string, so a very long digit run is stored as is and never
                // converted to a number.
                regex = new Regex(@"通道2心跳参数=([^\r\n]*),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.heart2 = match.Groups[1].Value;

                    pFunction.hearttime2 = match.Groups[2].Value;

                    pFunction.heartformat2 = (match.Groups[3].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道2心跳参数读取失败";

                }

                // 通道2数据转换=1,0 sets TCPHex2 true and TCPModbus2 false.
                regex = new Regex(@"通道2数据转换=(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.TCPHex2 = (match.Groups[1].Value == "1") ? true : false;
                    pFunction.TCPModbus2 = (match.Groups[2].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道2数据转换读取失败";

                }
                ////********************通道三************////////////
                regex = new Regex(@"通道3工作模式=(\d)");
                // From here the same section set is read for channel 3 into fields ending in 3,
                // each section still searching the whole text.
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.workmode3 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道3工作模式读取失败";

                }
                regex = new Regex(@"通道3备用服务器=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveMode3 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道3备用服务器读取失败";

                }
                // A channel 3 address line holding a host name instead of digits still matches,
                // with every group empty, and gives targetip3 "...".
                regex = new Regex(@"通道3目标服务器参数=(\d),(\d*)\r\n"
                + @"(\d*)\.*(\d*)\.*(\d*)\.*(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.dtulinkmode3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.targetport3 = match.Groups[2].Value;

                    pFunction.targetip3 = match.Groups[3].Value + "." + match.Groups[4].Value + "." + match.Groups[5].Value + "." + match.Groups[6].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道3目标服务器参数读取失败";

                }
                regex = new Regex(@"通道3备用服务器参数=(\d),(\d*)\r\n"
                 + @"([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveLinkMode3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ReservePort3 = match.Groups[2].Value;


                    pFunction.ReserveIP3 = match.Groups[3].Value;


                }

                else
                {

                    no_find_str += "\r\n 通道3备用服务器参数读取失败";

                }
                regex = new Regex(@"通道3云参数=(\d),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.Dtucloud3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.DtuCloudaccount3 = match.Groups[2].Value;

                    pFunction.DtuCloudPassword3 = match.Groups[3].Value;

                }
                else
                {
                    no_find_str += "\r\n 通道3云参数读取失败";

                }
                // Only the first line break after the key separates server and values. A CR
                // without LF inside the server text is captured into MqttIP3, because . matches
                // \r.
                regex = new Regex(@"通道3MQTT连接参数="
                + @"(.*)\r\n"
                + @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.MqttIP3 = match.Groups[1].Value;

                    pFunction.MqttPort3 = match.Groups[2].Value;

                    pFunction.cleardialog3 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.mqttuserid3 = match.Groups[4].Value;
                    pFunction.mqttpassword3 = match.Groups[5].Value;
                    pFunction.ClientID3 = match.Groups[6].Value;
                    pFunction.SSLConnect3 = Convert.ToInt32(match.Groups[7].Value);

                    pFunction.CloseSubtopic3 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.Mqttheart3 = match.Groups[9].Value;

                    pFunction.Keepdialog3 = (match.Groups[10].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道3MQTT连接参数读取失败";

                }
                regex = new Regex(@"通道3订阅参数=(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.subSwitch3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.SubQos3 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.Subtxt3 = match.Groups[3].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道3订阅参数读取失败";

                }
                regex = new Regex(@"通道3推送主题=(\d),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.PubQos3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.pubSwitch3 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.pubtxt3 = match.Groups[3].Value;

                    pFunction.secondPubSwitch3 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.secondePubTopic3 = match.Groups[5].Value;
                    pFunction.sendTopicEn3 = Convert.ToInt32(match.Groups[6].Value);

                    pFunction.sendTopic1Split3 = match.Groups[7].Value;

                    pFunction.sendTopic2En3 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.sendTopic2Split3 = match.Groups[9].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道3推送主题读取失败";

                }
                // For channel 3, flag groups 3, 14 and 17 go to checkBox7, checkBox8 and
                // checkBox9.
                regex = new Regex(
                    @"通道3备用MQTT连接参数=" +
                    @"(.*)\r\n" +
                    @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d),(\d),([^\r\n]*),(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.RMqttip3 = match.Groups[1].Value;
                    pFunction.RMqttPort3 = match.Groups[2].Value;
                    pFunction.checkBox7 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.RMqttAccount3 = match.Groups[4].Value;
                    pFunction.RMqttPassword3 = match.Groups[5].Value;
                    pFunction.RMqttClientId3 = match.Groups[6].Value;
                    pFunction.ReserveSSL3 = Convert.ToInt32(match.Groups[7].Value);
                    pFunction.RWillTopic3 = match.Groups[8].Value;
                    pFunction.RWillInformation3 = match.Groups[9].Value;
                    pFunction.RWillQos3 = Convert.ToInt32(match.Groups[10].Value);
                    pFunction.RKWill3 = (match.Groups[11].Value == "1") ? true : false;
                    pFunction.RMqttHeart3 = match.Groups[12].Value;
                    pFunction.RKeepLog3 = (match.Groups[13].Value == "1") ? true : false;
                    pFunction.checkBox8 = (match.Groups[14].Value == "1") ? true : false;
                    pFunction.RMqttSub3 = match.Groups[15].Value;
                    pFunction.RMSubQos3 = Convert.ToInt32(match.Groups[16].Value);
                    pFunction.checkBox9 = (match.Groups[17].Value == "1") ? true : false;
                    pFunction.RMqttPub3 = match.Groups[18].Value;
                    pFunction.RMPubQos3 = Convert.ToInt32(match.Groups[19].Value);

                }
                else
                {
                    no_find_str += "\r\n 通道3备用MQTT连接参数读取失败";

                }
                regex = new Regex(@"通道3MQTT遗嘱参数=([^\r\n]*),([^\r\n]*),(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.willtopic3 = match.Groups[1].Value;

                    pFunction.willmessage3 = match.Groups[2].Value;

                    pFunction.willqos3 = Convert.ToInt32(match.Groups[3].Value);

                    pFunction.KeepwillEn3 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道3MQTT遗嘱参数读取失败";

                }
                // The host line needs at least one comma. A next line with no comma makes the
                // whole channel 3 section fail, and the six key-line values stay unchanged too.
                regex = new Regex(
                    @"通道3阿里云直连参数=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n" +
                    @"(.*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ALYStateModeSelected3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ALYProductKey3 = match.Groups[2].Value;
                    pFunction.ALYDeviceSecret3 = match.Groups[3].Value;
                    pFunction.ALYDeviceName3 = match.Groups[4].Value;
                    pFunction.RegionID3 = match.Groups[5].Value;
                    pFunction.ALYServerMode3 = Convert.ToInt32(match.Groups[6].Value);
                    pFunction.MqttIP3_1 = match.Groups[7].Value;
                    pFunction.MqttPort3_1 = match.Groups[8].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道3阿里云直连参数读取失败";

                }

                regex = new Regex(@"通道3HTTP参数=(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.HTTPMode3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.HTTPURL3 = match.Groups[2].Value;

                    pFunction.HTTPHeadMode3 = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.HTTPReconnectMode3 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.HTTPHeadInformation3 = match.Groups[5].Value;

                }

                else
                {
                    no_find_str += "\r\n 通道3HTTP参数读取失败";

                }
                regex = new Regex(@"通道3注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.registmode3 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.registcontent3 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.registdata3 = match.Groups[3].Value;

                    pFunction.registformat3 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道3注册包参数读取失败";

                }
                regex = new Regex(@"通道3心跳参数=([^\r\n]*),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.heart3 = match.Groups[1].Value;

                    pFunction.hearttime3 = match.Groups[2].Value;

                    pFunction.heartformat3 = (match.Groups[3].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道3心跳参数读取失败";

                }

                // Any digit other than 1, for example 通道3数据转换=2,1, gives false for TCPHex3 and
                // true for TCPModbus3.
                regex = new Regex(@"通道3数据转换=(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.TCPHex3 = (match.Groups[1].Value == "1") ? true : false;
                    pFunction.TCPModbus3 = (match.Groups[2].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道3数据转换读取失败";

                }
                ////********************通道四************////////////////
                regex = new Regex(@"通道4工作模式=(\d)");
                // Channel 4 repeats the channel 2 and 3 section set, writing fields ending in 4.
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.workmode4 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道4工作模式读取失败";

                }
                regex = new Regex(@"通道4备用服务器=(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveMode4 = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    no_find_str += "\r\n 通道4备用服务器读取失败";

                }
                // A key line 通道4目标服务器参数=1,502 sets dtulinkmode4 to 1 and targetport4 to "502". The
                // address then comes from the following line.
                regex = new Regex(@"通道4目标服务器参数=(\d),(\d*)\r\n"
                + @"(\d*)\.*(\d*)\.*(\d*)\.*(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.dtulinkmode4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.targetport4 = match.Groups[2].Value;

                    pFunction.targetip4 = match.Groups[3].Value + "." + match.Groups[4].Value + "." + match.Groups[5].Value + "." + match.Groups[6].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道4目标服务器参数读取失败";

                }
                regex = new Regex(@"通道4备用服务器参数=(\d),(\d*)\r\n"
                 + @"([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ReserveLinkMode4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ReservePort4 = match.Groups[2].Value;


                    pFunction.ReserveIP4 = match.Groups[3].Value;


                }

                else
                {

                    no_find_str += "\r\n 通道4备用服务器参数读取失败";

                }
                regex = new Regex(@"通道4云参数=(\d),(\d*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.Dtucloud4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.DtuCloudaccount4 = match.Groups[2].Value;

                    pFunction.DtuCloudPassword4 = match.Groups[3].Value;

                }
                else
                {
                    no_find_str += "\r\n 通道4云参数读取失败";

                }
                regex = new Regex(@"通道4MQTT连接参数="
                + @"(.*)\r\n"
                + @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.MqttIP4 = match.Groups[1].Value;

                    pFunction.MqttPort4 = match.Groups[2].Value;

                    pFunction.cleardialog4 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.mqttuserid4 = match.Groups[4].Value;
                    pFunction.mqttpassword4 = match.Groups[5].Value;
                    pFunction.ClientID4 = match.Groups[6].Value;
                    pFunction.SSLConnect4 = Convert.ToInt32(match.Groups[7].Value);

                    pFunction.CloseSubtopic4 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.Mqttheart4 = match.Groups[9].Value;

                    pFunction.Keepdialog4 = (match.Groups[10].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道4MQTT连接参数读取失败";

                }
                regex = new Regex(@"通道4订阅参数=(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.subSwitch4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.SubQos4 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.Subtxt4 = match.Groups[3].Value;


                }
                else
                {
                    no_find_str += "\r\n 通道4订阅参数读取失败";

                }
                regex = new Regex(@"通道4推送主题=(\d),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.PubQos4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.pubSwitch4 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.pubtxt4 = match.Groups[3].Value;

                    pFunction.secondPubSwitch4 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.secondePubTopic4 = match.Groups[5].Value;
                    pFunction.sendTopicEn4 = Convert.ToInt32(match.Groups[6].Value);

                    pFunction.sendTopic1Split4 = match.Groups[7].Value;

                    pFunction.sendTopic2En4 = Convert.ToInt32(match.Groups[8].Value);

                    pFunction.sendTopic2Split4 = match.Groups[9].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道4推送主题读取失败";

                }
                // For channel 4, flag groups 3, 14 and 17 go to checkBox10, checkBox11 and
                // checkBox12.
                regex = new Regex(
                    @"通道4备用MQTT连接参数=" +
                    @"(.*)\r\n" +
                    @"(\d*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),(\d),(\d*),(\d),(\d),([^\r\n]*),(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.RMqttip4 = match.Groups[1].Value;
                    pFunction.RMqttPort4 = match.Groups[2].Value;
                    pFunction.checkBox10 = (match.Groups[3].Value == "1") ? true : false;
                    pFunction.RMqttAccount4 = match.Groups[4].Value;
                    pFunction.RMqttPassword4 = match.Groups[5].Value;
                    pFunction.RMqttClientId4 = match.Groups[6].Value;
                    pFunction.ReserveSSL4 = Convert.ToInt32(match.Groups[7].Value);
                    pFunction.RWillTopic4 = match.Groups[8].Value;
                    pFunction.RWillInformation4 = match.Groups[9].Value;
                    pFunction.RWillQos4 = Convert.ToInt32(match.Groups[10].Value);
                    pFunction.RKWill4 = (match.Groups[11].Value == "1") ? true : false;
                    pFunction.RMqttHeart4 = match.Groups[12].Value;
                    pFunction.RKeepLog4 = (match.Groups[13].Value == "1") ? true : false;
                    pFunction.checkBox11 = (match.Groups[14].Value == "1") ? true : false;
                    pFunction.RMqttSub4 = match.Groups[15].Value;
                    pFunction.RMSubQos4 = Convert.ToInt32(match.Groups[16].Value);
                    pFunction.checkBox12 = (match.Groups[17].Value == "1") ? true : false;
                    pFunction.RMqttPub4 = match.Groups[18].Value;
                    pFunction.RMPubQos4 = Convert.ToInt32(match.Groups[19].Value);

                }
                else
                {
                    no_find_str += "\r\n 通道4备用MQTT连接参数读取失败";

                }
                regex = new Regex(@"通道4MQTT遗嘱参数=([^\r\n]*),([^\r\n]*),(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.willtopic4 = match.Groups[1].Value;

                    pFunction.willmessage4 = match.Groups[2].Value;

                    pFunction.willqos4 = Convert.ToInt32(match.Groups[3].Value);

                    pFunction.KeepwillEn4 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道4MQTT遗嘱参数读取失败";

                }
                // The ProductKey, DeviceSecret, DeviceName and RegionID texts are stored exactly
                // as captured after the initial space removal.
                regex = new Regex(
                    @"通道4阿里云直连参数=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n" +
                    @"(.*),(\d*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.ALYStateModeSelected4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.ALYProductKey4 = match.Groups[2].Value;
                    pFunction.ALYDeviceSecret4 = match.Groups[3].Value;
                    pFunction.ALYDeviceName4 = match.Groups[4].Value;
                    pFunction.RegionID4 = match.Groups[5].Value;
                    pFunction.ALYServerMode4 = Convert.ToInt32(match.Groups[6].Value);
                    pFunction.MqttIP4_1 = match.Groups[7].Value;
                    pFunction.MqttPort4_1 = match.Groups[8].Value;
                }
                else
                {
                    no_find_str += "\r\n 通道4阿里云直连参数读取失败";

                }

                regex = new Regex(@"通道4HTTP参数=(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.HTTPMode4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.HTTPURL4 = match.Groups[2].Value;

                    pFunction.HTTPHeadMode4 = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.HTTPReconnectMode4 = Convert.ToInt32(match.Groups[4].Value);

                    pFunction.HTTPHeadInformation4 = match.Groups[5].Value;

                }

                else
                {
                    no_find_str += "\r\n 通道4HTTP参数读取失败";

                }
                regex = new Regex(@"通道4注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.registmode4 = Convert.ToInt32(match.Groups[1].Value);

                    pFunction.registcontent4 = Convert.ToInt32(match.Groups[2].Value);

                    pFunction.registdata4 = match.Groups[3].Value;

                    pFunction.registformat4 = (match.Groups[4].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道4注册包参数读取失败";

                }
                regex = new Regex(@"通道4心跳参数=([^\r\n]*),(\d*),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.heart4 = match.Groups[1].Value;

                    pFunction.hearttime4 = match.Groups[2].Value;

                    pFunction.heartformat4 = (match.Groups[3].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道4心跳参数读取失败";

                }

                // This is the last section read; after it, the failure list and pFunction are
                // handed on.
                regex = new Regex(@"通道4数据转换=(\d),(\d)");
                match = regex.Match(inputStr);
                if (match.Success)
                {
                    pFunction.TCPHex4 = (match.Groups[1].Value == "1") ? true : false;
                    pFunction.TCPModbus4 = (match.Groups[2].Value == "1") ? true : false;
                }
                else
                {
                    no_find_str += "\r\n 通道4数据转换读取失败";

                }

                // Each failure line has 读取 replaced by 导入 before printing. printInfo is called
                // even when every section matched and the accumulator is still empty.
                printInfo(no_find_str.Replace("读取","导入"));
                // Reached only when no section threw. Fields of sections that failed to match
                // still hold their earlier values, so RefreshControl receives a mix of new and
                // previous settings.
                this.RefreshControl(pFunction);

            }
            catch (System.Exception e)
            {
                // Sections that matched before the exception keep their new values in pFunction.
                // RefreshControl is skipped and the collected failure list is not printed; only
                // the method name and the exception message are.
                printInfo("\r\n ConvertStringToControl" + e.Message.ToString());
            }
            finally
            {
                // Runs after success and after the catch alike, so isThreadAlive is false once
                // this method returns.
                this.isThreadAlive = false;
            }
        }
    }
}
