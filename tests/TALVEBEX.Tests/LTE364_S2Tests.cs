/*
 * Tests the LTE364_S2 window against one serial StandIn device, sharing a single fixture, and so a
 * single window and device, across the whole class. OpenPort and ClosePort return at once when the
 * window's isSerialPortOpen flag already matches, so each test opens or closes the port it needs
 * without depending on test order. ReadAll and Save clear the terminal before clicking, and Save
 * also clears the device log, so asserts on Device.Commands and the terminal text see only that
 * one job. Tests that tick check boxes untick them in finally. A separate class checks the back
 * button on a window of its own.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// One LTE-364-S2 stand-in and one LTE364_S2 window (opened from the start window) for the
    /// tests of the class; the window goes back to the start window when they are done.
    /// </summary>
    public sealed class LTE364_S2Fixture : IDisposable
    {
        /// <summary>
        /// Ui.Shared is also handed to the test class, so the tests and the fixture use the same
        /// instance.
        /// </summary>
        public readonly Ui Ui = Ui.Shared;
        public readonly StandIn Device;
        public readonly LTE364_S2 Window;

        public LTE364_S2Fixture()
        {
            // Fails fast with a message when StandIn.PreloadActive is false, before any device or
            // window is created.
            Assert.True(StandIn.PreloadActive, "run the tests with LD_PRELOAD=stubs/build/libttyfix.so");
            Device = StandIn.Serial("LTE-364-S2");
            // The window is opened before any test runs and lives until Dispose, so page contents
            // and check-box states carry from one test to the next.
            Window = Ui.Open<LTE364_S2>("LTE-364-S2");
        }

        public T Get<T>(string name) => Ui.Get<T>(Window, name);

        public T Page<T>(string page, string name) => Ui.Get<T>(Get<Control>(page), name);

        public string Terminal => Ui.Run(() => Get<RichTextBox>("textBox_comrev").Text);

        public void ClearTerminal() => Ui.Run(() => Get<RichTextBox>("textBox_comrev").Clear());

        public void Click(string name) => Ui.ClickOn(Get<Control>(name));

        /// <summary>Waits until the terminal shows text, then until the worker is done.</summary>
        public void WaitTerminal(string text, int ms = 30000)
        {
            try
            {
                Ui.Wait(() => Terminal.Contains(text), ms);
                // Waiting for isThreadAlive to turn false as well means the next click lands on a
                // window whose worker from this job has finished.
                Ui.Wait(() => !Get<bool>("isThreadAlive"), ms);
            }
            catch (TimeoutException)
            {
                // A TimeoutException from either wait is replaced by one that carries the expected
                // text, the whole terminal and Device.Log, so a failed run shows what the device
                // received.
                throw new TimeoutException("terminal has no \"" + text + "\":\n" + Terminal + "\ndevice got:\n" + Device.Log);
            }
        }

        public bool PortOpen => Get<bool>("isSerialPortOpen");

        /// <summary>Chooses the stand-in's port and opens it, unless it is open already.</summary>
        public void OpenPort()
        {
            if (PortOpen) return;
            // The port list is refreshed and checked for Device.PortName before that name is
            // selected, since the item must be in the combo box before SelectedItem can take it.
            Click("RefreshPortButton");
            Ui.Wait(() => Ui.Run(() => Get<ComboBox>("comboBox_comport").Items.Contains(Device.PortName)));
            Ui.Run(() => Get<ComboBox>("comboBox_comport").SelectedItem = Device.PortName);
            // OPenPort is one toggle button: here it opens the port and in ClosePort it closes it,
            // which is why both methods first check PortOpen.
            Click("OPenPort");
            Ui.Wait(() => PortOpen);
        }

        public void ClosePort()
        {
            if (!PortOpen) return;
            Click("OPenPort");
            Ui.Wait(() => !PortOpen);
        }

        /// <summary>Reads every parameter from the device (Read_All) and waits for success.</summary>
        public void ReadAll()
        {
            ClearTerminal();
            Click("Read_All");
            WaitTerminal("获取当前参数成功");
        }

        /// <summary>Writes the shown page (Save_Config) and waits for the AT&amp;W result.</summary>
        public void Save()
        {
            ClearTerminal();
            // Clearing the device log lets callers assert that AT&W is the last command of this
            // save and that no earlier test's commands are mixed in.
            Device.ClearLog();
            Click("Save_Config");
            WaitTerminal("保存参数 成功");
        }

        public void Dispose()
        {
            try
            {
                // "choose another product": closes the port and the window and shows a start window
                Ui.ClickOn(Get<Control>("button1"));
                // The wait ends only when a visible InitForm exists and this window has left
                // OpenForms. The finally still disposes Device if the click or the wait throws.
                Ui.Wait(() => Ui.OpenForms.OfType<InitForm>().Any(f => Ui.Run(() => f.Visible)) && !Ui.OpenForms.Contains(Window));
            }
            finally
            {
                Device.Dispose();
            }
        }
    }

    public class LTE364_S2Tests : IClassFixture<LTE364_S2Fixture>
    {
        readonly LTE364_S2Fixture f;
        readonly Ui ui;

        public LTE364_S2Tests(LTE364_S2Fixture fixture)
        {
            f = fixture;
            ui = f.Ui;
        }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            f.OpenPort();
            // Channel 2 is shown, so the blank channel object refreshed into chanControl below is
            // chans[1].
            f.Click("labelchannel2");
            // start from blank pages, so that only this read can fill them (values no other test writes)
            ui.Run(() =>
            {
                var chans = f.Get<ChannelParameterClass1[]>("chanParmArry");
                // Every array entry is replaced, not only the shown one, so the asserts on
                // chanParmArry can only pass if the read wrote those entries.
                for (int i = 0; i < chans.Length; i++) chans[i] = new ChannelParameterClass1();
                f.Get<UserControl1>("chanControl").RefreshControl(chans[1]);
                f.Get<UserControl2_892F>("pUControl").RefreshControl(new PublicFunctionClass_892F());
                f.Get<UserControl3>("dataPoint1").RefreshControl(new DataCollectClass());
            });
            f.ReadAll();
            // Only the last four commands are compared, via Skip(Length - 4), because the device
            // log was not cleared before this read.
            Assert.Equal(new[] { "+++", "AT+CGMR", "AT+ALL?", "AT+RCMDCLOUDEN?" }, f.Device.Commands.Skip(f.Device.Commands.Length - 4));
            Assert.Equal("89860123456789012345", ui.Run(() => f.Page<TextBox>("pUControl", "TxtICCID").Text));
            Assert.Equal("460011234567890", ui.Run(() => f.Page<TextBox>("pUControl", "TxtIMSI").Text));
            Assert.Equal("user2", ui.Run(() => f.Page<TextBox>("chanControl", "mqttuserid1").Text));
            var chans2 = f.Get<ChannelParameterClass1[]>("chanParmArry");
            // The workmode of channels 1 to 3 as read back: 0, 2 and 6, taken from the first three
            // entries.
            Assert.Equal(new[] { 0, 2, 6 }, chans2.Take(3).Select(c => c.workmode1).ToArray());
            Assert.Equal("203.0.113.20", chans2[0].ReserveIP1);
            Assert.Equal("name3", chans2[2].ALYDeviceName1);
            Assert.Equal("none", chans2[3].HTTPHeadInformation1);
            // dP[1] is the second data point; the page's visible key box shows only the current
            // point, so its stored list is read through GetControl.
            Assert.Equal("hum", ui.Run(() => f.Get<UserControl3>("dataPoint1").GetControl().dP[1].TxtKeyStr));
            Assert.Equal("0103000A0001", ui.Run(() => f.Page<TextBox>("dataPoint1", "textBoxPollStr10").Text));
        }

        [Fact]
        public void PortPanelRefreshOpenAndClose()
        {
            f.ClosePort();
            // The toggle is checked against whatever state the panel is in now, because the shared
            // window may leave it either way.
            bool shown = ui.Run(() => f.Get<Panel>("panel_comport").Visible);
            f.Click("button_comselect");
            Assert.Equal(!shown, ui.Run(() => f.Get<Panel>("panel_comport").Visible));
            f.Click("button_comselect");
            Assert.Equal(shown, ui.Run(() => f.Get<Panel>("panel_comport").Visible));

            // Emptying the list first means the port name seen afterwards can only have come from
            // this refresh.
            ui.Run(() => f.Get<ComboBox>("comboBox_comport").Items.Clear());
            f.Click("RefreshPortButton");
            Ui.Wait(() => ui.Run(() => f.Get<ComboBox>("comboBox_comport").Items.Contains(f.Device.PortName)));

            f.OpenPort();
            // The port combo box is disabled while the port is open and enabled again after
            // closing, as the next asserts show.
            Assert.False(ui.Run(() => f.Get<ComboBox>("comboBox_comport").Enabled));
            f.Click("OPenPort");
            Ui.Wait(() => !f.PortOpen);
            Assert.True(ui.Run(() => f.Get<ComboBox>("comboBox_comport").Enabled));
        }

        [Fact]
        public void EnterAndLeaveConfigMode()
        {
            f.OpenPort();
            f.ClearTerminal();
            f.Device.ClearLog();
            f.Click("Enter_Config");
            f.WaitTerminal("已经进入AT模式");
            // First() is the first command since the log was cleared two lines up.
            Assert.Equal("+++", f.Device.Commands.First());
            f.Click("Exit_Config");
            f.WaitTerminal("退出配置状态 成功");
            Assert.Equal("ATO", f.Device.Commands.Last());
        }

        [Fact]
        public void WritePublicPage()
        {
            f.OpenPort();
            f.ReadAll();
            f.Click("labelpublic");
            // DeviceID and RelinkTime are set after ReadAll, so the save writes a full page with
            // only these two changed.
            ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text = "S2-PUB-7");
            ui.Run(() => f.Page<TextBox>("pUControl", "RelinkTime").Text = "45");
            f.Save();
            Assert.Contains("AT+DEVICEID=\"S2-PUB-7\"", f.Device.Commands);
            Assert.Contains("AT+RELINKTIME=45", f.Device.Commands);
            Assert.Equal("AT&W", f.Device.Commands.Last());
            // Blanking the box before reading again makes the final asserts depend on the device's
            // answer and not on the text left by the save.
            ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text = "");
            f.ReadAll();
            Assert.Equal("S2-PUB-7", ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text));
            Assert.Equal("45", ui.Run(() => f.Page<TextBox>("pUControl", "RelinkTime").Text));
        }

        // Each row writes a channel in another mode (TCP, MQTT, Aliyun, HTTP, WebSocket), so each
        // goes through another writer.
        [Theory]
        [InlineData(1, 0, "targetip1", "198.51.100.7", "AT+DSCADDR=1,\"tcp\",\"198.51.100.7\",10123")]
        [InlineData(2, 2, "ClientID1", "s2-client", "AT+SECSERVER=1,0,0,0")]
        [InlineData(3, 6, "ALYProductKey1", "pkS2", "AT+ALYMQTT=0,\"pkS2\",\"secret3\",\"name3\",3")]
        [InlineData(4, 5, "HTTPURL1", "http://s2.example/up", "AT+HTTPURL=4,http://s2.example/up")]
        [InlineData(4, 8, "HTTPURL2", "ws://s2.example/ws", "AT+WEBSOCKET=0,4")]
        public void WriteChannelPage(int channel, int mode, string box, string value, string command)
        {
            f.OpenPort();
            f.ReadAll();
            f.Click("labelchannel" + channel);
            // The mode index sent to the device is the combo box index, e.g. the row with channel
            // 2 and index 2 expects AT+DTUMODE=2,2 (mode first, then channel).
            ui.Run(() => f.Page<ComboBox>("chanControl", "workmode1").SelectedIndex = mode);
            ui.Run(() => f.Page<TextBox>("chanControl", box).Text = value);
            // Each channel gets its own heartbeat text; for channel 3 the expected command is
            // AT+KEEPALIVE=60,0,"beat3",3.
            ui.Run(() => f.Page<TextBox>("chanControl", "heart1").Text = "beat" + channel);
            f.Save();
            Assert.Contains("AT+DTUMODE=" + mode + "," + channel, f.Device.Commands);
            Assert.Contains(command, f.Device.Commands);
            Assert.Contains("AT+KEEPALIVE=60,0,\"beat" + channel + "\"," + channel, f.Device.Commands);
            Assert.Equal("AT&W", f.Device.Commands.Last());
            // The edited box is emptied before the read, so the value asserted afterwards must
            // come back from the device.
            ui.Run(() => f.Page<TextBox>("chanControl", box).Text = "");
            f.ReadAll();
            Assert.Equal(mode, ui.Run(() => f.Page<ComboBox>("chanControl", "workmode1").SelectedIndex));
            Assert.Equal(value, ui.Run(() => f.Page<TextBox>("chanControl", box).Text));
            Assert.Equal("beat" + channel, ui.Run(() => f.Page<TextBox>("chanControl", "heart1").Text));
        }

        [Fact]
        public void WriteDataPointPage()
        {
            f.OpenPort();
            f.ReadAll();
            f.Click("labeldatapoint");
            ui.Run(() =>
            {
                // Poll mode index 2 is the JSON mode, so the interval entered in jsonInterval is
                // what AT+POLL carries as its second field (25 here).
                f.Page<ComboBox>("dataPoint1", "PollMode").SelectedIndex = 2;
                f.Page<TextBox>("dataPoint1", "jsonInterval").Text = "25";
                // JSON mode does not need the poll time of mode 1
                f.Page<TextBox>("dataPoint1", "PollingTime").Text = "";
                f.Page<TextBox>("dataPoint1", "TxtDPIndex").Text = "1";
                f.Page<TextBox>("dataPoint1", "TxtKeyStr").Text = "press";
                f.Page<TextBox>("dataPoint1", "TxtRAddr").Text = "300";
            });
            f.Save();
            // The command list is copied once, so every check below looks at the same snapshot of
            // this save.
            string[] sent = f.Device.Commands;
            // the stand-in's V1.3.8 counts as 363E firmware below 402: separate speed, time and
            // location settings, no per-group interval and no CLEAR
            Assert.DoesNotContain("AT+JSONCFG=\"CLEAR\"", sent);
            Assert.Contains("AT+JSONCFG=1,1,\"press\",0,0", sent);
            Assert.Contains(sent, c => c.StartsWith("AT+REGCFG=1,1,3,300,"));
            Assert.Contains("AT+POLL=2,25,1", sent);
            Assert.Contains(sent, c => c.StartsWith("AT+JSONSPEED="));
            Assert.Contains(sent, c => c.StartsWith("AT+JSONTIME="));
            Assert.Contains(sent, c => c.StartsWith("AT+JSONLOCATION="));
            Assert.DoesNotContain(sent, c => c.StartsWith("AT+JSONASKINTERVAL="));
            f.ReadAll();
            // The window's dataCollect object is read directly, which checks the stored values as
            // well as the page boxes.
            var data = f.Get<DataCollectClass>("dataCollect");
            Assert.Equal(2, data.PollMode);
            // the interval went out only in AT+POLL (+JSONASKINTERVAL, which the read takes last, is not written)
            Assert.Equal("25", data.PollingTime);
            Assert.Equal("press", data.dP[0].TxtKeyStr);
            Assert.Equal("300", data.dP[0].TxtRAddr);
            Assert.Equal("press", ui.Run(() => f.Page<TextBox>("dataPoint1", "TxtKeyStr").Text));
        }

        [Fact]
        public void Restart()
        {
            f.OpenPort();
            f.ClearTerminal();
            f.Device.ClearLog();
            f.Click("Restart");
            f.WaitTerminal("设备重启 成功");
            Assert.Equal(new[] { "AT+CFUN=1,1" }, f.Device.Commands);
        }

        [Fact]
        public void FactoryReset()
        {
            f.OpenPort();
            f.ClearTerminal();
            f.Device.ClearLog();
            f.Click("Reset_Fac");
            f.WaitTerminal("恢复出厂设置 成功");
            Assert.Equal(new[] { "AT&F" }, f.Device.Commands);
        }

        [Fact]
        public void SystemLog()
        {
            f.OpenPort();
            f.ClearTerminal();
            f.Device.ClearLog();
            f.Click("button3");
            f.WaitTerminal("network attached");
            Assert.Equal(new[] { "+++", "AT+SYSTEMLOG?" }, f.Device.Commands);
        }

        [Fact]
        public void PublicPageSingleQueries()
        {
            f.OpenPort();
            f.Click("labelpublic");
            foreach (var q in new[]
            {
                new[] { "DeviceID", "AT+DEVICEID?", "20240002" },
                new[] { "IMEI", "AT+GSN?", "866123456789012" },
                new[] { "ICCID", "AT+ICCID?", "89860123456789012345" },
                new[] { "IMSI", "AT+IMSI?", "460011234567890" },
                new[] { "CSQ", "AT+CSQ?", "23" },
                new[] { "Version", "AT+CGMR", "TAS-LTE-364-S2_V1.3.8_D" },
            })
            {
                // DeviceID and Version keep their own names as box names; the other keys get the
                // Txt prefix, so "IMEI" becomes TxtIMEI.
                string box = q[0] == "DeviceID" || q[0] == "Version" ? q[0] : "Txt" + q[0];
                // PasswordTextbox is the last box the page's refresh fills: once it is filled again,
                // this read's refresh has ended and the next read cannot refresh the page beside it
                ui.Run(() => f.Page<TextBox>("pUControl", box).Text = f.Page<TextBox>("pUControl", "PasswordTextbox").Text = "-");
                f.Device.ClearLog();
                // Each key has its own button, e.g. buttonFrm363GetCSQ for "CSQ".
                ui.ClickOn(f.Page<Button>("pUControl", "buttonFrm363Get" + q[0]));
                Assert.True(f.Device.WaitForLog(q[1]));
                // The wait ends only when the box holds the expected answer and PasswordTextbox no
                // longer shows "-".
                Ui.Wait(() => ui.Run(() => f.Page<TextBox>("pUControl", box).Text == q[2] && f.Page<TextBox>("pUControl", "PasswordTextbox").Text != "-"));
                // Single() proves each button sends exactly one query, since the log is cleared
                // before every click.
                Assert.Equal(q[1], f.Device.Commands.Single());
            }
        }

        [Fact]
        public void ExportAndImportAgain()
        {
            // The export adds ".txt" to this name, so only that file needs deleting.
            string path = Path.Combine(Path.GetTempPath(), "s2-export-" + Guid.NewGuid().ToString("N"));
            try
            {
                // the cloud block's 屏蔽订阅 differs from the MQTT one
                f.Click("labelchannel1");
                ui.Run(() => { f.Page<ComboBox>("chanControl", "CloseSubtopic1").SelectedIndex = 0; f.Page<ComboBox>("chanControl", "ALYCloseSubtopic").SelectedIndex = 1; });
                f.Click("labelpublic");
                ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text = "S2 FILE 1");
                f.Click("label1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                string text = File.ReadAllText(path + ".txt", System.Text.Encoding.Default);
                // The export begins with the tool-name line followed by the device ID line, each
                // ending in CRLF.
                Assert.StartsWith("工具名称=TAS-LTE-364-S2\r\n设备ID=S2 FILE 1\r\n", text);

                // Changing the device ID and the cloud subscription after the export gives the
                // import two values it must put back.
                ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text = "other");
                f.Click("labelchannel1");
                ui.Run(() => f.Page<ComboBox>("chanControl", "ALYCloseSubtopic").SelectedIndex = 0);
                f.Click("label2");
                ui.AnswerFileDialog(path + ".txt");
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Assert.Equal("S2 FILE 1", ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text));
                Assert.Equal(1, ui.Run(() => f.Page<ComboBox>("chanControl", "ALYCloseSubtopic").SelectedIndex));
            }
            finally
            {
                File.Delete(path + ".txt");
            }
        }

        [Fact]
        public void Terminal()
        {
            f.OpenPort();
            f.Device.ClearLog();
            f.ClearTerminal();
            var send = f.Get<TextBox>("textBox_comsend");
            try
            {
                // text with CRLF: the device takes it as a command and its reply is shown
                ui.Run(() => { f.Get<CheckBox>("checkBox_newline").Checked = true; send.Text = "AT+CSQ?"; });
                f.Click("button_send");
                Ui.Wait(() => f.Terminal.Contains("+CSQ: 23,99"));
                Assert.Equal(new[] { "AT+CSQ?" }, f.Device.Commands);

                // hex display: the reply is shown as hex bytes
                ui.Run(() => { f.Get<CheckBox>("HEXDisplay").Checked = true; send.Text = "AT"; });
                // With HEXDisplay ticked, the CRLF OK CRLF reply to AT shows as the bytes 0D 0A 4F
                // 4B 0D 0A.
                f.Click("button_send");
                Ui.Wait(() => f.Terminal.Contains("0D 0A 4F 4B 0D 0A"));

                // hex send with the Modbus CRC16 appended, low byte first
                ui.Run(() =>
                {
                    f.Get<CheckBox>("SendDataFormatIsHex").Checked = true;
                    f.Get<CheckBox>("CRC16Enable").Checked = true;
                    send.Text = "01 03 00 00 00 01";
                });
                f.Click("button_send");
                // For the frame 01 03 00 00 00 01 the CRC16 is 0x0A84, so 84 then 0A is appended
                // to the echoed transmit line.
                Ui.Wait(() => f.Terminal.Contains("<-Tx:01 03 00 00 00 01 84 0A"));

                f.Click("ClearReceiveTextBoxButton");
                // The clear button must empty the terminal completely, not just drop the lines
                // shown above.
                Ui.Wait(() => f.Terminal == "");
            }
            finally
            {
                ui.Run(() =>
                {
                    // The shared window keeps check-box states, so all four are unticked even when
                    // an assert above fails.
                    foreach (string c in new[] { "checkBox_newline", "HEXDisplay", "SendDataFormatIsHex", "CRC16Enable" })
                        f.Get<CheckBox>(c).Checked = false;
                });
            }
        }

        [Fact]
        public void RefusesWhilePortIsClosed()
        {
            f.ClosePort();
            f.Device.ClearLog();
            // Every job button that talks to the device, including button3 for the system log, is
            // tried in turn with the port closed.
            foreach (string job in new[] { "Read_All", "Save_Config", "Enter_Config", "Exit_Config", "Restart", "Reset_Fac", "button3" })
            {
                f.ClearTerminal();
                f.Click(job);
                Ui.Wait(() => f.Terminal.Contains("未打开串口"));
            }
            // No job may reach the device while the port is closed; the log was cleared before the
            // loop.
            Assert.Empty(f.Device.Commands);
        }

        [Fact]
        public void RefusesAnotherModelsFile()
        {
            string path = Path.Combine(Path.GetTempPath(), "s2-other-" + Guid.NewGuid().ToString("N") + ".txt");
            // The file names the S4 tool and is written with Encoding.Default, the encoding used
            // when export files are read back.
            File.WriteAllText(path, "工具名称=TAS-LTE-364-S4\r\n设备ID=S4-DEVICE\r\n", System.Text.Encoding.Default);
            try
            {
                f.ClearTerminal();
                ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text = "kept");
                f.Click("label2");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入失败", ui.CloseMessageBox());
                // The refusal shows both as a message box and as terminal text, and the device ID
                // stays "kept".
                Assert.Contains("工具错误", f.Terminal);
                Assert.Equal("kept", ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text));
            }
            finally
            {
                File.Delete(path);
            }
        }
    }

    /// <summary>
    /// Uses a window of its own rather than the fixture's, so leaving it does not disturb the
    /// shared window.
    /// </summary>
    public class LTE364_S2BackTests
    {
        [Fact]
        public void ChooseAnotherProductGoesBackToTheStartWindow()
        {
            Ui ui = Ui.Shared;
            var w = ui.Open<LTE364_S2>("LTE-364-S2");
            // No finally is needed: button1 closes this window itself, which the wait below
            // confirms.
            ui.ClickOn(Ui.Get<Control>(w, "button1"));
            Ui.Wait(() => !ui.OpenForms.Contains(w));
            Assert.Contains(ui.OpenForms.OfType<InitForm>(), f => ui.Run(() => f.Visible));
        }
    }
}
