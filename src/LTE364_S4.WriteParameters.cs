/*
 * Builds the configuration window for a two-channel serial device and restores the saved host
 * serial settings. It switches between four parameter pages and writes the shown page's values to
 * the device as AT commands on a background thread. The page now shown is kept in chanCtrlIndex: 0
 * and 1 are the channels, 2 is the data-point page and 3 is the public page. The values behind the
 * pages live in chanParmArry, dataCollect and pFunction, and are pulled from the page controls
 * before a page is left or written. Save_Config_Click starts StartSetParam, which calls GointoAT,
 * reads the current page on the UI thread, runs that page's Set methods and ends with AT&W.
 * Commands go out one at a time through SerialPortWrite and are confirmed by AtCmdIsOK or WaitStr,
 * because AtCmdIsOK judges every reply from the one shared strComRecv text.
 */
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.ComponentModel;

namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {
        Regex regex;   //Regex 对象为不可变（只读）。 
        Match match;

        Thread thdTrigger;
        Thread myThread;
        Thread eventThread;
        EquipList_CAN500 equipList;
        /// <summary>
        /// Data objects behind the public page (pFunction) and the data-point page (dataCollect).
        /// ParmLoad creates them when they are null, and StartSetParam replaces them with the
        /// values read back from the page controls.
        /// </summary>
        PublicFunctionClass_892F pFunction;
        DataCollectClass dataCollect;
        BackgroundWorker backgroundWorker1;
        UserControl2_892F pUControl; 
        Label labeldatapoint;
        Label labelchannel2;
        Label labelchannel1;
        Label Reset_Fac;
        Label Save_Config;
        Button button_comselect;
        Label Restart;
        Label Exit_Config;
        Label Read_All;
        Label Enter_Config;
        Label OPenPort;
        Button FAE;
        Button Taobao;
        RichTextBox textBox_comrev;
        CheckBox DataSource;
        Button ClearReceiveTextBoxButton;
        CheckBox SendDataFormatIsHex;
        CheckBox CRC16Enable;
        CheckBox HEXDisplay;
        TextBox textBox_comsend;
        Button button_send;
        CheckBox checkBox_newline;
        SerialPort serialPort1;
        Panel panel_comport;
        Button RefreshPortButton;
        ComboBox comboBox_comstop;
        ComboBox comboBox_comdata;
        ComboBox comboBox_comparity;
        ComboBox comboBox_combaud;
        ComboBox comboBox_comport;
        public Label button1;
        Label labelpublic;
        Button button3;
        UserControl3 dataPoint1;
        UserControl1 chanControl;
        Button label1;
        Button label2;

        public int comboBox_baud = 8;   //   波特率
        public int comboBox_parity = 0;    //  校验位
        public int comboBox_stop_bit = 0;    //  停止位
        public int comboBox_data_len = 1;     //  数据位

        public int millisecond = 3500;		//AT指令超时时间

        ComboBox[] ALYServerModeBox = new ComboBox[2];
        TextBox[] ALYServerIPBox = new TextBox[2];
        TextBox[] ALYServerPortBox = new TextBox[2];

        private bool closing = false;                //是否正在退出程序
        private bool listening = false;              //是否没有执行完invoke相关操作
        private int versionNumber = -999;


        private eName equip = eName.E27;

        private bool addNewLine = false;


        private bool isSerialPortOpen = false;
        private string strComRecv = "";
        private string strError = "";
        int chanNum = 2;
        /// <summary>
        /// Page now shown: 0 and 1 select a channel, 2 the data-point page, 3 the public page.
        /// ParmLoad changes the starting 2 to 3. Only values below 2 mean chanControl holds channel
        /// values that must be copied back before it is reused.
        /// </summary>
        int chanCtrlIndex = 2;
        /// <summary>
        /// One parameter set per channel. The constructor fills both slots, so code that reads
        /// chanParmArry[0] and [1] together, such as the AT+SECSERVER command, finds neither of
        /// them null.
        /// </summary>
        ChannelParameterClass1[] chanParmArry = new ChannelParameterClass1[2];
        int dPIndex = 0;
        public int uart1 = 0;	//导轨串口1配置
        public int uart2 = 0;	//导轨串口2配置
        public bool isclose = false;
        bool isread = false;
        /// <summary>
        /// While this is true, PortSelectedChange ignores every page switch.
        /// </summary>
        bool IsSReadParm = false;
        private IContainer components = null;

        /// <summary>
        /// Creates both channel parameter sets, then picks the icon and title from
        /// MyConfig.UnMarkProduct, which also decides whether two of the buttons are hidden.
        /// </summary>
        public LTE364_S4()
        {
            InitializeComponent();
            for (int i = 0; i < 2; i++)
            {
                if (chanParmArry[i] == null)
                    chanParmArry[i] = new ChannelParameterClass1();
            }
            if (MyConfig.UnMarkProduct)
            {
                this.Text = "Tool LTE-364-S4/892G V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                this.Icon = Properties.Resources.UnMark1;
                Taobao.Visible = false;
                FAE.Visible = false;
            }
            else
            {
                this.Icon = Properties.Resources.jalnonex;
                this.Text = "PRO-LTE-364-S4/892G V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
        }

        /// <summary>
        /// Wires the public page's six query events to this form's handlers, then lets ParmLoad
        /// fill the controls. Load is raised once per form, so each handler is attached once.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            pUControl.Frm363GetVersion += new Specialdelegate_void(GetVersion);
            pUControl.Frm363GetDeviceID += new Specialdelegate_void(GetDeviceID);
            pUControl.Frm363GetIMEI += new Specialdelegate_void(GetIMEI);
            pUControl.Frm363GetICCID += new Specialdelegate_void(GetICCID);
            pUControl.Frm363GetIMSI += new Specialdelegate_void(GetIMSI);
            pUControl.Frm363GetCSQ += new Specialdelegate_void(GetCSQ);
            ParmLoad();
        }

        private void ParmLoad()
        {
            try
            {
                // Setting a saved index that is out of range for its combo box throws. That lands
                // in the catch and ends the process.
                comboBox_combaud.SelectedIndex = Properties.Settings.Default.comboBox_combaud_363_Save;
                comboBox_comparity.SelectedIndex = Properties.Settings.Default.comboBox_comparity_363_Save;
                comboBox_comdata.SelectedIndex = Properties.Settings.Default.comboBox_comdata_363_Save;
                comboBox_comstop.SelectedIndex = Properties.Settings.Default.comboBox_comstop_363_Save;
                for (int i = 0; i < 2; i++)
                {
                    if (chanParmArry[i] == null)
                    {
                        chanParmArry[i] = new ChannelParameterClass1();
                    }
                    chanParmArry[i].ModbusCacheListInit();
                }
                // The page data objects are created only when absent, so a second call keeps
                // values already held.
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
                // Each page control is bound to its data object. After that only the public page
                // is shown and its label highlighted.
                chanControl.RefreshControl(chanParmArry[0]);
                pUControl.RefreshControl(pFunction);
                dataPoint1.RefreshControl(dataCollect);
                chanCtrlIndex = 3;
                chanControl.Visible = false;
                pUControl.Visible = true;
                dataPoint1.Visible = false;
                LabelBackColorChange(chanCtrlIndex);
                textBox_comrev.Text = "1、请点击左上角\"▼\"图标，选择正确串口号和串口参数，设备默认串口参数为9600,8,N,1。\r\n\r\n2、打开串口后，设备上电后约25秒左右会在接收文本框中显示\"AT Ready\"，如果没有上报则返回第一步，并确认串口线是否正确连接。\r\n\r\n3、接收文本框显示\"AT Ready\"之后，先点击获取参数，读出模块默认参数后再进行配置。\r\n\r\n注意：\"一键配置参数\"仅配置选中页参数；所有参数配置完成后，请点击\"重启设备\"。";

                // SelectedIndex is set to 0 after every add, so the first port ends up selected.
                // With no ports the list stays empty and nothing is selected.
                foreach (string portname in System.IO.Ports.SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(portname);
                    comboBox_comport.SelectedIndex = 0;
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("\r\nParmLoad" + e.Message.ToString());
                // Any failure while loading is treated as fatal: the message is shown and the
                // whole process exits with code 0.
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Highlights the tab label for page index 0 to 3 with ActiveCaption and resets the other
        /// three to Control. Any other index leaves all colors as they were.
        /// </summary>
        private void LabelBackColorChange(int index)
        {
            switch (index)
            {
                case 0:
                    this.labelchannel1.BackColor = SystemColors.ActiveCaption;
                    this.labelchannel2.BackColor = SystemColors.Control;
                    this.labeldatapoint.BackColor = SystemColors.Control;
                    this.labelpublic.BackColor = SystemColors.Control;
                    break;
                case 1:
                    this.labelchannel1.BackColor = SystemColors.Control;
                    this.labelchannel2.BackColor = SystemColors.ActiveCaption;
                    this.labeldatapoint.BackColor = SystemColors.Control;
                    this.labelpublic.BackColor = SystemColors.Control;
                    break;
                case 2:
                    this.labelchannel1.BackColor = SystemColors.Control;
                    this.labelchannel2.BackColor = SystemColors.Control;
                    this.labeldatapoint.BackColor = SystemColors.ActiveCaption;
                    this.labelpublic.BackColor = SystemColors.Control;
                    break;
                case 3:
                    this.labelchannel1.BackColor = SystemColors.Control;
                    this.labelchannel2.BackColor = SystemColors.Control;
                    this.labeldatapoint.BackColor = SystemColors.Control;
                    this.labelpublic.BackColor = SystemColors.ActiveCaption;

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Stores the four serial combo selections in user settings. Errors are swallowed, so a
        /// failed save never interrupts the caller, which is the finally block of StartSetParam.
        /// </summary>
        private void SaveParmeter()
        {    //保存串口配置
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

        /// <summary>
        /// Shows page selected (0 to 3). Before leaving a channel page it copies chanControl's
        /// values into chanParmArry, because one chanControl serves both channels and refreshing it
        /// would drop the edits. Example: going from index 0 to index 1 stores slot 0, then loads
        /// chanControl from slot 1.
        /// </summary>
        private void PortSelectedChange(int selected)
        {
            if (IsSReadParm)
                return;
            if (selected < 2)
            {
                if (chanCtrlIndex < 2)
                {
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                chanControl.RefreshControl(chanParmArry[selected]);
                chanCtrlIndex = selected;
                chanControl.Visible = true;
                pUControl.Visible = false;
                dataPoint1.Visible = false;
                chanControl.SetchanControlHight();
                // All three page controls sit at the same spot below the header, with one visible
                // at a time.
                chanControl.Location = new Point(0, 85);
            }
            else if (selected == 2)
            {
                if (chanCtrlIndex < 2)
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
            else if (selected == 3)
            {
                if (chanCtrlIndex < 2)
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
            LabelBackColorChange(selected);
        }


        /// <summary>
        /// Each tab label maps to a fixed page index: public 3, channel one 0, channel two 1, data
        /// point 2. When called off the UI thread it posts the switch with BeginInvoke.
        /// </summary>
        private void labelpublic_Click(object sender, EventArgs e)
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

        private void labeldatapoint_Click(object sender, EventArgs e)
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
        /// Polls every 100 ms until the shared strComRecv text holds OK, which returns true, or
        /// ERROR, which returns false. It returns false once no bytes have waited on serialPort1
        /// for more than 3000 ms, or after 900 polls, which is about 90 s.
        /// </summary>
        private bool AtCmdIsOK(string cmpStr, int time)
        {
            try
            {
                int TCPClientSocketTime = 3000;
                int TotalSocketTimeout = 0;
                DateTime timeStamp = DateTime.Now;
                do
                {
                    if (serialPort1.BytesToRead > 0)
                    {
                        // Pending bytes restart the quiet timer, so a reply that keeps arriving is
                        // not cut off. For example, bytes seen at 2.5 s move the cut-off to 5.5 s.
                        timeStamp = DateTime.Now;
                    }
                    else if ((DateTime.Now - timeStamp).TotalMilliseconds > TCPClientSocketTime)
                    {
                        return false;
                    }

                    // OK is tested before ERROR, so a buffer holding both counts as success.
                    if (strComRecv.Contains("OK"))
                    {
                        return true;
                    }
                    else if (strComRecv.Contains("ERROR"))
                    {
                        return false;
                    }
                    Thread.Sleep(100);
                    TotalSocketTimeout += 100;

                } while (TotalSocketTimeout < 90000);
                return false;
            }
            catch (Exception e1)
            {
                Printf("AtcmdIsOK" + e1.ToString());
                return false;
            }
            finally
            {
                // On every exit, if waitReturn is set, the reply text is echoed once and the flag
                // cleared. Text with ERROR uses the default Printf color, text with OK uses lime,
                // and anything else uses window-text color.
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

        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs only when no write thread is active and the port is open. isThreadAlive is
                // set on the UI thread before the thread starts, so a second click cannot start
                // another run; StartSetParam clears it.
                if (isThreadAlive)
                {
                    return;
                }
                if (!isSerialPortOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                LoadLabelEnabled(button1, false);
                // A new thread is made for each save, and button1 stays disabled until
                // StartSetParam's finally enables it again.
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

        private void StartSetParam()
        {
            try
            {
                int temp;

                strError = "";
                // If GointoAT fails nothing is written, but the finally block still clears
                // isThreadAlive, saves the serial settings and enables button1.
                if (!GointoAT())
                {
                    Printf("\r\n未能进入配置模式  \r\n" + "请检查串口信息是否设置正确\r\n");
                    return;
                }
                // A failed version read is only recorded in strError, and writing goes on.
                if (!AskVersion())
                {
                    strError += "\r\n 读取 版本信息 错误\r\n";
                }
                int pageIndex = 0;
                // The page controls belong to the UI thread, so the page index and its values are
                // read inside Invoke, which blocks until done. pageIndex then holds 0 to 3 for the
                // branch below.
                this.Invoke((MethodInvoker)delegate
                {
                    pageIndex = chanCtrlIndex;
                    if (pageIndex < 2)
                        chanParmArry[pageIndex] = chanControl.GetControl();
                    else if (pageIndex == 2)
                        dataCollect = dataPoint1.GetControl();
                    else if (pageIndex == 3)
                        pFunction = pUControl.GetControl();
                });
                // Each branch sends the page's commands and then AT&W. The success or failure
                // message comes from the AT&W reply alone. Earlier failures show only through
                // strError or their own printed messages.
                if ((pageIndex < 2))
                {
                    temp = pageIndex;
                    SetSocket1Handle(temp);
                    SerialPortWrite("AT&W", true);   // 保存参数
                    if (WaitStr("OK", 3000))
                    {
                        Printf("\r\n保存参数 成功\r\n", System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败\r\n");
                    }
                }
                else if (pageIndex == 2)
                {
                    SetJsonPanelHandle();
                    SetPollPanelHandle();
                    SerialPortWrite("AT&W", true);   // 保存参数
                    if (WaitStr("OK", 3000))
                    {
                        Printf("\r\n保存参数 成功\r\n", System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf("保存参数 失败\r\n");
                    }
                }
                else if (pageIndex == 3)
                {
                    SetFirstPageHandle();
                    SerialPortWrite("AT&W", true);   // 保存参数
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
            }
            catch (Exception ex)
            {
                Printf("\r\n StartSetParam：" + ex.ToString());
            }
            finally
            {
                isThreadAlive = false;
                // Errors gathered by the channel methods are printed once, after the whole run.
                if (strError != "")
                {
                    Printf(strError);
                }
                SaveParmeter();
                LoadLabelEnabled(button1, true);
            }
        }
      

        /// <summary>
        /// Sends the device UART settings from pFunction as baud, data, parity and stop. If
        /// GetBaudRate gives 9600 and the other three fields are 1, 0 and 0, the command is
        /// AT+UARTCFG=9600,1,0,0. The result is whatever AtCmdIsOK returns.
        /// </summary>
        private bool SetUartInformation()
        {
            string atCmd = "AT+UARTCFG=" + GetBaudRate(pFunction.comboBox_baud).ToString() + "," + pFunction.comboBox_data_len.ToString() + "," + pFunction.comboBox_parity.ToString() + "," + pFunction.comboBox_stop_bit.ToString();
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 2500))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 保存第一页参数
        /// </summary>
        private void SetFirstPageHandle()
        {
            // Writes the public page one command at a time, waiting on each so replies are not
            // mixed in strComRecv. A failed command never stops the sequence. The first seven
            // commands print a message when they fail; from AT+RCMDCLOUDEN on, failures pass
            // without a message.
            if (!SetUartInformation())
            {
                Printf("\r\n串口信息设置失败\r\n");
            }
            string atCmd;
            // Text values such as the device ID and the APN fields are wrapped in double quotes,
            // while numeric settings are sent bare.
            atCmd = "AT+DEVICEID=\"" + pFunction.DeviceID + "\"";
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                Printf("\r\n设备ID  设置失败\r\n");
            }
            // DSCTIME and ACKTIME are trimmed before sending, while RELINKTIME, PORTTIME and
            // RESTIME go out as stored.
            atCmd = "AT+DSCTIME=";
            atCmd += pFunction.textBox_Dsctime.Trim();
            SerialPortWrite(atCmd, true);
            if(AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\nDSCTIME 设置失败\r\n");
            }
            atCmd = "AT+RELINKTIME=" + pFunction.RelinkTime;
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n重连接时间 设置失败\r\n");
            }
            atCmd = "AT+ACKTIME=";
            atCmd += pFunction.AckTime.Trim();
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n下行无数据超时重启 设置失败\r\n");
            }
            atCmd = "AT+PORTTIME=" + pFunction.PortTime;
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                Printf("\r\n 上行无数据超时重启，设置失败\r\n");
            }

            atCmd = "AT+CSTT=";
            // Example: APN fields a, b and c with mode 0 give AT+CSTT="a","b","c",0.
            atCmd = atCmd + "\"" + pFunction.APNpoint + "\",\"" + pFunction.APNaccount + "\",\"" + pFunction.APNPassword + "\"," + pFunction.APNEncryptionMode.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1800))
            {
                Printf("\r\n APN 设置失败\r\n");
            }

            atCmd = "AT+RCMDCLOUDEN=" + pFunction.CboRCmdCloudEn.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                
            }

            atCmd = "AT+SENDID=" + pFunction.ChannelProcotol.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {

            }

            atCmd = "AT+CACHE=" + pFunction.CacheSaveMode.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {

            }

            atCmd = "AT+AUTOSTATUS=" + pFunction.ConnectReport.ToString() + "," + pFunction.ATReadyReport.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {

            }

            atCmd = "AT+RESTIME=" + pFunction.RestarTime;
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {

            }

            // Second UART: work mode first, then baud through GetBaudRate, data length, parity and
            // stop bit, the same order AT+UARTCFG uses after the mode.
            atCmd = "AT+UART2CFG=" + pFunction.SerialPort2WorkMode.ToString() +  "," + GetBaudRate(pFunction.SerialPort2BaudRate).ToString()
                +  "," + pFunction.SerialProt2DataLen.ToString() +  "," + pFunction.SerialPort2Parity.ToString()
                + "," + pFunction.SerialPort2Stopbit.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {

            }

            // Packs four GPS flags into one mask with bit values 1, 2, 4 and 32; the values 8 and
            // 16 are not set here. With flags that convert to 0 or 1, GPS0, GPS2 and GPS5 on give
            // 1 + 4 + 32 = 37. The command is then AT+GPSCFG=37 followed by GPS7, GPS6 and GPS8.
            int temp = 0;
            temp |= Convert.ToInt32(pFunction.GPS0);
            temp |= Convert.ToInt32(pFunction.GPS1) * 2;
            temp |= Convert.ToInt32(pFunction.GPS2) * 4;
            temp |= Convert.ToInt32(pFunction.GPS5) * 32;
            atCmd = "AT+GPSCFG=" + (temp).ToString() + "," + pFunction.GPS7 + "," + pFunction.GPS6 + "," + pFunction.GPS8.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                
            }
        }

        /// <summary>
        /// Writes one channel. The parameter hides the chanCtrlIndex field, so everything uses the
        /// passed index, and the device channel number is index + 1 (index 0 is sent as 1). Mode,
        /// Modbus and hex options go first, then heartbeat and registration, then the commands for
        /// the chosen work mode.
        /// </summary>
        private void SetSocket1Handle(int chanCtrlIndex)
        {
            string atCmd = "";
            atCmd = "";
            // Example: channel index 1 in work mode 2 sends AT+DTUMODE=2,2.
            atCmd = "AT+DTUMODE=" + chanParmArry[chanCtrlIndex].workmode1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 工作模式 设置失败 \r\n";
            }
            atCmd = "";
            // TCPModbus1 and TCPHex1 pass through Convert.ToInt32, so each goes out as a number.
            atCmd = "AT+TCPMODBUS=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPModbus1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " TCPModbus 设置失败 \r\n";
            }

            atCmd = "";
            atCmd = "AT+TCPHEX=" + Convert.ToInt32(chanParmArry[chanCtrlIndex].TCPHex1).ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (AtCmdIsOK("OK", 1500))
            {

            }
            else
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " TCPHex 设置失败 \r\n";
            }

            SetSocket1_Register_Parmeter(chanCtrlIndex);
            // Modes 0 and 1 share the DTU method, and modes 3 and 4 share the cloud method. A mode
            // outside 0 to 8 gets no mode-specific commands.
            switch (chanParmArry[chanCtrlIndex].workmode1)
            {
                case 0://DTU
                case 1://DTU(RFC2217)
                    SetSocket1_DTU_Parmeter(chanCtrlIndex);
                    break;
                case 2://MQTT
                    SetSocket1_MQTT_Parmeter(chanCtrlIndex);
                    break;
                case 3://TCX
                    SetSocket1_Cloud_Parmeter(chanCtrlIndex);
                    break;
                case 4://TCX(NB)
                    SetSocket1_Cloud_Parmeter(chanCtrlIndex);
                    break;
                case 5://HTTP
                    SetSocket1_Http_Parmeter(chanCtrlIndex);
                    break;
                case 6://阿里云
                    SetSocket1_ALY_Parmeter(chanCtrlIndex);
                    break;
                case 7://OneNET
                    SetSocket1_ONENET_Parmeter(chanCtrlIndex);
                    break;
                case 8://websocket
                    SetSocket1_WEBSOCKET_Parmeter(chanCtrlIndex);
                    break;
            }
        }


        private void SetSocket1_DTU_Parmeter(int chanCtrlIndex)
        {
            // Main server as channel, "tcp" or "udp", quoted host and port. dtulinkmode1 0 means
            // tcp and any other value means udp. Spaces are removed from host and port, so "80 80"
            // is sent as 8080.
            string atCmd = "AT+DSCADDR=" + (chanCtrlIndex + 1).ToString() + ",\"" + (chanParmArry[chanCtrlIndex].dtulinkmode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].targetip1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].targetport1.Replace(" ", "");
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 目标ip 设置失败 \r\n";
            }

            // The backup server uses the same layout and is sent only when ReserveMode1 is 1. Its
            // failure is logged with the same message as the main server.
            if (chanParmArry[chanCtrlIndex].ReserveMode1 == 1)
            {
                atCmd = "AT+DSC2ADDR=" + (chanCtrlIndex + 1).ToString() + ",\"" + (chanParmArry[chanCtrlIndex].ReserveLinkMode1 == 0 ? "tcp" : "udp") + "\",\"" + chanParmArry[chanCtrlIndex].ReserveIP1.Replace(" ", "") + "\"," + chanParmArry[chanCtrlIndex].ReservePort1.Replace(" ", "");
                SerialPortWrite(atCmd, true);
                if (!AtCmdIsOK("OK", 1500))
                {
                    strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 目标ip 设置失败 \r\n";
                }
            }

            // AT+SECSERVER carries the backup flag of both channels. Writing one channel therefore
            // also sends the other channel's flag as last stored in chanParmArry.
            atCmd = "AT+SECSERVER=" + chanParmArry[0].ReserveMode1.ToString() + "," + chanParmArry[1].ReserveMode1.ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1000))
            {
            }

            // SSL is set per channel with AT+MQTTSSL on this DTU path too.
            atCmd = "AT+MQTTSSL=" + chanParmArry[chanCtrlIndex].SSLConnect1.ToString() + "," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " SSL 设置失败 \r\n";
            }
        }

        /// <summary>
        /// Sends the heartbeat, then the registration data, for one channel. Failures are added to
        /// strError for StartSetParam to print.
        /// </summary>
        private void SetSocket1_Register_Parmeter(int chanCtrlIndex)
        {
            string atCmd = "";
            string heartbuf = "";
            string registdata = "";
            //index 表示通道索引，具体含义如下:    1:socket1    2:socket2
            switch (chanParmArry[chanCtrlIndex].heartformat1)
            {
                // Example: hearttime1 60, heartformat1 1 and heart1 "AA BB" on index 0 give
                // AT+KEEPALIVE=60,1,"AABB",1. Any format other than 1 keeps the text with its
                // spaces.
                case 1://   HEX
                    heartbuf =chanParmArry[chanCtrlIndex].heart1.Replace(" ", "");
                    break;
                default:
                    heartbuf = chanParmArry[chanCtrlIndex].heart1;
                    break;
            }
            atCmd = "AT+KEEPALIVE=" + chanParmArry[chanCtrlIndex].hearttime1 + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].heartformat1).ToString() + ",\"" + heartbuf + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 心跳 设置失败 \r\n";
            }

            switch (chanParmArry[chanCtrlIndex].registformat1)
            {
                // Registration formats 1 and 3 lose their spaces like the hex heartbeat, and other
                // formats are sent as typed.
                case 1:
                case 3:
                    registdata = chanParmArry[chanCtrlIndex].registdata1.Replace(" ", "");
                    break;
                default:
                    registdata = chanParmArry[chanCtrlIndex].registdata1;
                    break;
            }

            // Field order is registration mode, content, format, quoted data, then channel number.
            atCmd = "AT+DTUID=" + chanParmArry[chanCtrlIndex].registmode1.ToString() + "," + chanParmArry[chanCtrlIndex].registcontent1.ToString() + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].registformat1).ToString() + ",\"" + registdata + "\"," + (chanCtrlIndex + 1).ToString();
            SerialPortWrite(atCmd, true);
            if (!AtCmdIsOK("OK", 1500))
            {
                strError += " 通道" + (chanCtrlIndex + 1).ToString() + " 注册包 设置失败 \r\n";
            }
        }
    }
}
