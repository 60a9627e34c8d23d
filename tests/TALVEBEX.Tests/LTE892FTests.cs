/*
 * Drives the serial configuration window through its controls and checks two things: what the
 * window shows, and which AT commands the serial device logged. A class fixture starts one device
 * on a free serial port, and every test in the class shares it. Each test opens a fresh window
 * with that port selected, usually opens the port through OpenWithPort, and calls Back in a
 * finally block so the next window can open the port again. Helpers read and set controls by name
 * through ui.Run. Idle waits for the window's worker flag to drop before any result is read.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>One LTE-892F stand-in for the LTE892F tests.</summary>
    public sealed class LTE892FStandIn : IDisposable
    {
        /// <summary>
        /// Created once for the whole test class through IClassFixture; the command assertions in
        /// every test read this device's log.
        /// </summary>
        public readonly StandIn Device = StandIn.Serial("LTE-892F");

        /// <summary>
        /// Runs after the class's last test; StandIn.Dispose stops the serial device's
        /// script-started process and deletes its log file.
        /// </summary>
        public void Dispose()
        {
            Device.Dispose();
        }
    }

    /// <summary>
    /// The tests keep the shared device reusable: each window is closed through Back, and the write
    /// test factory-resets the device before it leaves.
    /// </summary>
    public class LTE892FTests : IClassFixture<LTE892FStandIn>
    {
        /// <summary>
        /// The same shared Ui instance the UDP tests use; every control read or write here goes
        /// through its Run.
        /// </summary>
        readonly Ui ui = Ui.Shared;
        readonly StandIn device;

        public LTE892FTests(LTE892FStandIn fixture)
        {
            device = fixture.Device;
        }

        // The window as the start window opens it, with the stand-in's port chosen (not opened);
        // another stand-in than the class's one may be given.
        LTE892F Open(StandIn dev = null)
        {
            // The window is opened from the start window by its product entry, then only the port
            // choice is changed; the port itself stays closed.
            LTE892F w = ui.Open<LTE892F>("LTE-892F");
            // The class's device unless the caller passes another, as the refusing-firmware test
            // does.
            string name = (dev ?? device).PortName;
            ui.Run(() =>
            {
                ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                // The port name is added when the list lacks it, so IndexOf finds it and
                // SelectedIndex is set to a real entry instead of -1.
                if (!port.Items.Contains(name)) port.Items.Add(name);
                port.SelectedIndex = port.Items.IndexOf(name);
            });
            return w;
        }

        LTE892F OpenWithPort()
        {
            // Stops the test with the run hint when the preload is missing, instead of waiting out
            // the 5 s port-open timeout.
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE892F w = Open();
            Click(w, "OPenPort");
            // a port that does not open shows a message box, which must be closed
            try { Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000); }
            catch (TimeoutException) { throw new Exception("port did not open: " + ui.CloseMessageBox(2000)); }
            // Cleared only after the port is open, so each test's Commands list starts empty; for
            // example, EntersAndLeavesConfigMode expects exactly "+++" then "ATO".
            device.ClearLog();
            return w;
        }

        // Back to the start window through the window's own "choose another product" button.
        void Back(LTE892F w)
        {
            // Returns at once for a window that is already closed, so ResetDevice followed by
            // Back, or a repeated call, does no harm.
            if (ui.Run(() => w.IsDisposed)) return;
            // Waits for any running job to end before the button is clicked.
            Idle(w);
            Click(w, "button1");
            // Returns only once the window is disposed, which BackToTheStartWindow then asserts;
            // after 5 s Ui.Wait gives up.
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE892F w, int ms = 30000)
        {
            // The 300 ms sleep comes first because a click may start the worker a moment later;
            // polling isThreadAlive at once could read false before the job began and return
            // early.
            Thread.Sleep(300);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), ms);
        }

        /// <summary>
        /// The receive box, where the window writes job results; tests search it for result
        /// strings.
        /// </summary>
        string Received(LTE892F w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        /// <summary>
        /// Finds the control by its field name on the window and clicks it through ui.ClickOn.
        /// </summary>
        void Click(LTE892F w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        // A control on one of the pages: page is "pUControl", "chanControl" or "dataPoint1".
        static T Page<T>(LTE892F w, string page, string name) => Ui.Get<T>(Ui.Get<UserControl>(w, page), name);

        string Text(LTE892F w, string page, string name) => ui.Run(() => Page<Control>(w, page, name).Text);

        void SetText(LTE892F w, string page, string name, string text) => ui.Run(() => { Page<Control>(w, page, name).Text = text; });

        /// <summary>
        /// Used where a list position is checked rather than its shown text, e.g. baud index 5
        /// after a read.
        /// </summary>
        int Index(LTE892F w, string page, string name) => ui.Run(() => Page<ComboBox>(w, page, name).SelectedIndex);

        void ReadAll(LTE892F w)
        {
            // The read-all job; the assert message carries the receive box and the device log, so
            // a failing command can be seen in the log.
            Click(w, "Read_All");
            Idle(w);
            Assert.True(Received(w).Contains("获取当前参数成功"), Received(w) + "\nLOG:\n" + device.Log);
        }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            LTE892F w = OpenWithPort();
            try
            {
                ReadAll(w);
                // After the log was cleared on opening, the read sends exactly these four
                // commands, in this order.
                Assert.Equal(new[] { "+++", "AT+CGMR", "AT+ALL?", "AT+RCMDCLOUDEN?" }, device.Commands.Where(c => c != "").ToArray());
                Assert.Equal("20240001", Text(w, "pUControl", "DeviceID"));
                Assert.Equal("LTE-892F_V1.2.3_D20240101", Text(w, "pUControl", "Version"));
                Assert.Equal("866123456789012", Text(w, "pUControl", "TxtIMEI"));
                Assert.Equal(5, Index(w, "pUControl", "comboBox_baud"));
                Assert.Equal("cmnet", Text(w, "pUControl", "APNpoint"));
                // chanControl shows one channel at a time; clicking channel 4's label loads that
                // channel into the same controls (targetip1, ClientID1, RMqttClientId1).
                Click(w, "labelchannel4");
                Assert.Equal("203.0.113.14", Text(w, "chanControl", "targetip1"));
                Assert.Equal("client4", Text(w, "chanControl", "ClientID1"));
                Assert.Equal("rclient4", Text(w, "chanControl", "RMqttClientId1"));
                Click(w, "labeldatapoint");
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));
                Assert.Equal("10", Text(w, "dataPoint1", "PollingTime"));
                // Spaces are stripped from the expected value first, so the box must hold
                // 010300130001.
                Assert.Equal("0103001300 01".Replace(" ", ""), Text(w, "dataPoint1", "textBoxPollStr20"));
            }
            finally
            {
                Back(w);
            }
        }

        // Waits until the received text holds text (printed after the worker's last command).
        void WaitReceived(LTE892F w, string text) => Ui.Wait(() => Received(w).Contains(text), 15000);

        [Fact]
        public void PortOpensClosesAndIsListed()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // An open port disables the port list; a second click on OPenPort closes the port
                // and enables the list again.
                Assert.False(ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Enabled));
                Click(w, "OPenPort");
                Assert.False(ui.Run(() => Ui.Get<bool>(w, "isSerialPortOpen")));
                Assert.True(ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Enabled));
                Click(w, "button_comselect");
                Assert.True(ui.Run(() => Ui.Get<Panel>(w, "panel_comport").Visible));
                Click(w, "RefreshPortButton");
                // After the refresh, the device's port name must be back in the list within 5 s.
                Ui.Wait(() => ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Items.Contains(device.PortName)), 5000);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void EntersAndLeavesConfigMode()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // The whole command list is compared: entering sends only "+++" and leaving sends
                // only "ATO".
                Click(w, "Enter_Config");
                Idle(w);
                Assert.Contains("已经进入AT模式", Received(w));
                Click(w, "Exit_Config");
                Idle(w);
                Assert.Contains("退出配置状态 成功", Received(w));
                Assert.Equal(new[] { "+++", "ATO" }, device.Commands);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void WritesAndSavesEachPage()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // Reading first fills every page, so each save writes the device's own values
                // except the fields changed here.
                ReadAll(w);
                // public page
                SetText(w, "pUControl", "DeviceID", "20249999");
                // Baud index 0 is written as 115200, per the UARTCFG assert below.
                ui.Run(() => { Page<ComboBox>(w, "pUControl", "comboBox_baud").SelectedIndex = 0; });
                // The log is cleared before each of the three saves, so each save's asserts see
                // only its own commands, the last being AT&W.
                device.ClearLog();
                Click(w, "Save_Config");
                Idle(w);
                Assert.Contains("保存参数 成功", Received(w));
                Assert.Contains("AT+UARTCFG=115200,1,0,0", device.Commands);
                Assert.Contains("AT+DEVICEID=\"20249999\"", device.Commands);
                Assert.Equal("AT&W", device.Commands.Last());
                // channel 3
                Click(w, "labelchannel3");
                SetText(w, "chanControl", "targetip1", "203.0.113.99");
                device.ClearLog();
                Click(w, "Save_Config");
                Idle(w);
                // The channel number is in both commands: DTUMODE=0,3 and the first field of
                // DSCADDR.
                Assert.Contains("AT+DTUMODE=0,3", device.Commands);
                Assert.Contains("AT+DSCADDR=3,\"tcp\",\"203.0.113.99\",10123", device.Commands);
                Assert.Equal("AT&W", device.Commands.Last());
                // data points, JSON collection
                Click(w, "labeldatapoint");
                // PollMode index 2 gives the JSON collection path: a CLEAR, one JSONCFG entry,
                // then POLL=2 and the ask interval.
                ui.Run(() => { Page<ComboBox>(w, "dataPoint1", "PollMode").SelectedIndex = 2; });
                SetText(w, "dataPoint1", "TxtKeyStr", "t1");
                device.ClearLog();
                Click(w, "Save_Config");
                Idle(w);
                Assert.Contains("AT+JSONCFG=\"CLEAR\"", device.Commands);
                Assert.Contains("AT+JSONCFG=1,1,\"t1\",0,0", device.Commands);
                Assert.Contains("AT+POLL=2,60,1", device.Commands);
                Assert.Contains("AT+JSONASKINTERVAL=10", device.Commands);
                Assert.Equal("AT&W", device.Commands.Last());
            }
            finally
            {
                // The device is factory-reset before the window closes, while it is still open.
                ResetDevice(w);
                Back(w);
            }
        }

        [Fact]
        public void SettingsTheDeviceRefusesAreReported()
        {
            // a device whose firmware refuses the poll strings and the first data point
            string model = Path.Combine(Path.GetTempPath(), "lte892f-refusing-" + Guid.NewGuid().ToString("N") + ".txt");
            // Copies the model file to a unique temp name and appends @error lines for AT+POLLSTR
            // and AT+JSONCFG=1; the finally block deletes the copy.
            File.WriteAllText(model, File.ReadAllText(Path.Combine(StandIn.RepoRoot, "stubs", "DeviceStandIn", "models", "LTE-892F.txt")) + "\n@error AT+POLLSTR\n@error AT+JSONCFG=1,\n");
            // A second device just for this test; the using block stops it and deletes its log at
            // the end, and the shared device is untouched.
            using (StandIn refusing = StandIn.Serial(model))
            {
                LTE892F w = Open(refusing);
                try
                {
                    // The port is opened directly here, not through OpenWithPort, so this device's
                    // log is never cleared; the checks below only look for text the save produces.
                    Click(w, "OPenPort");
                    Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
                    Click(w, "labeldatapoint");
                    // PollMode index 1 with a polling time of 10 makes the save send poll strings;
                    // the DoesNotContain below requires that no command for string 3 reaches the
                    // device.
                    ui.Run(() => { Page<ComboBox>(w, "dataPoint1", "PollMode").SelectedIndex = 1; });
                    SetText(w, "dataPoint1", "PollingTime", "10");
                    Click(w, "Save_Config");
                    Idle(w);
                    Assert.Contains("字串1 设置失败", Received(w));
                    Assert.Contains("字串2 设置失败", Received(w));
                    Assert.DoesNotContain("AT+POLLSTR=3,", refusing.Log);
                    // the data point's error is not wiped by the poll setup that follows it
                    ui.Run(() => { Page<ComboBox>(w, "dataPoint1", "PollMode").SelectedIndex = 2; Page<ComboBox>(w, "dataPoint1", "CboEn").SelectedIndex = 1; });
                    SetText(w, "dataPoint1", "TxtKeyStr", "t1");
                    Click(w, "Save_Config");
                    Idle(w);
                    Assert.Contains("第1路Json设置", Received(w));
                }
                finally
                {
                    Back(w);
                    File.Delete(model);
                }
            }
        }

        /// <summary>
        /// Skipped for a closed window; it idles before the click so the reset is not handled
        /// during another job, and after it so Back finds the worker idle.
        /// </summary>
        void ResetDevice(LTE892F w)
        {
            if (ui.Run(() => w.IsDisposed)) return;
            Idle(w);
            Click(w, "Reset_Fac");
            Idle(w);
        }

        [Fact]
        public void RestartsAndResetsTheDevice()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // Each job sends one command, AT+CFUN=1,1 and then AT&F, and nothing else is
                // logged.
                Click(w, "Restart");
                Idle(w);
                Assert.Contains("设备重启 成功", Received(w));
                Click(w, "Reset_Fac");
                Idle(w);
                Assert.Contains("恢复出厂设置 成功", Received(w));
                Assert.Equal(new[] { "AT+CFUN=1,1", "AT&F" }, device.Commands);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ShowsTheSystemLog()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // button3 is the system-log job: "+++" then AT+SYSTEMLOG?, and the log text it
                // receives is then waited for beyond Idle.
                Click(w, "button3");
                Idle(w);
                WaitReceived(w, "AT Ready");
                Assert.Equal(new[] { "+++", "AT+SYSTEMLOG?" }, device.Commands);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void SingleQueriesFillThePublicPage()
        {
            LTE892F w = OpenWithPort();
            try
            {
                // Each tuple gives the button suffix, the box it fills and the value expected from
                // the device.
                foreach (var q in new[] { Tuple.Create("DeviceID", "DeviceID", "20240001"), Tuple.Create("IMEI", "TxtIMEI", "866123456789012"),
                    Tuple.Create("ICCID", "TxtICCID", "89860123456789012345"), Tuple.Create("IMSI", "TxtIMSI", "460011234567890"), Tuple.Create("CSQ", "TxtCSQ", "23"), Tuple.Create("Version", "Version", "LTE-892F_V1.2.3_D20240101") })
                {
                    // PasswordTextbox is the last box the page's refresh fills: once it is filled again,
                    // this read's refresh has ended and the next read cannot refresh the page beside it
                    SetText(w, "pUControl", q.Item2, "");
                    SetText(w, "pUControl", "PasswordTextbox", "-");
                    ui.ClickOn(Page<Control>(w, "pUControl", "buttonFrm363Get" + q.Item1));
                    // Both must hold within 5 s: the queried box shows its value, and
                    // PasswordTextbox has been rewritten by the refresh.
                    Ui.Wait(() => Text(w, "pUControl", q.Item2) == q.Item3 && Text(w, "pUControl", "PasswordTextbox") != "-", 5000);
                }
                // Each button sends exactly one query, with no "+++"; the Version button queries
                // AT+CGMR.
                Assert.Equal(new[] { "AT+DEVICEID?", "AT+GSN?", "AT+ICCID?", "AT+IMSI?", "AT+CSQ?", "AT+CGMR" }, device.Commands);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ExportedFileImportsAndOtherToolsFileIsRefused()
        {
            // the device's values first, as the window's hint says (the import wants every port number)
            LTE892F w = OpenWithPort();
            // A unique temp base path; the export lands at path + ".txt", and the refused import
            // below writes to path itself, so the finally block deletes both.
            string path = Path.Combine(Path.GetTempPath(), "lte892f-" + Guid.NewGuid().ToString("N"));
            try
            {
                ReadAll(w);
                Click(w, "labelchannel2");
                SetText(w, "chanControl", "targetip1", "203.0.113.77");
                // a value with a space, and a cloud 屏蔽订阅 that differs from the MQTT one
                SetText(w, "chanControl", "willmessage1", "gone away");
                // The two subscription lists are given different indices (0 and 1), so the import
                // must restore each one on its own.
                ui.Run(() => { Page<ComboBox>(w, "chanControl", "CloseSubtopic1").SelectedIndex = 0; Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex = 1; });
                Click(w, "label1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                Assert.Contains("工具名称=DRANOVAN-LTE-892F", File.ReadAllText(path + ".txt"));
                // The exported fields are changed after the export, so the asserts after the
                // import can only pass if the file's values came back.
                SetText(w, "chanControl", "targetip1", "198.51.100.1");
                SetText(w, "chanControl", "willmessage1", "x");
                ui.Run(() => Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex = 0);
                Click(w, "label2");
                ui.AnswerFileDialog(path + ".txt");
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Assert.Equal("203.0.113.77", Text(w, "chanControl", "targetip1"));
                Assert.Equal("gone away", Text(w, "chanControl", "willmessage1"));
                Assert.Equal(1, ui.Run(() => Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex));

                // A file whose tool-name line names another tool is refused; the receive box
                // reports the tool error, and targetip1 keeps the value imported above.
                File.WriteAllText(path, "工具名称=TAS-LTE-363\r\n");
                Click(w, "label2");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入失败", ui.CloseMessageBox());
                Assert.Contains("工具错误", Received(w));
                Assert.Equal("203.0.113.77", Text(w, "chanControl", "targetip1"));
            }
            finally
            {
                File.Delete(path);
                File.Delete(path + ".txt");
                Back(w);
            }
        }

        [Fact]
        public void TerminalSendsTextAndHex()
        {
            LTE892F w = OpenWithPort();
            try
            {
                ui.Run(() =>
                {
                    // With checkBox_newline checked, a line end is appended to the text, and the
                    // device answers the CSQ query.
                    Ui.Get<TextBox>(w, "textBox_comsend").Text = "AT+CSQ?";
                    Ui.Get<CheckBox>(w, "checkBox_newline").Checked = true;
                });
                Click(w, "button_send");
                WaitReceived(w, "+CSQ: 23,99");
                ui.Run(() =>
                {
                    Ui.Get<CheckBox>(w, "checkBox_newline").Checked = false;
                    Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = true;
                    // In hex mode the text is sent as the bytes it spells, and the device must log
                    // the line "AT".
                    Ui.Get<TextBox>(w, "textBox_comsend").Text = "41 54 0D 0A";
                });
                Click(w, "button_send");
                Assert.True(device.WaitForLog("AT\n"));
                Assert.Equal(new[] { "AT+CSQ?", "AT" }, device.Commands);
                Click(w, "ClearReceiveTextBoxButton");
                // Clearing takes effect at once, with no wait.
                Assert.Equal("", Received(w));
            }
            finally
            {
                // Clears the hex mode set above before the window is closed.
                ui.Run(() => { Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = false; });
                Back(w);
            }
        }

        [Fact]
        public void BackToTheStartWindow()
        {
            LTE892F w = OpenWithPort();
            Back(w);
            Assert.True(ui.Run(() => w.IsDisposed));
            // The start window must be visible again, and a second window must be able to open the
            // same port, which requires the first one to have released it.
            Assert.Contains(ui.OpenForms.OfType<InitForm>(), f => ui.Run(() => f.Visible));
            // the port is closed again: a new window opens it
            LTE892F again = OpenWithPort();
            Back(again);
        }

        [Fact]
        public void JobsAreRefusedWhileThePortIsClosed()
        {
            // Open, not OpenWithPort, so the port stays closed.
            LTE892F w = Open();
            try
            {
                foreach (string job in new[] { "Read_All", "Save_Config", "Restart", "Reset_Fac", "Enter_Config", "Exit_Config", "button3", "button_send" })
                {
                    // Cleared before each job, so every assert sees only that job's refusal text.
                    Click(w, "ClearReceiveTextBoxButton");
                    Click(w, job);
                    Idle(w);
                    Assert.Contains("未打开串口", Received(w));
                }
                // No job may reach the device while the port is closed.
                Assert.Empty(device.Commands);
            }
            finally
            {
                Back(w);
            }
        }
    }
}
