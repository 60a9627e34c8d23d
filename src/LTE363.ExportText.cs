/*
 * Turns the settings edited on this form into one text of key=value lines, each ended by CRLF,
 * with multi-part values joined by commas. ConvertControlToString first pulls the current values
 * out of the editing controls into pFunction, dataCollect and chanParmArry, then writes them in a
 * fixed order: device-wide settings, then per-channel settings grouped by topic, then the enabled
 * data points, then the custom polling strings. Any exception while building is returned as text
 * starting with "OUTPUT ERROR " instead of being thrown, and isThreadAlive is cleared on every
 * exit.
 */
namespace TALVEBEX
{
    public partial class LTE363 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns either the full export text or an error string, and never throws out of the try
        /// block. A caller can only tell the two apart by the "OUTPUT ERROR " prefix. The fields
        /// below are refreshed from the controls before anything is read, so the text reflects what
        /// is on screen now and not what was last stored.
        /// </summary>
        private string ConvertControlToString()
        {
            // Only the channel currently bound to chanControl is copied back, and only for slots 0
            // to 3. Any other slot keeps whatever values it already held, so edits for such a
            // channel are not picked up here.
            if (this.chanCtrlIndex < 4)
            {
                this.chanParmArry[this.chanCtrlIndex] = this.chanControl.GetControl();
            }
            // pFunction and dataCollect are replaced with fresh snapshots before they are read.
            // Without these two calls the export would write stale values.
            this.pFunction = this.pUControl.GetControl();
            this.dataCollect = this.dataPoint1.GetControl();
            // An index past the end of chanParmArry, dP, pollEn, pollStr or pollCrc, or a null
            // member dereferenced below, lands in the catch. All text built so far is then
            // discarded.
            try
            {
                // Values are concatenated as they stand, with no escaping. A comma inside an APN,
                // certificate or password value therefore adds an extra field to its line. A null
                // string value is written as nothing, so the line ends right after "=" or ",". The
                // explicit ToString calls on the serial and certificate members throw if any of
                // them is a null reference.
                string text =
                    "工具名称=TAS-LTE-363\r\n" +
                    "设备ID=" + this.pFunction.DeviceID + "\r\n" +
                    "软件版本=" + this.pFunction.Version + "\r\n" +
                    "设备IMEI=" + this.pFunction.TxtIMEI + "\r\n" +
                    "设备ICCID=" + this.pFunction.TxtICCID + "\r\n" +
                    "设备IMSI=" + this.pFunction.TxtIMSI + "\r\n" +
                    "设备信号=" + this.pFunction.TxtCSQ + "\r\n" +
                    "串口参数=" +
                        this.pFunction.comboBox_baud.ToString() + "," +
                        this.pFunction.comboBox_data_len.ToString() + "," +
                        this.pFunction.comboBox_parity.ToString() + "," +
                        this.pFunction.comboBox_stop_bit.ToString() + "," +
                        this.pFunction.packetTime + "," +
                        this.pFunction.packetLen + "\r\n" +
                    "网络保活参数=" +
                        this.pFunction.RelinkTime + "," +
                        this.pFunction.textBox_Dsctime + "," +
                        this.pFunction.PortTime + "," +
                        this.pFunction.AckTime + "," +
                        this.pFunction.RestarTime + "\r\n" +
                    "APN=" +
                        this.pFunction.APNpoint + "," +
                        this.pFunction.APNaccount + "," +
                        this.pFunction.APNPassword + "," +
                        this.pFunction.APNEncryptionMode + "\r\n" +
                    "短信透传参数=" +
                        this.pFunction.PhoneNumber + "," +
                        this.pFunction.MessageTransprant + "\r\n" +
                    "其它参数=" +
                        this.pFunction.CacheSaveMode + "," +
                        this.pFunction.ChannelProcotol + "," +
                        this.pFunction.ATReadyReport + "," +
                        this.pFunction.ConnectReport + "," +
                        this.pFunction.CboRCmdCloudEn + "\r\n" +
                    "GPS参数=" +
                        System.Convert.ToInt32(this.pFunction.GPS0) + "," +
                        System.Convert.ToInt32(this.pFunction.GPS1) + "," +
                        System.Convert.ToInt32(this.pFunction.GPS2) + "," +
                        System.Convert.ToInt32(this.pFunction.GPS3) + "," +
                        System.Convert.ToInt32(this.pFunction.GPS4) + "," +
                        System.Convert.ToInt32(this.pFunction.GPS5) + "," +
                        this.pFunction.GPS6 + "," +
                        this.pFunction.GPS7 + "," +
                        this.pFunction.GPS8 + "\r\n" +
                    "串口2参数=" +
                        this.pFunction.SerialPort2WorkMode.ToString() + "," +
                        this.pFunction.SerialPort2BaudRate.ToString() + "," +
                        this.pFunction.SerialProt2DataLen.ToString() + "," +
                        this.pFunction.SerialPort2Parity.ToString() + "," +
                        this.pFunction.SerialPort2Stopbit.ToString() + "\r\n" +
                    "加密证书=" +
                        this.pFunction.AcrtCombox.ToString() + "," +
                        this.pFunction.CacrtTextbox + "," +
                        this.pFunction.CertTextbox + "," +
                        this.pFunction.KeyTextbox + "," +
                        this.pFunction.PasswordTextbox + "\r\n";

                // Every per-channel line puts the channel number twice, once in the key and again
                // as the first value. With chanNum = 2 this loop writes
                // "通道1工作模式=1,<workmode1>,<SSLConnect1>" and then the same line for channel 2. The
                // file is grouped by setting, not by channel: all channels' lines for one topic
                // come before the next topic starts. If chanNum is 0, every per-channel group is
                // skipped.
                for (int i = 0; i < this.chanNum; i++)
                {
                    text += "通道" + (i + 1) + "工作模式=" + (i + 1) + "," + this.chanParmArry[i].workmode1 + "," + this.chanParmArry[i].SSLConnect1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // Each loop runs from 0 to chanNum - 1 and indexes chanParmArry directly. The
                    // array must therefore hold at least chanNum entries, or the catch path is
                    // taken.
                    text += "通道" + (i + 1) + "备用服务器=" + (i + 1) + "," + this.chanParmArry[i].ReserveMode1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // Each iteration writes three lines for its channel, in this order: connection
                    // type, port, address. With two channels the file holds channel 1's three
                    // lines, then channel 2's three.
                    text += "通道" + (i + 1) + "目标服务器连接类型=" + (i + 1) + "," + this.chanParmArry[i].dtulinkmode1 + "\r\n";
                    text += "通道" + (i + 1) + "目标服务器目标端口=" + (i + 1) + "," + this.chanParmArry[i].targetport1 + "\r\n";
                    text += "通道" + (i + 1) + "目标服务器目标地址=" + (i + 1) + "," + this.chanParmArry[i].targetip1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The backup port and address lines are kept in a separate group from the
                    // primary server lines above. They follow only after all channels' primary
                    // server lines.
                    text += "通道" + (i + 1) + "备用服务器目标端口=" + (i + 1) + "," + this.chanParmArry[i].ReservePort1 + "\r\n";
                    text += "通道" + (i + 1) + "备用服务器目标地址=" + (i + 1) + "," + this.chanParmArry[i].ReserveIP1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The cloud account and password are written as plain text values on their own
                    // lines.
                    text += "通道" + (i + 1) + "云参数设备ID=" + (i + 1) + "," + this.chanParmArry[i].DtuCloudaccount1 + "\r\n";
                    text += "通道" + (i + 1) + "云参数设备密码=" + (i + 1) + "," + this.chanParmArry[i].DtuCloudPassword1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // Nine MQTT lines per channel, written in this fixed order. Moving a line
                    // changes the layout of the output file.
                    text += "通道" + (i + 1) + "MQTT目标地址=" + (i + 1) + "," + this.chanParmArry[i].MqttIP1 + "\r\n";
                    text += "通道" + (i + 1) + "MQTT目标端口=" + (i + 1) + "," + this.chanParmArry[i].MqttPort1 + "\r\n";
                    text += "通道" + (i + 1) + "MQTT设备账户=" + (i + 1) + "," + this.chanParmArry[i].mqttuserid1 + "\r\n";
                    text += "通道" + (i + 1) + "MQTT设备密码=" + (i + 1) + "," + this.chanParmArry[i].mqttpassword1 + "\r\n";
                    text += "通道" + (i + 1) + "ClientID=" + (i + 1) + "," + this.chanParmArry[i].ClientID1 + "\r\n";
                    text += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + this.chanParmArry[i].CloseSubtopic1 + "\r\n";
                    text += "通道" + (i + 1) + "MQTT心跳=" + (i + 1) + "," + this.chanParmArry[i].Mqttheart1 + "\r\n";
                    text += "通道" + (i + 1) + "保留推送=" + (i + 1) + "," + this.chanParmArry[i].Keepdialog1 + "\r\n";
                    text += "通道" + (i + 1) + "清除会话=" + (i + 1) + "," + this.chanParmArry[i].cleardialog1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // All five subscription slots go on one line as QoS/topic pairs, whether or
                    // not a slot is in use. The value always has 11 comma-separated fields: the
                    // channel number, then q1,t1 through q5,t5. An empty topic shows up as two
                    // adjacent commas.
                    text += "通道" + (i + 1) + "订阅参数=" + (i + 1) + "," +
                        this.chanParmArry[i].SubQos1 + "," + this.chanParmArry[i].Subtxt1 + "," +
                        this.chanParmArry[i].SubQos2 + "," + this.chanParmArry[i].Subtxt2 + "," +
                        this.chanParmArry[i].SubQos3 + "," + this.chanParmArry[i].Subtxt3 + "," +
                        this.chanParmArry[i].SubQos4 + "," + this.chanParmArry[i].Subtxt4 + "," +
                        this.chanParmArry[i].SubQos5 + "," + this.chanParmArry[i].Subtxt5 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The value holds eight publish fields after the channel number, as four
                    // switch/topic pairs. Together with the channel number that makes nine
                    // comma-separated fields.
                    text += "通道" + (i + 1) + "推送主题=" + (i + 1) + "," +
                        this.chanParmArry[i].pubSwitch1 + "," + this.chanParmArry[i].pubtxt1 + "," +
                        this.chanParmArry[i].secondPubSwitch1 + "," + this.chanParmArry[i].secondePubTopic1 + "," +
                        this.chanParmArry[i].sendTopicEn1 + "," + this.chanParmArry[i].sendTopic1Split1 + "," +
                        this.chanParmArry[i].sendTopic2En1 + "," + this.chanParmArry[i].sendTopic2Split1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The backup MQTT lines mirror the first five primary MQTT keys, each with a
                    // "备用" prefix. They take their values from the RMqtt* members rather than the
                    // primary ones.
                    text += "通道" + (i + 1) + "备用MQTT目标地址=" + (i + 1) + "," + this.chanParmArry[i].RMqttip1 + "\r\n";
                    text += "通道" + (i + 1) + "备用MQTT目标端口=" + (i + 1) + "," + this.chanParmArry[i].RMqttPort1 + "\r\n";
                    text += "通道" + (i + 1) + "备用MQTT设备账户=" + (i + 1) + "," + this.chanParmArry[i].RMqttAccount1 + "\r\n";
                    text += "通道" + (i + 1) + "备用MQTT设备密码=" + (i + 1) + "," + this.chanParmArry[i].RMqttPassword1 + "\r\n";
                    text += "通道" + (i + 1) + "备用MQTTClientID=" + (i + 1) + "," + this.chanParmArry[i].RMqttClientId1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The four will-message lines per channel are written even when the will
                    // values are empty.
                    text += "通道" + (i + 1) + "遗嘱主题=" + (i + 1) + "," + this.chanParmArry[i].willtopic1 + "\r\n";
                    text += "通道" + (i + 1) + "遗嘱信息=" + (i + 1) + "," + this.chanParmArry[i].willmessage1 + "\r\n";
                    text += "通道" + (i + 1) + "遗嘱Qos=" + (i + 1) + "," + this.chanParmArry[i].willqos1 + "\r\n";
                    text += "通道" + (i + 1) + "遗嘱保留=" + (i + 1) + "," + this.chanParmArry[i].KeepwillEn1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // This group writes nine lines per channel from the ALY* members plus
                    // RegionID1. The address and port come from MqttIP1_1 and MqttPort1_1, not the
                    // MqttIP1 and MqttPort1 members used in the MQTT group.
                    text += "通道" + (i + 1) + "设备加密方式=" + (i + 1) + "," + this.chanParmArry[i].ALYStateModeSelected1 + "\r\n";
                    text += "通道" + (i + 1) + "ProductKey=" + (i + 1) + "," + this.chanParmArry[i].ALYProductKey1 + "\r\n";
                    text += "通道" + (i + 1) + "DeviceSecret=" + (i + 1) + "," + this.chanParmArry[i].ALYDeviceSecret1 + "\r\n";
                    text += "通道" + (i + 1) + "DeviceName=" + (i + 1) + "," + this.chanParmArry[i].ALYDeviceName1 + "\r\n";
                    text += "通道" + (i + 1) + "RegionID=" + (i + 1) + "," + this.chanParmArry[i].RegionID1 + "\r\n";
                    // This key text is the same as the one written in the MQTT group, but its
                    // value comes from ALYCloseSubtopic.
                    text += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + this.chanParmArry[i].ALYCloseSubtopic + "\r\n";
                    text += "通道" + (i + 1) + "服务器类型=" + (i + 1) + "," + this.chanParmArry[i].ALYServerMode1 + "\r\n";
                    text += "通道" + (i + 1) + "阿里云IP地址=" + (i + 1) + "," + this.chanParmArry[i].MqttIP1_1 + "\r\n";
                    text += "通道" + (i + 1) + "阿里云端口=" + (i + 1) + "," + this.chanParmArry[i].MqttPort1_1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // HTTP settings, five lines per channel. The key says request body, but the
                    // value is taken from HTTPHeadInformation1.
                    text += "通道" + (i + 1) + "HTTP传输模式=" + (i + 1) + "," + this.chanParmArry[i].HTTPMode1 + "\r\n";
                    text += "通道" + (i + 1) + "HTTPURL内容=" + (i + 1) + "," + this.chanParmArry[i].HTTPURL1 + "\r\n";
                    text += "通道" + (i + 1) + "HTTP包头模式=" + (i + 1) + "," + this.chanParmArry[i].HTTPHeadMode1 + "\r\n";
                    text += "通道" + (i + 1) + "HTTP重连模式=" + (i + 1) + "," + this.chanParmArry[i].HTTPReconnectMode1 + "\r\n";
                    text += "通道" + (i + 1) + "HTTP请求Body=" + (i + 1) + "," + this.chanParmArry[i].HTTPHeadInformation1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // Registration settings, four lines per channel, in the order shown.
                    text += "通道" + (i + 1) + "注册方式=" + (i + 1) + "," + this.chanParmArry[i].registmode1 + "\r\n";
                    text += "通道" + (i + 1) + "注册内容=" + (i + 1) + "," + this.chanParmArry[i].registcontent1 + "\r\n";
                    text += "通道" + (i + 1) + "数据类型=" + (i + 1) + "," + this.chanParmArry[i].registformat1 + "\r\n";
                    text += "通道" + (i + 1) + "数据内容=" + (i + 1) + "," + this.chanParmArry[i].registdata1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The three heartbeat values share one line after the channel number, giving
                    // four comma-separated fields.
                    text += "通道" + (i + 1) + "心跳参数=" + (i + 1) + "," + this.chanParmArry[i].heart1 + "," + this.chanParmArry[i].hearttime1 + "," + this.chanParmArry[i].heartformat1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The two data-conversion values share one line after the channel number.
                    text += "通道" + (i + 1) + "数据转换=" + (i + 1) + "," + this.chanParmArry[i].TCPHex1 + "," + this.chanParmArry[i].TCPModbus1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // Each key is paired with a differently named member. For example, the key
                    // labelled device name takes ONENETClientId1, and the key labelled product ID
                    // takes ONENETUsername1.
                    text += "通道" + (i + 1) + "ONENET设备密钥=" + (i + 1) + "," + this.chanParmArry[i].ONENETProductKey1 + "\r\n";
                    text += "通道" + (i + 1) + "ONENET设备名称=" + (i + 1) + "," + this.chanParmArry[i].ONENETClientId1 + "\r\n";
                    text += "通道" + (i + 1) + "ONENET产品ID=" + (i + 1) + "," + this.chanParmArry[i].ONENETUsername1 + "\r\n";
                    text += "通道" + (i + 1) + "ONENET屏蔽订阅=" + (i + 1) + "," + this.chanParmArry[i].OnenetCloseSubtopic + "\r\n";
                    text += "通道" + (i + 1) + "ONENET服务器类型=" + (i + 1) + "," + this.chanParmArry[i].ONENETServerMode1 + "\r\n";
                }
                for (int i = 0; i < this.chanNum; i++)
                {
                    // The WebSocket URL comes from HTTPURL2, and its data type comes from
                    // URLFormat.
                    text += "通道" + (i + 1) + "WEBSOCKETURL内容=" + (i + 1) + "," + this.chanParmArry[i].HTTPURL2 + "\r\n";
                    text += "通道" + (i + 1) + "WEBSOCKET数据类型=" + (i + 1) + "," + this.chanParmArry[i].URLFormat + "\r\n";
                }
                // These data-collection lines are written once for the whole device, not once per
                // channel. comboBox1 is written with whatever string concatenation produces for
                // it.
                text += "采集开关=" + this.dataCollect.PollMode + "\r\n";
                text += "Json打包方式=" + this.dataCollect.jsonPacketFormat + "\r\n";
                text += "Json推送间隔=" + this.dataCollect.TxtJsonPubTime + "\r\n";
                text += "Json查询间隔=" + this.dataCollect.jsonInterval + "\r\n";
                text += "Json数据点配置=" + this.dataCollect.comboBox1 + "\r\n";
                // num2 counts the data points actually written.
                int num2 = 0;
                // ArrangedPArry runs before the loop, so the points it packs are the ones read
                // below.
                this.ArrangedPArry();
                // dataCollect.dP must hold at least 128 entries. Only entries whose CboEn is 1 are
                // written; ArrangedPArry has packed them to the front, so with two points enabled
                // the file holds 数据点1 and 数据点2, and the count is 2.
                for (int i = 0; i < 128; i++)
                {
                    // A disabled point writes no lines at all, not even a disabled marker.
                    if (this.dataCollect.dP[i].CboEn == 1)
                    {
                        // The count is raised before the lines are appended.
                        num2++;
                        // Inside this branch CboEn is always 1, so this line always reads "=1".
                        // Each enabled point writes 13 lines, so 3 enabled points give 39 lines.
                        text += "数据点" + (i + 1) + "使能数据点=" + this.dataCollect.dP[i].CboEn + "\r\n";
                        text += "数据点" + (i + 1) + "数据格式=" + this.dataCollect.dP[i].CboDFormat + "\r\n";
                        text += "数据点" + (i + 1) + "字节顺序=" + this.dataCollect.dP[i].CboDOrder + "\r\n";
                        text += "数据点" + (i + 1) + "寄存器地址=" + this.dataCollect.dP[i].TxtRAddr + "\r\n";
                        text += "数据点" + (i + 1) + "数据类型=" + this.dataCollect.dP[i].CboIsQuoto + "\r\n";
                        text += "数据点" + (i + 1) + "数据倍率=" + this.dataCollect.dP[i].CboMult + "\r\n";
                        text += "数据点" + (i + 1) + "功能码=" + this.dataCollect.dP[i].CboFNum + "\r\n";
                        text += "数据点" + (i + 1) + "从站地址=" + this.dataCollect.dP[i].TxtSAddr + "\r\n";
                        text += "数据点" + (i + 1) + "数据来源=" + this.dataCollect.dP[i].CboDFrom + "\r\n";
                        text += "数据点" + (i + 1) + "查询超时=" + this.dataCollect.dP[i].TxtNextDelay + "\r\n";
                        text += "数据点" + (i + 1) + "关键字=" + this.dataCollect.dP[i].TxtKeyStr + "\r\n";
                        text += "数据点" + (i + 1) + "数据单位=" + this.dataCollect.dP[i].TxtUinit + "\r\n";
                        text += "数据点" + (i + 1) + "手动输入=" + this.dataCollect.dP[i].uIputStr + "\r\n";
                    }
                }
                // The count is written after the point lines, so a reader reaches the points
                // before it sees how many there are. With no enabled points this line reads
                // "数据点使能数量=0" and no point lines come before it.
                text += "数据点使能数量=" + num2 + "\r\n";
                text += "自定义轮询时间=" + this.dataCollect.PollingTime + "\r\n";
                // All 20 custom polling slots are written whether enabled or not, three lines
                // each, for 60 lines in all. pollEn, pollStr and pollCrc must each have at least
                // 20 entries, or the catch path is taken.
                for (int i = 0; i < 20; i++)
                {
                    text += "自定义轮询字串" + (i + 1) + "使能=" + this.dataCollect.pollEn[i] + "\r\n";
                    text += "自定义轮询字串" + (i + 1) + "内容=" + this.dataCollect.pollStr[i] + "\r\n";
                    text += "自定义轮询字串" + (i + 1) + "Crc=" + this.dataCollect.pollCrc[i] + "\r\n";
                }
                // A successful build returns the whole text. isThreadAlive is still cleared
                // afterwards by the finally block.
                return text;
            }
            catch (System.Exception ex)
            {
                // On any exception the partial text is dropped. Only the prefix and the exception
                // message are returned.
                return "OUTPUT ERROR " + ex.Message;
            }
            finally
            {
                // Runs on both the success path and the error path, so isThreadAlive is false
                // after every call.
                this.isThreadAlive = false;
            }
        }
    }
}
