/*
 * Tests for importing parameter files into the LTE362 window. Import writes the text to a uniquely
 * named temporary file, clicks button1, answers the file dialog and waits up to 5 s for the
 * window's log box to fill; the file is deleted even if that fails. Shown looks up the listView1
 * row whose first column is the field name and returns its second column, so assertions check the
 * values the window parsed. One test imports a full file; the other imports broken and missing
 * sections and checks that the report names them.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    /// <summary>
    /// No fixture: each test opens its own window and closes it in finally.
    /// </summary>
    public class LTE362Tests
    {
        readonly Ui ui = Ui.Shared;

        // Imports a file holding text through the window's button; returns what it reported.
        string Import(LTE362 w, string text)
        {
            string path = Path.Combine(Path.GetTempPath(), "lte362-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, text);
            try
            {
                ui.ClickOn(Ui.Get<Button>(w, "button1"));
                ui.AnswerFileDialog(path);
                // An empty log gives null, which keeps Ui.Wait polling; the first non-empty text
                // is the import report.
                return Ui.Wait(() => ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text) is string t && t.Length > 0 ? t : null, 5000);
            }
            finally
            {
                File.Delete(path);
            }
        }

        string Shown(LTE362 w, string field)
        {
            // Single throws when no row, or more than one row, carries the field name.
            return ui.Run(() => Ui.Get<ListView>(w, "listView1").Items.Cast<ListViewItem>().Single(i => i.Text == field).SubItems[1].Text);
        }

        [Fact]
        public void ImportShowsTheFilesValues()
        {
            LTE362 w = ui.Open<LTE362>("TAS-LTE-362");
            try
            {
                // The poll section is the header "1,30" plus ten lines built from i = 1..10; for i
                // = 10 the code is "01030000000" + "9", i.e. "010300000009", which str10 must
                // show.
                string report = Import(w, "产品信息=DEV001,V3.1\r\n串口参数=5,1,0,2,50,1024\r\nAPN=cmnet,user,pass,1\r\n通道1目标服务器参数=0,5001\r\n203.0.113.10\r\n"
                    + "自定义轮询参数=1,30\r\n" + string.Concat(Enumerable.Range(1, 10).Select(i => "1,01030000000" + (i - 1) + ",1\r\n"))
                    + "通道1备用服务器参数=0,6001\r\n198.51.100.7\r\n");
                Assert.DoesNotContain("串口参数导入失败", report);
                Assert.DoesNotContain("通道1目标服务器参数导入失败", report);
                Assert.Equal("DEV001", Shown(w, "DeviceID"));
                Assert.Equal("V3.1", Shown(w, "Version"));
                Assert.Equal("5", Shown(w, "comboBox_baud"));
                Assert.Equal("1024", Shown(w, "packetLen"));
                Assert.Equal("cmnet", Shown(w, "APNpoint"));
                Assert.Equal("1", Shown(w, "APNEncryptionMode"));
                Assert.Equal("203.0.113.10", Shown(w, "targetip1"));
                Assert.Equal("5001", Shown(w, "targetport1"));
                // the poll section is a header and ten lines; the backup address ends at the line's CR
                Assert.Equal("30", Shown(w, "PollingTime"));
                Assert.Equal("010300000009", Shown(w, "str10"));
                Assert.Equal("198.51.100.7", Shown(w, "ReserveIP1"));
            }
            finally
            {
                ui.Close(w);
            }
        }

        [Fact]
        public void ImportReportsTheSectionsItCannotRead()
        {
            LTE362 w = ui.Open<LTE362>("TAS-LTE-362");
            try
            {
                // Only the product line is valid; the serial line has too few values.
                string report = Import(w, "产品信息=DEV002,V1\r\n串口参数=a,b\r\n");
                Assert.Contains("串口参数导入失败", report);
                // The GPS section is missing from the file entirely and is reported as a failure
                // too.
                Assert.Contains("GPS参数导入失败", report);
                Assert.DoesNotContain("产品信息导入失败", report);
                // The failed sections do not stop the product info from being shown.
                Assert.Equal("DEV002", Shown(w, "DeviceID"));
            }
            finally
            {
                ui.Close(w);
            }
        }
    }
}
