/*
 * Parses one captured reply holding a module's MQTT settings and copies each value into the four
 * per-channel entries of chanParmArry, plus a device ID into pFunction. Each setting is found by
 * its own regular expression. The expression is keyed on a "+KEYWORD:" prefix and, for per-channel
 * items, ends in a channel number, and for publish and subscribe items also a slot number, just
 * before a carriage return. Parsing runs top to bottom inside one try block. Per-setting messages
 * are appended to strError, while an exception stops every later setting and is reported through
 * Printf. Whether the SSL and MQTTPUBID blocks run depends on versionNumber and equip.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Expects strComRecv to hold the whole reply at once, because each pattern searches the
        /// entire text for its first occurrence and the order of lines in the reply does not
        /// matter. Results are written in place into chanParmArry[0] to chanParmArry[3] and
        /// pFunction, and nothing is returned, so callers read the parsed values from those shared
        /// objects and any messages from strError afterwards.
        /// </summary>
        private void analyse_mqtt_info(string strComRecv)
        {
            // Everything below shares one try block, so a thrown conversion skips all later
            // settings rather than only the one that failed.
            try
            {
                // Removes every space before matching, so none of the patterns allow for spaces,
                // and spaces inside quoted values such as topics, client IDs or passwords are
                // dropped as well. Tabs and line breaks are kept, which the carriage-return
                // terminators and the labelled BLOCKINFO pattern depend on.
                strComRecv = strComRecv.Replace(" ", "");

                //MQTTSSL
                if (versionNumber >= 138)
                {
                    // Read only from firmware version 138 onward. One line lists a single-digit
                    // flag for each of channels 1 to 4 in order, e.g. "+MQTTSSL:1,0,0,1\r" sets
                    // SSLConnect1 to 1, 0, 0, 1 for indices 0 to 3.
                    Regex rSsl = new Regex(@"\+MQTTSSL\:(\d),(\d),(\d),(\d)\r");
                    Match mSsl = rSsl.Match(strComRecv);
                    if (mSsl.Groups.Count == 5)
                    {
                        // Each group is exactly one digit, so Convert.ToInt32 yields 0 to 9 here
                        // and cannot overflow.
                        chanParmArry[0].SSLConnect1 = Convert.ToInt32(mSsl.Groups[1].ToString());
                        chanParmArry[1].SSLConnect1 = Convert.ToInt32(mSsl.Groups[2].ToString());
                        chanParmArry[2].SSLConnect1 = Convert.ToInt32(mSsl.Groups[3].ToString());
                        chanParmArry[3].SSLConnect1 = Convert.ToInt32(mSsl.Groups[4].ToString());
                    }
                    else
                    {
                        // Messages are accumulated rather than thrown, so parsing goes on with the
                        // next setting.
                        strError += "\r\n " + "读取 MQTTSSL 参数 错误" + "\r\n";
                    }
                }
 
                //mqtt id

                Regex r9 = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),1\r");
                // The trailing ",1\r" selects channel 1. In "+IPPORT:"host",1883,2\r" the number
                // right before the carriage return is 2, so only the channel-2 pattern below
                // matches that line. The address is everything between the quotes and the port is
                // all following digits, both kept as strings with no range check.
                Match m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[0].MqttIP1 = m9.Groups[1].ToString();
                    chanParmArry[0].MqttPort1 = m9.Groups[2].ToString();

                }
                else
                {
                    // The channel number shown in this message comes from chanCtrlIndex, while the
                    // messages for channels 2 to 4 use fixed numbers.
                    strError += "\r\n " + "读取 通道" + (chanCtrlIndex + 1) + " MQTT服务器 参数 错误" + "\r\n";
                }

                // Same pattern for channel 2. The r9 and m9 variables are reused for every
                // single-line setting in the rest of the method.
                r9 = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[1].MqttIP1 = m9.Groups[1].ToString();
                    chanParmArry[1].MqttPort1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道2 MQTT服务器 参数 错误" + "\r\n";
                }

                // Channel 3 server address and port, stored in chanParmArry[2].
                r9 = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[2].MqttIP1 = m9.Groups[1].ToString();
                    chanParmArry[2].MqttPort1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道3 MQTT服务器 参数 错误" + "\r\n";
                }

                // Channel 4 server address and port, stored in chanParmArry[3]; the array index is
                // always the channel number minus one.
                r9 = new Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[3].MqttIP1 = m9.Groups[1].ToString();
                    chanParmArry[3].MqttPort1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道4 MQTT服务器 参数 错误" + "\r\n";
                }

                // Client ID per channel: the quoted text followed by the channel number. An empty
                // pair of quotes still matches and stores an empty string.
                r9 = new Regex(@"\+CLIENTID:\""([^\""]*)\"",1\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[0].ClientID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道" + (chanCtrlIndex + 1) + " CLIENTID 参数 错误" + "\r\n";
                }

                // Channel 2 client ID. As with IPPORT, only the digit right before the carriage
                // return tells the channels apart.
                r9 = new Regex(@"\+CLIENTID:\""([^\""]*)\"",2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[1].ClientID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 CLIENTID 参数 错误" + "\r\n";
                }

                r9 = new Regex(@"\+CLIENTID:\""([^\""]*)\"",3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[2].ClientID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 CLIENTID 参数 错误" + "\r\n";
                }

                r9 = new Regex(@"\+CLIENTID:\""([^\""]*)\"",4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[3].ClientID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 CLIENTID 参数 错误" + "\r\n";
                }
                // mqtt usename and password
                r9 = new Regex(@"\+USERPWD\:\""([^\""]*)\""\,\""([^\""]*)\"",1\r");
                // Username and password are two quoted fields in that order. The pattern [^\"]*
                // stops at the first double quote, so a value containing one would not match this
                // pattern.
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[0].mqttuserid1 = m9.Groups[1].ToString();
                    // The second quoted field becomes the password; both values are kept exactly
                    // as received apart from the earlier space removal.
                    chanParmArry[0].mqttpassword1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道" + (chanCtrlIndex + 1) + " MQTT用户名密码  错误" + "\r\n";
                }

                // Channel 2 credentials go to chanParmArry[1], using the same two-field layout.
                r9 = new Regex(@"\+USERPWD\:\""([^\""]*)\""\,\""([^\""]*)\"",2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[1].mqttuserid1 = m9.Groups[1].ToString();
                    chanParmArry[1].mqttpassword1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道2 MQTT用户名密码  错误" + "\r\n";
                }

                r9 = new Regex(@"\+USERPWD\:\""([^\""]*)\""\,\""([^\""]*)\"",3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[2].mqttuserid1 = m9.Groups[1].ToString();
                    chanParmArry[2].mqttpassword1 = m9.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n " + "读取 通道3 MQTT用户名密码  错误" + "\r\n";
                }

                r9 = new Regex(@"\+USERPWD\:\""([^\""]*)\""\,\""([^\""]*)\"",4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 3)
                {
                    chanParmArry[3].mqttuserid1 = m9.Groups[1].ToString();
                    chanParmArry[3].mqttpassword1 = m9.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 MQTT用户名密码  错误" + "\r\n";
                }

                //mqtt推送
                for (int j = 0; j < 2; j++)
                {

                    for (int i = 0; i < 4; i++)
                    {
                        // Builds the pattern for publish slot j+1 of channel i+1. For j=1, i=2 it
                        // ends in ",2,3" and a literal carriage return, so it only matches the
                        // second topic line of channel 3. Group 1 is a flag digit, group 2 the
                        // topic, groups 3 and 4 single digits.
                        String rexstr = @"\+MQTTPUB\:(\d),\""([^\""]*)\"",(\d),(\d)," + (j + 1) + "," + (i + 1) + "\r";
                        Regex r10 = new Regex(rexstr);
                        Match m10 = r10.Match(strComRecv);
                        if (m10.Groups.Count == 5)
                        {
                            // j chooses the field set: the j==0 pass fills the first topic fields
                            // and the j==1 pass fills the second.
                            if (j == 0)
                            {
                                // When the flag digit is 1, pubSwitch1 takes the third field. Any
                                // other flag stores 3 instead, while the topic text and
                                // Keepdialog1 are copied in both cases.
                                if (Convert.ToInt32(m10.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].pubtxt1 = m10.Groups[2].ToString();

                                    chanParmArry[i].Keepdialog1 = Convert.ToInt32(m10.Groups[4].ToString());
                                    chanParmArry[i].pubSwitch1 = Convert.ToInt32(m10.Groups[3].ToString());
                                }
                                else
                                {
                                    // Topic text is still stored when the flag is not 1, so the
                                    // field keeps the module's value either way.
                                    chanParmArry[i].pubtxt1 = m10.Groups[2].ToString();

                                    chanParmArry[i].Keepdialog1 = Convert.ToInt32(m10.Groups[4].ToString());
                                    chanParmArry[i].pubSwitch1 = 3;
                                }
                            }
                            else if (j == 1)
                            {
                                // Same flag rule for the second topic: 1 keeps the parsed digit in
                                // secondPubSwitch1, anything else stores 3.
                                if (Convert.ToInt32(m10.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].secondePubTopic1 = m10.Groups[2].ToString();

                                    // Keepdialog1 is shared by both slots, so for each channel the
                                    // value from the second topic line replaces the one written in
                                    // the j==0 pass.
                                    chanParmArry[i].Keepdialog1 = Convert.ToInt32(m10.Groups[4].ToString());
                                    chanParmArry[i].secondPubSwitch1 = Convert.ToInt32(m10.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].secondePubTopic1 = m10.Groups[2].ToString();

                                    chanParmArry[i].Keepdialog1 = Convert.ToInt32(m10.Groups[4].ToString());
                                    // Marker value 3 again replaces the parsed digit for a flag
                                    // other than 1, matching the first-slot rule.
                                    chanParmArry[i].secondPubSwitch1 = 3;
                                }
                            }
                        }
                        else
                        {
                            // The message is built from the loop counters, so it names both the
                            // channel (i+1) and the topic slot (j+1).
                            strError += "\r\n " + "读取 通道" + (i + 1) + " 推送主题" + (j + 1) + " 错误" + "\r\n";
                        }
                    }

                }
                //mqtt订阅
                for (int j = 0; j < 5; j++)
                {

                    for (int i = 0; i < 4; i++)
                    {
                        // Pattern for subscription slot j+1 (1 to 5) of channel i+1. For example,
                        // j=4, i=0 matches a line ending in ",5,1" and a carriage return. Group 1
                        // is a flag, group 2 the topic and group 3 one digit, so a match has four
                        // groups counting the whole match.
                        String rexstr = @"\+MQTTSUB\:(\d),\""([^\""]*)\"",(\d)," + (j + 1) + "," + (i + 1) + "\r";
                        Regex r11 = new Regex(rexstr);
                        Match m11 = r11.Match(strComRecv);
                        if (m11.Groups.Count == 4)
                        {
                            // Each slot has its own Subtxt/SubQos pair numbered j+1. The separate
                            // if blocks never both run, because j has a single value per pass.
                            if (j == 0)
                            {
                                // A flag of 1 keeps the parsed digit as the QoS. Any other flag
                                // stores 3 in the slot's SubQos field, and the topic is copied in
                                // both cases.
                                if (Convert.ToInt32(m11.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt1 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos1 = Convert.ToInt32(m11.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt1 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos1 = 3;
                                }
                            }
                            // Second subscription slot; same flag rule, written to Subtxt2 and
                            // SubQos2.
                            if (j == 1)
                            {
                                if (Convert.ToInt32(m11.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt2 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos2 = Convert.ToInt32(m11.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt2 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos2 = 3;
                                }
                            }
                            // Third subscription slot; same flag rule, written to Subtxt3 and
                            // SubQos3.
                            if (j == 2)
                            {
                                if (Convert.ToInt32(m11.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt3 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos3 = Convert.ToInt32(m11.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt3 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos3 = 3;
                                }
                            }
                            // Fourth subscription slot; same flag rule, written to Subtxt4 and
                            // SubQos4.
                            if (j == 3)
                            {
                                if (Convert.ToInt32(m11.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt4 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos4 = Convert.ToInt32(m11.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt4 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos4 = 3;
                                }
                            }
                            // Fifth slot, the last one the loop reaches because j stops at 4.
                            if (j == 4)
                            {
                                if (Convert.ToInt32(m11.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt5 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos5 = Convert.ToInt32(m11.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt5 = m11.Groups[2].ToString();

                                    chanParmArry[i].SubQos5 = 3;
                                }
                            }
                        }
                        else
                        {
                            // Like the publish loop, the message names both the channel and the
                            // subscription slot from the counters.
                            strError += "\r\n " + "读取 通道" + (i + 1) + "  订阅主题" + (j + 1) + "  错误" + "\r\n";
                        }
                    }

                }
                //遗嘱
                r9 = new Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),1\r");
                // Will settings: a quoted topic and message, then two single digits stored as
                // willqos1 and KeepwillEn1, then the channel number.
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[0].willtopic1 = m9.Groups[1].ToString();
                    chanParmArry[0].willmessage1 = m9.Groups[2].ToString();

                    // Both numeric fields are single digits, so the conversions yield 0 to 9.
                    chanParmArry[0].willqos1 = Convert.ToInt32(m9.Groups[3].ToString());
                    chanParmArry[0].KeepwillEn1 = Convert.ToInt32(m9.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道" + (chanCtrlIndex + 1) + " 遗嘱  错误" + "\r\n";
                }

                // Channel 2 will settings, written to chanParmArry[1] with the same four-field
                // layout.
                r9 = new Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[1].willtopic1 = m9.Groups[1].ToString();
                    chanParmArry[1].willmessage1 = m9.Groups[2].ToString();

                    chanParmArry[1].willqos1 = Convert.ToInt32(m9.Groups[3].ToString());
                    chanParmArry[1].KeepwillEn1 = Convert.ToInt32(m9.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 遗嘱  错误" + "\r\n";
                }

                r9 = new Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[2].willtopic1 = m9.Groups[1].ToString();
                    chanParmArry[2].willmessage1 = m9.Groups[2].ToString();

                    chanParmArry[2].willqos1 = Convert.ToInt32(m9.Groups[3].ToString());
                    chanParmArry[2].KeepwillEn1 = Convert.ToInt32(m9.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 遗嘱  错误" + "\r\n";
                }

                r9 = new Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[3].willtopic1 = m9.Groups[1].ToString();
                    chanParmArry[3].willmessage1 = m9.Groups[2].ToString();

                    chanParmArry[3].willqos1 = Convert.ToInt32(m9.Groups[3].ToString());
                    chanParmArry[3].KeepwillEn1 = Convert.ToInt32(m9.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 遗嘱  错误" + "\r\n";
                }
                //清除回话表单
                r9 = new Regex(@"\+CLEANSESSION\:(\d),1\r");
                // Clean-session setting: one digit per channel, stored as an integer in
                // cleardialog1.
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[0].cleardialog1 = Convert.ToInt32(m9.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道" + (chanCtrlIndex + 1) + " 清除会话标志  错误" + "\r\n";
                }

                // Channel 2 clean-session digit goes to chanParmArry[1].
                r9 = new Regex(@"\+CLEANSESSION\:(\d),2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[1].cleardialog1 = Convert.ToInt32(m9.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 清除会话标志  错误" + "\r\n";
                }

                r9 = new Regex(@"\+CLEANSESSION\:(\d),3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[2].cleardialog1 = Convert.ToInt32(m9.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 清除会话标志  错误" + "\r\n";
                }

                r9 = new Regex(@"\+CLEANSESSION\:(\d),4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[3].cleardialog1 = Convert.ToInt32(m9.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 清除会话标志  错误" + "\r\n";
                }
                //keepalive

                r9 = new Regex(@"\+MQTTKEEP:(\d+),1\r");
                // Keep-alive is captured as a digit string of any length and stored as text, so no
                // numeric conversion or range check takes place here.
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[0].Mqttheart1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道1 MQTT协议心跳  错误" + "\r\n";
                }
                // Channel 2 keep-alive, again stored as a string.
                r9 = new Regex(@"\+MQTTKEEP:(\d+),2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[1].Mqttheart1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 MQTT协议心跳  错误" + "\r\n";
                }
                r9 = new Regex(@"\+MQTTKEEP:(\d+),3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[2].Mqttheart1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 MQTT协议心跳  错误" + "\r\n";
                }
                r9 = new Regex(@"\+MQTTKEEP:(\d+),4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[3].Mqttheart1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 MQTT协议心跳  错误" + "\r\n";
                }



                //阿里云直连
                r9 = new Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",1\r");
                // One line per channel with a mode digit and three quoted values. The same three
                // values are written to both the ALY fields and the ONENET fields, so after a
                // match the two field sets hold identical text.
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[0].ALYStateModeSelected1 = Convert.ToInt32(m9.Groups[1].ToString());
                    chanParmArry[0].ALYProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[0].ALYDeviceSecret1 = m9.Groups[3].ToString();
                    chanParmArry[0].ALYDeviceName1 = m9.Groups[4].ToString();

                    // Second copy of groups 2 to 4, this time into the ONENET fields, taken from
                    // the same line.
                    chanParmArry[0].ONENETProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[0].ONENETClientId1 = m9.Groups[3].ToString();
                    chanParmArry[0].ONENETUsername1 = m9.Groups[4].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道1 阿里云直连参数  错误" + "\r\n";
                }

                // Channel 2 cloud settings, written to chanParmArry[1] in both field sets.
                r9 = new Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[1].ALYStateModeSelected1 = Convert.ToInt32(m9.Groups[1].ToString());
                    chanParmArry[1].ALYProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[1].ALYDeviceSecret1 = m9.Groups[3].ToString();
                    chanParmArry[1].ALYDeviceName1 = m9.Groups[4].ToString();

                    chanParmArry[1].ONENETProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[1].ONENETClientId1 = m9.Groups[3].ToString();
                    chanParmArry[1].ONENETUsername1 = m9.Groups[4].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 阿里云直连参数  错误" + "\r\n";
                }

                r9 = new Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[2].ALYStateModeSelected1 = Convert.ToInt32(m9.Groups[1].ToString());
                    chanParmArry[2].ALYProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[2].ALYDeviceSecret1 = m9.Groups[3].ToString();
                    chanParmArry[2].ALYDeviceName1 = m9.Groups[4].ToString();

                    chanParmArry[2].ONENETProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[2].ONENETClientId1 = m9.Groups[3].ToString();
                    chanParmArry[2].ONENETUsername1 = m9.Groups[4].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 阿里云直连参数  错误" + "\r\n";
                }

                r9 = new Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 5)
                {
                    chanParmArry[3].ALYStateModeSelected1 = Convert.ToInt32(m9.Groups[1].ToString());
                    chanParmArry[3].ALYProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[3].ALYDeviceSecret1 = m9.Groups[3].ToString();
                    chanParmArry[3].ALYDeviceName1 = m9.Groups[4].ToString();

                    chanParmArry[3].ONENETProductKey1 = m9.Groups[2].ToString();
                    chanParmArry[3].ONENETClientId1 = m9.Groups[3].ToString();
                    chanParmArry[3].ONENETUsername1 = m9.Groups[4].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 阿里云直连参数  错误" + "\r\n";
                }

                // Region ID per channel: a single quoted value followed by the channel number.
                r9 = new Regex(@"\+ALYREGIONID:\""([^\""]*)\"",1\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[0].RegionID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道1 阿里云服务器参数  错误" + "\r\n";
                }
                // Channel 2 region ID is stored in chanParmArry[1].
                r9 = new Regex(@"\+ALYREGIONID:\""([^\""]*)\"",2\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[1].RegionID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道2 阿里云服务器参数  错误" + "\r\n";
                }
                r9 = new Regex(@"\+ALYREGIONID:\""([^\""]*)\"",3\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[2].RegionID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道3 阿里云服务器参数  错误" + "\r\n";
                }
                r9 = new Regex(@"\+ALYREGIONID:\""([^\""]*)\"",4\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    chanParmArry[3].RegionID1 = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 通道4 阿里云服务器参数  错误" + "\r\n";
                }
                //阿里云屏蔽订阅
                Regex r12 = new Regex(@"阿里云屏蔽订阅\t\t\t\+BLOCKINFO:(\d),(\d),(\d),(\d)");//固件包的时候
                // r12 looks for the BLOCKINFO digits preceded by the label text and three tab
                // characters, the layout the trailing comment ties to the firmware-package case.
                // r13 is the bare form. Both carry four single digits, one per channel in order.
                Regex r13 = new Regex(@"\+BLOCKINFO:(\d),(\d),(\d),(\d)");

                Match m12 = r12.Match(strComRecv);
                Match m13 = r13.Match(strComRecv);

                // The labelled form is tried first because r13 also matches inside that same text.
                // If the input held a bare BLOCKINFO line before the labelled one, r13 alone would
                // pick up the earlier line. Success is checked here, so a reply with no BLOCKINFO
                // at all goes to the error branch without any conversion.
                if (m12.Success && m12.Groups.Count == 5)
                {
                    chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(m12.Groups[1].Value);
                    chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(m12.Groups[2].Value);
                    chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(m12.Groups[3].Value);
                    chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(m12.Groups[4].Value);
                }
                else if (m13.Success && m13.Groups.Count == 5)
                {
                    // Bare form: digits 1 to 4 map to channels 1 to 4, e.g. "+BLOCKINFO:0,1,0,0"
                    // sets only chanParmArry[1].ALYCloseSubtopic to 1.
                    chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(m13.Groups[1].Value);
                    chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(m13.Groups[2].Value);
                    chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(m13.Groups[3].Value);
                    chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(m13.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n " + "读取 阿里云屏蔽非订阅主题 错误" + "\r\n";
                }

                // The device ID is a single value not tied to a channel, so it goes to pFunction
                // rather than chanParmArry.
                r9 = new Regex(@"\+DEVICEID:\""([^\""]*)\""\r");
                m9 = r9.Match(strComRecv);
                if (m9.Groups.Count == 2)
                {
                    pFunction.DeviceID = m9.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n " + "读取 DEVICEID 参数 错误" + "\r\n";
                }
                // For the LTE364_S2_C_PN model below version 369, the whole MQTTPUBID block is
                // skipped. The sendTopic fields keep their previous values and no message is
                // added.
                if (equip == eName.LTE364_S2_C_PN && versionNumber < 369)
                {
                }
                else
                {
                    // These patterns end in \r\n rather than \r alone. The first two numbers are
                    // fixed as channel, then publish slot: e.g. "+MQTTPUBID:3,2,1,"x"\r\n" sets
                    // sendTopic2En1 to 1 and sendTopic2Split1 to x in chanParmArry[2].
                    r9 = new Regex(@"\+MQTTPUBID:1,1,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[0].sendTopicEn1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[0].sendTopic1Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道1 第1推送主题 区分协议 错误" + "\r\n";
                    }

                    // Slot 2 of channel 1 fills the separate sendTopic2 fields of chanParmArry[0].
                    r9 = new Regex(@"\+MQTTPUBID:1,2,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[0].sendTopic2En1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[0].sendTopic2Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道1 第2推送主题 区分协议 错误" + "\r\n";
                    }
                    // Channel 2, slot 1, written to chanParmArry[1].
                    r9 = new Regex(@"\+MQTTPUBID:2,1,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[1].sendTopicEn1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[1].sendTopic1Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道2 第1推送主题 区分协议 错误" + "\r\n";
                    }

                    r9 = new Regex(@"\+MQTTPUBID:2,2,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[1].sendTopic2En1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[1].sendTopic2Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道2 第2推送主题 区分协议 错误" + "\r\n";
                    }
                    // Channel 3, slot 1, written to chanParmArry[2].
                    r9 = new Regex(@"\+MQTTPUBID:3,1,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[2].sendTopicEn1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[2].sendTopic1Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道3 第1推送主题 区分协议 错误" + "\r\n";
                    }

                    r9 = new Regex(@"\+MQTTPUBID:3,2,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[2].sendTopic2En1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[2].sendTopic2Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道3 第2推送主题 区分协议 错误" + "\r\n";
                    }
                    // Channel 4, slot 1, written to chanParmArry[3].
                    r9 = new Regex(@"\+MQTTPUBID:4,1,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[3].sendTopicEn1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[3].sendTopic1Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道4 第1推送主题 区分协议 错误" + "\r\n";
                    }

                    // Channel 4, slot 2; this is the last setting read by this method.
                    r9 = new Regex(@"\+MQTTPUBID:4,2,(\d),\""([^\""]*)\""\r\n");
                    m9 = r9.Match(strComRecv);
                    if (m9.Groups.Count == 3)
                    {
                        chanParmArry[3].sendTopic2En1 = Convert.ToInt32(m9.Groups[1].ToString());
                        chanParmArry[3].sendTopic2Split1 = m9.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n " + "读取 通道4 第2推送主题 区分协议 错误" + "\r\n";
                    }
                }

            }
            catch (Exception r)
            {
                // Any exception thrown while parsing ends the method here, for example
                // Convert.ToInt32 on text that is not a number. Settings already assigned keep
                // their new values, later ones are not read, and no strError entry is added for
                // them.
                Printf("\r\n " + "ReadMqttAllParameter" + r.Message.ToString());
            }
        }

    }
}
