/*
 * Reads a configuration export written as key=value lines and loads it into the form's device-wide
 * settings (pFunction), per-channel settings (chanParmArry) and data-collection settings
 * (dataCollect), then redraws the editing controls from those objects. Each key is found by an
 * unanchored Regex that searches the whole text. Line order therefore mostly does not matter,
 * except where one key is the tail of another, because then the first hit in the text wins.
 * Channel keys carry the channel number, 1 to chanNum, and each key is read for every channel
 * before the next key is tried. The data-point and polling section additionally needs CRLF line
 * ends.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Timers;
using System.Web.Script.Serialization;

namespace TALVEBEX
{
    public partial class LTE892F : Form
    {

        /// <summary>
        /// Parses an imported configuration text into pFunction, chanParmArry and dataCollect, then
        /// pushes them into the three editing controls. It returns false on the first missing or
        /// malformed key and reports it through printInfo. Keys are read in a fixed order, so a
        /// failure leaves the fields read before it already overwritten while the controls stay
        /// unrefreshed.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
           
            // tempStr holds the full input and is never changed, so each search below scans the
            // entire text from its start rather than continuing where the previous key was found.
            // tempStr1 only ever holds the message for the current failure.
            String tempStr, tempStr1;

            // Both variables are reused for every key. Each step builds a fresh Regex and
            // overwrites match, so any value copied out always comes from the search made
            // immediately before it.
            Regex regex = null;
            Match match = null;

            // The try spans both the parsing and the three control refreshes at the end, so an
            // exception from either part lands in the catch below.
            try
            {     
                // Spaces are kept, so values come through with their spaces ("a b" stays "a b").
                // All patterns below are written without spaces, as the export is.
                tempStr = Str;
                tempStr1 = "";

                // 查验工具类型
                regex = new Regex(@"工具名称=([^\r\n]*)");
                // Only the first occurrence of a key counts, and a duplicate line later in the
                // text is ignored. Since the search is unanchored, the key may also sit in the
                // middle of a line.
                match = regex.Match(tempStr);
                string toolName;
                if (match.Success)
                {
                    // [^\r\n]* stops before the carriage return, so a CRLF line yields the bare
                    // name. Trailing spaces stay in it, though, and make the exact comparison
                    // below fail.
                    toolName = match.Groups[1].Value;

                    // The != comparison is ordinal and case-sensitive. It runs before any
                    // assignment, so rejecting the tool here leaves pFunction, chanParmArry and
                    // dataCollect exactly as they were.
                    if (toolName != "DRANOVAN-LTE-892F")
                    {
                        tempStr1 = "\r\n 工具错误，请重新选择导入工具";
                        // Each message is written with 读取 and turned into 导入 here, so the same
                        // wording serves both reading and importing. For example, "APN读取失败" is
                        // shown as "APN导入失败".
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    tempStr1 = "\r\n 工具错误";
                    // This branch runs when no 工具名称 line exists at all, and again nothing has been
                    // written yet. Neither tool message contains 读取, so Replace leaves both
                    // unchanged.
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }
                // 设备ID
                regex = new Regex(@"设备ID=([^\r\n]*)");
                // 设备ID= is also the tail of 云参数设备ID=, so the device ID line must appear before any
                // cloud line. Otherwise a cloud line such as 云参数设备ID=1,123 is hit first, and
                // "1,123" is stored as the device ID.
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.DeviceID = match.Groups[1].Value;
                }
                else
                {
                    tempStr1 = "\r\n 产品设备ID读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 软件版本号
                regex = new Regex(@"软件版本=([^\r\n]*)");
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    // The value is stored before it is checked, so an empty 软件版本= line, which
                    // matches with an empty capture, still counts as present and overwrites the
                    // old version.
                    pFunction.Version = match.Groups[1].Value;
                    // An empty version string is stored but not passed to judgeVersion.
                    if (pFunction.Version != "")
                    {
                        // judgeVersion runs in the middle of parsing, before any control is
                        // refreshed. Whatever it changes therefore stays changed even when a later
                        // key makes the import fail.
                        judgeVersion(pFunction.Version);
                    }
                }
                else
                {
                    tempStr1 = "\r\n 产品软件版本读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 设备IMEI号
                regex = new Regex(@"设备IMEI=(\d*)");
                // (\d*) takes only the leading digits and may take none. 设备IMEI=123x stores "123",
                // and 设备IMEI=abc still matches and stores an empty string. ICCID, IMSI and 信号
                // below follow the same rule.
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.TxtIMEI = match.Groups[1].Value;
                }
                else
                {
                    // After Replace this message reads 产品设备IMEI=导入失败, keeping the = sign that the
                    // neighbouring messages do not have.
                    tempStr1 = "\r\n 产品设备IMEI=读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 设备ICCID
                regex = new Regex(@"设备ICCID=(\d*)");
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.TxtICCID = match.Groups[1].Value; 
                }
                else
                {
                    tempStr1 = "\r\n 产品设备ICCID读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 设备IMSI
                regex = new Regex(@"设备IMSI=(\d*)");
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.TxtIMSI = match.Groups[1].Value; 
                }
                else
                {
                    tempStr1 = "\r\n 产品设备IMSI读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }
                
                // 设备信号
                regex = new Regex(@"设备信号=(\d*)");
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    // The signal value stays a string and is not converted here, so an empty value
                    // passes without error.
                    pFunction.TxtCSQ = match.Groups[1].Value; 
                }
                else
                {
                    tempStr1 = "\r\n 产品设备信号读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 串口参数配置
                regex = new Regex(@"串口参数=(\d),(\d),(\d),(\d),(\d*),(\d*)");
                // For example, 串口参数=7,3,0,0,50,1024 gives comboBox_baud 7, comboBox_data_len 3,
                // comboBox_parity 0, comboBox_stop_bit 0, packetTime "50" and packetLen "1024".
                // Each of the first four must be exactly one digit, so a value such as 10 breaks
                // the match and stops the import here.
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    // Each of these groups holds exactly one digit, so for ASCII input the
                    // converted values lie between 0 and 9.
                    pFunction.comboBox_baud = Convert.ToInt32(match.Groups[1].Value);
                    pFunction.comboBox_data_len = Convert.ToInt32(match.Groups[2].Value);
                    pFunction.comboBox_parity = Convert.ToInt32(match.Groups[3].Value);
                    pFunction.comboBox_stop_bit = Convert.ToInt32(match.Groups[4].Value);
                    // The two packet values stay strings and may be empty, so 串口参数=7,3,0,0,,
                    // stores "" for both. Any text after the last digits on the line is ignored.
                    pFunction.packetTime = match.Groups[5].Value;
                    pFunction.packetLen = match.Groups[6].Value;
                }
                else
                {
                    tempStr1 = "\r\n 串口参数读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // GPRS保活参数
                regex = new Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*),(\d*)");
                // All five values are optional digit runs kept as strings, so 网络保活参数=,,,, matches
                // and stores five empty strings. Position alone decides the target: relink first,
                // then textBox_Dsctime, port, ack and restart.
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.RelinkTime = match.Groups[1].Value;
                    pFunction.textBox_Dsctime = match.Groups[2].Value;
                    pFunction.PortTime = match.Groups[3].Value;
                    pFunction.AckTime = match.Groups[4].Value;
                    pFunction.RestarTime = match.Groups[5].Value;

                }
                else
                {
                    tempStr1 = "\r\n 网络保活参数读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // GPRS APN
                regex = new Regex(@"APN=([^\r\n]*)");
                // The APN keeps the rest of the line, spaces and commas included, and an empty
                // APN= line is accepted.
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.APNpoint = match.Groups[1].Value;
                }
                else
                {
                    tempStr1 = "\r\n APN读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 串口参数配置2
                regex = new Regex(@"串口2参数=(\d),(\d),(\d),(\d),(\d)");
                // Unlike 串口参数, this key has five single digits and no packet fields. For example,
                // 串口2参数=0,3,3,0,0 fills the five port-2 settings in the order shown, from
                // SerialPort2WorkMode to SerialPort2Stopbit.
                match = regex.Match(tempStr);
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
                    tempStr1 = "\r\n 串口2参数读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // 加密证书配置
                regex = new Regex(@"加密证书=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");
                // The four text groups are greedy, so the last three fields are cut at the last
                // three commas and any extra commas stay in the first text. For example,
                // 加密证书=1,ca,x,y,k,pw gives CacrtTextbox "ca,x", CertTextbox "y", KeyTextbox "k"
                // and PasswordTextbox "pw".
                match = regex.Match(tempStr);
                if (match.Success)
                {
                    pFunction.AcrtCombox = Convert.ToInt32(match.Groups[1].Value);

                    // When the digit is 0, the four certificate strings are not touched and keep
                    // whatever pFunction held before the import. The line must still contain all
                    // five comma-separated parts for the match to succeed.
                    if (pFunction.AcrtCombox != 0)
                    {
                        pFunction.CacrtTextbox = match.Groups[2].Value;
                        pFunction.CertTextbox = match.Groups[3].Value;
                        pFunction.KeyTextbox = match.Groups[4].Value;
                        pFunction.PasswordTextbox = match.Groups[5].Value;
                    }
                }
                else
                {
                    tempStr1 = "\r\n 加密证书读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                //工作模式
                for (int i = 0; i < chanNum; i++)
                {
                    // Channel i (0-based) is looked up by the number i+1 followed by a comma, so
                    // 工作模式=1, cannot match a 工作模式=10, line. Both values after it must be single
                    // digits.
                    regex = new Regex(@"工作模式=" + (i + 1).ToString() + @",(\d),(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 3)
                    {
                        tempStr1 = "";
                        // A failure at channel k returns only after channels 1 to k-1 of this same
                        // key have already been written into chanParmArry.
                        chanParmArry[i].workmode1 = Convert.ToInt32(match.Groups[1].Value);
                        chanParmArry[i].SSLConnect1 = Convert.ToInt32(match.Groups[2].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + " 工作模式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // 备用服务器
                for (int i = 0; i < chanNum; i++)
                {
                    // One digit per channel goes into ReserveMode1. For example, 备用服务器=2,1 sets
                    // index 1 to 1. The = directly after the key keeps this from matching the
                    // 备用服务器目标端口 and 备用服务器目标地址 lines.
                    regex = new Regex(@"备用服务器=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ReserveMode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用服务器读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The connection type is a single digit per channel, stored as an int in
                    // dtulinkmode1.
                    regex = new Regex(@"目标服务器连接类型=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].dtulinkmode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "目标服务器连接类型读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // (\d*) allows an empty port, so 目标服务器目标端口=1, stores "". Trailing non-digits
                    // are dropped, so 1,80a stores "80".
                    regex = new Regex(@"目标服务器目标端口=" + (i + 1).ToString() + @",(\d*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].targetport1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标端口读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The address runs to the end of the line, so anything after the comma, including
                // further commas, becomes part of targetip1.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"目标服务器目标地址=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].targetip1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标地址读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The backup port follows the same digit rules as the target port above. The
                    // backup address below runs to the line end, like the target address.
                    regex = new Regex(@"备用服务器目标端口=" + (i + 1).ToString() + @",(\d*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ReservePort1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标端口读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用服务器目标地址=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ReserveIP1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标地址读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The cloud device ID and password accept digits only. A line with letters after
                // the comma still matches the empty prefix, so an empty value is stored rather
                // than failing.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"云参数设备ID=" + (i + 1).ToString() + @",(\d*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].DtuCloudaccount1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "云参数设备ID读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }


                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"云参数设备密码=" + (i + 1).ToString() + @",(\d*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].DtuCloudPassword1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "云参数设备密码读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // MQTT目标地址= is also the tail of 备用MQTT目标地址=. Since Match returns the first hit,
                // the main address line must appear before the backup one in the file, or the
                // backup value is read here.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"MQTT目标地址=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].MqttIP1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "MQTT目标地址读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // \d+ requires at least one digit here, unlike the other port keys, which take
                // \d*.
                for (int i = 0; i < chanNum; i++)
                {
                    // MQTT目标端口= is also the tail of 备用MQTT目标端口=, so the main port line must come
                    // first. And because \d+ needs a digit, a main line with no digits is skipped,
                    // and the search goes on to take the backup line's port instead.
                    regex = new Regex(@"MQTT目标端口=" + (i + 1).ToString() + @",(\d+)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].MqttPort1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "MQTT目标端口读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The same first-hit rule applies: MQTT设备账户= also sits inside 备用MQTT设备账户=, so the
                // main line must come first.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"MQTT设备账户=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].mqttuserid1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "MQTT设备账户读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    // MQTT设备密码= is also the tail of 备用MQTT设备密码=, so the main password line must
                    // come before the backup one, or the backup password is read here.
                    regex = new Regex(@"MQTT设备密码=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].mqttpassword1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "MQTT设备密码读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // ClientID= is also the tail of 备用MQTTClientID=, so the main line must precede the
                // backup one.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"ClientID=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ClientID1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ClientID读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }


                // 屏蔽订阅= is also the tail of ONENET屏蔽订阅=, so the plain key must appear earlier in
                // the file.
                for (int i = 0; i < chanNum; i++)
                {
                    // 屏蔽订阅=N, also occurs inside the 通道N屏蔽订阅= line that follows RegionID further
                    // down. This read therefore takes whichever of those lines comes first in the
                    // text.
                    regex = new Regex(@"屏蔽订阅=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        // Three flags share similar keys. This one fills CloseSubtopic1, the
                        // RegionID-anchored read fills ALYCloseSubtopic, and ONENET屏蔽订阅 fills
                        // OnenetCloseSubtopic.
                        chanParmArry[i].CloseSubtopic1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The MQTT heartbeat is an optional digit run kept as a string, so an empty
                    // value is accepted.
                    regex = new Regex(@"MQTT心跳=" + (i + 1).ToString() + @",(\d*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].Mqttheart1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "MQTT心跳读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // 保留推送 and 清除会话 are one digit each per channel, converted to int for
                    // Keepdialog1 and cleardialog1 respectively.
                    regex = new Regex(@"保留推送=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].Keepdialog1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "保留推送读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"清除会话=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].cleardialog1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "清除会话读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // There are five (QoS digit, topic text) pairs in a fixed order, giving 10 groups
                // plus group 0. For example, "订阅参数=1,0,a,1,b,0,c,0,d,0,e" fills SubQos1..5 and
                // Subtxt1..5. A topic containing a comma shifts the later fields.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"订阅参数=" + (i + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 11)
                    {
                        tempStr1 = "";
                        chanParmArry[i].SubQos1 = Convert.ToInt32(match.Groups[1].Value);
                        chanParmArry[i].Subtxt1 = match.Groups[2].Value;

                        chanParmArry[i].SubQos2 = Convert.ToInt32(match.Groups[3].Value);
                        chanParmArry[i].Subtxt2 = match.Groups[4].Value;

                        chanParmArry[i].SubQos3 = Convert.ToInt32(match.Groups[5].Value);
                        chanParmArry[i].Subtxt3 = match.Groups[6].Value;

                        chanParmArry[i].SubQos4 = Convert.ToInt32(match.Groups[7].Value);
                        chanParmArry[i].Subtxt4 = match.Groups[8].Value;

                        chanParmArry[i].SubQos5 = Convert.ToInt32(match.Groups[9].Value);
                        chanParmArry[i].Subtxt5 = match.Groups[10].Value;

                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "订阅参数读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // There are four (switch digit, text) pairs: main topic, second topic, then the
                // two split topics. They map onto differently named fields, so their order
                // matters.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"推送主题=" + (i + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 9)
                    {
                        tempStr1 = "";
                        // Switch digits become ints and texts stay strings, so an empty topic text
                        // is accepted as long as all the commas are present.
                        chanParmArry[i].pubSwitch1 = Convert.ToInt32(match.Groups[1].Value);
                        chanParmArry[i].pubtxt1 = match.Groups[2].Value;

                        chanParmArry[i].secondPubSwitch1 = Convert.ToInt32(match.Groups[3].Value);
                        chanParmArry[i].secondePubTopic1 = match.Groups[4].Value;

                        chanParmArry[i].sendTopicEn1 = Convert.ToInt32(match.Groups[5].Value);
                        chanParmArry[i].sendTopic1Split1 = match.Groups[6].Value;

                        chanParmArry[i].sendTopic2En1 = Convert.ToInt32(match.Groups[7].Value);
                        chanParmArry[i].sendTopic2Split1 = match.Groups[8].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "推送主题读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The backup MQTT block mirrors the main one. Each value runs to the end of the
                // line, and the port needs at least one digit.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用MQTT目标地址=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RMqttip1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用MQTT目标地址读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用MQTT目标端口=" + (i + 1).ToString() + @",(\d+)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RMqttPort1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用MQTT目标端口读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用MQTT设备账户=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RMqttAccount1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用MQTT设备账户读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用MQTT设备密码=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RMqttPassword1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用MQTT设备密码读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"备用MQTTClientID=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RMqttClientId1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "备用MQTTClientID读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The last-will settings come as four keys per channel: topic and message as free
                // text, QoS and the retain flag as single digits.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"遗嘱主题=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].willtopic1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "遗嘱主题读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }


                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"遗嘱信息=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].willmessage1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "遗嘱信息读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // Because nothing follows (\d) in the pattern, only the first digit is taken.
                    // 遗嘱Qos=1,2 stores 2, but 遗嘱Qos=1,12 stores 1 rather than failing. Every
                    // single-digit key without a trailing \r\n behaves the same way.
                    regex = new Regex(@"遗嘱Qos=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].willqos1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "遗嘱Qos读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"遗嘱保留=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].KeepwillEn1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "遗嘱保留读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // ALY
                for (int i = 0; i < chanNum; i++)
                {
                    // One digit per channel goes into ALYStateModeSelected1. The keys that follow
                    // fill the remaining ALY fields for the same channel index.
                    regex = new Regex(@"设备加密方式=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYStateModeSelected1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "设备加密方式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // ProductKey, DeviceSecret and DeviceName are taken as whole-line text, so
                    // spaces before the line break become part of the value.
                    regex = new Regex(@"ProductKey=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYProductKey1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ProductKey读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"DeviceSecret=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYDeviceSecret1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "DeviceSecret读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"DeviceName=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYDeviceName1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "DeviceName读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // Regionid
                for (int i = 0; i < chanNum; i++)
                {
                    // RegionID is free text. Its line also anchors the next loop, which reads the
                    // line directly after it.
                    regex = new Regex(@"RegionID=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].RegionID1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "RegionID读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }


                // The cloud block writes its 屏蔽订阅 line under the same key as the earlier one,
                // right after its RegionID line, so it is read at that place.
                for (int i = 0; i < chanNum; i++)
                {
                    // The pattern needs the RegionID line to end in \r\n and the next line to
                    // begin exactly with 通道N屏蔽订阅=N,. A bare LF, a blank line or any other line
                    // between them stops the import here. For example,
                    // RegionID=1,cn\r\n通道1屏蔽订阅=1,1 stores 1.
                    regex = new Regex(@"RegionID=" + (i + 1).ToString() + ",[^\r\n]*\r\n通道" + (i + 1).ToString() + "屏蔽订阅=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYCloseSubtopic = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // 服务器类型= is also the tail of ONENET服务器类型=, so the plain line must come first.
                    // Otherwise ONENET服务器类型=1,0,host,1883 is hit, and its mode digit 0 is read
                    // here.
                    regex = new Regex(@"服务器类型=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ALYServerMode1 = Convert.ToInt32(match.Groups[1].Value);

                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "服务器类型取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // MqttIP1_1 and MqttPort1_1 are set here first and then overwritten by the
                // ONENET服务器类型 loop below. After a successful import, they always hold the ONENET
                // values.
                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"阿里云IP地址=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].MqttIP1_1 = match.Groups[1].Value;

                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "阿里云IP地址取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The port is read as free text, not digits, so non-numeric values pass
                    // through to the control.
                    regex = new Regex(@"阿里云端口=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].MqttPort1_1 = match.Groups[1].Value;

                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "阿里云端口取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                //http url
                for (int i = 0; i < chanNum; i++)
                {
                    // The HTTP transfer, header and reconnect modes are single digits stored as
                    // ints. The URL and body read between them are whole-line text.
                    regex = new Regex(@"HTTP传输模式=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].HTTPMode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "HTTP传输模式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"HTTPURL内容=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        // The URL keeps everything up to the line end, including commas and any
                        // query part.
                        chanParmArry[i].HTTPURL1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "HTTPURL内容读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }



                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"HTTP包头模式=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].HTTPHeadMode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "HTTP包头模式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"HTTP重连模式=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].HTTPReconnectMode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "HTTP重连模式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    // The request body is stored in HTTPHeadInformation1.
                    regex = new Regex(@"HTTP请求Body=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].HTTPHeadInformation1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "HTTP请求Body读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }


                for (int i = 0; i < chanNum; i++)
                {
                    // 注册方式 is one digit per channel, stored in registmode1.
                    regex = new Regex(@"注册方式=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].registmode1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "注册方式读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    // 注册内容 is a single digit stored as an int. The free-text registration data
                    // comes from 数据内容 below.
                    regex = new Regex(@"注册内容=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].registcontent1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "注册内容读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    // 数据类型= with a channel number and comma also matches inside WEBSOCKET数据类型=.
                    // Whichever comes first in the file is read, so this line must precede the
                    // WebSocket one. The data-point keys (数据点N数据类型=) have no comma after the digit
                    // and do not match here.
                    regex = new Regex(@"数据类型=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        // The channel's data type is one digit stored in registformat1. The
                        // 数据点N数据类型 lines of the data-point section are read separately, into
                        // CboIsQuoto.
                        chanParmArry[i].registformat1 = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "数据类型读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"数据内容=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        // The registration data keeps the whole rest of the line and may be empty.
                        chanParmArry[i].registdata1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "数据内容读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }


                //心跳
                for (int i = 0; i < chanNum; i++)
                {
                    // The heart text is greedy up to the last two commas on the line. For example,
                    // "心跳参数=1,ping,60,0" gives heart "ping", time "60" and format 0. A heart text
                    // containing commas stays whole because backtracking takes the last two
                    // fields.
                    regex = new Regex(@"心跳参数=" + (i + 1).ToString() + @",([^\r\n]*),(\d*),(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 4)
                    {
                        tempStr1 = "";
                        chanParmArry[i].heart1 = match.Groups[1].Value;
                        chanParmArry[i].hearttime1 = match.Groups[2].Value;
                        // The time may be empty. For example, 心跳参数=1,ping,,0 stores hearttime1 ""
                        // and heartformat1 0, because the heart text gives back characters until
                        // the two trailing fields fit.
                        chanParmArry[i].heartformat1 = Convert.ToInt32(match.Groups[3].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "心跳参数读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                //数据转换
                for (int i = 0; i < chanNum; i++)
                {
                    // There are two single-digit flags: hex conversion, then Modbus conversion.
                    regex = new Regex(@"数据转换=" + (i + 1).ToString() + @",(\d),(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 3)
                    {
                        tempStr1 = "";
                        chanParmArry[i].TCPHex1 = Convert.ToInt32(match.Groups[1].Value);
                        chanParmArry[i].TCPModbus1 = Convert.ToInt32(match.Groups[2].Value);

                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "数据转换读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                //onenet

                for (int i = 0; i < chanNum; i++)
                {
                    // The three ONENET text keys land in fields named differently from the keys:
                    // 设备密钥 goes to ONENETProductKey1, 设备名称 to ONENETClientId1 and 产品ID to
                    // ONENETUsername1.
                    regex = new Regex(@"ONENET设备密钥=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ONENETProductKey1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ONENET设备密钥读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }


                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"ONENET设备名称=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ONENETClientId1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ONENET设备名称读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"ONENET产品ID=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ONENETUsername1 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ONENET产品ID读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"ONENET屏蔽订阅=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        // The ONENET flag goes into its own field, OnenetCloseSubtopic, and leaves
                        // CloseSubtopic1 as set earlier.
                        chanParmArry[i].OnenetCloseSubtopic = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ONENET屏蔽订阅读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // Three fields: server mode digit, address and port. Address and port go into the
                // same MqttIP1_1/MqttPort1_1 fields used by the 阿里云 lines above, replacing them.
                for (int i = 0; i < chanNum; i++)
                {
                    // The port takes the text after the last comma and the address takes
                    // everything before it. For example, ONENET服务器类型=1,0,host,1883 gives
                    // ONENETServerMode1 0, MqttIP1_1 "host" and MqttPort1_1 "1883". A comma inside
                    // the address stays in the address.
                    regex = new Regex(@"ONENET服务器类型=" + (i + 1).ToString() + @",(\d),([^\r\n]*),([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Success)
                    {
                        tempStr1 = "";
                        chanParmArry[i].ONENETServerMode1 = Convert.ToInt32(match.Groups[1].Value);

                        chanParmArry[i].MqttIP1_1 = match.Groups[2].Value;
                        chanParmArry[i].MqttPort1_1 = match.Groups[3].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "ONENET服务器类型读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                }

                for (int i = 0; i < chanNum; i++)
                {
                    // WEBSOCKETURL内容= does not contain HTTPURL内容=, so these two URL lines can
                    // appear in either order.
                    regex = new Regex(@"WEBSOCKETURL内容=" + (i + 1).ToString() + @",([^\r\n]*)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        // The WebSocket URL is stored in HTTPURL2, separate from the HTTP URL in
                        // HTTPURL1.
                        chanParmArry[i].HTTPURL2 = match.Groups[1].Value;
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKETURL内容读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    regex = new Regex(@"WEBSOCKET数据类型=" + (i + 1).ToString() + @",(\d)");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        tempStr1 = "";
                        chanParmArry[i].URLFormat = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKET数据类型读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                //数据点
                int iRank = 0;
                // The count decides how many data-point blocks are read. Values above the size of
                // dataCollect.dP would index past it; 0 skips the blocks.
                regex = new Regex(@"数据点使能数量=(\d+)");
                // Unlike the per-point keys, this count needs no trailing CRLF, and it may have
                // several digits.
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    // iRank is taken as written. If it exceeds the number of blocks present in the
                    // text, the loop below stops at the first missing enable line.
                    iRank = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    tempStr1 = "\r\n 数据点使能数量 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // Each data-point key ends in \r\n, so the file must use CRLF line endings, and
                // its last line must also end with a newline. A file with bare LF fails on the
                // first data-point field.
                for (int i = 0; i < iRank; i++)
                {
                    // "数据点1使能数据点=" cannot match "数据点10使能…" because 使能 must follow the number
                    // directly.
                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"使能数据点=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // The enable line is the only field whose absence is not an error. When
                        // its check fails, the loop breaks, no message is printed, and data points
                        // from this one on keep their previous values.
                        dataCollect.dP[i].CboEn = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                        break;
                    // Each field is searched in the whole text, so the lines of one data point
                    // need not be adjacent or in this order. Only the number after 数据点 ties them
                    // together.
                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"数据格式=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // (\d+)\r\n needs at least one digit and nothing else before the line
                        // break. 数据点1数据格式=3\r\n stores 3, while an empty value or 3x fails.
                        dataCollect.dP[i].CboDFormat = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "数据格式 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"字节顺序=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDOrder = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "字节顺序 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    // (.*) stops at the line break because . does not match \n. It keeps the \r,
                    // but the \r\n that follows is then required, so the group backtracks to
                    // exclude it.
                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"寄存器地址=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtRAddr = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "寄存器地址 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"数据类型=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "数据类型 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    // The multiplier must be a whole number. 数据倍率=0.1 fails, because \r\n is
                    // required right after the 0.
                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"数据倍率=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboMult = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "数据倍率 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"功能码=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // The function code is a digit run of any length, converted to int.
                        dataCollect.dP[i].CboFNum = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "功能码 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    // Slave address, timeout, keyword, unit and manual input are free text kept as
                    // strings, and an empty value still matches.
                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"从站地址=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtSAddr = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "从站地址 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"数据来源=(\d+)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDFrom = Convert.ToInt32(match.Groups[1].Value);
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "数据来源 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"查询超时=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtNextDelay = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "查询超时 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"关键字=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtKeyStr = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "关键字 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"数据单位=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtUinit = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "数据单位 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"数据点" + (i + 1).ToString() + @"手动输入=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        dataCollect.dP[i].uIputStr = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 数据点" + (i + 1).ToString() + "手动输入 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // From here on, the single collection and Json settings are read once, not per
                // channel, and each also requires a trailing CRLF.
                regex = new Regex(@"采集开关=(\d+)\r\n");
                // 采集开关 goes into PollMode as an int. Like every key here, it is searched over the
                // whole text, not inside a section.
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    tempStr1 = "\r\n 采集开关 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                regex = new Regex(@"Json打包方式=(\d+)\r\n");
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    dataCollect.jsonPacketFormat = Convert.ToInt32(match.Groups[1].Value);
                }
                else
                {
                    tempStr1 = "\r\n Json采集 Json打包方式 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                regex = new Regex(@"推送间隔=(\d+)\r\n");
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    // The publish interval here and the query interval below accept digits only,
                    // but both are kept as strings.
                    dataCollect.TxtJsonPubTime = match.Groups[1].Value.ToString();
                }
                else
                {
                    tempStr1 = "\r\n Json采集 推送间隔 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                regex = new Regex(@"查询间隔=(\d+)\r\n");
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    dataCollect.jsonInterval = match.Groups[1].Value.ToString();
                }
                else
                {
                    tempStr1 = "\r\n Json采集 查询间隔 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // Exactly one digit must come right before the line break, so 数据点配置=12 fails
                // instead of reading 1.
                regex = new Regex(@"数据点配置=(\d)\r\n");
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    // A single digit is stored as Int16.
                    dataCollect.comboBox1 = Convert.ToInt16(match.Groups[1].Value.ToString());
                }
                else
                {
                    tempStr1 = "\r\n Json采集 数据点配置 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                regex = new Regex(@"自定义轮询时间=(\d+)\r\n");
                match = regex.Match(tempStr);
                if (match.Groups.Count == 2)
                {
                    dataCollect.PollingTime = match.Groups[1].Value.ToString();
                }
                else
                {
                    tempStr1 = "\r\n 自定义轮询时间 读取失败";
                    printInfo(tempStr1.Replace("读取", "导入"));
                    return false;
                }

                // There are always 20 polling strings, fixed regardless of the data-point count.
                // Each needs its enable, content and Crc lines.
                for (int i = 0; i < 20; i++)
                {
                    // The 字串 before the number keeps 自定义轮询字串1使能= from matching inside
                    // 自定义轮询字串11使能=, so strings 1 and 11 stay apart.
                    regex = new Regex(@"自定义轮询字串" + (i + 1).ToString() + @"使能=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // Any value other than "true" (case-insensitive) is read as false,
                        // including an empty one.
                        dataCollect.pollEn[i] = match.Groups[1].Value.ToString().ToLower() == "true" ? true : false;
                    }
                    else
                    {
                        tempStr1 = "\r\n 自定义轮询字串" + (i + 1).ToString() + "使能 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"自定义轮询字串" + (i + 1).ToString() + @"内容=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // The content is stored exactly as written up to the line break, and may
                        // be empty.
                        dataCollect.pollStr[i] = match.Groups[1].Value.ToString();
                    }
                    else
                    {
                        tempStr1 = "\r\n 自定义轮询字串" + (i + 1).ToString() + "内容 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }

                    regex = new Regex(@"自定义轮询字串" + (i + 1).ToString() + @"Crc=(.*)\r\n");
                    match = regex.Match(tempStr);
                    if (match.Groups.Count == 2)
                    {
                        // Crc uses the same rule as 使能: only true, in any case, sets the flag.
                        dataCollect.pollCrc[i] = match.Groups[1].Value.ToString().ToLower() == "true" ? true : false;
                    }
                    else
                    {
                        tempStr1 = "\r\n 自定义轮询字串" + (i + 1).ToString() + "Crc 读取失败";
                        printInfo(tempStr1.Replace("读取", "导入"));
                        return false;
                    }
                }

                // Only the channel currently shown is refreshed, and only when its index is below
                // 4. The other channels stay in chanParmArry until selected.
                if (chanCtrlIndex < 4) chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
                // pUControl and dataPoint1 are refreshed after every complete parse, whatever
                // chanCtrlIndex holds. Only chanControl depends on that index.
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);

            }
            catch (Exception Exp)
            {
                // In .NET, \d also matches non-ASCII decimal digits such as the full-width ３.
                // Convert.ToInt32 rejects these with a FormatException, which ends up here along
                // with errors such as indexing past dataCollect.dP. Fields written before the
                // exception keep their imported values.
                printInfo("\r\n ConvertStringToControl" + Exp.Message.ToString());
            }
            finally
            {
                // Cleared on every exit path, including early false returns and exceptions, so the
                // flag is always reset once this method ends.
                isThreadAlive = false;
            }
            return true;
        }
    }
}
