/*
 * Writes the form's current parameters to a text file the user picks. button3_Click calls
 * GetNowParameter(frmIndex) first. ConvertControlToString then reads bOP, cOP and chnOP and builds
 * one key=value text: a tool-name line, four general lines, one block per serial port up to cNum
 * and one block per channel up to chanNum. The order of lines matters, because several values sit
 * on lines of their own after their key line.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        /// <summary>
        /// 导出参数：按导入（ConvertStringToControl）读取的格式写出当前参数
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the save dialog opens and before ConvertControlToString reads bOP,
                // cOP and chnOP.
                GetNowParameter(frmIndex);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "txt files(*.txt)|*.txt|All files(*.*)|*.*";
                // On Cancel nothing is written and no message is shown.
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    System.IO.File.WriteAllText(saveFileDialog.FileName, ConvertControlToString(), System.Text.Encoding.Default);
                    MessageBox.Show("导出成功！");
                }
            }
            catch (Exception ex)
            {
                // Any exception from GetNowParameter, the dialog or the file write ends here and
                // is shown with its message.
                MessageBox.Show("导出失败！" + ex.Message.ToString());
            }
        }

        private string ConvertControlToString()
        {
            string S = "工具名称=LTE-894D_S4\r\n";
            // Key lines join their values with commas in a fixed order, so each field's position
            // in the line identifies it.
            S += "产品信息=" + bOP.TxtDeviceId + "," + bOP.TxtVersion + "," + bOP.TxtIMEI + "," + bOP.TxtICCID + "," + bOP.TxtIMSI + "," + bOP.TxtCSQ + "\r\n";
            S += "网络保活参数=" + bOP.TxtRelinkTime + "," + bOP.TxtDsctime + "," + bOP.TxtPortTime + "," + bOP.TxtAckTime + "," + bOP.TxtRestTime + "\r\n";
            S += "APN参数=" + bOP.TxtApnPoint + "," + bOP.TxtApnAccount + "," + bOP.TxtApnPwd + "," + bOP.CboApnEncryptMOde + "\r\n";
            S += "其它参数=" + bOP.CboCacheSaveMode + "," + bOP.CboChannelProcotol + "," + bOP.CboATReadyReport + "," + bOP.CboConnectReport + "," + bOP.CboRCmdCloudEn + "\r\n";
            for (int i = 0; i < cNum; i++)
            {
                string n = "串口" + (i + 1).ToString();
                S += n + "串口参数=" + cOP[i].CboBaudrate + "," + cOP[i].CboDataLen + "," + cOP[i].CboStopBit + "," + cOP[i].CboParity + "\r\n";
                S += n + "采集设置=" + cOP[i].CboCollectMode + "\r\n";
                // No line ending here. Each of the 20 rows below begins with "\r\n", and the JSON
                // key line after the loop begins with one to close the last row.
                S += n + "自定义轮询定时上报=" + cOP[i].TxtPollTime;
                for (int k = 0; k < 20; k++)
                {
                    // Each row is the enable flag, the string and the CRC flag, with booleans
                    // written as 1 or 0. For example, en true, str "ABC" and crc false give
                    // "1,ABC,0".
                    S += "\r\n" + (cOP[i].en[k] ? "1" : "0") + "," + cOP[i].str[k] + "," + (cOP[i].crc[k] ? "1" : "0");
                }
                S += "\r\n" + n + "数据点采集JSON上报=" + cOP[i].CboJsonPacketMode + "," + cOP[i].TxtPubTime + "," + cOP[i].TxtAskInterval + "\r\n";
                //导入按序号读回数据点，写到最后一个使能的数据点为止
                int cnt = 0;
                for (int j = 0; j < 128; j++)
                {
                    // Example: if only dpA[2] and dpA[5] have CboEn 1, cnt ends at 6, and points 1
                    // to 6 are written, disabled ones included. With none enabled, cnt is 0 and
                    // only the count line is written.
                    if (cOP[i].dpA[j].CboEn == 1) cnt = j + 1;
                }
                S += "数据点使能数量=" + cnt + "\r\n";
                for (int j = 0; j < cnt; j++)
                {
                    DataPointClass_S4 p = cOP[i].dpA[j];
                    string d = "数据点" + (j + 1).ToString();
                    // Each point gives 13 lines, each keyed by its 1-based name, for example
                    // "数据点3寄存器地址=" for dpA[2].
                    S += d + "使能数据点=" + p.CboEn + "\r\n" + d + "数据格式=" + p.CboDFormat + "\r\n" + d + "字节顺序=" + p.CboDOrder + "\r\n"
                        + d + "寄存器地址=" + p.TxtRAddr + "\r\n" + d + "数据类型=" + p.CboIsQuoto + "\r\n" + d + "数据倍率=" + p.CboMult + "\r\n"
                        + d + "功能码=" + p.CboFNum + "\r\n" + d + "从站地址=" + p.TxtSAddr + "\r\n" + d + "数据来源=" + p.CboDFrom + "\r\n"
                        + d + "查询超时=" + p.TxtNextDelay + "\r\n" + d + "关键字=" + p.TxtKeyStr + "\r\n" + d + "数据单位=" + p.TxtUinit + "\r\n"
                        + d + "手动输入=" + p.uIputStr + "\r\n";
                }
            }
            for (int i = 0; i < chanNum; i++)
            {
                string n = "通道" + (i + 1).ToString();
                _894D.uc894C_S4ChannelClass c = chnOP[i];
                S += n + "工作模式=" + c.CboWorkMode + "," + c.CboDeputyEn + "\r\n";
                // The target IP goes on its own line after the key line, while the backup server
                // puts its port there instead. The MQTT, Aliyun and OneNET blocks likewise put IP
                // or port on separate lines.
                S += n + "目标服务器=" + c.CboIsUdp + "," + c.TxtTcpPort + "\r\n" + c.TxtTcpIp + "\r\n";
                S += n + "备用服务器参数=" + c.Cbo2IsUdp + "," + c.Txt2TcpIp + "\r\n" + c.Txt2TcpPort + "\r\n";
                S += n + "MQTT连接参数=" + c.TxtMqttIp + "\r\n" + c.TxtMqttPort + "," + c.TxtMqttUName + "," + c.TxtMqttUPwd + "," + c.TxtMqttClient + "\r\n";
                S += n + "云参数=" + c.TxtDtuId + "," + c.TxtDtuPwd + "\r\n";
                S += n + "HTTP参数=" + c.CboIsGet + "," + c.TxtHttpUrl + "," + c.CboIsReturnHead + "," + c.CboIsKeepLink + "," + c.TxtHttpHead + "\r\n";
                S += n + "阿里云直连=" + c.TxtAlyProductKey + "," + c.TxtAlyDeviceSecret + "," + c.TxtAlyDeviceName + "," + c.TxtAlyRegionId + "," + c.CboAlyServerMode + "\r\n" + c.TxtAlyIp + "\r\n" + c.TxtAlyPort + "\r\n";
                S += n + "ONENET直连=" + c.TxtOneNetUName + "," + c.TxtOneNetClientId + "," + c.TxtOneNetProductKey + "," + c.CboOneNetServerMode + "\r\n" + c.TxtOneNetIp + "\r\n" + c.TxtOneNetPort + "\r\n";
                // Five subscribe flag/topic pairs are written, then for publishing two topic pairs
                // and two division pairs, at array indexes 0 to 4 and 0 to 1.
                S += n + "订阅参数=" + c.CboSub[0] + "," + c.TxtSTopic[0] + "," + c.CboSub[1] + "," + c.TxtSTopic[1] + "," + c.CboSub[2] + "," + c.TxtSTopic[2] + "," + c.CboSub[3] + "," + c.TxtSTopic[3] + "," + c.CboSub[4] + "," + c.TxtSTopic[4] + "\r\n";
                S += n + "推送参数=" + c.CboPub[0] + "," + c.TxtPTopic[0] + "," + c.CboPub[1] + "," + c.TxtPTopic[1] + "," + c.CboPubDivision[0] + "," + c.TxtPubDivisionStr[0] + "," + c.CboPubDivision[1] + "," + c.TxtPubDivisionStr[1] + "\r\n";
                S += n + "协议参数=" + c.TxtMqttHeart + "," + c.CboCleanssion + "," + c.CboPubRetain + "," + c.CboTopicFilter + "\r\n";
                S += n + "遗嘱参数=" + c.TxtWillTopic + "," + c.TxtWillMessage + "," + c.CboWillQos + "," + c.CboWillRetain + "\r\n";
                S += n + "注册包=" + c.CboRegistSendMode + "," + c.CboRegistInfo + "," + c.CboRegistIsHex + "," + c.TxtRegistData + "\r\n";
                S += n + "心跳包=" + c.TxtHeartData + "," + c.CboHeartIsHex + "," + c.TxtHeartTime + "\r\n";
                S += n + "数据转换=" + c.CboTcpModbus + "," + c.CboServerHex + "\r\n";
                S += n + "WEBSOCKET参数=" + c.HTTPURL2 + "," + c.CboWebFormat + "\r\n";
            }
            return S;
        }

        //关闭后的处理已在 FormClosing 中完成
        private void Frm894D_S4_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
