/*
 * Imports a saved configuration text into this form's option objects. It first checks that the
 * text names the expected tool, and stops at once if it does not. It then searches the whole text
 * with one regular expression per keyed section. Matched values go into bOP (device-wide
 * settings), cOP[i] (each serial port and its data points) and chnOP[i] (each channel). A section
 * that does not match adds a line to errStr and is skipped, while the other sections are still
 * applied. After all sections are read, JustRefreshFrm894D runs and a success box is shown;
 * exceptions go to printInfo, and isThreadAlive is cleared on every exit.
 */
using System;
using System.Windows.Forms;

using System.Net.Sockets;

using System.Text.RegularExpressions;

using System.Net.NetworkInformation;

using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX._894D
{
    public partial class Frm894D : Form
    {
        #region 
        /// <summary>
        /// Parses Str, the full exported text, section by section. Patterns are unanchored, so
        /// sections may appear in any order, and if a key appears twice the first occurrence wins.
        /// A null Str throws at the Replace call, and the catch block reports it. Some fields are
        /// assigned to strings as they are, and others go through Convert.ToInt32 to become
        /// combo-box indices. Fields whose section is missing keep the values they had before the
        /// import.
        /// </summary>
        private void ConvertStringToControl(string Str)
        {
            try
            {
                // The same Regex and Match variables are reassigned by every block before they are
                // read, so no block ever looks at an earlier section's match.
                Regex reg;
                Match mth;
                // Every space is removed first, so no pattern needs to allow blanks after '=' or
                // ','. Values that contained spaces lose them, so "my apn" is stored as "myapn".
                // Only ' ' is removed; the CR LF line breaks stay, and several patterns below
                // depend on them.
                string tmpStr = Str.Replace(" ", "");
                // Collects one line for each section whose pattern fails. A failure never stops
                // the sections that follow it.
                string errStr = "";
                                                    
                // The tool name runs to the end of its line. It must match the exact string in the
                // check below.
                reg = new Regex("工具名称=([^\r\n]*)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    string tmpTName = mth.Groups[1].Value;
                    // Only a file whose tool name is exactly DRANOVAN-LTE-894D is accepted. Any
                    // other value stops the import before a single field is changed.
                    if(tmpTName!="DRANOVAN-LTE-894D")
                    {
                        errStr = "\r\n 工具错误，请重新选择导入工具";
                        printInfo(errStr.Replace("读取", "导入"));
                        return;
                    }
                }
                else
                {
                    // A text with no tool-name key at all is rejected the same way, before any
                    // field is touched.
                    errStr = "\r\n 工具错误";
                    printInfo(errStr.Replace("读取", "导入"));
                    return;
                }

                // Example: "产品信息=D01,V1.0,861234,898600,460001,25" gives device id D01, version
                // V1.0, then IMEI, ICCID, IMSI and CSQ in that order. The first groups are greedy,
                // so any extra comma on the line ends up inside the device id rather than shifting
                // the later fields.
                reg = new Regex("产品信息=([^\r\n]*),([^\r\n]*),(.*),(.*),(.*),(.*)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {                    
                    bOP.TxtDeviceId = mth.Groups[1].Value;
                    bOP.TxtVersion = mth.Groups[2].Value;
                    bOP.TxtIMEI = mth.Groups[3].Value;
                    bOP.TxtICCID = mth.Groups[4].Value;
                    bOP.TxtIMSI = mth.Groups[5].Value;
                    bOP.TxtCSQ = mth.Groups[6].Value;
                }
                else
                {
                    errStr += "\r\n 产品信息读取失败";
                                        
                }

                // Five comma-separated digit runs. Each run may be empty, so "60,,5,10,0" stores
                // an empty TxtDsctime. The values stay strings, so nothing here is converted or
                // range-checked.
                reg = new Regex("网络保活参数=(\\d*),(\\d*),(\\d*),(\\d*),(\\d*)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    bOP.TxtRelinkTime = mth.Groups[1].Value;
                    bOP.TxtDsctime = mth.Groups[2].Value;
                    bOP.TxtPortTime = mth.Groups[3].Value;
                    bOP.TxtAckTime = mth.Groups[4].Value;
                    bOP.TxtRestTime = mth.Groups[5].Value;
                }
                else
                {
                    errStr += "\r\n 网络保活参数读取失败";

                }

                // The first three fields are free text up to the end of the line. The last field
                // is a single digit used as the encryption combo index. With "10" only the "1" is
                // matched and read.
                reg = new Regex("APN参数=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\\d)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    bOP.TxtApnPoint = mth.Groups[1].Value;
                    bOP.TxtApnAccount = mth.Groups[2].Value;
                    bOP.TxtApnPwd = mth.Groups[3].Value;
                    bOP.CboApnEncryptMOde = Convert.ToInt32(mth.Groups[4].Value);
                }
                else
                {
                    errStr += "\r\n APN参数读取失败";

                }

                // The phone number comes first, then a one-digit message mode that becomes a combo
                // index.
                reg = new Regex("短信透传=([^\r\n]*),(\\d)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    bOP.TxtPhoneNumber = mth.Groups[1].Value;
                    bOP.CboMessageMode = Convert.ToInt32(mth.Groups[2].Value);
                }
                else
                {
                    errStr += "\r\n 短信透传读取失败";

                }

                // Five single-digit flags, each converted straight to a combo index in the order
                // cache, protocol, AT-ready report, connect report, cloud command.
                reg = new Regex("其它参数=(\\d),(\\d),(\\d),(\\d),(\\d)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    bOP.CboCacheSaveMode = Convert.ToInt32(mth.Groups[1].Value);
                    bOP.CboChannelProcotol = Convert.ToInt32(mth.Groups[2].Value);
                    bOP.CboATReadyReport = Convert.ToInt32(mth.Groups[3].Value);
                    bOP.CboConnectReport = Convert.ToInt32(mth.Groups[4].Value);
                    bOP.CboRCmdCloudEn = Convert.ToInt32(mth.Groups[5].Value);
                }
                else
                {
                    errStr += "\r\n 其它参数读取失败";

                }

                // Example: "加密证书=1,ca.crt,cli.crt,cli.key,pw". Each group may contain commas, and
                // the first group is greedy. A line with more than five fields therefore puts the
                // extra text into the channel field. Convert.ToInt32 then fails there, and the
                // whole import drops into the catch block.
                reg = new Regex("加密证书=(.*),(.*),(.*),(.*),(.*)");
                mth = reg.Match(tmpStr);
                if (mth.Success)
                {
                    bOP.CboCertificateChannel = Convert.ToInt32(mth.Groups[1].Value);
                    bOP.TxtCaCrt  = mth.Groups[2].Value;
                    bOP.TxtClientCrt = mth.Groups[3].Value;
                    bOP.TxtClientKeyCrt = mth.Groups[4].Value;
                    bOP.TxtClientPwd = mth.Groups[5].Value;
                }
                else
                {
                    errStr += "\r\n 加密证书读取失败";

                }

                //串口
                for (int i = 0; i < cNum; i++)
                {
                    // Port numbers in the file are 1-based and the arrays are 0-based, so
                    // "串口参数=2,…" fills cOP[1]. The comma right after the number keeps port 1's
                    // pattern from matching a "串口参数=10," line. Four one-digit combo indices are
                    // followed by packet time and length as digit strings, which may be empty.
                    reg = new Regex("串口参数=" + (i + 1).ToString() + ",(\\d),(\\d),(\\d),(\\d),(\\d*),(\\d*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        cOP[i].CboBaudrate = Convert.ToInt32(mth.Groups[1].Value);
                        cOP[i].CboDataLen = Convert.ToInt32(mth.Groups[2].Value);
                        cOP[i].CboStopBit = Convert.ToInt32(mth.Groups[3].Value);
                        cOP[i].CboParity = Convert.ToInt32(mth.Groups[4].Value);
                        cOP[i].TxtPacketTime = mth.Groups[5].Value;
                        cOP[i].TxtPacketLen = mth.Groups[6].Value;
                    }
                    else
                    {
                        errStr += "\r\n 串口" + (i + 1).ToString() + " 串口参数读取失败";
                    }
                

                    // One digit per port, giving that port's collect-mode combo index.
                    reg = new Regex("采集设置=" + (i + 1).ToString() + ",(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        cOP[i].CboCollectMode = Convert.ToInt32(mth.Groups[1].Value);
                    }
                    else
                    {
                        errStr += "\r\n 串口" + (i + 1).ToString() + " 采集设置读取失败";

                    }

                    //自定义轮询定时上报
                    reg = new Regex("自定义轮询定时上报=" + (i + 1).ToString() + ",(\\d*)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)\\r\\n(\\d),([^\r\n]*),(\\d)");
                    // The key line carries the poll time. It must be followed by exactly twenty
                    // lines of the form "en,text,crc", each ending in CR LF. If even one of those
                    // lines is missing, the whole block fails and none of the twenty entries is
                    // changed.
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        // Entry k reads groups 3k+2, 3k+3 and 3k+4. Entry 0 uses groups 2–4, and
                        // entry 19 uses groups 59–61. The en and crc flags are true only for the
                        // exact text "1".
                        cOP[i].TxtPollTime = mth.Groups[1].Value;
                        cOP[i].en[0] = mth.Groups[2].Value == "1" ? true : false;
                        cOP[i].str[0] = mth.Groups[3].Value;
                        cOP[i].crc[0] = mth.Groups[4].Value == "1" ? true : false;
                        cOP[i].en[1] = mth.Groups[5].Value == "1" ? true : false;
                        cOP[i].str[1] = mth.Groups[6].Value;
                        cOP[i].crc[1] = mth.Groups[7].Value == "1" ? true : false;
                        cOP[i].en[2] = mth.Groups[8].Value == "1" ? true : false;
                        cOP[i].str[2] = mth.Groups[9].Value;
                        cOP[i].crc[2] = mth.Groups[10].Value == "1" ? true : false;
                        cOP[i].en[3] = mth.Groups[11].Value == "1" ? true : false;
                        cOP[i].str[3] = mth.Groups[12].Value;
                        cOP[i].crc[3] = mth.Groups[13].Value == "1" ? true : false;
                        cOP[i].en[4] = mth.Groups[14].Value == "1" ? true : false;
                        cOP[i].str[4] = mth.Groups[15].Value;
                        cOP[i].crc[4] = mth.Groups[16].Value == "1" ? true : false;
                        cOP[i].en[5] = mth.Groups[17].Value == "1" ? true : false;
                        cOP[i].str[5] = mth.Groups[18].Value;
                        cOP[i].crc[5] = mth.Groups[19].Value == "1" ? true : false;
                        cOP[i].en[6] = mth.Groups[20].Value == "1" ? true : false;
                        cOP[i].str[6] = mth.Groups[21].Value;
                        cOP[i].crc[6] = mth.Groups[22].Value == "1" ? true : false;
                        cOP[i].en[7] = mth.Groups[23].Value == "1" ? true : false;
                        cOP[i].str[7] = mth.Groups[24].Value;
                        cOP[i].crc[7] = mth.Groups[25].Value == "1" ? true : false;
                        cOP[i].en[8] = mth.Groups[26].Value == "1" ? true : false;
                        cOP[i].str[8] = mth.Groups[27].Value;
                        cOP[i].crc[8] = mth.Groups[28].Value == "1" ? true : false;
                        cOP[i].en[9] = mth.Groups[29].Value == "1" ? true : false;
                        cOP[i].str[9] = mth.Groups[30].Value;
                        cOP[i].crc[9] = mth.Groups[31].Value == "1" ? true : false;                    

                        // Entries 10 to 19 follow the same three-groups-per-entry layout, ending
                        // at group 61.
                        cOP[i].en[10] = mth.Groups[32].Value == "1" ? true : false;
                        cOP[i].str[10] = mth.Groups[33].Value;
                        cOP[i].crc[10] = mth.Groups[34].Value == "1" ? true : false;
                        cOP[i].en[11] = mth.Groups[35].Value == "1" ? true : false;
                        cOP[i].str[11] = mth.Groups[36].Value;
                        cOP[i].crc[11] = mth.Groups[37].Value == "1" ? true : false;
                        cOP[i].en[12] = mth.Groups[38].Value == "1" ? true : false;
                        cOP[i].str[12] = mth.Groups[39].Value;
                        cOP[i].crc[12] = mth.Groups[40].Value == "1" ? true : false;
                        cOP[i].en[13] = mth.Groups[41].Value == "1" ? true : false;
                        cOP[i].str[13] = mth.Groups[42].Value;
                        cOP[i].crc[13] = mth.Groups[43].Value == "1" ? true : false;
                        cOP[i].en[14] = mth.Groups[44].Value == "1" ? true : false;
                        cOP[i].str[14] = mth.Groups[45].Value;
                        cOP[i].crc[14] = mth.Groups[46].Value == "1" ? true : false;
                        cOP[i].en[15] = mth.Groups[47].Value == "1" ? true : false;
                        cOP[i].str[15] = mth.Groups[48].Value;
                        cOP[i].crc[15] = mth.Groups[49].Value == "1" ? true : false;
                        cOP[i].en[16] = mth.Groups[50].Value == "1" ? true : false;
                        cOP[i].str[16] = mth.Groups[51].Value;
                        cOP[i].crc[16] = mth.Groups[52].Value == "1" ? true : false;
                        cOP[i].en[17] = mth.Groups[53].Value == "1" ? true : false;
                        cOP[i].str[17] = mth.Groups[54].Value;
                        cOP[i].crc[17] = mth.Groups[55].Value == "1" ? true : false;
                        cOP[i].en[18] = mth.Groups[56].Value == "1" ? true : false;
                        cOP[i].str[18] = mth.Groups[57].Value;
                        cOP[i].crc[18] = mth.Groups[58].Value == "1" ? true : false;
                        cOP[i].en[19] = mth.Groups[59].Value == "1" ? true : false;
                        cOP[i].str[19] = mth.Groups[60].Value;
                        cOP[i].crc[19] = mth.Groups[61].Value == "1" ? true : false;

                    }
                    else
                    {
                        errStr += "\r\n 串口" + (i + 1).ToString() + " 自定义轮询定时上报读取失败";
                    }

                    // Packet mode is a one-digit combo index. Publish time and ask interval are
                    // digit strings that may be empty.
                    reg = new Regex("数据点采集JSON上报=" + (i + 1).ToString() + ",(\\d),(\\d*),(\\d*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        cOP[i].CboJsonPacketMode = Convert.ToInt32(mth.Groups[1].Value);
                        cOP[i].TxtPubTime = mth.Groups[2].Value;
                        cOP[i].TxtAskInterval = mth.Groups[3].Value;

                    }
                    else
                    {
                        errStr += "\r\n 串口" + (i + 1).ToString() + " 数据点采集JSON上报读取失败";
                    }
                }//串口
                

                //通道
                for (int i = 0; i < chanNum; i++)
                {
                    // The channel number appears twice, in the key and again as the first value,
                    // so channel 2 needs "通道2工作模式=2,…". The three digits that follow are work
                    // mode, deputy enable and SSL.
                    reg = new Regex("通道" + (i + 1).ToString() + "工作模式=" + (i + 1).ToString() + ",(\\d),(\\d),(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboWorkMode = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].CboDeputyEn = Convert.ToInt32(mth.Groups[2].Value);
                        chnOP[i].CboSSL = Convert.ToInt32(mth.Groups[3].Value);

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 工作模式读取失败";
                    }

                    reg = new Regex("目标服务器=" + (i + 1).ToString() + ",(\\d),(\\d*)\\r\\n(\\d*)\\.*(\\d*)\\.*(\\d*)\\.*(\\d*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboIsUdp = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].TxtTcpPort = mth.Groups[2].Value;
                        chnOP[i].TxtTcpIp = mth.Groups[3].Value + "." + mth.Groups[4].Value + "." + mth.Groups[5].Value + "." + mth.Groups[6].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 目标服务器读取失败";
                    }


                    // Here the IP follows the flag on the key line and the port is on the next
                    // line, which is why the port comes from Groups[6]. Every part uses \d+, so an
                    // empty IP octet or port makes the section fail.
                    reg = new Regex("通道" + (i + 1).ToString() + "备用服务器参数=" + (i + 1).ToString() + ",(\\d+),(\\d+)\\.*(\\d+)\\.*(\\d+)\\.*(\\d+)\\r\\n(\\d+)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].Cbo2IsUdp = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].Txt2TcpPort = mth.Groups[6].Value;
                        chnOP[i].Txt2TcpIp = mth.Groups[2].Value + "." + mth.Groups[3].Value + "." + mth.Groups[4].Value + "." + mth.Groups[5].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 备用服务器参数读取失败";
                    }

                    // The host is the rest of the key line. The next line holds port, user name,
                    // password and client id. The groups are greedy, so extra commas on that line
                    // move into the port field.
                    reg = new Regex("通道" + (i + 1).ToString() + "MQTT连接参数=" + (i + 1).ToString() + ",(.*)\\r\\n(.*),(.*),(.*),(.*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtMqttIp = mth.Groups[1].Value;
                        chnOP[i].TxtMqttPort = mth.Groups[2].Value;
                        chnOP[i].TxtMqttUName = mth.Groups[3].Value;
                        chnOP[i].TxtMqttUPwd = mth.Groups[4].Value;
                        chnOP[i].TxtMqttClient = mth.Groups[5].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " MQTT连接参数读取失败";
                    }

                    // Same two-line layout as the main MQTT section, stored in the deputy fields.
                    reg = new Regex("通道" + (i + 1).ToString() + "备用MQTT连接参数=" + (i + 1).ToString() + ",(.*)\\r\\n(.*),(.*),(.*),(.*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtDeputyMqttIp = mth.Groups[1].Value;
                        chnOP[i].TxtDeputyMqttPort = mth.Groups[2].Value;
                        chnOP[i].TxtDeputyMqttUName = mth.Groups[3].Value;
                        chnOP[i].TxtDeputyMqttUPwd = mth.Groups[4].Value;
                        chnOP[i].TxtDeputyMqttClientId = mth.Groups[5].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 备用MQTT连接参数读取失败";
                    }

                    // DTU id and password on one line. Because the first group is greedy, a comma
                    // inside the password text would be moved into the id instead.
                    reg = new Regex("通道" + (i + 1).ToString() + "云参数=" + (i + 1).ToString() + ",([^\r\n]*),([^\r\n]*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtDtuId = mth.Groups[1].Value;
                        chnOP[i].TxtDtuPwd = mth.Groups[2].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 云参数读取失败";
                    }

                    // Five groups are read. The header after the two flags is optional, so a line
                    // without it leaves Groups[5] empty, and TxtHttpUrl takes everything up to the
                    // last comma-digit pair before it.
                    reg = new Regex("通道" + (i + 1).ToString() + "HTTP参数=" + (i + 1).ToString() + ",(\\d),(.*),(\\d),(\\d)(?:,([^\r\n]*))?");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboIsGet = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].TxtHttpUrl = mth.Groups[2].Value;
                        chnOP[i].CboIsReturnHead = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].CboIsKeepLink = Convert.ToInt32(mth.Groups[4].Value);
                        chnOP[i].TxtHttpHead = mth.Groups[5].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " HTTP参数读取失败";
                    }

                    // The line after the key holds the IP. Groups 6..8 each stop at a dot, and
                    // group 9 takes the rest of the line, so "1.2.3.4" is split into its parts.
                    reg = new Regex("通道" + (i + 1).ToString() + "阿里云直连=" + (i + 1).ToString() + ",([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\\d)\\r\\n([^\r\n.]*)\\.*([^\r\n.]*)\\.*([^\r\n.]*)\\.*([^\r\n]*)\\r\\n(\\d*)");
                    // The product key, secret, device name and region are free text. They are
                    // followed by a one-digit server-mode index, the IP line, and a port line of
                    // digits.
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {                      
                        chnOP[i].TxtAlyProductKey = mth.Groups[1].Value;
                        chnOP[i].TxtAlyDeviceSecret = mth.Groups[2].Value;
                        chnOP[i].TxtAlyDeviceName = mth.Groups[3].Value;
                        chnOP[i].TxtAlyRegionId = mth.Groups[4].Value;
                        chnOP[i].CboAlyServerMode = Convert.ToInt32(mth.Groups[5].Value);
                        chnOP[i].TxtAlyIp = mth.Groups[6].Value + "." + mth.Groups[7].Value + "." + mth.Groups[8].Value + "." + mth.Groups[9].Value;
                        chnOP[i].TxtAlyPort = mth.Groups[10].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 阿里云直连读取失败";
                    }

                    reg = new Regex("通道" + (i + 1).ToString() + "ONENET直连=" + (i + 1).ToString() + ",([^\r\n]*),([^\r\n]*),([^\r\n]*),(\\d)\\r\\n(\\d*)\\.*(\\d*)\\.*(\\d*)\\.*(\\d*)\\r\\n(\\d*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtOneNetUName = mth.Groups[1].Value;
                        chnOP[i].TxtOneNetClientId = mth.Groups[2].Value;
                        chnOP[i].TxtOneNetProductKey = mth.Groups[3].Value;
                        chnOP[i].CboOneNetServerMode = Convert.ToInt32(mth.Groups[4].Value);
                        chnOP[i].TxtOneNetIp = mth.Groups[5].Value + "." + mth.Groups[6].Value + "." + mth.Groups[7].Value + "." + mth.Groups[8].Value;
                        chnOP[i].TxtOneNetPort = mth.Groups[9].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " ONENET直连读取失败";
                    }

                    // Five flag/topic pairs on one line, in order. Topics are greedy, so extra
                    // commas inside topics are pushed toward the earlier topics.
                    reg = new Regex("通道" + (i + 1).ToString() + "订阅参数=" + (i + 1).ToString() + ",(\\d),([^\r\n]*),(\\d),([^\r\n]*),(\\d),([^\r\n]*),(\\d),([^\r\n]*),(\\d),([^\r\n]*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboSub[0] = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].TxtSTopic[0] = mth.Groups[2].Value;
                        chnOP[i].CboSub[1] = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].TxtSTopic[1] = mth.Groups[4].Value;
                        chnOP[i].CboSub[2] = Convert.ToInt32(mth.Groups[5].Value);
                        chnOP[i].TxtSTopic[2] = mth.Groups[6].Value;
                        chnOP[i].CboSub[3] = Convert.ToInt32(mth.Groups[7].Value);
                        chnOP[i].TxtSTopic[3] = mth.Groups[8].Value;
                        chnOP[i].CboSub[4] = Convert.ToInt32(mth.Groups[9].Value);
                        chnOP[i].TxtSTopic[4] = mth.Groups[10].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 订阅参数读取失败";
                    }

                    // Four flag/text pairs. The first two are publish topics, and the last two
                    // fill the publish-division combos and strings.
                    reg = new Regex("通道" + (i + 1).ToString() + "推送参数=" + (i + 1).ToString() + ",(\\d),([^\r\n]*),(\\d),([^\r\n]*),(\\d),([^\r\n]*),(\\d),([^\r\n]*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboPub[0] = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].TxtPTopic[0] = mth.Groups[2].Value;
                        chnOP[i].CboPub[1] = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].TxtPTopic[1] = mth.Groups[4].Value;

                        chnOP[i].CboPubDivision[0] = Convert.ToInt32(mth.Groups[5].Value);
                        chnOP[i].TxtPubDivisionStr[0] = mth.Groups[6].Value;
                        chnOP[i].CboPubDivision[1] = Convert.ToInt32(mth.Groups[7].Value);
                        chnOP[i].TxtPubDivisionStr[1] = mth.Groups[8].Value;
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 推送参数读取失败";
                    }

                    // Heartbeat text first, then the clean-session, retain and topic-filter combo
                    // indices.
                    reg = new Regex("通道" + (i + 1).ToString() + "协议参数=" + (i + 1).ToString() + ",([^\r\n]*),(\\d),(\\d),(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtMqttHeart = mth.Groups[1].Value;
                        chnOP[i].CboCleanssion = Convert.ToInt32(mth.Groups[2].Value);
                        chnOP[i].CboPubRetain = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].CboTopicFilter = Convert.ToInt32(mth.Groups[4].Value);

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 协议参数读取失败";
                    }

                    // Will topic and message are free text, followed by one-digit QoS and retain
                    // indices.
                    reg = new Regex("通道" + (i + 1).ToString() + "遗嘱参数=" + (i + 1).ToString() + ",([^\r\n]*),([^\r\n]*),(\\d),(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtWillTopic = mth.Groups[1].Value;
                        chnOP[i].TxtWillMessage = mth.Groups[2].Value;
                        chnOP[i].CboWillQos = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].CboWillRetain = Convert.ToInt32(mth.Groups[4].Value);

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 遗嘱参数读取失败";
                    }

                    // Three one-digit combo indices come first. The registration data then takes
                    // the rest of the line.
                    reg = new Regex("通道" + (i + 1).ToString() + "注册包=" + (i + 1).ToString() + ",(\\d),(\\d),(\\d),([^\r\n]*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboRegistSendMode = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].CboRegistInfo = Convert.ToInt32(mth.Groups[2].Value);
                        chnOP[i].CboRegistIsHex = Convert.ToInt32(mth.Groups[3].Value);
                        chnOP[i].TxtRegistData = mth.Groups[4].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 注册包读取失败";
                    }

                    // Heartbeat data, a one-digit hex flag, then the heartbeat time as text.
                    reg = new Regex("通道" + (i + 1).ToString() + "心跳包=" + (i + 1).ToString() + ",([^\r\n]*),(\\d),([^\r\n]*)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].TxtHeartData = mth.Groups[1].Value;
                        chnOP[i].CboHeartIsHex = Convert.ToInt32(mth.Groups[2].Value);
                        chnOP[i].TxtHeartTime = mth.Groups[3].Value;

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 心跳包读取失败";
                    }

                    // Two one-digit indices: Modbus conversion and server hex mode.
                    reg = new Regex("通道" + (i + 1).ToString() + "数据转换=" + (i + 1).ToString() + ",(\\d),(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].CboTcpModbus = Convert.ToInt32(mth.Groups[1].Value);
                        chnOP[i].CboServerHex = Convert.ToInt32(mth.Groups[2].Value);

                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " 数据转换读取失败";
                    }

                    // The URL goes into HTTPURL2, followed by a one-digit format index.
                    reg = new Regex("通道" + (i + 1).ToString() + "WEBSOCKET参数=" + (i + 1).ToString() + ",([^\r\n]*),(\\d)");
                    mth = reg.Match(tmpStr);
                    if (mth.Success)
                    {
                        chnOP[i].HTTPURL2 = mth.Groups[1].Value;
                        chnOP[i].CboWebFormat = Convert.ToInt32(mth.Groups[2].Value);
                    }
                    else
                    {
                        errStr += "\r\n 通道" + (i + 1).ToString() + " WEBSOCKET参数读取失败";
                    }

                }//通道


                // Stays 0 when the count key is missing, and then the data-point loops below do
                // nothing.
                int dpNum = 0;
                //数据点
                reg = new Regex("数据点使能数量=(\\d+)");
                mth = reg.Match(tmpStr);
                // A failed match has only group 0, so this count is the success check.
                if (mth.Groups.Count == 2) //包含一组数据
                {
                    dpNum = Convert.ToInt32(mth.Groups[1].Value);
                }
                else
                {
                    errStr += "\r\n 数据点使能数量 读取失败";

                }

                // For each serial port, the first dpNum data points are filled. The data-point
                // keys carry no port number, so every port's dpA[i] receives the same values from
                // the same lines. If dpNum is larger than a port's dpA array, the index throws and
                // the catch block ends the import.
                for (int pn = 0; pn < cNum; pn++)
                {
                    for (int i = 0; i < dpNum; i++)
                    {
                        // Each data-point pattern ends with CR LF, so a value must be followed by
                        // a line break. A key on the last line with no trailing break is reported
                        // as failed.
                        reg = new Regex("数据点" + (i + 1).ToString() + "使能数据点=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        // As with the count above, this is the success check.
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboEn = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "使能数据点 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "数据格式=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboDFormat = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "数据格式 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "字节顺序=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboDOrder = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "字节顺序 读取失败";

                        }
                        // The register address is kept as raw text. Because the pattern ends with
                        // CR LF, backtracking leaves the CR out of the value.
                        reg = new Regex("数据点" + (i + 1).ToString() + "寄存器地址=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].TxtRAddr = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "寄存器地址 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "数据类型=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboIsQuoto = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "数据类型 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "数据倍率=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboMult = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "数据倍率 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "功能码=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboFNum = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "功能码 读取失败";

                        }
                        // The slave address is raw text like the register address, not a converted
                        // index.
                        reg = new Regex("数据点" + (i + 1).ToString() + "从站地址=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].TxtSAddr = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "从站地址 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "数据来源=(\\d+)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].CboDFrom = Convert.ToInt32(mth.Groups[1].Value);
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "数据来源 读取失败";

                        }
                        // The query timeout is kept as text in TxtNextDelay.
                        reg = new Regex("数据点" + (i + 1).ToString() + "查询超时=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].TxtNextDelay = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "查询超时 读取失败";

                        }
                        reg = new Regex("数据点" + (i + 1).ToString() + "关键字=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].TxtKeyStr = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "关键字 读取失败";

                        }

                        // The unit is the only data-point key whose absence adds nothing to
                        // errStr.
                        reg = new Regex("数据点" + (i + 1).ToString() + "数据单位=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].TxtUinit = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                        }


                        reg = new Regex("数据点" + (i + 1).ToString() + "手动输入=(.*)\\r\\n");
                        mth = reg.Match(tmpStr);
                        if (mth.Groups.Count == 2) //包含一组数据
                        {
                            cOP[pn].dpA[i].uIputStr = mth.Groups[1].Value.ToString();
                        }
                        else
                        {
                            errStr += "\r\n 数据点" + (i + 1).ToString() + "手动输入 读取失败";

                        }


                    }
                }
                // Reached only when no exception was thrown. Missing sections do not prevent this
                // call or the success message.
                JustRefreshFrm894D( frmIndex);
                MessageBox.Show("导入成功！");
            }
            catch (Exception ex)
            {
                // Fields assigned before the exception keep their new values. The refresh call and
                // the success box are skipped.
                printInfo("\r\n ConvertStringToControl" + ex.Message.ToString());
            }
            finally
            {
                // Runs on every exit path, including the two early returns after a tool-name
                // mismatch.
                isThreadAlive = false;
            }

        }
        #endregion
    }
}
