/*
 * Declares delegate types for the LAN751 form and a settings record, DataPointClass_S4, whose
 * integer and string fields start from constructor defaults, with addresses and delay held as
 * strings.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Media;
using System.Data.OleDb;
using System.Runtime;

using System.Diagnostics.Eventing.Reader;
using System.Security.Principal;



namespace TALVEBEX
{
    public partial class LAN751 : NormalFromClass
    {
        /// <summary>
        /// Delegate shapes for getting a LAN751Class1 object with no arguments, or passing one in.
        /// </summary>
        delegate TALVEBEX._751.LAN751Class1 DelegateGetLAN751Class1();
        delegate void DelegateLAN751Class1(TALVEBEX._751.LAN751Class1 publicFunction);

        public delegate void PrintInfodelegate(string str);
    }


    public class DataPointClass_S4
    {
        public int num;
        public int CboEn;
        public string TxtKeyStr;
        public string TxtSAddr;
        public int CboDFrom;
        public string uIputStr;
        public int CboFNum;
        public string TxtRAddr;
        public int CboDFormat;
        public int CboDOrder;
        public int CboMult;
        public int CboIsQuoto;
        public string TxtUinit;
        public string TxtNextDelay;
        /// <summary>
        /// Fields not set here keep language defaults, so num is 0 and TxtKeyStr is null, unlike
        /// the other strings.
        /// </summary>
        public DataPointClass_S4()
        {
            this.CboEn = 0;
            this.TxtSAddr = "1";
            this.CboDFrom = 0;
            this.uIputStr ="";
            this.CboFNum = 2;
            this.TxtRAddr = "1";
            this.CboDFormat = 0;
            this.CboDOrder = 0;
            this.CboMult = 9;
            this.CboIsQuoto = 0;
            this.TxtUinit = "";
            this.TxtNextDelay = "3000";
            // This later assignment replaces the earlier 2, so a new instance has CboFNum equal to
            // 1.
            this.CboFNum = 1;
        }
    }
}
