/*
 * Manages one product form's parameters: restoring saved values into the controls, writing them to
 * the device, reading them back, exporting them to a text file, and saving them on close.
 * parameterLoad copies Properties.Settings.Default into the controls one by one. StartSetParam and
 * startGetParam run on worker threads and first enter AT configuration mode with GointoAT. They
 * share the strError buffer and clear isThreadAlive in their finally blocks, and the same flag
 * guards export. Export runs on a worker that hands all its work to the form's thread through
 * Invoke, and the text comes from a single GetControl snapshot. Closing saves the settings and
 * ends the process unless isChooseTool is set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {
        /// <summary>
        /// These delegate types match a method that takes one string, a parameterless method that
        /// returns an LTE395Class1, and a method that takes one LTE395Class1.
        /// </summary>
        public delegate void PrintInfodelegate(string str);
        delegate LTE395Class1 DelegateGetLTE395Class1();
        delegate void DelegateLTE395Class1(LTE395Class1 publicFunction);

        /// <summary>
        /// Set by ChooseProduct_Click before it closes the form, so that LTE395_FormClosed leaves
        /// the process running for the product chooser it has just shown.
        /// </summary>
        private bool isChooseTool = false;

        /// <summary>
        /// Fills the port list and puts back every control that AsynchrounousSaveParmeter stores.
        /// </summary>
        private void parameterLoad()
        {
            // A single try covers every assignment. The first one that throws stops the load, and
            // every control after it keeps its designer value; for example, a saved SelectedIndex
            // beyond a combo box's item count throws ArgumentOutOfRangeException.
            try
            {
                // The port list is refreshed before the stored serial choices are applied.
                RefreshSerialPort();
                // Combo choices are stored as item positions, not as text. Reordering or removing
                // designer items makes an old saved index pick a different entry or throw.
                this.comboBox_combaud.SelectedIndex = Properties.Settings.Default.ComBaudRate;
                this.comboBox_comdata.SelectedIndex = Properties.Settings.Default.ComData;
                this.comboBox_comstop.SelectedIndex = Properties.Settings.Default.ComStop;
                this.comboBox_data_len.SelectedIndex = Properties.Settings.Default.comboBox_data_lenMode;
                this.comboBox_stop_bit.SelectedIndex = Properties.Settings.Default.comboBox_stop_bitMode;
                this.textBox_Dsctime.Text = Properties.Settings.Default.textBox_DsctimeInformation;
                // Baud is restored through Text rather than SelectedIndex, so it follows the
                // stored string and not an item position.
                this.comboBox_baud.Text = Properties.Settings.Default.comboBox_baudInformation;
                this.TCPModbus1.Checked = Properties.Settings.Default.TCPModbusEn1Mode;
                this.TCPModbus2.Checked = Properties.Settings.Default.TCPModbusEn2Mode;
                this.TCPModbus3.Checked = Properties.Settings.Default.TCPModbusEn3Mode;
                this.TCPModbus4.Checked = Properties.Settings.Default.TCPModbusEn4Mode;
                this.ModbusEnable_bit.Checked = Properties.Settings.Default.ModbusEnable_bitMode;
                this.PollingTime.Text = Properties.Settings.Default.PollingTimeMode;
                this.RelinkTime.Text = Properties.Settings.Default.RelinkTime;
                this.PhoneNumber.Text = Properties.Settings.Default.PhoneNumberMode;
                this.checkBox_newline.Checked = Properties.Settings.Default.ComEnter;
                this.MessageTransprant.Checked = Properties.Settings.Default.MessageTransprant395;
                this.DeviceID.Text = Properties.Settings.Default.DeviceIDMode;
                this.dtufilter.Checked = Properties.Settings.Default.dtufilterMode;
                this.APNpoint.Text = Properties.Settings.Default.APNpointMode;
                this.APNaccount.Text = Properties.Settings.Default.APNaccountMode;
                this.APNPassword.Text = Properties.Settings.Default.APNPasswordMode;
                // CrcEn, str and crc with the same number form one custom polling string. The
                // triple is enable flag, string and CRC flag, and ConvertControlToString writes it
                // in that order.
                this.CrcEn1.Checked = Properties.Settings.Default.CrcEnMode1;
                this.CrcEn2.Checked = Properties.Settings.Default.CrcEnMode2;
                this.CrcEn3.Checked = Properties.Settings.Default.CrcEnMode3;
                this.CrcEn4.Checked = Properties.Settings.Default.CrcEnMode4;
                this.CrcEn5.Checked = Properties.Settings.Default.CrcEnMode5;
                this.CrcEn6.Checked = Properties.Settings.Default.CrcEnMode6;
                this.CrcEn7.Checked = Properties.Settings.Default.CrcEnMode7;
                this.CrcEn8.Checked = Properties.Settings.Default.CrcEnMode8;
                this.CrcEn9.Checked = Properties.Settings.Default.CrcEnMode9;
                this.CrcEn10.Checked = Properties.Settings.Default.CrcEnMode10;
                this.crc1.Checked = Properties.Settings.Default.crcMode1;
                this.crc2.Checked = Properties.Settings.Default.crcMode2;
                this.crc3.Checked = Properties.Settings.Default.crcMode3;
                this.crc4.Checked = Properties.Settings.Default.crcMode4;
                this.crc5.Checked = Properties.Settings.Default.crcMode5;
                this.crc6.Checked = Properties.Settings.Default.crcMode6;
                this.crc7.Checked = Properties.Settings.Default.crcMode7;
                this.crc8.Checked = Properties.Settings.Default.crcMode8;
                this.crc9.Checked = Properties.Settings.Default.crcMode9;
                this.crc10.Checked = Properties.Settings.Default.crcMode10;
                this.str1.Text = Properties.Settings.Default.strMode1;
                this.str2.Text = Properties.Settings.Default.strMode2;
                this.str3.Text = Properties.Settings.Default.strMode3;
                this.str4.Text = Properties.Settings.Default.strMode4;
                this.str5.Text = Properties.Settings.Default.strMode5;
                this.str6.Text = Properties.Settings.Default.strMode6;
                this.str7.Text = Properties.Settings.Default.strMode7;
                this.str8.Text = Properties.Settings.Default.strMode8;
                this.str9.Text = Properties.Settings.Default.strMode9;
                this.str10.Text = Properties.Settings.Default.strMode10;
                // Each per-channel control uses suffix 1 to 4 for channels 1 to 4, and its
                // settings key carries the same number.
                this.targetip1.Text = Properties.Settings.Default.targetipMode1;
                this.targetip2.Text = Properties.Settings.Default.targetipMode2;
                this.targetip3.Text = Properties.Settings.Default.targetipMode3;
                this.targetip4.Text = Properties.Settings.Default.targetipMode4;
                this.targetport1.Text = Properties.Settings.Default.targetport1;
                this.targetport2.Text = Properties.Settings.Default.targetport2;
                this.targetport3.Text = Properties.Settings.Default.targetport3;
                this.targetport4.Text = Properties.Settings.Default.targetport4;
                this.dtulinkmode1.SelectedIndex = Properties.Settings.Default.dtulinkmode1;
                this.dtulinkmode2.SelectedIndex = Properties.Settings.Default.dtulinkmode2;
                this.dtulinkmode3.SelectedIndex = Properties.Settings.Default.dtulinkmode3;
                this.dtulinkmode4.SelectedIndex = Properties.Settings.Default.dtulinkmode4;
                this.registmode1.SelectedIndex = Properties.Settings.Default.registmodeMode1;
                this.registmode2.SelectedIndex = Properties.Settings.Default.registmodeMode2;
                this.registmode3.SelectedIndex = Properties.Settings.Default.registmodeMode3;
                this.registmode4.SelectedIndex = Properties.Settings.Default.registmodeMode4;
                this.registcontent1.SelectedIndex = Properties.Settings.Default.registcontent1;
                this.registcontent2.SelectedIndex = Properties.Settings.Default.registcontent2;
                this.registcontent3.SelectedIndex = Properties.Settings.Default.registcontent3;
                this.registcontent4.SelectedIndex = Properties.Settings.Default.registcontent4;
                this.registdata1.Text = Properties.Settings.Default.registdataMode1;
                this.registdata2.Text = Properties.Settings.Default.registdataMode2;
                this.registdata3.Text = Properties.Settings.Default.registdataMode3;
                this.registdata4.Text = Properties.Settings.Default.registdataMode4;
                this.registformat1.Checked = Properties.Settings.Default.registformatMode1;
                this.registformat2.Checked = Properties.Settings.Default.registformatMode2;
                this.registformat3.Checked = Properties.Settings.Default.registformatMode3;
                this.registformat4.Checked = Properties.Settings.Default.registformatMode4;
                this.heartformat1.Checked = Properties.Settings.Default.heartformatMode1;
                this.heartformat2.Checked = Properties.Settings.Default.heartformatMode2;
                this.heartformat3.Checked = Properties.Settings.Default.heartformatMode3;
                this.heartformat4.Checked = Properties.Settings.Default.heartformatMode4;
                this.heart1.Text = Properties.Settings.Default.heartMode1;
                this.heart2.Text = Properties.Settings.Default.heartMode2;
                this.heart3.Text = Properties.Settings.Default.heartMode3;
                this.heart4.Text = Properties.Settings.Default.heartMode4;
                this.hearttime1.Text = Properties.Settings.Default.hearttimeMode1;
                this.hearttime2.Text = Properties.Settings.Default.hearttimeMode2;
                this.hearttime3.Text = Properties.Settings.Default.hearttimeMode3;
                this.hearttime4.Text = Properties.Settings.Default.hearttimeMode4;
                this.Dtucloud1.SelectedIndex = Properties.Settings.Default.DtucloudMode1;
                this.Dtucloud2.SelectedIndex = Properties.Settings.Default.DtucloudMode2;
                this.Dtucloud3.SelectedIndex = Properties.Settings.Default.DtucloudMode3;
                this.Dtucloud4.SelectedIndex = Properties.Settings.Default.DtucloudMode4;
                // workmode1 to workmode4 are restored from the MQTTMODE1Information to
                // MQTTMODE4Information keys. The names differ, but the number matches one to one.
                this.workmode1.SelectedIndex = Properties.Settings.Default.MQTTMODE1Information;
                this.workmode2.SelectedIndex = Properties.Settings.Default.MQTTMODE2Information;
                this.workmode3.SelectedIndex = Properties.Settings.Default.MQTTMODE3Information;
                this.workmode4.SelectedIndex = Properties.Settings.Default.MQTTMODE4Information;
                this.DtuCloudaccount1.Text = Properties.Settings.Default.DtuCloudaccountmode1;
                this.DtuCloudaccount2.Text = Properties.Settings.Default.DtuCloudaccountmode2;
                this.DtuCloudaccount3.Text = Properties.Settings.Default.DtuCloudaccountmode3;
                this.DtuCloudaccount4.Text = Properties.Settings.Default.DtuCloudaccountmode4;
                this.DtuCloudPassword1.Text = Properties.Settings.Default.DtuCloudPasswordMode1;
                this.DtuCloudPassword2.Text = Properties.Settings.Default.DtuCloudPasswordMode2;
                this.DtuCloudPassword3.Text = Properties.Settings.Default.DtuCloudPasswordMode3;
                this.DtuCloudPassword4.Text = Properties.Settings.Default.DtuCloudPasswordMode4;
                this.MqttIP1.Text = Properties.Settings.Default.MqttIPMode1;
                this.MqttIP2.Text = Properties.Settings.Default.MqttIPMode2;
                this.MqttIP3.Text = Properties.Settings.Default.MqttIPMode3;
                this.MqttIP4.Text = Properties.Settings.Default.MqttIPMode4;
                this.MqttPort1.Text = Properties.Settings.Default.MqttPortMode1;
                this.MqttPort2.Text = Properties.Settings.Default.MqttPortMode2;
                this.MqttPort3.Text = Properties.Settings.Default.MqttPortMode3;
                this.MqttPort4.Text = Properties.Settings.Default.MqttPortMode4;
                this.mqttuserid1.Text = Properties.Settings.Default.mqttuseridMode1;
                this.mqttuserid2.Text = Properties.Settings.Default.mqttuseridMode2;
                this.mqttuserid3.Text = Properties.Settings.Default.mqttuseridMode3;
                this.mqttuserid4.Text = Properties.Settings.Default.mqttuseridMode4;
                this.mqttpassword1.Text = Properties.Settings.Default.mqttpasswordMode1;
                this.mqttpassword2.Text = Properties.Settings.Default.mqttpasswordMode2;
                this.mqttpassword3.Text = Properties.Settings.Default.mqttpasswordMode3;
                this.mqttpassword4.Text = Properties.Settings.Default.mqttpasswordMode4;
                this.Subtxt1.Text = Properties.Settings.Default.Subtxtmode1;
                this.Subtxt2.Text = Properties.Settings.Default.Subtxtmode2;
                this.Subtxt3.Text = Properties.Settings.Default.Subtxtmode3;
                this.Subtxt4.Text = Properties.Settings.Default.Subtxtmode4;
                this.pubtxt1.Text = Properties.Settings.Default.pubtxtMode1;
                this.pubtxt2.Text = Properties.Settings.Default.pubtxtMode2;
                this.pubtxt3.Text = Properties.Settings.Default.pubtxtMode3;
                this.pubtxt4.Text = Properties.Settings.Default.pubtxtMode4;
                this.SubQos1.Text = Properties.Settings.Default.SubQosMode1;
                this.SubQos2.Text = Properties.Settings.Default.SubQosMode2;
                this.SubQos3.Text = Properties.Settings.Default.SubQosMode3;
                this.SubQos4.Text = Properties.Settings.Default.SubQosMode4;
                this.PubQos1.Text = Properties.Settings.Default.PubQosMode1;
                this.PubQos2.Text = Properties.Settings.Default.PubQosMode2;
                this.PubQos3.Text = Properties.Settings.Default.PubQosMode3;
                this.PubQos4.Text = Properties.Settings.Default.PubQosMode4;
                this.ClientID1.Text = Properties.Settings.Default.ClientIDMode1;
                this.ClientID2.Text = Properties.Settings.Default.ClientIDMode2;
                this.ClientID3.Text = Properties.Settings.Default.ClientIDMode3;
                this.ClientID4.Text = Properties.Settings.Default.ClientIDMode4;
                this.Mqttheart1.Text = Properties.Settings.Default.MqttheartMode1;
                this.Mqttheart2.Text = Properties.Settings.Default.MqttheartMode2;
                this.Mqttheart3.Text = Properties.Settings.Default.MqttheartMode3;
                this.Mqttheart4.Text = Properties.Settings.Default.MqttheartMode4;
                this.willtopic1.Text = Properties.Settings.Default.willtopicMode1;
                this.willtopic2.Text = Properties.Settings.Default.willtopicMode2;
                this.willtopic3.Text = Properties.Settings.Default.willtopicMode3;
                this.willtopic4.Text = Properties.Settings.Default.willtopicMode4;
                this.willmessage1.Text = Properties.Settings.Default.willmessageMode1;
                this.willmessage2.Text = Properties.Settings.Default.willmessageMode2;
                this.willmessage3.Text = Properties.Settings.Default.willmessageMode3;
                this.willmessage4.Text = Properties.Settings.Default.willmessageMode4;
                this.willqos1.Text = Properties.Settings.Default.willqosMode1;
                this.willqos2.Text = Properties.Settings.Default.willqosMode2;
                this.willqos3.Text = Properties.Settings.Default.willqosMode3;
                this.willqos4.Text = Properties.Settings.Default.willqosMode4;
                // The items from here to the end are single settings for the whole form, except
                // the SSLMode, DataConvert and RECVTIMEO groups, which are per channel again.
                this.MessageEcodeFormat.SelectedIndex = Properties.Settings.Default.MessageEcodeFormatMode;
                this.GoBackDisplay.Checked = Properties.Settings.Default.GoBackDisplayMode;
                this.RecvFrom.Checked = Properties.Settings.Default.RecvFromMode;
                this.ERRNO.Checked = Properties.Settings.Default.ERRNOMode;
                this.DataCacheEn.Checked = Properties.Settings.Default.DataCacheEnMode;
                this.EquipStatus.Checked = Properties.Settings.Default.EquipStatusMode;
                this.NetStatus.Checked = Properties.Settings.Default.NetStatusMode;
                this.StrFormat.Checked = Properties.Settings.Default.StrFormatMode;
                this.GPS1.Checked = Properties.Settings.Default.GPSMode1;
                this.GPS2.Checked = Properties.Settings.Default.GPSMode2;
                this.GPS3.Checked = Properties.Settings.Default.GPSMode3;
                this.GPS4.Checked = Properties.Settings.Default.GPSMode4;
                this.GpsAll.Checked = Properties.Settings.Default.GpsAllMode;
                this.GPSPort.Checked = Properties.Settings.Default.GPSPortMode;
                this.GpsInitTime.Text = Properties.Settings.Default.GpsInitTimeMode;
                this.GpsReportTime.Text = Properties.Settings.Default.GpsReportTimeMode;
                this.GprDataFormat.SelectedIndex = Properties.Settings.Default.GprDataFormatMode;
                this.SSLMode1.SelectedIndex = Properties.Settings.Default.SSLMode1;
                this.SSLMode2.SelectedIndex = Properties.Settings.Default.SSLMode2;
                this.SSLMode3.SelectedIndex = Properties.Settings.Default.SSLMode3;
                this.SSLMode4.SelectedIndex = Properties.Settings.Default.SSLMode4;
                this.DataConvert1.Checked = Properties.Settings.Default.DataConvertMode1;
                this.DataConvert2.Checked = Properties.Settings.Default.DataConvertMode2;
                this.DataConvert3.Checked = Properties.Settings.Default.DataConvertMode3;
                this.DataConvert4.Checked = Properties.Settings.Default.DataConvertMode4;
                this.RECVTIMEO1.Text = Properties.Settings.Default.RECVTIMEOMode1;
                this.RECVTIMEO2.Text = Properties.Settings.Default.RECVTIMEOMode2;
                this.RECVTIMEO3.Text = Properties.Settings.Default.RECVTIMEOMode3;
                this.RECVTIMEO4.Text = Properties.Settings.Default.RECVTIMEOMode4;
            }
            catch (Exception ee)
            {
                // A failure is only printed. The form stays open with whatever was loaded before
                // the failing line.
                Printf("\r\n parameterLoad" + ee.Message.ToString());
            }
        }

        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // While a read, write or export is running, the click is ignored without any
                // message.
                if (isThreadAlive)
                    return;

                // The open port is checked on the form's thread before a worker exists, so this
                // case costs no thread and isThreadAlive stays clear.
                if (!comport_opend)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                // The flag is set before Start, so a second click that arrives before the thread
                // runs is rejected. StartSetParam clears it in finally on every path.
                isThreadAlive = true;
                threadSetParam = new Thread(StartSetParam);
                threadSetParam.Start();
            }
            catch (Exception ee)
            {
                Printf("\r\n Save_Config_Click" + ee.ToString() + "\r\n");
            }
        }

        /// <summary>
        /// Writes the serial settings and channel 4 (the setters this form has), then saves them
        /// in the device with AT&amp;W. Failed commands collect in strError and are printed at the end.
        /// Channels 1-3 and the SMS, other-information, APN, polling and GPS boxes of the first
        /// page have no setter in this form, so they are not written.
        /// </summary>
        private void StartSetParam()
        {
            try
            {
                // strError is shared with startGetParam. It is reset first so that messages from
                // an earlier run do not show up in this report.
                strError = "";
                // Without configuration mode, the commands after this point would not be taken.
                // The method returns, and finally still clears isThreadAlive.
                if (!GointoAT())
                {
                    Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
                    return;
                }
                // A serial failure is only recorded. Channel 4 and the save are still attempted.
                if (!SetUartInformation())
                {
                    strError += "【串口参数 设置失败】\r\n";
                }
                // Any return value of SetSocket4Handle is not used here.
                SetSocket4Handle();

                // AT&W is sent after all the setters, so the device stores whatever it holds at
                // this moment. AtCmdIsOK looks for OK with 3000 as its time limit.
                SerialPortWrite("AT&W", true);
                if (AtCmdIsOK("OK", 3000))
                {
                    Printf("\r\n【保存参数 成功】\r\n", Color.Lime);
                }
                else
                {
                    strError += "【保存参数 失败】\r\n";
                }
            }
            catch (Exception ee)
            {
                Printf("\r\n StartSetParam" + ee.ToString() + "\r\n");
            }
            finally
            {
                // Collected errors are printed once, after the success line when the save worked,
                // so a partial failure shows both the success line and the errors.
                if (strError != "")
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                // The flag is cleared last, after all printing, so a new job cannot start while
                // this report is still being written.
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Reads every parameter with one AT+ALL? and lets each Ask reader take its lines from the
        /// reply; the device status has its own query and comes last.
        /// </summary>
        private void startGetParam()
        {
            try
            {
                // Clearing strError here means only this run's problems are reported in finally.
                strError = "";
                if (!GointoAT())
                {
                    // Returning from inside try still runs finally, which prints this message,
                    // re-enables ChooseProduct and clears the flag.
                    strError += "\r\n 未能进入配置模式 \r\n";
                    return;
                }
                // A version read failure is recorded, but the parameter query still goes ahead.
                if (!AskVersion())
                {
                    strError += "\r\n 读取 版本信息 错误\r\n";
                }
                // If OK does not arrive within WaitTime minus 1000 (4000 when WaitTime is 5000),
                // the method returns. None of the readers after this run, so no control is filled
                // from a partial reply.
                SerialPortWrite("AT+ALL?", true);
                if (!AtCmdIsOK("OK", WaitTime - 1000))
                {
                    strError += "\r\n 读取 DTU参数 错误\r\n";
                    return;
                }
                // Only these four readers add to strError. The readers from AskPollStr on are
                // called without any result check.
                if (!AskTCPModbus())
                {
                    strError += "\r\n 读取 TCPModbus 错误\r\n";
                }
                if (!AskUartcfg())
                {
                    strError += "\r\n 读取 串口参数 错误\r\n";
                }
                if (!AskPollTime())
                {
                    strError += "\r\n 读取 轮询参数 错误\r\n";
                }
                if (!AskWorkMode())
                {
                    strError += "\r\n 读取 短信透传 错误\r\n";
                }
                AskPollStr();
                AskDSCADDR();
                AskTCPKEEP();
                AskDTUID();
                AskHeart();
                AskDTUPacket();
                AskDTUCLOUD();
                AskMQTTPORT();
                AskDtuStatus();
            }
            catch (Exception ee)
            {
                // The exception text is appended, so earlier read errors stay in the same report.
                strError += "操作异常：" + ee.Message.ToString();
            }
            finally
            {
                // Success is printed only when nothing at all was added to strError, even by one
                // reader.
                if (strError == "")
                {
                    Printf("\r\n【获取当前参数成功】\r\n", Color.Lime);
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
                // ChooseProduct is re-enabled on every path, including both early returns and an
                // exception.
                BlockingLoadButtonEnabled(ChooseProduct, true);
                isThreadAlive = false;
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // The empty branch ignores the click while any job that uses isThreadAlive is running.
            if (isThreadAlive)
            {

            }
            else
            {
                // The flag is set on the form's thread before the worker starts.
                // OutPutParmeterFunction clears it in finally.
                isThreadAlive = true;
                thdTrigger = new Thread(new ThreadStart(OutPutParmeterFunction));
                thdTrigger.Start();
            }
        }

        /// <summary>
        /// Writes the text of ConvertControlToString to the file the user picks, in the ANSI code
        /// page that ImportParmeterHandle reads back. The dialog runs on the form's thread.
        /// </summary>
        private void OutPutParmeterFunction()
        {
            try
            {
                // The worker blocks inside Invoke until the dialog, the file write and the message
                // box are done.
                this.Invoke(new Action(() =>
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    // txt is appended when the user types a file name without an extension.
                    saveFileDialog1.DefaultExt = "txt";
                    // Cancelling the dialog shows the failure message and creates no file.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // ConvertControlToString runs here inside the Invoke delegate, on the
                        // form's thread, and it finishes before the file is opened. A conversion
                        // exception therefore leaves no file behind.
                        byte[] data = System.Text.Encoding.Default.GetBytes(ConvertControlToString());
                        // FileMode.Create overwrites an existing file of that name.
                        FileStream fStream = new FileStream(saveFileDialog1.FileName, FileMode.Create);
                        fStream.Write(data, 0, data.Length);
                        // FileStream.Close flushes its buffer before it releases the file.
                        fStream.Close();
                        System.Windows.Forms.MessageBox.Show("导出成功！");
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("导出失败！");
                }));
            }
            catch (Exception ee)
            {
                // Invoke rethrows the delegate's exception on this thread, so conversion and file
                // errors are both reported here.
                printInfo("\r\n" + ee.ToString() + "\r\n");
            }
            finally
            {
                // The flag is cleared even after an exception, so export can be started again.
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// The form's parameters as the lines ConvertStringToControl reads: flags as 0/1, combo
        /// boxes as their index, the rest as typed.
        /// </summary>
        private string ConvertControlToString()
        {
            // GetControl is called once, and every value below comes from this single snapshot p.
            LTE395Class1 p = GetControl();
            string txtConvert = "工具名称=TAS_GPS_395\r\n";
            // The serial fields are in the order baud, data length, stop bit, parity. A reader
            // must split them in this exact order.
            txtConvert += "串口参数=" + p.comboBox_baud + "," + p.comboBox_data_len + "," + p.comboBox_stop_bit + "," + p.comboBox_parity + "\r\n";
            // MessageTransprant and MessageDataFormat go through Convert.ToInt32, so a true/false
            // flag is written as 1/0, while MessageEcodeFormat is written as it is.
            txtConvert += "短信参数=" + p.PhoneNumber + "," + Convert.ToInt32(p.MessageTransprant) + "," + p.MessageEcodeFormat + "," + Convert.ToInt32(p.MessageDataFormat) + "\r\n";
            // This gives ten comma fields: six 0/1 flags, then reconnect time, disconnect time,
            // version and device ID. A comma typed into any of the text fields shifts the fields
            // after it.
            txtConvert += "其他信息=" + Convert.ToInt32(p.GoBackDisplay) + "," + Convert.ToInt32(p.RecvFrom) + "," + Convert.ToInt32(p.ERRNO) + "," + Convert.ToInt32(p.DataCacheEn) + "," + Convert.ToInt32(p.EquipStatus) + "," + Convert.ToInt32(p.NetStatus) + "," + p.RelinkTime + "," + p.textBox_Dsctime + "," + p.Version + "," + p.DeviceID + "\r\n";
            txtConvert += "APN=" + p.APNpoint + "," + p.APNaccount + "," + p.APNPassword + "\r\n";
            // Two 0/1 flags and the polling time make up this line.
            txtConvert += "自定义轮询参数=" + Convert.ToInt32(p.ModbusEnable_bit) + "," + Convert.ToInt32(p.StrFormat) + "," + p.PollingTime + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn1) + "," + p.str1 + "," + Convert.ToInt32(p.crc1) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn2) + "," + p.str2 + "," + Convert.ToInt32(p.crc2) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn3) + "," + p.str3 + "," + Convert.ToInt32(p.crc3) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn4) + "," + p.str4 + "," + Convert.ToInt32(p.crc4) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn5) + "," + p.str5 + "," + Convert.ToInt32(p.crc5) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn6) + "," + p.str6 + "," + Convert.ToInt32(p.crc6) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn7) + "," + p.str7 + "," + Convert.ToInt32(p.crc7) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn8) + "," + p.str8 + "," + Convert.ToInt32(p.crc8) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn9) + "," + p.str9 + "," + Convert.ToInt32(p.crc9) + "\r\n";
            txtConvert += Convert.ToInt32(p.CrcEn10) + "," + p.str10 + "," + Convert.ToInt32(p.crc10) + "\r\n";
            // This gives nine GPS fields: six 0/1 flags, the two times, and the data format.
            txtConvert += "GPS参数=" + Convert.ToInt32(p.GPS1) + "," + Convert.ToInt32(p.GPS2) + "," + Convert.ToInt32(p.GPS3) + "," + Convert.ToInt32(p.GPS4) + "," + Convert.ToInt32(p.GpsAll) + "," + Convert.ToInt32(p.GPSPort) + "," + p.GpsInitTime + "," + p.GpsReportTime + "," + p.GprDataFormat + "\r\n";
            // Each channel writes seven keyed entries in a fixed order. Two of them run over two
            // lines.
            txtConvert += "通道1工作模式=" + p.workmode1 + "\r\n";
            // The target IP ends its own line, and port and link mode follow on the next line with
            // no key. For example, port 502 and link mode index 0 give a second line of 502,0.
            txtConvert += "通道1目标服务器参数=" + p.targetip1 + "\r\n" + p.targetport1 + "," + p.dtulinkmode1 + "\r\n";
            txtConvert += "通道1注册包参数=" + p.registmode1 + "," + p.registcontent1 + "," + p.registdata1 + "," + Convert.ToInt32(p.registformat1) + "\r\n";
            txtConvert += "通道1心跳参数=" + p.heart1 + "," + p.hearttime1 + "," + Convert.ToInt32(p.heartformat1) + "\r\n";
            txtConvert += "通道1云参数=" + p.Dtucloud1 + "," + p.DtuCloudaccount1 + "," + p.DtuCloudPassword1 + "\r\n";
            // The MQTT entry is split the same way: the IP alone on the keyed line, then 14 comma
            // fields on the next line, starting with the port and ending with the SSL mode index.
            txtConvert += "通道1MQTT信息=" + p.MqttIP1 + "\r\n" + p.MqttPort1 + "," + Convert.ToInt32(p.cleardialog1) + "," + p.mqttuserid1 + "," + p.mqttpassword1 + "," + Convert.ToInt32(p.SubEn1) + "," + p.Subtxt1 + "," + p.SubQos1 + "," + Convert.ToInt32(p.PubEn1) + "," + p.pubtxt1 + "," + p.PubQos1 + "," + p.ClientID1 + "," + p.Mqttheart1 + "," + Convert.ToInt32(p.Keepdialog1) + "," + p.SSLMode1 + "\r\n";
            txtConvert += "通道1MQTT遗嘱=" + p.willtopic1 + "," + p.willmessage1 + "," + p.willqos1 + "," + Convert.ToInt32(p.KeepwillEn1) + "\r\n";
            // This gives nine comma fields, starting with two 0/1 flags and then AgreementHeart as
            // a 0/1 flag, followed by six values written as they are.
            txtConvert += "通道1通信协议参数=" + Convert.ToInt32(p.TCPModbus1) + "," + Convert.ToInt32(p.DataConvert1) + "," + Convert.ToInt32(p.AgreementHeart1) + "," + p.AgreementTime1 + "," + p.AgreementSpace1 + "," + p.AgreementFrequency1 + "," + p.DTUPackedLen1 + "," + p.DTUPackedTime1 + "," + p.RECVTIMEO1 + "\r\n";
            // Channels 2 to 4 repeat channel 1's lines with their own suffix, so a change to the
            // format has to be made in all four blocks.
            txtConvert += "通道2工作模式=" + p.workmode2 + "\r\n";
            txtConvert += "通道2目标服务器参数=" + p.targetip2 + "\r\n" + p.targetport2 + "," + p.dtulinkmode2 + "\r\n";
            txtConvert += "通道2注册包参数=" + p.registmode2 + "," + p.registcontent2 + "," + p.registdata2 + "," + Convert.ToInt32(p.registformat2) + "\r\n";
            txtConvert += "通道2心跳参数=" + p.heart2 + "," + p.hearttime2 + "," + Convert.ToInt32(p.heartformat2) + "\r\n";
            txtConvert += "通道2云参数=" + p.Dtucloud2 + "," + p.DtuCloudaccount2 + "," + p.DtuCloudPassword2 + "\r\n";
            txtConvert += "通道2MQTT信息=" + p.MqttIP2 + "\r\n" + p.MqttPort2 + "," + Convert.ToInt32(p.cleardialog2) + "," + p.mqttuserid2 + "," + p.mqttpassword2 + "," + Convert.ToInt32(p.SubEn2) + "," + p.Subtxt2 + "," + p.SubQos2 + "," + Convert.ToInt32(p.PubEn2) + "," + p.pubtxt2 + "," + p.PubQos2 + "," + p.ClientID2 + "," + p.Mqttheart2 + "," + Convert.ToInt32(p.Keepdialog2) + "," + p.SSLMode2 + "\r\n";
            txtConvert += "通道2MQTT遗嘱=" + p.willtopic2 + "," + p.willmessage2 + "," + p.willqos2 + "," + Convert.ToInt32(p.KeepwillEn2) + "\r\n";
            txtConvert += "通道2通信协议参数=" + Convert.ToInt32(p.TCPModbus2) + "," + Convert.ToInt32(p.DataConvert2) + "," + Convert.ToInt32(p.AgreementHeart2) + "," + p.AgreementTime2 + "," + p.AgreementSpace2 + "," + p.AgreementFrequency2 + "," + p.DTUPackedLen2 + "," + p.DTUPackedTime2 + "," + p.RECVTIMEO2 + "\r\n";
            txtConvert += "通道3工作模式=" + p.workmode3 + "\r\n";
            txtConvert += "通道3目标服务器参数=" + p.targetip3 + "\r\n" + p.targetport3 + "," + p.dtulinkmode3 + "\r\n";
            txtConvert += "通道3注册包参数=" + p.registmode3 + "," + p.registcontent3 + "," + p.registdata3 + "," + Convert.ToInt32(p.registformat3) + "\r\n";
            txtConvert += "通道3心跳参数=" + p.heart3 + "," + p.hearttime3 + "," + Convert.ToInt32(p.heartformat3) + "\r\n";
            txtConvert += "通道3云参数=" + p.Dtucloud3 + "," + p.DtuCloudaccount3 + "," + p.DtuCloudPassword3 + "\r\n";
            txtConvert += "通道3MQTT信息=" + p.MqttIP3 + "\r\n" + p.MqttPort3 + "," + Convert.ToInt32(p.cleardialog3) + "," + p.mqttuserid3 + "," + p.mqttpassword3 + "," + Convert.ToInt32(p.SubEn3) + "," + p.Subtxt3 + "," + p.SubQos3 + "," + Convert.ToInt32(p.PubEn3) + "," + p.pubtxt3 + "," + p.PubQos3 + "," + p.ClientID3 + "," + p.Mqttheart3 + "," + Convert.ToInt32(p.Keepdialog3) + "," + p.SSLMode3 + "\r\n";
            txtConvert += "通道3MQTT遗嘱=" + p.willtopic3 + "," + p.willmessage3 + "," + p.willqos3 + "," + Convert.ToInt32(p.KeepwillEn3) + "\r\n";
            txtConvert += "通道3通信协议参数=" + Convert.ToInt32(p.TCPModbus3) + "," + Convert.ToInt32(p.DataConvert3) + "," + Convert.ToInt32(p.AgreementHeart3) + "," + p.AgreementTime3 + "," + p.AgreementSpace3 + "," + p.AgreementFrequency3 + "," + p.DTUPackedLen3 + "," + p.DTUPackedTime3 + "," + p.RECVTIMEO3 + "\r\n";
            txtConvert += "通道4工作模式=" + p.workmode4 + "\r\n";
            txtConvert += "通道4目标服务器参数=" + p.targetip4 + "\r\n" + p.targetport4 + "," + p.dtulinkmode4 + "\r\n";
            txtConvert += "通道4注册包参数=" + p.registmode4 + "," + p.registcontent4 + "," + p.registdata4 + "," + Convert.ToInt32(p.registformat4) + "\r\n";
            txtConvert += "通道4心跳参数=" + p.heart4 + "," + p.hearttime4 + "," + Convert.ToInt32(p.heartformat4) + "\r\n";
            txtConvert += "通道4云参数=" + p.Dtucloud4 + "," + p.DtuCloudaccount4 + "," + p.DtuCloudPassword4 + "\r\n";
            txtConvert += "通道4MQTT信息=" + p.MqttIP4 + "\r\n" + p.MqttPort4 + "," + Convert.ToInt32(p.cleardialog4) + "," + p.mqttuserid4 + "," + p.mqttpassword4 + "," + Convert.ToInt32(p.SubEn4) + "," + p.Subtxt4 + "," + p.SubQos4 + "," + Convert.ToInt32(p.PubEn4) + "," + p.pubtxt4 + "," + p.PubQos4 + "," + p.ClientID4 + "," + p.Mqttheart4 + "," + Convert.ToInt32(p.Keepdialog4) + "," + p.SSLMode4 + "\r\n";
            txtConvert += "通道4MQTT遗嘱=" + p.willtopic4 + "," + p.willmessage4 + "," + p.willqos4 + "," + Convert.ToInt32(p.KeepwillEn4) + "\r\n";
            txtConvert += "通道4通信协议参数=" + Convert.ToInt32(p.TCPModbus4) + "," + Convert.ToInt32(p.DataConvert4) + "," + Convert.ToInt32(p.AgreementHeart4) + "," + p.AgreementTime4 + "," + p.AgreementSpace4 + "," + p.AgreementFrequency4 + "," + p.DTUPackedLen4 + "," + p.DTUPackedTime4 + "," + p.RECVTIMEO4 + "\r\n";
            return txtConvert;
        }

        /// <summary>
        /// Keeps the form's values for the next start. Closed any other way than through
        /// ChooseProduct, the form ends the program.
        /// </summary>
        private void LTE395_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Settings are saved before the exit check, so they are kept whether or not the
            // process ends here.
            ParameterSave();
            if (!isChooseTool)
            {
                // Environment.Exit ends the whole process with code 0, which also stops any worker
                // thread that is still running.
                Environment.Exit(0);
            }
        }
    }
}
