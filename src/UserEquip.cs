namespace TALVEBEX
{
    /// <summary>
    /// One device found by Frm751Udp's search; cmdStr is the "+MAC:" prefix of its commands.
    /// </summary>
    public class UserEquip
    {
        public string mac = "";
        public string cmdStr = "";
        public string ip = "";
        public string name = "";
        public string version = "";
        public bool isNeedSecret = false;
        public int picState = 1;
    }
}
