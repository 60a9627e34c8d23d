/*
 * UI tests drive the two 894 configuration windows end to end against a serial StandIn device.
 * Each test class gets one StandIn for its model through an xUnit class fixture, and the generic
 * Frm894Jobs base runs the shared jobs against the window type given by the class. Each job opens
 * the window, selects the StandIn's port, clicks controls by name and then checks three things:
 * the window's log, the page fields, and the commands the device recorded. Controls and fields are
 * looked up by their name strings through Ui.Get, so renaming a control in a window breaks these
 * tests only when they run. Every job ends with Back in a finally block, so a failed assertion
 * still closes its window.
 */
using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using TALVEBEX._894D;
using TALVEBEX._894D1;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>One serial stand-in per test class, started as the class's model.</summary>
    public abstract class Device894 : IDisposable
    {
        /// <summary>
        /// Set once in the constructor and released in Dispose; xUnit creates the fixture once per
        /// test class and disposes it after that class's last job.
        /// </summary>
        public readonly StandIn Dev;
        protected Device894(string model) { Dev = StandIn.Serial(model); }
        public void Dispose() { Dev.Dispose(); }
    }

    /// <summary>
    /// Model string passed to StandIn.Serial for the Frm894C_S4 jobs.
    /// </summary>
    public sealed class Device892C_S4 : Device894 { public Device892C_S4() : base("LTE-892C-S4") { } }

    /// <summary>
    /// Model string passed to StandIn.Serial for the Frm894D_S4 jobs.
    /// </summary>
    public sealed class Device894D_S4 : Device894 { public Device894D_S4() : base("LTE-894D-S4") { } }

    /// <summary>
    /// The jobs of the two 894 windows that share the 894 pages (Frm894C_S4, Frm894D_S4), each
    /// run through the window as the start window opens it, against the AT stand-in.
    /// </summary>
    public abstract class Frm894Jobs<TForm> where TForm : Form
    {
        protected readonly Ui ui = Ui.Shared;
        /// <summary>
        /// Copied from the fixture in the constructor, so every job of a class works with the one
        /// StandIn that the fixture started.
        /// </summary>
        protected readonly StandIn dev;
        /// <summary>
        /// Product is the name handed to ui.Open to choose the window; ToolName is the value
        /// expected after 工具名称= in an exported file.
        /// </summary>
        protected abstract string Product { get; }
        protected abstract string ToolName { get; }

        /// <summary>
        /// xUnit builds a new instance of the test class for every job and passes in the shared
        /// fixture.
        /// </summary>
        protected Frm894Jobs(Device894 device) { dev = device.Dev; }

        // ---- helpers ----

        protected TForm OpenWindow(bool openPort = true)
        {
            // With openPort false the window is returned with its port still closed, as the
            // closed-port jobs and the pre-read check in SavesEachSerialPort need.
            TForm w = ui.Open<TForm>(Product);
            if (openPort)
            {
                // If selecting or opening the port throws, Back closes the window before
                // rethrowing, because callers only enter their own try/finally once OpenWindow has
                // returned.
                try
                {
                    SelectPort(w);
                    Click(w, "BtnOPenPort");
                    // The open is confirmed through the window's serialPort1 field, not by the
                    // click returning.
                    Ui.Wait(() => ui.Run(() => Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
                }
                catch
                {
                    Back(w);
                    throw;
                }
            }
            return w;
        }

        /// <summary>Refreshes the port list until it shows the stand-in's port, and selects it.</summary>
        protected void SelectPort(TForm w)
        {
            try
            {
                Ui.Wait(() =>
                {
                    // Refresh is clicked inside the condition itself, so each time the condition
                    // is evaluated the list is rebuilt before it is searched.
                    Click(w, "BtnRefreshPort");
                    return ui.Run(() => Ui.Get<ComboBox>(w, "CboPortName").Items.Contains(dev.PortName));
                });
            }
            catch (TimeoutException)
            {
                // On timeout a new TimeoutException is thrown in place of the first one. Its
                // message adds the port name, whether that path exists as a file, every listed
                // port and the window log.
                string listed = ui.Run(() => string.Join(" ", Ui.Get<ComboBox>(w, "CboPortName").Items.Cast<object>()));
                throw new TimeoutException(dev.PortName + " (exists: " + File.Exists(dev.PortName) + ") not in the port list: " + listed + " / " + LogText(w));
            }
            ui.Run(() => Ui.Get<ComboBox>(w, "CboPortName").SelectedItem = dev.PortName);
        }

        /// <summary>"Choose another product": closes the port and the window, the start window comes back.</summary>
        protected void Back(TForm w)
        {
            // button1 is the return control; the window counts as gone once it is either disposed
            // or hidden.
            Click(w, "button1");
            Ui.Wait(() => ui.Run(() => w.IsDisposed || !w.Visible));
        }

        protected void Click(TForm w, string name) { ui.ClickOn(Ui.Get<Control>(w, name)); }

        /// <summary>Clicks name and waits until the window's worker has finished.</summary>
        protected void RunJob(TForm w, string name)
        {
            // Reads the window's isThreadAlive field and passes 60000 as the limit. The 200 ms
            // sleep and the DoEvents on the window's thread then let text posted by the worker
            // reach the log before callers read it.
            Click(w, name);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), 60000);
            System.Threading.Thread.Sleep(200);
            ui.Run(() => Application.DoEvents());
        }

        /// <summary>
        /// textBox_comrev is the RichTextBox the window writes job results into; most log
        /// assertions read it through this helper.
        /// </summary>
        protected string LogText(TForm w) { return ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text); }

        protected void ClearLogs(TForm w)
        {
            // Both logs are cleared together, so a later Contains check on either one only matches
            // output from the next job.
            dev.ClearLog();
            ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text = "");
        }

        /// <summary>
        /// Finds the page object by name on the window, then the control by name on that page, e.g.
        /// Page&lt;Control&gt;(w, "UC894DBasic", "TxtIMEI").
        /// </summary>
        protected T Page<T>(TForm w, string page, string control) { return Ui.Get<T>(Ui.Get<object>(w, page), control); }

        protected string Text(TForm w, string page, string control) { return ui.Run(() => Page<Control>(w, page, control).Text); }

        protected void SetText(TForm w, string page, string control, string text) { ui.Run(() => Page<Control>(w, page, control).Text = text); }

        protected void ReadAll(TForm w)
        {
            // Passes only if the log holds the read-complete text. RefusesADeviceOfAnotherModel
            // needs the opposite result, so it calls RunJob directly.
            RunJob(w, "Read_All");
            Assert.Contains("读取完成", LogText(w));
        }

        // ---- jobs ----

        [Fact]
        public void PortOpensAndClosesFromTheSerialPanel()
        {
            // The port starts closed so that this job opens it itself.
            TForm w = OpenWindow(openPort: false);
            try
            {
                SelectPort(w);
                Click(w, "BtnOPenPort");
                Ui.Wait(() => ui.Run(() => Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
                // The serial panel is hidden once the port is open and BtnSelectPnlSerialPort
                // toggles it. Closing the port shows the panel again.
                Assert.False(ui.Run(() => Ui.Get<Panel>(w, "PnlSerialPort").Visible));
                Click(w, "BtnSelectPnlSerialPort");
                Assert.True(ui.Run(() => Ui.Get<Panel>(w, "PnlSerialPort").Visible));
                Click(w, "BtnSelectPnlSerialPort");
                Assert.False(ui.Run(() => Ui.Get<Panel>(w, "PnlSerialPort").Visible));
                Click(w, "BtnOPenPort");
                Ui.Wait(() => ui.Run(() => !Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
                Assert.True(ui.Run(() => Ui.Get<Panel>(w, "PnlSerialPort").Visible));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void EntersAndLeavesConfigMode()
        {
            TForm w = OpenWindow();
            try
            {
                ClearLogs(w);
                RunJob(w, "Enter_Config");
                Assert.Contains("已经进入AT模式", LogText(w));
                // Commands.Last is the last command the StandIn received: +++ when entering AT
                // mode, ATO when returning to pass-through.
                Assert.Equal("+++", dev.Commands.Last());
                RunJob(w, "Exit_Config");
                Assert.Contains("进入透传状态 成功", LogText(w));
                Assert.Equal("ATO", dev.Commands.Last());
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            TForm w = OpenWindow();
            try
            {
                ReadAll(w);
                Assert.Equal("866123456789012", Text(w, "UC894DBasic", "TxtIMEI"));
                Assert.Equal("30", Text(w, "UC894DBasic", "TxtRelinkTime"));
                // BtnNet, BtnCollect and BtnBasic switch the page shown, and BtnSub1/BtnSub2
                // switch the item inside it. Each check runs after a switch, so the pages must
                // hold separate values per item, e.g. channel 2 shows MQTT values and port 2 shows
                // data points instead of the poll panel.
                Click(w, "BtnNet");
                Assert.Equal("TCP/UDP透传", Text(w, "UC894DChannel", "CboWorkMode"));
                Assert.Equal("10123", Text(w, "UC894DChannel", "TxtTcpPort"));
                Click(w, "BtnSub2");
                Assert.Equal("MQTT透传", Text(w, "UC894DChannel", "CboWorkMode"));
                Assert.Equal("user2", Text(w, "UC894DChannel", "TxtMqttUName"));
                Assert.Equal("sub12", Text(w, "UC894DChannel", "TxtSTopic1"));
                Click(w, "BtnCollect");
                Assert.Equal("9600", Text(w, "UC894DCollect", "CboBaudrate"));
                Assert.Equal("010300000001", Text(w, "UC894DCollect", "str1"));
                Assert.True(ui.Run(() => Page<Control>(w, "UC894DCollect", "PnlPoll").Visible));
                Click(w, "BtnSub2");
                Assert.True(ui.Run(() => Page<Control>(w, "UC894DCollect", "FLPDataPoint").Visible));
                // Setting TxtDPIndex to 1 shows data point 1, whose register address is expected
                // to read 200.
                ui.Run(() => Page<NumericUpDown>(w, "UC894DCollect", "TxtDPIndex").Value = 1);
                Assert.Equal("200", Text(w, "UC894DCollect", "TxtRAddr"));
                Click(w, "BtnBasic");
                Assert.True(ui.Run(() => Ui.Get<Control>(w, "UC894DBasic").Visible));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void SavesTheBasicPage()
        {
            TForm w = OpenWindow();
            try
            {
                // ReadAll runs first so the fields hold the device's values before three of them
                // are edited.
                ReadAll(w);
                SetText(w, "UC894DBasic", "TxtDeviceId", "DEV77");
                SetText(w, "UC894DBasic", "TxtApnPoint", "apn77");
                ui.Run(() => Page<ComboBox>(w, "UC894DBasic", "CboRCmdCloudEn").SelectedIndex = 2);
                ClearLogs(w);
                RunJob(w, "Save_Config");
                Assert.Contains("配置成功", LogText(w));
                Assert.Contains("AT+DEVICEID=\"DEV77\"", dev.Commands);
                Assert.Contains("AT+CSTT=\"apn77\",\"\",\"\",0", dev.Commands);
                Assert.Contains("AT+RCMDCLOUDEN=2", dev.Commands);
                // AT&W must be the final command of the save, after every setting command.
                Assert.Equal("AT&W", dev.Commands.Last());
                Back(w);
                // The window is reopened and read again, so the values checked come from the
                // device, not from the old fields. w is reassigned so the finally closes the new
                // window.
                w = OpenWindow();
                ReadAll(w);
                Assert.Equal("DEV77", Text(w, "UC894DBasic", "TxtDeviceId"));
                Assert.Equal("apn77", Text(w, "UC894DBasic", "TxtApnPoint"));
                Assert.Equal(2, ui.Run(() => Page<ComboBox>(w, "UC894DBasic", "CboRCmdCloudEn").SelectedIndex));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void SavesEachChannel()
        {
            TForm w = OpenWindow();
            try
            {
                ReadAll(w);
                Click(w, "BtnNet");
                // Only the TCP address is edited; the port 10123 in the expected DSCADDR command
                // comes from the earlier ReadAll.
                SetText(w, "UC894DChannel", "TxtTcpIp", "203.0.113.71");
                ClearLogs(w);
                RunJob(w, "Save_Config");
                Assert.Contains("配置成功", LogText(w));
                Assert.Contains("AT+DSCADDR=1,\"TCP\",\"203.0.113.71\",10123", dev.Commands);
                // Channel 2 commands carry the trailing 2, and the subscription topic sub12 read
                // earlier is sent back unchanged.
                Click(w, "BtnSub2");
                SetText(w, "UC894DChannel", "TxtMqttClient", "cli72");
                SetText(w, "UC894DChannel", "TxtMqttHeart", "75");
                ClearLogs(w);
                RunJob(w, "Save_Config");
                Assert.Contains("配置成功", LogText(w));
                Assert.Contains("AT+CLIENTID=\"cli72\",2", dev.Commands);
                Assert.Contains("AT+MQTTKEEP=75,2", dev.Commands);
                Assert.Contains("AT+MQTTSUB=1,\"sub12\",0,1,2", dev.Commands);
                // A second read on the same window shows the device kept both channels: channel
                // 2's client id and, after BtnSub1, channel 1's address.
                ReadAll(w);
                Assert.Equal("cli72", Text(w, "UC894DChannel", "TxtMqttClient"));
                Click(w, "BtnSub1");
                Assert.Equal("203.0.113.71", Text(w, "UC894DChannel", "TxtTcpIp"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void SavesEachSerialPort()
        {
            TForm w = OpenWindow();
            try
            {
                ReadAll(w);
                Click(w, "BtnCollect");
                // str2 is the second poll string of port 1 and is expected in the command
                // POLLSTR=2,….
                SetText(w, "UC894DCollect", "str2", "0103000A0001");
                ClearLogs(w);
                RunJob(w, "Save_Config");
                Assert.Contains("配置成功", LogText(w));
                Assert.Contains("AT+UARTCFG=9600,1,0,0", dev.Commands);
                Assert.Contains("AT+POLLSTR=2,0,1,\"0103000A0001\"", dev.Commands);
                Click(w, "BtnSub2");
                // The index moves from 1 to 2 between edits, so the page must keep point 1's key
                // while point 2 is edited. One save then sends a JSON2CFG command for each point.
                ui.Run(() => Page<NumericUpDown>(w, "UC894DCollect", "TxtDPIndex").Value = 1);
                SetText(w, "UC894DCollect", "TxtKeyStr", "amp");
                ui.Run(() => Page<NumericUpDown>(w, "UC894DCollect", "TxtDPIndex").Value = 2);
                ui.Run(() => Page<ComboBox>(w, "UC894DCollect", "CboEn").SelectedIndex = 1);
                SetText(w, "UC894DCollect", "TxtKeyStr", "amp2");
                ClearLogs(w);
                RunJob(w, "Save_Config");
                Assert.Contains("配置成功", LogText(w));
                Assert.Contains("AT+UART2CFG=1,9600,1,0,0", dev.Commands);
                Assert.Contains("AT+JSON2CFG=1,1,\"amp\",0,0", dev.Commands);
                Assert.Contains("AT+JSON2CFG=2,1,\"amp2\",0,0", dev.Commands);
                // a fresh window reads back both points of port 2, not just the last one written
                Back(w);
                w = OpenWindow();
                ReadAll(w);
                Click(w, "BtnCollect");
                Click(w, "BtnSub2");
                ui.Run(() => Page<NumericUpDown>(w, "UC894DCollect", "TxtDPIndex").Value = 1);
                Assert.Equal("amp", Text(w, "UC894DCollect", "TxtKeyStr"));
                ui.Run(() => Page<NumericUpDown>(w, "UC894DCollect", "TxtDPIndex").Value = 2);
                Assert.Equal("amp2", Text(w, "UC894DCollect", "TxtKeyStr"));
                Click(w, "BtnSub1");
                Assert.Equal("0103000A0001", Text(w, "UC894DCollect", "str2"));
                // a window opened again shows the saved port settings before any read
                Back(w);
                // No port is opened and no ReadAll runs, so the value checked cannot come from a
                // fresh read of the device.
                w = OpenWindow(false);
                Click(w, "BtnCollect");
                Click(w, "BtnSub1");
                Assert.Equal("0103000A0001", Text(w, "UC894DCollect", "str2"));
            }
            finally
            {
                Back(w);
            }
        }
        [Fact]
        public void RestartsAndResetsToFactoryValues()
        {
            TForm w = OpenWindow();
            try
            {
                ReadAll(w);
                // RelinkTime is saved as 45 so the factory reset can be seen: after Reset_Fac and
                // a new read it must show 30 again.
                SetText(w, "UC894DBasic", "TxtRelinkTime", "45");
                RunJob(w, "Save_Config");
                // Cleared after the save so the restart's success text and last command are not
                // confused with the save's.
                ClearLogs(w);
                RunJob(w, "Restart");
                Assert.Contains("设备重启 成功", LogText(w));
                Assert.Equal("AT+CFUN=1,1", dev.Commands.Last());
                RunJob(w, "Reset_Fac");
                Assert.Contains("恢复出厂设置 成功", LogText(w));
                Assert.Equal("AT&F", dev.Commands.Last());
                ReadAll(w);
                Assert.Equal("30", Text(w, "UC894DBasic", "TxtRelinkTime"));
                Assert.Equal("20240001", Text(w, "UC894DBasic", "TxtDeviceId"));
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void BasicPageQueriesEachItem()
        {
            TForm w = OpenWindow();
            try
            {
                // Each row holds the button, the field it fills, the command the device must
                // receive and a text the field must contain.
                foreach (var q in new[] {
                    new[] { "BtnVersion", "TxtVersion", "AT+CGMR", "892C-S4_V" },
                    new[] { "BtnDeviceId", "TxtDeviceId", "AT+DEVICEID?", "" },
                    new[] { "BtnIMEI", "TxtIMEI", "AT+GSN?", "866123456789012" },
                    new[] { "BtnICCID", "TxtICCID", "AT+ICCID?", "89860123456789012345" },
                    new[] { "BtnIMSI", "TxtIMSI", "AT+IMSI?", "460011234567890" },
                    new[] { "BtnCSQ", "TxtCSQ", "AT+CSQ?", "23" } })
                {
                    // The field is cleared first, so the wait below ends only when the query
                    // result is written, not on an old value.
                    SetText(w, "UC894DBasic", q[1], "");
                    dev.ClearLog();
                    ui.ClickOn(Page<Control>(w, "UC894DBasic", q[0]));
                    Assert.True(dev.WaitForLog(q[2]), q[2]);
                    // The lambda returns null while the field is still empty; the text Ui.Wait
                    // hands back is then checked against the row.
                    string shown = Ui.Wait(() => { string t = Text(w, "UC894DBasic", q[1]); return t == "" ? null : t; });
                    Assert.Contains(q[3], shown);
                    System.Threading.Thread.Sleep(300);
                }
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void ExportsAndImportsAgain()
        {
            // A unique temp file name per run; the finally deletes it.
            string file = Path.Combine(Path.GetTempPath(), "p894-" + Guid.NewGuid().ToString("N") + ".txt");
            TForm w = OpenWindow();
            try
            {
                ReadAll(w);
                Click(w, "BtnNet");
                Click(w, "BtnSub2");
                // Item 2 of the channel page, item 2 of the collect page and the APN are edited
                // without a save, so the export must take them from the window fields.
                SetText(w, "UC894DChannel", "TxtHeartData", "hb2");
                Click(w, "BtnCollect");
                Click(w, "BtnSub2");
                SetText(w, "UC894DCollect", "TxtKeyStr", "key2");
                Click(w, "BtnBasic");
                SetText(w, "UC894DBasic", "TxtApnPoint", "apn export");
                // the export shows its dialog inside the click, so the click is posted, not awaited
                ui.Run(() => w.BeginInvoke(new Action(() => Ui.Click(Ui.Get<Control>(w, "button3")))));
                ui.AnswerFileDialog(file);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                // The file is read with Encoding.Default and must contain the tool-name line that
                // the import checks later.
                Assert.Contains("工具名称=" + ToolName, File.ReadAllText(file, System.Text.Encoding.Default));

                // The APN is changed before the import so the wait can see the imported value
                // replace it.
                SetText(w, "UC894DBasic", "TxtApnPoint", "changed");
                Click(w, "button2");
                ui.AnswerFileDialog(file);
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Ui.Wait(() => Text(w, "UC894DBasic", "TxtApnPoint") == "apn export");
                Click(w, "BtnNet");
                Assert.Equal("10123", Text(w, "UC894DChannel", "TxtTcpPort"));
                // Item 1 must not receive hb2 while item 2 does, so the file keeps channel and
                // collect values per item.
                Assert.NotEqual("hb2", Text(w, "UC894DChannel", "TxtHeartData"));
                Click(w, "BtnSub2");
                Assert.Equal("hb2", Text(w, "UC894DChannel", "TxtHeartData"));
                Click(w, "BtnCollect");
                Assert.NotEqual("key2", Text(w, "UC894DCollect", "TxtKeyStr"));
                Click(w, "BtnSub2");
                Assert.Equal("key2", Text(w, "UC894DCollect", "TxtKeyStr"));

                // a file of another tool is refused
                File.WriteAllText(file, File.ReadAllText(file, System.Text.Encoding.Default).Replace("工具名称=" + ToolName, "工具名称=OTHER"), System.Text.Encoding.Default);
                // Only the tool-name line was replaced, so the refusal can only come from that
                // line.
                Click(w, "button2");
                ui.AnswerFileDialog(file);
                Assert.Contains("导入失败", ui.CloseMessageBox());
                Assert.Contains("工具错误", LogText(w));
            }
            finally
            {
                Back(w);
                File.Delete(file);
            }
        }

        [Fact]
        public void TerminalSendsTextAndHexAndShowsReplies()
        {
            TForm w = OpenWindow();
            try
            {
                // With checkBox_newline on, the text AT+CSQ? goes to the device, which must log
                // it; the reply +CSQ: 23,99 must then appear in the window.
                ClearLogs(w);
                ui.Run(() =>
                {
                    Ui.Get<CheckBox>(w, "checkBox_newline").Checked = true;
                    Ui.Get<TextBox>(w, "textBox_comsend").Text = "AT+CSQ?";
                });
                Click(w, "BtnSend");
                Assert.True(dev.WaitForLog("AT+CSQ?"));
                Ui.Wait(() => LogText(w).Contains("+CSQ: 23,99"));

                ui.Run(() =>
                {
                    // With HEXDisplay and DataSource on, the same text is sent again and the reply
                    // must appear as hex bytes after an ->Rx: marker.
                    Ui.Get<CheckBox>(w, "HEXDisplay").Checked = true;
                    Ui.Get<CheckBox>(w, "DataSource").Checked = true;
                });
                Click(w, "BtnSend");
                Ui.Wait(() => LogText(w).Contains("->Rx:") && LogText(w).Contains("4F 4B 0D 0A"));

                ui.Run(() =>
                {
                    // With hex send and CRC16 on, the input 4154 goes out as 41 54 followed by two
                    // CRC bytes, 30 1F, as logged after <-Tx:.
                    Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = true;
                    Ui.Get<CheckBox>(w, "CRC16Enable").Checked = true;
                    Ui.Get<TextBox>(w, "textBox_comsend").Text = "4154";
                });
                Click(w, "BtnSend");
                Ui.Wait(() => LogText(w).Contains("<-Tx:41 54 30 1F"));

                Click(w, "BtnClearLog");
                Ui.Wait(() => LogText(w) == "");
            }
            finally
            {
                // Done in a finally block so the five check boxes are turned off before Back even
                // if a wait above fails.
                ui.Run(() =>
                {
                    foreach (string c in new[] { "checkBox_newline", "HEXDisplay", "DataSource", "SendDataFormatIsHex", "CRC16Enable" })
                        Ui.Get<CheckBox>(w, c).Checked = false;
                });
                Back(w);
            }
        }

        [Fact]
        public void BackToTheStartWindowClosesThePort()
        {
            TForm w = OpenWindow();
            // The SerialPort is taken before Back, since the window may be disposed afterwards;
            // the same object is then checked.
            SerialPort port = Ui.Get<SerialPort>(w, "serialPort1");
            Back(w);
            Assert.False(port.IsOpen);
            // The start window, an InitForm, must be visible again after leaving.
            Assert.Contains(ui.OpenForms.OfType<InitForm>(), f => ui.Run(() => f.Visible));
        }

        [Fact]
        public void RefusesJobsWhileThePortIsClosed()
        {
            TForm w = OpenWindow(openPort: false);
            try
            {
                // dev.Log must stay empty, so none of the six jobs may send anything while the
                // port is closed.
                dev.ClearLog();
                foreach (string job in new[] { "Read_All", "Save_Config", "Enter_Config", "Exit_Config", "Reset_Fac", "Restart" })
                {
                    // The window log is cleared per job, so each wait sees that job's own
                    // port-not-open message.
                    ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text = "");
                    Click(w, job);
                    Ui.Wait(() => LogText(w).Contains("未打开串口"));
                }
                Assert.Equal("", dev.Log);
            }
            finally
            {
                Back(w);
            }
        }

        [Fact]
        public void RefusesADeviceOfAnotherModel()
        {
            // A second StandIn with another model is made just for this job and disposed by the
            // using block after the window is closed.
            using (var other = StandIn.Serial("LTE-364-S4"))
            {
                // Opened directly, not through OpenWindow, because SelectPort searches for the
                // fixture's port, not this one.
                TForm w = ui.Open<TForm>(Product);
                try
                {
                    Ui.Wait(() =>
                    {
                        Click(w, "BtnRefreshPort");
                        return ui.Run(() => Ui.Get<ComboBox>(w, "CboPortName").Items.Contains(other.PortName));
                    });
                    ui.Run(() => Ui.Get<ComboBox>(w, "CboPortName").SelectedItem = other.PortName);
                    Click(w, "BtnOPenPort");
                    Ui.Wait(() => ui.Run(() => Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
                    // RunJob is used instead of ReadAll because ReadAll asserts that the read
                    // succeeded.
                    RunJob(w, "Read_All");
                    Assert.Contains("工具选择不匹配", LogText(w));
                    Assert.DoesNotContain("读取完成", LogText(w));
                }
                finally
                {
                    Back(w);
                }
            }
        }
    }

    /// <summary>
    /// Runs every job of Frm894Jobs against Frm894C_S4, using the LTE-892C-S4 device fixture.
    /// </summary>
    public class Frm894C_S4Tests : Frm894Jobs<Frm894C_S4>, IClassFixture<Device892C_S4>
    {
        protected override string Product => "LTE-892C-S4";
        protected override string ToolName => "LTE-892C-S4";
        public Frm894C_S4Tests(Device892C_S4 d) : base(d) { }
    }

    /// <summary>
    /// Runs every job of Frm894Jobs against Frm894D_S4, using the LTE-894D-S4 device fixture.
    /// </summary>
    public class Frm894D_S4Tests : Frm894Jobs<Frm894D_S4>, IClassFixture<Device894D_S4>
    {
        protected override string Product => "LTE-894D_S4";
        protected override string ToolName => "LTE-894D_S4";
        public Frm894D_S4Tests(Device894D_S4 d) : base(d) { }
    }
}
