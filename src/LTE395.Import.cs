/*
 * Imports a saved device configuration from text into the form. ConvertStringToControl first
 * checks that the text belongs to the TAS_GPS_395 tool. It then pulls each keyed section out of
 * the text with a regular expression and writes the captured values into the shared pFunction
 * object. The sections cover serial, SMS, general, APN, custom polling and GPS settings, followed
 * by the same eight sections repeated for channels 1 to 4. Only after every section has matched
 * does RefreshControl(pFunction) push the values to the controls; the first section that fails to
 * match prints a message and stops the import. Whatever the outcome, isThreadAlive is cleared on
 * the way out.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {
        /// <summary>
        /// Returns true only when every section matched and RefreshControl ran. Each pattern is
        /// matched against the whole of Str, not read in sequence, so the order of sections in the
        /// text does not matter; only the order of checks here decides which failure is reported
        /// first. Fields already written to pFunction before a failing section stay written, but
        /// the controls are not refreshed.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            // A null Str makes the first Regex.Match throw ArgumentNullException, which the catch
            // below turns into a printed message and a false result.
            try
            {
                Regex r;
                Match m;
                // Spaces are kept, so values such as the APN, topics, passwords or heartbeat text
                // keep theirs. The patterns below are written without spaces, as the export is.
                string strall = Str;
                // Holds the status message of whichever check fails; it is set just before it is
                // printed and the method returns.
                string TAS_ID = "";
                // The tool name runs to the end of its line, so any trailing text on that line, a
                // space included, is part of the compared value and makes the exact comparison
                // with TAS_GPS_395 fail.
                r = new Regex(@"工具名称=([^\r\n]*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    string toolname = m.Groups[1].Value;
                    if (toolname != "TAS_GPS_395")
                    {
                        TAS_ID = "\r\n 工具错误，请重新选择导入工具";
                        // Neither tool-name message contains the word being replaced, so Replace
                        // leaves them unchanged. In the section messages below, the same call
                        // swaps the read wording for the import wording before printing.
                        printInfo(TAS_ID.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    // A text with no tool-name key at all is rejected with the shorter message,
                    // before any field of pFunction is touched.
                    TAS_ID = "\r\n 工具错误";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Each of the four serial fields must be exactly one digit; a two-digit value such
                // as 12 breaks the comma check and fails the import. A single digit cannot hold a
                // literal rate such as 9600, so what is stored is a small int code.
                r = new Regex(@"串口参数=(\d),(\d),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    // Convert.ToInt32 accepts ASCII digits, but the .NET \d also matches other
                    // Unicode decimal digits. Convert.ToInt32 rejects those with a
                    // FormatException, which lands in the catch block.
                    pFunction.comboBox_baud = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.comboBox_data_len = Convert.ToInt32(m.Groups[2].Value);
                    pFunction.comboBox_stop_bit = Convert.ToInt32(m.Groups[3].Value);
                    pFunction.comboBox_parity = Convert.ToInt32(m.Groups[4].Value);
                }
                else
                {
                    TAS_ID = "\r\n 串口参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The number group is greedy and backtracks, so it takes everything before the
                // last three comma-separated digits on the line. For "+12,34,1,2,0" it captures
                // "+12,34", and the three flags read 1, 2 and 0.
                r = new Regex(@"短信参数=([^\r\n]*),(\d),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.PhoneNumber = m.Groups[1].Value;
                    // Flag fields are true only for the exact digit 1; 0 and every other digit
                    // give false. The same rule applies to every flag below.
                    pFunction.MessageTransprant = m.Groups[2].Value == "1" ? true : false;
                    // The encoding field is kept as an int rather than a flag, so any digit 0 to 9
                    // passes through unchanged.
                    pFunction.MessageEcodeFormat = Convert.ToInt32(m.Groups[3].Value);
                    pFunction.MessageDataFormat = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 短信参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Six single-digit flags come first, then two digit runs that may be empty, then
                // two free-text fields. Because the version group is greedy, a comma inside the
                // version or device ID shifts the split: "a,b,c" in those last positions gives
                // version "a,b" and device ID "c".
                r = new Regex(@"其他信息=(\d),(\d),(\d),(\d),(\d),(\d),(\d*),(\d*),([^\r\n]*),([^\r\n]*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.GoBackDisplay = m.Groups[1].Value == "1" ? true : false;
                    pFunction.RecvFrom = m.Groups[2].Value == "1" ? true : false;
                    pFunction.ERRNO = m.Groups[3].Value == "1" ? true : false;
                    pFunction.DataCacheEn = m.Groups[4].Value == "1" ? true : false;
                    pFunction.EquipStatus = m.Groups[5].Value == "1" ? true : false;
                    pFunction.NetStatus = m.Groups[6].Value == "1" ? true : false;
                    // Relink and time values stay strings, and an empty digit run is stored as an
                    // empty string rather than rejected.
                    pFunction.RelinkTime = m.Groups[7].Value;
                    pFunction.textBox_Dsctime = m.Groups[8].Value;
                    pFunction.Version = m.Groups[9].Value;
                    pFunction.DeviceID = m.Groups[10].Value;
                }
                else
                {
                    TAS_ID = "\r\n 其他信息读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // All three APN fields are free text on one line, and greedy matching gives any
                // extra commas to the earliest groups. For example, "net,user,pa,ss" yields point
                // "net,user", account "pa" and password "ss".
                r = new Regex(@"APN=([^\r\n]*),([^\r\n]*),([^\r\n]*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.APNpoint = m.Groups[1].Value;
                    pFunction.APNaccount = m.Groups[2].Value;
                    pFunction.APNPassword = m.Groups[3].Value;
                }
                else
                {
                    TAS_ID = "\r\n APN读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The custom polling section spans eleven lines joined by \r\n. A header line
                // holds enable, string format and polling time, then ten lines each hold a flag, a
                // string and a flag. Text saved with bare \n line endings never matches this
                // pattern. Entry k (1 to 10) lands in groups 3k+1, 3k+2 and 3k+3, so entry 1 uses
                // groups 4 to 6 and entry 10 uses groups 31 to 33.
                r = new Regex(@"自定义轮询参数=(\d),(\d),(\d*)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    // Groups 1 to 3 come from the header line. The polling time is a digit run
                    // that may be empty, so an empty value imports as an empty string.
                    pFunction.ModbusEnable_bit = m.Groups[1].Value == "1" ? true : false;
                    pFunction.StrFormat = m.Groups[2].Value == "1" ? true : false;
                    pFunction.PollingTime = m.Groups[3].Value;
                    // Each entry's middle field is free text. Commas inside it stay in the string,
                    // because only the last comma on that line separates it from the trailing flag
                    // digit.
                    pFunction.CrcEn1 = m.Groups[4].Value == "1" ? true : false;
                    pFunction.str1 = m.Groups[5].Value;
                    pFunction.crc1 = m.Groups[6].Value == "1" ? true : false;
                    pFunction.CrcEn2 = m.Groups[7].Value == "1" ? true : false;
                    pFunction.str2 = m.Groups[8].Value;
                    pFunction.crc2 = m.Groups[9].Value == "1" ? true : false;
                    pFunction.CrcEn3 = m.Groups[10].Value == "1" ? true : false;
                    pFunction.str3 = m.Groups[11].Value;
                    pFunction.crc3 = m.Groups[12].Value == "1" ? true : false;
                    pFunction.CrcEn4 = m.Groups[13].Value == "1" ? true : false;
                    pFunction.str4 = m.Groups[14].Value;
                    pFunction.crc4 = m.Groups[15].Value == "1" ? true : false;
                    pFunction.CrcEn5 = m.Groups[16].Value == "1" ? true : false;
                    pFunction.str5 = m.Groups[17].Value;
                    pFunction.crc5 = m.Groups[18].Value == "1" ? true : false;
                    pFunction.CrcEn6 = m.Groups[19].Value == "1" ? true : false;
                    pFunction.str6 = m.Groups[20].Value;
                    pFunction.crc6 = m.Groups[21].Value == "1" ? true : false;
                    pFunction.CrcEn7 = m.Groups[22].Value == "1" ? true : false;
                    pFunction.str7 = m.Groups[23].Value;
                    pFunction.crc7 = m.Groups[24].Value == "1" ? true : false;
                    pFunction.CrcEn8 = m.Groups[25].Value == "1" ? true : false;
                    pFunction.str8 = m.Groups[26].Value;
                    pFunction.crc8 = m.Groups[27].Value == "1" ? true : false;
                    pFunction.CrcEn9 = m.Groups[28].Value == "1" ? true : false;
                    pFunction.str9 = m.Groups[29].Value;
                    pFunction.crc9 = m.Groups[30].Value == "1" ? true : false;
                    pFunction.CrcEn10 = m.Groups[31].Value == "1" ? true : false;
                    pFunction.str10 = m.Groups[32].Value;
                    pFunction.crc10 = m.Groups[33].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 自定义轮询参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Six single-digit flags come first, then two digit runs that may be empty for the
                // init and report times, then a one-digit data format that is kept as an int.
                r = new Regex(@"GPS参数=(\d),(\d),(\d),(\d),(\d),(\d),(\d*),(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.GPS1 = m.Groups[1].Value == "1" ? true : false;
                    pFunction.GPS2 = m.Groups[2].Value == "1" ? true : false;
                    pFunction.GPS3 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.GPS4 = m.Groups[4].Value == "1" ? true : false;
                    pFunction.GpsAll = m.Groups[5].Value == "1" ? true : false;
                    pFunction.GPSPort = m.Groups[6].Value == "1" ? true : false;
                    pFunction.GpsInitTime = m.Groups[7].Value;
                    pFunction.GpsReportTime = m.Groups[8].Value;
                    // Like every (\d) group converted here, this field holds exactly one
                    // character, so it is 0 to 9 when it is an ASCII digit.
                    pFunction.GprDataFormat = Convert.ToInt32(m.Groups[9].Value);
                }
                else
                {
                    TAS_ID = "\r\n GPS参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // From here the same eight sections repeat for channels 1 to 4. Each is keyed by
                // its own channel prefix and written to the pFunction fields ending in that
                // channel's number. A missing section for any channel stops the import, whatever
                // that channel's work mode is.
                r = new Regex(@"通道1工作模式=(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    // The work mode is one digit stored as an int.
                    pFunction.workmode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道1工作模式读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The server address takes the whole first line, so commas or colons in it are
                // kept. The port and link mode follow on the next line after \r\n. A second line
                // of ",1" still matches and stores an empty port string.
                r = new Regex(@"通道1目标服务器参数=([^\r\n]*)\r\n(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.targetip1 = m.Groups[1].Value;
                    pFunction.targetport1 = m.Groups[2].Value;
                    pFunction.dtulinkmode1 = Convert.ToInt32(m.Groups[3].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道1目标服务器参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Register mode and content are single-digit ints. The register data is free text
                // up to the last comma on the line, so commas inside it stay in the data and only
                // the final digit becomes the format flag.
                r = new Regex(@"通道1注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.registmode1 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.registcontent1 = Convert.ToInt32(m.Groups[2].Value);
                    // Stored as captured, with spaces kept; an empty value between the commas is
                    // allowed.
                    pFunction.registdata1 = m.Groups[3].Value;
                    pFunction.registformat1 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道1注册包参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The heartbeat text is greedy. For "ping,60,1" the groups are "ping", "60" and
                // true, and for "a,5,60,1" the text becomes "a,5".
                r = new Regex(@"通道1心跳参数=([^\r\n]*),(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.heart1 = m.Groups[1].Value;
                    pFunction.hearttime1 = m.Groups[2].Value;
                    pFunction.heartformat1 = m.Groups[3].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道1心跳参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The cloud account and password must be digit runs, possibly empty. An account
                // such as "ab12" makes the comma check fail, and the whole import stops.
                r = new Regex(@"通道1云参数=(\d),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.Dtucloud1 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.DtuCloudaccount1 = m.Groups[2].Value;
                    pFunction.DtuCloudPassword1 = m.Groups[3].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道1云参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The MQTT section has the host on its own line and fourteen fields on the next.
                // Seven of those fields are free text. Within each run of adjacent free-text
                // fields, a stray comma is absorbed by the first field of the run and the later
                // ones shift. Port and keep-alive are digit runs, and the remaining flags are
                // single digits.
                r = new Regex(@"通道1MQTT信息=([^\r\n]*)\r\n(\d*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d*),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.MqttIP1 = m.Groups[1].Value;
                    pFunction.MqttPort1 = m.Groups[2].Value;
                    // Groups 3, 6, 9 and 14 are the single-digit flags of this section. Groups 8
                    // and 11 are kept as free-text strings even though they sit beside flags.
                    pFunction.cleardialog1 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.mqttuserid1 = m.Groups[4].Value;
                    pFunction.mqttpassword1 = m.Groups[5].Value;
                    pFunction.SubEn1 = m.Groups[6].Value == "1" ? true : false;
                    pFunction.Subtxt1 = m.Groups[7].Value;
                    pFunction.SubQos1 = m.Groups[8].Value;
                    pFunction.PubEn1 = m.Groups[9].Value == "1" ? true : false;
                    pFunction.pubtxt1 = m.Groups[10].Value;
                    pFunction.PubQos1 = m.Groups[11].Value;
                    pFunction.ClientID1 = m.Groups[12].Value;
                    pFunction.Mqttheart1 = m.Groups[13].Value;
                    pFunction.Keepdialog1 = m.Groups[14].Value == "1" ? true : false;
                    // The SSL mode is the last single digit of the line, converted to an int.
                    pFunction.SSLMode1 = Convert.ToInt32(m.Groups[15].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道1MQTT信息读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Topic, message and QoS are all free text, so a comma in the message is given to
                // the topic first. The line must still end in a single flag digit after the last
                // comma.
                r = new Regex(@"通道1MQTT遗嘱=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.willtopic1 = m.Groups[1].Value;
                    pFunction.willmessage1 = m.Groups[2].Value;
                    pFunction.willqos1 = m.Groups[3].Value;
                    pFunction.KeepwillEn1 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道1MQTT遗嘱读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Three single-digit flags are followed by six digit runs that may each be empty.
                // For example, "1,0,1,,,,,," matches and leaves all six timing and packing strings
                // empty.
                r = new Regex(@"通道1通信协议参数=(\d),(\d),(\d),(\d*),(\d*),(\d*),(\d*),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.TCPModbus1 = m.Groups[1].Value == "1" ? true : false;
                    pFunction.DataConvert1 = m.Groups[2].Value == "1" ? true : false;
                    pFunction.AgreementHeart1 = m.Groups[3].Value == "1" ? true : false;
                    // These six values are kept as strings and are not range-checked here.
                    pFunction.AgreementTime1 = m.Groups[4].Value;
                    pFunction.AgreementSpace1 = m.Groups[5].Value;
                    pFunction.AgreementFrequency1 = m.Groups[6].Value;
                    pFunction.DTUPackedLen1 = m.Groups[7].Value;
                    pFunction.DTUPackedTime1 = m.Groups[8].Value;
                    pFunction.RECVTIMEO1 = m.Groups[9].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道1通信协议参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Channel 2 repeats the channel 1 sections and rules with its own prefix, filling
                // the fields that end in 2.
                r = new Regex(@"通道2工作模式=(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.workmode2 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道2工作模式读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // As for channel 1, the address line and the port and link-mode line must be
                // separated by \r\n.
                r = new Regex(@"通道2目标服务器参数=([^\r\n]*)\r\n(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.targetip2 = m.Groups[1].Value;
                    pFunction.targetport2 = m.Groups[2].Value;
                    pFunction.dtulinkmode2 = Convert.ToInt32(m.Groups[3].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道2目标服务器参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道2注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.registmode2 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.registcontent2 = Convert.ToInt32(m.Groups[2].Value);
                    pFunction.registdata2 = m.Groups[3].Value;
                    pFunction.registformat2 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道2注册包参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道2心跳参数=([^\r\n]*),(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.heart2 = m.Groups[1].Value;
                    pFunction.hearttime2 = m.Groups[2].Value;
                    pFunction.heartformat2 = m.Groups[3].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道2心跳参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道2云参数=(\d),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.Dtucloud2 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.DtuCloudaccount2 = m.Groups[2].Value;
                    pFunction.DtuCloudPassword2 = m.Groups[3].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道2云参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The same fifteen-group layout as channel 1, with the same greedy splitting of
                // the free-text fields.
                r = new Regex(@"通道2MQTT信息=([^\r\n]*)\r\n(\d*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d*),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.MqttIP2 = m.Groups[1].Value;
                    pFunction.MqttPort2 = m.Groups[2].Value;
                    pFunction.cleardialog2 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.mqttuserid2 = m.Groups[4].Value;
                    pFunction.mqttpassword2 = m.Groups[5].Value;
                    pFunction.SubEn2 = m.Groups[6].Value == "1" ? true : false;
                    pFunction.Subtxt2 = m.Groups[7].Value;
                    pFunction.SubQos2 = m.Groups[8].Value;
                    pFunction.PubEn2 = m.Groups[9].Value == "1" ? true : false;
                    pFunction.pubtxt2 = m.Groups[10].Value;
                    pFunction.PubQos2 = m.Groups[11].Value;
                    pFunction.ClientID2 = m.Groups[12].Value;
                    pFunction.Mqttheart2 = m.Groups[13].Value;
                    pFunction.Keepdialog2 = m.Groups[14].Value == "1" ? true : false;
                    pFunction.SSLMode2 = Convert.ToInt32(m.Groups[15].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道2MQTT信息读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道2MQTT遗嘱=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.willtopic2 = m.Groups[1].Value;
                    pFunction.willmessage2 = m.Groups[2].Value;
                    pFunction.willqos2 = m.Groups[3].Value;
                    pFunction.KeepwillEn2 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道2MQTT遗嘱读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道2通信协议参数=(\d),(\d),(\d),(\d*),(\d*),(\d*),(\d*),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.TCPModbus2 = m.Groups[1].Value == "1" ? true : false;
                    pFunction.DataConvert2 = m.Groups[2].Value == "1" ? true : false;
                    pFunction.AgreementHeart2 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.AgreementTime2 = m.Groups[4].Value;
                    pFunction.AgreementSpace2 = m.Groups[5].Value;
                    pFunction.AgreementFrequency2 = m.Groups[6].Value;
                    pFunction.DTUPackedLen2 = m.Groups[7].Value;
                    pFunction.DTUPackedTime2 = m.Groups[8].Value;
                    pFunction.RECVTIMEO2 = m.Groups[9].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道2通信协议参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Channel 3 repeats the same sections, filling the fields that end in 3.
                r = new Regex(@"通道3工作模式=(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.workmode3 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道3工作模式读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Requires the same two-line layout with \r\n between the address and the port.
                r = new Regex(@"通道3目标服务器参数=([^\r\n]*)\r\n(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.targetip3 = m.Groups[1].Value;
                    pFunction.targetport3 = m.Groups[2].Value;
                    pFunction.dtulinkmode3 = Convert.ToInt32(m.Groups[3].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道3目标服务器参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.registmode3 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.registcontent3 = Convert.ToInt32(m.Groups[2].Value);
                    pFunction.registdata3 = m.Groups[3].Value;
                    pFunction.registformat3 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道3注册包参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3心跳参数=([^\r\n]*),(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.heart3 = m.Groups[1].Value;
                    pFunction.hearttime3 = m.Groups[2].Value;
                    pFunction.heartformat3 = m.Groups[3].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道3心跳参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3云参数=(\d),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.Dtucloud3 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.DtuCloudaccount3 = m.Groups[2].Value;
                    pFunction.DtuCloudPassword3 = m.Groups[3].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道3云参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3MQTT信息=([^\r\n]*)\r\n(\d*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d*),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.MqttIP3 = m.Groups[1].Value;
                    pFunction.MqttPort3 = m.Groups[2].Value;
                    pFunction.cleardialog3 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.mqttuserid3 = m.Groups[4].Value;
                    pFunction.mqttpassword3 = m.Groups[5].Value;
                    pFunction.SubEn3 = m.Groups[6].Value == "1" ? true : false;
                    pFunction.Subtxt3 = m.Groups[7].Value;
                    pFunction.SubQos3 = m.Groups[8].Value;
                    pFunction.PubEn3 = m.Groups[9].Value == "1" ? true : false;
                    pFunction.pubtxt3 = m.Groups[10].Value;
                    pFunction.PubQos3 = m.Groups[11].Value;
                    pFunction.ClientID3 = m.Groups[12].Value;
                    pFunction.Mqttheart3 = m.Groups[13].Value;
                    pFunction.Keepdialog3 = m.Groups[14].Value == "1" ? true : false;
                    pFunction.SSLMode3 = Convert.ToInt32(m.Groups[15].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道3MQTT信息读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3MQTT遗嘱=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.willtopic3 = m.Groups[1].Value;
                    pFunction.willmessage3 = m.Groups[2].Value;
                    pFunction.willqos3 = m.Groups[3].Value;
                    pFunction.KeepwillEn3 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道3MQTT遗嘱读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道3通信协议参数=(\d),(\d),(\d),(\d*),(\d*),(\d*),(\d*),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.TCPModbus3 = m.Groups[1].Value == "1" ? true : false;
                    pFunction.DataConvert3 = m.Groups[2].Value == "1" ? true : false;
                    pFunction.AgreementHeart3 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.AgreementTime3 = m.Groups[4].Value;
                    pFunction.AgreementSpace3 = m.Groups[5].Value;
                    pFunction.AgreementFrequency3 = m.Groups[6].Value;
                    pFunction.DTUPackedLen3 = m.Groups[7].Value;
                    pFunction.DTUPackedTime3 = m.Groups[8].Value;
                    pFunction.RECVTIMEO3 = m.Groups[9].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道3通信协议参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Channel 4 is the last block of sections, filling the fields that end in 4.
                r = new Regex(@"通道4工作模式=(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.workmode4 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道4工作模式读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Requires the same two-line layout as the other channels.
                r = new Regex(@"通道4目标服务器参数=([^\r\n]*)\r\n(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.targetip4 = m.Groups[1].Value;
                    pFunction.targetport4 = m.Groups[2].Value;
                    pFunction.dtulinkmode4 = Convert.ToInt32(m.Groups[3].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道4目标服务器参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道4注册包参数=(\d),(\d),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.registmode4 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.registcontent4 = Convert.ToInt32(m.Groups[2].Value);
                    pFunction.registdata4 = m.Groups[3].Value;
                    pFunction.registformat4 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道4注册包参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道4心跳参数=([^\r\n]*),(\d*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.heart4 = m.Groups[1].Value;
                    pFunction.hearttime4 = m.Groups[2].Value;
                    pFunction.heartformat4 = m.Groups[3].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道4心跳参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道4云参数=(\d),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.Dtucloud4 = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.DtuCloudaccount4 = m.Groups[2].Value;
                    pFunction.DtuCloudPassword4 = m.Groups[3].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道4云参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The same fifteen-group MQTT layout, with greedy free-text fields.
                r = new Regex(@"通道4MQTT信息=([^\r\n]*)\r\n(\d*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d*),(\d),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.MqttIP4 = m.Groups[1].Value;
                    pFunction.MqttPort4 = m.Groups[2].Value;
                    pFunction.cleardialog4 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.mqttuserid4 = m.Groups[4].Value;
                    pFunction.mqttpassword4 = m.Groups[5].Value;
                    pFunction.SubEn4 = m.Groups[6].Value == "1" ? true : false;
                    pFunction.Subtxt4 = m.Groups[7].Value;
                    pFunction.SubQos4 = m.Groups[8].Value;
                    pFunction.PubEn4 = m.Groups[9].Value == "1" ? true : false;
                    pFunction.pubtxt4 = m.Groups[10].Value;
                    pFunction.PubQos4 = m.Groups[11].Value;
                    pFunction.ClientID4 = m.Groups[12].Value;
                    pFunction.Mqttheart4 = m.Groups[13].Value;
                    pFunction.Keepdialog4 = m.Groups[14].Value == "1" ? true : false;
                    pFunction.SSLMode4 = Convert.ToInt32(m.Groups[15].Value);
                }
                else
                {
                    TAS_ID = "\r\n 通道4MQTT信息读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                r = new Regex(@"通道4MQTT遗嘱=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.willtopic4 = m.Groups[1].Value;
                    pFunction.willmessage4 = m.Groups[2].Value;
                    pFunction.willqos4 = m.Groups[3].Value;
                    pFunction.KeepwillEn4 = m.Groups[4].Value == "1" ? true : false;
                }
                else
                {
                    TAS_ID = "\r\n 通道4MQTT遗嘱读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // The last section checked; if it fails, every earlier value is already in
                // pFunction but the controls stay as they were.
                r = new Regex(@"通道4通信协议参数=(\d),(\d),(\d),(\d*),(\d*),(\d*),(\d*),(\d*),(\d*)");
                m = r.Match(strall);
                if (m.Success)
                {
                    pFunction.TCPModbus4 = m.Groups[1].Value == "1" ? true : false;
                    pFunction.DataConvert4 = m.Groups[2].Value == "1" ? true : false;
                    pFunction.AgreementHeart4 = m.Groups[3].Value == "1" ? true : false;
                    pFunction.AgreementTime4 = m.Groups[4].Value;
                    pFunction.AgreementSpace4 = m.Groups[5].Value;
                    pFunction.AgreementFrequency4 = m.Groups[6].Value;
                    pFunction.DTUPackedLen4 = m.Groups[7].Value;
                    pFunction.DTUPackedTime4 = m.Groups[8].Value;
                    pFunction.RECVTIMEO4 = m.Groups[9].Value;
                }
                else
                {
                    TAS_ID = "\r\n 通道4通信协议参数读取失败";
                    printInfo(TAS_ID.Replace("读取", "导入"));
                    return false;
                }
                // Reached only after all sections have matched, and it is the only point where the
                // parsed values reach the form's controls. An exception thrown inside
                // RefreshControl is also caught below and makes the result false.
                RefreshControl(pFunction);
            }
            catch (Exception e1)
            {
                // Any exception, including one from a null input or from a Unicode digit rejected
                // by Convert.ToInt32, is reported with the method name in front of its message.
                printInfo("\r\n " + "ConvertStringToControl" + e1.Message.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns and the catch, so isThreadAlive
                // is cleared whether the import succeeded or not.
                isThreadAlive = false;
            }
            // True means every section matched and RefreshControl returned without throwing.
            return true;
        }
    }
}
