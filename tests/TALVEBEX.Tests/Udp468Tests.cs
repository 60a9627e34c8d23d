using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// One UDP stand-in (model on 127.0.0.2:8082) and one window opened from the start window,
    /// with the device found and selected.
    /// </summary>
    public abstract class UdpFixture<T> : IDisposable where T : Form
    {
        public readonly Ui Ui = Ui.Shared;
        public readonly StandIn Device;
        readonly string product;
        /// <summary>
        /// Null until Window is first read; replaced when a test has closed it.
        /// </summary>
        T window;

        protected UdpFixture(string product, string model)
        {
            this.product = product;
            // Set before any window opens, so the window's search goes to the device's address.
            Properties.Settings.Default.BroadcastIP = "127.0.0.2";
            // The port is fixed at 8082, the same one the error tests start their devices on.
            Device = StandIn.Udp(model, 8082);
        }

        /// <summary>The window with the stand-in found and selected (opened again after "choose product").</summary>
        public T Window
        {
            get
            {
                // Opens and searches when there is no live window, e.g. after
                // ChooseProductReturnsToTheStartWindow or WritePublicPage closed it.
                if (window == null || Ui.Run(() => window.IsDisposed))
                {
                    window = Ui.Open<T>(product);
                    UdpWindows.Search(Ui, window);
                }
                // An empty MAC on the last operated device means none is selected yet, so the
                // device row is clicked; otherwise the current selection is kept.
                if (Ui.Get<EquipList_CAN500>(window, "equipList").lastOperateEquip.eMac == "")
                    UdpWindows.Select(Ui, window, Device);
                return window;
            }
        }

        public void Dispose()
        {
            // Chooses the product so the window ends and its listener stops before the device
            // process is stopped.
            if (window != null && !Ui.Run(() => window.IsDisposed))
                UdpWindows.ChooseProduct(Ui, window);
            Device.Dispose();
        }
    }

    public sealed class Can500Fixture : UdpFixture<Frm468Udp_CAN500>
    {
        /// <summary>
        /// The arguments are the product entry in the start window and the model the device runs
        /// as.
        /// </summary>
        public Can500Fixture() : base("TAS-CAN-500", "TAS-CAN-500") { }
    }

    public sealed class Lan468Fixture : UdpFixture<Frm468Udp>
    {
        /// <summary>
        /// Here the product entry covers several models, and the device runs as one of them.
        /// </summary>
        public Lan468Fixture() : base("TAS-LAN-461/464/468", "TAS-LAN-468") { }
    }

    /// <summary>Steps shared by the UDP windows' tests.</summary>
    public static class UdpWindows
    {
        public static string Log(Ui ui, Form w)
        {
            // The TxtLog box inside cEquipList: the job log that every wait below searches.
            return ui.Run(() => Ui.Get<TextBox>(Ui.Get<Control>(w, "cEquipList"), "TxtLog").Text);
        }

        /// <summary>Waits until the window's log holds text (after the log length given).</summary>
        public static string WaitLog(Ui ui, Form w, string text, int from = 0, int ms = 30000)
        {
            try
            {
                // Returns the log from "from" on once it holds the text, and null otherwise so
                // Ui.Wait keeps polling; an older job's identical message cannot match. E.g. from
                // = 120 with a 150-character log searches only its last 30 characters.
                return Ui.Wait(() => { string l = Log(ui, w); return l.Length > from && l.Substring(from).Contains(text) ? l.Substring(from) : null; }, ms);
            }
            catch (TimeoutException)
            {
                // Math.Min keeps Substring in range when the log was cleared below "from"; the
                // message then shows what was searched.
                throw new TimeoutException("no \"" + text + "\" in the log:\n" + Log(ui, w).Substring(Math.Min(from, Log(ui, w).Length)));
            }
        }

        /// <summary>Searches and waits until the search has ended and the list is filled.</summary>
        public static void Search(Ui ui, Form w)
        {
            ui.ClickOn(Ui.Get<Label>(w, "LblFindEquip"));
            // Waits up to 15 s for the search worker to end.
            Ui.Wait(() => !ui.Run(() => Ui.Get<bool>(w, "isThreadAlive")), 15000);
        }

        public static ListView List(Form w)
        {
            // Columns are index, model, a value, MAC and IP, as the row in SearchListsTheStandIn
            // shows.
            return Ui.Get<ListView>(Ui.Get<Control>(w, "cEquipList"), "LvEquip");
        }

        /// <summary>Clicks the stand-in's row, which enters config mode ("+++").</summary>
        public static void Select(Ui ui, Form w, StandIn device)
        {
            // Cleared first, so the "+++" waited for below is the one this selection caused.
            device.ClearLog();
            ui.Run(() =>
            {
                ListView lv = List(w);
                // Matches the row by its fourth column, the MAC; First throws if the search listed
                // no such row.
                lv.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == device.Mac).Selected = true;
                Ui.Click(lv);
            });
            // Fails unless "+++" reaches the device within WaitForLog's default 10 s.
            Assert.True(device.WaitForLog("+++"));
        }

        /// <summary>Clicks c without waiting for its handler (which may open a modal dialog).</summary>
        public static void ClickLater(Ui ui, Control c)
        {
            // BeginInvoke queues the click and returns at once, so the test can go on to answer a
            // modal dialog the handler opens.
            ui.Start.BeginInvoke(new Action(() => Ui.Click(c)));
        }

        /// <summary>Answers the device password dialog.</summary>
        public static void Login(Ui ui, string password)
        {
            // Waits for the password form among the open forms, then fills the secret and presses
            // OK.
            Form login = Ui.Wait(() => ui.OpenForms.FirstOrDefault(f => f is FrmLogin_CAN500));
            ui.Run(() =>
            {
                Ui.Get<TextBox>(login, "TxtSecret").Text = password;
                Ui.Click(Ui.Get<Button>(login, "BtnOk"));
            });
        }

        /// <summary>Runs a job by its label and returns the log it wrote.</summary>
        public static string Job(Ui ui, Form w, string label, string endText, int ms = 60000)
        {
            // Records the log length before the click, so only what this job writes is searched
            // and returned.
            int from = Log(ui, w).Length;
            ui.ClickOn(Ui.Get<Label>(w, label));
            return WaitLog(ui, w, endText, from, ms);
        }

        /// <summary>"选择产品型号": the window ends, its listener stops and a start window shows.</summary>
        public static void ChooseProduct(Ui ui, Form w)
        {
            // Taken while the window is still open, so Join can check after the click that the
            // listener ended within 10 s.
            Thread listener = Ui.Get<Thread>(w, "thdUdpListen");
            ui.ClickOn(Ui.Get<Label>(w, "choose"));
            Assert.True(listener.Join(10000));
            Ui.Wait(() => ui.OpenForms.OfType<InitForm>().Any(f => ui.Run(() => f.Visible)));
        }

        /// <summary>Reads all parameters: waits until the read ends and returns the log it wrote.</summary>
        public static string Read(Ui ui, Form w)
        {
            int from = Log(ui, w).Length;
            ui.ClickOn(Ui.Get<Label>(w, "LblReadParm"));
            // Unlike Job, waits up to 40 s for the worker to end rather than for a text, then
            // fails if the new part of the log contains 失败 anywhere.
            Ui.Wait(() => !ui.Run(() => Ui.Get<bool>(w, "isThreadAlive")), 40000);
            string log = ui.Run(() => Log(ui, w).Substring(from));
            Assert.DoesNotContain("失败", log);
            return log;
        }
    }

    /// <summary>The jobs both UDP windows share, through the window as the start window opens it.</summary>
    public abstract class UdpWindowTests<TWin, TFix> where TWin : Form where TFix : UdpFixture<TWin>
    {
        protected readonly TFix fx;
        protected readonly Ui ui;
        /// <summary>
        /// The label that shows the public page; both subclasses pass LblPublic.
        /// </summary>
        readonly string publicTab;

        protected UdpWindowTests(TFix fixture, string publicTab)
        {
            fx = fixture;
            ui = fx.Ui;
            this.publicTab = publicTab;
        }

        /// <summary>
        /// Every lookup goes through fx.Window, so it may first open a new window or reselect the
        /// device.
        /// </summary>
        protected T Get<T>(string name) { return Ui.Get<T>(fx.Window, name); }
        protected T Page<T>(string page, string name) { return Ui.Get<T>(Get<Control>(page), name); }
        protected string Read() { return UdpWindows.Read(ui, fx.Window); }
        protected string Text(string page, string name) { return ui.Run(() => Page<Control>(page, name).Text); }

        [Fact]
        public void SearchListsTheStandIn()
        {
            var w = fx.Window;
            UdpWindows.Search(ui, w);
            string[] rows = ui.Run(() => UdpWindows.List(w).Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray());
            // Exactly one row, built from the device's model, the default MAC passed to
            // StandIn.Udp and the address 127.0.0.2.
            Assert.Equal(new[] { "1|" + fx.Device.Model + "|20230625|0102030405AB|127.0.0.2" }, rows);
        }

        [Fact]
        public void ClickingTheDeviceEntersConfigMode()
        {
            var w = fx.Window;
            UdpWindows.Select(ui, w, fx.Device);
            // The selector gives 0 until the row's image index is 2; the assert checks the value
            // Ui.Wait returned.
            Assert.Equal(2, Ui.Wait(() => ui.Run(() => UdpWindows.List(w).Items[0].ImageIndex == 2 ? 2 : 0)));
        }

        [Fact]
        public void WritePublicPage()
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>(publicTab));
            ui.Run(() =>
            {
                Page<TextBox>("pUControl1", "TxtRestTime").Text = "600";
                Page<TextBox>("pUControl1", "TxtDeviceid").Text = "DEV-T1";
                // DHCP index 1 with static addresses; the save must send all four addresses in one
                // IPCONFIG command, in the order ip, gateway, mask, dns, after the 1.
                Page<ComboBox>("pUControl1", "CboDhcp").SelectedIndex = 1;
                Page<TextBox>("pUControl1", "TxtLocalIp").Text = "192.0.2.17";
                Page<TextBox>("pUControl1", "TxtGateway").Text = "192.0.2.1";
                Page<TextBox>("pUControl1", "TxtSubNetMask").Text = "255.255.0.0";
                Page<TextBox>("pUControl1", "TxtDns").Text = "192.0.2.53";
            });
            fx.Device.ClearLog();
            UdpWindows.Job(ui, w, "LblSetParm", "公共参数设置成功");
            Assert.Contains("AT+RESTTIME=600", fx.Device.Log);
            Assert.Contains("AT+DEVICEID=\"DEV-T1\"", fx.Device.Log);
            Assert.Contains("AT+IPCONFIG=1,192.0.2.17,192.0.2.1,255.255.0.0,192.0.2.53", fx.Device.Log);
            // a fresh window reads back what was written
            UdpWindows.ChooseProduct(ui, w);
            Read();
            Assert.Equal("DEV-T1", Text("pUControl1", "TxtDeviceid"));
            Assert.Equal("600", Text("pUControl1", "TxtRestTime"));
            Assert.Equal(1, ui.Run(() => Page<ComboBox>("pUControl1", "CboDhcp").SelectedIndex));
            Assert.Equal("192.0.2.17", Text("pUControl1", "TxtLocalIp"));
            Assert.Equal("192.0.2.1", Text("pUControl1", "TxtGateway"));
            Assert.Equal("255.255.0.0", Text("pUControl1", "TxtSubNetMask"));
            Assert.Equal("192.0.2.53", Text("pUControl1", "TxtDns"));
        }

        [Fact]
        public void RestartAndFactoryReset()
        {
            var w = fx.Window;
            // Cleared once, before both jobs, so the restart and the reset commands are both in
            // the log; each job is waited for by its own log text.
            fx.Device.ClearLog();
            UdpWindows.Job(ui, w, "LblRestart", "重启成功");
            Assert.Contains("AT+CFUN=1,1", fx.Device.Log);
            UdpWindows.Job(ui, w, "LblFactory", "恢复出厂设置 成功");
            Assert.Contains("AT&F", fx.Device.Log);
        }

        [Fact]
        public void ClearLogEmptiesTheLog()
        {
            var w = fx.Window;
            // Relies on earlier steps on this window having written to the log; the clear is
            // checked without any wait.
            Assert.NotEqual("", UdpWindows.Log(ui, w));
            ui.ClickOn(Get<Label>("LblClearLog"));
            Assert.Equal("", UdpWindows.Log(ui, w));
        }

        [Fact]
        public void SetMacAddress()
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>(publicTab));
            // Only the last byte differs from the device's listed MAC.
            ui.Run(() => Page<TextBox>("pUControl1", "TxtMac").Text = "01-02-03-04-05-AC");
            fx.Device.ClearLog();
            int from = UdpWindows.Log(ui, w).Length;
            ui.ClickOn(Page<Button>("pUControl1", "BtnSetMac"));
            UdpWindows.WaitLog(ui, w, "设备 MAC地址成功", from);
            Assert.Contains("AT+MACADDR=01-02-03-04-05-AC", fx.Device.Log);
            // Setting the MAC is followed by a restart command, which the test requires in the
            // log.
            Assert.Contains("AT+CFUN=1,1", fx.Device.Log);
        }

        [Fact]
        public void SetAccessControlAndWebLogin()
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>(publicTab));
            ui.Run(() =>
            {
                // Encryption index 1 and the web login are saved by one button.
                Page<ComboBox>("pUControl1", "CboEncrypt").SelectedIndex = 1;
                Page<TextBox>("pUControl1", "TxtWebAccount").Text = "user1";
                Page<TextBox>("pUControl1", "TxtWebSecreat").Text = "pw1234";
            });
            fx.Device.ClearLog();
            int from = UdpWindows.Log(ui, w).Length;
            ui.ClickOn(Page<Button>("pUControl1", "BtnSetControl"));
            UdpWindows.WaitLog(ui, w, "UDP配置管控设置成功", from);
            Assert.Contains("AT+ENCRYPTION=1", fx.Device.Log);
            Assert.Contains("AT+WEBLOGIN=\"user1\",\"pw1234\"", fx.Device.Log);
            // The account box is emptied, so after the read only the device can have refilled it.
            ui.Run(() => Page<TextBox>("pUControl1", "TxtWebAccount").Text = "");
            Read();
            Assert.Equal("user1", Text("pUControl1", "TxtWebAccount"));
        }

        [Fact]
        public void ExportThenImport()
        {
            string path = Path.Combine(Path.GetTempPath(), "udp468-" + Guid.NewGuid().ToString("N"));
            try
            {
                ui.ClickOn(Get<Label>(publicTab));
                // A device ID with a space checks that it survives the export file as
                // +DEVICEID:"EXPORTED 1".
                ui.Run(() => Page<TextBox>("pUControl1", "TxtDeviceid").Text = "EXPORTED 1");
                ui.ClickOn(Get<Label>("label1"));
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                Assert.Contains("+DEVICEID:\"EXPORTED 1\"", File.ReadAllText(path + ".txt"));
                ui.Run(() => Page<TextBox>("pUControl1", "TxtDeviceid").Text = "");
                ui.ClickOn(Get<Label>("label2"));
                ui.AnswerFileDialog(path + ".txt");
                Assert.Contains("导入成功", ui.CloseMessageBox());
                // Polls while the box is still empty, since the selector returns null for "",
                // rather than reading it once after the message box.
                Assert.Equal("EXPORTED 1", Ui.Wait(() => { string t = Text("pUControl1", "TxtDeviceid"); return t == "" ? null : t; }));
            }
            finally
            {
                File.Delete(path + ".txt");
            }
        }

        [Fact]
        public void ChooseProductReturnsToTheStartWindow()
        {
            var w = fx.Window;
            // Leaves the window disposed; the fixture's Window getter opens a new one for any
            // later test.
            UdpWindows.ChooseProduct(ui, w);
            Assert.True(ui.Run(() => w.IsDisposed));
        }
    }

    public class Can500Tests : UdpWindowTests<Frm468Udp_CAN500, Can500Fixture>, IClassFixture<Can500Fixture>
    {
        /// <summary>
        /// Runs every shared test plus the ones below against its own fixture.
        /// </summary>
        public Can500Tests(Can500Fixture fixture) : base(fixture, "LblPublic") { }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            var w = fx.Window;
            // A factory reset first, so the read sees the model's default values instead of those
            // earlier tests wrote.
            UdpWindows.Job(ui, w, "LblFactory", "恢复出厂设置 成功");
            fx.Device.ClearLog();
            Read();
            Assert.Contains("AT+ALL?", fx.Device.Log);
            Assert.Equal("192.168.0.7", Text("pUControl1", "TxtLocalIp"));
            Assert.Equal("TAS-CAN-500_V1.0_D20230625", Text("pUControl1", "TxtVersion"));
            // LblPort1 shows the serial page chanControl, and LblPort3 shows canPortControl.
            ui.ClickOn(Get<Label>("LblPort1"));
            Assert.Equal("115200", Text("chanControl", "CboBaudRate"));
            Assert.Equal("TCP Client", Text("chanControl", "CboWorkMode"));
            ui.ClickOn(Get<Label>("LblPort3"));
            Assert.Equal("500", Text("canPortControl", "TxtCanBaud"));
            Assert.Equal("10125", Text("canPortControl", "TxtLocalPort"));
            // Switches back to the public page before the test ends.
            ui.ClickOn(Get<Label>("LblPublic"));
        }

        [Fact]
        public void WriteSerialPage()
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>("LblPort1"));
            ui.Run(() =>
            {
                // Baud index 3 is written as 19200, per the UARTCFG assert below.
                Page<ComboBox>("chanControl", "CboBaudRate").SelectedIndex = 3;
                Page<TextBox>("chanControl", "TxtTargetIp").Text = "host.example";
                Page<TextBox>("chanControl", "TxtDscTime").Text = "240";
            });
            fx.Device.ClearLog();
            UdpWindows.Job(ui, w, "LblSetParm", "参数设置成功");
            Assert.Contains("AT+UARTCFG=1,19200,1,0,0", fx.Device.Log);
            // Only the start and the end of the SOCKET command are fixed; the middle fields are
            // whatever the page holds.
            Assert.Contains(fx.Device.Commands, c => c.StartsWith("AT+SOCKET=1,") && c.EndsWith(",\"host.example\""));
            Assert.Contains("AT&W", fx.Device.Log);
            // Reset to index 0 before the read, so a 19200 afterwards can only come from the
            // device.
            ui.Run(() => Page<ComboBox>("chanControl", "CboBaudRate").SelectedIndex = 0);
            Read();
            Assert.Equal("19200", Text("chanControl", "CboBaudRate"));
            Assert.Equal("host.example", Text("chanControl", "TxtTargetIp"));
            Assert.Equal("240", Text("chanControl", "TxtDscTime"));
        }

        [Theory]
        [InlineData("LblPort2", 1)]
        [InlineData("LblPort3", 2)]
        public void WriteCanPage(string tab, int port)
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>(tab));
            ui.Run(() =>
            {
                Page<TextBox>("canPortControl", "TxtCanBaud").Text = "250";
                Page<TextBox>("canPortControl", "TxtCanPacketLen").Text = "16";
                Page<TextBox>("canPortControl", "TxtHeartTime").Text = "90";
            });
            fx.Device.ClearLog();
            UdpWindows.Job(ui, w, "LblSetParm", "参数设置成功");
            Assert.Contains("AT+CANMODE=" + port + ",0,250,0", fx.Device.Log);
            Assert.Contains("AT+CANPACK=" + port + ",16,", fx.Device.Log);
            Assert.Contains("AT+KEEPALIVE=" + (port + 1) + ",0,0,\"heart\",90", fx.Device.Log);
            // The baud box is emptied before the read, so the checked 250 comes back from the
            // device.
            ui.Run(() => Page<TextBox>("canPortControl", "TxtCanBaud").Text = "");
            Read();
            Assert.Equal("250", Text("canPortControl", "TxtCanBaud"));
            Assert.Equal("16", Text("canPortControl", "TxtCanPacketLen"));
        }

        [Fact]
        public void PagesSwitch()
        {
            var w = fx.Window;
            string[] tabs = { "LblPort1", "LblPort2", "LblPort3", "LblPublic" };
            string[] pages = { "chanControl", "canPortControl", "canPortControl", "pUControl1" };
            for (int i = 0; i < tabs.Length; i++)
            {
                ui.ClickOn(Get<Label>(tabs[i]));
                // chanCtrlIndex must equal the tab's position in tabs, and the page at the same
                // position must be visible; the two CAN tabs share one page.
                Assert.Equal(i, ui.Run(() => Ui.Get<int>(w, "chanCtrlIndex")));
                Assert.True(ui.Run(() => Get<Control>(pages[i]).Visible));
            }
        }
    }

    public class Lan468Tests : UdpWindowTests<Frm468Udp, Lan468Fixture>, IClassFixture<Lan468Fixture>
    {
        /// <summary>
        /// The same shared tests on the multi-port window, whose port tabs all use chanControl.
        /// </summary>
        public Lan468Tests(Lan468Fixture fixture) : base(fixture, "LblPublic") { }

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            var w = fx.Window;
            UdpWindows.Job(ui, w, "LblFactory", "恢复出厂设置 成功");
            fx.Device.ClearLog();
            Read();
            Assert.Contains("AT+ALL?", fx.Device.Log);
            Assert.Equal("192.168.0.8", Text("pUControl1", "TxtLocalIp"));
            // The label for port 8 must be visible after the read.
            Assert.True(ui.Run(() => Get<Label>("LblPort8").Visible));
            ui.ClickOn(Get<Label>("LblPort8"));
            Assert.Equal("115200", Text("chanControl", "CboBaudRate"));
            Assert.Equal("10130", Text("chanControl", "TxtLocalPort"));
            ui.ClickOn(Get<Label>("LblPublic"));
        }

        [Theory]
        [InlineData("LblPort1", 1)]
        [InlineData("LblPort8", 8)]
        public void WriteSerialPort(string tab, int port)
        {
            var w = fx.Window;
            ui.ClickOn(Get<Label>(tab));
            ui.Run(() =>
            {
                Page<ComboBox>("chanControl", "CboBaudRate").SelectedIndex = 3;
                Page<TextBox>("chanControl", "TxtTargetIp").Text = "host.example";
                Page<TextBox>("chanControl", "TxtDscTime").Text = "240";
            });
            fx.Device.ClearLog();
            UdpWindows.Job(ui, w, "LblSetParm", "参数设置成功");
            Assert.Contains("AT+UARTCFG=" + port + ",19200,1,0,0", fx.Device.Log);
            Assert.Contains(fx.Device.Commands, c => c.StartsWith("AT+SOCKET=" + port + ",") && c.EndsWith(",\"host.example\""));
            Assert.Contains("AT&W", fx.Device.Log);
            ui.Run(() => Page<ComboBox>("chanControl", "CboBaudRate").SelectedIndex = 0);
            Read();
            Assert.Equal("19200", Text("chanControl", "CboBaudRate"));
            Assert.Equal("host.example", Text("chanControl", "TxtTargetIp"));
            Assert.Equal("240", Text("chanControl", "TxtDscTime"));
        }

        [Fact]
        public void PagesSwitch()
        {
            var w = fx.Window;
            for (int i = 0; i <= 8; i++)
            {
                // Indices 0 to 7 click LblPort1 to LblPort8 on chanControl, and index 8 clicks the
                // public page; e.g. i = 3 clicks LblPort4.
                ui.ClickOn(Get<Label>(i == 8 ? "LblPublic" : "LblPort" + (i + 1)));
                Assert.Equal(i, ui.Run(() => Ui.Get<int>(w, "chanCtrlIndex")));
                Assert.True(ui.Run(() => Get<Control>(i == 8 ? "pUControl1" : "chanControl").Visible));
            }
        }
    }

    /// <summary>One window for the error paths; each test starts its own stand-in (one on the port at a time).</summary>
    public abstract class UdpErrorFixture<T> : IDisposable where T : Form
    {
        public readonly Ui Ui = Ui.Shared;
        public readonly T Window;

        protected UdpErrorFixture(string product)
        {
            Properties.Settings.Default.BroadcastIP = "127.0.0.2";
            // The window opens with no device started by this fixture.
            Window = Ui.Open<T>(product);
        }

        public void Dispose()
        {
            // A device is started just for the closing step and stopped right after it.
            using (StandIn.Udp("TAS-CAN-500-REFUSE", 8082))
                UdpWindows.ChooseProduct(Ui, Window);
        }
    }

    public sealed class Can500ErrorFixture : UdpErrorFixture<Frm468Udp_CAN500>
    {
        public Can500ErrorFixture() : base("TAS-CAN-500") { }
    }

    public sealed class Lan468ErrorFixture : UdpErrorFixture<Frm468Udp>
    {
        public Lan468ErrorFixture() : base("TAS-LAN-461/464/468") { }
    }

    /// <summary>No device, a wrong password and a refused command.</summary>
    public abstract class UdpErrorTests<TWin, TFix> where TWin : Form where TFix : UdpErrorFixture<TWin>
    {
        readonly TFix fx;
        readonly Ui ui;

        protected UdpErrorTests(TFix fixture)
        {
            fx = fixture;
            ui = fx.Ui;
        }

        [Fact]
        public void SearchWithNoDeviceListsNothing()
        {
            // Relies on no device running on port 8082; the other tests here stop theirs when
            // their using block ends.
            UdpWindows.Search(ui, fx.Window);
            Assert.Equal(0, ui.Run(() => UdpWindows.List(fx.Window).Items.Count));
        }

        [Fact]
        public void ProtectedDeviceNeedsItsPassword()
        {
            var w = fx.Window;
            using (StandIn device = StandIn.Udp("TAS-CAN-500-PWD", 8082))
            {
                UdpWindows.Search(ui, w);
                ListView lv = UdpWindows.List(w);
                // With a single device running, its row is row 0.
                ui.Run(() => lv.Items[0].Selected = true);
                // ClickLater is used because the click opens the password dialog; a wrong password
                // must give image index 6 and a PASSWORD ERROR log line, and the right one image
                // index 5.
                UdpWindows.ClickLater(ui, lv);
                UdpWindows.Login(ui, "wrong1");
                Assert.Equal(6, Ui.Wait(() => ui.Run(() => lv.Items[0].ImageIndex == 6 ? 6 : 0), 10000));
                Assert.Contains("PASSWORD ERROR", UdpWindows.Log(ui, w));
                UdpWindows.ClickLater(ui, lv);
                UdpWindows.Login(ui, "abc123");
                Assert.Equal(5, Ui.Wait(() => ui.Run(() => lv.Items[0].ImageIndex == 5 ? 5 : 0), 10000));
            }
        }

        [Fact]
        public void RefusedRestartIsReported()
        {
            var w = fx.Window;
            using (StandIn device = StandIn.Udp("TAS-CAN-500-REFUSE", 8082))
            {
                UdpWindows.Search(ui, w);
                UdpWindows.Select(ui, w, device);
                // The refused restart must be reported, and the device must have received
                // AT+CFUN=1,1 exactly twice, so the window sent it a second time.
                UdpWindows.Job(ui, w, "LblRestart", "重启失败");
                Assert.Equal(2, device.Commands.Count(c => c == "AT+CFUN=1,1"));
            }
        }
    }

    public class Can500ErrorTests : UdpErrorTests<Frm468Udp_CAN500, Can500ErrorFixture>, IClassFixture<Can500ErrorFixture>
    {
        /// <summary>
        /// Binds the shared error tests to this window type and its fixture.
        /// </summary>
        public Can500ErrorTests(Can500ErrorFixture fixture) : base(fixture) { }
    }

    public class Lan468ErrorTests : UdpErrorTests<Frm468Udp, Lan468ErrorFixture>, IClassFixture<Lan468ErrorFixture>
    {
        /// <summary>
        /// Binds the shared error tests to this window type and its fixture.
        /// </summary>
        public Lan468ErrorTests(Lan468ErrorFixture fixture) : base(fixture) { }
    }
}
