/*
 * Two settings holders back a device configuration screen: one for a CAN port and one for a data
 * channel. Each keeps text box values as strings, drop-down choices as integer indices, and pairs
 * of Pnl visibility flags. The constructors fill in defaults, including ten poll slots and a
 * ten-row cache table. LogicLinkageFucntion first maps the raw poll fields onto CboPollMode and
 * TxtPollTime. It then derives the URL and MQTT target from TxtTargetIp and TxtTargetPort, and
 * calls a private Choose method picked by CboWorkMode to set the flags. Field writes go to the
 * argument, while the flags go to the instance the method is called on.
 */
using System;
using System.Collections.Generic;

namespace TALVEBEX
{
    /// <summary>
    /// Holds the settings of one CAN port. The constructor fills the defaults, and
    /// LogicLinkageFucntion later derives dependent values and panel flags. Unlike the channel
    /// class below, it has the CAN fields and no serial fields. Its work mode switch handles only
    /// the socket modes, DtuClient and Disable.
    /// </summary>
    public class CanPortParameterClass_CAN500
    {
        /// <summary>
        /// Raw poll setting compared against status.pollMode values; LogicLinkageFucntion turns it,
        /// together with jsonFromat, into the CboPollMode index.
        /// </summary>
        public int pollMode = 0;
        /// <summary>
        /// Read only when pollMode equals the json value, where it selects CboPollMode 2, 3 or 4.
        /// </summary>
        public int jsonFromat = 0;
        /// <summary>
        /// Copied into TxtPollTime for the disable and query poll modes; jsonPubTime takes that
        /// role in the json mode.
        /// </summary>
        public string pollTime = "60";
        public string jsonPubTime = "60";

        public int CboEncrypt = 0;
        public int TxtWebAccount = 0;
        public int TxtWebSercret = 0;

        // 界面初始化
        public bool PnlTPort;
        /// <summary>
        /// Each flag pair has a name with T after Pnl and one without; the Choose methods set the
        /// pairs as a group for each work mode.
        /// </summary>
        public bool PnlPort;
        public bool PnlTWorkMode;
        public bool PnlWorkMode;
        public bool PnlWorkModeEnable;
        public bool PnlTSocket;
        public bool PnlSocket;
        public bool PnlTCloud;
        public bool PnlCloud;
        public bool PnlTHttp;
        public bool PnlHttp;
        public bool PnlTMqttTarget;
        public bool PnlMqttTarget;
        public bool PnlTMSub;
        public bool PnlMSub;
        public bool PnlTMPub;
        public bool PnlMPub;
        public bool PnlTMWill;
        public bool PnlMWill;
        public bool PnlTWebSocket;
        public bool PnlWebSocket;
        public bool PnlTRegis;
        public bool PnlRegis;
        public bool PnlTHeart;
        public bool PnlHeart;
        /// <summary>
        /// These two start false; the socket and DTU cloud layouts set only PnlTKeepAlive, and
        /// closing the channel clears both.
        /// </summary>
        public bool PnlTKeepAlive = false;
        public bool PnlKeepAlive = false;

        // 串口参数
        public string TxtAutoAto;
        public int CboTcpHead;

        // 工作模式-数传通道
        public int CboWorkMode;
        public int CboDataConvert;
        public string TxtLocalPort;
        public string TxtTargetPort;
        public string TxtTargetIp;
        /// <summary>
        /// Fallback for an empty TxtTargetIp, used by LogicLinkageFucntion only when this is not
        /// null.
        /// </summary>
        public string TxtAnalyseIp;  // 透传地址
        public string TxtDtuId;
        public string TxtDtuPwd;

        public int CboHttpMode;
        public string TxtUrl;
        public string TxtPath;
        public int CboHttpReturn;
        public int CboRelinkMode;
        public string TxtHttpHead;

        public string TxtMqttIp;
        public string TxtMqttPort;
        public bool ChkCleanssion;
        public string TxtUserName;
        public string TxtUserPwd;
        public string TxtClientId;
        public int CboBlockInfo;
        public string TxtMqttHeart;
        public bool ChkRetain;
        /// <summary>
        /// Five subscribe entries and two entries in each publish list; the constructor sets every
        /// subscribe switch and normal publish switch to 3 and names the topics sub0 to sub4, pub0
        /// and pub1.
        /// </summary>
        public int[] CboMSubSwitch = new int[5];
        public string[] TxtMSub = new string[5];
        public int[] CboMPubSwitch = new int[2];
        public string[] TxtMPub = new string[2];
        public int[] CboMDPubSwitch = new int[2];
        public string[] TxtMDPub = new string[2];
        public int CboRFCEN;
        public string TxtWillTopic;
        public string TxtWillMessage;
        public int CboWillQos;
        public bool ChkWillEn;
        public bool ChkWillKeep;

