/*
 * Reads a configuration text, section by section, into the form's option objects. Device-wide
 * sections go into bOP, per-serial-port sections into cOP, and per-channel sections into chnOP.
 * Each section is found by its Chinese key followed by "=", matched anywhere in the text, and its
 * capture groups are assigned field by field; the per-port and per-channel keys carry a 1-based
 * index right after "=". A tool-name check runs first, and the first section that does not match
 * prints a message through printInfo and returns false. Any exception also ends in false, and
 * isThreadAlive is cleared on every exit.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.Win32;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S2 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns true only when every section was found and converted. On false, a message has
        /// already gone to printInfo. Fields are written straight into bOP, cOP and chnOP as each
        /// section matches, so a false return can leave earlier sections imported and later ones
        /// untouched. Str must use "\r\n" line breaks, because several patterns match "\r\n"
        /// between the lines of one section.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            // The try covers every conversion. A FormatException or OverflowException from
            // Convert.ToInt32, or an index error on cOP, chnOP or dpA, ends in the catch below
            // with false instead of reaching the caller.
            try
            {
                // One Regex/Match pair is reused for every section. A fresh pattern is built each
                // time because the per-port, per-channel and per-data-point keys embed their
                // number.
                System.Text.RegularExpressions.Regex rex;
                System.Text.RegularExpressions.Match mch;

                // Spaces are kept, so an imported value keeps its inner spaces. For example, an APN
                // password "a b" comes back as "a b". The patterns below contain no spaces, as
                // the export writes none around its separators.
                string ttt = Str;

                // Every failure message is built with the word 读取 (read) and shown with it
                // replaced by 导入 (import), so the user sees import wording; messages without 读取
                // pass through unchanged.
                string err = "";

                // [^\r\n]* takes the rest of the line, so the whole value after "工具名称=" is
                // compared, trailing spaces included.
                rex = new System.Text.RegularExpressions.Regex(@"工具名称=([^\r\n]*)");
                mch = rex.Match(ttt);
                if (mch.Success)
                {
                    // Only the first occurrence of the key in the text is used, as with every
                    // section below.
                    string ff = mch.Groups[1].Value;
                    // The comparison is exact and case-sensitive. Any other tool name is rejected
                    // here, before any field is assigned, so nothing changes in that case.
                    if (ff != "LTE-892C_S2/LTE-892D5")
                    {
                        // This message contains no 读取, so the Replace leaves it as written.
                        err = "\r\n 工具错误，请重新选择导入工具";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    // A text with no "工具名称=" key at all is rejected here, again before any field
                    // is touched.
                    err = "\r\n 工具错误";
                    printInfo(err.Replace("读取", "导入"));
                    return false;
                }

                // The first two groups are greedy and may contain commas, so the split is decided
                // from the right: the last four comma-separated fields must be digits, possibly
                // empty. Example: "产品信息=A,B,V1,1,2,3,4" gives device id "A,B", version "V1", and
                // IMEI, ICCID, IMSI and CSQ "1" to "4".
                rex = new System.Text.RegularExpressions.Regex(@"产品信息=([^\r\n]*),([^\r\n]*),(\d*),(\d*),(\d*),(\d*)");
                mch = rex.Match(ttt);
                if (mch.Success)
                {
                    bOP.TxtDeviceId = mch.Groups[1].Value;
                    bOP.TxtVersion = mch.Groups[2].Value;

                    // judgeVersion runs only for a non-empty version, and before the IMEI, ICCID,
                    // IMSI and CSQ fields below are set.
                    if (bOP.TxtVersion != "")
                    {
                        judgeVersion(bOP.TxtVersion);
                    }

                    // \d* allows empty fields, so "产品信息=A,V1,,,," imports empty strings for these
                    // four text fields.
                    bOP.TxtIMEI = mch.Groups[3].Value;
                    bOP.TxtICCID = mch.Groups[4].Value;
                    bOP.TxtIMSI = mch.Groups[5].Value;
                    bOP.TxtCSQ = mch.Groups[6].Value;
                }
                else
                {
                    err = "\r\n 产品信息读取失败";
                    printInfo(err.Replace("读取", "导入"));
                    return false;
                }

                // Five digit-only fields, each of which may be empty and is stored as text without
                // conversion. Example: "网络保活参数=30,,60,10,5" sets the second field to "".
                rex = new System.Text.RegularExpressions.Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*),(\d*)");
                mch = rex.Match(ttt);
                if (mch.Success)
                {
                    bOP.TxtRelinkTime = mch.Groups[1].Value;
                    bOP.TxtDsctime = mch.Groups[2].Value;
                    bOP.TxtPortTime = mch.Groups[3].Value;
                    bOP.TxtAckTime = mch.Groups[4].Value;
                    bOP.TxtRestTime = mch.Groups[5].Value;
                }
                else
                {
                    err = "\r\n 网络保活参数读取失败";
                    printInfo(err.Replace("读取", "导入"));
                    return false;
                }

                // The three text groups are greedy and may hold commas, so the last three commas
                // decide the split and any extra comma stays in the access point field. Example:
                // "APN参数=a,b,c,d,1" gives point "a,b", account "c", password "d" and encryption
                // mode 1.
                rex = new System.Text.RegularExpressions.Regex(@"APN参数=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
                mch = rex.Match(ttt);
                if (mch.Success)
                {
                    bOP.TxtApnPoint = mch.Groups[1].Value;
                    bOP.TxtApnAccount = mch.Groups[2].Value;
                    bOP.TxtApnPwd = mch.Groups[3].Value;
                    // (\d) captures a single digit, so this combo index is 0 to 9 and
                    // Convert.ToInt32 cannot overflow on it.
                    bOP.CboApnEncryptMOde = Convert.ToInt32(mch.Groups[4].Value);
                }
                else
                {
                    err = "\r\n APN参数读取失败";
                    printInfo(err.Replace("读取", "导入"));
                    return false;
                }

                // Each of the five values is exactly one digit and is read as a combo box index.
                rex = new System.Text.RegularExpressions.Regex(@"其它参数=(\d),(\d),(\d),(\d),(\d)");
                mch = rex.Match(ttt);
                if (mch.Success)
                {
                    // Assigned in the order the pattern lists them: cache save mode, channel
                    // protocol, AT ready report, connect report, remote command enable.
                    bOP.CboCacheSaveMode = Convert.ToInt32(mch.Groups[1].Value);
                    bOP.CboChannelProcotol = Convert.ToInt32(mch.Groups[2].Value);
                    bOP.CboATReadyReport = Convert.ToInt32(mch.Groups[3].Value);
                    bOP.CboConnectReport = Convert.ToInt32(mch.Groups[4].Value);
                    bOP.CboRCmdCloudEn = Convert.ToInt32(mch.Groups[5].Value);
                }
                else
                {
                    err = "\r\n 其它参数读取失败";
                    printInfo(err.Replace("读取", "导入"));
                    return false;
                }

                // One pass per serial port, so cOP must hold at least cNum entries. Each port
                // needs its serial, collection, polling and JSON sections, followed by its data
                // point block.
                for (int i = 0; i < cNum; i++)
                {
                    // The port number must be followed by a comma, so port 1 does not match a
                    // "串口参数=10," line: after "1" the pattern needs "," and finds "0".
                    rex = new System.Text.RegularExpressions.Regex(@"串口参数=" + (i + 1).ToString() + @",(\d),(\d),(\d),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        // The four single digits are baud rate, data length, stop bit and parity
                        // indices, in that order.
                        cOP[i].CboBaudrate = Convert.ToInt32(mch.Groups[1].Value);
                        cOP[i].CboDataLen = Convert.ToInt32(mch.Groups[2].Value);
                        cOP[i].CboStopBit = Convert.ToInt32(mch.Groups[3].Value);
                        cOP[i].CboParity = Convert.ToInt32(mch.Groups[4].Value);
                    }
                    else
                    {
                        // The port number goes into the message so the user can tell which port's
                        // section failed.
                        err = "\r\n 串口" + (i + 1).ToString() + " 串口参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Example: "采集设置=2,1" sets port 2's collection mode to index 1.
                    rex = new System.Text.RegularExpressions.Regex(@"采集设置=" + (i + 1).ToString() + @",(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        cOP[i].CboCollectMode = Convert.ToInt32(mch.Groups[1].Value);
                    }
                    else
                    {
                        err = "\r\n 串口" + (i + 1).ToString() + " 采集设置读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The section is a key line "key=port,pollTime" followed by exactly 20 lines
                    // of "enable,command,crc", all joined by \r\n; fewer lines means no match.
                    // That gives 1 + 20 × 3 = 61 groups. The middle field of each line is greedy,
                    // so a command containing commas still splits at the last comma before the
                    // final digit.
                    rex = new System.Text.RegularExpressions.Regex(@"自定义轮询定时上报=" + (i + 1).ToString() + @",(\d*)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        // The poll time is digits only and may be empty; it is stored as text.
                        cOP[i].TxtPollTime = mch.Groups[1].Value;
                        // Entry k (0 to 19) reads its enable flag, command text and CRC flag from
                        // groups 3k+2, 3k+3 and 3k+4: groups 2, 3, 4 for k = 0 and groups 59, 60,
                        // 61 for k = 19. A flag is true only for the exact text "1".
                        cOP[i].en[0] = mch.Groups[2].Value == "1";
                        // en, str and crc stay index-aligned per entry, so each of these arrays on
                        // cOP[i] must hold at least 20 slots.
                        cOP[i].str[0] = mch.Groups[3].Value;
                        cOP[i].crc[0] = mch.Groups[4].Value == "1";
                        cOP[i].en[1] = mch.Groups[5].Value == "1";
                        cOP[i].str[1] = mch.Groups[6].Value;
                        cOP[i].crc[1] = mch.Groups[7].Value == "1";
                        cOP[i].en[2] = mch.Groups[8].Value == "1";
                        cOP[i].str[2] = mch.Groups[9].Value;
                        cOP[i].crc[2] = mch.Groups[10].Value == "1";
                        cOP[i].en[3] = mch.Groups[11].Value == "1";
                        cOP[i].str[3] = mch.Groups[12].Value;
                        cOP[i].crc[3] = mch.Groups[13].Value == "1";
                        cOP[i].en[4] = mch.Groups[14].Value == "1";
                        cOP[i].str[4] = mch.Groups[15].Value;
                        cOP[i].crc[4] = mch.Groups[16].Value == "1";
                        cOP[i].en[5] = mch.Groups[17].Value == "1";
                        cOP[i].str[5] = mch.Groups[18].Value;
                        cOP[i].crc[5] = mch.Groups[19].Value == "1";
                        cOP[i].en[6] = mch.Groups[20].Value == "1";
                        cOP[i].str[6] = mch.Groups[21].Value;
                        cOP[i].crc[6] = mch.Groups[22].Value == "1";
                        cOP[i].en[7] = mch.Groups[23].Value == "1";
                        cOP[i].str[7] = mch.Groups[24].Value;
                        cOP[i].crc[7] = mch.Groups[25].Value == "1";
                        cOP[i].en[8] = mch.Groups[26].Value == "1";
                        cOP[i].str[8] = mch.Groups[27].Value;
                        cOP[i].crc[8] = mch.Groups[28].Value == "1";
                        cOP[i].en[9] = mch.Groups[29].Value == "1";
                        cOP[i].str[9] = mch.Groups[30].Value;
                        cOP[i].crc[9] = mch.Groups[31].Value == "1";
                        cOP[i].en[10] = mch.Groups[32].Value == "1";
                        cOP[i].str[10] = mch.Groups[33].Value;
                        cOP[i].crc[10] = mch.Groups[34].Value == "1";
                        cOP[i].en[11] = mch.Groups[35].Value == "1";
                        cOP[i].str[11] = mch.Groups[36].Value;
                        cOP[i].crc[11] = mch.Groups[37].Value == "1";
                        cOP[i].en[12] = mch.Groups[38].Value == "1";
                        cOP[i].str[12] = mch.Groups[39].Value;
                        cOP[i].crc[12] = mch.Groups[40].Value == "1";
                        cOP[i].en[13] = mch.Groups[41].Value == "1";
                        cOP[i].str[13] = mch.Groups[42].Value;
                        cOP[i].crc[13] = mch.Groups[43].Value == "1";
                        cOP[i].en[14] = mch.Groups[44].Value == "1";
                        cOP[i].str[14] = mch.Groups[45].Value;
                        cOP[i].crc[14] = mch.Groups[46].Value == "1";
                        cOP[i].en[15] = mch.Groups[47].Value == "1";
                        cOP[i].str[15] = mch.Groups[48].Value;
                        cOP[i].crc[15] = mch.Groups[49].Value == "1";
                        cOP[i].en[16] = mch.Groups[50].Value == "1";
                        cOP[i].str[16] = mch.Groups[51].Value;
                        cOP[i].crc[16] = mch.Groups[52].Value == "1";
                        cOP[i].en[17] = mch.Groups[53].Value == "1";
                        cOP[i].str[17] = mch.Groups[54].Value;
                        cOP[i].crc[17] = mch.Groups[55].Value == "1";
                        cOP[i].en[18] = mch.Groups[56].Value == "1";
                        cOP[i].str[18] = mch.Groups[57].Value;
                        cOP[i].crc[18] = mch.Groups[58].Value == "1";
                        cOP[i].en[19] = mch.Groups[59].Value == "1";
                        cOP[i].str[19] = mch.Groups[60].Value;
                        // The last entry, index 19, ends at group 61, the final group of the
                        // pattern.
                        cOP[i].crc[19] = mch.Groups[61].Value == "1";
                    }
                    else
                    {
                        err = "\r\n 串口" + (i + 1).ToString() + " 自定义轮询定时上报读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // One digit for the packet mode, then two digit-only fields stored as text,
                    // either of which may be empty. Example: "数据点采集JSON上报=1,0,60,5" sets port 1's
                    // mode to 0, publish time to "60" and ask interval to "5".
                    rex = new System.Text.RegularExpressions.Regex(@"数据点采集JSON上报=" + (i + 1).ToString() + @",(\d),(\d*),(\d*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        cOP[i].CboJsonPacketMode = Convert.ToInt32(mch.Groups[1].Value);
                        cOP[i].TxtPubTime = mch.Groups[2].Value;
                        cOP[i].TxtAskInterval = mch.Groups[3].Value;
                    }
                    else
                    {
                        err = "\r\n 串口" + (i + 1).ToString() + " 数据点采集JSON上报读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Number of numbered data point entries to read. The loop below writes dpA[0]
                    // to dpA[dpNumbers - 1], so dpA must hold that many entries.
                    int dpNumbers = 0;

                    // (\d+) needs at least one digit. A count beyond Int32.MaxValue makes
                    // Convert.ToInt32 throw OverflowException, which reaches the catch and returns
                    // false.
                    rex = new System.Text.RegularExpressions.Regex(@"数据点使能数量=(\d+)");
                    mch = rex.Match(ttt);
                    if (mch.Groups.Count == 2)
                    {
                        dpNumbers = Convert.ToInt32(mch.Groups[1].Value);
                    }
                    else
                    {
                        err = "\r\n 数据点使能数量 读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Data point numbers in the keys are 1-based while dpA is 0-based, so "数据点3…"
                    // lines go to dpA[2].
                    for (int dp = 0; dp < dpNumbers; dp++)
                    {
                        // Each data point line must end with \r\n. The label follows the number
                        // directly, so "数据点1使能数据点=" does not match a "数据点10使能数据点=" line: after "1"
                        // the pattern needs "使" and finds "0".
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"使能数据点=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboEn = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            break;
                        }

                        // This and the other (\d+) fields of a data point are combo indices of one
                        // or more digits, so multi-digit values such as 12 are accepted, unlike
                        // the single-digit sections above.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"数据格式=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboDFormat = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "数据格式 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"字节顺序=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboDOrder = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "字节顺序 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // (.*) takes the rest of the line as text. "." stops at \n, and
                        // backtracking leaves the trailing \r\n to the pattern, so the value is
                        // one line without its line break. An empty address line imports an empty
                        // string.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"寄存器地址=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            // Group values are already strings; ToString returns the same text.
                            cOP[i].dpA[dp].TxtRAddr = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "寄存器地址 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // The data type index is stored in CboIsQuoto.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"数据类型=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboIsQuoto = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "数据类型 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"数据倍率=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboMult = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "数据倍率 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // The function code is read as a combo index, not as the raw numeric code.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"功能码=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboFNum = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "功能码 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // The slave address is kept as free text, like the register address, with
                        // no numeric conversion.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"从站地址=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].TxtSAddr = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "从站地址 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"数据来源=(\d+)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].CboDFrom = Convert.ToInt32(mch.Groups[1].Value);
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "数据来源 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // The query timeout is also text to the end of the line, so non-numeric
                        // content is imported without complaint.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"查询超时=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].TxtNextDelay = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "查询超时 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        // Keyword, unit and manual input are free text read the same way: the
                        // whole line after "=", spaces included.
                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"关键字=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].TxtKeyStr = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "关键字 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"数据单位=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].TxtUinit = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "数据单位 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }

                        rex = new System.Text.RegularExpressions.Regex(@"数据点" + (dp + 1).ToString() + @"手动输入=(.*)\r\n");
                        mch = rex.Match(ttt);
                        if (mch.Groups.Count == 2)
                        {
                            cOP[i].dpA[dp].uIputStr = mch.Groups[1].Value.ToString();
                        }
                        else
                        {
                            err = "\r\n 数据点" + (dp + 1).ToString() + "手动输入 读取失败";
                            printInfo(err.Replace("读取", "导入"));
                            return false;
                        }
                    }
                }

                // One pass per channel, so chnOP must hold at least chanNum entries. Channel keys
                // follow the same rule as port keys: the 1-based number right after "=", then a
                // comma.
                for (int i = 0; i < chanNum; i++)
                {
                    // Three single-digit combo indices: work mode, deputy enable and SSL.
                    rex = new System.Text.RegularExpressions.Regex(@"工作模式=" + (i + 1).ToString() + @",(\d),(\d),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboWorkMode = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].CboDeputyEn = Convert.ToInt32(mch.Groups[2].Value);
                        chnOP[i].CboSSL = Convert.ToInt32(mch.Groups[3].Value);
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 工作模式读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The UDP flag and port are on the key line, and the whole next line is the
                    // server text. The port may be empty. Example: a key line "目标服务器=1,1,8080"
                    // sets channel 1's CboIsUdp to 1 and its port to "8080", and the following
                    // line goes to TxtTcpIp.
                    rex = new System.Text.RegularExpressions.Regex(@"目标服务器=" + (i + 1).ToString() + @",(\d),(\d*)\r\n([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboIsUdp = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].TxtTcpPort = mch.Groups[2].Value;
                        chnOP[i].TxtTcpIp = mch.Groups[3].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 目标服务器读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // A two-line section: the UDP flag and one text field on the key line, then a
                    // second text field that takes the whole next line.
                    rex = new System.Text.RegularExpressions.Regex(@"备用服务器参数=" + (i + 1).ToString() + @",(\d),([^\r\n]*)\r\n([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].Cbo2IsUdp = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].Txt2TcpPort = mch.Groups[3].Value;
                        chnOP[i].Txt2TcpIp = mch.Groups[2].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 备用服务器参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The first group takes the rest of the key line. Every group on the next line
                    // is greedy, so that line is split at its last three commas into port, user
                    // name, password and client id. "MQTT连接参数=N," also occurs inside
                    // "备用MQTT连接参数=N,", and Match returns the first occurrence, so the primary
                    // section must come before the backup one in the text.
                    rex = new System.Text.RegularExpressions.Regex(@"MQTT连接参数=" + (i + 1).ToString() + @",([^\r\n]*)\r\n([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtMqttIp = mch.Groups[1].Value;
                        chnOP[i].TxtMqttPort = mch.Groups[2].Value;
                        chnOP[i].TxtMqttUName = mch.Groups[3].Value;
                        chnOP[i].TxtMqttUPwd = mch.Groups[4].Value;
                        chnOP[i].TxtMqttClient = mch.Groups[5].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " MQTT连接参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The same two-line layout as the primary MQTT section, written to the deputy
                    // fields.
                    rex = new System.Text.RegularExpressions.Regex(@"备用MQTT连接参数=" + (i + 1).ToString() + @",([^\r\n]*)\r\n([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtDeputyMqttIp = mch.Groups[1].Value;
                        chnOP[i].TxtDeputyMqttPort = mch.Groups[2].Value;
                        chnOP[i].TxtDeputyMqttUName = mch.Groups[3].Value;
                        chnOP[i].TxtDeputyMqttUPwd = mch.Groups[4].Value;
                        chnOP[i].TxtDeputyMqttClientId = mch.Groups[5].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 备用MQTT连接参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Two comma-separated text fields. The first is greedy, so if there is more
                    // than one comma, the last comma splits them.
                    rex = new System.Text.RegularExpressions.Regex(@"云参数=" + (i + 1).ToString() + @",([^\r\n]*),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtDtuId = mch.Groups[1].Value;
                        chnOP[i].TxtDtuPwd = mch.Groups[2].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 云参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Digits and text alternate: GET flag, URL, return-head flag, keep-link flag,
                    // then the header text to the end of the line.
                    rex = new System.Text.RegularExpressions.Regex(@"HTTP参数=" + (i + 1).ToString() + @",(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboIsGet = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].TxtHttpUrl = mch.Groups[2].Value;
                        chnOP[i].CboIsReturnHead = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].CboIsKeepLink = Convert.ToInt32(mch.Groups[4].Value);
                        chnOP[i].TxtHttpHead = mch.Groups[5].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " HTTP参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Three lines: the key line holds product key, secret, device name, region and
                    // a one-digit server mode; the next line is the IP text; the third line is the
                    // port, digits only and possibly empty.
                    rex = new System.Text.RegularExpressions.Regex(@"阿里云直连=" + (i + 1).ToString() + @",([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtAlyProductKey = mch.Groups[1].Value;
                        chnOP[i].TxtAlyDeviceSecret = mch.Groups[2].Value;
                        chnOP[i].TxtAlyDeviceName = mch.Groups[3].Value;
                        chnOP[i].TxtAlyRegionId = mch.Groups[4].Value;
                        chnOP[i].CboAlyServerMode = Convert.ToInt32(mch.Groups[5].Value);
                        chnOP[i].TxtAlyIp = mch.Groups[6].Value;
                        chnOP[i].TxtAlyPort = mch.Groups[7].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 阿里云直连读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The same three-line layout as the 阿里云直连 section, with one text field fewer
                    // on the key line.
                    rex = new System.Text.RegularExpressions.Regex(@"ONENET直连=" + (i + 1).ToString() + @",([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtOneNetUName = mch.Groups[1].Value;
                        chnOP[i].TxtOneNetClientId = mch.Groups[2].Value;
                        chnOP[i].TxtOneNetProductKey = mch.Groups[3].Value;
                        chnOP[i].CboOneNetServerMode = Convert.ToInt32(mch.Groups[4].Value);
                        chnOP[i].TxtOneNetIp = mch.Groups[5].Value;
                        chnOP[i].TxtOneNetPort = mch.Groups[6].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " ONENET直连读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Five pairs of a one-digit flag and a topic. Pair k fills CboSub[k] and
                    // TxtSTopic[k] from groups 2k+1 and 2k+2, so both arrays need at least 5
                    // slots.
                    rex = new System.Text.RegularExpressions.Regex(@"订阅参数=" + (i + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboSub[0] = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].TxtSTopic[0] = mch.Groups[2].Value;
                        chnOP[i].CboSub[1] = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].TxtSTopic[1] = mch.Groups[4].Value;
                        chnOP[i].CboSub[2] = Convert.ToInt32(mch.Groups[5].Value);
                        chnOP[i].TxtSTopic[2] = mch.Groups[6].Value;
                        chnOP[i].CboSub[3] = Convert.ToInt32(mch.Groups[7].Value);
                        chnOP[i].TxtSTopic[3] = mch.Groups[8].Value;
                        chnOP[i].CboSub[4] = Convert.ToInt32(mch.Groups[9].Value);
                        chnOP[i].TxtSTopic[4] = mch.Groups[10].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 订阅参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Four pairs: the first two fill publish slots 0 and 1, and the last two fill
                    // division slots 0 and 1. Groups 1 to 8 alternate between a digit and text.
                    rex = new System.Text.RegularExpressions.Regex(@"推送参数=" + (i + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboPub[0] = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].TxtPTopic[0] = mch.Groups[2].Value;
                        chnOP[i].CboPub[1] = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].TxtPTopic[1] = mch.Groups[4].Value;
                        chnOP[i].CboPubDivision[0] = Convert.ToInt32(mch.Groups[5].Value);
                        chnOP[i].TxtPubDivisionStr[0] = mch.Groups[6].Value;
                        chnOP[i].CboPubDivision[1] = Convert.ToInt32(mch.Groups[7].Value);
                        chnOP[i].TxtPubDivisionStr[1] = mch.Groups[8].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 推送参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // The heartbeat text comes first and is greedy. The three single digits at the
                    // end are the clean session, retain and topic filter indices.
                    rex = new System.Text.RegularExpressions.Regex(@"协议参数=" + (i + 1).ToString() + @",([^\r\n]*),(\d),(\d),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtMqttHeart = mch.Groups[1].Value;
                        chnOP[i].CboCleanssion = Convert.ToInt32(mch.Groups[2].Value);
                        chnOP[i].CboPubRetain = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].CboTopicFilter = Convert.ToInt32(mch.Groups[4].Value);
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 协议参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Topic and message are greedy text fields followed by a one-digit QoS and a
                    // one-digit retain flag.
                    rex = new System.Text.RegularExpressions.Regex(@"遗嘱参数=" + (i + 1).ToString() + @",([^\r\n]*),([^\r\n]*),(\d),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtWillTopic = mch.Groups[1].Value;
                        chnOP[i].TxtWillMessage = mch.Groups[2].Value;
                        chnOP[i].CboWillQos = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].CboWillRetain = Convert.ToInt32(mch.Groups[4].Value);
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 遗嘱参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Three single digits (send mode, info and hex flag), then the registration
                    // data as text to the end of the line.
                    rex = new System.Text.RegularExpressions.Regex(@"注册包=" + (i + 1).ToString() + @",(\d),(\d),(\d),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboRegistSendMode = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].CboRegistInfo = Convert.ToInt32(mch.Groups[2].Value);
                        chnOP[i].CboRegistIsHex = Convert.ToInt32(mch.Groups[3].Value);
                        chnOP[i].TxtRegistData = mch.Groups[4].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 注册包读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Heartbeat data text, a one-digit hex flag, then the heartbeat time as text
                    // to the end of the line.
                    rex = new System.Text.RegularExpressions.Regex(@"心跳包=" + (i + 1).ToString() + @",([^\r\n]*),(\d),([^\r\n]*)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].TxtHeartData = mch.Groups[1].Value;
                        chnOP[i].CboHeartIsHex = Convert.ToInt32(mch.Groups[2].Value);
                        chnOP[i].TxtHeartTime = mch.Groups[3].Value;
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 心跳包读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // Two single-digit combo indices: TCP/Modbus conversion and server hex mode.
                    rex = new System.Text.RegularExpressions.Regex(@"数据转换=" + (i + 1).ToString() + @",(\d),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].CboTcpModbus = Convert.ToInt32(mch.Groups[1].Value);
                        chnOP[i].CboServerHex = Convert.ToInt32(mch.Groups[2].Value);
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " 数据转换读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                    // URL text, then one digit for the frame format.
                    rex = new System.Text.RegularExpressions.Regex(@"WEBSOCKET参数=" + (i + 1).ToString() + @",([^\r\n]*),(\d)");
                    mch = rex.Match(ttt);
                    if (mch.Success)
                    {
                        chnOP[i].HTTPURL2 = mch.Groups[1].Value;
                        chnOP[i].CboWebFormat = Convert.ToInt32(mch.Groups[2].Value);
                    }
                    else
                    {
                        err = "\r\n 通道" + (i + 1).ToString() + " WEBSOCKET参数读取失败";
                        printInfo(err.Replace("读取", "导入"));
                        return false;
                    }

                }

                // Called only after every section has been written, so a failed import never
                // reaches this call.
                JustRefreshFrm894D(frmIndex);

            }
            catch (Exception ex)
            {
                // The exception message is appended directly after the method name, with no
                // separator.
                printInfo("\r\n ConvertStringToControl" + ex.Message.ToString());
                return false;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the try and the catch
                // path, so isThreadAlive is cleared whether or not the import succeeded.
                isThreadAlive = false;
            }
            // Reached only when the try block ran to its end without returning.
            return true;
        }
    }
}
