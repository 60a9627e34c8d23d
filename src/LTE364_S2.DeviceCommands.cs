/*
 * Lets worker threads update and read Windows Forms controls, opens and closes the serial port,
 * and sends AT commands or raw text and hex data to a serial device. The marshalling helpers check
 * InvokeRequired and hand the work to the control's UI thread with BeginInvoke; only the rich-text
 * append and the two read helpers wait for the result with EndInvoke. OpenSerialPort toggles the
 * port and derives the AT reply timeouts from the baud rate. Each command button checks the shared
 * static isThreadAlive and isSerialPortOpen flags, sets isThreadAlive and starts one worker
 * thread. The worker writes commands through SerialPortWrite, waits for replies with AtCmdIsOK,
 * and clears isThreadAlive in its finally block. The checkbox handlers copy their states into
 * static flags that the send path reads.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Diagnostics;
using System.Threading;
using System.IO.Ports;
using System.Drawing;
using TALVEBEX.Properties;


namespace TALVEBEX
{
    public partial class LTE364_S2 : Form
    {

        #region 多线程 委托 读/写控件
        /// <summary>
        /// Signature matches AsynchrounousLoadButtonImage, so BeginInvoke can queue the image
        /// assignment onto the label's UI thread.
        /// </summary>
        private delegate void DelegateLoadLabelImage(Label name, Bitmap imageName);
        /// <summary>
        /// Sets a label image from any thread. Off the UI thread the assignment is only queued and
        /// the method returns at once, so the image may not have changed yet on return; any
        /// exception is swallowed.
        /// </summary>
        public void LoadLabelImage(Label name, Bitmap imageName)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    // There is no EndInvoke here, so an exception raised inside the queued call is
                    // not reported back to this caller.
                    name.BeginInvoke(new DelegateLoadLabelImage(AsynchrounousLoadButtonImage), new object[] { name, imageName });
                }
                else name.Image = imageName;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Runs on the UI thread as the BeginInvoke target of LoadLabelImage.
        /// </summary>
        private void AsynchrounousLoadButtonImage(Label name, Bitmap imageName)
        {
            try
            {
                name.Image = imageName;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Delegate type used by LoadButtonEnabled to queue AsynchrounousChangeButtonEnabled.
        /// </summary>
        delegate void DelegateChangeButtonEnabled(Button Name, bool Enabled);
        /// <summary>
        /// Enables or disables a button from any thread, using the same queued, non-waiting pattern
        /// as LoadLabelImage.
        /// </summary>
        public void LoadButtonEnabled(Button Name, bool Enabled)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new DelegateChangeButtonEnabled(AsynchrounousChangeButtonEnabled),
                        new object[] { Name, Enabled });

                }
                else
                    Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Delegate type used by LoadLabelEnabled to queue AsynchrounousChangeLabelEnabled.
        /// </summary>
        delegate void DelegateChangeLabelEnabled(Label Name, bool Enabled);
        /// <summary>
        /// UI-thread target of LoadLabelEnabled.
        /// </summary>
        private void AsynchrounousChangeLabelEnabled(Label Name, bool Enabled)
        {
            try
            {
                Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Enables or disables a label from any thread. StartGetParam uses it to grey out button1
        /// during a read and restore it afterwards.
        /// </summary>
        public void LoadLabelEnabled(Label Name, bool Enabled)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new DelegateChangeLabelEnabled(AsynchrounousChangeLabelEnabled),
                        new object[] { Name, Enabled });

                }
                else
                    Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// UI-thread target of LoadButtonEnabled.
        /// </summary>
        private void AsynchrounousChangeButtonEnabled(Button Name, bool Enabled)
        {
            try
            {
                Name.Enabled = Enabled;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Shared by AddRichTextBoxText and BlockingLoadRichTextBoxText. Both of their targets take
        /// the box, the text and a colour.
        /// </summary>
        delegate void ChangeRichTextBoxText(RichTextBox Name, string Data, Color color);
        /// <summary>
        /// Appends coloured text to a RichTextBox. Unlike the enable and visibility helpers, the
        /// cross-thread path waits with EndInvoke, so a worker continues only after its text has
        /// been appended and successive log lines keep their order.
        /// </summary>
        public void AddRichTextBoxText(RichTextBox Name, string Data, System.Drawing.Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult ar = Name.BeginInvoke(new ChangeRichTextBoxText(AsynchronousAddRichTextBoxText), new object[] { Name, Data, color });
                    // The worker stays blocked here until the UI thread has processed the queued
                    // append.
                    Name.EndInvoke(ar);
                }
                else
                {
                    // Moving the selection to the current end makes the colour set next apply to
                    // the text appended there. For example, with 10 characters already present the
                    // selection starts at 10, and only the new text takes the colour.
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;    //设置选中文本长度
                    Name.SelectionColor = color;        //设置选中文本颜色
                    Name.AppendText(Data);                  //在RichTextBox1中添加文本
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// UI-thread target of AddRichTextBoxText. The steps are the same as the direct branch
        /// above.
        /// </summary>
        private void AsynchronousAddRichTextBoxText(RichTextBox Name, string Data, System.Drawing.Color color)
        {
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;    //设置选中文本长度
                Name.SelectionColor = color;        //设置选中文本颜色
                Name.AppendText(Data);                  //在RichTextBox1中添加文本
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Delegate type used by LoadComboBoxEnabled to queue AsynchronousChangeComboBoxEnabled.
        /// </summary>
        delegate void ChangeComboBoxEnabled(ComboBox Name, bool State);
        /// <summary>
        /// Enables or disables a combo box from any thread without waiting for the change.
        /// </summary>
        public void LoadComboBoxEnabled(ComboBox Name, bool State)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new ChangeComboBoxEnabled(AsynchronousChangeComboBoxEnabled),
                        new object[] { Name, State });
                }
                else
                    Name.Enabled = State;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// UI-thread target of LoadComboBoxEnabled.
        /// </summary>
        private void AsynchronousChangeComboBoxEnabled(ComboBox Name, bool State)
        {
            try
            {
                Name.Enabled = State;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Delegate type used by LoadPanelVisiable to queue AsynchrounousSetPanelVisiable.
        /// </summary>
        delegate void DelegateChangePanelVisiable(Panel PN, bool State);
        /// <summary>
        /// Shows or hides a panel from any thread without waiting. button_comselect_Click uses it
        /// to toggle the serial settings panel.
        /// </summary>
        public void LoadPanelVisiable(Panel PN, bool State)
        {
            try
            {
                if (PN.InvokeRequired)
                {
                    PN.BeginInvoke(new DelegateChangePanelVisiable(AsynchrounousSetPanelVisiable),
                        new object[] { PN, State });
                }
                else
                    PN.Visible = State;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// UI-thread target of LoadPanelVisiable.
        /// </summary>
        private void AsynchrounousSetPanelVisiable(Panel PN, bool State)
        {
            try
            {
                PN.Visible = State;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns the text, so EndInvoke can hand the value back to the calling worker thread.
        /// </summary>
        delegate string DelegateReadTextBoxText(TextBox Name);
        /// <summary>
        /// Reads a TextBox's text from any thread. Any exception yields an empty string, so callers
        /// cannot tell a failure from an empty box.
        /// </summary>
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult ar = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText),
                        new object[] { Name });
                    // EndInvoke blocks until the UI thread has read the text. It returns object,
                    // which is why ToString is applied.
                    return Name.EndInvoke(ar).ToString();
                }
                else
                    return Name.Text;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// UI-thread target of GetTextBoxText. It also returns an empty string on any exception.
        /// </summary>
        private string AsynchronousReadTextBoxText(TextBox Name)
        {
            try
            {
                return Name.Text;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Replaces the whole content of the RichTextBox rather than appending to it. Off the UI
        /// thread the replacement is only queued with BeginInvoke and is not awaited.
        /// </summary>
        public void BlockingLoadRichTextBoxText(RichTextBox Name, string Data, System.Drawing.Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult ar = Name.BeginInvoke(new ChangeRichTextBoxText(AsynchrounousChangeRichTextBoxText), new object[] { Name, Data, color });
                }
                else
                {
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;    //设置选中文本长度
                    Name.SelectionColor = color;        //设置选中文本颜色
                    // Assigning Text discards all earlier content and its colouring. Passing an
                    // empty string, as ClearReceiveTextBoxButton_Click does, empties the box.
                    Name.Text = Data;                  //设置RichTextBox1的文本
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// UI-thread target of BlockingLoadRichTextBoxText.
        /// </summary>
        private void AsynchrounousChangeRichTextBoxText(RichTextBox Name, string Data, System.Drawing.Color color)
        {
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;    //设置选中文本长度
                Name.SelectionColor = color;        //设置选中文本颜色
                Name.Text = Data;                  //设置RichTextBox1的文本
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Returns bool, so EndInvoke can hand the checked state back to the caller.
        /// </summary>
        delegate bool DelegateReadCheckBoxChecked(CheckBox Name);
        /// <summary>
        /// Reads a checkbox state from any thread and waits for the UI thread through EndInvoke.
        /// Any exception yields false.
        /// </summary>
        public bool GetCheckBoxChecked(CheckBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult ar = Name.BeginInvoke(new DelegateReadCheckBoxChecked(AsynchronousCheckBoxChecked),
                        new object[] { Name });
                    // EndInvoke returns object, and the cast unboxes the bool result.
                    return (Boolean)Name.EndInvoke(ar);
                }
                else
                    return Name.Checked;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// UI-thread target of GetCheckBoxChecked. It returns false on any exception.
        /// </summary>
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

        #region 串口操作

        /// <summary>
        /// 打开/关闭 串口
        /// </summary>
        private void OpenSerialPort()
        {
            try
            {
                // Toggle: when isSerialPortOpen is false the port is opened with the selected
                // settings; otherwise it is closed.
                if (isSerialPortOpen == false)
                {
                    //避免产生混乱，先关闭串口
                    if (serialPort1.IsOpen)
                    {
                        // closing is raised, then DoEvents pumps window messages until listening
                        // turns false. Only then is the port closed and closing reset.
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }


                    //设置串口参数
                    serialPort1.PortName = comboBox_comport.SelectedItem.ToString();
                    // Convert.ToInt32 throws on an empty or non-numeric selection, and that
                    // exception lands in the general catch below.
                    Int32 baud = Convert.ToInt32(comboBox_combaud.SelectedItem);
                    serialPort1.BaudRate = baud;
                    // Timeouts are in milliseconds and grow as the baud rate falls. For example,
                    // 9600 or 115200 give 2000/5000, and 1200 gives 3000/20000. Any other baud
                    // rate below 9600 keeps the previous values, and these static ints are 0 until
                    // first set.
                    if (baud >= 9600)
                    {
                        mustHaveDataTime = 2000;
                        // waitTime is the AtCmdIsOK timeout that ReadEquipInfo and StartGetParam
                        // use when reading parameters.
                        waitTime = 5000;
                    }
                    else if (baud == 4800)
                    {
                        mustHaveDataTime = 2500;
                        waitTime = 8000;
                    }
                    else if (baud == 2400)
                    {
                        mustHaveDataTime = 2500;
                        waitTime = 13000;
                    }
                    else if (baud == 1200)
                    {
                        mustHaveDataTime = 3000;
                        waitTime = 20000;
                    }

                    // Index 0 maps to None, 1 to Odd and 2 to Even. Any other index leaves the
                    // port's current parity unchanged.
                    if (comboBox_comparity.SelectedIndex == 0) serialPort1.Parity = Parity.None;
                    else
                        if (comboBox_comparity.SelectedIndex == 1) serialPort1.Parity = Parity.Odd;
                    else
                        if (comboBox_comparity.SelectedIndex == 2) serialPort1.Parity = Parity.Even;

                    // Data bits come straight from the selected item, for example 8.
                    serialPort1.DataBits = Convert.ToInt32(comboBox_comdata.SelectedItem);

                    // Index 0 means one stop bit and 1 means two. Any other index keeps the
                    // current setting.
                    if (comboBox_comstop.SelectedIndex == 0) serialPort1.StopBits = StopBits.One;
                    else
                        if (comboBox_comstop.SelectedIndex == 1) serialPort1.StopBits = StopBits.Two;

                    // Open throws if the port is missing or already in use. The catch below then
                    // restores the selection controls.
                    serialPort1.Open();
                    // This runs only after Open has succeeded, so a failed open never reaches it.
                    MonoSerialEvents.Start(serialPort1);
                    // The flag is set only after the port is open, so an exception above leaves
                    // isSerialPortOpen false.
                    isSerialPortOpen = true;
                    // These set Visible directly rather than through LoadPanelVisiable, which
                    // relies on this path running on the UI thread. Clearing panelComportVisible
                    // keeps the next settings-button click in step with the hidden panel.
                    panel_comport.Visible = false;
                    panelComportVisible = false;
                    SerialSelecteEnabledChange(false);
                    LoadLabelImage(OPenPort, Resources.图标_39);
                }
                else
                {
                    //避免产生混乱，先关闭串口
                    if (serialPort1.IsOpen)
                    {
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }


                    // Close path: the port is already closed above, then the flags and the icon
                    // are reset.
                    isSerialPortOpen = false;
                    // Clearing isThreadAlive lets the command buttons start new workers after a
                    // reopen. It does not stop a worker that is already running.
                    isThreadAlive = false;
                    LoadLabelImage(OPenPort, Resources.软件图标01_16);

                    SerialSelecteEnabledChange(true);
                }
            }
            catch (System.Threading.ThreadAbortException ex)
            {
            }
            catch (Exception ex)
            {
                // On any other failure the selection controls are re-enabled and the flag is
                // cleared, so the user can choose other settings and try again.
                SerialSelecteEnabledChange(true);
                isSerialPortOpen = false;
                LoadLabelImage(OPenPort, Resources.软件图标01_16);
                MessageBox.Show(ex.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }




        #endregion


        #region  重启 、 恢复出厂 、 进入透明 、 进入配置 模式
        /// <summary>
        /// 重启
        /// </summary>
        private void Restart_Click(object sender, EventArgs e)
        {
            // Every command button follows this pattern: return silently if a worker is running,
            // report if the port is closed, otherwise set isThreadAlive and start the worker.
            // Click handlers run on the UI thread, so two clicks cannot interleave between the
            // check and the set.
            try
            {
                if (isThreadAlive)
                    return;
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                // myThread holds only the most recently started worker.
                myThread = new Thread(new ThreadStart(RestartSyastem));
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Restart_Click error" + ex.ToString());
            }
        }
        private void RestartSyastem()
        {
            try
            {
                // Checked again on the worker, because the port can be closed between the click
                // and the thread starting.
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // In the standard AT command set, AT+CFUN=1,1 requests full functionality with a
                // module reset.
                SerialPortWrite("AT+CFUN=1,1", true);
                // The first attempt assumes the device is already in command mode. If no OK
                // arrives within 2500 ms, GointoAT is tried and the command is sent once more.
                if (AtCmdIsOK("OK", 2500))
                    Printf("\r\n 设备重启 成功 \r\n", Color.Lime);
                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", 2500))
                            Printf("\r\n设备重启 成功\r\n", Color.Lime);
                        else
                            Printf("\r\n设备重启 失败\r\n");
                    }
                    else
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作" + "\r\n\r\n设备重启 失败\r\n");
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n RestartSyastem error" + ex.ToString());
            }
            finally
            {
                // Runs on every exit, including the early return for a closed port, so the buttons
                // become usable again.
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// 恢复出厂
        /// </summary>
        private void Reset_Fac_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(new ThreadStart(FactoryFunction));
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Reset_Fac_Click" + ex.ToString());
            }
        }

        /// <summary>
        /// There is no catch here, so any exception passes on after the finally block has cleared
        /// isThreadAlive.
        /// </summary>
        private void FactoryFunction()
        {
            try
            {
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                // waitReturn is raised before every write in this method, including the retry.
                // button_send_Click clears it for manual sends.
                waitReturn = true;
                // AT&F is the standard AT command for restoring factory defaults.
                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                    Printf("\r\n 恢复出厂设置 成功 \r\n", Color.Lime);
                else
                {
                    waitReturn = true;
                    // Same fallback as the restart: enter command mode, then resend once with the
                    // same 2500 ms wait.
                    if (GointoAT())
                    {
                        waitReturn = true;
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", 2500))
                            Printf("\r\n恢复出厂设置 成功\r\n", Color.Lime);
                        else
                            Printf("\r\n恢复出厂设置 失败\r\n");
                    }
                    else
                    {
                        Printf("\r\n未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作" + "\r\n恢复出厂设置 失败\r\n");
                    }
                }
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// 退出配置进入透明
        /// </summary>
        private void Exit_Config_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;
                if (isSerialPortOpen == false)
                {
                    Printf("\r\n未打开串口\r\n");
                    return;
                }

                isThreadAlive = true;
                myThread = new Thread(new ThreadStart(GotoTrans));
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Exit_Config_Click error" + ex.ToString());
            }
        }

        private void GotoTrans()
        {
            try
            {
                waitReturn = true;
                // ATO is the standard command to return to online data mode. It gets one attempt
                // with a 1500 ms wait and no GointoAT fallback.
                SerialPortWrite("ATO", true);
                if (AtCmdIsOK("OK", 1500))
                    Printf("\r\n 退出配置状态 成功\r\n", Color.Lime);
                else
                    Printf("\r\n 退出配置状态 失败\r\n");
            }
            catch (Exception ex)
            {
                Printf("\r\n GotoTrans error" + ex.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// 进入配置
        /// </summary>
        private void Enter_Config_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;
                if (isSerialPortOpen == false)
                {
                    Printf("\r\n 未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                myThread = new Thread(new ThreadStart(GetIntoAtModeFunction));
                myThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }
        }

        private void GetIntoAtModeFunction()
        {
            try
            {
                // GointoAT performs the entry attempt, and its result decides the message.
                if (GointoAT())
                {
                    Printf("\r\n已经进入AT模式\r\n", Color.Lime);
                    // uart1 is set to 1 only when entry succeeded.
                    uart1 = 1;
                }
                else
                    Printf("\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作");
            }
            catch (System.Threading.ThreadAbortException ex)
            {
            }
            catch (Exception ex)
            {
                Printf("\r\n GetIntoAtModeFunction error" + ex.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }
        #endregion

        #region 按键
        /// <summary>
        /// 串口选择 隐藏/显示 控件
        /// </summary>
        private void button_comselect_Click(object sender, EventArgs e)
        {
            try
            {
                // The stored flag is toggled rather than Visible being read. Opening the port
                // clears the flag, so the next click after an open shows the panel again.
                panelComportVisible = !panelComportVisible;
                LoadPanelVisiable(panel_comport, panelComportVisible);
            }
            catch (Exception ex)
            {
                Printf("\r\n Button_comselect_Click" + ex.Message.ToString());
                isThreadAlive = false;
            }
        }
        #endregion

        #region FAE 和 元器件标识

        /// <summary>
        /// Shows a fixed informational message box containing support contact text.
        /// </summary>
        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("请添加微信号：example_support \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Printf("\r\n FAE_Click" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Opens a fixed address with the system's default handler. A failure, such as having no
        /// registered handler, is written to the log.
        /// </summary>
        private void Taobao_Click(object sender, EventArgs e)
        {
            try
            {
                Process.Start("https://shop.example");    //店铺链接
            }
            catch (Exception ex)
            {
                Printf("\r\n Taobao_Click" + ex.Message.ToString());
            }
        }
        #endregion

        #region 发送
        private void button_send_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared for every manual send, even when the port turns out to be closed.
                waitReturn = false;
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // Hex mode takes a separate path that validates the digits, converts them and may
                // append a CRC.
                if (needHexSend) ButtonSendHexData();   //按照HEX发送
                else
                {
                    byte[] l_data;
                    // The text is encoded to UTF-8 and then converted to GB2312 bytes, so ASCII is
                    // unchanged and Chinese characters go out as GB2312 codes. For example, "AT"
                    // becomes 0x41 0x54.
                    Encoding myEncoding = Encoding.GetEncoding("GB2312");
                    // With addNewLine set, CR LF is appended, so "AT" is sent as the 4 bytes 41 54
                    // 0D 0A.
                    if (addNewLine)
                        l_data = Encoding.Convert(Encoding.UTF8, myEncoding,
                            Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend) + "\r\n"));
                    else
                        l_data = Encoding.Convert(Encoding.UTF8, myEncoding,
                            Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend)));

                    serialPort1.Write(l_data, 0, l_data.Length);
                    // The echo re-reads the text box instead of using the bytes sent, and it never
                    // shows the added CR LF. needDataSource adds a "Tx->" prefix on a new line.
                    if (needDataSource)
                        Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                    else
                        Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ButtonSendClick" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Hex 格式发送
        /// </summary>
        private void ButtonSendHexData()
        {
            try
            {
                byte[] l_data;
                Encoding myEncoding = Encoding.GetEncoding("GB2312");
                // Spaces and line breaks are removed first, so "01 03\r\n00" becomes "010300".
                String strCmd = GetTextBoxText(textBox_comsend).Replace(" ", "").Replace("\r", "").Replace("\n", "");
                // Each ASCII hex digit becomes exactly one byte, so the checks below count
                // characters. A non-ASCII character becomes more than one byte and then fails the
                // digit check.
                l_data = Encoding.Convert(Encoding.UTF8, myEncoding, Encoding.UTF8.GetBytes(strCmd));

                // Two digits make one byte, so an odd count such as "ABC" is rejected. An empty
                // input passes both checks.
                if (l_data.Length % 2 != 0)
                {
                    Printf("请输入偶数位16进制字符！" + "\r\n");
                    return;
                }
                //检查数据是否为Hex
                for (int i = 0; i < l_data.Length; i++)
                {
                    // Accepts the codes for '0'-'9' (48-57), 'A'-'F' (65-70) and 'a'-'f' (97-102).
                    // Any other byte stops the send with the same message.
                    if ((l_data[i] >= 48 && l_data[i] <= 57) || (l_data[i] >= 65 && l_data[i] <= 70) || (l_data[i] >= 97 && l_data[i] <= 102))
                    {
                    }
                    else
                    {
                        Printf("请输入偶数位16进制字符！" + "\r\n");
                        return;
                    }
                }
                // MyConvert.StringToHex receives the validated digit bytes and their count.
                byte[] hex = MyConvert.StringToHex(l_data, l_data.Length);

                // needCrc16Check is copied from the CRC16Enable checkbox by
                // CRC16Enable_CheckedChanged.
                if (needCrc16Check == true)
                {
                    int outdata;
                    outdata = MyConvert.Crc16(hex, hex.Length);
                    int len = hex.Length;
                    // The new array is two bytes longer, so the payload is copied unchanged to the
                    // front and the CRC fills the last two slots.
                    byte[] send_data = new byte[len + 2];
                    hex.CopyTo(send_data, 0);
                    // The CRC is appended low byte first. For example, outdata 0x1234 appends 0x34
                    // and then 0x12.
                    send_data[len] = (byte)(outdata & 0xFF);
                    send_data[len + 1] = (byte)(outdata >> 8);
                    serialPort1.Write(send_data, 0, send_data.Length);

                    // The echo shows exactly the bytes written, CRC included, each as two
                    // upper-case hex digits followed by a space. For example, 0x0A prints "0A ".
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < send_data.Length; i++)
                    {
                        Printf(send_data[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
                else
                {
                    // Without CRC, the converted bytes are written unchanged.
                    serialPort1.Write(hex, 0, hex.Length);
                    Printf("\r\n<-Tx:", SystemColors.WindowText);
                    for (int i = 0; i < hex.Length; i++)
                    {
                        Printf(hex[i].ToString("X2") + " ", SystemColors.WindowText);
                    }
                    Printf("\r\n", SystemColors.WindowText);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\nButtonSendHexData" + ex.Message.ToString());
            }
        }
        #endregion

        #region 清除接收数据
        private void ClearReceiveTextBoxButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Clearing means replacing the whole text with an empty string. This handler runs
                // on the UI thread, so the replacement is immediate.
                BlockingLoadRichTextBoxText(textBox_comrev, "", SystemColors.WindowText);
            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ClearButton" + ex.Message.ToString());
            }
        }
        #endregion

        #region 发送/接收区 选项
        private void SendDataFormatIsHex_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Each checkbox handler copies its control's state into a static flag. The handler
                // runs on the UI thread, so GetCheckBoxChecked reads the state directly.
                needHexSend = GetCheckBoxChecked(SendDataFormatIsHex);
            }
            catch (Exception ex)
            {
                Printf("\r\n CRC16Enable_CheckedChanged " + ex.Message.ToString());
            }
        }
        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // isHexDisplay is stored here for the display side.
                isHexDisplay = GetCheckBoxChecked(HEXDisplay);
            }
            catch (Exception ex)
            {
                Printf("\r\n HEXDisplay_CheckedChanged" + ex.Message.ToString());
            }
        }
        private void CRC16Enable_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                needCrc16Check = GetCheckBoxChecked(CRC16Enable);
            }
            catch (Exception ex)
            {
                Printf("\r\n CRC16Enable_CheckedChanged " + ex.Message.ToString());
            }
        }
        private void checkBox_newline_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // addNewLine decides whether button_send_Click appends CR LF in text mode.
                addNewLine = GetCheckBoxChecked(checkBox_newline);
            }
            catch (Exception ex)
            {
                Printf("\r\n AddNewLine" + ex.Message.ToString());
            }
        }
        private void DataSource_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // needDataSource adds the "Tx->" prefix to text-mode echoes.
                needDataSource = GetCheckBoxChecked(DataSource);
            }
            catch (Exception ex)
            {
                Printf("\r\n DataSource " + ex.Message.ToString());
            }
        }

        /// <summary>
        /// These fields are static, so every instance of this form shares them.
        /// </summary>
        private static bool waitReturn;
        private static bool isHexDisplay;
        private static bool needDataSource;
        private static bool needHexSend;
        private static bool needCrc16Check;
        private static bool panelComportVisible;
        /// <summary>
        /// The one-worker-at-a-time guard. Click handlers set it; workers clear it in finally, and
        /// closing the port also clears it.
        /// </summary>
        private static bool isThreadAlive;
        /// <summary>
        /// AT reply timeout in milliseconds, set by OpenSerialPort from the baud rate. It stays 0
        /// until a port with a listed baud rate is opened.
        /// </summary>
        private static int waitTime;
        /// <summary>
        /// Set alongside waitTime in OpenSerialPort for each listed baud rate.
        /// </summary>
        private static int mustHaveDataTime;
        #endregion


        #region  读取参数
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                // Set before the thread starts, so the guard is in place from the click onward.
                isThreadAlive = true;

                // button1 is disabled here, and StartGetParam's finally enables it again.
                LoadLabelEnabled(button1, false);
                myThread = new Thread(new ThreadStart(StartGetParam));
                myThread.Start();
            }
            catch (ThreadAbortException ex)
            {
                isThreadAlive = false;
                LoadLabelEnabled(button1, true);
            }
            catch (Exception ex)
            {
                Printf("\r\n Read_All_Click error" + ex.Message.ToString());
                isThreadAlive = false;
                LoadLabelEnabled(button1, true);
            }
        }


        /// <summary>
        /// 读取出厂设备信息
        /// </summary>
        private void ReadEquipInfo()
        {
            // Sends a series of AT queries. Each waits up to waitTime for OK, then parses the
            // reply text in strComRecv into pFunction. Failures for CSQ, cache, channel protocol,
            // status report and remote configuration add lines to strError; failed GSN, ICCID and
            // IMSI queries add none.
            int loc = 0;
            SerialPortWrite("AT+GSN", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
            }
            else
            {
                // The first run of digits followed by CR LF is taken as the IMEI, which AT+GSN
                // reports. For example, a reply line "123456\r\n" gives "123456".
                regex = new Regex(@"(\d+)\r\n");
                match = regex.Match(strComRecv);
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
                // Everything after "+ICCID: " up to the line end is kept as text.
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
                // Only a reply whose second value is 99 matches. For example, "+CSQ: 23,99\r\n"
                // gives "23".
                regex = new Regex(@"\+CSQ: (\d+),99\r\n");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                    pFunction.TxtCSQ = match.Groups[1].Value.ToString();
            }

            SerialPortWrite("AT+CACHE?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                // Spaces are removed so "+CACHE: 1" becomes "+CACHE:1". The character 7 places
                // after the tag start, which is the tag's length, is read as a one-digit mode.
                // "+CACHE:12" would yield 1, and a non-digit there throws.
                strComRecv = strComRecv.Replace(" ", "");
                loc = strComRecv.IndexOf("+CACHE:");
                if (loc != -1)
                    pFunction.CacheSaveMode = Convert.ToInt32(strComRecv.Substring(loc + 7, 1));
                else
                    strError += "\r\n 读取 缓存方式   错误\r\n";
            }
            else
                strError += "\r\n 读取 缓存方式   错误\r\n";

            SerialPortWrite("AT+SENDID?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                strComRecv = strComRecv.Replace(" ", "");
                // Same one-digit read: "+SENDID:" is 8 characters long, so the digit sits at loc +
                // 8.
                loc = strComRecv.IndexOf("+SENDID:");
                if (loc != -1)
                    pFunction.ChannelProcotol = Convert.ToInt32(strComRecv.Substring(loc + 8, 1));
                else
                    strError += "\r\n 读取 多通道区分协议   错误\r\n";
            }
            else
                strError += "\r\n 读取 多通道区分协议   错误\r\n";


            SerialPortWrite("AT+AUTOSTATUS?", true);
            if (AtCmdIsOK("OK", waitTime))
            {
                strComRecv = strComRecv.Replace(" ", "");
                // Two comma-separated numbers. For example, "+AUTOSTATUS:1,0" sets ConnectReport
                // to 1 and ATReadyReport to 0.
                Regex autoStatus = new Regex(@"\+AUTOSTATUS:(\d+),(\d+)");
                Match autoStatusMatch = autoStatus.Match(strComRecv);
                if (autoStatusMatch.Groups.Count == 3)
                {
                    pFunction.ConnectReport = Convert.ToInt32(autoStatusMatch.Groups[1].Value.ToString());
                    pFunction.ATReadyReport = Convert.ToInt32(autoStatusMatch.Groups[2].Value.ToString());
                }
            }
            else
                strError += "\r\n 读取 状态上报   错误\r\n";

            SerialPortWrite("AT+RCMDCLOUDEN?", true);
            if (!AtCmdIsOK("OK", waitTime))
            {
                strError += "\r\n 读取 远程配置平台 错误\r\n";
            }
            else
            {
                strComRecv = strComRecv.Replace(" ", "");
                // A single number, for example "+RCMDCLOUDEN:1", becomes CboRCmdCloudEn.
                Regex autoStatus = new Regex(@"\+RCMDCLOUDEN:(\d+)");
                Match autoStatusMatch = autoStatus.Match(strComRecv);
                if (autoStatusMatch.Groups.Count == 2)
                {
                    pFunction.CboRCmdCloudEn = Convert.ToInt32(autoStatusMatch.Groups[1].Value.ToString());
                }
            }

        }

        private void StartGetParam()
        {
            try
            {
                // IsSReadParm stays raised for the whole read and is cleared in finally. strError
                // collects the messages printed at the end.
                IsSReadParm = true;
                strError = "";
                // Command mode must be entered first. If that fails, the read stops here and
                // finally still restores the button and the flags.
                if (!GointoAT())
                {
                    strError += "\r\n 未能进入命令模式\r\n";
                    return;
                }
                if (!AskVersion())
                {
                    strError += "\r\n 读取 版本信息 错误\r\n";
                }
                // AskVersion never sets equip to TAS_LTE_364, so this branch is skipped and the
                // single AT+ALL? path below is used.
                if (equip == eName.TAS_LTE_364 && versionNumber < 433)
                {
                    SerialPortWrite("AT+DTUALL?", true);
                    if (!AtCmdIsOK("OK", waitTime - 1000))
                    {
                        strError += "\r\n 读取 DTU参数 错误\r\n";
                        return;
                    }
                    Read_AT_DTUALL_Parmeter();
                    ReadEquipInfo();
                    ReadGPSInformation();
                    ReadMqttAllParameter();
                    ReadReserveMQTTParmeter();
                    Read_AT_ONENET_Parmeter();
                    Read_AT_WEBSOCKET_Parmeter();
                    Read_AT_HTTP_Parmeter();
                    ReadJsonParmeter();
                    ReadPollParameter();
                    Read_AT_POLLSTR_Parmeter();
                }
                else
                {
                    // The analyse_ methods below all parse the one captured AT+ALL? reply, so they
                    // run back to back on the same strComRecv string.
                    SerialPortWrite("AT+ALL?", true);
                    // The wait is one second shorter than waitTime. For example, 5000 at 9600 baud
                    // gives 4000 ms, and 20000 at 1200 baud gives 19000 ms.
                    if (!AtCmdIsOK("OK", waitTime - 1000))
                    {
                        strError += "\r\n 读取 DTU参数 错误\r\n";
                        return;
                    }
                    analyse_all_parmeter(strComRecv);           //通讯参数分析
                    analyse_equipment_info(strComRecv);
                    analyse_basic_other(strComRecv);
                    analyse_gps_info(strComRecv);
                    analyse_mqtt_info(strComRecv);
                    analyse_deputy_mqtt_info(strComRecv);       //解析备用MQTT参数
                    analyse_onenet_info(strComRecv);
                    analyse_websocket_info(strComRecv);
                    analyse_http_info(strComRecv);
                    analyse_poll_info(strComRecv); //解析透明传输 参数
                    analyse_json_info(strComRecv);
                    ReadRecmdclouden();
                    // JSON settings are read only for TAS_LTE_4G at version 442 or later. For
                    // example, version 441 skips them.
                    if (equip == eName.TAS_LTE_4G && versionNumber >= 442)
                        ReadJSONSET();
                }
                // pFunction has been filled by the steps above and is now pushed to the parameter
                // controls.
                this.pUControl.RefreshControl(pFunction);        //更新显示控件参数
                // Only channel pages 0 to 3 are pushed to the channel
                // control; the data point (4) and public (5) pages leave it untouched.
                if (chanCtrlIndex < 4)
                    chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);    //更新显示控件参数
                // dataCollect is pushed to the data point selection control on every read.
                dataPoint1.RefreshControl(dataCollect);         //更新 数据点选择控件参数

                // Success is printed only when no step has added to strError.
                if (strError == "")
                    Printf("\r\n 获取当前参数成功 \r\n", Color.Lime);
                else
                {
                    Printf(strError + "\r\n");
                    // Cleared after printing. It is also reset at the start of every read.
                    strError = "";
                }
            }
            catch (Exception ex)
            {
                Printf("操作异常：" + ex.Message.ToString());
            }
            finally
            {
                // Runs on every exit, including the early returns, so button1 and both flags are
                // always restored.
                LoadLabelEnabled(button1, true);
                isThreadAlive = false;
                IsSReadParm = false;
            }
        }

        #endregion

    }
}