        public string TxtWebSocketUrl;
        public int CboWebSocketFormat;

        public int CboRegisMode;
        public int CboRegisInfo;
        public bool ChekRegisHex;
        public string TxtRegisData;

        public int CboHeartEn;
        public string TxtHeartData;
        public string TxtHeartTime;
        public bool ChkHeartHex;

        public string TxtDscTime;
        public string TxtAckTime;
        public string TxtPortTime;
        public int CboModbusCacheEn = 0;
        public int CboModbusCmdFormat;
        public int CboRegisRemap;

        public string TxtModbusRefreshTime;
        public string TxtModbusCmdTimeOut;

        // CAN参数
        public int CanMode;
        /// <summary>
        /// The CAN fields are the last values the constructor sets, all to 0 or an empty string.
        /// </summary>
        public int CanBack;
        public string CanPacketTime;
        public string CanPacketLen;
        public string CanMask;
        public string CanBaud;
        public int frameFormat;
        public int frameType;
        public string frameId;

        /// <summary>
        /// Index derived by LogicLinkageFucntion: 0 and 1 for the disable and query modes, 2 to 4
        /// for the three JSON formats.
        /// </summary>
        public int CboPollMode;
        public string TxtPollTime;
        /// <summary>
        /// Parallel arrays of ten poll slots; index i in each array describes the same slot.
        /// </summary>
        public bool[] ChkPollStrEn = new bool[10];
        public string[] TextPollStr = new string[10];
        public bool[] ChkPollCrcEn = new bool[10];
        /// <summary>
        /// The array elements start null; the constructor creates each one and numbers them 1 to
        /// 10.
        /// </summary>
        public UDataPointClass[] userDataPoint = new UDataPointClass[10];

        /// <summary>
        /// Table meant to hold exactly ten rows; the constructor and ModbusCacheListInit both
        /// rebuild it whenever the count differs.
        /// </summary>
        public List<ModbusCacheClass_CAN500> modbusCacheList { get; set; }
        public int CboNetState;

        public int CboStartUp;

        public int CboException;

        // 缓存表初始化
        public void ModbusCacheListInit()
        {
            // A missing list is created empty, so the count check below always fills it.
            if (modbusCacheList == null)
            {
                modbusCacheList = new List<ModbusCacheClass_CAN500>(10);
                modbusCacheList.Capacity = 10;
            }
            // Any count other than ten, for example 9 or 11, discards every row, edited ones
            // included, and writes ten default rows; a list with exactly ten rows is kept as it
            // is.
            if (modbusCacheList.Count != 10)
            {
                modbusCacheList.Clear();
                for (int i = 0; i < 10; i++)
                {
                    ModbusCacheClass_CAN500 mcc = new ModbusCacheClass_CAN500();
                    mcc.sequence = (i + 1).ToString();
                    mcc.enabled = false;
                    mcc.addr = "1";
                    mcc.funNum = 3;
                    // Row i starts at (i+1)*10. The third row (i = 2) gets sequence "3", start
                    // "30", length "10", address "1" and function number 3, so the default rows
                    // cover blocks 10–19, 20–29 and so on up to 100–109, with no overlap.
                    mcc.start = ((i + 1) * 10).ToString();
                    mcc.len = "10";
                    modbusCacheList.Add(mcc);
                }
            }
        }

