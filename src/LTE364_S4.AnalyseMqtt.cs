/*
 * Parses a device's text reply to settings queries and copies the values into form state: the
 * two-entry per-channel array chanParmArry, the shared pFunction object and the polling settings
 * in dataCollect. Each analyse_ method takes the whole reply string and runs one regular
 * expression per expected response line. Most responses end in a channel number, 1 or 2, which
 * picks chanParmArry[0] or chanParmArry[1]. When a pattern's check fails, the method appends a
 * message naming the item to the form-level strError string. Exceptions in most of the methods are
 * caught and reported through Printf with a tag naming the read.
 */
using System;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {

        /// <summary>
        /// Reads the MQTT settings of both channels from one reply: SSL flags, broker, client ID,
        /// credentials, publish and subscribe topics, will, clean-session flag, keep-alive, cloud
        /// direct-connect values, subscription blocking, device ID and publish-ID options.
        /// </summary>
        private void analyse_mqtt_info(string strComRecv)
        {
            try
            {
                // Spaces are removed from the whole reply, including spaces inside quoted values.
                // Every pattern below is therefore written without spaces.
                strComRecv = strComRecv.Replace(" ", "");
                // The one SSL response carries both channels, for example "+MQTTSSL:1,0" followed
                // by CR. Channel 1 gets 1 and channel 2 gets 0.
                System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\+MQTTSSL:(\d),(\d)\r");
                System.Text.RegularExpressions.Match Result = regex.Match(strComRecv);
                if (Result.Success)
                {
                    // Convert.ToInt32 throws on text that is not a number. That jumps to the catch
                    // at the end and leaves every later field in this method unread, so a failure
                    // early in the method affects all the blocks after it.
                    chanParmArry[0].SSLConnect1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[1].SSLConnect1 = Convert.ToInt32(Result.Groups[2].ToString());
                }
                else
                {
                    strError += "\r\n 读取 MQTTSSL 参数 错误\r\n";
                }




                // Each broker response ends with its channel number, and the pattern requires a CR
                // right after it. For example, "+IPPORT:"host",1883,1" followed by CR stores
                // "host" and the port "1883" for channel 1. The port is kept as a string, not
                // converted.
                regex = new System.Text.RegularExpressions.Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].MqttIP1 = Result.Groups[1].ToString();
                    chanParmArry[0].MqttPort1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道" + (chanCtrlIndex + 1).ToString() + " MQTT服务器 参数 错误\r\n";
                }

                // The same shape as the channel 1 pattern, but the trailing ",2" routes the host
                // and port to chanParmArry[1].
                regex = new System.Text.RegularExpressions.Regex(@"\+IPPORT:\""([^\""]*)\"",(\d+),2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].MqttIP1 = Result.Groups[1].ToString();
                    chanParmArry[1].MqttPort1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT服务器 参数 错误\r\n";
                }




                // The client ID is any text between the quotes, including an empty value. The
                // trailing 1 or 2 selects the channel.
                regex = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:\""([^\""]*)\"",1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[0].ClientID1 = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道" + (chanCtrlIndex + 1).ToString() + " CLIENTID 参数 错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:\""([^\""]*)\"",2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[1].ClientID1 = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 CLIENTID 参数 错误\r\n";
                }



                // The user name and password come as two quoted strings followed by the channel
                // number. Group 1 is the user name and group 2 is the password.
                regex = new System.Text.RegularExpressions.Regex(@"\+USERPWD:\""([^\""]*)\"",\""([^\""]*)\"",1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].mqttuserid1 = Result.Groups[1].ToString();
                    chanParmArry[0].mqttpassword1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道" + (chanCtrlIndex + 1).ToString() + " MQTT用户名密码  错误\r\n";
                }


                regex = new System.Text.RegularExpressions.Regex(@"\+USERPWD:\""([^\""]*)\"",\""([^\""]*)\"",2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].mqttuserid1 = Result.Groups[1].ToString();
                    chanParmArry[1].mqttpassword1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT用户名密码  错误\r\n";
                }




                // Outer index s is the publish topic slot (0 or 1) and inner index t is the
                // channel (0 or 1). The pattern's last two numbers are s+1 and t+1, so the loop
                // tries all four topic/channel pairs.
                for (int s = 0; s < 2; s++)
                {

                    for (int t = 0; t < 2; t++)
                    {
                        string pub = "";
                        // Built as a normal, non-verbatim string. "\r" is therefore a real
                        // carriage return, and "\\\"" becomes an escaped quote in the regex. For
                        // s=1 and t=0 the pattern ends in ",2,1" plus CR.
                        pub = "\\+MQTTPUB:(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)," + (s + 1) + "," + (t + 1) + "\r";
                        regex = new System.Text.RegularExpressions.Regex(pub);
                        Result = regex.Match(strComRecv);
                        if (Result.Groups.Count == 5)
                        {
                            if (s == 0)
                            {
                                // Group 1 is an enable flag. When it is 1, the switch takes the
                                // value in group 3. Any other flag stores the fixed value 3 in
                                // place of group 3.
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[t].pubtxt1 = Result.Groups[2].ToString();

                                    // Keepdialog1 is written by both topic slots of the same
                                    // channel. Slot 2 (s=1) runs later and overwrites the value
                                    // read from slot 1.
                                    chanParmArry[t].Keepdialog1 = Convert.ToInt32(Result.Groups[4].ToString());
                                    chanParmArry[t].pubSwitch1 = Convert.ToInt32(Result.Groups[3].ToString());

                                }
                                else
                                {
                                    chanParmArry[t].pubtxt1 = Result.Groups[2].ToString();

                                    chanParmArry[t].Keepdialog1 = Convert.ToInt32(Result.Groups[4].ToString());
                                    // The topic text is still stored when the flag is not 1, so a
                                    // disabled topic keeps its name.
                                    chanParmArry[t].pubSwitch1 = 3;
                                }
                            }
                            else if (s == 1)
                            {
                                // Second topic slot, for example "+MQTTPUB:1,"a/b",0,1,2,1" plus
                                // CR. With s=1 and t=0, this sets secondePubTopic1="a/b",
                                // Keepdialog1=1 and secondPubSwitch1=0.
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[t].secondePubTopic1 = Result.Groups[2].ToString();

                                    chanParmArry[t].Keepdialog1 = Convert.ToInt32(Result.Groups[4].ToString());
                                    chanParmArry[t].secondPubSwitch1 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[t].secondePubTopic1 = Result.Groups[2].ToString();

                                    chanParmArry[t].Keepdialog1 = Convert.ToInt32(Result.Groups[4].ToString());
                                    chanParmArry[t].secondPubSwitch1 = 3;
                                }
                            }
                        }
                        else
                        {
                            // The message names the channel (t+1) and topic slot (s+1) that was
                            // not read.
                            strError += "\r\n 读取 通道" + (t + 1).ToString() + " 推送主题" + (s + 1).ToString() + " 错误\r\n";
                        }
                    }

                }

                // Outer index j is one of five subscribe slots and inner index i is the channel.
                // The pattern ends in j+1 and i+1, so up to ten responses are read.
                for (int j = 0; j < 5; j++)
                {

                    for (int i = 0; i < 2; i++)
                    {
                        // Groups: 1 is the enable flag, 2 is the topic text and 3 is the QoS
                        // digit. For example, "+MQTTSUB:1,"t",1,3,2" plus CR fills Subtxt3 and
                        // SubQos3=1 for channel 2.
                        string sub = "\\+MQTTSUB:(\\d),\\\"([^\\\"]*)\\\",(\\d)," + (j + 1) + "," + (i + 1) + "\r";
                        regex = new System.Text.RegularExpressions.Regex(sub);
                        Result = regex.Match(strComRecv);
                        if (Result.Groups.Count == 4)
                        {
                            // Each j value maps to its own numbered pair of Subtxt and SubQos
                            // fields. A disabled slot stores 3 as its QoS while still keeping the
                            // topic text.
                            if (j == 0)
                            {
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt1 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos1 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt1 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos1 = 3;
                                }
                            }
                            if (j == 1)
                            {
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt2 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos2 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt2 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos2 = 3;
                                }
                            }
                            if (j == 2)
                            {
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt3 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos3 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt3 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos3 = 3;
                                }
                            }

                            if (j == 3)
                            {
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt4 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos4 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt4 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos4 = 3;
                                }
                            }
                            if (j == 4)
                            {
                                if (Convert.ToInt32(Result.Groups[1].ToString()) == 1)
                                {
                                    chanParmArry[i].Subtxt5 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos5 = Convert.ToInt32(Result.Groups[3].ToString());
                                }
                                else
                                {
                                    chanParmArry[i].Subtxt5 = Result.Groups[2].ToString();
                                    chanParmArry[i].SubQos5 = 3;
                                }
                            }
                        }
                        else
                        {
                            strError += "\r\n 读取 通道" + (i + 1).ToString() + "  订阅主题" + (j + 1).ToString() + "  错误\r\n";
                        }
                    }

                }




                //解析遗嘱参数
                regex = new System.Text.RegularExpressions.Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),1\r");
                // Will response groups: 1 is the topic, 2 is the message, 3 is a single-digit QoS
                // and 4 is the enable digit. The final number selects the channel.
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 5)
                {
                    chanParmArry[0].willtopic1 = Result.Groups[1].ToString();
                    chanParmArry[0].willmessage1 = Result.Groups[2].ToString();
                    chanParmArry[0].willqos1 = Convert.ToInt32(Result.Groups[3].ToString());
                    chanParmArry[0].KeepwillEn1 = Convert.ToInt32(Result.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n 读取 通道" + (chanCtrlIndex + 1).ToString() + " 遗嘱  错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+WILL:\""([^\""]*)\"",\""([^\""]*)\"",(\d),(\d),2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 5)
                {
                    chanParmArry[1].willtopic1 = Result.Groups[1].ToString();
                    chanParmArry[1].willmessage1 = Result.Groups[2].ToString();
                    chanParmArry[1].willqos1 = Convert.ToInt32(Result.Groups[3].ToString());
                    chanParmArry[1].KeepwillEn1 = Convert.ToInt32(Result.Groups[4].ToString());
                }
                else
                {
                    strError += "\r\n 读取 通道2 遗嘱  错误\r\n";
                }




                // A single digit followed by the channel number. The value is stored as an int in
                // cleardialog1.
                regex = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d),1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[0].cleardialog1 = Convert.ToInt32(Result.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n 读取 通道" + (chanCtrlIndex + 1).ToString() + " 清除会话标志  错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d),2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[1].cleardialog1 = Convert.ToInt32(Result.Groups[1].ToString());
                }
                else
                {
                    strError += "\r\n 读取 通道2 清除会话标志  错误\r\n";
                }



                // The keep-alive value may have several digits and is stored as a string. For
                // example, "+MQTTKEEP:60,1" plus CR gives channel 1 the value "60".
                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+),1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[0].Mqttheart1 = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 MQTT协议心跳  错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+),2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[1].Mqttheart1 = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 MQTT协议心跳  错误\r\n";
                }



                // Group 1 is a mode digit, followed by three quoted strings, then the channel.
                // Group 1 goes to ALYStateModeSelected1.
                regex = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 5)
                {
                    chanParmArry[0].ALYStateModeSelected1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[0].ALYProductKey1 = Result.Groups[2].ToString();
                    chanParmArry[0].ALYDeviceSecret1 = Result.Groups[3].ToString();
                    chanParmArry[0].ALYDeviceName1 = Result.Groups[4].ToString();
                    // The same three strings are copied into the ONENET fields as well. Group 2
                    // also becomes ONENETProductKey1, group 3 becomes ONENETClientId1 and group 4
                    // becomes ONENETUsername1. Both sets always hold the same values after a read.
                    chanParmArry[0].ONENETProductKey1 = Result.Groups[2].ToString();
                    chanParmArry[0].ONENETClientId1 = Result.Groups[3].ToString();
                    chanParmArry[0].ONENETUsername1 = Result.Groups[4].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 阿里云直连参数  错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^\""]*)\"",\""([^\""]*)\"",2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 5)
                {
                    chanParmArry[1].ALYStateModeSelected1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[1].ALYProductKey1 = Result.Groups[2].ToString();
                    chanParmArry[1].ALYDeviceSecret1 = Result.Groups[3].ToString();
                    chanParmArry[1].ALYDeviceName1 = Result.Groups[4].ToString();
                    chanParmArry[1].ONENETProductKey1 = Result.Groups[2].ToString();
                    chanParmArry[1].ONENETClientId1 = Result.Groups[3].ToString();
                    chanParmArry[1].ONENETUsername1 = Result.Groups[4].ToString();

                }
                else
                {
                    strError += "\r\n 读取 通道2 阿里云直连参数  错误\r\n";
                }


                // One quoted region string per channel, stored in RegionID1.
                regex = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:\""([^\""]*)\"",1\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[0].RegionID1 = Result.Groups[1].ToString();

                }
                else
                {
                    strError += "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:\""([^\""]*)\"",2\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    chanParmArry[1].RegionID1 = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 阿里云服务器参数  错误\r\n";
                }



                // The labelled form is tried first: the marker text, then three tab characters,
                // then the response. The bare pattern matches the first "+BLOCKINFO" anywhere in
                // the reply. The two digits go to channel 1 and channel 2 respectively.
                regex = new System.Text.RegularExpressions.Regex(@"阿里云屏蔽订阅\t\t\t\+BLOCKINFO:(\d),(\d)");
                System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"\+BLOCKINFO:(\d),(\d)");
                System.Text.RegularExpressions.Match Result1 = regex.Match(strComRecv);
                System.Text.RegularExpressions.Match Result2 = regex2.Match(strComRecv);
                // Success is checked here, so the bare pattern is used only when the labelled one
                // is absent. When neither matches, an error message is appended.
                if (Result1.Success)
                {
                    chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(Result1.Groups[1].Value);
                    chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(Result1.Groups[2].Value);
                }
                else if (Result2.Success)
                {
                    chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(Result2.Groups[1].Value);
                    chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(Result2.Groups[2].Value);
                }
                else
                {
                    strError += "\r\n 读取 阿里云屏蔽非订阅主题 错误\r\n";
                }




                // The device ID is not per channel. It goes to pFunction, and the pattern has no
                // channel number before the CR.
                regex = new System.Text.RegularExpressions.Regex(@"\+DEVICEID:\""([^\""]*)\""\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 2)
                {
                    pFunction.DeviceID = Result.Groups[1].ToString();
                }
                else
                {
                    strError += "\r\n 读取 DEVICEID 参数 错误\r\n";
                }



                // The first two numbers are the channel and the topic slot. The enable digit and
                // the quoted text follow. Unlike the other patterns, these require a full CR LF
                // ending.
                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID:1,1,(\d),\""([^\""]*)\""\r\n");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].sendTopicEn1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[0].sendTopic1Split1 = Result.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n 读取 通道1 第1推送主题 区分协议 错误\r\n";
                }
                // Channel 1, slot 2 fills the sendTopic2 fields. Slot 1 fills sendTopicEn1 and
                // sendTopic1Split1.
                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID:1,2,(\d),\""([^\""]*)\""\r\n");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].sendTopic2En1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[0].sendTopic2Split1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 第2推送主题 区分协议 错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID:2,1,(\d),\""([^\""]*)\""\r\n");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].sendTopicEn1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[1].sendTopic1Split1 = Result.Groups[2].ToString();

                }
                else
                {
                    strError += "\r\n 读取 通道2 第1推送主题 区分协议 错误\r\n";
                }

                regex = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID:2,2,(\d),\""([^\""]*)\""\r\n");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].sendTopic2En1 = Convert.ToInt32(Result.Groups[1].ToString());
                    chanParmArry[1].sendTopic2Split1 = Result.Groups[2].ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 第2推送主题 区分协议 错误\r\n";
                }





            }
            catch (Exception ex)
            {
                // Any exception ends parsing of the whole reply. Only its message is printed,
                // behind a tag naming the MQTT read.
                Printf("\r\n ReadMqttAllParameter" + ex.Message.ToString());
            }
        }


        /// <summary>
        /// Reads only the subscription-blocking flags from a separate reply. Both digits of one
        /// response go to CloseSubtopic1 of channel 1 and channel 2.
        /// </summary>
        private void analyse_deputy_mqtt_info(string strComRecv)
        {
            try
            {
                System.Text.RegularExpressions.Regex regex;
                System.Text.RegularExpressions.Match Result;
                string str = "";
                str = strComRecv.Replace(" ", "");

                // After spaces are removed, the labelled form is the marker text followed by four
                // tab characters, then the response. The bare pattern is the fallback and takes
                // the first "+BLOCKINFO" found.
                regex = new System.Text.RegularExpressions.Regex(@"MQTT屏蔽订阅\t\t\t\t\+BLOCKINFO:(\d),(\d)");
                System.Text.RegularExpressions.Regex regex2 = new System.Text.RegularExpressions.Regex(@"\+BLOCKINFO:(\d),(\d)");
                Result = regex.Match(str);
                System.Text.RegularExpressions.Match Result2 = regex2.Match(str);
                // Success decides the branch, so the labelled response wins whenever both forms
                // appear.
                if (Result.Success)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(Result.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(Result.Groups[2].Value);
                }
                else if (Result2.Success)
                {
                    chanParmArry[0].CloseSubtopic1 = Convert.ToInt32(Result2.Groups[1].Value);
                    chanParmArry[1].CloseSubtopic1 = Convert.ToInt32(Result2.Groups[2].Value);
                }
                else
                {
                    strError += "\r\n 读取 屏蔽非订阅主题 错误\r\n";
                }

            }
            catch (Exception ex)
            {
                Printf("\r\n ReadReserveMQTTParmeter" + ex.Message.ToString());
            }
        }


        /// <summary>
        /// Reads the custom polling settings and up to twenty custom poll strings into dataCollect.
        /// </summary>
        private void analyse_poll_info(string strComRecv)
        {
            try
            {
                strComRecv = strComRecv.Replace(" ", "");
                // regex and match are not declared in this method. They are shared form fields, so
                // this call overwrites whatever they held before.
                regex = new System.Text.RegularExpressions.Regex(@"\+POLL:(\d),(\d+),(\d)\r");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // Groups: 1 is the poll mode digit, 2 is the polling time and 3 is the format
                    // flag. For example, "+POLL:1,30,0" plus CR gives PollMode=1 and
                    // PollingTime="30".
                    dataCollect.PollMode = Convert.ToInt32(match.Groups[1].ToString());
                    dataCollect.PollingTime = match.Groups[2].ToString();
                    // The same time text is also stored as jsonInterval, so the two fields always
                    // match after a read.
                    dataCollect.jsonInterval = match.Groups[2].ToString();

                    // The format digit is passed as text to MyConvert.StringToBool.
                    pFunction.PollStrFormat = MyConvert.StringToBool(match.Groups[3].ToString());
                }
                else
                {
                    strError += "\r\n 读取 自定义轮询参数  错误\r\n";
                }

                int i = 0;
                int count = 0;
                //读取自定义轮询内容
                count = 20;
                // Slots 1 to 20 are tried. Index i writes element i of pollEn, pollStr and
                // pollCrc, so those arrays must hold at least twenty entries. A shorter array
                // throws and lands in the catch.
                for (i = 0; i < count; i++)
                {
                    // The colon right after the number keeps "+POLLSTR1:" from matching
                    // "+POLLSTR10:". Groups: 1 is the enable flag, 2 is the CRC flag and 3 is the
                    // quoted poll text.
                    string str = @"\+POLLSTR" + (i + 1).ToString() + @":(\d),(\d),\""([^\""]*)\""\r";
                    regex = new System.Text.RegularExpressions.Regex(str);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        // Group 2 is stored in pollCrc and group 3 in pollStr, so group order
                        // differs from field order here.
                        dataCollect.pollEn[i] = MyConvert.StringToBool(match.Groups[1].Value.ToString());
                        dataCollect.pollStr[i] = match.Groups[3].Value.ToString();
                        dataCollect.pollCrc[i] = MyConvert.StringToBool(match.Groups[2].Value.ToString());

                    }
                }
            }

            catch (Exception ex)
            {
                Printf("\r\n ReadPollParameter " + ex.Message.ToString());
            }
        }


        //读取HTTP指令
        private void analyse_http_info(string strComRecv)
        {
            // Spaces are not removed in this method, so each pattern includes the space after the
            // colon. It has no try/catch, so a conversion exception propagates to the caller.
            // HTTPEN gives mode, header mode and reconnect mode as single digits.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"\+HTTPEN: 1,(\d),(\d),(\d)\r");
            System.Text.RegularExpressions.Match Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 4)
            {

                chanParmArry[0].HTTPMode1 = Convert.ToInt32(Result.Groups[1].ToString());
                chanParmArry[0].HTTPHeadMode1 = Convert.ToInt32(Result.Groups[2].ToString());
                chanParmArry[0].HTTPReconnectMode1 = Convert.ToInt32(Result.Groups[3].ToString());

            }
            else
            {
                strError += "\r\n 读取 通道1 HTTP参数   错误\r\n";
            }

            regex = new System.Text.RegularExpressions.Regex(@"\+HTTPEN: 2,(\d),(\d),(\d)\r");
            Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 4)
            {
                chanParmArry[1].HTTPMode1 = Convert.ToInt32(Result.Groups[1].ToString());
                chanParmArry[1].HTTPHeadMode1 = Convert.ToInt32(Result.Groups[2].ToString());
                chanParmArry[1].HTTPReconnectMode1 = Convert.ToInt32(Result.Groups[3].ToString());

            }
            else
            {
                strError += "\r\n 读取 通道2 HTTP参数   错误\r\n";
            }


            // The URL is read in two steps. The first match checks for the channel and its length
            // prefix. The second captures the URL text itself.
            regex = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 1,(\d+),");
            Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 2)
            {
                int len = 0;
                len = Convert.ToInt32(Result.Groups[1].ToString());
                // (.*) followed by CR takes the URL up to the carriage return that ends the line.
                // Commas inside the URL stay part of the value.
                regex = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 1,(\d+),(.*)\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPURL1 = Result.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 URL内容   错误\r\n";
                }

            }
            else
            {
                strError += "\r\n 读取 通道1 URL   错误\r\n";
            }


            regex = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 2,(\d+),");
            Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 2)
            {
                int len = 0;
                len = Convert.ToInt32(Result.Groups[1].ToString());
                regex = new System.Text.RegularExpressions.Regex(@"\+HTTPURL: 2,(\d+),(.*)\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPURL1 = Result.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 URL内容   错误\r\n";
                }

            }
            else
            {
                strError += "\r\n 读取 通道2 URL   错误\r\n";
            }


            // For channel 1, the header length field decides how much text is taken.
            regex = new System.Text.RegularExpressions.Regex(@"\+HTTPHEAD: 1,(\d+),");
            Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 2)
            {
                int len = 0;
                len = Convert.ToInt32(Result.Groups[1].ToString());
                // [\s\S]{len} captures exactly len characters, including CR and LF. For example,
                // "+HTTPHEAD: 1,5,ab" CR LF "c" gives len=5 and a header of "ab", CR, LF, "c". A
                // multi-line header therefore survives.
                regex = new System.Text.RegularExpressions.Regex(@"\+HTTPHEAD: 1,(\d+),([\s\S]{" + len.ToString() + "})");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[0].HTTPHeadInformation1 = Result.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道1 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道1 HTTPHEAD内容   错误\r\n";
            }


            regex = new System.Text.RegularExpressions.Regex(@"\+HTTPHEAD: 2,(\d+),");
            Result = regex.Match(strComRecv);
            if (Result.Groups.Count == 2)
            {
                int len = 0;
                len = Convert.ToInt32(Result.Groups[1].ToString());
                // For channel 2, the header text is everything up to the line's carriage return.
                regex = new System.Text.RegularExpressions.Regex(@"\+HTTPHEAD: 2,(\d+),(.*)\r");
                Result = regex.Match(strComRecv);
                if (Result.Groups.Count == 3)
                {
                    chanParmArry[1].HTTPHeadInformation1 = Result.Groups[2].Value.ToString();
                }
                else
                {
                    strError += "\r\n 读取 通道2 HTTPHEAD内容   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 通道2 HTTPHEAD内容   错误\r\n";
            }





        }


        /// <summary>
        /// Reads the second serial port's settings and the GPS configuration into pFunction.
        /// </summary>
        private void analyse_gps_info(string strComRecv)
        {
            try
            {
                System.Text.RegularExpressions.Regex regex;
                System.Text.RegularExpressions.Match Result;
                string str = "";
                // Groups: 1 is the work mode, 2 is the baud rate (several digits), then data
                // length, parity and stop bit as single digits.
                regex = new System.Text.RegularExpressions.Regex(@"\+UART2CFG:(\d),(\d+),(\d),(\d),(\d)");
                str = strComRecv.Replace(" ", "");
                Result = regex.Match(str);
                if (Result.Groups.Count == 6)
                {
                    pFunction.SerialPort2WorkMode = Convert.ToInt32(Result.Groups[1].ToString());
                    // The baud digits are passed as text to ReturnBaudRateNum rather than
                    // converted directly.
                    pFunction.SerialPort2BaudRate = ReturnBaudRateNum(Result.Groups[2].ToString());
                    pFunction.SerialProt2DataLen = Convert.ToInt32(Result.Groups[3].ToString());
                    pFunction.SerialPort2Parity = Convert.ToInt32(Result.Groups[4].ToString());
                    pFunction.SerialPort2Stopbit = Convert.ToInt32(Result.Groups[5].ToString());
                }
                else
                {
                    strError += "\r\n 读取 串口2   错误\r\n";
                }

                // Group 1 is a bit mask, groups 2 and 3 are numeric strings, and group 4 is a
                // single digit.
                regex = new System.Text.RegularExpressions.Regex(@"\+GPSCFG:(\d+),(\d+),(\d+),(\d)");
                str = strComRecv.Replace(" ", "");
                Result = regex.Match(str);
                if (Result.Groups.Count == 5)
                {
                    int Temp1 = 0;
                    Temp1 = Convert.ToInt32(Result.Groups[1].Value);

                    // Four bits of the mask are tested: 0x1, 0x2, 0x4 and 0x20. For example, mask
                    // 37 (0x25) passes 1, 0, 4 and 32 to MyConvert.IntToBool for GPS0, GPS1, GPS2
                    // and GPS5.
                    pFunction.GPS0 = MyConvert.IntToBool(Temp1 & 0x0001);
                    pFunction.GPS1 = MyConvert.IntToBool(Temp1 & 0x0002);
                    pFunction.GPS2 = MyConvert.IntToBool(Temp1 & 0x0004);
                    pFunction.GPS5 = MyConvert.IntToBool(Temp1 & 0x0020);
                    // Group 2 goes to GPS7 and group 3 to GPS6, so the field order is swapped
                    // relative to the response.
                    pFunction.GPS7 = Result.Groups[2].Value;
                    pFunction.GPS6 = Result.Groups[3].Value;
                    pFunction.GPS8 = Convert.ToInt32(Result.Groups[4].Value);
                }
                else
                {
                    strError += "\r\n 读取 GPS参数   错误\r\n";
                }

            }
            catch (Exception ex)
            {
                // The exception message is printed behind a tag naming the GPS read, and any later
                // assignments in the block are skipped.
                Printf("\r\n ReadGPSInformation" + ex.Message.ToString());
            }
        }




    }
}
