/*
 * Runs a serial terminal inside the device configuration window. It opens and closes a port using
 * the settings combo boxes and logs received data in a colored rich text box, either as text or as
 * hex bytes. It sends typed text, hex frames with an optional CRC16, and AT commands. Each
 * configuration action (enter AT mode, factory reset, leave AT mode, restart) runs on a worker
 * thread guarded by isThreadAlive. The worker writes through SerialPortWrite, which clears
 * strComRecv, then polls strComRecv, which the DataReceived handler appends to, until it finds a
 * match, ERROR or a timeout. The closing and listening flags let the UI thread wait for a running
 * receive handler before it closes the port. Tab and label clicks load the parameter objects bOP,
 * chnOP and cOP into the page controls, and the export writes all of these objects as key=value
 * text.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    /// <summary>
    /// The serial layer, terminal, buttons and page tabs of this window, written from the
    /// same-named members of its twin Frm894C_S4 (pages 0 basic, 1-4 channels, 5-6 serial ports).
    /// </summary>
    public partial class Frm894D_S3 : Form
    {
        /// <summary>
        /// The click handlers set this before starting a worker, and each worker clears it in its
        /// finally, so a second click while a worker runs returns at once. Opening or closing the
        /// port also clears it. It is static, so every instance of the window shares it.
        /// </summary>
        public static bool isThreadAlive = false;
        /// <summary>
        /// True while the UI thread closes the port or prepares to open it. The receive handler
        /// returns at once while it is set, so no new read starts on a port being closed.
        /// </summary>
        static bool closing = false;
        /// <summary>
        /// Milliseconds AtCmdIsOK waits before it treats an empty receive buffer as no reply.
        /// Opening the port sets it from the baud rate; the initial 1500 applies only until the
        /// first open.
        /// </summary>
        static int mustHaveDataTime = 1500;
        /// <summary>
        /// These are copies of the check boxes, refreshed by every CheckedChanged handler below.
        /// waitReturn marks a command whose reply should appear as one block. While it is set,
        /// text-mode receive stores data without printing it, and the wait methods print the whole
        /// buffer in their finally and clear the flag.
        /// </summary>
        static bool isHexDisplay = false, needDataSource = false, needHexSend = false, needCrc16Check = false, waitReturn = false;
        public delegate void BoolValueChangedHandler(bool newValue);

        /// <summary>
        /// Matches AsynchronousAddRichTextBoxText, so both Printf overloads can marshal it to the
        /// log box's thread through BeginInvoke.
        /// </summary>
        private delegate void ChangeRichTextBoxText(string Data, Color color);

        private delegate string DelegateReadTextBoxText(TextBox Name);
        public delegate void PrintInfodelegate(string str);

        private void BtnSelectPnlSerialPort_Click(object sender, EventArgs e)
        {
            // Shows or hides the port settings panel. Opening the port hides and disables it, and
            // closing the port shows it again.
            PnlSerialPort.Visible = !PnlSerialPort.Visible;
        }

        private void BtnRefreshPort_Click(object sender, EventArgs e)
        {
            // Called directly on the UI thread, as from a click or from the failed-open path in
            // BtnOPenPort_Click. From any other thread, the refresh is queued to the button's
            // thread.
            if (BtnRefreshPort.InvokeRequired)
            {
                BtnRefreshPort.BeginInvoke(new Action(() =>
                {
                    AsynchrousRefreshPort();
                }));
            }
            else
            {
                AsynchrousRefreshPort();
            }
        }

        /// <summary>
        /// Rebuilds the port list from the names the operating system reports.
        /// </summary>
        private void AsynchrousRefreshPort()
        {
            try
            {
                //检查是否含有串口      
                CboPortName.Items.Clear();

                foreach (string sName in SerialPort.GetPortNames())
                {
                    CboPortName.Items.Add(sName);
                    // Because this is set inside the loop, the first port ends up selected once
                    // any port exists. With no ports the index stays -1, which the open handler
                    // rejects with a message.
                    CboPortName.SelectedIndex = 0;
                }
            }
            catch (Exception er)
            {
                // Any failure is written to the log in red instead of being thrown to the click
                // handler.
                Printf("\r\n AsynchrousRefreshPort" + er.Message.ToString());
            }
        }

        private void BtnOPenPort_Click(object sender, EventArgs e)
        {
            // The whole toggle is queued to the UI thread and runs after the click event returns,
            // so the handler itself never blocks.
            BtnOPenPort.BeginInvoke(new Action(() =>
            {
                // If the port is open, this closes it and restores the settings panel. Otherwise
                // it applies the combo box settings and opens the port.
                try
                {
                    //串口打开
                    if (serialPort1.IsOpen)
                    {
                        // Setting closing first stops new receive calls from starting a read.
                        // DoEvents keeps messages pumping until a running handler clears listening
                        // in its finally, and only then does Close run.
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                        isThreadAlive = false;
                        PnlSerialPort.Enabled = true;
                        PnlSerialPort.Visible = true;
                        // Restores the closed-state icon and unlocks the settings panel so a
                        // different port or rate can be chosen.
                        BtnOPenPort.Image = Properties.Resources.软件图标01_16;
                    }
                    else
                    {
                        //串口关闭
                        closing = true;
                        while (listening) Application.DoEvents();
                        // The same wait runs before opening, so a handler still finishing from the
                        // previous session cannot run on the newly configured port.
                        closing = false;

                        // With no port selected, the handler shows a prompt and leaves the port
                        // closed.
                        if (CboPortName.SelectedIndex == -1) { MessageBox.Show("选择一个串口！"); return; }
                        serialPort1.PortName = CboPortName.SelectedItem.ToString();  //串口号
                        serialPort1.BaudRate = Convert.ToInt32(CboBaudrate.SelectedItem);    //波特率
                        // Parity index 0 maps to None, 1 maps to Odd, and any other index maps to
                        // Even.
                        serialPort1.Parity = CboParity.SelectedIndex == 0 ? Parity.None : (CboParity.SelectedIndex == 1 ? Parity.Odd : Parity.Even);
                        serialPort1.DataBits = Convert.ToInt32(CboDataLen.SelectedItem);
                        // Stop bit index 1 gives two stop bits, and any other index gives one.
                        serialPort1.StopBits = CboStopBit.SelectedIndex == 1 ? StopBits.Two : StopBits.One;

                        // Open throws if the port is missing or in use. The catch below then
                        // restores the closed-state UI.
                        serialPort1.Open();
                        MonoSerialEvents.Start(serialPort1);
                        // Slower rates give the device longer to start replying. For example, at
                        // 1200 baud AtCmdIsOK waits 3000 ms before it gives up on an empty buffer,
                        // while at 9600 it waits 1300 ms.
                        switch (serialPort1.BaudRate)
                        {
                            case 2400:
                            case 4800:
                                mustHaveDataTime = 2500;
                                break;

                            case 1200:
                                mustHaveDataTime = 3000;
                                break;

                            default:
                                mustHaveDataTime = 1300;
                                break;
                        }
                        isThreadAlive = false;
                        // While the port is open, the settings panel is disabled and hidden so the
                        // port parameters cannot be changed under an open port.
                        BtnOPenPort.Image = Properties.Resources.图标_39;
                        PnlSerialPort.Enabled = false;
                        PnlSerialPort.Visible = false;
                    }
                }
                catch (Exception er)
                {
                    // On any failure, the handler shows the message, puts the UI back in the
                    // closed state, rebuilds the port list and clears the selection so the user
                    // has to pick a port again.
                    MessageBox.Show("\r\n BtnOPenPort_Click" + er.Message.ToString());
                    BtnOPenPort.Image = Properties.Resources.软件图标01_16;
                    PnlSerialPort.Enabled = true;
                    PnlSerialPort.Visible = true;
                    BtnRefreshPort_Click(sender, e);
                    CboPortName.SelectedIndex = -1;
                    return;
                }
            }));
        }

        /// <summary>
        /// SerialPort raises this event on a worker thread, so all output goes through Printf,
        /// which marshals to the log box.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                try
                {
                    // Returns without reading while the UI thread is closing or reopening the
                    // port.
                    if (closing) return;
                    // Tells the UI thread that a read is in progress. Close waits for this flag to
                    // drop.
                    listening = true;//设置标记，说明我已经开始处理数据
                    // The short pause lets more of a reply arrive, so one read picks up more of
                    // it.
                    Thread.Sleep(10);
                    // Reads everything buffered at this moment. A count of 0 gives an empty array,
                    // so only the prefix and line break are printed in hex mode.
                    int count = serialPort1.BytesToRead;
                    byte[] strValue = new byte[count];
                    serialPort1.Read(strValue, 0, count);
                    if (isHexDisplay == true)
                    {
                        // In hex mode the decoded text is still added to strComRecv, so the wait
                        // methods can still match OK or ERROR.
                        strComRecv += Encoding.Default.GetString(strValue);
                        if (needDataSource) Printf("\r\n->Rx:",color: SystemColors.WindowText);
                        for (int i = 0; i < count; i++)
                        {
                            // Each byte is logged as two hex digits and a space. For example, the
                            // bytes 0x4F 0x4B are logged as "4F 4B ".
                            Printf(strValue[i].ToString("X2") + " ", color: SystemColors.WindowText);
                        }
                        Printf("\r\n", color: SystemColors.WindowText);
                    }
                    else
                    {
                        string dataTemp = Encoding.Default.GetString(strValue);
                        // While a command is waiting for its reply, nothing is printed live. The
                        // wait method prints the collected buffer in one piece afterward.
                        if (waitReturn)
                        {
                        }
                        else
                        {
                            if (needDataSource) Printf("\r\n->Rx" + dataTemp, color: SystemColors.WindowText);
                            else Printf(dataTemp, color: SystemColors.WindowText);
                        }
                        // Text mode appends in both branches, so waiters see the data whether or
                        // not it was printed.
                        strComRecv += dataTemp;
                    }
                }
                catch (Exception ex)
                {
                    Printf(ex.Message.ToString() + "\r\n");
                }
            }
            finally
            {
                // This runs on every exit, including the early return while closing and any
                // exception, so the UI thread's wait loop always ends.
                listening = false;//我用完了，ui可以关闭串口了。

            }
        }

        /// <summary>
        /// Moves the caret to the end and sets the selection color, so AppendText writes Data in
        /// that color without recoloring earlier text.
        /// </summary>
        void AsynchronousAddRichTextBoxText(string Data, Color color)
        {
            textBox_comrev.SelectionStart = textBox_comrev.Text.Length;
            //选中的字符串的长度
            textBox_comrev.SelectionLength = Data.Length;
            textBox_comrev.SelectionColor = color;
            textBox_comrev.AppendText(Data);
        }

        /// <summary>
        /// Off the UI thread, BeginInvoke followed by EndInvoke blocks the caller until the append
        /// has run, so log output keeps the order of the calls. Errors from this overload are shown
        /// in a message box.
        /// </summary>
        private void Printf(string Data, Color color)
        {
            try
            {
                if (textBox_comrev.InvokeRequired)
                {
                   IAsyncResult result= textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Data, color });
                    textBox_comrev.EndInvoke(result);
                }
                else
                {
                    AsynchronousAddRichTextBoxText(Data, color);
                }
            }
            catch (Exception e) { MessageBox.Show("\r\n Printf" + e.Message.ToString()); }
        }

        /// <summary>
        /// Writes Data in red and is used for status and error messages. Errors from this overload
        /// are swallowed without a message.
        /// </summary>
        public void Printf(string Data)
        {
            try
            {
                if (textBox_comrev.InvokeRequired)
                {
                    IAsyncResult result = textBox_comrev.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Data, Color.Red });
                    textBox_comrev.EndInvoke(result);
                }
                else
                {
                    AsynchronousAddRichTextBoxText(Data, Color.Red);
                }
            }
            catch (Exception e) { e.Message.ToString(); }
        }

        /// <summary>
        /// Every CheckedChanged handler copies all five check boxes into the static flags, so
        /// whichever box changes, all flags match the screen afterward. The copy is queued to the
        /// UI thread.
        /// </summary>
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            SendDataFormatIsHex.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = this.HEXDisplay.Checked;
                needHexSend = this.SendDataFormatIsHex.Checked;
            }));
         
        }

        /// <summary>
        /// Hex display affects only later DataReceived calls. Lines already in the log stay as they
        /// were printed.
        /// </summary>
        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            HEXDisplay.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// needDataSource adds the Rx and Tx prefixes to received data, text-mode sends and
        /// SerialPortWrite output.
        /// </summary>
        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            DataSource.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// needCrc16Check affects only the hex send paths, which append two CRC bytes to the frame.
        /// </summary>
        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            CRC16Enable.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        /// <summary>
        /// addNewLine affects only text-mode sends in BtnSend_Click, which append CR LF before
        /// encoding.
        /// </summary>
        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            checkBox_newline.BeginInvoke(new Action(() =>
            {
                addNewLine = checkBox_newline.Checked;
                needCrc16Check = CRC16Enable.Checked;
                needDataSource = DataSource.Checked;
                isHexDisplay = HEXDisplay.Checked;
                needHexSend = SendDataFormatIsHex.Checked;
            }));
        }

        private void BtnClearLog_Click(object sender, EventArgs e)
        {
            textBox_comrev.BeginInvoke(new Action(() =>
            {
                // Clears only the display. strComRecv keeps whatever it had collected.
                textBox_comrev.Text = "";
            }));
        }

        private void BtnSend_Click(object sender, EventArgs e)
        {
            BtnSend.BeginInvoke(new Action(() =>
            {
                try
                {
                    // Clears waitReturn so replies to a manual send are printed as they arrive
                    // instead of being held for a wait method.
                    waitReturn = false;
                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }
                    // In hex mode the box must hold hex digits, which ButtonSendHexData checks and
                    // converts.
                    if (needHexSend)
                    {
                        ButtonSendHexData();
                    }
                    else
                    {
                        // The typed text is re-encoded from UTF-8 to GB2312, so Chinese characters
                        // go out as GB2312 byte pairs, while ASCII such as "AT" stays as 0x41
                        // 0x54.
                        Encoding gb2312 = Encoding.GetEncoding("GB2312");
                        byte[] datas;

                        if (addNewLine)
                        {
                            datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(textBox_comsend.Text + "\r\n"));
                        }
                        else
                        {
                            datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(textBox_comsend.Text));
                        }
                        // The encoded bytes are written, including the optional CR LF.
                        serialPort1.Write(datas, 0, datas.Length);
                        if (needDataSource)
                        {
                            // The log shows the typed text, not the encoded bytes, and without the
                            // added CR LF.
                            Printf("\r\nTx->" + textBox_comsend.Text, SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(textBox_comsend.Text, SystemColors.WindowText);
                        }
                    }
                }
                catch (Exception exc)
                {
                    Printf("\r\n ButtonSendClick" + exc.Message.ToString());
                }
            }));
        }

        /// <summary>
        /// Sends the send box contents as binary after checking that they form whole hex pairs. An
        /// optional CRC16 is appended, and the sent frame is always logged as hex with a "&lt;-Tx:"
        /// prefix.
        /// </summary>
        private void ButtonSendHexData()
        {
            try
            {
                Encoding gb2312 = Encoding.GetEncoding("GB2312");
                // Spaces and line breaks are removed, so "01 03\r\n00 00" becomes "01030000"
                // before the checks.
                string inputText = textBox_comsend.Text.Replace(" ", "").Replace("\r", "").Replace("\n", "");
                // After GB2312 conversion, any non-ASCII character becomes bytes outside the hex
                // ranges and fails the check below.
                byte[] datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(inputText));

                // Every output byte needs two digits, so an odd count is rejected. For example,
                // "123" is rejected before anything is sent.
                if (datas.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                // Each byte must be 0-9, A-F or a-f. The first other byte prints the prompt and
                // ends the send.
                for (int i = 0; i < datas.Length; i++)
                {
                    if ('0' <= datas[i] && datas[i] <= '9' ||
                        'A' <= datas[i] && datas[i] <= 'F' ||
                        'a' <= datas[i] && datas[i] <= 'f')
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }

                // dataHex holds the bytes that are written and logged below.
                byte[] dataHex = MyConvert.StringToHex(datas, datas.Length);
                if (needCrc16Check)
                {
                    // The CRC covers the data bytes only, and it is appended low byte first. For
                    // example, a CRC of 0x1234 adds 0x34 and then 0x12.
                    int crc16 = MyConvert.Crc16(dataHex, dataHex.Length);
                    int hexLen = dataHex.Length + 2;
                    byte[] dataHexAdd = new byte[hexLen];
                    dataHex.CopyTo(dataHexAdd, 0);
                    dataHexAdd[hexLen - 2] = (byte)(crc16 & 0xFF);
                    dataHexAdd[hexLen - 1] = (byte)(crc16 >> 8);

                    // The frame with the CRC is written, then logged byte by byte as hex, whatever
                    // the needDataSource setting.
                    serialPort1.Write(dataHexAdd, 0, dataHexAdd.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHexAdd.Length; i++)
                    {
                        Printf(dataHexAdd[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    // Without the CRC option, the converted bytes are sent and logged unchanged.
                    serialPort1.Write(dataHex, 0, dataHex.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHex.Length; i++)
                    {
                        Printf(dataHex[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception exc)
            {
                Printf("\r\nButtonSendHexData" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Does the same checks, optional CRC and logging as ButtonSendHexData, but for the given
        /// string. It strips only spaces and one trailing CR LF, so a line break inside the string
        /// fails the hex check.
        /// </summary>
        private void ButtonSendHexDataKey(string str)
        {
            try
            {
                Encoding gb2312 = Encoding.GetEncoding("GB2312");
                string inputText = str.Replace(" ", "");
                if (inputText.EndsWith("\r\n"))
                    inputText = inputText.Substring(0, inputText.Length - 2);
                byte[] datas = Encoding.Convert(Encoding.UTF8, gb2312, Encoding.UTF8.GetBytes(inputText));

                if (datas.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！\r\n");
                    return;
                }
                for (int i = 0; i < datas.Length; i++)
                {
                    if ('0' <= datas[i] && datas[i] <= '9' ||
                        'A' <= datas[i] && datas[i] <= 'F' ||
                        'a' <= datas[i] && datas[i] <= 'f')
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！\r\n");
                        return;
                    }
                }

                byte[] dataHex = MyConvert.StringToHex(datas, datas.Length);
                if (needCrc16Check)
                {
                    int crc16 = MyConvert.Crc16(dataHex, dataHex.Length);
                    int hexLen = dataHex.Length + 2;
                    byte[] dataHexAdd = new byte[hexLen];
                    dataHex.CopyTo(dataHexAdd, 0);
                    dataHexAdd[hexLen - 2] = (byte)(crc16 & 0xFF);
                    dataHexAdd[hexLen - 1] = (byte)(crc16 >> 8);

                    serialPort1.Write(dataHexAdd, 0, dataHexAdd.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHexAdd.Length; i++)
                    {
                        Printf(dataHexAdd[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    serialPort1.Write(dataHex, 0, dataHex.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < dataHex.Length; i++)
                    {
                        Printf(dataHex[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception exc)
            {
                Printf("\r\nButtonSendHexData" + exc.Message.ToString());
            }
        }

        private bool SerialPortWrite(string text, bool isCmd)
        {
            try
            {
                // The Tx prefix is printed before the open check, so it appears even when the
                // write is then refused.
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                // A command containing '=' sets waitReturn, so its reply is held and printed in
                // one piece by the wait method that follows.
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                // The buffer is emptied before writing, so the following wait matches only this
                // command's reply.
                strComRecv = "";
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (isCmd)
                {
                    // For a command, CR LF is appended. For example, "ATO" goes out as "ATO\r\n"
                    // and is logged with one more line break after it.
                    text += "\r\n";
                }
                if (serialPort1.IsOpen)
                {
                    // Write(string) encodes with the port's Encoding setting rather than the
                    // GB2312 used by the send button.
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Printf("\r\n SerialPortWrite error" + exc.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Same as the private overload, but with no CR LF added. The caller must include any line
        /// ending the device needs.
        /// </summary>
        public bool SerialPortWrite(string text)
        {
            try
            {
                if (needDataSource)
                {
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                }
                if (text.IndexOf("=") != -1)
                {
                    waitReturn = true;
                }
                strComRecv = "";
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return false;
                }
                if (serialPort1.IsOpen)
                {
                    serialPort1.Write(text);
                    Printf(text + "\r\n", SystemColors.WindowText);
                }
                else
                {
                    return false;
                }
                return true;
            }
            catch (Exception exc)
            {
                Printf("\r\n SerialPortWrite error" + exc.Message.ToString());
                return false;
            }
        }

        /// <summary>
        /// Polls strComRecv every 10 ms until cmpStr appears anywhere in it, the time runs out or
        /// the port closes. For example, 2500 ms gives up to 250 checks.
        /// </summary>
        private bool WaitStr(string cmpStr, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    millisecond -= 10;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    if (!serialPort1.IsOpen)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n WaitStr error" + exc.ToString());
                return false;
            }
            finally
            {
                // Prints the held reply once: red if it contains ERROR, green if it contains OK,
                // otherwise in the normal color. ERROR is checked first, so a buffer with both is
                // shown in red.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// Same as WaitStr, but either string counts as a match. GointoAT uses this so that an
        /// ERROR reply also shows the device is answering commands.
        /// </summary>
        private bool WaitStr(string cmpStr1, string cmpStr2, int millisecond)
        {
            try
            {
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    millisecond -= 10;
                    if ((strComRecv.IndexOf(cmpStr1) >= 0) || (strComRecv.IndexOf(cmpStr2) >= 0))
                    {
                        return true;
                    }
                    if (!serialPort1.IsOpen)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n WaitStr error" + exc.ToString());
                return false;
            }
            finally
            {
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// Returns true as soon as cmpStr appears and false as soon as ERROR appears. Until
        /// mustHaveDataTime has passed, only a closed port ends the wait early.
        /// </summary>
        public bool AtCmdIsOK(string cmpStr, int millisecond)
        {
            try
            {
                int wait = 0;
                int oldLen = 0;
                int waitLen = 0;
                while (millisecond > 0)
                {
                    Thread.Sleep(10);
                    wait += 10;
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    else if (strComRecv.IndexOf("ERROR") >= 0)
                    {
                        return false;
                    }
                    else
                    {
                        // After the first-reply window, an empty buffer means no answer. Otherwise
                        // the method keeps waiting only while the buffer keeps growing. For
                        // example, at 9600 baud, an echo with no OK stops growing and the method
                        // returns false about 1.5 s after the write.
                        if (wait > mustHaveDataTime)
                        {
                            if (strComRecv.Length == 0)
                            {
                                return false;
                            }
                            else
                            {
                                if (oldLen == strComRecv.Length)
                                {
                                    // The method gives up after 21 polls in a row (about 210 ms)
                                    // without new data.
                                    if (++waitLen > 20) return false;
                                }
                                else
                                {
                                    oldLen = strComRecv.Length;
                                    waitLen = 0;
                                }
                            }
                        }
                        else
                        {
                            if (!serialPort1.IsOpen)
                            {
                                return false;
                            }
                            // Records the length during the first window, so growth is measured
                            // from where the buffer stood when that window ended.
                            oldLen = strComRecv.Length;
                        }
                    }
                }
                return false;
            }
            catch (ThreadAbortException)
            {
                return false;
            }
            catch (Exception exc)
            {
                Printf("\r\n AtCmdIsOK error" + exc.ToString());
                return false;
            }
            finally
            {
                // Prints a held reply with the same color rules as WaitStr.
                if (waitReturn)
                {
                    waitReturn = false;
                    if (strComRecv.IndexOf("ERROR") > -1)
                    {
                        Printf(strComRecv);
                    }
                    else if (strComRecv.IndexOf("OK") > -1)
                    {
                        Printf(strComRecv, System.Drawing.Color.Lime);
                    }
                    else
                    {
                        Printf(strComRecv, SystemColors.WindowText);
                    }
                }
            }
        }

        /// <summary>
        /// 设置参数配置，比较返回
        /// </summary>
        private bool SetParmeter(string cmdStr)
        {
            // cmdStr is sent exactly as given, with no CR LF added, and the method reports whether
            // AtCmdIsOK saw OK. A command containing '=' also has its reply printed after the
            // wait.
            SerialPortWrite(cmdStr);
            if (!AtCmdIsOK("OK", 2000))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Closes the port with the same wait on listening and aborts any running worker. It then
        /// closes the window with isChooseTool set, so the start window opens instead of the
        /// process ending.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                    isThreadAlive = false;
                }
                // A null thread means no worker was ever started, so there is nothing to abort.
                // The finally still closes the window.
                if (myThread == null)
                {
                    isChooseTool = true;
                    return;
                }
                if (myThread.IsAlive)
                {
                    isChooseTool = true;
                    myThread.Abort();
                }
                isChooseTool = true;
            }
            catch (Exception exc)
            {
                MessageBox.Show("\r\n button1_Click" + exc.Message.ToString());
            }
            finally
            {
                // Runs even after an error, so the window always closes.
                this.Close();
            }
        }

        private void Frm894D_S3_FormClosing(object sender, FormClosingEventArgs e)
        {
            // When isChooseTool is still false, closing the window ends the whole process. When it
            // is true, a new start window is shown instead.
            if (this.isChooseTool == false)
            {
                Environment.Exit(0);
            }
            else
            {
                InitForm mainFrm = new InitForm();
                mainFrm.Show();
            }
        }

        private void Taobao_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens a fixed web page with the system's default handler. Failures are logged in
                // red instead of shown in a dialog.
                System.Diagnostics.Process.Start("https://shop.example");
            }
            catch (Exception exc)
            {
                Printf("\r\n Taobao_Click" + exc.Message.ToString());
            }
        }

        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows a fixed support contact message.
                MessageBox.Show("请添加微信号：support0001 \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception exc)
            {
                Printf("\r\n FAE_Click" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// First sends "+++" with no line ending and waits 2.5 s for OK. If none arrives, it sends
        /// "+++" with CR LF and accepts OK or ERROR within another 2.5 s, so it can take about 5 s
        /// in the worst case.
        /// </summary>
        private bool GointoAT()
        {
            try
            {
                // "+++" contains no '=', so waitReturn is set here to have each reply printed as a
                // block.
                waitReturn = true;
                SerialPortWrite("+++", false);
                if (WaitStr("OK", 2500))
                {
                    return true;
                }
                else
                {
                    waitReturn = true;
                    SerialPortWrite("+++", true);
                    if (WaitStr("OK", "ERROR", 2500))
                    {
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
            finally
            {
                // Clears the flag on every exit, so a later manual send prints its replies live.
                if (waitReturn) waitReturn = false;
            }
        }

        private void GetIntoAtModeFunction()
        {
            try
            {
                if (GointoAT())
                {
                    // On success the log line is green, and uart1 and uart2 are set to 1 and 2.
                    Printf("\r\n已经进入AT模式\r\n", Color.Lime);
                    uart1 = 1;
                    uart2 = 2;
                }
                else
                {
                    Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
                }
            }
            catch (ThreadAbortException TAEx)
            {
                // An abort from button1_Click ends the worker quietly, and the finally still
                // clears isThreadAlive.
                TAEx.Message.ToString();
            }
            catch (Exception exc)
            {
                Printf("\r\n GetIntoAtModeFunction error" + exc.ToString());
            }
            finally
            {
                // Lets the configuration buttons start a new worker.
                isThreadAlive = false;
            }
        }

        private void Enter_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks are ignored while any configuration worker runs.
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                // The flag is set before Start, so a quick second click is refused even before the
                // thread begins. myThread is kept so button1_Click can abort it.
                isThreadAlive = true;
                myThread = new System.Threading.Thread(GetIntoAtModeFunction);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Enter_Config_Click error " + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Sends AT&amp;F. If no OK comes back, the device may not be in command mode, so the
        /// worker enters it with GointoAT and retries once.
        /// </summary>
        private void FactoryFunction()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // AT&F has no '=', so waitReturn is set by hand to have the reply printed after
                // the wait.
                waitReturn = true;
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 恢复出厂设置 成功 \r\n", Color.Lime);
                }
                else
                {
                    waitReturn = true;
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n恢复出厂设置 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n恢复出厂设置 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n恢复出厂设置 失败\r\n");
                    }
                }
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Starts FactoryFunction on a worker, with the same guards as Enter_Config_Click.
        /// </summary>
        private void Reset_Fac_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new System.Threading.Thread(FactoryFunction);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Reset_Fac_Click" + exc.ToString());
            }
        }

        /// <summary>
        /// Sends ATO to leave command mode. If that fails, the worker enters command mode with
        /// GointoAT and sends ATO once more.
        /// </summary>
        private void ExitAtMode()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                waitReturn = true;
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 进入透传状态 成功 \r\n", Color.Lime);
                }
                else
                {
                    waitReturn = true;
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("ATO", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n进入透传状态 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n进入透传状态 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入进入透传状态请检查串口信息 重启出现AT Ready后在进行操作\r\n进入透传状态 失败\r\n");
                    }
                }
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        private void Exit_Config_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                // Starts ExitAtMode on a worker, with the same guards as the other configuration
                // buttons.
                myThread = new System.Threading.Thread(ExitAtMode);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Reset_Fac_Click" + exc.ToString());
            }
        }

        private void Restart_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                // Starts RestartSyastem on a worker, with the same guards as the other
                // configuration buttons.
                myThread = new System.Threading.Thread(RestartSyastem);
                myThread.Start();
            }
            catch (Exception exc)
            {
                Printf("\r\n Restart_Click error" + exc.ToString());
            }
        }

        /// <summary>
        /// Sends AT+CFUN=1,1. If no OK comes back, the worker enters command mode and tries once
        /// more. The command contains '=', so SerialPortWrite sets waitReturn itself.
        /// </summary>
        private void RestartSyastem()
        {
            try
            {
                if (!serialPort1.IsOpen)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                SerialPortWrite("AT+CFUN=1,1", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n 设备重启 成功 \r\n",Color.Lime);
                }
                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n设备重启 成功\r\n", Color.Lime);
                        }
                        else
                        {
                            Printf("\r\n设备重启 失败\r\n");
                        }
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作\r\n\r\n设备重启 失败\r\n");
                    }
                }
            }
            catch (Exception exc)
            {
                Printf("\r\n RestartSyastem error" + exc.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Copies the page now shown back into its object: page 0 into bOP, pages 1-4 into
        /// chnOP[index - 1] and pages 5-6 into cOP[index - 5].
        /// </summary>
        private void GetNowParameter(int index)
        {
            // Any index outside 0-6 leaves all three objects unchanged.
            switch (index)
            {
                case 0:
                    bOP = UC894DBasic.GetControl();
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                    chnOP[index - 1] = UC894DChannel.GetControl();
                    break;
                case 5:
                case 6:
                    cOP[index - 5] = UC894DCollect.GetControl();
                    break;
            }
        }

        private void LblBasicInfo_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(0);
        }

        private void LblUart1_Click(object sender, EventArgs e)
        {
            RefreshFrm894D(1);
        }

        private void LblUart2_Click(object sender, EventArgs e)
        {
            // The second serial port's group of pages starts at channel 3, so this label opens
            // page 3.
            RefreshFrm894D(3);
        }

        // Channels 1-2 and collect page 5 belong to 串口1, channels 3-4 and page 6 to 串口2; the
        // socket and collect labels stay on the serial port now shown.
        private void LblSocket1_Click(object sender, EventArgs e)
        {
            RefreshFrm894D((frmIndex == 3 || frmIndex == 4 || frmIndex == 6) ? 3 : 1);
        }

        private void LblSocket2_Click(object sender, EventArgs e)
        {
            RefreshFrm894D((frmIndex == 3 || frmIndex == 4 || frmIndex == 6) ? 4 : 2);
        }

        private void LblCollect_Click(object sender, EventArgs e)
        {
            RefreshFrm894D((frmIndex == 3 || frmIndex == 4 || frmIndex == 6) ? 6 : 5);
        }

        private void BtnBasic_Click(object sender, EventArgs e)
        {
            // The main tabs open fixed pages: basic is 0, the network tab starts at channel 1, and
            // the collect tab starts at serial port page 5.
            RefreshFrm892C(0);
        }

        private void BtnNet_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(1);
        }

        private void BtnCollect_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(5);
        }

        // Sub1 and Sub2 are the first two channels on the network tab and the two serial ports
        // on the collect tab (pages 5 and 6).
        private void BtnSub1_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(frmIndex > 4 ? 5 : 1);
        }

        private void BtnSub2_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(frmIndex > 4 ? 6 : 2);
        }

        private void BtnSub3_Click(object sender, EventArgs e)
        {
            // Sub3 and Sub4 are shown only on the network tab, so they always open channels 3 and
            // 4.
            RefreshFrm892C(3);
        }

        private void BtnSub4_Click(object sender, EventArgs e)
        {
            RefreshFrm892C(4);
        }

        /// <summary>
        /// 导出参数: writes the parameters, with the page now shown, as the text that
        /// ConvertStringToControl reads back.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Copies the page now shown back into its object first, so the export includes
                // edits that have not yet been stored.
                GetNowParameter(frmIndex);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // Cancelling the dialog shows the failure message and writes nothing.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is written in the system default ANSI encoding.
                    System.IO.File.WriteAllText(saveFileDialog.FileName, ConvertControlToString(), Encoding.Default);
                    MessageBox.Show("导出成功！");
                }
                else
                    MessageBox.Show("导出失败！");
            }
            catch (Exception exc)
            {
                printInfo("\r\n button3_Click" + exc.Message.ToString());
            }
        }

        /// <summary>
        /// Builds the whole parameter set as CR LF lines of the form key=value, with values joined
        /// by commas. Basic data comes first, then each collect port, the data points and each
        /// network channel. Some fields break onto their own following lines, so a reader must take
        /// lines in this exact order.
        /// </summary>
        private string ConvertControlToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("工具名称=LTE-892C-S3\r\n");
            sb.Append("产品信息=" + bOP.TxtDeviceId + "," + bOP.TxtVersion + "," + bOP.TxtIMEI + "," + bOP.TxtICCID + "," + bOP.TxtIMSI + "," + bOP.TxtCSQ + "\r\n");
            sb.Append("网络保活参数=" + bOP.TxtRelinkTime + "," + bOP.TxtDsctime + "," + bOP.TxtPortTime + "," + bOP.TxtAckTime + "," + bOP.TxtRestTime + "\r\n");
            sb.Append("APN参数=" + bOP.TxtApnPoint + "\r\n");
            // The certificate line is written only when the basic object has the SSL option.
            if (bOP.HaveSSL)
            {
                sb.Append("加密证书=" + bOP.CboCertificateChannel + "," + bOP.TxtCaCrt + "," + bOP.TxtClientCrt + "," + bOP.TxtClientKeyCrt + "," + bOP.TxtClientPwd + "\r\n");
            }
            sb.Append("其它参数=" + bOP.CboCacheSaveMode + "," + bOP.CboChannelProcotol + "," + bOP.CboATReadyReport + "," + bOP.CboConnectReport + "," + bOP.CboRCmdCloudEn + "\r\n");
            // Each collect port writes its serial, collect mode and poll lines, tagged with the
            // port number starting at 1.
            for (int i = 0; i < cNum; i++)
            {
                sb.Append("串口参数=" + (i + 1) + "," + cOP[i].CboBaudrate + "," + cOP[i].CboDataLen + "," + cOP[i].CboStopBit + "," + cOP[i].CboParity + "," + cOP[i].TxtPacketTime + "," + cOP[i].TxtPacketLen + "\r\n");
                sb.Append("采集设置=" + (i + 1) + "," + cOP[i].CboCollectMode + "\r\n");
                sb.Append("自定义轮询定时上报=" + (i + 1) + "," + cOP[i].TxtPollTime);
                for (int j = 0; j < 20; j++)
                {
                    // Each of the 20 poll entries is one line of the form "en,str,crc", with the
                    // flags as 1 or 0. For example, an enabled entry with CRC is written as 1, its
                    // string and 1.
                    sb.Append("\r\n" + (cOP[i].en[j] ? 1 : 0) + "," + cOP[i].str[j] + "," + (cOP[i].crc[j] ? 1 : 0));
                }
                sb.Append("\r\n");
                sb.Append("数据点采集JSON上报=" + (i + 1) + "," + cOP[i].CboJsonPacketMode + "," + cOP[i].TxtPubTime + "," + cOP[i].TxtAskInterval + "\r\n");
            }
            // The data point keys carry no port number; the import fills them from port 1's
            // enabled points, moved to the front as the write to the device does.
            cOP[0].ArrangedPArry();
            // Counts the enabled points from the front, up to 128, and stops at the first disabled
            // point.
            int enNum = 0;
            while (enNum < 128 && cOP[0].dpA[enNum].CboEn == 1)
            {
                enNum++;
            }
            sb.Append("数据点使能数量=" + enNum + "\r\n");
            for (int j = 0; j < enNum; j++)
            {
                DataPointClass_S4 dp = cOP[0].dpA[j];
                // Point keys are numbered from 1, so the first point's keys start with 数据点1.
                string k = "数据点" + (j + 1);
                sb.Append(k + "使能数据点=" + dp.CboEn + "\r\n" + k + "数据格式=" + dp.CboDFormat + "\r\n" + k + "字节顺序=" + dp.CboDOrder + "\r\n");
                sb.Append(k + "寄存器地址=" + dp.TxtRAddr + "\r\n" + k + "数据类型=" + dp.CboIsQuoto + "\r\n" + k + "数据倍率=" + dp.CboMult + "\r\n");
                sb.Append(k + "功能码=" + dp.CboFNum + "\r\n" + k + "从站地址=" + dp.TxtSAddr + "\r\n" + k + "数据来源=" + dp.CboDFrom + "\r\n");
                sb.Append(k + "查询超时=" + dp.TxtNextDelay + "\r\n" + k + "关键字=" + dp.TxtKeyStr + "\r\n" + k + "数据单位=" + dp.TxtUinit + "\r\n" + k + "手动输入=" + dp.uIputStr + "\r\n");
            }
            // One block of lines per network channel, each tagged with the channel number followed
            // by a comma.
            for (int i = 0; i < chanNum; i++)
            {
                string n = (i + 1).ToString() + ",";
                uc894C_S4ChannelClass c = chnOP[i];
                sb.Append("工作模式=" + n + c.CboWorkMode + "," + c.CboDeputyEn + "," + c.CboSSL + "\r\n");
                // The target IP goes on its own line after the protocol and port. The backup
                // server instead puts its port on the following line.
                sb.Append("目标服务器=" + n + c.CboIsUdp + "," + c.TxtTcpPort + "\r\n" + c.TxtTcpIp + "\r\n");
                sb.Append("备用服务器参数=" + n + c.Cbo2IsUdp + "," + c.Txt2TcpIp + "\r\n" + c.Txt2TcpPort + "\r\n");
                sb.Append("MQTT连接参数=" + n + c.TxtMqttIp + "\r\n" + c.TxtMqttPort + "," + c.TxtMqttUName + "," + c.TxtMqttUPwd + "," + c.TxtMqttClient + "\r\n");
                sb.Append("备用MQTT连接参数=" + n + c.TxtDeputyMqttIp + "\r\n" + c.TxtDeputyMqttPort + "," + c.TxtDeputyMqttUName + "," + c.TxtDeputyMqttUPwd + "," + c.TxtDeputyMqttClientId + "\r\n");
                sb.Append("云参数=" + n + c.TxtDtuId + "," + c.TxtDtuPwd + "\r\n");
                sb.Append("HTTP参数=" + n + c.CboIsGet + "," + c.TxtHttpUrl + "," + c.CboIsReturnHead + "," + c.CboIsKeepLink + "," + c.TxtHttpHead + "\r\n");
                sb.Append("阿里云直连=" + n + c.TxtAlyProductKey + "," + c.TxtAlyDeviceSecret + "," + c.TxtAlyDeviceName + "," + c.TxtAlyRegionId + "," + c.CboAlyServerMode + "\r\n" + c.TxtAlyIp + "\r\n" + c.TxtAlyPort + "\r\n");
                sb.Append("ONENET直连=" + n + c.TxtOneNetUName + "," + c.TxtOneNetClientId + "," + c.TxtOneNetProductKey + "," + c.CboOneNetServerMode + "\r\n" + c.TxtOneNetIp + "\r\n" + c.TxtOneNetPort + "\r\n");
                sb.Append("订阅参数=" + n);
                for (int j = 0; j < 5; j++)
                {
                    // Writes five subscribe flag and topic pairs, with commas between them and CR
                    // LF after the fifth.
                    sb.Append(c.CboSub[j] + "," + c.TxtSTopic[j] + (j < 4 ? "," : "\r\n"));
                }
                // Writes two publish flag and topic pairs, then two split flag and string pairs.
                sb.Append("推送参数=" + n + c.CboPub[0] + "," + c.TxtPTopic[0] + "," + c.CboPub[1] + "," + c.TxtPTopic[1] + "," + c.CboPubDivision[0] + "," + c.TxtPubDivisionStr[0] + "," + c.CboPubDivision[1] + "," + c.TxtPubDivisionStr[1] + "\r\n");
                sb.Append("协议参数=" + n + c.TxtMqttHeart + "," + c.CboCleanssion + "," + c.CboPubRetain + "," + c.CboTopicFilter + "\r\n");
                sb.Append("遗嘱参数=" + n + c.TxtWillTopic + "," + c.TxtWillMessage + "," + c.CboWillQos + "," + c.CboWillRetain + "\r\n");
                sb.Append("注册包=" + n + c.CboRegistSendMode + "," + c.CboRegistInfo + "," + c.CboRegistIsHex + "," + c.TxtRegistData + "\r\n");
                sb.Append("心跳包=" + n + c.TxtHeartData + "," + c.CboHeartIsHex + "," + c.TxtHeartTime + "\r\n");
                sb.Append("数据转换=" + n + c.CboTcpModbus + "," + c.CboServerHex + "\r\n");
                sb.Append("WEBSOCKET参数=" + n + c.HTTPURL2 + "," + c.CboWebFormat + "\r\n");
            }
            return sb.ToString();
        }

        // The window's resources go with it; closing the port lets the next window open it.
        private void Frm894D_S3_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (serialPort1.IsOpen)
            {
                closing = true;
                // Unlike the close button, this does not wait on listening before closing.
                serialPort1.Close();
                closing = false;
            }
        }

        /// <summary>
        /// For pages 0-6, highlights the main tab, shows and labels the sub buttons, shows one of
        /// the three page controls and loads it from its object. It only loads; copying the page
        /// being left back into its object is not done here.
        /// </summary>
        private void RefreshFrm892CFunction(int index)
        {

            switch (index)
            {
                case (0):
                    {
                        BtnBasic.BackColor = SystemColors.ActiveCaption;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.Control;
                        // The basic page has no sub pages, so all four sub buttons are hidden.
                        BtnSub1.Visible = false;
                        BtnSub2.Visible = false;
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        UC894DBasic.Visible = true;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = false;
                        UC894DBasic.RefreshControl(bOP);
                    }
                    break;
                case (1):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.ActiveCaption;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.Control;
                        // The network tab relabels the sub buttons as channels, because the same
                        // buttons are used as serial port buttons on the collect tab.
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[0]);
                    }
                    break;
                case (2):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.ActiveCaption;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.Control;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[1]);
                    }
                    break;
                case (3):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.ActiveCaption;
                        BtnSub4.BackColor = SystemColors.Control;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[2]);
                    }
                    break;
                case (4):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.ActiveCaption;
                        BtnCollect.BackColor = SystemColors.Control;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = true;
                        BtnSub4.Visible = true;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub3.BackColor = SystemColors.Control;
                        BtnSub4.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Text = "网络通道1";
                        BtnSub2.Text = "网络通道2";
                        BtnSub3.Text = "网络通道3";
                        BtnSub4.Text = "网络通道4";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = true;
                        UC894DCollect.Visible = false;
                        UC894DChannel.RefreshControl(chnOP[3]);
                    }
                    break;
                case (5):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        // On the collect tab only two sub buttons are shown. Sub3 and Sub4 are
                        // hidden and keep their old colors.
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        BtnSub1.BackColor = SystemColors.ActiveCaption;
                        BtnSub2.BackColor = SystemColors.Control;
                        BtnSub1.Text = "串口1";
                        BtnSub2.Text = "串口2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        // For example, index 5 highlights the collect tab and 串口1 and loads
                        // cOP[0]; index 6 highlights 串口2 and loads cOP[1].
                        UC894DCollect.RefreshControl(cOP[0]);
                    }
                    break;
                case (6):
                    {
                        BtnBasic.BackColor = SystemColors.Control;
                        BtnNet.BackColor = SystemColors.Control;
                        BtnCollect.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Visible = true;
                        BtnSub2.Visible = true;
                        BtnSub3.Visible = false;
                        BtnSub4.Visible = false;
                        BtnSub1.BackColor = SystemColors.Control;
                        BtnSub2.BackColor = SystemColors.ActiveCaption;
                        BtnSub1.Text = "串口1";
                        BtnSub2.Text = "串口2";
                        UC894DBasic.Visible = false;
                        UC894DChannel.Visible = false;
                        UC894DCollect.Visible = true;
                        UC894DCollect.RefreshControl(cOP[1]);
                    }
                    break;
            }
            // Records the page, which GetNowParameter and the label and sub-button handlers read.
            // An index outside 0-6 changes this value but no control.
            frmIndex = index;
        }
    }
}
