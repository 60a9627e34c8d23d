/*
 * Finds and configures CAN-500 devices over UDP broadcast. On load the form binds a UDP socket to
 * local port 8082 and starts a listener thread. That thread appends every received datagram to the
 * shared udpRecvBuf and logs it. Every send resets udpRecvIndex before broadcasting to
 * BroadcastIP:8082, so the WaitStr-style methods poll only replies to the latest command. Label
 * clicks start a worker thread guarded by isThreadAlive: it either searches for devices and parses
 * the replies into an equipment list, or reads device parameters. Configuration actions first
 * enter AT mode with a "+MAC:"-prefixed "+++" frame, then send AT commands, save with AT&W and
 * restart.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;


namespace TALVEBEX
{
    public partial class Frm468Udp_CAN500 : Form
    {
        /// <summary>
        /// Raised with the value 6 from the listener thread's finally block, after the socket has
        /// been closed.
        /// </summary>
        public event SendClose CloseFrom;

        /// <summary>
        /// Bound in Form1_Load to any local interface on port 8082, which is also the destination
        /// port of every broadcast this form sends.
        /// </summary>
        private IPEndPoint ipLocalEndPoint;
        private Socket socket;
        private Thread thdUdpListen;
        /// <summary>
        /// Checked by UdpListen before and after each ReceiveFrom; when it is true the listener
        /// returns and its finally block closes the socket.
        /// </summary>
        private static bool stopThdUdpListen;
        /// <summary>
        /// Worker thread for a search or a parameter read; isThreadAlive keeps it to one worker at
        /// a time.
        /// </summary>
        private Thread thdTrigger;
        /// <summary>
        /// Shared reply buffer, also used as the lock object. The listener appends at udpRecvIndex,
        /// and the wait methods decode bytes 0..udpRecvIndex as UTF-8.
        /// </summary>
        private byte[] udpRecvBuf = new byte[55000];
        /// <summary>
        /// Next write position in udpRecvBuf. Every send resets it to 0, and the listener resets it
        /// when a datagram would overflow the buffer or the total passes 50000 bytes.
        /// </summary>
        private int udpRecvIndex = 0;
        /// <summary>
        /// Set by a click handler before it starts a worker and cleared in that worker's finally
        /// block, so clicks made while a worker runs are ignored.
        /// </summary>
        private bool isThreadAlive = false;
        private const int maxErrorCount = 3;
        private int errorCount = 0;
        /// <summary>
        /// Replaced as a whole by each search; its lastOperateEquip gets a new icon index after
        /// every AT-mode attempt.
        /// </summary>
        private EquipList_CAN500 equipList;
        /// <summary>
        /// Reloaded from the list's current device by every GetMacHeadStr call; GetIntoAtMode reads
        /// its isEncrypt flag and writes its 6-byte secret.
        /// </summary>
        private EquipClass_CAN500 equipTemp;
        private PublicFunctionClass_CAN500 pFunction;
        private ChannelParameterClass_CAN500[] chanParmArry = new ChannelParameterClass_CAN500[1];
        /// <summary>
        /// One parameter object per CAN port page, indexed by page number minus 1, so pages 1 and 2
        /// use slots 0 and 1.
        /// </summary>
        private CanPortParameterClass_CAN500[] canParmArry = new CanPortParameterClass_CAN500[2];
        /// <summary>
        /// Page currently shown: 0 is the channel panel, 1 and 2 are CAN ports, 3 is the public
        /// panel; it starts at 3 to match ParmLoad.
        /// </summary>
        private int chanCtrlIndex = 3;

        /// <summary>
        /// ParmLoad uses chanNum - 1 (here 2) as the number of CAN port parameter objects.
        /// </summary>
        private int chanNum = 3; //3个通道

        private int expectLen = 8000;//期待长度
        /// <summary>
        /// Set from equipTemp.eVersion by GetMacHeadStr, or 0 when that text cannot be converted.
        /// </summary>
        private int versionNum = 0;//版本信息int格式
        private bool isChooseTool = false;

        public UserPortParameterClass_CAN500 chanControl;
        private System.Windows.Forms.Label LblPort1;
        private System.Windows.Forms.Label LblPort2;
        private System.Windows.Forms.Label LblFindEquip;
        private System.Windows.Forms.Label LblReadParm;
        private System.Windows.Forms.Label LblSetParm;
        private System.Windows.Forms.Label LblRestart;
        private System.Windows.Forms.Label LblPublic;
        public ControlEquipList_CAN500 cEquipList;
        private System.Windows.Forms.Label LblFactory;
        private System.Windows.Forms.Label LblClearLog;
        public System.Windows.Forms.Button button1;
        private System.IO.Ports.SerialPort serialPort1;
        public System.Windows.Forms.Label choose;
        private pUControl_CAN500 pUControl1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LblPort3;
        private CanPortControlClass canPortControl;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Builds the controls and fills them from fresh parameter objects before hooking the list
        /// and public-panel events; the socket is opened later, in Form1_Load.
        /// </summary>
        public Frm468Udp_CAN500()
        {
            InitializeComponent();
            
            // Has to run after InitializeComponent, because it calls methods on the
            // designer-created panels.
            ParmLoad();//控件属性加载
            try
            {
               
                // A click in the device list tries AT mode on that device; the public panel's two
                // events set a new MAC address or write the encryption and web-login settings.
                cEquipList.SendEquipListClickMacStr += new TransMacStr_CAN500(EquipListViewClick);
                pUControl1.SetMacStr += new SentSetMacStr_CAN500(SetMacStrClick);
                pUControl1.ReadSetControl += new SentSetMacStr_CAN500(SetToolControl);
                
            }
            catch (Exception E)
            {
                MessageBox.Show("\r\n Frm468Udp_CAN500" + E.Message.ToString());
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            if (MyConfig.UnMarkProduct)
            {
                this.Text = "CAN-500 V " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                this.Icon = Properties.Resources.UnMark1;
            }
            else
            {
                this.Icon = Properties.Resources.jalnonex;
                this.Text = "TAS-CAN-500 V " + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
            try
            {
                // Cleared before the listener starts, so the listener loop keeps running from its
                // first check.
                stopThdUdpListen = false;
                ipLocalEndPoint = new IPEndPoint(IPAddress.Any, Convert.ToInt32("8082"));
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Any failure in this block, for example port 8082 already bound by another
                // running copy, shows the single-instance message and ends the process.
                socket.Bind(ipLocalEndPoint);
                //开启线程
                thdUdpListen = new Thread(new ThreadStart(UdpListen));
                // Highest priority lets the listener drain datagrams while worker threads sleep
                // and poll the buffer.
                thdUdpListen.Priority = ThreadPriority.Highest;
                thdUdpListen.Start();
            }
            catch (Exception)
            {
                //避免UDP端口占用一直启动
                MessageBox.Show("\r\n 错误：该软件只能开启一个\r\n");
                System.Environment.Exit(0);
            }

        }

        private void ParmLoad()
        {
            try
            {
                // Runs chanNum - 1 = 2 times and creates canParmArry[0] and [1] only where they
                // are null, so a second call keeps existing values.
                for (int i = 0; i < chanNum - 1; i++)
                {
                    if (canParmArry[i] == null)
                    {
                        canParmArry[i] = new CanPortParameterClass_CAN500();
                    }
                }
                if (chanParmArry[0] == null)
                { chanParmArry[0] = new ChannelParameterClass_CAN500(); }
               
                if (pFunction == null)
                { pFunction = new PublicFunctionClass_CAN500(); }
                if (equipList == null)
                { equipList = new EquipList_CAN500(); }
               
                // Binds each panel to its parameter object; the CAN port panel starts on port 1's
                // object.
                chanControl.RefreshControl(chanParmArry[0]);
                pUControl1.RefreshControl(pFunction);
                canPortControl.RefreshControl(canParmArry[0]);
                pUControl1.GetControl();
                // The public panel (page 3) is shown first, and its label is highlighted to match.
                chanCtrlIndex = 3;
                chanControl.Visible = false;
                canPortControl.Visible = false;
                pUControl1.Visible = true;
                LabelBackColorChange(chanCtrlIndex);
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\nParmLoad" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// //保存
        /// </summary>
        private void SaveParmeter()
        {
            // Writes the application settings to disk; a failure is only logged, not rethrown.
            try
            {
                Properties.Settings.Default.Save();
            }
            catch (Exception ex)
            {
                cEquipList.PrintLog( "\r\n AsynchrounousSaveParmeter" + ex.Message.ToString());
            }
        }
        
        /// <summary>
        /// Reloads equipTemp and versionNum from the selected device and returns "+MAC:" followed
        /// by its MAC, which prefixes every AT command sent to that device.
        /// </summary>
        private string GetMacHeadStr()
        {
            equipTemp = cEquipList.GetPresentEquip();
            string strComPortName = equipTemp.eName;
            try
            {
                versionNum = Convert.ToInt32(equipTemp.eVersion);
            }
            catch (Exception)
            {
                versionNum = 0;
            }
            // When the device has no MAC, the result is just "+MAC:", which GetIntoAtMode treats
            // as no device selected.
            return "+MAC:" + equipTemp.eMac;
        }
        /// <summary>
        /// Returns true once the selected device answers "OK" to "+MAC:&lt;mac&gt;+++". It makes
        /// two attempts of 2000 ms each, ends an attempt early on "PASSWORD ERROR", and sets the
        /// icon of lastOperateEquip from the outcome.
        /// </summary>
        private bool GetIntoAtMode()
        {
            try
            {
                string authorStr = "";
                string macHeadStr = GetMacHeadStr();
                if (macHeadStr.Length == 0 || macHeadStr == "+MAC:")
                {
                    cEquipList.PrintLog( "\r\n未获取到设备MAC，请选择设备");
                    return false;
                }
                // An encrypted device needs a password from a modal login placed at this form's
                // position; cancelling returns false before anything is sent.
                if (equipTemp.isEncrypt)
                {
                    FrmLogin_CAN500 login = new FrmLogin_CAN500();
                    login.TopMost = true;
                    login.StartPosition = FormStartPosition.Manual;
                    login.Location = this.Location;
                    login.ShowDialog();
                    if (login.DialogResult == System.Windows.Forms.DialogResult.OK)
                    {
                        authorStr = login.secretStr;
                        // Only passwords of 1 to 12 characters are encrypted; any other length
                        // leaves equipTemp.secret unchanged, and that stored secret is still sent.
                        if (authorStr.Length < 13 && authorStr.Length > 0)
                        {
                            UserAes128Encrypt ue = new UserAes128Encrypt();
                            byte[] outStr = new byte[256];
                            ue.Encrypt(Encoding.UTF8.GetBytes(authorStr), out outStr);
                            // j counts the leading nonzero bytes of the encrypted output. If j is
                            // below 6, the gap is padded with 48 (ASCII '0'); for example, j = 3
                            // sets bytes 3 to 5 to 48, so six bytes are always copied.
                            int j = 0;
                            for (int i = 0; i < outStr.Length; i++)
                            {
                                if (outStr[i] != 0)
                                    j = j + 1;
                                else
                                    break;
                            }
                            if (j < 6)
                            {
                                for (int i = j; i < 6; i++)
                                {
                                    outStr[i] = 48;
                                }
                            }
                            // These six bytes become the tail that SpecialSendHandle appends to
                            // every encrypted frame for this device.
                            Array.Copy(outStr, equipTemp.secret, 6);
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                // SpecialSendHandle empties the reply buffer before sending, so this wait sees
                // only the answer to this attempt.
                SpecialSendHandle(macHeadStr + "+++", equipTemp.isEncrypt, equipTemp.secret);
                if (WaitStr("OK", 2000, "PASSWORD ERROR"))
                {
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
                // Reached when both attempts fail or time out.
                equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                return false;
            }
            catch (Exception E)
            {
                cEquipList.PrintLog( "\r\n GetIntoAtMode" + E.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Receives datagrams until the stop flag is set or an error occurs; nothing else writes to
        /// the shared buffer except the index resets done by the send methods.
        /// </summary>
        private void UdpListen()
        {
            try
            {
                //ip端口
                IPEndPoint remotephead = new IPEndPoint(IPAddress.Any, Convert.ToInt32("8081"));
                // The initial endpoint only fills the ref argument; each ReceiveFrom replaces it
                // with the sender's address.
                EndPoint Remote = remotephead;
                int recvLen;
                byte[] buff = new byte[10000];
                while (true)
                {
                    if (stopThdUdpListen) return;
                    // Blocks until a datagram arrives, which is why the stop flag is checked again
                    // after it returns.
                    recvLen = socket.ReceiveFrom(buff, ref Remote);
                    if (stopThdUdpListen) return;
                    if (recvLen > 0)
                    {
                        lock (udpRecvBuf)
                        {
                            // If this datagram would run past the 55000-byte buffer, writing
                            // restarts at 0 and earlier replies are dropped.
                            if (udpRecvIndex < 0 || udpRecvIndex + recvLen > udpRecvBuf.Length)
                                udpRecvIndex = 0;
                            Array.Copy(buff, 0, udpRecvBuf, udpRecvIndex, recvLen);
                            udpRecvIndex = udpRecvIndex + recvLen;
                        }
                        // The logger gets a copy of the full 10000-byte buffer plus recvLen, so
                        // clearing buff below leaves the logged bytes intact.
                        byte[] copybuffer = buff.Clone() as byte[];

                        cEquipList.PrintLog(copybuffer, recvLen);
                        Array.Clear(buff, 0, 10000);
                        // Once more than 50000 bytes have collected, the next datagram is written
                        // from position 0.
                        if (udpRecvIndex > 50000)
                            udpRecvIndex = 0;
                    }
                }
            }
            catch (Exception E)
            {
                // Any receive error logs its message and ends the whole process.
                cEquipList.PrintLog("\r\nUdpListen" + E.Message.ToString());
                System.Environment.Exit(0);
            }
            finally
            {
                try
                {
                    socket.Close();
                }
                catch (Exception E)
                {
                    MessageBox.Show("\r\n stopThdUdpListen" + E.Message.ToString());
                }
                // Tells the owner, with code 6, that listening has ended.
                CloseFrom(6);
            }
        }
        /// <summary>
        /// Broadcasts Data as UTF-8 to BroadcastIP:8082. For an encrypted device, 6 bytes of tail
        /// follow the text, so a 20-byte command becomes a 26-byte frame. An empty Data sends
        /// nothing.
        /// </summary>
        public void SpecialSendHandle(string Data, bool isEncrypt, byte[] tail)
        {
            try
            {
                if (Data.Length > 0)
                {
                    if (isEncrypt)
                    {
                        byte[] byteFirst = Encoding.UTF8.GetBytes(Data);
                        byte[] wanderData = new byte[byteFirst.Length + 6];
                        Array.Copy(byteFirst, wanderData, (byteFirst.Length));
                        // tail must hold at least 6 bytes, or Array.Copy throws and the error is
                        // logged.
                        Array.Copy(tail, 0, wanderData, byteFirst.Length, 6);
                        lock (udpRecvBuf) udpRecvIndex = 0;
                        // Without the broadcast option, the socket refuses to send to a broadcast
                        // address.
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                        socket.SendTo(wanderData, wanderData.Length, SocketFlags.None, new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), 8082));
                    }
                    else
                    {
                        byte[] byteFirst = Encoding.UTF8.GetBytes(Data);
                        lock (udpRecvBuf) udpRecvIndex = 0;
                        socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                        socket.SendTo(byteFirst, byteFirst.Length, SocketFlags.None, new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), 8082));
                    }
                    // Only the text is logged, never the appended secret bytes.
                    cEquipList.PrintLog(Data);
                }
            }
            catch (Exception ex)
            {
                cEquipList.PrintLog("\r\n" + ex.ToString() + "\r\n");
            }

        }
        /// <summary>
        /// Plain broadcast used for the device search; unlike SpecialSendHandle it logs before
        /// sending and never appends a secret.
        /// </summary>
        private void UdpSendData(string data)
        {
            try
            {
                
                if (data.Length > 0)
                {
                    cEquipList.PrintLog(data);
                    byte[] byteFirst = Encoding.UTF8.GetBytes(data);
                    // The buffer is emptied before sending, so the next search sees only replies
                    // to this broadcast, including one that comes back at once.
                    lock (udpRecvBuf) udpRecvIndex = 0;
                    socket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                    socket.SendTo(byteFirst, byteFirst.Length, SocketFlags.None, new IPEndPoint(IPAddress.Parse(Properties.Settings.Default.BroadcastIP), 8082));
                }
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\nUdpSendData" + E.Message.ToString());
            }
        }

        /// <summary>
        /// Decodes the whole buffer as UTF-8 and checks it every 150 ms until str appears or msTime
        /// is used up. For example, 2000 ms allows up to 14 checks, and zero or a negative value
        /// still allows one.
        /// </summary>
        private bool WaitStr(string str, int msTime)
        {
            try
            {
                do
                {
                    string saveGet = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if (saveGet.IndexOf(str) != -1)
                    {
                        return true;
                    }
                    // Join on the listener thread serves as a pause of up to 150 ms; it returns
                    // earlier only if the listener has ended.
                    thdUdpListen.Join(150);
                    msTime -= 150;
                } while (msTime > 0);
                return false;
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n WaitStr" + E.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Same polling, but returns false as soon as stopStr appears. str is checked first, so a
        /// buffer holding both returns true.
        /// </summary>
        private bool WaitStr(string str, int msTime, string stopStr)
        {
            try
            {
                do
                {
                    string saveGet = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if (saveGet.IndexOf(str) != -1)
                    {
                        return true;
                    }
                    if (saveGet.IndexOf(stopStr) != -1)
                    {
                        return false;
                    }
                    thdUdpListen.Join(150);
                    msTime -= 150;
                } while (msTime > 0);
                return false;
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n WaitStr" + E.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Uses "ERROR" as the stop text and 100 ms steps, so 3000 ms allows up to 30 checks.
        /// "PASSWORD ERROR" also stops it, because it contains "ERROR".
        /// </summary>
        private bool WatiCmdReturn(string str, int msTime)
        {
            try
            {
                do
                {
                    string saveGet = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if (saveGet.IndexOf(str) != -1)
                    {
                        return true;
                    }
                    if (saveGet.IndexOf("ERROR") != -1)
                    {
                        return false;
                    }
                    thdUdpListen.Join(100);
                    msTime -= 100;
                } while (msTime > 0);
                return false;
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n WaitStr" + E.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Polls every 100 ms until str appears or msTime is used up, with the same pause as the
        /// other waits.
        /// </summary>
        private bool WaitStr(string str, int strMinLen, int msTime)
        {
            try
            {
                do
                {
                    string saveGet = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    if (saveGet.IndexOf(str) != -1)
                    {
                        return true;
                    }
                    thdUdpListen.Join(100);
                    msTime -= 100;
                } while (msTime > 0);
                return false;
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n WaitStr" + E.Message.ToString());
                return false;
            }
        }

        #region    Control

        /// <summary>
        /// Starts the search on a worker thread unless another worker is running; the worker clears
        /// the flag in its finally block.
        /// </summary>
        private void LblFindEquip_Click(object sender, EventArgs e)
        {
            
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            thdTrigger = new Thread(new ThreadStart(FindEquipmentHandle));  
            thdTrigger.Start();
        }
        /// <summary>
        /// //设备搜索
        /// </summary>
        private void FindEquipmentHandle()
        {
            try
            {
                // Only the text collected in udpRecvBuf over the fixed waiting time below gets
                // parsed.
                UdpSendData("at+tas\r\n");
                // Five 500 ms pauses, each followed by a progress log line, take 2.5 s in all.
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索设备中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索设备中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索设备中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索设备中...");
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 搜索设备中...");
                // If nothing has arrived yet, three more pauses follow, and one last pause comes
                // before parsing, so the total wait is 3 s or 4.5 s.
                if (udpRecvIndex == 0)
                {
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索设备中...");
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索设备中...");
                    thdUdpListen.Join(500);
                    cEquipList.PrintLog("\r\n 搜索设备中...");
                }
                thdUdpListen.Join(500);
                cEquipList.PrintLog("\r\n 解析设备");
                string findEquip = Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                string[] separateStr = { "OK" };
                // Each device reply ends in "OK", so splitting on it gives one chunk per device.
                // Chunks without a device record (the line end after the last "OK") are dropped,
                // and the list is sized to the number of chunks left.
                string[] sArr = findEquip.Split(separateStr, StringSplitOptions.RemoveEmptyEntries);
                // Only chunks that contain "+EquipmentIP:" are kept as device records.
                sArr = Array.FindAll(sArr, s => s.Contains("+EquipmentIP:"));

                // The list is sized to the kept chunks, and j walks it in step with sArr, so each
                // record fills one slot.
                equipList = new EquipList_CAN500(sArr.Length);
                int j = 0;
                foreach (string i in sArr)
                {
                    Match m;
                    // The IP is the text after "+EquipmentIP:" up to the line end.
                    Regex r = new Regex(@"\+EquipmentIP:(.*)\r\n");
                    m = r.Match(i);
                    if (m.Groups.Count == 2)
                    {
                        equipList.eListArry[j].eIp = m.Groups[1].Value.ToString();
                    }
                    // Matched on the chunk with line breaks removed. Group 1, minus any "+CGMR:",
                    // becomes the name, and the digits after "_D" become eVersion, which
                    // GetMacHeadStr later converts into versionNum.
                    r = new Regex(@"\+EquipmentVersion:(.*)_V(.*)_D(\d*)");
                    m = r.Match(i.Replace("\r\n",""));
                    if (m.Groups.Count == 4)
                    {

                        string name = m.Groups[1].Value.ToString().Replace("+CGMR:","");
                        equipList.eListArry[j].eName = name;
                        equipList.eListArry[j].eVersion = m.Groups[3].Value.ToString();
                    }
                    // The six dash-separated MAC parts are joined without dashes, which is the
                    // form GetMacHeadStr puts after "+MAC:".
                    r = new Regex(@"\+EquipmentMAC:(.*)-(.*)-(.*)-(.*)-(.*)-(.*)\r\n");
                    m = r.Match(i);
                    if (m.Groups.Count == 7)
                    {

                        equipList.eListArry[j].eMac =
                            m.Groups[1].Value.ToString() +
                            m.Groups[2].Value.ToString() +
                            m.Groups[3].Value.ToString() +
                            m.Groups[4].Value.ToString() +
                            m.Groups[5].Value.ToString() +
                            m.Groups[6].Value.ToString();
                    }
                    // Only "+ENCRYPT:1" marks a device as encrypted; another digit or a missing
                    // field leaves it unencrypted, and the icon index follows that flag.
                    r = new Regex(@"\+ENCRYPT:(\d)");
                    m = r.Match(i);
                    if (m.Groups.Count == 2)
                    {
                        equipList.eListArry[j].isEncrypt = (m.Groups[1].Value.ToString()=="1"?true:false);
                        equipList.eListArry[j].imageIndex = equipList.eListArry[j].isEncrypt ? 4 : 1;
                    }
                    else
                    {
                        equipList.eListArry[j].isEncrypt = false;
                        equipList.eListArry[j].imageIndex = 1;
                    }
                    j++;
                }

                // The control is given the new list, which replaces the previous search result.
                cEquipList.RefreshControl(equipList);
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n FindEquipmentHandle" + E.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        private void EquipListViewClick(string macStr, int eIndex)
        {
           
            
            // Entering AT mode is the only action taken; the icon is then set from the result,
            // just as GetIntoAtMode sets it itself.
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

        private void SetMacStrClick( string macStr)
        {
            // Sets the MAC, saves with AT&W (3000 ms allowed) and restarts with AT+CFUN=1,1. Each
            // step runs only when the previous one returned true, and only the first failure is
            // logged.
            if (GetIntoAtMode())
            {
                string macHeadStr = GetMacHeadStr();
                if (!SetCmd(macHeadStr + "AT+MACADDR=" + macStr))
                { cEquipList.PrintLog("\r\n 设备 MAC地址 设置失败"); }
                else if (!SetCmd(macHeadStr + "AT&W\r\n", 3000))
                { cEquipList.PrintLog("\r\n 设备 MAC地址 保存失败"); }
                else if (!SetCmd(macHeadStr + "AT+CFUN=1,1\r\n"))
                { cEquipList.PrintLog("\r\n 设备 重启失败"); }
                else cEquipList.PrintLog("\r\n 设备 MAC地址成功,请重新搜索设备");
            }
        }

        private void SetToolControl(string str)
        {
            try
            {
                // Reads the public panel's values, then sends the encryption mode and web login,
                // saves and restarts; it logs and returns at the first failed command.
                if (GetIntoAtMode())
                {
                    string macHeadStr = GetMacHeadStr();
                    pFunction = pUControl1.GetControl();
                    if (!SetCmd(macHeadStr + "AT+ENCRYPTION=" + pFunction.CboEncrypt.ToString()  ))
                    { cEquipList.PrintLog("\r\n 管控设置失败"); return; }
                    // The web account and password are each sent wrapped in double quotes.
                    if (!SetCmd(macHeadStr + "AT+WEBLOGIN=\"" + pFunction.TxtWebAccount + "\",\"" + pFunction.TxtWebSecreat +"\""))
                    { cEquipList.PrintLog("\r\n 管控设置失败"); return; }

                    if (!SetCmd(macHeadStr + "AT&W\r\n", 3000))
                    { cEquipList.PrintLog("\r\n 设备 密码 保存失败"); return; }
                    if (!SetCmd(macHeadStr + "AT+CFUN=1,1\r\n"))
                    {
                        cEquipList.PrintLog("\r\n 设备 重启失败"); return;
                    }
                    cEquipList.PrintLog("\r\n 设备 网页登录账号密码设置成功，UDP配置管控设置成功");
                }
            }
            catch (Exception ex)
            {
                cEquipList.PrintLog("\r\n ReadSetControl" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// 设置底部标签背景色
        /// </summary>
        /// <param name="index"></param>
        private void LabelBackColorChange(int index)
        {
            // Highlights one of the four bottom labels, using the same page numbers as
            // PortSelectedChange; any other value leaves the colours unchanged.
            switch (index)
            {
                case 0:
                    LblPort1.BackColor = SystemColors.ActiveCaption;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 1:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.ActiveCaption;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 2:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.ActiveCaption;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 3:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.ActiveCaption;
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 调整控件显示
        /// </summary>
        /// <param name="selected"></param>
        private void PortSelectedChange(int selected)
        {
            // Before a CAN port page (1 or 2) is left, its panel values are stored in
            // canParmArry[page - 1]. So switching from 1 to 2 stores port 1's edits and then loads
            // port 2's object.
            if (selected == 0)
            {
                if (chanCtrlIndex == 1 || chanCtrlIndex == 2)
                {
                    canParmArry[chanCtrlIndex - 1] = canPortControl.GetControl();
                }
                chanControl.GetControl();
                chanCtrlIndex = selected;
                chanControl.Visible = true;
                pUControl1.Visible = false;
                canPortControl.Visible = false;

            }
            else if (selected == 1 || selected == 2)
            {
                if (chanCtrlIndex == 1 || chanCtrlIndex == 2)
                {
                    canParmArry[chanCtrlIndex - 1] = canPortControl.GetControl();
                }
                // The single CAN panel is reloaded with the target port's object, because both
                // ports share it.
                canPortControl.RefreshControl(canParmArry[selected - 1]);
                chanCtrlIndex = selected;
                chanControl.Visible = false;
                pUControl1.Visible = false;
                canPortControl.Visible = true;
            }
            else if (selected == 3)//PubilcControl
            {
                if (chanCtrlIndex == 1 || chanCtrlIndex == 2)
                {
                    canParmArry[chanCtrlIndex - 1] = canPortControl.GetControl();
                }
                pUControl1.GetControl();
                chanCtrlIndex = selected;
                chanControl.Visible = false;
                pUControl1.Visible = true;
                canPortControl.Visible = false;
            }
            // The highlight is updated even for a value outside 0 to 3, where no panel was
            // switched.
            LabelBackColorChange(selected);
        }
        private void ControlGetFocus(Label name)
        {
            name.Focus();
        }
        private delegate void DelegateLable(Label name);
        private delegate void DelegateInt(int name);

        private void LblPublic_Click(object sender, EventArgs e)
        {
            // PortSelectedChange runs on the UI thread; from another thread it is queued with
            // BeginInvoke and this method returns without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new DelegateInt(PortSelectedChange), new object[] { 3 });
            }
            else
            {
                PortSelectedChange(3);
            }
        }

        private void LblPort1_Click(object sender, EventArgs e)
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

        private void LblPort2_Click(object sender, EventArgs e)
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
        private void LblPort3_Click(object sender, EventArgs e)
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
        /// Same one-worker guard as the search click, here for reading parameters.
        /// </summary>
        private void LblReadParm_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            thdTrigger = new Thread(new ThreadStart(ReadEquipParm));
            thdTrigger.Start();
        }


        /// <summary>
        /// Returns the text between the first match of str1 and the last match of str2; [\s\S]*
        /// also crosses line breaks. Both arguments are regex patterns, and the result is an empty
        /// string when nothing matches.
        /// </summary>
        private string GetString(string str1, string str2, string udpRecvStr)
        {
            Regex r = new Regex(str1 + "([\\s\\S]*)" + str2);
            Match m = r.Match(udpRecvStr);
            if (m.Groups.Count == 2)
            {
                return m.Groups[1].Value.ToString();
            }
            else
            {
                return "";
            }
        }
        /// <summary>
        /// 发送读取设备参数
        /// </summary>
        private void ReadEquipParm()
        {
            try
            {
                
                // Focus is moved to the label on the UI thread, and EndInvoke waits for that to
                // finish before the parameters are read.
                IAsyncResult aysin = this.LblReadParm.BeginInvoke(new DelegateLable(ControlGetFocus), new object[] {LblReadParm});
                LblReadParm.EndInvoke(aysin);
                ReadParmFunction();
            }
            catch (Exception E)
            {
                cEquipList.PrintLog("\r\n ReadEquipParm" + E.Message.ToString());
            }
            finally
            {
                // Clears the busy flag whether the read succeeded or threw.
                isThreadAlive = false;
            }
        }
        #endregion

    }
    
}
