/*
 * Exports the form's device, channel and data-point settings to a text file. A click on the export
 * label starts a worker thread, guarded by the isThreadAlive flag. That thread uses Invoke to show
 * the save dialog on the form's thread, builds the text with ConvertControlToString and writes it
 * in Encoding.Default. Before it reads chanParmArry, pFunction and dataCollect,
 * ConvertControlToString copies the current values out of chanControl, pUControl and dataPoint1,
 * so the file holds what is on screen. Closing the form ends the process unless isclose was set.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class LTE364_S4 : Form
    {
        /// <summary>
        /// While isThreadAlive is set, a click does nothing and nothing is queued, so only one
        /// export job can run at a time.
        /// </summary>
        private void label1_Click(object sender, EventArgs e)  //导出参数
        {
            if (isThreadAlive == false)
            {
                // The flag is set here on the form's thread, before the worker starts, so a quick
                // second click already sees it. OutPutParmeterFunction clears it in its finally
                // block.
                isThreadAlive = true;
                // thdTrigger keeps only the latest thread, and nothing here joins it or waits for
                // it.
                thdTrigger = new Thread(OutPutParmeterFunction);
                thdTrigger.Start();
            }
            else
            {
                //已经在运行,不处理
                return;
            }
        }

        /// <summary>
        /// The method starts on the worker thread, but all of its work sits inside Invoke, so the
        /// worker simply blocks until the dialog, the file write and the message box have finished
        /// on the form's thread.
        /// </summary>
        private void OutPutParmeterFunction()
        {
            try
            {
                // 文件对话框和界面控件都在界面线程上使用
                this.Invoke(new Action(() =>
                {
                    byte[] buffer;
                    SaveFileDialog sfd = new SaveFileDialog();
                    // If the dialog is cancelled, nothing is written and the failure message box
                    // is shown.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // FileMode.Create truncates an existing file, so a second export to the
                        // same name replaces it rather than appending.
                        FileStream fs = new FileStream(sfd.FileName, FileMode.Create);
                        // The text is built on the form's thread before it is encoded.
                        // Encoding.Default depends on the runtime and the system (on .NET
                        // Framework it is the ANSI code page), so a reader must decode with the
                        // same encoding to get the Chinese keys back.
                        buffer = System.Text.Encoding.Default.GetBytes(ConvertControlToString());
                        fs.Write(buffer, 0, buffer.Length);
                        fs.Flush();
                        fs.Close();
                        MessageBox.Show("导出成功！");
                    }
                    else
                    {
                        MessageBox.Show("导出失败！");
                    }
                }));
            }
            catch (Exception ex)
            {
                // Control.Invoke rethrows an exception from its delegate on the calling thread. A
                // file error such as a denied path therefore ends up here and goes to printInfo,
                // not to a message box.
                printInfo("\r\n OutPutParmeterFunction" + ex.Message.ToString());
            }
            finally
            {
                // The flag is cleared in finally, so the next click is accepted even after a
                // failed or cancelled export.
                isThreadAlive = false;//这里表示线程运行完毕
            }
        }

        // 将界面参数数据转换成文本类型的数据，各行即 ConvertStringToControl 读取的 key=value 行
        private String ConvertControlToString()
        {
            // chanControl edits one channel at a time, the one that chanCtrlIndex points to. Its
            // on-screen values are copied back into that slot of chanParmArry first; otherwise
            // edits not yet stored would be missing from the file. An index of 2 or more skips the
            // copy.
            if (chanCtrlIndex < 2) chanParmArry[chanCtrlIndex] = chanControl.GetControl();
            // pFunction and dataCollect are replaced with fresh snapshots from their controls, so
            // every value written below is the one shown now.
            pFunction = pUControl.GetControl();
            dataCollect = dataPoint1.GetControl();
            try
            {
                String txtConvert;
                txtConvert = "工具名称=DRANOVAN-LTE-364-S4/892G\r\n";
                txtConvert += "设备ID=" + pFunction.DeviceID + "\r\n";
                txtConvert += "软件版本=" + pFunction.Version + "\r\n";
                txtConvert += "设备IMEI=" + pFunction.TxtIMEI + "\r\n";
                txtConvert += "设备ICCID=" + pFunction.TxtICCID + "\r\n";
                txtConvert += "设备IMSI=" + pFunction.TxtIMSI + "\r\n";
                txtConvert += "设备信号=" + pFunction.TxtCSQ + "\r\n";
                // Composite values are comma-joined in a fixed order, here baud, data length,
                // parity, stop bit. A reader splits on commas, so a comma inside any value shifts
                // every field after it.
                txtConvert += "串口参数=" + pFunction.comboBox_baud + "," + pFunction.comboBox_data_len + "," + pFunction.comboBox_parity + "," + pFunction.comboBox_stop_bit + "\r\n";
                txtConvert += "网络保活参数=" + pFunction.RelinkTime + "," + pFunction.textBox_Dsctime + "," + pFunction.PortTime + "," + pFunction.AckTime + "," + pFunction.RestarTime + "\r\n";
                txtConvert += "APN=" + pFunction.APNpoint + "," + pFunction.APNaccount + "," + pFunction.APNPassword + "," + pFunction.APNEncryptionMode + "\r\n";
                // GPS0, GPS1, GPS2 and GPS5 go through Convert.ToInt32, so a true/false flag is
                // written as 1/0. GPS6 to GPS8 are written as they are.
                txtConvert += "GPS参数=" + Convert.ToInt32(pFunction.GPS0) + "," + Convert.ToInt32(pFunction.GPS1) + "," + Convert.ToInt32(pFunction.GPS2) + "," + Convert.ToInt32(pFunction.GPS5) + "," + pFunction.GPS6 + "," + pFunction.GPS7 + "," + pFunction.GPS8 + "\r\n";
                txtConvert += "串口2参数=" + pFunction.SerialPort2WorkMode + "," + pFunction.SerialPort2BaudRate + "," + pFunction.SerialProt2DataLen + "," + pFunction.SerialPort2Parity + "," + pFunction.SerialPort2Stopbit + "\r\n";
                // chanParmArry must hold at least chanNum entries. Each key carries the 1-based
                // channel number, and that number is also the first comma field of the value. For
                // example, i = 1 gives 通道2工作模式=2,<workmode1>,<SSLConnect1>.
                for (int i = 0; i < chanNum; i++)
                {
                    // The fields in chanParmArry all end in 1 whatever the channel; the channel
                    // comes only from the array index i.
                    txtConvert += "通道" + (i + 1) + "工作模式=" + (i + 1) + "," + chanParmArry[i].workmode1 + "," + chanParmArry[i].SSLConnect1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用服务器=" + (i + 1) + "," + chanParmArry[i].ReserveMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "目标服务器连接类型=" + (i + 1) + "," + chanParmArry[i].dtulinkmode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "目标服务器目标端口=" + (i + 1) + "," + chanParmArry[i].targetport1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "目标服务器目标地址=" + (i + 1) + "," + chanParmArry[i].targetip1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用服务器目标端口=" + (i + 1) + "," + chanParmArry[i].ReservePort1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "备用服务器目标地址=" + (i + 1) + "," + chanParmArry[i].ReserveIP1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "云参数设备ID=" + (i + 1) + "," + chanParmArry[i].DtuCloudaccount1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "云参数设备密码=" + (i + 1) + "," + chanParmArry[i].DtuCloudPassword1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT目标地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT目标端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT设备账户=" + (i + 1) + "," + chanParmArry[i].mqttuserid1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT设备密码=" + (i + 1) + "," + chanParmArry[i].mqttpassword1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ClientID=" + (i + 1) + "," + chanParmArry[i].ClientID1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].CloseSubtopic1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "MQTT心跳=" + (i + 1) + "," + chanParmArry[i].Mqttheart1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "保留推送=" + (i + 1) + "," + chanParmArry[i].Keepdialog1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "清除会话=" + (i + 1) + "," + chanParmArry[i].cleardialog1 + "\r\n";
                    // The five QoS/topic pairs are flattened into one line with each QoS before
                    // its topic, giving eleven comma fields counting the channel number.
                    txtConvert += "通道" + (i + 1) + "订阅参数=" + (i + 1) + "," + chanParmArry[i].SubQos1 + "," + chanParmArry[i].Subtxt1 + "," +
                        chanParmArry[i].SubQos2 + "," + chanParmArry[i].Subtxt2 + "," +
                        chanParmArry[i].SubQos3 + "," + chanParmArry[i].Subtxt3 + "," +
                        chanParmArry[i].SubQos4 + "," + chanParmArry[i].Subtxt4 + "," +
                        chanParmArry[i].SubQos5 + "," + chanParmArry[i].Subtxt5 + "\r\n";
                    // Eight push fields follow the channel number on a single line in this order:
                    // two switch/topic pairs, then two enable/split pairs.
                    txtConvert += "通道" + (i + 1) + "推送主题=" + (i + 1) + "," + chanParmArry[i].pubSwitch1 + "," + chanParmArry[i].pubtxt1 + "," + chanParmArry[i].secondPubSwitch1 + "," + chanParmArry[i].secondePubTopic1 + "," + chanParmArry[i].sendTopicEn1 + "," + chanParmArry[i].sendTopic1Split1 + "," + chanParmArry[i].sendTopic2En1 + "," + chanParmArry[i].sendTopic2Split1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱主题=" + (i + 1) + "," + chanParmArry[i].willtopic1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱信息=" + (i + 1) + "," + chanParmArry[i].willmessage1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱Qos=" + (i + 1) + "," + chanParmArry[i].willqos1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "遗嘱保留=" + (i + 1) + "," + chanParmArry[i].KeepwillEn1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云设备加密方式=" + (i + 1) + "," + chanParmArry[i].ALYStateModeSelected1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云ProductKey=" + (i + 1) + "," + chanParmArry[i].ALYProductKey1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云DeviceSecret=" + (i + 1) + "," + chanParmArry[i].ALYDeviceSecret1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云DeviceName=" + (i + 1) + "," + chanParmArry[i].ALYDeviceName1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云RegionID=" + (i + 1) + "," + chanParmArry[i].RegionID1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].ALYCloseSubtopic + "\r\n";
                    txtConvert += "通道" + (i + 1) + "服务器类型=" + (i + 1) + "," + chanParmArry[i].ALYServerMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云IP地址=" + (i + 1) + "," + chanParmArry[i].MqttIP1_1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "阿里云端口=" + (i + 1) + "," + chanParmArry[i].MqttPort1_1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP传输模式=" + (i + 1) + "," + chanParmArry[i].HTTPMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTPURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP包头模式=" + (i + 1) + "," + chanParmArry[i].HTTPHeadMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP重连模式=" + (i + 1) + "," + chanParmArry[i].HTTPReconnectMode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "HTTP包头内容=" + (i + 1) + "," + chanParmArry[i].HTTPHeadInformation1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "注册方式=" + (i + 1) + "," + chanParmArry[i].registmode1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "注册内容=" + (i + 1) + "," + chanParmArry[i].registcontent1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "数据类型=" + (i + 1) + "," + chanParmArry[i].registformat1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "数据内容=" + (i + 1) + "," + chanParmArry[i].registdata1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "心跳参数=" + (i + 1) + "," + chanParmArry[i].heart1 + "," + chanParmArry[i].hearttime1 + "," + chanParmArry[i].heartformat1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "数据转换=" + (i + 1) + "," + chanParmArry[i].TCPHex1 + "," + chanParmArry[i].TCPModbus1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET直连Product ID=" + (i + 1) + "," + chanParmArry[i].ONENETUsername1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET直连Device Name=" + (i + 1) + "," + chanParmArry[i].ONENETClientId1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET直连Device Secret=" + (i + 1) + "," + chanParmArry[i].ONENETProductKey1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "ONENET屏蔽订阅=" + (i + 1) + "," + chanParmArry[i].OnenetCloseSubtopic + "\r\n";
                    // Server mode, IP and port share one line here, while the cloud IP and port
                    // written just above each have their own key.
                    txtConvert += "通道" + (i + 1) + "ONENET服务器类型=" + (i + 1) + "," + chanParmArry[i].ONENETServerMode1 + "," + chanParmArry[i].ONENETMqttIP1_1 + "," + chanParmArry[i].ONENETMqttPort1_1 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "WEBSOCKETURL内容=" + (i + 1) + "," + chanParmArry[i].HTTPURL2 + "\r\n";
                    txtConvert += "通道" + (i + 1) + "WEBSOCKET数据类型=" + (i + 1) + "," + chanParmArry[i].URLFormat + "\r\n";
                }
                // 数据点参数，先将使能的数据点排到前面，导入按 1..数量 的序号读取
                ArrangedPArry();
                // The count grows only as each enabled point is written, and it is put in the file
                // after the point lines.
                int dataPointEnable = 0;
                // dataCollect.dP must hold at least 128 points, and only points whose CboEn equals
                // 1 are written. With the enabled points sorted first, three enabled points give
                // keys 数据点1 to 数据点3 and a count line of 3.
                for (int i = 0; i < 128; i++)
                {
                    if (dataCollect.dP[i].CboEn == 1)
                    {
                        dataPointEnable++;
                        txtConvert += "数据点" + (i + 1) + "使能数据点=" + dataCollect.dP[i].CboEn + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据格式=" + dataCollect.dP[i].CboDFormat + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "字节顺序=" + dataCollect.dP[i].CboDOrder + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "寄存器地址=" + dataCollect.dP[i].TxtRAddr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据类型=" + dataCollect.dP[i].CboIsQuoto + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据倍率=" + dataCollect.dP[i].CboMult + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "功能码=" + dataCollect.dP[i].CboFNum + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "从站地址=" + dataCollect.dP[i].TxtSAddr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据来源=" + dataCollect.dP[i].CboDFrom + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "查询超时=" + dataCollect.dP[i].TxtNextDelay + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "关键字=" + dataCollect.dP[i].TxtKeyStr + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "数据单位=" + dataCollect.dP[i].TxtUinit + "\r\n";
                        txtConvert += "数据点" + (i + 1) + "手动输入=" + dataCollect.dP[i].uIputStr + "\r\n";
                    }
                }
                // This count comes after the point lines it describes, so a reader has to find it
                // by key and cannot rely on it coming before them.
                txtConvert += "数据点使能数量=" + dataPointEnable + "\r\n";
                txtConvert += "采集开关=" + dataCollect.PollMode + "\r\n";
                txtConvert += "Json打包方式=" + dataCollect.jsonPacketFormat + "\r\n";
                txtConvert += "Json推送间隔=" + dataCollect.TxtJsonPubTime + "\r\n";
                txtConvert += "Json查询间隔=" + dataCollect.jsonInterval + "\r\n";
                txtConvert += "Json数据点配置=" + dataCollect.comboBox1 + "\r\n";
                txtConvert += "自定义轮询时间=" + dataCollect.PollingTime + "\r\n";
                // All twenty custom polling strings are written whether they are enabled or not,
                // three keys each, so pollEn, pollStr and pollCrc must each hold at least 20
                // entries.
                for (int i = 0; i < 20; i++)
                {
                    txtConvert += "自定义轮询字串" + (i + 1) + "使能=" + dataCollect.pollEn[i] + "\r\n";
                    txtConvert += "自定义轮询字串" + (i + 1) + "内容=" + dataCollect.pollStr[i] + "\r\n";
                    txtConvert += "自定义轮询字串" + (i + 1) + "Crc=" + dataCollect.pollCrc[i] + "\r\n";
                }
                return txtConvert;
            }
            catch (Exception ex)
            {
                // On any exception the method does not throw. It returns OUTPUT ERROR followed by
                // the message, and OutPutParmeterFunction writes that string to the chosen file
                // like any other text.
                return "OUTPUT ERROR " + ex.Message;
            }
        }

        // 关闭窗口时退出程序；选择其它产品（ChooseProductHandle 置 isclose）时不退出
        private void LTE364_S4_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (!isclose)
            {
                // Environment.Exit ends the whole process with code 0, including other forms and
                // any worker thread still running.
                Environment.Exit(0);
            }
        }
    }
}
