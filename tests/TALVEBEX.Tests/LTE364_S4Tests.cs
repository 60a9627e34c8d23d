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
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE364_S4 w = Open();
            Click(w, "OPenPort");
            Ui.Wait(() => Ui.Get<bool>(w, "isSerialPortOpen"), 5000);
            return w;
        }

        // Back to the start window through the window's own "choose another product" button.
        void Back(LTE364_S4 w)
        {
            if (ui.Run(() => w.IsDisposed)) return;
            Idle(w);
            Click(w, "button1");
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE364_S4 w, int ms = 30000)
        {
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
            Assert.Contains("获取当前参数成功", Received(w));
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
                Assert.Equal(5, Index(w, "pUControl", "comboBox_baud"));
                Assert.Equal("cmnet", Text(w, "pUControl", "APNpoint"));
                Click(w, "labelchannel2");
                Assert.Equal("203.0.113.11", Text(w, "chanControl", "targetip1"));
                Assert.Equal("client2", Text(w, "chanControl", "ClientID1"));
                Click(w, "labeldatapoint");
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));
                Assert.Equal("10", Text(w, "dataPoint1", "PollingTime"));
            }
            finally
            {
                Back(w);
            }
        }
    }
}
