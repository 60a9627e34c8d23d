/*
 * Drives a serial-attached device from a WinForms form: it opens and closes the PC serial port,
 * fills the port list, and sends AT command strings built from the form's controls, waiting for
 * each reply. Socket 4 settings and the module UART settings are written through SerialPortWrite
 * followed by AtCmdIsOK, and failures are gathered in strError rather than stopping the run.
 * GointoAT must succeed before such commands are sent. The port open, product switch and close
 * paths share the closing, listening and comport_opend flags with the rest of the class. The
 * workmode and Dtucloud combo handlers keep each channel's two combos consistent, and printInfo
 * colours log text by keyword.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;

namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {
        /// <summary>
        /// Sends a fixed sequence of AT commands for channel 4, each built from the channel-4
        /// controls and each followed by a wait of up to 1500 for "OK". A failed wait appends a
        /// line to strError and the next command is still sent, so one run can collect several
        /// failures. An exception ends the sequence at that point and is only printed. Check boxes
        /// become 0 or 1 through Convert.ToInt32, and combo boxes send their index. For example,
        /// workmode4 at index 2 gives "AT+DTUMODE=2,4".
        /// </summary>
        private void SetSocket4Handle()
        {
            try
            {
                string cmd = "AT+DTUMODE=" + (GetComboBoxSelectedIndex(workmode4)).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {

                }
                else
                {
                    strError += "【Socket4 工作模式 设置失败】\r\n";
                }
                cmd = "AT+TCPMODBUS=" + Convert.ToInt32((GetCheckBoxChecked(TCPModbus4))).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 TCPModbus 设置失败】\r\n";
                }
                // Unlike most commands here, the channel number comes first in this command and in
                // AT+TCPKEEP. Link mode and IP are quoted, and the port is sent bare.
                cmd = "AT+DSCADDR=4,\"" + GetComboBoxText(dtulinkmode4) + "\",\"" + GetTextBoxText(targetip4) + "\"," + GetTextBoxText(targetport4);
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 目标ip 设置失败】\r\n";
                }
                // Field order is interval, format flag (0 or 1), quoted heartbeat text, then the
                // channel.
                cmd = "AT+KEEPALIVE=" + GetTextBoxText(hearttime4) + "," + Convert.ToInt32(GetCheckBoxChecked(heartformat4)).ToString() + ",\"" + GetTextBoxText(heart4) + "\",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 心跳 设置失败】\r\n";
                }
                cmd = "AT+DTUID=" + GetComboBoxSelectedIndex(registmode4).ToString() + "," + GetComboBoxSelectedIndex(registcontent4).ToString() + "," + Convert.ToInt32((GetCheckBoxChecked(registformat4))).ToString() + ",\"" + GetTextBoxText(registdata4) + "\",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 注册包 设置失败】\r\n";
                }
                cmd = "AT+DTUCLOUD=" + GetComboBoxSelectedIndex(Dtucloud4).ToString() + ",\"" + GetTextBoxText(DtuCloudaccount4) + "\",\"" + GetTextBoxText(DtuCloudPassword4) + "\",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 云 设置失败】\r\n";
                }
                cmd = "AT+IPPORT=\"" + GetTextBoxText(MqttIP4) + "\"," + GetTextBoxText(MqttPort4) + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 Mqtt服务器  设置失败】\r\n";
                }
                cmd = "AT+CLIENTID=\"" + GetTextBoxText(ClientID4) + "\",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 Mqtt ClientID 设置失败】\r\n";
                }
                cmd = "AT+USERPWD=\"" + GetTextBoxText(mqttuserid4) + "\",\"" + GetTextBoxText(mqttpassword4) + "\",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 Mqtt用户名密码  设置失败】\r\n";
                }
                cmd = "AT+AUTOPUB=" + Convert.ToInt32(GetCheckBoxChecked(PubEn4)).ToString() + ",\"" + GetTextBoxText(pubtxt4) + "\"," + GetTextBoxText(PubQos4) + "," + Convert.ToInt32((GetCheckBoxChecked(Keepdialog4))).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 Mqtt推送  设置失败】\r\n";
                }

                cmd = "AT+AUTOSUB=" + Convert.ToInt32(GetCheckBoxChecked(SubEn4)).ToString() + ",\"" + GetTextBoxText(Subtxt4) + "\"," + GetTextBoxText(SubQos4) + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 Mqtt订阅  设置失败】\r\n";
                }
                cmd = "AT+WILL=\"" + GetTextBoxText(willtopic4) + "\",\"" + GetTextBoxText(willmessage4) + "\"," + GetTextBoxText(willqos4) + "," + Convert.ToInt32((GetCheckBoxChecked(KeepwillEn4))).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 遗嘱 设置失败】\r\n";
                }
                cmd = "AT+CLEANSESSION=" + Convert.ToInt32(GetCheckBoxChecked(cleardialog4)).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 清除回话 设置失败】\r\n";
                }
                cmd = "AT+MQTTKEEP=" + GetTextBoxText(Mqttheart4) + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【Socket4 Mqtt心跳 设置失败】\r\n";
                }
                cmd = "AT+DTUPACKET=" + GetTextBoxText(DTUPackedTime4) + "," + GetTextBoxText(DTUPackedLen4) + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 分包 设置失败】\r\n";
                }
                cmd = "AT+RECVTIMEO=" + GetTextBoxText(RECVTIMEO4) + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 接收超时使能 设置失败】\r\n";
                }
                // Sends the enable flag (0 or 1) followed by the time, spacing and frequency text
                // exactly as typed, with no range check.
                cmd = "AT+TCPKEEP=4," + Convert.ToInt32(GetCheckBoxChecked(AgreementHeart4)).ToString() + "," + GetTextBoxText(AgreementTime4) + "," + GetTextBoxText(AgreementSpace4) + "," + GetTextBoxText(AgreementFrequency4);
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 协议心跳 设置失败】\r\n";
                }
                cmd = "AT+TCPHEX=" + Convert.ToInt32(GetCheckBoxChecked(DataConvert4)).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 数据HEX/ASCII转换 设置失败】\r\n";
                }
                cmd = "AT+MQTTSSL=" + Convert.ToInt32(GetComboBoxSelectedIndex(SSLMode4)).ToString() + ",4";
                SerialPortWrite(cmd, true);
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    strError += "【通道4 SSL连接 设置失败】\r\n";
                }
            }
            catch (Exception Ec)
            {
                Printf("\r\n SetSocket4Handle" + Ec.Message.ToString());
            }
        }
        /// <summary>
        /// Opens a fixed address with the shell's default handler. A failure only reaches the log.
        /// </summary>
        private void Taobao_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://shop.example");
            }
            catch (Exception Ec)
            {
                Printf("\r\n Taobao_Click" + Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Shows a fixed information box. Nothing is read from or written to the device.
        /// </summary>
        private void FAE_Click(object sender, EventArgs e)
        {
            try
            {
                MessageBox.Show("请添加微信号：support-demo01 \r\n关注微信公众号：物联网 \r\n提供一对一技术支持！", "提示信息", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception Ec)
            {
                Printf("\r\n FAE_Click" + Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Toggles the port settings panel. OpenSerialPort sets the same flag to false when it
        /// hides the panel, so the next click shows it again.
        /// </summary>
        private void button_comselect_Click(object sender, EventArgs e)
        {
            try
            {
                panel_comport_visible = !panel_comport_visible;
                LoadPanelVisiable(panel_comport, panel_comport_visible);
            }
            catch (Exception Ec)
            {
                Printf("\r\n button_comselect_Click" + Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Locks or unlocks all five port setting combos and the refresh button together. It is
        /// called with false just before Open, and with true after a close or after a failed open,
        /// so settings can't change while the port is open.
        /// </summary>
        private void SerialSelecteEnabledChange(bool State)
        {
            try
            {
                comboBox_comport.Enabled = State;
                comboBox_combaud.Enabled = State;
                comboBox_comdata.Enabled = State;
                comboBox_comparity.Enabled = State;
                comboBox_comstop.Enabled = State;
                RefreshSerialPortButton.Enabled = State;
            }
            catch (Exception Ec)
            {
                Printf(Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Toggles the port state using comport_opend, not serialPort1.IsOpen. If the flag says
        /// closed but the port is open, the port is closed and then reopened with the current
        /// settings.
        /// </summary>
        private void OpenSerialPort()
        {
            try
            {
                if (comport_opend == false)
                {
                    if (serialPort1.IsOpen)
                    {
                        // Sets closing first, then pumps UI messages until listening turns false,
                        // and only then calls Close.
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                    }
                    serialPort1.PortName = comboBox_comport.SelectedItem.ToString();
                    int Baud = Convert.ToInt32(comboBox_combaud.SelectedItem);
                    serialPort1.BaudRate = Baud;
                    // Slower baud rates get a larger WaitTime. For example, 2400 gives 13000, and
                    // any unlisted rate such as 115200 gives 5000.
                    if (Baud == 1200) WaitTime = 26000;
                    else if (Baud == 2400) WaitTime = 13000;
                    else if (Baud == 4800) WaitTime = 6000;
                    else WaitTime = 5000;
                    // A parity index above 3, or a stop-bit index above 1, leaves the port's
                    // previous value in place.
                    if (comboBox_comparity.SelectedIndex == 0) serialPort1.Parity = Parity.None;
                    else if (comboBox_comparity.SelectedIndex == 1) serialPort1.Parity = Parity.Odd;
                    else if (comboBox_comparity.SelectedIndex == 2) serialPort1.Parity = Parity.Even;
                    else if (comboBox_comparity.SelectedIndex == 3) serialPort1.Parity = Parity.Space;
                    serialPort1.DataBits = Convert.ToInt32(comboBox_comdata.SelectedItem);
                    if (comboBox_comstop.SelectedIndex == 0) serialPort1.StopBits = StopBits.One;
                    else if (comboBox_comstop.SelectedIndex == 1) serialPort1.StopBits = StopBits.Two;
                    // The controls are disabled before Open. If Open throws, the catch enables
                    // them again and comport_opend stays false, so the next click tries to open
                    // again.
                    SerialSelecteEnabledChange(false);
                    serialPort1.Open();
                    MonoSerialEvents.Start(serialPort1);
                    comport_opend = true;
                    NeedReOpenPort = false;
                    panel_comport.Visible = false;
                    panel_comport_visible = false;
                    LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.图标_39);
                }
                else
                {
                    // The closing steps mirror the open path. When the port is already closed,
                    // only the flag and the icon are reset.
                    if (serialPort1.IsOpen)
                    {
                        closing = true;
                        while (listening) Application.DoEvents();
                        serialPort1.Close();
                        closing = false;
                        SerialSelecteEnabledChange(true);
                        comport_opend = false;
                        LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                    }
                    else
                    {
                        comport_opend = false;
                        LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                    }
                }
            }
            catch (Exception Ec)
            {
                Printf("\r\n OpenSerialPort" + Ec.Message.ToString());
                LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                SerialSelecteEnabledChange(true);
            }
        }

        /// <summary>
        /// BeginInvoke only queues OpenSerialPort on the UI thread and returns at once. Errors
        /// inside the open are handled by OpenSerialPort's own catch, so this catch sees only
        /// failures to queue the call.
        /// </summary>
        private void OPenPort_Click(object sender, EventArgs e)
        {
            try
            {
                panel_comport.BeginInvoke(new SpecialDelegate(OpenSerialPort));
            }
            catch (Exception Ec)
            {
                MessageBox.Show(Ec.Message, "error: 打开串口失败", MessageBoxButtons.OK, MessageBoxIcon.Error);
                LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                SerialSelecteEnabledChange(true);
            }
        }

        /// <summary>
        /// Runs the refresh synchronously on the combo's thread through Invoke. isThreadAlive is
        /// raised for the duration and cleared in finally, including when the refresh throws.
        /// </summary>
        private void RefreshSerialPortButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive) return;
                isThreadAlive = true;
                comboBox_comport.Invoke(new SpecialDelegate(RefreshSerialPort));
            }
            catch (Exception Ec)
            {
                Printf("\r\n RefreshSerialPortButton_Click" + Ec.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Rebuilds the list from the OS port names, and the first name ends up selected. With no
        /// ports the list stays empty and no index is set.
        /// </summary>
        private void RefreshSerialPort()
        {
            try
            {
                comboBox_comport.Items.Clear();
                foreach (string PortName in SerialPort.GetPortNames())
                {
                    comboBox_comport.Items.Add(PortName);
                    comboBox_comport.SelectedIndex = 0;
                }
            }
            catch (Exception Ec)
            {
                Printf("\r\n RefreshSerialPort" + Ec.Message.ToString());
            }
        }
        /// <summary>
        /// Any non-zero value, negative included, gives true. For example, -1 gives true.
        /// </summary>
        private bool ConvertIntToBool(int x)
        {
            if (x == 0) return false;
            else return true;
        }
        /// <summary>
        /// Sends the module UART settings: the baud text as shown, then the data length, parity and
        /// stop bit indexes. For example, "115200" with indexes 3, 0 and 0 gives
        /// "AT+UARTCFG=115200,3,0,0". It waits up to 2500 for "OK" and returns whether it arrived.
        /// </summary>
        private bool SetUartInformation()
        {
            string cmd = "AT+UARTCFG=" + GetComboBoxText(comboBox_baud) + "," + GetComboBoxSelectedIndex(comboBox_data_len).ToString() + "," + GetComboBoxSelectedIndex(comboBox_parity).ToString() + "," + GetComboBoxSelectedIndex(comboBox_stop_bit).ToString();
            SerialPortWrite(cmd, true);
            if (AtCmdIsOK("OK", 2500))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Tries to enter command mode, first with "+++" and the write flag false, waiting 1000 for
        /// "OK". Otherwise it sends "+++" with the flag true, and only if "ERROR" comes back within
        /// 3000 does it repeat the first attempt with a 3000 wait. Any other outcome returns false.
        /// </summary>
        private bool GointoAT()
        {
            SerialPortWrite("+++", false);
            if (AtCmdIsOK("OK", 1000))
            {
                return true;
            }
            else
            {
                SerialPortWrite("+++", true);//强制退出AT
                if (WaitStr("ERROR", 3000))
                {
                    SerialPortWrite("+++", false);
                    if (AtCmdIsOK("OK", 3000))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// This handler and Dtucloud1's each set the other combo. For example, workmode 2 with
        /// Dtucloud 1 sets Dtucloud to 0, whose handler leaves workmode 2 as it is, as it is not a
        /// cloud mode.
        /// </summary>
        private void Workmode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (workmode1.SelectedIndex == 0) { Dtucloud1.SelectedIndex = 0; }
            else if (workmode1.SelectedIndex == 3) { Dtucloud1.SelectedIndex = 1; }
            else if (workmode1.SelectedIndex == 4) { Dtucloud1.SelectedIndex = 2; }
            else { Dtucloud1.SelectedIndex = 0; }
        }

        /// <summary>
        /// Cloud index 0 moves a cloud work mode (3 or 4) back to work mode 1, not 0, and leaves
        /// work modes 0 to 2 as they are. Indices 1 and 2 pair with work modes 3 and 4, mirroring
        /// the mapping in Workmode1_SelectedIndexChanged.
        /// </summary>
        private void Dtucloud1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dtucloud1.SelectedIndex == 1) { workmode1.SelectedIndex = 3; }
            else if (Dtucloud1.SelectedIndex == 2) { workmode1.SelectedIndex = 4; }
            else if (workmode1.SelectedIndex > 2) { workmode1.SelectedIndex = 1; }
        }

        /// <summary>
        /// Same mapping as Workmode1_SelectedIndexChanged, applied to the channel 2 combos.
        /// </summary>
        private void Workmode2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (workmode2.SelectedIndex == 0) { Dtucloud2.SelectedIndex = 0; }
            else if (workmode2.SelectedIndex == 3) { Dtucloud2.SelectedIndex = 1; }
            else if (workmode2.SelectedIndex == 4) { Dtucloud2.SelectedIndex = 2; }
            else { Dtucloud2.SelectedIndex = 0; }
        }

        /// <summary>
        /// Same as Dtucloud1_SelectedIndexChanged for channel 2. A ComboBox raises
        /// SelectedIndexChanged only on an actual change, so the mutual updates stop once both
        /// combos agree.
        /// </summary>
        private void Dtucloud2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dtucloud2.SelectedIndex == 1) { workmode2.SelectedIndex = 3; }
            else if (Dtucloud2.SelectedIndex == 2) { workmode2.SelectedIndex = 4; }
            else if (workmode2.SelectedIndex > 2) { workmode2.SelectedIndex = 1; }
        }

        /// <summary>
        /// Channel 3 version of the Dtucloud1 handler.
        /// </summary>
        private void Dtucloud3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dtucloud3.SelectedIndex == 1) { workmode3.SelectedIndex = 3; }
            else if (Dtucloud3.SelectedIndex == 2) { workmode3.SelectedIndex = 4; }
            else if (workmode3.SelectedIndex > 2) { workmode3.SelectedIndex = 1; }
        }

        /// <summary>
        /// Channel 3 version of the Workmode1 handler.
        /// </summary>
        private void Workmode3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (workmode3.SelectedIndex == 0) { Dtucloud3.SelectedIndex = 0; }
            else if (workmode3.SelectedIndex == 3) { Dtucloud3.SelectedIndex = 1; }
            else if (workmode3.SelectedIndex == 4) { Dtucloud3.SelectedIndex = 2; }
            else { Dtucloud3.SelectedIndex = 0; }
        }

        /// <summary>
        /// Channel 4 version of the Workmode1 handler. It works together with the Dtucloud4 handler
        /// below.
        /// </summary>
        private void Workmode4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (workmode4.SelectedIndex == 0) { Dtucloud4.SelectedIndex = 0; }
            else if (workmode4.SelectedIndex == 3) { Dtucloud4.SelectedIndex = 1; }
            else if (workmode4.SelectedIndex == 4) { Dtucloud4.SelectedIndex = 2; }
            else { Dtucloud4.SelectedIndex = 0; }
        }

        /// <summary>
        /// Channel 4 version of the Dtucloud1 handler.
        /// </summary>
        private void Dtucloud4_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Dtucloud4.SelectedIndex == 1) { workmode4.SelectedIndex = 3; }
            else if (Dtucloud4.SelectedIndex == 2) { workmode4.SelectedIndex = 4; }
            else if (workmode4.SelectedIndex > 2) { workmode4.SelectedIndex = 1; }
        }

        /// <summary>
        /// Closes the port the same way OpenSerialPort does, then opens the product chooser and
        /// closes this form.
        /// </summary>
        private void ChooseProduct_Click(object sender, EventArgs e)
        {
            try
            {
                if (serialPort1.IsOpen)
                {
                    closing = true;
                    while (listening) Application.DoEvents();
                    serialPort1.Close();
                    closing = false;
                    comport_opend = false;
                    LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                }
                else
                {
                    comport_opend = false;
                    LoadLabelImage(OPenPort, TALVEBEX.Properties.Resources.软件图标01_16);
                }
                InitForm ChooseForm = new InitForm();
                ChooseForm.Show();
                // The flag is set before Close, which raises the form's closing events
                // synchronously, so it is already true when they run.
                isChooseTool = true;
                this.Close();
            }
            catch (Exception Ec)
            {
                MessageBox.Show("\r\n ChooseProduct_Click" + Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Copies the check box state into IsHexDisplay on every change.
        /// </summary>
        private void HEXDisplay_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                IsHexDisplay = this.GetCheckBoxChecked(HEXDisplay);

            }
            catch (Exception Ec)
            {
                Printf("\r\n HEXDisplay_CheckedChanged" + Ec.Message.ToString());
            }
        }

        /// <summary>
        /// Appends a log line to the receive box, forwarding the call to the UI thread with a
        /// blocking Invoke when needed.
        /// </summary>
        public void printInfo(string str)
        {
            if (textBox_comrev.InvokeRequired)
            {
                PrintInfodelegate mydelegate = new PrintInfodelegate(printInfo);
                this.Invoke(mydelegate, new object[] { str });
            }
            else
            {
                Font font_MyFont = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold) { };
                // The old text length is saved before appending, so the selection covers exactly
                // the new text.
                int Length = textBox_comrev.Text.Length;
                textBox_comrev.AppendText(str);
                textBox_comrev.Select(Length, str.Length);
                Color color = Color.DarkGray;
                // The first matching keyword wins: "success" gives green, then failure, exception
                // or error give red, then warning or hint give orange. A string containing both
                // success and failure words is green. Plain text stays dark gray and gets a
                // smaller 9-point font instead of 11.
                if (str.Contains("成功")) color = Color.Green;
                else if ((str.Contains("失败")) || (str.Contains("异常")) || (str.Contains("错误"))) color = Color.Red;
                else if ((str.Contains("警告")) || (str.Contains("提示"))) color = Color.Orange;
                else font_MyFont = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold) { };
                textBox_comrev.SelectionColor = color;
                // Reselects the same range before the font is applied, so colour and font cover
                // the same text.
                textBox_comrev.Select(Length, str.Length);
                textBox_comrev.SelectionFont = font_MyFont;
                this.textBox_comrev.Update();
            }
        }
    }
}
