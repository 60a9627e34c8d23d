/*
 * Part of a WinForms tool that reaches devices over UDP and reads, writes, imports and exports
 * their settings as text lines of the form "+TAG: args". The constructor binds a UDP socket on
 * port 8081 and starts a background listener thread. Reading and writing run on worker threads.
 * Each job first enters config mode through GoATModeFunction, which also sets CommandstrHead, the
 * device prefix put before every later command of that job. It then sends AT commands and checks
 * strComRecv after AtCmdIsOK returns. isThreadAlive is raised when a job starts and cleared in
 * that job's finally block, so SetInformation_Click ignores clicks while another job runs.
 * ConvertControlToString and ConvertStringToControl turn the form's controls into that text and
 * back, and worker threads reach the controls through the OnUi and FromUi helpers or Invoke.
 */
using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm751Udp : CCWin.CCSkinMain
    {
        /// <summary>
        /// Delegate type used to hand a parameterless lambda to Control.BeginInvoke, as
        /// GetAllParameter does when it parses the reply on the UI thread.
        /// </summary>
        public delegate void SpecialDelegate();

        /// <summary>
        /// Bound in the constructor to UDP port 8081 on every local IPv4 address before the
        /// listener thread th starts.
        /// </summary>
        private Socket socket;
        /// <summary>
        /// th runs Listener, and MyThread runs SetAllParameter; a second click on the configure
        /// button can abort MyThread.
        /// </summary>
        private Thread th, threadFindEquipment, threadGetParam, MyThread;
        private bool stopThdUdpListen = false;
        /// <summary>
        /// Busy flag for the parameter jobs: set before a job starts and cleared in that job's
        /// finally block; SetInformation_Click returns early while it is set, or aborts MyThread
        /// when the running job is a write.
        /// </summary>
        private bool isThreadAlive = false;
        /// <summary>
        /// When false, closing the form ends the whole process; when true, closing opens InitForm
        /// instead.
        /// </summary>
        private bool isChooseTool = false;
        private bool HavingSerchEquipment = false;
        /// <summary>
        /// True only while a write job owns isThreadAlive, which lets SetInformation_Click tell a
        /// running write, which it may abort, apart from a read or import.
        /// </summary>
        private bool HavingSetParmeter = false;
        /// <summary>
        /// Tracks which of the two fixed window sizes is shown; it starts true, so the first click
        /// on DisplayAllParmeter collapses the window.
        /// </summary>
        private bool MoreInformationPanle_visible = true;
        private bool EquipmentListHadDisplay = false;
        private bool ProgressBarHadData = false;
        /// <summary>
        /// Together with userEquipArry.Length, this is the upper bound for the row that
        /// GoATModeFunction accepts.
        /// </summary>
        private int number = 0;                 //搜索到的设备数
        private int tableIndex = 0;             //0基本设置 1注册心跳 2Modbus 3工具日志 4设备诊断
        private int TimeOutTriggerCounter = 0;
        private int TimeOutTriggerCounter_ForFirstInintWinForm = 0;
        /// <summary>
        /// Read by GoATModeFunction and GetAllParameter after AtCmdIsOK returns, either to look for
        /// PASSWORD ERROR or to take the whole AT+ALL? reply.
        /// </summary>
        private string strComRecv = "";         //UDP接收缓冲
        /// <summary>
        /// Failure message shared between a job's steps and its finally block, which prints it and
        /// then resets it to empty for the next job.
        /// </summary>
        private string strError = "";
        private string strcmd = "";
        /// <summary>
        /// Set by GoATModeFunction from the chosen device's cmdStr; every later command of the job
        /// starts with it, so config mode must be entered first.
        /// </summary>
        private string CommandstrHead = "";     //"+MAC:" + 设备MAC
        private string beginStr = "请先搜索设备";
        /// <summary>
        /// Starts empty, so GoATModeFunction rejects every row until a search has filled it.
        /// </summary>
        private UserEquip[] userEquipArry = new UserEquip[0];

        public Frm751Udp()
        {
            InitializeComponent();
            // ParameterLoad runs before the socket is opened.
            ParameterLoad();
            try
            {
                socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                // Binding fails if another process already holds UDP port 8081, as a second
                // running copy would; the catch then shows the one-copy message and exits.
                socket.Bind(new IPEndPoint(IPAddress.Any, Convert.ToInt32("8081")));
                th = new Thread(new ThreadStart(Listener));
                // A background thread, so the listener does not keep the process alive once the
                // form is gone.
                th.IsBackground = true;
                th.Start();
            }
            catch (Exception)
            {
                MessageBox.Show("\r\nLAN751 错误：该软件只能开启一个\r\n");
                Environment.Exit(0);
            }
            // The timer starts only after the socket and listener are set up; each tick calls
            // ComFromTimeOutFunction.
            comm_timer_start();
        }

        private void Frm751Udp_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Order: raise the stop flag and stop the timer first, then either end the process or
            // return to InitForm.
            stopThdUdpListen = true;
            comm_timer_stop();
            if (!isChooseTool)
            {
                // Environment.Exit ends the process here, so the InitForm line below runs only
                // when isChooseTool is true.
                Environment.Exit(0);
            }
            new InitForm().Show();
        }

        private void comm_timer_Tick(object sender, EventArgs e)
        {
            ComFromTimeOutFunction();
        }

        #region 界面辅助
        /// <summary>
        /// Runs action on the control's UI thread. From a worker thread the action is queued with
        /// BeginInvoke, so the change lands later and the caller does not wait; on the UI thread it
        /// runs directly. Exceptions from the call itself are swallowed, but a queued action runs
        /// later on the UI thread, outside this try.
        /// </summary>
        private void OnUi(Control name, Action action)
        {
            try
            {
                if (name.InvokeRequired)
                    name.BeginInvoke(action);
                else
                    action();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads a value on the control's UI thread; Invoke blocks the worker until the value is
        /// ready. Any failure yields default(T): 0 for GetListViewSelectedItemsCount, null for
        /// GetListViewSubItemsText, and DialogResult.None for the login dialog in GoATModeFunction.
        /// </summary>
        private T FromUi<T>(Control name, Func<T> get)
        {
            try
            {
                return name.InvokeRequired ? (T)name.Invoke(get) : get();
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        //打印到工具日志
        private void Printf(string str)
        {
            // Appends the text as is, with no line break added; callers put their own "\r\n" at
            // the start or end.
            OnUi(textBox_comrev, () => textBox_comrev.AppendText(str));
        }

        private void LoadPictureBoxImage(PictureBox name, Image image)
        {
            OnUi(name, () => name.Image = image);
        }

        private void LoadLabelText(Label name, string text)
        {
            OnUi(name, () => name.Text = text);
        }

        private void LoadLabelBackColor(Label name, Color color)
        {
            OnUi(name, () => name.BackColor = color);
        }

        private void LoadPanelVisiable(Panel name, bool visible)
        {
            OnUi(name, () => name.Visible = visible);
        }

        private void LoadButtonVisible(Control name, bool visible)
        {
            OnUi(name, () => name.Visible = visible);
        }

        private void LoadProgressBarValue(ProgressBar name, int value)
        {
            OnUi(name, () => name.Value = value);
        }

        private void LoadListViewItemsImageIndex(ListView name, int row, int imageIndex)
        {
            // The row must exist at the moment the action runs on the UI thread.
            OnUi(name, () => name.Items[row].ImageIndex = imageIndex);
        }

        private string GetListViewSubItemsText(ListView name, int row, int column)
        {
            return FromUi(name, () => name.Items[row].SubItems[column].Text);
        }

        private int GetListViewSelectedItemsCount(ListView name)
        {
            return FromUi(name, () => name.SelectedItems.Count);
        }

        private void EuqipmentListClearfunction()
        {
            // Touches EuqipmentList directly, so callers must be on the UI thread; the method also
            // records that the list has been shown.
            EuqipmentList.Items.Clear();
            EquipmentListHadDisplay = true;
        }

        private void EquipmentListViewDisplayFunction()
        {
            // Also accesses the control directly, so it must run on the UI thread.
            EuqipmentList.View = View.Details;
            EuqipmentList.Refresh();
        }

        private void DisplayWhyCannotSearchEquipment()
        {
            Printf("\r\n未能发现设备，请检查：\r\n 1.设备是否上电，网线是否连接；\r\n 2.电脑与设备是否在同一局域网；\r\n 3.防火墙是否允许UDP 8081端口。\r\n");
        }
        #endregion

        #region 页面切换
        private void ChangeTable(int index)
        {
            // labels and panels are parallel arrays: entry i of each belongs to tab i, from 0 to
            // 4, the same numbering as tableIndex.
            Label[] labels = new Label[] { LblBasicInfo, LblRegist, LblModbus, LblToolLog, LblEquipment };
            Panel[] panels = new Panel[] { BasicPanel, RegisterPanel, Modbuspanel, LogPanel, PnlDiagnose };
            tableIndex = index;
            // For index 2, LblModbus turns LightSteelBlue and only Modbuspanel stays visible. An
            // index outside 0 to 4 turns every label white and hides every panel, and is still
            // stored in tableIndex.
            for (int i = 0; i < labels.Length; i++)
            {
                LoadLabelBackColor(labels[i], i == index ? Color.LightSteelBlue : Color.White);
                LoadPanelVisiable(panels[i], i == index);
            }
        }

        private void LblBasicInfo_Click(object sender, EventArgs e)
        {
            ChangeTable(0);
        }

        private void LblRegist_Click(object sender, EventArgs e)
        {
            ChangeTable(1);
        }

        private void LblModbus_Click(object sender, EventArgs e)
        {
            ChangeTable(2);
        }

        private void LblToolLog_Click(object sender, EventArgs e)
        {
            ChangeTable(3);
        }

        private void LblEquipment_Click(object sender, EventArgs e)
        {
            ChangeTable(4);
        }

        //展开/收缩参数
        private void DisplayAllParmeter_Click(object sender, EventArgs e)
        {
            // Minimum and maximum are set to the same size, which pins the window at 420x585 when
            // collapsed and 772x622 when expanded. panel1 is kept 10 px narrower and 85 px shorter
            // in both states (410x500 and 762x537).
            if (MoreInformationPanle_visible)
            {
                MoreInformationPanle_visible = false;
                this.MinimumSize = new Size(420, 585);
                this.MaximumSize = new Size(420, 585);
                panel1.MinimumSize = new Size(410, 500);
                panel1.MaximumSize = new Size(410, 500);
                DisplayAllParmeter.Image = Properties.Resources.展开参数;
            }
            else
            {
                MoreInformationPanle_visible = true;
                this.MaximumSize = new Size(772, 622);
                this.MinimumSize = new Size(772, 622);
                panel1.MaximumSize = new Size(762, 537);
                panel1.MinimumSize = new Size(762, 537);
                DisplayAllParmeter.Image = Properties.Resources.收缩3;
            }
        }
        #endregion

        #region 设备操作
        /// <summary>
        /// Enters config mode on the selected device (row index when none is selected): "+++"
        /// after its "+MAC:" prefix, with the 6-byte password secret when it reports ENCRYPT:1.
        /// Two tries; "PASSWORD ERROR" ends them.
        /// </summary>
        private bool GoATModeFunction(int index)
        {
            try
            {
                // Evaluated on the UI thread: the first selected row wins, and the argument is
                // used only when nothing is selected. Both callers here pass 0, so with no
                // selection the first device is used.
                int row = FromUi(EuqipmentList, () => EuqipmentList.SelectedIndices.Count > 0 ? EuqipmentList.SelectedIndices[0] : index);
                // row must fit both the found count and the device array; before any search,
                // number is 0 and every row fails here.
                if (row < 0 || row >= number || row >= userEquipArry.Length)
                {
                    Printf("\r\n未获取到设备MAC，请先搜索并选择设备");
                    return false;
                }
                UserEquip equip = userEquipArry[row];
                CommandstrHead = equip.cmdStr;
                // Six bytes sent along with "+++". They are filled only when the device needs a
                // password, and SpecialSendHandle receives isNeedSecret alongside them.
                byte[] secret = new byte[6];
                if (equip.isNeedSecret)
                {
                    string secretStr = "";
                    // The modal login dialog must be created on the UI thread, so it runs through
                    // FromUi. secretStr is written inside the lambda and read after Invoke
                    // returns. If FromUi fails, result is DialogResult.None and the entry counts
                    // as cancelled.
                    DialogResult result = FromUi(this, () =>
                    {
                        FrmLogin_CAN500 login = new FrmLogin_CAN500();
                        login.StartPosition = FormStartPosition.CenterParent;
                        DialogResult r = login.ShowDialog(this);
                        secretStr = login.secretStr;
                        return r;
                    });
                    // Accepts only an OK close with 1 to 12 characters; anything else returns
                    // false without sending.
                    if (result != DialogResult.OK || secretStr.Length == 0 || secretStr.Length > 12)
                    {
                        return false;
                    }
                    UserAes128Encrypt en = new UserAes128Encrypt();
                    byte[] enByte;
                    // The UTF-8 bytes of the password go through UserAes128Encrypt, and only the
                    // first six output bytes are kept.
                    en.Encrypt(Encoding.UTF8.GetBytes(secretStr), out enByte);
                    // Bytes are copied up to the first zero byte; from that position on, the rest
                    // of the six are filled with the character '0' (0x30). Example: if enByte[3]
                    // is 0, secret becomes enByte[0], enByte[1], enByte[2], '0', '0', '0'.
                    for (int i = 0; i < 6; i++)
                    {
                        if (enByte[i] == 0)
                        {
                            for (int j = i; j < 6; j++) secret[j] = (byte)'0';
                            break;
                        }
                        secret[i] = enByte[i];
                    }
                }
                // At most two attempts of 2 s each; an OK reply marks the row and returns at once.
                for (int i = 0; i < 2; i++)
                {
                    SpecialSendHandle(CommandstrHead + "+++", equip.isNeedSecret, secret);
                    if (AtCmdIsOK("OK", 2000))
                    {
                        DisplayEquipmentMark(row, true);
                        return true;
                    }
                    // A password rejection stops the retries, since a second try would send the
                    // same bytes.
                    if (strComRecv.IndexOf("PASSWORD ERROR") >= 0)
                    {
                        Printf("\r\n【设备密码错误】\r\n");
                        break;
                    }
                }
                // Reached after two timeouts or a password error; the row is passed to
                // DisplayEquipmentMark with false.
                DisplayEquipmentMark(row, false);
                return false;
            }
            catch (Exception ex)
            {
                // Any exception, including a failed Invoke, is logged and reported as false.
                Printf("\r\n GoATModeFunction" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs on threadGetParam: config mode, AT+ALL?, the reply into the controls, ATO.
        /// finally releases isThreadAlive.
        /// </summary>
        private void GetAllParameter()
        {
            // Set only at the last step, so every early return and every exception is reported as
            // a failure in finally.
            bool right = false;
            try
            {
                // Also sets CommandstrHead, which the AT+ALL? and ATO commands below depend on.
                if (!GoATModeFunction(0))
                {
                    strError = "\r\n【进入配置状态  失败】\r\n";
                    return;
                }
                ReviseProgressBarValue(50);
                strcmd = CommandstrHead + "AT+ALL?";
                SendHandle(strcmd, true);
                // Waits up to 10 s for the full reply, instead of the 2 to 3 s used for single
                // commands.
                if (!AtCmdIsOK("OK", 10000))
                {
                    strError = "\r\n【读取参数  失败】\r\n";
                    return;
                }
                ReviseProgressBarValue(80);
                // A snapshot of the buffer is taken on this thread, so the UI-thread parse works
                // on a fixed string.
                string received = strComRecv;
                string error = "";
                // BeginInvoke followed by EndInvoke blocks this worker until
                // ConvertStringToControl has finished on the UI thread, so error holds its result
                // by the next line.
                IAsyncResult result = panel1.BeginInvoke(new SpecialDelegate(() => error = ConvertStringToControl(received)));
                panel1.EndInvoke(result);
                // ATO is sent even when parsing reported errors; its reply is waited for but not
                // checked, and parse errors are reported only after it.
                SendHandle(CommandstrHead + "ATO", true);
                AtCmdIsOK("OK", 2000);
                if (error != "")
                {
                    strError = error + "\r\n";
                    return;
                }
                right = true;
            }
            catch (Exception ex)
            {
                strError = "\r\n GetAllParameter" + ex.Message + "\r\n";
            }
            finally
            {
                // Runs on every path: it frees the busy flag, restores the read button image,
                // reports either success at 100% or strError, and clears strError for the next
                // job.
                isThreadAlive = false;
                LoadPictureBoxImage(ReadAllInformation, Properties.Resources.读取参数02);
                if (right)
                {
                    ReviseProgressBarValue(100);
                    LoadLabelText(Log2, "读取参数 成功");
                    Printf("\r\n【读取参数 成功】\r\n");
                }
                else
                {
                    ReviseProgressBarValue(false);
                    LoadLabelText(Log2, "读取参数 失败");
                    Printf(strError);
                }
                strError = "";
            }
        }

        //配置参数（再次点击停止配置）
        private void SetInformation_Click(object sender, EventArgs e)
        {
            try
            {
                // A second click during a write aborts MyThread; SetAllParameter catches the
                // abort, and its finally block restores the flags and the button.
                if (HavingSetParmeter && isThreadAlive)
                {
                    MyThread.Abort();
                    return;
                }
                // Any other running job, such as a read or an import, makes the click do nothing.
                if (isThreadAlive)
                {
                    return;
                }
                // The flags are raised on the UI thread before the thread starts, so a quick
                // second click already sees the write as running.
                isThreadAlive = true;
                HavingSetParmeter = true;
                ReviseProgressBarValue(20);
                LoadLabelText(Log2, "配置参数中......");
                LoadPictureBoxImage(SetInformation, Properties.Resources.停止配置1);
                MyThread = new Thread(new ParameterizedThreadStart(SetAllParameter));
                // The controls are turned into text here, on the UI thread; the worker receives
                // only that string and never reads the controls itself.
                MyThread.Start(ConvertControlToString());
            }
            catch (Exception ex)
            {
                // If starting failed, the flags and button image are undone so a new click can try
                // again.
                isThreadAlive = false;
                HavingSetParmeter = false;
                LoadPictureBoxImage(SetInformation, Properties.Resources.配置参数);
                Printf("\r\n SetInformation_Click" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on MyThread: config mode, then each "+TAG: args" line of the parameter text as
        /// "AT+TAG=args" (MACADDR and the revision are not written), then AT&amp;W. The settings are
        /// saved afterwards.
        /// </summary>
        private void SetAllParameter(object parameter)
        {
            bool right = false;
            // The text is split into lines with empty ones dropped; lines.Length is the base for
            // the progress bar.
            string[] lines = ((string)parameter).Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            try
            {
                if (!GoATModeFunction(0))
                {
                    strError = "\r\n【进入配置状态  失败】\r\n";
                    return;
                }
                int count = 0;
                foreach (string line in lines)
                {
                    // Matches a whole line "+TAG: args", where the tag is capital letters only and
                    // blanks after the colon are skipped. Example: "+RELINK: 30" is sent as
                    // CommandstrHead + "AT+RELINK=30". The "Revision:" line has no "+", so it
                    // fails the match and is skipped.
                    Match match = new Regex(@"^\+([A-Z]+):\s*(.*)$").Match(line);
                    // count rises for every line, sent or skipped, so progress follows the
                    // position in the text.
                    count++;
                    // MACADDR is never written back to the device.
                    if (!match.Success || match.Groups[1].Value == "MACADDR")
                    {
                        continue;
                    }
                    strcmd = CommandstrHead + "AT+" + match.Groups[1].Value + "=" + match.Groups[2].Value;
                    SendHandle(strcmd, true);
                    // The first setting not answered with OK within 3 s ends the run before AT&W
                    // is issued.
                    if (!AtCmdIsOK("OK", 3000))
                    {
                        strError = "\r\n【" + match.Groups[1].Value + " 设置失败】\r\n";
                        return;
                    }
                    // Integer progress runs from 20 to 90. With the 49 lines that
                    // ConvertControlToString produces when no field holds a line break, the 10th
                    // line gives 20 + 700 / 49 = 34.
                    ReviseProgressBarValue(20 + 70 * count / lines.Length);
                }
                // AT&W follows all the settings, and the run counts as a success only once AT&W is
                // answered with OK.
                SendHandle(CommandstrHead + "AT&W", true);
                if (!AtCmdIsOK("OK", 3000))
                {
                    strError = "\r\n【参数保存失败】\r\n";
                    return;
                }
                right = true;
            }
            catch (ThreadAbortException)
            {
                strError = "\r\n【配置参数 已停止】\r\n";
                // The abort comes from SetInformation_Click. ResetAbort stops the exception from
                // being raised again at the end of this catch, so the thread ends normally after
                // finally.
                Thread.ResetAbort();
            }
            catch (Exception ex)
            {
                strError = "\r\n SetAllParameter" + ex.Message + "\r\n";
            }
            finally
            {
                // Clears both flags and restores the configure button on every outcome;
                // ParameterSave runs last whether or not the write succeeded.
                isThreadAlive = false;
                HavingSetParmeter = false;
                LoadPictureBoxImage(SetInformation, Properties.Resources.配置参数);
                if (right)
                {
                    ReviseProgressBarValue(100);
                    LoadLabelText(Log2, "配置参数 成功");
                    Printf("\r\n【配置参数 成功】\r\n");
                }
                else
                {
                    ReviseProgressBarValue(false);
                    LoadLabelText(Log2, "配置参数 失败");
                    Printf(strError);
                }
                strError = "";
                ParameterSave();
            }
        }
        #endregion

        #region 参数文本（读取、导出、导入共用）
        /// <summary>
        /// Pattern pieces for MatchParameter. D captures a run of digits. V captures any run,
        /// possibly empty, without a comma or line break. Q captures the text between double
        /// quotes, which may not itself hold a quote or line break, or the whole match fails.
        /// </summary>
        private const string D = @"(\d+)";
        private const string V = @"([^,\r\n]*)";
        private const string Q = "\"([^\"\\r\\n]*)\"";

        private Match MatchParameter(string str, string tag, string args)
        {
            // Builds "\+TAG:[ ]*args" without anchors and returns the first match anywhere in the
            // text. Because "+" must come right before the tag, the tag POLL does not match a
            // "+STRPOLL:" line. The tag is inserted into the pattern unescaped, which works for
            // the letter-only tags used here.
            return new Regex(@"\+" + tag + @":[ ]*" + args).Match(str);
        }

        /// <summary>
        /// The controls as parameter text, one "+TAG: args" line each, as AT+ALL? answers: the
        /// export file, and (as "AT+TAG=args") the write.
        /// </summary>
        private string ConvertControlToString()
        {
            StringBuilder str = new StringBuilder();
            // Each array lists the controls for ports 1 to 3 (or poll strings 1 to 10) in order,
            // matching the number written after the tag.
            ComboBox[] baud = new ComboBox[] { comboBox_baud, comboBox_baud2, comboBox_baud3 };
            ComboBox[] dataLen = new ComboBox[] { comboBox_data_len, comboBox_data_len2, comboBox_data_len3 };
            ComboBox[] parity = new ComboBox[] { comboBox_parity, comboBox_parity2, comboBox_parity3 };
            ComboBox[] stopBit = new ComboBox[] { comboBox_stop_bit, comboBox_stop_bit2, comboBox_stop_bit3 };
            TextBox[] packetTime = new TextBox[] { uartPacketTime, uartPacketTime2, uartPacketTime3 };
            ComboBox[] packetLen = new ComboBox[] { comboBoxUartPacket, comboBoxUartPacket2, comboBoxUartPacket3 };
            CheckBox[] strEn = new CheckBox[] { Str1En, Str2En, Str3En, Str4En, Str5En, Str6En, Str7En, Str8En, Str9En, Str10En };
            CheckBox[] crcStr = new CheckBox[] { crcStr1, crcStr2, crcStr3, crcStr4, crcStr5, crcStr6, crcStr7, crcStr8, crcStr9, crcStr10 };
            TextBox[] strPoll = new TextBox[] { String1, String2, String3, String4, String5, String6, String7, String8, String9, String10 };

            // Combo boxes are written as their SelectedIndex, so an empty selection goes out as
            // -1; text boxes go out as typed.
            str.Append("+IPCONFIG: " + checkBox1_DHCP.SelectedIndex + "," + textBox_local_IP.Text + "," + textBox_gate.Text + "," + textBox_mask.Text + "," + textBox_DNS.Text + "\r\n");
            // Written for the export file; SetAllParameter skips MACADDR when writing to the
            // device.
            str.Append("+MACADDR: " + textBox_MAC.Text + "\r\n");
            for (int i = 0; i < 3; i++)
            {
                // The baud combo is written as a rate string from UConvert.ReturnBaudRateString,
                // and reading turns it back with UConvert.ReturnBaudRateIndex.
                str.Append("+UARTCFG: " + (i + 1) + "," + UConvert.ReturnBaudRateString(baud[i].SelectedIndex) + "," + dataLen[i].SelectedIndex + "," + parity[i].SelectedIndex + "," + stopBit[i].SelectedIndex + "\r\n");
            }
            for (int i = 0; i < 3; i++)
            {
                str.Append("+UARTTIME: " + (i + 1) + "," + packetTime[i].Text + "\r\n");
            }
            for (int i = 0; i < 3; i++)
            {
                str.Append("+CACHE: " + (i + 1) + "," + packetLen[i].SelectedIndex + "\r\n");
            }
            // Both connections take their type from the single comboBox_NetType, and the server
            // address is the only quoted field.
            str.Append("+SOCKET: 1," + comboBox_NetType.SelectedIndex + "," + textBox_local_IP_port.Text + "," + textBox_Sever_ip_port.Text + "," + AnalyseIP.Text + ",\"" + textBox_Sever_ip.Text + "\"\r\n");
            str.Append("+SOCKET: 2," + comboBox_NetType.SelectedIndex + "," + textBox_local_IP_port2.Text + "," + textBox_Sever_ip_port2.Text + "," + AnalyseIP2.Text + ",\"" + textBox_Sever_ip2.Text + "\"\r\n");
            str.Append("+RELINK: " + relinkTime.Text + "\r\n");
            str.Append("+REGIS: " + RegisterMode.SelectedIndex + "," + comboBox_DTUID_mode.SelectedIndex + "," + rDataType.SelectedIndex + ",\"" + textBox_DTUID_data.Text + "\"\r\n");
            str.Append("+KEEPALIVE: " + HeartMode.SelectedIndex + "," + hDataType.SelectedIndex + ",\"" + textBox_heart_data.Text + "\"," + textBox_heart_time.Text + "\r\n");
            str.Append("+DTUCLOUD: \"" + DTUCloudID.Text + "\",\"" + DTUPassword.Text + "\"\r\n");
            str.Append("+TCPMODBUS: " + TCPModbusEn.SelectedIndex + "\r\n");
            str.Append("+ACKTIME: " + Acktime.Text + "\r\n");
            str.Append("+PORTTIME: " + Porttime.Text + "\r\n");
            str.Append("+DSCTIME: " + textBox_Dsctime.Text + "\r\n");
            str.Append("+RESTTIME: " + resttime.Text + "\r\n");
            str.Append("+MULCAST: " + macMulCast.Text + "\r\n");
            str.Append("+LOG: " + CboNetState.SelectedIndex + "," + CboAtReady.SelectedIndex + "," + CboRestart.SelectedIndex + "\r\n");
            str.Append("+POLL: " + ModbusPollMode.SelectedIndex + "," + PollingTime.Text + "\r\n");
            for (int i = 0; i < 10; i++)
            {
                str.Append("+STRPOLL: " + (i + 1) + "," + (strEn[i].Checked ? 1 : 0) + "," + (crcStr[i].Checked ? 1 : 0) + ",\"" + strPoll[i].Text + "\"\r\n");
            }
            str.Append("+PATH: \"" + rHttpPath.Text + "\"\r\n");
            str.Append("+HTTPCFG: " + linkMode.SelectedIndex + "," + method.SelectedIndex + "," + isReturnHead.SelectedIndex + "\r\n");
            // The number before the quoted header is its character count; reading ignores that
            // number and keeps only the quoted text.
            str.Append("+HTTPHEAD: " + httpHead.Text.Length + ",\"" + httpHead.Text + "\"\r\n");
            str.Append("+MQTTCLIENTID: \"" + ClientID1.Text + "\"\r\n");
            str.Append("+USERPWD: \"" + mqttuserid.Text + "\",\"" + mqttpassword.Text + "\"\r\n");
            str.Append("+CLEANSESSION: " + cleardialog1.SelectedIndex + "\r\n");
            str.Append("+BLOCKINFO: " + Keepdialog1.SelectedIndex + "\r\n");
            str.Append("+MQTTKEEP: " + Mqttheart.Text + "\r\n");
            str.Append("+MQTTSUB: 1,\"" + Subtxt1.Text + "\",0\r\n");
            str.Append("+MQTTPUB: 1,\"" + pubtxt1.Text + "\",0\r\n");
            str.Append("+ENCRYPTION: " + CboEncrypt.SelectedIndex + "\r\n");
            str.Append("+WEBLOGIN: \"" + TxtWebAccount.Text + "\",\"" + TxtWebSercret.Text + "\"\r\n");
            str.Append("+PINREUSE: " + PinReuse.SelectedIndex + "\r\n");
            // Has no leading "+": ConvertStringToControl reads it with its own pattern, and
            // SetAllParameter does not send it.
            str.Append("Revision:" + Version.Text + "\r\n");
            return str.ToString();
        }

        /// <summary>
        /// Puts parameter text (the AT+ALL? reply or an imported file) into the controls; runs on
        /// the UI thread. Each setting is tried on its own; the failures are returned as text
        /// ("" when all were read).
        /// </summary>
        private string ConvertStringToControl(string str)
        {
            // Gathers one line per setting that is absent or malformed; it stays empty when every
            // pattern matched.
            string error = "";
            Match mc;
            ComboBox[] baud = new ComboBox[] { comboBox_baud, comboBox_baud2, comboBox_baud3 };
            ComboBox[] dataLen = new ComboBox[] { comboBox_data_len, comboBox_data_len2, comboBox_data_len3 };
            ComboBox[] parity = new ComboBox[] { comboBox_parity, comboBox_parity2, comboBox_parity3 };
            ComboBox[] stopBit = new ComboBox[] { comboBox_stop_bit, comboBox_stop_bit2, comboBox_stop_bit3 };
            TextBox[] packetTime = new TextBox[] { uartPacketTime, uartPacketTime2, uartPacketTime3 };
            ComboBox[] packetLen = new ComboBox[] { comboBoxUartPacket, comboBoxUartPacket2, comboBoxUartPacket3 };
            CheckBox[] strEn = new CheckBox[] { Str1En, Str2En, Str3En, Str4En, Str5En, Str6En, Str7En, Str8En, Str9En, Str10En };
            CheckBox[] crcStr = new CheckBox[] { crcStr1, crcStr2, crcStr3, crcStr4, crcStr5, crcStr6, crcStr7, crcStr8, crcStr9, crcStr10 };
            TextBox[] strPoll = new TextBox[] { String1, String2, String3, String4, String5, String6, String7, String8, String9, String10 };
            // One try covers every setting. A missing line only adds to error, but an exception
            // stops the remaining settings and keeps those already set. Examples are a digit run
            // too large for Convert.ToInt32, or an index the combo box does not have.
            try
            {
                // Takes digits, then four comma-separated fields; an empty field still matches and
                // empties its box.
                mc = MatchParameter(str, "IPCONFIG", D + "," + V + "," + V + "," + V + "," + V);
                if (mc.Success)
                {
                    checkBox1_DHCP.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    textBox_local_IP.Text = mc.Groups[2].Value;
                    textBox_gate.Text = mc.Groups[3].Value;
                    textBox_mask.Text = mc.Groups[4].Value;
                    textBox_DNS.Text = mc.Groups[5].Value;
                }
                else error += "\r\n 设备 IP参数 读取失败";

                mc = MatchParameter(str, "MACADDR", V);
                if (mc.Success) textBox_MAC.Text = mc.Groups[1].Value;
                else error += "\r\n 设备 MAC地址 读取失败";

                for (int i = 0; i < 3; i++)
                {
                    // The port number is part of the pattern, so "+UARTCFG: 2," matches only for i
                    // = 1, and each absent port is reported on its own.
                    mc = MatchParameter(str, "UARTCFG", (i + 1) + "," + D + "," + D + "," + D + "," + D);
                    if (mc.Success)
                    {
                        baud[i].SelectedIndex = UConvert.ReturnBaudRateIndex(mc.Groups[1].Value);
                        dataLen[i].SelectedIndex = Convert.ToInt32(mc.Groups[2].Value);
                        parity[i].SelectedIndex = Convert.ToInt32(mc.Groups[3].Value);
                        stopBit[i].SelectedIndex = Convert.ToInt32(mc.Groups[4].Value);
                    }
                    else error += "\r\n 串口" + (i + 1) + " 串口参数读取失败";

                    mc = MatchParameter(str, "UARTTIME", (i + 1) + "," + V);
                    if (mc.Success) packetTime[i].Text = mc.Groups[1].Value;
                    else error += "\r\n 串口" + (i + 1) + " 打包时间读取失败";

                    mc = MatchParameter(str, "CACHE", (i + 1) + "," + D);
                    if (mc.Success) packetLen[i].SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    else error += "\r\n 串口" + (i + 1) + " 打包长度读取失败";
                }

                // Connection 1 sets comboBox_NetType from its first field. Connection 2's first
                // field is matched but not used, since both connections share that combo box.
                mc = MatchParameter(str, "SOCKET", "1," + D + "," + V + "," + V + "," + V + "," + Q);
                if (mc.Success)
                {
                    comboBox_NetType.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    textBox_local_IP_port.Text = mc.Groups[2].Value;
                    textBox_Sever_ip_port.Text = mc.Groups[3].Value;
                    AnalyseIP.Text = mc.Groups[4].Value;
                    textBox_Sever_ip.Text = mc.Groups[5].Value;
                }
                else error += "\r\n 连接1 参数读取失败";

                mc = MatchParameter(str, "SOCKET", "2," + D + "," + V + "," + V + "," + V + "," + Q);
                if (mc.Success)
                {
                    textBox_local_IP_port2.Text = mc.Groups[2].Value;
                    textBox_Sever_ip_port2.Text = mc.Groups[3].Value;
                    AnalyseIP2.Text = mc.Groups[4].Value;
                    textBox_Sever_ip2.Text = mc.Groups[5].Value;
                }
                else error += "\r\n 连接2 参数读取失败";

                mc = MatchParameter(str, "RELINK", V);
                if (mc.Success) relinkTime.Text = mc.Groups[1].Value;
                else error += "\r\n 重连时间 读取失败";

                mc = MatchParameter(str, "REGIS", D + "," + D + "," + D + "," + Q);
                if (mc.Success)
                {
                    RegisterMode.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    comboBox_DTUID_mode.SelectedIndex = Convert.ToInt32(mc.Groups[2].Value);
                    rDataType.SelectedIndex = Convert.ToInt32(mc.Groups[3].Value);
                    textBox_DTUID_data.Text = mc.Groups[4].Value;
                }
                else error += "\r\n 注册包 读取失败";

                mc = MatchParameter(str, "KEEPALIVE", D + "," + D + "," + Q + "," + V);
                if (mc.Success)
                {
                    HeartMode.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    hDataType.SelectedIndex = Convert.ToInt32(mc.Groups[2].Value);
                    textBox_heart_data.Text = mc.Groups[3].Value;
                    textBox_heart_time.Text = mc.Groups[4].Value;
                }
                else error += "\r\n 心跳包 读取失败";

                mc = MatchParameter(str, "DTUCLOUD", Q + "," + Q);
                if (mc.Success)
                {
                    DTUCloudID.Text = mc.Groups[1].Value;
                    DTUPassword.Text = mc.Groups[2].Value;
                }
                else error += "\r\n 云平台参数 读取失败";

                mc = MatchParameter(str, "TCPMODBUS", D);
                if (mc.Success) TCPModbusEn.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                else error += "\r\n TCP Modbus 读取失败";

                mc = MatchParameter(str, "ACKTIME", V);
                if (mc.Success) Acktime.Text = mc.Groups[1].Value;
                else error += "\r\n 应答超时 读取失败";

                mc = MatchParameter(str, "PORTTIME", V);
                if (mc.Success) Porttime.Text = mc.Groups[1].Value;
                else error += "\r\n 串口超时 读取失败";

                mc = MatchParameter(str, "DSCTIME", V);
                if (mc.Success) textBox_Dsctime.Text = mc.Groups[1].Value;
                else error += "\r\n 断开时间 读取失败";

                mc = MatchParameter(str, "RESTTIME", V);
                if (mc.Success) resttime.Text = mc.Groups[1].Value;
                else error += "\r\n 定时重启 读取失败";

                mc = MatchParameter(str, "MULCAST", V);
                if (mc.Success) macMulCast.Text = mc.Groups[1].Value;
                else error += "\r\n MAC方式 读取失败";

                mc = MatchParameter(str, "LOG", D + "," + D + "," + D);
                if (mc.Success)
                {
                    CboNetState.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    CboAtReady.SelectedIndex = Convert.ToInt32(mc.Groups[2].Value);
                    CboRestart.SelectedIndex = Convert.ToInt32(mc.Groups[3].Value);
                }
                else error += "\r\n 日志参数 读取失败";

                mc = MatchParameter(str, "POLL", D + "," + V);
                if (mc.Success)
                {
                    ModbusPollMode.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    PollingTime.Text = mc.Groups[2].Value;
                }
                else error += "\r\n 轮询参数 读取失败";

                for (int i = 0; i < 10; i++)
                {
                    mc = MatchParameter(str, "STRPOLL", (i + 1) + "," + D + "," + D + "," + Q);
                    if (mc.Success)
                    {
                        // Only the text "1" checks a box; "0" or any other digit run unchecks it.
                        strEn[i].Checked = mc.Groups[1].Value == "1";
                        crcStr[i].Checked = mc.Groups[2].Value == "1";
                        strPoll[i].Text = mc.Groups[3].Value;
                    }
                    else error += "\r\n 轮询字符串" + (i + 1) + " 读取失败";
                }

                mc = MatchParameter(str, "PATH", Q);
                if (mc.Success) rHttpPath.Text = mc.Groups[1].Value;
                else error += "\r\n HTTP路径 读取失败";

                mc = MatchParameter(str, "HTTPCFG", D + "," + D + "," + D);
                if (mc.Success)
                {
                    linkMode.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                    method.SelectedIndex = Convert.ToInt32(mc.Groups[2].Value);
                    isReturnHead.SelectedIndex = Convert.ToInt32(mc.Groups[3].Value);
                }
                else error += "\r\n HTTP参数 读取失败";

                // The length field must be digits for the line to match, yet only the quoted text
                // is used.
                mc = MatchParameter(str, "HTTPHEAD", D + "," + Q);
                if (mc.Success) httpHead.Text = mc.Groups[2].Value;
                else error += "\r\n HTTP头 读取失败";

                mc = MatchParameter(str, "MQTTCLIENTID", Q);
                if (mc.Success) ClientID1.Text = mc.Groups[1].Value;
                else error += "\r\n MQTT ClientID 读取失败";

                mc = MatchParameter(str, "USERPWD", Q + "," + Q);
                if (mc.Success)
                {
                    mqttuserid.Text = mc.Groups[1].Value;
                    mqttpassword.Text = mc.Groups[2].Value;
                }
                else error += "\r\n MQTT用户名密码 读取失败";

                mc = MatchParameter(str, "CLEANSESSION", D);
                if (mc.Success) cleardialog1.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                else error += "\r\n MQTT清除会话 读取失败";

                mc = MatchParameter(str, "BLOCKINFO", D);
                if (mc.Success) Keepdialog1.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                else error += "\r\n MQTT保留信息 读取失败";

                mc = MatchParameter(str, "MQTTKEEP", V);
                if (mc.Success) Mqttheart.Text = mc.Groups[1].Value;
                else error += "\r\n MQTT心跳 读取失败";

                mc = MatchParameter(str, "MQTTSUB", "1," + Q);
                if (mc.Success) Subtxt1.Text = mc.Groups[1].Value;
                else error += "\r\n MQTT订阅主题 读取失败";

                mc = MatchParameter(str, "MQTTPUB", "1," + Q);
                if (mc.Success) pubtxt1.Text = mc.Groups[1].Value;
                else error += "\r\n MQTT发布主题 读取失败";

                mc = MatchParameter(str, "ENCRYPTION", D);
                if (mc.Success) CboEncrypt.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                else error += "\r\n UDP配置管控 读取失败";

                mc = MatchParameter(str, "WEBLOGIN", Q + "," + Q);
                if (mc.Success)
                {
                    TxtWebAccount.Text = mc.Groups[1].Value;
                    TxtWebSercret.Text = mc.Groups[2].Value;
                }
                else error += "\r\n 网页账号密码 读取失败";

                mc = MatchParameter(str, "PINREUSE", D);
                if (mc.Success) PinReuse.SelectedIndex = Convert.ToInt32(mc.Groups[1].Value);
                else error += "\r\n 引脚复用 读取失败";

                // Revision gets its own pattern because its line has no "+"; the rest of that
                // line, after any spaces, becomes the version text.
                mc = new Regex(@"Revision:[ ]*([^\r\n]*)").Match(str);
                if (mc.Success) Version.Text = mc.Groups[1].Value;
                else error += "\r\n 软件版本 读取失败";
            }
            catch (Exception ex)
            {
                error += "\r\n ConvertStringToControl" + ex.Message;
            }
            return error;
        }

        /// <summary>
        /// Queued on the UI thread by Button7_Click_1, which set isThreadAlive; finally clears it.
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {
                // The prompt is shown after the file dialog in every case, including a cancelled
                // dialog. PromptIndex starts at 6 and becomes 5 only when the file set every
                // setting without error.
                PromptWindows_751 prompt = new PromptWindows_751();
                OpenFileDialog dialog = new OpenFileDialog();
                StaticGobalVariable.PromptIndex = 6;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // One Read call of up to 50000 bytes; anything past that is not read.
                    byte[] data = new byte[50000];
                    System.IO.FileStream stream = new System.IO.FileStream(dialog.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                    int length = stream.Read(data, 0, data.Length);
                    stream.Close();
                    // Decoded with Encoding.Default and passed through the same parser as the
                    // AT+ALL? reply, so an exported file can be read back in.
                    string error = ConvertStringToControl(Encoding.Default.GetString(data, 0, length));
                    if (error == "")
                    {
                        StaticGobalVariable.PromptIndex = 5;
                    }
                    // Printed in both cases; on success error is empty and nothing visible is
                    // added.
                    Printf(error);
                }
                // StateIndex is 1 only while the modal prompt is open.
                StaticGobalVariable.StateIndex = 1;
                prompt.ShowDialog();
                StaticGobalVariable.StateIndex = 0;
            }
            catch (Exception ex)
            {
                Printf("\r\n ImportParmeterHandle" + ex.Message);
            }
            finally
            {
                // Frees the busy flag on every path, including a failed file read.
                isThreadAlive = false;
            }
        }
        #endregion
    }
}
