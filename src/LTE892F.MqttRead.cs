/*
 * Reads the device's stored MQTT settings over the serial link with AT query commands and copies
 * them into the four per-channel entries of chanParmArry, plus the device ID into pFunction. Each
 * step sends a query with SerialPortWrite, waits for an OK terminator with AtCmdIsOK and then runs
 * regular expressions over the reply text in strComRecv. Most per-channel values come from the
 * AT+MQTTALL? reply, while AT+BLOCKINFO?, AT+DEVICEID? and AT+MQTTPUBID? are parsed from their own
 * replies. A failed check or an unmatched pattern appends a line to strError, and in most cases
 * the code moves on, so one bad field does not stop the rest from loading. AT+MQTTPUBID? is read
 * only when the equipment and firmware version check passes.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;
using System.Media;
using System.Diagnostics.Eventing.Reader;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices.ComTypes;


namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        //读取当前MQTT参数
        void ReadMqttAllParameter()
        {
            // The whole read runs inside one try block, so an exception at any point ends the
            // method with a printed message. Fields already written to chanParmArry before that
            // point keep their new values, and later fields keep whatever they held before.
            try
            {
                //--------读取所有MQTT参数----------------
                SerialPortWrite("AT+MQTTSUB?", true);
                // This reply is only checked for the OK terminator and is never parsed. If OK does
                // not arrive within waitTime, an error line is added and the code still goes on to
                // the next query.
                if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    strError += "\r\n 读取 MQTT参数 错误\r\n";
                }

                // As with the subscribe query, only the OK result is checked. The +MQTTPUB lines
                // matched further down are searched for in the reply text held after AT+MQTTALL?,
                // not in this reply.
                SerialPortWrite("AT+MQTTPUB?", true);
                if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    strError += "\r\n 读取 MQTT参数 错误\r\n";
                }

                // The reply to this query is the only text searched by every pattern from the SSL
                // flags through the region IDs. rx and matchs are declared here and reused by
                // every pattern that follows, including the DEVICEID and MQTTPUBID parts outside
                // this branch.
                SerialPortWrite("AT+MQTTALL?", true);
                Regex rx;
                Match matchs;
                // When this check fails, all per-channel parsing below and the BLOCKINFO query are
                // skipped, and those fields keep their earlier values. The DEVICEID read after
                // this branch still runs.
                if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                {
                    strError += "\r\n 读取 MQTT参数 错误\r\n";
                }
                else
                {
                    // All patterns in this branch are written without spaces, so stripping spaces
                    // from the reply lets them match whether or not the device puts a space after
                    // the colon. A side effect is that a space inside a quoted value, such as a
                    // topic, client ID or password, is removed before the value is stored.
                    strComRecv = strComRecv.Replace(" ", "");//给报文取消空格

                    //----------SSL----------
                    rx = new Regex("\\+MQTTSSL:(\\d),(\\d),(\\d),(\\d)\\r");
                    // Here "\\r" is the regex escape for a carriage return, while later patterns
                    // embed a literal CR through "\r". Both match the same character. Regex.Match
                    // returns the first occurrence, so if the reply held two +MQTTSSL lines, only
                    // the first would be used.
                    matchs = rx.Match(strComRecv);
                    // A successful match yields the whole match plus one group per capture, so 5
                    // means all four SSL digits were captured. They are stored in order, group 1
                    // for channel 1 through group 4 for channel 4.
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[0].SSLConnect1 = Convert.ToInt32(matchs.Groups[1].ToString());//SSL开关
                        chanParmArry[1].SSLConnect1 = Convert.ToInt32(matchs.Groups[2].ToString());//SSL开关
                        chanParmArry[2].SSLConnect1 = Convert.ToInt32(matchs.Groups[3].ToString());//SSL开关
                        chanParmArry[3].SSLConnect1 = Convert.ToInt32(matchs.Groups[4].ToString());//SSL开关
                    }
                    else
                    {
                        strError += "\r\n 读取 MQTTSSL 参数 错误\r\n";
                    }


                    //----------mqtt服务器----------
                    rx = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),1\r");
                    // The trailing digit before the CR picks the channel. For example,
                    // +IPPORT:"abc",1883,1 followed by CR sets channel 1's host text to abc and
                    // its port to 1883. The host may be empty because [^"]* allows zero
                    // characters, but it cannot contain a double quote.
                    matchs = rx.Match(strComRecv);
                    // Three groups means the whole match plus the host and the port. The port
                    // stays a digit string and is not converted to a number.
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[0].MqttIP1 = matchs.Groups[1].ToString();
                        chanParmArry[0].MqttPort1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 MQTT服务器 参数 错误\r\n";
                    }

                    // This is the same pattern as for channel 1, with only the trailing channel
                    // number changed to 2. The two blocks after it differ in the same way, and
                    // their results go to index 2 and index 3.
                    rx = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[1].MqttIP1 = matchs.Groups[1].ToString();
                        chanParmArry[1].MqttPort1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 MQTT服务器 参数 错误\r\n";
                    }

                    rx = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[2].MqttIP1 = matchs.Groups[1].ToString();
                        chanParmArry[2].MqttPort1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 MQTT服务器 参数 错误\r\n";
                    }

                    rx = new Regex("\\+IPPORT:\\\"([^\\\"]*)\\\",(\\d+),4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[3].MqttIP1 = matchs.Groups[1].ToString();
                        chanParmArry[3].MqttPort1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 MQTT服务器 参数 错误\r\n";
                    }


                    //----------ClientID----------
                    rx = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",1\r");
                    // The client ID must be enclosed in quotes and followed by ",1" and a CR. An
                    // empty ID between the quotes still matches and is stored as an empty string.
                    matchs = rx.Match(strComRecv);
                    // Two groups means the whole match plus the captured client ID.
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[0].ClientID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 CLIENTID 参数 错误\r\n";
                    }

                    rx = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[1].ClientID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 CLIENTID 参数 错误\r\n";
                    }

                    rx = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[2].ClientID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 CLIENTID 参数 错误\r\n";
                    }

                    rx = new Regex("\\+CLIENTID:\\\"([^\\\"]*)\\\",4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[3].ClientID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 CLIENTID 参数 错误\r\n";
                    }

                    //----------用户名密码----------
                    rx = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",1\r");
                    // The user name and password are two quoted fields followed by the channel
                    // number. Either field can be empty, and the user name goes into mqttuserid1
                    // while the password goes into mqttpassword1.
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[0].mqttuserid1 = matchs.Groups[1].ToString();
                        chanParmArry[0].mqttpassword1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 MQTT用户名密码  错误\r\n";
                    }


                    rx = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[1].mqttuserid1 = matchs.Groups[1].ToString();
                        chanParmArry[1].mqttpassword1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 MQTT用户名密码  错误\r\n";
                    }


                    rx = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[2].mqttuserid1 = matchs.Groups[1].ToString();
                        chanParmArry[2].mqttpassword1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 MQTT用户名密码  错误\r\n";
                    }


                    rx = new Regex("\\+USERPWD:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[3].mqttuserid1 = matchs.Groups[1].ToString();
                        chanParmArry[3].mqttpassword1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 MQTT用户名密码  错误\r\n";
                    }


                    //------------推送、订阅主题--------------
                    for (int i = 0; i < 2; i++)
                    {
                        // The outer index i picks the publish topic, 0 for the first and 1 for the
                        // second, and the inner index j picks the channel, 0 to 3. That makes
                        // eight searches in all.
                        for (int j = 0; j < 4; j++)
                        {
                            // The pattern is built with the topic and channel numbers at the end.
                            // For example, with i = 1 and j = 2 it needs the suffix ",2,3" plus
                            // CR, so a reply line +MQTTPUB:1,"t",1,0,2,3 fills channel 3's second
                            // topic with flag 1, switch 1 and retain value 0.
                            string str = "\\+MQTTPUB:(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)," + (i + 1) + "," + (j + 1) + "\r";
                            rx = new Regex(str);
                            matchs = rx.Match(strComRecv);
                            // Five groups means the whole match plus the four captures. Group 1 is
                            // a flag, group 2 the topic text, group 3 the switch value and group 4
                            // the retain value.
                            if (matchs.Groups.Count == 5)
                            {
                                if (i == 0)//推送主题1
                                {
                                    // Only when the first field is 1 is the switch taken from
                                    // group 3. For any other single digit, the topic text and
                                    // retain value are still stored, but the switch is forced to
                                    // 3.
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].pubtxt1 = matchs.Groups[2].ToString();//第一推送
                                        // Both topic branches write the same Keepdialog1 field.
                                        // Because every channel's first topic (i = 0) is handled
                                        // before any second topic (i = 1), a matched second-topic
                                        // line overwrites the value stored here.
                                        chanParmArry[j].Keepdialog1 = Convert.ToInt32(matchs.Groups[4].ToString());//保留消息
                                        chanParmArry[j].pubSwitch1 = Convert.ToInt32(matchs.Groups[3].ToString());//第一推送开关
                                    }
                                    else
                                    {
                                        chanParmArry[j].pubtxt1 = matchs.Groups[2].ToString();//第一推送
                                        chanParmArry[j].Keepdialog1 = Convert.ToInt32(matchs.Groups[4].ToString());//保留消息
                                        // The switch value read from the reply is discarded here
                                        // and replaced by 3.
                                        chanParmArry[j].pubSwitch1 = 3;
                                    }
                                }
                                else if (i == 1)//推送主题2
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].secondePubTopic1 = matchs.Groups[2].ToString();//second推送
                                        // This write comes after the first-topic pass for the same
                                        // channel, so when both lines match, it is the value that
                                        // remains in Keepdialog1.
                                        chanParmArry[j].Keepdialog1 = Convert.ToInt32(matchs.Groups[4].ToString());//保留消息
                                        chanParmArry[j].secondPubSwitch1 = Convert.ToInt32(matchs.Groups[3].ToString());//second开关
                                    }
                                    else
                                    {
                                        chanParmArry[j].secondePubTopic1 = matchs.Groups[2].ToString();//second推送
                                        chanParmArry[j].Keepdialog1 = Convert.ToInt32(matchs.Groups[4].ToString());//保留消息
                                        chanParmArry[j].secondPubSwitch1 = 3;
                                    }
                                }
                            }
                            else
                            {
                                // A missing line is reported per channel and topic, so two missing
                                // topics on one channel give two separate error lines. The fields
                                // for that slot keep their earlier values.
                                strError += "\r\n 读取 通道" + (j + 1) + " 推送主题" + (i + 1) + " 错误\r\n";
                            }
                        }
                    }

                    // There are five subscribe topics per channel, so the nested loops make twenty
                    // searches. As above, i picks the topic and j picks the channel.
                    for (int i = 0; i < 5; i++)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            // The suffix gives the topic number and then the channel number. For
                            // example, +MQTTSUB:1,"s",2,4,1 followed by CR matches when i = 3 and
                            // j = 0, which sets channel 1's Subtxt4 to s and SubQos4 to 2.
                            string str = "\\+MQTTSUB:(\\d),\\\"([^\\\"]*)\\\",(\\d)," + (i + 1) + "," + (j + 1) + "\r";
                            rx = new Regex(str);
                            matchs = rx.Match(strComRecv);
                            // Four groups means the whole match plus the flag, the topic text and
                            // the QoS digit.
                            if (matchs.Groups.Count == 4)
                            {
                                // These are separate if statements rather than an else-if chain,
                                // but only one can be true on any pass, because each tests a
                                // different value of i.
                                if (i == 0)//订阅主题1
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].Subtxt1 = matchs.Groups[2].ToString();//第1订阅
                                        chanParmArry[j].SubQos1 = Convert.ToInt32(matchs.Groups[3].ToString());//订阅服务质量QoS
                                    }
                                    else
                                    {
                                        chanParmArry[j].Subtxt1 = matchs.Groups[2].ToString();//第1订阅
                                        // When the first field is not 1, the topic text is kept
                                        // but QoS is set to 3. MQTT defines QoS levels only from 0
                                        // to 2.
                                        chanParmArry[j].SubQos1 = 3;//订阅服务质量QoS
                                    }
                                }
                                if (i == 1)//订阅主题2
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].Subtxt2 = matchs.Groups[2].ToString();//第2订阅
                                        chanParmArry[j].SubQos2 = Convert.ToInt32(matchs.Groups[3].ToString());//订阅服务质量QoS
                                    }
                                    else
                                    {
                                        chanParmArry[j].Subtxt2 = matchs.Groups[2].ToString();//第2订阅
                                        chanParmArry[j].SubQos2 = 3;//订阅服务质量QoS
                                    }
                                }

                                if (i == 2)//订阅主题3
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].Subtxt3 = matchs.Groups[2].ToString();//第3订阅
                                        chanParmArry[j].SubQos3 = Convert.ToInt32(matchs.Groups[3].ToString());//订阅服务质量QoS
                                    }
                                    else
                                    {
                                        chanParmArry[j].Subtxt3 = matchs.Groups[2].ToString();//第3订阅
                                        chanParmArry[j].SubQos3 = 3;//订阅服务质量QoS
                                    }
                                }
                                if (i == 3)//订阅主题4
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].Subtxt4 = matchs.Groups[2].ToString();//第4订阅
                                        chanParmArry[j].SubQos4 = Convert.ToInt32(matchs.Groups[3].ToString());//订阅服务质量QoS
                                    }
                                    else
                                    {
                                        chanParmArry[j].Subtxt4 = matchs.Groups[2].ToString();//第4订阅
                                        chanParmArry[j].SubQos4 = 3;//订阅服务质量QoS
                                    }
                                }
                                if (i == 4)//订阅主题5
                                {
                                    if (Convert.ToInt32(matchs.Groups[1].ToString()) == 1)
                                    {
                                        chanParmArry[j].Subtxt5 = matchs.Groups[2].ToString();//第5订阅
                                        chanParmArry[j].SubQos5 = Convert.ToInt32(matchs.Groups[3].ToString());//订阅服务质量QoS
                                    }
                                    else
                                    {
                                        chanParmArry[j].Subtxt5 = matchs.Groups[2].ToString();//第5订阅
                                        chanParmArry[j].SubQos5 = 3;//订阅服务质量QoS
                                    }
                                }

                            }
                            else
                            {
                                // A failed subscribe match only adds an error line for that
                                // channel and topic, and the loop goes on to the remaining slots.
                                strError += "\r\n 读取 通道" + (j + 1) + "  订阅主题" + (i + 1) + "  错误\r\n";
                            }
                        }
                    }



                    //----------遗嘱----------
                    rx = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),1\r");
                    // The will entry has, in order, a quoted topic, a quoted message, a QoS digit,
                    // a retain digit and the channel number. Both quoted parts may be empty.
                    matchs = rx.Match(strComRecv);
                    // Five groups means the whole match plus topic, message, QoS and retain flag.
                    // Each digit group holds one digit, so Convert.ToInt32 gives a value from 0 to
                    // 9.
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[0].willtopic1 = matchs.Groups[1].ToString();//将要推送主题
                        chanParmArry[0].willmessage1 = matchs.Groups[2].ToString();//推送内容
                        chanParmArry[0].willqos1 = Convert.ToInt32(matchs.Groups[3].ToString());//服务质量
                        chanParmArry[0].KeepwillEn1 = Convert.ToInt32(matchs.Groups[4].ToString());//是否保留信息
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 遗嘱  错误\r\n";
                    }

                    rx = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[1].willtopic1 = matchs.Groups[1].ToString();//将要推送主题
                        chanParmArry[1].willmessage1 = matchs.Groups[2].ToString();//推送内容
                        chanParmArry[1].willqos1 = Convert.ToInt32(matchs.Groups[3].ToString());//服务质量
                        chanParmArry[1].KeepwillEn1 = Convert.ToInt32(matchs.Groups[4].ToString());//是否保留信息
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 遗嘱  错误\r\n";
                    }


                    rx = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[2].willtopic1 = matchs.Groups[1].ToString();//将要推送主题
                        chanParmArry[2].willmessage1 = matchs.Groups[2].ToString();//推送内容
                        chanParmArry[2].willqos1 = Convert.ToInt32(matchs.Groups[3].ToString());//服务质量
                        chanParmArry[2].KeepwillEn1 = Convert.ToInt32(matchs.Groups[4].ToString());//是否保留信息
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 遗嘱  错误\r\n";
                    }

                    rx = new Regex("\\+WILL:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",(\\d),(\\d),4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[3].willtopic1 = matchs.Groups[1].ToString();//将要推送主题
                        chanParmArry[3].willmessage1 = matchs.Groups[2].ToString();//推送内容
                        chanParmArry[3].willqos1 = Convert.ToInt32(matchs.Groups[3].ToString());//服务质量
                        chanParmArry[3].KeepwillEn1 = Convert.ToInt32(matchs.Groups[4].ToString());//是否保留信息
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 遗嘱  错误\r\n";
                    }

                    //----------清除会话标志----------
                    rx = new Regex("\\+CLEANSESSION:(\\d),1\r");
                    // The clean-session flag is a single digit followed by the channel number and
                    // a CR. A two-digit value would not match, and it would be reported as an
                    // error.
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[0].cleardialog1 = Convert.ToInt32(matchs.Groups[1].ToString()); ;
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 清除会话标志  错误\r\n";
                    }

                    rx = new Regex("\\+CLEANSESSION:(\\d),2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[1].cleardialog1 = Convert.ToInt32(matchs.Groups[1].ToString()); ;
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 清除会话标志  错误\r\n";
                    }

                    rx = new Regex("\\+CLEANSESSION:(\\d),3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[2].cleardialog1 = Convert.ToInt32(matchs.Groups[1].ToString()); ;
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 清除会话标志  错误\r\n";
                    }

                    rx = new Regex("\\+CLEANSESSION:(\\d),4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[3].cleardialog1 = Convert.ToInt32(matchs.Groups[1].ToString()); ;
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 清除会话标志  错误\r\n";
                    }

                    //----------心跳----------
                    rx = new Regex("\\+MQTTKEEP:(\\d+),1\r");
                    // Unlike most numeric fields, the keep-alive value uses \d+, so it can have
                    // several digits. It is stored as the digit string without being converted.
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[0].Mqttheart1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 MQTT协议心跳  错误\r\n";
                    }

                    rx = new Regex("\\+MQTTKEEP:(\\d+),2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[1].Mqttheart1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 MQTT协议心跳  错误\r\n";
                    }

                    rx = new Regex("\\+MQTTKEEP:(\\d+),3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[2].Mqttheart1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 MQTT协议心跳  错误\r\n";
                    }

                    rx = new Regex("\\+MQTTKEEP:(\\d+),4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[3].Mqttheart1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 MQTT协议心跳  错误\r\n";
                    }


                    //--------阿里云直连参数-------
                    rx = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",1\r");
                    // One +ALYMQTT line per channel holds a mode digit and three quoted strings,
                    // and each channel is picked by the trailing number.
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[0].ALYStateModeSelected1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[0].ALYProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[0].ALYDeviceSecret1 = matchs.Groups[3].ToString();
                        chanParmArry[0].ALYDeviceName1 = matchs.Groups[4].ToString();
                        // The same three captured strings are also copied into the ONENET fields.
                        // After a successful match, the product key, device secret and device name
                        // are identical to the ONENET product key, client ID and user name for
                        // that channel.
                        chanParmArry[0].ONENETProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[0].ONENETClientId1 = matchs.Groups[3].ToString();
                        chanParmArry[0].ONENETUsername1 = matchs.Groups[4].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 阿里云直连参数  错误\r\n";
                    }


                    rx = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[1].ALYStateModeSelected1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[1].ALYProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[1].ALYDeviceSecret1 = matchs.Groups[3].ToString();
                        chanParmArry[1].ALYDeviceName1 = matchs.Groups[4].ToString();
                        chanParmArry[1].ONENETProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[1].ONENETClientId1 = matchs.Groups[3].ToString();
                        chanParmArry[1].ONENETUsername1 = matchs.Groups[4].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 阿里云直连参数  错误\r\n";
                    }


                    rx = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[2].ALYStateModeSelected1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[2].ALYProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[2].ALYDeviceSecret1 = matchs.Groups[3].ToString();
                        chanParmArry[2].ALYDeviceName1 = matchs.Groups[4].ToString();
                        chanParmArry[2].ONENETProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[2].ONENETClientId1 = matchs.Groups[3].ToString();
                        chanParmArry[2].ONENETUsername1 = matchs.Groups[4].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 阿里云直连参数  错误\r\n";
                    }


                    rx = new Regex("\\+ALYMQTT:(\\d),\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\",4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 5)
                    {
                        chanParmArry[3].ALYStateModeSelected1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[3].ALYProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[3].ALYDeviceSecret1 = matchs.Groups[3].ToString();
                        chanParmArry[3].ALYDeviceName1 = matchs.Groups[4].ToString();
                        chanParmArry[3].ONENETProductKey1 = matchs.Groups[2].ToString();
                        chanParmArry[3].ONENETClientId1 = matchs.Groups[3].ToString();
                        chanParmArry[3].ONENETUsername1 = matchs.Groups[4].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 阿里云直连参数  错误\r\n";
                    }



                    // The region ID is a quoted string followed by the channel number. It is
                    // stored as text, and an empty pair of quotes gives an empty string.
                    rx = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",1\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[0].RegionID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";
                    }

                    rx = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",2\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[1].RegionID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 阿里云服务器参数  错误\r\n";
                    }


                    rx = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",3\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[2].RegionID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 阿里云服务器参数  错误\r\n";
                    }


                    rx = new Regex("\\+ALYREGIONID:\\\"([^\\\"]*)\\\",4\r");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 2)
                    {
                        chanParmArry[3].RegionID1 = matchs.Groups[1].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 阿里云服务器参数  错误\r\n";
                    }

                    //------------阿里云屏蔽非订阅主题------------
                    {
                        // This query runs only when the AT+MQTTALL? read succeeded, because it
                        // sits inside that branch. Its reply is parsed separately from the values
                        // above.
                        SerialPortWrite("AT+BLOCKINFO?", true);
                        // The parse below is attempted even when this check fails, so a missing OK
                        // can produce two error lines, one here and one from the failed match.
                        if (!AtCmdIsOK("\r\nOK\r\n", waitTime))
                        {
                            strError += "\r\n 读取 BLOCKINFO 错误\r\n";
                        }

                        // This pattern expects a space after the colon and has no CR at the end.
                        // Four single digits are captured, one per channel.
                        rx = new Regex("\\+BLOCKINFO: (\\d),(\\d),(\\d),(\\d)"); ;
                        matchs = rx.Match(strComRecv);
                        if (matchs.Groups.Count == 5)
                        {
                            // Value and ToString() give the same captured text. Group 1 maps to
                            // channel 1 through group 4 to channel 4.
                            chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(matchs.Groups[1].Value); ;
                            chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(matchs.Groups[2].Value); ;
                            chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(matchs.Groups[3].Value); ;
                            chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(matchs.Groups[4].Value); ;
                        }
                        else
                        {
                            strError += "\r\n 读取 阿里云屏蔽非订阅主题 错误\r\n";
                        }
                    }
                }


                // This query runs whether or not the AT+MQTTALL? read succeeded, because it is
                // outside that branch.
                SerialPortWrite("AT+DEVICEID?", true);
                // The check here looks only for "OK" rather than the full CR LF framed
                // "\r\nOK\r\n" used above.
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError += "\r\n 读取 DEVICEID 参数 错误\r\n";
                    // A failed device ID query leaves the method at once, so the publish-topic
                    // split settings below are not read on that call.
                    return;
                }
                // This pattern expects a space after the colon and a CR after the closing quote. A
                // failed match only adds an error line, and execution continues.
                rx = new Regex("\\+DEVICEID: \\\"([^\\\"]*)\\\"\r");
                matchs = rx.Match(strComRecv);
                if (matchs.Groups.Count == 2)
                {
                    // The device ID is stored in pFunction, not in any channel entry.
                    pFunction.DeviceID = matchs.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 DEVICEID 参数 错误\r\n";
                }





                // An LU_892F with versionNumber below 369 skips the query entirely, because the
                // empty branch does nothing. For example, version 368 skips it while 369 reads it,
                // and any other equipment reads it regardless of version.
                if ((equip == eName.LU_892F) && (versionNumber < 369))
                {

                }
                else
                {
                 
                    // Each reply line carries the channel and topic numbers as fixed digits in its
                    // pattern, so eight separate patterns cover four channels with two publish
                    // topics each.
                    SerialPortWrite("AT+MQTTPUBID?", true);
                    // As with the device ID, a missing OK returns at once and none of the eight
                    // entries is parsed.
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError += "\r\n 读取 MQTT 推送主题区分协议 参数 错误\r\n";
                        return;
                    }
                    // The "1,1" in the pattern is channel 1 and topic 1, and each line ends with
                    // CR LF. For example, +MQTTPUBID: 1,1,1,"x" followed by CR LF sets channel 1's
                    // sendTopicEn1 to 1 and sendTopic1Split1 to x.
                    rx = new Regex("\\+MQTTPUBID: 1,1,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    // Three groups means the whole match plus the enable digit and the quoted
                    // split text.
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[0].sendTopicEn1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[0].sendTopic1Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 第1推送主题 区分协议 错误\r\n";
                    }

                    rx = new Regex("\\+MQTTPUBID: 1,2,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        // The second topic's entry goes to the separate sendTopic2En1 and
                        // sendTopic2Split1 fields, so the two topics of a channel do not overwrite
                        // each other here.
                        chanParmArry[0].sendTopic2En1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[0].sendTopic2Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 第2推送主题 区分协议 错误\r\n";
                    }

                    // From here on, the first number in each pattern selects the channel index, so
                    // "2,1" writes to chanParmArry[1] and "4,2" writes to chanParmArry[3].
                    rx = new Regex("\\+MQTTPUBID: 2,1,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[1].sendTopicEn1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[1].sendTopic1Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 第1推送主题 区分协议 错误\r\n";
                    }

                    rx = new Regex("\\+MQTTPUBID: 2,2,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[1].sendTopic2En1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[1].sendTopic2Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 第2推送主题 区分协议 错误\r\n";
                    }


                    rx = new Regex("\\+MQTTPUBID: 3,1,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[2].sendTopicEn1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[2].sendTopic1Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 第1推送主题 区分协议 错误\r\n";
                    }

                    rx = new Regex("\\+MQTTPUBID: 3,2,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[2].sendTopic2En1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[2].sendTopic2Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道3 第2推送主题 区分协议 错误\r\n";
                    }

                    rx = new Regex("\\+MQTTPUBID: 4,1,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[3].sendTopicEn1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[3].sendTopic1Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 第1推送主题 区分协议 错误\r\n";
                    }

                    rx = new Regex("\\+MQTTPUBID: 4,2,(\\d),\\\"([^\\\"]*)\\\"\r\n");
                    matchs = rx.Match(strComRecv);
                    if (matchs.Groups.Count == 3)
                    {
                        chanParmArry[3].sendTopic2En1 = Convert.ToInt32(matchs.Groups[1].ToString());
                        chanParmArry[3].sendTopic2Split1 = matchs.Groups[2].ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道4 第2推送主题 区分协议 错误\r\n";
                    }
                }
                
            }
            catch (Exception err)
            {
                // Any exception, such as an index past the end of chanParmArry, is only printed
                // with the method name. It is not added to strError, so callers that check only
                // strError do not see it.
                this.Printf("\r\n ReadMqttAllParameter" + err.Message.ToString());
            }
        }

    }
}
