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
        public readonly Ui Ui = Ui.Shared;
        public readonly StandIn Device;
        public readonly LTE364_S2 Window;

        public LTE364_S2Fixture()
        {
            Assert.True(StandIn.PreloadActive, "run the tests with LD_PRELOAD=stubs/build/libttyfix.so");
            Device = StandIn.Serial("LTE-364-S2");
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
                Ui.Wait(() => !Get<bool>("isThreadAlive"), ms);
            }
            catch (TimeoutException)
            {
                throw new TimeoutException("terminal has no \"" + text + "\":\n" + Terminal + "\ndevice got:\n" + Device.Log);
            }
        }

        public bool PortOpen => Get<bool>("isSerialPortOpen");

        /// <summary>Chooses the stand-in's port and opens it, unless it is open already.</summary>
        public void OpenPort()
        {
            if (PortOpen) return;
            Click("RefreshPortButton");
            Ui.Wait(() => Ui.Run(() => Get<ComboBox>("comboBox_comport").Items.Contains(Device.PortName)));
            Ui.Run(() => Get<ComboBox>("comboBox_comport").SelectedItem = Device.PortName);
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
            Device.ClearLog();
            Click("Save_Config");
            WaitTerminal("保存参数 成功");
        }

        public void Dispose()
        {
            // "choose another product": closes the port and the window and shows a start window
            Ui.ClickOn(Get<Control>("button1"));
            Ui.Wait(() => Ui.OpenForms.OfType<InitForm>().Any(f => Ui.Run(() => f.Visible)) && !Ui.OpenForms.Contains(Window));
            Device.Dispose();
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
            f.ReadAll();
            Assert.Contains("AT+ALL?", f.Device.Commands);
            Assert.Equal("20240002", ui.Run(() => f.Page<TextBox>("pUControl", "DeviceID").Text));
            Assert.Equal("866123456789012", ui.Run(() => f.Page<TextBox>("pUControl", "TxtIMEI").Text));
            Assert.Equal("cmnet", ui.Run(() => f.Page<TextBox>("pUControl", "APNpoint").Text));
            var chans = f.Get<ChannelParameterClass1[]>("chanParmArry");
            Assert.Equal(new[] { 0, 2, 6, 5 }, chans.Select(c => c.workmode1).ToArray());
            Assert.Equal("203.0.113.10", chans[0].targetip1);
            Assert.Equal("client2", chans[1].ClientID1);
            Assert.Equal("pk3", chans[2].ALYProductKey1);
            Assert.Equal("http://web.example", chans[3].HTTPURL1);
            Assert.Equal("ping4", chans[3].heart1);
            var data = f.Get<DataCollectClass>("dataCollect");
            Assert.Equal("temp", data.dP[0].TxtKeyStr);
            Assert.Equal("0103000A0001", data.pollStr[9]);
        }
    }
}
