/*
 * Hosts the configuration window for two device variants, chosen by the constructor argument, and
 * switches among a basic page, four network-channel pages and two collector pages that edit shared
 * option objects. After the form loads, UIInit runs on the message loop. It restores serial
 * selections and option objects from application settings, fills any missing objects with
 * defaults, and adapts the tab labels or buttons, title and icon to the variant. Page changes go
 * through RefreshFrm894D or RefreshFrm892C, which first pass the page being left to
 * GetNowParameter and then show the new page bound to its option object. SaveParmeter queues a
 * write of the selections and option objects back to settings and persists them.
 */
#pragma warning disable CS8632
#pragma warning disable CS0169
#pragma warning disable CS0649
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO.Compression;
using System.IO.Ports;
using System.Reflection;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using TALVEBEX.Properties;
using System.Net.Sockets;
using System.Media;
using System.Collections.Concurrent;
using System.Security.Policy;
using System.Windows.Forms.VisualStyles;
using System.Web.Script.Serialization;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {
        /// <summary>
        /// Any pNum other than 1 selects the 892CE variant; for example, 0 and 2 both do. The raw
        /// value is also kept in Num.
        /// </summary>
        public Frm894D_S3(int pNum) 
        {
            this.InitializeComponent();

            // 判断是否为目标设备
            this.euqip=(eName)(pNum==1?eName.TAS_LTE_894D:eName.TAS_LTE_892CE);
            this.Num = pNum;
        }

        /// <summary>
        /// Runs once, from the Load handler. Every step shares one try block, so an exception shows
        /// a message box and skips every step after it, including the event wiring at the end. In
        /// that case the basic page's query buttons are left without handlers.
        /// </summary>
        private void UIInit()
        {
            try
            {
                // 窗体大小
                this.Size = new Size(770, 631);
                // 设置坐标
                PnlSerialPort.BringToFront();
                PnlSerialPort.Location = new Point(1, 59);
                // The collector and channel pages share the same position, so only one of the
                // three page controls may be visible at a time; the flags below start on the basic
                // page.
                UC894DCollect.Location = new Point(1, 101);
                UC894DChannel.Location = new Point(1, 101);
                UC894DBasic.Location = new Point(1, 82);
                PnlLog.Location = new Point(391, 60);
                this.UC894DBasic.Visible = true;
                this.UC894DChannel.Visible = false;
                this.UC894DCollect.Visible = false;
                AsynchrousRefreshPort();
                // LoadParamter can leave bOP, chnOP or cOP entries null, either because settings
                // hold none or because it stopped at an exception. The null checks below fill only
                // those gaps and keep anything restored.
                LoadParamter();
                if (this.bOP is null)
                {
                    this.bOP = new uc894C_S4BasicClass();
                }
                // The bound 4 matches the length of chnOP and chanNum; changing the channel count
                // means changing all three.
                for (int i = 0; i < 4; i++)
                {
                    if (this.chnOP[i] is null)
                    {
                        this.chnOP[i] = new uc894C_S4ChannelClass();
                    }
                }
                // Only empty collector slots get defaults; collector settings restored from a
                // previous session are kept. Of the defaults, only the first starts with checkBox1 set.
                for (int i = 0; i < 2; i++)
                {
                    if (this.cOP[i] != null) continue;
                    this.cOP[i] = new uc894DCollectClass_S3();
                    if (i == 0)
                    {
                        this.cOP[i].checkBox1 = true;
                    }
                    else
                    {
                        this.cOP[i].checkBox1 = false;
                    }
                }
                // The basic page is the starting page, so page 0 is what the first RefreshFrm894D
                // or RefreshFrm892C passes to GetNowParameter.
                this.frmIndex = 0;
                // The 894D variant navigates with the Lbl tab labels, so the Btn labels are hidden
                // and taken out of the form's control collection.
                if(this.euqip==eName.TAS_LTE_894D)
                {
                    this.LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                    this.LblUart1.BackColor = SystemColors.Control;
                    this.LblUart2.BackColor = SystemColors.Control;
                    this.LblCollect.Visible = false;
                    this.LblSocket1.Visible = false;
                    this.LblSocket2.Visible = false;
                    this.BtnBasic.Visible = false;
                    this.BtnNet.Visible = false;
                    this.BtnCollect.Visible = false;
                    this.BtnSub1.Visible = false;
                    this.BtnSub2.Visible = false;
                    this.BtnSub3.Visible = false;
                    this.BtnSub4.Visible = false;
                    this.Controls.Remove(BtnSub1);
                    this.Controls.Remove(BtnSub2);
                    this.Controls.Remove(BtnSub3);
                    this.Controls.Remove(BtnSub4);
                    this.Controls.Remove(BtnBasic);
                    this.Controls.Remove(BtnNet);
                    this.Controls.Remove(BtnCollect);
                }
                else
                {
                    // The 892CE variant navigates with three top buttons at y=60 and four
                    // sub-buttons spaced 97 pixels apart at y=80, which start hidden. The Lbl
                    // controls removed here are still referenced by their fields, so the
                    // page-refresh switches can keep setting their properties even though the
                    // controls are not on the form.
                    this.LblCollect.Visible = false;
                    this.LblSocket1.Visible = false;
                    this.LblSocket2.Visible = false;
                    this.LblBasicInfo.Visible = false;
                    this.LblUart1.Visible = false;
                    this.LblUart2.Visible = false;
                    this.Controls.Remove(LblCollect);
                    this.Controls.Remove(LblSocket1);
                    this.Controls.Remove(LblSocket2);
                    this.Controls.Remove(LblBasicInfo);
                    this.Controls.Remove(LblUart1);
                    this.Controls.Remove(LblUart2);
                    this.BtnBasic.Visible = true;
                    this.BtnNet.Visible = true;
                    this.BtnCollect.Visible = true;
                    this.BtnSub1.Visible = false;
                    this.BtnSub2.Visible = false;
                    this.BtnSub3.Visible = false;
                    this.BtnSub4.Visible = false;
                    this.BtnBasic.Location = new Point(1, 60);
                    this.BtnNet.Location = new Point(131,60);
                    this.BtnCollect.Location = new Point(261, 60);
                    this.BtnSub1.Location = new Point(1, 80);
                    this.BtnSub2.Location = new Point(98, 80);
                    this.BtnSub3.Location = new Point(195, 80);
                    this.BtnSub4.Location = new Point(292, 80);
                }
                // HaveSSL is forced off for 892CE before the basic page is first drawn, whatever
                // value was restored from settings.
                if (euqip == eName.TAS_LTE_892CE)
                {
                    this.bOP.HaveSSL = false;
                }
                this.UC894DBasic.RefreshControl(bOP);
                // UnMarkProduct chooses between the branded and the unbranded title and icon.
                if (!MyConfig.UnMarkProduct)
                {
                    this.Icon = TALVEBEX.Properties.Resources.jalnonex;
                    if (this.euqip == eName.TAS_LTE_894D)
                    {
                        this.Text = "LTE-894D V" + (Assembly.GetExecutingAssembly().GetName().Version.ToString()).Substring(0, 5);
                    }
                    else
                    {
                        this.Text = "LTE-892C-S3 V" + (Assembly.GetExecutingAssembly().GetName().Version.ToString()).Substring(0, 5);
                    }
                }
                else
                {
                    // In unbranded mode both link picture boxes are hidden and disabled, and
                    // button1 moves to (670, 2).
                    this.Taobao.Visible = false;
                    this.FAE.Visible = false;
                    this.Taobao.Enabled = false;
                    this.FAE.Enabled = false;
                    button1.Location = new System.Drawing.Point(670, 2);
                    if (this.euqip == eName.TAS_LTE_894D)
                    {
                        this.Text = "Tool LTE-894D V" + (Assembly.GetExecutingAssembly().GetName().Version.ToString()).Substring(0, 5);
                    }
                    else
                    {
                        this.Text = "Tool LTE-892C-S3 V" + (Assembly.GetExecutingAssembly().GetName().Version.ToString()).Substring(0, 5);
                    }
                    this.Icon = TALVEBEX.Properties.Resources.UnMark1;
                    this.Icon = TALVEBEX.Properties.Resources.UnMark1;
                }
                // 自定义时间委托
                this.UC894DBasic.Frm894AskVersion += new Specialdelegate_void(this.AskVersion);
                this.UC894DBasic.Frm894GetDeviceID += new Specialdelegate_void(this.GetDeviceID);
                this.UC894DBasic.Frm894GetIMEI += new Specialdelegate_void(this.GetIMEI);
                this.UC894DBasic.Frm894GetICCID += new Specialdelegate_void(this.GetICCID);
                this.UC894DBasic.Frm894GetIMSI += new Specialdelegate_void(this.GetIMSI);
                this.UC894DBasic.Frm894GetCSQ += new Specialdelegate_void(this.GetCSQ);
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n UI init error" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// BeginInvoke queues UIInit on the message loop, so it runs after this Load handler has
        /// returned, not inside it.
        /// </summary>
        private void Frm894D_S3_Load(object sender, EventArgs e)
        {
            this.BeginInvoke(new Action(() =>
            {
                this.UIInit();
            }));
        }

        /// <summary>
        /// Restores the serial combo-box selections and all seven option objects from application
        /// settings. It must run before UIInit's null checks, which fill in whatever this leaves
        /// null.
        /// </summary>
        private void LoadParamter()
        {
            try
            {
                int t2, t3, t4, t5;
                t2 = Settings.Default.ATReadyReportSAVE;
                t3 = Settings.Default.CacheSaveModeFucntion;
                t4 = Settings.Default.linkMode_460_Save;
                t5 = Settings.Default.ComBaudRate_894D_Save;
                // Setting SelectedIndex outside a box's item range throws. That exception is
                // logged through Printf and skips every later assignment, leaving the option
                // arrays null for UIInit to fill with defaults.
                this.CboBaudrate.SelectedIndex = t5;
                // The pairing is crossed (CboDataLen takes the ComParity setting and CboParity the
                // ComData setting), exactly as AsynchrounousSaveParmeter writes them, so each box
                // gets back the index it saved. Change both methods together or the values will
                // swap.
                this.CboDataLen.SelectedIndex = Settings.Default.ComParity_894D_Save;
                this.CboParity.SelectedIndex = Settings.Default.ComData_894D_Save;
                this.CboStopBit.SelectedIndex = Settings.Default.ComStop_894D_Save;
                // Any entry that comes back null here is caught by UIInit's null checks.
                this.chnOP[0] = Settings.Default.Channel_1_894D_S3_Save;
                this.chnOP[1] = Settings.Default.Channel_2_894D_S3_Save;
                this.chnOP[2] = Settings.Default.Channel_3_894D_S3_Save;
                this.chnOP[3] = Settings.Default.Channel_4_894D_S3_Save;
                this.cOP[0] = Settings.Default.Collect_1_894D_S3_Save;
                this.cOP[1] = Settings.Default.Collect_2_894D_S3_Save;
                this.bOP = Settings.Default.Basic_894D_S3_Save;
            }
            catch (Exception ex)
            {
                this.Printf("\r\n LoadParamter" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Writes the four combo-box indexes and the seven option objects into settings, then
        /// persists them with Save(). It reads controls, so it must run on the UI thread, which
        /// SaveParmeter arranges. If an assignment throws, the error is only logged, and Save() is
        /// never reached, so values set before the failure change settings in memory but are not
        /// persisted.
        /// </summary>
        private void AsynchrounousSaveParmeter()
        {
            try
            {
                Settings.Default.ComBaudRate_894D_Save = this.CboBaudrate.SelectedIndex;

                Settings.Default.ComParity_894D_Save = this.CboDataLen.SelectedIndex;

                Settings.Default.ComData_894D_Save = this.CboParity.SelectedIndex;

                Settings.Default.ComStop_894D_Save = this.CboStopBit.SelectedIndex;

                Settings.Default.Channel_1_894D_S3_Save = this.chnOP[0];
                Settings.Default.Channel_2_894D_S3_Save = this.chnOP[1];
                Settings.Default.Channel_3_894D_S3_Save = this.chnOP[2];
                Settings.Default.Channel_4_894D_S3_Save = this.chnOP[3];

                Settings.Default.Collect_1_894D_S3_Save = this.cOP[0];
                Settings.Default.Collect_2_894D_S3_Save = this.cOP[1];

                Settings.Default.Basic_894D_S3_Save = this.bOP;

                Settings.Default.Save();
            }
            catch (Exception ex)
            {
                this.Printf("\r\n AsynchrounousSaveParmeter" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Queues AsynchrounousSaveParmeter on the thread that owns textBox_comrev and returns at
        /// once, so settings are not yet persisted when this returns. The catch here sees only
        /// failures to queue; failures inside the save are logged by AsynchrounousSaveParmeter.
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                SpecialDelegate d = new SpecialDelegate(this.AsynchrounousSaveParmeter);
                this.textBox_comrev.BeginInvoke(d);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message.ToString());
            }
        }

        public Thread myThread;
        private Thread thdTrigger;
        private Regex regex;
        private Match match;

        public event BoolValueChangedHandler BoolValueChanged;
        // 变量
        private uc894C_S4BasicClass bOP;
        /// <summary>
        /// One options object per network channel. Pages 1 to 4 bind chnOP[0] to chnOP[3] in order,
        /// and the same object is handed to the shared channel control on each visit.
        /// </summary>
        private uc894C_S4ChannelClass[] chnOP = new uc894C_S4ChannelClass[4];
        /// <summary>
        /// chanNum and cNum hold the lengths of chnOP and cOP.
        /// </summary>
        private int chanNum = 4;
        private int chanCtrlIndex = 4;
        /// <summary>
        /// Collector options. Page 5 binds cOP[0] and page 6 binds cOP[1].
        /// </summary>
        private uc894DCollectClass_S3[] cOP = new uc894DCollectClass_S3[2];
        private int cNum = 2;
        private int cCtrlIndex = 2;
        private int version = 999;
        /// <summary>
        /// Set once in the constructor. It decides which navigation controls UIInit removes and
        /// which title it builds.
        /// </summary>
        private eName euqip;
        private int Num;

        public int uart1;
        public int uart2;
        private bool IsS2;
        private bool isChooseTool;
        private bool listening;

        private bool addNewLine;
        public string strComRecv = "";
        private string errStr = "";

        /// <summary>
        /// Page currently shown: 0 is basic, 1 to 4 are channels, 5 and 6 are collectors. UIInit
        /// sets it to 0 and RefreshFrm894DFunction writes it after each switch, while
        /// JustRefrshFrm894DFunction leaves it unchanged.
        /// </summary>
        public int frmIndex;

        private RichTextBox textBox_comrev;
        private CheckBox DataSource;
        private Button BtnClearLog;
        private CheckBox SendDataFormatIsHex;
        private CheckBox CRC16Enable;
        private CheckBox HEXDisplay;
        private TextBox textBox_comsend;
        private Button BtnSend;
        private CheckBox checkBox_newline;
        private Label LblBasicInfo;
        private Label LblUart1;
        private Label LblUart2;
        private Label LblSocket2;
        private Label LblSocket1;
        private Label LblCollect;
        private uc894C_S4Basic UC894DBasic;
        private uc894C_S4Channel UC894DChannel;
        private uc894DCollect_S3 UC894DCollect;
        private Panel PnlSerialPort;
        private Button BtnRefreshPort;
        private ComboBox CboStopBit;
        private ComboBox CboDataLen;
        private ComboBox CboParity;
        private ComboBox CboBaudrate;
        private ComboBox CboPortName;
        private SerialPort serialPort1;
        private Label BtnSub3;
        private Label BtnNet;
        private Label BtnCollect;
        private Label BtnSub2;
        private Label BtnSub1;
        private Label BtnBasic;
        private Label BtnSub4;
        private PictureBox BtnOPenPort;
        private PictureBox BtnSelectPnlSerialPort;
        private PictureBox Enter_Config;
        private PictureBox Read_All;
        private PictureBox Exit_Config;
        private PictureBox Save_Config;
        private PictureBox Reset_Fac;
        private PictureBox Restart;
        private PictureBox button1;
        private PictureBox Taobao;
        private PictureBox FAE;
        private Panel PnlLog;
        private Button button3;
        private Button button2;
        private IContainer components = null;
        
        /// <summary>
        /// Switches the 894D window to page index after passing the page being left to
        /// GetNowParameter. Example: while frmIndex is 1, RefreshFrm894D(5) calls
        /// GetNowParameter(1), shows the first collector page bound to cOP[0], then sets frmIndex
        /// to 5.
        /// </summary>
        private void RefreshFrm894D(int index)
        {
            if (this.InvokeRequired)
            {
                // frmIndex is read now and passed as an argument, not read inside the lambda. The
                // queued call therefore reports the page shown when the request was made, even if
                // frmIndex changes before the call runs.
                this.BeginInvoke(new Action<int,int>((f,a) =>
                {
                    this.GetNowParameter(f);
                    this.RefreshFrm894DFunction(a);
                }), this.frmIndex, index);
            }
            else
            {

                // Order matters. GetNowParameter must see frmIndex before RefreshFrm894DFunction
                // overwrites it; swapping the two calls would report the new page instead of the
                // old one.
                this.GetNowParameter(frmIndex);
                this.RefreshFrm894DFunction(index);
            }
        }
        /// <summary>
        /// Shows a page without calling GetNowParameter and without changing frmIndex. The next
        /// RefreshFrm894D therefore still passes the older frmIndex, not this page, to
        /// GetNowParameter.
        /// </summary>
        private void JustRefreshFrm894D(int index)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>((a) =>
                {
                    this.JustRefrshFrm894DFunction(a);
                }), index);
            }
            else
            {
              
                this.JustRefrshFrm894DFunction(index);
            }
        }
        /// <summary>
        /// Lays out the same pages as RefreshFrm894DFunction and must be kept in step with it.
        /// Index 0 is the basic page with bOP; 1 and 2 are the channel page with chnOP[0] and
        /// chnOP[1] under the first UART tab; 3 and 4 use chnOP[2] and chnOP[3] under the second; 5
        /// and 6 are the collector page with cOP[0] and cOP[1]. Any other index changes nothing.
        /// </summary>
        private void JustRefrshFrm894DFunction(int index)
        {
            switch (index)
            {
                // 基本配置
                case 0:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = false;
                        this.LblSocket1.Visible = false;
                        this.LblSocket2.Visible = false;
                        this.UC894DBasic.Visible = true;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = false;
                        this.UC894DBasic.RefreshControl(this.bOP);
                    }
                    break;
                // The two socket labels act as sub-tabs. The highlighted one shows which chnOP
                // entry the shared channel control is bound to, and their texts name channels 1
                // and 2 here.
                case 1:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.LblSocket1.Text = "网络通道1";
                        this.LblSocket2.Text = "网络通道2";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[0]);
                    }
                    break;
                case 2:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.Text = "网络通道1";
                        this.LblSocket2.Text = "网络通道2";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[1]);
                    }
                    break;
                // The second UART tab reuses the same channel control bound to chnOP[2], with the
                // socket label texts switched to channels 3 and 4.
                case 3:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.LblSocket1.Text = "网络通道3";
                        this.LblSocket2.Text = "网络通道4";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[2]);
                    }
                    break;
                case 4:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.Text = "网络通道3";
                        this.LblSocket2.Text = "网络通道4";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[3]);
                    }
                    break;
                // Collector pages highlight LblCollect and neither socket label, and keep whatever
                // texts the socket labels last had.
                case 5:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = true;
                        this.UC894DCollect.RefreshControl(this.cOP[0]);
                    }
                    break;
                case 6:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = true;
                        // For the second collector these inner panels are hidden before binding
                        // cOP[1]. No case in this switch sets them visible again, including case
                        // 5.
                        this.UC894DCollect.PnlCollect.Visible = false;
                        this.UC894DCollect.LblCollectMode.Visible = false;
                        this.UC894DCollect.LblPoll.Visible = false;
                        this.UC894DCollect.PnlPoll.Visible = false;
                        this.UC894DCollect.LblCollectPoint.Visible = false;
                        this.UC894DCollect.PnlCollectPoint.Visible = false;
                        this.UC894DCollect.FLPDataPoint.Visible = false;
                        this.UC894DCollect.RefreshControl(this.cOP[1]);
                    }
                    break;
            }
        }
        /// <summary>
        /// Applies the layout for index, using the mapping described at JustRefrshFrm894DFunction,
        /// then records index in frmIndex. Any layout change here must be mirrored in that method.
        /// </summary>
        private void RefreshFrm894DFunction(int index)
        {
            switch (index)
            {
                // 基本配置
                case 0:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.ActiveCaption;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = false;
                        this.LblSocket1.Visible = false;
                        this.LblSocket2.Visible = false;
                        this.UC894DBasic.Visible = true;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = false;
                        this.UC894DBasic.RefreshControl(this.bOP);
                    }
                    break;
                case 1:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.LblSocket1.Text = "网络通道1";
                        this.LblSocket2.Text = "网络通道2";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[0]);
                    }
                    break;
                case 2:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.Text = "网络通道1";
                        this.LblSocket2.Text = "网络通道2";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[1]);
                    }
                    break;
                case 3:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.LblSocket1.Text = "网络通道3";
                        this.LblSocket2.Text = "网络通道4";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[2]);
                    }
                    break;
                case 4:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.Control;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.Text = "网络通道3";
                        this.LblSocket2.Text = "网络通道4";
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = true;
                        this.UC894DCollect.Visible = false;
                        this.UC894DChannel.RefreshControl(this.chnOP[3]);
                    }
                    break;
                case 5:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.ActiveCaption;
                        this.LblUart2.BackColor = SystemColors.Control;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = true;
                        this.UC894DCollect.RefreshControl(this.cOP[0]);
                    }
                    break;
                case 6:
                    {
                        this.LblBasicInfo.BackColor = SystemColors.Control;
                        this.LblUart1.BackColor = SystemColors.Control;
                        this.LblUart2.BackColor = SystemColors.ActiveCaption;
                        this.LblCollect.Visible = true;
                        this.LblSocket1.Visible = true;
                        this.LblSocket2.Visible = true;
                        this.LblCollect.BackColor = SystemColors.ActiveCaption;
                        this.LblSocket1.BackColor = SystemColors.Control;
                        this.LblSocket2.BackColor = SystemColors.Control;
                        this.UC894DBasic.Visible = false;
                        this.UC894DChannel.Visible = false;
                        this.UC894DCollect.Visible = true;
                        // Same hiding as case 6 of JustRefrshFrm894DFunction; no case in this
                        // switch makes these panels visible again.
                        this.UC894DCollect.PnlCollect.Visible = false;
                        this.UC894DCollect.LblCollectMode.Visible = false;
                        this.UC894DCollect.LblPoll.Visible = false;
                        this.UC894DCollect.PnlPoll.Visible = false;
                        this.UC894DCollect.LblCollectPoint.Visible = false;
                        this.UC894DCollect.PnlCollectPoint.Visible = false;
                        this.UC894DCollect.FLPDataPoint.Visible = false;
                        this.UC894DCollect.RefreshControl(this.cOP[1]);
                    }
                    break;
            }
            // This assignment runs even for an index outside 0 to 6, which shows nothing new. That
            // index then becomes the one the next RefreshFrm894D passes to GetNowParameter.
            this.frmIndex = index;
        }
        /// <summary>
        /// Same flow as RefreshFrm894D, including reading frmIndex before queuing the call. The
        /// only difference is that the new page is applied through RefreshFrm892CFunction.
        /// </summary>
        private void RefreshFrm892C(int index)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int,int>((f,a) =>
                {
                    this.GetNowParameter(f);
                    this.RefreshFrm892CFunction(a);
                }), this.frmIndex, index);
            }
            else
            {
                this.GetNowParameter(frmIndex);
                this.RefreshFrm892CFunction(index);
            }
        }
       
    }
}
