/*
 * Configures a cellular module over a serial port by sending AT commands from a Windows Forms
 * window. The constructor and Form1_Load prepare four channel parameter objects plus the shared
 * public-settings and data-point objects, hook the public page's query events, and restore saved
 * serial settings. Clicking a left-hand label calls PortSelectedChange, which stores the page
 * being left into its backing object before showing the next one. Saving runs StartSetParam on a
 * worker thread: it enters AT mode, asks for the version, copies the visible page back on the UI
 * thread, then sends that page's commands one at a time through AtCmdIsOK and ends with AT&W. Many
 * commands are sent only for certain device models and versionNumber values, and strComRecv,
 * strError and isThreadAlive are shared between the UI and that worker.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        private Regex regex;
        private Match match;
        Thread thdTrigger;
        /// <summary>
        /// Holds the worker that runs StartSetParam; Save_Config_Click creates a new one for each
        /// save, and isThreadAlive keeps a second one from starting while it runs.
        /// </summary>
        Thread myThread;
        Thread eventThread;

        /// <summary>
        /// These four are combo-box indices, not the baud, parity or bit values themselves; the
        /// trailing notes give the setting each default index stands for.
        /// </summary>
        public int comboBox_baud = 8; //115200
        public int comboBox_parity = 0; //无校验
        public int comboBox_stop_bit = 0; //1位停止位
        public int comboBox_data_len = 1; //8数据位
        /// <summary>
        /// Wait budget in milliseconds. Gettime overwrites it from pFunction.comboBox_baud, and its
        /// start value of 3500 is what Gettime chooses for index 5.
        /// </summary>
        public int millisecond = 3500;
        EquipList_CAN500 equipList;
        private PublicFunctionClass_892F pFunction;
        private DataCollectClass dataCollect;

        private ComboBox[] ALYServerModeBox = new ComboBox[4];
        private TextBox[] ALYServerIPBox = new TextBox[4];
        private TextBox[] ALYServerPortBox = new TextBox[4];
        private BackgroundWorker backgroundWorker1;
        UserControl2_892F pUControl;

        private bool closing = false;
        private bool listening = false;
        /// <summary>
        /// Firmware version compared against 114, 132, 384, 398 and 417 when choosing commands. The
        /// start value of -999 is below every one of them, so until it is replaced the
        /// older-firmware branch is taken everywhere: no certificates, no websocket, and no
        /// AT+RCMDCLOUDEN when (int)equip is 0.
        /// </summary>
        private int versionNumber = -999;
        /// <summary>
        /// Device model that, together with versionNumber, decides which AT commands
        /// SetFirstPageHandle and SetSocket1Handle send or refuse.
        /// </summary>
        private eName equip = eName.DRANOVAN_LTE_363;
        private Label labeldatapoint;
        private Label labelchannel4;
        private Label labelchannel3;
        private Label labelchannel2;
        private Label labelchannel1;
        private Label Reset_Fac;
        private Label Save_Config;
        private Button button_comselect;
        private Label Restart;
        private Label Exit_Config;
        private Label Read_All;
        private Label Enter_Config;
        private Label OPenPort;
        private Button FAE;
        private Button Taobao;
        private RichTextBox textBox_comrev;
        private CheckBox DataSource;
        private Button ClearReceiveTextBoxButton;
        private CheckBox SendDataFormatIsHex;
        private CheckBox CRC16Enable;
        private CheckBox HEXDisplay;
        private TextBox textBox_comsend;
        private Button button_send;
        private CheckBox checkBox_newline;
        private System.IO.Ports.SerialPort serialPort1;
        private Panel panel_comport;
        private Button RefreshPortButton;
        private ComboBox comboBox_comstop;
        private ComboBox comboBox_comdata;
        private ComboBox comboBox_comparity;
        private ComboBox comboBox_combaud;
        private ComboBox comboBox_comport;
        private bool addNewLine = false;
        /// <summary>
        /// Save_Config_Click checks this flag and refuses to start the worker while it is false.
        /// </summary>
        private bool isSerialPortOpen = false;

        /// <summary>
        /// Reply text that AtCmdIsOK polls from the worker thread. AtCmdIsOK only tests whether the
        /// text contains OK or ERROR. A reply still left here from an earlier command therefore
        /// decides the next check as well.
        /// </summary>
        private string strComRecv = "";
        /// <summary>
        /// Collects failure messages during one StartSetParam run. The run clears it first and
        /// prints it once, in its finally block, so errors from every command show up together.
        /// </summary>
        private string strError = "";
        public Label button1;
        private Label labelpublic;
        private Button button3;
        private UserControl3 dataPoint1;
        private UserControl1 chanControl;
        private Button label1;
        private Button label2;
        /// <summary>
        /// Number of channel pages. Page indices 0 to 3 are channels, chanNum (4) is the data-point
        /// page and chanNum + 1 (5) is the public page, and every page-switching method uses this
        /// numbering.
        /// </summary>
        private int chanNum = 4;


        /// <summary>
        /// Index of the page now on screen, in the numbering above. ParmLoad changes the starting 4
        /// to 5, so the public page is shown first.
        /// </summary>
        private int chanCtrlIndex = 4;
        /// <summary>
        /// One parameter object per channel. The single chanControl is refilled from these slots,
        /// so each slot holds the only copy of a channel's settings while another channel is being
        /// shown.
        /// </summary>
        private ChannelParameterClass1[] chanParmArry = new ChannelParameterClass1[4];
        private int dPIndex = 0;

        public int uart1 = 0;
        public int uart2 = 0;
        private bool IsSReadParm = false;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first, because the branding code below uses Taobao and FAE
        /// and the channel slots are filled right after.
        /// </summary>
        public LTE892F()//构造函数
        {
            InitializeComponent();
            // Fills every empty channel slot so that later calls such as RefreshControl and
            // SetSocket1Handle never meet a null entry.
            for (int k = 0; k < chanNum; k++)
            {
                if (chanParmArry[k] == null)
                    chanParmArry[k] = new ChannelParameterClass1();
            }

            if (MyConfig.UnMarkProduct)
            {
                this.Text = "Tool LTE-892F V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                Icon Icon = Properties.Resources.UnMark1;
                this.Icon = Icon;
                Taobao.Visible = false;
                FAE.Visible = false;
            }
            else
            {
                Icon Icon = Properties.Resources.jalnonex;
                this.Icon = Icon;
                this.Text = "DRANOVAN-LTE-892F V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
        }
        /// <summary>
        /// 界面加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Sends the public page's query events to this form's handlers. This is done before
            // ParmLoad so the handlers are in place as soon as that page is shown.
            pUControl.Frm363GetVersion += GetVersion;
            pUControl.Frm363GetDeviceID += GetDeviceID;
            pUControl.Frm363GetIMEI += GetIMEI;
            pUControl.Frm363GetICCID += GetICCID;
            pUControl.Frm363GetIMSI += GetIMSI;
            pUControl.Frm363GetCSQ += GetCSQ;
            ParmLoad();

        }
        private void ParmLoad()
        {
            try
            {
                // Restores the saved serial-setting indices that SaveParmeter wrote. A saved index
                // outside a combo's item list throws, which reaches the catch below and ends the
                // process.
                comboBox_combaud.SelectedIndex = Properties.Settings.Default.comboBox_combaud_363_Save;
                comboBox_comparity.SelectedIndex = Properties.Settings.Default.comboBox_comparity_363_Save;
                comboBox_comdata.SelectedIndex = Properties.Settings.Default.comboBox_comdata_363_Save;
                comboBox_comstop.SelectedIndex = Properties.Settings.Default.comboBox_comstop_363_Save;
                // The null check repeats the constructor's loop, and ModbusCacheListInit then runs
                // once on every channel before any page is displayed.
                for (int j = 0; j < chanNum; j++)
                {
                    if (chanParmArry[j] == null)
                    {
                        chanParmArry[j] = new ChannelParameterClass1();
                    }
                    chanParmArry[j].ModbusCacheListInit();
                }
                // Each shared object is created only if it does not exist yet, so calling ParmLoad
                // again keeps the existing settings.
                if (pFunction == null)
                {
                    pFunction = new PublicFunctionClass_892F();
                }

                if (equipList == null)
                {
                    equipList = new EquipList_CAN500();
                }
                if (dataCollect == null)
                {
                    dataCollect = new DataCollectClass();
                }
                //下面的语句加载参数，避免出现页配置界面最开始的标题都显示不出来的情况
                pFunction.Certificatelabel = true;
                pFunction.CertificatePanel = false;
                chanControl.RefreshControl(chanParmArry[0]);
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);
                // Starts on the public page: index 5 makes LabelBackColorChange highlight
                // labelpublic, and only pUControl is left visible.
                chanCtrlIndex = 5;
                this.chanControl.Visible = false;
                this.pUControl.Visible = true;
                this.dataPoint1.Visible = false;

                LabelBackColorChange(chanCtrlIndex);

                // Writes the user instructions into the receive box: choose port and settings
                // (device default 9600,8,N,1), wait about 25 s after power-on for "AT Ready", read
                // the parameters before changing them, and restart the device after configuring.
                textBox_comrev.Text = "1、请点击左上角\"▼\"图标，选择正确串口号和串口参数，设备默认串口参数为9600,8,N,1。" + "\r\n" + "\r\n" + "2、打开串口后，设备上电后约25秒左右会在接收文本框中显示\"AT Ready\"，如果没有上报则返回第一步，并确认串口线是否正确连接。" + "\r\n" + "\r\n" + "3、接收文本框显示\"AT Ready\"之后，先点击获取参数，读出模块默认参数后再进行配置。" + "\r\n" + "\r\n" + "注意：\"一键配置参数\"仅配置选中页参数；所有参数配置完成后，请点击\"重启设备\"。";
                // SelectedIndex is set to 0 on every pass, so the first port ends up selected. If
                // no ports exist, the combo stays empty with nothing selected.
                foreach (string com in System.IO.Ports.SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(com);
                    comboBox_comport.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\nParmLoad" + ex.Message.ToString());
                Environment.Exit(0);
            }
        }
        #region 动态绘制标签
        /// <summary>
        /// Highlights exactly one of the six page labels, using the same 0–5 page numbering as
        /// PortSelectedChange. Any other index leaves every color as it was.
        /// </summary>
        private void LabelBackColorChange(int index)
        {
            switch (index)
            {
                case 0:
                    labelchannel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 1:
                    labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 2:
                    labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 3:
                    labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel4.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 4:
                    labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 5:
                    labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    labelpublic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
            }
        }
        #endregion
        /// <summary>
        /// Saves the four serial combo indices under the same keys that ParmLoad reads. Errors are
        /// swallowed, so a failed save never disturbs the caller, which is StartSetParam's finally
        /// block.
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                Properties.Settings.Default.comboBox_combaud_363_Save = comboBox_combaud.SelectedIndex;
                Properties.Settings.Default.comboBox_comparity_363_Save = comboBox_comparity.SelectedIndex;
                Properties.Settings.Default.comboBox_comdata_363_Save = comboBox_comdata.SelectedIndex;
                Properties.Settings.Default.comboBox_comstop_363_Save = comboBox_comstop.SelectedIndex;
                Properties.Settings.Default.Save();
            }
            catch (Exception)
            {
            }

        }
        #region 左侧界面切换
        /// <summary>
        /// Switches the left-hand page. When leaving a channel page it first copies the shared
        /// chanControl into that channel's slot; otherwise those edits would be lost when the
        /// control is refilled. For example, going from channel 2 to channel 4 stores slot 1,
        /// refills the control from slot 3 and sets chanCtrlIndex to 3. A value above 5 matches no
        /// branch and changes nothing.
        /// </summary>
        private void PortSelectedChange(int selected)
        {
            if (selected < chanNum)
            {
                if (chanCtrlIndex < chanNum)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                // Refills the shared control from the target channel's slot, then records the new
                // page, so the next switch stores into the right slot.
                chanControl.RefreshControl(chanParmArry[selected]);
                chanCtrlIndex = selected;
                this.chanControl.Visible = true;
                this.pUControl.Visible = false;
                this.dataPoint1.Visible = false;
                chanControl.SetchanControlHight();
                // Every page is placed at the same point, (0, 85), so whichever one is visible
                // takes the same spot.
                chanControl.Location = new Point(0, 85);
            }
            else if (selected == chanNum)
            {
                if (chanCtrlIndex < chanNum)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();

                }
                dataPoint1.GetControl();
                chanCtrlIndex = selected;
                this.chanControl.Visible = false;
                this.pUControl.Visible = false;
                this.dataPoint1.Visible = true;
                dataPoint1.Location = new Point(0, 85);
            }
            else if (selected == chanNum + 1)
            {
                if (chanCtrlIndex < chanNum)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();

                }
                pUControl.GetControl();
                chanCtrlIndex = selected;
                this.chanControl.Visible = false;
                this.pUControl.Visible = true;
                this.dataPoint1.Visible = false;
                pUControl.Location = new Point(0, 85);
            }
            // Called on every path, so the highlighted label always matches the selected value.
            LabelBackColorChange(selected);
        }
        /// <summary>
        /// Each label handler passes a fixed page number (public 5, channels 0–3, data point 4).
        /// When called off the UI thread, it queues PortSelectedChange there with BeginInvoke;
        /// otherwise it calls it directly.
        /// </summary>
        private void labelpublic_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 5 });
            }
            else
            {
                PortSelectedChange(5);
            }
        }
        /// <summary>
        /// Channel labels are numbered from 1 but pass indices from 0, so channel 1 maps to slot 0.
        /// </summary>
        private void labelchannel1_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 0 });
            }
            else
            {
                PortSelectedChange(0);
            }
        }

        private void labelchannel2_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 1 });
            }
            else
            {
                PortSelectedChange(1);
            }
        }

        private void labelchannel3_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 2 });
            }
            else
            {
                PortSelectedChange(2);
            }
        }

        private void labelchannel4_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 3 });
            }
            else
            {
                PortSelectedChange(3);
            }
        }
        private void labeldatapoint_Click(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 4 });
            }
            else
            {
                PortSelectedChange(4);
            }
        }
        #endregion

        /// <summary>
        /// Maps the public page's baud index to a wait time. Indices 0–4 give 3000 ms, and 5 gives
        /// 3500, 6 gives 17000, 7 gives 65000 and 8 gives 130000. Any other index leaves
        /// millisecond unchanged.
        /// </summary>
        private void Gettime()
        {
            switch (pFunction.comboBox_baud)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 4:
                    millisecond = 3000;
                    break;
                case 5:
                    millisecond = 3500;
                    break;
                case 6:
                    millisecond = 17000;
                    break;
                case 7:
                    millisecond = 65000;
                    break;
                case 8:
                    millisecond = 130000;
                    break;
            }
        }

        #region 关于等待
        /// <summary>
        /// Polls every 100 ms for a reply. It returns true once strComRecv contains OK, and false
        /// on ERROR, when no bytes have been pending for longer than mustHaveDataTime, or when
        /// count reaches 90000 (900 sleeps, about 90 s). OK is tested before ERROR, so a reply that
        /// contains both counts as success.
        /// </summary>
        private bool AtCmdIsOK(string cmpStr, int time)
        {
            try
            {
                int count = 0;
                DateTime timeTook = System.DateTime.Now;
                while (count < 90000)
                {
                    // The idle timer restarts whenever bytes are waiting in the port. It is
                    // measured from the call's start until the first bytes arrive.
                    if (serialPort1.BytesToRead > 0)
                    {
                        timeTook = System.DateTime.Now;
                    }
                    else
                    {
                        TimeSpan nowspan = DateTime.Now - timeTook;
                        // The idle limit is checked before the reply text. Once the limit has
                        // passed with nothing pending, the call returns false without looking at
                        // strComRecv on that pass.
                        if (nowspan.TotalMilliseconds > mustHaveDataTime)
                        {
                            return false;
                        }
                    }
                    if (strComRecv.Contains("OK"))
                    {
                        return true;
                    }
                    if (strComRecv.Contains("ERROR"))
                    {
                        return false;
                    }
                    Thread.Sleep(100);
                    count += 100;
                }
                return false;
            }
            catch (Exception e)
            {
                Printf("AtcmdIsOK" + e.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit path. When waitReturn is set it clears the flag and echoes
                // the reply: text with ERROR goes through Printf's default style, text with OK is
                // shown in lime, and anything else in the normal window text color.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        #endregion
        #region 写功能
        private void Save_Config_Click(Object sender, EventArgs e)
        {
            try
            {
                // isThreadAlive keeps a second save from starting while one runs. It is set here,
                // before the thread starts, and cleared only in StartSetParam's finally block.
                if (isThreadAlive) return;
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口" + "\r\n");
                    return;
                }
                isThreadAlive = true;
                // Disables button1 for the length of the save; StartSetParam's finally block turns
                // it back on whether the save succeeds or fails.
                LoadLabelEnabled(button1, false);
                myThread = new Thread(StartSetParam);
                myThread.Start();

            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                Printf("\r\n Save_Config_Click error" + ex.ToString());
            }
        }



        /// <summary>
        /// 用户自己进行配置参数
        /// </summary>
        private void StartSetParam()
        {
            try
            {
                strError = "";
                // If AT mode cannot be entered, nothing else is sent. The finally block still
                // runs, so the flag and the button are reset.
                if (!GointoAT()) //进入AT命令模式 失败
                {
                    Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                    return;
                }
                // A version read failure is only recorded. The run continues, and the version
                // checks then act on whatever versionNumber holds.
                if (!AskVersion())     //因为有些指令在旧的版本上没有，所以要根据版本号来运行，所以版本号必须要
                {
                    strError += "\r\n 读取 版本信息 错误" + "\r\n";
                }

                int pageIndex = 0;
                // Invoke blocks the worker until the UI thread has copied the current page into
                // its backing object, because the controls may only be read on the UI thread.
                // pageIndex carries the page number back out.
                this.Invoke((MethodInvoker)delegate
                {
                    pageIndex = chanCtrlIndex;
                    if (pageIndex < 4)
                        chanParmArry[pageIndex] = chanControl.GetControl();
                    else if (pageIndex == 4)
                        dataCollect = dataPoint1.GetControl();
                    else if (pageIndex == 5)
                        pFunction = pUControl.GetControl();
                });
                // Chooses the command set from the page that was visible. Pages 0–3 configure that
                // one channel, 4 the data-point settings and 5 the public settings, and each
                // branch ends with AT&W.
                if (pageIndex < 4)
                {
                    int num = pageIndex;
                    SetSocket1Handle(num);
                    // AT&W is sent after the settings and confirmed with WaitStr rather than
                    // AtCmdIsOK. Only this step reports success in green.
                    SerialPortWrite("AT&W", true);
                    if (WaitStr("OK", waitTime))//waitTime
                    {
                        Printf("\r\n保存参数 成功\r\n", Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败" + "\r\n");
                    }
                }
                else if (pageIndex == 4)
                {
                    SetJsonPanelHandle();
                    SetPollPanelHandle();
                    SerialPortWrite("AT&W", true);//save data
                    if (WaitStr("OK", waitTime))//waitTime
                    {
                        Printf("\r\n保存参数 成功\r\n", Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败" + "\r\n");
                    }
                }
                else if (pageIndex == 5)
                {
                    SetFirstPageHandle();
                    SerialPortWrite("AT&W", true);
                    if (WaitStr("OK", waitTime))//waitTime
                    {
                        Printf("\r\n保存参数 成功\r\n", Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败" + "\r\n");
                    }
                }
            }
            catch (ThreadAbortException)
            {

            }
            catch (Exception ex)
            {
                Printf("\r\n StartSetParam：" + ex.ToString());
            }
            finally
            {
                // Cleanup always runs: the busy flag is cleared, collected errors are printed
                // together, the serial combo choices are saved and the button is turned back on.
                isThreadAlive = false;
                if (strError != "")
                    Printf(strError);
                SaveParmeter();
                LoadLabelEnabled(button1, true);//加载可用
            }
        }
        /// <summary>
        /// Builds AT+UARTCFG=baud,data,parity,stop. Only the baud index is converted by
        /// GetBaudRate; the other three are sent as raw combo indices, so data index 1, parity 0
        /// and stop 0 give "...,1,0,0".
        /// </summary>
        private bool SetUartInformation()
        {
            string str = "AT+UARTCFG=" + GetBaudRate(pFunction.comboBox_baud).ToString() + "," + pFunction.comboBox_data_len.ToString() + "," + pFunction.comboBox_parity.ToString() + "," + pFunction.comboBox_stop_bit.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the public-page settings as a fixed series of commands. Each command waits in
        /// AtCmdIsOK before the next is written. The first six (UART, device ID, DSCTIME, relink
        /// time, ACK time, port time) and the APN print a message when they fail; the later ones go
        /// on regardless of the reply.
        /// </summary>
        private void SetFirstPageHandle()
        {
            if (!SetUartInformation())
            {
                Printf("\r\n串口信息设置失败" + "\r\n");
            }
            // The device ID is wrapped in double quotes in the command.
            string str = "AT+DEVICEID=" + "\"" + pFunction.DeviceID + "\"";
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", waitTime))//waitTime
            {
                Printf("\r\n设备ID  设置失败" + "\r\n");
            }
            str = "AT+DSCTIME=";
            str += pFunction.textBox_Dsctime.Trim();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))
            {
            }
            else
            {
                Printf("\r\nDSCTIME 设置失败" + "\r\n");
            }
            str = "AT+RELINKTIME=" + pFunction.RelinkTime;
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                Printf("\r\n重连接时间 设置失败" + "\r\n");
            }
            str = "AT+ACKTIME=";
            str += pFunction.AckTime.Trim();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                Printf("\r\n下行无数据超时重启 设置失败" + "\r\n");
            }
            str = "AT+PORTTIME=" + pFunction.PortTime;
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                Printf("\r\n 上行无数据超时重启，设置失败" + "\r\n");
            }
            str = "AT+CSTT=";
            // Sends the APN with an empty user name, an empty password and a trailing 0, for
            // example AT+CSTT="abc","","",0.
            str = str + "\"" + pFunction.APNpoint + "\",\"\",\"\"," + 0.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                Printf("\r\n APN 设置失败" + "\r\n");
            }

            // AT+RCMDCLOUDEN is skipped when (int)equip is 0 and the version is below 384; every
            // other combination sends it.
            if ((int)equip == 0 && versionNumber < 384)
            {

            }
            else
            {
                str = "AT+RCMDCLOUDEN=" + pFunction.CboRCmdCloudEn.ToString();
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else
                {
                }
            }
            str = "AT+SENDID=" + pFunction.ChannelProcotol.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }
            str = "AT+CACHE=" + pFunction.CacheSaveMode.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }
            // Sends both report switches in one command, connection report first and then AT Ready
            // report.
            str = "AT+AUTOSTATUS=" + pFunction.ConnectReport.ToString() + "," + pFunction.ATReadyReport.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }

            str = "AT+RESTIME=" + pFunction.RestarTime;
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }
            // AT+DTUPACKET is sent for every device except DRANOVAN_LTE_363E from version 132 on.
            if ((versionNumber < 132 && equip == eName.DRANOVAN_LTE_363E) || equip != eName.DRANOVAN_LTE_363E)
            {
                str = "AT+DTUPACKET=" + pFunction.packetTime + "," + pFunction.packetLen;
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else
                {
                }
            }
            // Configures the second serial port. The work mode comes first, the baud index goes
            // through GetBaudRate, and data length, parity and stop bits are sent as raw indices.
            str = "AT+UART2CFG=" + pFunction.SerialPort2WorkMode.ToString() + "," + GetBaudRate(pFunction.SerialPort2BaudRate).ToString() + "," + pFunction.SerialProt2DataLen.ToString() + "," + pFunction.SerialPort2Parity.ToString() + "," + pFunction.SerialPort2Stopbit.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }

            // Certificate commands go only to firmware above version 398. The first command sends
            // zeros and an empty quoted text, before any chunks are uploaded.
            if (versionNumber > 398)
            {
                str = "AT+CERTIFICATE=" + 0.ToString() + "," + 0.ToString() + "," + 0.ToString() + ",\"\"";
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else
                {
                }
                // When a certificate mode is chosen, four texts are uploaded in order with type
                // codes 1 to 4: CA certificate, client certificate, key and password.
                if (pFunction.AcrtCombox != 0)
                {
                    //0，文本 ；1，ca根证书，2，客户端密码，3公共钥匙，4，密码
                    string certText = pFunction.CacrtTextbox;
                    int certTextLen = certText.Length;
                    int certLen;

                    while (certTextLen > 0)
                    {
                        // Each command carries at most 800 characters plus its length. A
                        // 1900-character text goes out as three commands of 800, 800 and 300; an
                        // empty text sends none.
                        certLen = certTextLen > 800 ? 800 : certTextLen;
                        str = "AT+CERTIFICATE=" + pFunction.AcrtCombox.ToString() + "," + 1.ToString() + "," + certLen.ToString() + ",\"" + certText.Substring(0, certLen) + "\"";
                        SerialPortWrite(str, true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                        }
                        else
                        {
                        }
                        // Cuts the sent part off the front of the text. When nothing remains, the
                        // loop stops with break instead of looping again on the same text.
                        if (certTextLen - certLen > 0)
                        {
                            certText = certText.Substring(certLen, certTextLen - certLen);
                            certTextLen = certTextLen - certLen;
                        }
                        else
                            break;
                    }
                    // This extra wait follows each upload loop and sends nothing itself; it only
                    // waits for another OK.
                    if (AtCmdIsOK("OK", waitTime))//waitTime
                    {
                    }
                    else
                    {
                    }

                    // Client certificate text, sent in 800-character chunks with type code 2.
                    string certText1 = pFunction.CertTextbox;
                    int certTextLen1 = certText1.Length;
                    while (certTextLen1 > 0)
                    {
                        certLen = certTextLen1 > 800 ? 800 : certTextLen1;
                        str = "AT+CERTIFICATE=" + pFunction.AcrtCombox.ToString() + "," + 2.ToString() + "," + certLen.ToString() + ",\"" + certText1.Substring(0, certLen) + "\"";
                        SerialPortWrite(str, true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                        }
                        else
                        {
                        }
                        if (certTextLen1 - certLen > 0)
                        {
                            certText1 = certText1.Substring(certLen, certTextLen1 - certLen);
                            certTextLen1 = certTextLen1 - certLen;
                        }
                        else
                            break;
                    }
                    if (AtCmdIsOK("OK", waitTime))//waitTime
                    {
                    }
                    else
                    {
                    }

                    // Key text, sent in 800-character chunks with type code 3.
                    string certText2 = pFunction.KeyTextbox;
                    int certTextLen2 = certText2.Length;
                    while (certTextLen2 > 0)
                    {
                        certLen = certTextLen2 > 800 ? 800 : certTextLen2;
                        str = "AT+CERTIFICATE=" + pFunction.AcrtCombox.ToString() + "," + 3.ToString() + "," + certLen.ToString() + ",\"" + certText2.Substring(0, certLen) + "\"";
                        SerialPortWrite(str, true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                        }
                        else
                        {
                        }
                        if (certTextLen2 - certLen > 0)
                        {
                            certText2 = certText2.Substring(certLen, certTextLen2 - certLen);
                            certTextLen2 = certTextLen2 - certLen;
                        }
                        else
                            break;
                    }
                    if (AtCmdIsOK("OK", waitTime))//waitTime
                    {
                    }
                    else
                    {
                    }

                    // Password text, sent in 800-character chunks with type code 4.
                    string certText3 = pFunction.PasswordTextbox;
                    int certTextLen3 = certText3.Length;
                    while (certTextLen3 > 0)
                    {
                        certLen = certTextLen3 > 800 ? 800 : certTextLen3;
                        str = "AT+CERTIFICATE=" + pFunction.AcrtCombox.ToString() + "," + 4.ToString() + "," + certLen.ToString() + ",\"" + certText3.Substring(0, certLen) + "\"";
                        SerialPortWrite(str, true);
                        if (AtCmdIsOK("OK", waitTime))
                        {
                        }
                        else
                        {
                        }
                        if (certTextLen3 - certLen > 0)
                        {
                            certText3 = certText3.Substring(certLen, certTextLen3 - certLen);
                            certTextLen3 = certTextLen3 - certLen;
                        }
                        else
                            break;
                    }
                    if (AtCmdIsOK("OK", waitTime))//waitTime
                    {
                    }
                    else
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Configures one channel. The parameter hides the field of the same name, so every line
        /// here uses the passed slot, and the channel number sent to the device is the index plus 1
        /// (index 0 is sent as 1). Common settings go first, then the work mode picks one parameter
        /// method.
        /// </summary>
        private void SetSocket1Handle(int chanCtrlIndex)
        {
            string str = "";
            str = "";
            // Work mode 8 (websocket) is the only mode gated by firmware version. A model and
            // version below its limit records an error and returns, so no other setting of this
            // channel is sent.
            if (chanParmArry[chanCtrlIndex].workmode1 != 8)
            {
                str += "AT+DTUMODE=" + chanParmArry[chanCtrlIndex].workmode1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else
                {
                    strError += (" 通道" + (chanCtrlIndex + 1) + " 工作模式 设置失败 " + "\r\n");
                }
            }
            else
            {
                // Limits for websocket: 417 when (int)equip is 0, and 114 for DRANOVAN_LTE_363E
                // and for E39. Other models send the mode at any version.
                if (((int)equip == 0 && versionNumber < 417)
                    )
                {
                    strError += " \r\n该软件版本不支持websocket" + "\r\n";
                    return;
                }
                else if (equip == eName.DRANOVAN_LTE_363E && versionNumber < 114)
                {
                    strError += " \r\n该软件版本不支持websocket" + "\r\n";
                    return;
                }
                else if (equip == eName.E39 && versionNumber < 114)
                {
                    strError += " \r\n该软件版本不支持websocket" + "\r\n";
                    return;
                }
                str += "AT+DTUMODE=" + chanParmArry[chanCtrlIndex].workmode1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else
                {
                    strError += (" 通道" + (chanCtrlIndex + 1) + " 工作模式 设置失败 " + "\r\n");
                }
            }
            str = "";
            // Convert.ToInt32 turns the boolean switch into 1 or 0 for the command.
            str = "AT+TCPMODBUS=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPModbus1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                strError += (" 通道" + (chanCtrlIndex + 1) + " TCPModbus 设置失败 " + "\r\n");
            }

            str = "";
            str = "AT+TCPHEX=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPHex1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
                strError += (" 通道" + (chanCtrlIndex + 1) + " TCPHex 设置失败 \r\n");
            }

            // Register settings are sent for every work mode, before the mode-specific ones.
            SetSocket1_Register_Parmeter(chanCtrlIndex);

            // Modes 0 and 1 share the DTU settings and modes 3 and 4 share the cloud settings. A
            // value outside 0–8 sends nothing mode-specific.
            switch (chanParmArry[chanCtrlIndex].workmode1)
            {
                case 0:
                case 1:
                    SetSocket1_DTU_Parmeter(chanCtrlIndex);
                    break;
                case 2:
                    SetSocket1_MQTT_Parmeter(chanCtrlIndex);
                    break;
                case 3:
                case 4:
                    SetSocket1_Cloud_Parmeter(chanCtrlIndex);
                    break;
                case 5:
                    SetSocket1_Http_Parmeter(chanCtrlIndex);
                    break;
                case 6:
                    SetSocket1_ALY_Parmeter(chanCtrlIndex);
                    break;
                case 7:
                    SetSocket1_ONENET_Parmeter(chanCtrlIndex);
                    break;
                case 8:
                    SetSocket1_WEBSOCKET_Parmeter(chanCtrlIndex);
                    break;
            }
        }
        /// <summary>
        /// Sends the channel's main server and, if enabled, its backup server, then the backup
        /// switches of all channels and the channel's SSL switch. Spaces are removed from the
        /// address and port, so slot 0 with link mode 0 gives
        /// AT+DSCADDR=1,"tcp","&lt;ip&gt;",&lt;port&gt;; any nonzero link mode is sent as "udp".
        /// </summary>
        private void SetSocket1_DTU_Parmeter(int chanCtrlIndex)
        {
            string str = "";
            str = "AT+DSCADDR=" + (chanCtrlIndex + 1).ToString() + ",\"" + (chanParmArry[chanCtrlIndex].dtulinkmode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].targetip1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].targetport1.Replace(" ", "");
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else { strError += (" 通道" + (chanCtrlIndex + 1) + " 目标ip 设置失败 \r\n"); }

            // The backup address is sent only when ReserveMode1 is exactly 1.
            if (chanParmArry[chanCtrlIndex].ReserveMode1 == 1)
            {
                str = "AT+DSC2ADDR=" + (chanCtrlIndex + 1).ToString() + ",\"" + (chanParmArry[chanCtrlIndex].ReserveLinkMode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].ReserveIP1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].ReservePort1.Replace(" ", "");
                SerialPortWrite(str, true);
                if (AtCmdIsOK("OK", waitTime))//waitTime
                {
                }
                else { strError += (" 通道" + (chanCtrlIndex + 1) + " 目标ip 设置失败 "+"\r\n"); }
            }

            // Sends the backup switch of all four channels in one command, for example
            // AT+SECSERVER=1,0,0,1. Values for the other three channels come from their stored
            // slots, which hold what was last saved from their pages.
            str = "AT+SECSERVER=" + chanParmArry[0].ReserveMode1.ToString() + "," + chanParmArry[1].ReserveMode1.ToString() + "," + chanParmArry[2].ReserveMode1.ToString() + "," + chanParmArry[3].ReserveMode1.ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else
            {
            }


            // The SSL switch is sent with this channel's number, as in every other channel command
            // here.
            str = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(str, true);
            if (AtCmdIsOK("OK", waitTime))//waitTime
            {
            }
            else { strError += (" 通道" + (chanCtrlIndex + 1) + " SSL 设置失败 " + "\r\n"); }
        }
        #endregion
    }
}
