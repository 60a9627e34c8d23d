/*
 * Builds one text snapshot of the form's configuration as CRLF-terminated key=value lines and
 * returns it to the caller. It first copies the channel editor's current values into chanParmArry
 * and reads fresh parameter objects from the function control and the data-point control. It then
 * appends device details, serial, network and certificate settings, the per-channel sections, the
 * enabled data points and the custom polling strings, in a fixed order. Per-channel values are
 * grouped by setting rather than by channel, so each loop writes one setting for every channel
 * before the next loop starts. Any exception produces an "OUTPUT ERROR" string instead, and the
 * finally block clears isThreadAlive on every exit path.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX {
    public partial class LTE892F : Form {
        private string ConvertControlToString()
        {
            // Saves the channel currently open in the editor back into its array slot before
            // anything is read, so that its pending edits appear in the export. When chanCtrlIndex
            // is 4 or more, nothing is stored and the array keeps its earlier values.
            if (chanCtrlIndex < 4) chanParmArry[chanCtrlIndex] = chanControl.GetControl();

            // Re-reads both parameter objects from their controls here, so the text reflects what
            // is on screen now rather than an older copy.
            pFunction = this.pUControl.GetControl();
            dataCollect = dataPoint1.GetControl();

            // i indexes channels and j indexes data points or polling strings; both are reused
            // across the loops below.
            int i, j;

            // Each step below appends to one growing string with +=, so the order of the
            // statements is exactly the order of lines in the output.
            try
            {
                string sReplace = "工具名称=" + "DRANOVAN-LTE-892F" + "\r\n";

                //参数汇总 
                sReplace += "设备ID=" + pFunction.DeviceID + "\r\n";
                sReplace += "软件版本=" + pFunction.Version + "\r\n";
                sReplace += "设备IMEI=" + pFunction.TxtIMEI + "\r\n";
                sReplace += "设备ICCID=" + pFunction.TxtICCID + "\r\n";
                sReplace += "设备IMSI=" + pFunction.TxtIMSI + "\r\n";
                sReplace += "设备信号=" + pFunction.TxtCSQ + "\r\n";

                // Six comma-separated values in this order: baud, data length, parity, stop bit,
                // packet time and packet length. Enum-like fields go through ToString, and the
                // others are concatenated as they stand.
                sReplace += "串口参数=" + pFunction.comboBox_baud.ToString() + "," + pFunction.comboBox_data_len.ToString() + "," + pFunction.comboBox_parity.ToString() + "," + pFunction.comboBox_stop_bit.ToString() + "," + pFunction.packetTime + "," + pFunction.packetLen + "\r\n";
                // Five keep-alive values in fixed order; any reader must split on commas by
                // position, since no field carries its own label.
                sReplace += "网络保活参数=" + pFunction.RelinkTime + "," + pFunction.textBox_Dsctime + "," + pFunction.PortTime + "," + pFunction.AckTime + "," + pFunction.RestarTime + "\r\n";
                sReplace += "APN=" + pFunction.APNpoint + "\r\n";
                // Five option flags written by position, each through ToString, so the output form
                // of each value depends on that member's type.
                sReplace += "其它参数=" + pFunction.CacheSaveMode.ToString() + "," + pFunction.ChannelProcotol.ToString() + "," + pFunction.ATReadyReport.ToString() + "," + pFunction.ConnectReport.ToString() + "," + pFunction.CboRCmdCloudEn.ToString() + "\r\n";
                sReplace += "串口2参数=" + pFunction.SerialPort2WorkMode.ToString() + "," + pFunction.SerialPort2BaudRate.ToString() + "," + pFunction.SerialProt2DataLen.ToString() + "," + pFunction.SerialPort2Parity.ToString() + "," + pFunction.SerialPort2Stopbit.ToString() + "\r\n";
                // Certificate selector followed by four text fields, all on one comma-joined line;
                // a comma inside any text field would shift the positions of the values after it.
                sReplace += "加密证书=" + pFunction.AcrtCombox.ToString() + "," + pFunction.CacrtTextbox + "," + pFunction.CertTextbox + "," + pFunction.KeyTextbox + "," + pFunction.PasswordTextbox + "\r\n";
                // Every per-channel line has the form "通道n<key>=n,values", with the 1-based
                // channel number in both the key and the value. For example, i = 0 gives
                // "通道1工作模式=1,<workmode>,<SSL>".
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "工作模式=" + (i + 1) + "," + chanParmArry[i].workmode1.ToString() + "," +
                        chanParmArry[i].SSLConnect1.ToString() + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "备用服务器=" + (i + 1) + "," + chanParmArry[i].ReserveMode1.ToString() + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    // Three lines per channel, so with two channels this loop writes six lines:
                    // type, port and address for channel 1, then the same three for channel 2.
                    sReplace += "通道" + (i + 1) + "目标服务器连接类型=" + (i + 1) + "," + chanParmArry[i].dtulinkmode1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "目标服务器目标端口=" + (i + 1) + "," + chanParmArry[i].targetport1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "目标服务器目标地址=" + (i + 1) + "," + chanParmArry[i].targetip1 + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "备用服务器目标端口=" + (i + 1) + "," + chanParmArry[i].ReservePort1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "备用服务器目标地址=" + (i + 1) + "," + chanParmArry[i].ReserveIP1 + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "云参数设备ID=" + (i + 1) + "," + chanParmArry[i].DtuCloudaccount1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "云参数设备密码=" + (i + 1) + "," + chanParmArry[i].DtuCloudPassword1 + "\r\n"; ;
                }

                // Nine MQTT lines per channel are written together before moving to the next
                // channel, unlike the single-setting loops above.
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "MQTT目标地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "MQTT目标端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "MQTT设备账户=" + (i + 1) + "," + chanParmArry[i].mqttuserid1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "MQTT设备密码=" + (i + 1) + "," + chanParmArry[i].mqttpassword1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "ClientID=" + (i + 1) + "," + chanParmArry[i].ClientID1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].CloseSubtopic1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "MQTT心跳=" + (i + 1) + "," + chanParmArry[i].Mqttheart1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "保留推送=" + (i + 1) + "," + chanParmArry[i].Keepdialog1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "清除会话=" + (i + 1) + "," + chanParmArry[i].cleardialog1.ToString() + "\r\n";

                }
                for (i = 0; i < chanNum; i++)
                {
                    // Five QoS and topic pairs are packed into one line, alternating QoS then
                    // topic text, for eleven comma-separated values including the channel number.
                    sReplace += "通道" + (i + 1) + "订阅参数=" + (i + 1) + "," + chanParmArry[i].SubQos1.ToString() + "," + chanParmArry[i].Subtxt1 + "," + chanParmArry[i].SubQos2.ToString() + "," + chanParmArry[i].Subtxt2 + "," + chanParmArry[i].SubQos3.ToString() + "," + chanParmArry[i].Subtxt3 + "," + chanParmArry[i].SubQos4.ToString() + "," + chanParmArry[i].Subtxt4 + "," + chanParmArry[i].SubQos5.ToString() + "," + chanParmArry[i].Subtxt5 + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    // Eight values after the channel number, alternating a switch value with its
                    // topic or split text across the primary, second and two send-topic slots.
                    sReplace += "通道" + (i + 1) + "推送主题=" + (i + 1) + "," + chanParmArry[i].pubSwitch1.ToString() + "," + chanParmArry[i].pubtxt1 + "," + chanParmArry[i].secondPubSwitch1.ToString() + "," + chanParmArry[i].secondePubTopic1 + "," 
                        + chanParmArry[i].sendTopicEn1.ToString() + "," + chanParmArry[i].sendTopic1Split1 + "," + chanParmArry[i].sendTopic2En1.ToString() + "," + chanParmArry[i].sendTopic2Split1 +"\r\n";
                }
                //备用MQTT
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "备用MQTT目标地址=" + (i + 1) + "," + chanParmArry[i].RMqttip1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "备用MQTT目标端口=" + (i + 1) + "," + chanParmArry[i].RMqttPort1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "备用MQTT设备账户=" + (i + 1) + "," + chanParmArry[i].RMqttAccount1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "备用MQTT设备密码=" + (i + 1) + "," + chanParmArry[i].RMqttPassword1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "备用MQTTClientID=" + (i + 1) + "," + chanParmArry[i].RMqttClientId1 + "\r\n";
                }

                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "遗嘱主题=" + (i + 1) + "," + chanParmArry[i].willtopic1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "遗嘱信息=" + (i + 1) + "," + chanParmArry[i].willmessage1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "遗嘱Qos=" + (i + 1) + "," + chanParmArry[i].willqos1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "遗嘱保留=" + (i + 1) + "," + chanParmArry[i].KeepwillEn1.ToString() + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    // This block uses the same key text as the MQTT block for the
                    // subscription-block setting, but reads ALYCloseSubtopic instead of
                    // CloseSubtopic1, so the two lines can be told apart only by their position in
                    // the output.
                    sReplace += "通道" + (i + 1) + "设备加密方式=" + (i + 1) + "," + chanParmArry[i].ALYStateModeSelected1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "ProductKey=" + (i + 1) + "," + chanParmArry[i].ALYProductKey1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "DeviceSecret=" + (i + 1) + "," + chanParmArry[i].ALYDeviceSecret1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "DeviceName=" + (i + 1) + "," + chanParmArry[i].ALYDeviceName1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "RegionID=" + (i + 1) + "," + chanParmArry[i].RegionID1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].ALYCloseSubtopic.ToString()  + "\r\n";
                    sReplace += "通道" + (i + 1) + "服务器类型=" + (i + 1) + "," + chanParmArry[i].ALYServerMode1.ToString() + "\r\n";
                    // MqttIP1_1 and MqttPort1_1 are written again in the block below, so both
                    // sections carry the same address and port values.
                    sReplace += "通道" + (i + 1) + "阿里云IP地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1_1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "阿里云端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1_1 + "\r\n";
                }

                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "HTTP传输模式=" + (i + 1) + "," + chanParmArry[i].HTTPMode1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "HTTPURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "HTTP包头模式=" + (i + 1) + "," + chanParmArry[i].HTTPHeadMode1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "HTTP重连模式=" + (i + 1) + "," + chanParmArry[i].HTTPReconnectMode1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "HTTP请求Body=" + (i + 1) + "," + chanParmArry[i].HTTPHeadInformation1 + "\r\n";
                }

                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "注册方式=" + (i + 1) + "," + chanParmArry[i].registmode1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "注册内容=" + (i + 1) + "," + chanParmArry[i].registcontent1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "数据类型=" + (i + 1) + "," + chanParmArry[i].registformat1.ToString() + "\r\n";
                    sReplace += "通道" + (i + 1) + "数据内容=" + (i + 1) + "," + chanParmArry[i].registdata1 + "\r\n";
                }

                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "心跳参数=" + (i + 1) + "," + chanParmArry[i].heart1 + "," + chanParmArry[i].hearttime1 + "," + chanParmArry[i].heartformat1.ToString() + "\r\n";
                }
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "数据转换=" + (i + 1) + "," + chanParmArry[i].TCPHex1.ToString() + "," + chanParmArry[i].TCPModbus1.ToString() + "\r\n";
                }
                //OneNet参数
                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "ONENET设备密钥=" + (i + 1) + "," + chanParmArry[i].ONENETProductKey1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "ONENET设备名称=" + (i + 1) + "," + chanParmArry[i].ONENETClientId1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "ONENET产品ID=" + (i + 1) + "," + chanParmArry[i].ONENETUsername1 + "\r\n";
                    sReplace += "通道" + (i + 1) + "ONENET屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].OnenetCloseSubtopic.ToString() + "\r\n";
                    // The type, address and port are joined on one line, and the line ends with
                    // two CRLFs, which leaves a blank line after each channel's block.
                    sReplace += "通道" + (i + 1) + "ONENET服务器类型=" + (i + 1) + "," + chanParmArry[i].ONENETServerMode1.ToString() + "," + chanParmArry[i].MqttIP1_1 + "," + chanParmArry[i].MqttPort1_1 + "\r\n\r\n";
                }



                for (i = 0; i < chanNum; i++)
                {
                    sReplace += "通道" + (i + 1) + "WEBSOCKETURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL2 + "\r\n";
                    sReplace += "通道" + (i + 1) + "WEBSOCKET数据类型=" + (i + 1) + "," + chanParmArry[i].URLFormat.ToString() + "\r\n";
                }
                // The data-collection section that follows is written once for the whole device,
                // not per channel.
                sReplace += "采集开关=" + dataCollect.PollMode.ToString() + "\r\n";
                sReplace += "Json打包方式=" + dataCollect.jsonPacketFormat.ToString() + "\r\n";
                sReplace += "Json推送间隔=" + dataCollect.TxtJsonPubTime + "\r\n";
                sReplace += "Json查询间隔=" + dataCollect.jsonInterval + "\r\n";
                sReplace += "Json数据点配置=" +dataCollect.comboBox1.ToString() + "\r\n";

                // Counts only the points written below; the count is appended after the point
                // lines rather than before them.
                int dataPointEnNum = 0;
                // Called before the scan, so the loop sees dP in whatever state this call leaves
                // it.
                ArrangedPArry();
                // Scans a fixed 128 entries; dP must hold at least that many, or the index error
                // is caught below and the whole export becomes the error string.
                for (j = 0; j < 128; j++)
                {
                    // Only points whose CboEn is 1 are written, and they keep their array position
                    // in the key. For example, if only entries 0 and 5 are enabled, the output has
                    // 数据点1 and 数据点6 blocks and a count of 2.
                    if (dataCollect.dP[j].CboEn == 1)
                    {
                        dataPointEnNum++;
                        // Because this line is written only inside the check, its value is always
                        // 1.
                        sReplace += "数据点" + (j + 1) + "使能数据点=" + dataCollect.dP[j].CboEn.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "数据格式=" + dataCollect.dP[j].CboDFormat.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "字节顺序=" + dataCollect.dP[j].CboDOrder.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "寄存器地址=" + dataCollect.dP[j].TxtRAddr + "\r\n";
                        sReplace += "数据点" + (j + 1) + "数据类型=" + dataCollect.dP[j].CboIsQuoto.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "数据倍率=" + dataCollect.dP[j].CboMult.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "功能码=" + dataCollect.dP[j].CboFNum.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "从站地址=" + dataCollect.dP[j].TxtSAddr + "\r\n";
                        sReplace += "数据点" + (j + 1) + "数据来源=" + dataCollect.dP[j].CboDFrom.ToString() + "\r\n";
                        sReplace += "数据点" + (j + 1) + "查询超时=" + dataCollect.dP[j].TxtNextDelay + "\r\n";
                        sReplace += "数据点" + (j + 1) + "关键字=" + dataCollect.dP[j].TxtKeyStr + "\r\n";
                        sReplace += "数据点" + (j + 1) + "数据单位=" + dataCollect.dP[j].TxtUinit + "\r\n";
                        sReplace += "数据点" + (j + 1) + "手动输入=" + dataCollect.dP[j].uIputStr + "\r\n";

                    }
                }

                sReplace += "数据点使能数量=" + dataPointEnNum.ToString() + "\r\n";
                sReplace += "自定义轮询时间=" + dataCollect.PollingTime + "\r\n";
                // All 20 custom polling slots are written whether or not they are enabled, each as
                // enable, content and Crc lines, which gives 60 lines.
                for (j = 0; j < 20; j++)
                {
                    sReplace += "自定义轮询字串" + (j + 1) + "使能=" + dataCollect.pollEn[j].ToString() + "\r\n";
                    sReplace += "自定义轮询字串" + (j + 1) + "内容=" + dataCollect.pollStr[j] + "\r\n";
                    sReplace += "自定义轮询字串" + (j + 1) + "Crc=" + dataCollect.pollCrc[j].ToString() + "\r\n";
                }

                // The result ends with a CRLF, because every appended line carries its own
                // terminator.
                return sReplace;
            }

            catch (Exception exc)
            {
                // A failure at any step discards everything built so far, so the caller gets only
                // this prefix and the exception message, not a partial export.
                return "OUTPUT ERROR " + exc.Message.ToString();
            }

            finally
            {
                // Runs after either return, so the flag is cleared both on success and on failure.
                isThreadAlive = false;
            }
        }
    }
}
