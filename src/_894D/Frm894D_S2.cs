/*
 * Hosts the configuration window for two device models, picked by the constructor argument, and
 * switches between seven parameter pages: one basic page, four network channel pages and two
 * serial collection pages. Each page is drawn by one of three user controls, each filled from an
 * in-memory settings object. Those objects are loaded from and saved to application settings.
 * UIInit runs after the form loads: it loads the saved objects, replaces any that are missing, and
 * builds either a label-based (894D) or a button-based (892CE) tab strip. Page switches go through
 * RefreshFrm894D or RefreshFrm892C, which first hand the index of the page being left to
 * GetNowParameter, then show the new page and record it in frmIndex.
 */
using TALVEBEX._894D;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S2 : Form
    {
        #region 变量定义
        /// <summary>
        /// One settings object per network channel, indexed 0 to 3, so page indexes 1 to 4 show
        /// chnOP[index - 1]. Entries can still be null after LoadParamter; UIInit replaces them
        /// with new instances before any channel page is drawn.
        /// </summary>
        private uc894C_S4ChannelClass[] chnOP = new uc894C_S4ChannelClass[4];
        private int chanNum = 4;
        private int chanCtrlIndex = 4;
        /// <summary>
        /// Serial collection settings for page indexes 5 and 6, shown as cOP[0] and cOP[1]. They
        /// are filled and null-checked the same way as chnOP.
        /// </summary>
        private uc894C_S4CollectClass[] cOP = new uc894C_S4CollectClass[2];
        private int cNum = 2;
        private int cCtrlIndex = 2;
        /// <summary>
        /// Settings shown on the basic page (index 0). They are loaded from settings, created fresh
        /// in UIInit if still null, and passed to UC894DBasic.RefreshControl.
        /// </summary>
        private uc894C_S4BasicClass bOP;
        /// <summary>
        /// Device model chosen in the constructor. It decides which tab strip UIInit builds, which
        /// window title is used, and whether HaveSSL is cleared on the basic settings.
        /// </summary>
        private eName euqip;
        private int version = 999;

        private bool isChooseTool = false;

        public Thread myThread;                                      //主线程
        private Thread thdTrigger;                                   //自动触发通信

        private bool listening = false;                              //没有监听

        private bool addNewLine = false;                             //添加新行

        public string strComRecv = "";                               //串口接受数据

        private string errStr = "";                                  //错误信息

        private Regex regex;
        private Match match;

        /// <summary>
        /// Index of the page currently shown: 0 basic, 1 to 4 network channels, 5 and 6 collection
        /// ports. UIInit resets it to 0. After that, only RefreshFrm894DFunction and
        /// RefreshFrm892CFunction update it, once their switch has run.
        /// </summary>
        public int frmIndex = 0;

        public int uart1;
        public int uart2;
        private bool IsS2;
        private bool isread = false;

        public event Frm894D_S2.BoolValueChangedHandler BoolValueChanged;
        #endregion

        #region 控件
        private System.ComponentModel.IContainer components = null;
        #endregion

        /// <summary>
        /// A pNum of 1 selects the 894D model; any other value, including 0 or a negative number,
        /// selects the 892CE model. Only the designer part of the UI is built here; the
        /// model-specific layout waits for UIInit after the form loads.
        /// </summary>
        public Frm894D_S2(int pNum)
        {
            InitializeComponent();
            if (pNum == 1)
            {
                euqip = eName.TAS_LTE_894D;
            }
            else
            {
                euqip = eName.TAS_LTE_892CE;
            }
        }
        #region 界面初始化
        /// <summary>
        /// Builds the window once the form has loaded. It fixes the size and panel positions,
        /// refreshes the port list and loads saved settings. It then makes sure every settings
        /// object exists, lays out the model-specific tab strip and title, and finally subscribes
        /// to the basic page's query events. Any exception is shown in a message box and stops the
        /// remaining steps. A failure before the last lines therefore leaves the basic page's
        /// version, device ID, IMEI, ICCID, IMSI and CSQ requests without handlers on this form.
        /// </summary>
        private void UIInit()
        {

            try
            {
                //初始化UI界面
                this.Size = new Size(770, 629);
                PnlSerialPort.BringToFront();
                PnlSerialPort.Location = new Point(1, 59);
                UC894DCollect.Location = new Point(1, 101);
                UC894DChannel.Location = new Point(1, 101);
                UC894DBasic.Location = new Point(1, 82);
                PnlLog.Location = new Point(391, 60);
                UC894DBasic.Visible = true;
                UC894DChannel.Visible = false;
                UC894DCollect.Visible = false;
                AsynchrousRefreshPort();                                 //刷新端口
                LoadParamter();     //载入参数，不管是对还是错，把值付给数据类
                // Saved settings can be null, and LoadParamter stops at its first exception. Each
                // slot still null afterwards is filled here with a new object, so every
                // RefreshControl call in the page switchers receives an instance.
                if (bOP == null)
                {
                    bOP = new uc894C_S4BasicClass();
                }
                for (int i = 0; i < 4; i++)
                {
                    if (chnOP[i] == null)
                    {
                        chnOP[i] = new uc894C_S4ChannelClass();
                    }
                }
                for (int i = 0; i < 2; i++)
                {
                    if (cOP[i] == null)
                    {
                        cOP[i] = new uc894C_S4CollectClass();
                    }
                }
                // Start on the basic page, matching the basic view made visible above.
                frmIndex = 0;

                //数据类初始化
                if (euqip == eName.TAS_LTE_894D)
                {
                    // 894D model: the labels act as the tab strip. The basic label is highlighted,
                    // and the second-level collect and socket labels stay hidden until a channel
                    // page is chosen. The 892CE buttons are hidden and also removed from the
                    // form's control collection.
                    LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                    LblUart1.BackColor = SystemColors.Control;
                    LblUart2.BackColor = SystemColors.Control;
                    LblCollect.Visible = false;
                    LblSocket1.Visible = false;
                    LblSocket2.Visible = false;
                    BtnBasic.Visible = false;
                    BtnNet.Visible = false;
                    BtnCollect.Visible = false;
                    BtnSub1.Visible = false;
                    BtnSub2.Visible = false;
                    BtnSub3.Visible = false;
                    BtnSub4.Visible = false;
                    Controls.Remove(BtnSub1);
                    Controls.Remove(BtnSub2);
                    Controls.Remove(BtnSub3);
                    Controls.Remove(BtnSub4);
                    Controls.Remove(BtnBasic);
                    Controls.Remove(BtnNet);
                    Controls.Remove(BtnCollect);
                }
                else
                {
                    // 892CE model: the reverse. The labels are removed, and the three top-level
                    // buttons are placed in one row at y 60, 130 pixels apart. The four
                    // sub-buttons sit in a row below at y 80, 97 pixels apart, and stay hidden
                    // until a network or collection page is chosen.
                    LblCollect.Visible = false;
                    LblSocket1.Visible = false;
                    LblSocket2.Visible = false;
                    LblBasicInfo.Visible = false;
                    LblUart1.Visible = false;
                    LblUart2.Visible = false;
                    Controls.Remove(LblCollect);
                    Controls.Remove(LblSocket1);
                    Controls.Remove(LblSocket2);
                    Controls.Remove(LblBasicInfo);
                    Controls.Remove(LblUart1);
                    Controls.Remove(LblUart2);
                    BtnBasic.Visible = true;
                    BtnNet.Visible = true;
                    BtnCollect.Visible = true;
                    BtnSub1.Visible = false;
                    BtnSub2.Visible = false;
                    BtnSub3.Visible = false;
                    BtnSub4.Visible = false;
                    BtnBasic.Location = new Point(1, 60);
                    BtnNet.Location = new Point(131, 60);
                    BtnCollect.Location = new Point(261, 60);
                    BtnSub1.Location = new Point(1, 80);
                    BtnSub2.Location = new Point(98, 80);
                    BtnSub3.Location = new Point(195, 80);
                    BtnSub4.Location = new Point(292, 80);
                }

                // Set after LoadParamter, so a saved true value is overridden each time the form
                // opens for the 892CE model. It also comes before RefreshControl, so the first
                // draw of the basic page already sees false.
                if (euqip == eName.TAS_LTE_892CE)
                {
                    this.bOP.HaveSSL = false; //892C不需要输入SSL
                }

                UC894DBasic.RefreshControl(bOP);

                if (MyConfig.UnMarkProduct)
                {
                    Taobao.Visible = false;
                    FAE.Visible = false;
                    Taobao.Enabled = false;
                    FAE.Enabled = false;
                    button1.Location = new Point(670,2);

                    if (euqip == eName.TAS_LTE_894D)
                    {
                        this.Text = "Tool LTE-892D5 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    }
                    else
                    {
                        this.Text = "Tool LTE-892C_S2 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    }
                    this.Icon = Properties.Resources.UnMark1;
                    this.Icon = Properties.Resources.UnMark1;

                }
                else
                {

                    this.Icon = Properties.Resources.jalnonex;
                    this.Icon = Properties.Resources.jalnonex;

                    if (euqip == eName.TAS_LTE_894D)
                    {
                        this.Text = "LTE-892D5 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    }
                    else
                    {
                        this.Text = "LTE-892C_S2 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    }
                }

                // Routes the basic page's six query events to this form's handlers. They are added
                // as the last step of the try block, so they are attached only when every earlier
                // step succeeded.
                UC894DBasic.Frm894AskVersion += new Specialdelegate_void(AskVersion);
                UC894DBasic.Frm894GetDeviceID += new Specialdelegate_void(GetDeviceID);
                UC894DBasic.Frm894GetIMEI += new Specialdelegate_void(GetIMEI);
                UC894DBasic.Frm894GetICCID += new Specialdelegate_void(GetICCID);
                UC894DBasic.Frm894GetIMSI += new Specialdelegate_void(GetIMSI);
                UC894DBasic.Frm894GetCSQ += new Specialdelegate_void(GetCSQ);
            }
            catch (Exception e)
            {
                MessageBox.Show("\r\n UI init error" + e.Message.ToString());
            }

        }
        //在窗体显示后加载，否则会出现Invoke问题
        private void Frm894D_S2_Load(object sender, EventArgs e)
        {
            // BeginInvoke queues UIInit behind the current message, so Load returns first and
            // UIInit then runs on the same UI thread.
            this.BeginInvoke(new Action((() =>
            {
                UIInit();
            })));
        }
        #endregion


        /// <summary>
        /// Copies persisted values into the four serial combo boxes and the seven settings objects.
        /// The first failure skips every later assignment; one example is a stored index outside a
        /// combo's item range, where setting SelectedIndex throws ArgumentOutOfRangeException. That
        /// failure is only logged through Printf, leaving the remaining objects null or unchanged
        /// for UIInit to fill.
        /// </summary>
        private void LoadParamter()
        {
            try
            {
                int YToLSave = Properties.Settings.Default.ATReadyReportSAVE;
                int SaveModeSave = Properties.Settings.Default.CacheSaveModeFucntion;
                int linkModeSave = Properties.Settings.Default.linkMode_460_Save;
                int comSave = Properties.Settings.Default.ComBaudRate_894D_S2_Save;
                CboBaudrate.SelectedIndex = comSave;
                // Each combo is read from the setting that AsynchrounousSaveParmeter writes it to:
                // CboDataLen pairs with ComParity_894D_S2_Save and CboParity pairs with
                // ComData_894D_S2_Save. Changing the pairing on only one side would swap the
                // restored values.
                CboDataLen.SelectedIndex = Properties.Settings.Default.ComParity_894D_S2_Save;
                CboParity.SelectedIndex = Properties.Settings.Default.ComData_894D_S2_Save;
                CboStopBit.SelectedIndex = Properties.Settings.Default.ComStop_894D_S2_Save;
                // The stored objects are assigned directly. A stored null stays null here and is
                // replaced in UIInit.
                chnOP[0] = Properties.Settings.Default.Channel_1_894D_S2_Save;
                chnOP[1] = Properties.Settings.Default.Channel_2_894D_S2_Save;
                chnOP[2] = Properties.Settings.Default.Channel_3_894D_S2_Save;
                chnOP[3] = Properties.Settings.Default.Channel_4_894D_S2_Save;
                cOP[0] = Properties.Settings.Default.Collect_1_894D_S2_Save;
                cOP[1] = Properties.Settings.Default.Collect_2_894D_S2_Save;
                bOP = Properties.Settings.Default.Basic_894D_S2_Save;
            }
            catch (Exception e)
            {
                Printf("\r\n LoadParamter" + e.Message.ToString());
            }
        }
        /// <summary>
        /// Writes the current combo indexes and all seven settings objects back into application
        /// settings, then persists them with Save. It reads control properties, and SaveParmeter
        /// runs it on the UI thread. If any assignment throws, the exception is logged with Printf
        /// and Save is not reached.
        /// </summary>
        private void AsynchrounousSaveParmeter()
        {
            try
            {
                Properties.Settings.Default.ComBaudRate_894D_S2_Save = CboBaudrate.SelectedIndex;
                Properties.Settings.Default.ComParity_894D_S2_Save = CboDataLen.SelectedIndex;
                Properties.Settings.Default.ComData_894D_S2_Save = CboParity.SelectedIndex;
                Properties.Settings.Default.ComStop_894D_S2_Save = CboStopBit.SelectedIndex;
                Properties.Settings.Default.Channel_1_894D_S2_Save = chnOP[0];
                Properties.Settings.Default.Channel_2_894D_S2_Save = chnOP[1];
                Properties.Settings.Default.Channel_3_894D_S2_Save = chnOP[2];
                Properties.Settings.Default.Channel_4_894D_S2_Save = chnOP[3];
                Properties.Settings.Default.Collect_1_894D_S2_Save = cOP[0];
                Properties.Settings.Default.Collect_2_894D_S2_Save = cOP[1];
                Properties.Settings.Default.Basic_894D_S2_Save = bOP;
                Properties.Settings.Default.Save();
            }
            catch (Exception e)
            {
                Printf("\r\n AsynchrounousSaveParmeter" + e.Message.ToString());
            }


        }
        /// <summary>
        /// Queues AsynchrounousSaveParmeter on the UI thread through textBox_comrev's BeginInvoke,
        /// so it returns before the settings are written. Only an error from queuing the call
        /// reaches the message box here; errors during saving are logged inside the queued method.
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                textBox_comrev.BeginInvoke(new SpecialDelegate(AsynchrounousSaveParmeter));
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message.ToString());
            }
        }

        /// <summary>
        /// Switches 894D pages. GetNowParameter first receives the index of the page being left,
        /// then RefreshFrm894DFunction shows the page at index and records it. From another thread,
        /// both run later on the UI thread, but frmIndex is read when the call is posted. If two
        /// switches are posted before either runs, both therefore pass the same old index. Example:
        /// on page 0, clicking the first UART label calls this with 1; GetNowParameter(0) runs,
        /// channel 1 is shown and frmIndex becomes 1.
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
        /// Redraws the page at index, moving to the UI thread when needed. It does not pass the
        /// page being left to GetNowParameter and does not change frmIndex.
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
        /// Maps index to a page with the same layout as RefreshFrm894DFunction: 0 is bOP, 1 to 4
        /// are chnOP[0] to chnOP[3], and 5 and 6 are cOP[0] and cOP[1]. Unlike that method it
        /// leaves frmIndex alone, so a later RefreshFrm894D still treats the previously recorded
        /// page as the one being left. Any other index changes nothing.
        /// </summary>
        private void JustRefrshFrm894DFunction(int index)
        {
            switch (index)
            {
                case (0):
                    {
                        LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                        LblUart1.BackColor = SystemColors.Control;
                        LblUart2.BackColor = SystemColors.Control;
                        LblCollect.Visible = false;
                        LblSocket1.Visible = false;
                        LblSocket2.Visible = false;
                        UC894DBasic.Visible = true;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = false;
                        UC894DBasic.RefreshControl(bOP);
                    }
                    break;
                // The first UART label groups network channels 1 and 2 (indexes 1 and 2) and
                // collection port 1 (index 5). The two socket labels are titled for channels 1 and
                // 2, and the highlighted one marks which channel is shown.
                case (1):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.ActiveCaption;
                         LblUart2.BackColor = SystemColors.Control;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.Control;
                         LblSocket1.BackColor = SystemColors.ActiveCaption;
                         LblSocket2.BackColor = SystemColors.Control;
                         LblSocket1.Text = "网络通道1";
                         LblSocket2.Text = "网络通道2";
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = true;
                         UC894DCollect.Visible = false;
                         UC894DChannel.RefreshControl(chnOP[0]);
                     }
                     break;
                case (2):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.ActiveCaption;
                         LblUart2.BackColor = SystemColors.Control;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.Control;
                         LblSocket1.BackColor = SystemColors.Control;
                         LblSocket2.BackColor = SystemColors.ActiveCaption;
                         LblSocket1.Text = "网络通道1";
                         LblSocket2.Text = "网络通道2";
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = true;
                         UC894DCollect.Visible = false;
                         UC894DChannel.RefreshControl(chnOP[1]);
                     }
                     break;
                // The second UART label groups channels 3 and 4 (indexes 3 and 4) and collection
                // port 2 (index 6). The same two socket labels are retitled for channels 3 and 4,
                // with socket label 1 marking index 3.
                case (3):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.Control;
                         LblUart2.BackColor = SystemColors.ActiveCaption;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.Control;
                         LblSocket1.BackColor = SystemColors.ActiveCaption;
                         LblSocket2.BackColor = SystemColors.Control;
                         LblSocket1.Text = "网络通道3";
                         LblSocket2.Text = "网络通道4";
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = true;
                         UC894DCollect.Visible = false;
                         UC894DChannel.RefreshControl(chnOP[2]);
                     }
                     break;
                case (4):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.Control;
                         LblUart2.BackColor = SystemColors.ActiveCaption;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.Control;
                         LblSocket1.BackColor = SystemColors.Control;
                         LblSocket2.BackColor = SystemColors.ActiveCaption;
                         LblSocket1.Text = "网络通道3";
                         LblSocket2.Text = "网络通道4";
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = true;
                         UC894DCollect.Visible = false;
                         UC894DChannel.RefreshControl(chnOP[3]);
                     }
                     break;
                // Collection pages highlight the collect label and clear both socket highlights.
                // They leave the socket labels' titles as they were last set.
                case (5):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.ActiveCaption;
                         LblUart2.BackColor = SystemColors.Control;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.ActiveCaption;
                         LblSocket1.BackColor = SystemColors.Control;
                         LblSocket2.BackColor = SystemColors.Control;
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = false;
                         UC894DCollect.Visible = true;
                         UC894DCollect.RefreshControl(cOP[0]);
                     }
                     break;
                case (6):
                     {
                         LblBasicInfo.BackColor = SystemColors.Control;
                         LblUart1.BackColor = SystemColors.Control;
                         LblUart2.BackColor = SystemColors.ActiveCaption;
                         LblCollect.Visible = true;
                         LblSocket1.Visible = true;
                         LblSocket2.Visible = true;
                         LblCollect.BackColor = SystemColors.ActiveCaption;
                         LblSocket1.BackColor = SystemColors.Control;
                         LblSocket2.BackColor = SystemColors.Control;
                         UC894DBasic.Visible = false;
                         UC894DChannel.Visible = false;
                         UC894DCollect.Visible = true;
                         UC894DCollect.RefreshControl(cOP[1]);
                     }
                     break;
            }
        }
        /// <summary>
        /// Same page layout as JustRefrshFrm894DFunction, followed by storing index in frmIndex.
        /// The next RefreshFrm894D then passes this page to GetNowParameter as the one being left.
        /// </summary>
        private void RefreshFrm894DFunction(int index)
        {
            switch (index)
            {
                case (0):
                    {
                        LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                        LblUart1.BackColor = SystemColors.Control;
                        LblUart2.BackColor = SystemColors.Control;
                        LblCollect.Visible = false;
                        LblSocket1.Visible = false;
                        LblSocket2.Visible = false;
                        UC894DBasic.Visible = true;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = false;
                        UC894DBasic.RefreshControl(bOP);
                    }
                    break;
                case (1):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.ActiveCaption;
                        LblUart2.BackColor = SystemColors.Control;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.Control;
                        LblSocket1.BackColor = SystemColors.ActiveCaption;
                        LblSocket2.BackColor = SystemColors.Control;
                        LblSocket1.Text = "网络通道1";
                        LblSocket2.Text = "网络通道2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[0]);
                    }
                    break;
                case (2):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.ActiveCaption;
                        LblUart2.BackColor = SystemColors.Control;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.Control;
                        LblSocket1.BackColor = SystemColors.Control;
                        LblSocket2.BackColor = SystemColors.ActiveCaption;
                        LblSocket1.Text = "网络通道1";
                        LblSocket2.Text = "网络通道2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[1]);
                    }
                    break;
                case (3):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.Control;
                        LblUart2.BackColor = SystemColors.ActiveCaption;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.Control;
                        LblSocket1.BackColor = SystemColors.ActiveCaption;
                        LblSocket2.BackColor = SystemColors.Control;
                        LblSocket1.Text = "网络通道3";
                        LblSocket2.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[2]);
                    }
                    break;
                case (4):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.Control;
                        LblUart2.BackColor = SystemColors.ActiveCaption;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.Control;
                        LblSocket1.BackColor = SystemColors.Control;
                        LblSocket2.BackColor = SystemColors.ActiveCaption;
                        LblSocket1.Text = "网络通道3";
                        LblSocket2.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[3]);
                    }
                    break;
                case (5):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.ActiveCaption;
                        LblUart2.BackColor = SystemColors.Control;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.ActiveCaption;
                        LblSocket1.BackColor = SystemColors.Control;
                        LblSocket2.BackColor = SystemColors.Control;
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        UC894DCollect.RefreshControl(cOP[0]);
                    }
                    break;
                case (6):
                    {
                        LblBasicInfo.BackColor = SystemColors.Control;
                        LblUart1.BackColor = SystemColors.Control;
                        LblUart2.BackColor = SystemColors.ActiveCaption;
                        LblCollect.Visible = true;
                        LblSocket1.Visible = true;
                        LblSocket2.Visible = true;
                        LblCollect.BackColor = SystemColors.ActiveCaption;
                        LblSocket1.BackColor = SystemColors.Control;
                        LblSocket2.BackColor = SystemColors.Control;
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        UC894DCollect.RefreshControl(cOP[1]);
                    }
                    break;
            }
            // Set even when index matched no case. An index outside 0 to 6 is then the page later
            // passed to GetNowParameter, while the screen still shows the previous page.
            frmIndex = index;
        }
        /// <summary>
        /// 892CE counterpart of RefreshFrm894D, with the same capture of frmIndex at posting time
        /// and the same order. GetNowParameter runs for the page being left, then
        /// RefreshFrm892CFunction runs for the new one.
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
        /// Shows a page using the button strip. The top-level button for basic (0), network (1 to
        /// 4) or collection (5 and 6) is highlighted, and the sub-buttons select within that group.
        /// Indexes map to the same objects as on the 894D layout: chnOP[index - 1] for 1 to 4 and
        /// cOP[index - 5] for 5 and 6.
        /// </summary>
        private void RefreshFrm892CFunction(int index)
        {

            switch (index)
            {
                case (0):
                    {
                        BtnBasic.BackColor = SystemColors.ActiveCaption;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = false;
                        BtnSub2.Visible = false;
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        UC894DBasic.Visible = true;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = false;
                        UC894DBasic.RefreshControl(bOP);
                    }
                    break;
                // Network pages show all four sub-buttons, titled as channels 1 to 4, and
                // highlight the one whose number equals index. For example, index 3 highlights
                // BtnSub3 and loads chnOP[2].
                case (1):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.ActiveCaption;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.Control;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[0]);
                    }
                    break;
                case (2):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.ActiveCaption;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.Control;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[1]);
                    }
                    break;
                case (3):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.ActiveCaption;
                        BtnSub4.BackColor = SystemColors.Control;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[2]);
                    }
                    break;
                case (4):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[3]);
                    }
                    break;
                // Collection pages reuse only the first two sub-buttons, retitled as serial ports
                // 1 and 2, and hide the other two. Index 5 highlights BtnSub1 and shows cOP[0];
                // index 6 highlights BtnSub2 and shows cOP[1].
                case (5):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        BtnSub1.BackColor = SystemColors.ActiveCaption;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub1.Text = "串口1";
                        BtnSub2.Text = "串口2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        UC894DCollect.RefreshControl(cOP[0]);
                    }
                    break;
                case (6):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Text = "串口1";
                        BtnSub2.Text = "串口2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        UC894DCollect.RefreshControl(cOP[1]);
                    }
                    break;
            }
            // Recorded the same way as in RefreshFrm894DFunction, including for an index that
            // matched no case.
            frmIndex = index;
        }
        /// <summary>
        /// Shows page 0 through RefreshFrm894D, so the current page is first handed to
        /// GetNowParameter.
        /// </summary>
        private void LblBasicInfo_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(0);
        }

        /// <summary>
        /// Opens the first network channel of the first UART group (index 1), not channel 2 or
        /// collection port 1.
        /// </summary>
        private void LblUart1_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(1);
        }
    }
}
