#define 界面修改
#define ALY设置及显示
#define SSLL_HINT
#define 网络界面修改
#define 区分固定服务器
#define 服务器连接IP隔行

using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {
        /// <summary>
        /// 设置Socket1 参数-Mqtt服务器
        /// </summary>
        private void SetSocket1_MQTT_Parmeter(int chanCtrlIndex)
        {
            try
            {
                string At_Cmd = "AT+SECSERVER=" + chanParmArry[0].ReserveMode1.ToString() + "," +
                                                      chanParmArry[1].ReserveMode1.ToString() + "," +
                                                      chanParmArry[2].ReserveMode1.ToString() + "," +
                                                      chanParmArry[3].ReserveMode1.ToString();
                SerialPortWrite(At_Cmd, true);//AT+SECSERVER=1,1,1,1
                if (!AtCmdIsOK("OK", 1000)) //读取返回信息，并判断是否设置成功
                {
                }
                ///////////////////////////////////
                At_Cmd = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1 + "\"," +
                                            chanParmArry[chanCtrlIndex].MqttPort1 + "," +
                                            (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }
                /////////////////////////////////////////////////       	
                At_Cmd = "AT+CLIENTID=\"" + chanParmArry[chanCtrlIndex].ClientID1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt服务器  设置失败 \r\n";
                }
                /////////////////////////////////////////////////
                At_Cmd = "AT+USERPWD=\"" + chanParmArry[chanCtrlIndex].mqttuserid1 + "\",\"" +
                                           chanParmArry[chanCtrlIndex].mqttpassword1 + "\"," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt用户名密码  设置失败 \r\n";
                }
                /////////////////////////
                int Subswitch_enable;
                int pubMode = chanParmArry[chanCtrlIndex].pubSwitch1;
                int secondPubMode = chanParmArry[chanCtrlIndex].secondPubSwitch1;
                if (pubMode < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    pubMode = 0;
                }

                int reservedByte0;
                if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
                    reservedByte0 = 1;
                else
                    reservedByte0 = 0;

                At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubMode.ToString() + "," + reservedByte0.ToString() + "," + 1.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }

                if (secondPubMode < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    secondPubMode = 0;
                }

                At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + secondPubMode.ToString() + "," + reservedByte0.ToString() + "," + 2.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
                }

                int SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
                int SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
                int SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
                int SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
                int SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;

                if (SubQos1 < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    SubQos1 = 0;
                }

                At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1.ToString() + "\"," + SubQos1.ToString() + "," + 1.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                if (SubQos2 < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    SubQos2 = 0;
                }

                At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2.ToString() + "\"," + SubQos2.ToString() + "," + 2.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                if (SubQos3 < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    SubQos3 = 0;
                }

                At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3.ToString() + "\"," + SubQos3.ToString() + "," + 3.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }


                if (SubQos4 < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    SubQos4 = 0;
                }

                At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4.ToString() + "\"," + SubQos4.ToString() + "," + 4.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }


                if (SubQos5 < 3)
                    Subswitch_enable = 1;
                else
                {
                    Subswitch_enable = 0;
                    SubQos5 = 0;
                }

                At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5.ToString() + "\"," + SubQos5.ToString() + "," + 5.ToString() + ","
                     + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
                }

                At_Cmd = "AT+WILL=\"" + chanParmArry[chanCtrlIndex].willtopic1 + "\",\"" + chanParmArry[chanCtrlIndex].willmessage1 + "\","
                                             + chanParmArry[chanCtrlIndex].willqos1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].KeepwillEn1).ToString() + ","
                                             + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 遗嘱 设置失败 \r\n";
                }

                At_Cmd = "AT+CLEANSESSION=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].cleardialog1).ToString() + ","
                                             + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 清除回话 设置失败 \r\n";
                }

                At_Cmd = "AT+MQTTKEEP=" + chanParmArry[chanCtrlIndex].Mqttheart1 + ","
                                             + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + "Mqtt心跳 设置失败 \r\n";
                }

#if SSLL_HINT
                if (versionNumber >= 138)
                {
                    At_Cmd = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + ","
                                                 + (chanCtrlIndex + 1).ToString();
                    SerialPortWrite(At_Cmd, true);
                    if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                    {
                        strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
                    }
                }
