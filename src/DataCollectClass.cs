/*
 * Holds data-collection settings as public fields with string defaults. The constructor fills the
 * poll-string array and the data-point array so that each slot holds a value before any caller
 * reads it.
 */
namespace TALVEBEX
{
    /// <summary>
    /// 数据采集参数（DTU 窗口 LTE892F、LTE363、LTE364_S2、LTE364_S4 共用）：
    /// 128 个数据点和 20 个自定义轮询字串，都不为 null。
    /// </summary>
    public class DataCollectClass
    {
        public int PollMode;                // 0 关闭采集, 1 自定义轮询, 2 JSON数据采集
        public string PollingTime = "0";
        public int jsonPacketFormat;
        public string TxtJsonPubTime = "60";
        public string jsonInterval = "1000";
        public int comboBox1;
        public int jsonSpeedEn;
        public int jsonSpeedFormat;
        public string jsonSpeedKey = "";
        public int jsonTimeEn;
        public int jsonTimeFormat;
        public string jsonTimeKey = "";
        public int jsonLocationEn;
        public int jsonLocationFormat;
        public string jsonLocationKey1 = "";
        public string jsonLocationKey2 = "";
        public string TxtDPIndex = "1";
        public string LblJson = "第1数据点";
        public eName Equip;

        /// <summary>
        /// pollEn, pollCrc and pollStr run in parallel: slot i is pollEn[i], pollCrc[i] and
        /// pollStr[i]. Both bool arrays start all false.
        /// </summary>
        public bool[] pollEn = new bool[20];
        public bool[] pollCrc = new bool[20];
        public string[] pollStr = new string[20];
        public DataPointClass_S4[] dP = new DataPointClass_S4[128];

        public DataCollectClass()
        {
            for (int i = 0; i < pollStr.Length; i++)
            {
                pollStr[i] = "";
            }
            for (int i = 0; i < dP.Length; i++)
            {
                dP[i] = new DataPointClass_S4();
                // num is 1-based: dP[0].num is 1 and dP[127].num is 128.
                dP[i].num = i + 1;
                dP[i].TxtKeyStr = "";
            }
        }
    }
}
