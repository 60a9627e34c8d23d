/*
 * Reads an exported settings text back into the form's parameter objects by running one regular
 * expression per labelled section over the whole text. Each pattern searches the full string from
 * the start, so sections may appear in any order, except where one label is contained inside
 * another. The sections are read in a fixed order: the tool name check, then device-wide sections
 * into bOP, then an optional certificate section, then per-serial-port sections into cOP, then
 * per-channel sections into chnOP. The port and channel counts come from cNum and chanNum, and the
 * number of data points comes from a count line in the text itself.
 */
using System;
using System.IO.Ports;
using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {

        /// <summary>
        /// Parses an exported settings text into the bOP, cOP and chnOP settings objects, then
        /// refreshes the form. Each section is matched by a fixed Chinese label followed by "=",
        /// and the first missing or malformed section prints a message and returns false, leaving
        /// every setting assigned before it already overwritten. An exception is caught and
        /// printed, and the method returns false in that case. isThreadAlive is always cleared
        /// on exit, whichever path is taken.
        /// </summary>
        private bool ConvertStringToControl(string Str)
        {
            // Exceptions from Convert.ToInt32 on an oversized number, or from an index past the
            // end of cOP, chnOP or a per-point array, all land in the catch below.
            try
            {
                // A single Regex and Match pair is reused for every section. Each section
                // overwrites both before it reads any groups, so no state carries over from one
                // section to the next.
                Regex rx;
                Match m;

                // Spaces are kept, so values such as topics, URLs, passwords or manual input
                // strings keep their inner spaces on import. Several patterns below rely on the
                // \r\n separators.
                string str = Str;
                // Err holds only the most recent message. Every failure branch sets it, prints it
                // and returns at once.
                string Err = "";

                // The group takes the rest of the line. [^\r\n] stops before the CR of a CRLF
                // ending, so the captured value holds no line-break characters.
                rx = new Regex(@"工具名称=([^\r\n]*)");

                m = rx.Match(str);

                if (m.Success)
                {
                    string ty = m.Groups[1].Value;
                    // This is an exact, case-sensitive comparison. Because spaces are kept, a
                    // trailing space after the name fails the check just as a different name does.
                    if (ty != "LTE-892C-S3")
                    {
                        Err = "\r\n 工具错误，请重新选择导入工具";
                        // The Replace turns the read-failure wording 读取 into the import wording
                        // 导入. These two tool messages contain no 读取, so they print unchanged.
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }
                }
                else
                {
                    // This branch is taken when the label line is missing altogether. The branch
                    // above is taken when the label is present but names a different tool.
                    Err = "\r\n 工具错误";
                    printInfo(Err.Replace("读取", "导入"));
                    return false;
                }

                // The first two fields take any text and the last four take digits only. For
                // example, "产品信息=ID1,V2.0,861234,8986,4600,25" gives device id "ID1", version
                // "V2.0", IMEI "861234", ICCID "8986", IMSI "4600" and CSQ "25". Because the first
                // group is greedy, any extra commas end up in the device id.
                rx = new Regex(@"产品信息=([^\r\n]*),([^\r\n]*),(\d*),(\d*),(\d*),(\d*)");

                m = rx.Match(str);

                if (m.Success)
                {
                    bOP.TxtDeviceId = m.Groups[1].Value;
                    bOP.TxtVersion = m.Groups[2].Value;

                    // judgeVersion runs as soon as a non-empty version is read. So it has already
                    // run by the time the HaveSSL test below reads that flag.
                    if (bOP.TxtVersion != "")
                        judgeVersion(bOP.TxtVersion);

                    // A (\d*) group can match nothing, so "…,,…" in the text stores an empty
                    // string rather than failing the section.
                    bOP.TxtIMEI = m.Groups[3].Value;
                    bOP.TxtICCID = m.Groups[4].Value;
                    bOP.TxtIMSI = m.Groups[5].Value;
                    bOP.TxtCSQ = m.Groups[6].Value;
                }
                else
                {
                    Err = "\r\n 产品信息读取失败";
                    printInfo(Err.Replace("读取", "导入"));
                    return false;
                }

                // Each field is zero or more digits and nothing anchors the end. For example,
                // "网络保活参数=30,60,,10,5" stores "30", "60", "", "10" and "5".
                rx = new Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*),(\d*)");

                m = rx.Match(str);

                if (m.Success)
                {
                    bOP.TxtRelinkTime = m.Groups[1].Value;
                    bOP.TxtDsctime = m.Groups[2].Value;
                    bOP.TxtPortTime = m.Groups[3].Value;
                    bOP.TxtAckTime = m.Groups[4].Value;
                    bOP.TxtRestTime = m.Groups[5].Value;
                }
                else
                {
                    Err = "\r\n 网络保活参数读取失败";
                    printInfo(Err.Replace("读取", "导入"));
                    return false;
                }

                // The APN value is the whole rest of the line, commas included.
                rx = new Regex(@"APN参数=([^\r\n]*)");

                m = rx.Match(str);

                if (m.Success)
                {
                    bOP.TxtApnPoint = m.Groups[1].Value;
                }
                else
                {
                    Err = "\r\n APN参数读取失败";
                    printInfo(Err.Replace("读取", "导入"));
                    return false;
                }

                // Each (\d) matches exactly one digit. A value of 10 or more makes the whole
                // section fail with an error, so the Convert calls below always see a single
                // digit.
                rx = new Regex(@"其它参数=(\d),(\d),(\d),(\d),(\d)");

                m = rx.Match(str);

                if (m.Success)
                {
                    bOP.CboCacheSaveMode = Convert.ToInt32(m.Groups[1].Value);
                    bOP.CboChannelProcotol = Convert.ToInt32(m.Groups[2].Value);
                    bOP.CboATReadyReport = Convert.ToInt32(m.Groups[3].Value);
                    bOP.CboConnectReport = Convert.ToInt32(m.Groups[4].Value);
                    bOP.CboRCmdCloudEn = Convert.ToInt32(m.Groups[5].Value);
                }
                else
                {
                    Err = "\r\n 其它参数读取失败";
                    printInfo(Err.Replace("读取", "导入"));
                    return false;
                }

                // The certificate section is required only while HaveSSL is set. Otherwise it is
                // not read, and the certificate fields keep whatever values they held before.
                if (bOP.HaveSSL)
                { 
                    // The channel is one digit. Since the first text group is greedy, commas in
                    // the later values push the split so that the extra text lands in TxtCaCrt.
                    rx = new Regex(@"加密证书=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        bOP.CboCertificateChannel = Convert.ToInt32(m.Groups[1].Value);
                        bOP.TxtCaCrt = m.Groups[2].Value;
                        bOP.TxtClientCrt = m.Groups[3].Value;
                        bOP.TxtClientKeyCrt = m.Groups[4].Value;
                        bOP.TxtClientPwd = m.Groups[5].Value;
                    }
                    else
                    {
                        Err = "\r\n 加密证书读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }
                } 

                // Every serial port from 1 to cNum must have its own 串口参数 line. The comma after
                // the index keeps "串口参数=1," from matching a "串口参数=10," line.
                for (int i = 0; i < cNum; i++)
                {
                    // Example: "串口参数=1,3,1,0,0,50,1024" sets the four combo indexes 3, 1, 0 and 0,
                    // with packet time "50" and length "1024". The four combo fields are single
                    // digits, while the two text fields allow any number of digits, including
                    // none.
                    rx = new Regex(@"串口参数=" + (i + 1).ToString() + @",(\d),(\d),(\d),(\d),(\d*),(\d*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        cOP[i].CboBaudrate = Convert.ToInt32(m.Groups[1].Value);
                        cOP[i].CboDataLen = Convert.ToInt32(m.Groups[2].Value);
                        cOP[i].CboStopBit = Convert.ToInt32(m.Groups[3].Value);
                        cOP[i].CboParity = Convert.ToInt32(m.Groups[4].Value);
                        cOP[i].TxtPacketTime = m.Groups[5].Value;
                        cOP[i].TxtPacketLen = m.Groups[6].Value;
                    }
                    else
                    {
                        Err = "\r\n 串口" + (i + 1).ToString() + " 串口参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // Only the first port (index 0) carries the collection, polling, JSON and
                    // data-point sections. Ports after it get only their 串口参数 line.
                    if (i == 0)
                    {
                        rx = new Regex(@"采集设置=" + (i + 1).ToString() + @",(\d)");

                        m = rx.Match(str);

                        if (m.Success)
                        {
                            cOP[i].CboCollectMode = Convert.ToInt32(m.Groups[1].Value);
                        }
                        else
                        {
                            Err = "\r\n 串口" + (i + 1).ToString() + " 采集设置读取失败";
                            printInfo(Err.Replace("读取", "导入"));
                            return false;
                        }

                        // The block is a label line with the poll time, followed by exactly 20
                        // lines of the form enable,text,crc, separated by CRLF. That gives 61
                        // groups: group 1 is the poll time, and entry k uses groups 2+3k, 3+3k and
                        // 4+3k. In a line such as "1,01 03 00 00,0", the greedy text group backs
                        // off to the last ",digit", so the text may itself contain commas.
                        rx = new Regex(@"自定义轮询定时上报=" + (i + 1).ToString() + @",(\d*)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)\r\n(\d),([^\r\n]*),(\d)");

                        m = rx.Match(str);

                        if (m.Success)
                        {
                            cOP[i].TxtPollTime = m.Groups[1].Value;
                            // Only the digit "1" becomes true. "0" and every other digit become
                            // false, and the same rule holds for every en and crc flag below.
                            cOP[i].en[0] = (m.Groups[2].Value == "1") ? true : false;
                            cOP[i].str[0] = m.Groups[3].Value;
                            cOP[i].crc[0] = (m.Groups[4].Value == "1") ? true : false;
                            cOP[i].en[1] = (m.Groups[5].Value == "1") ? true : false;
                            cOP[i].str[1] = m.Groups[6].Value;
                            cOP[i].crc[1] = (m.Groups[7].Value == "1") ? true : false;
                            cOP[i].en[2] = (m.Groups[8].Value == "1") ? true : false;
                            cOP[i].str[2] = m.Groups[9].Value;
                            cOP[i].crc[2] = (m.Groups[10].Value == "1") ? true : false;
                            cOP[i].en[3] = (m.Groups[11].Value == "1") ? true : false;
                            cOP[i].str[3] = m.Groups[12].Value;
                            cOP[i].crc[3] = (m.Groups[13].Value == "1") ? true : false;
                            cOP[i].en[4] = (m.Groups[14].Value == "1") ? true : false;
                            cOP[i].str[4] = m.Groups[15].Value;
                            cOP[i].crc[4] = (m.Groups[16].Value == "1") ? true : false;
                            cOP[i].en[5] = (m.Groups[17].Value == "1") ? true : false;
                            cOP[i].str[5] = m.Groups[18].Value;
                            cOP[i].crc[5] = (m.Groups[19].Value == "1") ? true : false;
                            cOP[i].en[6] = (m.Groups[20].Value == "1") ? true : false;
                            cOP[i].str[6] = m.Groups[21].Value;
                            cOP[i].crc[6] = (m.Groups[22].Value == "1") ? true : false;
                            cOP[i].en[7] = (m.Groups[23].Value == "1") ? true : false;
                            cOP[i].str[7] = m.Groups[24].Value;
                            cOP[i].crc[7] = (m.Groups[25].Value == "1") ? true : false;
                            cOP[i].en[8] = (m.Groups[26].Value == "1") ? true : false;
                            cOP[i].str[8] = m.Groups[27].Value;
                            cOP[i].crc[8] = (m.Groups[28].Value == "1") ? true : false;
                            cOP[i].en[9] = (m.Groups[29].Value == "1") ? true : false;
                            cOP[i].str[9] = m.Groups[30].Value;
                            cOP[i].crc[9] = (m.Groups[31].Value == "1") ? true : false;
                            cOP[i].en[10] = (m.Groups[32].Value == "1") ? true : false;
                            cOP[i].str[10] = m.Groups[33].Value;
                            cOP[i].crc[10] = (m.Groups[34].Value == "1") ? true : false;
                            cOP[i].en[11] = (m.Groups[35].Value == "1") ? true : false;
                            cOP[i].str[11] = m.Groups[36].Value;
                            cOP[i].crc[11] = (m.Groups[37].Value == "1") ? true : false;
                            cOP[i].en[12] = (m.Groups[38].Value == "1") ? true : false;
                            cOP[i].str[12] = m.Groups[39].Value;
                            cOP[i].crc[12] = (m.Groups[40].Value == "1") ? true : false;
                            cOP[i].en[13] = (m.Groups[41].Value == "1") ? true : false;
                            cOP[i].str[13] = m.Groups[42].Value;
                            cOP[i].crc[13] = (m.Groups[43].Value == "1") ? true : false;
                            cOP[i].en[14] = (m.Groups[44].Value == "1") ? true : false;
                            cOP[i].str[14] = m.Groups[45].Value;
                            cOP[i].crc[14] = (m.Groups[46].Value == "1") ? true : false;
                            cOP[i].en[15] = (m.Groups[47].Value == "1") ? true : false;
                            cOP[i].str[15] = m.Groups[48].Value;
                            cOP[i].crc[15] = (m.Groups[49].Value == "1") ? true : false;
                            cOP[i].en[16] = (m.Groups[50].Value == "1") ? true : false;
                            cOP[i].str[16] = m.Groups[51].Value;
                            cOP[i].crc[16] = (m.Groups[52].Value == "1") ? true : false;
                            cOP[i].en[17] = (m.Groups[53].Value == "1") ? true : false;
                            cOP[i].str[17] = m.Groups[54].Value;
                            cOP[i].crc[17] = (m.Groups[55].Value == "1") ? true : false;
                            cOP[i].en[18] = (m.Groups[56].Value == "1") ? true : false;
                            cOP[i].str[18] = m.Groups[57].Value;
                            cOP[i].crc[18] = (m.Groups[58].Value == "1") ? true : false;
                            cOP[i].en[19] = (m.Groups[59].Value == "1") ? true : false;
                            cOP[i].str[19] = m.Groups[60].Value;
                            cOP[i].crc[19] = (m.Groups[61].Value == "1") ? true : false;
                        }
                        else
                        {
                            Err = "\r\n 串口" + (i + 1).ToString() + " 自定义轮询定时上报读取失败";
                            printInfo(Err.Replace("读取", "导入"));
                            return false;
                        }

                        // The packet mode is one digit, and the two interval fields are optional
                        // digit runs that may be empty.
                        rx = new Regex(@"数据点采集JSON上报=" + (i + 1).ToString() + @",(\d),(\d*),(\d*)");

                        m = rx.Match(str);

                        if (m.Success)
                        {
                            cOP[i].CboJsonPacketMode = Convert.ToInt32(m.Groups[1].Value);
                            cOP[i].TxtPubTime = m.Groups[2].Value;
                            cOP[i].TxtAskInterval = m.Groups[3].Value;
                        }
                        else
                        {
                            Err = "\r\n 串口" + (i + 1).ToString() + " 数据点采集JSON上报读取失败";
                            printInfo(Err.Replace("读取", "导入"));
                            return false;
                        }

                        // enNum starts at 0, so with no count the data-point loop below would not
                        // run. In practice the else branch returns before that can happen.
                        int enNum = 0;
                            // A failed match has only group 0, so a file without this line takes the
                            // else branch below.
                            rx = new Regex(@"数据点使能数量=(\d+)" );
                        m = rx.Match(str);

                        if (m.Groups.Count == 2)
                        
                        {
                             
                            // (\d+) needs at least one digit. A number too large for Int32 throws
                            // here, and the catch turns that into a false return.
                            enNum = Convert.ToInt32(m.Groups[1].Value);
                           
                        }
                        else
                        {
                            
                                Err = "\r\n 数据点使能数量 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                             
                        }
                        // Data points are read by their 1-based number, from 1 to enNum. Each
                        // point must fit in cOP[i].dpA, and a count past its length throws and
                        // ends in the catch.
                        for (int j = 0; j < enNum; j++)
                        {
                               // Every numeric field of a point must be digits followed directly
                               // by CRLF. Text after the digits, or a missing line break, counts
                               // as a missing field.
                               rx = new Regex(@"数据点" + (j + 1).ToString() + @"使能数据点=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboEn  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                // A point with no enable line ends the loop quietly, with no
                                // message and no false return. That point and all later points
                                // keep their earlier values, and the import moves on to the
                                // channels.
                                break;
                            }

                            // Once a point's enable line is found, each of its remaining fields is
                            // required. A missing one aborts the whole import.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"数据格式=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboDFormat  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "数据格式 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"字节顺序=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboDOrder  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "字节顺序 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            // (.*) also matches a CR, but the pattern then backs off so that the
                            // following \r\n can match. The stored address therefore has no line
                            // break, even when it is empty.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"寄存器地址=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].TxtRAddr  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "寄存器地址 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"数据类型=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboIsQuoto  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "数据类型 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            // The multiplier and the other integer fields use (\d+). An empty
                            // value therefore fails here, unlike the free-text fields, which may
                            // be empty.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"数据倍率=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboMult  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "数据倍率 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"功能码=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboFNum  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "功能码 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            // The slave address is kept as raw text, with no digit check.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"从站地址=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].TxtSAddr  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "从站地址 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"数据来源=(\d+)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].CboDFrom  = Convert.ToInt32(m.Groups[1].Value);

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "数据来源 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            // The timeout is stored as text and is not converted to a number.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"查询超时=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].TxtNextDelay  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "查询超时 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"关键字=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].TxtKeyStr  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "关键字 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"数据单位=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].TxtUinit  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "数据单位 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }
                            // Manual input is the last field read for each point. Like every (.*)
                            // field, it needs a CRLF after it, so a file that ends on this line
                            // without a final line break fails here.
                            rx = new Regex(@"数据点" + (j + 1).ToString() + @"手动输入=(.*)\r\n");
                            m = rx.Match(str);

                            if(m.Groups.Count == 2)

                            {
                                cOP[i].dpA[j].uIputStr  = m.Groups[1].Value.ToString();

                            }
                            else
                            {
                                
                                Err = "\r\n 数据点" + (j + 1).ToString() + "手动输入 读取失败";
                                printInfo(Err.Replace("读取", "导入"));
                                return false;

                              
                            }


                            
                        }
                    }
                }

                // Every channel from 1 to chanNum must supply all of the sections below. The first
                // one that is missing or malformed stops the import, leaving the earlier channels
                // already overwritten.
                for (int j = 0; j < chanNum; j++)
                {
                    // The three fields are single digits: work mode, deputy enable and SSL.
                    rx = new Regex(@"工作模式=" + (j + 1).ToString() + @",(\d),(\d),(\d)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboWorkMode = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].CboDeputyEn = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[j].CboSSL = Convert.ToInt32(m.Groups[3].Value);
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 工作模式读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The server entry spans two lines. For example, "目标服务器=1,0,8080" followed on
                    // the next line by "example.host" stores UDP flag 0, port "8080" and address
                    // "example.host". The port line may hold only digits before its CRLF.
                    rx = new Regex(@"目标服务器=" + (j + 1).ToString() + @",(\d),(\d*)\r\n([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboIsUdp = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].TxtTcpPort = m.Groups[2].Value;
                        chnOP[j].TxtTcpIp = m.Groups[3].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 目标服务器读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The rest of the label line is assigned to Txt2TcpIp and the following line
                    // to Txt2TcpPort. The text must therefore give the address first and the port
                    // on the next line.
                    rx = new Regex(@"备用服务器参数=" + (j + 1).ToString() + @",(\d),([^\r\n]*)\r\n([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].Cbo2IsUdp = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].Txt2TcpPort = m.Groups[3].Value;
                        chnOP[j].Txt2TcpIp = m.Groups[2].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 备用服务器参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The host is on the label line, and the next line holds
                    // port,user,password,client id. The "MQTT连接参数=1," text also appears inside
                    // "备用MQTT连接参数=1,", so the main line must come before the backup line, or this
                    // pattern reads the backup values instead. Extra commas fall into the port, so
                    // "1883,a,b,c,d" gives the port "1883,a".
                    rx = new Regex(@"MQTT连接参数=" + (j + 1).ToString() + @",([^\r\n]*)\r\n([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtMqttIp = m.Groups[1].Value;
                        chnOP[j].TxtMqttPort = m.Groups[2].Value;
                        chnOP[j].TxtMqttUName = m.Groups[3].Value;
                        chnOP[j].TxtMqttUPwd = m.Groups[4].Value;
                        chnOP[j].TxtMqttClient = m.Groups[5].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " MQTT连接参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // This backup section has the same two-line layout as the main MQTT section
                    // above.
                    rx = new Regex(@"备用MQTT连接参数=" + (j + 1).ToString() + @",([^\r\n]*)\r\n([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtDeputyMqttIp = m.Groups[1].Value;
                        chnOP[j].TxtDeputyMqttPort = m.Groups[2].Value;
                        chnOP[j].TxtDeputyMqttUName = m.Groups[3].Value;
                        chnOP[j].TxtDeputyMqttUPwd = m.Groups[4].Value;
                        chnOP[j].TxtDeputyMqttClientId = m.Groups[5].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 备用MQTT连接参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // Both fields are free text. Because the first group is greedy, any extra
                    // commas end up in TxtDtuId.
                    rx = new Regex(@"云参数=" + (j + 1).ToString() + @",([^\r\n]*),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtDtuId = m.Groups[1].Value;
                        chnOP[j].TxtDtuPwd = m.Groups[2].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 云参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The URL is free text between single-digit fields. It extends to the last
                    // point where ",digit,digit," and a header still follow, so commas inside the
                    // URL are kept.
                    rx = new Regex(@"HTTP参数=" + (j + 1).ToString() + @",(\d),([^\r\n]*),(\d),(\d),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboIsGet = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].TxtHttpUrl = m.Groups[2].Value;
                        chnOP[j].CboIsReturnHead = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].CboIsKeepLink = Convert.ToInt32(m.Groups[4].Value);
                        chnOP[j].TxtHttpHead = m.Groups[5].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " HTTP参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The section spans three lines: key,secret,name,region,mode on the label
                    // line, then the server address line, then a digits-only port line that may be
                    // empty.
                    rx = new Regex(@"阿里云直连=" + (j + 1).ToString() + @",([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtAlyProductKey = m.Groups[1].Value;
                        chnOP[j].TxtAlyDeviceSecret = m.Groups[2].Value;
                        chnOP[j].TxtAlyDeviceName = m.Groups[3].Value;
                        chnOP[j].TxtAlyRegionId = m.Groups[4].Value;
                        chnOP[j].CboAlyServerMode = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[j].TxtAlyIp = m.Groups[6].Value;
                        chnOP[j].TxtAlyPort = m.Groups[7].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 阿里云直连读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // This section has the same three-line layout as the Aliyun section, but with
                    // three text fields before the mode digit.
                    rx = new Regex(@"ONENET直连=" + (j + 1).ToString() + @",([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)\r\n([^\r\n]*)\r\n(\d*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtOneNetUName = m.Groups[1].Value;
                        chnOP[j].TxtOneNetClientId = m.Groups[2].Value;
                        chnOP[j].TxtOneNetProductKey = m.Groups[3].Value;
                        chnOP[j].CboOneNetServerMode = Convert.ToInt32(m.Groups[4].Value);
                        chnOP[j].TxtOneNetIp = m.Groups[5].Value;
                        chnOP[j].TxtOneNetPort = m.Groups[6].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " ONENET直连读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The line holds five pairs of a single-digit enable flag and a topic. The
                    // pairs fill CboSub and TxtSTopic at indexes 0 to 4 in order.
                    rx = new Regex(@"订阅参数=" + (j + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboSub[0] = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].TxtSTopic[0] = m.Groups[2].Value;
                        chnOP[j].CboSub[1] = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].TxtSTopic[1] = m.Groups[4].Value;
                        chnOP[j].CboSub[2] = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[j].TxtSTopic[2] = m.Groups[6].Value;
                        chnOP[j].CboSub[3] = Convert.ToInt32(m.Groups[7].Value);
                        chnOP[j].TxtSTopic[3] = m.Groups[8].Value;
                        chnOP[j].CboSub[4] = Convert.ToInt32(m.Groups[9].Value);
                        chnOP[j].TxtSTopic[4] = m.Groups[10].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 订阅参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The line holds four flag,text pairs. The first two fill the publish topics
                    // at indexes 0 and 1, and the last two fill the division settings at indexes 0
                    // and 1.
                    rx = new Regex(@"推送参数=" + (j + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboPub[0] = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].TxtPTopic[0] = m.Groups[2].Value;
                        chnOP[j].CboPub[1] = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].TxtPTopic[1] = m.Groups[4].Value;
                        chnOP[j].CboPubDivision[0] = Convert.ToInt32(m.Groups[5].Value);
                        chnOP[j].TxtPubDivisionStr[0] = m.Groups[6].Value;
                        chnOP[j].CboPubDivision[1] = Convert.ToInt32(m.Groups[7].Value);
                        chnOP[j].TxtPubDivisionStr[1] = m.Groups[8].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 推送参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The heartbeat interval is free text, followed by three single-digit flags.
                    rx = new Regex(@"协议参数=" + (j + 1).ToString() + @",([^\r\n]*),(\d),(\d),(\d)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtMqttHeart = m.Groups[1].Value;
                        chnOP[j].CboCleanssion = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[j].CboPubRetain = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].CboTopicFilter = Convert.ToInt32(m.Groups[4].Value);
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 协议参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // Because the topic group is greedy, a comma inside the will message shifts
                    // the extra text into the topic.
                    rx = new Regex(@"遗嘱参数=" + (j + 1).ToString() + @",([^\r\n]*),([^\r\n]*),(\d),(\d)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtWillTopic = m.Groups[1].Value;
                        chnOP[j].TxtWillMessage = m.Groups[2].Value;
                        chnOP[j].CboWillQos = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].CboWillRetain = Convert.ToInt32(m.Groups[4].Value);
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 遗嘱参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The three single-digit settings come first, and the registration data takes
                    // the rest of the line.
                    rx = new Regex(@"注册包=" + (j + 1).ToString() + @",(\d),(\d),(\d),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboRegistSendMode = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].CboRegistInfo = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[j].CboRegistIsHex = Convert.ToInt32(m.Groups[3].Value);
                        chnOP[j].TxtRegistData = m.Groups[4].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 注册包读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The heartbeat data is free text, followed by a single-digit hex flag, and
                    // the heartbeat time is the rest of the line.
                    rx = new Regex(@"心跳包=" + (j + 1).ToString() + @",([^\r\n]*),(\d),([^\r\n]*)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].TxtHeartData = m.Groups[1].Value;
                        chnOP[j].CboHeartIsHex = Convert.ToInt32(m.Groups[2].Value);
                        chnOP[j].TxtHeartTime = m.Groups[3].Value;
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 心跳包读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // Both fields are single digits. A value of 10 or more fails the section.
                    rx = new Regex(@"数据转换=" + (j + 1).ToString() + @",(\d),(\d)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].CboTcpModbus = Convert.ToInt32(m.Groups[1].Value);
                        chnOP[j].CboServerHex = Convert.ToInt32(m.Groups[2].Value);
                        
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " 数据转换读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    // The WebSocket URL takes everything up to the last ",digit" that still lets
                    // the pattern match. The digit after it is the format.
                    rx = new Regex(@"WEBSOCKET参数=" + (j + 1).ToString() + @",([^\r\n]*),(\d)");

                    m = rx.Match(str);

                    if (m.Success)
                    {
                        chnOP[j].HTTPURL2 = m.Groups[1].Value;
                        chnOP[j].CboWebFormat = Convert.ToInt32(m.Groups[2].Value);
                    }
                    else
                    {
                        Err = "\r\n 通道" + (j + 1).ToString() + " WEBSOCKET参数读取失败";
                        printInfo(Err.Replace("读取", "导入"));
                        return false;
                    }

                    
                }

                // This call is reached only after every port and channel section has matched. Any
                // failure return skips it, so the refresh never runs on a partial import.
                JustRefreshFrm894D(frmIndex);


            }
            catch (Exception err)
            {
                // The exception text is shown to the user, and the method reports the failure.
                printInfo("\r\n ConvertStringToControl" + err.Message.ToString());
                return false;

            }
            finally
            {
                // The finally block also runs on each early return false inside the try and after
                // the catch. So isThreadAlive is reset before the caller gets any result.
                isThreadAlive = false;
            }

            // This line is reached only when the try ran to its end without returning and without
            // throwing.
            return true;
        }

    }
}
