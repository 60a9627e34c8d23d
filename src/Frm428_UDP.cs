/*
 * Holds static state for a form deriving from NormalFromClass: a mutex, a timeout value, status
 * flags, an auto-reset event and a struct pairing a byte buffer with a send flag.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Data.OleDb;
using System.Net.Sockets;
using System.Web.Script.Serialization;
using System.Web;

namespace TALVEBEX
{
    public partial class Frm428_UDP : NormalFromClass
    {
        /// <summary>
        /// Static, so every instance of the form shares one mutex.
        /// </summary>
        private static System.Threading.Mutex mutex = new System.Threading.Mutex();

        private delegate void DelegateIntInt(int x, int y);
        private static int WatiTime = 3000;
        private static int BaduRateValue = 0;

        public static string strApnData = "";
        public static bool isThreadAlive = false;
        public static bool isBoardcast = false;
        private static bool readLoRa = false;


        /// <summary>
        /// Starts unsignaled; each Set releases one waiting thread, then the event resets itself.
        /// </summary>
        private static System.Threading.AutoResetEvent UartRecvEvent = new System.Threading.AutoResetEvent(false);
        private static bool stopThdUdpListen = false;

        private struct displayQueue_st
        {
            public byte[] buf;
            public bool isSend;
        }
    }
}
