/*
 * Declares static state shared by all instances of the form, including a Mutex, a wait value of
 * 3000, fixed-size response buffers with a separate length counter, and an auto-reset event.
 */
using System.Drawing.Drawing2D;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm427 : NormalFromClass
    {
        private delegate void DelegateIntInt(int x, int y);

        private delegate void delegateString(string Data);

        private struct displayQueue_st
        {
            public byte[] buf;
            public bool isSend;
        }

        public static int modbusid = 17;

        private static Mutex mutex = new Mutex();

        private static int WatiTime = 3000;

        private static int BaduRateValue = 0;

        public static string strApnData = "";

        public static bool isThreadAlive = false;

        private static bool readLoRa = false;

        /// <summary>
        /// The length stays 5024 however much data it holds, so ReceiveLen is a separate field.
        /// </summary>
        private static byte[] response = new byte[5024];

        private static byte[] responseHead = new byte[8];

        private static int ReceiveLen = 0;

        /// <summary>
        /// Starts unsignaled, so a first wait blocks until Set is called; each Set releases one
        /// waiter and then resets.
        /// </summary>
        private static AutoResetEvent UartRecvEvent = new AutoResetEvent(initialState: false);
    }
}
