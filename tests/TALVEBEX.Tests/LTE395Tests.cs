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
        public readonly StandIn Device = StandIn.Serial("TAS_GPS_395");

        public void Dispose()
        {
            Device.Dispose();
        }
    }

    public class LTE395Tests : IClassFixture<LTE395StandIn>
    {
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
                port.SelectedIndex = port.Items.IndexOf(device.PortName);
            });
            return w;
        }

        LTE395 OpenWithPort()
        {
            Assert.True(StandIn.PreloadActive, "run with LD_PRELOAD=stubs/build/libttyfix.so");
            LTE395 w = Open();
            ui.ClickOn(Ui.Get<Label>(w, "OPenPort"));
            Ui.Wait(() => Ui.Get<bool>(w, "comport_opend"), 5000);
            return w;
        }

        // Back to the start window through the window's own button.
        void Back(LTE395 w)
        {
            if (ui.Run(() => w.IsDisposed)) return;
            Idle(w);
            ui.ClickOn(Ui.Get<Button>(w, "ChooseProduct"));
            Ui.Wait(() => ui.Run(() => w.IsDisposed), 5000);
        }

        static void Idle(LTE395 w, int ms = 20000)
        {
            System.Threading.Thread.Sleep(100);
            Ui.Wait(() => !Ui.Get<bool>(w, "isThreadAlive"), ms);
        }

        string Received(LTE395 w) => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text);

        string Text(LTE395 w, string name) => ui.Run(() => Ui.Get<Control>(w, name).Text);

        bool Checked(LTE395 w, string name) => ui.Run(() => Ui.Get<CheckBox>(w, name).Checked);

        int Index(LTE395 w, string name) => ui.Run(() => Ui.Get<ComboBox>(w, name).SelectedIndex);

        void Click(LTE395 w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        [Fact]
        public void ReadAllFillsEveryPage()
        {
            LTE395 w = OpenWithPort();
            try
            {
                Click(w, "Read_All");
                Ui.Wait(() => Received(w).Contains("获取当前参数成功") || Received(w).Contains("错误"), 20000);
                Idle(w);
                Assert.Contains("获取当前参数成功", Received(w));
                Assert.Contains("AT+ALL?", device.Log);
                Assert.Equal("TAS_GPS_395_V1.2.0_D20240315", Text(w, "Version"));
                Assert.Equal("9600", Text(w, "comboBox_baud"));
                Assert.Equal(2, Index(w, "comboBox_parity"));
                Assert.True(Checked(w, "TCPModbus4"));
                Assert.Equal("30", Text(w, "PollingTime"));
                Assert.Equal("020300000002", Text(w, "str2"));
                Assert.Equal(1, Index(w, "dtulinkmode2"));
                Assert.Equal("203.0.113.13", Text(w, "targetip4"));
                Assert.Equal("4", Text(w, "AgreementFrequency4"));
                Assert.Equal(2, Index(w, "registmode3"));
                Assert.Equal("ping2", Text(w, "heart2"));
                Assert.Equal("803", Text(w, "DTUPackedLen3"));
                Assert.Equal(1, Index(w, "Dtucloud3"));
                Assert.Equal("mqtt4.example.com", Text(w, "MqttIP4"));
                Assert.True(Checked(w, "NetStatus"));
                Assert.True(ui.Run(() => Ui.Get<Button>(w, "ChooseProduct").Enabled));
            }
            finally
            {
                Back(w);
            }
        }
    }
}
