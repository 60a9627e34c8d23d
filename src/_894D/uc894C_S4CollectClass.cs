/*
 * Holds the display flags and default settings of a serial collection configuration screen,
 * including 128 data-point entries and three 20-slot arrays. LogicHandle derives which labels and
 * panels are visible from CboCollectMode, so it must run after that field changes. ArrangedPArry
 * reorders dpA in place so that entries with CboEn equal to 1 come before those equal to 0.
 */
namespace TALVEBEX._894D
{
    /// <summary>
    /// 一级界面显示逻辑实现
    /// </summary>
    public class uc894C_S4CollectClass
    {
        // 串口控制器
        public bool LblUart = true;
        public bool PnlUart = true;

        // 采集方式
        public bool LblCollectMode = false;
        public bool PnlCollect = false;
        public bool LblPoll = false;
        public bool PnlPoll = false;

        // 采集点表
        public bool LblCollectPoint = false;
        public bool PnlCollectPoint = false;
        public bool FLPDataPoint = false;

        public int CboBaudrate = 5;//波特率
        public int CboDataLen = 1;//数据位
        public int CboStopBit = 0;//停止位
        public int CboParity = 0;//校验位

        /// <summary>
        /// The en, str and crc arrays are parallel: index i in each describes the same one of 20
        /// slots, and the constructor sets them together.
        /// </summary>
        public bool[] en = new bool[20];
        public string[] str = new string[20];
        public bool[] crc = new bool[20];

        public string TxtPacketTime = "0";//数据包超时时间
        public string TxtPacketLen = "1400";//数据包长度

        public int CboCollectMode = 0;//采集模式
        public string TxtPollTime = "10";//轮询间隔
        public int CboJsonPacketMode = 0;//json包格式

        public string TxtPubTime = "60";//组包总时间
        public string TxtAskInterval = "30";//发包报文间隔（ms）

        public string TxtDPIndex = "1";
        public int datapointNum;
        public bool checkBox1 = false;

        /// <summary>
        /// Fixed at 128 entries; the constructor and ArrangedPArry both loop to the literal 128, so
        /// changing this size means changing those loops too.
        /// </summary>
        public DataPointClass_S4[] dpA = new DataPointClass_S4[128];

        public eName Equip;

        public int versionNumber = 0;

        public uc894C_S4CollectClass()
        {
            for (int i = 0; i < 128; i++)
            {
                if (dpA[i] == null)
                {
                    dpA[i] = new DataPointClass_S4();
                }
            }
            for (int i = 0; i < 20; i++)
            {
                en[i] = false;
                // Two-digit uppercase hex, so slot 10 gets "0A" and slot 19 gets "13".
                str[i] = i.ToString("X2");
                crc[i] = false;
            }
        }

        /// <summary>
        /// 逻辑业务处理
        /// </summary>
        public void LogicHandle()
        {

            // 采集方式：手动
            if (CboCollectMode == 0 || CboCollectMode == -1)
            {
                LblUart = true;
                PnlUart = true;

                LblCollectMode = true;
                PnlCollect = true;

                LblPoll = false;
                PnlPoll = false;

                LblCollectPoint = false;
                PnlCollectPoint = false;

                FLPDataPoint = false;
            }
            // 采集方式：轮询
            else if (CboCollectMode == 1)
            {
                LblUart = true;
                PnlUart = true;

                LblCollectMode = true;
                PnlCollect = true;

                LblPoll = true;
                PnlPoll = true;

                LblCollectPoint = false;
                PnlCollectPoint = false;

                FLPDataPoint = false;
            }
            // 采集方式：订阅
            else if (CboCollectMode == 2)
            {
                LblUart = true;
                PnlUart = true;

                LblCollectMode = true;
                PnlCollect = true;

                LblPoll = false;
                PnlPoll = false;

                LblCollectPoint = true;
                PnlCollectPoint = true;

                FLPDataPoint = true;
            }
        }

        // 将启用的寄存器排在前面
        public void ArrangedPArry()
        {
            DataPointClass_S4 temp = new DataPointClass_S4();
            for (int i = 0; i < 128; i++)
            {
                // Each disabled slot swaps with the first later entry whose CboEn is 1. For
                // example, [0,1,0,1] becomes [1,0,0,1] and then [1,1,0,0]. Enabled entries keep
                // their relative order, and entries with other CboEn values are never moved
                // forward.
                if (dpA[i].CboEn == 0)
                {
                    for (int j = i + 1; j < 128; j++)
                    {
                        if(dpA[j].CboEn == 1)
                        {
                            temp = dpA[i];
                            dpA[i] = dpA[j];
                            dpA[j] = temp;
                            break;
                        }
                    }
                }
            }
        }
    }
}
