/*
 * Holds one Modbus polling entry with string-typed sequence, address, start and length, an enable
 * flag and a code index; the defaults poll 10 from start 0 on module 1 with 03H, disabled.
 */
namespace TALVEBEX
{
    public class ModbusCacheClass_CAN500
    {
        public string sequence { get; set; }//序号
        public bool enabled { get; set; }//使能轮询
        public string addr { get; set; }//模块地址
        public int funNum { get; set; }//0-05H 1-03H，模块功能码
        public string start { get; set; }//起始地址
        public string len { get; set; }//轮询长度   

        public ModbusCacheClass_CAN500()
        {
            this.sequence = "1";
            this.enabled = false;
            this.addr = "1";
            this.funNum = 1;
            this.start = "0";
            this.len = "10";
        }

    }
}
