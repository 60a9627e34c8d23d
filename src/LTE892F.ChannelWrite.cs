/*
 * Pushes one channel's network settings from the per-channel records in chanParmArry to a serially
 * attached module as a series of AT commands, with one routine per mode: plain socket heartbeat
 * and registration, generic MQTT, a cloud account, Aliyun direct, OneNET direct and WebSocket.
 * Every step follows the same pattern: build the command text, send it with SerialPortWrite, then
 * call AtCmdIsOK to wait up to waitTime for "OK". A missing OK does not stop the routine. Instead,
 * a line naming the 1-based channel and the failed item is appended to the shared strError, so
 * after the whole sequence a caller can read every failed step there. Some steps are sent only
 * when equip and versionNumber indicate firmware that has them.
 */
using System;
using System.CodeDom;
using System.Drawing;
using System.Drawing.Imaging;
using System.Net.Sockets;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        #region
        /// <summary>
        /// 设置网络常规参数
        /// </summary>
        private void SetSocket1_Register_Parmeter(int chanCtrlIndex)
        {
            // Sends the keepalive and registration-packet settings for one channel. The channel
            // number on the wire is chanCtrlIndex + 1, so index 0 configures channel 1. Both
            // commands are sent even if the first one is not acknowledged.
            string cmdStr = "", heart, registID;
            //发送心跳包
            if (chanParmArry[chanCtrlIndex].heartformat1 == 1)
            {
                // When heartformat1 is exactly 1, all spaces are removed, so a heartbeat typed as
                // "AA BB" is sent as "AABB". Any other format value sends heart1 exactly as
                // entered.
                heart = chanParmArry[chanCtrlIndex].heart1.Replace(" ", "");
            }
            else
            {
                heart = chanParmArry[chanCtrlIndex].heart1;
            }
            // Example: hearttime1 60, heartformat1 1, heart "AABB" and chanCtrlIndex 0 give
            // AT+KEEPALIVE=60,1,"AABB",1. The format goes through Convert.ToInt32 before being
            // written.
            cmdStr = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].heartformat1).ToString()
                + ",\"" + heart + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            // AtCmdIsOK waits up to waitTime for the expected "OK". On failure only a message is
            // recorded, and the method carries on with the next command.
            if (!AtCmdIsOK("OK", waitTime))
            {
                // strError is only appended to here and never cleared, so messages from earlier
                // calls stay in it; each failure adds one CRLF-terminated line.
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }
            //    发送注册包
            if ((chanParmArry[chanCtrlIndex].registformat1 == 1) || (chanParmArry[chanCtrlIndex].registformat1 == 3))
            {
                // Registration formats 1 and 3 both have their spaces stripped, unlike the
                // heartbeat, where only format 1 is. Any other format keeps registdata1 unchanged,
                // spaces included.
                registID = chanParmArry[chanCtrlIndex].registdata1.Replace(" ", "");
            }
            else
            {
                registID = chanParmArry[chanCtrlIndex].registdata1;
            }
            // Field order is mode, content, format, data, channel. For example, registmode1 1,
            // registcontent1 0, format 1, data "0102" and index 2 give AT+DTUID=1,0,1,"0102",3.
            cmdStr = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString()
                 + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].registformat1).ToString() + ",\"" + registID + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }
        }
        /// <summary>
        /// 设置网络Mqtt协议参数
        /// </summary>
        private void SetSocket1_MQTT_Parmeter(int chanCtrlIndex)
        {
            // Configures a channel for a generic MQTT broker in a fixed order: reserve-server
            // switches, broker address, client id, credentials, two publish topics, five
            // subscriptions, will, clean session, MQTT keepalive, SSL, blocking of unsubscribed
            // topics, the reserve parameters and, on firmware that has it, per-topic protocol
            // tagging. An exception thrown by any step is caught below, and none of the steps
            // after it are sent.
            try
            {
                string cmdStr = "AT+SECSERVER=" + chanParmArry[chanCtrlIndex].ReserveMode1.ToString() + "," + chanParmArry[chanCtrlIndex].ReserveMode1.ToString()
                    + "," + chanParmArry[chanCtrlIndex].ReserveMode1.ToString() + "," + chanParmArry[chanCtrlIndex].ReserveMode1.ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                }
                //设置ip ,端口 权限服务器
                cmdStr = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1 + "\"," + chanParmArry[chanCtrlIndex].MqttPort1 + "," + (chanCtrlIndex + 1).ToString();
                // The broker host is quoted, but MqttPort1 is appended unquoted in its string
                // form. Host "h", port 1883 and index 0 give AT+IPPORT="h",1883,1.
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }
                //设置clientid
                cmdStr = "AT+CLIENTID=\"" + chanParmArry[chanCtrlIndex].ClientID1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }
                //设置用户名密码
                cmdStr = "AT+USERPWD=\"" + chanParmArry[chanCtrlIndex].mqttuserid1 + "\",\"" + chanParmArry[chanCtrlIndex].mqttpassword1 + "\"," + (chanCtrlIndex + 1).ToString();
                // The user name and password are each wrapped in double quotes and followed by the
                // channel number: AT+USERPWD="user","pass",channel.
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt用户名密码  设置失败 \r\n";
                }
                //设置推送
                int Swit, iswitch = 1, iswConnect = 0, pubSwitch, secondPubSwitch;
                // Swit is the enable flag sent for a publish topic, iswitch is the topic slot (1
                // for the first topic, 2 for the second), and iswConnect is the Keepdialog1
                // setting reduced to 0 or 1.
                pubSwitch = chanParmArry[chanCtrlIndex].pubSwitch1;
                secondPubSwitch = chanParmArry[chanCtrlIndex].secondPubSwitch1;
                // A publish setting of 3 or more is treated as off: it is sent with enable 0 and
                // QoS 0. Anything below 3 is sent unchanged with enable 1. Example: pubSwitch1 2
                // gives enable 1 and QoS 2, while pubSwitch1 3 gives 0 and 0. The test is only an
                // upper bound.
                if (pubSwitch < 3)
                {
                    Swit = 1;
                }
                else
                {
                    Swit = 0;
                    pubSwitch = 0;
                }
                // Only the exact value 1 turns this flag on; every other Keepdialog1 value is sent
                // as 0.
                if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
                {
                    iswConnect = 1;
                }
                else
                {
                    iswConnect = 0;
                }
                // Example: enabled, topic "up", QoS 1, Keepdialog1 1, slot 1 and chanCtrlIndex 0
                // give AT+MQTTPUB=1,"up",1,1,1,1.
                cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubSwitch.ToString() + ","
                    + iswConnect.ToString() + "," + iswitch.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }

                // The second publish topic uses secondPubSwitch1 with the same rule: 3 or more
                // sends enable 0 and QoS 0.
                if (secondPubSwitch < 3)
                {
                    Swit = 1;
                }
                else
                {
                    Swit = 0;
                    secondPubSwitch = 0;
                }
                // Slot 2 addresses the second publish topic. iswConnect from the first topic is
                // reused unchanged.
                iswitch = 2;
                cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\""
                    + "," + secondPubSwitch.ToString() + "," + iswConnect.ToString() + "," + iswitch.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }

                //设置订阅
                int SubQos1, SubQos2, SubQos3, SubQos4, SubQos5;
                // Five subscription slots are sent in order, each with its own topic text Subtxt1
                // to Subtxt5 and its own QoS value. The slot number, 1 to 5, is the fourth field
                // of each AT+MQTTSUB.
                SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
                SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
                SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
                SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
                SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;
                // sub is reused by all five slots and is reassigned by each test before it is
                // sent, so this initial 1 is never sent.
                int sub = 1;

                // A QoS of 3 or more turns the slot off by sending enable 0 and QoS 0. For
                // example, SubQos1 4 with topic "cmd" and chanCtrlIndex 1 sends
                // AT+MQTTSUB=0,"cmd",0,1,2.
                if (SubQos1 < 3)
                {
                    sub = 1;
                }
                else
                {
                    sub = 0;
                    SubQos1 = 0;
                }
                cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + SubQos1.ToString()
                     + ",1," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (SubQos2 < 3)
                {
                    sub = 1;
                }
                else
                {
                    sub = 0;
                    SubQos2 = 0;
                }
                cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," +
                      SubQos2.ToString() + ",2," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (SubQos3 < 3)
                {
                    sub = 1;
                }
                else
                {
                    sub = 0;
                    SubQos3 = 0;
                }
                cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," +
                     SubQos3.ToString() + ",3," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (SubQos4 < 3)
                {
                    sub = 1;
                }
                else
                {
                    sub = 0;
                    SubQos4 = 0;
                }
                cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," +
                     SubQos4.ToString() + ",4," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (SubQos5 < 3)
                {
                    sub = 1;
                }
                else
                {
                    sub = 0;
                    SubQos5 = 0;
                }
                cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," +
                     SubQos5.ToString() + ",5," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                // Will topic and message are quoted, and willqos1 is sent as a number. KeepwillEn1
                // goes through Convert.ToInt32, so a boolean setting would be sent as 1 or 0.
                cmdStr = "AT+WILL=\"" + chanParmArry[chanCtrlIndex].willtopic1 + "\",\"" + chanParmArry[chanCtrlIndex].willmessage1 +
                    "\"," + chanParmArry[chanCtrlIndex].willqos1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].KeepwillEn1).ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 遗嘱 设置失败 \r\n";
                }
                // cleardialog1 is likewise converted to an integer before it is sent with the
                // channel number.
                cmdStr = "AT+CLEANSESSION=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].cleardialog1).ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 清除回话 设置失败 \r\n";
                }

                // Mqttheart1 is concatenated directly, so its string form goes to the module as it
                // stands.
                cmdStr = "AT+MQTTKEEP=" + chanParmArry[chanCtrlIndex].Mqttheart1 + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + "Mqtt心跳 设置失败 \r\n";
                }
                //Ssl设置
                cmdStr = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                // SSLConnect1 is sent in its string form, followed by the channel number.
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
                }
                //屏蔽非定适主题透传
                cmdStr = "AT+BLOCKINFO=" + chanParmArry[0].CloseSubtopic1.ToString() + "," + chanParmArry[1].CloseSubtopic1.ToString() + ","
                + chanParmArry[2].CloseSubtopic1.ToString() + "," + chanParmArry[3].CloseSubtopic1.ToString();
                // AT+BLOCKINFO carries the flags for all four channels at once, read from
                // chanParmArry entries 0 to 3 whatever chanCtrlIndex is. Configuring any one
                // channel therefore resends every channel's value, and chanParmArry must have at
                // least four entries.
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
                }
                //设置固件包中预留协议参数-TAS_LTE_363-需大于等于V369
                Socket1_SetReserveMqtt_Parmeter(chanCtrlIndex);
                // This follows the reserve-parameter call. The per-topic tagging commands are
                // skipped only when both conditions hold: a TAS_LTE_363 running a version below
                // 369. A TAS_LTE_363 at 368 skips them, one at 369 sends them, and any other model
                // sends them whatever its version.
                if ((versionNumber < 369) && (equip == eName.TAS_LTE_363)) { }
                else
                {
                    //Rev1 第一主题
                    cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",1," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
                    // AT+MQTTPUBID puts the channel number first and the topic slot second, unlike
                    // the other commands here, which end with the channel. Index 0, enable 1 and
                    // split "A" give AT+MQTTPUBID=1,1,1,"A".
                    SerialPortWrite(cmdStr, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                    }
                    // Slot 2 does the same using sendTopic2En1 and sendTopic2Split1.
                    cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",2," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
                    SerialPortWrite(cmdStr, true);
                    if (!AtCmdIsOK("OK", waitTime))
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is printed and strError is not updated, so a step
                // stopped by an exception leaves no entry there.
                Printf("\r\n " + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 设置网络云平台参数
        /// </summary>
        private void SetSocket1_Cloud_Parmeter(int chanCtrlIndex)
        {
            // Sends the cloud settings as one AT+DTUCLOUD command: Dtucloud1 unquoted, account and
            // password in quotes, then the channel. For example, 1, "acct" and "pw" for index 0
            // give AT+DTUCLOUD=1,"acct","pw",1.
            string cmdStr = "";
            //云平台参数
            cmdStr = "AT+DTUCLOUD=" + chanParmArry[chanCtrlIndex].Dtucloud1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].DtuCloudaccount1 + "\",\"" + chanParmArry[chanCtrlIndex].DtuCloudPassword1
                + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 云 设置失败 \r\n";
            }
        }
        /// <summary>
        /// 设置网络阿里云平台参数
        /// </summary>
        private void SetSocket1_ALY_Parmeter(int chanCtrlIndex)
        {
            // Configures Aliyun direct connection for one channel. It repeats the publish,
            // subscribe and topic-tagging steps of the generic MQTT routine, then sends the
            // product key, device secret and device name, the region id, the server address and
            // the topic-blocking flags. Exceptions are not caught here; they reach the caller and
            // leave the later commands unsent.
            string cmdStr = "";
            int Swit;
            int pubSwitch, secondPubSwitch;
            pubSwitch = chanParmArry[chanCtrlIndex].pubSwitch1;
            secondPubSwitch = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (pubSwitch < 3)
            {
                Swit = 1;
            }
            else
            {
                Swit = 0;
                pubSwitch = 0;
            }
            // Unlike the generic MQTT routine, Keepdialog1 is sent in its own string form rather
            // than being reduced to 0 or 1, and slot 1 is written as a literal.
            cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubSwitch.ToString() + ","
                 + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }

            if (secondPubSwitch < 3)
            {
                Swit = 1;
            }
            else
            {
                Swit = 0;
                secondPubSwitch = 0;
            }
            // The second publish topic is sent as slot 2 with the same raw Keepdialog1 value.
            cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\""
                + "," + secondPubSwitch.ToString() + "," + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + ","
                + (2).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }
            //设置订阅
            int SubQos1, SubQos2, SubQos3, SubQos4, SubQos5;
            // Subscription slots 1 to 5 follow the same rule as the generic MQTT routine: a QoS of
            // 3 or more is sent as enable 0 with QoS 0.
            SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
            SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
            SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
            SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
            SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;
            int sub = 1;
            if (SubQos1 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos1 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + SubQos1.ToString()
                 + ",1," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (SubQos2 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos2 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," +
                  SubQos2.ToString() + ",2," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (SubQos3 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos3 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," +
                 SubQos3.ToString() + ",3," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (SubQos4 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos4 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," +
                 SubQos4.ToString() + ",4," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (SubQos5 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos5 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," +
                 SubQos5.ToString() + ",5," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            // This uses the same firmware gate as the MQTT routine: tagging is skipped only for a
            // TAS_LTE_363 below version 369.
            if ((versionNumber < 369) && (equip == eName.TAS_LTE_363)) { }
            else
            {
                //Rev1 第一主题
                cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",1," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }
                cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",2," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }
            }
            //阿里云直连
            cmdStr = "";
            // Field order is mode, product key, device secret, device name, channel.
            // ALYStateModeSelected1 goes through Convert.ToInt32 first.
            cmdStr = "AT+ALYMQTT=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].ALYStateModeSelected1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].ALYProductKey1 + "\",\"" + chanParmArry[chanCtrlIndex].ALYDeviceSecret1 + "\",\"" + chanParmArry[chanCtrlIndex].ALYDeviceName1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云直连 设置失败 \r\n";
            }
            //Region ID
            cmdStr = "";
            // RegionID1 is sent in quotes, followed by the channel number.
            cmdStr = "AT+ALYREGIONID=\"" + chanParmArry[chanCtrlIndex].RegionID1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Region ID 设置失败 \r\n";
            }
            //重连服务器
            cmdStr = "";
            // When ALYServerMode1 is 1, the configured MqttIP1_1 and MqttPort1_1 are sent. Any
            // other mode sends an empty host with port 1883, for example AT+IPPORT="",1883,1 for
            // index 0.
            if (chanParmArry[chanCtrlIndex].ALYServerMode1 == 1)
            {
                cmdStr = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].MqttPort1_1 + "," + (chanCtrlIndex + 1).ToString();
            }
            else
            {
                cmdStr = "AT+IPPORT=\"" + "" + "\"," + 1883 + "," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云服务器  设置失败 \r\n";
            }
            //屏蔽非订阅主题
            cmdStr = "AT+BLOCKINFO=" + chanParmArry[0].ALYCloseSubtopic.ToString() + "," + chanParmArry[1].ALYCloseSubtopic.ToString() + ","
                    + chanParmArry[2].ALYCloseSubtopic.ToString() + "," + chanParmArry[3].ALYCloseSubtopic.ToString();
            // This is the same all-channel AT+BLOCKINFO as in the MQTT routine, but here the flags
            // come from ALYCloseSubtopic on entries 0 to 3.
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }
        }
        /// <summary>
        /// 设置网络Onenet平台参数
        /// </summary>
        private void SetSocket1_ONENET_Parmeter(int chanCtrlIndex)
        {
            // Configures OneNET direct connection. Publish topics, subscriptions and topic tagging
            // are sent as in the generic MQTT routine, followed by the OneNET identity, the server
            // address and the topic-blocking flags. As in the Aliyun routine, exceptions are not
            // caught here.
            string cmdStr = "";
            int Swit, iswitch = 1, iswConnect = 0;
            int pubSwitch, secondPubSwitch;
            pubSwitch = chanParmArry[chanCtrlIndex].pubSwitch1;
            secondPubSwitch = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (pubSwitch < 3)
            {
                Swit = 1;
            }
            else
            {
                Swit = 0;
                pubSwitch = 0;
            }
            // As in the generic MQTT routine, Keepdialog1 is reduced to 0 or 1 here, with only the
            // value 1 counting as on.
            if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
            {
                iswConnect = 1;
            }
            else
            {
                iswConnect = 0;
            }
            cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubSwitch.ToString() + ","
                + iswConnect.ToString() + "," + iswitch.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }

            if (secondPubSwitch < 3)
            {
                Swit = 1;
            }
            else
            {
                Swit = 0;
                secondPubSwitch = 0;
            }
            iswitch = 2;
            cmdStr = "AT+MQTTPUB=" + Swit.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\""
                + "," + secondPubSwitch.ToString() + "," + iswConnect.ToString() + "," + iswitch.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }
            //设置订阅
            int SubQos1, SubQos2, SubQos3, SubQos4, SubQos5;
            SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
            SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
            SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
            SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
            SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;

            int sub = 1;
            if (SubQos1 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos1 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + SubQos1.ToString()
                 + ",1," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (SubQos2 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos2 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," +
                  SubQos2.ToString() + ",2," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            //设置订阅
            if (SubQos3 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos3 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," +
                 SubQos3.ToString() + ",3," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            //设置订阅
            if (SubQos4 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos4 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," +
                 SubQos4.ToString() + ",4," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            //设置订阅
            if (SubQos5 < 3)
            {
                sub = 1;
            }
            else
            {
                sub = 0;
                SubQos5 = 0;
            }
            cmdStr = "AT+MQTTSUB=" + sub.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," +
                 SubQos5.ToString() + ",5," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if ((versionNumber < 369) && (equip == eName.TAS_LTE_363)) { }
            else
            {
                //Rev1 第一主题
                cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",1," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }
                cmdStr = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ",2," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }
            }
            //ONENET直连
            cmdStr = "";
            // The first field is always 0. It is followed by the product key, client id and user
            // name, each quoted, and then the channel number.
            cmdStr = "AT+ONENETMQTT=0,\"" + chanParmArry[chanCtrlIndex].ONENETProductKey1 + "\",\"" + chanParmArry[chanCtrlIndex].ONENETClientId1 + "\",\"" + chanParmArry[chanCtrlIndex].ONENETUsername1 + "\","
                + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET直连 设置失败 \r\n";
            }
            //重连服务器
            cmdStr = "";
            // When ONENETServerMode1 is 1, the configured ONENETMqttIP1_1 and ONENETMqttPort1_1
            // are sent. Any other value sends the fixed OneNET host studio-mqtt.heclouds.com on
            // port 1883.
            if (chanParmArry[chanCtrlIndex].ONENETServerMode1 == 1)
            {
                cmdStr = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].ONENETMqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].ONENETMqttPort1_1 + "," + (chanCtrlIndex + 1).ToString();
            }
            else
            {
                cmdStr = "AT+IPPORT=\"" + "studio-mqtt.heclouds.com" + "\"," + 1883 + "," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET服务器  设置失败 \r\n";
            }
            //屏蔽非订阅主题
            cmdStr = "AT+BLOCKINFO=" + chanParmArry[0].OnenetCloseSubtopic.ToString() + "," + chanParmArry[1].OnenetCloseSubtopic.ToString() + ","
                    + chanParmArry[2].OnenetCloseSubtopic.ToString() + "," + chanParmArry[3].OnenetCloseSubtopic.ToString();
            // The all-channel blocking flags are sent again, this time taken from
            // OnenetCloseSubtopic on entries 0 to 3.
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }
        }
        /// <summary>
        /// 设置网络WEBSOCKET协议参数
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int chanCtrlIndex)
        {
            // Configures a WebSocket channel: URL, heartbeat, registration packet and, on firmware
            // that supports it, the URL joining format. Unlike SetSocket1_Register_Parmeter, it
            // sends heart1 and registdata1 exactly as entered and removes no spaces for any
            // format.
            string cmdStr = "";
            //HTTP URL
            cmdStr = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL2;
            // The channel number comes first here, and HTTPURL2 follows unquoted. For index 1 and
            // a URL u, this gives AT+HTTPURL=2,u.
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }
            //心跳包
            cmdStr = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].heartformat1).ToString()
                + ",\"" + chanParmArry[chanCtrlIndex].heart1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }
            //注册包
            cmdStr = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString()
               + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].registformat1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].registdata1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdStr, true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }
            // The URL format command is sent only for a TAS_LTE_363 at version 417 or later, or a
            // TAS_LTE_363E or E39 at 114 or later. For example, a TAS_LTE_363 at 416 skips it, an
            // E39 at 114 sends it, and any other model never sends it.
            if (((equip == eName.TAS_LTE_363) && (versionNumber >= 417)) || ((equip == eName.TAS_LTE_363E) && (versionNumber >= 114)) || ((equip == eName.E39) && (versionNumber >= 114)))
            {
                //URL拼接格式
                cmdStr = "AT+WEBSOCKET=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].URLFormat).ToString() + "," + (chanCtrlIndex + 1).ToString();
                // URLFormat is converted to an integer and sent before the channel number.
                SerialPortWrite(cmdStr, true);
                if (!AtCmdIsOK("OK", waitTime))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " websocket数据格式 设置失败 \r\n";
                }
            }
        }
        #endregion
    }
}
