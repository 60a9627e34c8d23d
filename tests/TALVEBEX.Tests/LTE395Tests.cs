/*
 * Drives the LTE395 configuration window end to end through the shared Ui helper, against one
 * serial device that the xUnit class fixture creates once for all tests in the class. A test opens
 * the window under the tool name TAS_GPS_395 and selects the device's port, opening it when the
 * test needs the device. It then clicks named controls and checks the receive box, the control
 * values and the device's Log and Commands. Tests that check the device log call ClearLog first,
 * because the device and its log are shared. Most tests end with Back in a finally block, which
 * waits for the window's worker flag to clear and then returns to the start window, so the next
 * test begins with no LTE395 window open.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>One TAS_GPS_395 stand-in for the LTE395 tests.</summary>
    public sealed class LTE395StandIn : IDisposable
    {
        /// <summary>
        /// Created once for the whole test class and shared by every test in it; tests select its
        /// PortName and read its Log and Commands.
        /// </summary>
        public readonly StandIn Device = StandIn.Serial("TAS_GPS_395");

        public void Dispose()
        {
            // Runs after the last test of the class, so the device stays open across all tests.
            Device.Dispose();
        }
    }

    public class LTE395Tests : IClassFixture<LTE395StandIn>
    {
        /// <summary>
        /// Control properties are read and set inside ui.Run throughout this class; Run also hands
        /// back the delegate's result where there is one.
        /// </summary>
        readonly Ui ui = Ui.Shared;
        readonly StandIn device;

        public LTE395Tests(LTE395StandIn fixture)
        {
            device = fixture.Device;
        }

        // The window as the start window opens it, with the stand-in's port chosen (not opened).
        LTE395 Open()
        {
            LTE395 w = ui.Open<LTE395>("TAS_GPS_395");
            ui.Run(() =>
            {
                ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                // IndexOf gives -1 when the port name is not listed, and SelectedIndex -1 leaves
                // no port selected.
                port.SelectedIndex = port.Items.IndexOf(device.PortName);
            });
            return w;
        }

        LTE395 OpenWithPort()
        {
            // Fails at once with the run hint when StandIn reports no preload, before any window
            // is opened.
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE395 w = Open();
            ui.ClickOn(Ui.Get<Label>(w, "OPenPort"));
            // The port counts as open only once the window's comport_opend flag turns true, with a
            // limit of 5000.
            Ui.Wait(() => Ui.Get<bool>(w, "comport_opend"), 5000);
            return w;
        }

        // Back to the start window through the window's own button.
        void Back(LTE395 w)
        {
            // A window that is already disposed is left alone, so a second Back on the same window
            // does nothing.
            if (ui.Run(() => w.IsDisposed)) return;
            // Waits for any running device job to finish before clicking, so the click lands on an
            // idle window.
            Idle(w);
            ui.ClickOn(Ui.Get<Button>(w, "ChooseProduct"));
            // The window counts as closed only once IsDisposed is true.
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE395 w, int ms = 20000)
        {
            // The 100 ms pause gives a job that a click has just started time to set
            // isThreadAlive; without it the wait could see the flag still false and return early.
            System.Threading.Thread.Sleep(100);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), ms);
        }

        string Received(LTE395 w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        string Text(LTE395 w, string name) => ui.Run(() => Ui.Get<Control>(w, name).Text);

        bool Checked(LTE395 w, string name) => ui.Run(() => Ui.Get<CheckBox>(w, name).Checked);

        /// <summary>
        /// Returns -1 when the combo box has nothing selected.
        /// </summary>
        int Index(LTE395 w, string name) => ui.Run(() => Ui.Get<ComboBox>(w, name).SelectedIndex);

        void Click(LTE395 w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            LTE395 w = OpenWithPort();
            try
            {
                Click(w, "Read_All");
                // Either the success text or an error text ends the wait, so a failed read does
                // not run to the limit; the Assert.Contains after Idle tells the two apart.
                Ui.Wait(() => Received(w).Contains("获取当前参数成功") || Received(w).Contains("错误"), 20000);
                Idle(w);
                Assert.Contains("获取当前参数成功", Received(w));
                Assert.Contains("AT+ALL?", device.Log);
                // The checks reach fields numbered 2 and 3 and unnumbered ones, so parsing on each
                // page is covered by at least one value.
                Assert.Equal("TAS_GPS_395_V1.2.0_D20240315", Text(w, "Version"));
                Assert.True(Checked(w, "TCPModbus2"));
                Assert.Equal("30", Text(w, "PollingTime"));
                Assert.Equal("020300000002", Text(w, "str2"));
                Assert.Equal(1, Index(w, "dtulinkmode2"));
                Assert.Equal("203.0.113.12", Text(w, "targetip3"));
                Assert.Equal("3", Text(w, "AgreementFrequency3"));
                Assert.Equal(2, Index(w, "registmode3"));
                Assert.Equal("ping2", Text(w, "heart2"));
                Assert.Equal("803", Text(w, "DTUPackedLen3"));
                Assert.Equal(1, Index(w, "Dtucloud3"));
                Assert.Equal("mqtt2.example.com", Text(w, "MqttIP2"));
                Assert.True(Checked(w, "NetStatus"));
                // After the job ends, the window must let the user leave again.
                Assert.True(ui.Run(() => Ui.Get<Button>(w, "ChooseProduct").Enabled));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void PortPanelShowsAndHidesAndThePortOpensAndCloses()
        {
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            // Opened without the Open helper, so no port is selected until the refresh below.
            LTE395 w = ui.Open<LTE395>("TAS_GPS_395");
            try
            {
                Panel panel = Ui.Get<Panel>(w, "panel_comport");
                Click(w, "button_comselect");
                Ui.Wait(() => ui.Run(() => panel.Visible), 3000);
                Click(w, "button_comselect");
                Ui.Wait(() => ui.Run(() => !panel.Visible), 3000);

                ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                // The list is emptied first, so the assert below proves that the refresh button
                // itself adds the device's port.
                ui.Run(() => port.Items.Clear());
                Click(w, "RefreshSerialPortButton");
                Assert.Contains(device.PortName, ui.Run(() => port.Items.Cast<string>().ToArray()));
                ui.Run(() => port.SelectedItem = device.PortName);

                System.IO.Ports.SerialPort serial = Ui.Get<System.IO.Ports.SerialPort>(w, "serialPort1");
                Click(w, "OPenPort");
                Ui.Wait(() => ui.Run(() => serial.IsOpen), 5000);
                // The port list is locked while the port is open and unlocked again after it
                // closes.
                Assert.False(ui.Run(() => port.Enabled));
                Click(w, "OPenPort");
                Ui.Wait(() => ui.Run(() => !serial.IsOpen), 5000);
                Assert.True(ui.Run(() => port.Enabled));
                Assert.False(Ui.Get<bool>(w, "comport_opend"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void EntersAndLeavesConfigMode()
        {
            LTE395 w = OpenWithPort();
            try
            {
                // Clears the shared log so that the asserts see only the commands sent in this
                // test.
                device.ClearLog();
                Click(w, "Enter_Config");
                Ui.Wait(() => Received(w).Contains("已进入配置模式"), 10000);
                Assert.Contains("+++", device.Log);
                Idle(w);
                Click(w, "Exit_Config");
                Ui.Wait(() => Received(w).Contains("已退出命令模式"), 10000);
                Assert.Contains("ATO", device.Log);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void WritesSerialSettingsAndChannel4AndSavesThem()
        {
            LTE395 w = OpenWithPort();
            try
            {
                ui.Run(() =>
                {
                    Ui.Get<ComboBox>(w, "comboBox_baud").SelectedItem = "19200";
                    Ui.Get<ComboBox>(w, "comboBox_parity").SelectedIndex = 1;
                    Ui.Get<ComboBox>(w, "workmode4").SelectedIndex = 2;
                    Ui.Get<ComboBox>(w, "dtulinkmode4").SelectedIndex = 1;
                    Ui.Get<TextBox>(w, "targetip4").Text = "203.0.113.99";
                    Ui.Get<TextBox>(w, "targetport4").Text = "6000";
                    Ui.Get<TextBox>(w, "MqttIP4").Text = "mqtt9.example.com";
                    Ui.Get<TextBox>(w, "MqttPort4").Text = "1999";
                    Ui.Get<CheckBox>(w, "TCPModbus4").Checked = false;
                });
                device.ClearLog();
                Click(w, "Save_Config");
                // This test has the longest limit in the class, because a save sends several
                // commands before it ends.
                Ui.Wait(() => Received(w).Contains("保存参数 成功") || Received(w).Contains("失败"), 30000);
                Idle(w);
                Assert.Contains("保存参数 成功", Received(w));
                // Checked apart from the success text, so that a single failed setting is caught
                // even when the final save succeeds.
                Assert.DoesNotContain("设置失败", Received(w));
                string log = device.Log;
                // Each expected command carries the values set above, plus channel number 4 where
                // the command takes one. For example, workmode4 at index 2 gives AT+DTUMODE=2,4,
                // the unchecked TCPModbus4 gives AT+TCPMODBUS=0,4, and dtulinkmode4 at index 1
                // puts UDP into AT+DSCADDR.
                Assert.Contains("AT+UARTCFG=19200,1,1,0", log);
                Assert.Contains("AT+DTUMODE=2,4", log);
                Assert.Contains("AT+TCPMODBUS=0,4", log);
                Assert.Contains("AT+DSCADDR=4,\"UDP\",\"203.0.113.99\",6000", log);
                Assert.Contains("AT+IPPORT=\"mqtt9.example.com\",1999,4", log);
                // AT&W must be the last command, so the store step follows every setting.
                Assert.EndsWith("AT&W", device.Commands.Last());
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void RestartsAndResetsTheDevice()
        {
            LTE395 w = OpenWithPort();
            try
            {
                device.ClearLog();
                Click(w, "Restart");
                Ui.Wait(() => Received(w).Contains("设备重启 成功"), 10000);
                Assert.Contains("AT+CFUN=1,1", device.Log);
                Idle(w);
                Click(w, "Reset_Fac");
                Ui.Wait(() => Received(w).Contains("恢复出厂设置 成功"), 10000);
                Assert.Contains("AT&F", device.Log);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ExportsAndImportsTheParameters()
        {
            // A unique temp name keeps runs apart; the file is deleted in finally.
            string path = Path.Combine(Path.GetTempPath(), "lte395-" + Guid.NewGuid().ToString("N") + ".txt");
            // The port stays closed, because export and import work only with the file.
            LTE395 w = Open();
            try
            {
                ui.Run(() =>
                {
                    Ui.Get<ComboBox>(w, "comboBox_parity").SelectedIndex = 2;
                    Ui.Get<TextBox>(w, "targetip2").Text = "203.0.113.77";
                    Ui.Get<TextBox>(w, "PhoneNumber").Text = "13800000000";
                    Ui.Get<TextBox>(w, "str3").Text = "0103000A0002";
                    Ui.Get<TextBox>(w, "willtopic4").Text = "will 4";
                    Ui.Get<CheckBox>(w, "SubEn1").Checked = true;
                });
                // button2 exports, and the dialog answer supplies the target path.
                Click(w, "button2");
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                Assert.Contains("工具名称=TAS_GPS_395", File.ReadAllText(path));

                // The fields are blanked, so the import must be what restores them.
                ui.Run(() =>
                {
                    Ui.Get<ComboBox>(w, "comboBox_parity").SelectedIndex = 0;
                    Ui.Get<TextBox>(w, "targetip2").Text = "";
                    Ui.Get<TextBox>(w, "PhoneNumber").Text = "";
                    Ui.Get<TextBox>(w, "str3").Text = "";
                    Ui.Get<TextBox>(w, "willtopic4").Text = "";
                    Ui.Get<CheckBox>(w, "SubEn1").Checked = false;
                });
                // button1 imports the file that was just written.
                Click(w, "button1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Assert.Equal(2, Index(w, "comboBox_parity"));
                Assert.Equal("203.0.113.77", Text(w, "targetip2"));
                Assert.Equal("13800000000", Text(w, "PhoneNumber"));
                Assert.Equal("0103000A0002", Text(w, "str3"));
                Assert.Equal("will 4", Text(w, "willtopic4"));
                Assert.True(Checked(w, "SubEn1"));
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
            string path = Path.Combine(Path.GetTempPath(), "lte395-" + Guid.NewGuid().ToString("N") + ".txt");
            // The file names a different tool, so the import must be refused before any field is
            // set.
            File.WriteAllText(path, "工具名称=TAS-LTE-363\r\n串口参数=0,1,0,0\r\n");
            LTE395 w = Open();
            try
            {
                Click(w, "button1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导入失败", ui.CloseMessageBox());
                // The reason also appears in the receive box.
                Assert.Contains("工具错误", Received(w));
            }
            finally
            {
                Back(w);
                File.Delete(path);
            }
        }

        [Fact]
        public void TerminalSendsClearsAndShowsHex()
        {
            LTE395 w = OpenWithPort();
            // Taken before try, so finally can turn hex display off again.
            CheckBox hex = Ui.Get<CheckBox>(w, "HEXDisplay");
            try
            {
                ui.Run(() =>
                {
                    Ui.Get<TextBox>(w, "textBox_comsend").Text = "AT";
                    Ui.Get<CheckBox>(w, "checkBox_newline").Checked = true;
                });
                device.ClearLog();
                Click(w, "button_send");
                Ui.Wait(() => Received(w).Contains("OK"), 5000);
                // Exactly one command, AT, must reach the device for one click.
                Assert.Equal(new[] { "AT" }, device.Commands);

                Click(w, "button_clr");
                // Clearing takes effect at once, so no wait is needed.
                Assert.Equal("", Received(w));

                ui.Run(() => hex.Checked = true);
                Click(w, "button_send");
                // 4f 4b are the ASCII bytes of OK, shown in lowercase and separated by a space.
                Ui.Wait(() => Received(w).Contains("4f 4b"), 5000);
            }
            finally
            {
                // Reset before leaving, since settings can carry over to the next opening (see
                // SettingsComeBackAtTheNextStart) and later tests read the receive box as text.
                ui.Run(() => hex.Checked = false);
                Back(w);
            }
        }

        [Fact]
        public void WorkModeAndCloudTypeStayInStep()
        {
            LTE395 w = Open();
            try
            {
                // Cloud-related modes pull the cloud type along, and the cloud type pulls the mode
                // back. Mode index 3 gives cloud 1, cloud 2 gives mode 4, and cloud 0 gives mode
                // 1.
                ui.Run(() => Ui.Get<ComboBox>(w, "workmode1").SelectedIndex = 3);
                Assert.Equal(1, Index(w, "Dtucloud1"));
                ui.Run(() => Ui.Get<ComboBox>(w, "Dtucloud1").SelectedIndex = 2);
                Assert.Equal(4, Index(w, "workmode1"));
                ui.Run(() => Ui.Get<ComboBox>(w, "Dtucloud1").SelectedIndex = 0);
                Assert.Equal(1, Index(w, "workmode1"));
                // a work mode that is no cloud mode stays as the user chose it
                ui.Run(() => Ui.Get<ComboBox>(w, "Dtucloud1").SelectedIndex = 1);
                ui.Run(() => Ui.Get<ComboBox>(w, "workmode1").SelectedIndex = 2);
                Assert.Equal(0, Index(w, "Dtucloud1"));
                Assert.Equal(2, Index(w, "workmode1"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void SettingsComeBackAtTheNextStart()
        {
            // Next(1, 255) gives a last part from 1 to 254, so a value left from an earlier run is
            // unlikely to pass as persisted.
            string ip = "198.51.100." + new Random().Next(1, 255);
            LTE395 w = Open();
            Back(w);
            w = Open();
            // The values before the test are read so that finally can put them back.
            int baud = Index(w, "comboBox_combaud");
            int mode = Index(w, "workmode4");
            try
            {
                ui.Run(() =>
                {
                    Ui.Get<TextBox>(w, "targetip3").Text = ip;
                    Ui.Get<ComboBox>(w, "comboBox_combaud").SelectedIndex = 4;
                    Ui.Get<CheckBox>(w, "GPS2").Checked = true;
                    Ui.Get<ComboBox>(w, "workmode4").SelectedIndex = 2;
                });
                Back(w);
                // The reopened window must show every value set before Back.
                w = OpenWithPort();
                Assert.Equal(ip, Text(w, "targetip3"));
                Assert.Equal(4, Index(w, "comboBox_combaud"));
                Assert.True(Checked(w, "GPS2"));
                Assert.Equal(2, Index(w, "workmode4"));
                device.ClearLog();
                Click(w, "Save_Config");
                Ui.Wait(() => Received(w).Contains("保存参数 成功") || Received(w).Contains("失败"), 30000);
                Idle(w);
                // The restored work mode must also reach the device when saved.
                Assert.Contains("AT+DTUMODE=2,4", device.Commands);
            }
            finally
            {
                ui.Run(() =>
                {
                    // A combo box that had no selection (-1) falls back to index 0 for baud and
                    // index 1 for work mode.
                    Ui.Get<ComboBox>(w, "comboBox_combaud").SelectedIndex = baud < 0 ? 0 : baud;
                    Ui.Get<ComboBox>(w, "workmode4").SelectedIndex = mode < 0 ? 1 : mode;
                });
                Back(w);
            }
        }

        [Fact]
        public void ChooseProductClosesThePortAndShowsTheStartWindow()
        {
            LTE395 w = OpenWithPort();
            // Taken before Back, because the window is disposed afterwards.
            System.IO.Ports.SerialPort serial = Ui.Get<System.IO.Ports.SerialPort>(w, "serialPort1");
            Back(w);
            Assert.False(serial.IsOpen);
            // Leaving must show the start window again.
            Assert.Contains(ui.OpenForms.OfType<InitForm>(), f => ui.Run(() => f.Visible));
        }

        [Fact]
        public void FaeShowsTheContact()
        {
            LTE395 w = Open();
            try
            {
                // The message box is shown inside the click, so the click is only posted.
                Control fae = Ui.Get<Control>(w, "FAE");
                ui.Run(() => ui.Start.BeginInvoke(new Action(() => Ui.Click(fae))));
                Assert.Contains("support-demo01", ui.CloseMessageBox());
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void DeviceJobsRefuseAClosedPort()
        {
            LTE395 w = Open();
            try
            {
                device.ClearLog();
                // Every device job is tried in turn with the port closed.
                foreach (string job in new[] { "Read_All", "Save_Config", "Enter_Config", "Exit_Config", "Restart", "Reset_Fac", "button_send" })
                {
                    // Cleared before each job, so each wait sees only that job's message.
                    ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Clear());
                    Click(w, job);
                    Ui.Wait(() => Received(w).Contains("未打开串口"), 3000);
                }
                // An empty log shows that no job reached the device.
                Assert.Equal("", device.Log);
                Assert.True(ui.Run(() => Ui.Get<Button>(w, "ChooseProduct").Enabled));
            }
            finally
            {
                Back(w);
            }
        }
    }
}
