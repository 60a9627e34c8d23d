/*
 * Declares shared static flags and delegate signatures for one part of the form class, and a
 * separate flag-holder class. The holder's constructor starts with just the basic-info label and
 * basic panel flags set to true.
 */
using System.IO.Ports;
using System.Net.Sockets;
using System.Drawing;
using System.Windows.Forms;



namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        /// <summary>
        /// Static fields, so every instance of the form reads and writes the same values.
        /// </summary>
        public static bool isThreadAlive = false;
        static bool closing = false;
        static int mustHaveDataTime = 1500;
        static bool isHexDisplay = false, needDataSource = false, needHexSend = false, needCrc16Check = false, waitReturn = false;
        public delegate void BoolValueChangedHandler(bool newValue);

        private delegate void ChangeRichTextBoxText(string Data, Color color);

        private delegate string DelegateReadTextBoxText(TextBox Name);
        public delegate void PrintInfodelegate(string str);
    }

    public class Frm894C_S4Class
    {
        public int frmIndex = 0;
        public bool LblBasicInfo;
        public bool LblUart1;
        public bool LblUart2;
        public bool LblCollect;
        public bool LblSocket1;
        public bool LblSocket2;
        public bool uc894DBasic1;
        public bool uc894DChannel1;
        public bool uc894DCollect1;
        /// <summary>
        /// After construction, LblBasicInfo and uc894DBasic1 are true, every other flag is false,
        /// and frmIndex stays 0.
        /// </summary>
        public Frm894C_S4Class()
        {
            LblBasicInfo = true;
            LblUart1 = false;
            LblUart2 = false;
            LblCollect = false;
            LblSocket1 = false;
            LblSocket2 = false;
            uc894DBasic1 = true;
            uc894DChannel1 = false;
            uc894DCollect1 = false;
        }
    }
}
