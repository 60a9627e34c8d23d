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
        public readonly StandIn Device = StandIn.Serial("LTE-892F");

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    public class LTE892FTests : IClassFixture<LTE892FStandIn>
    {
        readonly Ui ui = Ui.Shared;
        readonly StandIn device;

        public LTE892FTests(LTE892FStandIn fixture)
        {
            device = fixture.Device;
        }

        // The window as the start window opens it, with the stand-in's port chosen (not opened).
        LTE892F Open()
        {
            LTE892F w = ui.Open<LTE892F>("LTE-892F");
            ui.Run(() =>
            {
                ComboBox port = Ui.Get<ComboBox>(w, "comboBox_comport");
                if (!port.Items.Contains(device.PortName)) port.Items.Add(device.PortName);
                port.SelectedIndex = port.Items.IndexOf(device.PortName);
            });
            return w;
        }

        LTE892F OpenWithPort()
        {
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE892F w = Open();
            Click(w, "OPenPort");
            Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
            device.ClearLog();
            return w;
        }

        // Back to the start window through the window's own "choose another product" button.
        void Back(LTE892F w)
        {
            if (ui.Run(() => w.IsDisposed)) return;
            Idle(w);
            Click(w, "button1");
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE892F w, int ms = 30000)
        {
            Thread.Sleep(300);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), ms);
        }

        string Received(LTE892F w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        void Click(LTE892F w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        // A control on one of the pages: page is "pUControl", "chanControl" or "dataPoint1".
        static T Page<T>(LTE892F w, string page, string name) => Ui.Get<T>(Ui.Get<UserControl>(w, page), name);

        string Text(LTE892F w, string page, string name) => ui.Run(() => Page<Control>(w, page, name).Text);

        void SetText(LTE892F w, string page, string name, string text) => ui.Run(() => { Page<Control>(w, page, name).Text = text; });

        int Index(LTE892F w, string page, string name) => ui.Run(() => Page<ComboBox>(w, page, name).SelectedIndex);

        void ReadAll(LTE892F w)
        {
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
                Assert.Equal(new[] { "+++", "AT+CGMR", "AT+ALL?", "AT+RCMDCLOUDEN?" }, device.Commands.Where(c => c != "").ToArray());
                Assert.Equal("20240001", Text(w, "pUControl", "DeviceID"));
                Assert.Equal("LTE-892F_V1.2.3_D20240101", Text(w, "pUControl", "Version"));
                Assert.Equal("866123456789012", Text(w, "pUControl", "TxtIMEI"));
                Assert.Equal(5, Index(w, "pUControl", "comboBox_baud"));
                Assert.Equal("cmnet", Text(w, "pUControl", "APNpoint"));
                Click(w, "labelchannel4");
                Assert.Equal("203.0.113.14", Text(w, "chanControl", "targetip1"));
                Assert.Equal("client4", Text(w, "chanControl", "ClientID1"));
                Assert.Equal("rclient4", Text(w, "chanControl", "RMqttClientId1"));
                Click(w, "labeldatapoint");
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));
                Assert.Equal("10", Text(w, "dataPoint1", "PollingTime"));
                Assert.Equal("0103001300 01".Replace(" ", ""), Text(w, "dataPoint1", "textBoxPollStr20"));
            }
            finally
            {
                Back(w);
            }
        }
    }
}
