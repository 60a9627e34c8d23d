/*
 * Lets the form send typed hex bytes over the serial port, optionally with a CRC-16 appended. It
 * copies checkbox states into flags and reads the device's whole parameter set on a worker thread.
 * Read_All_Click starts StartGetParam on a new thread, guarded by the static isThreadAlive flag.
 * StartGetParam enters command mode and queries the version, then either issues AT+DTUALL?
 * followed by per-area reads, or AT+ALL? parsed by the analyse_* methods, and finally refreshes
 * the parameter controls. The reads share the strComRecv reply text, the strError accumulator and
 * the pFunction object. Control reads and writes go through the Control-region helpers, which move
 * the work onto the UI thread when InvokeRequired is true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Timers;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


namespace TALVEBEX
{
    public partial class LTE892F : Form
    {
        // Token: 0x060001D6 RID: 470 RVA: 0x0001F7A8 File Offset: 0x0001D9A8
        private void ButtonSendHexData()
        {
            // Any failure here is reported through Printf and not passed up, including a write to
            // a closed port, which SerialPort.Write rejects with an exception.
            try
            {
                // The typed text is converted to GB2312 bytes before the checks below. ASCII hex
                // digits become one byte each, while Chinese characters become multi-byte
                // sequences that the digit check rejects.
                Encoding encoding = Encoding.GetEncoding("GB2312");
                // Spaces and line breaks are removed first, so input such as "01 03\r\n00 0A" is
                // checked and sent as the eight digits "0103000A".
                string s = this.GetTextBoxText(this.textBox_comsend).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                byte[] array = Encoding.Convert(Encoding.UTF8, encoding, Encoding.UTF8.GetBytes(s));
                // Each output byte needs two digits, so an odd count is refused. For example "ABC"
                // gives 3 bytes, prints the prompt asking for an even number of hex characters,
                // and sends nothing.
                if (array.Length % 2 != 0)
                {
                    this.Printf("请输入偶数位16进制字符！\r\n");
                }
                else
                {
                    for (int i = 0; i < array.Length; i++)
                    {
                        // Only the ASCII codes of 0-9 (48-57), A-F (65-70) and a-f (97-102) pass.
                        // The first other byte prints the same prompt and returns before anything
                        // is written.
                        if (((array[i] < 48 || array[i] > 57) && (array[i] < 65 || array[i] > 70) && (array[i] < 97 || array[i] > 102)))
                        {
                            this.Printf("请输入偶数位16进制字符！\r\n");
                            return;
                        }
                    }
                    // array still holds digit characters at this point. They are passed with their
                    // count, and the returned bytes are what gets written to the port.
                    byte[] array2 = MyConvert.StringToHex(array, array.Length);
                    // needCrc16Check is kept in step with the CRC16Enable checkbox by
                    // CRC16Enable_CheckedChanged.
                    if (LTE892F.needCrc16Check)
                    {
                        int num = MyConvert.Crc16(array2, array2.Length);
                        // The frame is the payload plus two bytes for the checksum.
                        int num2 = array2.Length + 2;
                        byte[] array3 = new byte[num2];
                        array2.CopyTo(array3, 0);
                        // The checksum is stored low byte first: a CRC value of 0x1234 makes the
                        // frame end with 34 12.
                        array3[num2 - 2] = (byte)(num & 255);
                        array3[num2 - 1] = (byte)(num >> 8);
                        // The whole frame, checksum included, goes out in one write. It is then
                        // echoed after "<-Tx:" as uppercase two-digit hex, each followed by a
                        // space.
                        this.serialPort1.Write(array3, 0, array3.Length);
                        this.Printf("\r\n<-Tx:", SystemColors.WindowText);
                        for (int j = 0; j < array3.Length; j++)
                        {
                            this.Printf(array3[j].ToString("X2") + " ", SystemColors.WindowText);
                        }
                        this.Printf("\r\n", SystemColors.WindowText);
                    }
                    else
                    {
                        // Without CRC the payload is written and echoed unchanged.
                        this.serialPort1.Write(array2, 0, array2.Length);
                        this.Printf("\r\n<-Tx:", SystemColors.WindowText);
                        for (int k = 0; k < array2.Length; k++)
                        {
                            this.Printf(array2[k].ToString("X2") + " ", SystemColors.WindowText);
                        }
                        this.Printf("\r\n", SystemColors.WindowText);
                    }
                }
            }
            catch (Exception ex)
            {
                this.Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }

        // Token: 0x060001E9 RID: 489 RVA: 0x0001FB34 File Offset: 0x0001DD34
        private void ClearReceiveTextBoxButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The receive box is cleared by writing an empty string through the thread-aware
                // setter.
                this.BlockingLoadRichTextBoxText(this.textBox_comrev, "", SystemColors.WindowText);
            }
            catch (Exception ex)
            {
                // This handler shows a message box on failure, where the other handlers use
                // Printf.
                MessageBox.Show("\r\n ClearButton" + ex.Message.ToString());
            }
        }

        // Token: 0x060001EA RID: 490 RVA: 0x0001FB80 File Offset: 0x0001DD80
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // needHexSend is static. GetCheckBoxChecked returns false when the read fails, so
                // a failed read leaves the flag cleared and rarely reaches this catch.
                LTE892F.needHexSend = this.GetCheckBoxChecked(this.SendDataFormatIsHex);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n CRC16Enable_CheckedChanged " + ex.Message.ToString());
            }
        }

        // Token: 0x060001EB RID: 491 RVA: 0x0001FBD0 File Offset: 0x0001DDD0
        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // isHexDisplay is a static flag holding the HEXDisplay box state for code that
                // formats received data.
                LTE892F.isHexDisplay = this.GetCheckBoxChecked(this.HEXDisplay);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n HEXDisplay_CheckedChanged" + ex.Message.ToString());
            }
        }

        // Token: 0x060001EC RID: 492 RVA: 0x0001FC1C File Offset: 0x0001DE1C
        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // ButtonSendHexData uses this flag to decide whether to append a CRC-16 to the
                // frame.
                LTE892F.needCrc16Check = this.GetCheckBoxChecked(this.CRC16Enable);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n CRC16Enable_CheckedChanged " + ex.Message.ToString());
            }
        }

        // Token: 0x060001ED RID: 493 RVA: 0x0001FC6C File Offset: 0x0001DE6C
        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // addNewLine is an instance field, unlike the static flags set by the neighbouring
                // handlers.
                this.addNewLine = this.GetCheckBoxChecked(this.checkBox_newline);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n AddNewLine" + ex.Message.ToString());
            }
        }

        // Token: 0x060001F8 RID: 504 RVA: 0x0001FD74 File Offset: 0x0001DF74
        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // needDataSource is static and mirrors the DataSource box.
                LTE892F.needDataSource = this.GetCheckBoxChecked(this.DataSource);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n DataSource " + ex.Message.ToString());
            }
        }

        #region Control方法

        // Token: 0x060001F9 RID: 505 RVA: 0x0001FDC4 File Offset: 0x0001DFC4
        public void LoadButtonEnabled(Button Name, bool Enabled)
        {
            // Every public helper in this region follows one pattern. Called from another thread,
            // it posts its private twin to the UI thread with BeginInvoke; called on the UI
            // thread, it changes the control directly. Exceptions are swallowed.
            try
            {
                if (Name.InvokeRequired)
                {
                    // BeginInvoke returns at once, so the caller carries on before Enabled has
                    // changed.
                    Name.BeginInvoke(new LTE892F.DelegateChangeButtonEnabled(this.AsynchrounousChangeButtonEnabled), new object[]
                    {
                        Name,
                        Enabled
                    });
                }
                else
                {
                    Name.Enabled = Enabled;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FA RID: 506 RVA: 0x0001FE20 File Offset: 0x0001E020
        private void AsynchrounousChangeLabelEnabled(Label Name, bool Enabled)
        {
            // Runs on the UI thread when LoadLabelEnabled posts it.
            try
            {
                Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FB RID: 507 RVA: 0x0001FE68 File Offset: 0x0001E068
        public void LoadLabelEnabled(Label Name, bool Enabled)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // Read_All_Click and StartGetParam use this on button1. In the worker thread
                    // the change may land after this method returns.
                    Name.BeginInvoke(new LTE892F.DelegateChangeLabelEnabled(this.AsynchrounousChangeLabelEnabled), new object[]
                    {
                        Name,
                        Enabled
                    });
                }
                else
                {
                    Name.Enabled = Enabled;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FC RID: 508 RVA: 0x0001FEC4 File Offset: 0x0001E0C4
        private void AsynchrounousChangeButtonEnabled(Button Name, bool Enabled)
        {
            try
            {
                // UI-thread target posted by LoadButtonEnabled.
                Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FD RID: 509 RVA: 0x0001FF0C File Offset: 0x0001E10C
        public void AddRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // Unlike the setters above, this helper waits. EndInvoke blocks until the UI
                    // thread has appended, so text from successive calls on one thread arrives in
                    // call order.
                    IAsyncResult asyncResult = Name.BeginInvoke(new LTE892F.ChangeRichTextBoxText(this.AsynchronousAddRichTextBoxText), new object[]
                    {
                        Name,
                        Data,
                        color
                    });
                    Name.EndInvoke(asyncResult);
                }
                else
                {
                    // The selection is placed at the end of the text and given the colour before
                    // appending, so the colour applies to the newly appended run.
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;
                    Name.SelectionColor = color;
                    Name.AppendText(Data);
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FE RID: 510 RVA: 0x0001FF80 File Offset: 0x0001E180
        private void AsynchronousAddRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            // UI-thread target of AddRichTextBoxText, using the same steps as its direct branch.
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;
                Name.SelectionColor = color;
                Name.AppendText(Data);
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x060001FF RID: 511 RVA: 0x0001FFD0 File Offset: 0x0001E1D0
        public void LoadButtonImage(Button name, Bitmap imageName)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    // Posted without waiting; the image changes later on the UI thread.
                    name.BeginInvoke(new LTE892F.DelegateLoadButtonImage(this.AsynchrounousLoadButtonImage), new object[]
                    {
                        name,
                        imageName
                    });
                }
                else
                {
                    name.Image = imageName;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000200 RID: 512 RVA: 0x0002002C File Offset: 0x0001E22C
        private void AsynchrounousLoadButtonImage(Button name, Bitmap imageName)
        {
            try
            {
                // UI-thread target of LoadButtonImage.
                name.Image = imageName;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x0600020E RID: 526 RVA: 0x00020210 File Offset: 0x0001E410
        public void LoadLabelImage(Label name, Bitmap imageName)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    // The posted method is the AsynchrounousLoadButtonImage overload that takes a
                    // Label, defined below.
                    name.BeginInvoke(new LTE892F.DelegateLoadLabelImage(this.AsynchrounousLoadButtonImage), new object[]
                    {
                        name,
                        imageName
                    });
                }
                else
                {
                    name.Image = imageName;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000215 RID: 533 RVA: 0x000203B0 File Offset: 0x0001E5B0
        private void AsynchrounousLoadButtonImage(Label name, Bitmap imageName)
        {
            try
            {
                // Sets the label image on the UI thread.
                name.Image = imageName;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000216 RID: 534 RVA: 0x000203F8 File Offset: 0x0001E5F8
        public void LoadComboBoxEnabled(ComboBox Name, bool State)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // Posted without waiting, like the other setters.
                    Name.BeginInvoke(new LTE892F.ChangeComboBoxEnabled(this.AsynchronousChangeComboBoxEnabled), new object[]
                    {
                        Name,
                        State
                    });
                }
                else
                {
                    Name.Enabled = State;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000217 RID: 535 RVA: 0x00020454 File Offset: 0x0001E654
        private void AsynchronousChangeComboBoxEnabled(ComboBox Name, bool State)
        {
            try
            {
                // UI-thread target of LoadComboBoxEnabled.
                Name.Enabled = State;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000218 RID: 536 RVA: 0x0002049C File Offset: 0x0001E69C
        public void LoadPanelVisiable(Panel PN, bool State)
        {
            try
            {
                if (PN.InvokeRequired)
                {
                    // Posted without waiting; Visible changes later on the UI thread.
                    PN.BeginInvoke(new LTE892F.DelegateChangePanelVisiable(this.AsynchrounousSetPanelVisiable), new object[]
                    {
                        PN,
                        State
                    });
                }
                else
                {
                    PN.Visible = State;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x06000219 RID: 537 RVA: 0x000204F8 File Offset: 0x0001E6F8
        private void AsynchrounousSetPanelVisiable(Panel PN, bool State)
        {
            try
            {
                // UI-thread target of LoadPanelVisiable.
                PN.Visible = State;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x0600021A RID: 538 RVA: 0x00020540 File Offset: 0x0001E740
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // A read needs its result, so this blocks on EndInvoke until the UI thread
                    // returns the text. The result comes back as object and is turned into a
                    // string.
                    IAsyncResult asyncResult = Name.BeginInvoke(new LTE892F.DelegateReadTextBoxText(this.AsynchronousReadTextBoxText), new object[]
                    {
                        Name
                    });
                    return Name.EndInvoke(asyncResult).ToString();
                }
                return Name.Text;
            }
            catch (Exception)
            {
                // Any failure reads as an empty string, which callers cannot tell apart from an
                // empty box.
                return "";
            }
        }

        // Token: 0x0600021B RID: 539 RVA: 0x000205B0 File Offset: 0x0001E7B0
        private string AsynchronousReadTextBoxText(TextBox Name)
        {
            try
            {
                return Name.Text;
            }
            catch (Exception)
            {
                // UI-thread target of GetTextBoxText; it returns "" on failure as well.
                return "";
            }
        }

        // Token: 0x0600021C RID: 540 RVA: 0x000205F0 File Offset: 0x0001E7F0
        public void BlockingLoadRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // In the cross-thread case asyncResult is never waited on, so this method
                    // returns before the text is replaced.
                    IAsyncResult asyncResult = Name.BeginInvoke(new LTE892F.ChangeRichTextBoxText(this.AsynchrounousChangeRichTextBoxText), new object[]
                    {
                        Name,
                        Data,
                        color
                    });
                }
                else
                {
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;
                    Name.SelectionColor = color;
                    // Assigning Text replaces the whole content; ClearReceiveTextBoxButton_Click
                    // relies on this by passing "".
                    Name.Text = Data;
                }
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x0600021D RID: 541 RVA: 0x00020670 File Offset: 0x0001E870
        private void AsynchrounousChangeRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;
                Name.SelectionColor = color;
                // UI-thread target; it replaces the content the same way as the direct branch.
                Name.Text = Data;
            }
            catch (Exception)
            {
            }
        }

        // Token: 0x0600021E RID: 542 RVA: 0x000206C0 File Offset: 0x0001E8C0
        public bool GetCheckBoxChecked(CheckBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    // Blocks until the UI thread returns Checked, then unboxes the object result
                    // to bool.
                    IAsyncResult asyncResult = Name.BeginInvoke(new LTE892F.DelegateReadCheckBoxChecked(this.AsynchronousCheckBoxChecked), new object[]
                    {
                        Name
                    });
                    return (bool)Name.EndInvoke(asyncResult);
                }
                return Name.Checked;
            }
            catch (Exception)
            {
                // A failed read counts as unchecked, so the flag handlers above then store false.
                return false;
            }
        }

        // Token: 0x0600021F RID: 543 RVA: 0x00020724 File Offset: 0x0001E924
        private bool AsynchronousCheckBoxChecked(CheckBox Name)
        {
            try
            {
                return Name.Checked;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #endregion


        // Token: 0x06000265 RID: 613 RVA: 0x00022898 File Offset: 0x00020A98
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                // isThreadAlive is static and stays true until StartGetParam's finally clears it,
                // so clicks during a read do nothing.
                if (LTE892F.isThreadAlive)
                {
                    return;
                }
                // Reading needs an open port. The printed message says the serial port is not
                // open.
                if (!this.isSerialPortOpen)
                {
                    this.Printf("未打开串口\r\n");
                }
                else
                {
                    // The flag is set and button1 disabled before the thread starts, so a second
                    // click cannot start a second reader.
                    LTE892F.isThreadAlive = true;
                    this.LoadLabelEnabled(this.button1, false);
                    // The read runs off the UI thread, which is why it reaches controls through
                    // the InvokeRequired helpers.
                    this.myThread = new Thread(new ThreadStart(this.StartGetParam));
                    this.myThread.Start();
                }
            }
            catch (ThreadAbortException)
            {
                // These handlers run only when starting the thread fails here. They clear the flag
                // and re-enable button1 so a later click can try again.
                LTE892F.isThreadAlive = false;
                this.LoadLabelEnabled(this.button1, true);
            }
            catch (Exception ex)
            {
                this.Printf("\r\n Read_All_Click error" + ex.Message.ToString());
                LTE892F.isThreadAlive = false;
                this.LoadLabelEnabled(this.button1, true);
            }
        }


        /// <summary>
        /// Sends identity and status queries one AT command at a time and stores the parsed values
        /// in pFunction. Each reply is parsed from strComRecv once AtCmdIsOK has seen "OK". Failed
        /// IMEI, ICCID, IMSI and DTUPACKET queries add nothing to strError; the others append a
        /// line. An exception from Convert is not caught here, so it ends the read in
        /// StartGetParam's catch.
        /// </summary>
        void ReadEquipInfo()
        {
            // Holds the position of a reply prefix, or -1 when the prefix is absent.
            int WhichHNO;

            SerialPortWrite("AT+GSN", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
            }
            else
            {
                // Captures the digits just before a line break. For example, a reply containing
                // "123456\r\n" stores "123456" as TxtIMEI.
                regex = new Regex(@"(\d+)\r\n");
                match = regex.Match(strComRecv);
                // A count of 2 corresponds to this pattern's one capture group plus the whole
                // match.
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtIMEI = match.Groups[1].Value.ToString();
                }
            }
            SerialPortWrite("AT+ICCID?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
            }
            else
            {
                // Takes everything after "+ICCID: " up to the line break.
                regex = new Regex(@"\+ICCID: (.*)\r\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtICCID = match.Groups[1].Value.ToString();
                }
            }
            SerialPortWrite("AT+IMSI?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
            }
            else
            {
                // Takes everything after "+IMSI: " up to the line break.
                regex = new Regex(@"\+IMSI: (.*)\r\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtIMSI = match.Groups[1].Value.ToString();
                }
            }
            SerialPortWrite("AT+CSQ?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 CSQ 参数 错误\r\n";
            }
            else
            {
                // Only replies whose second field is 99 match. "+CSQ: 23,99\r\n" stores "23";
                // other second values leave TxtCSQ as it was.
                regex = new Regex(@"\+CSQ: (\d+),99\r\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.TxtCSQ = match.Groups[1].Value.ToString();
                }
            }
            SerialPortWrite("AT+CACHE?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                // Spaces are removed so the fixed offset below lines up: "+CACHE: 1" becomes
                // "+CACHE:1".
                strComRecv = strComRecv.Replace(" ", "");
                WhichHNO = strComRecv.IndexOf("+CACHE:");
                if (WhichHNO != -1)
                {
                    // Offset 7 is the length of "+CACHE:". Exactly one character is converted, so
                    // "+CACHE:12" yields 1, and a non-digit there throws.
                    pFunction.CacheSaveMode = Convert.ToInt32(strComRecv.Substring(WhichHNO + 7, 1));
                }
                else
                {
                    strError += "\r\n 读取 缓存方式   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 缓存方式   错误\r\n";
            }
            SerialPortWrite("AT+SENDID?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                // Spaces are removed so the prefix and the one character after it sit at fixed
                // positions.
                strComRecv = strComRecv.Replace(" ", "");
                WhichHNO = strComRecv.IndexOf("+SENDID:");
                if (WhichHNO != -1)
                {
                    // Offset 8 is the length of "+SENDID:"; again only one character is converted.
                    pFunction.ChannelProcotol = Convert.ToInt32(strComRecv.Substring(WhichHNO + 8, 1));
                }
                else
                {
                    strError += "\r\n 读取 多通道区分协议   错误\r\n";
                }
            }
            else
            {
                strError += "\r\n 读取 多通道区分协议   错误\r\n";
            }
            SerialPortWrite("AT+AUTOSTATUS?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                strComRecv = strComRecv.Replace(" ", "");
                // After spaces are stripped, two comma-separated numbers are captured.
                // "+AUTOSTATUS:1,0" gives ConnectReport 1 and ATReadyReport 0.
                Regex re = new Regex(@"\+AUTOSTATUS:(\d+),(\d+)");
                Match match;
                match = re.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    pFunction.ConnectReport = Convert.ToInt32(match.Groups[1].Value.ToString());
                    pFunction.ATReadyReport = Convert.ToInt32(match.Groups[2].Value.ToString());
                }
            }
            else
            {
                strError += "\r\n 读取 状态上报   错误\r\n";

            }
            // Simplifies to: any device other than TAS_LTE_363E, or a TAS_LTE_363E below version
            // 0x84. A TAS_LTE_363E at 0x80 is queried, but at 0x90 it is skipped and packetTime
            // and packetLen keep their values.
            if ((!(versionNumber >= 0x84 || equip != eName.TAS_LTE_363E)) ||
                (equip != eName.TAS_LTE_363E))
            {
                SerialPortWrite("AT+DTUPACKET?", true);
                if (AtCmdIsOK("OK", waitTime))
                {
                    strComRecv = strComRecv.Replace(" ", "");
                    // "+DTUPACKET:100,512" stores "100" and "512"; these two values are kept as
                    // strings, not converted to int.
                    Regex re = new Regex(@"\+DTUPACKET:(\d+),(\d+)");
                    Match match;
                    match = re.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        pFunction.packetTime = match.Groups[1].Value.ToString();
                        pFunction.packetLen = match.Groups[2].Value.ToString();
                    }
                }
              
            }
            //远程配置平台
            SerialPortWrite("AT+RCMDCLOUDEN?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 远程配置平台 错误\r\n";
            }
            else
            {
                strComRecv = strComRecv.Replace(" ", "");
                // Captures one integer after the prefix once spaces are stripped.
                Regex re = new Regex(@"\+RCMDCLOUDEN:(\d+)");
                Match match = re.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    pFunction.CboRCmdCloudEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                }
            }
        }

        // Token: 0x06000266 RID: 614 RVA: 0x00022904 File Offset: 0x00020B04
        private void StartGetParam()
        {
            try
            {
                // IsSReadParm marks a read in progress and is cleared in finally.
                this.IsSReadParm = true;
                // Cleared at the start so only this run's errors are reported; finally reports
                // success only if it is still empty.
                this.strError = "";
                // If command mode cannot be entered, nothing else is tried, but finally still
                // reports and re-enables the button.
                if (!this.GointoAT())
                {
                    this.strError += "\r\n 未能进入命令模式\r\n";
                }
                else
                {
                    // A version failure is recorded but reading continues, using whatever equip
                    // and versionNumber currently hold.
                    if (!this.AskVersion())
                    {
                        this.strError += "\r\n 读取 版本信息 错误\r\n";
                    }
                    // Only TAS_LTE_4G below 0x1b1 takes the per-command path; every other device
                    // and version uses AT+ALL?. For example, 0x1b0 goes here and 0x1b1 goes to the
                    // else branch.
                    if (this.equip == eName.TAS_LTE_4G && this.versionNumber < 0x1b1)
                    {
                        this.SerialPortWrite("AT+DTUALL?", true);
                        // This query is allowed waitTime plus 10000, longer than single queries,
                        // because its reply covers the full parameter set.
                        if (!this.AtCmdIsOK("OK", LTE892F.waitTime + 10000))
                        {
                            this.strError += "\r\n 读取 DTU参数 错误\r\n";
                            // Returning inside try still runs finally, which prints strError and
                            // re-enables button1.
                            return;
                        }
                        else
                        {
                            // Read_AT_DTUALL_Parmeter is called straight after the AT+DTUALL?
                            // check. The reads after it send their own commands and parse
                            // strComRecv afresh.
                            this.Read_AT_DTUALL_Parmeter();
                            this.ReadEquipInfo();
                            this.Read_Certificate();
                            this.ReadGPSInformation();
                            this.ReadMqttAllParameter();
                            this.ReadReserveMQTTParmeter();
                            this.Read_AT_ONENET_Parmeter();
                            this.Read_AT_WEBSOCKET_Parmeter();
                            this.Read_AT_HTTP_Parmeter();
                            this.ReadJsonParmeter();
                            this.ReadPollParameter();
                            this.Read_AT_POLLSTR_Parmeter();
                        }
                    }
                    else
                    {
                        this.SerialPortWrite("AT+ALL?", true);
                        if (!this.AtCmdIsOK("OK", LTE892F.waitTime + 10000))
                        {
                            this.strError += "\r\n 读取 DTU参数 错误\r\n";
                            return;
                        }
                        else
                        {
                            // Every analyse_* call receives the same AT+ALL? reply text.
                            // Read_Certificate and the calls after it come later and send their
                            // own queries.
                            this.analyse_all_parmeter(this.strComRecv);
                            this.analyse_equipment_info(this.strComRecv);
                            this.analyse_basic_other(this.strComRecv);
                            this.analyse_gps_info(this.strComRecv);
                            this.analyse_mqtt_info(this.strComRecv);
                            this.analyse_deputy_mqtt_info(this.strComRecv);
                            this.analyse_onenet_info(this.strComRecv);
                            this.analyse_websocket_info(this.strComRecv);
                            this.analyse_http_info(this.strComRecv);
                            this.analyse_poll_info(this.strComRecv);
                            this.analyse_json_info(this.strComRecv);
                            this.Read_Certificate();
                            this.ReadRecmdclouden();
                            // JSONSET is read only on TAS_LTE_4G at version 0x1ba or later.
                            if ((this.equip == eName.TAS_LTE_4G) && (this.versionNumber >= 0x1ba))
                            {
                                this.ReadJSONSET();
                            }
                        }
                    }
                    // chanControl is refreshed with the selected channel's entry only when
                    // chanCtrlIndex is below 4.
                    if (this.chanCtrlIndex < 4)
                    {
                        this.chanControl.RefreshControl(this.chanParmArry[this.chanCtrlIndex]);
                    }
                    // The controls are refreshed after all parsing, so they show the values
                    // gathered in this run.
                    this.dataPoint1.RefreshControl(this.dataCollect);
                    this.pUControl.RefreshControl(this.pFunction);
                }
            }
            catch (ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Other exceptions, such as a Convert failure in a parser, are appended to
                // strError for finally to print. The prefix means "operation error".
                this.strError = this.strError + "操作异常：" + ex.Message.ToString();
            }
            finally
            {
                // finally runs after success, after an early return and after an exception. It
                // prints the green success line only when no error text was collected.
                if (this.strError == "")
                {
                    this.Printf("\r\n 获取当前参数成功 \r\n", Color.Lime);
                }
                else
                {
                    this.Printf(this.strError + "\r\n");
                    this.strError = "";
                }
                this.LoadLabelEnabled(this.button1, true);
                // Clearing isThreadAlive here lets the next Read_All_Click start a new read.
                LTE892F.isThreadAlive = false;
                this.IsSReadParm = false;
            }
        }

        // Token: 0x06000270 RID: 624 RVA: 0x00022D34 File Offset: 0x00020F34
        private void Read_Certificate()
        {
            // Certificates are queried only on TAS_LTE_4G above version 0x170; otherwise the
            // pFunction certificate fields keep their values.
            if ((this.equip == eName.TAS_LTE_4G) && this.versionNumber > 0x170)
            {
                this.SerialPortWrite("AT+CERTIFICATE?", true);
                // A failed query is silent and adds nothing to strError.
                if (!this.AtCmdIsOK("OK", LTE892F.waitTime))
                {
                }
                else
                {
                    // For slot 1 this captures the leading number, the declared length and the
                    // quoted content. (?s) lets the content span lines, and the lazy +? stops at
                    // the first closing quote.
                    Regex re = new Regex(@"\+CERTIFICATE: (\d+),1,(\d+),""(?s)(.+?)""");
                    // Matches slot 1 when its quoted value is empty.
                    Regex regex = new Regex(@"\+CERTIFICATE: (\d+),1,(\d+),""""");
                    Match match = re.Match(this.strComRecv);
                    Match match2 = regex.Match(this.strComRecv);
                    // The empty-value pattern is tested first. When its count is 3 (two captures
                    // plus the whole match), nothing is stored for this slot.
                    if (match2.Groups.Count == 3)
                    {
                    }
                    else if (match.Groups.Count == 4)
                    {
                        // AcrtCombox is assigned from every slot that is stored, so the last such
                        // slot decides its value.
                        pFunction.AcrtCombox = Convert.ToInt32(match.Groups[1].Value.ToString());
                        // Content is kept only when its length equals the declared length.
                        // ",1,5,\"ABCDE\"" stores ABCDE; on a mismatch CacrtTextbox keeps its old
                        // value.
                        if (match.Groups[3].Value.ToString().Length == Convert.ToInt32(match.Groups[2].Value.ToString()))
                        {
                            pFunction.CacrtTextbox = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        // When neither pattern applies, this slot's field is cleared.
                        pFunction.CacrtTextbox = "";
                    }
                    // Slot 2 goes through the same steps and fills CertTextbox.
                    re = new Regex(@"\+CERTIFICATE: (\d+),2,(\d+),""(?s)(.+?)""");
                    regex = new Regex(@"\+CERTIFICATE: (\d+),2,(\d+),""""");
                    match = re.Match(this.strComRecv);
                    match2 = regex.Match(this.strComRecv);
                    if (match2.Groups.Count == 3)
                    {
                    }
                    else if (match.Groups.Count == 4)
                    {
                        pFunction.AcrtCombox = Convert.ToInt32(match.Groups[1].Value.ToString());
                        if (match.Groups[3].Value.ToString().Length == Convert.ToInt32(match.Groups[2].Value.ToString()))
                        {
                            pFunction.CertTextbox = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        pFunction.CertTextbox = "";
                    }
                    // Slot 3 goes through the same steps and fills KeyTextbox.
                    re = new Regex(@"\+CERTIFICATE: (\d+),3,(\d+),""(?s)(.+?)""");
                    regex = new Regex(@"\+CERTIFICATE: (\d+),3,(\d+),""""");
                    match = re.Match(this.strComRecv);
                    match2 = regex.Match(this.strComRecv);
                    if (match2.Groups.Count == 3)
                    {
                    }
                    else if (match.Groups.Count == 4)
                    {
                        pFunction.AcrtCombox = Convert.ToInt32(match.Groups[1].Value.ToString());
                        if (match.Groups[3].Value.ToString().Length == Convert.ToInt32(match.Groups[2].Value.ToString()))
                        {
                            pFunction.KeyTextbox = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        pFunction.KeyTextbox = "";
                    }
                    // Slot 4 goes through the same steps and fills PasswordTextbox.
                    re = new Regex(@"\+CERTIFICATE: (\d+),4,(\d+),""(?s)(.+?)""");
                    regex = new Regex(@"\+CERTIFICATE: (\d+),4,(\d+),""""");
                    match = re.Match(this.strComRecv);
                    match2 = regex.Match(this.strComRecv);
                    if (match2.Groups.Count == 3)
                    {
                    }
                    else if (match.Groups.Count == 4)
                    {
                        pFunction.AcrtCombox = Convert.ToInt32(match.Groups[1].Value.ToString());
                        if (match.Groups[3].Value.ToString().Length == Convert.ToInt32(match.Groups[2].Value.ToString()))
                        {
                            pFunction.PasswordTextbox = match.Groups[3].Value.ToString();
                        }
                        else
                        {
                        }
                    }
                    else
                    {
                        pFunction.PasswordTextbox = "";
                    }
                
                }
            }
        }
    }
}
