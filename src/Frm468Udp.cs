/*
 * Finds serial-server devices on the local network by UDP broadcast on port 8082 and configures
 * them with AT commands. On load the form binds one socket to port 8082 and starts a listener
 * thread. That thread appends every datagram to the shared buffer udpRecvBuf and advances
 * udpRecvIndex. The send methods broadcast from each local IPv4 address and reset that index, and
 * the WaitStr family then polls the buffer until an expected reply appears or time runs out. A
 * device search runs on a worker thread and parses the replies into an equipment list; selecting a
 * device first enters AT mode with a "+MAC:" prefix, plus a six-byte secret when the device is
 * encrypted, and later commands reuse that prefix.
 */
using TALVEBEX.Properties;
using System;
using System.ComponentModel;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        /// <summary>
        /// Local endpoint for the listener socket: any local address, port 8082.
        /// </summary>
        private IPEndPoint ipLocalEndPoint;
        /// <summary>
        /// The one receiving socket, bound in Form1_Load and read only by the listener thread; the
        /// listener's finally block closes it.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// thdUdpListen runs UdpListen for the life of the form; the wait loops call Join(ms) on it
        /// as a timed pause that ends early only if the listener stops. thdTrigger runs a device
        /// search.
        /// </summary>
        private Thread thdUdpListen, thdTrigger;

        private const int maxErrorCount = 3;

        /// <summary>
        /// Built anew by each search; lastOperateEquip is the entry whose list icon is updated
        /// after an AT-mode attempt.
        /// </summary>
        private EquipList_CAN500 equipList;
        /// <summary>
        /// Device currently selected in cEquipList, fetched again on each GetMacHeadStr call;
        /// GetIntoAtMode reads its isEncrypt flag and its six-byte secret.
        /// </summary>
        private EquipClass_CAN500 equipTemp;

        /// <summary>
        /// Public settings: loaded from application settings in ParmLoad, and read back from
        /// pUControl1 before saving or before sending control commands.
        /// </summary>
        private PublicFunctionClass_CAN500 pFunction;
        /// <summary>
        /// Shows one channel's parameters; SaveParmeter copies it back into chanParmArry only when
        /// chanCtrlIndex is 0-7.
        /// </summary>
        private UserPortParameterClass_CAN500 chanControl;         //通道参数设置        

        private Label LblPort1;
        private Label LblPort2;
        private Label LblPort3;
        private Label LblPort4;
        private Label LblPort8;
        private Label LblPort7;
        private Label LblPort6;
        private Label LblPort5;
        private Label LblFindEquip;
        private Label LblReadParm;
        private Label LblSetParm;
        private Label LblRestart;
        private Label LblPublic;
        /// <summary>
        /// Device list control, also the log sink that every thread here writes to through
        /// PrintLog.
        /// </summary>
        public ControlEquipList_CAN500 cEquipList;
        private Label LblFactory;
        private Label LblClearLog;
        public Button button1;
        private SerialPort serialPort1;
        public Label choose;
        private pUControl_CAN500 pUControl1;
        private Label label1;
        private Label label2;

        /// <summary>
        /// ParmLoad replaces any null slot with a new instance, so after loading each of the eight
        /// slots is non-null.
        /// </summary>
        private ChannelParameterClass_CAN500[] chanParmArry = new ChannelParameterClass_CAN500[8] { null, null, null, null, null, null, null, null };//总控制器初始化，产生一个全局变量，用于控制每个串口的相关内容

        //过滤缓冲区设置
        private int udpRecvIndex = 0;         //接收缓冲区中已收到数据的长度

        //查询控制标志位
        private bool isThreadAlive = false;

        //控制标志位
        private int chanCtrlIndex = 8;      //指示原来是通道控制还是公共控制界面 输入0-7则显示串口参数控件 输入8和9则显示公共控制界面 初始化为没有显示（大于9，则不显示）
        private int errorCount = 0;
        /// <summary>
        /// GetMacHeadStr overwrites this from the device name. ParmLoad runs while it is still 8,
        /// so all eight slots are initialised.
        /// </summary>
        private int chanNum = 8;            //串口子控件的个数
        private int expectLen = 8000;               //期望收到数据长度
        /// <summary>
        /// Set from the selected device's eVersion; 0 when that text is not a whole number.
        /// </summary>
        private int versionNum = 0;
        /// <summary>
        /// Raised with 0 when the listener thread ends.
        /// </summary>
        public event SendClose CloseFrom;    //关闭form的声明委托事件
        private bool isChooseTool = false;

        /// <summary>
        /// Same length as cmdArray (43), so an index into one is valid in the other; both are
        /// created in Form1_Load.
        /// </summary>
        private bool[] errorArray = null;
        /// <summary>
        /// Names of the AT settings the device supports, filled in Form1_Load.
        /// </summary>
        private string[] cmdArray = null;
        private IContainer components = null;
        /// <summary>
        /// InitializeComponent must run before ParmLoad, because ParmLoad uses chanControl and
        /// pUControl1. The three subscriptions route a list click, a MAC change and a
        /// control-settings request to the handlers at the end of the class.
        /// </summary>
        public Frm468Udp()
        {
            InitializeComponent();
            ParmLoad();

            try
            {
                this.cEquipList.SendEquipListClickMacStr += EquipListViewClick;
                this.pUControl1.SetMacStr += SetMacStrClick;
                this.pUControl1.ReadSetControl += SetToolControl;
            }
            catch (Exception err)
            {
                MessageBox.Show("\r\n Frm468Udp" + err.Message.ToString());
            }
        }
        #region From 窗体操作

        /// <summary>
        /// Form1 主窗体启动函数
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            if (MyConfig.UnMarkProduct)
            {
                this.Text = "多串口服务器 V " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5); ;
                this.Icon = TALVEBEX.Properties.Resources.UnMark1;
            }
            else
            {
                this.Icon = TALVEBEX.Properties.Resources.jalnonex;
                this.Text = "TAS-LAN-461/464/468 UDP V " + Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
            try
            {
                // Cleared before the listener starts, otherwise UdpListen would return at once.
                stopThdUdpListen = false;
                this.ipLocalEndPoint = new IPEndPoint(IPAddress.Any, Convert.ToInt32("8082"));
                this.socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Bind fails if port 8082 is already taken on this machine; the catch below treats
                // that as a second running instance and ends the process.
                socket.Bind(this.ipLocalEndPoint);
                thdUdpListen = new Thread(new ThreadStart(UdpListen));
                // Highest priority keeps the listener draining the socket while the UI and worker
                // threads are busy.
                this.thdUdpListen.Priority = ThreadPriority.Highest;
                this.thdUdpListen.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("\r\nLAN468 错误：该软件只能开启一个\r\n");
                Environment.Exit(0);
            }
            // Setting names, in a fixed order that errorArray shares.
            cmdArray = new string[] {
                "IPCONFIG",
                "MACADDR",
                "UARTCFG",
                "CACHE",
                "UARTTIME",
                "REGIS",
                "KEEPALIVE",
                "SOCKET",
                "DTUCLOUD",
                "TCPMODBUS",
                "ACKTIME",
                "PORTTIME",
                "DSCTIME",
                "RESTTIME",
                "LOG",
                "POLL",
                "STRPOLL",
                "JSONCFG",
                "JSONCUSTOMVALUE",
                "JSONPUBTIME",
                "REGCFG",
                "JSONFORMAT",
                "PATH",
                "HTTPCFG",
                "HTTPHEAD",
                "MQTTCLIENTID",
                "USERPWD",
                "WILL",
                "CLEANSESSION",
                "BLOCKINFO",
                "MQTTKEEP",
                "MQTTSUB",
                "MQTTPUB",
                "MQTTMULID",
                "DEVICEID",
                "AUTOATO",
                "WEBASCII",
                "CIPHEAD",
                "MODBUSGW",
                "REGREMAP",
                "MODBUSLIST",
                "RFCEN",
                "CGMR"
            };
            // One flag per cmdArray entry, all starting false.
            errorArray = new bool[43] {
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false,false,
                false,false,false
            };
        }
        /// <summary>
        /// 加载每次关闭前保存的参数
        /// </summary>
        private void ParmLoad()
        {
            // Settings objects saved by SaveParmeter are read back here; any of them may be null
            // on first run.
            try
            {
                this.pFunction = TALVEBEX.Properties.Settings.Default.PublicSaveParm;
                this.chanParmArry[0] = TALVEBEX.Properties.Settings.Default.ChanParmSave0;
                this.chanParmArry[1] = TALVEBEX.Properties.Settings.Default.ChanParmSave1;
                this.chanParmArry[2] = TALVEBEX.Properties.Settings.Default.ChanParmSave2;
                this.chanParmArry[3] = TALVEBEX.Properties.Settings.Default.ChanParmSave3;
                this.chanParmArry[4] = TALVEBEX.Properties.Settings.Default.ChanParmSave4;
                this.chanParmArry[5] = TALVEBEX.Properties.Settings.Default.ChanParmSave5;
                this.chanParmArry[6] = TALVEBEX.Properties.Settings.Default.ChanParmSave6;
                this.chanParmArry[7] = TALVEBEX.Properties.Settings.Default.ChanParmSave7;
                // Empty slots get fresh objects, and every slot gets its Modbus cache list
                // initialised before any control uses it.
                for (int x = 0; x < chanNum; x++)  //参数类型转换
                {
                    if (chanParmArry[x] == null)
                    {
                        chanParmArry[x] = new ChannelParameterClass_CAN500();
                    }
                    chanParmArry[x].ModbusCacheListInit();
                }
                if (pFunction == null) { pFunction = new PublicFunctionClass_CAN500(); }
                if (equipList == null) { equipList = new EquipList_CAN500(); }

                // The channel panel is filled from channel 0 but hidden; index 8 marks the public
                // panel as the one shown.
                chanControl.RefreshControl(chanParmArry[0]);
                pUControl1.RefreshControl(pFunction);
                pUControl1.GetControl();
                chanCtrlIndex = 8;
                this.chanControl.Visible = false;
                this.pUControl1.Visible = true;
                this.LabelBackColorChange(chanCtrlIndex);
            }
            catch (Exception err)
            {
                MessageBox.Show("\r\nParmLoad" + err.Message.ToString());
            }
        }
        /// <summary>
        /// 保存参数函数
        /// </summary>
        private void SaveParmeter()
        {
            try
            {
                // Controls are read first so the saved values match what is on screen, not what
                // was last loaded.
                this.pFunction = pUControl1.GetControl();
                // Only indexes 0-7 name a channel slot; 8 or above means the public panel is
                // showing, so no channel data is read back.
                if (chanCtrlIndex >= 0 && chanCtrlIndex < chanParmArry.Length) this.chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                TALVEBEX.Properties.Settings.Default.PublicSaveParm = pFunction;
                TALVEBEX.Properties.Settings.Default.ChanParmSave0 = chanParmArry[0];
                TALVEBEX.Properties.Settings.Default.ChanParmSave1 = chanParmArry[1];
                TALVEBEX.Properties.Settings.Default.ChanParmSave2 = chanParmArry[2];
                TALVEBEX.Properties.Settings.Default.ChanParmSave3 = chanParmArry[3];
                TALVEBEX.Properties.Settings.Default.ChanParmSave4 = chanParmArry[4];
                TALVEBEX.Properties.Settings.Default.ChanParmSave5 = chanParmArry[5];
                TALVEBEX.Properties.Settings.Default.ChanParmSave6 = chanParmArry[6];
                TALVEBEX.Properties.Settings.Default.ChanParmSave7 = chanParmArry[7];
                // Persists all nine objects together; a failure is only logged, and the previous
                // saved values remain.
                TALVEBEX.Properties.Settings.Default.Save();
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\n AsynchrounousSaveParmeter" + err.Message.ToString());
            }
        }
        #endregion

        #region 自定义函数

        /// <summary>
        /// 改变 通道按键的状态
        /// </summary>
        /// <param name="x"></param>
        /// <param name="Is462E"></param>
        private void ChangChannelButtonEnable(int x, bool Is462E)
        {
            // x is the channel count from GetMacHeadStr. 8 shows all eight labels, 4 shows labels
            // 1-4, and 3 shows labels 1-3. Any other count leaves the labels as they were.
            if (x == 8)
            {
                this.LblPort1.Visible = true;
                this.LblPort2.Visible = true;
                this.LblPort3.Visible = true;
                this.LblPort4.Visible = true;
                this.LblPort5.Visible = true;
                this.LblPort6.Visible = true;
                this.LblPort7.Visible = true;
                this.LblPort8.Visible = true;
                this.LblPort1.Text = "串口1";
                this.LblPort2.Text = "串口2";
            }
            else if (x == 4)
            {
                this.LblPort1.Visible = true;
                this.LblPort2.Visible = true;
                this.LblPort3.Visible = true;
                this.LblPort4.Visible = true;
                this.LblPort5.Visible = false;
                this.LblPort6.Visible = false;
                this.LblPort7.Visible = false;
                this.LblPort8.Visible = false;
                this.LblPort1.Text = "串口1";
                this.LblPort2.Text = "串口2";
            }
            else if (x == 3)
            {
                this.LblPort1.Visible = true;
                this.LblPort2.Visible = true;
                this.LblPort3.Visible = true;
                this.LblPort4.Visible = false;
                this.LblPort5.Visible = false;
                this.LblPort6.Visible = false;
                this.LblPort7.Visible = false;
                this.LblPort8.Visible = false;
                this.LblPort1.Text = "串口1";
                this.LblPort2.Text = "串口2";
            }
            else if (x == 2 && !Is462E)
            {
                this.LblPort1.Visible = true;
                this.LblPort2.Visible = true;
                this.LblPort3.Visible = false;
                this.LblPort4.Visible = false;
                this.LblPort5.Visible = false;
                this.LblPort6.Visible = false;
                this.LblPort7.Visible = false;
                this.LblPort8.Visible = false;
                this.LblPort1.Text = "232口";
                this.LblPort2.Text = "485口";
            }
            else if (x == 2 & Is462E)
            {
                this.LblPort1.Visible = true;
                this.LblPort2.Visible = true;
                this.LblPort3.Visible = false;
                this.LblPort4.Visible = false;
                this.LblPort5.Visible = false;
                this.LblPort6.Visible = false;
                this.LblPort7.Visible = false;
                this.LblPort8.Visible = false;
                this.LblPort1.Text = "串口1";
                this.LblPort2.Text = "串口2";
            }
        }
        /// <summary>
        /// 获取 MAC  AT+++ 和 在ISP下的 掉电重启前的命令
        /// </summary>
        /// <returns></returns>
        private string GetMacHeadStr()
        {
            // Refreshes the cached device from the list's current selection, so each call reflects
            // what the user picked last.
            equipTemp = this.cEquipList.GetPresentEquip();
            string name = equipTemp.eName;
            bool Is462E = false;
            // A non-numeric version string gives 0 rather than an error.
            try { versionNum = Convert.ToInt32(equipTemp.eVersion); }
            catch (Exception) { versionNum = 0; }
            // Order matters: "462E" is tested before "462" because any name containing "462E" also
            // contains "462". A name matching none of these keeps the previous chanNum and
            // expectLen.
            if (name.IndexOf("468") >= 0) { chanNum = 8; expectLen = 2000; }
            else if (name.IndexOf("469") >= 0) { chanNum = 8; expectLen = 2000; }
            else if (name.IndexOf("464") >= 0) { chanNum = 4; expectLen = 3000; }
            else if (name.IndexOf("752") >= 0) { chanNum = 3; expectLen = 2000; }
            else if (name.IndexOf("753") >= 0) { chanNum = 3; expectLen = 2000; }
            else if (name.IndexOf("462E") >= 0) { Is462E = true; chanNum = 2; expectLen = 2000; }
            else if (name.IndexOf("462") >= 0) { chanNum = 4; expectLen = 3000; }
            else if (name.IndexOf("461") >= 0) { chanNum = 2; expectLen = 2000; }
            // This may run on a worker thread, so label changes are posted to the UI thread.
            // BeginInvoke does not wait, so the method can return before the labels change.
            if(this.InvokeRequired){
                this.BeginInvoke(new Action(() =>
                {
                    ChangChannelButtonEnable(chanNum, Is462E);
                }));
            }
            else
            {
                ChangChannelButtonEnable(chanNum, Is462E);
            }            
            // An empty eMac yields just "+MAC:", which GetIntoAtMode treats as no device selected.
            string str = "+MAC:" + equipTemp.eMac;
            return str;
        }
        /// <summary>
        /// 发送命令进入 AT 模式，进入成功返回true，失败返回false;
        /// </summary>
        /// <returns></returns>
        private bool GetIntoAtMode() {
            try
            {
                string secretStr = "";
                string macHeadStr = GetMacHeadStr();
                // Guards against sending a broadcast that no device would accept.
                if (macHeadStr.Length == 0 || macHeadStr == "+MAC:")
                {
                    cEquipList.PrintLog("\r\n未获取到设备MAC，请选择设备");
                    return false;
                }
                // For an encrypted device the password is asked for each time, in a modal dialog
                // placed over this form.
                if (equipTemp.isEncrypt)
                {
                    FrmLogin_CAN500 f = new FrmLogin_CAN500();
                    f.TopMost = true;
                    f.StartPosition = FormStartPosition.Manual;
                    f.Location = this.Location;
                    f.ShowDialog();
                    if (f.DialogResult == DialogResult.OK)
                    {
                        secretStr = f.secretStr;
                        // Only a password of 1 to 12 characters is turned into a new secret; any
                        // other length keeps the secret already stored on the device entry.
                        if (secretStr.Length < 13 && secretStr.Length > 0)
                        {
                            UserAes128Encrypt en = new UserAes128Encrypt();
                            byte[] enByte = new byte[256];
                            en.Encrypt(System.Text.Encoding.UTF8.GetBytes(secretStr), out enByte);
                            int num = 0;
                            // Counts the encrypted bytes before the first zero byte.
                            for (int i = 0; i < enByte.Length; i++)
                            {
                                if (enByte[i] != 0) num++;
                                else break;
                            }
                            // Pads to six bytes with ASCII '0'; e.g. with 4 non-zero bytes, bytes
                            // 4 and 5 become '0'.
                            if (num < 6)
                            {
                                for (int i = num; i < 6; i++)
                                {
                                    enByte[i] = (byte)'0';
                                }

                            }
                            // The first six bytes become the secret that SpecialSendHandle appends
                            // to every command for this device.
                            Array.Copy(enByte, equipTemp.secret, 6);
                        }
                    }
                    else
                    {
                        // Cancelling the dialog aborts without sending anything.
                        return false;
                    }
                }
                // Sends e.g. "+MAC:AABBCCDDEEFF+++", then waits up to about 2 s for "OK", stopping
                // early on "PASSWORD ERROR". One retry follows, so a silent device costs about 4
                // s.
                SpecialSendHandle(macHeadStr + "+++", equipTemp.isEncrypt, equipTemp.secret);
                if (WaitStr("OK", 2000, "PASSWORD ERROR"))
                {
                    // Icon 5 (encrypted) or 2 marks the device as in AT mode; the failure path
                    // below uses 6 or 0.
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 5 : 2;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                    return true;
                }
                SpecialSendHandle(macHeadStr + "+++", equipTemp.isEncrypt, equipTemp.secret);
                if (WaitStr("OK", 2000, "PASSWORD ERROR"))
                {
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 5 : 2;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                    return true;
                }
                equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                return false;
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\n GetIntoAtMode" + err.Message.ToString());
                return false;
            }

        }
        /// <summary>
        /// UDP listen 线程,udp接收方法
        /// </summary>
        private void UdpListen()
        {
            try
            {
                // Placeholder only; ReceiveFrom overwrites remote with each sender's address.
                IPEndPoint localEndPoint = new IPEndPoint(IPAddress.Any, Convert.ToInt32("8082"));
                EndPoint remote = localEndPoint;
                int recvLength;
                // Scratch buffer for one datagram; it is cleared after each use so leftover bytes
                // never reach the next log call.
                byte[] recvByte = new byte[10000];
                while (true) {
                    // ReceiveFrom blocks, so the stop flag is only seen after the next datagram
                    // arrives or the receive throws; it is checked again afterwards so nothing is
                    // stored once a stop is requested.
                    if (stopThdUdpListen) { return; }
                    recvLength = socket.ReceiveFrom(recvByte, ref remote);
                    if (stopThdUdpListen) { return; }
                    if (recvLength > 0)
                    {                        
                        // New data is appended at udpRecvIndex. If it would run past the end of
                        // udpRecvBuf, writing restarts at offset 0, overwriting the start of the
                        // buffer.
                        int writeIndex = udpRecvIndex;
                        int copyLength = Math.Min(recvLength, udpRecvBuf.Length);
                        if (writeIndex < 0 || writeIndex + copyLength > udpRecvBuf.Length) writeIndex = 0;
                        System.Array.Copy(recvByte, 0,
                            udpRecvBuf, writeIndex, copyLength);
                        // The wait methods read udpRecvBuf up to this index, so it must only
                        // advance after the copy is complete.
                        udpRecvIndex = writeIndex + copyLength;
                        // The logger gets its own copy, so clearing recvByte on the next line
                        // cannot change what is logged.
                        byte[] sendBuf = recvByte.Clone() as byte[];
                        cEquipList.PrintLog(sendBuf, recvLength);
                        Array.Clear(recvByte, 0, 10000);
                        // Returns the write position to 0 once it passes 50000.
                        if (udpRecvIndex > 50000) udpRecvIndex = 0;
                    }
                }
            }
            catch (Exception err)
            {
                // Any receive error logs the message and ends the whole process.
                cEquipList.PrintLog("\r\nUdpListen" + err.Message.ToString());
                Environment.Exit(0);
            }
            finally {
                try
                {
                    // Closing the socket and raising CloseFrom(0) tell the owner the listener has
                    // ended.
                    socket.Close();
                }
                catch (Exception err)
                {
                    MessageBox.Show("\r\n stopThdUdpListen" + err.Message.ToString());
                }
                this.CloseFrom.Invoke(0);
            }
        }
        /// <summary>
        /// Broadcasts Data to the device, appending the six-byte tail when isEncrypt is set; e.g. a
        /// 20-byte "+MAC:AABBCCDDEEFF+++" becomes a 26-byte datagram. tail must hold at least six
        /// bytes, and an empty Data sends nothing.
        /// </summary>
        public void SpecialSendHandle(string Data,bool isEncrypt, byte[] tail)
        {
            try
            {
                if (Data.Length > 0)
                {
                    if (isEncrypt)
                    {
                        byte[] sendBuf_at = System.Text.Encoding.UTF8.GetBytes(Data);
                        byte[] sendBuf = new byte[sendBuf_at.Length + 6];
                        Array.Copy(sendBuf_at, sendBuf, sendBuf_at.Length);
                        Array.Copy(tail, 0, sendBuf, sendBuf_at.Length, 6);
                        // The receive state is emptied before sending, so the wait methods only
                        // see replies that arrive after this command.
                        udpRecvIndex = 0;
                        Array.Clear(udpRecvBuf, 0, udpRecvBuf.Length);
                        // Sends once from each local IPv4 address, so the broadcast reaches
                        // devices on every attached network.
                        var ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                        IPAddress[] ipAddresses = ipHostEntry.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();
                        // 检查是否有有效的IP地址
                        if (ipAddresses.Length == 0)
                        {
                            cEquipList.PrintLog("\r\n没有找到IPv4地址。");
                            return;
                        }
                        int port = 8082;
                        // 为每个IP地址发送UDP广播
                        foreach (IPAddress ipAddress in ipAddresses)
                        {                            
                            // Each send uses a short-lived client bound to that address and port
                            // 8082, aimed at the broadcast address held in application settings.
                            using (UdpClient udpClient = new UdpClient(new IPEndPoint(ipAddress, port)))
                            {
                                udpClient.EnableBroadcast = true; // 启用广播
                                udpClient.Connect(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), port); // 广播地址                                                                  
                                udpClient.Send(sendBuf, sendBuf.Length); // 发送数据
                            }
                        }
                    }
                    else {
                        byte[] sendBuf_at = System.Text.Encoding.UTF8.GetBytes(Data);                        
                        udpRecvIndex = 0;
                        Array.Clear(udpRecvBuf, 0, udpRecvBuf.Length);  
                        var ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                        IPAddress[] ipAddresses = ipHostEntry.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();
                        // 检查是否有有效的IP地址
                        if (ipAddresses.Length == 0)
                        {
                            cEquipList.PrintLog("\r\n没有找到IPv4地址。");
                            return;
                        }
                        int port = 8082;
                        // 为每个IP地址发送UDP广播
                        foreach (IPAddress ipAddress in ipAddresses)
                        {
                            using (UdpClient udpClient = new UdpClient(new IPEndPoint(ipAddress, port)))
                            {
                                udpClient.EnableBroadcast = true; // 启用广播
                                udpClient.Connect(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), port); // 广播地址                                                                  
                                udpClient.Send(sendBuf_at, sendBuf_at.Length); // 发送数据
                            }
                        }
                    }
                    // Only the text part is logged; the six-byte tail never appears in the log.
                    cEquipList.PrintLog(Data);
                }
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\n" + err.ToString() + "\r\n");
            }
        }
        /// <summary>
        /// UDP 发送方法
        /// </summary>
        /// <param name="data"></param>
        private void UdpSendData(string data)
        {
            try
            {
                // Same broadcast as the unencrypted path of SpecialSendHandle, except that the
                // text is logged before sending.
                if (data.Length > 0)
                {
                    cEquipList.PrintLog(data);
                    byte[] sendBuf = System.Text.Encoding.UTF8.GetBytes(data);
                    var ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
                    IPAddress[] ipAddresses = ipHostEntry.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();
                    // 检查是否有有效的IP地址
                    if (ipAddresses.Length == 0)
                    {
                        cEquipList.PrintLog("\r\n没有找到IPv4地址。");
                        return;
                    }
                    int port = 8082;
                    // Only the index is reset, not the buffer contents; the wait methods decode
                    // just up to udpRecvIndex, so old bytes past it are ignored.
                    udpRecvIndex = 0;
                    // 为每个IP地址发送UDP广播
                    foreach (IPAddress ipAddress in ipAddresses)
                    {
                        using (UdpClient udpClient = new UdpClient(new IPEndPoint(ipAddress, port)))
                        {
                            udpClient.EnableBroadcast = true; // 启用广播
                            udpClient.Connect(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), port); // 广播地址                                                                  
                            udpClient.Send(sendBuf, sendBuf.Length); // 发送数据
                        }
                    }
                }
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\nUdpSendData" + err.Message.ToString());
            }
        }
        /// <summary>
        /// 添加超时等待过程 等待 指定的字符串
        /// </summary>
        /// <param name="str"></param>
        /// <param name="msTime"></param>
        private bool WaitStr(string str, int msTime)
        {
            try
            {
                do
                {
                    // The whole buffer received since the last send is decoded on every pass, so
                    // text from any earlier reply to the same command also matches.
                    string strTemp = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if ((strTemp.IndexOf(str)) != -1)
                    {
                        return true;
                    }
                    // Join serves as a 150 ms pause. With msTime 2000 the loop checks 14 times:
                    // after 13 pauses 50 ms remain, and after the 14th the value is -100, so the
                    // loop ends after about 2.1 s without a last check.
                    thdUdpListen.Join(150);
                    msTime = msTime - 150;
                } while (msTime > 0);
                return false;
            }
            catch (Exception e)
            {
                cEquipList.PrintLog("\r\n WaitStr" + e.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// 等待指定的字符串 期间 可以等到指定的字符串后返回true 遇到结束符号则返回false
        /// </summary>
        /// <param name="str"></param>
        /// <param name="stopStr"></param>
        /// <param name="msTime"></param>
        /// <returns></returns>
        private bool WaitStr(string str, int msTime, string stopStr)
        {
            try
            {
                do
                {
                    string strTemp = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if ((strTemp.IndexOf(str)) != -1)
                    {
                        // The expected text is tested before stopStr, so a buffer holding both
                        // counts as success.
                        return true;
                    }
                    if ((strTemp.IndexOf(stopStr)) != -1)
                    {
                        return false;
                    }
                    thdUdpListen.Join(150);
                    msTime -= 150;
                } while (msTime > 0);
                return false;
            }
            catch (Exception e)
            {
                cEquipList.PrintLog("\r\n WaitStr" + e.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// 在等待返回前 遇到ERROR 表示出错，就不再继续等待，提高速度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="msTime"></param>
        /// <returns></returns>
        private bool WatiCmdReturn(string str, int msTime)
        {
            try
            {
                do
                {
                    string strTemp = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if ((strTemp.IndexOf(str)) != -1)
                    {
                        return true;
                    }
                    if ((strTemp.IndexOf("ERROR")) != -1)
                    {
                        return false;
                    }
                    thdUdpListen.Join(100);
                    msTime = msTime - 100;
                } while (msTime > 0);
                return false;
            }
            catch (Exception e)
            {
                cEquipList.PrintLog("\r\n WaitStr" + e.Message.ToString());
                return false;
            }
        }
        /// <summary>
        ///  添加超时等待过程 等待 指定的字符串 且长度超过指定长度
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strMinLen"></param>
        /// <param name="msTime"></param>
        private bool WaitStr(string str, int strMinLen, int msTime)
        {
            try
            {
                do
                {
                    string strTemp = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if ((strTemp.IndexOf(str)) != -1)
                    {
                        if (strTemp.Length > strMinLen) return true;
                    }
                    thdUdpListen.Join(100);
                    msTime = msTime - 100;
                } while (msTime > 0);
                return false;
            }
            catch (Exception e)
            {
                cEquipList.PrintLog("\r\n WaitStr" + e.Message.ToString());
                return false;
            }
        }
        #endregion

        private void LblFindEquip_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while a search is running; FindEquipmentHandle clears the flag in
            // its finally block, even after an error.
            if (isThreadAlive)
            {
                //请勿重复开启线程
            }
            else
            {
                isThreadAlive = true;
                // The search runs on its own thread because it waits several seconds, which keeps
                // the form responsive.
                thdTrigger = new Thread(new ThreadStart(FindEquipmentHandle));
                thdTrigger.Start();
            }
        }
        private void FindEquipmentHandle()
        {
            try
            {
                // Sends the search command to every device on the network, which each answer with
                // an identification block.
                UdpSendData("at+tas\r\n");
                // Waits about 2.5 s in 0.5 s steps, logging progress at each step. If nothing has
                // arrived it waits 1.5 s more, and then a final 0.5 s, for about 3 s or 4.5 s in
                // all.
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索中...");
                if (udpRecvIndex == 0) 
                {
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索中...");
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索中...");
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索中...");
                }
                thdUdpListen.Join(500);
                // Removes the echoed command and all line breaks, so each reply's fields run
                // together on one line for the patterns below.
                string recvString = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex).Replace("at+tas", "").Replace("\n", "").Replace("\r", "");
                string[] separators = new string[] { "OK" };
                // Without any "OK" the search counts as having found no device, giving an empty
                // list.
                if (!recvString.Contains("OK"))
                {
                    equipList = new EquipList_CAN500(0);
                    
                }
                else
                {
                    // Splitting on "OK" cuts the text into one chunk per reply. Only chunks
                    // holding both the IP and ENCRYPT tags are kept, and Distinct drops identical
                    // replies so a device is not listed twice.
                    string[] equipStrArray = recvString.Split(separators, StringSplitOptions.RemoveEmptyEntries)
                        .Where(item => item.Contains("EquipmentIP") && item.Contains("ENCRYPT"))
                        .Distinct().ToArray();
                    equipList = new EquipList_CAN500(equipStrArray.Length);
                    int i = 0;
                    foreach (string tpItem in equipStrArray)
                    {
                        Match match;
                        Regex reg;
                        // The IP is the text between the EquipmentIP and EquipmentVersion tags.
                        reg = new Regex(@"\+EquipmentIP:(.*)\+EquipmentVersion:");
                        match = reg.Match(tpItem);
                        if (match.Groups.Count == 2)
                        {
                            equipList.eListArry[i].eIp = match.Groups[1].Value.ToString();
                        }
                        // The name is the text before "_V" and the version is the digits after
                        // "_D"; e.g. "+EquipmentVersion:ABC468_V1.2_D0305" gives name "ABC468" and
                        // version "0305". Any "+CGMR:" tag is removed from the name.
                        reg = new Regex(@"\+EquipmentVersion:(.*)_V(.*)_D(\d*)");
                        match = reg.Match(tpItem.Replace("\r\n", ""));
                        if (match.Groups.Count == 4)
                        {
                            string nameStr = match.Groups[1].Value.ToString().Replace("+CGMR:", "");
                            equipList.eListArry[i].eName = nameStr;
                            equipList.eListArry[i].eVersion = match.Groups[3].Value.ToString();
                        }
                        // Joins the six dash-separated parts without separators, e.g.
                        // "AA-BB-CC-DD-EE-FF" becomes "AABBCCDDEEFF", the form GetMacHeadStr puts
                        // after "+MAC:".
                        reg = new Regex(@"\+EquipmentMAC:(.*)-(.*)-(.*)-(.*)-(.*)-(.*)\+ENCRYPT:");
                        match = reg.Match(tpItem);
                        if (match.Groups.Count == 7)
                        {
                            equipList.eListArry[i].eMac = match.Groups[1].Value.ToString() + match.Groups[2].Value.ToString()
                                    + match.Groups[3].Value.ToString() + match.Groups[4].Value.ToString()
                                    + match.Groups[5].Value.ToString() + match.Groups[6].Value.ToString();
                        }
                        reg = new Regex(@"\+ENCRYPT:(\d)");
                        match = reg.Match(tpItem);
                        if (match.Groups.Count == 2)
                        {
                            // An ENCRYPT value of "1" marks the device as encrypted, with icon 4;
                            // any other value gives icon 1.
                            equipList.eListArry[i].isEncrypt = match.Groups[1].Value.ToString() == "1" ? true : false;
                            equipList.eListArry[i].imageIndex = equipList.eListArry[i].isEncrypt ? 4 : 1;
                        }
                        else
                        {
                            equipList.eListArry[i].isEncrypt = false;
                            equipList.eListArry[i].imageIndex = 1;
                        }
                        i++;
                    }
                }
                // The list control is refreshed even when no device was found, so an earlier
                // result is cleared.
                cEquipList.RefreshControl(equipList);
                cEquipList.PrintLog("\r\n 搜索成功: 搜索到 " + equipList.equpipNum.ToString() + " 个设备");
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\n FindEquipmentHandle" + err.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Clicking a device tries to enter AT mode at once, and sets the list icon to show whether
        /// it worked.
        /// </summary>
        private void EquipListViewClick(string macStr,int eIndex)
        {
            if (GetIntoAtMode())
            {
                equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 5 : 2;
                cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
            }
            else
            {
                equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
            }
        }
        private void SetMacStrClick(string macStr)
        {
            // Sends three steps in order: the new MAC, save (AT&W, allowed 3 s), then restart.
            // Each command carries the current MAC prefix, and a failed step skips the rest. After
            // the restart the device answers to its new MAC, so the user is asked to search again.
            if (GetIntoAtMode())
            {
                string str = GetMacHeadStr();
                if (!SetCmd(str + "AT+MACADDR=" + macStr))
                {
                    cEquipList.PrintLog("\r\n 设备 MAC地址 设置失败");
                }
                else if (!SetCmd(str + "AT&W\r\n", 3000))
                {
                    cEquipList.PrintLog("\r\n 设备 MAC地址 保存失败");
                }
                else if (!SetCmd(str + "AT+CFUN=1,1\r\n"))
                {
                    cEquipList.PrintLog("\r\n 设备 重启失败");
                }
                else cEquipList.PrintLog("\r\n 设备 MAC地址成功,请重新搜索设备");
            }
        }
        private void SetToolControl(string str)
        {
            try
            {
                // Same sequence as the MAC change: encryption flag, web account and password in
                // quotes, save, restart. Each step needs the previous one to succeed.
                if (GetIntoAtMode())
                {
                    string str1 = GetMacHeadStr();
                    // The settings are read from the panel just before sending, so the device gets
                    // what is on screen.
                    pFunction = pUControl1.GetControl();
                    if (!SetCmd(str1 + "AT+ENCRYPTION=" + pFunction.CboEncrypt))
                    {
                        cEquipList.PrintLog("\r\n 管控设置失败");
                        return;
                    }
                    if (!SetCmd(str1 + "AT+WEBLOGIN=\"" + pFunction.TxtWebAccount + "\",\"" + pFunction.TxtWebSecreat + "\""))
                    {
                        cEquipList.PrintLog("\r\n 管控设置失败");
                        return;
                    }

                    if (!SetCmd(str1 + "AT&W\r\n", 3000))
                    {
                        cEquipList.PrintLog("\r\n 设备 密码 保存失败");
                        return;
                    }
                    if (!SetCmd(str1 + "AT+CFUN=1,1\r\n"))
                    {
                        cEquipList.PrintLog("\r\n 设备 重启失败");
                        return;
                    }

                    cEquipList.PrintLog("\r\n 设备 网页登录账号密码设置成功，UDP配置管控设置成功");
                }
            }
            catch (Exception err)
            {
                cEquipList.PrintLog("\r\n ReadSetControl" + err.Message.ToString());
            }
        }
    }
}
