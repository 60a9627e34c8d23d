/*
 * Reads a device's settings over a serial link and fills this form's controls. Each read sends a
 * Modbus RTU style read-holding-registers request (function code 3) for a start register and
 * count. It waits for the reply, checks the CRC and decodes the data bytes into text boxes and
 * combo boxes. Every Read button starts one worker thread for one group of reads. A static busy
 * flag, set by the click handler and cleared by the worker, keeps groups from running at once,
 * because all reads decode the same static reply buffer. The read-all sequence sets a second flag,
 * so each group it calls leaves the busy flag set until the whole chain, including the AO, 750 and
 * Timer pages, has finished.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.Web.Script.Serialization;

namespace TALVEBEX
{
    public partial class Frm428 : TALVEBEX.NormalFromClass
    {
        #region frm428 私有成员
        /// <summary>
        /// Text boxes for the custom poll strings, walked in array order by ReadPollString(). Entry
        /// i shows the 20 registers starting at PollString1 + 20 * i, so entries 0 to 5 match the
        /// slots PollString1 to PollString6.
        /// </summary>
        private TextBox[] pollstringTextBox;
        /// <summary>
        /// Worker for the most recent Read click. Each handler overwrites it with a new thread and
        /// the code here never joins it, so only the isThreadAlive flag keeps two workers from
        /// running together.
        /// </summary>
        public Thread MainThread;
        /// <summary>
        /// One combo per timed-report group. The report read fills entries 0 to 9, so each of these
        /// three arrays needs at least ten entries; with fewer, that read throws, prints and
        /// returns false.
        /// </summary>
        public ComboBox[] ReportTypeArry;
        /// <summary>
        /// Start address choice per report group, decoded from the same byte as the group's type.
        /// </summary>
        public ComboBox[] ReportStartAddressArry;
        /// <summary>
        /// Length choice per report group, computed as 8 minus the group's length byte minus its
        /// start address.
        /// </summary>
        public ComboBox[] ReportAddressLenArry;
        /// <summary>
        /// Sub-pages whose own read methods run, in turn, at the end of the full read sequence.
        /// </summary>
        private Frm_AO frm_AO;
        private Frm_750 frm_750;
        private Frm_Timer frm_Timer;
        /// <summary>
        /// Used in this file only as the size of scratch buffers in the read methods.
        /// </summary>
        private const int VOLTAGE = 128;
        /// <summary>
        /// Start register of the JSON report time, read as one register.
        /// </summary>
        private const int REPORTTIME = 8960;
        /// <summary>
        /// Start register of the GPS block: four registers holding two 4-byte floats, latitude
        /// first, then longitude.
        /// </summary>
        private const int GPSInformation = 8624;
        /// <summary>
        /// Start register of the ten timed-report groups: 20 registers in all, two per group.
        /// </summary>
        private const int ReportInforamtion = 8976;
        /// <summary>
        /// Single register holding the poll time shown in textBox109; the poll strings are read
        /// only after it succeeds.
        /// </summary>
        private const int PollTimeNumber = 12544;
        /// <summary>
        /// Poll string slots are 20 registers (40 bytes) long, so consecutive constants differ by
        /// 20. ReadPollString(int) computes the same addresses as PollString1 + 20 * index.
        /// </summary>
        private const int PollString1 = 12560;
        private const int PollString2 = 12580;
        private const int PollString3 = 12600;
        private const int PollString4 = 12620;
        private const int PollString5 = 12640;
        private const int PollString6 = 12660;
        #endregion

        #region frm428 组件成员
        /// <summary>
        /// Port used for the requests. Button36_Click opens it again if it is closed after a failed
        /// thread start.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private TALVEBEX.UI.Combox.ComboNoWheel comboBox_dev;
        /// <summary>
        /// Compile information text; ReadReportParmeter empties it when that read fails.
        /// </summary>
        private System.Windows.Forms.TextBox MicoComplation;
        /// <summary>
        /// Shows the decoded latitude float.
        /// </summary>
        private System.Windows.Forms.TextBox textBox68;
        /// <summary>
        /// Shows the decoded longitude float.
        /// </summary>
        private System.Windows.Forms.TextBox textBox66;
        /// <summary>
        /// TCP Modbus enable selection: index 1 when the register holds exactly 0x0001, index 0
        /// otherwise.
        /// </summary>
        private TALVEBEX.UI.Combox.ComboNoWheel comboBox40;
        /// <summary>
        /// textBox111 to textBox116 receive poll strings 1 to 6 from the fixed-slot readers.
        /// </summary>
        private System.Windows.Forms.TextBox textBox116;
        private System.Windows.Forms.TextBox textBox115;
        private System.Windows.Forms.TextBox textBox114;
        private System.Windows.Forms.TextBox textBox113;
        private System.Windows.Forms.TextBox textBox112;
        private System.Windows.Forms.TextBox textBox111;
        /// <summary>
        /// Shows the poll time register as a decimal number.
        /// </summary>
        private System.Windows.Forms.TextBox textBox109;
        /// <summary>
        /// Communication module version text; ReadReportParmeter empties it when that read fails.
        /// </summary>
        private System.Windows.Forms.TextBox textBox124;
        /// <summary>
        /// JSON report mode; the register value is used directly as the selected index.
        /// </summary>
        private TALVEBEX.UI.Combox.ComboNoWheel ComboJsonMode;
        /// <summary>
        /// Shows the JSON report time register as a decimal number.
        /// </summary>
        private System.Windows.Forms.TextBox TextboxJsonTime;
        #endregion

    
        #region frm428 逻辑函数
        /// <summary>
        /// Device address put into every request in this file and passed to every wait.
        /// </summary>
        int dev_addr;
        /// <summary>
        /// Wait value used by the JSON, poll time and poll string reads. Other reads pass their own
        /// literals instead: 600, 700 or 2000.
        /// </summary>
        private static int WatiTime = 1000;
        /// <summary>
        /// Busy flag. Click handlers refuse to start while it is set and set it before starting a
        /// worker; workers clear it when they end. Because it is static, every instance of this
        /// form shares it.
        /// </summary>
        public static bool isThreadAlive;
        /// <summary>
        /// Set while the full read sequence runs, so the groups it calls leave the busy flag set.
        /// </summary>
        private static bool isReadAll;
        /// <summary>
        /// Last reply frame, shared by every read. Each method checks the CRC over ReceiveLen bytes
        /// and then indexes into this array, so two reads running at once would overwrite each
        /// other's data.
        /// </summary>
        private static byte[] response;
        private static int ReceiveLen;
        /// <summary>
        /// Requests the four GPS registers and expects an 8-byte data block. It decodes latitude
        /// and longitude as floats into their text boxes. It returns false on a CRC failure or a
        /// wrong byte count; exceptions are printed and also give false.
        /// </summary>
        private bool ReadGPSInnformationFunction()
        {
            try
            {
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] buf = new byte[30];
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, GPSInformation, 4, func_u8);
                SendDataToSerialPort(tempbuffer);
                WaitRespondData(dev_addr, 3, 8, 700);
                if (CRC16.Check(response,  ReceiveLen))
                {
                    // A reply frame is address, function, byte count, data, then CRC, so
                    // response[2] is the byte count. Four registers give 4 * 2 = 8; any other
                    // count means this is not the expected answer.
                    if (response[2] != 8)
                    {
                        return false;
                    }
                    // Latitude is in data bytes 0 to 3 (frame offset 3) and longitude in bytes 4
                    // to 7 (offset 7). BitConverter.ToSingle takes the bytes in the machine's byte
                    // order without swapping. float.ToString formats with the current culture.
                    float latitude = BitConverter.ToSingle(response, 3);
                    LoadTextBoxText(textBox68, latitude.ToString());
                    float longitude = BitConverter.ToSingle(response, 7);
                    LoadTextBoxText(textBox66, longitude.ToString());
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取GPS信息，维度，经度 异常" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads the single TCP Modbus enable register at 8704 and maps it onto comboBox40's two
        /// entries.
        /// </summary>
        private bool ReadTCPMODBUSEnFunction()
        {
            try
            {
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, 8704, 1, func_u8);
                SendDataToSerialPort(tempbuffer);
                WaitRespondData(dev_addr, 3, 2, 600);
                if (CRC16.Check(response,  ReceiveLen))
                {
                    // Registers arrive high byte first, so only the value 0x0001 selects index 1.
                    // For example, data 00 01 gives index 1; data 00 02 or 01 01 gives index 0.
                    if (response[3] == 0x00 && response[4] == 0x01)
                    {
                        LoadComboBoxSelectedIndex(comboBox40, 1);
                    }
                    else
                    {
                        LoadComboBoxSelectedIndex(comboBox40, 0);
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取读取TCPMODBUS使能 异常" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Requests the 20 report registers (40 data bytes) and splits them into ten 4-byte groups,
        /// one per report slot. For each group it sets the type, start address and length combos. A
        /// failed wait, a wrong byte count or an exception prints a message and returns false; a
        /// CRC failure returns false silently.
        /// </summary>
        private bool ReadReprotTypeAndLenInformation()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, ReportInforamtion, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                // Unlike most reads here, a failed wait stops before the CRC check. The reply is
                // the largest one in this file, and it gets the longer 2000 wait.
                if (!WaitRespondData(dev_addr, 3, 40, 2000))
                {
                    Printf("\r\n 读取 十组定时上报信息 失败");
                    return false;
                }
                if (CRC16.Check(response, ReceiveLen))
                {
                    if (response[2] != 40)
                    {
                        Printf("\r\n 读取 十组定时上报信息 失败");
                        return false;
                    }
                    // Group i's data starts at frame offset 3 + 4i. The code takes response[4 +
                    // 4i], the low byte of the group's first register, for both type and start
                    // address, and response[6 + 4i], the low byte of its second register, as the
                    // length byte. For i = 2 these are offsets 12 and 14.
                    for (int i = 0; i < 10; i++)
                    {
                        // The type combo is set first from GetReportType; the switch below
                        // evaluates the same call again to choose how to fill the two address
                        // combos.
                        BlockingLoadComboBoxSelectedIndex(ReportTypeArry[i], GetReportType(response[2 + 4 * i + 2]));
                        switch (GetReportType(response[2 + 4 * i + 2]))
                        {
                            case 2:
                                {
                                    BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], GetReportStartAddress(response[2 + 4 * i + 2]));
                                    // Length index is 8 minus the length byte minus the start
                                    // address. For example, a start address of 2 and a length byte
                                    // of 3 give 8 - 3 - 2 = 3. Types 2 and 3 pass this index with
                                    // no range check.
                                    BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], 8 - response[2 + 4 * i + 4] - GetReportStartAddress(response[2 + 4 * i + 2]));
                                    break;
                                }
                            case 3:
                                {
                                    BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], GetReportStartAddress(response[2 + 4 * i + 2]));
                                    BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], 8 - response[2 + 4 * i + 4] - GetReportStartAddress(response[2 + 4 * i + 2]));
                                    break;
                                }
                            case 6:
                                {
                                    // For types 6 and 7 both address combos are set to index 0.
                                    BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], 0);
                                    BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], 0);
                                    break;
                                }
                            case 7:
                                {
                                    BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], 0);
                                    BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], 0);
                                    break;
                                }
                            case 0:
                                {
                                    // A type byte and a length byte that are both zero mark the
                                    // group with type index 7, replacing the 0 set just above. The
                                    // start and length combos are left as they were.
                                    if (response[2 + 4 * i + 2] == 0x00 && response[2 + 4 * i + 4] == 0)
                                    {
                                        BlockingLoadComboBoxSelectedIndex(ReportTypeArry[i], 7);
                                    }
                                    else
                                    {
                                        BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], GetReportStartAddress(response[2 + 4 * i + 2]));
                                        int index = 8 - response[2 + 4 * i + 4] - GetReportStartAddress(response[2 + 4 * i + 2]);
                                        // A zero length byte passes -1 for the length combo.
                                        // Otherwise the computed index is applied only when it
                                        // lies in 0 to 7; out of range, the combo keeps its
                                        // previous value.
                                        if (response[2 + 4 * i + 4] == 0)
                                        {
                                            BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], -1);
                                        }
                                        else if (index > -1 && index < 8)
                                        {
                                            BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], index);
                                        }
                                    }
                                    break;
                                }
                            default:
                                {
                                    // Any other type follows the same rules as the non-empty type
                                    // 0 case: start address from the type byte, then the -1 or
                                    // range-checked length index.
                                    BlockingLoadComboBoxSelectedIndex(ReportStartAddressArry[i], GetReportStartAddress(response[2 + 4 * i + 2]));
                                    int index = 8 - response[2 + 4 * i + 4] - GetReportStartAddress(response[2 + 4 * i + 2]);
                                    if (response[2 + 4 * i + 4] == 0)
                                    {
                                        BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], -1);
                                    }
                                    else if (index > -1 && index < 8)
                                    {
                                        BlockingLoadComboBoxSelectedIndex(ReportAddressLenArry[i], index);
                                    }
                                    break;
                                }
                        }
                    }
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取 十组定时上报信息 失败 " + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads one register at 25680 and selects the JSON mode entry whose index equals the
        /// register value.
        /// </summary>
        private bool ReadJsonReportMode()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, 25680, 1, func_u8);
                SendDataToSerialPort(tempbuffer);
                WaitRespondData(dev_addr, 3, 2, WatiTime);
                if (CRC16.Check(response,  ReceiveLen))
                {
                    // High byte first, so data bytes 00 02 give 2.
                    int ReconnectTime = response[3] * 256 + response[4];
                    // The assignment runs on the UI thread through Invoke. A value outside the
                    // list makes SelectedIndex throw; Invoke passes the exception back here, so
                    // the catch prints it and returns false.
                    ComboJsonMode.Invoke((MethodInvoker)(() => ComboJsonMode.SelectedIndex = ReconnectTime));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取Json模式 异常" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads the single JSON report time register and shows it in decimal. This request is
        /// built by AskParmeterFucntion with the function code given directly, not by
        /// SendTrainCyclostyle.
        /// </summary>
        private bool ReadJsonReportTime()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] tempbuffer = AskParmeterFucntion(dev_addr, 3, REPORTTIME, 1);
                SendDataToSerialPort(tempbuffer);
                WaitRespondData(dev_addr, 3, 2, WatiTime);
                if (CRC16.Check(response,  ReceiveLen))
                {
                    // For example, data bytes 01 2C give 1 * 256 + 44 = 300.
                    int ReconnectTime = response[3] * 256 + response[4];
                    LoadTextBoxText(TextboxJsonTime, Convert.ToString(ReconnectTime));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n读取重连时间 异常" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads the poll time, then each poll string slot in array order, and stops at the first
        /// failure. Text boxes before the failing slot hold new text; later ones keep their old
        /// text.
        /// </summary>
        private void ReadPollString()
        {
            try
            {
                if (!ReadPollTimeFucntion())
                {
                    Printf("\r\n 轮询时间错误");
                    return;
                }
                // The number of slots read comes from the array's length; slot i is read from
                // PollString1 + 20 * i.
                for (int i = 0; i < pollstringTextBox.Length; i++)
                {
                    if (!ReadPollString(i))
                    {
                        Printf("\r\n  字符串" + (i + 1).ToString() + "读取错误");
                        return;
                    }
                }
            }
            finally
            {
                // This method can run as its own thread entry, so it clears the busy flag on every
                // exit path, except inside the full read sequence, which clears it when it ends.
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Reads the poll time register into textBox109 as a decimal number. A false result makes
        /// ReadPollString() skip every string.
        /// </summary>
        private bool ReadPollTimeFucntion()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                byte[] tempbuffer = AskParmeterFucntion(dev_addr, 3, PollTimeNumber, 1);
                SendDataToSerialPort(tempbuffer);
                WaitRespondData(dev_addr, 3, 2, WatiTime);
                if (CRC16.Check(response,  ReceiveLen))
                {
                    int Time = response[3] * 256 + response[4];
                    LoadTextBoxText(textBox109, Convert.ToString(Time));
                    return true;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n读取重连时间 异常" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Reads one 20-register poll string slot (40 data bytes) and shows it in the matching text
        /// box. The wait must succeed before the CRC is checked.
        /// </summary>
        private bool ReadPollString(int index)
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                // For example, index 3 gives 12560 + 60 = 12620, the PollString4 slot.
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString1 + index * 20, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[40];
                        // Data starts at frame offset 3, after the address, function and byte
                        // count bytes.
                        Array.Copy(response, 3, analyTemp, 0, 40);
                        int Counter = 0;
                        // The string ends at the first zero byte or after 40 bytes. Each byte
                        // becomes the char with the same code (0 to 255), so multi-byte text shows
                        // as separate characters. For example, 41 42 00 gives "AB". A slot whose
                        // first byte is zero yields an empty string and still returns true.
                        for (int i = 0; i < 40; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        LoadTextBoxText(pollstringTextBox[index], temp);
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串" + (index + 1).ToString() + " 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// The fixed-slot readers ReadPollString1 to ReadPollString6 request the same registers as
        /// ReadPollString(0) to ReadPollString(5). They write to textBox111 to textBox116 in turn.
        /// </summary>
        private bool ReadPollString1()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString1, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        textBox111.Text = temp;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Second slot, register 12580, shown in textBox112.
        /// </summary>
        private bool ReadPollString2()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString2, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        textBox112.Text = temp;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Third slot, register 12600, shown in textBox113.
        /// </summary>
        private bool ReadPollString3()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString3, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        textBox113.Text = temp;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fourth slot, register 12620, shown in textBox114.
        /// </summary>
        private bool ReadPollString4()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString4, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        textBox114.Text = temp;
                        return true;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Fifth slot, register 12640, shown in textBox115.
        /// </summary>
        private bool ReadPollString5()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString5, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        textBox115.Text = temp;
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        /// <summary>
        /// Sixth slot, register 12660; it writes through LoadTextBoxText rather than setting Text
        /// directly.
        /// </summary>
        private bool ReadPollString6()
        {
            try
            {
                byte[] buf = new byte[VOLTAGE];
                int func = 3;
                byte func_u8 = (byte)func;
                string temp = "";
                byte[] tempbuffer = SendTrainCyclostyle(dev_addr, null, PollString6, 20, func_u8);
                SendDataToSerialPort(tempbuffer);
                if (WaitRespondData(dev_addr, 3, 40, WatiTime))
                {
                    if (CRC16.Check(response, ReceiveLen))
                    {
                        byte[] analyTemp = new byte[60];
                        Array.Copy(response, 3, analyTemp, 0, 60);
                        int Counter = 0;
                        for (int i = 0; i < 60; i++)
                        {
                            if (analyTemp[i] != 0x00)
                            {
                                temp += Convert.ToChar(analyTemp[i]).ToString();
                                Counter++;
                            }
                            else
                            {
                                break;
                            }
                        }
                        LoadTextBoxText(textBox116, temp);
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                Printf("\r\n 自定义轮询字符串1 异常：" + ex.Message.ToString());
                return false;
            }
        }
        #endregion
        /// <summary>
        /// Starts the full read sequence on a worker thread. It refuses to start while a group is
        /// busy or when the device address box is empty.
        /// </summary>
        private void read_all_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                // The constant pattern compares with an empty string, so text made only of spaces
                // passes this check.
                if (comboBox_dev.Text is "")
                {
                    Printf("\r\n 请输入设备地址，默认是17");
                    return;
                }
                // The flag is set on the UI thread before the worker starts, so a second click
                // arriving before the worker runs is already refused.
                isThreadAlive = true;
                MainThread = new Thread(read_allParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n APN读取异常：" + ex.Message.ToString());
                isThreadAlive = false;
            }

        }
        /// <summary>
        /// Runs the full read sequence on the worker thread. Four header reads come first and each
        /// failure ends the sequence. Every group then runs in turn, followed by the 750, AO and
        /// Timer pages' reads. The finally block clears both flags whichever way the sequence ends.
        /// </summary>
        private void read_allParmeter()
        {
            try
            {
                // Set before any group runs, so each group's finally block leaves the busy flag
                // set until this method ends.
                isReadAll = true;
                // Only these first four reads can stop the sequence; the groups after them return
                // nothing, so one group failing does not stop the rest.
                if (!Get_ReportTime())
                {
                    Printf("\r\n读取 上报时间 失败");
                    return;
                }
                if (!get_dev_name())
                {
                    Printf("\r\n 读取 驱动名 失败");
                    return;
                }
                if (!get_mcu_hw_ver())
                {
                    Printf("\r\n 读取 硬件版本寄存器地址 失败");
                    return;
                }
                if (!get_mcu_sw_ver())
                {
                    Printf("\r\n 读取 软件版本寄存器地址 失败");
                    return;
                }
                // Groups are called in this order, one after another, from this worker.
                rtu_refresh();
                ReadMCUParmeter();
                ReadSocketParmeter();
                ReadMqttParmeter();
                ReadCorrespondParmeter();
                ReadKeepTCPParmeter();
                ReadCloudParmeter();
                ReadJsonReportInformation();
                ReadTimmingReportInformation();
                ReadReportParmeter();
                ReadPollString();
                ReadLoRaParmeter();
                RunLogFunction();
                frm_750.read750_all();
                frm_AO.read_ao_data_fun();
                frm_AO.read_ao_data_fun_427();
                frm_AO.RangeChange();
                frm_Timer.read_timer_all();
            }
            catch (Exception)
            {
                // An exception that a step does not catch itself ends the whole sequence here; the
                // exception text is not printed.
                Printf("\r\n 读取所有参数 异常");
            }
            finally
            {
                // Cleared here, so the buttons are usable again whatever path the sequence took.
                isReadAll = false;
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the device parameter group on a worker, behind the busy flag.
        /// </summary>
        private void Button65_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadMCUParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取 云参数 异常：" + ex.Message.ToString());
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Reads nine device settings in a fixed order and stops at the first failure with a
        /// message naming it. Among them are the serial settings, 485 mode, work mode, output hold
        /// state, Modbus address, TCP Modbus state, pass-through enable and remote DO delay.
        /// </summary>
        private void ReadMCUParmeter()
        {
            try
            {
                if (!get_dev_name())
                {
                    Printf("\r\n读取 设备名称 错误");
                    return;
                }
                if (!get_mcu_rs485())
                {
                    Printf("\r\n读取串口参数 错误");
                    return;
                }
                if (!get_mcu_rs485_mode())
                {
                    Printf("\r\n读取 485模式 错误");
                    return;
                }
                if (!get_mcu_work_mode())
                {
                    Printf("\r\n读取 工作模式 错误");
                    return;
                }
                if (!get_mcu_output_status())
                {
                    Printf("\r\n读取 输出保持状态 错误");
                    return;
                }
                if (!get_mcu_modbus_addr())
                {
                    Printf("\r\n读取 Modbus地址 错误");
                    return;
                }
                if (!get_TCPmodbus_addr())
                {
                    Printf("\r\n读取 TCPModbus状态 错误");
                    return;
                }
                if (!GetTranModeEnable())
                {
                    Printf("\r\n读取 透传模式使能 错误");
                    return;
                }
                if (!Get_RemoteControlDoDelay_addr())
                {
                    Printf("\r\n读取 远程控制DO延时 错误");
                    return;
                }
            }
            catch (Exception)
            {
                Printf("\r\n 读取云参数 异常!");
                if (!isReadAll) isThreadAlive = false;
            }
            finally
            {
                // Inside the full read sequence the flag stays set; as its own thread entry, this
                // group releases it here.
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the conditional control group; Button36_Click starts the same worker.
        /// </summary>
        private void ReadRemoteCondition_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadCondtionalControl);
                MainThread.Start();
                return;
            }
            catch (Exception ex)
            {
                Printf("\r\n APN读取异常：" + ex.Message.ToString());
                isThreadAlive = false;
            }
        }
        private void Button36_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadCondtionalControl);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                Printf(ex.Message.ToString());
                // When the thread cannot be started, the handler opens the port if it is closed,
                // then releases the flag.
                if (serialPort1.IsOpen is false)
                {
                    serialPort1.Open();
                }
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Reads the eight conditional controls and then the DI sync time, stopping at the first
        /// failure.
        /// </summary>
        private void ReadCondtionalControl()
        {
            try
            {
                if (!get_mcu_conditional_1())
                {
                    Printf("\r\n 条件控制1 读取失败");
                    return;
                }
                if (!get_mcu_conditional_2())
                {
                    Printf("\r\n 条件控制2 读取失败");
                    return;
                }
                if (!get_mcu_conditional_3())
                {
                    Printf("\r\n 条件控制3 读取失败");
                    return;
                }
                if (!get_mcu_conditional_4())
                {
                    Printf("\r\n 条件控制4 读取失败");
                    return;
                }
                if (!get_mcu_conditional_5())
                {
                    Printf("\r\n 条件控制5 读取失败");
                    return;
                }
                if (!get_mcu_conditional_6())
                {
                    Printf("\r\n 条件控制6 读取失败");
                    return;
                }
                if (!get_mcu_conditional_7())
                {
                    Printf("\r\n 条件控制7 读取失败");
                    return;
                }
                if (!get_mcu_conditional_8())
                {
                    Printf("\r\n 条件控制8 读取失败");
                    return;
                }
                if (!GetSyncDiTime())
                {
                    Printf("\r\n DI同步时间 读取失败");
                    return;
                }
            }
            catch (Exception)
            {
                Printf("\r\n 读取条件控制 异常");
                return;
            }
            finally
            {
                // Clears the busy flag without checking isReadAll; this group is not part of
                // read_allParmeter, so this is safe to rely on only while that stays true.
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the cloud group on a worker, behind the busy flag.
        /// </summary>
        private void Button64_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadCloudParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取云参数 异常：" + ex.Message.ToString());
                isThreadAlive = false;
            }
        }
        /// <summary>
        /// Reads the cloud mode, cloud ID and cloud password. Each read is tried even when an
        /// earlier one fails, and each failure prints its own message.
        /// </summary>
        private void ReadCloudParmeter()
        {
            try
            {
                if (!get_dtucloud_mode())
                {
                    Printf("\r\n 云模式  读取错误\r\n");
                }
                if (!get_dtu_cloudid())
                {
                    Printf("\r\n 注册云ID 读取错误\r\n");
                }
                if (!get_dtu_cloudpwd())
                {
                    Printf("\r\n 注册云密码 读取错误\r\n");
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取云参数 异常" + ex.Message.ToString());
            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }

        }
        /// <summary>
        /// Starts the socket group on a worker; no try block surrounds the thread start here.
        /// </summary>
        private void Button33_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            else
            {
                isThreadAlive = true;
                MainThread = new Thread(ReadSocketParmeter);
                MainThread.Start();
            }
        }
        /// <summary>
        /// Reads the work mode, then the first and second server addresses and ports, then the 4G
        /// configuration and update platforms. It stops at the first failure.
        /// </summary>
        private void ReadSocketParmeter()
        {
            try
            {
                if (!get_mcu_socket_work_mode())
                {
                    Printf("\r\n 读取工作模式错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_ip())
                {
                    Printf("\r\n 读取第一路远程服务器地址错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_port())
                {
                    Printf("\r\n 读取第一路远程端口错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_localport())
                {
                    Printf("\r\n 读取第一路本地端口错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_ip2_en())
                {
                    Printf("\r\n 读取第二路远程服务器使能错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_ip2())
                {
                    Printf("\r\n 读取第二路远程服务器地址错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_port2())
                {
                    Printf("\r\n 读取第二路远程端口错误\r\n");
                    return;
                }
                if (!get_mcu_dtu_loaclport2())
                {
                    Printf("\r\n 读取第二路本地端口错误\r\n");
                    return;
                }
                if (!ReadLTEsetPlatformFunction())
                {
                    Printf("\r\n 读取4G远程配置平台错误\r\n");
                    return;
                }
                if (!ReadUpdatePlatformFunction())
                {
                    Printf("\r\n 读取远程升级平台错误\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取APN参数 异常" + ex.Message.ToString());
            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the keep-alive group on a worker, behind the busy flag.
        /// </summary>
        private void Button24_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadKeepTCPParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n读取保活参数异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reads the restart and reconnect timing, receive timeout, heartbeat time, length and
        /// content, registration mode, length and content, then the APN settings. The first failure
        /// ends the group.
        /// </summary>
        private void ReadKeepTCPParmeter()
        {
            try
            {
                if (!GetRestartRegularly())
                {
                    Printf("\r\n读取 定时重启时间 错误");
                    return;
                }
                if (!GetRelinkTimeInformation())
                {
                    Printf("\r\n读取 重连时间 错误");
                    return;
                }
                if (!GetRelinkOutTimeInformation())
                {
                    Printf("\r\n读取 重连超时时间 错误");
                    return;
                }
                if (!GetReciveoutTimeInformation())
                {
                    Printf("\r\n读取 接收超时时间 错误");
                    return;
                }
                if (!Get_HeartTime())
                {
                    Printf("\r\n 心跳时间 读取错误\r\n");
                    return;
                }
                if (!Get_HeartData_Length())
                {
                    Printf("\r\n 心跳包长度 读取错误\r\n");
                    return;
                }
                if (!get_HeartData_data())
                {
                    Printf("\r\n 心跳包内容 读取错误\r\n");
                    return;
                }
                if (!get_mcu_dtuid_mode())
                {
                    Printf("\r\n 注册包发送方式  读取错误\r\n");
                    return;
                }
                if (!get_DTURegisterLen())
                {
                    Printf("\r\n 注册包长度 读取错误\r\n");
                    return;
                }
                if (!get_mcu_dtuid_data())
                {
                    Printf("\r\n 注册包内容 读取错误\r\n");
                    return;
                }
                if (!get_APNaddr_data())
                {
                    Printf("\r\n APN地址 读取错误\r\n");
                    return;
                }
                if (!get_APNaccount_data())
                {
                    Printf("\r\n APN账号 读取错误\r\n");
                    return;
                }
                if (!get_APNpassword_data())
                {
                    Printf("\r\n APN密码 读取错误\r\n");
                    return;
                }
                if (!get_APNtype_data())
                {
                    Printf("\r\n APN类型 读取错误\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n读取其他网络信息异常" + ex.Message.ToString());
            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the report parameter group on a worker, behind the busy flag.
        /// </summary>
        private void Button19_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadReportParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n 读取定时上报 异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reads the device label, switch inputs and outputs, voltage and current settings, compile
        /// information and module version. The first failure ends the group.
        /// </summary>
        private void ReadReportParmeter()
        {
            try
            {
                if (!Get_EquipmentLable())
                {
                    Printf("设备标识 读取错误\r\n");
                    return;
                }
                if (!GetSwitchOutput())
                {
                    Printf("开关量输出 读取错误\r\n");
                    return;
                }
                if (!GetSwitchInput())
                {
                    Printf("开关量输入 读取错误\r\n");
                    return;
                }
                if (!GetVoltageEnable())
                {
                    Printf("电压主动上报 读取错误\r\n");
                    return;
                }
                if (!GetVoltageModeEnable())
                {
                    Printf("电压数据数据 读取错误\r\n");
                    return;
                }
                if (!GetCurrentEnable())
                {
                    Printf("电流使能 读取错误\r\n");
                    return;
                }
                if (!GetCurrentModeEnable())
                {
                    Printf("电流数据 读取错误\r\n");
                    return;
                }
                if (!GetMicoComplationInformation())
                {
                    // The box is emptied so a value from an earlier read is not taken for this
                    // device's.
                    LoadTextBoxText(MicoComplation, "");
                    Printf("单片机编译信息 读取错误\r\n");
                    return;
                }
                if (!ReadTransModeVersion())
                {
                    LoadTextBoxText(textBox124, "");
                    Printf("通讯模块版本 读取错误\r\n");
                    return;
                }
                return;
            }
            catch (Exception)
            {
                Printf("\r\n 读取APN参数 异常");
                return;
            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the timed-report group on a worker, behind the busy flag.
        /// </summary>
        private void Button13_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadTimmingReportInformation);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n 读取定时上报 异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// A failed report time read only prints a message; the ten-group read still runs, and its
        /// result is not checked here.
        /// </summary>
        private void ReadTimmingReportInformation()
        {
            try
            {
                if (!Get_ReportTime())
                {
                    Printf("上报时间 读取错误\r\n");
                }
                ReadReprotTypeAndLenInformation();
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取定时上报 异常" + ex.Message.ToString());
            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Reads the JSON mode and then the JSON time; a failed mode read skips the time read. This
        /// method prints nothing itself for a false result.
        /// </summary>
        private void ReadJsonReportInformation()
        {
            try
            {
                if (!ReadJsonReportMode()) { return; }
                if (!ReadJsonReportTime()) { return; }
                return;
            }
            catch (Exception ex)
            {
                Printf("\r\n 读取Json上报 异常" + ex.Message.ToString());
                return;
            }
            finally
            {
                // Clears the busy flag only when it runs as its own thread entry; inside the full
                // read sequence the flag stays set until the sequence ends.
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the module and network information group on a worker, behind the busy flag.
        /// </summary>
        private void Button25_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadCorrespondParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n 读取定时上报 异常" + ex.Message.ToString());
            }
        }
        /// <summary>
        /// Reads the module identity and signal (IMEI, ICCID, CSQ, base station), then the GPS
        /// report enable, GPS position and TCP Modbus enable, then the HTTP settings. The first
        /// failure ends the group.
        /// </summary>
        private void ReadCorrespondParmeter()
        {
            try
            {
                if (!ReadIMEINumberFunction())
                {
                    Printf("\r\nIMEI 信息读取失败");
                    return;
                }
                if (!ReadICCIDNumberFunction())
                {
                    Printf("\r\nICCID 信息读取失败");
                    return;
                }
                if (!ReadCSQNumberFucntion())
                {
                    Printf("\r\nCSQ 信息读取失败");
                    return;
                }
                if (!ReadBaseStationNumberFunction())
                {
                    Printf("\r\n基站 信息读取失败");
                    return;
                }
                if (!ReadGPSReportEnableFunction())
                {
                    Printf("\r\nGPS上报 信息读取失败");
                    return;
                }
                if (!ReadGPSInnformationFunction())
                {
                    Printf("\r\nGPS信息  信息读取失败");
                    return;
                }
                if (!ReadTCPMODBUSEnFunction())
                {
                    Printf("\r\n TCPMODBUS使能  信息读取失败");
                    return;
                }

                //Http相关
                if (!get_HttpURL())
                {
                    Printf("\r\n 读取Http URL错误\r\n");
                    return;
                }
                if (!get_HttpRelinkMode())
                {
                    Printf("\r\n 读取Http重连模式错误\r\n");
                    return;
                }
                if (!get_HttpHeadBack())
                {
                    Printf("\r\n 读取Http包头错误\r\n");
                    return;
                }
                if (!get_HttpRelinkSet())
                {
                    Printf("\r\n 读取Http重连机制错误\r\n");
                    return;
                }
                if (!get_Http1headSet())
                {
                    Printf("\r\n 读取Http head1错误\r\n");
                    return;
                }
            }
            catch (Exception ex)
            {
                // Only the exception text is printed, with no label naming the group.
                Printf(ex.Message.ToString());
                if (!isReadAll) isThreadAlive = false;

            }
            finally
            {
                if (!isReadAll) isThreadAlive = false;
            }
        }
        /// <summary>
        /// Starts the MQTT group on a worker, behind the same busy flag as the other Read buttons.
        /// </summary>
        private void ReadMqtt_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }
                isThreadAlive = true;
                MainThread = new Thread(ReadMqttParmeter);
                MainThread.Start();
            }
            catch (Exception ex)
            {
                Printf("\r\n APN读取异常：" + ex.Message.ToString());
                isThreadAlive = false;
            }

        }
    }
}