        // 初始化
        public CanPortParameterClass_CAN500()
        {
            // 数传通道
            PnlTPort = true;
            PnlPort = true;

            // 阿里云RFC号
            CboRFCEN = 0;

            // 串口参数
            TxtAutoAto = "120";
            CboTcpHead = 0;

            // 工作模式-DTU通道
            PnlTWorkMode = true;
            PnlWorkMode = true;
            PnlWorkModeEnable = true;
            CboWorkMode = 0;

            // Ports and ids are stored as strings because they fill text box fields.
            TxtLocalPort = "10123";
            TxtTargetPort = "10067";
            TxtTargetIp = "cloud.example";
            TxtDtuId = "20060248";
            TxtDtuPwd = "123";


            CboHttpMode = 1;
            // A one-character string holding a backslash; LogicLinkageFucntion replaces it only in
            // the Http and Websocket work modes.
            TxtUrl = "\\";
            TxtPath = "";
            CboHttpReturn = 0;
            CboRelinkMode = 0;
            TxtHttpHead = "Content-Type: text/html";


            // LogicLinkageFucntion overwrites these MQTT host and port defaults with the target IP
            // and port on every call.
            TxtMqttIp = "203.0.113.168";
            TxtMqttPort = "10067";
            ChkCleanssion = false;
            TxtUserName = "123456";
            TxtUserPwd = "123456";
            TxtClientId = "123455";
            CboBlockInfo = 0;
            TxtMqttHeart = "180";
            ChkRetain = false;
            for (int i = 0; i < 5; i++)
            {
                CboMSubSwitch[i] = 3;
                TxtMSub[i] = "sub" + i.ToString();
            }
            for (int i = 0; i < 2; i++)
            {
                CboMPubSwitch[i] = 3;
                CboMDPubSwitch[i] = 0;
                TxtMPub[i] = "pub" + i.ToString();
                TxtMDPub[i] = "";
            }
            TxtWillTopic = "willTopic";
            TxtWillMessage = "willMessage";
            CboWillQos = 0;
            ChkWillEn = false;
            ChkWillKeep = false;


            TxtWebSocketUrl = "";
            CboWebSocketFormat = 1;

            CboRegisMode = 0;
            CboRegisInfo = 0;
            ChekRegisHex = false;
            TxtRegisData = "regis";

            TxtHeartData = "heart";
            TxtHeartTime = "180";
            ChkHeartHex = false;
            CboHeartEn = 0;


            TxtDscTime = "180";
            TxtAckTime = "1800";
            TxtPortTime = "1800";

            // 模块缓存
            CboModbusCacheEn = 0;
            CboModbusCmdFormat = 0;
            CboRegisRemap = 0;

            TxtModbusRefreshTime = "1000";
            TxtModbusCmdTimeOut = "5000";

            CboPollMode = 0;
            TxtPollTime = "60";
            pollTime = "60";
            jsonPubTime = "60";
            jsonFromat = 0;
            pollMode = 0;


            // 轮询命令
            for (int i = 0; i < 10; i++)
            {
                // Every slot starts disabled, with empty text and its CRC flag off.
                ChkPollStrEn[i] = false;
                TextPollStr[i] = "";
                ChkPollCrcEn[i] = false;
                userDataPoint[i] = new UDataPointClass();
                userDataPoint[i].num = i + 1;
            }

            // 缓存表
            if (modbusCacheList == null)
            {
                // modbusCacheList has no initializer, so it is null here and both blocks run.
                // These steps repeat ModbusCacheListInit and always leave ten default rows.
                modbusCacheList = new List<ModbusCacheClass_CAN500>(10);
                modbusCacheList.Capacity = 10;
            }
            if (modbusCacheList.Count != 10)
            {
                modbusCacheList.Clear();
                for (int i = 0; i < 10; i++)
                {
                    ModbusCacheClass_CAN500 mcc = new ModbusCacheClass_CAN500();
                    mcc.sequence = (i + 1).ToString();
                    mcc.enabled = false;
                    mcc.addr = "1";
                    mcc.funNum = 3;
                    mcc.start = ((i + 1) * 10).ToString();
                    mcc.len = "10";
                    modbusCacheList.Add(mcc);
                }
            }
            // The CAN settings start at zero indices and empty strings, so no baud, mask or frame
            // id has a default value.
            CanMode = 0;
            CanBack = 0;
            CanPacketTime = "";
            CanPacketLen = "";
            CanMask = "";
            CanBaud = "";
            frameFormat = 0;
            frameType = 0;
            frameId = "";
        }

