/*
 * Declares shared types with no behavior of their own: a model enumeration, plain value structs
 * for AT command settings, relay delay data and UDP device data, callback delegate signatures, two
 * AT command interfaces and one static flag. The delegates fix the parameter lists that senders
 * and handlers must match, and the Modbus read, save and write delegates report success through a
 * bool return. The interfaces pair response decoding methods with get and set command methods, and
 * every one of those methods takes a needJoin flag.
 */
using System;

using System.Threading;
using System.Windows.Forms;



namespace TALVEBEX
{
    /// <summary>
    /// Members have implicit values 0 through 15 in declaration order, so inserting or reordering
    /// members changes the numeric value of every later member.
    /// </summary>
    public enum eName
    {
        TAS_LTE_363,
        TAS_LTE_894D,
        TAS_LTE_892C,
        TAS_LTE_892CE,
        TAS_LTE_4G,
        TAS_LTE_363E,
        E39,
        E27,
        TAS_LTE_364,
        TAS,
        路测仪,
        LEM2_XXX,
        LTE364_S2_C_PN,
        TAS_320C,
        DRANOVAN_LTE_363,
        DRANOVAN_LTE_364_S2,
    }

    /// <summary>
    /// As a struct it is copied on assignment, and a default instance has null strings, zero count
    /// and timeout, and newline false.
    /// </summary>
    public struct ATcomand
    {
        public String sendGetCmd;           //要发送的AT指令（比如查询MAC）  
        public String sendSetCmd;           //要设置的值（比如设置MAC）
        public Int32 senTime;               //发送AT指令的次数
        public bool newline;                //是否需要换行，新主板一般要加一个换行符&R
        public string revDataContain;       //返回值应该包含的字符
        public int outtime;                 //指令执行的超时时间
    }

    /// <summary>
    /// The fields are narrow: stu and action hold 0 to 255, and delay holds 0 to 65535.
    /// </summary>
    public struct DelayData
    {
        public byte stu;                //五路继电器状态
        public byte action;             //延时状态
        public ushort delay;            //延时时间
    }

    public struct UdpDvData
    {
        public string ip;
        public string ver;              //硬件版本
        public string zbmac;
    }



    public delegate void TransMacStr(string macStr, int eIndex);
    public delegate void TransMacStr_CAN500(string macStr, int eIndex);
    public delegate void SentSetMacStr(string macStr);
    public delegate void SentSetMacStr_CAN500(string macStr);
    //指令发起线程
    public delegate Thread ThreadDelegate();
    public delegate void delegateString(String str);
    public delegate void DelegateString(String str);

    public delegate bool BoolDelegate();

    public delegate void Specialdelegate_void(); //特殊功能未带参数的代理

    public delegate void SendClose(int index);

    public delegate void DataPointTouch();
    public delegate void DataPointTouch_CAN500();

    public delegate bool Delegate_readModBusAddress(int readlen, int addr, ref byte[] mydata, byte stat);
    /// <summary>
    /// The defaults 0x03 and 1000 are filled in only when a call made through this delegate type
    /// leaves those arguments out.
    /// </summary>
    public delegate bool Delegate_readModBusAddress_frm240(int readlen, int addr, ref byte[] mydata, byte stat = 0x03, int outime = 1000);

    public delegate bool Delegate_saveModBusAddress(int addr, byte[] mydata, byte stat, int con);
    public delegate bool Delegate_saveModBusAddress_frm240(int addr, byte[] mydata, int con);
    public delegate bool Delegate_writerModBusAddress(int addr, byte[] mydata, byte stat, int con);
    public delegate bool Delegate_writerModBusAddress_frm240(int addr, byte[] mydata, int con);

    //数据通过代理传到UI主线程，且UI线程进行优先度调度
    public delegate void DelegateObject(Action fun, object ob);

    /// <summary>
    /// It is declared without an access modifier, so it is internal to the assembly.
    /// </summary>
    interface DeCodeATdataInterface
    {
        bool deCodeCCLK(String res);
        bool deCodeRelay(String res);
        bool deCodeCGRM(String res);

        bool deCodeMULMAC(String res);
        bool deCodeRELAYKEEP(String res);
        bool deCodeRELAYMODBUS(String res);
        bool deCodeRELAYSLAVEADDR(String res);
        bool deCodeUARTCFG(String res);
    }
    
    interface GetSetATCammandInterface
    {

        bool setJiaJiaJia(bool needJoin);
        bool getCGMR(bool needJoin);
        bool getRelay(bool needJoin);
        bool setRelay(int index, bool e, bool delay, String delaytime, bool needJoin);

        //功能一相关的AT命令
        bool setCLCK(bool needJoin);
        bool getMULMAC(bool needJoin);              //获取MAC才可以发送给ZB
        bool getRELAYKEEP(bool needJoin);
        bool setRELAYKEEP(bool needJoin,int en);    //使能
        bool getRELAYMODBUS(bool needJoin);
        bool setRELAYMODBUS(bool needJoin,int en);
        bool setRELAYSLAVEADDR(bool needJoin,int addr);
        bool setCFUN(bool needJoin);
    }

    internal static class MyConfig
    {
        /// <summary>
        /// Being a static field, it starts as false, and all callers in the process see the same
        /// single value.
        /// </summary>
        public static bool UnMarkProduct;
    }


}
