/*
 * Reads a saved block of key=value parameter text and copies its values into the device settings
 * in pFunction, the per-channel settings in chanParmArry and the data-collection settings in
 * dataCollect. ConvertStringToControl runs one regular-expression search over the whole text for
 * each key. It reads the device-wide keys first, then loops over every channel once for each
 * channel key, then reads the data points, the JSON collection keys and the 20 custom poll
 * strings. Each step reuses the same Regex and Match variables. The collected objects are handed
 * to chanControl, pUControl and dataPoint1 only at the very end.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Web.UI;
using System.Resources;
using System.Text.RegularExpressions;
using System.Net.NetworkInformation;
namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {

        /// <summary>
        /// Imports one saved parameter text into pFunction, chanParmArry and dataCollect, then
        /// refreshes the editor controls from them. It returns false after printing a message on
        /// the first key it cannot import. Fields assigned before that point keep their new values,
        /// but the controls are only refreshed when every step succeeds.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            // Every early return and the catch pass through the finally block at the end. The
            // three refresh calls sit at the end of the try, so an exception thrown by any earlier
            // step skips them all.
            try
            {
                // rx and m are reused for every key in turn. Each step builds a new pattern and
                // overwrites the previous match, so no match result outlives the step that made
                // it.
                Regex rx;
                Match m;
                // Spaces are kept, so values such as topics, URLs, passwords or header text keep
                // theirs. The key patterns below are written as the export writes its keys.
                string mystr = Str;
                // Holds the error text shown to the user. Each message is passed through
                // Replace("读取", "导入"), so the same text can be worded for an import rather than a
                // device read.
                string AllStr = "";

                //工具名称
                rx = new Regex("工具名称=([^\\r\\n]*)");
                // The capture stops before "\r" or "\n", so with CRLF line ends the value excludes
                // the carriage return. Any trailing space in the line stays in stext1 and makes
                // the exact comparison below fail.
                m = rx.Match(mystr); //修改点1_1
                if (m.Success)
                {
                    string stext1 = m.Groups[1].Value;
                    // Only a file saved for exactly this tool name is accepted, compared after
                    // spaces have been removed. Any other model's file stops the import before
                    // anything is changed.
                    if (stext1 != "DRANOVAN-LTE-364-S4/892G")
                    {
                        AllStr = "\r\n 工具错误，请重新选择导入工具";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }

                }
                else
                {
                    // Text with no tool-name key at all is refused here with a shorter message. As
                    // with a wrong tool name, no field has been assigned yet.
                    AllStr = "\r\n 工具错误";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //设备ID
                rx = new Regex("设备ID=([^\\r\\n]*)");
                // The key text also occurs at the end of "云参数设备ID=", and Match returns the
                // earliest hit. If a "云参数设备ID=1,123" line came first in the text, "1,123" would be
                // taken as the device ID.
                m = rx.Match(mystr); //修改点1_2
                if (m.Success)
                {
                    // The ID is taken as the whole rest of the line, so it can contain any
                    // characters except a line break.
                    String ID = m.Groups[1].Value; //修改点1_3
                    pFunction.DeviceID = ID;
                }
                else
                {
                    // From here on, an early return leaves every field assigned in earlier steps
                    // holding its imported value.
                    AllStr = "\r\n 产品设备ID读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //软件版本
                rx = new Regex("软件版本=([^\\r\\n]*)");
                m = rx.Match(mystr); //修改点2_1
                if (m.Success)
                {
                    // The version is stored as the raw text after "=", with no check of its form.
                    string num = m.Groups[1].Value;

                    pFunction.Version = num;
                }
                else
                {
                    AllStr = "\r\n 产品软件版本读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //设备IMEI
                rx = new Regex("设备IMEI=(\\d*)");
                // \d* can match zero digits, so a line such as "设备IMEI=" or "设备IMEI=abc" still
                // matches and stores an empty string. The ICCID, IMSI and signal keys below behave
                // the same way.
                m = rx.Match(mystr); //修改点2_2
                if (m.Success)
                {
                    pFunction.TxtIMEI = m.Groups[1].Value;
                }
                else
                {
                    // The message is built in two parts. After concatenation it still contains
                    // "读取", so the Replace call turns it into the import wording like every other
                    // message.
                    AllStr = "\r\n 产品设备IMEI=";
                    AllStr += "读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //设备ICCID
                rx = new Regex("设备ICCID=(\\d*)");
                m = rx.Match(mystr);
                if (m.Success)
                {
                    pFunction.TxtICCID = m.Groups[1].Value;
                }
                else
                {
                    AllStr = "\r\n 产品设备ICCID读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //设备IMSI
                rx = new Regex("设备IMSI=(\\d*)");
                m = rx.Match(mystr);
                if (m.Success)
                {
                    pFunction.TxtIMSI = m.Groups[1].Value;
                }
                else
                {
                    AllStr = "\r\n 产品设备IMSI读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //设备信号
                rx = new Regex("设备信号=(\\d*)");
                m = rx.Match(mystr);
                if (m.Success)
                {
                    // The signal value is kept as a digit string and is not converted to a number.
                    pFunction.TxtCSQ = m.Groups[1].Value;
                }
                else
                {
                    AllStr = "\r\n 产品设备信号读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //串口参数--未修改
                rx = new Regex("串口参数=(\\d),(\\d),(\\d),(\\d)");
                // Each of the four fields is exactly one digit, so every value lies from 0 to 9. A
                // line such as "串口参数=12,3,0,0" does not match, because a comma must follow the
                // first digit.
                m = rx.Match(mystr); //修改点4_1
                if (m.Success)
                {
                    // Convert.ToInt32 throws on text it cannot parse. Any such throw in this
                    // method lands in the catch below and returns false.
                    pFunction.comboBox_baud = Convert.ToInt32(m.Groups[1].Value); //修改点4_2
                    pFunction.comboBox_data_len = Convert.ToInt32(m.Groups[2].Value); //修改点4_3
                    pFunction.comboBox_parity = Convert.ToInt32(m.Groups[3].Value); //修改点4_4
                    pFunction.comboBox_stop_bit = Convert.ToInt32(m.Groups[4].Value); //修改点4_5
                }
                else
                {
                    AllStr = "\r\n 串口参数读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }

                //网络保活参数--未修改
                rx = new Regex("网络保活参数=(\\d*),(\\d*),(\\d*),(\\d*),(\\d*)");
                // These five fields take any number of digits, including none, and are stored as
                // strings. So "网络保活参数=,,,," is accepted and gives five empty values.
                m = rx.Match(mystr); //修改点4_1
                if (m.Success)
                {
                    pFunction.RelinkTime = m.Groups[1].Value; //修改点4_2
                    pFunction.textBox_Dsctime = m.Groups[2].Value; //修改点4_3
                    pFunction.PortTime = m.Groups[3].Value; //修改点4_4
                    pFunction.AckTime = m.Groups[4].Value; //修改点4_5
                    pFunction.RestarTime = m.Groups[5].Value; //修改点4_5
                }
                else
                {
                    AllStr = "\r\n 网络保活参数读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                //APN参数
                rx = new Regex("APN=([^\\r\\n]*),([^\\r\\n]*),([^\\r\\n]*),(\\d)");
                // The three text groups are greedy and may contain commas, so an extra comma
                // shifts text into the earlier group. For example, "APN=net,user,pa,ss,0" gives
                // point "net,user", account "pa", password "ss" and mode 0.
                m = rx.Match(mystr); //修改点4_1
                if (m.Success)
                {
                    pFunction.APNpoint = m.Groups[1].Value; //修改点4_2
                    pFunction.APNaccount = m.Groups[2].Value; //修改点4_3
                    pFunction.APNPassword = m.Groups[3].Value; //修改点4_4
                    // Only one digit is read after the last separating comma. "APN=a,b,c,12" still
                    // matches and gives mode 1.
                    pFunction.APNEncryptionMode = Convert.ToInt32(m.Groups[4].Value);
                }
                else
                {
                    AllStr = "\r\n APN读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }

                //GPS参数
                rx = new Regex("GPS参数=(\\d),(\\d),(\\d),(\\d),(\\d*),(\\d*),(\\d)");
                // Fields one to four and field seven are single digits. Fields five and six take
                // any count of digits, including none, and are stored as strings.
                m = rx.Match(mystr); //修改点9_1
                if (m.Success)
                {
                    // Any value other than "1", including "0", gives false.
                    pFunction.GPS0 = (m.Groups[1].Value == "1") ? true : false; //修改点9_2
                    // The remaining GPS fields are only copied when the GPS switch is "1". When it
                    // is off, those fields keep whatever values they had before the import.
                    if (true == pFunction.GPS0)
                    {
                        pFunction.GPS1 = (m.Groups[2].Value == "1") ? true : false; //修改点9_3
                        pFunction.GPS2 = (m.Groups[3].Value == "1") ? true : false; //修改点9_4
                        pFunction.GPS5 = (m.Groups[4].Value == "1") ? true : false; //修改点9_9
                        pFunction.GPS6 = m.Groups[5].Value; //修改点9_7
                        pFunction.GPS7 = m.Groups[6].Value; //修改点9_8
                        // GPS8 comes from a single digit, so it ranges from 0 to 9.
                        pFunction.GPS8 = Convert.ToInt32(m.Groups[7].Value); //修改点9_8
                    }
                }
                else
                {
                    AllStr = "\r\n GPS参数读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                // The first field is the port-2 work mode, followed by four single-digit index
                // fields in the same order as the first serial port.
                rx = new Regex("串口2参数=(\\d),(\\d),(\\d),(\\d),(\\d)");
                // The "2" sits inside the key, so "串口参数=" and "串口2参数=" are never substrings of
                // each other and cannot hit the same line. All five fields must be single digits.
                m = rx.Match(mystr);
                if (m.Success)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(m.Groups[1].Value);
                    pFunction.SerialPort2BaudRate = Convert.ToInt32(m.Groups[2].Value);
                    pFunction.SerialProt2DataLen = Convert.ToInt32(m.Groups[3].Value);
                    pFunction.SerialPort2Parity = Convert.ToInt32(m.Groups[4].Value);
                    pFunction.SerialPort2Stopbit = Convert.ToInt32(m.Groups[5].Value);
                }
                else
                {
                    AllStr = "\r\n 串口2参数读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }

                // chanParmArry must have at least chanNum entries. Each channel's keys carry the
                // 1-based channel number right after "=", for example "工作模式=1,".
                for (int i = 0; i < chanNum; i++)
                {
                    //通道工作模式
                    rx = new Regex("工作模式=" + (i + 1).ToString() + ",(\\d),(\\d)"); //修改点5_1
                    // The comma written after the channel number keeps channel 1's pattern off the
                    // line for channel 10 or higher. In "工作模式=10," the "1" is followed by a digit,
                    // not a comma.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 3)
                    {
                        // Both values are single digits converted to ints. For example, on the
                        // pass for i = 1 the line "工作模式=2,1,0" gives chanParmArry[1] a workmode1
                        // of 1 and an SSLConnect1 of 0.
                        chanParmArry[i].workmode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                        chanParmArry[i].SSLConnect1 = Convert.ToInt32(m.Groups[2].Value); //修改点5_4            
                    }
                    else
                    {
                        // The channel number in the message is 1-based, to match the key in the
                        // file.
                        AllStr = "\r\n 通道" + (i + 1).ToString() + " 工作模式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //通道备用服务器
                    rx = new Regex("备用服务器=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The "=" right after the key keeps this pattern off the "备用服务器目标端口=" and
                    // "备用服务器目标地址=" lines read further down.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ReserveMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //通道服务器连接模式
                    rx = new Regex("目标服务器连接类型=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // Only one digit is read for each channel's connection type.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].dtulinkmode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器连接类型读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //通道端口号
                    rx = new Regex("目标服务器目标端口=" + (i + 1).ToString() + ",(\\d*)");//修改点5_1(\d*)可以匹配任意数量的数字
                    // The port is kept as text. Because of \d*, a line with no digits after the
                    // comma gives an empty string.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].targetport1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标端口读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //通道ip地址
                    rx = new Regex("目标服务器目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");  //修改点5_1
                    // The address runs to the end of the line. It is not checked as a host name or
                    // IP address, so any text without a line break is stored.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].targetip1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "目标服务器目标地址读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //通道端口号
                    rx = new Regex("备用服务器目标端口=" + (i + 1).ToString() + ",(\\d*)");//修改点5_1(\d*)可以匹配任意数量的数字
                    // The backup port follows the same rules as the target port above. It is
                    // stored as text and may be empty.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ReservePort1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标端口读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //备用服务器ip
                    rx = new Regex("备用服务器目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");  //修改点5_1
                    // The backup address is taken whole up to the line break, in the same way as
                    // the target address.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ReserveIP1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "备用服务器目标地址读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //设备账号
                    rx = new Regex("云参数设备ID=" + (i + 1).ToString() + ",(\\d*)");  //修改点5_1
                    // Only digits are captured for the cloud device ID. "云参数设备ID=1,ab12" stores an
                    // empty string, because the capture stops at the first non-digit.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].DtuCloudaccount1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "云参数设备ID读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //设备密码
                    rx = new Regex("云参数设备密码=" + (i + 1).ToString() + ",(\\d*)");  //修改点5_1
                    // The cloud password is limited to digits in the same way. Letters right after
                    // the comma end the capture at once.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].DtuCloudPassword1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "云参数设备密码读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //mqtt服务器地址
                    rx = new Regex("MQTT目标地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");    //修改点5_1
                    // The address for channel i+1 is everything after "MQTT目标地址=n," up to the line
                    // break.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].MqttIP1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "MQTT目标地址读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //mqtt服务器端口
                    rx = new Regex("MQTT目标端口=" + (i + 1).ToString() + ",(\\d+)"); //修改点5_1
                    // \d+ needs at least one digit here, unlike the \d* used for the server ports
                    // above. So "MQTT目标端口=1," with nothing after the comma does not match.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].MqttPort1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "MQTT目标端口读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //MQTT帐号
                    rx = new Regex("MQTT设备账户=" + (i + 1).ToString() + ",([^\\r\\n]*)");  //修改点5_1
                    // Account and password text may contain spaces or commas, because each capture
                    // takes the whole rest of the line.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].mqttuserid1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "MQTT设备账户读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //密码
                    rx = new Regex("MQTT设备密码=" + (i + 1).ToString() + ",([^\\r\\n]*)");  //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].mqttpassword1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "MQTT设备密码读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //clientID
                    rx = new Regex("ClientID=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    // The client ID is copied exactly as written, up to the line break.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ClientID1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "ClientID读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {

                    // Match returns the first occurrence in the text. This key also appears as the
                    // tail of "ONENET屏蔽订阅=", so whichever of the two lines comes first in the file
                    // is the one read.
                    rx = new Regex("屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].CloseSubtopic1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {

                    // The keep-alive value stays a digit string and may be empty because of \d*.
                    rx = new Regex("MQTT心跳=" + (i + 1).ToString() + ",(\\d*)");  //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].Mqttheart1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "MQTT心跳读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {

                    // Only one digit is read. Keepdialog1 receives it as an int.
                    rx = new Regex("保留推送=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].Keepdialog1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "保留推送读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {

                    // The clear-session flag is one digit per channel.
                    rx = new Regex("清除会话=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].cleardialog1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "清除会话读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //订阅参数
                    rx = new Regex("订阅参数=" + (i + 1).ToString() + ",(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*)"); //修改点5_1
                    // Each QoS is one digit between commas, and each topic text may be empty.
                    // "订阅参数=1,0,t1,1,t2,0,t3,1,t4,2,t5" gives channel 1 QoS values 0, 1, 0, 1, 2
                    // and topics t1 to t5. A topic that itself contains a comma, a digit and
                    // another comma can move the split points.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 11)
                    {
                        // Groups 1, 3, 5, 7 and 9 are QoS digits converted to ints. Groups 2, 4,
                        // 6, 8 and 10 are the topic texts.
                        chanParmArry[i].SubQos1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                        chanParmArry[i].Subtxt1 = m.Groups[2].Value; //修改点5_3

                        chanParmArry[i].SubQos2 = Convert.ToInt32(m.Groups[3].Value); //修改点5_3
                        chanParmArry[i].Subtxt2 = m.Groups[4].Value; //修改点5_3

                        chanParmArry[i].SubQos3 = Convert.ToInt32(m.Groups[5].Value); //修改点5_3
                        chanParmArry[i].Subtxt3 = m.Groups[6].Value; //修改点5_3

                        chanParmArry[i].SubQos4 = Convert.ToInt32(m.Groups[7].Value); //修改点5_3
                        chanParmArry[i].Subtxt4 = m.Groups[8].Value; //修改点5_3

                        chanParmArry[i].SubQos5 = Convert.ToInt32(m.Groups[9].Value); //修改点5_3
                        chanParmArry[i].Subtxt5 = m.Groups[10].Value; //修改点5_3	
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "订阅参数读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {   // 推送主题
                    // Four switch/text pairs, in order: main publish, second publish, then the two
                    // split topics. Eight captured values plus group 0 give the count of 9.
                    rx = new Regex("推送主题=" + (i + 1).ToString() + ",(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*),(\\d),([^\\r\\n]*)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 9)
                    {
                        // For example, "推送主题=1,1,up,0,,0,,0," sets pubSwitch1 to 1 and pubtxt1 to
                        // "up", turns the other three switches to 0 and leaves their topics empty.
                        chanParmArry[i].pubSwitch1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                        chanParmArry[i].pubtxt1 = m.Groups[2].Value; //修改点5_3

                        chanParmArry[i].secondPubSwitch1 = Convert.ToInt32(m.Groups[3].Value); //修改点5_3
                        chanParmArry[i].secondePubTopic1 = m.Groups[4].Value; //修改点5_3

                        chanParmArry[i].sendTopicEn1 = Convert.ToInt32(m.Groups[5].Value); //修改点5_3
                        chanParmArry[i].sendTopic1Split1 = m.Groups[6].Value; //修改点5_3

                        chanParmArry[i].sendTopic2En1 = Convert.ToInt32(m.Groups[7].Value); //修改点5_3
                        chanParmArry[i].sendTopic2Split1 = m.Groups[8].Value; //修改点5_3		
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "推送主题读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //遗嘱主题
                    rx = new Regex("遗嘱主题=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    // The will topic and will message run to the end of the line and may be empty.
                    if (m.Success)
                    {
                        chanParmArry[i].willtopic1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱主题读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  // 遗嘱信息
                    rx = new Regex("遗嘱信息=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].willmessage1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱信息读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //遗嘱Qos
                    // The will QoS is a single digit, so a value such as 12 would be read as 1.
                    rx = new Regex("遗嘱Qos=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].willqos1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱Qos读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //遗嘱保留
                    rx = new Regex("遗嘱保留=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        // The will-retain flag is one digit converted to an int.
                        chanParmArry[i].KeepwillEn1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "遗嘱保留读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //添加ALY参数
                    //新增的:阿里的设备加密方式
                    rx = new Regex("阿里云设备加密方式=" + (i + 1).ToString() + ",(\\d)");
                    // The encryption-mode key for channel i+1 must carry a single digit after its
                    // comma.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYStateModeSelected1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "设备加密方式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //主题类型0修改为设备加密方式的ProductKey
                    rx = new Regex("阿里云ProductKey=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    // The ProductKey is kept as text up to the line break.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].ALYProductKey1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "ProductKey读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    // DeviceSecret is read as the whole rest of its line, so any characters other
                    // than a line break are kept.
                    rx = new Regex("阿里云DeviceSecret=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].ALYDeviceSecret1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "DeviceSecret读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    rx = new Regex("阿里云DeviceName=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2

                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYDeviceName1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "DeviceName读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //新增地域id
                    rx = new Regex("阿里云RegionID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    // The region ID is copied as text without any check.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].RegionID1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "RegionID读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {

                    // This reads the same "屏蔽订阅=" key as the MQTT block above, so ALYCloseSubtopic
                    // receives the same value as CloseSubtopic.
                    rx = new Regex("屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYCloseSubtopic = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "屏蔽订阅读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //阿里云服务器类型
                    rx = new Regex("服务器类型=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ALYServerMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "服务器类型取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //mqtt服务器地址--阿里
                    rx = new Regex("阿里云IP地址=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    // The address is taken to the line end, like the plain MQTT address.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].MqttIP1_1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "阿里云IP地址取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //mqtt服务器端口--阿里
                    rx = new Regex("阿里云端口=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    // Unlike the plain MQTT port, this port is captured as any text to the line
                    // end, not only digits.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].MqttPort1_1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "阿里云端口取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //HTTP数据传输方式
                    rx = new Regex("HTTP传输模式=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The HTTP transfer mode is one digit per channel.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "HTTP传输模式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //HTTP定向URL
                    rx = new Regex("HTTPURL内容=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    // "HTTPURL内容=" and "WEBSOCKETURL内容=" differ before "URL", so this pattern
                    // never hits the WebSocket line.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPURL1 = m.Groups[1].Value; //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "HTTPURL内容读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {   // HTTP包头模式
                    rx = new Regex("HTTP包头模式=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The header mode is a single digit converted to an int.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].HTTPHeadMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "HTTP包头模式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //HTTP重连模式
                    rx = new Regex("HTTP重连模式=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The reconnect mode is also a single digit per channel.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPReconnectMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "HTTP重连模式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                // The header content runs to the end of the line. Spaces inside it have already
                // been removed at the top of this method.
                for (int i = 0; i < chanNum; i++) //HTTP包头内容
                {    //HTTP包头内容
                    // The header content is copied exactly as written, including any spaces, since
                    // mystr is the unmodified input text.
                    rx = new Regex("HTTP包头内容=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].HTTPHeadInformation1 = m.Groups[1].Value; //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "HTTP包头内容读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //注册包设置
                    //注册方式
                    rx = new Regex("注册方式=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The registration mode is one digit per channel.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].registmode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "注册方式读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //类型
                    rx = new Regex("注册内容=" + (i + 1).ToString() + ",(\\d)"); //修改点5_1
                    // The registration content type is read as one digit.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].registcontent1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "注册内容读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {

                    // The text "数据类型=n," also appears inside each "WEBSOCKET数据类型=n," line.
                    // Whichever line comes first in the text supplies this value.
                    rx = new Regex("数据类型=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].registformat1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "数据类型读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //包数据内容
                    rx = new Regex("数据内容=" + (i + 1).ToString() + ",([^\\r\\n]*)"); //修改点5_1
                    // The registration data text is stored as written, up to the line break.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        chanParmArry[i].registdata1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "数据内容读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //心跳包设置
                    //心跳包
                    rx = new Regex("心跳参数=" + (i + 1).ToString() + ",([^\\r\\n]*),(\\d*),(\\d)");
                    // The heartbeat text is greedy, so the split happens at the last two commas
                    // that fit the pattern. For example, "心跳参数=1,ping,60,0" gives heart1 "ping",
                    // hearttime1 "60" and heartformat1 0.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 4)
                    {
                        chanParmArry[i].heart1 = m.Groups[1].Value; //修改点5_3
                        chanParmArry[i].hearttime1 = m.Groups[2].Value; //修改点5_3
                        chanParmArry[i].heartformat1 = Convert.ToInt32(m.Groups[3].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "心跳参数读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {  //数据转换设置
                    //数据转换
                    rx = new Regex("数据转换=" + (i + 1).ToString() + ",(\\d),(\\d)"); //修改点5_1
                    // Two single digits per channel: the first goes to TCPHex1 and the second to
                    // TCPModbus1.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 3)
                    {
                        chanParmArry[i].TCPHex1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                        chanParmArry[i].TCPModbus1 = Convert.ToInt32(m.Groups[2].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "数据转换读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {     //ONENET直连DeviceSecret
                    // The file keys and the target fields do not line up by name. DeviceSecret
                    // goes to ONENETProductKey1, DeviceName goes to ONENETClientId1, and ProductID
                    // goes to ONENETUsername1. The export writes these keys with a space
                    // ("Device Secret"), so the space is optional.
                    rx = new Regex("ONENET直连Device ?Secret=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETProductKey1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "Device Secret读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {     //ONENET直连Device Name
                    rx = new Regex("ONENET直连Device ?Name=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETClientId1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "Device Name读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {     //ONENET直连Product ID
                    rx = new Regex("ONENET直连Product ?ID=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].ONENETUsername1 = m.Groups[1].Value; //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "Product ID读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {     //ONENET屏蔽订阅
                    // The "ONENET" prefix makes this key specific. The plain "屏蔽订阅=" pattern used
                    // earlier may also have hit this same line.
                    rx = new Regex("ONENET屏蔽订阅=" + (i + 1).ToString() + ",(\\d)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].OnenetCloseSubtopic = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "ONENET屏蔽订阅读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {   //ONENET服务器类型
                    // This key holds the mode digit plus address and port. Both text groups are
                    // greedy, so a comma in the address is taken by the address group.
                    rx = new Regex("ONENET服务器类型=" + (i + 1).ToString() + ",(\\d),([^\\r\\n]*),([^\\r\\n]*)");
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Success)
                    {
                        // For example, "ONENET服务器类型=1,0,host,8000" gives mode 0, address "host"
                        // and port "8000" for channel 1.
                        chanParmArry[i].ONENETServerMode1 = Convert.ToInt32(m.Groups[1].Value); //修改点5_3
                        chanParmArry[i].ONENETMqttIP1_1 = m.Groups[2].Value; //修改点5_3
                        chanParmArry[i].ONENETMqttPort1_1 = m.Groups[3].Value; //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "ONENET服务器类型读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                for (int i = 0; i < chanNum; i++)
                {
                    //新增的,websocket下的HTTPURL,原名HTTPURL2
                    rx = new Regex("WEBSOCKETURL内容=" + (i + 1).ToString() + ",([^\\r\\n]*)");
                    // The WebSocket URL is stored in HTTPURL2 as the whole rest of the line.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].HTTPURL2 = m.Groups[1].Value; //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKETURL内容读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                for (int i = 0; i < chanNum; i++)
                {
                    //新增的,webSocket,服务器接收数据类型
                    rx = new Regex("WEBSOCKET数据类型=" + (i + 1).ToString() + ",(\\d)");
                    // The WebSocket data type is one digit, stored in URLFormat.
                    m = rx.Match(mystr); //修改点5_2
                    if (m.Groups.Count == 2)
                    {
                        chanParmArry[i].URLFormat = Convert.ToInt32(m.Groups[1].Value); //修改点5_3

                    }
                    else
                    {
                        AllStr = "\r\n 通道" + (i + 1).ToString() + "WEBSOCKET数据类型读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }



                //新增选项：数据点数量
                int Num = 0;
                // Num decides how many data points are read below. dataCollect.dP must hold at
                // least Num entries, otherwise the index throws and the catch returns false.
                rx = new Regex("数据点使能数量=(\\d+)");
                // \d+ allows counts above 9, so "数据点使能数量=12" makes the loop below read 12 data
                // points.
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    Num = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    AllStr = "\r\n 数据点使能数量 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                // Data point keys are 1-based in the file and 0-based in dP. Each pattern requires
                // a trailing "\r\n", so the line must end with CRLF to match.
                for (int i = 0; i < Num; i++)
                {
                    //数据点i的使能状态
                    rx = new Regex("数据点" + (i + 1).ToString() + "使能数据点=(\\d+)\\r\\n");
                    // For i = 0 this searches for "数据点1使能数据点=". The text after the number keeps it
                    // off the lines for points 10 to 19.
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboEn = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        // A missing enable line ends the data-point list without an error. Points
                        // from this index up to Num keep their previous values.
                        break;
                    }
                    //数据点i的数据格式
                    rx = new Regex("数据点" + (i + 1).ToString() + "数据格式=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // Format, byte order, type, multiplier, function code and source are each
                        // parsed from \d+ into ints. A value too long for an int throws, and the
                        // catch handles it.
                        dataCollect.dP[i].CboDFormat = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "数据格式 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的字节顺序
                    rx = new Regex("数据点" + (i + 1).ToString() + "字节顺序=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDOrder = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "字节顺序 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的寄存器地址
                    rx = new Regex("数据点" + (i + 1).ToString() + "寄存器地址=(.*)\\r\\n");
                    // "." also matches "\r", and (.*) is greedy, so the capture runs to the last
                    // "\r" before the line's "\n". The register address is kept as text.
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtRAddr = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "寄存器地址 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的数据类型
                    rx = new Regex("数据点" + (i + 1).ToString() + "数据类型=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboIsQuoto = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "数据类型 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的数据倍率
                    rx = new Regex("数据点" + (i + 1).ToString() + "数据倍率=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // The multiplier must be a whole number. "数据点1数据倍率=0.1" does not match,
                        // because "\r\n" must follow the digits directly.
                        dataCollect.dP[i].CboMult = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "数据倍率 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的功能码
                    rx = new Regex("数据点" + (i + 1).ToString() + "功能码=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboFNum = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "功能码 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的从站地址
                    rx = new Regex("数据点" + (i + 1).ToString() + "从站地址=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // The slave address is kept as text, like the register address.
                        dataCollect.dP[i].TxtSAddr = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "从站地址 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的数据来源
                    rx = new Regex("数据点" + (i + 1).ToString() + "数据来源=(\\d+)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].CboDFrom = Convert.ToInt32(m.Groups[1].Value);
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "数据来源 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的查询超时
                    rx = new Regex("数据点" + (i + 1).ToString() + "查询超时=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // The query timeout is stored as text, not converted to a number.
                        dataCollect.dP[i].TxtNextDelay = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "查询超时 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的关键字
                    rx = new Regex("数据点" + (i + 1).ToString() + "关键字=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // Keyword, unit and manual-input values take any characters up to the
                        // CRLF, so they may be empty.
                        dataCollect.dP[i].TxtKeyStr = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "关键字 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的数据单位
                    rx = new Regex("数据点" + (i + 1).ToString() + "数据单位=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].TxtUinit = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "数据单位 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    //数据点i的手动输入
                    rx = new Regex("数据点" + (i + 1).ToString() + "手动输入=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        dataCollect.dP[i].uIputStr = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 数据点" + (i + 1).ToString() + "手动输入 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }
                //采集开关数据
                rx = new Regex("采集开关=(\\d+)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // PollMode comes from \d+, so values above 9 are accepted.
                    dataCollect.PollMode = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    AllStr = "\r\n 采集开关 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                rx = new Regex("Json打包方式=(\\d+)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // The JSON packing mode is parsed as an int from one or more digits.
                    dataCollect.jsonPacketFormat = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    AllStr = "\r\n Json打包方式 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                rx = new Regex("推送间隔=(\\d+)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // The push interval is checked to be digits but stored as a string.
                    dataCollect.TxtJsonPubTime = m.Groups[1].Value.ToString();
                }
                else
                {
                    AllStr = "\r\n Json采集 推送间隔 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                rx = new Regex("查询间隔=(\\d+)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // The query interval is stored as a digit string, like the push interval.
                    dataCollect.jsonInterval = m.Groups[1].Value.ToString();
                }
                else
                {
                    AllStr = "\r\n Json采集 查询间隔 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                // Only a single digit is accepted. Convert.ToInt16 then stores it in the combo
                // index.
                rx = new Regex("数据点配置=(\\d)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // Convert.ToInt16 gives a short from the single digit, so the value lies from
                    // 0 to 9.
                    dataCollect.comboBox1 = Convert.ToInt16(m.Groups[1].Value.ToString());
                }
                else
                {
                    AllStr = "\r\n Json采集 数据点配置 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                rx = new Regex("自定义轮询时间=(\\d+)\\r\\n");
                m = rx.Match(mystr);
                if (m.Groups.Count == 2)
                {
                    // The custom polling time is stored as a digit string.
                    dataCollect.PollingTime = m.Groups[1].Value.ToString();
                }
                else
                {
                    AllStr = "\r\n 自定义轮询时间 读取失败";
                    printInfo(AllStr.Replace("读取", "导入"));
                    return false;
                }
                // There are always 20 custom poll strings. pollEn, pollStr and pollCrc must each
                // hold 20 entries, and all three keys must be present for every string.
                for (int i = 0; i < 20; i++)
                {
                    // Strings are numbered 1 to 20 in the text. The letter after the number keeps
                    // the key for string 1 off the keys for strings 10 to 19.
                    rx = new Regex("自定义轮询字串" + (i + 1).ToString() + "使能=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // Only the text "true", in any letter case, enables the string. Any other
                        // value, including an empty one, disables it.
                        dataCollect.pollEn[i] = (m.Groups[1].Value.ToString().ToLower() == "true") ? true : false;
                    }
                    else
                    {
                        AllStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "使能 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    rx = new Regex("自定义轮询字串" + (i + 1).ToString() + "内容=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // The poll content is stored as written, without trimming.
                        dataCollect.pollStr[i] = m.Groups[1].Value.ToString();
                    }
                    else
                    {
                        AllStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "内容 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                    rx = new Regex("自定义轮询字串" + (i + 1).ToString() + "Crc=(.*)\\r\\n");
                    m = rx.Match(mystr);
                    if (m.Groups.Count == 2)
                    {
                        // The CRC flag uses the same rule as the enable flag: only "true" in any
                        // letter case gives true.
                        dataCollect.pollCrc[i] = (m.Groups[1].Value.ToString().ToLower() == "true") ? true : false;
                    }
                    else
                    {
                        AllStr = "\r\n 自定义轮询字串" + (i + 1).ToString() + "Crc 读取失败";
                        printInfo(AllStr.Replace("读取", "导入"));
                        return false;
                    }
                }

                // Only channel indexes 0 and 1 have a channel control to refresh. For any other
                // index, the imported channel data is stored but not shown.
                if (chanCtrlIndex < 2) chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
                // pUControl is refreshed from pFunction whatever chanCtrlIndex holds.
                pUControl.RefreshControl(pFunction);
                // The controls are refreshed only after every key has been imported, so a failed
                // import never shows half-loaded values.
                dataPoint1.RefreshControl(dataCollect);
            }
            catch (Exception ex)
            {
                // Parse failures and index errors from anywhere above end here. The exception
                // message is printed and false is returned.
                printInfo("\r\n ConvertStringToControl" + ex.Message.ToString());
                // Values written before the exception stay in pFunction, chanParmArry and
                // dataCollect. If the throw came before the refresh calls, the controls still show
                // their old contents.
                return false;
            }
            finally
            {
                // isThreadAlive is cleared on every exit path, including each early return false,
                // so the thread flag never stays set after this method.
                isThreadAlive = false;
            }

            // This is reached only when the try block ran to its end, after all the refresh calls.
            return true;
        }
    }
}
