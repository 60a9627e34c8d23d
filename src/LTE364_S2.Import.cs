/*
 * Reads one exported settings text into the form's three shared settings objects and then redraws
 * the editors from them. Device-wide entries go into pFunction, per-channel entries go into
 * chanParmArry, and data point, collection and polling entries go into dataCollect. Each entry is
 * found by a fresh Regex search over the whole text, taking the first occurrence of its key. The
 * device-wide keys come first. Then comes one loop per channel key, running from channel 1 to
 * chanNum, then the data points and global collection keys, and last the 20 polling strings. Only
 * after all of these are the channel, device and data point controls refreshed, in that order.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Fills pFunction, chanParmArry and dataCollect from an exported settings text, then
        /// refreshes the editor controls. It returns false at the first entry it cannot find and
        /// reports that entry through printInfo. Fields read before the failing entry keep their
        /// new values, but no control is refreshed. The same happens when an exception is caught.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            try
            {
                // Every lookup below builds a new Regex and scans txtStr from its start. The order
                // of lines in the text therefore does not matter, except in two cases: where one
                // key is contained in a longer key, the earlier line wins, and the cloud 屏蔽订阅
                // lookup needs its line directly after the RegionID line.
                Regex MatchString;
                // Holds only the latest match. Each branch reads its groups before the next lookup
                // replaces it, so a group index always refers to the pattern built just above it.
                Match StringResult;
                // Spaces are kept, so a value keeps its inner spaces. The patterns below do not
                // allow for whitespace around "=" or ",", which the export never writes.
                string txtStr = Str;
                // Filled only on a failure path, and always passed through the 读取/导入 substitution
                // before being printed.
                string msgStr = "";

                // 工具类型
                MatchString = new Regex("工具名称=([^\\r\\n]*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    string str = StringResult.Groups[1].Value;
                    // A trailing space or different letter case makes the text unequal. For
                    // example, "TAS-LTE-364-S2 " is rejected here.
                    if (str != "TAS-LTE-364-S2")
                    {
                        msgStr = "\r\n 工具错误，请重新选择导入工具";
                        // The message is written with "读取" and printed with "导入" swapped in, so
                        // the same wording serves both the read and the import paths. A message
                        // that does not contain "读取" is printed unchanged.
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    // This branch covers a text with no tool key at all, and the branch above
                    // covers a key with another value. Neither of them writes anything, because
                    // the tool check comes before the first assignment to pFunction. A rejected
                    // file therefore leaves every setting as it was.
                    msgStr = "\r\n 工具错误";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 设备ID
                MatchString = new Regex("设备ID=([^\\r\\n]*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    // Stored as raw text to the line end. An empty value is accepted and stored as
                    // "".
                    pFunction.DeviceID = StringResult.Groups[1].Value;
                }
                else
                {
                    msgStr = "\r\n 产品设备ID读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 软件版本
                MatchString = new Regex("软件版本=([^\\r\\n]*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.Version = StringResult.Groups[1].Value;
                    // judgeVersion is called only when the version text is not empty. An empty
                    // "软件版本=" is still accepted and stored.
                    if (pFunction.Version != "")
                    {
                        string Version;
                        Version = pFunction.Version;
                        // judgeVersion runs in the middle of the import. Fields that are read
                        // later, from the IMEI onward, still hold their pre-import values while it
                        // runs.
                        judgeVersion(Version);
                    }

                }
                else
                {
                    msgStr = "\r\n 产品软件版本读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 设备IMEI
                MatchString = new Regex("设备IMEI=(\\d*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.TxtIMEI = StringResult.Groups[1].Value;
                }
                else
                {
                    msgStr = "\r\n 产品设备IMEI=读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 设备ICCID
                MatchString = new Regex("设备ICCID=(\\d*)");
                // Uses the same digits-only capture as the IMEI. The value is kept as text, so
                // leading zeros survive, and "0089" stays "0089".
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.TxtICCID = StringResult.Groups[1].Value;
                }
                else
                {
                    msgStr = "\r\n 产品设备ICCID读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 设备IMSI
                MatchString = new Regex("设备IMSI=(\\d*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.TxtIMSI = StringResult.Groups[1].Value;
                }
                else
                {
                    msgStr = "\r\n 产品设备IMSI读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 设备信号
                MatchString = new Regex("设备信号=(\\d*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.TxtCSQ = StringResult.Groups[1].Value;
                }
                else
                {
                    msgStr = "\r\n 产品设备信号读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // 串口参数
                MatchString = new Regex("串口参数=(\\d),(\\d),(\\d),(\\d)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    // Success guarantees that every group holds one digit, so these four
                    // conversions cannot throw.
                    pFunction.comboBox_baud = Convert.ToInt32(StringResult.Groups[1].Value);
                    pFunction.comboBox_data_len = Convert.ToInt32(StringResult.Groups[2].Value);
                    pFunction.comboBox_parity = Convert.ToInt32(StringResult.Groups[3].Value);
                    pFunction.comboBox_stop_bit = Convert.ToInt32(StringResult.Groups[4].Value);

                }
                else
                {
                    msgStr = "\r\n 串口参数读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }
                // 网络保活
                MatchString = new Regex("网络保活参数=(\\d*),(\\d*),(\\d*),(\\d*),(\\d*)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.RelinkTime = StringResult.Groups[1].Value;
                    pFunction.textBox_Dsctime = StringResult.Groups[2].Value;
                    pFunction.PortTime = StringResult.Groups[3].Value;
                    pFunction.AckTime = StringResult.Groups[4].Value;
                    pFunction.RestarTime = StringResult.Groups[5].Value;
                   
                }
                else
                {
                    msgStr = "\r\n 网络保活参数读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // Each "[^\\r\\n]*" is greedy, so when a value holds a comma the extra commas end
                // up in the earliest field. For example, "APN=a,b,c,d,1" gives point "a,b",
                // account "c", password "d" and mode 1. Only the final single digit is anchored.
                MatchString = new Regex("APN=([^\\r\\n]*),([^\\r\\n]*),([^\\r\\n]*),(\\d)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.APNpoint = StringResult.Groups[1].Value;
                    pFunction.APNaccount = StringResult.Groups[2].Value;
                    pFunction.APNPassword = StringResult.Groups[3].Value;
                    // The mode is one digit and is not tied to the line end, so "APN=a,b,c,12"
                    // stores mode 1. The three commas there leave point "a", account "b" and
                    // password "c".
                    pFunction.APNEncryptionMode = Convert.ToInt32(StringResult.Groups[4].Value);
                }
                else
                {
                    msgStr = "\r\n APN读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // GPS参数
                MatchString = new Regex("GPS参数=(\\d),(\\d),(\\d),(\\d),(\\d),(\\d),(\\d*),(\\d*),(\\d)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    // Only "1" counts as on.
                    pFunction.GPS0 = StringResult.Groups[1].Value == "1" ? true : false;
                    // When GPS0 is off, GPS1 to GPS8 are not assigned and keep the values they had
                    // before this import.
                    if (pFunction.GPS0)
                    {
                        // Flags 1 to 5 follow the same rule as GPS0: a "2" or any other digit
                        // besides "1" reads as false.
                        pFunction.GPS1 = StringResult.Groups[2].Value == "1" ? true : false;
                        pFunction.GPS2 = StringResult.Groups[3].Value == "1" ? true : false;
                        pFunction.GPS3 = StringResult.Groups[4].Value == "1" ? true : false;
                        pFunction.GPS4 = StringResult.Groups[5].Value == "1" ? true : false;
                        pFunction.GPS5 = StringResult.Groups[6].Value == "1" ? true : false;
                        // GPS6 and GPS7 are stored as text, so an empty field becomes "" and not
                        // 0.
                        pFunction.GPS6 = StringResult.Groups[7].Value;
                        pFunction.GPS7 = StringResult.Groups[8].Value;
                        // The group holds exactly one digit, so Convert cannot fail here.
                        pFunction.GPS8 = Convert.ToInt32(StringResult.Groups[9].Value);
                    }
                }
                else
                {
                    msgStr = "\r\n GPS参数读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }


                // The five fields are each exactly one digit, so work mode, baud, data length,
                // parity and stop bit are indices in the range 0 to 9.
                MatchString = new Regex("串口2参数=(\\d),(\\d),(\\d),(\\d),(\\d)");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Success)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(StringResult.Groups[1].Value);
                    pFunction.SerialPort2BaudRate = Convert.ToInt32(StringResult.Groups[2].Value);
                    pFunction.SerialProt2DataLen = Convert.ToInt32(StringResult.Groups[3].Value);
                    pFunction.SerialPort2Parity = Convert.ToInt32(StringResult.Groups[4].Value);
                    pFunction.SerialPort2Stopbit = Convert.ToInt32(StringResult.Groups[5].Value);
                }
                else
                {
                    msgStr = "\r\n 串口2参数读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // A single counter serves every loop below. Each for header resets it, so no loop
                // depends on where the previous one stopped.
                int i;
                // Every channel entry is looked up as "key=<channel number>,value", with channel
                // numbers starting at 1. chanNum channels are read, and all of them must be
                // present. Channel 1's entries are looked up as "key=1,", so the lookup depends on
                // the comma right after the number.
                for (i = 0; i < chanNum; i++)
                {
                    // Both fields are single digits, so each value must be 0 to 9. A two-digit
                    // value such as 10 makes the match fail.
                    MatchString = new Regex("工作模式=" + (i + 1).ToString() + ",(\\d),(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 3)
                    {
                        // Channel i+1 in the text is written to chanParmArry[i]. chanParmArry must
                        // therefore have at least chanNum entries, or the indexing throws
                        // IndexOutOfRangeException, which the catch reports as a failed import.
                        chanParmArry[i].workmode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                        chanParmArry[i].SSLConnect1 = Convert.ToInt32(StringResult.Groups[2].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + " 工作模式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "备用服务器=N," cannot match the reserve port or address lines, because those
                    // keys put more text between "备用服务器" and "=".
                    MatchString = new Regex("备用服务器=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // The digit is not tied to the line end, so "备用服务器=1,12" stores 1 and
                        // leaves the "2" unread.
                        chanParmArry[i].ReserveMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The value is one digit converted to int, in the range 0 to 9.
                    MatchString = new Regex("目标服务器连接类型=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].dtulinkmode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器连接类型读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The port is taken as text to the line end, so any characters other than
                    // spaces are accepted.
                    MatchString = new Regex("目标服务器目标端口=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // Unlike the MQTT ports further down, which need at least one digit, this
                        // port may be empty or non-numeric, and it is stored unchanged.
                        chanParmArry[i].targetport1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标端口读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Only the comma after the channel number separates anything.
                    // "目标服务器目标地址=1,a,b" stores "a,b" as the address.
                    MatchString = new Regex("目标服务器目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].targetip1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标地址读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Uses the same whole-line text rule as the main target port, with no digit
                    // check.
                    MatchString = new Regex("备用服务器目标端口=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ReservePort1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标端口读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // This key and the main-server address key differ in their first two
                    // characters, so neither contains the other, and each loop finds its own line.
                    MatchString = new Regex("备用服务器目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ReserveIP1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标地址读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Only leading digits are kept. A device ID such as "12ab" is stored as "12",
                    // and a non-numeric value is stored as "".
                    MatchString = new Regex("云参数设备ID=" + (i + 1).ToString() + ",(\\d*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].DtuCloudaccount1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "云参数设备ID读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The password is read with "(\\d*)", so only its leading digits are kept.
                    MatchString = new Regex("云参数设备密码=" + (i + 1).ToString() + ",(\\d*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // As with the device ID, a digit-free password is stored as "" and is
                        // still counted as found.
                        chanParmArry[i].DtuCloudPassword1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "云参数设备密码读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The key is not anchored, so "MQTT目标地址=N," also matches inside
                    // "备用MQTT目标地址=N,". The value returned is whichever of the two lines comes
                    // first in the file.
                    MatchString = new Regex("MQTT目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].MqttIP1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "MQTT目标地址读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "(\\d+)" needs at least one digit, so an empty port makes the match fail.
                    // The port is stored as text.
                    MatchString = new Regex("MQTT目标端口=" + (i + 1).ToString() + ",(\\d+)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // The digits are kept as text and never converted, so any length is
                        // accepted. "MQTT目标端口=1,08883" is stored as "08883".
                        chanParmArry[i].MqttPort1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "MQTT目标端口读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "MQTT设备账户=N," also occurs inside "备用MQTT设备账户=N,", so mqttuserid1 takes
                    // whichever of the two lines comes first in the text.
                    MatchString = new Regex("MQTT设备账户=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].mqttuserid1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "MQTT设备账户读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "MQTT设备密码=N," also occurs inside "备用MQTT设备密码=N,". The first of the two lines
                    // in the text supplies mqttpassword1.
                    MatchString = new Regex("MQTT设备密码=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].mqttpassword1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "MQTT设备密码读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "ClientID=N," also occurs inside "备用MQTTClientID=N,", so ClientID1 comes
                    // from whichever of those lines appears first.
                    MatchString = new Regex("ClientID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ClientID1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "ClientID读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "屏蔽订阅=N," also occurs inside "ONENET屏蔽订阅=N," and in the cloud block's own
                    // 屏蔽订阅 line, so CloseSubtopic1 takes the first such line in the text. The
                    // cloud and ONENET values are read again further down under their own
                    // patterns.
                    MatchString = new Regex("屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // The digit is not tied to the line end, so a longer number keeps only its
                        // first digit. "屏蔽订阅=1,10" stores 1.
                        chanParmArry[i].CloseSubtopic1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The heartbeat is a digit string that may be empty. It is stored as text, so
                    // "MQTT心跳=1,060" keeps "060".
                    MatchString = new Regex("MQTT心跳=" + (i + 1).ToString() + ",(\\d*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].Mqttheart1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "MQTT心跳读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // One digit converted to int. A trailing second digit is ignored, as with the
                    // other single-digit channel entries.
                    MatchString = new Regex("保留推送=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].Keepdialog1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "保留推送读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Uses the same single-digit rule. "清除会话=2,1" sets cleardialog1 of
                    // chanParmArry[1] to 1.
                    MatchString = new Regex("清除会话=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].cleardialog1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "清除会话读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // There are five QoS/topic pairs, and each QoS is one digit. A comma inside a
                    // topic moves the field boundaries toward the earlier topics, because the
                    // first greedy topic group takes as much as it can. For example, with one
                    // extra comma in the first topic, that topic keeps the comma, and every later
                    // topic still lines up only when the last four topics have none.
                    MatchString = new Regex("订阅参数=" + (i + 1).ToString() + ",(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 11)
                    {
                        // Each QoS group is exactly one digit, so these five conversions always
                        // receive one digit when the pattern matched.
                        chanParmArry[i].SubQos1 = Convert.ToInt32(StringResult.Groups[1].Value);
                        chanParmArry[i].Subtxt1 = StringResult.Groups[2].Value;
                        chanParmArry[i].SubQos2 = Convert.ToInt32(StringResult.Groups[3].Value);
                        chanParmArry[i].Subtxt2 = StringResult.Groups[4].Value;
                        chanParmArry[i].SubQos3 = Convert.ToInt32(StringResult.Groups[5].Value);
                        chanParmArry[i].Subtxt3 = StringResult.Groups[6].Value;
                        chanParmArry[i].SubQos4 = Convert.ToInt32(StringResult.Groups[7].Value);
                        chanParmArry[i].Subtxt4 = StringResult.Groups[8].Value;
                        chanParmArry[i].SubQos5 = Convert.ToInt32(StringResult.Groups[9].Value);
                        chanParmArry[i].Subtxt5 = StringResult.Groups[10].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "订阅参数读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // There are four switch/topic pairs, and each switch is one digit. Commas
                    // inside the topic texts are split the same greedy way as in the subscription
                    // entry above.
                    MatchString = new Regex("推送主题=" + (i + 1).ToString() + ",(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 9)
                    {
                        // The four switch values are single digits converted to int. The topic
                        // texts between them are stored as they are.
                        chanParmArry[i].pubSwitch1 = Convert.ToInt32(StringResult.Groups[1].Value);
                        chanParmArry[i].pubtxt1 = StringResult.Groups[2].Value;
                        chanParmArry[i].secondPubSwitch1 = Convert.ToInt32(StringResult.Groups[3].Value);
                        chanParmArry[i].secondePubTopic1 = StringResult.Groups[4].Value;
                        chanParmArry[i].sendTopicEn1 = Convert.ToInt32(StringResult.Groups[5].Value);
                        chanParmArry[i].sendTopic1Split1 = StringResult.Groups[6].Value;
                        chanParmArry[i].sendTopic2En1 = Convert.ToInt32(StringResult.Groups[7].Value);
                        chanParmArry[i].sendTopic2Split1 = StringResult.Groups[8].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "推送主题读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // This is the longer key, so the main MQTT address line cannot satisfy it, and
                    // RMqttip1 comes only from a "备用MQTT目标地址=N," line.
                    MatchString = new Regex("备用MQTT目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        // Read to the line end. An empty address matches and stores "".
                        chanParmArry[i].RMqttip1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用MQTT目标地址读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // As with the main MQTT port, at least one digit is required and the value is
                    // kept as a string.
                    MatchString = new Regex("备用MQTT目标端口=" + (i + 1).ToString() + ",(\\d+)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // Digit text of any length, stored without conversion.
                        chanParmArry[i].RMqttPort1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用MQTT目标端口读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Each 备用MQTT key in this group is the longer form of a main MQTT key, so it
                    // matches only its own line, while the shorter main keys may also land on
                    // these lines.
                    MatchString = new Regex("备用MQTT设备账户=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].RMqttAccount1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用MQTT设备账户读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The password is taken whole to the line end, commas included, and an empty
                    // value is accepted.
                    MatchString = new Regex("备用MQTT设备密码=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].RMqttPassword1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用MQTT设备密码读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Matches only the 备用MQTTClientID line, and stores its full remaining text.
                    MatchString = new Regex("备用MQTTClientID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].RMqttClientId1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "备用MQTTClientID读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The topic runs to the line end. "遗嘱主题=1," with nothing after it matches and
                    // stores "".
                    MatchString = new Regex("遗嘱主题=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].willtopic1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱主题读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The message is read the same way as the topic: everything after "N," up to
                    // the line end.
                    MatchString = new Regex("遗嘱信息=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].willmessage1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱信息读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // One digit converted to int. "遗嘱Qos=1,2" stores willqos1 = 2 for
                    // chanParmArry[0].
                    MatchString = new Regex("遗嘱Qos=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].willqos1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱Qos读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Uses the single-digit rule. A trailing extra digit is ignored.
                    MatchString = new Regex("遗嘱保留=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].KeepwillEn1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱保留读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // One digit converted to int, in the range 0 to 9.
                    MatchString = new Regex("阿里云设备加密方式=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYStateModeSelected1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "设备加密方式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                

                for (i = 0; i < chanNum; i++)
                {
                    // The value is read to the line end. An empty value still counts as a match
                    // and stores "".
                    MatchString = new Regex("阿里云ProductKey=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].ALYProductKey1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "ProductKey读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The secret is kept as raw text to the line end. This key does not overlap
                    // the ONENET DeviceSecret key, whose prefix differs.
                    MatchString = new Regex("阿里云DeviceSecret=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].ALYDeviceSecret1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "DeviceSecret读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The name is read to the line end, with commas and other characters kept.
                    MatchString = new Regex("阿里云DeviceName=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYDeviceName1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "DeviceName读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The same RegionID line is matched again by the next loop, which also needs
                    // the line that follows it.
                    MatchString = new Regex("阿里云RegionID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].RegionID1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "RegionID读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The cloud block writes its 屏蔽订阅 line under the same key as the MQTT block,
                    // right after its RegionID line, so it is read at that place.
                    MatchString = new Regex("RegionID=" + (i + 1).ToString() + ",[^\r\n]*\r\n通道" + (i + 1).ToString() + "屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    // For channel 1 the text "阿里云RegionID=1,x\r\n通道1屏蔽订阅=1,0" gives
                    // ALYCloseSubtopic 0. The line break in the pattern is a literal "\r\n", so a
                    // bare "\n", or any line between the two, stops the pattern from matching.
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYCloseSubtopic = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }


                for (i = 0; i < chanNum; i++)
                {
                    // "服务器类型=N," also occurs inside "ONENET服务器类型=N,", so ALYServerMode1 takes
                    // whichever of the two lines comes first.
                    MatchString = new Regex("服务器类型=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYServerMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "服务器类型取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The address is stored as text to the line end, with no format check.
                    MatchString = new Regex("阿里云IP地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].MqttIP1_1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "阿里云IP地址取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Unlike the MQTT ports, this port is not limited to digits. Any text,
                    // including "", is stored.
                    MatchString = new Regex("阿里云端口=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].MqttPort1_1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "阿里云端口取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // One digit converted to int.
                    MatchString = new Regex("HTTP传输模式=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "HTTP传输模式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Everything after "N," is kept, including further "=" and "," characters.
                    // "HTTPURL内容=1,a?x=1,y" stores "a?x=1,y".
                    MatchString = new Regex("HTTPURL内容=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPURL1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "HTTPURL内容读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The digit is checked with Success. The value is a single digit, so the
                    // conversion always receives one digit.
                    MatchString = new Regex("HTTP包头模式=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].HTTPHeadMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "HTTP包头模式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Uses the same single-digit rule as the other mode entries.
                    MatchString = new Regex("HTTP重连模式=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPReconnectMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "HTTP重连模式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The header content is taken whole to the line end and may be empty.
                    MatchString = new Regex("HTTP包头内容=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].HTTPHeadInformation1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "HTTP包头内容读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // One digit converted to int.
                    MatchString = new Regex("注册方式=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].registmode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "注册方式读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // This entry is also a single digit converted to int, not free text.
                    MatchString = new Regex("注册内容=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].registcontent1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "注册内容读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // "数据类型=N," also occurs inside "WEBSOCKET数据类型=N,". The first of the two lines
                    // in the file supplies registformat1.
                    MatchString = new Regex("数据类型=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].registformat1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "数据类型读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The data content is read to the line end, commas included.
                    MatchString = new Regex("数据内容=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Success)
                    {
                        chanParmArry[i].registdata1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "数据内容读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The heartbeat content is greedy, so a comma in it is kept in the content as
                    // long as the last two fields still match. For example, "心跳参数=1,ab,cd,60,1"
                    // gives heart "ab,cd", time "60" and format 1.
                    MatchString = new Regex("心跳参数=" + (i + 1).ToString() + ",([^\\r\\n]*),(\\d*),(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 4)
                    {
                        chanParmArry[i].heart1 = StringResult.Groups[1].Value;
                        chanParmArry[i].hearttime1 = StringResult.Groups[2].Value;
                        // The format digit is not tied to the line end. "心跳参数=1,ab,60,12" gives
                        // heart "ab", time "60" and format 1, and the "2" is ignored.
                        chanParmArry[i].heartformat1 = Convert.ToInt32(StringResult.Groups[3].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "心跳参数读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Two single digits, each converted to int, are stored in the two fields in
                    // order.
                    MatchString = new Regex("数据转换=" + (i + 1).ToString() + ",(\\d),(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 3)
                    {
                        chanParmArry[i].TCPHex1 = Convert.ToInt32(StringResult.Groups[1].Value);
                        chanParmArry[i].TCPModbus1 = Convert.ToInt32(StringResult.Groups[2].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "数据转换读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The value found under the DeviceSecret key is stored in ONENETProductKey1.
                    // The two lookups that follow likewise store under names that differ from
                    // their keys. The export writes these keys with a space ("Device Secret"), so
                    // the space is optional.
                    MatchString = new Regex("ONENET直连Device ?Secret=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETProductKey1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "Device Secret读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    MatchString = new Regex("ONENET直连Device ?Name=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETClientId1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "Device Name读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    MatchString = new Regex("ONENET直连Product ?ID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETUsername1 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "Product ID读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // This longer key matches only the ONENET line, so OnenetCloseSubtopic is not
                    // affected by the other 屏蔽订阅 lines.
                    MatchString = new Regex("ONENET屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].OnenetCloseSubtopic = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "ONENET屏蔽订阅读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // Matches only the ONENET line, while the shorter 服务器类型 key above may also
                    // land on this line.
                    MatchString = new Regex("ONENET服务器类型=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETServerMode1 = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "ONENET服务器类型读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // The WebSocket URL is stored in HTTPURL2, separately from the HTTP URL in
                    // HTTPURL1.
                    MatchString = new Regex("WEBSOCKETURL内容=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPURL2 = StringResult.Groups[1].Value;
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKETURL内容读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (i = 0; i < chanNum; i++)
                {
                    // This is the longer key, so only the WEBSOCKET line supplies URLFormat. The
                    // value is one digit.
                    MatchString = new Regex("WEBSOCKET数据类型=" + (i + 1).ToString() + ",(\\d)");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        chanParmArry[i].URLFormat = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKET数据类型读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                // Starts at 0, so a count of 0 reads no data points and moves straight to the
                // global collection entries.
                int datacount = 0;
                // "(\\d+)" requires at least one digit, so an empty count fails the match instead
                // of reaching Convert.
                MatchString = new Regex("数据点使能数量=(\\d+)");
                // The key differs from the per-point "数据点N使能数据点" keys, so they cannot be confused.
                // A count beyond the Int32 range makes Convert throw OverflowException, which the
                // catch reports.
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    // Only digits are captured, so datacount is never negative.
                    datacount = Convert.ToInt32(StringResult.Groups[1].Value);
                }
                else
                {
                    msgStr = "\r\n 数据点使能数量 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // Only the first datacount data points are read, in order from 1. The remaining
                // entries of dataCollect.dP keep their earlier values. datacount comes straight
                // from the file, so it must not exceed the length of dataCollect.dP.
                for (i = 0; i < datacount; i++)
                {
                    // All data point and polling entries require the line to end in "\r\n". This
                    // differs from the channel entries, which stop at either "\r" or "\n".
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "使能数据点=(\\d+)\\r\\n");
                    // This is a multi-digit integer that must be followed directly by "\r\n".
                    // "数据点1使能数据点=12\r\n" stores 12, and a trailing space before the line end stops
                    // the match.
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboEn = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "使能数据点 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Uses the same digits-then-CRLF rule. The value is stored as an int.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "数据格式=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDFormat = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "数据格式 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Read the same way: one or more digits, then CRLF, then Convert.ToInt32.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "字节顺序=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDOrder = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "字节顺序 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // "." matches "\r" but not "\n". The greedy "(.*)" therefore runs to the end
                    // of the line and then gives back the "\r" so that "\\r\\n" can match. A file
                    // saved with LF-only line ends fails every pattern that ends in "\\r\\n", and
                    // the import stops at the first one.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "寄存器地址=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtRAddr = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "寄存器地址 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Uses the digits-then-CRLF rule. The channel loop's "数据类型=N," cannot land
                    // here because it needs a comma after the number.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "数据类型=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "数据类型 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Converted to int, so leading zeros are dropped. "数据点1数据倍率=007\r\n" stores 7,
                    // while the text fields keep their exact characters.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "数据倍率=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboMult = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "数据倍率 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Digits then CRLF, stored as an int.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "功能码=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboFNum = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "功能码 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // The slave address is kept as raw text to the line end, so it is not checked
                    // as a number here.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "从站地址=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtSAddr = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "从站地址 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }


                    // Uses the same integer rule as the other per-point selections.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "数据来源=(\\d+)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDFrom = Convert.ToInt32(StringResult.Groups[1].Value);
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "数据来源 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // The timeout is kept as raw text and is not checked as a number.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "查询超时=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtNextDelay = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "查询超时 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // The key text is kept verbatim up to the line end, including any "=" or
                    // commas.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "关键字=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtKeyStr = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "关键字 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // Stored as raw text up to the "\r\n". An empty unit is accepted.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "数据单位=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtUinit = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "数据单位 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // The manual input is taken whole, in the same way as the key text.
                    MatchString = new Regex("数据点" + (i + 1).ToString() + "手动输入=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        dataCollect.dP[i].uIputStr = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 数据点" + (i + 1).ToString() + "手动输入 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }


                // This is a global entry with no channel number, and it must be present even when
                // datacount is 0.
                MatchString = new Regex("采集开关=(\\d+)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.PollMode = Convert.ToInt32(StringResult.Groups[1].Value);
                }
                else
                {
                    msgStr = "\r\n 采集开关 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }


                // A global integer made of digits followed by CRLF.
                MatchString = new Regex("Json打包方式=(\\d+)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.jsonPacketFormat = Convert.ToInt32(StringResult.Groups[1].Value);
                }
                else
                {
                    msgStr = "\r\n Json打包方式 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // Kept as text, so "推送间隔=0060\r\n" stores "0060", not 60.
                MatchString = new Regex("推送间隔=(\\d+)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.TxtJsonPubTime = StringResult.Groups[1].Value.ToString();
                }
                else
                {
                    msgStr = "\r\n Json采集 推送间隔 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // Uses the same digit-text rule as the push interval: at least one digit, with
                // leading zeros kept.
                MatchString = new Regex("查询间隔=(\\d+)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.jsonInterval = StringResult.Groups[1].Value.ToString();
                }
                else
                {
                    msgStr = "\r\n Json采集 查询间隔 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // This is a single digit converted to Int16. A value of 10 or more does not match,
                // and the import stops.
                MatchString = new Regex("数据点配置=(\\d)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.comboBox1 = Convert.ToInt16(StringResult.Groups[1].Value.ToString());
                }
                else
                {
                    msgStr = "\r\n Json采集 数据点配置 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }


                // This key is distinct from the "自定义轮询字串" keys read below. The value is stored as
                // digit text.
                MatchString = new Regex("自定义轮询时间=(\\d+)\\r\\n");
                StringResult = MatchString.Match(txtStr);
                if (StringResult.Groups.Count == 2)
                {
                    dataCollect.PollingTime = StringResult.Groups[1].Value.ToString();
                }
                else
                {
                    msgStr = "\r\n 自定义轮询时间 读取失败";
                    printInfo(msgStr.Replace("读取", "导入"));
                    return false;
                }

                // Exactly 20 custom polling strings are expected, numbered 1 to 20. Each needs its
                // enable, content and Crc lines, or the import stops.
                for (i = 0; i < 20; i++)
                {
                    // The whole line is compared, so "自定义轮询字串1使能=TRUE\r\n" turns string 1 on,
                    // while "true " with a trailing space turns it off.
                    MatchString = new Regex("自定义轮询字串" + (i + 1).ToString() + "使能=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // Only "true", in any letter case, turns the string on. Any other text,
                        // including "1", is read as false without an error.
                        dataCollect.pollEn[i] = StringResult.Groups[1].Value.ToString().ToLower() == "true" ? true : false;
                    }
                    else
                    {
                        msgStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "使能 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                    // The content is taken whole to the line end. Its spaces were already removed
                    // at the top of this method.
                    MatchString = new Regex("自定义轮询字串" + (i + 1).ToString() + "内容=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // pollStr, pollEn and pollCrc are indexed 0 to 19, so each needs at least
                        // 20 entries.
                        dataCollect.pollStr[i] = StringResult.Groups[1].Value.ToString();
                    }
                    else
                    {
                        msgStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "内容 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }

                    // The Crc flag is read to the line end and compared whole, like the enable
                    // flag.
                    MatchString = new Regex("自定义轮询字串" + (i + 1).ToString() + "Crc=(.*)\\r\\n");
                    StringResult = MatchString.Match(txtStr);
                    if (StringResult.Groups.Count == 2)
                    {
                        // The Crc flag follows the same rule: "true" in any case is on, and
                        // everything else is off.
                        dataCollect.pollCrc[i] = StringResult.Groups[1].Value.ToString().ToLower() == "true" ? true : false;
                    }
                    else
                    {
                        msgStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "Crc 读取失败";
                        printInfo(msgStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                // The controls are refreshed only after every entry has been read. chanControl
                // shows one channel, and it is refreshed only when chanCtrlIndex is below 4, so
                // chanParmArry is never indexed by a larger value here.
                if (chanCtrlIndex < 4) chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
                // Runs only after the channel refresh above. It shows the device-wide values
                // written at the start of the try.
                pUControl.RefreshControl(pFunction);
                // dataCollect is passed as a whole. The dP entries past datacount keep their
                // earlier values and are passed along with the imported ones.
                dataPoint1.RefreshControl(dataCollect);
            }
            catch(Exception e)
            {
                // Any exception ends the import with false. That includes a FormatException from
                // Convert and an IndexOutOfRangeException when datacount exceeds the length of
                // dataCollect.dP.
                printInfo("\r\n ConvertStringToControl" + e.Message.ToString());
                // The message printed just above does not go through the 读取/导入 substitution used
                // for the lookup messages.
                return false;
            }
            finally
            {
                // This runs on every exit path, including each early "return false" and the catch,
                // so isThreadAlive is always false once this method ends.
                isThreadAlive = false;
            }

            // Reached only when the try block finished without returning: every lookup took its
            // success path and all three refreshes ran.
            return true;
        }
    }
}
