using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// One UDP stand-in (TAS-LAN-751 on 127.0.0.2:8081) and one Frm751Udp window opened from the
    /// start window; the window searches by itself at its second timer tick.
    /// </summary>
    public sealed class Frm751Fixture : IDisposable
    {
        /// <summary>
        /// The one UI thread of the whole run, used by the fixture and by every test in the class.
        /// </summary>
        public readonly Ui Ui = Ui.Shared;
        public readonly StandIn Device;
        public readonly Frm751Udp Window;

        public Frm751Fixture()
        {
            // Set before the window opens because searches use this address; Search_NoDeviceFound
            // shows that changing it changes what a search finds.
            Properties.Settings.Default.BroadcastIP = "127.0.0.2";
            // No MAC is passed, so the device gets StandIn.Udp's default MAC; tests compare
            // against Device.Mac rather than a literal.
            Device = StandIn.Udp("TAS-LAN-751", 8081);
            // Open selects the entry with this name in the start window's product list and clicks
            // BtnOpen, then waits up to 10 s for the window.
            Window = Ui.Open<Frm751Udp>("TAS-LAN-751");
            // Ui.Wait polls every 50 ms and throws on timeout; the rethrow attaches the window's
            // log box, its status label and the device's command log, so a failed start shows how
            // far the exchange got.
            try { Ui.Wait(() => Ui.Run(() => Ui.Get<ListView>(Window, "EuqipmentList").Items.Count) == 1, 20000); }
            catch (TimeoutException) { throw new Exception("LOG:" + Ui.Run(() => Ui.Get<TextBox>(Window, "textBox_comrev").Text + "|" + Ui.Get<Label>(Window, "Log2").Text) + "|SI:" + Device.Log); }
            // The search thread can still be running after the row appears, so the fixture also
            // waits for it to end.
            Ui.Wait(() => !Ui.Get<bool>(Window, "isThreadAlive"), 20000);
        }

        public void Dispose()
        {
            // Ui.Close sets isChooseTool before closing, so closing this window reopens a start
            // window instead of ending the process that later test classes still need.
            Ui.Close(Window);
            Device.Dispose();
        }
    }

    /// <summary>
    /// xUnit builds one Frm751Fixture for the class and a new instance of this class for each test.
    /// The list contents, the text fields and BroadcastIP left by one test are therefore what the
    /// next test sees.
    /// </summary>
    public class Frm751UdpTests : IClassFixture<Frm751Fixture>
    {
        readonly Ui ui;
        readonly StandIn device;
        readonly Frm751Udp w;

        /// <summary>
        /// Idle here makes every test begin only after the previous test's background job has ended
        /// (up to 30 s).
        /// </summary>
        public Frm751UdpTests(Frm751Fixture f)
        {
            ui = f.Ui;
            device = f.Device;
            w = f.Window;
            Idle();
        }

        /// <summary>
        /// Reads a field of the window by name through reflection; control properties are still
        /// read inside ui.Run.
        /// </summary>
        T C<T>(string name) { return Ui.Get<T>(w, name); }

        /// <summary>
        /// Control text is read on the UI thread, the thread that owns the controls.
        /// </summary>
        string Text(string name) { return ui.Run(() => C<Control>(name).Text); }

        void SetText(string name, string text) { ui.Run(() => C<Control>(name).Text = text); }

        /// <summary>
        /// isThreadAlive is the window's busy flag; Ui.Wait throws a TimeoutException if it is
        /// still set after 30 s.
        /// </summary>
        void Idle() { Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), 30000); }

        /// <summary>
        /// Ui.Wait never returns false; on timeout it throws, so an Assert.True around this fails
        /// through the exception.
        /// </summary>
        bool WaitStatus(string text, int ms = 30000)
        {
            return Ui.Wait(() => Text("Log2") == text, ms);
        }

        /// <summary>
        /// Idle comes first because a click during a running search stops it instead of starting
        /// one (see Search_SecondClickStopsIt).
        /// </summary>
        void Search()
        {
            Idle();
            ui.ClickOn(C<PictureBox>("SearchEquipment_button"));
            // Waits up to 15 s for the search-finished status, then for the search thread itself
            // to end.
            Ui.Wait(() => Text("Log2") == "设备搜索完成", 15000);
            Idle();
        }

        /// <summary>Searches again unless the list holds the fixture's stand-in.</summary>
        void EnsureFound()
        {
            // Search_SecondClickStopsIt and the password test leave the list empty or holding
            // another device; comparing the MAC detects both cases.
            UserEquip[] found = C<UserEquip[]>("userEquipArry");
            if (found.Length != 1 || found[0].mac != device.Mac)
                Search();
            // Read again because Search replaces the array.
            Assert.Equal(device.Mac, C<UserEquip[]>("userEquipArry")[0].mac);
        }

        /// <summary>Clicks c without waiting, for handlers that open a modal window themselves.</summary>
        void ClickLater(Control c)
        {
            // BeginInvoke queues the click and returns at once, so the test thread is not held
            // while the handler's modal window runs its own message loop, and it can go on to find
            // and close that window.
            ui.Run(() => w.BeginInvoke(new Action(() => Ui.Click(c))));
        }

        void DoubleClickRow()
        {
            // Clearing the status first lets WaitStatus match only the status this double-click
            // produces.
            SetText("Log2", "");
            ui.Run(() =>
            {
                ListView list = C<ListView>("EuqipmentList");
                list.Items[0].Selected = true;
                // OnMouseDoubleClick is protected, so it is invoked by reflection with a
                // left-button, two-click event at (5,5) on the list whose first row was just
                // selected.
                typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
            });
        }

        /// <summary>Waits for a window of type T (on any thread), returns its text from getText and closes it.</summary>
        string CloseForm<T>(Func<T, string> getText, int ms = 15000) where T : Form
        {
            // OpenForms is read on the UI thread; only visible, undisposed windows count, so a
            // prompt that is already closing is not taken.
            T form = Ui.Wait(() => ui.OpenForms.OfType<T>().FirstOrDefault(f => !f.IsDisposed && f.Visible), ms);
            string text = null;
            // Invoke runs on the form's own thread, which may not be the shared UI thread; the
            // text is read there before Close.
            form.Invoke(new Action(() =>
            {
                text = getText(form);
                form.Close();
            }));
            return text;
        }

        string ClosePrompt()
        {
            // A PromptWindows_751 message is read from its LblPrompt label.
            return CloseForm<PromptWindows_751>(p => Ui.Get<Label>(p, "LblPrompt").Text);
        }

        void Login(string password)
        {
            // Waits up to 15 s for the login window that the 751 window opens for a device needing
            // a password.
            FrmLogin_CAN500 login = Ui.Wait(() => ui.OpenForms.OfType<FrmLogin_CAN500>().FirstOrDefault(f => !f.IsDisposed && f.Visible), 15000);
            ui.Run(() =>
            {
                Ui.Get<TextBox>(login, "TxtSecret").Text = password;
                // Typing and clicking happen in one UI-thread call, so the password is set before
                // BtnOk's handler reads it.
                Ui.Click(Ui.Get<Button>(login, "BtnOk"));
            });
        }

        [Fact]
        public void Search_ListsTheDevice()
        {
            Search();
            // The search request sent to the device contains "at+tas".
            Assert.Contains("at+tas", device.Log);
            ui.Run(() =>
            {
                ListViewItem row = C<ListView>("EuqipmentList").Items.Cast<ListViewItem>().Single();
                // Row columns, in order: the IP the reply came from, model, MAC, and the date the
                // device reports.
                Assert.Equal("127.0.0.2", row.SubItems[0].Text);
                Assert.Equal("TAS-LAN-751", row.SubItems[1].Text);
                Assert.Equal(device.Mac, row.SubItems[2].Text);
                Assert.Equal("20240101", row.SubItems[3].Text);
            });
            // label21 holds the count of online devices.
            Assert.Equal("在线设备总数:1", Text("label21"));
        }

        [Fact]
        public void Search_SecondClickStopsIt()
        {
            Idle();
            ui.ClickOn(C<PictureBox>("SearchEquipment_button"));
            // The second click comes 300 ms into the search; the 3 s sleep gives the stopped
            // search time to settle before its flag and list are checked.
            Thread.Sleep(300);
            ui.ClickOn(C<PictureBox>("SearchEquipment_button"));
            Thread.Sleep(3000);
            Assert.False(Ui.Get<bool>(w, "HavingSerchEquipment"));
            // A stopped search leaves the list empty, which later tests repair through
            // EnsureFound.
            Assert.Equal(0, ui.Run(() => C<ListView>("EuqipmentList").Items.Count));
            Assert.Equal("在线设备总数:0", Text("label21"));
        }

        [Fact]
        public void Search_NoDeviceFound()
        {
            try
            {
                Properties.Settings.Default.BroadcastIP = "127.0.0.9";
                Search();
                Assert.Equal("在线设备总数:0", Text("label21"));
                Assert.Equal(0, ui.Run(() => C<ListView>("EuqipmentList").Items.Count));
                // The log box reports that no device was found.
                Assert.Contains("未能发现设备", Text("textBox_comrev"));
            }
            finally
            {
                // Restored even on failure, so later searches reach the fixture's device again.
                Properties.Settings.Default.BroadcastIP = "127.0.0.2";
            }
        }

        [Fact]
        public void DoubleClick_EntersConfigMode()
        {
            EnsureFound();
            // The log is truncated so that Commands holds only what this double-click sends.
            device.ClearLog();
            DoubleClickRow();
            Assert.True(WaitStatus("进入配置状态 成功"));
            Assert.Contains("+++", device.Commands);
            // After config mode is entered, the row's icon changes to image index 2.
            Assert.Equal(2, ui.Run(() => C<ListView>("EuqipmentList").Items[0].ImageIndex));
        }

        [Fact]
        public void ReadAll_FillsTheParameterControls()
        {
            EnsureFound();
            // Placeholder values are written first, so the assertions prove that the read filled
            // these controls in.
            SetText("textBox_Sever_ip2", "x");
            SetText("String10", "x");
            ui.Run(() => C<ComboBox>("comboBox_baud3").SelectedIndex = 0);
            device.ClearLog();
            SetText("Log2", "");
            ui.ClickOn(C<PictureBox>("ReadAllInformation"));
            Assert.True(WaitStatus("读取参数 成功"));
            // The read is exactly three commands in this order: enter config mode, query all
            // parameters, leave.
            Assert.Equal(new[] { "+++", "AT+ALL?", "ATO" }, device.Commands);
            Assert.Equal("dtu.example.com", Text("textBox_Sever_ip2"));
            Assert.Equal("poll10", Text("String10"));
            Assert.Equal("9600", Text("comboBox_baud3"));
            Assert.Equal("EVEN", Text("comboBox_parity3"));
            Assert.Equal("User-Agent", Text("httpHead"));
            Assert.Equal("TAS-LAN-751_V1.0_D20240101", Text("Version"));
            // The CRC box is ticked from the device's reply.
            Assert.True(ui.Run(() => C<CheckBox>("crcStr1").Checked));
        }

        [Fact]
        public void Write_DeviceGetsTheEditedValues_AndReadAllShowsThem()
        {
            EnsureFound();
            SetText("Log2", "");
            ui.ClickOn(C<PictureBox>("ReadAllInformation"));
            Assert.True(WaitStatus("读取参数 成功"));
            // Edited after a full read, so the write sends these edits plus the values just read.
            SetText("textBox_Sever_ip", "203.0.113.7");
            SetText("String3", "AA55");
            ui.Run(() => { C<CheckBox>("Str3En").Checked = true; C<ComboBox>("comboBox_parity2").SelectedIndex = 1; });
            device.ClearLog();
            SetText("Log2", "");
            ui.ClickOn(C<PictureBox>("SetInformation"));
            Assert.True(WaitStatus("配置参数 成功"));
            string[] commands = device.Commands;
            // The edited server IP appears quoted at the end of the SOCKET command.
            Assert.Contains("AT+SOCKET=1,0,8000,9000,0,\"203.0.113.7\"", commands);
            Assert.Contains("AT+STRPOLL=3,1,0,\"AA55\"", commands);
            // Parity index 1 of comboBox_parity2 goes out inside this UARTCFG command and reads
            // back as ODD below.
            Assert.Contains("AT+UARTCFG=2,9600,3,1,0", commands);
            // AT&W comes last; the password test shows it is not sent when a command is refused.
            Assert.Equal("AT&W", commands.Last());
            // The window never writes the MAC address.
            Assert.DoesNotContain(commands, c => c.StartsWith("AT+MACADDR"));

            // The fields are overwritten with placeholders, and a fresh read must bring back the
            // written values from the device.
            SetText("textBox_Sever_ip", "x");
            SetText("String3", "x");
            ui.Run(() => C<ComboBox>("comboBox_parity2").SelectedIndex = 0);
            SetText("Log2", "");
            ui.ClickOn(C<PictureBox>("ReadAllInformation"));
            Assert.True(WaitStatus("读取参数 成功"));
            Assert.Equal("203.0.113.7", Text("textBox_Sever_ip"));
            Assert.Equal("AA55", Text("String3"));
            Assert.Equal("ODD", Text("comboBox_parity2"));
        }

        [Fact]
        public void Write_KeepsTheSettingsForTheNextRun()
        {
            EnsureFound();
            // Values come from the clock so a value saved by an earlier run cannot pass; the
            // packet time is Ticks % 900 + 10, i.e. 10 to 909.
            string value = "keep" + DateTime.Now.Ticks % 100000;
            string packetTime = (DateTime.Now.Ticks % 900 + 10).ToString();
            SetText("DTUCloudID", value);
            SetText("uartPacketTime2", packetTime);
            SetText("Log2", "");
            ui.ClickOn(C<PictureBox>("SetInformation"));
            Assert.True(WaitStatus("配置参数 成功"));
            // A new Settings object reads what was saved, as the next run does.
            Assert.True(Ui.Wait(() => new Properties.Settings().DTUCloudID_460UDP_Save == value, 10000));
            Assert.Equal(packetTime, new Properties.Settings().uartPacketTime2_460UDP_Save);
        }

        [Fact]
        public void ExpandCollapse_AndTabs()
        {
            Idle();
            // The test starts from whatever expand state earlier tests left and ends in that same
            // state after two clicks.
            bool expanded = Ui.Get<bool>(w, "MoreInformationPanle_visible");
            ui.ClickOn(C<PictureBox>("DisplayAllParmeter"));
            Assert.Equal(!expanded, Ui.Get<bool>(w, "MoreInformationPanle_visible"));
            // 772 wide expanded, 420 collapsed: starting collapsed, the first click gives 772 and
            // the second gives 420.
            Assert.Equal(expanded ? 420 : 772, ui.Run(() => w.MaximumSize.Width));
            ui.ClickOn(C<PictureBox>("DisplayAllParmeter"));
            Assert.Equal(expanded ? 772 : 420, ui.Run(() => w.MaximumSize.Width));

            ui.ClickOn(C<Label>("LblModbus"));
            // Each tab label shows its own panel and hides the other.
            Assert.True(ui.Run(() => C<Panel>("Modbuspanel").Visible && !C<Panel>("BasicPanel").Visible));
            ui.ClickOn(C<Label>("LblBasicInfo"));
            Assert.True(ui.Run(() => C<Panel>("BasicPanel").Visible && !C<Panel>("Modbuspanel").Visible));
        }

        [Fact]
        public void Export_ThenImport_RestoresTheControls()
        {
            Idle();
            // Unique name without extension; the files read and deleted below are path + ".txt".
            string path = Path.Combine(Path.GetTempPath(), "frm751-" + Guid.NewGuid().ToString("N"));
            try
            {
                SetText("Subtxt1", "topic/export");
                ui.ClickOn(C<PictureBox>("PicExport"));
                ui.AnswerFileDialog(path);
                Assert.Equal("参数导出成功！", ClosePrompt());
                // The export writes the Subtxt1 topic as an MQTTSUB line.
                Assert.Contains("+MQTTSUB: 1,\"topic/export\",0", File.ReadAllText(path + ".txt"));

                SetText("Subtxt1", "changed");
                Idle();
                // pictureBox53 starts the import, which must bring Subtxt1 back from "changed".
                ui.ClickOn(C<PictureBox>("pictureBox53"));
                ui.AnswerFileDialog(path + ".txt");
                Assert.Equal("参数导入成功！", ClosePrompt());
                Assert.Equal("topic/export", Text("Subtxt1"));
            }
            finally
            {
                // File.Delete does not throw when the file was never written.
                File.Delete(path + ".txt");
            }
        }

        [Fact]
        public void SaveLog_WritesTheLogFile()
        {
            Idle();
            string path = Path.Combine(Path.GetTempPath(), "frm751log-" + Guid.NewGuid().ToString("N"));
            try
            {
                // A marker line added to the log box lets the saved file be recognised.
                ui.Run(() => C<TextBox>("textBox_comrev").AppendText("\r\nlog-marker\r\n"));
                ClickLater(C<Button>("button4"));
                ui.AnswerFileDialog(path);
                Assert.Equal("日志保存成功！", ClosePrompt());
                Assert.Contains("log-marker", File.ReadAllText(path + ".txt"));
            }
            finally
            {
                File.Delete(path + ".txt");
            }
        }

        [Fact]
        public void HelpWindows_Open()
        {
            Idle();
            ClickLater(C<Label>("Label66"));
            Assert.StartsWith("MAC地址", ClosePrompt());
            ClickLater(C<PictureBox>("pictureBox63"));
            Assert.StartsWith("MQTT ClientID", ClosePrompt());
            ClickLater(C<PictureBox>("MoreHelpButton"));
            Assert.Contains("搜索设备", CloseForm<Form2_751>(f => Ui.Get<TextBox>(f, "TxtHelp").Text));
        }

        /// <summary>
        /// A second stand-in on 127.0.0.3 wants a password (abc123) and refuses AT+PINREUSE: a
        /// wrong password fails, the right one enters config mode, and a write stops at the
        /// refused command without saving.
        /// </summary>
        [Fact]
        public void PasswordDevice_WrongPasswordFails_AndRefusedCommandStopsTheWrite()
        {
            Idle();
            // start-udp.sh keeps one pid file per port: the fixture's is put back afterwards.
            string pidFile = Path.Combine(StandIn.RepoRoot, "stubs", "build", "udp-8081.pid");
            // The second device on port 8081 overwrites this pid file, so the fixture's pid is
            // kept here and written back in finally; without that, the fixture's Dispose could not
            // stop its own process.
            string fixturePid = File.ReadAllText(pidFile);
            Environment.SetEnvironmentVariable("STANDIN_IP", "127.0.0.3");
            // A MAC different from the fixture's device makes EnsureFound search again after this
            // test.
            StandIn locked = StandIn.Udp("TAS-LAN-751-PWD", 8081, "0A0B0C0D0E0F");
            Environment.SetEnvironmentVariable("STANDIN_IP", null);
            try
            {
                Properties.Settings.Default.BroadcastIP = "127.0.0.3";
                Search();
                // The search reply marks this device as needing a password.
                Assert.True(C<UserEquip[]>("userEquipArry").Single().isNeedSecret);

                DoubleClickRow();
                Login("wrong1");
                // A wrong password ends in a prompt reporting that entering config mode failed;
                // Idle then lets that job end before the next double-click.
                Assert.Contains("进入配置状态失败", ClosePrompt());
                Idle();

                DoubleClickRow();
                Login("abc123");
                Assert.True(WaitStatus("进入配置状态 成功"));

                locked.ClearLog();
                SetText("Log2", "");
                ui.ClickOn(C<PictureBox>("SetInformation"));
                // The write asks for the password again before it sends anything.
                Login("abc123");
                Assert.True(WaitStatus("配置参数 失败"));
                // The refused command was sent, the save command never followed, and the log box
                // names the failed setting.
                Assert.Contains("AT+PINREUSE=0", locked.Commands);
                Assert.DoesNotContain("AT&W", locked.Commands);
                Assert.Contains("PINREUSE 设置失败", Text("textBox_comrev"));
            }
            finally
            {
                // Restored in this order: address, then the second device stopped, then the
                // fixture's pid put back last, since stopping port 8081 uses the pid file.
                Properties.Settings.Default.BroadcastIP = "127.0.0.2";
                locked.Dispose();
                File.WriteAllText(pidFile, fixturePid);
            }
        }
    }
}
