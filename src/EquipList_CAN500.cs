/*
 * Plain data holders for a set of devices. One class keeps each device's text fields, flags and a
 * six-byte buffer, with fixed defaults. The list class inherits those fields, sizes an array of
 * records from a count and fills every slot. It also tracks the last operated record and log
 * settings.
 */
namespace TALVEBEX
{
    public class EquipClass_CAN500
    {
        public string eName;
        public string eVersion;
        public string eMac;
        public string eIp;
        public int index;
        public bool isEncrypt;
        public int imageIndex;
        /// <summary>
        /// Allocated with the object, so it is never null and always six bytes long; neither
        /// constructor writes into it.
        /// </summary>
        public byte[] secret = new byte[6];
        public EquipClass_CAN500()
        {
            this.eName = "";
            this.eVersion = "";
            this.eMac = "";
            this.eIp = "";
            this.imageIndex = 1;
            this.isEncrypt = false;
            this.index = 0;
        }
    }
    public class EquipList_CAN500 : EquipClass_CAN500
    {
        /// <summary>
        /// 日志数量
        /// </summary>
        public int logLen;
        public int equpipNum;
        public EquipClass_CAN500 lastOperateEquip;
        public EquipClass_CAN500[] eListArry;
        public System.Drawing.Point size;
        public bool displayLogState;
        public EquipList_CAN500()
        {
            this.displayLogState = true;
            this.logLen = 0;
            this.equpipNum = 0;
            eListArry = new EquipClass_CAN500[equpipNum];
            this.lastOperateEquip = new EquipClass_CAN500();
            for (int i = 0; i < equpipNum; i++)
            {
                eListArry[i] = new EquipClass_CAN500();
                eListArry[i].eIp = "19.168.0.80";
                eListArry[i].eIp = "19.168.0.88";
                eListArry[i].eMac = "00-01-02-03-04-05";
            }
        }
        /// <summary>
        /// Creates num blank records, each built by the default constructor, so indices 0 to num-1
        /// are usable without null checks; a negative num makes the array allocation throw.
        /// </summary>
        public EquipList_CAN500(int num)
        {
            this.displayLogState = true;
            this.logLen = 0;
            this.equpipNum = num;
            eListArry = new EquipClass_CAN500[equpipNum];
            this.lastOperateEquip = new EquipClass_CAN500();
            for (int i = 0; i < equpipNum; i++)
            {
                eListArry[i] = new EquipClass_CAN500();
            }
        }
    }
}
