/*
 * Parses one serial-port reply that lists the module's MQTT settings. Each setting is copied into
 * chanParmArry, one entry per channel, and the device ID goes into pFunction. A single method runs
 * a fixed series of regular expressions over the reply after removing its spaces. Most patterns
 * end in a channel number from 1 to 4, and that number picks the array entry. When a setting's
 * line is missing, a line is added to strError and that entry's field keeps its old value. An
 * exception stops the parse and is only printed, so values stored before it stay in place.
 */
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        /// <summary>
        /// strComRecv is the whole reply text and should hold every setting line for all four
        /// channels at once. chanParmArry must already hold at least four entries, because indexes
        /// 0 to 3 are written without any check. Results go into chanParmArry, pFunction.DeviceID
        /// and text appended to strError. strError is only ever appended to here, so clearing it
        /// between reads is up to the caller.
        /// </summary>
        private void analyse_mqtt_info(string strComRecv)
        {
            // Because every step sits inside one try block, a single exception skips all the
            // settings after it, not just the one that failed. A null strComRecv at the Replace
            // call or a missing array entry are two examples.
            try
            {
                // Removing every space lets the patterns be written without whitespace, so
                // "+MQTTSSL: 1, 0, 1, 0" matches as "+MQTTSSL:1,0,1,0". This step also removes
                // spaces inside quoted values such as topics, user names and passwords. Tabs and
                // line breaks are left in place.
                strComRecv = strComRecv.Replace(" ", "");
                // One line carries the SSL setting for all four channels in channel order. Each
                // value is one digit character, and the line must end with a carriage return.
                Match match1 = new Regex("\\+MQTTSSL:(\\d),(\\d),(\\d),(\\d)\\r").Match(strComRecv);
                // A failed Regex.Match returns a match that has only group 0. A group count equal
                // to the pattern's groups plus one (here 4 + 1) therefore means the line was
                // found, and every later step uses the same test.
                if (match1.Groups.Count == 5)
                {
                    // Group 1 goes to channel index 0, group 2 to index 1, and so on.
                    this.chanParmArry[0].SSLConnect1 = Convert.ToInt32(match1.Groups[1].ToString());
                    this.chanParmArry[1].SSLConnect1 = Convert.ToInt32(match1.Groups[2].ToString());
                    this.chanParmArry[2].SSLConnect1 = Convert.ToInt32(match1.Groups[3].ToString());
                    this.chanParmArry[3].SSLConnect1 = Convert.ToInt32(match1.Groups[4].ToString());
                }
                else
                    this.strError = this.strError + "\r\n 读取 MQTTSSL 参数 错误" + "\r\n";

                // Each IPPORT line ends with its channel number, so this pattern takes only the
                // line ending in ",1", and the next three take ",2" to ",4". The address is
                // whatever sits between the quotes and may be empty. The port is any run of
                // digits. Both are stored as text, so the port is not range-checked.
                Match match2 = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),1\r").Match(strComRecv);
                if (match2.Groups.Count == 3)
                {
                    this.chanParmArry[0].MqttIP1 = match2.Groups[1].ToString();
                    this.chanParmArry[0].MqttPort1 = match2.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1) + " MQTT服务器 参数 错误" + "\r\n";

                // This is the same layout for channel 2, with the trailing ",2" as the only
                // difference. Each entry is chosen by its channel number, not by where its line
                // sits in the reply.
                Match match3 = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),2\r").Match(strComRecv);
                if (match3.Groups.Count == 3)
                {
                    this.chanParmArry[1].MqttIP1 = match3.Groups[1].ToString();
                    this.chanParmArry[1].MqttPort1 = match3.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道2 MQTT服务器 参数 错误" + "\r\n";

                Match match4 = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),3\r").Match(strComRecv);
                if (match4.Groups.Count == 3)
                {
                    this.chanParmArry[2].MqttIP1 = match4.Groups[1].ToString();
                    this.chanParmArry[2].MqttPort1 = match4.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道3 MQTT服务器 参数 错误" + "\r\n";

                Match match5 = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),4\r").Match(strComRecv);
                if (match5.Groups.Count == 3)
                {
                    this.chanParmArry[3].MqttIP1 = match5.Groups[1].ToString();
                    this.chanParmArry[3].MqttPort1 = match5.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道4 MQTT服务器 参数 错误" + "\r\n";

                // The client ID may be empty, because the quoted group allows zero characters. If
                // the reply repeats a channel's line, Regex.Match uses the first one.
                Match match6 = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",1\r").Match(strComRecv);
                if (match6.Groups.Count == 2)
                    this.chanParmArry[0].ClientID1 = match6.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1) + " CLIENTID 参数 错误" + "\r\n";

                Match match7 = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",2\r").Match(strComRecv);
                if (match7.Groups.Count == 2)
                    this.chanParmArry[1].ClientID1 = match7.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道2 CLIENTID 参数 错误" + "\r\n";

                Match match8 = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",3\r").Match(strComRecv);
                if (match8.Groups.Count == 2)
                    this.chanParmArry[2].ClientID1 = match8.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道3 CLIENTID 参数 错误" + "\r\n";

                Match match9 = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",4\r").Match(strComRecv);
                if (match9.Groups.Count == 2)
                    this.chanParmArry[3].ClientID1 = match9.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道4 CLIENTID 参数 错误" + "\r\n";

                // The user name and password are two quoted fields followed by the channel number.
                // Both are stored as text, with any spaces already removed by the step above.
                Match match10 = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",1\r").Match(strComRecv);
                if (match10.Groups.Count == 3)
                {
                    this.chanParmArry[0].mqttuserid1 = match10.Groups[1].ToString();
                    this.chanParmArry[0].mqttpassword1 = match10.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1) + " MQTT用户名密码  错误" + "\r\n";

                // Channel 2's credentials fill index 1. A missing line leaves that entry's earlier
                // user name and password in place.
                Match match11 = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",2\r").Match(strComRecv);
                if (match11.Groups.Count == 3)
                {
                    this.chanParmArry[1].mqttuserid1 = match11.Groups[1].ToString();
                    this.chanParmArry[1].mqttpassword1 = match11.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道2 MQTT用户名密码  错误" + "\r\n";

                Match match12 = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",3\r").Match(strComRecv);
                if (match12.Groups.Count == 3)
                {
                    this.chanParmArry[2].mqttuserid1 = match12.Groups[1].ToString();
                    this.chanParmArry[2].mqttpassword1 = match12.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道3 MQTT用户名密码  错误" + "\r\n";

                Match match13 = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",4\r").Match(strComRecv);
                if (match13.Groups.Count == 3)
                {
                    this.chanParmArry[3].mqttuserid1 = match13.Groups[1].ToString();
                    this.chanParmArry[3].mqttpassword1 = match13.Groups[2].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道4 MQTT用户名密码  错误" + "\r\n";

                // There are two publish topics per channel; topic (0 or 1) and channel (0 to 3)
                // count from 0. The reply field order is
                // +MQTTPUB:flag,"topic",a,b,topicNo,channel.
                for (int topic = 0; topic < 2; ++topic)
                {
                    // Topic is the outer loop, so all four channels get their first topic before
                    // any channel gets its second. This order matters because both topics write
                    // Keepdialog1, so a matched second-topic line overwrites the first-topic
                    // value. For example, if channel 2's first-topic line has 0 in its fourth
                    // field and its second-topic line has 1, chanParmArry[1].Keepdialog1 ends as
                    // 1.
                    for (int channel = 0; channel < 4; ++channel)
                    {
                        // The pattern is built for each topic and channel pair using one-based
                        // numbers. For topic 0 and channel 2 it ends in ",1,3" and a carriage
                        // return. So "+MQTTPUB:1,\"a/b\",1,0,1,3" followed by a carriage return
                        // fills chanParmArry[2] with topic a/b, switch 1 and Keepdialog1 0.
                        string pattern = "\\+MQTTPUB:(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)," + (topic + 1).ToString() + "," + (channel + 1).ToString() + "\r";
                        Match match14 = new Regex(pattern).Match(strComRecv);
                        // A successful match has four capture groups plus group 0, making five.
                        if (match14.Groups.Count == 5)
                        {
                            if (topic == 0)
                            {
                                // Group 1 is the leading flag. Only a flag of exactly 1 keeps the
                                // parsed third field as the switch value.
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].pubtxt1 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].Keepdialog1 = Convert.ToInt32(match14.Groups[4].ToString());
                                    // Group 3 feeds the switch and group 4 feeds Keepdialog1,
                                    // which is the reverse of the order in which the two lines are
                                    // written.
                                    this.chanParmArry[channel].pubSwitch1 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].pubtxt1 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].Keepdialog1 = Convert.ToInt32(match14.Groups[4].ToString());
                                    // Any flag other than 1 stores 3 in the switch, whatever group
                                    // 3 held. The topic text and Keepdialog1 are still taken from
                                    // the reply.
                                    this.chanParmArry[channel].pubSwitch1 = 3;
                                }
                            }
                            else if (topic == 1)
                            {
                                // The second topic uses the same flag rule and fills the
                                // secondePubTopic1 and secondPubSwitch1 fields.
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].secondePubTopic1 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].Keepdialog1 = Convert.ToInt32(match14.Groups[4].ToString());
                                    this.chanParmArry[channel].secondPubSwitch1 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].secondePubTopic1 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].Keepdialog1 = Convert.ToInt32(match14.Groups[4].ToString());
                                    // As with the first topic, a flag other than 1 stores 3 in
                                    // secondPubSwitch1, while Keepdialog1 is still overwritten.
                                    this.chanParmArry[channel].secondPubSwitch1 = 3;
                                }
                            }
                        }
                        else
                            this.strError = this.strError + "\r\n 读取 通道" + (channel + 1) + " 推送主题" + (topic + 1) + " 错误" + "\r\n";
                    }
                }

                // There are five subscriptions per channel. slot selects the Subtxt/SubQos slot
                // (0 to slot 1, through 4 to slot 5), and channel selects the channel. The reply
                // field order is +MQTTSUB:flag,"topic",qos,subNo,channel.
                for (int slot = 0; slot < 5; ++slot)
                {
                    // For each slot, all four channels are read before moving on to the next slot.
                    // Each channel and slot pair has its own line, so 20 patterns are run. Each
                    // missing line adds its own strError entry naming the channel and the slot.
                    for (int channel = 0; channel < 4; ++channel)
                    {
                        // For example, slot 2 and channel 0 build a pattern ending in ",3,1". Then
                        // "+MQTTSUB:1,\"x\",2,3,1" followed by a carriage return sets Subtxt3 to x
                        // and SubQos3 to 2 on chanParmArry[0].
                        string pattern = "\\+MQTTSUB:(\\d),\\\"([^\\\"]*)\\\",(\\d)," + (slot + 1).ToString() + "," + (channel + 1).ToString() + "\r";
                        Match match14 = new Regex(pattern).Match(strComRecv);
                        // A successful match has three capture groups plus group 0, making four.
                        if (match14.Groups.Count == 4)
                        {
                            // The five separate if statements act as a switch on slot, and exactly
                            // one of them runs for each slot value.
                            if (slot == 0)
                            {
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].Subtxt1 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos1 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].Subtxt1 = match14.Groups[2].ToString();
                                    // A flag other than 1 stores 3 as the QoS instead of group 3,
                                    // but the topic text is still kept. The same rule holds for
                                    // slots 2 to 5 below.
                                    this.chanParmArry[channel].SubQos1 = 3;
                                }
                            }
                            if (slot == 1)
                            {
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].Subtxt2 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos2 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].Subtxt2 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos2 = 3;
                                }
                            }
                            if (slot == 2)
                            {
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].Subtxt3 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos3 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].Subtxt3 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos3 = 3;
                                }
                            }
                            if (slot == 3)
                            {
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].Subtxt4 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos4 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].Subtxt4 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos4 = 3;
                                }
                            }
                            if (slot == 4)
                            {
                                if (Convert.ToInt32(match14.Groups[1].ToString()) == 1)
                                {
                                    this.chanParmArry[channel].Subtxt5 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos5 = Convert.ToInt32(match14.Groups[3].ToString());
                                }
                                else
                                {
                                    this.chanParmArry[channel].Subtxt5 = match14.Groups[2].ToString();
                                    this.chanParmArry[channel].SubQos5 = 3;
                                }
                            }
                        }
                        else
                            this.strError = this.strError + "\r\n 读取 通道" + (channel + 1) + "  订阅主题" + (slot + 1) + "  错误" + "\r\n";
                    }
                }

                // The will line holds a quoted topic, a quoted message and then two single digits
                // for QoS and the keep flag, and it ends with the channel number. Both digits are
                // stored as given, so a QoS of 9 would not be rejected here.
                Match match15 = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),1\r").Match(strComRecv);
                if (match15.Groups.Count == 5)
                {
                    this.chanParmArry[0].willtopic1 = match15.Groups[1].ToString();
                    this.chanParmArry[0].willmessage1 = match15.Groups[2].ToString();
                    this.chanParmArry[0].willqos1 = Convert.ToInt32(match15.Groups[3].ToString());
                    this.chanParmArry[0].KeepwillEn1 = Convert.ToInt32(match15.Groups[4].ToString());
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1) + " 遗嘱  错误" + "\r\n";

                // This is channel 2's will line. The trailing digit selects index 1, not the
                // line's position in the reply.
                Match match16 = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),2\r").Match(strComRecv);
                if (match16.Groups.Count == 5)
                {
                    this.chanParmArry[1].willtopic1 = match16.Groups[1].ToString();
                    this.chanParmArry[1].willmessage1 = match16.Groups[2].ToString();
                    this.chanParmArry[1].willqos1 = Convert.ToInt32(match16.Groups[3].ToString());
                    this.chanParmArry[1].KeepwillEn1 = Convert.ToInt32(match16.Groups[4].ToString());
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道2 遗嘱  错误" + "\r\n";

                Match match17 = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),3\r").Match(strComRecv);
                if (match17.Groups.Count == 5)
                {
                    this.chanParmArry[2].willtopic1 = match17.Groups[1].ToString();
                    this.chanParmArry[2].willmessage1 = match17.Groups[2].ToString();
                    this.chanParmArry[2].willqos1 = Convert.ToInt32(match17.Groups[3].ToString());
                    this.chanParmArry[2].KeepwillEn1 = Convert.ToInt32(match17.Groups[4].ToString());
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道3 遗嘱  错误" + "\r\n";

                Match match18 = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),4\r").Match(strComRecv);
                if (match18.Groups.Count == 5)
                {
                    this.chanParmArry[3].willtopic1 = match18.Groups[1].ToString();
                    this.chanParmArry[3].willmessage1 = match18.Groups[2].ToString();
                    this.chanParmArry[3].willqos1 = Convert.ToInt32(match18.Groups[3].ToString());
                    this.chanParmArry[3].KeepwillEn1 = Convert.ToInt32(match18.Groups[4].ToString());
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道4 遗嘱  错误" + "\r\n";

                // The clean-session flag is one digit per channel and is stored unchanged in
                // cleardialog1.
                Match match19 = new Regex("\\+CLEANSESSION:(\\d),1\r").Match(strComRecv);
                if (match19.Groups.Count == 2)
                    this.chanParmArry[0].cleardialog1 = Convert.ToInt32(match19.Groups[1].ToString());
                else
                    this.strError = this.strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1) + " 清除会话标志  错误" + "\r\n";

                Match match20 = new Regex("\\+CLEANSESSION:(\\d),2\r").Match(strComRecv);
                if (match20.Groups.Count == 2)
                    this.chanParmArry[1].cleardialog1 = Convert.ToInt32(match20.Groups[1].ToString());
                else
                    this.strError = this.strError + "\r\n 读取 通道2 清除会话标志  错误" + "\r\n";

                Match match21 = new Regex("\\+CLEANSESSION:(\\d),3\r").Match(strComRecv);
                if (match21.Groups.Count == 2)
                    this.chanParmArry[2].cleardialog1 = Convert.ToInt32(match21.Groups[1].ToString());
                else
                    this.strError = this.strError + "\r\n 读取 通道3 清除会话标志  错误" + "\r\n";

                Match match22 = new Regex("\\+CLEANSESSION:(\\d),4\r").Match(strComRecv);
                if (match22.Groups.Count == 2)
                    this.chanParmArry[3].cleardialog1 = Convert.ToInt32(match22.Groups[1].ToString());
                else
                    this.strError = this.strError + "\r\n 读取 通道4 清除会话标志  错误" + "\r\n";

                // The keep-alive value may have several digits. It is stored as text without
                // conversion, so it is not range-checked and cannot overflow here.
                Match match23 = new Regex("\\+MQTTKEEP:(\\d+),1\r").Match(strComRecv);
                if (match23.Groups.Count == 2)
                    this.chanParmArry[0].Mqttheart1 = match23.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道1 MQTT协议心跳  错误" + "\r\n";

                Match match24 = new Regex("\\+MQTTKEEP:(\\d+),2\r").Match(strComRecv);
                if (match24.Groups.Count == 2)
                    this.chanParmArry[1].Mqttheart1 = match24.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道2 MQTT协议心跳  错误" + "\r\n";

                Match match25 = new Regex("\\+MQTTKEEP:(\\d+),3\r").Match(strComRecv);
                if (match25.Groups.Count == 2)
                    this.chanParmArry[2].Mqttheart1 = match25.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道3 MQTT协议心跳  错误" + "\r\n";

                Match match26 = new Regex("\\+MQTTKEEP:(\\d+),4\r").Match(strComRecv);
                if (match26.Groups.Count == 2)
                    this.chanParmArry[3].Mqttheart1 = match26.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道4 MQTT协议心跳  错误" + "\r\n";

                // The ALYMQTT line holds a one-digit mode followed by three quoted strings, and it
                // ends with the channel number.
                Match match27 = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",1\r").Match(strComRecv);
                if (match27.Groups.Count == 5)
                {
                    this.chanParmArry[0].ALYStateModeSelected1 = Convert.ToInt32(match27.Groups[1].ToString());
                    this.chanParmArry[0].ALYProductKey1 = match27.Groups[2].ToString();
                    this.chanParmArry[0].ALYDeviceSecret1 = match27.Groups[3].ToString();
                    this.chanParmArry[0].ALYDeviceName1 = match27.Groups[4].ToString();
                    // The same three quoted strings are copied a second time into the ONENET
                    // fields. For "+ALYMQTT:1,\"p\",\"s\",\"n\",1", both ALYProductKey1 and
                    // ONENETProductKey1 become p, both ALYDeviceSecret1 and ONENETClientId1 become
                    // s, and both ALYDeviceName1 and ONENETUsername1 become n. The mode digit is
                    // the only value that is not duplicated.
                    this.chanParmArry[0].ONENETProductKey1 = match27.Groups[2].ToString();
                    this.chanParmArry[0].ONENETClientId1 = match27.Groups[3].ToString();
                    this.chanParmArry[0].ONENETUsername1 = match27.Groups[4].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道1 阿里云直连参数  错误" + "\r\n";

                Match match28 = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",2\r").Match(strComRecv);
                if (match28.Groups.Count == 5)
                {
                    this.chanParmArry[1].ALYStateModeSelected1 = Convert.ToInt32(match28.Groups[1].ToString());
                    this.chanParmArry[1].ALYProductKey1 = match28.Groups[2].ToString();
                    this.chanParmArry[1].ALYDeviceSecret1 = match28.Groups[3].ToString();
                    this.chanParmArry[1].ALYDeviceName1 = match28.Groups[4].ToString();
                    this.chanParmArry[1].ONENETProductKey1 = match28.Groups[2].ToString();
                    this.chanParmArry[1].ONENETClientId1 = match28.Groups[3].ToString();
                    this.chanParmArry[1].ONENETUsername1 = match28.Groups[4].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道2 阿里云直连参数  错误" + "\r\n";

                Match match29 = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",3\r").Match(strComRecv);
                if (match29.Groups.Count == 5)
                {
                    this.chanParmArry[2].ALYStateModeSelected1 = Convert.ToInt32(match29.Groups[1].ToString());
                    this.chanParmArry[2].ALYProductKey1 = match29.Groups[2].ToString();
                    this.chanParmArry[2].ALYDeviceSecret1 = match29.Groups[3].ToString();
                    this.chanParmArry[2].ALYDeviceName1 = match29.Groups[4].ToString();
                    this.chanParmArry[2].ONENETProductKey1 = match29.Groups[2].ToString();
                    this.chanParmArry[2].ONENETClientId1 = match29.Groups[3].ToString();
                    this.chanParmArry[2].ONENETUsername1 = match29.Groups[4].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道3 阿里云直连参数  错误" + "\r\n";

                Match match30 = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",4\r").Match(strComRecv);
                if (match30.Groups.Count == 5)
                {
                    this.chanParmArry[3].ALYStateModeSelected1 = Convert.ToInt32(match30.Groups[1].ToString());
                    this.chanParmArry[3].ALYProductKey1 = match30.Groups[2].ToString();
                    this.chanParmArry[3].ALYDeviceSecret1 = match30.Groups[3].ToString();
                    this.chanParmArry[3].ALYDeviceName1 = match30.Groups[4].ToString();
                    this.chanParmArry[3].ONENETProductKey1 = match30.Groups[2].ToString();
                    this.chanParmArry[3].ONENETClientId1 = match30.Groups[3].ToString();
                    this.chanParmArry[3].ONENETUsername1 = match30.Groups[4].ToString();
                }
                else
                    this.strError = this.strError + "\r\n 读取 通道4 阿里云直连参数  错误" + "\r\n";

                // The region ID is a quoted string for each channel. Empty quotes still match, and
                // an empty string is stored.
                Match match31 = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",1\r").Match(strComRecv);
                if (match31.Groups.Count == 2)
                    this.chanParmArry[0].RegionID1 = match31.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道1 阿里云服务器参数  错误" + "\r\n";

                Match match32 = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",2\r").Match(strComRecv);
                if (match32.Groups.Count == 2)
                    this.chanParmArry[1].RegionID1 = match32.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道2 阿里云服务器参数  错误" + "\r\n";

                Match match33 = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",3\r").Match(strComRecv);
                if (match33.Groups.Count == 2)
                    this.chanParmArry[2].RegionID1 = match33.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道3 阿里云服务器参数  错误" + "\r\n";

                Match match34 = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",4\r").Match(strComRecv);
                if (match34.Groups.Count == 2)
                    this.chanParmArry[3].RegionID1 = match34.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 通道4 阿里云服务器参数  错误" + "\r\n";

                // The first pattern needs a fixed label, then three tab characters, before
                // BLOCKINFO. One tab is written as the regex escape and two are literal tab
                // characters. Tabs survive the space removal above, so they must really be present
                // in the reply for this pattern to match.
                Regex regex1 = new Regex("阿里云屏蔽订阅\\t\t\t\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                Regex regex2 = new Regex("\\+BLOCKINFO:(\\d),(\\d),(\\d),(\\d)");
                Match match35 = regex1.Match(strComRecv);
                Match match36 = regex2.Match(strComRecv);
                // The labelled form is preferred. If both forms appear, the values come from the
                // labelled line even when a bare BLOCKINFO line comes earlier. The bare form is
                // used only when no labelled line exists. In both cases, all four channels' values
                // come from a single line.
                if (match35.Groups.Count == 5)
                {
                    // Group.Value is used here instead of ToString, and both return the captured
                    // text.
                    this.chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(match35.Groups[1].Value);
                    this.chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(match35.Groups[2].Value);
                    this.chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(match35.Groups[3].Value);
                    this.chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(match35.Groups[4].Value);
                }
                else if (match36.Groups.Count == 5)
                {
                    // The bare form carries the same four single digits, in channel order.
                    this.chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(match36.Groups[1].Value);
                    this.chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(match36.Groups[2].Value);
                    this.chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(match36.Groups[3].Value);
                    this.chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(match36.Groups[4].Value);
                }
                else
                    this.strError = this.strError + "\r\n 读取 阿里云屏蔽非订阅主题 错误" + "\r\n";

                // The device ID is stored on pFunction rather than on a channel entry, so there is
                // one value for the whole reply.
                Match match37 = new Regex("\\+DEVICEID:\\\"([^\\\"]*)\\\"\r").Match(strComRecv);
                if (match37.Groups.Count == 2)
                    this.pFunction.DeviceID = match37.Groups[1].ToString();
                else
                    this.strError = this.strError + "\r\n 读取 DEVICEID 参数 错误" + "\r\n";
                // On an LTE200L with a versionNumber below 369, the publish-ID settings are not
                // parsed at all. Their fields keep their earlier values and no errors are added
                // for them. Every other equip value, and an LTE200L from version 369 up, takes the
                // else branch.
                if (this.equip == eName.LTE200L && this.versionNumber < 369)
                {
                }
                else
                {
                    // Publish-ID lines give the channel first and then the topic number (1 or 2),
                    // which is the reverse of the MQTTPUB field order. Unlike the earlier
                    // patterns, these need a carriage return followed by a line feed, so a line
                    // ending in a carriage return alone counts as missing.
                    Match match14 = new Regex("\\+MQTTPUBID:1,1,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match14.Groups.Count == 3)
                    {
                        // Group 1 is a one-digit enable value, and group 2 is the quoted text,
                        // which may be empty.
                        this.chanParmArry[0].sendTopicEn1 = Convert.ToInt32(match14.Groups[1].ToString());
                        this.chanParmArry[0].sendTopic1Split1 = match14.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道1 第1推送主题 区分协议 错误" + "\r\n";

                    // Topic 2 of the same channel fills the sendTopic2 fields instead of the
                    // sendTopic1 ones.
                    Match match38 = new Regex("\\+MQTTPUBID:1,2,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match38.Groups.Count == 3)
                    {
                        this.chanParmArry[0].sendTopic2En1 = Convert.ToInt32(match38.Groups[1].ToString());
                        this.chanParmArry[0].sendTopic2Split1 = match38.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道1 第2推送主题 区分协议 错误" + "\r\n";

                    // The first number in each line minus one gives the array index, so this
                    // channel 2 line writes index 1. The rest follow the same pattern up to
                    // channel 4.
                    Match match39 = new Regex("\\+MQTTPUBID:2,1,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match39.Groups.Count == 3)
                    {
                        this.chanParmArry[1].sendTopicEn1 = Convert.ToInt32(match39.Groups[1].ToString());
                        this.chanParmArry[1].sendTopic1Split1 = match39.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道2 第1推送主题 区分协议 错误" + "\r\n";

                    Match match40 = new Regex("\\+MQTTPUBID:2,2,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match40.Groups.Count == 3)
                    {
                        this.chanParmArry[1].sendTopic2En1 = Convert.ToInt32(match40.Groups[1].ToString());
                        this.chanParmArry[1].sendTopic2Split1 = match40.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道2 第2推送主题 区分协议 错误" + "\r\n";

                    Match match41 = new Regex("\\+MQTTPUBID:3,1,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match41.Groups.Count == 3)
                    {
                        this.chanParmArry[2].sendTopicEn1 = Convert.ToInt32(match41.Groups[1].ToString());
                        this.chanParmArry[2].sendTopic1Split1 = match41.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道3 第1推送主题 区分协议 错误" + "\r\n";

                    Match match42 = new Regex("\\+MQTTPUBID:3,2,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match42.Groups.Count == 3)
                    {
                        this.chanParmArry[2].sendTopic2En1 = Convert.ToInt32(match42.Groups[1].ToString());
                        this.chanParmArry[2].sendTopic2Split1 = match42.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道3 第2推送主题 区分协议 错误" + "\r\n";

                    Match match43 = new Regex("\\+MQTTPUBID:4,1,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match43.Groups.Count == 3)
                    {
                        this.chanParmArry[3].sendTopicEn1 = Convert.ToInt32(match43.Groups[1].ToString());
                        this.chanParmArry[3].sendTopic1Split1 = match43.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道4 第1推送主题 区分协议 错误" + "\r\n";

                    Match match44 = new Regex("\\+MQTTPUBID:4,2,(\\d),\\\"([^\\\"]*)\\\"\r\n").Match(strComRecv);
                    if (match44.Groups.Count == 3)
                    {
                        this.chanParmArry[3].sendTopic2En1 = Convert.ToInt32(match44.Groups[1].ToString());
                        this.chanParmArry[3].sendTopic2Split1 = match44.Groups[2].ToString();
                    }
                    else
                        this.strError = this.strError + "\r\n 读取 通道4 第2推送主题 区分协议 错误" + "\r\n";
                }
            }
            catch (System.Exception ex)
            {
                // The exception message goes to Printf and is not added to strError. Values stored
                // before the throw stay in chanParmArry, and later settings keep their earlier
                // values.
                this.Printf("\r\n ReadMqttAllParameter" + ex.Message.ToString());
            }
        }
    }
}
