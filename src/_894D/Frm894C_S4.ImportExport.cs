/*
 * Reads and writes the device parameter set as line-based key=value text. ConvertStringToControl
 * runs one regular expression per block over the text, filling bOP with global settings,
 * cOP[0..cNum) with each serial port and its data points, and chnOP[0..chanNum) with each channel,
 * then refreshes the form. A missing block prints a message and returns false. button3_Click calls
 * GetNowParameter and then ConvertControlToString, which writes the same keys in the same layout
 * so an exported file can be read back. The two methods must change together: every key, field
 * order and line break the writer emits is what a regex in the reader expects.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {
        /// <summary>
        /// Returns true only when every required block is found and converted. The first missing
        /// block prints a message through printInfo and returns false. Any exception is caught,
        /// printed and also gives false, for example an overflowing \d+ value in Convert.ToInt32 or
        /// an index past the end of cOP, chnOP or dpA. Values assigned before a failure stay in
        /// bOP, cOP and chnOP, but the refresh call at the end is reached only after full success.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            try
            {

                System.Text.RegularExpressions.Regex r;
                System.Text.RegularExpressions.Match m;
                // T is the text the regexes search. It starts as the whole input and is later
                // narrowed for each port and each channel, while T0 keeps the full copy.
                string T = Str;
                string S = "";

                // The tool name is checked first, so a file for another tool is rejected before
                // any field is overwritten. The compared literal must stay identical to the one
                // ConvertControlToString writes on its first line.
                r = new System.Text.RegularExpressions.Regex(@"工具名称=([^\r\n]*)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    string cc = m.Groups[1].Value;
                    if (cc != "LTE-892C-S4")
                    {
                        S = "\r\n 工具错误，请重新选择导入工具";
                        // Replace swaps the read wording for the import wording. These two
                        // messages contain no 读取, so they print unchanged, while the later failure
                        // messages are reworded by the same call.
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    S = "\r\n 工具错误";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }

                // Two free-text fields followed by four digit-only fields, separated only by
                // commas. Example: 产品信息=A,B,1,2,3,4 gives DeviceId A, Version B, IMEI 1, ICCID 2,
                // IMSI 3, CSQ 4. The greedy first group ends at the latest comma that still leaves
                // five for the rest, so A,B,C,1,2,3,4 gives DeviceId A,B and Version C. The digit
                // groups may be empty, which stores an empty string.
                r = new System.Text.RegularExpressions.Regex(@"产品信息=([^\r\n]*),([^\r\n]*),(\d*),(\d*),(\d*),(\d*)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    bOP.TxtDeviceId = m.Groups[1].Value;   //     将捕获的到的值放入Groups 数组中
                    bOP.TxtVersion = m.Groups[2].Value;
                    bOP.TxtIMEI = m.Groups[3].Value;
                    bOP.TxtICCID = m.Groups[4].Value;
                    bOP.TxtIMSI = m.Groups[5].Value;
                    bOP.TxtCSQ = m.Groups[6].Value;
                }
                else
                {
                    S = "\r\n 产品信息读取失败";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }

                // Five digit-only fields stored as strings. An empty field matches and stores an
                // empty string. A non-digit character in any field makes the whole match fail,
                // because the next comma is not found where the pattern needs it.
                r = new System.Text.RegularExpressions.Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*),(\d*)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    bOP.TxtRelinkTime = m.Groups[1].Value;  //     将捕获的到的值放入Groups 数组中
                    bOP.TxtDsctime = m.Groups[2].Value;
                    bOP.TxtPortTime = m.Groups[3].Value;
                    bOP.TxtAckTime = m.Groups[4].Value;
                    bOP.TxtRestTime = m.Groups[5].Value;

                }
                else
                {
                    S = "\r\n 网络保活参数读取失败";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }

                // The encryption mode is a single (\d) digit, so Convert.ToInt32 on it cannot
                // throw. The three text fields before it are split on commas.
                r = new System.Text.RegularExpressions.Regex(@"APN参数=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    bOP.TxtApnPoint = m.Groups[1].Value;  //     将捕获的到的值放入Groups 数组中
                    bOP.TxtApnAccount = m.Groups[2].Value;
                    bOP.TxtApnPwd = m.Groups[3].Value;
                    bOP.CboApnEncryptMOde = Convert.ToInt32(m.Groups[4].Value);
                }
                else
                {
                    S = "\r\n APN参数读取失败";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }

                // Five single-digit option indexes. Each (\d) accepts only 0 to 9, so none of
                // these Convert.ToInt32 calls can fail on format or overflow.
                r = new System.Text.RegularExpressions.Regex(@"其它参数=(\d),(\d),(\d),(\d),(\d)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    bOP.CboCacheSaveMode = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到 CboCacheSaveMode
                    bOP.CboChannelProcotol = Convert.ToInt32(m.Groups[2].Value);
                    bOP.CboATReadyReport = Convert.ToInt32(m.Groups[3].Value);
                    bOP.CboConnectReport = Convert.ToInt32(m.Groups[4].Value);
                    bOP.CboRCmdCloudEn = Convert.ToInt32(m.Groups[5].Value);
                }
                else
                {
                    S = "\r\n 其它参数读取失败";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }

                // T0 keeps the full text so that each port search and each channel search can
                // restart from the top.
                string T0 = T;
                // For port N (numbered from 1 in the file), T is cut to start at that port's first
                // key. The unprefixed keys below, 数据点使能数量 and the 数据点 entries, then find this
                // port's values first, because the exporter writes them after the port's own keys
                // and before the next port. If the key is absent, IndexOf gives -1 and Math.Max
                // turns it into 0, so Substring takes the whole text instead of throwing. The
                // prefixed regex that follows then fails and the import stops.
                for (int iii = 0; iii < cNum; iii++)
                {
                    //从本串口的参数起查找，数据点取本串口的
                    T = T0.Substring(Math.Max(0, T0.IndexOf("串口" + (iii + 1).ToString() + "串口参数=")));

                    #region   
                    // The port number is followed directly by the field label, so the key for port
                    // 1 cannot match the key for port 10 or 11. Four single-digit option indexes
                    // follow.
                    r = new System.Text.RegularExpressions.Regex(@"串口" + (iii + 1).ToString() + @"串口参数=(\d),(\d),(\d),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        cOP[iii].CboBaudrate = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        cOP[iii].CboDataLen = Convert.ToInt32(m.Groups[2].Value);
                        cOP[iii].CboStopBit = Convert.ToInt32(m.Groups[3].Value);
                        cOP[iii].CboParity = Convert.ToInt32(m.Groups[4].Value);
                    }
                    else
                    {
                        S = "\r\n 串口" + (iii + 1).ToString() + " 串口参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    r = new System.Text.RegularExpressions.Regex(@"串口" + (iii + 1).ToString() + @"采集设置=(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        cOP[iii].CboCollectMode = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                    }
                    else
                    {
                        S = "\r\n 串口" + (iii + 1).ToString() + " 采集设置读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // This block spans 21 lines: the poll time after the key, then 20 rows of
                    // enable,text,crc written by the exporter's k loop. Row k (0-based) uses
                    // groups 2+3k, 3+3k and 4+3k; for k = 19 that is groups 59, 60 and 61. Fewer
                    // than 20 rows, or rows not separated by CRLF, make the match fail and end the
                    // import.
                    r = new System.Text.RegularExpressions.Regex(@"串口" + (iii + 1).ToString() + @"自定义轮询定时上报=(\d*)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        cOP[iii].TxtPollTime = m.Groups[1].Value;  //     将捕获的到的值放入Groups 数组中
                        // A flag is true only when its field is exactly 1. The ternary followed by
                        // == 1 reduces to that test, so 0 or any other digit gives false.
                        cOP[iii].en[0] = (m.Groups[2].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[0] = m.Groups[3].Value;
                        cOP[iii].crc[0] = (m.Groups[4].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[1] = (m.Groups[5].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[1] = m.Groups[6].Value;
                        cOP[iii].crc[1] = (m.Groups[7].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[2] = (m.Groups[8].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[2] = m.Groups[9].Value;
                        cOP[iii].crc[2] = (m.Groups[10].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[3] = (m.Groups[11].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[3] = m.Groups[12].Value;
                        cOP[iii].crc[3] = (m.Groups[13].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[4] = (m.Groups[14].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[4] = m.Groups[15].Value;
                        cOP[iii].crc[4] = (m.Groups[16].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[5] = (m.Groups[17].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[5] = m.Groups[18].Value;
                        cOP[iii].crc[5] = (m.Groups[19].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[6] = (m.Groups[20].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[6] = m.Groups[21].Value;
                        cOP[iii].crc[6] = (m.Groups[22].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[7] = (m.Groups[23].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[7] = m.Groups[24].Value;
                        cOP[iii].crc[7] = (m.Groups[25].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[8] = (m.Groups[26].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[8] = m.Groups[27].Value;
                        cOP[iii].crc[8] = (m.Groups[28].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[9] = (m.Groups[29].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[9] = m.Groups[30].Value;
                        cOP[iii].crc[9] = (m.Groups[31].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[10] = (m.Groups[32].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[10] = m.Groups[33].Value;
                        cOP[iii].crc[10] = (m.Groups[34].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[11] = (m.Groups[35].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[11] = m.Groups[36].Value;
                        cOP[iii].crc[11] = (m.Groups[37].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[12] = (m.Groups[38].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[12] = m.Groups[39].Value;
                        cOP[iii].crc[12] = (m.Groups[40].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[13] = (m.Groups[41].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[13] = m.Groups[42].Value;
                        cOP[iii].crc[13] = (m.Groups[43].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[14] = (m.Groups[44].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[14] = m.Groups[45].Value;
                        cOP[iii].crc[14] = (m.Groups[46].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[15] = (m.Groups[47].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[15] = m.Groups[48].Value;
                        cOP[iii].crc[15] = (m.Groups[49].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[16] = (m.Groups[50].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[16] = m.Groups[51].Value;
                        cOP[iii].crc[16] = (m.Groups[52].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[17] = (m.Groups[53].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[17] = m.Groups[54].Value;
                        cOP[iii].crc[17] = (m.Groups[55].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[18] = (m.Groups[56].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[18] = m.Groups[57].Value;
                        cOP[iii].crc[18] = (m.Groups[58].Value == "1" ? 1 : 0) == 1;

                        cOP[iii].en[19] = (m.Groups[59].Value == "1" ? 1 : 0) == 1;
                        cOP[iii].str[19] = m.Groups[60].Value;
                        cOP[iii].crc[19] = (m.Groups[61].Value == "1" ? 1 : 0) == 1;

                    }
                    else
                    {
                        S = "\r\n 串口" + (iii + 1).ToString() + " 自定义轮询定时上报读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The JSON report mode is one digit. The two timing values are digit-only
                    // strings and may be empty.
                    r = new System.Text.RegularExpressions.Regex(@"串口" + (iii + 1).ToString() + @"数据点采集JSON上报=(\d),(\d*),(\d*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        cOP[iii].CboJsonPacketMode = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        cOP[iii].TxtPubTime = m.Groups[2].Value;
                        cOP[iii].TxtAskInterval = m.Groups[3].Value;
                    }
                    else
                    {
                        S = "\r\n 串口" + (iii + 1).ToString() + " 数据点采集JSON上报读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // cCollectCn is how many data points to read back for this port. The exporter
                    // writes it as the index of the last enabled point plus one.
                    int cCollectCn = 0;

                    // This key carries no port prefix. It relies on T having been cut to this
                    // port's section and takes the first occurrence there.
                    r = new System.Text.RegularExpressions.Regex(@"数据点使能数量=(\d+)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Groups.Count == 2)
                    {
                        cCollectCn = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                    }
                    else
                    {
                        S = "\r\n 数据点使能数量 读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Points are read in file order into dpA[0..cCollectCn). Entries at or beyond
                    // cCollectCn are not touched and keep the values they held before the import.
                    for (int j = 0; j < cCollectCn; j++)
                    {
                        // The label after the number and the required CRLF together keep point 1's
                        // pattern from matching point 10's line, since 数据点1 must be followed
                        // directly by 使能.
                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"使能数据点=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboEn = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            // Leaving the loop here ends this port's data points without failing
                            // the import. Parsing continues with the next port.
                            break;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"数据格式=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboDFormat = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "数据格式 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"字节顺序=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboDOrder = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "字节顺序 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        // (.*) cannot take the line feed, because . excludes \n, and the pattern
                        // then needs \r\n. The address is therefore the rest of the line up to the
                        // CR and may be empty. The same holds for the other (.*) fields below.
                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"寄存器地址=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].TxtRAddr = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "寄存器地址 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"数据类型=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboIsQuoto = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "数据类型 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"数据倍率=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboMult = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "数据倍率 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"功能码=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboFNum = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "功能码 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"从站地址=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].TxtSAddr = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "从站地址 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"数据来源=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].CboDFrom = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "数据来源 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"查询超时=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].TxtNextDelay = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "查询超时 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"关键字=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].TxtKeyStr = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "关键字 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"数据单位=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].TxtUinit = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "数据单位 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"手动输入=(.*)\r\n");  //    define regular expression
                        m = r.Match(T);
                        if (m.Groups.Count == 2)
                        {
                            cOP[iii].dpA[j].uIputStr = m.Groups[1].Value.ToString();  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            S = "\r\n 数据点" + (j + 1).ToString() + "手动输入 读取失败";
                            printInfo(S.Replace("读取", "导入"));
                            return false;
                        }

                    }

                    #endregion

                }

                // Channels use the same narrowing. T starts at channel N's work-mode key, or at 0
                // when that key is absent, so the unprefixed 注册包, 心跳包, 数据转换 and WEBSOCKET参数
                // patterns below hit this channel's lines first. The exporter writes those lines
                // inside each channel's block after its work-mode line.
                for (int ii = 0; ii < chanNum; ii++)
                {
                    //从本通道的参数起查找，注册包、心跳包、数据转换、WEBSOCKET参数取本通道的
                    T = T0.Substring(Math.Max(0, T0.IndexOf("通道" + (ii + 1).ToString() + "工作模式=")));

                    #region   通道参数导入
                    // Two single digits: the work mode and the deputy enable flag.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"工作模式=(\d),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboWorkMode = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        chnOP[ii].CboDeputyEn = Convert.ToInt32(m.Groups[2].Value);
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 工作模式读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The target server spans two lines: the type digit and the port after the
                    // key, then the host alone on the next line. Example: 通道1目标服务器=0,8080 followed
                    // by a line holding host gives CboIsUdp 0, TxtTcpPort 8080 and TxtTcpIp host.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"目标服务器=(\d),(\d*)\r\n([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboIsUdp = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        chnOP[ii].TxtTcpPort = m.Groups[2].Value;
                        chnOP[ii].TxtTcpIp = m.Groups[3].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 目标服务器读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The backup server uses the opposite order: the address follows the type
                    // digit on the key's line and the port sits alone on the next line. The
                    // exporter writes Txt2TcpIp and Txt2TcpPort in this order.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"备用服务器参数=(\d),([^\r\n]*)\r\n([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].Cbo2IsUdp = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[ii].Txt2TcpIp = m.Groups[2].Value;
                        chnOP[ii].Txt2TcpPort = m.Groups[3].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 备用服务器参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The MQTT host sits alone on the key's line. Port, user name, password and
                    // client id follow, comma-separated, on the next line.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"MQTT连接参数=([^\r\n]*)\r\n([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtMqttIp = m.Groups[1].Value;
                        chnOP[ii].TxtMqttPort = m.Groups[2].Value;
                        chnOP[ii].TxtMqttUName = m.Groups[3].Value;
                        chnOP[ii].TxtMqttUPwd = m.Groups[4].Value;
                        chnOP[ii].TxtMqttClient = m.Groups[5].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " MQTT连接参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Two text fields. The greedy first group makes the split fall at the last
                    // comma, so a,b,c gives TxtDtuId a,b and TxtDtuPwd c.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"云参数=([^\r\n]*),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtDtuId = m.Groups[1].Value;
                        chnOP[ii].TxtDtuPwd = m.Groups[2].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 云参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Text and single-digit fields alternate: method digit, URL, two flag digits,
                    // then the header text as the rest of the line.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"HTTP参数=(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboIsGet = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[ii].TxtHttpUrl = m.Groups[2].Value;
                        chnOP[ii].CboIsReturnHead = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].CboIsKeepLink = Convert.ToInt32(m.Groups[4].Value);
                        chnOP[ii].TxtHttpHead = m.Groups[5].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " HTTP参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // This cloud direct-connect block has four comma-separated text fields and a
                    // server-mode digit on the key's line. The address follows on the next line
                    // and a digit-only port on the line after that.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"阿里云直连=([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtAlyProductKey = m.Groups[1].Value;
                        chnOP[ii].TxtAlyDeviceSecret = m.Groups[2].Value;
                        chnOP[ii].TxtAlyDeviceName = m.Groups[3].Value;
                        chnOP[ii].TxtAlyRegionId = m.Groups[4].Value;
                        chnOP[ii].CboAlyServerMode = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[ii].TxtAlyIp = m.Groups[6].Value;
                        chnOP[ii].TxtAlyPort = m.Groups[7].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 阿里云直连读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The same three-line layout as the previous block, with three text fields
                    // before the server-mode digit.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"ONENET直连=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtOneNetUName = m.Groups[1].Value;
                        chnOP[ii].TxtOneNetClientId = m.Groups[2].Value;
                        chnOP[ii].TxtOneNetProductKey = m.Groups[3].Value;
                        chnOP[ii].CboOneNetServerMode = Convert.ToInt32(m.Groups[4].Value);
                        chnOP[ii].TxtOneNetIp = m.Groups[5].Value;
                        chnOP[ii].TxtOneNetPort = m.Groups[6].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " ONENET直连读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Five flag/topic pairs. Pair i fills CboSub[i] and TxtSTopic[i] from groups
                    // 2i+1 and 2i+2; for example, pair 4 comes from groups 9 and 10.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"订阅参数=(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboSub[0] = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[ii].TxtSTopic[0] = m.Groups[2].Value;
                        chnOP[ii].CboSub[1] = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].TxtSTopic[1] = m.Groups[4].Value;
                        chnOP[ii].CboSub[2] = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[ii].TxtSTopic[2] = m.Groups[6].Value;
                        chnOP[ii].CboSub[3] = Convert.ToInt32(m.Groups[7].Value);
                        chnOP[ii].TxtSTopic[3] = m.Groups[8].Value;
                        chnOP[ii].CboSub[4] = Convert.ToInt32(m.Groups[9].Value);
                        chnOP[ii].TxtSTopic[4] = m.Groups[10].Value;
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 订阅参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Four flag/text pairs. The first two fill CboPub and TxtPTopic, the last two
                    // fill CboPubDivision and TxtPubDivisionStr, in the order the exporter writes
                    // them.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"推送参数=(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboPub[0] = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[ii].TxtPTopic[0] = m.Groups[2].Value;
                        chnOP[ii].CboPub[1] = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].TxtPTopic[1] = m.Groups[4].Value;

                        chnOP[ii].CboPubDivision[0] = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[ii].TxtPubDivisionStr[0] = m.Groups[6].Value;
                        chnOP[ii].CboPubDivision[1] = Convert.ToInt32(m.Groups[7].Value);
                        chnOP[ii].TxtPubDivisionStr[1] = m.Groups[8].Value;

                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 推送参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The heartbeat interval text comes first and may hold anything but a line
                    // break. The three flags after it are single digits.
                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"协议参数=([^\r\n]*),(\d),(\d),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtMqttHeart = m.Groups[1].Value;
                        chnOP[ii].CboCleanssion = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[ii].CboPubRetain = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].CboTopicFilter = Convert.ToInt32(m.Groups[4].Value);
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 协议参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    r = new System.Text.RegularExpressions.Regex(@"通道" + (ii + 1).ToString() + @"遗嘱参数=([^\r\n]*),([^\r\n]*),(\d),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtWillTopic = m.Groups[1].Value;
                        chnOP[ii].TxtWillMessage = m.Groups[2].Value;
                        chnOP[ii].CboWillQos = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].CboWillRetain = Convert.ToInt32(m.Groups[4].Value);
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 遗嘱参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // No channel prefix in this pattern. It matches inside the exporter's 通道N注册包
                    // key and relies on T starting at this channel, so the first hit is this
                    // channel's.
                    r = new System.Text.RegularExpressions.Regex(@"注册包=(\d),(\d),(\d),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboRegistSendMode = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        chnOP[ii].CboRegistInfo = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[ii].CboRegistIsHex = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[ii].TxtRegistData = m.Groups[4].Value;

                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 注册包读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The heartbeat data comes first, then a hex flag digit, then the interval
                    // text as the rest of the line.
                    r = new System.Text.RegularExpressions.Regex(@"心跳包=([^\r\n]*),(\d),([^\r\n]*)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].TxtHeartData = m.Groups[1].Value;
                        chnOP[ii].CboHeartIsHex = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[ii].TxtHeartTime = m.Groups[3].Value;

                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 心跳包读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // Two single digits, looked up without a channel prefix in the same way as
                    // 注册包.
                    r = new System.Text.RegularExpressions.Regex(@"数据转换=(\d),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].CboTcpModbus = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        chnOP[ii].CboServerHex = Convert.ToInt32(m.Groups[2].Value);
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " 数据转换读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // The URL takes everything up to the last comma followed by a digit. The
                    // format flag is that digit.
                    r = new System.Text.RegularExpressions.Regex(@"WEBSOCKET参数=([^\r\n]*),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        chnOP[ii].HTTPURL2 = m.Groups[1].Value;  //     将捕获的到的值放入Groups 数组中
                        chnOP[ii].CboWebFormat = Convert.ToInt32(m.Groups[2].Value);
                    }
                    else
                    {
                        S = "\r\n 通道" + (ii + 1).ToString() + " WEBSOCKET参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    #endregion

                }

                // Reached only after every port and channel block has parsed. Any earlier return
                // or exception skips it.
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception ert)
            {
                // ert.Message is appended directly after the method name. This path returns false
                // just like a missing block.
                printInfo("\r\n ConvertStringToControl" + ert.Message.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit: after success, after each early return false and after the
                // catch. The static isThreadAlive flag, shared by all instances, is cleared in
                // every case.
                isThreadAlive = false;
            }
            return true;
        }
        /// <summary>
        /// 导出参数：按导入（ConvertStringToControl）读取的格式写出当前参数
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs before the dialog and before ConvertControlToString, which builds the text
                // from bOP, cOP and chnOP.
                GetNowParameter(frmIndex);
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "txt files(*.txt)|*.txt|All files(*.*)|*.*";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The file is written with Encoding.Default. Any code that reads it back must
                    // decode with the same encoding for the Chinese keys to match the import
                    // patterns.
                    System.IO.File.WriteAllText(saveFileDialog.FileName, ConvertControlToString(), System.Text.Encoding.Default);
                    MessageBox.Show("导出成功！");
                }
            }
            catch (Exception ex)
            {
                // Exceptions from GetNowParameter, the dialog or the file write end up here and
                // are shown to the user instead of propagating.
                MessageBox.Show("导出失败！" + ex.Message.ToString());
            }
        }

        /// <summary>
        /// Builds the export text in the exact layout ConvertStringToControl parses: global lines,
        /// then cNum port blocks, then chanNum channel blocks, with every line ended by CRLF.
        /// Values are inserted unescaped, and on import commas and line breaks act as field
        /// separators.
        /// </summary>
        private string ConvertControlToString()
        {
            // This first line is what the import checks before it reads anything else.
            string S = "工具名称=LTE-892C-S4\r\n";
            S += "产品信息=" + bOP.TxtDeviceId + "," + bOP.TxtVersion + "," + bOP.TxtIMEI + "," + bOP.TxtICCID + "," + bOP.TxtIMSI + "," + bOP.TxtCSQ + "\r\n";
            S += "网络保活参数=" + bOP.TxtRelinkTime + "," + bOP.TxtDsctime + "," + bOP.TxtPortTime + "," + bOP.TxtAckTime + "," + bOP.TxtRestTime + "\r\n";
            S += "APN参数=" + bOP.TxtApnPoint + "," + bOP.TxtApnAccount + "," + bOP.TxtApnPwd + "," + bOP.CboApnEncryptMOde + "\r\n";
            S += "其它参数=" + bOP.CboCacheSaveMode + "," + bOP.CboChannelProcotol + "," + bOP.CboATReadyReport + "," + bOP.CboConnectReport + "," + bOP.CboRCmdCloudEn + "\r\n";
            for (int i = 0; i < cNum; i++)
            {
                // Port keys are numbered from 1, matching the (iii + 1) the import uses.
                string n = "串口" + (i + 1).ToString();
                S += n + "串口参数=" + cOP[i].CboBaudrate + "," + cOP[i].CboDataLen + "," + cOP[i].CboStopBit + "," + cOP[i].CboParity + "\r\n";
                S += n + "采集设置=" + cOP[i].CboCollectMode + "\r\n";
                S += n + "自定义轮询定时上报=" + cOP[i].TxtPollTime;
                // Always 20 rows, matching the 20 triplets the import regex requires. Each row is
                // an enable flag, text and CRC flag, with the flags written as 1 or 0.
                for (int k = 0; k < 20; k++)
                {
                    S += "\r\n" + (cOP[i].en[k] ? "1" : "0") + "," + cOP[i].str[k] + "," + (cOP[i].crc[k] ? "1" : "0");
                }
                // The CRLF goes before this key because the last row above is left unterminated.
                S += "\r\n" + n + "数据点采集JSON上报=" + cOP[i].CboJsonPacketMode + "," + cOP[i].TxtPubTime + "," + cOP[i].TxtAskInterval + "\r\n";
                //导入按序号读回数据点，写到最后一个使能的数据点为止
                int cnt = 0;
                // cnt ends as the index of the last enabled point plus one, so disabled points
                // before it are written too. Example: only dpA[0] and dpA[4] have CboEn 1, giving
                // cnt 5 and writing points 1 to 5. With no point enabled, cnt is 0 and no point
                // lines follow.
                for (int j = 0; j < 128; j++)
                {
                    if (cOP[i].dpA[j].CboEn == 1) cnt = j + 1;
                }
                S += "数据点使能数量=" + cnt + "\r\n";
                for (int j = 0; j < cnt; j++)
                {
                    DataPointClass_S4 p = cOP[i].dpA[j];
                    string d = "数据点" + (j + 1).ToString();
                    // Each point gets thirteen lines with the same labels and order the import
                    // reads. Each line ends with CRLF, as those patterns require.
                    S += d + "使能数据点=" + p.CboEn + "\r\n" + d + "数据格式=" + p.CboDFormat + "\r\n" + d + "字节顺序=" + p.CboDOrder + "\r\n"
                        + d + "寄存器地址=" + p.TxtRAddr + "\r\n" + d + "数据类型=" + p.CboIsQuoto + "\r\n" + d + "数据倍率=" + p.CboMult + "\r\n"
                        + d + "功能码=" + p.CboFNum + "\r\n" + d + "从站地址=" + p.TxtSAddr + "\r\n" + d + "数据来源=" + p.CboDFrom + "\r\n"
                        + d + "查询超时=" + p.TxtNextDelay + "\r\n" + d + "关键字=" + p.TxtKeyStr + "\r\n" + d + "数据单位=" + p.TxtUinit + "\r\n"
                        + d + "手动输入=" + p.uIputStr + "\r\n";
                }
            }
            // Every channel key here carries the 通道N prefix, including 注册包, 心跳包, 数据转换 and
            // WEBSOCKET参数. The import matches those four without the prefix.
            for (int i = 0; i < chanNum; i++)
            {
                string n = "通道" + (i + 1).ToString();
                uc894C_S4ChannelClass c = chnOP[i];
                S += n + "工作模式=" + c.CboWorkMode + "," + c.CboDeputyEn + "\r\n";
                // Port on the key's line and host on the next, the reverse of the backup server on
                // the following line. The import patterns expect exactly these orders.
                S += n + "目标服务器=" + c.CboIsUdp + "," + c.TxtTcpPort + "\r\n" + c.TxtTcpIp + "\r\n";
                S += n + "备用服务器参数=" + c.Cbo2IsUdp + "," + c.Txt2TcpIp + "\r\n" + c.Txt2TcpPort + "\r\n";
                // The MQTT host alone on the key's line, then port, user, password and client on
                // the next line, as the import pattern splits them.
                S += n + "MQTT连接参数=" + c.TxtMqttIp + "\r\n" + c.TxtMqttPort + "," + c.TxtMqttUName + "," + c.TxtMqttUPwd + "," + c.TxtMqttClient + "\r\n";
                S += n + "云参数=" + c.TxtDtuId + "," + c.TxtDtuPwd + "\r\n";
                S += n + "HTTP参数=" + c.CboIsGet + "," + c.TxtHttpUrl + "," + c.CboIsReturnHead + "," + c.CboIsKeepLink + "," + c.TxtHttpHead + "\r\n";
                // The address and the port each get their own line after the server-mode digit,
                // giving the three-line block the import expects. The next cloud block uses the
                // same layout.
                S += n + "阿里云直连=" + c.TxtAlyProductKey + "," + c.TxtAlyDeviceSecret + "," + c.TxtAlyDeviceName + "," + c.TxtAlyRegionId + "," + c.CboAlyServerMode + "\r\n" + c.TxtAlyIp + "\r\n" + c.TxtAlyPort + "\r\n";
                S += n + "ONENET直连=" + c.TxtOneNetUName + "," + c.TxtOneNetClientId + "," + c.TxtOneNetProductKey + "," + c.CboOneNetServerMode + "\r\n" + c.TxtOneNetIp + "\r\n" + c.TxtOneNetPort + "\r\n";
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
        private void Frm894C_S4_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
    }
}