        /// <summary>
        /// Derives the dependent fields of channelPC from its raw settings and then sets this
        /// instance's panel flags by CboWorkMode. The field writes and the flag changes reach the
        /// same object only when an instance is passed as its own argument.
        /// </summary>
        public void LogicLinkageFucntion(CanPortParameterClass_CAN500 channelPC)
        {
            // Disable maps to 0 and query maps to 1, and both take pollTime. Json maps to 2, 3 or
            // 4 by jsonFromat and takes jsonPubTime. A pollMode matching none of the three leaves
            // CboPollMode and TxtPollTime unchanged.
            if (channelPC.pollMode == (int)status.pollMode.disable)
            {
                channelPC.CboPollMode = 0;
                channelPC.TxtPollTime = channelPC.pollTime;
            }
            else if (channelPC.pollMode == (int)status.pollMode.query)
            {
                channelPC.CboPollMode = 1;
                channelPC.TxtPollTime = channelPC.pollTime;
            }
            else if (channelPC.pollMode == (int)status.pollMode.json)
            {
                if (channelPC.jsonFromat == (int)status.jsonFromat.self)
                {
                    channelPC.CboPollMode = 2;
                }
                else if (channelPC.jsonFromat == (int)status.jsonFromat.ali)
                {
                    channelPC.CboPollMode = 3;
                }
                else if (channelPC.jsonFromat == (int)status.jsonFromat.one)
                {
                    channelPC.CboPollMode = 4;
                }
                // In the json branch, a jsonFromat matching none of self, ali or one keeps the old
                // CboPollMode but still replaces TxtPollTime.
                channelPC.TxtPollTime = channelPC.jsonPubTime;
            }

            // TxtTargetIp must not be null here, since reading Length on null throws. An empty
            // target takes TxtAnalyseIp when that is not null and otherwise stays empty.
            if (channelPC.TxtTargetIp.Length == 0)
            {
                channelPC.TxtTargetIp = channelPC.TxtAnalyseIp ?? channelPC.TxtTargetIp;
            }

            //http地址
            if (channelPC.CboWorkMode == (int)WorkMode.Http || channelPC.CboWorkMode == (int)WorkMode.Websocket)
            {
                // The concatenation adds no scheme. Target "cloud.example", port "10067" and path
                // "/data" give "cloud.example:10067/data", and an empty path gives
                // "cloud.example:10067".
                channelPC.TxtUrl = channelPC.TxtTargetIp + ":" + channelPC.TxtTargetPort + channelPC.TxtPath;

                // In both modes the WebSocket URL copies the HTTP URL, so any URL entered earlier
                // is replaced.
                channelPC.TxtWebSocketUrl = channelPC.TxtUrl;
            }

            //mqtt ip
            channelPC.TxtMqttIp = channelPC.TxtTargetIp;
            // This runs for every work mode, so after a call the MQTT host and port always equal
            // the target IP and port.
            channelPC.TxtMqttPort = channelPC.TxtTargetPort;

            // 选择模式
            switch (channelPC.CboWorkMode)
            {
                // The five socket-style modes share one layout. Http, Mqtt, Websocket and any
                // other value fall through to default and leave every panel flag as it was.
                case (int)WorkMode.UdpClient:
                case (int)WorkMode.UdpServer:
                case (int)WorkMode.TcpClient:
                case (int)WorkMode.TcpServer:
                case (int)WorkMode.Nportal:
                    ChooseSocketMode();

                    break;
                case (int)WorkMode.DtuClient:
                    ChooseDtuCloudMode();
                    break;
                case (int)WorkMode.Disable:
                    ChooseCloseChannle();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Keeps the port and work mode pairs on and turns every other pair off, the WebSocket pair
        /// included.
        /// </summary>
        private void ChooseCloseChannle()
        {
            PnlTPort = true;
            PnlPort = true;
            PnlTWorkMode = true;
            PnlWorkMode = true;

            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTRegis = false;
            PnlRegis = false;
            PnlTHeart = false;
            PnlHeart = false;
            PnlTKeepAlive = false;
            PnlKeepAlive = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;

        }
        /// <summary>
        /// Sets PnlTSocket, PnlTRegis, PnlTHeart and PnlTKeepAlive true and clears the cloud, HTTP,
        /// MQTT and WebSocket pairs. PnlSocket, PnlRegis, PnlHeart, PnlKeepAlive and PnlWorkMode
        /// keep their earlier values.
        /// </summary>
        private void ChooseSocketMode()
        {
            PnlTWorkMode = true;
            PnlTSocket = true;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;
        }
        /// <summary>
        /// Turns both cloud flags on and clears the socket, HTTP, MQTT and WebSocket pairs.
        /// PnlRegis is forced false while PnlTRegis is set true, and PnlHeart and PnlKeepAlive are
        /// left unchanged.
        /// </summary>
        private void ChooseDtuCloudMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = true;
            PnlCloud = true;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;

            PnlTRegis = true;
            PnlRegis = false;

            PnlTHeart = true;
            PnlTKeepAlive = true;


        }
        /// <summary>
        /// Turns both HTTP flags on and the other transport pairs off, then sets the T flags of
        /// register, heart and keep-alive.
        /// </summary>
        private void ChooseHttpMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = true;
            PnlHttp = true;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;


        }
        /// <summary>
        /// Sets only the T flags of the MQTT target, subscribe, publish and will pairs; their
        /// partners keep earlier values while the socket, cloud, HTTP and WebSocket pairs are
        /// cleared.
        /// </summary>
        private void ChooseMqttMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = true;
            PnlTMSub = true;
            PnlTMPub = true;
            PnlTMWill = true;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;

        }
        /// <summary>
        /// Turns both WebSocket flags on and every other transport pair off; it sets PnlTWorkMode
        /// rather than PnlWorkMode.
        /// </summary>
        private void ChooseWebSocket()
        {
            PnlTWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = true;
            PnlWebSocket = true;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;


        }
    }
    /// <summary>
    /// Holds the settings of one data channel. In place of the CAN fields it has serial settings
    /// stored as indices, a second port flag pair, and panels for log, cache, polling, CString and
    /// data points. Its switch also handles modbus, DtuServer, Http, Mqtt and Websocket. Its Choose
    /// methods additionally set the poll panels from this instance's CboPollMode.
    /// </summary>
    public class ChannelParameterClass_CAN500
    {
        public int CboEncrypt = 0;
        public int TxtWebAccount = 0;
        public int TxtWebSercret = 0;

        // 界面初始化
        public bool PnlTPort;
        public bool PnlPort;
        /// <summary>
        /// The constructor sets the second port pair true, and none of the Choose methods change
        /// it.
        /// </summary>
        public bool PnlTPort2;
        public bool PnlPort2;
        public bool PnlTWorkMode;
        public bool PnlWorkMode;
        public bool PnlTSocket;
        public bool PnlSocket;
        public bool PnlTCloud;
        public bool PnlCloud;
        public bool PnlTHttp;
        public bool PnlHttp;
        public bool PnlTMqttTarget;
        public bool PnlMqttTarget;
        public bool PnlTMSub;
        public bool PnlMSub;
        public bool PnlTMPub;
        public bool PnlMPub;
        public bool PnlTMWill;
        public bool PnlMWill;
        public bool PnlTWebSocket;
        public bool PnlWebSocket;
        public bool PnlTRegis;
        public bool PnlRegis;
        public bool PnlTHeart;
        public bool PnlHeart;
        /// <summary>
        /// In the Choose methods these three pairs follow CboPollMode: poll always shows, and
        /// either CString or the data points shows, or neither.
        /// </summary>
        public bool PnlTPoll;
        public bool PnlPoll;
        public bool PnlTCString;
        public bool PnlCString;
        public bool PnlTDPoint;
        public bool PnlDPoint;
        public bool PnlTKeepAlive = false;
        public bool PnlKeepAlive = false;
        public bool PnlTLog = false;
        public bool PnlLog = false;
        public bool PnlTModbusCache = false;
        public bool PnlModbusCache = false;

        // 串口参数
        public int CboBaudRate;
        public int CboDataLen;
        public int CboStopBit;
        public int CboParity;
        public int CboCache;
        public string TxtPacketTime;
        public string TxtAutoAto;
        public int CboTcpHead;

        // 工作模式-数传通道
        public int CboWorkMode;
        public int CboDataConvert;
        public string TxtLocalPort;
        public string TxtTargetPort;
        public string TxtTargetIp;
        public string TxtAnalyseIp;  // 透传地址
        public string TxtDtuId;
        public string TxtDtuPwd;

        public int CboHttpMode;
        public string TxtUrl;
        public string TxtPath;
        public int CboHttpReturn;
        public int CboRelinkMode;
        public string TxtHttpHead;

        public string TxtMqttIp;
        public string TxtMqttPort;
        public bool ChkCleanssion;
        public string TxtUserName;
        public string TxtUserPwd;
        public string TxtClientId;
        public int CboBlockInfo;
        public string TxtMqttHeart;
        public bool ChkRetain;
        public int[] CboMSubSwitch = new int[5];
        public string[] TxtMSub = new string[5];
        public int[] CboMPubSwitch = new int[2];
        public string[] TxtMPub = new string[2];
        public int[] CboMDPubSwitch = new int[2];
        public string[] TxtMDPub = new string[2];
        public int CboRFCEN;
        public string TxtWillTopic;
        public string TxtWillMessage;
        public int CboWillQos;
        public bool ChkWillEn;
        public bool ChkWillKeep;

        public string TxtWebSocketUrl;
        public int CboWebSocketFormat;

        public int CboRegisMode;
        public int CboRegisInfo;
        public bool ChekRegisHex;
        public string TxtRegisData;

        public int CboHeartEn;
        public string TxtHeartData;
        public string TxtHeartTime;
        public bool ChkHeartHex;

        public string TxtDscTime;
        public string TxtAckTime;
        public string TxtPortTime;
        public int CboModbusCacheEn = 0;
        public int CboModbusCmdFormat;
        public int CboRegisRemap;

        public string TxtModbusRefreshTime;
        public string TxtModbusCmdTimeOut;


        public int CboPollMode;
        public string TxtPollTime;
        public bool[] ChkPollStrEn = new bool[10];
        public string[] TextPollStr = new string[10];
        public bool[] ChkPollCrcEn = new bool[10];
        public UDataPointClass[] userDataPoint = new UDataPointClass[10];

        public List<ModbusCacheClass_CAN500> modbusCacheList { get; set; }
        public int CboNetState;

        public int CboStartUp;

        public int CboException;
        /// <summary>
        /// Raw poll fields mapped by LogicLinkageFucntion exactly as in the CAN class.
        /// </summary>
        public int pollMode = 0;
        public int jsonFromat = 0;
        public string pollTime = "60";
        public string jsonPubTime = "60";

        // 缓存表初始化
        public void ModbusCacheListInit()
        {
            // A missing list is created empty, so the count check below always fills it.
            if (modbusCacheList == null)
            {
                modbusCacheList = new List<ModbusCacheClass_CAN500>(10);
                modbusCacheList.Capacity = 10;
            }
            // Any count other than ten rebuilds all ten default rows, discarding existing ones;
            // exactly ten rows are kept untouched.
            if (modbusCacheList.Count != 10)
            {
                modbusCacheList.Clear();
                for (int i = 0; i < 10; i++)
                {
                    ModbusCacheClass_CAN500 mcc = new ModbusCacheClass_CAN500();
                    mcc.sequence = (i + 1).ToString();
                    mcc.enabled = false;
                    mcc.addr = "1";
                    mcc.funNum = 3;
                    mcc.start = ((i + 1) * 10).ToString();
                    mcc.len = "10";
                    modbusCacheList.Add(mcc);
                }
            }
        }

        // 初始化
        public ChannelParameterClass_CAN500()
        {
            // 数传通道
            PnlTPort = true;
            PnlPort = true;
            PnlTPort2 = true;
            PnlPort2 = true;

            // 阿里云RFC号
            CboRFCEN = 0;

            // 串口参数
            CboBaudRate = 5;
            CboDataLen = 1;
            CboStopBit = 0;
            // A packet time of "0" is the only serial value here held as a string.
            TxtPacketTime = "0";
            TxtAutoAto = "120";
            CboParity = 0;
            CboTcpHead = 0;

            // 工作模式-DTU通道
            PnlTWorkMode = true;
            PnlWorkMode = true;
            CboWorkMode = 0;

            TxtLocalPort = "10123";
            TxtTargetPort = "10067";
            TxtTargetIp = "cloud.example";
            TxtDtuId = "20060248";
            TxtDtuPwd = "123";


            CboHttpMode = 1;
            TxtUrl = "\\";
            TxtPath = "";
            CboHttpReturn = 0;
            CboRelinkMode = 0;
            TxtHttpHead = "Content-Type: text/html";


            TxtMqttIp = "203.0.113.168";
            TxtMqttPort = "10067";
            ChkCleanssion = false;
            TxtUserName = "123456";
            TxtUserPwd = "123456";
            TxtClientId = "123455";
            CboBlockInfo = 0;
            TxtMqttHeart = "180";
            ChkRetain = false;
            for (int i = 0; i < 5; i++)
            {
                CboMSubSwitch[i] = 3;
                TxtMSub[i] = "sub" + i.ToString();
            }
            for (int i = 0; i < 2; i++)
            {
                CboMPubSwitch[i] = 3;
                CboMDPubSwitch[i] = 0;
                TxtMPub[i] = "pub" + i.ToString();
                TxtMDPub[i] = "";
            }
            TxtWillTopic = "willTopic";
            TxtWillMessage = "willMessage";
            CboWillQos = 0;
            ChkWillEn = false;
            ChkWillKeep = false;


            TxtWebSocketUrl = "";
            CboWebSocketFormat = 1;

            CboRegisMode = 0;
            CboRegisInfo = 0;
            ChekRegisHex = false;
            TxtRegisData = "regis";

            TxtHeartData = "heart";
            TxtHeartTime = "180";
            ChkHeartHex = false;
            CboHeartEn = 0;


            TxtDscTime = "180";
            TxtAckTime = "1800";
            TxtPortTime = "1800";

            // 模块缓存
            PnlTModbusCache = true;
            // The cache panel starts with only its T flag on; every Choose method except
            // ChooseCloseChannle sets that flag true again.
            PnlModbusCache = false;


            CboModbusCacheEn = 0;
            CboModbusCmdFormat = 0;
            CboRegisRemap = 0;

            TxtModbusRefreshTime = "1000";
            TxtModbusCmdTimeOut = "5000";

            CboPollMode = 0;
            TxtPollTime = "60";
            pollTime = "60";
            jsonPubTime = "60";
            jsonFromat = 0;
            pollMode = 0;


            // 轮询命令
            PnlTPoll = false;
            // All poll-related panels start hidden until a Choose method sets them from
            // CboPollMode.
            PnlPoll = false;
            PnlTCString = false;
            PnlCString = false;
            PnlTDPoint = false;
            PnlDPoint = false;
            for (int i = 0; i < 10; i++)
            {
                ChkPollStrEn[i] = false;
                TextPollStr[i] = "";
                ChkPollCrcEn[i] = false;
                userDataPoint[i] = new UDataPointClass();
                userDataPoint[i].num = i + 1;
            }

            // 缓存表
            if (modbusCacheList == null)
            {
                // The property is null in the constructor, so this always produces the ten default
                // rows that ModbusCacheListInit would.
                modbusCacheList = new List<ModbusCacheClass_CAN500>(10);
                modbusCacheList.Capacity = 10;
            }
            if (modbusCacheList.Count != 10)
            {
                modbusCacheList.Clear();
                for (int i = 0; i < 10; i++)
                {
                    ModbusCacheClass_CAN500 mcc = new ModbusCacheClass_CAN500();
                    mcc.sequence = (i + 1).ToString();
                    mcc.enabled = false;
                    mcc.addr = "1";
                    mcc.funNum = 3;
                    mcc.start = ((i + 1) * 10).ToString();
                    mcc.len = "10";
                    modbusCacheList.Add(mcc);
                }
            }
        }

        /// <summary>
        /// Applies the same poll, target and URL mapping as the CAN class. The Choose methods read
        /// this.CboPollMode, so when an instance is passed as its own argument, the mapping above
        /// the switch must run first for the panels to match the new poll mode.
        /// </summary>
        public void LogicLinkageFucntion(ChannelParameterClass_CAN500 channelPC)
        {
            if (channelPC.pollMode == (int)status.pollMode.disable)
            {
                channelPC.CboPollMode = 0;
                channelPC.TxtPollTime = channelPC.pollTime;
            }
            else if (channelPC.pollMode == (int)status.pollMode.query)
            {
                channelPC.CboPollMode = 1;
                channelPC.TxtPollTime = channelPC.pollTime;
            }
            else if (channelPC.pollMode == (int)status.pollMode.json)
            {
                if (channelPC.jsonFromat == (int)status.jsonFromat.self)
                {
                    channelPC.CboPollMode = 2;
                }
                else if (channelPC.jsonFromat == (int)status.jsonFromat.ali)
                {
                    channelPC.CboPollMode = 3;
                }
                else if (channelPC.jsonFromat == (int)status.jsonFromat.one)
                {
                    channelPC.CboPollMode = 4;
                }
                channelPC.TxtPollTime = channelPC.jsonPubTime;
            }

            // As in the CAN class, a null TxtTargetIp throws here, and an empty one takes a
            // non-null TxtAnalyseIp.
            if (channelPC.TxtTargetIp.Length == 0)
            {
                channelPC.TxtTargetIp = channelPC.TxtAnalyseIp ?? channelPC.TxtTargetIp;
            }

            //http地址
            if (channelPC.CboWorkMode == (int)WorkMode.Http || channelPC.CboWorkMode == (int)WorkMode.Websocket)
            {
                channelPC.TxtUrl = channelPC.TxtTargetIp + ":" + channelPC.TxtTargetPort + channelPC.TxtPath;
                channelPC.TxtWebSocketUrl = channelPC.TxtUrl;
            }

            //mqtt ip
            channelPC.TxtMqttIp = channelPC.TxtTargetIp;
            channelPC.TxtMqttPort = channelPC.TxtTargetPort;

            // 选择模式
            switch (channelPC.CboWorkMode)
            {
                case (int)WorkMode.UdpClient:
                case (int)WorkMode.UdpServer:
                case (int)WorkMode.TcpClient:
                case (int)WorkMode.TcpServer:
                case (int)WorkMode.Nportal:
                // modbus shares the socket layout, including its poll panel handling.
                case (int)WorkMode.modbus:
                    ChooseSocketMode();

                    break;
                case (int)WorkMode.DtuClient:
                // DtuServer shares the cloud layout with DtuClient.
                case (int)WorkMode.DtuServer:
                    ChooseDtuCloudMode();

                    break;
                case (int)WorkMode.Http:
                    ChooseHttpMode();
                    break;
                case (int)WorkMode.Mqtt:
                    ChooseMqttMode();

                    break;
                case (int)WorkMode.Websocket:
                    ChooseWebSocket();

                    break;
                case (int)WorkMode.Disable:
                    ChooseCloseChannle();
                    break;
                // A work mode value not listed above leaves every panel flag unchanged.
                default:
                    break;
            }
        }
        /// <summary>
        /// Unlike the CAN class version, this turns PnlPort off while keeping PnlTPort on. It also
        /// clears the log, cache, poll, CString and data point pairs. PnlTWebSocket, PnlWebSocket
        /// and the second port pair are not touched.
        /// </summary>
        private void ChooseCloseChannle()
        {
            PnlTPort = true;
            PnlPort = false;
            PnlTWorkMode = true;
            PnlWorkMode = true;

            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTRegis = false;
            PnlRegis = false;
            PnlTHeart = false;
            PnlHeart = false;
            PnlTKeepAlive = false;
            PnlKeepAlive = false;
            PnlTLog = false;
            PnlLog = false;
            PnlTModbusCache = false;
            PnlModbusCache = false;
            PnlTPoll = false;
            PnlPoll = false;
            PnlTCString = false;
            PnlCString = false;
            PnlTDPoint = false;
            PnlDPoint = false;

        }
        /// <summary>
        /// Same transport flags as the CAN class version, plus the T flags for log, cache and poll;
        /// the poll sub-panels follow CboPollMode below.
        /// </summary>
        private void ChooseSocketMode()
        {
            PnlTWorkMode = true;
            PnlTSocket = true;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;
            PnlTLog = true;
            PnlTModbusCache = true;

            PnlTPoll = true;
            // Index 0 hides both sub-panels and 1 shows CString. Any other value, such as 2 to 4
            // from the JSON formats, shows the data points. Here case 1 sets only PnlTCString and
            // the last branch sets only PnlTDPoint, so PnlCString and PnlDPoint keep their earlier
            // values.
            if (CboPollMode == 0)
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else if (CboPollMode == 1)
            {
                PnlTCString = true;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = true;
            }

        }
        /// <summary>
        /// Cloud layout as in the CAN class, plus the T flags for log, cache and poll.
        /// </summary>
        private void ChooseDtuCloudMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = true;
            PnlCloud = true;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;

            PnlTRegis = true;
            PnlRegis = false;

            PnlTHeart = true;
            PnlTKeepAlive = true;
            PnlTLog = true;
            PnlTModbusCache = true;

            PnlTPoll = true;
            // In this method each poll case sets both flags of the chosen pair, so CString or the
            // data points show fully.
            if (CboPollMode == 0)
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else if (CboPollMode == 1)
            {
                PnlTCString = true;
                PnlCString = true;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = true;
                PnlDPoint = true;
            }


        }
        /// <summary>
        /// HTTP layout with log, cache and poll T flags; its poll handling sets both flags of the
        /// chosen pair.
        /// </summary>
        private void ChooseHttpMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = true;
            PnlHttp = true;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;
            PnlTLog = true;
            PnlTModbusCache = true;

            PnlTPoll = true;
            if (CboPollMode == 0)
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else if (CboPollMode == 1)
            {
                PnlTCString = true;
                PnlCString = true;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = true;
                PnlDPoint = true;
            }

        }
        /// <summary>
        /// MQTT layout, where only the T flags of the MQTT pairs are set, plus log, cache and poll.
        /// </summary>
        private void ChooseMqttMode()
        {
            PnlWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = true;
            PnlTMSub = true;
            PnlTMPub = true;
            PnlTMWill = true;
            PnlTWebSocket = false;
            PnlWebSocket = false;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;
            PnlTLog = true;
            PnlTModbusCache = true;


            PnlTPoll = true;
            if (CboPollMode == 0)
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else if (CboPollMode == 1)
            {
                PnlTCString = true;
                PnlCString = true;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = true;
                PnlDPoint = true;
            }
        }
        /// <summary>
        /// WebSocket layout; like the CAN version it sets PnlTWorkMode rather than PnlWorkMode.
        /// </summary>
        private void ChooseWebSocket()
        {
            PnlTWorkMode = true;
            PnlTSocket = false;
            PnlSocket = false;
            PnlTCloud = false;
            PnlCloud = false;
            PnlTHttp = false;
            PnlHttp = false;
            PnlTMqttTarget = false;
            PnlMqttTarget = false;
            PnlTMSub = false;
            PnlMSub = false;
            PnlTMPub = false;
            PnlMPub = false;
            PnlTMWill = false;
            PnlMWill = false;
            PnlTWebSocket = true;
            PnlWebSocket = true;
            PnlTRegis = true;
            PnlTHeart = true;
            PnlTKeepAlive = true;
            PnlTLog = true;
            PnlTModbusCache = true;


            PnlTPoll = true;
            // As in ChooseSocketMode, the cases above 0 set only the T flag of the pair they show.
            if (CboPollMode == 0)
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else if (CboPollMode == 1)
            {
                PnlTCString = true;
                PnlTDPoint = false;
                PnlDPoint = false;
            }
            else
            {
                PnlTCString = false;
                PnlCString = false;
                PnlTDPoint = true;
            }

        }
    }
}
