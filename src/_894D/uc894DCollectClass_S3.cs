/*
 * Holds the settings for a serial data-collection setup. Serial options are stored as integer
 * indices, timing and length values as strings, and up to 128 data points sit in dpA, alongside
 * boolean flags named after labels and panels. The constructor sets defaults and fills every dpA
 * slot. LogicHandle recomputes the flags from CboCollectMode and checkBox1, so it must be called
 * again after either changes. ArrangedPArry reorders dpA by each entry's CboEn.
 */
namespace TALVEBEX._894D
{
    public class uc894DCollectClass_S3
    {
        public DataPointClass_S4[] dpA = new DataPointClass_S4[128];
        /// <summary>
        /// en, str and crc are parallel arrays of 20, all indexed by the same position.
        /// </summary>
        public bool[] en = new bool[20];
        public string[] str = new string[20];
        public bool[] crc = new bool[20];
        public bool LblUart;
        public bool PnlUart;
        public bool LblCollectMode;
        public bool PnlCollect;
        public bool LblPoll;
        public bool PnlPoll;
        public bool LblCollectPoint;
        public bool PnlCollectPoint;
        public bool FLPDataPoint;



        public int CboBaudrate;
        public int CboDataLen;
        public int CboStopBit;
        public int CboParity;
        public string TxtPacketTime;
        public string TxtPacketLen;
        public int CboCollectMode;
        public string TxtPollTime;
        public int CboJsonPacketMode;
        public string TxtPubTime;
        public string TxtAskInterval;
        public string TxtDPIndex;
        public bool checkBox1;
        public int datapointNum;
        public eName Equip;
        public int versionNumber;
        public uc894DCollectClass_S3()
        {
            //基础初始化
            {
                this.LblUart = true;
                this.PnlUart = true;
                this.LblCollectMode = false;
                this.PnlCollect = false;
                this.LblPoll = false;
                this.PnlPoll = false;
                this.LblCollectPoint = false;
                this.PnlCollectPoint = false;
                this.FLPDataPoint = false;
            }

            //窗口初始化
            {               
                this.CboBaudrate = 5;                
                this.CboDataLen = 1;                
                this.CboStopBit =0;               
                this.CboParity = 0;
                this.TxtPacketTime = "0";
                this.TxtPacketLen = "1400";
                this.CboCollectMode = 0;
                this.TxtPollTime = "10";
                this.CboJsonPacketMode = 0;
                this.TxtPubTime = "60";
                this.TxtAskInterval = "30";

                this.TxtDPIndex = "1" ;
                this.datapointNum = 0;
                // The array starts all null, and later code such as ArrangedPArry reads
                // dpA[i].CboEn without a null check, so every slot needs an object.
                for(int i1 = 0; i1 < 128; i1 +=1)
                {
                    if(this.dpA[ i1] == null)
                    {
                        this.dpA[ i1] = new DataPointClass_S4();
                    }
                }
                
            }
            for (int i2 = 0; i2 < 20; i2+=1)
            {
                en[i2] = false;
                // Gives two-digit uppercase hex labels, from "00" for 0 up to "13" for 19.
                str[i2] = i2.ToString("X2");
                crc[i2] = false;
            }
            
        }

        //字段驱动
        public void LogicHandle()
        {
            // Mode -1 is handled the same as 0. Here the two collect flags follow checkBox1, and
            // every later section stays off.
            if (this.CboCollectMode == 0 || this.CboCollectMode == -1)
            {
                LblUart = true;
                PnlUart = true;

                LblCollectMode = this.checkBox1;
                PnlCollect = this.checkBox1;
                LblPoll = false;
                PnlPoll = false;
                LblCollectPoint = false;
                PnlCollectPoint = false;
                FLPDataPoint = false;
            }

            // Modes 1 and 2 differ only in whether the poll pair or the collect-point trio is
            // switched on. Any mode outside -1..2 leaves all flags as they were.
            if (this.CboCollectMode == 1)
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
            if (this.CboCollectMode == 2)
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
        public void ArrangedPArry()
        {
            DataPointClass_S4 dp1 = new DataPointClass_S4();

            for (int i1 = 0; i1 < 128; i1 += 1)
            {

                // Each slot holding CboEn 0 swaps with the nearest later slot whose CboEn is 1.
                // With only 0/1 values, [0,0,1,1] becomes [1,0,0,1] and then [1,1,0,0], so enabled
                // entries move to the front in their original order. Entries with any other CboEn
                // value are never moved.
                if (this.dpA[i1].CboEn == 0)
                {
                    for (int i2 = i1 + 1; i2 < 128; i2 += 1)
                    {
                        if (this.dpA[i2].CboEn == 1)
                        {
                            dp1 = this.dpA[i1];
                            this.dpA[i1] = this.dpA[i2];
                            this.dpA[i2] = dp1;
                            break;
                        }

                       
                    }
                }
                
            }
        }

    }
}
