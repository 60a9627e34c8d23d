/*
 * Loads a device-configuration text into the form's option objects in three stages: global
 * sections into bOP, then one pass per serial port (cNum of them) into cOP and its data points,
 * then one pass per channel (chanNum of them) into chnOP. Each section is found by its own regular
 * expression, so the order of lines in the text does not matter, only the fixed order of checks.
 * Port and channel passes search a substring of the untouched copy T0 that starts at their own
 * section. The form is redrawn through JustRefreshFrm894D only after every section matched, and
 * isThreadAlive is cleared on every exit.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net.Sockets;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4 : Form
    {
        /// <summary>
        /// Parses an exported settings text into the in-memory option objects bOP, cOP[] and
        /// chnOP[], then refreshes the form. Sections are checked in a fixed order and the first
        /// one that fails to match prints a message and returns false, so any fields assigned
        /// before that point keep their new values while later ones keep their old values. An
        /// exception is printed, and the method then returns false.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            // Any exception thrown below, for example from Convert.ToInt32 or an index outside
            // cOP, dpA or chnOP, lands in the catch, and the method then returns false because
            // the import stopped partway.
            try
            {

                // RegularExpressions

                System.Text.RegularExpressions.Regex r;
                System.Text.RegularExpressions.Match m;
                // Spaces are kept, so text values such as URLs, topics, passwords or heartbeat
                // data keep theirs. No pattern below allows for spaces around "=" or ",", which
                // the export never writes.
                string T = Str;
                // S holds the message for a failed section. Each message goes through Replace
                // before printInfo, so wording built with 读取 is printed with 导入 in its place. The
                // two tool-name messages contain no 读取 and print as written.
                string S = "";

                r = new System.Text.RegularExpressions.Regex(@"工具名称=([^\r\n]*)");  //    define regular expression
                // Regex.Match scans the whole text and returns the first hit, so the key may sit
                // anywhere, and any later 工具名称 line is ignored.
                m = r.Match(T);
                if (m.Success)
                {
                    string cc = m.Groups[1].Value;
                    // The comparison is exact and case-sensitive, so trailing spaces after the
                    // name or another tool's export stop the import here, before any field is
                    // touched.
                    if (cc != "LTE-894D_S4")
                    {
                        S = "\r\n 工具错误，请重新选择导入工具";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    // Reached when no 工具名称 line exists at all; as with a mismatch, nothing has
                    // been assigned yet.
                    S = "\r\n 工具错误";
                    printInfo(S.Replace("读取", "导入"));
                    return false;
                }


                // The two text groups are greedy and the four digit groups may be empty, so the
                // line needs five commas after the key. Example: 产品信息=A,B,1,2,3,4 gives device ID
                // A, version B, then 1, 2, 3 and 4. With a comma inside the version, the part
                // before that comma would end up in the device ID, because group 1 takes as much
                // as it can.
                r = new System.Text.RegularExpressions.Regex(@"产品信息=([^\r\n]*),([^\r\n]*),(\d*),(\d*),(\d*),(\d*)");  //    define regular expression
                m = r.Match(T);
                if (m.Success)
                {
                    // The six values are stored as captured strings; the four digit fields may be
                    // empty and no length is checked.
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


                // Each field must be only digits or empty. A letter where a digit run is expected
                // stops the next comma from matching, and the section fails. All five values are
                // kept as strings.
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

                // The last group is a single digit, so Convert.ToInt32 cannot throw here, and
                // because nothing anchors the end, a mode written as 12 is read as 1. Example:
                // APN参数=apn,user,pwd,1 gives apn, user, pwd and mode 1.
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



                // Five single digits 0 to 9, so each conversion succeeds. A two-digit value in any
                // but the last field pushes the next comma out of place, and the section fails.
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

                // T0 keeps the full text while T is reassigned for each port and each channel.
                // Each reassignment starts from T0, so an earlier narrowing never shrinks a later
                // search.
                string T0 = T;
                // Port iii uses keys numbered iii+1, so iii = 0 reads the 串口1 keys. A cNum larger
                // than cOP throws IndexOutOfRangeException, which the catch handles.
                for (int iii = 0; iii < cNum; iii++)
                {
                    //从本串口的参数起查找，数据点取本串口的
                    T = T0.Substring(Math.Max(0, T0.IndexOf("串口" + (iii + 1).ToString() + "串口参数=")));

                    #region   
                    // When this port's section is missing, IndexOf returns -1 and Math.Max turns
                    // it into 0, so T becomes the whole text. Example: port 2's key at index 500
                    // gives T = T0.Substring(500). The port-numbered patterns find their own lines
                    // either way; only the unnumbered data-point keys depend on where T starts.
                    // The four values are single digits, so each conversion succeeds.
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
                        // With iii = 1 the message names 串口2, matching the 1-based keys.
                        S = "\r\n 串口" + (iii + 1).ToString() + " 串口参数读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }

                    // A missing line here fails the whole import even though this port's serial
                    // settings above are already stored.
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

                    // The key line holds the poll time, followed by exactly 20 CRLF-separated rows
                    // of enable, command and crc. A missing row, a blank line in between or
                    // LF-only line endings make the match fail. In each row the command group is
                    // greedy and the row must end in a comma and one digit, so a comma inside the
                    // command text stays in the command.
                    r = new System.Text.RegularExpressions.Regex(@"串口" + (iii + 1).ToString() + @"自定义轮询定时上报=(\d*)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)");  //    define regular expression
                    m = r.Match(T);
                    if (m.Success)
                    {
                        // The poll time may be empty because \d* can match nothing. Row k
                        // (0-based) maps to groups 3k+2, 3k+3 and 3k+4; row 19 uses groups 59, 60
                        // and 61.
                        cOP[iii].TxtPollTime = m.Groups[1].Value;  //     将捕获的到的值放入Groups 数组中
                        // The ternary and comparison reduce to a check for exactly "1": 1 gives
                        // true and any other digit gives false. The crc flags below work the same
                        // way.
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


                    // One mode digit followed by two digit runs that may be empty; the runs are
                    // kept as strings.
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


                    // Reset to 0 for each port, so a port whose count is 0 imports no data points.
                    int cCollectCn = 0;

                    // This pattern has no port prefix; T starts at this port's section, so the
                    // first "数据点使能数量" found is this port's.
                    r = new System.Text.RegularExpressions.Regex(@"数据点使能数量=(\d+)");  //    define regular expression
                    m = r.Match(T);
                    // A failed match has only group 0, so a missing line takes the else branch.
                    if (m.Groups.Count == 2)
                    {
                        // \d+ guarantees at least one digit. A value beyond the int range makes
                        // Convert.ToInt32 throw, and a count larger than dpA makes the indexing
                        // below throw; both end in the catch.
                        cCollectCn = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                    }
                    else
                    {
                        S = "\r\n 数据点使能数量 读取失败";
                        printInfo(S.Replace("读取", "导入"));
                        return false;
                    }


                    // A missing enable line ends this loop with break instead of failing, so later
                    // points keep their previous values and the next port is still read. The break
                    // is taken only when no line with that key exists from this port's section to
                    // the end of the text; otherwise a later port's line with the same key is
                    // used. Example: count 5 with no 数据点4使能数据点 line after this port's section
                    // imports points 1 to 3 only.
                    for (int j = 0; j < cCollectCn; j++)
                    {
                        // The data point keys also have no port prefix; each is taken from this
                        // port's section onwards. The trailing \r\n stops "数据点1..."
                        // from matching the start of "数据点10...", because the digits after the key
                        // would have to be followed by CRLF.
                        r = new System.Text.RegularExpressions.Regex(@"数据点" + (j + 1).ToString() + @"使能数据点=(\d+)\r\n");  //    define regular expression
                        m = r.Match(T);
                        // As with the count above, a missing line takes the break below.
                        if (m.Groups.Count == 2)
                        {
                            // Only dpA entries below the count are written; entries past it keep
                            // whatever they held.
                            cOP[iii].dpA[j].CboEn = Convert.ToInt32(m.Groups[1].Value);  //     将捕获的到的值放入Groups 数组中
                        }
                        else
                        {
                            break;
                        }

                        // Unlike the enable line, a missing line for any other data-point field
                        // fails the whole import.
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

                        // Because . matches anything but LF, the greedy group backs off to leave
                        // the CR for the required CRLF. Example: 数据点3寄存器地址=40001 followed by CRLF
                        // gives 40001, and an empty value gives an empty string.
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


                        // The value must be digits running right up to the CRLF, so a trailing
                        // space stops this line from matching.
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

                        // Like the register address, the slave address is free text up to the line
                        // end and is kept as a string without any digit check.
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

                        // The timeout is also free text, so a non-numeric value is accepted and
                        // stored as written.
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

                        // This is the last field read for each point; after it the loop moves on
                        // to the next point number.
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



                // Channel ii uses keys numbered ii+1 and writes chnOP[ii]. T is rebuilt from T0 at
                // this channel's 工作模式 line, or covers the whole text when that line is missing.
                for (int ii = 0; ii < chanNum; ii++)
                {
                    //从本通道的参数起查找，注册包、心跳包、数据转换、WEBSOCKET参数取本通道的
                    T = T0.Substring(Math.Max(0, T0.IndexOf("通道" + (ii + 1).ToString() + "工作模式=")));

                    #region   通道参数导入
                    // Two single digits: the work mode, then the value for CboDeputyEn.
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
                  

                    // The port is on the key line and the whole next line is taken as the IP text.
                    // Example: 通道1目标服务器=0,5000 followed by a host line gives CboIsUdp 0, port 5000
                    // and that line as the IP. An empty port is accepted.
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


                    // The field order is the reverse of the target server: here the IP text is on
                    // the key line and the port is the whole next line.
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


                    // The host is the rest of the key line. The next line is split at its last
                    // three commas because the earlier groups are greedy, so a comma inside the
                    // user name, password or client ID shifts text into an earlier field.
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

                    // The split falls at the last comma on the line, so a comma in the password
                    // moves the part before it into the DTU ID.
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


                    // The URL group is greedy, so the line is split at its last run of comma,
                    // digit, comma, digit, comma. Example: HTTP参数=0,/api,1,0,Hdr gives 0, /api, 1,
                    // 0 and Hdr. The header keeps the rest of the line.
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

                    // The section spans three lines. The key line holds four text fields and one
                    // mode digit, the next line is the host, and the third line is a digit run for
                    // the port, which may be empty.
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


                    // This uses the same three-line layout as the previous section, with three
                    // text fields before the mode digit.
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

                    // Five pairs of an enable digit and a topic; pair k (0-based) takes groups
                    // 2k+1 and 2k+2. The topic groups are greedy, so a topic containing comma,
                    // digit, comma can shift where the pairs split.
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


                    // Groups 1 to 4 form the two topic pairs, and groups 5 to 8 form the two
                    // division pairs stored in CboPubDivision and TxtPubDivisionStr.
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

                    // The heartbeat text is everything before the last run of comma-separated
                    // single digits, three of them, on the line.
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

                    // Topic and message are split at the comma before the message that precedes
                    // the two final digits, so a comma inside the message moves the text before it
                    // into the topic.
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



                    // The register packet, heartbeat, data conversion and WebSocket patterns have
                    // no channel prefix; each is taken from this channel's section onwards.
                    r = new System.Text.RegularExpressions.Regex(@"注册包=(\d),(\d),(\d),([^\r\n]*)");  //    define regular expression
                    // If this channel's section has no 注册包 line, the first one after it, which
                    // belongs to a later channel, is used instead.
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




                    // The data is everything before the last comma, digit, comma run on the line,
                    // and the time is the rest. Example: 心跳包=AA,1,60 gives AA, hex flag 1 and 60.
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

                    // Two single digits; a value of 10 or more does not match.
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

                    // The URL is everything before the last comma that is followed by a digit.
                    // Example: WEBSOCKET参数=<url>,1 gives the URL text and format 1.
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

                // This runs only after every port and channel matched. If it throws, the catch
                // prints the error and false is returned, even though all fields were already
                // updated.
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception ert)
            {
                // The printed text is the method name followed directly by the exception message,
                // with no separator between them.
                printInfo("\r\n ConvertStringToControl" + ert.Message.ToString());
                return false;
            }
            finally
            {
                // The finally block also runs for each early return false inside the try, so
                // isThreadAlive is cleared on every path out of this method.
                isThreadAlive = false;
            }
            // This line is reached only after a full import. Every section failure and every
            // exception returns false earlier.
            return true;
        }

    }
}
