/*
 * Holds one channel's settings as public fields: int fields hold selections, string fields hold
 * entered text, and a list property holds Modbus cache entries. Only ModbusCacheListInit has
 * logic, and it brings that list to exactly ten entries. The list has no initializer, so it stays
 * null until ModbusCacheListInit runs or a caller assigns it.
 */
using System.Collections.Generic;

namespace TALVEBEX
{
    /// <summary>
    /// 一个通道的参数（DTU 窗口 LTE892F、LTE363、LTE364_S2、LTE364_S4 共用）。
    /// 字符串初值都不为 null，调用方直接对它们调用 Replace/ToString。
    /// </summary>
    public class ChannelParameterClass1
    {
        public int workmode1;           // 0 DTU, 1 DTU(RFC2217), 2 MQTT, 3 TCX, 4 TCX(NB), 5 HTTP, 6 阿里云, 7 OneNET, 8 WebSocket
        public int dtulinkmode1;        // 0 tcp, 1 udp
        public int ReserveMode1;
        public int ReserveLinkMode1;    // 0 tcp, 1 udp
        public int TCPHex1;
        public int TCPModbus1;
        public int SSLConnect1;
        public int heartformat1;        // 0 ASCII, 1 HEX
        public int registmode1;
        public int registcontent1;
        public int registformat1;       // 1、3 为 HEX
        public int Dtucloud1;
        public int Keepdialog1;
        public int KeepwillEn1;
        public int cleardialog1;
        public int willqos1;
        public int pubSwitch1;          // 0-2 QoS, 3 关闭
        public int secondPubSwitch1;
        public int SubQos1;             // 0-2 QoS, 3 关闭
        public int SubQos2;
        public int SubQos3;
        public int SubQos4;
        public int SubQos5;
        public int sendTopicEn1;
        public int sendTopic2En1;
        public int CloseSubtopic1;
        public int ALYCloseSubtopic;
        public int OnenetCloseSubtopic;
        public int ALYStateModeSelected1;
        public int ALYServerMode1;
        public int ONENETServerMode1;
        public int HTTPMode1;
        public int HTTPHeadMode1;
        public int HTTPReconnectMode1;
        public int URLFormat;
        public int versionNum = -999;

        public string targetip1 = "";
        public string targetport1 = "";
        public string ReserveIP1 = "";
        public string ReservePort1 = "";
        public string hearttime1 = "";
        public string heart1 = "";
        public string registdata1 = "";
        public string DtuCloudaccount1 = "";
        public string DtuCloudPassword1 = "";
        public string MqttIP1 = "";
        public string MqttPort1 = "";
        public string MqttIP1_1 = "";
        public string MqttPort1_1 = "";
        public string ONENETMqttIP1_1 = "";
        public string ONENETMqttPort1_1 = "";
        public string ClientID1 = "";
        public string mqttuserid1 = "";
        public string mqttpassword1 = "";
        public string Mqttheart1 = "";
        public string pubtxt1 = "";
        public string secondePubTopic1 = "";
        public string Subtxt1 = "";
        public string Subtxt2 = "";
        public string Subtxt3 = "";
        public string Subtxt4 = "";
        public string Subtxt5 = "";
        public string willtopic1 = "";
        public string willmessage1 = "";
        public string sendTopic1Split1 = "";
        public string sendTopic2Split1 = "";
        public string RMqttip1 = "";
        public string RMqttPort1 = "";
        public string RMqttClientId1 = "";
        public string RMqttAccount1 = "";
        public string RMqttPassword1 = "";
        public string ALYProductKey1 = "";
        public string ALYDeviceSecret1 = "";
        public string ALYDeviceName1 = "";
        public string RegionID1 = "";
        public string ONENETProductKey1 = "";
        public string ONENETClientId1 = "";
        public string ONENETUsername1 = "";
        public string HTTPURL1 = "";
        public string HTTPURL2 = "";        // WebSocket URL
        public string HTTPHeadInformation1 = "";

        /// <summary>
        /// Settable, so a loaded list can replace it; ModbusCacheListInit then keeps it only if it
        /// already holds exactly 10 entries.
        /// </summary>
        public List<ModbusCacheClass_892F> modbusCacheList { get; set; }

        // 缓存表初始化
        public void ModbusCacheListInit()
        {
            // A new list gets capacity 10 but is still empty, so the count check below always
            // fills it.
            if (modbusCacheList == null)
            {
                modbusCacheList = new List<ModbusCacheClass_892F>(10);
            }
            // Any count other than 10 rebuilds the whole list and drops the existing entries. For
            // example, a loaded list of 3 or 11 entries becomes 10 fresh ones. A list of exactly
            // 10 is kept untouched, including its sequence values.
            if (modbusCacheList.Count != 10)
            {
                modbusCacheList.Clear();
                for (int i = 0; i < 10; i++)
                {
                    ModbusCacheClass_892F mcc = new ModbusCacheClass_892F();
                    // Sequence is the 1-based position as a string, so i = 0 gives "1" and i = 9
                    // gives "10".
                    mcc.sequence = (i + 1).ToString();
                    modbusCacheList.Add(mcc);
                }
            }
        }
    }
}
