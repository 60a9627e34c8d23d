/*
 * Sends per-channel settings to a device as AT command strings, and runs restart, factory reset
 * and parameter import from label clicks. SetWebSocket, SetCloudParm and SetPollParm read the
 * entry of chanParmArry at chanCtrlIndex and prefix each command with cHStr. They send each
 * command through SetCmda, pause 100 ms after every send, and add one line to errStr for each
 * command that fails, then carry on with the next command. Restart, factory reset and import share
 * isThreadAlive and thdTrigger: a click starts a worker only when the flag is clear, and each
 * worker clears it in its finally block. Hover handlers recolour labels through
 * LoadLableBackColor; a port or public label keeps its highlight while its channel is the one
 * selected.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Net.Sockets;
using System.IO;


namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        /// <summary>
        /// The channel number in every command is chanCtrlIndex + 1, so index 0 is sent as channel
        /// 1, for example "AT+PATH=1,\"&lt;path&gt;\"". The path is quoted, and the WEBASCII value
        /// is sent as it stands.
        /// </summary>
        private void SetWebSocket(string cHStr, ref string errStr)
        {
            if (!SetCmda(cHStr + "AT+PATH=" + (chanCtrlIndex + 1) + ",\"" + chanParmArry[chanCtrlIndex].TxtPath + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " WebSocket Url 设置失败";
            }
            Thread.Sleep(100);
            if (!SetCmda(cHStr + "AT+WEBASCII=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboWebSocketFormat))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " WebSocket WEBASCII 设置失败";
            }
            Thread.Sleep(100);

            if (UConvert.IsIpStr(chanParmArry[chanCtrlIndex].TxtTargetIp))
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + "," + chanParmArry[chanCtrlIndex].TxtTargetIp))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " SCOKET 设置失败";
                }
                Thread.Sleep(100);
            }
            else
            {
                if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboWorkMode + "," + chanParmArry[chanCtrlIndex].TxtLocalPort + "," + chanParmArry[chanCtrlIndex].TxtTargetPort + ",\"" + chanParmArry[chanCtrlIndex].TxtTargetIp + "\""))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " webSocket工作模式 设置失败";
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Sends the DTU id and password, each quoted, and then an AT+SOCKET command for the same
        /// channel. That command uses the channel's work mode with generated port numbers and a
        /// fixed target address instead of the channel's own port and IP fields.
        /// </summary>
        private void SetCloudParm(string cHStr, ref string errStr)
        {
            if (!SetCmda(cHStr + "AT+DTUCLOUD=" + (chanCtrlIndex + 1) + ",\"" + chanParmArry[chanCtrlIndex].TxtDtuId + "\",\"" + chanParmArry[chanCtrlIndex].TxtDtuPwd + "\""))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 云参数 设置失败";
            }
            Thread.Sleep(100);

            Random ad = new Random();
            // Random.Next(1, 65535) excludes its upper bound, so each port falls in 1 to 65534. A
            // new pair is drawn on every call.
            int adPort = ad.Next(1, 65535);

            Random sd = new Random();
            int sdPort = sd.Next(1, 65535);
            // The target address here is a literal in the command text, not a channel setting.
            if (!SetCmda(cHStr + "AT+SOCKET=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].CboWorkMode + "," + adPort.ToString() + "," + sdPort.ToString() + ",203.0.113.10"))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 云工作模式 设置失败";
            }
            Thread.Sleep(100);
        }

        //需要根据工作模式区分参数
        private void SetPollParm(string cHStr, ref string errStr)
        {
            // AT+POLL carries pollMode and pollTime. The branch below chooses its extra commands
            // from CboPollMode, a separate field.
            if (!SetCmda(cHStr + "AT+POLL=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].pollMode + "," + chanParmArry[chanCtrlIndex].pollTime))
            {
                errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询 设置失败";
            }
            Thread.Sleep(100);

            // Poll mode 0 needs no commands beyond AT+POLL.
            if (chanParmArry[chanCtrlIndex].CboPollMode == 0)
            {

            }
            else if (chanParmArry[chanCtrlIndex].CboPollMode == 1)
            {
                // Mode 1 always sends all 10 poll-string slots, numbered 1 to 10, including
                // disabled ones. Convert.ToInt32 turns each enable and CRC flag into 0 or 1, so an
                // enabled slot 3 without CRC is sent as ",3,1,0,\"<text>\"".
                for (int i = 0; i < 10; i++)
                {
                    if (!SetCmda(cHStr + "AT+STRPOLL=" + (chanCtrlIndex + 1) + "," + (i + 1) + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkPollStrEn[i]) + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].ChkPollCrcEn[i]) + ",\"" + chanParmArry[chanCtrlIndex].TextPollStr[i] + "\""))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询字串 " + (i + 1) + " 设置失败";
                    }
                    Thread.Sleep(100);
                }
            }
            else
            {
                // Any mode other than 0 or 1 configures 10 JSON data points. Every point gets an
                // AT+JSONCFG line with its enable flag, quoted key and dFrom, whether or not it is
                // enabled.
                for (int pi = 0; pi < 10; pi++)
                {
                    if (!SetCmda(cHStr + "AT+JSONCFG=" + (chanCtrlIndex + 1) + "," + (pi + 1) + "," + Convert.ToInt32(chanParmArry[chanCtrlIndex].userDataPoint[pi].enable) + ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[pi].keyStr + "\"," + chanParmArry[chanCtrlIndex].userDataPoint[pi].dFrom))
                    {
                        errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询 设置失败";
                    }
                    Thread.Sleep(100);

                    // Only an enabled point with dFrom 0 gets a register configuration. The values
                    // sent are shifted from the stored ones: fNum goes out plus 3 and dMul goes
                    // out minus 6. For example, fNum 0 and dMul 6 are sent as 3 and 0.
                    if (chanParmArry[chanCtrlIndex].userDataPoint[pi].enable && chanParmArry[chanCtrlIndex].userDataPoint[pi].dFrom == 0)
                    {
                        if (!SetCmda(cHStr + "AT+REGCFG=" + (chanCtrlIndex + 1) + "," + (pi + 1) + "," + chanParmArry[chanCtrlIndex].userDataPoint[pi].sAddr + "," + (chanParmArry[chanCtrlIndex].userDataPoint[pi].fNum + 3) + "," + chanParmArry[chanCtrlIndex].userDataPoint[pi].rAddr + "," + chanParmArry[chanCtrlIndex].userDataPoint[pi].dFormat + "," + chanParmArry[chanCtrlIndex].userDataPoint[pi].dOrder + "," + (chanParmArry[chanCtrlIndex].userDataPoint[pi].dMul - 6) + ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[pi].dUnit + "\"," + chanParmArry[chanCtrlIndex].userDataPoint[pi].dType + "," + chanParmArry[chanCtrlIndex].userDataPoint[pi].dDelay))
                        {
                            errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点" + (pi + 1) + " 设置失败";
                        }
                        Thread.Sleep(100);
                    }
                    else if (chanParmArry[chanCtrlIndex].userDataPoint[pi].enable && chanParmArry[chanCtrlIndex].userDataPoint[pi].dFrom == 1)
                    {
                        // An enabled point with dFrom 1 sends its inStr as a quoted custom value.
                        // A disabled point, or one with any other dFrom, gets only the AT+JSONCFG
                        // line above.
                        if (!SetCmda(cHStr + "AT+JSONCUSTOMVALUE=" + (chanCtrlIndex + 1) + "," + (pi + 1) + ",\"" + chanParmArry[chanCtrlIndex].userDataPoint[pi].inStr + "\""))
                        {
                            errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 定时轮询字串 " + (pi + 1) + " 设置失败";
                        }
                        Thread.Sleep(100);
                    }
                }

                // The publish time and JSON format are sent once, after all 10 points.
                if (!SetCmda(cHStr + "AT+JSONPUBTIME=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].jsonPubTime))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点推送时间 设置失败";
                }
                Thread.Sleep(100);

                if (!SetCmda(cHStr + "AT+JSONFORMAT=" + (chanCtrlIndex + 1) + "," + chanParmArry[chanCtrlIndex].jsonFromat))
                {
                    errStr += "\r\n 串口" + (chanCtrlIndex + 1) + " 数据点推送时间 设置失败";
                }
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// The flag is set on the UI thread before the worker starts. A second click that arrives
        /// while the restart runs is therefore refused and logged.
        /// </summary>
        private void LblRestart_Click(object sender, EventArgs e)
        {
            if(isThreadAlive)
            {
                cEquipList.PrintLog("\r\n 线程正在进行中，请稍等");
                return;
            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(RestartEquip);
                thdTrigger.Start();
            }
        }

        /// <summary>
        /// Runs on the worker thread. It enters configuration mode, then sends AT+CFUN=1,1. If that
        /// send fails, it re-enters configuration mode once and retries once before reporting
        /// failure. Early returns and exceptions still pass through finally, so isThreadAlive is
        /// cleared on every path.
        /// </summary>
        private void RestartEquip()
        {
            try
            {
                if (!GetIntoAtMode())
                {
                    cEquipList.PrintLog("\r\n 进入配置状态失败");
                    return;
                }

                string cHStr = GetMacHeadStr();
                if (!SetCmd(cHStr + "AT+CFUN=1,1"))
                {
                    if (GetIntoAtMode())
                    {
                        if (!SetCmd(cHStr + "AT+CFUN=1,1"))
                        {
                            cEquipList.PrintLog("\r\n 重启失败");
                            return;
                        }
                    }
                    else
                    {
                        cEquipList.PrintLog("\r\n 进入配置状态失败");
                        return;
                    }
                }
                cEquipList.PrintLog("\r\n 重启成功");
            }
            catch(Exception ex)
            {
                cEquipList.PrintLog("\r\n RestartEquip" + ex.Message.ToString());
            }
            finally
            {
                isThreadAlive=false;
            }
        }

        /// <summary>
        /// Unlike the restart label, a click made while a job runs is ignored without being
        /// returned from explicitly; the else branch simply does not start a thread.
        /// </summary>
        private void LblFactory_Click(object sender, EventArgs e)
        {
            if(isThreadAlive)
            {
                cEquipList.PrintLog("\r\n 线程正在进行中，请稍等");
            }
            else
            {
                isThreadAlive = true;
                thdTrigger = new Thread(FactoryEquip);
                thdTrigger.Start();
            }
        }

        /// <summary>
        /// Uses the same single-retry pattern as RestartEquip, but sends AT&amp;F and passes 3000
        /// as the second argument to SetCmd. A failure to re-enter configuration mode is reported
        /// with the same message as a failed reset.
        /// </summary>
        private void FactoryEquip()
        {
            try
            {
                if (!GetIntoAtMode())
                {
                    cEquipList.PrintLog("\r\n 进入配置状态失败");
                    return;
                }

                string cHStr = GetMacHeadStr();
                if (!SetCmd(cHStr + "AT&F", 3000))
                {
                    if (GetIntoAtMode())
                    {
                        if (!SetCmd(cHStr + "AT&F", 3000))
                        {
                            cEquipList.PrintLog("\r\n 恢复出厂设置 失败");
                            return;
                        }
                    }
                    else
                    {
                        cEquipList.PrintLog("\r\n 恢复出厂设置 失败");
                        return;
                    }
                }
                cEquipList.PrintLog("\r\n 恢复出厂设置 成功");
            }
            catch(Exception ex)
            {
                cEquipList.PrintLog("\r\n FactoryEquip" + ex.Message.ToString());
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        private void LblClearLog_Click(object sender, EventArgs e)
        {
            cEquipList.ClearLog();
        }

        /// <summary>
        /// Callers may be on any thread. Off the UI thread, BeginInvoke queues the colour change
        /// and returns without waiting for it. Any exception from the check, the queuing or the
        /// assignment is swallowed, so a failed recolour never reaches the caller.
        /// </summary>
        private void LoadLableBackColor(Label name, Color color)
        {
            try
            {
                if (name.InvokeRequired)
                {
                    name.BeginInvoke((Action<Label, Color>)delegate (Label a, Color b)
                    {
                        a.BackColor = b;

                    }, name, color);
                }
                else
                {
                    name.BackColor = color;
                }
            }
            catch (Exception )
            {

            }
        }

        private void LblFindEquip_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFindEquip, SystemColors.ActiveCaption);
        }

        private void LblFindEquip_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFindEquip, SystemColors.Control);
        }



        private void LblReadParm_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblReadParm, SystemColors.ActiveCaption);
        }

        private void LblReadParm_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblReadParm, SystemColors.Control);
        }

        private void LblSetParm_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblSetParm, SystemColors.ActiveCaption);
        }

        private void LblSetParm_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblSetParm, SystemColors.Control);
        }

   

        private void LblRestart_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblRestart, SystemColors.ActiveCaption);
        }

        private void LblRestart_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblRestart, SystemColors.Control);
        }

        private void LblFactory_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFactory, SystemColors.ActiveCaption);
        }

        private void LblFactory_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblFactory, SystemColors.Control);
        }

        private void LblClearLog_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblClearLog, SystemColors.ActiveCaption);
        }

        private void LblClearLog_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(LblClearLog, SystemColors.Control);
        }

   

        private void choose_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(choose, SystemColors.ActiveCaption);
        }

        private void choose_MouseLeave(object sender, EventArgs e)
        {
            LoadLableBackColor(choose, SystemColors.Control);
        }

  

        private void LblPublic_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPublic, SystemColors.ActiveCaption);
        }

        private void LblPublic_MouseLeave(object sender, EventArgs e)
        {
            // While chanCtrlIndex is 8, the public label is the current selection and keeps its
            // hover colour when the pointer leaves.
            if (chanCtrlIndex == 8) return;
            LoadLableBackColor(LblPublic, SystemColors.Control);
        }

        //LblPort1

        private void LblPort1_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort1, SystemColors.ActiveCaption);
        }

        private void LblPort1_MouseLeave(object sender, EventArgs e)
        {
            // Port labels map to channel indexes one lower: LblPort1 to 0 and so on up to LblPort8
            // to 7. Each leave handler skips the reset when its port is the selected channel, so
            // the selected label stays highlighted.
            if (chanCtrlIndex == 0) return;
            LoadLableBackColor(LblPort1, SystemColors.Control);
        }

        //LblPort2

        private void LblPort2_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort2, SystemColors.ActiveCaption);
        }

        private void LblPort2_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 1) return;
            LoadLableBackColor(LblPort2, SystemColors.Control);
        }

        //LblPort3

        private void LblPort3_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort3, SystemColors.ActiveCaption);
        }

        private void LblPort3_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 2) return;
            LoadLableBackColor(LblPort3, SystemColors.Control);
        }

        //LblPort4

        private void LblPort4_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort4, SystemColors.ActiveCaption);
        }

        private void LblPort4_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 3) return;
            LoadLableBackColor(LblPort4, SystemColors.Control);
        }

        //LblPort5

        private void LblPort5_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort5, SystemColors.ActiveCaption);
        }

        private void LblPort5_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 4) return;
            LoadLableBackColor(LblPort5, SystemColors.Control);
        }

        //LblPort6

        private void LblPort6_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort6, SystemColors.ActiveCaption);
        }

        private void LblPort6_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 5) return;
            LoadLableBackColor(LblPort6, SystemColors.Control);
        }

        //LblPort7

        private void LblPort7_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort7, SystemColors.ActiveCaption);
        }

        private void LblPort7_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 6) return;
            LoadLableBackColor(LblPort7, SystemColors.Control);
        }

        //LblPort8

        private void LblPort8_MouseEnter(object sender, EventArgs e)
        {
            LoadLableBackColor(LblPort8, SystemColors.ActiveCaption);
        }

        private void LblPort8_MouseLeave(object sender, EventArgs e)
        {
            if (chanCtrlIndex == 7) return;
            LoadLableBackColor(LblPort8, SystemColors.Control);
        }

        /// <summary>
        /// isChooseTool is set first so that the closing handler does not end the process. The
        /// handler also raises stopThdUdpListen and sends "over" through SpecialSendHandle.
        /// CloseFrom is invoked with 0 in finally, so it runs even after an exception; the return
        /// in catch does not skip it.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)
        {
            try
            {
                isChooseTool = true;
                stopThdUdpListen = true;
                SpecialSendHandle("over", false, null);

            }
            catch (Exception ex)
            {
                MessageBox.Show("\r\n ChooseProduct" + ex.Message.ToString());
                return;
            }
            finally
            {
                CloseFrom.Invoke(0);
            }
        }

        /// <summary>
        /// When the form closes by any route that has not set isChooseTool, Environment.Exit(0)
        /// ends the whole process rather than just this form.
        /// </summary>
        private void Frm468Udp_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!isChooseTool)
            {
                Environment.Exit(0);
            }
        }

        private void cEquipList_Load(object sender, EventArgs e)
        {

        }

        //导入
        private void label2_Click(object sender, EventArgs e)
        {
            // A click while another job runs is dropped without any log message.
            if (isThreadAlive == true)
            {
                return;
            }
            isThreadAlive = true;
            thdTrigger = new Thread(ImportParmeterHandle);
            thdTrigger.Start();
        }
        /// <summary>
        /// 导入
        /// </summary>
        private void ImportParmeterHandle()
        {
            // The worker thread only queues the dialog work onto the form's thread and returns.
            // finally then clears isThreadAlive right after queuing, before the user has picked a
            // file, so the flag does not cover the time the dialog is open.
            try
            {
                // OpenFileDialog and the message boxes run inside this delegate on the form's UI
                // thread, not on the worker thread created for the import.
                this.BeginInvoke(new Action(() =>
                {
                    // At most 50000 bytes are read, and anything beyond that is ignored. The
                    // buffer is decoded with the system default code page, and the zero bytes a
                    // shorter file leaves after its text are trimmed.
                    byte[] vByte = new byte[50000]; string vFile = ""; OpenFileDialog openFileDialog = new OpenFileDialog();
                    // Cancelling the dialog shows the same failure message as a read or conversion
                    // error.
                    if (openFileDialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                        vFile = openFileDialog.FileName;
                        // FileShare.ReadWrite lets the file open even when another process has it
                        // open for writing.
                        FileStream vStream = new FileStream(vFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        vStream.Seek(0, SeekOrigin.Begin);
                        // The stream is read once into the fixed buffer and closed right away,
                        // before the text is converted.
                        vStream.Read(vByte, 0, 50000);
                        vStream.Close();
                        // The trimmed text is handed to ConvertStringToControl. The success
                        // message appears only if that call returns without throwing.
                        ConvertStringToControl(Encoding.Default.GetString(vByte).TrimEnd('\0'));
                        MessageBox.Show("导入成功！");
                        }
                        catch (Exception ex)
                        {
                            // The full exception text, including its stack trace, goes to the
                            // device log, while the user sees only a short failure message.
                            cEquipList.PrintLog("\r\n" + ex.ToString() + "\r\n");
                            MessageBox.Show("导入失败！");
                        }
                    }
                    else
                        MessageBox.Show("导入失败！");
                }));
            }
            catch (Exception ex)
            {
                // This catch sees only exceptions raised while queuing the delegate. Errors inside
                // the dialog code are caught by the inner handler on the UI thread.
                isThreadAlive = false;
                cEquipList.PrintLog("\r\n" + ex.ToString() + "\r\n");
            }
            finally
            {
                isThreadAlive = false;
            }
        }

    }
}
