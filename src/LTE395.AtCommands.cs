/*
 * Drives a serial-connected device through AT commands from the form: it writes command text,
 * collects replies, polls for an expected token, and runs multi-step command sequences on worker
 * threads, with a flag keeping them one at a time. SerialPortWrite clears the shared strComRecv
 * buffer, serialPort1_DataReceived appends incoming text to it, and AtCmdIsOK or WaitStr then poll
 * it, so each write must come before its wait. WaitReturn is set by a write without '?' and holds
 * back live echo until the wait method prints the whole reply, coloured by its outcome. Sequence
 * methods collect failures in strError, print them in finally and clear isThreadAlive.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;

namespace TALVEBEX
{
    public partial class LTE395 : TALVEBEX.NormalFromClass
    {

        /// <summary>
        /// Copies the state of every configuration control into the application settings and
        /// persists them. It reads control properties, so it must run on the thread that owns the
        /// controls; ParameterSave arranges that through Invoke. An exception from a control or
        /// from Save is printed to the receive box instead of propagating, so a failure before Save
        /// leaves the stored file as it was.
        /// </summary>
        private void AsynchrounousSaveParmeter()
        {
            try
            {
                // Most combo boxes are stored by SelectedIndex, not by text, so a saved value
                // means an item position: inserting or reordering items in a list changes what
                // already-saved values select. An empty selection is stored as -1.
                Properties.Settings.Default.ComBaudRate = comboBox_combaud.SelectedIndex;
                Properties.Settings.Default.ComData = this.comboBox_comdata.SelectedIndex;
                Properties.Settings.Default.ComStop = this.comboBox_comstop.SelectedIndex;
                Properties.Settings.Default.comboBox_data_lenMode = this.comboBox_data_len.SelectedIndex;
                Properties.Settings.Default.comboBox_stop_bitMode = this.comboBox_stop_bit.SelectedIndex;
                Properties.Settings.Default.textBox_DsctimeInformation = this.textBox_Dsctime.Text;
                // Unlike most combo boxes here, the baud selection is stored as its text, so it
                // does not depend on the order of the item list.
                Properties.Settings.Default.comboBox_baudInformation = this.comboBox_baud.Text;
                Properties.Settings.Default.TCPModbusEn1Mode = this.TCPModbus1.Checked;
                Properties.Settings.Default.TCPModbusEn2Mode = this.TCPModbus2.Checked;
                Properties.Settings.Default.TCPModbusEn3Mode = this.TCPModbus3.Checked;
                Properties.Settings.Default.TCPModbusEn4Mode = this.TCPModbus4.Checked;
                Properties.Settings.Default.ModbusEnable_bitMode = this.ModbusEnable_bit.Checked;
                Properties.Settings.Default.PollingTimeMode = this.PollingTime.Text;
                Properties.Settings.Default.textBox_DsctimeInformation = this.textBox_Dsctime.Text;
                Properties.Settings.Default.RelinkTime = this.RelinkTime.Text;
                Properties.Settings.Default.PhoneNumberMode = this.PhoneNumber.Text;
                Properties.Settings.Default.MQTTMODE1Information = this.workmode1.SelectedIndex;
                Properties.Settings.Default.MQTTMODE2Information = this.workmode2.SelectedIndex;
                Properties.Settings.Default.MQTTMODE3Information = this.workmode3.SelectedIndex;
                Properties.Settings.Default.MQTTMODE4Information = this.workmode4.SelectedIndex;
                Properties.Settings.Default.ComEnter = this.checkBox_newline.Checked;
                Properties.Settings.Default.MessageTransprant395 = this.MessageTransprant.Checked;
                Properties.Settings.Default.DeviceIDMode = this.DeviceID.Text;
                Properties.Settings.Default.dtufilterMode = this.dtufilter.Checked;
                Properties.Settings.Default.APNpointMode = this.APNpoint.Text;
                Properties.Settings.Default.APNaccountMode = this.APNaccount.Text;
                Properties.Settings.Default.APNPasswordMode = this.APNPassword.Text;
                Properties.Settings.Default.CrcEnMode1 = this.CrcEn1.Checked;
                Properties.Settings.Default.CrcEnMode2 = this.CrcEn2.Checked;
                Properties.Settings.Default.CrcEnMode3 = this.CrcEn3.Checked;
                Properties.Settings.Default.CrcEnMode4 = this.CrcEn4.Checked;
                Properties.Settings.Default.CrcEnMode5 = this.CrcEn5.Checked;
                Properties.Settings.Default.CrcEnMode6 = this.CrcEn6.Checked;
                Properties.Settings.Default.CrcEnMode7 = this.CrcEn7.Checked;
                Properties.Settings.Default.CrcEnMode8 = this.CrcEn8.Checked;
                Properties.Settings.Default.CrcEnMode9 = this.CrcEn9.Checked;
                Properties.Settings.Default.CrcEnMode10 = this.CrcEn10.Checked;
                Properties.Settings.Default.crcMode1 = this.crc1.Checked;
                Properties.Settings.Default.crcMode2 = this.crc2.Checked;
                Properties.Settings.Default.crcMode3 = this.crc3.Checked;
                Properties.Settings.Default.crcMode4 = this.crc4.Checked;
                Properties.Settings.Default.crcMode5 = this.crc5.Checked;
                Properties.Settings.Default.crcMode6 = this.crc6.Checked;
                Properties.Settings.Default.crcMode7 = this.crc7.Checked;
                Properties.Settings.Default.crcMode8 = this.crc8.Checked;
                Properties.Settings.Default.crcMode9 = this.crc9.Checked;
                Properties.Settings.Default.crcMode10 = this.crc10.Checked;
                Properties.Settings.Default.strMode1 = this.str1.Text;
                Properties.Settings.Default.strMode2 = this.str2.Text;
                Properties.Settings.Default.strMode3 = this.str3.Text;
                Properties.Settings.Default.strMode4 = this.str4.Text;
                Properties.Settings.Default.strMode5 = this.str5.Text;
                Properties.Settings.Default.strMode6 = this.str6.Text;
                Properties.Settings.Default.strMode7 = this.str7.Text;
                Properties.Settings.Default.strMode8 = this.str8.Text;
                Properties.Settings.Default.strMode9 = this.str9.Text;
                Properties.Settings.Default.strMode10 = this.str10.Text;
                Properties.Settings.Default.targetipMode1 = this.targetip1.Text;
                Properties.Settings.Default.targetipMode2 = this.targetip2.Text;
                Properties.Settings.Default.targetipMode3 = this.targetip3.Text;
                Properties.Settings.Default.targetipMode4 = this.targetip4.Text;
                Properties.Settings.Default.targetport1 = this.targetport1.Text;
                Properties.Settings.Default.targetport2 = this.targetport2.Text;
                Properties.Settings.Default.targetport3 = this.targetport3.Text;
                Properties.Settings.Default.targetport4 = this.targetport4.Text;
                Properties.Settings.Default.dtulinkmode1 = this.dtulinkmode1.SelectedIndex;
                Properties.Settings.Default.dtulinkmode2 = this.dtulinkmode2.SelectedIndex;
                Properties.Settings.Default.dtulinkmode3 = this.dtulinkmode3.SelectedIndex;
                Properties.Settings.Default.dtulinkmode4 = this.dtulinkmode4.SelectedIndex;
                Properties.Settings.Default.registmodeMode1 = this.registmode1.SelectedIndex;
                Properties.Settings.Default.registmodeMode2 = this.registmode2.SelectedIndex;
                Properties.Settings.Default.registmodeMode3 = this.registmode3.SelectedIndex;
                Properties.Settings.Default.registmodeMode4 = this.registmode4.SelectedIndex;
                Properties.Settings.Default.registcontent1 = this.registcontent1.SelectedIndex;
                Properties.Settings.Default.registcontent2 = this.registcontent2.SelectedIndex;
                Properties.Settings.Default.registcontent3 = this.registcontent3.SelectedIndex;
                Properties.Settings.Default.registcontent4 = this.registcontent4.SelectedIndex;
                Properties.Settings.Default.registdataMode1 = this.registdata1.Text;
                Properties.Settings.Default.registdataMode2 = this.registdata2.Text;
                Properties.Settings.Default.registdataMode3 = this.registdata3.Text;
                Properties.Settings.Default.registdataMode4 = this.registdata4.Text;
                Properties.Settings.Default.registformatMode1 = this.registformat1.Checked;
                Properties.Settings.Default.registformatMode2 = this.registformat2.Checked;
                Properties.Settings.Default.registformatMode3 = this.registformat3.Checked;
                Properties.Settings.Default.registformatMode4 = this.registformat4.Checked;
                Properties.Settings.Default.heartformatMode1 = this.heartformat1.Checked;
                Properties.Settings.Default.heartformatMode2 = this.heartformat2.Checked;
                Properties.Settings.Default.heartformatMode3 = this.heartformat3.Checked;
                Properties.Settings.Default.heartformatMode4 = this.heartformat4.Checked;
                Properties.Settings.Default.heartMode1 = this.heart1.Text;
                Properties.Settings.Default.heartMode2 = this.heart2.Text;
                Properties.Settings.Default.heartMode3 = this.heart3.Text;
                Properties.Settings.Default.heartMode4 = this.heart4.Text;
                Properties.Settings.Default.hearttimeMode1 = this.hearttime1.Text;
                Properties.Settings.Default.hearttimeMode2 = this.hearttime2.Text;
                Properties.Settings.Default.hearttimeMode3 = this.hearttime3.Text;
                Properties.Settings.Default.hearttimeMode4 = this.hearttime4.Text;
                Properties.Settings.Default.DtucloudMode1 = this.Dtucloud1.SelectedIndex;
                Properties.Settings.Default.DtucloudMode2 = this.Dtucloud2.SelectedIndex;
                Properties.Settings.Default.DtucloudMode3 = this.Dtucloud3.SelectedIndex;
                Properties.Settings.Default.DtucloudMode4 = this.Dtucloud4.SelectedIndex;
                Properties.Settings.Default.DtuCloudaccountmode1 = this.DtuCloudaccount1.Text;
                Properties.Settings.Default.DtuCloudaccountmode2 = this.DtuCloudaccount2.Text;
                Properties.Settings.Default.DtuCloudaccountmode3 = this.DtuCloudaccount3.Text;
                Properties.Settings.Default.DtuCloudaccountmode4 = this.DtuCloudaccount4.Text;
                Properties.Settings.Default.DtuCloudPasswordMode1 = this.DtuCloudPassword1.Text;
                Properties.Settings.Default.DtuCloudPasswordMode2 = this.DtuCloudPassword2.Text;
                Properties.Settings.Default.DtuCloudPasswordMode3 = this.DtuCloudPassword3.Text;
                Properties.Settings.Default.DtuCloudPasswordMode4 = this.DtuCloudPassword4.Text;
                Properties.Settings.Default.MqttIPMode1 = this.MqttIP1.Text;
                Properties.Settings.Default.MqttIPMode2 = this.MqttIP2.Text;
                Properties.Settings.Default.MqttIPMode3 = this.MqttIP3.Text;
                Properties.Settings.Default.MqttIPMode4 = this.MqttIP4.Text;
                Properties.Settings.Default.MqttPortMode1 = this.MqttPort1.Text;
                Properties.Settings.Default.MqttPortMode2 = this.MqttPort2.Text;
                Properties.Settings.Default.MqttPortMode3 = this.MqttPort3.Text;
                Properties.Settings.Default.MqttPortMode4 = this.MqttPort4.Text;
                Properties.Settings.Default.mqttuseridMode1 = this.mqttuserid1.Text;
                Properties.Settings.Default.mqttuseridMode2 = this.mqttuserid2.Text;
                Properties.Settings.Default.mqttuseridMode3 = this.mqttuserid3.Text;
                Properties.Settings.Default.mqttuseridMode4 = this.mqttuserid4.Text;
                Properties.Settings.Default.mqttpasswordMode1 = this.mqttpassword1.Text;
                Properties.Settings.Default.mqttpasswordMode2 = this.mqttpassword2.Text;
                Properties.Settings.Default.mqttpasswordMode3 = this.mqttpassword3.Text;
                Properties.Settings.Default.mqttpasswordMode4 = this.mqttpassword4.Text;
                Properties.Settings.Default.Subtxtmode1 = this.Subtxt1.Text;
                Properties.Settings.Default.Subtxtmode2 = this.Subtxt2.Text;
                Properties.Settings.Default.Subtxtmode3 = this.Subtxt3.Text;
                Properties.Settings.Default.Subtxtmode4 = this.Subtxt4.Text;
                Properties.Settings.Default.pubtxtMode1 = this.pubtxt1.Text;
                Properties.Settings.Default.pubtxtMode2 = this.pubtxt2.Text;
                Properties.Settings.Default.pubtxtMode3 = this.pubtxt3.Text;
                Properties.Settings.Default.pubtxtMode4 = this.pubtxt4.Text;
                Properties.Settings.Default.SubQosMode1 = this.SubQos1.Text;
                Properties.Settings.Default.SubQosMode2 = this.SubQos2.Text;
                Properties.Settings.Default.SubQosMode3 = this.SubQos3.Text;
                Properties.Settings.Default.SubQosMode4 = this.SubQos4.Text;
                Properties.Settings.Default.PubQosMode1 = this.PubQos1.Text;
                Properties.Settings.Default.PubQosMode2 = this.PubQos2.Text;
                Properties.Settings.Default.PubQosMode3 = this.PubQos3.Text;
                Properties.Settings.Default.PubQosMode4 = this.PubQos4.Text;
                Properties.Settings.Default.ClientIDMode1 = this.ClientID1.Text;
                Properties.Settings.Default.ClientIDMode2 = this.ClientID2.Text;
                Properties.Settings.Default.ClientIDMode3 = this.ClientID3.Text;
                Properties.Settings.Default.ClientIDMode4 = this.ClientID4.Text;
                Properties.Settings.Default.MqttheartMode1 = this.Mqttheart1.Text;
                Properties.Settings.Default.MqttheartMode2 = this.Mqttheart2.Text;
                Properties.Settings.Default.MqttheartMode3 = this.Mqttheart3.Text;
                Properties.Settings.Default.MqttheartMode4 = this.Mqttheart4.Text;
                Properties.Settings.Default.willtopicMode1 = this.willtopic1.Text;
                Properties.Settings.Default.willtopicMode2 = this.willtopic2.Text;
                Properties.Settings.Default.willtopicMode3 = this.willtopic3.Text;
                Properties.Settings.Default.willtopicMode4 = this.willtopic4.Text;
                Properties.Settings.Default.willmessageMode1 = this.willmessage1.Text;
                Properties.Settings.Default.willmessageMode2 = this.willmessage2.Text;
                Properties.Settings.Default.willmessageMode3 = this.willmessage3.Text;
                Properties.Settings.Default.willmessageMode4 = this.willmessage4.Text;
                Properties.Settings.Default.willqosMode1 = this.willqos1.Text;
                Properties.Settings.Default.willqosMode2 = this.willqos2.Text;
                Properties.Settings.Default.willqosMode3 = this.willqos3.Text;
                Properties.Settings.Default.willqosMode4 = this.willqos4.Text;
                Properties.Settings.Default.MessageEcodeFormatMode = this.MessageEcodeFormat.SelectedIndex;
                Properties.Settings.Default.GoBackDisplayMode = this.GoBackDisplay.Checked;
                Properties.Settings.Default.RecvFromMode = this.RecvFrom.Checked;
                Properties.Settings.Default.ERRNOMode = this.ERRNO.Checked;
                Properties.Settings.Default.DataCacheEnMode = this.DataCacheEn.Checked;
                Properties.Settings.Default.EquipStatusMode = this.EquipStatus.Checked;
                Properties.Settings.Default.NetStatusMode = this.NetStatus.Checked;
                Properties.Settings.Default.StrFormatMode = this.StrFormat.Checked;
                Properties.Settings.Default.GPSMode1 = this.GPS1.Checked;
                Properties.Settings.Default.GPSMode2 = this.GPS2.Checked;
                Properties.Settings.Default.GPSMode3 = this.GPS3.Checked;
                Properties.Settings.Default.GPSMode4 = this.GPS4.Checked;
                Properties.Settings.Default.GpsAllMode = this.GpsAll.Checked;
                Properties.Settings.Default.GPSPortMode = this.GPSPort.Checked;
                Properties.Settings.Default.GpsInitTimeMode = this.GpsInitTime.Text;
                Properties.Settings.Default.GpsReportTimeMode = this.GpsReportTime.Text;
                Properties.Settings.Default.GprDataFormatMode = this.GprDataFormat.SelectedIndex;
                Properties.Settings.Default.SSLMode1 = this.SSLMode1.SelectedIndex;
                Properties.Settings.Default.SSLMode2 = this.SSLMode2.SelectedIndex;
                Properties.Settings.Default.SSLMode3 = this.SSLMode3.SelectedIndex;
                Properties.Settings.Default.SSLMode4 = this.SSLMode4.SelectedIndex;
                Properties.Settings.Default.DataConvertMode1 = this.DataConvert1.Checked;
                Properties.Settings.Default.DataConvertMode2 = this.DataConvert2.Checked;
                Properties.Settings.Default.DataConvertMode3 = this.DataConvert3.Checked;
                Properties.Settings.Default.DataConvertMode4 = this.DataConvert4.Checked;
                Properties.Settings.Default.RECVTIMEOMode1 = this.RECVTIMEO1.Text;
                Properties.Settings.Default.RECVTIMEOMode2 = this.RECVTIMEO2.Text;
                Properties.Settings.Default.RECVTIMEOMode3 = this.RECVTIMEO3.Text;
                Properties.Settings.Default.RECVTIMEOMode4 = this.RECVTIMEO4.Text;
                // Save writes the values to the user settings file; without it the assignments
                // above exist only in memory for this run.
                Properties.Settings.Default.Save();
            }
            catch (Exception ee)
            {
                Printf("\r\n AsynchrounousSaveParmeter" + ee.Message.ToString());
            }
        }

        private void ParameterSave()
        {
            try
            {
                // Control.Invoke runs the save on the thread that owns the controls and blocks the
                // caller until it has finished. A worker thread can therefore save the form, and
                // the settings are written when this returns.
                comboBox_combaud.Invoke(new NormalFromClass.SpecialDelegate(AsynchrounousSaveParmeter));
            }
            catch (Exception ee)
            {
                // Invoke throws if the control has no window handle yet or has been disposed; that
                // exception lands here and is printed, while errors inside the save are caught by
                // the save itself.
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }

        //打印提示
        private void Printf(String Str, Color color)
        {
            try
            {
                // Appends the text to the receive box in the given colour; a message box is the
                // fallback because the receive box cannot be used to report its own failure.
                AddRichTextBoxText(textBox_comrev, Str, color);
            }
            catch (Exception ee)
            {
                MessageBox.Show("\r\n Printf" + ee.Message.ToString());
            }
        }

        //打印提示
        private void Printf(String Str)
        {
            try
            {
                // Uncoloured messages default to red, so this overload is the one used for errors
                // and warnings, and normal output passes an explicit colour.
                AddRichTextBoxText(textBox_comrev, Str, Color.Red);
            }
            catch (Exception ee)
            {
                MessageBox.Show("\r\n Printf" + ee.Message.ToString());
            }
        }


        /// <summary>
        /// Handler for bytes arriving on serialPort1; SerialPort raises it on a worker thread, not
        /// the UI thread. It reads what is waiting, shows it in the receive box and, in text mode,
        /// appends it to strComRecv, the buffer the wait methods poll.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                if (closing)//如果正在关闭，忽略操作，直接返回，尽快的完成串口监听线程的一次循环
                    return;

                try
                {
                    listening = true;//设置标记，说明我已经开始处理数据，一会儿要使用系统UI的

                    int n = serialPort1.BytesToRead;//先记录下来，免得一会儿语句执行时间差导致错误

                    byte[] buf = new byte[n];//声明一个临时数组存储当前来的串口数据

                    // The pause lets more of a reply arrive before display, but only the n bytes
                    // counted before the pause are read; bytes that arrive during it stay in the
                    // driver buffer and raise a later DataReceived call. Each call holds this
                    // thread for at least 200 ms.
                    Thread.Sleep(200);

                    serialPort1.Read(buf, 0, n);

                    // In hex mode the bytes are only displayed and never added to strComRecv, so
                    // AtCmdIsOK and WaitStr see no reply while hex display is on.
                    if (IsHexDisplay)
                    {
                        string hexString = "";

                        for (int i = 0; i < n; i++)
                        {
                            // Pads single-digit values: 0x0A becomes "0a " and 0xAB becomes "ab ".
                            // Convert.ToString with base 16 gives lowercase digits without
                            // padding.
                            if (buf[i] > 0x0F)
                            {
                                hexString += System.Convert.ToString(buf[i], 16);
                                hexString += " ";
                            }
                            else
                            {
                                hexString += "0" + System.Convert.ToString(buf[i], 16);
                                hexString += " ";
                            }
                        }
                        hexString += "\r\n";

                        Printf(hexString, SystemColors.WindowText);
                    }
                    else
                    {
                        // Decodes with Encoding.Default, the system ANSI code page on .NET
                        // Framework.
                        string str = Encoding.Default.GetString(buf);

                        // While a command written by SerialPortWrite awaits its reply, live echo
                        // is suppressed and the wait method's finally block prints the whole reply
                        // once. Query commands containing '?' leave WaitReturn false, so their
                        // replies appear as they arrive.
                        if (WaitReturn == false)
                        {
                            Printf(str, SystemColors.WindowText);
                        }
                        // Appended whether or not it was shown, since the wait methods match
                        // against all text received since the last write.
                        strComRecv += str;
                    }
                }
                catch (Exception ee)
                {
                    Printf("\r\n" + ee.ToString() + "\r\n");
                }
                //这个过程一定不能导致错误，因为产生错误的时候管理器会关闭端口的。
            }
            finally
            {
                listening = false;//我用完了，ui可以关闭串口了。
            }
        }

        /// <summary>
        /// Sends one command or raw text and resets reply tracking for it. Every AT sequence here
        /// calls this before AtCmdIsOK or WaitStr, because clearing strComRecv is what lets the
        /// following wait see only the reply to this write.
        /// </summary>
        private void SerialPortWrite(string text, bool isCmd)
        {

            try
            {
                // Cleared before any early return, so even a skipped write discards the previous
                // reply.
                strComRecv = "";
                // Once a write has found the port closed, this and every wait method return at
                // once until NeedReOpenPort is cleared.
                if (NeedReOpenPort)
                {
                    return;
                }

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                if (isCmd)
                {
                    // CR LF terminates an AT command line; the bare "+++" escape in Get_intot_AT
                    // is sent with isCmd false so no line ending follows it.
                    text += "\r\n";
                }

                // Example: "AT&F" has no '?', so WaitReturn becomes true and the reply is held for
                // the wait method; "AT+AUTOSTATUS?" leaves WaitReturn as it was.
                if (text.IndexOf("?") == -1)
                {
                    WaitReturn = true;
                }

                if (serialPort1.IsOpen)
                {
                    // The string overload encodes with the port's Encoding property; the echo that
                    // follows shows the sent text including any added CR LF.
                    serialPort1.Write(text);
                    Printf(text, SystemColors.WindowText);
                }
                else
                {
                    // Nothing is sent or printed; the flag makes later writes and the callers'
                    // waits return immediately.
                    NeedReOpenPort = true;
                }
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
            }

        }

        /// <summary>
        /// Sends the send box contents without waiting for a reply; it does not clear strComRecv or
        /// set WaitReturn, so whether the answer is echoed live depends on WaitReturn's current
        /// value.
        /// </summary>
        private void button_send_Click(object sender, EventArgs e)//发送数据的按钮操作
        {
            if (!comport_opend)
            {
                Printf("未打开串口\r\n");
                return;
            }

            Encoding chs = Encoding.GetEncoding("GB2312");
            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
            // The string's UTF-8 bytes are converted to GB2312, so Chinese text goes out in GB2312
            // form; characters outside GB2312 are replaced by the encoding's fallback character.
            byte[] dataArray = Encoding.Convert(Encoding.UTF8, chs, Encoding.UTF8.GetBytes(GetTextBoxText(textBox_comsend)));
            serialPort1.Write(dataArray, 0, dataArray.Length);

            // The line ending is a separate write, sent after the data only when the newline box
            // is ticked.
            if (checkBox_newline.Checked)
                serialPort1.Write("\r\n");
        }

        private void button_clr_Click(object sender, EventArgs e)//清除接收区的操作
        {
            try
            {
                // Loads an empty string into the receive box, replacing all of its text;
                // strComRecv is left as it is.
                BlockingLoadRichTextBoxText(textBox_comrev, "", SystemColors.WindowText);
            }
            catch (Exception ee)
            {
                Printf("\r\n button_clr_Click" + ee.Message.ToString());
            }
        }

        //发送AT命令后等待回应
        private bool AtCmdIsOK(string cmpStr, int millisecond)
        {
            // Polls strComRecv every 100 ms for cmpStr and returns true as soon as it appears, or
            // false on "ERROR", a closed port, a pending reopen or timeout. cmpStr is tested
            // before "ERROR", so a buffer holding both counts as success.
            try
            {
                if (NeedReOpenPort)
                {
                    return false;
                }

                int i = 0;

                // First pass runs up to millisecond in 100 ms steps. Example with 1000: polls at
                // 100, 200 and so on to 1000 ms; if the buffer is still empty at the 600 ms poll
                // the device is treated as silent and false is returned early.
                while (i < millisecond)
                {
                    Thread.Sleep(100);
                    i += 100;

                    if (strComRecv.IndexOf(cmpStr) != -1)
                    {
                        return true;
                    }
                    else
                    {
                        if (strComRecv.IndexOf("ERROR") != -1)
                        {
                            return false;
                        }
                    }

                    // Only polls after 500 ms can trigger this, the first being the sixth poll at
                    // 600 ms, so with millisecond of 500 or less an empty buffer never ends the
                    // wait early.
                    if (i > 500 && strComRecv.Length == 0)
                    {
                        return false;
                    }

                    if (!comport_opend)
                    {
                        return false;
                    }
                }


                // The second pass runs when the first ends without a decision, for example after a
                // partial reply; it waits another millisecond without the empty-buffer check, so
                // the worst case is about twice the given time: 2000 ms for 1000.
                i = 0;
                while (millisecond > i)
                {
                    Thread.Sleep(100);
                    i += 100;
                    if (strComRecv.IndexOf(cmpStr) != -1)
                    {
                        return true;
                    }
                    else
                    {
                        if (strComRecv.IndexOf("ERROR") != -1)
                        {
                            return false;
                        }
                    }

                    if (!comport_opend)
                    {
                        return false;
                    }
                }

                return false;
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
                return false;
            }
            finally
            {
                // Runs on every exit path, including early returns. If the write held back echo,
                // it clears WaitReturn and prints the whole reply once: lime when cmpStr is
                // present, red when "ERROR" is, plain otherwise.
                try
                {
                    if (WaitReturn == true)
                    {
                        WaitReturn = false;

                        if (strComRecv.IndexOf(cmpStr) != -1)
                        {
                            Printf(strComRecv, Color.Lime);
                        }
                        else
                        {
                            if (strComRecv.IndexOf("ERROR") != -1)
                            {
                                Printf(strComRecv);
                            }
                            else
                            {
                                Printf(strComRecv, SystemColors.WindowText);
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    Printf("\r\n AtCmdIsOK" + ee.Message.ToString());
                }
            }
        }

        //发送AT命令后等待回应
        private bool WaitStr(string cmpStr, int millisecond)
        {
            // Like AtCmdIsOK but waits for cmpStr alone: "ERROR" does not end the wait, and there
            // is no early exit for silence and no second pass, so false comes only from timeout, a
            // closed port or a pending reopen. Get_intot_AT uses it with "ERROR" as the awaited
            // token.
            try
            {
                if (NeedReOpenPort)
                {
                    return false;
                }

                // Example: 1500 gives 15 polls, the last at about 1500 ms; a value not divisible
                // by 100 rounds up, so 150 still gives two polls.
                while (millisecond > 0)
                {
                    Thread.Sleep(100);
                    millisecond -= 100;
                    if (strComRecv.IndexOf(cmpStr) != -1)
                    {
                        return true;
                    }

                    if (!comport_opend)
                    {
                        return false;
                    }
                }

                return false;
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
                return false;
            }
            finally
            {
                // Same reporting as AtCmdIsOK; when cmpStr is "ERROR" and it was found, the first
                // branch matches and the reply prints lime.
                try
                {
                    if (WaitReturn == true)
                    {
                        WaitReturn = false;

                        if (strComRecv.IndexOf(cmpStr) != -1)
                        {
                            Printf(strComRecv, Color.Lime);
                        }
                        else
                        {
                            if (strComRecv.IndexOf("ERROR") != -1)
                            {
                                Printf(strComRecv);
                            }
                            else
                            {
                                Printf(strComRecv, SystemColors.WindowText);
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    Printf("\r\n AtCmdIsOK" + ee.Message.ToString());
                }
            }
        }

        /// <summary>
        /// Worker for Enter_Config_Click: tries up to three ways of putting the device into command
        /// mode and stops at the first that gets OK. Success is signalled by strError staying
        /// empty, so strError must be empty on entry; the finally blocks of these sequence methods
        /// clear it after printing.
        /// </summary>
        private void Get_intot_AT()
        {
            try
            {

                // First attempt sends the bare escape with no line ending and accepts OK within
                // AtCmdIsOK's limits, up to about 2 s for 1000.
                SerialPortWrite("+++", false);//发送进入字符
                if (AtCmdIsOK("OK", 1000))
                {
                    return;
                }

                // Second attempt sends the escape as a command line with CR LF. If the device
                // answers "ERROR", the same line is sent again and OK awaited; otherwise the bare
                // escape is tried once more with a 1500 ms wait.
                SerialPortWrite("+++", true);//发送进入字符
                // The pause follows a write that has already cleared strComRecv, so a reply
                // arriving during it is still seen by the wait.
                Thread.Sleep(200);
                if (WaitStr("ERROR", 1500))
                {
                    SerialPortWrite("+++", true);//发送进入字符
                    Thread.Sleep(200);
                    if (AtCmdIsOK("OK", 1000))
                    {
                        return;
                    }
                }

                else
                {
                    SerialPortWrite("+++", false);//发送进入字符
                    Thread.Sleep(200);
                    if (AtCmdIsOK("OK", 1500))
                    {
                        return;
                    }
                }

                // Reached only when no attempt got OK; the text makes strError non-empty, which
                // selects the failure branch in finally.
                strError += "\r\n 未能进入配置模式 \r\n   请检查串口设置信息并等待AT Ready后在进行操作";
            }
            catch (Exception ee)
            {
                strError = strError + "操作异常：" + ee.ToString();
            }
            finally
            {
                // Always reports and always clears isThreadAlive, even after an exception, so the
                // buttons can start another sequence; the success returns above reach here with
                // strError empty.
                if (strError == "")
                {
                    Printf("\r\n【已进入配置模式】\r\n", Color.Lime);
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                isThreadAlive = false;
            }
        }



        /// <summary>
        /// Worker for Exit_Config_Click: sends ATO, the command that returns the device from
        /// command mode to data transmission, and waits up to about 3 s for OK.
        /// </summary>
        private void GotoTrans()
        {
            String cmd = "ATO";
            // Cleared before writing, so a leftover error cannot turn a successful ATO into a
            // reported failure.
            strError = "";
            SerialPortWrite(cmd, true);
            try
            {
                if (AtCmdIsOK("OK", 1500))
                {
                }
                else
                {
                    // A single space is enough to mark failure: it makes strError non-empty, so
                    // finally takes the failure branch, prints it and clears it.
                    strError += " ";
                }
            }
            catch (Exception ee)
            {
                strError = strError + "操作异常：" + ee.ToString();
            }
            finally
            {
                if (strError == "")
                {
                    Printf("\r\n【已退出命令模式】\r\n", Color.Lime);
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                isThreadAlive = false;
            }
        }



        /// <summary>
        /// Starts GotoTrans on a new thread. isThreadAlive is set on the UI thread before the start
        /// and cleared by the worker's finally, so clicks during the sequence are ignored.
        /// </summary>
        private void Exit_Config_Click(object sender, EventArgs e)//配置功能界面的退出配置模式按钮操作
        {
            try
            {
                if (isThreadAlive)
                    return;

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                isThreadAlive = true;
                //进入想线程执行
                threadGoToTransmission = new Thread(GotoTrans);
                threadGoToTransmission.Start();

                // is_cmd_mode becomes false as soon as the thread starts, before ATO has been
                // answered and whatever its result.
                is_cmd_mode = false;
            }
            catch (Exception ee)
            {
                Printf("\r\n Exit_Config_Click" + ee.Message.ToString());
            }
        }

        /// <summary>
        /// Starts the factory-reset sequence under the same isThreadAlive guard as the other
        /// buttons.
        /// </summary>
        private void Reset_Fac_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                isThreadAlive = true;
                threadFactory = new Thread(FactoryFunction);
                threadFactory.Start();
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }

        //恢复出厂设置线程函数
        private void FactoryFunction()
        {
            // Sends AT&F and waits up to about 5 s for OK. If that fails, GointoAT is called and,
            // when it returns true, AT&F is sent once more. Success is printed in the try block,
            // so finally prints only failures from strError.
            try
            {
                // Repeats the click handler's check because comport_opend can change before the
                // thread runs; returning here still passes through finally, which clears
                // isThreadAlive.
                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                SerialPortWrite("AT&F", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n【恢复出厂设置 成功】\r\n", Color.Lime);
                    return;
                }
                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT&F", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n【恢复出厂设置 成功】\r\n", Color.Lime);
                        }
                        else
                        {
                            strError = "\r\n【恢复出厂设置 失败】\r\n";
                        }
                    }
                    else
                    {
                        // Set when GointoAT returned false, so the reset was not sent a second
                        // time.
                        strError = "\r\n【未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作】\r\n\r\n【恢复出厂设置 失败】\r\n";
                    }
                }
            }
            finally
            {
                if (strError == "")
                {
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Starts RestartSyastem on a new thread under the same isThreadAlive guard as the other
        /// buttons.
        /// </summary>
        private void Restart_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                isThreadAlive = true;
                threadPowerOff = new Thread(RestartSyastem);
                threadPowerOff.Start();
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Same shape as FactoryFunction with AT+CFUN=1,1, the 3GPP command for full functionality
        /// with a reset first: send, wait for OK, then retry once after GointoAT returns true.
        /// </summary>
        private void RestartSyastem()
        {
            try
            {
                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                SerialPortWrite("AT+CFUN=1,1", true);
                if (AtCmdIsOK("OK", 2500))
                {
                    Printf("\r\n【设备重启 成功】\r\n", Color.Lime);
                    return;
                }
                else
                {
                    if (GointoAT())
                    {
                        SerialPortWrite("AT+CFUN=1,1", true);
                        if (AtCmdIsOK("OK", 2500))
                        {
                            Printf("\r\n【设备重启 成功】\r\n", Color.Lime);
                        }
                        else
                        {
                            strError = "\r\n【设备重启 失败】\r\n";
                        }
                    }
                    else
                    {
                        strError = "\r\n【未能进入配置状态请检查串口信息 重启出现AT Ready后在进行操作】\r\n\r\n【设备重启 失败】\r\n";
                    }
                }
            }
            finally
            {
                if (strError == "")
                {
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Starts Get_intot_AT on threadGetParam, the same field Read_All_Click uses; the
        /// isThreadAlive guard keeps the two from running together.
        /// </summary>
        private void Enter_Config_Click(object sender, EventArgs e)//进入配置模式的按钮操作
        {
            try
            {
                if (isThreadAlive)
                    return;

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                isThreadAlive = true;

                threadGetParam = new Thread(Get_intot_AT);
                threadGetParam.Start();
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Starts startGetParam under the isThreadAlive guard and disables ChooseProduct before the
        /// thread starts.
        /// </summary>
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                    return;

                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }
                isThreadAlive = true;
                BlockingLoadButtonEnabled(ChooseProduct, false);

                //进入想线程执行
                threadGetParam = new Thread(startGetParam);
                threadGetParam.Start();
            }
            catch (Exception ee)
            {
                Printf("\r\nRead_All_Click" + ee.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Queries the status flags and loads them into the NetStatus and EquipStatus check boxes.
        /// It returns true whenever no exception occurred; a failed or unparsable reply only
        /// appends to strError, so callers must inspect strError to learn of it.
        /// </summary>
        private Boolean AskDtuStatus()
        {
            try
            {
                // The command contains '?', so WaitReturn is not set and the reply is echoed as it
                // arrives.
                SerialPortWrite("AT+AUTOSTATUS?", true);
                if (AtCmdIsOK("OK", 2000))
                {
                    // AUTOSTATUS:1,1 

                    Regex reg;
                    Match m;

                    // Spaces are removed so the pattern matches with or without a space after the
                    // colon. Example: "+AUTOSTATUS: 1,0" becomes "+AUTOSTATUS:1,0", giving "1" in
                    // group 1 and "0" in group 2.
                    string aa = strComRecv.Replace(" ", "");

                    reg = new Regex(@"\+AUTOSTATUS:(\d),(\d)");
                    m = reg.Match(aa);
                    // Group 1 goes to NetStatus and group 2 to EquipStatus through
                    // MyConvert.StringToBool; each capture is a single digit.
                    if (m.Groups.Count == 3)
                    {
                        LoadCheckBoxChecked(NetStatus, MyConvert.StringToBool(m.Groups[1].Value.ToString()));
                        LoadCheckBoxChecked(EquipStatus, MyConvert.StringToBool(m.Groups[2].Value.ToString()));
                    }
                    else
                    {
                        strError += "\r\n 读取 设备状态 错误\r\n";
                    }
                }
                else
                {
                    strError += "\r\n 读取 设备状态 错误\r\n";
                }

                return true;
            }
            catch (Exception ee)
            {
                // Exceptions are printed here instead of being added to strError, and the method
                // returns false.
                Printf("\r\n AskDtuStatus" + ee.Message.ToString());
                return false;

            }

        }

    }
}
