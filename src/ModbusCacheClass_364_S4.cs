/*
 * Holds one settings entry as settable properties, mostly strings, with the constructor filling
 * defaults so a fresh instance is complete before any caller edits it.
 */
namespace TALVEBEX
{
    public class ModbusCacheClass_364_S4
    {
        public string sequence { get; set; }
        public bool enabled { get; set; }
        public string addr { get; set; }
        public int funNum { get; set; }
        public string start { get; set; }
        public string len { get; set; }
        public ModbusCacheClass_364_S4()
        {
            //构造函数,类新建时候初始化
            this.sequence = "1";
            // New entries start disabled until a caller sets enabled.
            this.enabled = false;
            this.addr = "1";
            this.funNum = 1;
            this.start = "0";
            this.len = "10";
        }

    }
}
