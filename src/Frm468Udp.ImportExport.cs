/*
 * Exports and imports the form's device settings as text. A click on the export label starts a
 * worker thread. That thread asks for a file name on the UI thread, builds text from the public
 * settings in pFunction and each port's chanParmArry entry, and writes it. ConvertStringToControl
 * reads such text back with one regex per setting, keeps the old value for any setting it cannot
 * find, logs the missing ones, and then reloads the panels. Export uses the same isThreadAlive
 * guard as the read button, and both export and import clear that flag when they finish.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        /// <summary>
        /// 参数导出
        /// </summary>
        private void label1_Click_1(object sender, EventArgs e)
        {
            // Same single-job guard as the read button: a click that arrives while a read or an
            // export is running is dropped, not queued.
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            // The worker thread only hands the job to the UI thread below, so the click handler
            // itself returns at once.
            thdTrigger = new Thread(new ThreadStart(OutPutParmeterFunction));
            thdTrigger.Start();
        }

        /// <summary>
        /// 参数导出 线程：文件名加 ".txt"，系统默认编码（与导入相同）
        /// </summary>
        private void OutPutParmeterFunction()
        {
            try
            {
                // The dialog, the text building and the file write all run inside Invoke on the UI
                // thread, because SaveFileDialog and the panels' GetControl must be used there.
                // The worker thread just waits for them.
                Invoke(new Action(() =>
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    // Cancelling the dialog counts as a failed export and shows the failure
                    // message. Nothing is written.
                    if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        // Encoding.Default is the system code page, so a file moved to a machine
                        // with another code page can misread non-ASCII values such as the device
                        // ID or topics.
                        byte[] data = Encoding.Default.GetBytes(ConvertControlToString());
                        // ".txt" is always appended, so a chosen name of "cfg.txt" becomes
                        // "cfg.txt.txt". FileMode.Create replaces an existing file of that name.
                        FileStream Fs = new FileStream(saveFileDialog1.FileName + ".txt", FileMode.Create);
                        Fs.Write(data, 0, data.Length);
                        Fs.Flush();
                        Fs.Close();
                        MessageBox.Show("导出成功！");
                    }
                    else
                        MessageBox.Show("导出失败！");
                }));
            }
            catch (Exception mm)
            {
                // Errors thrown inside the Invoke delegate come back through Invoke and are logged
                // here, not shown to the user.
                cEquipList.PrintLog("\r\n OutPutParmeterFunction" + mm.Message.ToString());
            }
            finally
            {
                // Cleared in finally so that a failed export does not block later reads or
                // exports.
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// 参数导出内容：公共参数和每个串口的 "+KEY:通道,值" 行（与 Frm468Udp_CAN500 相同）
        /// </summary>
        private string ConvertControlToString()
        {
            // Writes the panel on screen back into its store first, so the export includes edits
            // not yet saved by a tab switch. Index 8 means the shared panel is showing, and it
            // refreshes pFunction instead.
            if (chanCtrlIndex < 8)
                chanParmArry[chanCtrlIndex] = chanControl.GetControl();
            else
                pFunction = pUControl1.GetControl();
            // The text format belongs to the static helpers on Frm468Udp_CAN500, and
            // ConvertStringToControl below must match the keys they write.
            string text = Frm468Udp_CAN500.ConvertPublicToString(pFunction);
            for (int i = 0; i < chanNum; i++)
            {
                // Ports are numbered from 1 in the text, so chanParmArry[0] is written as port 1.
                text += Frm468Udp_CAN500.ConvertChannelToString(chanParmArry[i], i + 1);
            }
            return text;
        }

        /// <summary>
        /// 参数导入：读 ConvertControlToString 写出的各行（空格保留）到 pFunction 和 chanParmArry，
        /// 读不到的项保留原值，只记入日志。
        /// </summary>
        private void ConvertStringToControl(string Str)
        {
            try
            {
                // The lambda below captures s and outStr, so every lookup searches the whole text
                // and adds its failure line to the same log string.
                string s = Str;
                string outStr = "";
                Func<string, string, Match> get = (pattern, name) =>
                {
                    Match mt = Regex.Match(s, pattern);
                    // A missing setting is only noted. The caller's if skips the assignment, so
                    // that field keeps its current value.
                    if (!mt.Success)
                        outStr += "\r\n " + name + " 参数导入失败";
                    return mt;
                };
                Match m;
                // Public keys are searched anywhere in the text, and the first occurrence wins.
                if ((m = get(@"\+STATIC/DHCP:(\d)", "设备DHCP")).Success) pFunction.CboDhcp = Convert.ToInt32(m.Groups[1].Value);
                if ((m = get(@"IP:(\d+\.\d+\.\d+\.\d+)", "设备 本机IP")).Success) pFunction.TxtLocalIp = m.Groups[1].Value;
                if ((m = get(@"GW:(\d+\.\d+\.\d+\.\d+)", "设备 网关")).Success) pFunction.TxtGateway = m.Groups[1].Value;
                if ((m = get(@"SUB:(\d+\.\d+\.\d+\.\d+)", "设备 子网掩码")).Success) pFunction.TxtSubNetMask = m.Groups[1].Value;
                if ((m = get(@"DNS:(\d+\.\d+\.\d+\.\d+)", "设备 DNS")).Success) pFunction.TxtDns = m.Groups[1].Value;
                if ((m = get(@"\+RESTTIME:(\d+)", "定时重启")).Success) pFunction.TxtRestTime = m.Groups[1].Value;
                if ((m = get(@"\+DEVICEID:\""(.*)\""", "设备ID")).Success) pFunction.TxtDeviceid = m.Groups[1].Value;
                for (int i = 0; i < chanNum; i++)
                {
                    ChannelParameterClass_CAN500 c = chanParmArry[i];
                    string n = (i + 1).ToString();
                    string p = "串口" + n + " ";
                    // Per-port keys carry the port number right after the colon, e.g.
                    // "+UARTCFG:2,9600,8,0,1" for port 2. Because of that, no section slicing is
                    // needed, unlike regexAllUdprecvStr.
                    if ((m = get(@"\+UARTCFG:" + n + @",(\d+),(\d),(\d),(\d)", p + "波特率")).Success)
                    {
                        // The raw rate is turned into a combo index, as the device reply parser
                        // does. Group 3 is parity and group 4 is the stop bit.
                        c.CboBaudRate = UConvert.ReturnBaudRateIndex(m.Groups[1].Value);
                        c.CboDataLen = Convert.ToInt32(m.Groups[2].Value);
                        c.CboParity = Convert.ToInt32(m.Groups[3].Value);
                        c.CboStopBit = Convert.ToInt32(m.Groups[4].Value);
                    }
                    // The trailing \r\n means only a single digit that ends the line matches.
                    // "+CACHE:1,12" counts as missing.
                    if ((m = get(@"\+CACHE:" + n + @",(\d)\r\n", p + "缓存")).Success) c.CboCache = Convert.ToInt32(m.Groups[1].Value);
                    if ((m = get(@"\+UARTTIME:" + n + @",(\d+)\r\n", p + "串口打包时间")).Success) c.TxtPacketTime = m.Groups[1].Value;
                    // Quoted fields use a greedy (.*), which stops at a line break. It backs off
                    // to the last quote before \r\n, so a payload containing quotes is kept whole.
                    if ((m = get(@"\+REGIS:" + n + @",(\d),(\d),(\d),\""(.*)\""\r\n", p + "注册包")).Success)
                    {
                        c.CboRegisMode = Convert.ToInt32(m.Groups[1].Value);
                        c.CboRegisInfo = Convert.ToInt32(m.Groups[2].Value);
                        c.ChekRegisHex = m.Groups[3].Value == "1";
                        c.TxtRegisData = m.Groups[4].Value;
                    }
                    if ((m = get(@"\+KEEPALIVE:" + n + @",(\d),(\d),\""(.*)\"",(\d+)\r\n", p + "心跳包")).Success)
                    {
                        c.CboHeartEn = Convert.ToInt32(m.Groups[1].Value);
                        c.ChkHeartHex = m.Groups[2].Value == "1";
                        c.TxtHeartData = m.Groups[3].Value;
                        c.TxtHeartTime = m.Groups[4].Value;
                    }
                    if ((m = get(@"\+SOCKET:" + n + @",(\d+),(\d+),(\d+),\""(.*)\""\r\n", p + "SOCKET")).Success)
                    {
                        c.CboWorkMode = Convert.ToInt32(m.Groups[1].Value);
                        c.TxtLocalPort = m.Groups[2].Value;
                        c.TxtTargetPort = m.Groups[3].Value;
                        c.TxtTargetIp = m.Groups[4].Value;
                    }
                    if ((m = get(@"\+DTUCLOUD:" + n + @",\""(.*)\"",\""(.*)\""\r\n", p + "DTU云")).Success)
                    {
                        c.TxtDtuId = m.Groups[1].Value;
                        c.TxtDtuPwd = m.Groups[2].Value;
                    }
                    if ((m = get(@"\+TCPMODBUS:" + n + @",(\d+)\r\n", p + "Modbus TCP转RTU")).Success) c.CboDataConvert = Convert.ToInt32(m.Groups[1].Value);
                    // These timeout patterns have no trailing \r\n, so any text after the digits
                    // on the line is ignored.
                    if ((m = get(@"\+ACKTIME:" + n + @",(\d+)", p + "无下行数据超时重启")).Success) c.TxtAckTime = m.Groups[1].Value;
                    if ((m = get(@"\+PORTTIME:" + n + @",(\d+)", p + "无上行数据超时重启")).Success) c.TxtPortTime = m.Groups[1].Value;
                    if ((m = get(@"\+DSCTIME:" + n + @",(\d+)\r\n", p + "无网络连接超时重启")).Success) c.TxtDscTime = m.Groups[1].Value;
                    if ((m = get(@"\+LOG:" + n + @",(\d),(\d),(\d)\r\n", p + "日志")).Success)
                    {
                        c.CboNetState = Convert.ToInt32(m.Groups[1].Value);
                        c.CboStartUp = Convert.ToInt32(m.Groups[2].Value);
                        c.CboException = Convert.ToInt32(m.Groups[3].Value);
                    }
                    if ((m = get(@"\+POLL:" + n + @",(\d),(\d+)", p + "轮询")).Success)
                    {
                        c.pollMode = Convert.ToInt32(m.Groups[1].Value);
                        c.pollTime = m.Groups[2].Value;
                    }
                    for (int j = 0; j < 10; j++)
                    {
                        UDataPointClass d = c.userDataPoint[j];
                        string k = (j + 1).ToString();
                        // Data points are numbered 1 to 10 inside each port, e.g.
                        // "+JSONCUSTOMVALUE:1,3,..." is port 1, point 3.
                        if ((m = get(@"\+JSONCUSTOMVALUE:" + n + "," + k + @",\""(.*)\""\r\n", p + "数据点" + k + " 自定义值")).Success) d.inStr = m.Groups[1].Value;
                        if ((m = get(@"\+REGCFG:" + n + "," + k + @",(\d+),(\d),(\d+),(\d),(\d),(-?\d+),\""(.*)\"",(\d),(\d+)", p + "数据点" + k)).Success)
                        {
                            d.sAddr = m.Groups[1].Value;
                            // The stored function code is shifted back to a combo index: 3 gives 0
                            // and 4 gives 1.
                            d.fNum = Convert.ToInt32(m.Groups[2].Value) - 3;
                            d.rAddr = m.Groups[3].Value;
                            d.dFormat = Convert.ToInt32(m.Groups[4].Value);
                            d.dOrder = Convert.ToInt32(m.Groups[5].Value);
                            // The signed multiplier is shifted to a combo index: -6 gives 0, 0
                            // gives 6 and 2 gives 8.
                            d.dMul = Convert.ToInt32(m.Groups[6].Value) + 6;
                            d.dUnit = m.Groups[7].Value;
                            d.dType = Convert.ToInt32(m.Groups[8].Value);
                            d.dDelay = m.Groups[9].Value;
                        }
                    }
                    if ((m = get(@"\+JSONPUBTIME:" + n + @",(\d+)\r\n", p + "JSON组推送")).Success) c.jsonPubTime = m.Groups[1].Value;
                    if ((m = get(@"\+JSONFORMAT:" + n + @",(\d+)\r\n", p + "JSON格式")).Success) c.jsonFromat = Convert.ToInt32(m.Groups[1].Value);
                    if ((m = get(@"\+PATH:" + n + @",\""(.*)\""\r\n", p + "HTTP路径")).Success) c.TxtPath = m.Groups[1].Value;
                    if ((m = get(@"\+HTTPCFG:" + n + @",(\d),(\d),(\d)\r\n", p + "HTTP")).Success)
                    {
                        c.CboRelinkMode = Convert.ToInt32(m.Groups[1].Value);
                        c.CboHttpMode = Convert.ToInt32(m.Groups[2].Value);
                        c.CboHttpReturn = Convert.ToInt32(m.Groups[3].Value);
                    }
                    // The lazy [\s\S]*? can span line breaks and stops at the first quote followed
                    // by \r\n. The declared length in group 1 is not checked.
                    if ((m = get(@"\+HTTPHEAD:" + n + @",(\d+),\""([\s\S]*?)\""\r\n", p + "HTTP HEAD")).Success) c.TxtHttpHead = m.Groups[2].Value;
                    if ((m = get(@"\+MQTTCLIENTID:" + n + @",\""(.*)\""\r\n", p + "MQTT 客户端ID")).Success) c.TxtClientId = m.Groups[1].Value;
                    if ((m = get(@"\+USERPWD:" + n + @",\""(.*)\"",\""(.*)\""\r\n", p + "MQTT 用户名密码")).Success)
                    {
                        c.TxtUserName = m.Groups[1].Value;
                        c.TxtUserPwd = m.Groups[2].Value;
                    }
                    if ((m = get(@"\+WILL:" + n + @",(\d),\""(.*)\"",\""(.*)\"",(\d),(\d)", p + "MQTT 遗嘱")).Success)
                    {
                        c.ChkWillEn = m.Groups[1].Value == "1";
                        c.TxtWillTopic = m.Groups[2].Value;
                        c.TxtWillMessage = m.Groups[3].Value;
                        c.CboWillQos = Convert.ToInt32(m.Groups[4].Value);
                        c.ChkWillKeep = m.Groups[5].Value == "1";
                    }
                    if ((m = get(@"\+CLEANSESSION:" + n + @",(\d)\r\n", p + "MQTT 清除会话")).Success) c.ChkCleanssion = m.Groups[1].Value == "1";
                    if ((m = get(@"\+BLOCKINFO:" + n + @",(\d)\r\n", p + "MQTT 区分信息")).Success) c.CboBlockInfo = Convert.ToInt32(m.Groups[1].Value);
                    if ((m = get(@"\+MQTTKEEP:" + n + @",(\d+)\r\n", p + "MQTT 心跳")).Success) c.TxtMqttHeart = m.Groups[1].Value;
                    for (int j = 0; j < 5; j++)
                    {
                        if ((m = get(@"\+MQTTSUB:" + n + "," + (j + 1) + @",(\d),\""(.*)\"",(\d)", p + "MQTT 订阅" + (j + 1))).Success)
                        {
                            // A disabled subscription is stored as combo value 3. An enabled one
                            // stores its QoS digit from group 3, e.g. "1,\"t\",2" gives 2.
                            c.CboMSubSwitch[j] = m.Groups[1].Value == "1" ? Convert.ToInt32(m.Groups[3].Value) : 3;
                            c.TxtMSub[j] = m.Groups[2].Value;
                        }
                    }
                    for (int j = 0; j < 2; j++)
                    {
                        if ((m = get(@"\+MQTTPUB:" + n + "," + (j + 1) + @",(\d),\""(.*)\"",(\d)", p + "MQTT 推送" + (j + 1))).Success)
                        {
                            c.CboMPubSwitch[j] = m.Groups[1].Value == "1" ? Convert.ToInt32(m.Groups[3].Value) : 3;
                            c.TxtMPub[j] = m.Groups[2].Value;
                        }
                        if ((m = get(@"\+MQTTMULID:" + n + "," + (j + 1) + @",(\d),\""(.*)\""", p + "MQTT 推送区分" + (j + 1))).Success)
                        {
                            c.CboMDPubSwitch[j] = Convert.ToInt32(m.Groups[1].Value);
                            c.TxtMDPub[j] = m.Groups[2].Value;
                        }
                    }
                    if ((m = get(@"\+AUTOATO:" + n + @",(\d*)\r\n", p + "自动ATO")).Success) c.TxtAutoAto = m.Groups[1].Value;
                    if ((m = get(@"\+WEBASCII:" + n + @",(\d)\r\n", p + "WEBASCII")).Success) c.CboWebSocketFormat = Convert.ToInt32(m.Groups[1].Value);
                    if ((m = get(@"\+CIPHEAD:" + n + @",(\d)\r\n", p + "TCPHEAD")).Success) c.CboTcpHead = Convert.ToInt32(m.Groups[1].Value);
                    if ((m = get(@"\+MODBUSGW:" + n + @",(\d),(\d),(\d*),(\d*)\r\n", p + "Modbus 缓存")).Success)
                    {
                        c.CboModbusCacheEn = Convert.ToInt32(m.Groups[1].Value);
                        c.CboModbusCmdFormat = Convert.ToInt32(m.Groups[2].Value);
                        c.TxtModbusRefreshTime = m.Groups[3].Value;
                        c.TxtModbusCmdTimeOut = m.Groups[4].Value;
                    }
                    for (int j = 0; j < 10; j++)
                    {
                        if ((m = get(@"\+MODBUSLIST:" + n + "," + (j + 1) + @",(\d),(\d*),(\d*),(\d*),(\d*)\r\n", p + "MODBUS 缓存数据段" + (j + 1))).Success)
                        {
                            c.modbusCacheList[j].sequence = (j + 1).ToString();
                            // Any enable digit other than "0" counts as enabled. The sequence
                            // number comes from the slot position, not from the text.
                            c.modbusCacheList[j].enabled = m.Groups[1].Value != "0";
                            c.modbusCacheList[j].addr = m.Groups[2].Value;
                            c.modbusCacheList[j].funNum = Convert.ToInt32(m.Groups[3].Value);
                            c.modbusCacheList[j].start = m.Groups[4].Value;
                            c.modbusCacheList[j].len = m.Groups[5].Value;
                        }
                    }
                    if ((m = get(@"\+RFCEN:" + n + @",(\d+)\r\n", p + "同步波特率")).Success) c.CboRFCEN = Convert.ToInt32(m.Groups[1].Value);
                }
                // A single success line is logged only when no lookup failed. Otherwise every
                // missing setting is listed.
                cEquipList.PrintLog(outStr == "" ? "\r\n 参数导入成功" : outStr);
                // Only the port panel on screen is reloaded. The other ports show their imported
                // values when their tab is next selected.
                if (chanCtrlIndex < 8)
                    chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
                pUControl1.RefreshControl(pFunction);
            }
            catch (Exception mm)
            {
                // A digit run too long for Int32 makes Convert.ToInt32 throw and lands here.
                // Fields already assigned keep their new values, and the panels are not refreshed.
                cEquipList.PrintLog("\r\n ConvertStringToControl" + mm.Message.ToString());
            }
            finally
            {
                // Cleared in finally like the export, so a failed import does not block later
                // reads or exports.
                isThreadAlive = false;
            }
        }

        private void Frm468Udp_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
    }
}
