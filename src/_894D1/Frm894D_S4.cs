/*
 * A configuration form that edits five device parameter sets (one basic, two network channels, two
 * collect/serial entries) and exchanges raw data with a device over a serial port. The parameter
 * objects live in bOP, chnOP and cOP, but only one editor control per kind is shown. Every page
 * switch first copies the visible editor back into the slot for the current frmIndex, then loads
 * the target slot and records the new index. Received bytes are appended to strComRecv and echoed
 * into the log box through Printf, which marshals onto the UI thread. Port settings and all five
 * objects round-trip through application Settings.
 */
namespace TALVEBEX._894D1
{
    using TALVEBEX;
    using TALVEBEX.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Reflection;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Windows.Forms;

    public partial class Frm894D_S4 : Form
    {
        /// <summary>
        /// Basic parameter set, read back from UC894DBasic by GetNowParameter(0) and pushed into it
        /// by the page-0 refresh; UIInit replaces null with a default instance.
        /// </summary>
        private uc894D_S4BasicClass bOP;
        /// <summary>
        /// Two network-channel parameter sets. Index 0 belongs to page 1 and index 1 to page 2, and
        /// both share the single UC894DChannel editor.
        /// </summary>
        private _894D.uc894C_S4ChannelClass[] chnOP;
        /// <summary>
        /// Two collect parameter sets. Index 0 belongs to page 3 and index 1 to page 4, and both
        /// share the single UC894DCollect editor.
        /// </summary>
        private _894D.uc894C_S4CollectClass[] cOP;
        private int chanNum;
        private int chanCtrlIndex;
        private int cNum;
        private int cCtrlIndex;
        private eName euqip;
        private int version;
        private bool isChooseTool;
        /// <summary>
        /// Set by serialPort1_DataReceived while it is reading and cleared in its finally block;
        /// BtnOPenPort_Click spins until this is false before it closes or reopens the port.
        /// </summary>
        private bool listening;
        private bool addNewLine;
        /// <summary>
        /// Accumulates every decoded chunk received in both hex and text display modes and is never
        /// trimmed here, so it grows until other code clears it.
        /// </summary>
        public string strComRecv;
        private string errStr;
        /// <summary>
        /// Current page: 0 basic, 1 and 2 network channel 1 and 2, 3 and 4 collect 1 and 2. The
        /// refresh methods use it to decide which slot the visible editor is saved into before
        /// switching.
        /// </summary>
        public int frmIndex;
        private bool isread;
        public Thread myThread;
        private Thread thdTrigger;
        private Regex regex;
        private Match match;
        public int uart1;
        public int uart2;
        private bool IsS2;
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
        private uc894D_S4Basic UC894DBasic;
        private _894D.uc894C_S4Channel UC894DChannel;
        private _894D.uc894C_S4Collect UC894DCollect;
        private Panel PnlSerialPort;
        private Button BtnRefreshPort;
        private ComboBox CboStopBit;
        private ComboBox CboDataLen;
        private ComboBox CboParity;
        private ComboBox CboBaudrate;
        private ComboBox CboPortName;
        private SerialPort serialPort1;
        private Label BtnNet;
        private Label BtnCollect;
        private Label BtnSub2;
        private Label BtnSub1;
        private Label BtnBasic;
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
        private System.ComponentModel.IContainer components;
        private Panel PnlLog;
        private Button button3;
        private Button button2;
        public event BoolValueChangedHandler BoolValueChanged;

