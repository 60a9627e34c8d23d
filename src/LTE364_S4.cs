/*
 * Builds AT command strings from one entry of chanParmArry and writes them to the serial port. The
 * commands set up a numbered channel of the device for plain MQTT, a cloud account, Alibaba Cloud
 * MQTT, OneNET MQTT, WebSocket or HTTP. Each method sends its commands one after another, and
 * after every write waits for an "OK" reply through AtCmdIsOK with a timeout argument of 1500. A
 * missing reply does not stop the sequence: a line naming the channel and the step is appended to
 * the shared strError string, so one run can collect several failures. Channels are numbered
 * chanCtrlIndex + 1 in every command, so index 0 is sent as channel 1.
 */
using 
System;
using 
System.Collections.Generic;
using 
System.Collections.ObjectModel;
using 
System.Data;
using 
System.Data.OleDb;
using 
System.Drawing;
using 
System.IO;
using 
System.IO.Ports;
using 
System.Net.Sockets;
using 
System.Runtime.InteropServices;
using 
System.Runtime.InteropServices.ComTypes;
using 
System.Text;
using 
System.Text.RegularExpressions;
using 
System.Web.Caching;
using 
System.Windows.Forms;

namespace 
TALVEBEX
{
    public partial class LTE364_S4 : Form
    {
        /// <summary>
        /// Sends the full plain-MQTT setup for one channel in a fixed order: server, client id,
        /// credentials, two publish topics, five subscribe topics, will, clean session, keep-alive,
        /// SSL, blocking of non-subscribed topics, and two topic-split rules. All of it sits in one
        /// try block. An exception from any step, such as an index outside chanParmArry, prints its
        /// message and skips every later command. A missing "OK" only adds a line to strError and
        /// the sequence continues.
        /// </summary>
        private void SetSocket1_MQTT_Parmeter(int chanCtrlIndex)
        {
            try{
                // The host is quoted and the port is not. For example, host broker, port 1883 and
                // index 0 give AT+IPPORT="broker",1883,1.
                string cmdString = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1 + "\"," + chanParmArry[chanCtrlIndex].MqttPort1 + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                // AtCmdIsOK is called right after each write, so the reply it checks belongs to
                // the command just sent.
                if (!AtCmdIsOK("OK", 1500))
                {
                    // Each failure message starts with a space and ends in CRLF, so strError grows
                    // by one line per failed step. Nothing in this method clears it.
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }


                // The client id is quoted and followed by the channel number. Its failure text
                // matches the server step's, so strError cannot tell those two apart.
                cmdString = "AT+CLIENTID=\"" + chanParmArry[chanCtrlIndex].ClientID1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }

                // The user name and password are each wrapped in quotes and inserted as they
                // stand, followed by the channel number.
                cmdString = "AT+USERPWD=\"" + chanParmArry[chanCtrlIndex].mqttuserid1 + "\",\"" + chanParmArry[chanCtrlIndex].mqttpassword1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt用户名密码  设置失败 \r\n";
                }

                // publishRetained is worked out once and used by both publish commands below, so
                // the two publish topics always share one retain flag.
                int publishEN, publishRetained;
                // pubSwitch1 serves as both the enable switch and the QoS. Values below 3 mean
                // enabled at that QoS. A value of 3 or more means disabled, and the QoS is then
                // sent as 0.
                int publishQOS = chanParmArry[chanCtrlIndex].pubSwitch1;
                int publishQOS2 = chanParmArry[chanCtrlIndex].secondPubSwitch1;
                if (publishQOS < 3)
                {
                    publishEN = 1;
                }
                else
                {
                    publishEN = 0;
                    publishQOS = 0;
                }
                // Only a Keepdialog1 of exactly 1 turns retain on. Every other value, including 2,
                // sends 0.
                if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
                {
                    publishRetained = 1;
                }
                else
                {
                    publishRetained = 0;
                }

                // Worked example: pubSwitch1 = 1, Keepdialog1 = 0 and index 0 give
                // AT+MQTTPUB=1,"<pubtxt1>",1,0,1,1. With pubSwitch1 = 3 the command becomes
                // AT+MQTTPUB=0,"<pubtxt1>",0,0,1,1. The fixed 1 before the channel number marks
                // the first publish entry, and the next command uses 2.
                cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + publishQOS.ToString() + "," + publishRetained.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }


                // publishEN is reused and recalculated from secondPubSwitch1 with the same below-3
                // rule, so the second topic can be on while the first is off.
                if (publishQOS2 < 3)
                {
                    publishEN = 1;
                }
                else
                {
                    publishEN = 0;
                    publishQOS2 = 0;
                }

                // This is the second publish entry: topic secondePubTopic1, entry number 2, and
                // the same retain flag as the first.
                cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + publishQOS2.ToString() + "," + publishRetained.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }
                // All five subscription QoS values are read up front. Each one goes through the
                // below-3 rule before its own AT+MQTTSUB command.
                int subQOS = chanParmArry[chanCtrlIndex].SubQos1;
                int subQOS2 = chanParmArry[chanCtrlIndex].SubQos2;
                int subQOS3 = chanParmArry[chanCtrlIndex].SubQos3;
                int subQOS4 = chanParmArry[chanCtrlIndex].SubQos4;
                int subQOS5 = chanParmArry[chanCtrlIndex].SubQos5;
                // The starting value 1 is always overwritten by the branch below, so each
                // subscription's enable flag depends only on its own QoS value.
                int subEN = 1;
                if (subQOS < 3)
                {
                    subEN = 1;
                }
                else
                {
                    subEN = 0;
                    subQOS = 0;
                }

                // The subscription slot number (1 to 5) comes before the channel number. For
                // example, SubQos1 = 0 with index 1 gives AT+MQTTSUB=1,"<Subtxt1>",0,1,2, and
                // SubQos1 = 5 gives AT+MQTTSUB=0,"<Subtxt1>",0,1,2.
                cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1.ToString() + "\"," + subQOS.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                if (subQOS2 < 3)
                {
                    subEN = 1;
                }
                else
                {
                    subEN = 0;
                    subQOS2 = 0;
                }

                // Slots 2 to 5 repeat the slot-1 pattern, each with its own topic field and fixed
                // slot number.
                cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2.ToString() + "\"," + subQOS2.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (subQOS3 < 3)
                {
                    subEN = 1;
                }
                else
                {
                    subEN = 0;
                    subQOS3 = 0;
                }

                cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3.ToString() + "\"," + subQOS3.ToString() + "," + 3.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                if (subQOS4 < 3)
                {
                    subEN = 1;
                }
                else
                {
                    subEN = 0;
                    subQOS4 = 0;
                }

                cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4.ToString() + "\"," + subQOS4.ToString() + "," + 4.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }
                if (subQOS5 < 3)
                {
                    subEN = 1;
                }
                else
                {
                    subEN = 0;
                    subQOS5 = 0;
                }

                cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5.ToString() + "\"," + subQOS5.ToString() + "," + 5.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                // The will QoS is sent as stored, without the below-3 rule used for publish and
                // subscribe. KeepwillEn1 goes through Convert.ToInt32, so a boolean becomes 1 or
                // 0.
                cmdString = "AT+WILL=\"" + chanParmArry[chanCtrlIndex].willtopic1 + "\",\"" + chanParmArry[chanCtrlIndex].willmessage1 + "\"," + chanParmArry[chanCtrlIndex].willqos1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].KeepwillEn1).ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 遗嘱 设置失败 \r\n";
                }

                // The clean-session setting is converted with Convert.ToInt32 before sending,
                // followed by the channel number.
                cmdString = "AT+CLEANSESSION=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].cleardialog1).ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 清除回话 设置失败 \r\n";
                }

                // The keep-alive value from Mqttheart1 is inserted unquoted.
                cmdString = "AT+MQTTKEEP=" + chanParmArry[chanCtrlIndex].Mqttheart1 + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + "Mqtt心跳 设置失败 \r\n";
                }

                // SSLConnect1 is sent as stored. The HTTP method reuses this same AT+MQTTSSL
                // command for its SSL setting.
                cmdString = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
                }

                //是否屏蔽非订阅主题接收数据
                cmdString = "AT+BLOCKINFO=" + chanParmArry[0].CloseSubtopic1.ToString() + "," + chanParmArry[1].CloseSubtopic1.ToString();
                // The AT+BLOCKINFO command built just above carries the setting for both channels
                // at once. It reads chanParmArry[0] and chanParmArry[1] whatever chanCtrlIndex is,
                // so setting up either channel resends both values, and the array needs at least
                // two entries. The failure text still names only the current channel.
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
                }
                // AT+MQTTPUBID puts the channel number first, then the topic entry 1 or 2, then
                // the enable flag, then the quoted split text. This is the reverse of the other
                // commands, where the channel comes last. Index 0 with sendTopicEn1 = 1 gives
                // AT+MQTTPUBID=1,1,1,"<split>".
                cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1.ToString() + "\"";
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }
                // This is the same command for the second publish topic's split rule, with entry
                // number 2.
                cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1.ToString() + "\"";
                SerialPortWrite(cmdString, delaydataOut: true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }
            }
            catch(Exception e)
            {
                // Only the exception message is printed; strError is not updated. A caller that
                // checks strError alone will see no failure for the steps this skipped.
                Printf("\r\n " + e.Message.ToString());
            }
        }
        /// <summary>
        /// Sends one AT+DTUCLOUD command: the cloud mode, then the quoted account and password,
        /// then the channel number. There is no try block here, so an exception reaches the caller.
        /// </summary>
        private void SetSocket1_Cloud_Parmeter(int chanCtrlIndex)
        {
            string cmdString = "";
            // Example: Dtucloud1 = 1 with index 1 gives AT+DTUCLOUD=1,"<account>","<password>",2.
            cmdString = "AT+DTUCLOUD=" + chanParmArry[chanCtrlIndex].Dtucloud1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].DtuCloudaccount1 + "\",\"" + chanParmArry[chanCtrlIndex].DtuCloudPassword1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 云 设置失败 \r\n";
            }
        }
        /// <summary>
        /// Alibaba Cloud variant. It sends the same publish, subscribe and topic-split commands as
        /// the plain-MQTT method, then the ALYMQTT credentials, region, server address and
        /// blocking. It sends no client id, user name, will, clean-session, keep-alive or SSL
        /// commands. There is no try block, so an exception stops the sequence partway and
        /// propagates.
        /// </summary>
        private void SetSocket1_ALY_Parmeter(int chanCtrlIndex)
        {
            string cmdString = "";
            int publishEN, publishRetained;
            int publishQOS = chanParmArry[chanCtrlIndex].pubSwitch1;
            int publishQOS2 = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (publishQOS < 3)
            {
                publishEN = 1;
            }
            else
            {
                publishEN = 0;
                publishQOS = 0;
            }

            // The retain field here is Keepdialog1 as stored, not turned into 0 or 1 as in the
            // MQTT and OneNET methods. A stored 2 is sent as 2.
            cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + publishQOS.ToString() + "," + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }
           
            // The second publish topic follows the same below-3 rule and also takes its retain
            // field straight from Keepdialog1.
            if (publishQOS2 < 3)
            {
                publishEN = 1;
            }
            else
            {
                publishEN = 0;
                publishQOS2 = 0;
            }

            cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + publishQOS2.ToString() + "," + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }
            // The five subscription slots follow the same rule as in the plain-MQTT method. Here
            // the topic fields are concatenated without ToString.
            int subQOS = chanParmArry[chanCtrlIndex].SubQos1;
            int subQOS2 = chanParmArry[chanCtrlIndex].SubQos2;
            int subQOS3 = chanParmArry[chanCtrlIndex].SubQos3;
            int subQOS4 = chanParmArry[chanCtrlIndex].SubQos4;
            int subQOS5 = chanParmArry[chanCtrlIndex].SubQos5;

            int subEN = 1;
            if (subQOS < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + subQOS.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (subQOS2 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS2 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," + subQOS2.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (subQOS3 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS3 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," + subQOS3.ToString() + "," + 3.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (subQOS4 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS4 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," + subQOS4.ToString() + "," + 4.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (subQOS5 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS5 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," + subQOS5.ToString() + "," + 5.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            // The two topic-split rules use the same channel-first layout as the plain-MQTT
            // method.
            cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
            }
            cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
            }
            // The ALYMQTT command is built in AT_aly. The cmdString that is cleared here is only
            // used again for the region step.
            string AT_aly = "";
            cmdString = "";
            // The mode is converted with Convert.ToInt32. Product key, device secret and device
            // name are each quoted, followed by the channel number.
            AT_aly = "AT+ALYMQTT=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].ALYStateModeSelected1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].ALYProductKey1 + "\",\"" + chanParmArry[chanCtrlIndex].ALYDeviceSecret1 + "\",\"" + chanParmArry[chanCtrlIndex].ALYDeviceName1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(AT_aly, delaydataOut: true);

            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云直连 设置失败 \r\n";
            }

            cmdString = "";
            // The region id is sent quoted with the channel number, after the ALYMQTT command.
            cmdString = "AT+ALYREGIONID=\"" + chanParmArry[chanCtrlIndex].RegionID1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Region ID 设置失败 \r\n";
            }


            cmdString = "";
            // Only ALYServerMode1 == 1 uses the custom MqttIP1_1 and MqttPort1_1. Any other value
            // sends an empty host with port 1883. For example, mode 0 with index 0 gives
            // AT+IPPORT="",1883,1.
            if (chanParmArry[chanCtrlIndex].ALYServerMode1 == 1)
            {
                cmdString = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].MqttPort1_1 + "," + (chanCtrlIndex + 1).ToString();
            }
            else
            {
                cmdString = "AT+IPPORT=\"\",1883," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云服务器  设置失败 \r\n";
            }

            // Blocking is again sent for both channels, this time from the ALYCloseSubtopic fields
            // of entries 0 and 1. Each cloud variant reads its own field, so the value sent
            // depends on which method ran.
            cmdString = "AT+BLOCKINFO=" + chanParmArry[0].ALYCloseSubtopic.ToString() + "," + chanParmArry[1].ALYCloseSubtopic.ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }
        }
        /// <summary>
        /// OneNET variant. It sends the same publish, subscribe and topic-split steps as plain
        /// MQTT, with retain reduced to 0 or 1, then ONENETMQTT, the server address and blocking.
        /// There is no try block, so exceptions propagate to the caller.
        /// </summary>
        private void SetSocket1_ONENET_Parmeter(int chanCtrlIndex)
        {
            string cmdString = "";
            int publishEN, publishRetained;
            int publishQOS = chanParmArry[chanCtrlIndex].pubSwitch1;
            int publishQOS2 = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (publishQOS < 3)
            {
                publishEN = 1;
            }
            else
            {
                publishEN = 0;
                publishQOS = 0;
            }
            // Retain follows the same rule as the MQTT method: only exactly 1 sends 1.
            if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
            {
                publishRetained = 1;
            }
            else
            {
                publishRetained = 0;
            }

            // Example: pubSwitch1 = 2, Keepdialog1 = 1 and index 0 give
            // AT+MQTTPUB=1,"<pubtxt1>",2,1,1,1.
            cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + publishQOS.ToString() + "," + publishRetained.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }


            if (publishQOS2 < 3)
            {
                publishEN = 1;
            }
            else
            {
                publishEN = 0;
                publishQOS2 = 0;
            }

            cmdString = "AT+MQTTPUB=" + publishEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + publishQOS2.ToString() + "," + publishRetained.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }
            int subQOS = chanParmArry[chanCtrlIndex].SubQos1;
            int subQOS2 = chanParmArry[chanCtrlIndex].SubQos2;
            int subQOS3 = chanParmArry[chanCtrlIndex].SubQos3;
            int subQOS4 = chanParmArry[chanCtrlIndex].SubQos4;
            int subQOS5 = chanParmArry[chanCtrlIndex].SubQos5;
            int subEN = 1;
            if (subQOS < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + subQOS.ToString() + "," + 1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (subQOS2 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS2 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," + subQOS2.ToString() + "," + 2.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (subQOS3 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS3 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," + subQOS3.ToString() + "," + 3.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (subQOS4 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS4 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," + subQOS4.ToString() + "," + 4.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {

                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }
            if (subQOS5 < 3)
            {
                subEN = 1;
            }
            else
            {
                subEN = 0;
                subQOS5 = 0;
            }

            cmdString = "AT+MQTTSUB=" + subEN.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," + subQOS5.ToString() + "," + 5.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            // The topic-split commands match the other variants: channel first, then the entry,
            // the flag and the quoted text.
            cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
            }
            cmdString = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + "," + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
            }
            string AT_aly = "";

            // The first field is always 0 in this command. The product key, client id and user
            // name follow, each quoted, then the channel number.
            AT_aly = "AT+ONENETMQTT=0,\"" + chanParmArry[chanCtrlIndex].ONENETProductKey1 + "\",\"" + chanParmArry[chanCtrlIndex].ONENETClientId1 + "\",\"" + chanParmArry[chanCtrlIndex].ONENETUsername1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(AT_aly, delaydataOut: true);

            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET直连 设置失败 \r\n";
            }
            // The custom ONENETMqttIP1_1 and ONENETMqttPort1_1 are used only when
            // ONENETServerMode1 == 1. Every other value falls back to the built-in host on port
            // 1883.
            if (chanParmArry[chanCtrlIndex].ONENETServerMode1 == 1)
            {
                cmdString = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].ONENETMqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].ONENETMqttPort1_1 + "," + (chanCtrlIndex + 1).ToString();
            }
            else
            {
                cmdString = "AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET服务器  设置失败 \r\n";
            }

            //是否屏蔽非订阅主题接收数据
            cmdString = "AT+BLOCKINFO=" + chanParmArry[0].OnenetCloseSubtopic.ToString() + "," + chanParmArry[1].OnenetCloseSubtopic.ToString();
            // Blocking for both channels is read from OnenetCloseSubtopic of entries 0 and 1, so
            // both entries must exist.
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }

        }
        /// <summary>
        /// WebSocket setup for one channel, in this order: URL, heartbeat, registration packet,
        /// then the WebSocket data format. Failures go to strError, and there is no try block.
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int chanCtrlIndex)
        {

            string cmdString = "";
            //http头
            cmdString = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL2;
            // The URL from HTTPURL2 is appended unquoted after the channel number, so index 0
            // gives AT+HTTPURL=1,<url>.
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }

            // The heartbeat interval goes in unquoted, the format is converted with
            // Convert.ToInt32, and the heartbeat content is quoted, with the channel last.
            cmdString = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1 + "," + Convert.ToInt32((chanParmArry[chanCtrlIndex].heartformat1)).ToString() + ",\"" + chanParmArry[chanCtrlIndex].heart1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }

            // The registration packet fields are mode, content, format (via Convert.ToInt32) and
            // quoted data, then the channel number.
            cmdString = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString() + "," + Convert.ToInt32((chanParmArry[chanCtrlIndex].registformat1)).ToString() + ",\"" + chanParmArry[chanCtrlIndex].registdata1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }

            // URLFormat is converted with Convert.ToInt32 and sent with the channel number.
            cmdString = "AT+WEBSOCKET=" + Convert.ToInt32((chanParmArry[chanCtrlIndex].URLFormat)).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " websocket数据格式 设置失败 \r\n";
            }
        }
        /// <summary>
        /// HTTP setup for one channel, in this order: mode switches, URL, header text, then SSL.
        /// Each step's failure is added to strError without stopping the rest.
        /// </summary>
        private void SetSocket1_Http_Parmeter(int chanCtrlIndex)
        {

            string cmdString = "";
            //http头
            cmdString = "AT+HTTPEN=" + (chanCtrlIndex + 1).ToString() + "," + Convert.ToInt32((chanParmArry[chanCtrlIndex].HTTPMode1)).ToString()
               + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPHeadMode1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPReconnectMode1).ToString();
            // AT+HTTPEN puts the channel first, then three values each converted with
            // Convert.ToInt32: HTTP mode, header mode and reconnect mode. For example, index 1
            // with 1, 0, 1 gives AT+HTTPEN=2,1,0,1.
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP模式  设置失败 \r\n";
            }

            // This reads HTTPURL1, while the WebSocket method reads HTTPURL2. Both are sent
            // unquoted after the channel number.
            cmdString = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL1;
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }

            // The header text from HTTPHeadInformation1 is appended unquoted after the channel
            // number.
            cmdString = "AT+HTTPHEAD=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPHeadInformation1;
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP头内容  设置失败 \r\n";
            }
            // SSL for HTTP is set with the same AT+MQTTSSL command and SSLConnect1 field as the
            // plain-MQTT method.
            cmdString = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(cmdString, delaydataOut: true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
            }
        }

    }
}
