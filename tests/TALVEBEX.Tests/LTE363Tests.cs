/*
 * Drives an LTE363 window through its page labels and its export and import labels, and checks
 * what each page shows. Every helper finds a page (a UserControl on the window) by name and then a
 * named control inside that page, and all reads and writes of control state go through ui.Run.
 * Each test opens its own window and closes it in finally. The export test also deletes the files
 * it writes in the temp folder.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace TALVEBEX.Tests
{
    public class LTE363Tests
    {
        readonly Ui ui = Ui.Shared;

        /// <summary>
        /// Two-step lookup: first the page UserControl on the window by its name, then the control
        /// by its name inside that page.
        /// </summary>
        static T Page<T>(LTE363 w, string page, string name) => Ui.Get<T>(Ui.Get<UserControl>(w, page), name);

        string Text(LTE363 w, string page, string name) => ui.Run(() => Page<Control>(w, page, name).Text);

        void SetText(LTE363 w, string page, string name, string text) => ui.Run(() => { Page<Control>(w, page, name).Text = text; });

        void Click(LTE363 w, string name) => ui.ClickOn(Ui.Get<Control>(w, name));

        bool Shown(LTE363 w, string page) => ui.Run(() => Ui.Get<UserControl>(w, page).Visible);

        [Fact]
        public void PagesSwitchAndKeepTheirEdits()
        {
            LTE363 w = ui.Open<LTE363>("LTE-363");
            try
            {
                Assert.True(Shown(w, "pUControl"));
                // The window opens on pUControl, so this click is the first page switch the test
                // makes.
                Click(w, "labelchannel3");
                Assert.True(Shown(w, "chanControl"));
                Assert.False(Shown(w, "pUControl"));
                SetText(w, "chanControl", "targetip1", "203.0.113.33");
                // Leaving channel 3 for channel 1 shows an empty target box. This proves
                // chanControl is one control that is refilled for each channel, while the edit
                // stays stored for channel 3 (checked at the end).
                Click(w, "labelchannel1");
                Assert.Equal("", Text(w, "chanControl", "targetip1"));
                Click(w, "labeldatapoint");
                Assert.True(Shown(w, "dataPoint1"));
                Assert.False(Shown(w, "chanControl"));
                Click(w, "labelchannel3");
                Assert.Equal("203.0.113.33", Text(w, "chanControl", "targetip1"));
            }
            finally
            {
                ui.Close(w);
            }
        }

        [Fact]
        public void ExportedFileImportsAndOtherToolsFileIsRefused()
        {
            LTE363 w = ui.Open<LTE363>("LTE-363");
            // The name has no extension. The export adds ".txt" (read back below), and the
            // refused-file case writes to the bare name, so finally deletes both.
            string path = Path.Combine(Path.GetTempPath(), "lte363-" + Guid.NewGuid().ToString("N"));
            try
            {
                SetText(w, "pUControl", "DeviceID", "363 001");
                Click(w, "labelchannel2");
                SetText(w, "chanControl", "targetip1", "203.0.113.22");
                SetText(w, "chanControl", "targetport1", "10122");
                // The cloud block's 屏蔽订阅 differs from the MQTT one.
                ui.Run(() => { Page<ComboBox>(w, "chanControl", "CloseSubtopic1").SelectedIndex = 0; Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex = 1; });
                Click(w, "labeldatapoint");
                ui.Run(() => { Page<ComboBox>(w, "dataPoint1", "CboEn").SelectedIndex = 1; });
                SetText(w, "dataPoint1", "TxtKeyStr", "temp");
                // label1 starts the export and label2 the import; each opens a file dialog that
                // the next line answers.
                Click(w, "label1");
                ui.AnswerFileDialog(path);
                Assert.Contains("导出成功", ui.CloseMessageBox());
                // The file is read with Encoding.Default, the encoding the other tests also use
                // when they write files for import, so the Chinese keys compare as written.
                string file = File.ReadAllText(path + ".txt", System.Text.Encoding.Default);
                Assert.Contains("工具名称=TAS-LTE-363\r\n", file);
                Assert.Contains("通道2目标服务器目标地址=2,203.0.113.22\r\n", file);
                Assert.Contains("数据点1关键字=temp\r\n", file);

                // Changing the device ID, key, target and cloud subscription after the export
                // gives the import something to restore, as the five asserts that follow confirm.
                SetText(w, "pUControl", "DeviceID", "x");
                SetText(w, "dataPoint1", "TxtKeyStr", "y");
                Click(w, "labelchannel2");
                SetText(w, "chanControl", "targetip1", "198.51.100.1");
                ui.Run(() => { Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex = 0; });
                Click(w, "label2");
                ui.AnswerFileDialog(path + ".txt");
                Assert.Contains("导入成功", ui.CloseMessageBox());
                Assert.Equal("203.0.113.22", Text(w, "chanControl", "targetip1"));
                Assert.Equal("10122", Text(w, "chanControl", "targetport1"));
                Assert.Equal(1, ui.Run(() => Page<ComboBox>(w, "chanControl", "ALYCloseSubtopic").SelectedIndex));
                Assert.Equal("363 001", Text(w, "pUControl", "DeviceID"));
                Assert.Equal("temp", Text(w, "dataPoint1", "TxtKeyStr"));

                // This file's tool-name key names another tool, so the import must be refused and
                // the device ID must keep the imported value.
                File.WriteAllText(path, "工具名称=DRANOVAN-LTE-892F\r\n设备ID=1\r\n");
                Click(w, "label2");
                ui.AnswerFileDialog(path);
                // The refusal shows up in textBox_comrev rather than in a message box. The lambda
                // returns the terminal text once it holds the error and null before then, with a
                // 5000 ms limit.
                Assert.Contains("工具错误", Ui.Wait(() => { string t = ui.Run(() => Ui.Get<RichTextBox>(w, "textBox_comrev").Text); return t.Contains("工具错误") ? t : null; }, 5000));
                Assert.Equal("363 001", Text(w, "pUControl", "DeviceID"));
            }
            finally
            {
                File.Delete(path);
                File.Delete(path + ".txt");
                ui.Close(w);
            }
        }
    }
}
