/*
 * Serializes the current form settings into one block of key=value lines ending in CRLF, for
 * export. It first pulls fresh values from the channel editor, the function panel and the
 * data-point panel into the shared fields chanParmArry, pFunction and dataCollect. It then
 * appends, in order, device identity, shared serial, network, APN and GPS settings, the
 * per-channel groups, the enabled data points and the custom polling strings. Per-channel values
 * are written group by group, so every channel's lines for one group come before the next group
 * starts. Inside the try, an exception produces an error string instead of being thrown, and
 * isThreadAlive is cleared whether or not building succeeds.
 */
using System;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Web.Script.Serialization;
using System.Windows.Forms.DataVisualization.Charting;
using System.CodeDom.Compiler;
using System.Security.AccessControl;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {

        // 将界面参数数据转换成文本类型的数据
        private String ConvertControlToString()
        {
            // 仅保存协议与公共的附带数据
            if (chanCtrlIndex < 4) chanParmArry[chanCtrlIndex] = chanControl.GetControl();
            // Together with the channel save just above, which runs only when chanCtrlIndex is
            // below 4, these calls refresh the snapshots that every later line reads. They sit
            // before the try, so an exception from them leaves the method directly, with no error
            // string and without the isThreadAlive reset in finally.
            pFunction = pUControl.GetControl();
            dataCollect = dataPoint1.GetControl();
            try
            {
                String txtConvert;
                // Values are joined by string concatenation, so a null value shows up as nothing
                // after its '='.
                txtConvert = "工具名称=TAS-LTE-364-S2\r\n";
                txtConvert += "设备ID=" + pFunction.DeviceID + "\r\n";
                txtConvert += "软件版本=" + pFunction.Version + "\r\n";
                txtConvert += "设备IMEI=" + pFunction.TxtIMEI + "\r\n";
                txtConvert += "设备ICCID=" + pFunction.TxtICCID + "\r\n";
                txtConvert += "设备IMSI=" + pFunction.TxtIMSI + "\r\n";
                txtConvert += "设备信号=" + pFunction.TxtCSQ + "\r\n";
                // 附带数据
                txtConvert += "串口参数=" + pFunction.comboBox_baud + "," + pFunction.comboBox_data_len + "," + pFunction.comboBox_parity + "," + pFunction.comboBox_stop_bit + "\r\n";
                // Multi-value settings share one line as comma-separated fields in a fixed order.
                // A reader must split on commas in this same order, and a value that itself
                // contains a comma would shift every later field on that line.
                txtConvert += "网络保活参数=" + pFunction.RelinkTime + "," + pFunction.textBox_Dsctime + "," + pFunction.PortTime + "," + pFunction.AckTime + "," + pFunction.RestarTime + "\r\n";
                txtConvert += "APN=" + pFunction.APNpoint + "," + pFunction.APNaccount + "," + pFunction.APNPassword + "," + pFunction.APNEncryptionMode + "\r\n";
                txtConvert += "其它参数=" + pFunction.CacheSaveMode + "," + pFunction.ChannelProcotol + "," + pFunction.ATReadyReport.ToString() + "," + pFunction.ConnectReport + "," + pFunction.CboRCmdCloudEn + "\r\n";
                // GPS0 to GPS5 pass through Convert.ToInt32 before being written, while GPS6 to
                // GPS8 are appended as they are, so the first six fields come out as integers.
                txtConvert += "GPS参数=" + Convert.ToInt32(pFunction.GPS0) + "," + Convert.ToInt32(pFunction.GPS1) + "," + Convert.ToInt32(pFunction.GPS2) + "," + Convert.ToInt32(pFunction.GPS3) + "," + Convert.ToInt32(pFunction.GPS4) + "," + Convert.ToInt32(pFunction.GPS5) + ","+ pFunction.GPS6 + "," + pFunction.GPS7 + "," + pFunction.GPS8 + "\r\n";
                // The second serial port gets its own line of five fields, kept apart from the
                // first port's line.
                txtConvert += "串口2参数=" + pFunction.SerialPort2WorkMode + "," + pFunction.SerialPort2BaudRate + "," + pFunction.SerialProt2DataLen + "," + pFunction.SerialPort2Parity + "," + pFunction.SerialPort2Stopbit + "\r\n";
                // 企业数据
                for (int i = 0; i < chanNum; i++)
                {
                    // Per-channel keys carry the channel number twice, once in the key and again
                    // as the first value field. For channel 2 this gives
                    // 通道2工作模式=2,<workmode1>,<SSLConnect1>. Each loop covers chanParmArry indices 0
                    // to chanNum-1.
                    txtConvert += "通道" + (i + 1) + "工作模式=" + (i + 1) + "," + chanParmArry[i].workmode1 + "," + chanParmArry[i].SSLConnect1 + "\r\n";
                }
                for (int i = 0; i < chanNum; i++)
                {
                    txtConvert += "通道" + (i + 1) + "备用服务器=" + (i + 1) + "," + chanParmArry[i].ReserveMode1 + "\r\n";
                }
                for (int i = 0; i < chanNum; i++)
                {
                    // Three lines per channel in this group, so with two channels the order is
                    // type, port and address for channel 1, then the same three for channel 2.
                    txtConvert += "通道" + (i + 1) + "目标服务器连接类型=" + (i + 1) + "," + chanParmArry[i].dtulinkmode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "目标服务器目标端口=" + (i + 1) + "," + chanParmArry[i].targetport1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "目标服务器目标地址=" + (i + 1) + "," + chanParmArry[i].targetip1 + "\r\n";
                }
                // 备用服务器界面的相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Backup server port and address are written under their own keys, separate
                    // from the main target server lines above.
                    txtConvert += "通道" + (i + 1) + "备用服务器目标端口=" + (i + 1) + "," + chanParmArry[i].ReservePort1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用服务器目标地址=" + (i + 1) + "," + chanParmArry[i].ReserveIP1 + "\r\n";

                }
                // 云参数界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Cloud account and password for each channel are written as plain text
                    // values.
                    txtConvert += "通道" + (i + 1) + "云参数设备ID=" + (i + 1) + "," + chanParmArry[i].DtuCloudaccount1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "云参数设备密码=" + (i + 1) + "," + chanParmArry[i].DtuCloudPassword1 + "\r\n";
                }
                // MQTT界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Nine lines per channel for the MQTT page, each a single value after the
                    // channel number.
                    txtConvert += "通道" + (i + 1) + "MQTT目标地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT目标端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT设备账户=" + (i + 1) + "," + chanParmArry[i].mqttuserid1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT设备密码=" + (i + 1) + "," + chanParmArry[i].mqttpassword1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ClientID=" + (i + 1) + "," + chanParmArry[i].ClientID1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].CloseSubtopic1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT心跳=" + (i + 1) + "," + chanParmArry[i].Mqttheart1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "保留推送=" + (i + 1) + "," + chanParmArry[i].Keepdialog1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "清除会话=" + (i + 1) + "," + chanParmArry[i].cleardialog1 + "\r\n";
                }
                // 订阅界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Five QoS and topic pairs share one line after the channel number, eleven
                    // comma-separated fields in all, for example
                    // 通道1订阅参数=1,q1,t1,q2,t2,q3,t3,q4,t4,q5,t5.
                    txtConvert += "通道" + (i + 1) + "订阅参数=" + (i + 1) + "," + chanParmArry[i].SubQos1 + "," + chanParmArry[i].Subtxt1+"," +
                    chanParmArry[i].SubQos2 + "," + chanParmArry[i].Subtxt2+ "," +
                    chanParmArry[i].SubQos3 + "," + chanParmArry[i].Subtxt3+ "," +
                    chanParmArry[i].SubQos4 + "," + chanParmArry[i].Subtxt4+ "," +
                    chanParmArry[i].SubQos5 + "," + chanParmArry[i].Subtxt5+
                    "\r\n";
                }
                // 主题界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Eight values follow the channel number in this fixed order, so a reader has
                    // to split on commas and map fields by position.
                    txtConvert += "通道" + (i + 1) + "推送主题=" + (i + 1) + "," + chanParmArry[i].pubSwitch1 + "," + chanParmArry[i].pubtxt1 + "," + chanParmArry[i].secondPubSwitch1 + "," + chanParmArry[i].secondePubTopic1 + "," + chanParmArry[i].sendTopicEn1 + "," + chanParmArry[i].sendTopic1Split1 + "," + chanParmArry[i].sendTopic2En1 + "," + chanParmArry[i].sendTopic2Split1 + "\r\n";
                }

                // 备用的MQTT相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Backup MQTT values come from the RMqtt fields, separate from the main MQTT
                    // values written earlier.
                    txtConvert += "通道" + (i + 1) + "备用MQTT目标地址=" + (i + 1) + "," + chanParmArry[i].RMqttip1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用MQTT目标端口=" + (i + 1) + "," + chanParmArry[i].RMqttPort1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用MQTT设备账户=" + (i + 1) + "," + chanParmArry[i].RMqttAccount1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用MQTT设备密码=" + (i + 1) + "," + chanParmArry[i].RMqttPassword1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用MQTTClientID=" + (i + 1) + "," + chanParmArry[i].RMqttClientId1 + "\r\n";
                }
                // 遗嘱
                for (int i = 0; i < chanNum; i++)
                {
                    // Four will lines per channel: topic, message, QoS and retain.
                    txtConvert += "通道" + (i + 1) + "遗嘱主题=" + (i + 1) + "," + chanParmArry[i].willtopic1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱信息=" + (i + 1) + "," + chanParmArry[i].willmessage1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱Qos=" + (i + 1) + "," + chanParmArry[i].willqos1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱保留=" + (i + 1) + "," + chanParmArry[i].KeepwillEn1 + "\r\n";
                }
                // 阿里云参数
                for (int i = 0; i < chanNum; i++)
                {
                    txtConvert += "通道" + (i + 1) + "阿里云设备加密方式=" + (i + 1) + "," + chanParmArry[i].ALYStateModeSelected1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云ProductKey=" + (i + 1) + "," + chanParmArry[i].ALYProductKey1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云DeviceSecret=" + (i + 1) + "," + chanParmArry[i].ALYDeviceSecret1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云DeviceName=" + (i + 1) + "," + chanParmArry[i].ALYDeviceName1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云RegionID=" + (i + 1) + "," + chanParmArry[i].RegionID1 + "\r\n";
                    // The MQTT group already wrote a 通道N屏蔽订阅 key, so each channel ends up with two
                    // lines under the same key, the MQTT one first and this one second; a reader
                    // that keeps only the last match gets this value.
                    txtConvert += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].ALYCloseSubtopic + "\r\n";
                    txtConvert += "通道" + (i + 1) + "服务器类型=" + (i + 1) + "," + chanParmArry[i].ALYServerMode1 + "\r\n";
                    // The address and port here come from MqttIP1_1 and MqttPort1_1, not from
                    // MqttIP1 and MqttPort1 used under the MQTT keys.
                    txtConvert += "通道" + (i + 1) + "阿里云IP地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1_1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1_1 + "\r\n";
                }
                // HTTP数据
                for (int i = 0; i < chanNum; i++)
                {
                    // Five HTTP lines per channel, each holding one value after the channel
                    // number.
                    txtConvert += "通道" + (i + 1) + "HTTP传输模式=" + (i + 1) + "," + chanParmArry[i].HTTPMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTPURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP包头模式=" + (i + 1) + "," + chanParmArry[i].HTTPHeadMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP重连模式=" + (i + 1) + "," + chanParmArry[i].HTTPReconnectMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP包头内容=" + (i + 1) + "," + chanParmArry[i].HTTPHeadInformation1 + "\r\n";
                }
                // 注册包
                for (int i = 0; i < chanNum; i++)
                {
                    // Four registration lines per channel: mode, content, data type and data.
                    txtConvert += "通道" + (i + 1) + "注册方式=" + (i + 1) + "," + chanParmArry[i].registmode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "注册内容=" + (i + 1) + "," + chanParmArry[i].registcontent1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "数据类型=" + (i + 1) + "," + chanParmArry[i].registformat1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "数据内容=" + (i + 1) + "," + chanParmArry[i].registdata1 + "\r\n";
                }
                // 心跳参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Heartbeat settings share one line with three fields after the channel
                    // number.
                    txtConvert += "通道" + (i + 1) + "心跳参数=" + (i + 1) + "," + chanParmArry[i].heart1 + "," + chanParmArry[i].hearttime1 + "," + chanParmArry[i].heartformat1 + "\r\n";
                }
                // 数据转换参数界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    txtConvert += "通道" + (i + 1) + "数据转换=" + (i + 1) + "," + chanParmArry[i].TCPHex1 + "," + chanParmArry[i].TCPModbus1 + "\r\n";
                }
                // ONENET界面相关参数
                for (int i = 0; i < chanNum; i++)
                {
                    // Each key text here is paired with the field written after it: Product ID
                    // takes ONENETUsername1, Device Name takes ONENETClientId1 and Device Secret
                    // takes ONENETProductKey1, so a reader must map values by key text.
                    txtConvert += "通道" + (i + 1) + "ONENET直连Product ID=" + (i + 1) + "," + chanParmArry[i].ONENETUsername1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET直连Device Name=" + (i + 1) + "," + chanParmArry[i].ONENETClientId1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET直连Device Secret=" + (i + 1) + "," + chanParmArry[i].ONENETProductKey1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].OnenetCloseSubtopic + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET服务器类型=" + (i + 1) + "," + chanParmArry[i].ONENETServerMode1 + "\r\n";
                }
                // websocket相关
                for (int i = 0; i < chanNum; i++)
                {
                    // The WebSocket URL is read from HTTPURL2, separate from HTTPURL1 written
                    // under the HTTP keys.
                    txtConvert += "通道" + (i + 1) + "WEBSOCKETURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL2 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "WEBSOCKET数据类型=" + (i + 1) + "," + chanParmArry[i].URLFormat + "\r\n";
                }

                // 数据点参数，先将数据点按照从小到大的顺序给它编排真实顺序，以便真实执行 
                txtConvert += "采集开关=" + dataCollect.PollMode + "\r\n";
                // These collection lines carry no channel number because they come from the single
                // dataCollect snapshot.
                txtConvert += "Json打包方式=" + dataCollect.jsonPacketFormat + "\r\n";
                txtConvert += "Json推送间隔=" + dataCollect.TxtJsonPubTime + "\r\n";
                txtConvert += "Json查询间隔=" + dataCollect.jsonInterval + "\r\n";
                txtConvert += "Json数据点配置=" + dataCollect.comboBox1 + "\r\n";
                int dataPointEnable = 0;
                // Called before the scan, so the enabled points are read in whatever order this
                // call leaves dataCollect.dP.
                ArrangedPArry();
                // Scans a fixed 128 slots of dP, and only slots whose CboEn equals 1 are written.
                // Each written point keeps its slot number, so numbering can have gaps: if only
                // slots 0 and 5 are enabled, the keys begin with 数据点1 and 数据点6.
                for (int i = 0; i < 128; i++)
                {
                    if (dataCollect.dP[i].CboEn == 1)
                    {
                        dataPointEnable++;
                        // Thirteen lines per enabled point. The first repeats the enable flag,
                        // which is always 1 at this point.
                        txtConvert += "数据点" + (i + 1) + "使能数据点=" + dataCollect.dP[i].CboEn + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据格式=" + dataCollect.dP[i].CboDFormat + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "字节顺序=" + dataCollect.dP[i].CboDOrder + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "寄存器地址=" + dataCollect.dP[i].TxtRAddr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据类型=" + dataCollect.dP[i].CboIsQuoto + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据倍率=" + dataCollect.dP[i].CboMult + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "功能码=" + dataCollect.dP[i].CboFNum + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "从站地址=" + dataCollect.dP[i].TxtSAddr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据来源=" + dataCollect.dP[i].CboDFrom + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "查询超时=" + dataCollect.dP[i].TxtNextDelay + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "关键字=" + dataCollect.dP[i].TxtKeyStr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据单位=" + dataCollect.dP[i].TxtUinit + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "手动输入=" + dataCollect.dP[i].uIputStr + "\r\n";


                    }
                }
                // The count is written after the points it counts, so in the example of two
                // enabled slots this line reads 数据点使能数量=2.
                txtConvert += "数据点使能数量=" + dataPointEnable + "\r\n";
                // 自定义轮询
                txtConvert += "自定义轮询时间=" + dataCollect.PollingTime + "\r\n";
                // All 20 custom polling slots are written whether enabled or not, three lines
                // each, giving 60 lines after the polling time line.
                for (int i = 0; i < 20; i++)
                {
                    txtConvert += "自定义轮询字串" + (i + 1) + "使能=" + dataCollect.pollEn[i] + "\r\n";
                    txtConvert += "自定义轮询字串" + (i + 1) + "内容=" + dataCollect.pollStr[i] + "\r\n";
                    txtConvert += "自定义轮询字串" + (i + 1) + "Crc=" + dataCollect.pollCrc[i] + "\r\n";
                }
                // The result ends with a CRLF because every appended line carries its own
                // terminator.
                return txtConvert;
            }
            catch (Exception ex)
            {
                // Failure comes back as an ordinary string beginning with OUTPUT ERROR, so callers
                // can tell it apart from real output only by that prefix.
                return "OUTPUT ERROR " + ex.Message; ;
            }
            finally
            {
                // Runs after a normal return and after the catch alike, clearing the shared
                // isThreadAlive flag once text building has ended.
                isThreadAlive = false;
            }

        }
    }
}
