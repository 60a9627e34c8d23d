/*
 * A Windows Forms tool that configures a cellular serial-to-network module over a serial port
 * using AT commands. The user picks a page through six labels: indexes 0 to 3 are channel pages, 4
 * is a data-point page and 5 is a general page. Each channel's settings are kept in chanParmArry
 * while another page is shown. "Save config" starts a worker thread that reads the current page
 * back from its control and sends one AT command per setting. It then sends AT&W. The command
 * helpers share strComRecv, which AtCmdIsOK polls for "OK" or "ERROR", and strError, which
 * collects per-channel failures and is printed once the run ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text.RegularExpressions;
using TALVEBEX.Properties;

namespace TALVEBEX
{
    public partial class LTE364_S2 : System.Windows.Forms.Form
    {
        #region Private variable
        Regex regex;
        Match match;

        Thread thdTrigger;
        Thread myThread;
        Thread eventThread;
        EquipList_CAN500 equipList;
        PublicFunctionClass_892F pFunction;
        DataCollectClass dataCollect;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
 
        private UserControl2_892F pUControl;
        #endregion

        #region SetBaudRate parameter
        /// <summary>
        /// Default serial-port settings held as combo-box indexes rather than raw values;
        /// millisecond keeps its own default of 3500.
        /// </summary>
        public int comboBox_baud = 8;
        public int comboBox_parity = 0;
        public int comboBox_stop_bit = 0;
        public int comboBox_data_len = 1;
        public int millisecond = 3500;
        #endregion
        /// <summary>
        /// One entry per channel, matching the four-slot layout of chanParmArry.
        /// </summary>
        ComboBox[] ALYServerModeBox = new ComboBox[4];
        TextBox[] ALYServerIPBox = new TextBox[4];
        TextBox[] ALYServerPortBox = new TextBox[4];
        #region Private Field
        bool closing = false;           
        bool listening = false;	       
        #endregion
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
        private SerialPort serialPort1;
        private Panel panel_comport;
        private Button RefreshPortButton;
        private ComboBox comboBox_comstop;
        private ComboBox comboBox_comdata;
        private ComboBox comboBox_comparity;
        private ComboBox comboBox_combaud;
        private ComboBox comboBox_comport;
        public Label button1;
        private Label labelpublic;
        private Button button3;
        private UserControl3 dataPoint1;
        private UserControl1 chanControl;
        /// <summary>
        /// Starts at -999 so every "versionNumber &lt; N" check in the setters holds until a real
        /// version is stored; with the start value, the version-gated commands are skipped or
        /// refused.
        /// </summary>
        int versionNumber = -999;
        private Button label1;
        /// <summary>
        /// Together with versionNumber, this decides which optional commands are sent and whether
        /// websocket mode is allowed.
        /// </summary>
        private eName equip = eName.TAS_LTE_363;
        private Button label2;

        #region Private Field
        bool addNewLine = false;        
        /// <summary>
        /// Save_Config_Click refuses to start a configuration run while this is false.
        /// </summary>
        bool isSerialPortOpen = false;  
        /// <summary>
        /// Polled by AtCmdIsOK for "OK" or "ERROR" and echoed by its finally block; the wait loop
        /// never writes it, so it only changes if another thread updates it.
        /// </summary>
        string strComRecv = "";	
        #endregion
        /// <summary>
        /// Cleared at the start of each StartSetParam run, appended to by the channel setters, and
        /// printed in one block in StartSetParam's finally.
        /// </summary>
        string strError = "";
        int chanNum = 4;
        /// <summary>
        /// Index of the page currently shown: 0 to 3 are channels, 4 is the data-point page and 5
        /// is the general page. PortSelectedChange uses values below 4 to decide whether the
        /// channel control's contents must be copied back into chanParmArry before leaving the
        /// page.
        /// </summary>
        int chanCtrlIndex = 4;
        /// <summary>
        /// One parameter set per channel; index n is sent to the device as channel n+1.
        /// </summary>
        ChannelParameterClass1[] chanParmArry = new ChannelParameterClass1[4];
        int dPIndex = 0;
        public int uart1 = 0;
        public int uart2 = 0;
        public bool isclose = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Builds the form, makes sure all four channel slots hold an object, and sets the title
        /// and icon according to MyConfig.UnMarkProduct.
        /// </summary>
        public LTE364_S2()
        {
            InitializeComponent();
            // Filling the array here keeps later code from meeting null slots even before ParmLoad
            // runs.
            for (int i = 0; i < 4; i++)
            {
                if (chanParmArry[i] == null)
                    chanParmArry[i] = new ChannelParameterClass1();
            }

            if (MyConfig.UnMarkProduct)
            {
                this.Text = "Tool LTE-364-S2 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                this.Icon = Resources.UnMark1;
                Taobao.Visible = false;
                FAE.Visible = false;
            }
            else
            {
                this.Icon = Resources.jalnonex;
                this.Text = "TAS-LTE-364-S2 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);               
            }
        }

        #region Main Form Load and close
        /// <summary>
        /// Subscribes this form's handlers to the general-page control's events before loading the
        /// saved settings and pages.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            this.pUControl.Frm363GetVersion += GetVersion;
            this.pUControl.Frm363GetDeviceID += GetDeviceID;
            this.pUControl.Frm363GetIMEI += GetIMEI;
            this.pUControl.Frm363GetICCID += GetICCID;
            this.pUControl.Frm363GetIMSI += GetIMSI;
            this.pUControl.Frm363GetCSQ += GetCSQ;
            ParmLoad();          
        }
        //加载窗体
        private void ParmLoad()
        {
            // Any exception in this block shows a message and ends the process through
            // Environment.Exit, so a bad saved setting stops the tool at startup.
            try
            {
                // Restores the last saved port settings as combo indexes; an index that is out of
                // range for its combo throws and reaches the catch below.
                comboBox_combaud.SelectedIndex = Settings.Default.comboBox_combaud_363_Save;
                comboBox_comparity.SelectedIndex = Settings.Default.comboBox_comparity_363_Save;
                comboBox_comdata.SelectedIndex = Settings.Default.comboBox_comdata_363_Save;
                comboBox_comstop.SelectedIndex = Settings.Default.comboBox_comstop_363_Save;
                // Each channel's Modbus cache list is initialised here, after the constructor has
                // already filled any empty slots.
                for (int i = 0; i < 4; i++)
                {
                    if (chanParmArry[i] == null)
                    {
                        chanParmArry[i] = new ChannelParameterClass1();
                    }
                    // Runs on every load, including for slots the constructor created, so every
                    // channel starts with an initialised cache list.
                    chanParmArry[i].ModbusCacheListInit();
                }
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
                // Channel 1's data is loaded into the channel control even though the general page
                // is the one shown first.
                chanControl.RefreshControl(chanParmArry[0]);
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);
                // Set to 5 so the first switch away from the general page does not copy the hidden
                // channel control back over chanParmArry.
                chanCtrlIndex = 5;
                chanControl.Visible = false;
                pUControl.Visible = true;
                dataPoint1.Visible = false;
                LabelBackColorChange(chanCtrlIndex);
                // Fixed usage instructions in the receive box, shown until the port delivers data:
                // choose the port (default 9600,8,N,1), wait for "AT Ready", read the parameters,
                // then configure and restart.
                textBox_comrev.Text = "1、请点击左上角\"▼\"图标，选择正确串口号和串口参数，设备默认串口参数为9600,8,N,1。"
                    + "\r\n\r\n2、打开串口后，设备上电后约25秒左右会在接收文本框中显示\"AT Ready\"，如果没有上报则返回第一步，并确认串口线是否正确连接。"
                    + "\r\n\r\n3、接收文本框显示\"AT Ready\"之后，先点击获取参数，读出模块默认参数后再进行配置。"
                    + "\r\n\r\n注意：\"一键配置参数\"仅配置选中页参数；所有参数配置完成后，请点击\"重启设备\"。";
                // Lists the serial ports present on the machine and selects the first one; with no
                // ports the combo stays empty and unselected.
                foreach (string com in SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(com);
                    comboBox_comport.SelectedIndex = 0;
                }

            }
            catch (Exception ex)
            {
                // The leading line break separates the method name from the exception text in the
                // dialog.
                MessageBox.Show("\r\nParmLoad" + ex.Message.ToString());
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// Highlights the label for the given page index (0 to 3 channels, 4 data points, 5 general
        /// page) and resets the other five to the normal control colour.
        /// </summary>
        private void LabelBackColorChange(int index)
        {
            switch (index)
            {
                case 0:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 1:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;

                case 2:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 3:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 4:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case 5:
                    this.labelchannel1.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel2.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel3.BackColor = System.Drawing.SystemColors.Control;
                    this.labelchannel4.BackColor = System.Drawing.SystemColors.Control;
                    this.labeldatapoint.BackColor = System.Drawing.SystemColors.Control;
                    this.labelpublic.BackColor = System.Drawing.SystemColors.ActiveCaption;
                    break;
                // Any other index leaves all label colours unchanged.
                default:
                    break;
            }
        }
        /// <summary>
        /// Stores the four port combo indexes in the user settings; StartSetParam calls this in its
        /// finally block, so they are saved after every configuration run.
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                Settings.Default.comboBox_combaud_363_Save = comboBox_combaud.SelectedIndex;
                Settings.Default.comboBox_comparity_363_Save = comboBox_comparity.SelectedIndex;
                Settings.Default.comboBox_comdata_363_Save = comboBox_comdata.SelectedIndex;
                Settings.Default.comboBox_comstop_363_Save = comboBox_comstop.SelectedIndex;
                // Any failure while saving is swallowed, so a save error never interrupts the
                // caller.
                Settings.Default.Save();
            }
            catch (System.Exception)
            {
                //intended not to raise an error   
            }
        }
        #endregion
        /// <summary>
        /// While true, PortSelectedChange returns at once, so page clicks cannot change pages or
        /// chanParmArry.
        /// </summary>
        private bool IsSReadParm = false;
        /// <summary>
        /// Switches the visible page. When leaving a channel page it first copies the channel
        /// control's contents into chanParmArry, which keeps unsaved edits when the user moves
        /// between channels.
        /// </summary>
        private void PortSelectedChange(int selected)
        {
            // Ignored completely while a parameter read is flagged, so the shown page and
            // chanParmArry stay as they are.
            if (IsSReadParm) return;
            if (selected < 4)
            {
                // chanCtrlIndex still holds the page being left; values 4 and 5 are not channel
                // pages and have nothing to copy back.
                if (chanCtrlIndex < 4)
                {                        
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }                
                // A single control serves all four channels, so it is refilled from the slot of
                // the channel being selected. For example, going from channel 1 to channel 3 saves
                // slot 0 and then loads slot 2.
                chanControl.RefreshControl(chanParmArry[selected]);
                chanCtrlIndex = selected;
                chanControl.Visible = true;
                pUControl.Visible = false;
                dataPoint1.Visible = false;
                // The channel page is resized and moved to the same origin (0, 85) that the other
                // two pages use.
                chanControl.SetchanControlHight();
                chanControl.Location = new Point(0, 85);
            }
            else if (selected == 4)
            {
                if (chanCtrlIndex < 4)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                dataPoint1.GetControl();
                chanCtrlIndex = selected;
                chanControl.Visible = false;
                pUControl.Visible = false;
                dataPoint1.Visible = true;
                dataPoint1.Location = new Point(0, 85);
            }
            else if (selected == 5)
            {
                if (chanCtrlIndex < 4)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                pUControl.GetControl();
                chanCtrlIndex = selected;
                chanControl.Visible = false;
                pUControl.Visible = true;
                dataPoint1.Visible = false;
                pUControl.Location = new Point(0, 85);
               
            }
            // The highlight follows the requested index even when it is outside 0 to 5; in that
            // case LabelBackColorChange changes nothing.
            LabelBackColorChange(selected);
        }

        /// <summary>
        /// Each label click maps to one page index. BeginInvoke queues the switch on the UI thread
        /// when the handler runs on another thread and does not wait for it; otherwise the switch
        /// runs directly.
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
        /// Page 0, the first channel.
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

        /// <summary>
        /// Page 1, the second channel.
        /// </summary>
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

        /// <summary>
        /// Page 2, the third channel.
        /// </summary>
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

        /// <summary>
        /// Page 3, the fourth channel.
        /// </summary>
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

        /// <summary>
        /// Page 4, the data-point page.
        /// </summary>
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
        #region AtCmdIsOK() informs the caller whether the command is executed normally.
        /// <summary>
        /// Blocks the calling thread and polls strComRecv every 100 ms. It returns true when the
        /// text contains "OK" and false when it contains "ERROR". It also returns false once no
        /// bytes have been waiting on the port for more than 3000 ms, or after 900 polls (about 90
        /// seconds).
        /// </summary>
        private bool AtCmdIsOK(string cmpStr, int time)
        {
            try
            {
                // The silence timer restarts each time the port reports unread bytes. A reply that
                // keeps trickling in therefore extends the wait, while a silent port gives up
                // after 3 seconds.
                int waitTime = 3000;
                int i = 0;
                DateTime dtNow = DateTime.Now;
                // i grows by 100 per pass, so this bounds the loop at 900 passes whatever the
                // timer does.
                while (i < 90000)
                {
                    // Checked before the text test. A response already fully in strComRecv is
                    // still found on the same pass, because the timeout branch only fires when no
                    // bytes are waiting and 3 seconds have passed.
                    if (serialPort1.BytesToRead > 0)
                    {
                        dtNow = DateTime.Now;
                    }
                    else if ((DateTime.Now - dtNow).TotalMilliseconds > waitTime)
                    {
                        // Silence beyond the wait time counts as failure even if strComRecv holds
                        // partial text.
                        return false;
                    }
                    // "OK" is tested before "ERROR", so text that contains both is treated as
                    // success.
                    if (strComRecv.Contains("OK"))
                    {
                        return true;
                    }
                    else if (strComRecv.Contains("ERROR"))
                    {
                        return false;
                    }
                    // Gives the receiving side 100 ms between polls; the loop holds this thread,
                    // never the UI thread, when called from the worker.
                    Thread.Sleep(100);
                    i += 100;
                }
                // Reached only after 900 polls without any result.
                return false;

            }
            catch (System.Exception ex)
            {
                Printf("AtcmdIsOK" + ex.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including exceptions. When waitReturn is set, it clears the
                // flag and echoes the received text once, coloured by its result: ERROR in the
                // default colour, OK in lime, anything else in the window text colour.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (this.strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(this.strComRecv);
                    }
                    else if (this.strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(this.strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(this.strComRecv, System.Drawing.SystemColors.WindowText);
                    }
                }
            }
        }
        #endregion
        #region Write the selected page's parameters to the device and save them
        /// <summary>
        /// Starts one configuration run on a worker thread so that the AT exchanges, which block
        /// for seconds, do not freeze the form.
        /// </summary>
        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one run at a time: a second click while the worker is running does nothing.
                if (isThreadAlive)
                {
                    return;
                }
                if (!this.isSerialPortOpen)
                {
                    this.Printf("未打开串口\r\n");
                    return;
                }
                // The flag is set and the button disabled before the thread starts, so a quick
                // double click cannot launch two workers. StartSetParam's finally clears both.
                isThreadAlive = true;
                LoadLabelEnabled(button1, false);
                myThread = new Thread(new ThreadStart(StartSetParam));
                myThread.Start();
            }
            catch (ThreadAbortException)
            {
                //intended not to raise an error   
            }
            catch (Exception ex)
            {
                Printf("r\n Save_Config_Click error" + ex.ToString());
            }
        }
        /// <summary>
        /// Worker-thread body of a save. It enters configuration mode, reads the version, takes the
        /// shown page's values from its control on the UI thread, sends that page's AT commands and
        /// then AT&amp;W. It reports the result and any collected errors at the end.
        /// </summary>
        private void StartSetParam()
        {
            try
            {
                // Cleared here so errors from an earlier run are not reported again.
                strError = "";//Record the error information and report it when the configuration is completed
                // Without configuration mode nothing is sent. The early return still passes
                // through finally, which clears the busy flag, saves the port settings and
                // re-enables the button.
                if (!GointoAT())
                {
                    Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                    return;
                }
                // A failed version read is only recorded, and the run continues. versionNumber may
                // then keep its start value, which turns off the version-gated commands below.
                if (!AskVersion())
                {
                    strError += "\r\n 读取 版本信息 错误\r\n";
                }
                int pageIndex = 0;
                // The controls must be read on the UI thread. Invoke waits for the delegate, so
                // pageIndex and the copied parameters are ready before the next line runs.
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
                // The page shown when the button was pressed decides what is written; only that
                // page's settings are sent in this run.
                if (pageIndex < 4)
                {
                    int socketIndex = pageIndex;
                    SetSocket1Handle(socketIndex);
                    // Sent after every per-channel command, whether or not those commands
                    // succeeded; its own OK, checked within 3000 ms, decides the success or
                    // failure message.
                    SerialPortWrite("AT&W", true);
                    if (WaitStr("OK", 3000))
                    {
                        Printf("\r\n保存参数 成功\r\n", System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败\r\n");
                    }
                }

                else if (pageIndex == 4)
                {
                    // The data-point page sends two groups of commands before the same AT&W step.
                    SetJsonPanelHandle();
                    SetPollPanelHandle();

                    SerialPortWrite("AT&W", true);
                    if (WaitStr("OK", 3000))
                    {
                        Printf("\r\n保存参数 成功\r\n", System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败\r\n");
                    }
                }
                else if (pageIndex == 5)
                {
                    SetFirstPageHandle();
                    SerialPortWrite("AT&W", true);
                    if (WaitStr("OK", 3000))
                    {
                        Printf("\r\n保存参数 成功\r\n", System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败\r\n");
                    }
                }
            }
            catch (ThreadAbortException)
            {
                //intended not to raise an error   
            }
            catch (System.Exception ex)
            {
                Printf("\r\n StartSetParam：" + ex.ToString());
            }
            finally
            {
                // Always runs, so the button comes back and a new run can start even after an
                // exception or an early return.
                isThreadAlive = false;
                if (strError != "")
                {
                    Printf(strError);
                }
                // Saves the port combo indexes after every run, whether it succeeded or not.
                SaveParmeter();
                LoadLabelEnabled(button1, true);
            }
        }
        /// <summary>
        /// Sends the device's own serial settings as AT+UARTCFG=baud,databits,parity,stopbits. Only
        /// the baud is converted from its combo index through GetBaudRate; the other three are sent
        /// as the raw indexes held in pFunction. The result is AtCmdIsOK's verdict.
        /// </summary>
        private bool SetUartInformation()
        {
            //AT+UARTCFG=baud,databit,parity,stopbit Serial port parameter setting
            string SetCmd = "AT+UARTCFG=" + GetBaudRate(pFunction.comboBox_baud).ToString() + ","
                + pFunction.comboBox_data_len.ToString() + ","
                + pFunction.comboBox_parity.ToString() + ","
                + pFunction.comboBox_stop_bit.ToString();
            SerialPortWrite(SetCmd, true);
            // True only if the module replies OK; otherwise SetFirstPageHandle prints its own
            // failure line.
            if (AtCmdIsOK("OK", 2500))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends the general page's settings as a fixed sequence of AT commands. A failed step
        /// never stops the sequence. The first six steps print a failure line, and the later steps'
        /// replies are waited for but their failures are not reported.
        /// </summary>
        private void SetFirstPageHandle()
        {
            //Serial port parameter setting
            if (!SetUartInformation())
            {
                // Printed at once, not collected in strError, so it appears before the later
                // commands' output.
                Printf("\r\n串口信息设置失败\r\n");
            }

            //Setting device ID
            string SetCmd = "AT+DEVICEID=\"" + pFunction.DeviceID + "\"";
            // The device ID is sent inside quotes exactly as entered, with no trimming.
            SerialPortWrite(SetCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                Printf("\r\n设备ID  设置失败\r\n");
            }

            //Setting DSCTIME
            SetCmd = "AT+DSCTIME=";
            // Trimmed, so spaces around the number in the text box are not sent.
            SetCmd += pFunction.textBox_Dsctime.Trim();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\nDSCTIME 设置失败\r\n");
            }


            //Set reconnect time
            SetCmd = "AT+RELINKTIME=" + pFunction.RelinkTime;
            // RelinkTime is appended untrimmed, unlike DSCTIME and ACKTIME.
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n重连接时间 设置失败\r\n");
            }


            //Set the downlink no-data timeout restart
            SetCmd = "AT+ACKTIME=";
            SetCmd += pFunction.AckTime.Trim();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n下行无数据超时重启 设置失败\r\n");
            }


            SetCmd = "AT+PORTTIME=" + pFunction.PortTime;
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n 上行无数据超时重启，设置失败\r\n");
            }


            //Set APN
            SetCmd = "AT+CSTT=";
            // Sends three quoted APN fields and the encryption mode number, for example
            // AT+CSTT="apn","user","pass",0 when the mode value is 0.
            SetCmd += "\"" + pFunction.APNpoint + "\",\"" + pFunction.APNaccount + "\",\"" + pFunction.APNPassword + "\"," + pFunction.APNEncryptionMode.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1800))
            {

            }
            else
            {
                Printf("\r\n APN 设置失败\r\n");
            }
            // AT+RCMDCLOUDEN is skipped only for a TAS_LTE_363 below version 384; every other
            // model gets it at any version, and its reply is waited for but not reported.
            if (equip == eName.TAS_LTE_363 && versionNumber < 384)
            {

            }
            else
            {
                SetCmd = "AT+RCMDCLOUDEN=" + pFunction.CboRCmdCloudEn.ToString();
                SerialPortWrite(SetCmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
            }
            // From here on each reply is awaited, so a slow device still holds the sequence, but
            // failures are not reported.
            SetCmd = "AT+SENDID=" + pFunction.ChannelProcotol.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }

            SetCmd = "AT+CACHE=" + pFunction.CacheSaveMode.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            SetCmd = "AT+AUTOSTATUS=" + pFunction.ConnectReport.ToString() + "," + pFunction.ATReadyReport.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            SetCmd = "AT+RESTIME=" + pFunction.RestarTime;
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            SetCmd = "AT+UART2CFG=" + pFunction.SerialPort2WorkMode.ToString() + "," + GetBaudRate(pFunction.SerialPort2BaudRate).ToString() + "," + pFunction.SerialProt2DataLen.ToString()
                + "," + pFunction.SerialPort2Parity.ToString() + "," + pFunction.SerialPort2Stopbit.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            // Packs six GPS flags into one number, bit 0 for GPS0 up to bit 5 for GPS5. If GPS0
            // and GPS2 convert to 1 and the rest to 0, the result is 1 | 4 = 5.
            int RTU_Reserved = 0;
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS0);
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS1) * 2;
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS2) * 4;
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS3) * 8;
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS4) * 16;
            RTU_Reserved |= Convert.ToInt32(pFunction.GPS5) * 32;

            // GPS7 comes before GPS6 in the command, so the field order differs from the
            // numbering.
            SetCmd = "AT+GPSCFG=" + RTU_Reserved.ToString() + "," + pFunction.GPS7 + "," + pFunction.GPS6 + "," + pFunction.GPS8.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }

        }

        /// <summary>
        /// Writes one channel's settings. It sends the work mode, then the TCP Modbus and TCP hex
        /// switches, then the heartbeat and register packets, and then the mode-specific parameters
        /// chosen by workmode1. The parameter is the 0-based array index; every command carries it
        /// as index + 1.
        /// </summary>
        private void SetSocket1Handle(int chanCtrlIndex)
        {
            //Set the operating mode
            string SetCmd = "";
            SetCmd = "";
            // Modes other than 8 are sent without any version check; mode 8 goes through the model
            // and version checks below.
            if (chanParmArry[chanCtrlIndex].workmode1 != 8)
            {
                SetCmd = "AT+DTUMODE=" + chanParmArry[chanCtrlIndex].workmode1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(SetCmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
                else
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 工作模式 设置失败 \r\n";
                }
            }
            else
            {
                // Websocket needs a minimum version per model. If the check fails, the method
                // returns at once, so none of this channel's other commands are sent, and only a
                // note is left in strError.
                if (equip == eName.TAS_LTE_363 && versionNumber < 417)
                {
                    strError += " \r\n该软件版本不支持websocket\r\n";
                    return;
                }
                if (equip == eName.TAS_LTE_363E && versionNumber < 114)
                {
                    strError += " \r\n该软件版本不支持websocket\r\n";
                    return;
                }
                if (equip == eName.E39 && versionNumber < 114)
                {
                    strError += " \r\n该软件版本不支持websocket\r\n";
                    return;
                }
                SetCmd = "AT+DTUMODE=" + chanParmArry[chanCtrlIndex].workmode1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(SetCmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
                else
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 工作模式 设置失败 \r\n";
                }
            }
            //Set the Modbus TCP data to Modbus RTU data function
            SetCmd = "";
            // The boolean setting is sent as 0 or 1 followed by the 1-based channel number; for
            // the first channel with the option on, the command ends in "=1,1".
            SetCmd = "AT+TCPMODBUS=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPModbus1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " TCPModbus 设置失败 \r\n";
            }
            //Set the Modbus TCP conversion hex parameter function
            SetCmd = "";
            SetCmd = "AT+TCPHEX=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPHex1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " TCPHex 设置失败 \r\n";
            }
            // Heartbeat and register settings are sent for every work mode, before the
            // mode-specific block.
            SetSocket1_Register_Parmeter(chanCtrlIndex);
            // Modes 0 and 1 share the plain socket setter and modes 3 and 4 share one cloud
            // setter. Any value outside 0 to 8 sends no mode-specific parameters.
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
                default:
                    break;
            }
        }
        /// <summary>
        /// Sends a channel's socket target and, when its backup server is enabled, the backup
        /// target as well. It also sends the backup flags for all four channels and, from version
        /// 138 on, the SSL switch.
        /// </summary>
        private void SetSocket1_DTU_Parmeter(int chanCtrlIndex)
        {
            //Setting relational parameters
            string SetCmd = "AT+DSCADDR=" + (chanCtrlIndex + 1).ToString() + ",\""
                + (chanParmArry[chanCtrlIndex].dtulinkmode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].targetip1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].targetport1.Replace(" ", "");
            // The command takes the form AT+DSCADDR=n,"tcp"|"udp","host",port. Link mode 0 gives
            // tcp and any other value gives udp, and all spaces are removed from host and port
            // before sending.
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 目标ip 设置失败 \r\n";
            }
            // The second address is sent only when ReserveMode1 is 1; any other value leaves the
            // device's backup address unchanged.
            if (chanParmArry[chanCtrlIndex].ReserveMode1 == 1)//如果选择二级模式
            {
                SetCmd = "AT+DSC2ADDR=" + (chanCtrlIndex + 1).ToString() + ",\"" + (chanParmArry[chanCtrlIndex].ReserveLinkMode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].ReserveIP1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].ReservePort1.Replace(" ", "");
                SerialPortWrite(SetCmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
                else
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 目标ip 设置失败 \r\n";
                }

            }
            // This command carries the backup flags of all four channels at once, so saving one
            // channel also sends the flags stored for the other three. For example, with only
            // channel 1's flag set it sends 1,0,0,0.
            SetCmd = "AT+SECSERVER=" + chanParmArry[0].ReserveMode1.ToString() + "," + chanParmArry[1].ReserveMode1.ToString() + "," + chanParmArry[2].ReserveMode1.ToString() + "," + chanParmArry[3].ReserveMode1.ToString();
            SerialPortWrite(SetCmd, true);
            if (AtCmdIsOK("OK", 1000))
            {

            }
            //AT+MQTTSSL=<ssl_en>,<num>
            if (versionNumber < 138)
            {

            }
            else
            {
                // Sent only from version 138 on, and with no model check.
                SetCmd = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
                SerialPortWrite(SetCmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
                else
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
                }
            }
        }

        /// <summary>
        ///心跳和注册包
        /// </summary>
        private void SetSocket1_Register_Parmeter(int chanCtrlIndex)
        {
            // Builds AT+KEEPALIVE and AT+DTUID for one channel. Any failure is added to strError
            // and does not stop the run.
            string strcmd = "";
            string heartbeatdata = "";
            string registerdata = "";
            /*心跳*/
            if (chanParmArry[chanCtrlIndex].heartformat1 == 1)
            {
                // Format 1 treats the data as hex text, so spaces are removed; "AA BB" is sent as
                // "AABB". Any other format keeps the text as entered.
                heartbeatdata = chanParmArry[chanCtrlIndex].heart1.Replace(" ", "");
            }//Hex mode space is removed
            else
            {
                heartbeatdata = chanParmArry[chanCtrlIndex].heart1;
            }
            // Heartbeat interval, format number, quoted data and 1-based channel number, in that
            // order.
            strcmd = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1 + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].heartformat1).ToString()
                + ",\"" + heartbeatdata + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(strcmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }

            /*注册包*/
            if (chanParmArry[chanCtrlIndex].registformat1 == 1 || chanParmArry[chanCtrlIndex].registformat1 == 3)
            {
                // Formats 1 and 3 are both treated as hex, so their spaces are removed; the other
                // formats are sent as typed.
                registerdata = chanParmArry[chanCtrlIndex].registdata1.Replace(" ", "");
            }//Hex mode space is removed
            else
            {
                registerdata = chanParmArry[chanCtrlIndex].registdata1;
            }
            // Register mode, content type, format number, quoted data and 1-based channel number,
            // in that order; a failure is recorded against the channel in strError.
            strcmd = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString() + "," +
                             Convert.ToInt32(chanParmArry[chanCtrlIndex].registformat1).ToString() + ",\"" + registerdata + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(strcmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }


        }
        #endregion

    }
}
