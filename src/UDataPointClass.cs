namespace TALVEBEX
{
    /// <summary>
    /// One JSON data point of a serial channel (AT+JSONCFG, AT+REGCFG, AT+JSONCUSTOMVALUE).
    /// fNum is the function code minus 3 and dMul the multiplier exponent plus 6, as combo indexes.
    /// </summary>
    public class UDataPointClass
    {
        public int num;
        public bool enable;
        public string keyStr;
        public int dFrom;//0-寄存器 1-自定义值
        public string inStr;
        public string sAddr;
        public int fNum;
        public string rAddr;
        public int dFormat;
        public int dOrder;
        public int dMul;
        public string dUnit;
        public int dType;
        public string dDelay;

        public UDataPointClass()
        {
            this.num = 1;
            this.enable = false;
            this.keyStr = "key";
            this.dFrom = 0;
            this.inStr = "";
            this.sAddr = "1";
            this.fNum = 0;
            this.rAddr = "0";
            this.dFormat = 0;
            this.dOrder = 0;
            this.dMul = 6;
            this.dUnit = "";
            this.dType = 0;
            this.dDelay = "0";
        }
    }

    /// <summary>
    /// Poll settings as the device stores them (AT+POLL, AT+JSONFORMAT).
    /// </summary>
    public class status
    {
        public enum pollMode
        {
            disable = 0,
            query = 1,
            json = 2,
        }
        public enum jsonFromat
        {
            self = 0,
            ali = 1,
            one = 2,
        }
    }

    /// <summary>
    /// The work mode numbers sent in AT+SOCKET; the last combo item is Disable (255).
    /// </summary>
    public enum WorkMode
    {
        UdpClient = 0,
        UdpServer = 1,
        TcpClient = 2,
        TcpServer = 3,
        Nportal = 4,
        DtuClient = 5,
        DtuServer = 6,
        Http = 7,
        Mqtt = 8,
        Websocket = 9,
        modbus = 10,
        Disable = 255,
    }

    public delegate ChannelParameterClass_CAN500 DelegateGetPortParmeterClassInfo(ChannelParameterClass_CAN500 cParameter);
}
