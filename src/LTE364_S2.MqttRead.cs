/*
 * Reads the MQTT settings of four channels from a device over serial AT commands and stores them
 * into chanParmArry and pFunction.DeviceID. Each step sends a query with SerialPortWrite, checks
 * the reply with AtCmdIsOK, then matches regular expressions against this.strComRecv. Most fields
 * come from the MQTTALL? reply: server, client ID, credentials, topics, will, clean session,
 * keepalive and cloud fields. BLOCKINFO, DEVICEID and, on most equipment and firmware, MQTTPUBID
 * follow. Each parse reads whatever strComRecv holds after the latest query, so the order of
 * queries and parses matters. Problems are appended to strError as text instead of being thrown,
 * and the read ends early only when the DEVICEID or MQTTPUBID check fails or an exception occurs.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Text.RegularExpressions ;
using Microsoft.Win32;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// Fills chanParmArry[0] to [3] and pFunction.DeviceID and returns nothing. A caller learns
        /// of partial failure only by reading strError afterwards, because each missing field
        /// appends a line there and parsing goes on with the next field. A field whose pattern does
        /// not match keeps whatever value it held before this call, so one read can mix fresh and
        /// stale values.
        /// </summary>
        private void ReadMqttAllParameter()
        {
            // Any exception below ends the whole read and is only printed by the catch at the end.
            // An example is an index past the end of chanParmArry when it holds fewer than four
            // entries. Fields assigned before the exception keep their new values.
            try
            {
                // Each query is followed by AtCmdIsOK with the shared static waitTime. A failed
                // check here only appends a line to strError, and the sequence moves on to the
                // next command.
                SerialPortWrite("AT+MQTTSUB?", true);
                // The expected text is the OK framed by CR LF on both sides. The DEVICEID and
                // MQTTPUBID checks further down wait for a bare "OK" instead.
                if (!AtCmdIsOK("\r\nOK\r\n", LTE364_S2.waitTime))
                {
                    this.strError += "\r\n 读取 MQTT参数 错误\r\n";
                }
                SerialPortWrite("AT+MQTTPUB?", true);
                if (!AtCmdIsOK("\r\nOK\r\n", LTE364_S2.waitTime))
                {
                    this.strError += "\r\n 读取 MQTT参数 错误\r\n";
                }
                // Only the reply to MQTTALL? is parsed in the branch below, and all per-channel
                // parsing sits in its else part. When this check fails, every channel field is
                // left untouched and execution goes straight to the device ID query.
                SerialPortWrite("AT+MQTTALL?", true);
                //第一轮查询,先查共同的
                if (!AtCmdIsOK("\r\nOK\r\n", LTE364_S2.waitTime))
                {
                    strError = strError + "\r\n 读取 MQTT参数 错误\r\n";
                }
                else
                {
                    // 找到回发的数据
                    this.strComRecv = this.strComRecv.Replace(" ", "");
                    // 判断固件版本
                    if (this.versionNumber >= 138)
                    {
                        // The SSL line is parsed only when versionNumber is 138 or higher. With
                        // 137 this block is skipped and each SSLConnect1 keeps its previous value.
                        // The line carries four single digits, one per channel in order, and the
                        // trailing \r requires the fourth digit to end the line.
                        Regex rObj1 = new Regex(@"\+MQTTSSL:(\d),(\d),(\d),(\d)" + "\r");
                        Match mObj = rObj1.Match(this.strComRecv);
                        // A failed Match leaves only group 0 in Groups, so comparing Groups.Count
                        // with the number of captures plus one works as the success test. Here
                        // that is four captures plus group 0, and the same test is used in every
                        // check below.
                        if (mObj.Groups.Count == 5)
                        {
                            // Group 1 goes to channel index 0, group 2 to index 1, and so on. Each
                            // capture is one digit, so each stored value is in the range 0 to 9.
                            this.chanParmArry[0].SSLConnect1 = Convert.ToInt32(mObj.Groups[1].ToString());
                            this.chanParmArry[1].SSLConnect1 = Convert.ToInt32(mObj.Groups[2].ToString());
                            this.chanParmArry[2].SSLConnect1 = Convert.ToInt32(mObj.Groups[3].ToString());
                            this.chanParmArry[3].SSLConnect1 = Convert.ToInt32(mObj.Groups[4].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 MQTTSSL 参数 错误\r\n";
                        }
                    }
                    // Spaces were removed from strComRecv before this point, so the patterns
                    // contain none and any stored string has lost its inner spaces too. A reply
                    // line +IPPORT: "ab c",1883,1 is matched as +IPPORT:"abc",1883,1 and gives
                    // MqttIP1 "abc" and MqttPort1 "1883". The ,1 followed by \r ties the line to
                    // channel 1, so a line ending ,12 would not match here.
                    Regex rObj = new Regex(@"\+IPPORT:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",(\d+),1" + "\r");
                    Match mObj2 = rObj.Match(this.strComRecv);
                    // Three groups means group 0 plus the host and the port. The host capture
                    // stops at the first quote, so it can be empty but cannot contain a quote.
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[0].MqttIP1 = (mObj2.Groups[1].ToString());
                        // The port is kept as its digit string and is not converted to a number.
                        this.chanParmArry[0].MqttPort1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道" + (this.chanCtrlIndex + 1).ToString() + " MQTT服务器 参数 错误\r\n";
                    // This is the same pattern with channel suffix 2, and it fills
                    // chanParmArry[1]. The next two blocks repeat it for channels 3 and 4 at
                    // indexes 2 and 3.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+IPPORT:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",(\d+),2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[1].MqttIP1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[1].MqttPort1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道2 MQTT服务器 参数 错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+IPPORT:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",(\d+),3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[2].MqttIP1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[2].MqttPort1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道3 MQTT服务器 参数 错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+IPPORT:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",(\d+),4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[3].MqttIP1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[3].MqttPort1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道4 MQTT服务器 参数 错误\r\n";
                    // 客户端ID
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",1" + "\r");
                    // Captures the quoted client ID of channel 1 into index 0. A pair of empty
                    // quotes still matches and stores an empty string, which is not reported as an
                    // error.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[0].ClientID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        strError = strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1).ToString() + " CLIENTID 参数 错误\r\n";

                    // Channel suffix 2 fills chanParmArry[1]; suffixes 3 and 4 below fill indexes
                    // 2 and 3.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[1].ClientID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道2 CLIENTID 参数 错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[2].ClientID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道3 CLIENTID 参数 错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLIENTID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[3].ClientID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道4 CLIENTID 参数 错误\r\n";
                    // MQTT 用户名 密码
                    rObj = new System.Text.RegularExpressions.Regex(@"\+USERPWD:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",1" + "\r");
                    // The line holds two quoted fields, user name then password, before the
                    // channel suffix. Either field may be empty, but neither may contain a quote.
                    // For channel 1 they go to mqttuserid1 and mqttpassword1 of index 0.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[0].mqttuserid1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[0].mqttpassword1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1).ToString() + " MQTT用户名密码  错误\r\n";
                    // Same two-field pattern for channel 2; the blocks after it handle channels 3
                    // and 4.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+USERPWD:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[1].mqttuserid1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[1].mqttpassword1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道2" + " MQTT用户名密码  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+USERPWD:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[2].mqttuserid1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[2].mqttpassword1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道3" + " MQTT用户名密码  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+USERPWD:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 3)
                    {
                        this.chanParmArry[3].mqttuserid1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[3].mqttpassword1 = ( mObj2.Groups[2].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道4" + " MQTT用户名密码  错误\r\n";
                    // MQTT 推送主题
                    for (int i = 0; i < 2; i++)
                    {
                        // The outer loop i picks publish topic 1 or 2, and this loop j picks
                        // channel index 0 to 3, so eight lines are looked for. The pattern ends
                        // with i+1 and j+1. For example, i 1 and j 2 need a line ending in ,2,3
                        // and then \r.
                        for (int j = 0; j < 4; j++)
                        {
                            // Group 1 is a leading flag digit and group 2 the quoted topic. Group
                            // 3 is a digit stored as the switch value, and group 4 a digit stored
                            // as Keepdialog1.
                            string sss = @"\+MQTTPUB:(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" + "\\\"" + @"," +
                                "(\\d)," + "(\\d)," + (i + 1).ToString() + @"," + (j + 1).ToString() + "\r";
                            rObj = new System.Text.RegularExpressions.Regex(sss);
                            mObj2 = rObj.Match(this.strComRecv);
                            // Four captures plus group 0 make five.
                            if (mObj2.Groups.Count == 5)
                            {
                                if (i == 0)
                                {
                                    // When the leading flag is 1, the switch digit from the reply
                                    // is stored; for any other flag the switch is set to 3
                                    // instead, while the topic text and Keepdialog1 are still
                                    // stored. For example, +MQTTPUB:0,"t",1,0,1,2 sets pubtxt1
                                    // "t", Keepdialog1 0 and pubSwitch1 3 on chanParmArry[1].
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].pubtxt1 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].Keepdialog1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                                        this.chanParmArry[j].pubSwitch1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].pubtxt1 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].Keepdialog1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                                        this.chanParmArry[j].pubSwitch1 = 3;
                                    }
                                }
                                else
                                    if (i == 1)
                                {
                                    // The second topic uses the same flag rule but writes
                                    // secondePubTopic1 and secondPubSwitch1.
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].secondePubTopic1 = ( mObj2.Groups[2].ToString());
                                        // Keepdialog1 is written by both topic passes. The i == 1
                                        // pass runs after the i == 0 pass, so when both lines
                                        // match, the value from the second topic is the one that
                                        // remains.
                                        this.chanParmArry[j].Keepdialog1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                                        this.chanParmArry[j].secondPubSwitch1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].secondePubTopic1 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].Keepdialog1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                                        this.chanParmArry[j].secondPubSwitch1 = 3;
                                    }
                                }
                            }
                            else
                                this.strError = strError + "\r\n 读取 通道" + (j + 1).ToString() + " 推送主题" + (i + 1).ToString() + " 错误\r\n";
                        }
                    }
                    // MQTT 订阅主题  
                    for (int i = 0; i < 5; i++)
                    {
                        // There are five subscribe topics for each of four channels. The line for
                        // topic i+1 of channel j+1 must end with ,i+1,j+1 and \r. Its captures are
                        // a flag digit, the quoted topic and a QoS digit.
                        for (int j = 0; j < 4; j++)
                        {
                            string sss1 = @"\+MQTTSUB:(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" + "\\\"" + @"," + "(\\d)," + (i + 1).ToString() + @"," + (j + 1).ToString() + "\r";
                            rObj = new System.Text.RegularExpressions.Regex(sss1);
                            mObj2 = rObj.Match(this.strComRecv);
                            // Three captures plus group 0 make four.
                            if (mObj2.Groups.Count == 4)
                            {
                                // The five if blocks map i values 0 to 4 onto Subtxt1 to Subtxt5
                                // and SubQos1 to SubQos5, and only one of them is true in each
                                // pass.
                                if (i == 0)
                                {
                                    // A flag of 1 keeps the QoS digit from the reply. Any other
                                    // flag sets SubQos1 to 3, while the topic text is still
                                    // stored. For example, +MQTTSUB:1,"s",2,1,1 gives Subtxt1 "s"
                                    // and SubQos1 2 on chanParmArry[0].
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].Subtxt1 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].Subtxt1 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos1 = 3;
                                    }
                                }
                                if (i == 1)
                                {
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].Subtxt2 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos2 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].Subtxt2 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos2 = 3;
                                    }
                                }
                                if (i == 2)
                                {
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].Subtxt3 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos3 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].Subtxt3 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos3 = 3;
                                    }
                                }
                                if (i == 3)
                                {
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].Subtxt4 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos4 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].Subtxt4 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos4 = 3;
                                    }
                                }
                                if (i == 4)
                                {
                                    if (Convert.ToInt32(mObj2.Groups[1].ToString()) == 1)
                                    {
                                        this.chanParmArry[j].Subtxt5 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos5 = Convert.ToInt32(mObj2.Groups[3].ToString());
                                    }
                                    else
                                    {
                                        this.chanParmArry[j].Subtxt5 = ( mObj2.Groups[2].ToString());
                                        this.chanParmArry[j].SubQos5 = 3;
                                    }
                                }
                            }
                            else
                                this.strError = strError + "\r\n 读取 通道" + (j + 1).ToString() + "  订阅主题" + (i + 1).ToString() + "  错误\r\n";
                        }
                    }
                    //遗嘱
                    rObj = new System.Text.RegularExpressions.Regex(@"\+WILL:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"," + @"(\d)," + @"(\d)," + @"1" + "\r");
                    // The will line holds a quoted topic, a quoted message, a QoS digit and a keep
                    // flag digit, then the channel. For channel 1 these go to willtopic1,
                    // willmessage1, willqos1 and KeepwillEn1 of index 0.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[0].willtopic1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[0].willmessage1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[0].willqos1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                        this.chanParmArry[0].KeepwillEn1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1).ToString() + " 遗嘱  错误\r\n";
                    // Channel 2 goes to index 1; the two blocks after this one fill indexes 2 and
                    // 3 the same way.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+WILL:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"," + @"(\d)," + @"(\d)," + @"2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[1].willtopic1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[1].willmessage1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[1].willqos1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                        this.chanParmArry[1].KeepwillEn1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道2 遗嘱  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+WILL:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"," + @"(\d)," + @"(\d)," + @"3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[2].willtopic1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[2].willmessage1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[2].willqos1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                        this.chanParmArry[2].KeepwillEn1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道3 遗嘱  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+WILL:" + "\\\"" + "([^" + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"," + @"(\d)," + @"(\d)," + @"4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[3].willtopic1 = ( mObj2.Groups[1].ToString());
                        this.chanParmArry[3].willmessage1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[3].willqos1 = Convert.ToInt32(mObj2.Groups[3].ToString());
                        this.chanParmArry[3].KeepwillEn1 = Convert.ToInt32(mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道4 遗嘱  错误\r\n";
                    // 清除会话标志
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d)," + @"1" + "\r");
                    // The clean session value is a single digit before the channel suffix. A value
                    // of 10 or more would not match and would be reported as an error, leaving
                    // cleardialog1 unchanged.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[0].cleardialog1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道" + (this.chanCtrlIndex + 1).ToString() + " 清除会话标志  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d)," + @"2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[1].cleardialog1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道2 清除会话标志  错误\r\n";

                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d)," + @"3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[2].cleardialog1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道3 清除会话标志  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+CLEANSESSION:(\d)," + @"4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[3].cleardialog1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道4 清除会话标志  错误\r\n";
                    // MQTT协议心跳
                    rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+)," + @"1" + "\r");
                    // Unlike most numeric fields here, the keepalive accepts several digits and is
                    // stored as a string. For example, +MQTTKEEP:120,1 gives Mqttheart1 "120" on
                    // index 0.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[0].Mqttheart1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道1 MQTT协议心跳  错误\r\n";

                    rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+)," + @"2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[1].Mqttheart1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道2 MQTT协议心跳  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+)," + @"3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[2].Mqttheart1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道3 MQTT协议心跳  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTKEEP:(\d+)," + @"4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[3].Mqttheart1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 通道4 MQTT协议心跳  错误\r\n";
                    // 阿里云
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^"
                        + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",1" + "\r");
                    // Captures a mode digit and then three quoted strings before the channel
                    // suffix. The same three strings are written to both the ALY and the ONENET
                    // fields of the channel. So after a match ALYProductKey1 equals
                    // ONENETProductKey1, ALYDeviceSecret1 equals ONENETClientId1, and
                    // ALYDeviceName1 equals ONENETUsername1.
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        // Only the mode digit is converted to a number; the three strings are
                        // stored as captured.
                        this.chanParmArry[0].ALYStateModeSelected1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                        this.chanParmArry[0].ALYProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[0].ALYDeviceSecret1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[0].ALYDeviceName1 = ( mObj2.Groups[4].ToString());
                        this.chanParmArry[0].ONENETProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[0].ONENETClientId1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[0].ONENETUsername1 = ( mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道1 阿里云直连参数  错误\r\n";
                    // Channel 2 is handled here; the next two blocks use suffixes 3 and 4 for
                    // indexes 2 and 3.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^"
                        + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[1].ALYStateModeSelected1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                        this.chanParmArry[1].ALYProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[1].ALYDeviceSecret1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[1].ALYDeviceName1 = ( mObj2.Groups[4].ToString());
                        this.chanParmArry[1].ONENETProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[1].ONENETClientId1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[1].ONENETUsername1 = ( mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道2 阿里云直连参数  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^"
                        + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[2].ALYStateModeSelected1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                        this.chanParmArry[2].ALYProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[2].ALYDeviceSecret1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[2].ALYDeviceName1 = ( mObj2.Groups[4].ToString());
                        this.chanParmArry[2].ONENETProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[2].ONENETClientId1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[2].ONENETUsername1 = ( mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道3 阿里云直连参数  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYMQTT:(\d),\""([^\""]*)\"",\""([^"
                          + "\\\"" + "]*)\",\"([^" + "\\\"" + "]*)\"" + @",4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[3].ALYStateModeSelected1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                        this.chanParmArry[3].ALYProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[3].ALYDeviceSecret1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[3].ALYDeviceName1 = ( mObj2.Groups[4].ToString());
                        this.chanParmArry[3].ONENETProductKey1 = ( mObj2.Groups[2].ToString());
                        this.chanParmArry[3].ONENETClientId1 = ( mObj2.Groups[3].ToString());
                        this.chanParmArry[3].ONENETUsername1 = ( mObj2.Groups[4].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道4 阿里云直连参数  错误\r\n";
                    // The region ID is one quoted string per channel; a match for suffix 1 fills
                    // RegionID1 of index 0.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",1" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[0].RegionID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",2" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[1].RegionID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",3" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[2].RegionID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";
                    rObj = new System.Text.RegularExpressions.Regex(@"\+ALYREGIONID:" + "\\\"" + "([^" + "\\\"" + "]*)\"" + @",4" + "\r");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.chanParmArry[3].RegionID1 = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError = strError + "\r\n 读取 通道1 阿里云服务器参数  错误\r\n";

                    // This query is sent only inside the success branch of MQTTALL?, so it is
                    // skipped when that reply failed. The parse below runs even if this OK check
                    // fails, and it reads whatever strComRecv holds at that point.
                    SerialPortWrite("AT+BLOCKINFO?", true);
                    if (!AtCmdIsOK("\r\nOK\r\n", LTE364_S2.waitTime))
                    {
                        this.strError += "\r\n 读取 BLOCKINFO 错误\r\n";

                    }
                    // The pattern keeps a space after the colon and has no trailing \r, so it
                    // matches only text that has not been through the space removal above. Its
                    // four single digits go to ALYCloseSubtopic of channel indexes 0 to 3 in
                    // order.
                    rObj = new System.Text.RegularExpressions.Regex(@"\+BLOCKINFO: (\d),(\d),(\d),(\d)");
                    mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 5)
                    {
                        this.chanParmArry[0].ALYCloseSubtopic = Convert.ToInt32(mObj2.Groups[1].Value);
                        this.chanParmArry[1].ALYCloseSubtopic = Convert.ToInt32(mObj2.Groups[2].Value);
                        this.chanParmArry[2].ALYCloseSubtopic = Convert.ToInt32(mObj2.Groups[3].Value);
                        this.chanParmArry[3].ALYCloseSubtopic = Convert.ToInt32(mObj2.Groups[4].Value);
                    }
                    else
                        this.strError += "\r\n 读取 阿里云屏蔽非订阅主题 错误\r\n";

                }
                // 读取设备ID
                SerialPortWrite("AT+DEVICEID?", true);
                // The device ID query runs whether or not MQTTALL? succeeded. This check waits for
                // a bare "OK" rather than the CR LF framed form used above.
                if (!AtCmdIsOK("OK", LTE364_S2.waitTime))
                {
                    this.strError += "\r\n 读取 DEVICEID 参数 错误\r\n";
                    // Returning here skips the MQTTPUBID read as well. Fields read earlier in this
                    // call stay set.
                    return;
                }
                else
                {
                    // Matches +DEVICEID: followed by one space, then the quoted ID, then \r. The
                    // result is stored on pFunction rather than on any channel.
                    Regex rObj = new System.Text.RegularExpressions.Regex(@"\+DEVICEID: " + "\\\"" + "([^"
                        + "\\\"" + "]*)" + "\"\r");
                    Match mObj2 = rObj.Match(this.strComRecv);
                    if (mObj2.Groups.Count == 2)
                    {
                        this.pFunction.DeviceID = ( mObj2.Groups[1].ToString());
                    }
                    else
                        this.strError += "\r\n 读取 DEVICEID 参数 错误\r\n";
                }
                //过度TLE,不支持互区分协议
                if ((int)this.equip ==(int)eName.路测仪 && this.versionNumber < 369)
                {

                }
                else
                {
                    // 读取区分协议
                    SerialPortWrite("AT+MQTTPUBID?", true);
                    // This query runs unless equip is eName.路测仪 with versionNumber below 369. On
                    // that equipment, 368 skips the query and 369 sends it; any other equipment
                    // always sends it.
                    if (!AtCmdIsOK("OK", LTE364_S2.waitTime))
                    {
                        this.strError += "\r\n 读取 MQTT 推送主题区分协议 参数 错误\r\n";
                        // This return comes after every other field has been read, so it only
                        // skips the parsing of the MQTTPUBID lines.
                        return;
                    }
                    else
                    {
                        // The channel number and topic number are fixed in the pattern after the
                        // colon and its space. An enable digit and a quoted string follow, and the
                        // line ends with CR LF. For example, +MQTTPUBID: 1,1,1,"x" followed by CR
                        // LF sets sendTopicEn1 1 and sendTopic1Split1 "x" on chanParmArry[0].
                        Regex rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 1,1,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        Match mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[0].sendTopicEn1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[0].sendTopic1Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道1 第1推送主题 区分协议 错误\r\n";
                        }
                        // Topic 2 of channel 1 fills the sendTopic2 fields of index 0. The
                        // remaining six blocks repeat this pairing for channels 2 to 4 at indexes
                        // 1 to 3.
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 1,2,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                           "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[0].sendTopic2En1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[0].sendTopic2Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道1 第2推送主题 区分协议 错误\r\n";
                        }
                        // Channel 2 topic 1 goes to index 1.
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 2,1,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[1].sendTopicEn1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[1].sendTopic1Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道2 第1推送主题 区分协议 错误\r\n";
                        }
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 2,2,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[1].sendTopic2En1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[1].sendTopic2Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道2 第2推送主题 区分协议 错误\r\n";
                        }
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 3,1,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[2].sendTopicEn1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[2].sendTopic1Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道3 第1推送主题 区分协议 错误\r\n";
                        }
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 3,2,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[2].sendTopic2En1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[2].sendTopic2Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道3 第2推送主题 区分协议 错误\r\n";
                        }
                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 4,1,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[3].sendTopicEn1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[3].sendTopic1Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道4 第1推送主题 区分协议 错误\r\n";
                        }

                        rObj = new System.Text.RegularExpressions.Regex(@"\+MQTTPUBID: 4,2,(\d)," + "\\\"" + "([^" + "\\\"" + "]*)" +
                            "\"" + "\r\n");
                        mObj2 = rObj.Match(this.strComRecv);
                        if (mObj2.Groups.Count == 3)
                        {
                            this.chanParmArry[3].sendTopic2En1 = Convert.ToInt32(mObj2.Groups[1].ToString());
                            this.chanParmArry[3].sendTopic2Split1 = (mObj2.Groups[2].ToString());
                        }
                        else
                        {
                            this.strError += "\r\n 读取 通道4 第2推送主题 区分协议 错误\r\n";
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Only the exception message is printed, with the method name as a prefix. Nothing
                // is added to strError, so a caller that checks only strError sees no sign of an
                // interrupted read.
                this.Printf("\r\n ReadMqttAllParameter" + ee.Message.ToString());
            }
        }
    }
}