#endif
                At_Cmd = "AT+BLOCKINFO=" + chanParmArry[0].CloseSubtopic1.ToString() + ","
                                         + chanParmArry[1].CloseSubtopic1.ToString() + ","
                                         + chanParmArry[2].CloseSubtopic1.ToString() + ","
                                         + chanParmArry[3].CloseSubtopic1.ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
                }

                /////Socket1添加保留参数
                Socket1_SetReserveMqtt_Parmeter(chanCtrlIndex);

                if ((versionNumber < 369) && (equip == eName.DRANOVAN_LTE_363))
                    return;
                    
                    
                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                       + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1.ToString() + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }



                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                       + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1.ToString() + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }

            }
            catch (Exception es)
            {
                Printf("\r\n " + es.Message.ToString());
            }
        }



        /// <summary>
        /// 设置Socket1 参数-云
        /// </summary>
        private void SetSocket1_Cloud_Parmeter(int chanCtrlIndex)
        {
            string At_Cmd = "";
            /////////////////////////
            At_Cmd = "AT+DTUCLOUD=" + chanParmArry[chanCtrlIndex].Dtucloud1.ToString() + ",\""
                            + chanParmArry[chanCtrlIndex].DtuCloudaccount1 + "\",\""
                            + chanParmArry[chanCtrlIndex].DtuCloudPassword1 + "\","
                            + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 云 设置失败 \r\n";
            }
        }


        /// <summary>
        /// 设置Socket1 参数-阿里云
        /// </summary>
        private void SetSocket1_ALY_Parmeter(int chanCtrlIndex)
        {
            string At_Cmd = "";
            /////////////////////
            int Subswitch_enable;
            int pubMode = chanParmArry[chanCtrlIndex].pubSwitch1;
            int secondPubMode = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (pubMode < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                pubMode = 0;
            }

            At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubMode.ToString() + "," + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + "," + 1.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }



            if (secondPubMode < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                secondPubMode = 0;
            }

            At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + secondPubMode.ToString() + "," + chanParmArry[chanCtrlIndex].Keepdialog1.ToString() + "," + 2.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }

            int SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
            int SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
            int SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
            int SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
            int SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;

            if (SubQos1 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos1 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + SubQos1.ToString() + "," + 1.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (SubQos2 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos2 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," + SubQos2.ToString() + "," + 2.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (SubQos3 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos3 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," + SubQos3.ToString() + "," + 3.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }


            if (SubQos4 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos4 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," + SubQos4.ToString() + "," + 4.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }


            if (SubQos5 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos5 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," + SubQos5.ToString() + "," + 5.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (!((versionNumber < 369) && (equip == eName.DRANOVAN_LTE_363)))
            {
                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                           + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }

                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                           + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }
            }


            At_Cmd = "";
            At_Cmd = "AT+ALYMQTT=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].ALYStateModeSelected1).ToString() + ",\"" + chanParmArry[chanCtrlIndex].ALYProductKey1 + "\",\""
                + chanParmArry[chanCtrlIndex].ALYDeviceSecret1 + "\",\"" + chanParmArry[chanCtrlIndex].ALYDeviceName1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云直连 设置失败 \r\n";
            }

            At_Cmd = "";
            At_Cmd = "AT+ALYREGIONID=\"" + chanParmArry[chanCtrlIndex].RegionID1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Region ID 设置失败 \r\n";
            }

            At_Cmd = "";
            if (chanParmArry[chanCtrlIndex].ALYServerMode1 == 1)
            { At_Cmd = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].MqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].MqttPort1_1 + "," + (chanCtrlIndex + 1).ToString();}
            else
            {
                At_Cmd = "AT+IPPORT=\"\",1883," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 阿里云服务器  设置失败 \r\n";
            }

            At_Cmd = "AT+BLOCKINFO=" + chanParmArry[0].ALYCloseSubtopic.ToString() + ","
                                         + chanParmArry[1].ALYCloseSubtopic.ToString() + ","
                                         + chanParmArry[2].ALYCloseSubtopic.ToString() + ","
                                         + chanParmArry[3].ALYCloseSubtopic.ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }

        }


        private void SetSocket1_ONENET_Parmeter(int chanCtrlIndex)
        {
            string At_Cmd = "";
            int Subswitch_enable;
            int pubMode = chanParmArry[chanCtrlIndex].pubSwitch1;
            int secondPubMode = chanParmArry[chanCtrlIndex].secondPubSwitch1;
            if (pubMode < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                pubMode = 0;
            }

            int reservedByte0;
            if (chanParmArry[chanCtrlIndex].Keepdialog1 == 1)
                reservedByte0 = 1;
            else
                reservedByte0 = 0;

            At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].pubtxt1 + "\"," + pubMode.ToString() + "," + reservedByte0.ToString() + "," + 1.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }

            if (secondPubMode < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                secondPubMode = 0;
            }

            At_Cmd = "AT+MQTTPUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].secondePubTopic1 + "\"," + secondPubMode.ToString() + "," + reservedByte0.ToString() + "," + 2.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt推送  设置失败 \r\n";
            }

            int SubQos1 = chanParmArry[chanCtrlIndex].SubQos1;
            int SubQos2 = chanParmArry[chanCtrlIndex].SubQos2;
            int SubQos3 = chanParmArry[chanCtrlIndex].SubQos3;
            int SubQos4 = chanParmArry[chanCtrlIndex].SubQos4;
            int SubQos5 = chanParmArry[chanCtrlIndex].SubQos5;

            if (SubQos1 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos1 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt1 + "\"," + SubQos1.ToString() + "," + 1.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (SubQos2 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos2 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt2 + "\"," + SubQos2.ToString() + "," + 2.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (SubQos3 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos3 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt3 + "\"," + SubQos3.ToString() + "," + 3.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }


            if (SubQos4 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos4 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt4 + "\"," + SubQos4.ToString() + "," + 4.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }


            if (SubQos5 < 3)
                Subswitch_enable = 1;
            else
            {
                Subswitch_enable = 0;
                SubQos5 = 0;
            }

            At_Cmd = "AT+MQTTSUB=" + Subswitch_enable.ToString() + ",\"" + chanParmArry[chanCtrlIndex].Subtxt5 + "\"," + SubQos5.ToString() + "," + 5.ToString() + ","
                 + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " Mqtt订阅  设置失败 \r\n";
            }

            if (!((versionNumber < 369) && (equip == eName.DRANOVAN_LTE_363)))
            {
                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                           + 1.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopicEn1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic1Split1 + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第一主题区分协议 设置失败 \r\n";
                }

                At_Cmd = "AT+MQTTPUBID=" + (chanCtrlIndex + 1).ToString() + ","
                                           + 2.ToString() + "," + chanParmArry[chanCtrlIndex].sendTopic2En1.ToString() + ",\"" + chanParmArry[chanCtrlIndex].sendTopic2Split1 + "\"";
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 第二主题区分协议 设置失败 \r\n";
                }
            }

            At_Cmd = "";
            At_Cmd = "AT+ONENETMQTT=0,\"" + chanParmArry[chanCtrlIndex].ONENETProductKey1 + "\",\""
                + chanParmArry[chanCtrlIndex].ONENETClientId1 + "\",\"" + chanParmArry[chanCtrlIndex].ONENETUsername1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET直连 设置失败 \r\n";
            }

            At_Cmd = "";
            if (chanParmArry[chanCtrlIndex].ONENETServerMode1 == 1)
            { At_Cmd = "AT+IPPORT=\"" + chanParmArry[chanCtrlIndex].ONENETMqttIP1_1 + "\"," + chanParmArry[chanCtrlIndex].ONENETMqttPort1_1 + "," + (chanCtrlIndex + 1).ToString(); }
            else
            {
                At_Cmd = "AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + (chanCtrlIndex + 1).ToString();
            }
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " ONENET服务器  设置失败 \r\n";
            }

            At_Cmd = "AT+BLOCKINFO=" + chanParmArry[0].OnenetCloseSubtopic.ToString() + ","
                                         + chanParmArry[1].OnenetCloseSubtopic.ToString() + ","
                                         + chanParmArry[2].OnenetCloseSubtopic.ToString() + ","
                                         + chanParmArry[3].OnenetCloseSubtopic.ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 屏蔽非订阅主题 设置失败 \r\n";
            }
        }
        private void SetSocket1_WEBSOCKET_Parmeter(int chanCtrlIndex)
        {
            string At_Cmd = "";
            At_Cmd = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL2;
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }

            At_Cmd = "";
            At_Cmd = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1 + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].heartformat1).ToString() + ",\""
                + chanParmArry[chanCtrlIndex].heart1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }

            At_Cmd = "";
            At_Cmd = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].registformat1).ToString() + ",\""
                + chanParmArry[chanCtrlIndex].registdata1 + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }
            if ((equip == eName.DRANOVAN_LTE_364_S2 && versionNumber >= 417) || ((equip == eName.TAS_LTE_363E) && (versionNumber >= 114)) || (equip == eName.E39 && versionNumber >= 114))
            {
                At_Cmd = "AT+WEBSOCKET=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].URLFormat).ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " websocket数据格式 设置失败 \r\n";
                }
            }
        }


        private void SetSocket1_Http_Parmeter(int chanCtrlIndex)
        {
            string At_Cmd = "";

            At_Cmd = "AT+HTTPEN=" + (chanCtrlIndex + 1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPMode1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPHeadMode1).ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].HTTPReconnectMode1).ToString();
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP模式  设置失败 \r\n";
            }

            At_Cmd = "AT+HTTPURL=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPURL1;
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP URL  设置失败 \r\n";
            }

            At_Cmd = "AT+HTTPHEAD=" + (chanCtrlIndex + 1).ToString() + "," + chanParmArry[chanCtrlIndex].HTTPHeadInformation1;
            SerialPortWrite(At_Cmd, true);
            if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
            {
                strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " HTTP头内容  设置失败 \r\n";
            }

#if SSLL_HINT

            if (versionNumber >= 138)
            {
                At_Cmd = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + ","
                                             + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(At_Cmd, true);
                if (!AtCmdIsOK("OK", 1500)) //读取返回信息，并判断是否设置成功
                {
                    strError = strError + " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
                }
            }
#endif
        }
    }
}
