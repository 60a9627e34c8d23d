/*
 * Reads the full parameter set from a device on the serial port and loads it into the form's
 * models. A button click starts one worker thread. The worker enters command mode, asks for the
 * version, sends AT+ALL? and waits for OK. The reply in strComRecv then passes through a series of
 * analyse_ methods that pull fields out with regular expressions into pFunction and the
 * two-element chanParmArry, and append a message to the shared strError for each field they cannot
 * read. The worker then refreshes the bound controls, prints either a success line or the
 * collected errors, and in its finally block clears the busy flags and re-enables button1; the
 * helpers at the top move control reads and writes onto the UI thread when called from another
 * thread.
 */
using System;
using System.Timers;
using System.IO.Ports;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {
        #region "load status in another Thread"
        /// <summary>
        /// Enables or disables a combo box from any thread: off the UI thread the change is queued
        /// with BeginInvoke and the method returns without waiting, otherwise it is set directly;
        /// any exception is swallowed.
        /// </summary>
        public void LoadComboBoxEnabled(ComboBox Name, Boolean State)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    Name.BeginInvoke(new ChangeComboBoxEnabled(AsynchronousChangeComboBoxEnabled), new object[] { Name, State });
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

        /// <summary>
        /// Callback run on the UI thread by LoadComboBoxEnabled; it only sets the flag, with
        /// exceptions swallowed.
        /// </summary>
        private void AsynchronousChangeComboBoxEnabled(ComboBox Name, Boolean State)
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
        /// Same pattern as LoadComboBoxEnabled for a panel's visibility: queued to the UI thread
        /// when needed, set directly otherwise.
        /// </summary>
        public void LoadPanelVisiable(Panel PN, Boolean State)
        {
            try
            {
                if (PN.InvokeRequired)
                {
                    PN.BeginInvoke(new DelegateChangePanelVisiable(AsynchrounousSetPanelVisiable), new object[] { PN, State });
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

        /// <summary>
        /// UI-thread callback for LoadPanelVisiable; exceptions are swallowed.
        /// </summary>
        private void AsynchrounousSetPanelVisiable(Panel PN, Boolean State)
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
        /// Reads a text box's text from any thread. Off the UI thread, BeginInvoke followed at once
        /// by EndInvoke blocks until the UI thread has run AsynchronousReadTextBoxText and handed
        /// back its string, so the caller gets the current value; any failure yields an empty
        /// string.
        /// </summary>
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult t = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText), new object[] { Name });
                    // EndInvoke waits for the queued delegate and returns its result as object,
                    // hence the ToString.
                    return Name.EndInvoke(t).ToString();
                }
                else
                {
                    return Name.Text;
                }
            }
            catch (Exception)
            {
                return "";
            }
        }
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
        /// Writes a rich text box from any thread. Off the UI thread the update is queued with
        /// BeginInvoke and the handle t is not waited on, so the method returns before the text
        /// changes; on the UI thread the same steps run inline.
        /// </summary>
        public void BlockingLoadRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult t = Name.BeginInvoke(new ChangeRichTextBoxText(AsynchrounousChangeRichTextBoxText), new  Object[] { Name,Data,color});
                }
                else
                {
                    // Places the selection at the end of the current text and gives it the
                    // requested colour, then replaces the whole text with Data;
                    // AsynchrounousChangeRichTextBoxText repeats these four steps.
                    Name.SelectionStart = Name.Text.Length;
                    Name.SelectionLength = Data.Length;
                    Name.SelectionColor = color;
                    Name.Text = Data;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// UI-thread callback for BlockingLoadRichTextBoxText; exceptions are swallowed.
        /// </summary>
        private void AsynchrounousChangeRichTextBoxText(RichTextBox Name, string Data, Color color)
        {
            try
            {
                Name.SelectionStart = Name.Text.Length;
                Name.SelectionLength = Data.Length;
                Name.SelectionColor = color;
                Name.Text = Data;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reads a check box from any thread, blocking through BeginInvoke and EndInvoke like
        /// GetTextBoxText; it returns false when anything throws, so a failure reads the same as
        /// unchecked.
        /// </summary>
        public bool GetCheckBoxChecked(CheckBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult t = Name.BeginInvoke(new DelegateReadCheckBoxChecked(AsynchronousCheckBoxChecked), new object[] { Name });
                    return (Boolean)Name.EndInvoke(t);
                }
                else
                {
                    return Name.Checked;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// UI-thread callback for GetCheckBoxChecked.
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
        /// <summary>
        /// Starts a parameter read on a worker thread. isThreadAlive is the busy flag: it is set
        /// here before the thread starts and cleared in StartGetParam's finally block, so a second
        /// click during a read does nothing.
        /// </summary>
        private void Read_All_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive)
                {
                    return;
                }

                // Without an open serial port nothing is started and only a message is printed.
                if (isSerialPortOpen == false)
                {
                    Printf("未打开串口\r\n");
                    return;
                }

                // The flags and the disabled button1 are set before Start so they are in place
                // when the worker begins; StartGetParam undoes all three.
                isThreadAlive = true;
                isread = true;
                LoadLabelEnabled(button1, false);
                myThread = new Thread(new ThreadStart(StartGetParam));

                myThread.Start();
            }
            catch (ThreadAbortException)
            {
                // These handlers restore the busy flag and the button if creating or starting the
                // thread throws, since StartGetParam's finally block never runs in that case.
                isThreadAlive = false;
                LoadLabelEnabled(button1, true);
            }
            catch (Exception ex1)
            {
                Printf("\r\n Read_All_Click error" + ex1.Message.ToString());
                isThreadAlive = false;
                LoadLabelEnabled(button1, true);
            }
        }

        /// <summary>
        /// Worker-thread body, run in a fixed order: command mode must succeed first, the version
        /// query may fail without stopping the read, and the AT+ALL? reply must end in OK before
        /// any parsing happens.
        /// </summary>
        private void StartGetParam()
        {
            try
            {
                IsSReadParm = true;
                strError = "";
               

                // Returning here skips the report step, so this message stays in strError and is
                // not printed by this method; finally still re-enables button1.
                if (!GointoAT())
                {
                    strError += "\r\n 未能进入命令模式\r\n";
                    return;
                }
                // A failed version query is only recorded; the read goes on.
                if (!AskVersion())
                {
                    strError += "\r\n 读取 版本信息 错误\r\n";
                }
  
                // The reply to AT+ALL? is expected in strComRecv once AtCmdIsOK has seen OK; the
                // wait is waitTime less 1000, so a waitTime of 3000 gives 2000.
                SerialPortWrite("AT+ALL?", true);
                if (!AtCmdIsOK("OK", waitTime - 1000))
                {
                    strError += "\r\n 读取 DTU参数 错误\r\n";
                    return;
                }
                // Every analyser gets the same reply text and works on its own space-stripped
                // copy. Each fills pFunction and chanParmArry and appends to strError for anything
                // it cannot read, and none of them skips the ones after it when a field is
                // missing.
                analyse_all_parmeter(strComRecv);
                analyse_equipment_info(strComRecv);
                analyse_basic_other(strComRecv);
                analyse_gps_info(strComRecv);
                analyse_mqtt_info(strComRecv);
                analyse_deputy_mqtt_info(strComRecv);
                analyse_onenet_info(strComRecv);
                analyse_websocket_info(strComRecv);
                analyse_http_info(strComRecv); 
                analyse_poll_info(strComRecv);
                analyse_json_info(strComRecv);

                // The controls are refreshed only after all analysers have run, so they show the
                // whole parsed set at once.
                pUControl.RefreshControl(pFunction);
                // chanParmArry is indexed only with 0 and 1 in this file, so an index of 2 or more
                // is not passed to the channel control.
                if (chanCtrlIndex < 2)
                {
                    chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
                }
                //信息点一
                dataPoint1.RefreshControl(dataCollect);

                // An empty strError means the version query and every analyser found their fields;
                // otherwise the collected messages are printed together and cleared.
                if (strError == "")
                {
                    Printf("\r\n 获取当前参数成功 \r\n", Color.Lime);
                }
                else
                {
                    Printf(strError + "\r\n");
                    strError = "";
                } 
            }
            catch (Exception ex2)
            {
                Printf("操作异常：" + ex2.Message.ToString());
            }
            finally
            {
                //解除线程锁定
                LoadLabelEnabled(button1, true);
                // Clearing these flags lets Read_All_Click start another read.
                isThreadAlive = false;
                IsSReadParm = false;
                isread = false;
            }
        }
        


        /// <summary>
        /// Pulls version, IMEI, ICCID, IMSI and signal quality from the reply into pFunction. All
        /// spaces are removed first, so the patterns contain none; regex and match are shared
        /// members reused by the analysers in turn.
        /// </summary>
        private void analyse_equipment_info(string strComRecv)
        {
            strComRecv = strComRecv.Replace(" ", "");

            // (.*) stays within one line because the dot does not match a newline; for
            // "Revision:ABC\r\n" the version is ABC.
            regex = new Regex(@"Revision:(.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.Version = match.Groups[1].ToString();
            }
            else
            {
                strError += "\r\n 读取 设备版本 参数 错误\r\n";
            }


            // The IMEI must be all digits; a missing IMEI, ICCID or IMSI adds no error message.
            regex = new Regex(@"\+IMEI:(\d+)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtIMEI = match.Groups[1].ToString();
            }
            else
            { }


            regex = new Regex(@"\+ICCID:(.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtICCID = match.Groups[1].ToString();
            }
            else
            { }


            regex = new Regex(@"\+IMSI:(.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtIMSI = match.Groups[1].ToString();
            }
            else
            { }

            // Only a reply whose second field is 99 matches; for "+CSQ:23,99\r\n" TxtCSQ becomes
            // 23.
            regex = new Regex(@"\+CSQ:(\d+),99\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.TxtCSQ = match.Groups[1].ToString();
            }
            else
            {
                strError += "\r\n 读取 CSQ 参数 错误\r\n";
            }
        }

        /// <summary>
        /// Reads cache mode, channel protocol, the remote-config switch and the two status-report
        /// flags into pFunction.
        /// </summary>
        private void analyse_basic_other(string strComRecv)
        {
            strComRecv = strComRecv.Replace(" ", "");
            // IndexOf gives -1 when the tag is absent, which is reported as an error instead of
            // read.
            int index = strComRecv.IndexOf("+CACHE:");
            if (index != -1)
            {
                // 7 is the length of "+CACHE:", so the single character right after the tag is
                // converted; "+CACHE:1" gives 1, and only one digit is read even if more follow.
                pFunction.CacheSaveMode = Convert.ToInt32(strComRecv.Substring(index + 7, 1));
            }
            else
            {
                strError += "\r\n 读取 缓存方式   错误\r\n";
            }
            strComRecv = strComRecv.Replace(" ", "");
            index = strComRecv.IndexOf("+SENDID:");
            if (index != -1)
            {
                // 8 is the length of "+SENDID:", so again exactly one character after the tag is
                // read.
                pFunction.ChannelProcotol = Convert.ToInt32(strComRecv.Substring(index + 8, 1));
            }
            else
            {
                strError += "\r\n 读取 多通道区分协议   错误\r\n";
            }
            strComRecv = strComRecv.Replace(" ", "");
            Regex reg1 = new Regex(@"\+RCMDCLOUDEN:(\d+)");
            Match mch1 = reg1.Match(strComRecv);
            if (mch1.Groups.Count == 2)
            {
                pFunction.CboRCmdCloudEn = Convert.ToInt32(mch1.Groups[1].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 远程配置平台 错误\r\n";
            }
            strComRecv = strComRecv.Replace(" ", "");
            // The two numbers go in order to ConnectReport and ATReadyReport; "+AUTOSTATUS:1,0"
            // sets 1 and 0.
            Regex reg3 = new Regex(@"\+AUTOSTATUS:(\d+),(\d+)");
            Match mch3 = reg3.Match(strComRecv);
            if (mch3.Groups.Count == 3)
            {
                pFunction.ConnectReport = Convert.ToInt32(mch3.Groups[1].Value.ToString());
                pFunction.ATReadyReport = Convert.ToInt32(mch3.Groups[2].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 状态上报   错误\r\n";
            }
        }

        /// <summary>
        /// Reads the per-channel and general DTU settings. Lines carrying both channels in one
        /// reply put channel 1 first. Lines reported once per channel carry the channel number
        /// either right after the colon or as the last field, and each pattern names that number.
        /// Most patterns end at \r, which keeps the last numeric field within its own line.
        /// </summary>
        private void analyse_all_parmeter(string strComRecv)
        {
            // Removing every space also removes spaces inside quoted values such as the APN,
            // heartbeat data or registration data, so those are stored without them.
            strComRecv = strComRecv.Replace(" ", "");




            // Each single digit is the work mode of one channel; "+DTUMODE:1,0\r" sets channel 0
            // to 1 and channel 1 to 0.
            regex = new Regex(@"\+DTUMODE:(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                for (int i=0;i<2;i++)
                {
                    chanParmArry[i].workmode1 = Convert.ToInt32(match.Groups[i+1].Value.ToString());
                }
            }
            else
            {
                strError += "\r\n 读取 工作模式 错误\r\n";
            }
            // TCPHEX and TCPMODBUS follow the same layout: one digit per channel, channel 1 first.
            regex = new Regex(@"\+TCPHEX:(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chanParmArry[0].TCPHex1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPHex1 = Convert.ToInt32(match.Groups[2].ToString());
            }
            else
            {
                strError += "\r\n 读取 TCPHEX 错误\r\n";
            }


            regex = new Regex(@"\+TCPMODBUS:(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chanParmArry[0].TCPModbus1 = Convert.ToInt32(match.Groups[1].ToString());
                chanParmArry[1].TCPModbus1 = Convert.ToInt32(match.Groups[2].ToString());
            }
            else
            {
                strError += "\r\n 读取 TCPMODBUS 错误\r\n";
            }

            // Baud rate, data bits, parity and stop bits; the baud text goes through
            // ReturnBaudRateNum while the other three are stored as read.
            regex = new Regex(@"\+UARTCFG:(\d+),(\d),(\d),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                pFunction.comboBox_baud = ReturnBaudRateNum(match.Groups[1].Value.ToString());
                pFunction.comboBox_data_len = Convert.ToInt32(match.Groups[2].Value.ToString());
                pFunction.comboBox_parity = Convert.ToInt32(match.Groups[3].Value.ToString()) ;
                pFunction.comboBox_stop_bit = Convert.ToInt32(match.Groups[4].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 串口1参数 错误\r\n";
            }



            // The three string groups include their surrounding quotes, which is why each passes
            // through Replace to strip them; +CSTT:"cmnet","","",0 gives APN cmnet, empty account
            // and password, and mode 0.
            regex = new Regex(@"\+CSTT:(\""[^\""]*\""),(\""[^\""]*\""),(\""[^\""]*\""),(\d)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                pFunction.APNpoint = match.Groups[1].Value.ToString().Replace(@"""","");
                pFunction.APNaccount = match.Groups[2].Value.ToString().Replace(@"""", ""); 
                pFunction.APNPassword = match.Groups[3].Value.ToString().Replace(@"""", ""); 
                pFunction.APNEncryptionMode = Convert.ToInt32(match.Groups[4].Value.ToString());
            }
            else
            {
                strError += "\r\n 读取 APN参数 错误\r\n";
            }
            // The three timeout values and the relink time are kept as digit strings, not
            // converted to numbers.
            regex = new Regex(@"\+RELINKTIME:(\d+)\r"); 
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.RelinkTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 重连时间 错误\r\n";
            }



            regex = new Regex(@"\+DSCTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.textBox_Dsctime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无网络连接超时重启 错误\r\n";
            }
            regex = new Regex(@"\+ACKTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.AckTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无网络下行超时重启时间 错误\r\n";
            }
            regex = new Regex(@"\+PORTTIME:(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.PortTime = match.Groups[1].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 无串口上行超时重启时间 错误\r\n";
            }


            // The 1 after the colon selects channel 1's line. The link mode is 0 when the first
            // field is tcp in any letter case and 1 for anything else; the address is kept as text
            // and the port as a digit string.
            regex = new Regex(@"\+DSCADDR:1,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[0].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 TCP/UDP 服务器 错误\r\n";
            }
            regex = new Regex(@"\+DSCADDR:2,\""([^\""]*)\"",\""([^\""]*)\"",(\d+)\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].dtulinkmode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[1].targetip1 = match.Groups[2].Value.ToString();
                chanParmArry[1].targetport1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 TCP/UDP 服务器 错误\r\n";
            }



            // Here the channel number is the last field; for +KEEPALIVE:60,1,"ping",1 channel 0
            // gets interval 60, format 1 and data ping.
            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {

                chanParmArry[0].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[0].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 业务心跳包 错误\r\n";
            }
            regex = new Regex(@"\+KEEPALIVE:(\d+),(\d),\""([^\""]*)\"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {

                chanParmArry[1].hearttime1 = match.Groups[1].Value.ToString();
                chanParmArry[1].heartformat1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[1].heart1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 业务心跳包 错误\r\n";
            }

            // Registration mode, content, format and data for the channel named by the final
            // field.
            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[0].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[0].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[0].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[0].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 注册包 错误\r\n";
            }
            regex = new Regex(@"\+DTUID:(\d),(\d),(\d),\""([^\""]*)\"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                chanParmArry[1].registmode1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[1].registcontent1 = Convert.ToInt32(match.Groups[2].Value.ToString());
                chanParmArry[1].registformat1 = Convert.ToInt32(match.Groups[3].Value.ToString());
                chanParmArry[1].registdata1 = match.Groups[4].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 注册包 错误\r\n";
            }

            // Cloud flag, account and password, with the channel again taken from the final field.
            regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",1\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[0].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[0].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道1 云参数 错误\r\n";
            }
            regex = new Regex(@"\+DTUCLOUD:(\d),\""([^\""]*)\"",\""([^\""]*)\"",2\r");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].Dtucloud1 = Convert.ToInt32(match.Groups[1].Value.ToString());
                chanParmArry[1].DtuCloudaccount1 = match.Groups[2].Value.ToString();
                chanParmArry[1].DtuCloudPassword1 = match.Groups[3].Value.ToString();
            }
            else
            {
                strError += "\r\n 读取 通道2 云参数 错误\r\n";
            }
            // This pattern and the ones after it have no \r terminator; the greedy \d+ still takes
            // the whole number.
            regex = new Regex(@"\+RESTIME:(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                pFunction.RestarTime = match.Groups[1].Value;
            }
            else
            {
                strError += "\r\n 读取 定时重启参数 错误\r\n";
            }
            // Backup-server mode for both channels from one line, channel 1 first.
            regex = new Regex(@"\+SECSERVER:(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chanParmArry[0].ReserveMode1 = Convert.ToInt32(match.Groups[1].Value);
                chanParmArry[1].ReserveMode1 = Convert.ToInt32(match.Groups[2].Value);
            }
            else
            {
                strError += "\r\n 读取 副服务器 参数 错误\r\n";
            }
            // Backup server address for channel 1, using the same tcp-to-0 rule as the main
            // address; the split between the quoted fields comes from the "," separators around
            // them.
            regex = new Regex(@"\+DSC2ADDR:1,\""(.*)\"",\""(.*)\"",(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[0].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[0].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[0].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道1 TCPUDP 副服务器 参数 错误\r\n";
            }
            regex = new Regex(@"\+DSC2ADDR:2,\""(.*)\"",\""(.*)\"",(\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                chanParmArry[1].ReserveLinkMode1 = match.Groups[1].Value.ToString().ToLower() == "tcp" ? 0 : 1;
                chanParmArry[1].ReserveIP1 = match.Groups[2].Value;
                chanParmArry[1].ReservePort1 = match.Groups[3].Value;
            }
            else
            {
                strError += "\r\n 读取 通道2 TCPUDP 副服务器 参数 错误\r\n";
            }
        }

        /// <summary>
        /// Reads the per-channel OneNET subscription-block flag; an exception inside is printed
        /// here and does not reach StartGetParam.
        /// </summary>
        private void analyse_onenet_info(string strComRecv)
        {
            try
            {
                strComRecv = strComRecv.Replace(" ", "");

                // The labelled form, with its text label and four tabs before the tag, is tried
                // first, since tabs survive the space removal. If it is absent the bare +BLOCKINFO
                // tag is used; both give the two channel digits in the same order.
                Regex reg1 = new Regex(@"Onenet屏蔽订阅\t\t\t\t\+BLOCKINFO:(\d),(\d)");
                Match mch1;
                Regex reg2 = new Regex(@"\+BLOCKINFO:(\d),(\d)");
                mch1 = reg1.Match(strComRecv);
                Match mch2 = reg2.Match(strComRecv);
                if (mch1.Success)
                {
                    chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[1].Value);
                    chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(mch1.Groups[2].Value);
                }
                else  if (mch2.Success)
                {

                        chanParmArry[0].OnenetCloseSubtopic = Convert.ToInt32(mch2.Groups[1].Value);
                        chanParmArry[1].OnenetCloseSubtopic = Convert.ToInt32(mch2.Groups[2].Value);
                }
                else
                {
                    strError += "\r\n 读取 Onenet屏蔽非订阅主题 错误\r\n";
                }


            }
            catch (Exception ex1)
            {
                Printf("\r\n"+ex1.ToString());
            }
               
        }

        /// <summary>
        /// Reads the WebSocket URL format and the HTTP URL for each channel, printing any
        /// exception.
        /// </summary>
        private void analyse_websocket_info(string strComRecv)
        {
            try
            {
                strComRecv = strComRecv.Replace(" ", "");


                // One +WEBSOCKET line holds both channels; this pass stores the first digit for
                // channel 0, and the repeat of the same match below stores the second for channel
                // 1.
                Regex reg1 = new Regex(@"\+WEBSOCKET:(\d),(\d)\r");
                Match mch1 = reg1.Match(strComRecv);
                if (mch1.Success)
                {
                    chanParmArry[0].URLFormat = Convert.ToInt32(mch1.Groups[1].ToString());

                }
                else
                {
                    strError += "\r\n 读取通道1 WEBSOCKET 参数 错误\r\n";
                }

                reg1 = new Regex(@"\+WEBSOCKET:(\d),(\d)\r");
                mch1 = reg1.Match(strComRecv);
                if (mch1.Success)
                {
                    chanParmArry[1].URLFormat = Convert.ToInt32(mch1.Groups[2].ToString());

                }
                else
                {
                    strError += "\r\n 读取通道2 WEBSOCKET 参数 错误\r\n";
                }

                // A first match only checks that a length field is present for channel 1; the URL
                // is then taken from the rest of the line after that length.
                reg1 = new Regex(@"\+HTTPURL:1,(\d+),");
                mch1 = reg1.Match(strComRecv);
                if (mch1.Groups.Count == 2)
                {
                    int length = Convert.ToInt32(mch1.Groups[1].ToString());
                    // (.*)\r takes everything after the second comma up to the carriage return at
                    // the end of that line; "+HTTPURL:1,5,abcde\r" stores abcde.
                    reg1 = new Regex(@"\+HTTPURL:1,(\d+),(.*)\r");
                    mch1 = reg1.Match(strComRecv);

                    if (mch1.Groups.Count == 3)
                    {
                        chanParmArry[0].HTTPURL2 = mch1.Groups[2].Value.ToString();
                    }
                    else
                    {
                        strError += "\r\n 读取 通道1 URL内容   错误\r\n";
                    }
                }
                else
                {
                    strError += "\r\n 读取 通道1 URL   错误\r\n";
                }

                // Same two-step read for channel 2's URL.
                reg1 = new Regex(@"\+HTTPURL:2,(\d+),");
                mch1 = reg1.Match(strComRecv);
                if (mch1.Groups.Count == 2)
                {
                    int length = Convert.ToInt32(mch1.Groups[1].ToString());
                    reg1 = new Regex(@"\+HTTPURL:2,(\d+),(.*)\r");
                    mch1 = reg1.Match(strComRecv);

                    if (mch1.Groups.Count == 3)
                    {

                        chanParmArry[1].HTTPURL2 = mch1.Groups[2].Value.ToString();

                    }
                    else
                    {
                        strError += "\r\n 读取 通道2 URL内容   错误\r\n";
                    }
                }
                else
                {
                    strError += "\r\n 读取 通道2 URL   错误\r\n";
                }
            }
            catch (Exception ex1)
            {
                Printf("\r\n" + ex1.ToString());
            }
          
        }
    }       
}
