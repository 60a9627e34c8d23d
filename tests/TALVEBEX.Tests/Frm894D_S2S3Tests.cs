using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using TALVEBEX._894D;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>One serial stand-in per model, started when a test first needs it.</summary>
    public sealed class Frm894D_S2S3Devices : IDisposable
    {
        readonly Dictionary<string, StandIn> devices = new Dictionary<string, StandIn>();

        public StandIn Get(string model)
        {
            StandIn dev;
            if (!devices.TryGetValue(model, out dev))
                devices[model] = dev = StandIn.Serial(model);
            return dev;
        }

        public void Dispose()
        {
            foreach (StandIn dev in devices.Values) dev.Dispose();
        }
    }

    /// <summary>
    /// Frm894D_S2 (LTE-892D5, LTE-892C_S2) and Frm894D_S3 (LTE-894D, LTE-892C-S3), each product
    /// chosen in the start window and run against the stand-in of the same model name.
    /// </summary>
    public class Frm894D_S2S3Tests : IClassFixture<Frm894D_S2S3Devices>, IDisposable
    {
        readonly Ui ui = Ui.Shared;
        readonly Frm894D_S2S3Devices devices;
        /// <summary>
        /// The last window Open returned; Dispose closes it if the test did not.
        /// </summary>
        Form opened;

        // A failed test leaves no message box or window behind for the next one.
        public void Dispose()
        {
            foreach (Form f in ui.OpenForms)
                if (f.GetType().Name.Contains("MessageBox")) ui.CloseMessageBox(1);
            // IsDisposed is read on the UI thread. A test that already closed its window, or left
            // through the back button, is skipped, so Close is not called twice.
            if (opened != null && !ui.Run(() => opened.IsDisposed)) ui.Close(opened);
        }

        public Frm894D_S2S3Tests(Frm894D_S2S3Devices devices)
        {
            this.devices = devices;
        }

        // Every entry: the entry changes the model the window accepts, what read-all fills and the page tabs.
        public static IEnumerable<object[]> Products => new[]
        {
            new object[] { "LTE-892D5" }, new object[] { "LTE-892C_S2" },
            new object[] { "LTE-894D" }, new object[] { "LTE-892C-S3" },
        };

        // One entry per window, for the jobs the entry does not change.
        public static IEnumerable<object[]> Windows => new[] { new object[] { "LTE-892C_S2" }, new object[] { "LTE-894D" } };

        static bool Is894D(string product) => product == "LTE-892D5" || product == "LTE-894D";

        Form Open(string product)
        {
            // The window is picked by name. "LTE-892C_S2" holds "S2" and LTE-892D5 is named
            // outright, so both open Frm894D_S2. "LTE-892C-S3" and "LTE-894D" hold no "S2" and
            // open Frm894D_S3.
            Form w = product.Contains("S2") || product == "LTE-892D5" ? (Form)ui.Open<Frm894D_S2>(product) : ui.Open<Frm894D_S3>(product);
            // Open returns only once the basic page reports Y 82, so no test touches the window
            // before then.
            Ui.Wait(() => ui.Run(() => Ui.Get<UserControl>(w, "UC894DBasic").Location.Y == 82));
            return opened = w;
        }

        /// <summary>
        /// Reads a public static field by reflection, so the flag is shared by all windows of that
        /// type. If the field is renamed, GetField returns null and GetValue throws.
        /// </summary>
        static bool Busy(Form w) => (bool)w.GetType().GetField("isThreadAlive", BindingFlags.Static | BindingFlags.Public).GetValue(null);

        string Log(Form w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        /// <summary>Clicks and waits for the worker the click starts to end.</summary>
        void Job(Form w, string button)
        {
            ui.ClickOn(Ui.Get<Control>(w, button));
            // Gives the worker time to set the flag. Without this pause the first wait could pass
            // before the job starts.
            Thread.Sleep(100);
            Ui.Wait(() => !Busy(w), 30000);
            // a job may start a follow-up query (read-all asks RCMDCLOUDEN after it ends)
            Thread.Sleep(300);
            Ui.Wait(() => !Busy(w), 30000);
        }

        StandIn OpenPort(Form w, string model)
        {
            StandIn dev = devices.Get(model);
            dev.ClearLog();
            ui.ClickOn(Ui.Get<Button>(w, "BtnRefreshPort"));
            ui.Run(() => Ui.Get<ComboBox>(w, "CboPortName").SelectedItem = dev.PortName);
            ui.ClickOn(Ui.Get<PictureBox>(w, "BtnOPenPort"));
            // Returns only after the port reports open, so no job is clicked on a closed port.
            Ui.Wait(() => ui.Run(() => Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
            return dev;
        }

        T Page<T>(Form w, string page, string control) where T : Control => Ui.Get<T>(Ui.Get<UserControl>(w, page), control);

        // The clicks that show a page: 894D side labels or 892C top tabs, as the model shows them.
        static readonly string[][] Lbl = { new[] { "LblBasicInfo" }, new[] { "LblUart1" }, new[] { "LblUart1", "LblSocket2" }, new[] { "LblUart2" }, new[] { "LblUart2", "LblSocket2" }, new[] { "LblUart1", "LblCollect" }, new[] { "LblUart2", "LblCollect" } };
        /// <summary>
        /// Both tables are indexed by page 0 to 6 and list their clicks in order, with a sub tab
        /// after its parent. For example, page 4 is BtnNet then BtnSub4 on the top tabs, and
        /// LblUart2 then LblSocket2 on the side labels.
        /// </summary>
        static readonly string[][] Btn = { new[] { "BtnBasic" }, new[] { "BtnNet" }, new[] { "BtnNet", "BtnSub2" }, new[] { "BtnNet", "BtnSub3" }, new[] { "BtnNet", "BtnSub4" }, new[] { "BtnCollect" }, new[] { "BtnCollect", "BtnSub2" } };

        void Show(Form w, string product, int page)
        {
            // LTE-892D5 and LTE-894D use the side labels; the other products use the top tabs.
            // Each tab is looked up as a Label by name.
            foreach (string tab in (Is894D(product) ? Lbl : Btn)[page])
                ui.ClickOn(Ui.Get<Label>(w, tab));
            // Checking frmIndex right after the clicks makes a wrong table entry fail here rather
            // than at a later field check.
            Assert.Equal(page, ui.Run(() => Ui.Get<int>(w, "frmIndex")));
        }

        [Theory, MemberData(nameof(Windows))]
        public void PortOpensAndClosesAndThePanelToggles(string product)
        {
            Form w = Open(product);
            OpenPort(w, product);
            Panel panel = Ui.Get<Panel>(w, "PnlSerialPort");
            Assert.False(ui.Run(() => panel.Visible));
            ui.ClickOn(Ui.Get<PictureBox>(w, "BtnSelectPnlSerialPort"));
            Assert.True(ui.Run(() => panel.Visible));
            ui.ClickOn(Ui.Get<PictureBox>(w, "BtnOPenPort"));
            Ui.Wait(() => ui.Run(() => !Ui.Get<SerialPort>(w, "serialPort1").IsOpen));
            Assert.True(ui.Run(() => panel.Enabled));
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void EntersAndLeavesConfigMode(string product)
        {
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            Job(w, "Enter_Config");
            Assert.Contains("已经进入AT模式", Log(w));
            Job(w, "Exit_Config");
            Assert.Contains("进入透传状态 成功", Log(w));
            // An exact match: entering and leaving config mode must send "+++" and "ATO", in that
            // order, and nothing else.
            Assert.Equal(new[] { "+++", "ATO" }, dev.Commands);
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Products))]
        public void ReadAllFillsEveryPage(string product)
        {
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            Job(w, "Read_All");
            Assert.Contains("读取完成", Log(w));
            Assert.Contains("AT+ALL?", dev.Commands);
            Assert.Equal("20240001", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text));
            // Pages 3 and 5 are checked as well as the basic page, so a read that fills only the
            // first page fails.
            Show(w, product, 3);
            Assert.Equal("203.0.113.12", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text));
            Show(w, product, 5);
            Assert.Equal("9600", ui.Run(() => Page<ComboBox>(w, "UC894DCollect", "CboBaudrate").Text));
            ui.Close(w);
        }

        // Shows data point n of the serial port page and sets it enabled with this key and register (on the UI thread).
        static void SetPoint(Form w, int n, string key, string register)
        {
            UserControl page = Ui.Get<UserControl>(w, "UC894DCollect");
            Ui.Get<NumericUpDown>(page, "TxtDPIndex").Value = n;
            Ui.Get<ComboBox>(page, "CboEn").SelectedIndex = 1;
            Ui.Get<TextBox>(page, "TxtKeyStr").Text = key;
            Ui.Get<TextBox>(page, "TxtRAddr").Text = register;
        }

        // Data point n of the serial port page as shown: enable, key, register.
        string Point(Form w, int n) => ui.Run(() =>
        {
            UserControl page = Ui.Get<UserControl>(w, "UC894DCollect");
            Ui.Get<NumericUpDown>(page, "TxtDPIndex").Value = n;
            return Ui.Get<ComboBox>(page, "CboEn").SelectedIndex + "," + Ui.Get<TextBox>(page, "TxtKeyStr").Text + "," + Ui.Get<TextBox>(page, "TxtRAddr").Text;
        });

        [Theory, MemberData(nameof(Windows))]
        public void WritesEachKindOfPageAndReadsItBack(string product)
        {
            // Only the S2 window collects on port 2. The JSON2CFG writes and their read-back are
            // checked for LTE-892C_S2 only.
            bool s2 = product == "LTE-892C_S2";
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            Job(w, "Read_All");
            ui.Run(() =>
            {
                Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text = "77770001";
                Page<ComboBox>(w, "UC894DBasic", "CboRCmdCloudEn").SelectedIndex = 2;
            });
            Job(w, "Save_Config");
            Show(w, product, 4);
            ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text = "203.0.113.99");
            Job(w, "Save_Config");
            // Channel 4 as MQTT with a heartbeat of its own (channel 1 keeps 120).
            ui.Run(() =>
            {
                Page<ComboBox>(w, "UC894DChannel", "CboWorkMode").SelectedIndex = 2;
                Page<TextBox>(w, "UC894DChannel", "TxtMqttHeart").Text = "99";
            });
            Job(w, "Save_Config");
            Show(w, product, 5);
            ui.Run(() =>
            {
                Page<ComboBox>(w, "UC894DCollect", "CboCollectMode").SelectedIndex = 2;
                SetPoint(w, 1, "p1", "301");
                SetPoint(w, 2, "p2", "302");
            });
            Job(w, "Save_Config");
            Show(w, product, 6);
            ui.Run(() =>
            {
                Page<ComboBox>(w, "UC894DCollect", "CboBaudrate").SelectedIndex = 0;
                // Port 2 collects data points on Frm894D_S2 only.
                if (s2)
                {
                    SetPoint(w, 1, "q1", "401");
                    SetPoint(w, 2, "q2", "402");
                }
            });
            Job(w, "Save_Config");
            // Read once after all five saves, so every write checked below must be in this one
            // record.
            string[] sent = dev.Commands;
            Assert.Contains("AT+DEVICEID=\"77770001\"", sent);
            Assert.Contains("AT+RCMDCLOUDEN=2", sent);
            Assert.Contains("AT+DSCADDR=4,\"TCP\",\"203.0.113.99\",10126", sent);
            Assert.Contains("AT+MQTTKEEP=99,4", sent);
            Assert.Contains("AT+JSONCFG=\"CLEAR\"", sent);
            Assert.Contains("AT+JSONCFG=1,1,\"p1\",0,0", sent);
            Assert.Contains("AT+JSONCFG=2,1,\"p2\",0,0", sent);
            if (s2) Assert.Contains("AT+JSON2CFG=1,1,\"q1\",0,0", sent);
            if (s2) Assert.Contains("AT+JSON2CFG=2,1,\"q2\",0,0", sent);
            Assert.Contains("AT+UART2CFG=1,115200,1,0,0", sent);
            Assert.Contains("AT&W", sent);
            Assert.DoesNotContain("失败", Log(w));
            ui.Close(w);

            // a window opened again shows the saved collect settings before any read
            w = Open(product);
            Show(w, product, 5);
            Assert.Equal(2, ui.Run(() => Page<ComboBox>(w, "UC894DCollect", "CboCollectMode").SelectedIndex));
            ui.Close(w);

            w = Open(product);
            OpenPort(w, product);
            Job(w, "Read_All");
            Assert.Equal("77770001", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text));
            Assert.Equal(2, ui.Run(() => Page<ComboBox>(w, "UC894DBasic", "CboRCmdCloudEn").SelectedIndex));
            Show(w, product, 4);
            Assert.Equal("203.0.113.99", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text));
            Assert.Equal("99", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtMqttHeart").Text));
            Show(w, product, 5);
            // Point gives "enable,key,register". SetPoint chose enable index 1, so point 1 must
            // read "1,p1,301".
            Assert.Equal(new[] { "1,p1,301", "1,p2,302" }, new[] { Point(w, 1), Point(w, 2) });
            if (s2)
            {
                Show(w, product, 6);
                Assert.Equal(new[] { "1,q1,401", "1,q2,402" }, new[] { Point(w, 1), Point(w, 2) });
            }
            Job(w, "Reset_Fac");
            Assert.Contains("恢复出厂设置 成功", Log(w));
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void RestartsTheDevice(string product)
        {
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            Job(w, "Restart");
            Assert.Contains("设备重启 成功", Log(w));
            Assert.Contains("AT+CFUN=1,1", dev.Commands);
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void BasicPageQueriesTheDevice(string product)
        {
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            // Each query is clicked and awaited before the next, so the commands arrive in the
            // order asserted below.
            foreach (string query in new[] { "BtnVersion", "BtnDeviceId", "BtnIMEI", "BtnICCID", "BtnIMSI", "BtnCSQ" })
            {
                ui.ClickOn(Page<Button>(w, "UC894DBasic", query));
                Thread.Sleep(100);
                Ui.Wait(() => !Busy(w), 15000);
            }
            // FindAll drops every "+++", so only the AT queries are compared, in order.
            Assert.Equal(new[] { "AT+CGMR", "AT+DEVICEID?", "AT+GSN?", "AT+ICCID?", "AT+IMSI?", "AT+CSQ?" }, Array.FindAll(dev.Commands, c => c != "+++"));
            Assert.Equal("866123456789012", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtIMEI").Text));
            Assert.Equal("23", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtCSQ").Text));
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void ExportsAndImportsTheParameters(string product)
        {
            // A Guid in the name keeps each run and each product apart in the temp folder.
            string file = Path.Combine(Path.GetTempPath(), "p894b-" + product + "-" + Guid.NewGuid().ToString("N") + ".txt");
            Form w = Open(product);
            OpenPort(w, product);
            Job(w, "Read_All");
            Show(w, product, 3);
            ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtHttpHead").Text = "Content-Type: json");
            // The export shows its save dialog inside the click, so the click is queued.
            Button export = Ui.Get<Button>(w, "button3");
            // The test thread stays free to answer the dialog while the queued click waits inside
            // it.
            w.BeginInvoke(new Action(() => Ui.Click(export)));
            ui.AnswerFileDialog(file);
            Assert.Contains("导出成功", ui.CloseMessageBox());
            // Fields on two pages change after the export, so the import must restore both pages.
            ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text = "changed");
            ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtHttpHead").Text = "changed");
            Show(w, product, 0);
            ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text = "changed");
            ui.ClickOn(Ui.Get<Button>(w, "button2"));
            ui.AnswerFileDialog(file);
            Assert.Contains("导入成功", ui.CloseMessageBox());
            Assert.Equal("20240001", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text));
            Show(w, product, 3);
            Assert.Equal("203.0.113.12", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text));
            Assert.Equal("Content-Type: json", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtHttpHead").Text));
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void TerminalSendsTextAndHexWithCrc(string product)
        {
            Form w = Open(product);
            StandIn dev = OpenPort(w, product);
            ui.Run(() =>
            {
                Ui.Get<CheckBox>(w, "checkBox_newline").Checked = true;
                Ui.Get<TextBox>(w, "textBox_comsend").Text = "AT+CSQ?";
            });
            ui.ClickOn(Ui.Get<Button>(w, "BtnSend"));
            Assert.True(dev.WaitForLog("AT+CSQ?"));
            Ui.Wait(() => Log(w).Contains("+CSQ: 23,99"));
            ui.Run(() =>
            {
                Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = true;
                Ui.Get<CheckBox>(w, "CRC16Enable").Checked = true;
                Ui.Get<TextBox>(w, "textBox_comsend").Text = "01 03 00 00 00 01";
            });
            ui.ClickOn(Ui.Get<Button>(w, "BtnSend"));
            // With hex and CRC16 on, the log must show the frame followed by the two CRC bytes 84
            // 0A.
            Ui.Wait(() => Log(w).Contains("01 03 00 00 00 01 84 0A"));
            ui.ClickOn(Ui.Get<Button>(w, "BtnClearLog"));
            Ui.Wait(() => Log(w) == "");
            ui.Run(() =>
            {
                Ui.Get<CheckBox>(w, "SendDataFormatIsHex").Checked = false;
                Ui.Get<CheckBox>(w, "CRC16Enable").Checked = false;
            });
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Products))]
        public void PageTabsSwitchBetweenTheSevenPages(string product)
        {
            Form w = Open(product);
            UserControl basic = Ui.Get<UserControl>(w, "UC894DBasic"), channel = Ui.Get<UserControl>(w, "UC894DChannel"), collect = Ui.Get<UserControl>(w, "UC894DCollect");
            for (int page = 0; page <= 6; page++)
            {
                Show(w, product, page);
                // Page 0 shows only the basic page, pages 1 to 4 only the channel page, and pages
                // 5 and 6 only the collect page. For example, page 4 expects {false, true, false}.
                Assert.Equal(new[] { page == 0, page >= 1 && page <= 4, page >= 5 }, ui.Run(() => new[] { basic.Visible, channel.Visible, collect.Visible }));
            }
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void BackToTheStartWindow(string product)
        {
            Form w = Open(product);
            OpenPort(w, product);
            ui.ClickOn(Ui.Get<PictureBox>(w, "button1"));
            Ui.Wait(() => ui.Run(() => w.IsDisposed));
            // The back button disposes the window. A visible InitForm other than ui.Start must
            // then be open.
            Assert.Contains(ui.OpenForms, f => f is InitForm && f != ui.Start && f.Visible);
        }

        [Theory, MemberData(nameof(Windows))]
        public void RefusesAJobWithThePortClosed(string product)
        {
            Form w = Open(product);
            // The port is never opened here, so each job must refuse to run and log the not-open
            // message.
            foreach (string job in new[] { "Read_All", "Enter_Config", "Restart" })
                Job(w, job);
            // Counts the message by splitting the log. Three occurrences give four pieces, and
            // four minus one is 3, so each job logs it exactly once.
            Assert.Equal(3, Log(w).Split(new[] { "未打开串口" }, StringSplitOptions.None).Length - 1);
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Products))]
        public void RefusesAnotherModel(string product)
        {
            Form w = Open(product);
            OpenPort(w, "LTE-364-S4");
            Job(w, "Read_All");
            Assert.Contains("工具选择不匹配", Log(w));
            ui.Close(w);
        }

        [Theory, MemberData(nameof(Windows))]
        public void ImportRefusesAFileOfAnotherTool(string product)
        {
            string file = Path.Combine(Path.GetTempPath(), "p894b-other.txt");
            // The file's only line names another tool, so the import must fail and the log must
            // report the wrong tool.
            File.WriteAllText(file, "工具名称=LTE-892C-S4\r\n");
            Form w = Open(product);
            ui.ClickOn(Ui.Get<Button>(w, "button2"));
            ui.AnswerFileDialog(file);
            Assert.Contains("导入失败", ui.CloseMessageBox());
            Assert.Contains("工具错误", Log(w));
            ui.Close(w);
        }
    }
}