        /// <summary>
        /// Sizes the two channel and two collect arrays at two slots each and leaves their elements
        /// null; UIInit fills them later from Settings or with defaults.
        /// </summary>
        public Frm894D_S4()
        {
            this.chnOP = new _894D.uc894C_S4ChannelClass[2];
            this.chanNum = 2;
            this.chanCtrlIndex = 2;
            this.cOP = new _894D.uc894C_S4CollectClass[2];
            this.cNum = 2;
            this.cCtrlIndex = 2;
            this.version = 0x3e7;
            this.isChooseTool = false;
            this.listening = false;
            this.addNewLine = false;
            this.strComRecv = "";
            this.errStr = "";
            this.frmIndex = 0;
            this.isread = false;
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Moving the caret to the end and setting SelectionColor before AppendText makes the
        /// appended text take that colour without recolouring earlier log lines. This must run on
        /// the UI thread, which is why the Printf overloads call it through BeginInvoke.
        /// </summary>
        private void AsynchronousAddRichTextBoxText(string Data, Color color)
        {
            this.textBox_comrev.SelectionStart = this.textBox_comrev.Text.Length;
            this.textBox_comrev.SelectionLength = Data.Length;
            this.textBox_comrev.SelectionColor = color;
            this.textBox_comrev.AppendText(Data);
        }

        /// <summary>
        /// Writes the port combo indices and all five parameter objects into Settings and persists
        /// them. The setting keys are paired with the combos exactly as LoadParamter reads them
        /// back, so a save followed by a load restores the same selections.
        /// </summary>
        private void AsynchrounousSaveParmeter()
        {
            try
            {
                Settings.Default.ComBaudRate_894D_S4_Save = this.CboBaudrate.SelectedIndex;
                Settings.Default.ComParity_894D_S4_Save = this.CboDataLen.SelectedIndex;
                Settings.Default.ComData_894D_S4_Save = this.CboParity.SelectedIndex;
                Settings.Default.ComStop_894D_S4_Save = this.CboStopBit.SelectedIndex;
                // The array slots hold whatever the editors last returned through GetNowParameter,
                // so an edit on the page still on screen is saved only if a page switch captured
                // it first.
                Settings.Default.Channel_1_894D_S4_Save = this.chnOP[0];
                Settings.Default.Channel_2_894D_S4_Save = this.chnOP[1];
                Settings.Default.Collect_1_894D_S4_Save = this.cOP[0];
                Settings.Default.Collect_2_894D_S4_Save = this.cOP[1];
                Settings.Default.Basic_894D_S4_Save = this.bOP;
                Settings.Default.Save();
            }
            catch (Exception exception)
            {
                this.Printf("\r\n AsynchrounousSaveParmeter" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Rebuilds the port list from the names the OS reports. If no ports exist, the list is
        /// left empty with nothing selected, and opening the port then shows the choose-a-port
        /// message.
        /// </summary>
        private void AsynchrousRefreshPort()
        {
            try
            {
                this.CboPortName.Items.Clear();
                foreach (string str in SerialPort.GetPortNames())
                {
                    this.CboPortName.Items.Add(str);
                    // Running inside the loop means that, with any ports present, the first entry
                    // ends up selected; with none this line never runs.
                    this.CboPortName.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                this.Printf("\r\n AsynchrousRefreshPort" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// The Btn* buttons drive navigation through RefreshFrm892C, because UIInit removes the
        /// Lbl* navigation labels from the form.
        /// </summary>
        private void BtnBasic_Click(object sender, EventArgs e)
        {
            this.RefreshFrm892C(0);
        }

        /// <summary>
        /// Jumps to collect entry 1 (page 3).
        /// </summary>
        private void BtnCollect_Click(object sender, EventArgs e)
        {
            this.RefreshFrm892C(3);
        }

        /// <summary>
        /// Jumps to network channel 1 (page 1).
        /// </summary>
        private void BtnNet_Click(object sender, EventArgs e)
        {
            this.RefreshFrm892C(1);
        }

        /// <summary>
        /// Toggles the serial port. Closing waits for any receive handler to finish, then
        /// re-enables the settings panel. Opening applies the combo settings and hides the panel.
        /// On any failure the port list is reloaded and the selection cleared.
        /// </summary>
        private void BtnOPenPort_Click(object sender, EventArgs e)
        {
            // Called from the UI thread, BeginInvoke queues the work to run on that same thread
            // after the click handler returns.
            this.BtnOPenPort.BeginInvoke(new Action(delegate {
                try
                {
                    if (this.serialPort1.IsOpen)
                    {
                        // Raising closing makes new DataReceived calls return without reading, so
                        // only a read already in progress has to be waited for.
                        closing = true;
                        // Application.DoEvents keeps pumping messages during the wait. A receive
                        // handler blocked in Printf's EndInvoke needs the UI thread to run its
                        // append before it can finish and clear listening, so a plain blocking
                        // wait would never end.
                        while (this.listening)
                        {
                            Application.DoEvents();
                        }
                        this.serialPort1.Close();
                        closing = false;
                        isThreadAlive = false;
                        this.PnlSerialPort.Enabled = true;
                        this.PnlSerialPort.Visible = true;
                        this.BtnOPenPort.Image = Resources.软件图标01_16;
                    }
                    else
                    {
                        // The same drain is done before opening, so that a handler still running
                        // from an earlier session has finished before the port is reconfigured.
                        closing = true;
                        while (this.listening)
                        {
                            Application.DoEvents();
                        }
                        closing = false;
                        // SelectedIndex is -1 when the port list is empty or was cleared by the
                        // error path below.
                        if (this.CboPortName.SelectedIndex == -1)
                        {
                            MessageBox.Show("选择一个串口！");
                        }
                        else
                        {
                            this.serialPort1.PortName = this.CboPortName.SelectedItem.ToString();
                            this.serialPort1.BaudRate = Convert.ToInt32(this.CboBaudrate.SelectedItem);
                            // Parity combo index 0 maps to None, 1 to Odd, and any other index to
                            // Even.
                            this.serialPort1.Parity = (this.CboParity.SelectedIndex == 0) ? Parity.None : ((this.CboParity.SelectedIndex == 1) ? Parity.Odd : Parity.Even);
                            this.serialPort1.DataBits = Convert.ToInt32(this.CboDataLen.SelectedItem);
                            // Stop-bit combo index 1 gives two stop bits and every other index
                            // gives one.
                            this.serialPort1.StopBits = (this.CboStopBit.SelectedIndex == 1) ? StopBits.Two : StopBits.One;
                            this.serialPort1.Open();
                            // Started only after Open succeeds, with the opened port instance.
                            MonoSerialEvents.Start(this.serialPort1);
                            // Picks the value for mustHaveDataTime from the baud rate. For
                            // example, 2400 (0x960) or 4800 (0x12c0) gives 2500, 1200 gives 3000,
                            // and any other rate, such as 115200, gives 1300.
                            switch (this.serialPort1.BaudRate)
                            {
                                case 0x960:
                                case 0x12c0:
                                    mustHaveDataTime = 0x9c4;
                                    break;

                                case 1200:
                                    mustHaveDataTime = 0xbb8;
                                    break;

                                default:
                                    mustHaveDataTime = 0x514;
                                    break;
                            }
                            isThreadAlive = false;
                            this.BtnOPenPort.Image = Resources.图标_39;
                            this.PnlSerialPort.Enabled = false;
                            this.PnlSerialPort.Visible = false;
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Restores the closed-port UI: the closed icon, the visible settings panel, a
                    // fresh port list, and no selection, so the user must pick a port again.
                    MessageBox.Show("\r\n BtnOPenPort_Click" + exception.Message.ToString());
                    this.BtnOPenPort.Image = Resources.软件图标01_16;
                    this.PnlSerialPort.Enabled = true;
                    this.PnlSerialPort.Visible = true;
                    this.BtnRefreshPort_Click(sender, e);
                    this.CboPortName.SelectedIndex = -1;
                }
            }));
        }

        /// <summary>
        /// Runs the refresh directly on the UI thread, and otherwise marshals it there through
        /// BeginInvoke, because it edits the combo's item list.
        /// </summary>
        private void BtnRefreshPort_Click(object sender, EventArgs e)
        {
            if (this.BtnRefreshPort.InvokeRequired)
            {
                this.BtnRefreshPort.BeginInvoke(new Action(delegate {
                    this.AsynchrousRefreshPort();
                }));
            }
            else
            {
                this.AsynchrousRefreshPort();
            }
        }

        /// <summary>
        /// Shows or hides the port settings panel; opening the port also hides it.
        /// </summary>
        private void BtnSelectPnlSerialPort_Click(object sender, EventArgs e)
        {
            this.PnlSerialPort.Visible = !this.PnlSerialPort.Visible;
        }

        /// <summary>
        /// Pages 0 to 2 resolve to network channel 1 (page 1), and pages 3 to 4 resolve to collect
        /// 1 (page 3). For example, from page 4 this goes to page 3.
        /// </summary>
        private void BtnSub1_Click(object sender, EventArgs e)
        {
            this.RefreshFrm892C((this.frmIndex <= 2) ? 1 : 3);
        }

        /// <summary>
        /// The second sub-tab follows the same rule: pages 0 to 2 go to page 2, and pages 3 to 4 go
        /// to page 4.
        /// </summary>
        private void BtnSub2_Click(object sender, EventArgs e)
        {
            this.RefreshFrm892C((this.frmIndex <= 2) ? 2 : 4);
        }

        /// <summary>
        /// BeginInvoke defers UIInit until after Load returns and the message loop processes the
        /// queued call.
        /// </summary>
        private void Frm894D_S4_Load(object sender, EventArgs e)
        {
            BeginInvoke(new Action(() => {
                this.UIInit();
            }));
        }

        private void getstrComRecv(string str1, string str2)
        {
            str1 = str2;
        }

        /// <summary>
        /// Copies the shared editor's current values into the slot that belongs to the given page.
        /// Page 0 goes to bOP, 1 and 2 to chnOP[0] and chnOP[1], and 3 and 4 to cOP[0] and cOP[1];
        /// any other index stores nothing.
        /// </summary>
        private void GetNowParameter(int index)
        {
            switch (index)
            {
                case 0:
                    this.bOP = this.UC894DBasic.GetControl();
                    break;

                case 1:
                    this.chnOP[0] = this.UC894DChannel.GetControl();
                    break;

                case 2:
                    this.chnOP[1] = this.UC894DChannel.GetControl();
                    break;

                case 3:
                    this.cOP[0] = this.UC894DCollect.GetControl();
                    break;

                case 4:
                    this.cOP[1] = this.UC894DCollect.GetControl();
                    break;
            }
        }

        /// <summary>
        /// Copies all five option checkboxes into the fields read elsewhere, such as isHexDisplay
        /// and needDataSource in serialPort1_DataReceived. It is queued through BeginInvoke, so the
        /// fields change after this handler returns.
        /// </summary>
        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            this.HEXDisplay.BeginInvoke(new Action(() => {
                addNewLine = this.checkBox_newline.Checked;
                needCrc16Check = this.CRC16Enable.Checked;
                needDataSource = this.DataSource.Checked;
                isHexDisplay = this.HEXDisplay.Checked;
                needHexSend = this.SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// Switches the Lbl* view without first capturing the visible editor and without updating
        /// frmIndex. Unsaved edits on the current page therefore stay only in the control, and
        /// later switches still treat the old page as current.
        /// </summary>
        private void JustRefreshFrm894D(int index)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action<int>(delegate (int a) {
                    this.JustRefrshFrm894DFunction(a);
                }), new object[] { index });
            }
            else
            {
                this.JustRefrshFrm894DFunction(index);
            }
        }

        /// <summary>
        /// Shows the Lbl* navigation state for the given page and loads that page's slot into its
        /// editor. The case bodies match RefreshFrm894DFunction, apart from not recording frmIndex.
        /// </summary>
        private void JustRefrshFrm894DFunction(int index)
        {
            switch (index)
            {
                case 0:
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
                    break;

                case 1:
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
                    break;

                case 2:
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
                    break;

                case 3:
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
                    break;

                case 4:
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
                    this.UC894DCollect.RefreshControl(this.cOP[1]);
                    break;
            }
        }

        /// <summary>
        /// The Lbl* handlers use RefreshFrm894D, which saves the current page first. UIInit removes
        /// these labels from the form, so they only act if they are added back.
        /// </summary>
        private void LblBasicInfo_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D(0);
        }

        /// <summary>
        /// Pages 3 and below go to collect page 3, and page 4 stays on page 4.
        /// </summary>
        private void LblCollect_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D((this.frmIndex > 2) ? 4 : 3);
        }

        /// <summary>
        /// Only page 4 maps to page 3; every other page, including 3 itself, maps to network page
        /// 1.
        /// </summary>
        private void LblSocket1_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D(((this.frmIndex > 2) && (this.frmIndex != 3)) ? 3 : 1);
        }

        /// <summary>
        /// Only page 4 stays on page 4; every other page, including 3, maps to network page 2.
        /// </summary>
        private void LblSocket2_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D(((this.frmIndex > 2) && (this.frmIndex != 3)) ? 4 : 2);
        }

        private void LblUart1_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D(1);
        }

        /// <summary>
        /// Goes to page 3, which is the first collect slot.
        /// </summary>
        private void LblUart2_Click(object sender, EventArgs e)
        {
            this.RefreshFrm894D(3);
        }

        /// <summary>
        /// Restores the combo indices and the five parameter objects from Settings. Any exception
        /// is logged and stops the remaining assignments, and UIInit then replaces whatever is
        /// still null with defaults.
        /// </summary>
        private void LoadParamter()
        {
            try
            {
                int aTReadyReportSAVE = Settings.Default.ATReadyReportSAVE;
                int cacheSaveModeFucntion = Settings.Default.CacheSaveModeFucntion;
                int linkMode_460_Save = Settings.Default.linkMode_460_Save;
                int comBaudRate_894D_S4_Save = Settings.Default.ComBaudRate_894D_S4_Save;
                // An index outside the combo's item range throws here and skips every load step
                // after it.
                this.CboBaudrate.SelectedIndex = comBaudRate_894D_S4_Save;
                this.CboDataLen.SelectedIndex = Settings.Default.ComParity_894D_S4_Save;
                this.CboParity.SelectedIndex = Settings.Default.ComData_894D_S4_Save;
                this.CboStopBit.SelectedIndex = Settings.Default.ComStop_894D_S4_Save;
                this.chnOP[0] = Settings.Default.Channel_1_894D_S4_Save;
                this.chnOP[1] = Settings.Default.Channel_2_894D_S4_Save;
                this.cOP[0] = Settings.Default.Collect_1_894D_S4_Save;
                this.cOP[1] = Settings.Default.Collect_2_894D_S4_Save;
                this.bOP = Settings.Default.Basic_894D_S4_Save;
            }
            catch (Exception exception)
            {
                this.Printf("\r\n LoadParamter" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Appends coloured text to the log. From another thread it blocks on EndInvoke until the
        /// UI thread has appended the text, so chunks from the receive handler appear in the order
        /// they were printed.
        /// </summary>
        private void Printf(string Data, Color color)
        {
            try
            {
                if (this.textBox_comrev.InvokeRequired)
                {
                    // The BeginInvoke/EndInvoke pair acts like a synchronous Invoke. It is the
                    // reason BtnOPenPort_Click has to keep pumping messages while it waits.
                    this.textBox_comrev.EndInvoke(this.textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(this.AsynchronousAddRichTextBoxText), new object[] { Data, color }));
                }
                else
                {
                    this.AsynchronousAddRichTextBoxText(Data, color);
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("\r\n Printf" + exception.Message.ToString());
            }
        }

        /// <summary>
        /// Same marshalling as the coloured overload but always uses red; it is the form's error
        /// log, called from the catch blocks.
        /// </summary>
        public void Printf(string Data)
        {
            try
            {
                if (this.textBox_comrev.InvokeRequired)
                {
                    this.textBox_comrev.EndInvoke(this.textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(this.AsynchronousAddRichTextBoxText), new object[] { Data, Color.Red }));
                }
                else
                {
                    this.AsynchronousAddRichTextBoxText(Data, Color.Red);
                }
            }
            catch (Exception exception)
            {
                // Failures while logging are discarded so that error reporting cannot raise a
                // second error.
                exception.Message.ToString();
            }
        }

        /// <summary>
        /// Saves the visible editor into the slot of the current frmIndex, then shows the requested
        /// page. The save must come first, because the refresh overwrites the shared editor with
        /// the target slot's values.
        /// </summary>
        private void RefreshFrm894D(int index)
        {
            if (base.InvokeRequired)
            {
                // frmIndex is captured when the call is queued, so the slot that gets saved is the
                // page that was current at request time.
                base.BeginInvoke(new Action<int, int>(delegate (int f, int a) {
                    this.GetNowParameter(f);
                    this.RefreshFrm894DFunction(a);
                }), new object[] { this.frmIndex, index });
            }
            else
            {
                this.GetNowParameter(this.frmIndex);
                this.RefreshFrm894DFunction(index);
            }
        }

        /// <summary>
        /// The same save-then-switch sequence as RefreshFrm894D, but it drives the Btn* navigation
        /// row that UIInit leaves on the form.
        /// </summary>
        private void RefreshFrm892C(int index)
        {
            if (base.InvokeRequired)
            {
                base.BeginInvoke(new Action<int, int>(delegate (int f, int a) {
                    this.GetNowParameter(f);
                    this.RefreshFrm892CFunction(a);
                }), new object[] { this.frmIndex, index });
            }
            else
            {
                this.GetNowParameter(this.frmIndex);
                this.RefreshFrm892CFunction(index);
            }
        }

        /// <summary>
        /// Highlights the section button, relabels the two sub-buttons for the section, shows the
        /// one editor for that kind, and loads the page's slot into it. frmIndex is then set to the
        /// index even if it matched no case.
        /// </summary>
        private void RefreshFrm892CFunction(int index)
        {
            switch (index)
            {
                // The basic page hides both sub-buttons, since it has only one parameter set.
                case 0:
                    this.BtnBasic.BackColor = SystemColors.ActiveCaption;
                    this.BtnNet.BackColor = SystemColors.Control;
                    this.BtnCollect.BackColor = SystemColors.Control;
                    this.BtnSub1.Visible = false;
                    this.BtnSub2.Visible = false;
                    this.UC894DBasic.Visible = true;
                    this.UC894DChannel.Visible = false;
                    this.UC894DCollect.Visible = false;
                    this.UC894DBasic.RefreshControl(this.bOP);
                    break;

                // Sub-button 1 is highlighted and the shared channel editor is loaded with
                // chnOP[0]; case 2 is identical apart from loading chnOP[1].
                case 1:
                    this.BtnBasic.BackColor = SystemColors.Control;
                    this.BtnNet.BackColor = SystemColors.ActiveCaption;
                    this.BtnCollect.BackColor = SystemColors.Control;
                    this.BtnSub1.Visible = true;
                    this.BtnSub2.Visible = true;
                    this.BtnSub1.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub2.BackColor = SystemColors.Control;
                    this.BtnSub1.Text = "网络通道1";
                    this.BtnSub2.Text = "网络通道2";
                    this.UC894DBasic.Visible = false;
                    this.UC894DChannel.Visible = true;
                    this.UC894DCollect.Visible = false;
                    this.UC894DChannel.RefreshControl(this.chnOP[0]);
                    break;

                case 2:
                    this.BtnBasic.BackColor = SystemColors.Control;
                    this.BtnNet.BackColor = SystemColors.ActiveCaption;
                    this.BtnCollect.BackColor = SystemColors.Control;
                    this.BtnSub1.Visible = true;
                    this.BtnSub2.Visible = true;
                    this.BtnSub1.BackColor = SystemColors.Control;
                    this.BtnSub2.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub1.Text = "网络通道1";
                    this.BtnSub2.Text = "网络通道2";
                    this.UC894DBasic.Visible = false;
                    this.UC894DChannel.Visible = true;
                    this.UC894DCollect.Visible = false;
                    this.UC894DChannel.RefreshControl(this.chnOP[1]);
                    break;

                // The same sub-buttons are relabelled for the collect section, and the shared
                // collect editor is loaded with cOP[0]; case 4 uses cOP[1].
                case 3:
                    this.BtnBasic.BackColor = SystemColors.Control;
                    this.BtnNet.BackColor = SystemColors.Control;
                    this.BtnCollect.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub1.Visible = true;
                    this.BtnSub2.Visible = true;
                    this.BtnSub1.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub2.BackColor = SystemColors.Control;
                    this.BtnSub1.Text = "串口1";
                    this.BtnSub2.Text = "串口2";
                    this.UC894DBasic.Visible = false;
                    this.UC894DChannel.Visible = false;
                    this.UC894DCollect.Visible = true;
                    this.UC894DCollect.RefreshControl(this.cOP[0]);
                    break;

                case 4:
                    this.BtnBasic.BackColor = SystemColors.Control;
                    this.BtnNet.BackColor = SystemColors.Control;
                    this.BtnCollect.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub1.Visible = true;
                    this.BtnSub2.Visible = true;
                    this.BtnSub1.BackColor = SystemColors.Control;
                    this.BtnSub2.BackColor = SystemColors.ActiveCaption;
                    this.BtnSub1.Text = "串口1";
                    this.BtnSub2.Text = "串口2";
                    this.UC894DBasic.Visible = false;
                    this.UC894DChannel.Visible = false;
                    this.UC894DCollect.Visible = true;
                    this.UC894DCollect.RefreshControl(this.cOP[1]);
                    break;
            }
            // Recording the new page here is what lets the next GetNowParameter save the editor
            // into the correct slot.
            this.frmIndex = index;
        }

        /// <summary>
        /// The Lbl* counterpart of RefreshFrm892CFunction. It maps the same page numbers to the
        /// same slots and also records frmIndex.
        /// </summary>
        private void RefreshFrm894DFunction(int index)
        {
            switch (index)
            {
                case 0:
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
                    break;

                case 1:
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
                    break;

                case 2:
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
                    break;

                case 3:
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
                    break;

                case 4:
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
                    this.UC894DCollect.RefreshControl(this.cOP[1]);
                    break;
            }
            this.frmIndex = index;
        }

        /// <summary>
        /// Queues the settings save on the UI thread and does not wait for it. Exceptions raised
        /// inside the save are logged by AsynchrounousSaveParmeter itself rather than caught here.
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                this.textBox_comrev.BeginInvoke(new SpecialDelegate(this.AsynchrounousSaveParmeter));
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message.ToString());
            }
        }

        /// <summary>
        /// Identical to HEXDisplay_CheckedChanged, so changing either checkbox refreshes all five
        /// option fields.
        /// </summary>
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            this.SendDataFormatIsHex.BeginInvoke(new Action(() => {
                addNewLine = this.checkBox_newline.Checked;
                needCrc16Check = this.CRC16Enable.Checked;
                needDataSource = this.DataSource.Checked;
                isHexDisplay = this.HEXDisplay.Checked;
                needHexSend = this.SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// Runs on a serial-port worker thread. It reads everything buffered, appends the decoded
        /// text to strComRecv, and echoes it to the log as hex bytes or text depending on
        /// isHexDisplay.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                try
                {
                    // While a close or reopen is pending, the call returns without reading, and
                    // the finally block still clears listening.
                    if (!closing)
                    {
                        // Raised before reading so that BtnOPenPort_Click keeps waiting until this
                        // read and its logging have finished.
                        this.listening = true;
                        // The short pause lets more of a burst arrive, so that a single read tends
                        // to pick up a larger chunk.
                        Thread.Sleep(10);
                        // The buffer is sized to the bytes available at this moment; bytes that
                        // arrive later raise another event.
                        int bytesToRead = this.serialPort1.BytesToRead;
                        byte[] buffer = new byte[bytesToRead];
                        this.serialPort1.Read(buffer, 0, bytesToRead);
                        // Hex mode still appends the text-decoded bytes to strComRecv, so text
                        // consumers see the same data in both modes.
                        if (isHexDisplay)
                        {
                            // Encoding.Default turns the raw bytes into text using the system's
                            // default code page.
                            this.strComRecv = this.strComRecv + Encoding.Default.GetString(buffer);
                            if (needDataSource)
                            {
                                this.Printf("\r\n->Rx:", SystemColors.WindowText);
                            }
                            for (int i = 0; i < bytesToRead; i++)
                            {
                                // Each byte is printed as two uppercase hex digits and a space.
                                // For example, bytes 0x0A 0xFF print as "0A FF ", and the line
                                // ends with a CRLF.
                                this.Printf(buffer[i].ToString("X2") + " ", SystemColors.WindowText);
                            }
                            this.Printf("\r\n", SystemColors.WindowText);
                        }
                        else
                        {
                            string str = Encoding.Default.GetString(buffer);
                            // In text mode the echo is suppressed while waitReturn is set, but the
                            // data is still added to strComRecv below.
                            if (!waitReturn)
                            {
                                if (needDataSource)
                                {
                                    this.Printf("\r\n->Rx" + str, SystemColors.WindowText);
                                }
                                else
                                {
                                    this.Printf(str, SystemColors.WindowText);
                                }
                            }
                            // Appending after the echo means code polling strComRecv sees text
                            // that has already been shown, unless the echo was suppressed.
                            this.strComRecv = this.strComRecv + str;
                        }
                    }
                }
                catch (Exception exception)
                {
                    this.Printf(exception.Message.ToString() + "\r\n");
                }
            }
            finally
            {
                // Cleared in finally so that an exception during the read cannot leave
                // BtnOPenPort_Click spinning forever.
                this.listening = false;
            }
        }

        /// <summary>
        /// Lays out the form, fills the port list, loads saved settings, and fills missing
        /// parameter slots with defaults. It then switches navigation to the Btn* row, applies
        /// product-specific branding, and connects the basic editor's request events to this form's
        /// handlers.
        /// </summary>
        private void UIInit()
        {
            try
            {
                base.Size = new Size(770, 629);
                this.PnlSerialPort.BringToFront();
                this.PnlSerialPort.Location = new Point(1, 0x3b);
                this.UC894DCollect.Location = new Point(1, 0x65);
                this.UC894DChannel.Location = new Point(1, 0x65);
                this.UC894DBasic.Location = new Point(1, 0x52);
                this.PnlLog.Location = new Point(0x187, 60);
                this.UC894DBasic.Visible = true;
                this.UC894DChannel.Visible = false;
                this.UC894DCollect.Visible = false;
                // Refreshing the port list before loading settings leaves the port name as the
                // first available port, since the saved settings cover only the other combos.
                this.AsynchrousRefreshPort();
                this.LoadParamter();
                // bOP and the array slots are null on a first run or after a failed load, and each
                // one gets a fresh default so the editors always receive an object.
                if (this.bOP == null)
                {
                    this.bOP = new uc894D_S4BasicClass();
                }
                for (int i = 0; i < 2; i++)
                {
                    if (this.chnOP[i] == null)
                    {
                        this.chnOP[i] = new _894D.uc894C_S4ChannelClass();
                    }
                }
                for (int j = 0; j < 2; j++)
                {
                    if (this.cOP[j] == null)
                    {
                        this.cOP[j] = new _894D.uc894C_S4CollectClass();
                    }
                }
                this.frmIndex = 0;
                this.LblCollect.Visible = false;
                this.LblSocket1.Visible = false;
                this.LblSocket2.Visible = false;
                // The Lbl* navigation is hidden and then removed from Controls, leaving the Btn*
                // row as the only working page selector.
                this.LblBasicInfo.Visible = false;
                this.LblUart1.Visible = false;
                this.LblUart2.Visible = false;
                base.Controls.Remove(this.LblCollect);
                base.Controls.Remove(this.LblSocket1);
                base.Controls.Remove(this.LblSocket2);
                base.Controls.Remove(this.LblBasicInfo);
                base.Controls.Remove(this.LblUart1);
                base.Controls.Remove(this.LblUart2);
                // Starts on the basic page, so the two sub-buttons stay hidden until a network or
                // collect section is chosen.
                this.BtnBasic.Visible = true;
                this.BtnNet.Visible = true;
                this.BtnCollect.Visible = true;
                this.BtnSub1.Visible = false;
                this.BtnSub2.Visible = false;
                this.BtnBasic.Location = new Point(1, 60);
                this.BtnNet.Location = new Point(0x83, 60);
                this.BtnCollect.Location = new Point(0x105, 60);
                this.BtnSub1.Location = new Point(1, 80);
                this.BtnSub2.Location = new Point(0xc4, 80);
                // For this equipment type the basic settings are forced to report no SSL before
                // they are shown in the editor.
                if (this.euqip == eName.TAS_LTE_892CE)
                {
                    this.bOP.HaveSSL = false;
                }
                this.UC894DBasic.RefreshControl(this.bOP);
                // With UnMarkProduct set, two picture-box links are hidden and disabled, button1
                // is moved, and a different title and icon are used.
                if (MyConfig.UnMarkProduct)
                {
                    this.Taobao.Visible = false;
                    this.FAE.Visible = false;
                    this.Taobao.Enabled = false;
                    this.FAE.Enabled = false;
                    this.button1.Location = new Point(670, 2);
                    base.Text = "Tool LTE-892C-S4 V" + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                    base.Icon = Resources.UnMark1;
                }
                else
                {
                    base.Icon = Resources.jalnonex;
                    base.Text = "LTE-894D_S4 V" + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                }
                // From here on, requests raised by the basic editor (version, device ID, IMEI,
                // ICCID, IMSI, CSQ) are handled by this form's matching methods.
                this.UC894DBasic.Frm894AskVersion += new Specialdelegate_void(this.AskVersion);
                this.UC894DBasic.Frm894GetDeviceID += new Specialdelegate_void(this.GetDeviceID);
                this.UC894DBasic.Frm894GetIMEI += new Specialdelegate_void(this.GetIMEI);
                this.UC894DBasic.Frm894GetICCID += new Specialdelegate_void(this.GetICCID);
                this.UC894DBasic.Frm894GetIMSI += new Specialdelegate_void(this.GetIMSI);
                this.UC894DBasic.Frm894GetCSQ += new Specialdelegate_void(this.GetCSQ);
            }
            catch (Exception exception)
            {
                MessageBox.Show("\r\n UI init error" + exception.Message.ToString());
            }
        }
    }
}
