/*
 * Tests for importing a parameter file into the Frm894D window. File894D writes a file in the
 * tool's "key=value" line format under a chosen tool name. Each test clicks the import button,
 * answers the file dialog with that file and reads controls on the window's UserControl pages
 * through reflection. A file naming this tool fills the pages; a file naming another tool is
 * refused, and the pages keep their initial text.
 */
using System.IO;
using System.Windows.Forms;
using TALVEBEX._894D;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>Frm894D, the older 894D tool: imports a parameter file and shows it on the pages.</summary>
    public class Frm894DTests
    {
        readonly Ui ui = Ui.Shared;

        /// <summary>
        /// One file per tool name, so the two tests never write the same file. Some sections are
        /// followed by extra value lines: the target server's IP, and the Aliyun IP and port.
        /// </summary>
        static string File894D(string tool)
        {
            string file = Path.Combine(Path.GetTempPath(), "p894b-" + tool + ".txt");
            File.WriteAllText(file, "工具名称=" + tool + "\r\n产品信息=89400001,V1,866123456789012,89860123456789012345,460011234567890,23\r\n"
                + "短信透传=13800000000,1\r\n串口参数=2,3,1,0,0,50,1024\r\n通道3工作模式=3,1,0,0\r\n目标服务器=3,0,10125\r\n203.0.113.12\r\n"
                + "通道3HTTP参数=3,1,http://203.0.113.5/up,0,1,Content-Type:json\r\n通道3阿里云直连=3,pk,ds,dn,cn-shanghai,1\r\n203.0.113.20\r\n1883\r\n");
            return file;
        }

        /// <summary>
        /// Finds a control inside the UserControl stored in the window field named page.
        /// </summary>
        T Page<T>(Form w, string page, string control) where T : Control => Ui.Get<T>(Ui.Get<UserControl>(w, page), control);

        [Fact]
        public void ImportsAParameterFileOntoThePages()
        {
            var w = ui.Open<Frm894D>("LTE-894D 参数导入");
            ui.ClickOn(Ui.Get<Button>(w, "button2"));
            ui.AnswerFileDialog(File894D("DRANOVAN-LTE-894D"));
            // A successful import ends in a message box that Ui.CloseMessageBox closes.
            Assert.Contains("导入成功", ui.CloseMessageBox());
            Assert.Equal("89400001", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text));
            Assert.Equal("13800000000", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtPhoneNumber").Text));
            // The channel-3 label shows the channel page, which holds the channel-3 values from
            // the file.
            ui.ClickOn(Ui.Get<Label>(w, "LblSocket3"));
            Assert.True(ui.Run(() => Ui.Get<UserControl>(w, "UC894DChannel").Visible));
            Assert.Equal("203.0.113.12", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtTcpIp").Text));
            Assert.Equal(1, ui.Run(() => Page<ComboBox>(w, "UC894DChannel", "CboWorkMode").SelectedIndex));
            Assert.Equal("Content-Type:json", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtHttpHead").Text));
            Assert.Equal("203.0.113.20", ui.Run(() => Page<TextBox>(w, "UC894DChannel", "TxtAlyIp").Text));
            ui.ClickOn(Ui.Get<Label>(w, "LblUart2"));
            Assert.True(ui.Run(() => Ui.Get<UserControl>(w, "UC894DCollect").Visible));
            Assert.Equal("19200", ui.Run(() => Page<ComboBox>(w, "UC894DCollect", "CboBaudrate").Text));
            ui.Close(w);
        }

        [Fact]
        public void RefusesAFileOfAnotherTool()
        {
            var w = ui.Open<Frm894D>("LTE-894D 参数导入");
            ui.ClickOn(Ui.Get<Button>(w, "button2"));
            ui.AnswerFileDialog(File894D("LTE-892C-S3"));
            // A refused file gives no message box; the test polls the log box for the tool-error
            // text for up to 15 s.
            Ui.Wait(() => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text.Contains("工具错误")));
            // The device ID box still shows its initial "$(IMEI)" text, so nothing from the
            // refused file reached the page.
            Assert.Equal("$(IMEI)", ui.Run(() => Page<TextBox>(w, "UC894DBasic", "TxtDeviceId").Text));
            ui.Close(w);
        }
    }
}
