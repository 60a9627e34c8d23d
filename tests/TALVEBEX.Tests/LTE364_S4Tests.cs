/*
 * Tests the LTE364_S4 window against one serial StandIn that LTE364_S4StandIn shares across the
 * class. Unlike the S2 tests, each test opens its own window with Open or OpenWithPort and leaves
 * it through Back in finally. Open only adds and selects the device's port in comboBox_comport,
 * while OpenWithPort also clicks OPenPort and waits up to 5000 ms for isSerialPortOpen. Jobs are
 * awaited with Idle and then checked through the terminal text and device.Log. Save, and several
 * tests, clear that log first so that a Contains check sees only the current job's commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>One LTE-364-S4 stand-in for the LTE364_S4 tests.</summary>
    public sealed class LTE364_S4StandIn : IDisposable
    {
        /// <summary>
        /// The device is created when the fixture is constructed, once for the class, and disposed
        /// with the fixture.
        /// </summary>
        public readonly StandIn Device = StandIn.Serial("LTE-364-S4");

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    public class LTE364_S4Tests : IClassFixture<LTE364_S4StandIn>
    {
        readonly Ui ui = Ui.Shared;
        readonly StandIn device;

        public LTE364_S4Tests(LTE364_S4StandIn fixture)
        {
            device = fixture.Device;
        }

        // The window as the start window opens it, with the stand-in's port chosen (not opened).
        LTE364_S4 Open()
        {
            // Opening does not refresh the port list; the port name is added by hand when it is
            // missing, then selected by its index.
            LTE364_S4 w = ui.Open<LTE364_S4>("LTE-364-S4");
            ui.Run(() =>
            {
                ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                if (!port.Items.Contains(device.PortName)) port.Items.Add(device.PortName);
                port.SelectedIndex = port.Items.IndexOf(device.PortName);
            });
            return w;
        }

        LTE364_S4 OpenWithPort()
        {
            // Only the opened-port tests need StandIn.PreloadActive, so the closed-port tests skip
            // this check.
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE364_S4 w = Open();
            Click(w, "OPenPort");
            Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
            return w;
        }

        // Back to the start window through the window's own "choose another product" button.
        void Back(LTE364_S4 w)
        {
            // A window that is already disposed is skipped, for example the first window of
            // WritesTheDataPage after it went back and the reopen then failed.
            if (ui.Run(() => w.IsDisposed)) return;
            // The window is idled before button1 is pressed, so the button always lands on a
            // window with no job running.
            Idle(w);
            Click(w, "button1");
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE364_S4 w, int ms = 30000)
        {
            // The 200 ms pause comes before the first isThreadAlive check, giving a just-clicked
            // job time to start its worker before idleness is tested.
            Thread.Sleep(200);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), ms);
        }

        string Received(LTE364_S4 w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        void Click(LTE364_S4 w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        // A control on one of the pages: page is "pUControl", "chanControl" or "dataPoint1".
        T Page<T>(LTE364_S4 w, string page, string name) => Ui.Get<T>(Ui.Get<UserControl>(w, page), name);

        string Text(LTE364_S4 w, string page, string name) => ui.Run(() => Page<Control>(w, page, name).Text);

        int Index(LTE364_S4 w, string page, string name) => ui.Run(() => Page<ComboBox>(w, page, name).SelectedIndex);

        void ReadAll(LTE364_S4 w)
        {
            Click(w, "Read_All");
            Idle(w);
            // Every read must end with the success text; a read that is refused or fails stops the
            // test here.
            Assert.Contains("获取当前参数成功", Received(w));
        }

        void SetText(LTE364_S4 w, string page, string name, string text) => ui.Run(() => Page<Control>(w, page, name).Text = text);

        void SetIndex(LTE364_S4 w, string page, string name, int index) => ui.Run(() => Page<ComboBox>(w, page, name).SelectedIndex = index);

        void Save(LTE364_S4 w)
        {
            // With the log cleared first, the AT&W check below proves this save wrote to the
            // device, not an earlier one.
            device.ClearLog();
            Click(w, "Save_Config");
            Idle(w);
            Assert.Contains("保存参数 成功", Received(w));
            Assert.Contains("AT&W", device.Log);
        }

        [Fact]
        public void PortOpensClosesRefreshesAndShowsItsPanel()
        {
            LTE364_S4 w = Open();
            try
            {
                Click(w, "RefreshPortButton");
                Ui.Wait(() => ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Items.Contains(device.PortName)), 5000);
                bool shown = ui.Run(() => Ui.Get<Panel>(w, "panel_comport").Visible);
                Click(w, "button_comselect");
                // The panel toggle is compared with the state found, since a new window may show
                // it either way.
                Assert.NotEqual(shown, ui.Run(() => Ui.Get<Panel>(w, "panel_comport").Visible));
                Click(w, "button_comselect");
                Assert.Equal(shown, ui.Run(() => Ui.Get<Panel>(w, "panel_comport").Visible));

                Click(w, "OPenPort");
                Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
                // Both the isSerialPortOpen flag and serialPort1.IsOpen are checked, so the flag
                // and the real port must agree.
                Assert.True(ui.Run(() => Ui.Get<System.IO.Ports.SerialPort>(w, "serialPort1").IsOpen));
                Assert.False(ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Enabled));
                Click(w, "OPenPort");
                Ui.Wait(() => !Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
                Assert.False(ui.Run(() => Ui.Get<System.IO.Ports.SerialPort>(w, "serialPort1").IsOpen));
                Assert.True(ui.Run(() => Ui.Get<ComboBox>(w, "comboBox_comport").Enabled));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void EntersAndLeavesConfigMode()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                device.ClearLog();
                Click(w, "Enter_Config");
                Idle(w);
                Assert.Contains("已经进入AT模式", Received(w));
                Assert.Contains("+++", device.Log);
                Click(w, "Exit_Config");
                // Exit_Config is waited for by its terminal text rather than by Idle, with a 5000
                // ms limit.
                Ui.Wait(() => Received(w).Contains("退出配置状态 成功"), 5000);
                Assert.Contains("ATO", device.Log);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                ReadAll(w);
                Assert.Contains("AT+ALL?", device.Log);
                Assert.Equal("20240001", Text(w, "pUControl", "DeviceID"));
                Assert.Equal("LTE-364-S4_V1.2.3_D20240101", Text(w, "pUControl", "Version"));
                // The baud rate shows as combo box index 5, not as text.
                Assert.Equal(5, Index(w, "pUControl", "comboBox_baud"));
                Assert.Equal("cmnet", Text(w, "pUControl", "APNpoint"));
                Assert.Equal("866123456789012", Text(w, "pUControl", "TxtIMEI"));
                // The channel page is filled only after its label is clicked, so each page is
                // selected before its boxes are read.
                Click(w, "labelchannel2");
                Assert.Equal("203.0.113.11", Text(w, "chanControl", "targetip1"));
                Assert.Equal("client2", Text(w, "chanControl", "ClientID1"));
                Assert.Equal("sub12", Text(w, "chanControl", "Subtxt1"));
                Click(w, "labeldatapoint");
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));
                Assert.Equal(8, Index(w, "dataPoint1", "CboMult"));
                Assert.Equal("010300000001", Text(w, "dataPoint1", "textBoxPollStr1"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void WritesThePublicPage()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                ReadAll(w);
                SetText(w, "pUControl", "RelinkTime", "45");
                SetText(w, "pUControl", "APNaccount", "acct7");
                // Index 3 of SerialPort2BaudRate is sent as 19200 in AT+UART2CFG, as the assert
                // below shows.
                SetIndex(w, "pUControl", "SerialPort2BaudRate", 3);
                Save(w);
                Assert.Contains("AT+RELINKTIME=45", device.Log);
                // The APN "cmnet" comes from the read before the save, next to the new account, an
                // empty password and a final 0.
                Assert.Contains("AT+CSTT=\"cmnet\",\"acct7\",\"\",0", device.Log);
                Assert.Contains("AT+UART2CFG=0,19200,1,0,0", device.Log);
                // RelinkTime is blanked so the following read must bring back 45 from the device.
                SetText(w, "pUControl", "RelinkTime", "");
                ReadAll(w);
                Assert.Equal("45", Text(w, "pUControl", "RelinkTime"));
                Assert.Equal("acct7", Text(w, "pUControl", "APNaccount"));
                Assert.Equal(3, Index(w, "pUControl", "SerialPort2BaudRate"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void WritesEachChannelPage()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                ReadAll(w);
                Click(w, "labelchannel1");
                SetText(w, "chanControl", "targetip1", "203.0.113.50");
                SetText(w, "chanControl", "heart1", "beat1");
                Save(w);
                Assert.Contains("AT+DTUMODE=0,1", device.Log);
                Assert.Contains("AT+DSCADDR=1,\"tcp\",\"203.0.113.50\",10123", device.Log);
                Assert.Contains("AT+KEEPALIVE=60,0,\"beat1\",1", device.Log);

                Click(w, "labelchannel2");
                // Channel 2 is switched to mode index 2, the MQTT mode, so its save goes out as
                // AT+DTUMODE=2,2 and uses the MQTT writer.
                SetIndex(w, "chanControl", "workmode1", 2);
                SetText(w, "chanControl", "MqttIP1", "broker.example");
                SetText(w, "chanControl", "Subtxt2", "sub22x");
                SetIndex(w, "chanControl", "SubQos2", 1);
                Save(w);
                Assert.Contains("AT+DTUMODE=2,2", device.Log);
                // The MQTT address goes out with port 1883 and the channel number 2 last.
                Assert.Contains("AT+IPPORT=\"broker.example\",1883,2", device.Log);
                Assert.Contains("AT+MQTTSUB=1,\"sub22x\",1,2,2", device.Log);

                // One read fills both channels, and channel 1's values survive channel 2's save.
                ReadAll(w);
                Assert.Equal("broker.example", Text(w, "chanControl", "MqttIP1"));
                Assert.Equal("sub22x", Text(w, "chanControl", "Subtxt2"));
                Assert.Equal(2, Index(w, "chanControl", "workmode1"));
                Click(w, "labelchannel1");
                Assert.Equal("203.0.113.50", Text(w, "chanControl", "targetip1"));
                Assert.Equal("beat1", Text(w, "chanControl", "heart1"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void WritesTheDataPage()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                ReadAll(w);
                Click(w, "labeldatapoint");
                SetIndex(w, "dataPoint1", "PollMode", 1);
                SetText(w, "dataPoint1", "textBoxPollStr3", "010300AA0001");
                Save(w);
                // Mode 1 with the interval taken from the read, then the third poll string as
                // edited.
                Assert.Contains("AT+POLL=1,10,1", device.Log);
                Assert.Contains("AT+POLLSTR=3,0,1,\"010300AA0001\"", device.Log);

                SetIndex(w, "dataPoint1", "PollMode", 2);
                SetText(w, "dataPoint1", "TxtJsonPubTime", "30");
                SetText(w, "dataPoint1", "TxtUinit", "K");
                SetText(w, "dataPoint1", "TxtDPIndex", "2");
                SetIndex(w, "dataPoint1", "CboEn", 1);
                SetText(w, "dataPoint1", "TxtKeyStr", "hum2");
                Save(w);
                // Unlike the S2 window's firmware, this save clears the JSON list before it writes
                // the points.
                Assert.Contains("AT+JSONCFG=\"CLEAR\"", device.Log);
                Assert.Contains("AT+JSONCFG=2,1,\"hum2\",0,0", device.Log);
                Assert.Contains("AT+REGCFG=1,1,3,100,2,0,1,0,-1,\"K\",0,3000", device.Log);
                Assert.Contains("AT+POLL=2,30,1", device.Log);
                Assert.Contains("AT+JSONPUBTIME=30", device.Log);

                // a fresh window reads back every point and poll string, not just the last one written
                Back(w);
                // w is reassigned so that finally's Back closes the new window rather than the
                // disposed one.
                w = OpenWithPort();
                ReadAll(w);
                Click(w, "labeldatapoint");
                Assert.Equal(2, Index(w, "dataPoint1", "PollMode"));
                Assert.Equal("30", Text(w, "dataPoint1", "TxtJsonPubTime"));
                Assert.Equal("010300AA0001", Text(w, "dataPoint1", "textBoxPollStr3"));
                Assert.Equal("K", Text(w, "dataPoint1", "TxtUinit"));
                // TxtDPIndex picks which data point the boxes show: with 2 the key is hum2, with 1
                // it is temp, so both points were read.
                SetText(w, "dataPoint1", "TxtDPIndex", "2");
                Assert.Equal("hum2", Text(w, "dataPoint1", "TxtKeyStr"));
                Assert.Equal(1, Index(w, "dataPoint1", "CboEn"));
                SetText(w, "dataPoint1", "TxtDPIndex", "1");
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void RestartsAndResetsToFactory()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                device.ClearLog();
                Click(w, "Restart");
                Idle(w);
                Assert.Contains("设备重启 成功", Received(w));
                Assert.Contains("AT+CFUN=1,1", device.Log);
                Click(w, "Reset_Fac");
                Idle(w);
                Assert.Contains("恢复出厂设置 成功", Received(w));
                Assert.Contains("AT&F", device.Log);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ReadsTheSystemLog()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                Click(w, "button3");
                Idle(w);
                Assert.Contains("AT+SYSTEMLOG?", device.Log);
                Assert.Contains("net attached", Received(w));
                Assert.DoesNotContain("读取系统日志  失败", Received(w));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void PublicPageQueriesEachValue()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                var queries = new[]
                {
                    new[] { "Frm363GetDeviceID", "DeviceID", "AT+DEVICEID?", "20240001" },
                    new[] { "Frm363GetIMEI", "TxtIMEI", "AT+GSN?", "866123456789012" },
                    new[] { "Frm363GetICCID", "TxtICCID", "AT+ICCID?", "89860123456789012345" },
                    new[] { "Frm363GetIMSI", "TxtIMSI", "AT+IMSI?", "460011234567890" },
                    new[] { "Frm363GetCSQ", "TxtCSQ", "AT+CSQ?", "23" },
                    new[] { "Frm363GetVersion", "Version", "AT+CGMR", "LTE-364-S4_V1.2.3_D20240101" },
                };
                foreach (string[] q in queries)
                {
                    // PasswordTextbox is the last box the page's refresh fills: once it is filled again,
                    // this read's refresh has ended and the next read cannot refresh the page beside it
                    SetText(w, "pUControl", q[1], "");
                    SetText(w, "pUControl", "PasswordTextbox", "-");
                    device.ClearLog();
                    // The button name is "button" plus the first field, e.g. buttonFrm363GetIMEI.
                    ui.ClickOn(Page<Button>(w, "pUControl", "button" + q[0]));
                    // The wait requires the expected value and PasswordTextbox no longer being
                    // "-", with a 10000 ms limit.
                    Ui.Wait(() => Text(w, "pUControl", q[1]) == q[3] && Text(w, "pUControl", "PasswordTextbox") != "-", 10000);
                    Assert.Contains(q[2], device.Log);
                }
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ExportedFileImportsAgain()
        {
            LTE364_S4 w = OpenWithPort();
            // The path already ends in .txt and the export writes exactly this name, as the read
            // below shows.
            string path = Path.Combine(Path.GetTempPath(), "lte364s4-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                ReadAll(w);
                SetText(w, "pUControl", "DeviceID", "EXPORTED 1");
                Click(w, "labelchannel1");
                SetText(w, "chanControl", "ClientID1", "exportclient");
                Click(w, "labeldatapoint");
                SetText(w, "dataPoint1", "PollingTime", "25");

                Click(w, "label1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                // The tool name in this export differs from the window's model label; the import
                // below accepts it.
                Assert.Contains("工具名称=DRANOVAN-LTE-364-S4/892G", File.ReadAllText(path, System.Text.Encoding.Default));

                SetText(w, "pUControl", "DeviceID", "other");
                // Switching to channel 2 before importing makes the import refresh the page that
                // is shown; its target then matches the earlier read.
                SetText(w, "dataPoint1", "PollingTime", "1");
                Click(w, "labelchannel2");
                Click(w, "label2");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Assert.Equal("EXPORTED 1", Text(w, "pUControl", "DeviceID"));
                Assert.Equal("25", Text(w, "dataPoint1", "PollingTime"));
                Assert.Equal("203.0.113.11", Text(w, "chanControl", "targetip1"));
                Click(w, "labelchannel1");
                Assert.Equal("exportclient", Text(w, "chanControl", "ClientID1"));
            }
            finally
            {
                Back(w);
                File.Delete(path);
            }
        }

        [Fact]
        public void ImportRefusesAnotherToolsFile()
        {
            // No port is opened here: importing works on files alone.
            LTE364_S4 w = Open();
            string path = Path.Combine(Path.GetTempPath(), "lte364s4-" + Guid.NewGuid().ToString("N") + ".txt");
            try
            {
                File.WriteAllText(path, "工具名称=TAS-LTE-364-S2\r\n设备ID=X\r\n", System.Text.Encoding.Default);
                // The device ID is captured before the import so the refused import can be shown
                // to leave it unchanged.
                string id = Text(w, "pUControl", "DeviceID");
                Click(w, "label2");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入失败", ui.CloseMessageBox());
                Assert.Contains("工具错误", Received(w));
                Assert.Equal(id, Text(w, "pUControl", "DeviceID"));
            }
            finally
            {
                Back(w);
                File.Delete(path);
            }
        }

        [Fact]
        public void TerminalSendsTextAndHexWithCrcAndShowsReplies()
        {
            LTE364_S4 w = OpenWithPort();
            try
            {
                device.ClearLog();
                // With checkBox_newline ticked, the text is sent with a line ending, and the
                // device answers it as a command.
                ui.Run(() => Ui.Get<CheckBox>(w, "checkBox_newline").Checked = true);
                ui.Run(() => Ui.Get<TextBox>(w, "textBox_comsend").Text = "AT+CSQ?");
                Click(w, "button_send");
                Assert.True(device.WaitForLog("AT+CSQ?"));
                Ui.Wait(() => Received(w).Contains("+CSQ: 23,99"), 5000);

                ui.Run(() => Ui.Get<CheckBox>(w, "HEXDisplay").Checked = true);
                ui.Run(() => Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = true);
                ui.Run(() => Ui.Get<CheckBox>(w, "CRC16Enable").Checked = true);
                ui.Run(() => Ui.Get<TextBox>(w, "textBox_comsend").Text = "01 03 00 00 00 01");
                Click(w, "button_send");
                // The sent bytes with the appended CRC (84 0A) are echoed in the terminal straight
                // after the click, before any reply arrives.
                Assert.Contains("01 03 00 00 00 01 84 0A", Received(w));
                // the stand-in answers the unknown bytes with ERROR, shown in hex
                Ui.Wait(() => Received(w).Contains("45 52 52 4F 52"), 5000);

                Click(w, "ClearReceiveTextBoxButton");
                // The clear button must remove both the hex echo and the earlier CSQ reply.
                Ui.Wait(() => !Received(w).Contains("84 0A") && !Received(w).Contains("CSQ"), 5000);
            }
            finally
            {
                // The hex and CRC boxes are unticked before Back, even when an assert above fails.
                ui.Run(() =>
                {
                    Ui.Get<CheckBox>(w, "HEXDisplay").Checked = false;
                    Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = false;
                    Ui.Get<CheckBox>(w, "CRC16Enable").Checked = false;
                });
                Back(w);
            }
        }

        [Fact]
        public void ChoosingAnotherProductBringsTheStartWindowBack()
        {
            LTE364_S4 w = OpenWithPort();
            // Without Back: button1 disposes the window itself, so the test waits for IsDisposed
            // and then looks for the start window.
            Click(w, "button1");
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
            Assert.Contains(ui.OpenForms.OfType<InitForm>(), f => ui.Run(() => f.Visible));
            Assert.DoesNotContain(ui.OpenForms, f => f is LTE364_S4);
        }

        [Fact]
        public void JobsWithThePortClosedAreRefused()
        {
            LTE364_S4 w = Open();
            try
            {
                foreach (string job in new[] { "Read_All", "Save_Config", "Restart", "Reset_Fac", "Enter_Config", "button3" })
                {
                    // The terminal is emptied before each job so that each refusal text comes from
                    // that job.
                    ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text = "");
                    Click(w, job);
                    Ui.Wait(() => Received(w).Contains("未打开串口"), 5000);
                    // Right after the refusal no worker thread may be left running.
                    Assert.False(Ui.Get<bool>(w, "isThreadAlive"));
                }
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ReadAllFromAnotherModelIsRefused()
        {
            string model = Path.Combine(Path.GetTempPath(), "lte364s4-other-" + Guid.NewGuid().ToString("N") + ".txt");
            // A second device whose revision line names the S2 model, built from this file by
            // passing its path to StandIn.Serial.
            File.WriteAllText(model, "Revision: TAS-LTE-364-S2_V1.2.3_D20240101\n+DEVICEID: \"other\"\n");
            // The using disposes the second device after finally has taken the window back and
            // deleted the file.
            using (StandIn other = StandIn.Serial(model))
            {
                LTE364_S4 w = ui.Open<LTE364_S4>("LTE-364-S4");
                try
                {
                    ui.Run(() =>
                    {
                        ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                        if (!port.Items.Contains(other.PortName)) port.Items.Add(other.PortName);
                        port.SelectedIndex = port.Items.IndexOf(other.PortName);
                    });
                    Click(w, "OPenPort");
                    Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
                    Click(w, "Read_All");
                    Idle(w);
                    // Read_All must stop at the tool-choice error and never print the read-success
                    // text.
                    Assert.Contains("选用工具 错误", Received(w));
                    Assert.DoesNotContain("获取当前参数成功", Received(w));
                }
                finally
                {
                    Back(w);
                    File.Delete(model);
                }
            }
        }
    }
}
