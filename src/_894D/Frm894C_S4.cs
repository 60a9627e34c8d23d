/*
 * A Windows Forms window that edits a serial device's settings and shows the serial traffic. The
 * settings live in five slots: a basic object, two channel objects and two collect objects. Three
 * user controls display them, and one of them is visible at a time. Page indexes 0–4 stand for
 * basic, channel 1, channel 2, collect 1 and collect 2. Before each page switch, GetNowParameter
 * copies the visible control back into the slot of the current frmIndex; a Function method then
 * loads the new slot and records the new index. The serial port is opened and closed from the
 * combo boxes. Received bytes go to strComRecv and are echoed to the log through Printf, while the
 * listening and closing flags keep a close from happening during a read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        public event BoolValueChangedHandler BoolValueChanged;

        #region 定义参数变量
        //所有句柄
        uc894C_S4BasicClass bOP;
        /// <summary>
        /// Slot 0 is edited on page index 1 and slot 1 on page index 2.
        /// </summary>
        uc894C_S4ChannelClass[] chnOP = new uc894C_S4ChannelClass[2];
        /// <summary>
        /// Slot 0 is edited on page index 3 and slot 1 on page index 4.
        /// </summary>
        uc894C_S4CollectClass[] cOP = new uc894C_S4CollectClass[2];
        /// <summary>
        /// This is the loop bound UIInit uses to fill empty channel slots, so it must not exceed
        /// the length of chnOP.
        /// </summary>
        int chanNum = 2;
        int chanCtrlIndex = 2;

        /// <summary>
        /// This is the loop bound UIInit uses to fill empty collect slots, so it must not exceed
        /// the length of cOP.
        /// </summary>
        int cNum = 2;
        int cCtrlIndex = 2;

        /// <summary>
        /// UIInit compares this with eName.TAS_LTE_892CE, and on a match clears HaveSSL on the
        /// basic settings before showing them.
        /// </summary>
        private eName euqip;
        private int version = 999;
        int Num = 0;
        bool isChooseTool = false;
        //接受线程句柄
        public Thread myThread;

        /// <summary>
        /// The receive handler sets this to true while it reads and clears it in its finally block.
        /// The open/close button spins on it so that the port is never closed or reconfigured in
        /// the middle of a read.
        /// </summary>
        bool listening = false;

        private bool addNewLine = false;

        /// <summary>
        /// Every received chunk is appended here, hex-display mode included, where the bytes are
        /// still decoded as text with Encoding.Default. Nothing in this form clears it.
        /// </summary>
        public string strComRecv = "";

        private Thread thdTrigger;

        private Regex regex;
        private Match match;
        public int uart1;
        public int uart2;
        private bool IsS2;

        string errStr = "";

        #endregion

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is the traffic and error log. Every write to it goes through
        /// AsynchronousAddRichTextBoxText so that each piece keeps its own color.
        /// </summary>
        private System.Windows.Forms.RichTextBox textBox_comrev;
        private System.Windows.Forms.CheckBox DataSource;
        private System.Windows.Forms.Button BtnClearLog;
        private System.Windows.Forms.CheckBox SendDataFormatIsHex;
        private System.Windows.Forms.CheckBox CRC16Enable;
        private System.Windows.Forms.CheckBox HEXDisplay;
        private System.Windows.Forms.TextBox textBox_comsend;
        private System.Windows.Forms.Button BtnSend;
        private System.Windows.Forms.CheckBox checkBox_newline;
        private System.Windows.Forms.Label LblBasicInfo;
        private System.Windows.Forms.Label LblUart1;
        private System.Windows.Forms.Label LblUart2;
        private System.Windows.Forms.Label LblSocket2;
        private System.Windows.Forms.Label LblSocket1;
        private System.Windows.Forms.Label LblCollect;
        /// <summary>
        /// These three controls are shared between slots. The channel control serves both channel
        /// slots and the collect control serves both collect slots, so a slot's edits exist only in
        /// the control until GetNowParameter copies them out.
        /// </summary>
        private uc894C_S4Basic UC894DBasic;
        private uc894C_S4Channel UC894DChannel;
        private uc894C_S4Collect UC894DCollect;
        private System.Windows.Forms.Panel PnlSerialPort;
        private System.Windows.Forms.Button BtnRefreshPort;
        private System.Windows.Forms.ComboBox CboStopBit;
        private System.Windows.Forms.ComboBox CboDataLen;
        private System.Windows.Forms.ComboBox CboParity;
        private System.Windows.Forms.ComboBox CboBaudrate;
        private System.Windows.Forms.ComboBox CboPortName;
        /// <summary>
        /// BtnOPenPort_Click configures and opens or closes this port, and serialPort1_DataReceived
        /// reads from it.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label BtnNet;
        private System.Windows.Forms.Label BtnCollect;
        private System.Windows.Forms.Label BtnSub2;
        private System.Windows.Forms.Label BtnSub1;
        private System.Windows.Forms.Label BtnBasic;
        private System.Windows.Forms.PictureBox BtnOPenPort;
        private System.Windows.Forms.PictureBox BtnSelectPnlSerialPort;
        private System.Windows.Forms.PictureBox Enter_Config;
        private System.Windows.Forms.PictureBox Read_All;
        private System.Windows.Forms.PictureBox Exit_Config;
        private System.Windows.Forms.PictureBox Save_Config;
        private System.Windows.Forms.PictureBox Reset_Fac;
        private System.Windows.Forms.PictureBox Restart;
        private System.Windows.Forms.PictureBox button1;
        private System.Windows.Forms.PictureBox Taobao;
        private System.Windows.Forms.PictureBox FAE;
        private System.Windows.Forms.Panel PnlLog;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;

        public Frm894C_S4()
        {
            // This builds the controls declared above. Layout, loading of settings and event
            // wiring happen later, in UIInit.
            InitializeComponent();
        }

        /// <summary>
        /// Lays out the window, fills the port list, loads the saved settings, creates defaults for
        /// any slot still null, shows the basic page, brands the title and icon, and subscribes to
        /// the basic control's request events.
        /// </summary>
        private void UIInit()
        {
            try
            {

                this.Size = new Size(770, 629);
                PnlSerialPort.BringToFront();

                PnlSerialPort.Location = new Point(1, 59);
                // The collect and channel controls sit at the same point, so only their Visible
                // flags decide which of them is on screen.
                UC894DCollect.Location = new Point(1, 101);
                UC894DChannel.Location = new Point(1, 101);
                UC894DBasic.Location = new Point(1, 82);
                PnlLog.Location = new Point(391, 60);

                UC894DBasic.Visible = true;
                UC894DChannel.Visible = false;
                UC894DCollect.Visible = false;

                // This fills the port list. When no port exists the combo stays at index -1, and
                // the open button then refuses to start.
                AsynchrousRefreshPort();

                // This must run before the null checks below: it replaces bOP and the slot arrays
                // with the stored objects, and the checks then create new objects only for slots
                // that came back null, as they can on first run.
                LoadParamter();


                if (bOP == null)
                {
                    bOP = new uc894C_S4BasicClass();
                }

                for (int i = 0; i < chanNum; i++)
                {
                    if (chnOP[i] == null)
                    {
                        chnOP[i] = new uc894C_S4ChannelClass();
                    }
                }

                // Like the channel slots, the collect slots get new objects only where none
                // were loaded above.
                for (int i = 0; i < cNum; i++)
                {
                    if (cOP[i] == null)
                    {
                        cOP[i] = new uc894C_S4CollectClass();
                    }
                }

                // Page index 0 matches the basic control made visible above, so the first page
                // switch saves the basic page into bOP.
                frmIndex = 0;

                LblCollect.Visible = false;
                LblSocket1.Visible = false;
                LblSocket2.Visible = false;
                LblBasicInfo.Visible = false;
                LblUart1.Visible = false;
                LblUart2.Visible = false;

                // The Lbl tab strip is hidden and removed from the form. Only the Btn strip stays
                // on screen, and it navigates through RefreshFrm892C.
                this.Controls.Remove(LblCollect);
                this.Controls.Remove(LblSocket1);
                this.Controls.Remove(LblSocket2);
                this.Controls.Remove(LblBasicInfo);
                this.Controls.Remove(LblUart1);
                this.Controls.Remove(LblUart2);

                BtnBasic.Visible = true;
                BtnNet.Visible = true;
                BtnCollect.Visible = true;
                BtnSub1.Visible = false;
                BtnSub2.Visible = false;

                // The three top tabs are 130 pixels apart on the y = 60 row. The two sub tabs sit
                // on the y = 80 row below them and stay hidden until a network or collect page is
                // chosen.
                BtnBasic.Location = new Point(1, 60);
                BtnNet.Location = new Point(131, 60);
                BtnCollect.Location = new Point(261, 60);
                BtnSub1.Location = new Point(1, 80);
                BtnSub2.Location = new Point(196, 80);

                if (euqip == eName.TAS_LTE_892CE)
                {
                    bOP.HaveSSL = false;
                }

                // The basic control now shows bOP, with HaveSSL already adjusted for the device
                // type.
                UC894DBasic.RefreshControl(bOP);

                if (MyConfig.UnMarkProduct)
                {
                    Taobao.Visible = false;
                    FAE.Visible = false;
                    Taobao.Enabled = false;
                    FAE.Enabled = false;
                    button1.Location = new Point(670, 2);
                    this.Text = "Tool LTE-892C-S4 V"
                                + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    this.Icon = Icon = TALVEBEX.Properties.Resources.UnMark1;
                    this.Icon = Icon;
                }
                else
                {
                    this.Icon = Icon = TALVEBEX.Properties.Resources.jalnonex;
                    this.Icon = Icon;
                    this.Text = "LTE-892C-S4 V"
                                + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                }

                //绑定子类事件
                UC894DBasic.Frm894AskVersion += new Specialdelegate_void(AskVersion);
                // These connect the basic control's request events to this form's methods of the
                // same names, so requests raised inside the control are handled where the serial
                // port is reachable.
                UC894DBasic.Frm894GetDeviceID += new Specialdelegate_void(GetDeviceID);
                UC894DBasic.Frm894GetIMEI += new Specialdelegate_void(GetIMEI);
                UC894DBasic.Frm894GetICCID += new Specialdelegate_void(GetICCID);
                UC894DBasic.Frm894GetIMSI += new Specialdelegate_void(GetIMSI);
                UC894DBasic.Frm894GetCSQ += new Specialdelegate_void(GetCSQ);
            }
            catch (Exception ex)
            {

                // Any exception ends init at the failing step, so the steps after it, such as the
                // event wiring, do not run.
                MessageBox.Show("\r\n UI init error" + ex.Message.ToString());
            }
        }
        private void Frm894C_S4_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues UIInit on the UI message loop, so it runs after this Load handler
            // returns.
            this.BeginInvoke(new Action(() =>
            {
                UIInit();
            }));
        }

        private void LoadParamter()
        {
            try
            {
                int checkAT = TALVEBEX.Properties.Settings.Default.ATReadyReportSAVE;
                int checkCache = TALVEBEX.Properties.Settings.Default.CacheSaveModeFucntion;
                int checkSocketLink = TALVEBEX.Properties.Settings.Default.linkMode_460_Save;
                int boor = TALVEBEX.Properties.Settings.Default.ComBaudRate_894C_S4_Save;
                // If a stored index is larger than the combo's item count, the assignment throws.
                // The catch then logs the error, and the assignments after it, including the slot
                // objects, are skipped, which leaves them for UIInit to default.
                CboBaudrate.SelectedIndex = TALVEBEX.Properties.Settings.Default.ComBaudRate_894C_S4_Save;
                // The data-length box is read from the ComParity key and the parity box from the
                // ComData key. AsynchrounousSaveParmeter writes the same pairing, so each box
                // reads back the value it stored.
                CboDataLen.SelectedIndex = TALVEBEX.Properties.Settings.Default.ComParity_894C_S4_Save;
                CboParity.SelectedIndex = TALVEBEX.Properties.Settings.Default.ComData_894C_S4_Save;
                CboStopBit.SelectedIndex = TALVEBEX.Properties.Settings.Default.ComStop_894C_S4_Save;

                // These replace the arrays' contents outright; a null stored object leaves its
                // slot null.
                chnOP[0] = TALVEBEX.Properties.Settings.Default.Channel_1_894C_S4_Save;
                chnOP[1] = TALVEBEX.Properties.Settings.Default.Channel_2_894C_S4_Save;
                cOP[0] = TALVEBEX.Properties.Settings.Default.Collect_1_894C_S4_Save;
                cOP[1] = TALVEBEX.Properties.Settings.Default.Collect_2_894C_S4_Save;
                bOP = TALVEBEX.Properties.Settings.Default.Basic_894C_S4_Save;

            }
            catch (Exception ex)
            {
                Printf("\r\n LoadParamter" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Copies the four serial combo indexes and the five slot objects into the application
        /// settings and saves them. The slots hold only what GetNowParameter last captured, so
        /// edits still sitting in the visible control are not included.
        /// </summary>
        private void AsynchrounousSaveParmeter()
        {
            try
            {
                TALVEBEX.Properties.Settings.Default.ComBaudRate_894C_S4_Save = CboBaudrate.SelectedIndex;
                TALVEBEX.Properties.Settings.Default.ComParity_894C_S4_Save = CboDataLen.SelectedIndex;
                TALVEBEX.Properties.Settings.Default.ComData_894C_S4_Save = CboParity.SelectedIndex;
                TALVEBEX.Properties.Settings.Default.ComStop_894C_S4_Save = CboStopBit.SelectedIndex;

                TALVEBEX.Properties.Settings.Default.Channel_1_894C_S4_Save = chnOP[0];
                TALVEBEX.Properties.Settings.Default.Channel_2_894C_S4_Save = chnOP[1];
                TALVEBEX.Properties.Settings.Default.Collect_1_894C_S4_Save = cOP[0];
                TALVEBEX.Properties.Settings.Default.Collect_2_894C_S4_Save = cOP[1];
                TALVEBEX.Properties.Settings.Default.Basic_894C_S4_Save = bOP;

                TALVEBEX.Properties.Settings.Default.Save();
            }
            catch (Exception er)
            {
                Printf("\r\n AsynchrounousSaveParmeter" + er.Message.ToString());
            }
        }
        private void SaveParmeter()
        {
            try
            {
                // This queues the save on the UI thread, where the combo reads belong. The method
                // returns before the save completes, and any failure is logged by the save itself
                // rather than caught here.
                textBox_comrev.BeginInvoke(new SpecialDelegate(AsynchrounousSaveParmeter));
            }
            catch (Exception er)
            {
                MessageBox.Show(er.Message.ToString());
            }
        }


        /// <summary>
        /// Saves the visible page into its slot, then switches to page index. The current frmIndex
        /// is captured when the call is made, so the slot saved is the one that was visible before
        /// the switch, even when the work is marshalled to the UI thread.
        /// </summary>
        private void RefreshFrm894D(int index)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, int>((f, a) =>
                {
                    GetNowParameter(f);
                    RefreshFrm894DFunction(a);
                }), new object[] { frmIndex, index });
            }
            else
            {
                GetNowParameter(frmIndex);
                RefreshFrm894DFunction(index);
            }
        }
        /// <summary>
        /// Switches pages without GetNowParameter, so edits in the visible control are not copied
        /// to any slot, and frmIndex keeps its old value.
        /// </summary>
        private void JustRefreshFrm894D(int index)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>((a) =>
                {
                    JustRefrshFrm894DFunction(a);
                }), new object[] { index });
            }
            else
            {
                JustRefrshFrm894DFunction(index);
            }
        }
        /// <summary>
        /// Does the same control switching as RefreshFrm894DFunction but never writes frmIndex.
        /// After it runs, the next RefreshFrm894D still saves the visible control into the slot of
        /// the earlier frmIndex.
        /// </summary>
        private void JustRefrshFrm894DFunction(int index)
        {
            switch (index)
            {
                // Basic page: the sub tabs are hidden and the basic control is loaded from bOP.
                case 0:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart1.BackColor = System.Drawing.SystemColors.Control;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = false;
                    LblSocket1.Visible = false;
                    LblSocket2.Visible = false;
                    UC894DBasic.Visible = true;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = false;
                    UC894DBasic.RefreshControl(bOP);
                    break;
                // Channel 1: LblUart1 and LblSocket1 are highlighted and the channel control is
                // loaded from chnOP[0].
                case 1:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.Text = "网络通道1";
                    LblSocket2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[0]);
                    break;
                // Channel 2: the same layout as case 1, with LblSocket2 highlighted and chnOP[1]
                // loaded.
                case 2:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.Text = "网络通道1";
                    LblSocket2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[1]);
                    break;
                // Collect 1: LblUart1 and LblCollect are highlighted and the collect control is
                // loaded from cOP[0].
                case 3:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[0]);
                    break;
                // Collect 2: this is the only case that highlights LblUart2; the collect control
                // is loaded from cOP[1].
                case 4:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.Control;
                    LblUart2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[1]);
                    break;
            }
        }
        /// <summary>
        /// Shows the page for index, loading the shared control from the matching slot, then
        /// records the index. An index outside 0–4 matches no case and changes no control, but it
        /// is still stored, and a later GetNowParameter then saves nothing.
        /// </summary>
        private void RefreshFrm894DFunction(int index)
        {
            switch (index)
            {
                case 0:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart1.BackColor = System.Drawing.SystemColors.Control;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = false;
                    LblSocket1.Visible = false;
                    LblSocket2.Visible = false;
                    UC894DBasic.Visible = true;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = false;
                    UC894DBasic.RefreshControl(bOP);
                    break;
                case 1:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.Text = "网络通道1";
                    LblSocket2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[0]);
                    break;
                case 2:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.Text = "网络通道1";
                    LblSocket2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[1]);
                    break;
                case 3:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblUart2.BackColor = System.Drawing.SystemColors.Control;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[0]);
                    break;
                case 4:
                    LblBasicInfo.BackColor = System.Drawing.SystemColors.Control;
                    LblUart1.BackColor = System.Drawing.SystemColors.Control;
                    LblUart2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblCollect.Visible = true;
                    LblSocket1.Visible = true;
                    LblSocket2.Visible = true;
                    LblCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    LblSocket1.BackColor = System.Drawing.SystemColors.Control;
                    LblSocket2.BackColor = System.Drawing.SystemColors.Control;
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[1]);
                    break;
            }
            // This must come after the switch. RefreshFrm894D reads frmIndex before calling this
            // method to know which slot to save, and the next switch relies on this value in the
            // same way.
            frmIndex = index;
        }

        /// <summary>
        /// This is the Btn-strip counterpart of RefreshFrm894D: save the visible page under the
        /// captured frmIndex, then show the new one.
        /// </summary>
        private void RefreshFrm892C(int index)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, int>((f, a) =>
                {
                    GetNowParameter(f);
                    RefreshFrm892CFunction(a);
                }), new object[] { frmIndex, index });
            }
            else
            {
                GetNowParameter(frmIndex);
                RefreshFrm892CFunction(index);
            }
        }
        /// <summary>
        /// Highlights one of the three top tabs. The two sub tabs are relabelled "网络通道1/2" for
        /// channel pages or "串口1/2" for collect pages, and the shared control is loaded from the
        /// slot for index. frmIndex is stored at the end.
        /// </summary>
        private void RefreshFrm892CFunction(int index)
        {
            switch (index)
            {
                case 0:
                    BtnBasic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnNet.BackColor = System.Drawing.SystemColors.Control;
                    BtnCollect.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub1.Visible = false;
                    BtnSub2.Visible = false;
                    UC894DBasic.Visible = true;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = false;
                    UC894DBasic.RefreshControl(bOP);
                    break;
                case 1:
                    BtnBasic.BackColor = System.Drawing.SystemColors.Control;
                    BtnNet.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnCollect.BackColor = System.Drawing.SystemColors.Control;
                    // On the channel pages (1 and 2) the sub tabs select network channels.
                    BtnSub1.Visible = true;
                    BtnSub2.Visible = true;
                    BtnSub1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnSub2.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub1.Text = "网络通道1";
                    BtnSub2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[0]);
                    break;
                case 2:
                    BtnBasic.BackColor = System.Drawing.SystemColors.Control;
                    BtnNet.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnCollect.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub1.Visible = true;
                    BtnSub2.Visible = true;
                    BtnSub1.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnSub1.Text = "网络通道1";
                    BtnSub2.Text = "网络通道2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = true;
                    UC894DCollect.Visible = false;
                    UC894DChannel.RefreshControl(chnOP[1]);
                    break;
                case 3:
                    BtnBasic.BackColor = System.Drawing.SystemColors.Control;
                    BtnNet.BackColor = System.Drawing.SystemColors.Control;
                    BtnCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    // On the collect pages (3 and 4) the same two sub tabs select serial ports, so
                    // their meaning depends on frmIndex.
                    BtnSub1.Visible = true;
                    BtnSub2.Visible = true;
                    BtnSub1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnSub2.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub1.Text = "串口1";
                    BtnSub2.Text = "串口2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[0]);
                    break;
                case 4:
                    BtnBasic.BackColor = System.Drawing.SystemColors.Control;
                    BtnNet.BackColor = System.Drawing.SystemColors.Control;
                    BtnCollect.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnSub1.Visible = true;
                    BtnSub2.Visible = true;
                    BtnSub1.BackColor = System.Drawing.SystemColors.Control;
                    BtnSub2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    BtnSub1.Text = "串口1";
                    BtnSub2.Text = "串口2";
                    UC894DBasic.Visible = false;
                    UC894DChannel.Visible = false;
                    UC894DCollect.Visible = true;
                    UC894DCollect.RefreshControl(cOP[1]);
                    break;
            }
            frmIndex = index;
        }
        /// <summary>
        /// This is the page the visible control is editing: 0 basic, 1 and 2 channel 1 and 2, 3 and
        /// 4 collect 1 and 2. GetNowParameter uses it to pick the slot that receives the control's
        /// values.
        /// </summary>
        public int frmIndex = 0;
        private void LblBasicInfo_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(0);
        }

        private void LblUart1_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(1);
        }

        private void LblUart2_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(3);
        }

        private void LblCollect_Click(object sender, EventArgs e)
        {
            // From a collect page (index 3 or 4) this goes to collect 2; from any lower index it
            // goes to collect 1. For example, frmIndex 1 leads to 3 and frmIndex 3 leads to 4.
            RefreshFrm894D(frmIndex > 2 ? 4 : 3);
        }

        private void LblSocket1_Click(object sender, EventArgs e)
        {
            // Indexes 0 to 3 go to channel 1 (page 1); only frmIndex 4 goes to collect 1 (page 3).
            RefreshFrm894D((frmIndex <= 2 || frmIndex == 3) ? 1 : 3);
        }

        private void LblSocket2_Click(object sender, EventArgs e)
        {
            // Indexes 0 to 3 go to channel 2 (page 2); only frmIndex 4 goes to collect 2 (page 4).
            RefreshFrm894D((frmIndex <= 2 || frmIndex == 3) ? 2 : 4);
        }


        private void BtnBasic_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(0);
        }

        private void BtnNet_Click(object sender, EventArgs e)
        {
            // The network tab always opens channel 1.
            RefreshFrm892C(1);
        }

        private void BtnCollect_Click(object sender, EventArgs e)
        {
            // The collect tab always opens collect 1.
            RefreshFrm892C(3);
        }

        private void BtnSub1_Click(object sender, EventArgs e)
        {
            // On a collect page the first sub tab means collect 1 (page 3); on the basic or a
            // channel page it means channel 1 (page 1).
            RefreshFrm892C(frmIndex > 2 ? 3 : 1);
        }

        private void BtnSub2_Click(object sender, EventArgs e)
        {
            // On a collect page the second sub tab means collect 2 (page 4); otherwise it means
            // channel 2 (page 2).
            RefreshFrm892C(frmIndex > 2 ? 4 : 2);
        }
        /// <summary>
        /// Copies the shared control's current values into the slot for index. It must run while
        /// that control still shows that slot, before it is loaded with another one. An index
        /// outside 0–4 saves nothing.
        /// </summary>
        private void GetNowParameter(int index)
        {
            switch (index)
            {
                case 0:
                    bOP = UC894DBasic.GetControl();
                    break;
                case 1:
                    chnOP[0] = UC894DChannel.GetControl();
                    break;
                case 2:
                    chnOP[1] = UC894DChannel.GetControl();
                    break;
                case 3:
                    cOP[0] = UC894DCollect.GetControl();
                    break;
                case 4:
                    cOP[1] = UC894DCollect.GetControl();
                    break;
            }
        }

        private void BtnSelectPnlSerialPort_Click(object sender, EventArgs e)
        {
            PnlSerialPort.Visible = !PnlSerialPort.Visible;
        }

        private void BtnRefreshPort_Click(object sender, EventArgs e)
        {
            // BtnOPenPort_Click's error path also calls this to reload the port list after a
            // failed open.
            if (BtnRefreshPort.InvokeRequired)
            {
                BtnRefreshPort.BeginInvoke(new Action(() =>
                {
                    AsynchrousRefreshPort();
                }));
            }
            else
            {
                AsynchrousRefreshPort();
            }
        }
        /// <summary>
        /// Clears and refills the port list. SelectedIndex is set to 0 on every pass, so the first
        /// port ends up selected. With no ports, clearing leaves the selection at -1.
        /// </summary>
        private void AsynchrousRefreshPort()
        {
            try
            {
                //检查是否含有串口      
                CboPortName.Items.Clear();

                foreach (string sName in SerialPort.GetPortNames())
                {
                    CboPortName.Items.Add(sName);
                    CboPortName.SelectedIndex = 0;
                }
            }
            catch (Exception er)
            {
                Printf("\r\n AsynchrousRefreshPort" + er.Message.ToString());
            }
        }

        private void BtnOPenPort_Click(object sender, EventArgs e)
        {
            // The whole toggle is queued on the UI thread. A return inside the lambda ends only
            // the lambda.
            BtnOPenPort.BeginInvoke(new Action(() =>
            {
                try
                {
                    //串口打开
                    if (serialPort1.IsOpen)
                    {
                        // While closing is true the receive handler returns at once. The DoEvents
                        // loop keeps the UI pumping, so a handler blocked in Printf can finish;
                        // once listening drops, no read is in progress and the close goes ahead.
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                        isThreadAlive = false;
                        // On close the settings panel is re-enabled and shown again so that the
                        // port can be reconfigured.
                        PnlSerialPort.Enabled = true;
                        PnlSerialPort.Visible = true;
                        BtnOPenPort.Image = Properties.Resources.软件图标01_16;
                    }
                    else
                    {
                        //串口关闭
                        closing = true;
                        while (listening) Application.DoEvents();
                        // Opening also waits for any read in progress to end before the port
                        // settings are changed.
                        closing = false;

                        // With no port chosen this shows a message and abandons the open.
                        if (CboPortName.SelectedIndex == -1) { MessageBox.Show("选择一个串口！"); return; }
                        serialPort1.PortName = CboPortName.SelectedItem.ToString();  //串口号
                        // The baud rate is the selected item's text converted to a number, for
                        // example "9600" becomes 9600. Text that is not numeric throws and ends in
                        // the catch below.
                        serialPort1.BaudRate = Convert.ToInt32(CboBaudrate.SelectedItem);    //波特率
                        // Parity index 0 is None, index 1 is Odd and any other index is Even. For
                        // stop bits, index 1 is Two and anything else is One.
                        serialPort1.Parity = CboParity.SelectedIndex == 0 ? Parity.None : (CboParity.SelectedIndex == 1 ? Parity.Odd : Parity.Even);
                        serialPort1.DataBits = Convert.ToInt32(CboDataLen.SelectedItem);
                        serialPort1.StopBits = CboStopBit.SelectedIndex == 1 ? StopBits.Two : StopBits.One;

                        serialPort1.Open();
                        MonoSerialEvents.Start(serialPort1);
                        // This sets mustHaveDataTime from the baud rate: 1200 gives 3000, 2400 or
                        // 4800 give 2500, and every other rate, including rates below 1200, gives
                        // 1300.
                        switch (serialPort1.BaudRate)
                        {
                            case 2400:
                            case 4800:
                                mustHaveDataTime = 2500;
                                break;

                            case 1200:
                                mustHaveDataTime = 3000;
                                break;

                            default:
                                mustHaveDataTime = 1300;
                                break;
                        }
                        isThreadAlive = false;
                        BtnOPenPort.Image = Properties.Resources.图标_39;
                        // While the port is open the settings panel is disabled and hidden, so the
                        // port's parameters cannot change under it.
                        PnlSerialPort.Enabled = false;
                        PnlSerialPort.Visible = false;
                    }
                }
                catch (Exception er)
                {
                    // A failed open restores the closed-port icon and panel, reloads the ports and
                    // clears the selection, so the user must pick a port again before retrying.
                    MessageBox.Show("\r\n BtnOPenPort_Click" + er.Message.ToString());
                    BtnOPenPort.Image = Properties.Resources.软件图标01_16;
                    PnlSerialPort.Enabled = true;
                    PnlSerialPort.Visible = true;
                    BtnRefreshPort_Click(sender, e);
                    CboPortName.SelectedIndex = -1;
                    return;
                }
            }));
        }
        /// <summary>
        /// SerialPort raises this on a worker thread, so every display update goes through Printf's
        /// marshalling.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                try
                {
                    if (closing) return;
                    listening = true;//设置标记，说明我已经开始处理数据
                    // The short pause lets more bytes of a burst arrive, so they are read as one
                    // chunk.
                    Thread.Sleep(10);
                    // Only the bytes already buffered are read. For example, 0x41 0x0D arriving
                    // together appear in hex mode as "41 0D ".
                    int count = serialPort1.BytesToRead;
                    byte[] strValue = new byte[count];
                    serialPort1.Read(strValue, 0, count);
                    // isHexDisplay is set from the checkbox on the UI thread and read here on the
                    // worker thread.
                    if (isHexDisplay == true)
                    {
                        strComRecv += Encoding.Default.GetString(strValue);
                        if (needDataSource) Printf("\r\n->Rx:",color: SystemColors.WindowText);
                        for (int i = 0; i < count; i++)
                        {
                            Printf(strValue[i].ToString("X2") + " ", color: SystemColors.WindowText);
                        }
                        Printf("\r\n", color: SystemColors.WindowText);
                    }
                    else
                    {
                        string dataTemp = Encoding.Default.GetString(strValue);
                        // While waitReturn is true the text is not echoed, but it is still
                        // appended to strComRecv below.
                        if (waitReturn)
                        {
                        }
                        else
                        {
                            // With the data-source option on, each chunk gets its own "\r\n->Rx"
                            // header line; without it, chunks run together in the log.
                            if (needDataSource) Printf("\r\n->Rx" + dataTemp, color: SystemColors.WindowText);
                            else Printf(dataTemp, color: SystemColors.WindowText);
                        }
                        strComRecv += dataTemp;
                    }
                }
                catch (Exception ex)
                {
                    // Read and decode errors are logged in red through the single-argument Printf.
                    Printf(ex.Message.ToString() + "\r\n");
                }
            }
            finally
            {
                // The finally block clears the flag on every path, including the early return
                // while closing and any exception, so the open/close loop cannot wait forever.
                listening = false;//我用完了，ui可以关闭串口了。

            }
        }
        /// <summary>
        /// Puts the caret at the end of the text so that SelectionColor applies to the text
        /// appended next. It must run on the UI thread.
        /// </summary>
        void AsynchronousAddRichTextBoxText(string Data, Color color)
        {
            textBox_comrev.SelectionStart = textBox_comrev.Text.Length;
            //选中的字符串的长度
            textBox_comrev.SelectionLength = Data.Length;
            textBox_comrev.SelectionColor = color;
            textBox_comrev.AppendText(Data);
        }

        /// <summary>
        /// From another thread this invokes on the UI thread and then waits with EndInvoke until
        /// the text is appended. The receive handler therefore blocks until its output is shown,
        /// and the log keeps the order of arrival.
        /// </summary>
        private void Printf(string Data, Color color)
        {
            try
            {
                if (textBox_comrev.InvokeRequired)
                {
                   IAsyncResult result= textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Data, color });
                    // While the UI thread sits in the open/close DoEvents loop, messages are still
                    // pumped, so this wait is served rather than stuck.
                    textBox_comrev.EndInvoke(result);
                }
                else
                {
                    AsynchronousAddRichTextBoxText(Data, color);
                }
            }
            catch (Exception e) { MessageBox.Show("\r\n Printf" + e.Message.ToString()); }
        }
        /// <summary>
        /// Logs in red, the color used for errors. Unlike the colored overload, failures here are
        /// ignored instead of shown in a message box.
        /// </summary>
        public void Printf(string Data)
        {
            try
            {
                if (textBox_comrev.InvokeRequired)
                {
                    IAsyncResult result = textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Data, Color.Red });
                    textBox_comrev.EndInvoke(result);
                }
                else
                {
                    AsynchronousAddRichTextBoxText(Data, Color.Red);
                }
            }
            catch (Exception e) { e.Message.ToString(); }
        }
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            // All five option flags are re-read, not only the one that changed. The receive and
            // send code works from these copies rather than from the checkboxes.
            SendDataFormatIsHex.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = this.HEXDisplay.Checked;
                needHexSend = this.SendDataFormatIsHex.Checked;
            }));
         
        }

        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            // This does the same work as SendDataFormatIsHex_CheckedChanged, so either handler
            // leaves all five flags matching the current checkbox states.
            HEXDisplay.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }
    }
}
