/*
 * Holds one network channel's settings as public fields. Each int field is a combo box list
 * position and each string field is raw text, and the initializers give the values a new channel
 * starts with. uc894C_S4Channel reads and writes every field.
 */
namespace TALVEBEX._894D
{
    /// <summary>
    /// 一个网络通道的参数（894各窗口共用）
    /// </summary>
    public class uc894C_S4ChannelClass
    {
        public int CboWorkMode = 0;//工作模式 0关闭 1TCP/UDP 2MQTT 3DTU云 4STCP 5HTTP 6阿里云 7OneNet 8WebSocket
        public int CboTcpModbus = 0;
        public int CboSSL = 0;

        public int CboIsUdp = 0;
        public string TxtTcpIp = "";
        public string TxtTcpPort = "";
        public int CboDeputyEn = 0;
        public int Cbo2IsUdp = 0;
        public string Txt2TcpIp = "";
        public string Txt2TcpPort = "";

        public string TxtMqttIp = "";
        /// <summary>
        /// Ports are kept as strings because they are copied to and from text boxes unchanged. The
        /// MQTT-style ports start as "1883", while the TCP ports start empty.
        /// </summary>
        public string TxtMqttPort = "1883";
        public string TxtMqttClient = "";
        public string TxtMqttUName = "";
        public string TxtMqttUPwd = "";
        public string TxtMqttHeart = "60";
        public int CboCleanssion = 0;
        public int CboTopicFilter = 0;

        public string TxtDeputyMqttIp = "";
        public string TxtDeputyMqttPort = "1883";
        public string TxtDeputyMqttClientId = "";
        public string TxtDeputyMqttUName = "";
        public string TxtDeputyMqttUPwd = "";

        //订阅/推送的QoS，3表示该路关闭
        public int[] CboSub = new int[] { 3, 3, 3, 3, 3 };
        /// <summary>
        /// This array lines up with CboSub: topic TxtSTopic[i] belongs to subscription CboSub[i].
        /// Both must stay at length 5, because uc894C_S4Channel indexes them 0–4 directly.
        /// </summary>
        public string[] TxtSTopic = new string[] { "", "", "", "", "" };
        public int CboPubRetain = 0;
        /// <summary>
        /// Like CboSub, every publish slot starts at 3, which the comment above marks as switched
        /// off. Its partners TxtPTopic, CboPubDivision and TxtPubDivisionStr must stay at length 2
        /// alongside it.
        /// </summary>
        public int[] CboPub = new int[] { 3, 3 };
        public string[] TxtPTopic = new string[] { "", "" };
        /// <summary>
        /// This array starts as two zeros, unlike CboPub, whose slots start at 3.
        /// </summary>
        public int[] CboPubDivision = new int[2];
        public string[] TxtPubDivisionStr = new string[] { "", "" };

        public string TxtWillTopic = "";
        public string TxtWillMessage = "";
        public int CboWillQos = 0;
        public int CboWillRetain = 0;

        public string TxtDtuId = "";
        public string TxtDtuPwd = "";

        public int CboIsGet = 0;
        public int CboIsReturnHead = 0;
        public int CboIsKeepLink = 0;
        public string TxtHttpUrl = "";
        public string TxtHttpHead = "";

        public string TxtAlyProductKey = "";
        public string TxtAlyDeviceSecret = "";
        public string TxtAlyDeviceName = "";
        public string TxtAlyRegionId = "";
        public int CboAlyServerMode = 0;
        public string TxtAlyIp = "";
        public string TxtAlyPort = "1883";

        public string TxtOneNetProductKey = "";
        public string TxtOneNetClientId = "";
        public string TxtOneNetUName = "";
        public int CboOneNetServerMode = 0;
        public string TxtOneNetIp = "";
        public string TxtOneNetPort = "1883";

        public string HTTPURL2 = "";//WebSocket URL
        public int CboWebFormat = 0;

        /// <summary>
        /// The default is the text "0", not an empty string, so a new channel shows 0 in the
        /// heartbeat time box.
        /// </summary>
        public string TxtHeartTime = "0";
        public int CboHeartIsHex = 0;
        public string TxtHeartData = "";

        public int CboRegistSendMode = 0;
        public int CboRegistInfo = 0;
        public int CboRegistIsHex = 0;
        public string TxtRegistData = "";

        public int CboServerHex = 0;

        /// <summary>
        /// This flag has no control on the form. uc894C_S4Channel only carries it through, so it
        /// keeps whatever value the object was loaded with.
        /// </summary>
        public bool isS2 = false;
    }
}
