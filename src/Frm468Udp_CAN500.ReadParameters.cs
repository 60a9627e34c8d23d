/*
 * Reads every setting from one device over UDP and loads it into the form's parameter objects. It
 * first enters the device's AT configuration mode, then sends AT+WEBLOGIN? (newer firmware only)
 * and AT+ALL?. The AT+ALL? reply is decoded once into a single string, which is then parsed
 * section by section with regular expressions. Values go to pFunction for device-wide fields,
 * chanParmArry[0] for the serial channel, and canParmArry for the CAN ports. Afterwards it sends
 * AT+CFUN=1,1, refreshes the bound controls, logs the collected messages and clears isThreadAlive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Text;
using System.IO.Ports;

namespace TALVEBEX
{
	public partial class Frm468Udp_CAN500 : Form
	{
        /// <summary>
        /// Runs the whole read sequence top to bottom. Its steps share udpRecvBuf/udpRecvIndex,
        /// which each WaitStr fills, and they only write fields, so their order matters only where
        /// headers bound sections and where the CAN mode check follows both CAN entries. The UI
        /// panels are touched through chanControl.Invoke, so this body can run off the UI thread.
        /// </summary>
        private void ReadParmFunction()
        {
            // Collects one CRLF-prefixed message per else branch taken below. The final log prints
            // the success text only if this is still the empty string after every section.
            string err = "";
            // No query is sent unless GetIntoAtMode returns true. On failure the device icon is
            // reset and the method returns at once, so no parameter object is touched.
            if (!GetIntoAtMode())
            {
                // Logs a CRLF-prefixed line through the shared equipment list logger. This is the
                // same PrintLog used for the final summary.
                cEquipList.PrintLog("\r\n 进入配置状态失败");
                // The icon is reset only while lastOperateEquip.index is below equpipNum. For
                // example, with equpipNum 3 an index of 3 is skipped, so RefreshEquipSmallImage is
                // never asked about an entry outside the list count.
                if (equipList.equpipNum > equipList.lastOperateEquip.index)
                {
                    // Picks image 6 for an entry whose isEncrypt flag is set and image 0
                    // otherwise. It then redraws that single entry.
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                }
                
                // Leaves before macHead is built. Nothing is sent to the device on this path.
                return;
            }
            //读全部参数
            string macHead = GetMacHeadStr();
            
            //webSocket登录账户密码
            if (versionNum > 20220303)
            {
                // macHead is prefixed to every command so the request carries the device identity
                // that GetMacHeadStr builds. The trailing CRLF ends the AT line.
                UdpSendData(macHead + "AT+WEBLOGIN?" + "\r\n");
                // Waits up to 5000 ms for "OK". If it is not seen, the web account fields keep
                // their previous values and the AT+ALL? read still goes ahead.
                if (WaitStr("OK", 5000))
                {
                    // Decodes only the first udpRecvIndex bytes of the receive buffer as UTF-8.
                    // Those are the bytes received for this command, not the whole buffer.
                    string str = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
                    // Every space is removed before matching, so "+WEBLOGIN: \"u\",\"p\"" becomes
                    // "+WEBLOGIN:\"u\",\"p\"", which is the exact shape the pattern expects.
                    // Spaces inside the account or password are removed too.
                    str = str.Replace(" ", "");
                    // Captures the two quoted fields after +WEBLOGIN:. Each is [^"]*, so a field
                    // stops at its closing quote and may be empty.
                    System.Text.RegularExpressions.Regex re = new System.Text.RegularExpressions.Regex("\\+WEBLOGIN:\\\"([^\\\"]*)\\\",\\\"([^\\\"]*)\\\"");
                    System.Text.RegularExpressions.Match ma = re.Match(str);
                    // Three is the pattern's two capture groups plus the whole-match group 0.
                    if (ma.Groups.Count == 3)
                    {
                        // Group 1 is the account and group 2 the secret. Both are stored as text
                        // with no further checks.
                        pFunction.TxtWebAccount = ma.Groups[1].Value.ToString();
                        pFunction.TxtWebSecreat = ma.Groups[2].Value.ToString();
                    }
                }
            }


            // One AT+ALL? request returns every section parsed below in a single reply.
            UdpSendData(macHead + "AT+ALL?" + "\r\n");
            // This WaitStr overload is also given expectLen besides "OK" and the 5000 ms limit.
            // When it returns false the icon is reset and the method returns without parsing
            // anything.
            if (!WaitStr("OK", expectLen, 5000))
            {
                cEquipList.PrintLog("\r\n 读取命令失败");
                if (equipList.equpipNum > equipList.lastOperateEquip.index)
                {
                    equipList.lastOperateEquip.imageIndex = equipList.lastOperateEquip.isEncrypt ? 6 : 0;
                    cEquipList.RefreshEquipSmallImage(equipList.lastOperateEquip);
                }
                
                return;
            }
            // Every later pattern runs against this single decoded snapshot of the reply. Nothing
            // below reads udpRecvBuf again until SetCmd at the end.
            string str_all = System.Text.Encoding.UTF8.GetString(udpRecvBuf, 0, udpRecvIndex);
            //STATIC DHCP            
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("\\+STATIC/DHCP:(\\d)");
            // The DHCP flag is one digit after +STATIC/DHCP:. It is converted straight to an int
            // and stored as the CboDhcp value.
            System.Text.RegularExpressions.Match mas = reg.Match(str_all);
            if (mas.Groups.Count == 2)
            {
                pFunction.CboDhcp = Convert.ToInt32(mas.Groups[1].Value);
            }
            else
            {
                err += "\r\n 设备DHCP读取失败";
            }
            //本机IP
            reg = new System.Text.RegularExpressions.Regex("IP:(\\d+)\\.(\\d+)\\.(\\d+)\\.(\\d+)");
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 5)
            {
                pFunction.TxtLocalIp = mas.Groups[1].Value + "." + mas.Groups[2].Value + "." + mas.Groups[3].Value + "." + mas.Groups[4].Value;
            }
            else
            {
                err += "\r\n 设备 本机IP 读取失败";
            }
            //网关IP
            reg = new System.Text.RegularExpressions.Regex("GW:(\\d+)\\.(\\d+)\\.(\\d+)\\.(\\d+)");
            // Same four-octet rebuild as the local IP, but keyed on "GW:". The result goes to the
            // gateway text field.
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 5)
            {
                pFunction.TxtGateway = mas.Groups[1].Value + "." + mas.Groups[2].Value + "." + mas.Groups[3].Value + "." + mas.Groups[4].Value;
            }
            else
            {
                err += "\r\n 设备 网关 读取失败";
            }
            //子网掩码
            reg = new System.Text.RegularExpressions.Regex("SUB:(\\d+)\\.(\\d+)\\.(\\d+)\\.(\\d+)");
            // Same four-octet rebuild keyed on "SUB:", giving the subnet mask text.
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 5)
            {
                pFunction.TxtSubNetMask = mas.Groups[1].Value + "." + mas.Groups[2].Value + "." + mas.Groups[3].Value + "." + mas.Groups[4].Value;
            }
            else
            {
                err += "\r\n 设备 子网掩码 读取失败";
            }
            //DNS
            reg = new System.Text.RegularExpressions.Regex("DNS:(\\d+)\\.(\\d+)\\.(\\d+)\\.(\\d+)");
            // Same four-octet rebuild keyed on "DNS:", giving the DNS text.
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 5)
            {
                pFunction.TxtDns = mas.Groups[1].Value + "." + mas.Groups[2].Value + "." + mas.Groups[3].Value + "." + mas.Groups[4].Value;
            }
            else
            {
                err += "\r\n 设备 DNS 读取失败";
            }
            //MacAddr
            reg = new System.Text.RegularExpressions.Regex("\\+MACADDR:(.{2})-(.{2})-(.{2})-(.{2})-(.{2})-(.{2})");
            // Each of the six parts is any two characters. So the MAC text is kept exactly as the
            // device printed it, hyphens restored, with no hex validation.
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 7)
            {
                pFunction.TxtMac = mas.Groups[1].Value + "-" + mas.Groups[2].Value + "-" + mas.Groups[3].Value + "-" + mas.Groups[4].Value + "-" + mas.Groups[5].Value + "-" + mas.Groups[6].Value;
            }
            else
            {
                err += "\r\n 设备 MAC地址 读取失败";
            }
            //UARTCFG
            string tempstr = GetString("\\+UARTCFG:", "\\+CACHE:", str_all);
            // Loops over chanNum entries, but the i == 0 case breaks out after storing. So only
            // entry 1 of UARTCFG reaches chanParmArry[0].
            for (int i = 0; i < chanNum; i++)
            {
                // This pattern has no leading CRLF, so "1:" is the first such text in the section.
                // The four captures are baud, data length, then two single digits, which the code
                // stores as parity (group 3) and stop bits (group 4).
                reg = new System.Text.RegularExpressions.Regex((i + 1).ToString() + ":(\\d+),(\\d),(\\d),(\\d)");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 5)
                {
                    if (i == 0)
                    {
                        // The baud text is handed to UConvert.ReturnBaudRateIndex, and its result,
                        // not the raw baud number, is stored as CboBaudRate.
                        chanParmArry[i].CboBaudRate = UConvert.ReturnBaudRateIndex(mas.Groups[1].Value);
                        chanParmArry[i].CboDataLen = Convert.ToInt32(mas.Groups[2].Value);
                        chanParmArry[i].CboStopBit = Convert.ToInt32(mas.Groups[4].Value);
                        chanParmArry[i].CboParity = Convert.ToInt32(mas.Groups[3].Value);
                        break;
                    }
                }
                else
                {
                    err += "\r\n  串口波特率参数读取失败";
                }
            }
            //CACHE
            tempstr = GetString("\\+CACHE:", "\\+UARTTIME:", str_all);
            // CACHE entries are wrapped in CRLF on both sides, so "\r\n1:" cannot match the start
            // of "\r\n10:" or "\r\n11:". Only entry 1 is stored before the break.
            for (int i = 0; i < chanNum; i++)
            {
                // The value is a single digit. A two-digit cache value would not fit this pattern.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboCache = Convert.ToInt32(mas.Groups[1].Value);
                        break;
                    }
                }
                else
                {
                    err += "\r\n 串口缓存 参数读取失败";
                }
            }
            //UARTTIME
            tempstr = GetString("\\+UARTTIME:", "\\+REGIS:", str_all);
            for (int i = 0; i < chanNum; i++)
            {
                // UARTTIME takes any digit run, stored as packet-time text for channel 1 only,
                // then breaks.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtPacketTime = mas.Groups[1].Value;
                        break;
                    }
                }
                else
                {
                    err += "\r\n  串口打包时间 参数读取失败";
                }
            }
            //REGIS
            tempstr = GetString("\\+REGIS:", "\\+KEEPALIVE:", str_all);
            // Unlike the sections above there is no break here. Entry 1 fills chanParmArry[0], and
            // each later entry i + 1 fills canParmArry[i - 1]; for example, entry 2 goes to
            // canParmArry[0].
            for (int i = 0; i < chanNum; i++)
            {
                // First form: three single digits then quoted data, with the quotes dropped from
                // TxtRegisData. The greedy .* backs off to the last quote before CRLF, so the data
                // may itself contain quotes.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(\\d),\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 5)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboRegisMode = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].CboRegisInfo = Convert.ToInt32(mas.Groups[2].Value);
                        // The third digit is read as a flag: only "1" sets ChekRegisHex.
                        chanParmArry[i].ChekRegisHex = mas.Groups[3].Value == "1";
                        chanParmArry[i].TxtRegisData = mas.Groups[4].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].CboRegisMode = Convert.ToInt32(mas.Groups[1].Value);
                        canParmArry[i - 1].CboRegisInfo = Convert.ToInt32(mas.Groups[2].Value);
                        canParmArry[i - 1].ChekRegisHex = mas.Groups[3].Value == "1";
                        canParmArry[i - 1].TxtRegisData = mas.Groups[4].Value;
                    }
                }
                else
                {
                    // Fallback form with no quotes around the data. When it is used, the data text
                    // is stored exactly as it appears between the third comma and CRLF.
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(\\d),(.*)\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 5)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].CboRegisMode = Convert.ToInt32(mas.Groups[1].Value);
                            chanParmArry[i].CboRegisInfo = Convert.ToInt32(mas.Groups[2].Value);
                            chanParmArry[i].ChekRegisHex = mas.Groups[3].Value == "1";
                            chanParmArry[i].TxtRegisData = mas.Groups[4].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].CboRegisMode = Convert.ToInt32(mas.Groups[1].Value);
                            canParmArry[i - 1].CboRegisInfo = Convert.ToInt32(mas.Groups[2].Value);
                            canParmArry[i - 1].ChekRegisHex = mas.Groups[3].Value == "1";
                            canParmArry[i - 1].TxtRegisData = mas.Groups[4].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n注册包 参数读取失败";
                    }
                }
            }
            //KEEPALIVE
            tempstr = GetString("\\+KEEPALIVE:", "\\+SOCKET:", str_all);
            // Same index mapping as REGIS: entry 1 goes to the serial channel and each later entry
            // to canParmArry[i - 1]. The fields are enable mode, hex flag, quoted data, then a
            // digit-run time in group 4.
            for (int i = 0; i < chanNum; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),\\\"(.*)\\\",(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 5)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboHeartEn = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].ChkHeartHex = (mas.Groups[2].Value == "1" ? true : false);
                        chanParmArry[i].TxtHeartData = mas.Groups[3].Value;
                        chanParmArry[i].TxtHeartTime = mas.Groups[4].Value;
                    }
                    else
                    {
                        // The enable mode is kept in a local because it decides below whether the
                        // heartbeat data is stored raw or split into CAN frame parts.
                        int cboHeartEn = Convert.ToInt32(mas.Groups[1].Value);
                        canParmArry[i - 1].CboHeartEn = cboHeartEn;
                        canParmArry[i - 1].ChkHeartHex = (mas.Groups[2].Value == "1" ? true : false);
                        canParmArry[i - 1].TxtHeartTime = mas.Groups[4].Value;
                        // Only for CAN ports in mode 2 with at least 10 characters, which is five
                        // hex byte pairs. The data is split as byte 0 holding flags, bytes 1 to 4
                        // holding the ID, and the rest as payload; the length check is what makes
                        // temp[1] through temp[4] exist.
                        if (cboHeartEn == 2 && mas.Groups[3].Value.Length >= 10)
                        {
                            string heartStr = mas.Groups[3].Value;
                            List<int> num0 = new List<int>();
                            List<string> temp = new List<string>();
                            // Walks the string two characters at a time. For an odd length such as
                            // 11, the pass at k = 10 fails k + 1 < 11, so the trailing single
                            // character is dropped.
                            for (int k = 0; k < heartStr.Length; k += 2)
                            {
                                if (k + 1 < heartStr.Length)
                                {
                                    // Keeps the pair as text for rebuilding the ID and payload.
                                    // Its numeric value is kept only for the flag bits.
                                    string hexByte = heartStr.Substring(k, 2);
                                    temp.Add(hexByte);
                                    // A pair that is not valid hex makes Convert.ToInt32 throw
                                    // FormatException. Nothing in this method catches it.
                                    num0.Add(Convert.ToInt32(hexByte, 16));
                                }
                            }
                            // Bit 7 (0x80) of the first byte becomes frameFormat and bit 6 (0x40)
                            // becomes frameType. Example: "C000000123AABB" gives bytes C0 00 00 01
                            // 23 AA BB, and both bits of 0xC0 are set, so both values are 1.
                            canParmArry[i - 1].frameFormat = (num0[0] & (1 << 7)) == (1 << 7) ? 1 : 0;
                            canParmArry[i - 1].frameType = (num0[0] & (1 << 6)) == (1 << 6) ? 1 : 0;
                            // The ID is the four following pairs joined unchanged. In the example
                            // above it becomes "00000123".
                            canParmArry[i - 1].frameId = temp[1] + temp[2] + temp[3] + temp[4];
                            // The payload is rebuilt from pair 5 onward. The example leaves
                            // "AABB"; exactly five pairs leave an empty string.
                            canParmArry[i - 1].TxtHeartData = "";
                            for (int j = 5; j < temp.Count; j++)
                            {
                                canParmArry[i - 1].TxtHeartData += temp[j];
                            }
                        }
                        else
                        {
                            // Any other mode or shorter data is stored raw, quotes already removed
                            // by the pattern.
                            canParmArry[i - 1].TxtHeartData = mas.Groups[3].Value;
                        }
                    }
                }
                else
                {
                    // Unquoted fallback with the same four fields. In this form CAN ports keep the
                    // data raw, and no frame decoding is done even in mode 2.
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(.*),(\\d+)\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 5)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].CboHeartEn = Convert.ToInt32(mas.Groups[1].Value);
                            chanParmArry[i].ChkHeartHex = (mas.Groups[2].Value == "1" ? true : false);
                            chanParmArry[i].TxtHeartData = mas.Groups[3].Value;
                            chanParmArry[i].TxtHeartTime = mas.Groups[4].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].CboHeartEn = Convert.ToInt32(mas.Groups[1].Value);
                            canParmArry[i - 1].ChkHeartHex = (mas.Groups[2].Value == "1" ? true : false);
                            canParmArry[i - 1].TxtHeartData = mas.Groups[3].Value;
                            canParmArry[i - 1].TxtHeartTime = mas.Groups[4].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n 心跳包 参数读取失败";
                    }
                }
            }
            //SOCKET
            tempstr = GetString("\\+SOCKET:", "\\+DTUCLOUD:", str_all);
            // SOCKET uses the same entry-to-array mapping as REGIS and KEEPALIVE.
            for (int i = 0; i < chanNum; i++)
            {
                // Fields are work mode, local port, target port, one unquoted field stored as
                // TxtAnalyseIp, and one quoted field stored as TxtTargetIp. The greedy unquoted
                // capture ends at the last comma before the opening quote.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+),(\\d+),(\\d+),(.*),\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 6)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboWorkMode = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].TxtLocalPort = mas.Groups[2].Value;
                        chanParmArry[i].TxtTargetPort = mas.Groups[3].Value;
                        chanParmArry[i].TxtAnalyseIp = mas.Groups[4].Value;
                        chanParmArry[i].TxtTargetIp = mas.Groups[5].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].CboWorkMode = Convert.ToInt32(mas.Groups[1].Value);
                        canParmArry[i - 1].TxtLocalPort = mas.Groups[2].Value;
                        canParmArry[i - 1].TxtTargetPort = mas.Groups[3].Value;
                        canParmArry[i - 1].TxtAnalyseIp = mas.Groups[4].Value;
                        canParmArry[i - 1].TxtTargetIp = mas.Groups[5].Value;
                    }
                }
                else
                {
                    err += "\r\n SOCKET 参数读取失败";
                }
            }
            //DTUCLOUD
            tempstr = GetString("\\+DTUCLOUD:", "\\+TCPMODBUS:", str_all);
            // Runs once, for entry 1 only. So DTUCLOUD fills the serial channel's ID and password,
            // both taken from quoted fields.
            for (int i = 0; i < 1; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":\\\"(.*)\\\",\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 3)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtDtuId = mas.Groups[1].Value;
                        chanParmArry[i].TxtDtuPwd = mas.Groups[2].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtDtuId = mas.Groups[1].Value;
                        canParmArry[i - 1].TxtDtuPwd = mas.Groups[2].Value;
                    }
                }
                else
                {
                    err += "\r\n 塔石云 参数读取失败";
                }
            }
            //TCPMODBUS
            tempstr = GetString("\\+TCPMODBUS:", "\\+KEEPSERVERLIVE:", str_all);
            for (int i = 0; i < 1; i++)
            {
                // TCPMODBUS gives one number, stored as CboDataConvert on the serial channel. The
                // CANMODE section further down can overwrite it with 0.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboDataConvert = Convert.ToInt32(mas.Groups[1].Value);
                    }
                    else
                    {
                        canParmArry[i - 1].CboDataConvert = Convert.ToInt32(mas.Groups[1].Value);
                    }
                }
                else
                {
                    err += "\r\n 串口打包时间 参数读取失败";
                }
            }
            //ACKTIME
            tempstr = GetString("\\+ACKTIME:", "\\+PORTTIME:", str_all);
            // ACKTIME, PORTTIME and DSCTIME all use the serial-then-CAN mapping. Here there is no
            // trailing CRLF in the pattern, so the digit run is simply as long as it goes.
            for (int i = 0; i < chanNum; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtAckTime = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtAckTime = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n 网络接收超时 参数读取失败";
                }
            }
            //PORTTIME
            tempstr = GetString("\\+PORTTIME:", "\\+DSCTIME:", str_all);
            for (int i = 0; i < chanNum; i++)
            {
                // Same form as ACKTIME, keyed within the PORTTIME section, giving the per-port
                // PortTime text.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtPortTime = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtPortTime = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n 无上行数据 参数读取失败";
                }
            }
            //DSCTIME
            tempstr = GetString("\\+DSCTIME:", "\\+RESTTIME:", str_all);
            for (int i = 0; i < chanNum; i++)
            {
                // DSCTIME is wrapped in CRLF on both sides, so a value followed by other
                // characters on the same line would not match.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtDscTime = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtDscTime = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n 无网络连接超时重启 参数读取失败";
                }
            }
            //RESTTIME
            reg = new System.Text.RegularExpressions.Regex("\\+RESTTIME:(\\d+)");
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 2)
            {
                pFunction.TxtRestTime = mas.Groups[1].Value;
            }
            else
            {
                err += "\r\n 定时重启 参数读取失败";
            }
            //LOG
            tempstr = GetString("\\+LOG:", "\\+POLL:", str_all);
            // LOG holds three single-digit settings. Only entry 1 is stored before the break, into
            // the net-state, start-up and exception fields.
            for (int i = 0; i < chanNum; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(\\d)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 4)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboNetState = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].CboStartUp = Convert.ToInt32(mas.Groups[2].Value);
                        chanParmArry[i].CboException = Convert.ToInt32(mas.Groups[3].Value);
                        break;
                    }
                }
                else
                {
                    err += "\r\n 日志打印 参数读取失败";
                }
            }
            //POLL
            tempstr = GetString("\\+POLL:", "\\+POLL1", str_all);
            for (int i = 0; i < chanNum; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d+)");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 3)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].pollMode = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].pollTime = mas.Groups[2].Value;
                        break;
                    }
                }
                else
                {
                    err += "\r\n 轮询 参数读取失败";
                }
            }
            //POLLSTR
            for (int i = 0; i < 1; i++)
            {
                // Up to ten poll strings, numbered POLLSTR1 to POLLSTR10, searched in the whole
                // reply. The colon after the number keeps "POLLSTR1:" from matching "POLLSTR10:".
                for (int j = 0; j < 10; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\nPOLLSTR" + (j + 1).ToString() + ":(\\d),(\\d),\\\"(.*)\\\"");
                    mas = reg.Match(str_all);
                    if (mas.Groups.Count == 4)
                    {
                        if (i == 0)
                        {
                            // Slot j of the three arrays is filled from POLLSTR(j + 1). An enable
                            // digit and a CRC digit of "1" become true, and anything else becomes
                            // false.
                            chanParmArry[i].ChkPollStrEn[j] = (mas.Groups[1].Value == "1" ? true : false);
                            chanParmArry[i].ChkPollCrcEn[j] = (mas.Groups[2].Value == "1" ? true : false);
                            chanParmArry[i].TextPollStr[j] = mas.Groups[3].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n 轮询字串" + (j + 1).ToString() + " 参数读取失败";
                    }
                }
            }

            for (int i = 0; i < 1; i++)
            {
                //JSONCFG
                tempstr = GetString("\\+JSONCFG" + (i + 1).ToString(), "\\+JSONCUSTOMVALUE1", str_all);
                // Ten data-point entries per channel, 1 to 10. Each "\r\nN:" is followed directly
                // by a colon, so entry 1 does not match entry 10.
                for (int j = 0; j < 10; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":(\\d),\\\"(.*)\\\",(\\d)\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 4)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].userDataPoint[j].enable = (mas.Groups[1].Value == "1" ? true : false);
                            chanParmArry[i].userDataPoint[j].keyStr = mas.Groups[2].Value;
                            // The third digit is stored as the data point's dFrom.
                            chanParmArry[i].userDataPoint[j].dFrom = Convert.ToInt32(mas.Groups[3].Value);
                        }
                    }
                    else
                    {
                        err += "\r\n 数据点采 数据点" + j.ToString() + " 参数读取失败";
                    }
                }
            }
            for (int i = 0; i < 1; i++)
            {
                //JSONCUSTOMVALUE
                tempstr = GetString("\\+JSONCUSTOMVALUE" + (i + 1).ToString(), "\\+JSONPUBTIME", str_all);
                // Same ten slots as JSONCFG. Here the quoted text goes to each point's inStr, so
                // both sections must have been read to complete one userDataPoint entry.
                for (int j = 0; j < 10; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":\\\"(.*)\\\"\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 2)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].userDataPoint[j].inStr = mas.Groups[1].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n 数据点采 集用户输入字串" + j.ToString() + " 参数读取失败";
                    }
                }
            }
            //JSONPUBTIME
            tempstr = GetString("\\+JSONPUBTIME", "\\+REGCFG1", str_all);
            for (int i = 0; i < 1; i++)
            {
                // A single publish time, stored as text on the serial channel.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].jsonPubTime = mas.Groups[1].Value;
                        break;
                    }
                }
                else
                {
                    err += "\r\n 数据点采 JSON组推送 参数读取失败";
                }
            }
            //REGCFG
            for (int i = 0; i < 1; i++)
            {
                tempstr = GetString("\\+REGCFG" + (i + 1).ToString(), "\\+JSONFORMAT", str_all);
                for (int j = 0; j < 10; j++)
                {
                    // Nine fields per point. The sixth field allows one leading minus sign, and
                    // the seventh is quoted. There is no trailing CRLF, so the last digit run ends
                    // wherever the digits end.
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":(\\d+),(\\d),(\\d+),(\\d),(\\d),([\\-]{0,1}[\\d]{1,}),\\\"(.*)\\\",(\\d),(\\d+)");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 10)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].userDataPoint[j].sAddr = mas.Groups[1].Value;
                            // The device's function number is stored minus 3, so a value of 3 is
                            // kept as 0.
                            chanParmArry[i].userDataPoint[j].fNum = Convert.ToInt32(mas.Groups[2].Value) - 3;
                            chanParmArry[i].userDataPoint[j].rAddr = mas.Groups[3].Value;
                            chanParmArry[i].userDataPoint[j].dFormat = Convert.ToInt32(mas.Groups[4].Value);
                            chanParmArry[i].userDataPoint[j].dOrder = Convert.ToInt32(mas.Groups[5].Value);
                            // The signed multiplier is stored plus 6. For example, -2 is kept as 4
                            // and 0 as 6.
                            chanParmArry[i].userDataPoint[j].dMul = Convert.ToInt32(mas.Groups[6].Value) + 6;
                            chanParmArry[i].userDataPoint[j].dUnit = mas.Groups[7].Value;
                            chanParmArry[i].userDataPoint[j].dType = Convert.ToInt32(mas.Groups[8].Value);
                            chanParmArry[i].userDataPoint[j].dDelay = mas.Groups[9].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n 数据点采 数据点参数设置" + (j + 1).ToString() + " 参数读取失败";
                    }
                }
            }
            //JSONFORMAT
            tempstr = GetString("\\+JSONFORMAT", "\\+PATH", str_all);
            for (int i = 0; i < 1; i++)
            {
                // JSONFORMAT is one number, stored as the serial channel's jsonFromat.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].jsonFromat = Convert.ToInt32(mas.Groups[1].Value);
                    }
                }
                else
                {
                    err += "\r\n 数据点采 JSON组推送 参数读取失败";
                }
            }
            //PATH
            tempstr = GetString("\\+PATH", "\\+HTTPCFG", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The quoted path is stored without its quotes. The greedy capture ends at the
                // last quote before CRLF.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtPath = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtPath = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n 串口" + (i + 1).ToString() + "HTTP 路径 参数读取失败";
                }
            }
            //HTTPCFG
            tempstr = GetString("\\+HTTPCFG", "\\+HTTPHEAD", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The CRLF here is a real CR and LF in the C# string rather than a regex escape,
                // which matches the same characters. There is no leading anchor, so the first "1:"
                // in the section is used.
                reg = new System.Text.RegularExpressions.Regex((i + 1).ToString() + ":(\\d),(\\d),(\\d)\r\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 4)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboRelinkMode = Convert.ToInt32(mas.Groups[1].Value);
                        chanParmArry[i].CboHttpMode = Convert.ToInt32(mas.Groups[2].Value);
                        chanParmArry[i].CboHttpReturn = Convert.ToInt32(mas.Groups[3].Value);
                    }
                    else
                    {
                        canParmArry[i - 1].CboRelinkMode = Convert.ToInt32(mas.Groups[1].Value);
                        canParmArry[i - 1].CboHttpMode = Convert.ToInt32(mas.Groups[2].Value);
                        canParmArry[i - 1].CboHttpReturn = Convert.ToInt32(mas.Groups[3].Value);
                    }
                }
                else
                {
                    err += "\r\n 串口" + (i + 1).ToString() + "HTTP CFG  参数读取失败";
                }
            }
            //sectionHttpHead
            tempstr = GetString("\\+HTTPHEAD", "\\+MQTTCLIENTID", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The HTTP head is read in two steps. First the declared length after "1:" is
                // taken, then a second pattern is built that demands exactly that many characters
                // between the quotes.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+),");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    int lenth = Convert.ToInt32(mas.Groups[1].Value);
                    // [\s\S] matches any character including CR and LF, so a multi-line head is
                    // read whole. For example, "1:5,\"a\r\nbc\"\r\n" yields the five characters a,
                    // CR, LF, b, c.
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+),\\\"([\\s\\S]{" + lenth + "})\\\"\\r\\n");
                    mas = reg.Match(tempstr);
                    // This inner check has no else branch, so the second step adds no message of
                    // its own.
                    if (mas.Groups.Count == 3)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].TxtHttpHead = mas.Groups[2].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].TxtHttpHead = mas.Groups[2].Value;
                        }
                    }
                }
                else
                {
                    err += "\r\n HTTP HEAD 参数读取失败";
                }
            }
            //MQTTCLIENTID
            tempstr = GetString("\\+MQTTCLIENTID", "\\+USERPWD", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The client ID is the quoted text on entry 1's line, quotes removed.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtClientId = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtClientId = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n MQTT CLIENTID 参数读取失败";
                }
            }
            //USERPWD
            tempstr = GetString("\\+USERPWD", "\\+WILL", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The user name and password are two quoted fields. The first greedy capture ends
                // at the last "\",\"" on the line.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":\\\"(.*)\\\",\\\"(.*)\\\"\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 3)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtUserName = mas.Groups[1].Value;
                        chanParmArry[i].TxtUserPwd = mas.Groups[2].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtUserName = mas.Groups[1].Value;
                        canParmArry[i - 1].TxtUserPwd = mas.Groups[2].Value;
                    }
                }
                else
                {
                    err += "\r\n MQTT 用户名密码 参数读取失败";
                }
            }
            //WILL
            tempstr = GetString("\\+WILL", "\\+CLEANSESSION", str_all);
            for (int i = 0; i < 1; i++)
            {
                // Fields are enable, quoted topic, quoted message, then two digits. The code
                // stores group 4 as QoS and group 5 as the retain flag, so their order in the
                // reply is QoS first.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),\\\"(.*)\\\",\\\"(.*)\\\",(\\d),(\\d)");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 6)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].ChkWillEn = (mas.Groups[1].Value == "1" ? true : false);
                        chanParmArry[i].TxtWillTopic = mas.Groups[2].Value;
                        chanParmArry[i].TxtWillMessage = mas.Groups[3].Value;
                        chanParmArry[i].ChkWillKeep = (mas.Groups[5].Value == "1" ? true : false);
                        chanParmArry[i].CboWillQos = Convert.ToInt32(mas.Groups[4].Value);
                    }
                    else
                    {
                        canParmArry[i - 1].ChkWillEn = (mas.Groups[1].Value == "1" ? true : false);
                        canParmArry[i - 1].TxtWillTopic = mas.Groups[2].Value;
                        canParmArry[i - 1].TxtWillMessage = mas.Groups[3].Value;
                        canParmArry[i - 1].ChkWillKeep = (mas.Groups[5].Value == "1" ? true : false);
                        canParmArry[i - 1].CboWillQos = Convert.ToInt32(mas.Groups[4].Value);
                    }
                }
                else
                {
                    err += "\r\n MQTT 遗嘱 参数读取失败";
                }
            }
            //CLEANSESSION
            tempstr = GetString("\\+CLEANSESSION", "\\+BLOCKINFO", str_all);
            for (int i = 0; i < 1; i++)
            {
                // A single digit where "1" sets the clean-session check and anything else clears
                // it.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].ChkCleanssion = (mas.Groups[1].Value == "1" ? true : false);
                    }
                    else
                    {
                        canParmArry[i - 1].ChkCleanssion = (mas.Groups[1].Value == "1" ? true : false);
                    }
                }
                else
                {
                    err += "\r\n MQTT CLEANSSION 参数读取失败";
                }
            }
            //BLOCKINFO
            tempstr = GetString("\\+BLOCKINFO", "\\+MQTTKEEP", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The block-info digit is stored as a combo value, not as a flag.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboBlockInfo = Convert.ToInt32(mas.Groups[1].Value);
                    }
                    else
                    {
                        canParmArry[i - 1].CboBlockInfo = Convert.ToInt32(mas.Groups[1].Value);
                    }
                }
                else
                {
                    err += "\r\n MQTT 屏蔽非订阅主题 参数读取失败";
                }
            }
            //MQTTKEEP
            tempstr = GetString("\\+MQTTKEEP", "\\+MQTTSUB1", str_all);
            for (int i = 0; i < 1; i++)
            {
                // The MQTT keep-alive number is kept as text in TxtMqttHeart.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtMqttHeart = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtMqttHeart = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n MQTT 协议心跳 参数读取失败";
                }
            }
            //MQTTSUB
            for (int i = 0; i < 1; i++)
            {
                tempstr = GetString("\\+MQTTSUB" + (i + 1).ToString(), "\\+MQTTPUB", str_all);
                // Five subscription slots. The topic is always stored, but the switch value
                // depends on the enable digit.
                for (int j = 0; j < 5; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":(\\d),\\\"(.*)\\\",(\\d)");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 4)
                    {
                        // With enable "1" the third digit becomes CboMSubSwitch[j]. Otherwise the
                        // slot is stored as 3 whatever the third digit says.
                        if (mas.Groups[1].Value == "1")
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboMSubSwitch[j] = Convert.ToInt32(mas.Groups[3].Value);
                            }
                            else
                            {
                                canParmArry[i - 1].CboMSubSwitch[j] = Convert.ToInt32(mas.Groups[3].Value);
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboMSubSwitch[j] = 3;
                            }
                            else
                            {
                                canParmArry[i - 1].CboMSubSwitch[j] = 3;
                            }
                        }
                        if (i == 0)
                        {
                            chanParmArry[i].TxtMSub[j] = mas.Groups[2].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].TxtMSub[j] = mas.Groups[2].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n MQTT 订阅参数 读取失败";
                    }
                }
            }
            //MQTTPUB
            for (int i = 0; i < 1; i++)
            {
                tempstr = GetString("\\+MQTTPUB" + (i + 1).ToString(), "\\+MQTTMULID1", str_all);
                // Two publish slots, handled by the same enable-or-3 rule as the subscriptions
                // above.
                for (int j = 0; j < 2; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":(\\d),\\\"(.*)\\\",(\\d)");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 4)
                    {
                        if (mas.Groups[1].Value == "1")
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboMPubSwitch[j] = Convert.ToInt32(mas.Groups[3].Value);
                            }
                            else
                            {
                                canParmArry[i - 1].CboMPubSwitch[j] = Convert.ToInt32(mas.Groups[3].Value);
                            }
                        }
                        else
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboMPubSwitch[j] = 3;
                            }
                            else
                            {
                                canParmArry[i - 1].CboMPubSwitch[j] = 3;
                            }
                        }
                        if (i == 0)
                        {
                            chanParmArry[i].TxtMPub[j] = mas.Groups[2].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].TxtMPub[j] = mas.Groups[2].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n MQTT 推送参数 读取失败";
                    }
                }
            }
            //MQTTMULID
            for (int i = 0; i < 1; i++)
            {
                tempstr = GetString("\\+MQTTMULID" + (i + 1).ToString(), "\\+DEVICEID", str_all);
                // Two publish-ID slots. Their pattern has no leading CRLF, so "1:" is its first
                // such text in the section.
                for (int j = 0; j < 2; j++)
                {
                    reg = new System.Text.RegularExpressions.Regex((j + 1).ToString() + ":(\\d),\\\"(.*)\\\"");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 3)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].CboMDPubSwitch[j] = Convert.ToInt32(mas.Groups[1].Value);
                            chanParmArry[i].TxtMDPub[j] = mas.Groups[2].Value;
                        }
                        else
                        {
                            canParmArry[i - 1].CboMDPubSwitch[j] = Convert.ToInt32(mas.Groups[1].Value);
                            canParmArry[i - 1].TxtMDPub[j] = mas.Groups[2].Value;
                        }
                    }
                    else
                    {
                        err += "\r\n MQTT 推送区分参数 读取失败";
                    }
                }
            }
            //DEVICEID
            reg = new System.Text.RegularExpressions.Regex("\\+DEVICEID:\\\"(.*)\\\"");
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 2)
            {
                pFunction.TxtDeviceid = mas.Groups[1].Value;
            }
            else
            {
                err += "\r\n 设备ID 参数读取失败";
            }

            //ATO
            tempstr = GetString("\\+AUTOATO:", "\\+ENCRYPTION:", str_all);
            for (int i = 0; i < 1; i++)
            {
                // (\d*) also accepts an empty value, so "1:" followed by CRLF stores an empty
                // auto-ATO text.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d*)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].TxtAutoAto = mas.Groups[1].Value;
                    }
                    else
                    {
                        canParmArry[i - 1].TxtAutoAto = mas.Groups[1].Value;
                    }
                }
                else
                {
                    err += "\r\n 自动ATO 参数读取失败";
                }
            }
            //WEBASCII
            if (versionNum > 20220303)
            {
                tempstr = GetString("\\+WEBASCII:", "\\+CGMR:", str_all);
                for (int i = 0; i < 1; i++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 2)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].CboWebSocketFormat = Convert.ToInt32(mas.Groups[1].Value.ToString());
                        }
                        else
                        {
                            canParmArry[i - 1].CboWebSocketFormat = Convert.ToInt32(mas.Groups[1].Value.ToString());
                        }
                    }
                    else
                    {
                        err += "\r\n WEBASCII 参数读取失败";
                    }
                }
            }
            
            // CIPHEAD, MODBUSGW and MODBUSLIST are parsed only above 20220403. Older firmware
            // leaves these fields as they were.
            if (versionNum > 20220403)
            {
                //CIPHEAD
                tempstr = GetString("\\+CIPHEAD:", "\\+MODBUSGW:", str_all);
                for (int i = 0; i < 1; i++)
                {
                    reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\\r\\n");
                    mas = reg.Match(tempstr);
                    if (mas.Groups.Count == 2)
                    {
                        if (i == 0)
                        {
                            chanParmArry[i].CboTcpHead = Convert.ToInt32(mas.Groups[1].Value.ToString());
                        }
                        else
                        {
                            canParmArry[i - 1].CboTcpHead = Convert.ToInt32(mas.Groups[1].Value.ToString());
                        }
                    }
                    else
                    {
                        err += "\r\n TCPHEAD 参数读取失败";
                    }
                }


                
                // From 20230625 the reply has a +REGREMAP section between MODBUSGW and
                // MODBUSLIST1. That is why the two branches end the MODBUSGW section at different
                // headers.
                if (versionNum >= 20230625)
                {
                    //ModbusCache
                    tempstr = GetString("\\+MODBUSGW:", "\\+REGREMAP:", str_all);
                    for (int i = 0; i < 1; i++)
                    {
                        // Two single digits, then two digit runs that may be empty, stored as
                        // refresh time and command timeout text.
                        reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(\\d*),(\\d*)");
                        mas = reg.Match(tempstr);
                        if (mas.Groups.Count == 5)
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboModbusCacheEn = Convert.ToInt32(mas.Groups[1].Value.ToString());
                                chanParmArry[i].CboModbusCmdFormat = Convert.ToInt32(mas.Groups[2].Value.ToString());
                                chanParmArry[i].TxtModbusRefreshTime = mas.Groups[3].Value.ToString();
                                chanParmArry[i].TxtModbusCmdTimeOut = mas.Groups[4].Value.ToString();
                            }
                            else
                            {
                                canParmArry[i - 1].CboModbusCacheEn = Convert.ToInt32(mas.Groups[1].Value.ToString());
                                canParmArry[i - 1].CboModbusCmdFormat = Convert.ToInt32(mas.Groups[2].Value.ToString());
                                canParmArry[i - 1].TxtModbusRefreshTime = mas.Groups[3].Value.ToString();
                                canParmArry[i - 1].TxtModbusCmdTimeOut = mas.Groups[4].Value.ToString();
                            }
                        }
                        else
                        {
                            err += "\r\n Modbus 缓存 参数读取失败";
                        }
                    }
                    //REGREMAP
                    tempstr = GetString("\\+REGREMAP:", "\\+MODBUSLIST1:", str_all);
                    for (int i = 0; i < 1; i++)
                    {
                        // The pattern ends at CR alone rather than CR LF, still one digit.
                        reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d)\r");
                        mas = reg.Match(tempstr);
                        if (mas.Groups.Count == 2)
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboRegisRemap = Convert.ToInt32(mas.Groups[1].Value.ToString());
                            }
                            else
                            {
                                canParmArry[i - 1].CboRegisRemap = Convert.ToInt32(mas.Groups[1].Value.ToString());
                            }
                        }
                        else
                        {
                            err += "\r\n 寄存器重映射 参数读取失败";
                        }
                    }
                }
                else
                {
                    //ModbusCache
                    tempstr = GetString("\\+MODBUSGW:", "\\+MODBUSLIST1:", str_all);
                    for (int i = 0; i < 1; i++)
                    {
                        reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d),(\\d),(\\d*),(\\d*)");
                        mas = reg.Match(tempstr);
                        if (mas.Groups.Count == 5)
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].CboModbusCacheEn = Convert.ToInt32(mas.Groups[1].Value.ToString());
                                chanParmArry[i].CboModbusCmdFormat = Convert.ToInt32(mas.Groups[2].Value.ToString());
                                chanParmArry[i].TxtModbusRefreshTime = mas.Groups[3].Value.ToString();
                                chanParmArry[i].TxtModbusCmdTimeOut = mas.Groups[4].Value.ToString();
                            }
                            else
                            {
                                canParmArry[i - 1].CboModbusCacheEn = Convert.ToInt32(mas.Groups[1].Value.ToString());
                                canParmArry[i - 1].CboModbusCmdFormat = Convert.ToInt32(mas.Groups[2].Value.ToString());
                                canParmArry[i - 1].TxtModbusRefreshTime = mas.Groups[3].Value.ToString();
                                canParmArry[i - 1].TxtModbusCmdTimeOut = mas.Groups[4].Value.ToString();
                                canParmArry[i - 1].CboRegisRemap = Convert.ToInt32(mas.Groups[1].Value.ToString());
                            }
                        }
                        else
                        {
                            err += "\r\n Modbus 缓存 参数读取失败";
                        }
                    }
                }
                
                //RREMAP
                for (int i = 0; i < 1; i++)
                {
                    // Ten cache segments. Each slot's sequence text is set from its own position,
                    // "1" to "10", rather than from the reply.
                    tempstr = GetString("\\+MODBUSLIST" + (i + 1).ToString(), "\\+CGMR", str_all);
                    for (int j = 0; j < 10; j++)
                    {
                        reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (j + 1).ToString() + ":(\\d),(\\d*),(\\d*),(\\d*),(\\d*)");
                        mas = reg.Match(tempstr);
                        if (mas.Groups.Count == 6)
                        {
                            if (i == 0)
                            {
                                chanParmArry[i].modbusCacheList[j].sequence = (j + 1).ToString();
                                // Any non-zero first digit counts as enabled. The address, start
                                // and length stay text, and only the function number is converted.
                                chanParmArry[i].modbusCacheList[j].enabled = (Convert.ToInt32(mas.Groups[1].Value.ToString()) == 0 ? false : true);
                                chanParmArry[i].modbusCacheList[j].addr = mas.Groups[2].Value.ToString();
                                chanParmArry[i].modbusCacheList[j].funNum = Convert.ToInt32(mas.Groups[3].Value.ToString());
                                chanParmArry[i].modbusCacheList[j].start = mas.Groups[4].Value.ToString();
                                chanParmArry[i].modbusCacheList[j].len = mas.Groups[5].Value.ToString();
                            }
                        }
                        else
                        {
                            err += "\r\n MODBUS 缓存数据段设置" + (j + 1).ToString() + " 参数读取失败";
                        }
                    }
                }
                
            }

            //RFCEN
            tempstr = GetString("\\+RFCEN:", "\\+CANMODE:", str_all);
            for (int i = 0; i < 1; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    if (i == 0)
                    {
                        chanParmArry[i].CboRFCEN = Convert.ToInt32(mas.Groups[1].Value.ToString());
                    }
                    else
                    {
                        canParmArry[i - 1].CboRFCEN = Convert.ToInt32(mas.Groups[1].Value.ToString());
                    }
                }
                else
                {
                    err += "\r\n 同步波特率 参数读取失败";
                }
            }


            //CANMODE
            tempstr = GetString("\\+CANMODE:", "\\+CANPACK:", str_all);
            // CANMODE is read for both CAN ports directly into canParmArry[0] and [1], with no
            // serial-channel offset. Fields are mode, baud text and one more number stored as
            // CanBack.
            for (int i = 0; i < 2; i++)
            {
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+),(\\d+),(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 4)
                {
                    canParmArry[i].CanMode = Convert.ToInt32(mas.Groups[1].Value.ToString());
                    canParmArry[i].CanBaud = mas.Groups[2].Value.ToString();
                    canParmArry[i].CanBack = Convert.ToInt32(mas.Groups[3].Value.ToString());
                    // Mode 1 on either port overwrites the serial channel's CboDataConvert with 0
                    // and CboWorkMode with 0xff. It also disables the work-mode and port-2 panels.
                    if (canParmArry[i].CanMode == 1)
                    {
                        chanParmArry[0].CboDataConvert = 0;
                        chanParmArry[0].CboWorkMode = 0xff;
                        canParmArry[i].PnlWorkModeEnable = false;
                        // Control.Invoke runs the lambda on the thread that owns chanControl and
                        // waits for it, since the panels are UI controls.
                        chanControl.Invoke(new Action(() =>
                        {
                            chanControl.PnlWorkMode.Enabled = false;
                            chanControl.PnlPort2.Enabled = false;
                        }));
                    }
                    else if (canParmArry[i].CanMode == 2)
                    {
                        // Mode 2 clears only this port's PnlWorkModeEnable flag and leaves the
                        // shared panels alone.
                        canParmArry[i].PnlWorkModeEnable = false;
                    }
                    else
                    {
                        canParmArry[i].PnlWorkModeEnable = true;
                    }
                }
                else
                {
                    err += "\r\n CAN口" + (i + 1).ToString() + " CANMODE 参数读取失败";
                }
            }
            // Runs after both ports are read. When neither is in mode 1 it turns the panels back
            // on, undoing a disable left by an earlier read.
            if (!(canParmArry[0].CanMode == 1 || canParmArry[1].CanMode == 1))
            {
                chanControl.Invoke(new Action(() =>
                {
                    chanControl.PnlWorkMode.Enabled = true;
                    chanControl.PnlPort2.Enabled = true;
                }));
            }
            //CANPACK
            tempstr = GetString("\\+CANPACK:", "\\+CANMASK:", str_all);
            for (int i = 0; i < 2; i++)
            {
                // Packet length and packet time for each CAN port are stored as text.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(\\d+),(\\d+)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 3)
                {
                    canParmArry[i].CanPacketLen = mas.Groups[1].Value.ToString();
                    canParmArry[i].CanPacketTime = mas.Groups[2].Value.ToString();
                }
                else
                {
                    err += "\r\n CAN口" + (i + 1).ToString() + " CANPACK 参数读取失败";
                }
            }
            //CANMSK
            tempstr = GetString("\\+CANMASK:", "\\+CGMR:", str_all);
            for (int i = 0; i < 2; i++)
            {
                // The whole rest of the line after "N:" is kept as the mask text, with no format
                // check.
                reg = new System.Text.RegularExpressions.Regex("\\r\\n" + (i + 1).ToString() + ":(.*)\\r\\n");
                mas = reg.Match(tempstr);
                if (mas.Groups.Count == 2)
                {
                    canParmArry[i].CanMask = mas.Groups[1].Value.ToString();
                }
                else
                {
                    err += "\r\n CAN口" + (i + 1).ToString() + " CANMASK 参数读取失败";
                }
            }

            //vision
            reg = new System.Text.RegularExpressions.Regex("Revision:(.*)\r\n");
            mas = reg.Match(str_all);
            if (mas.Groups.Count == 2)
            {
                pFunction.TxtVersion = mas.Groups[1].Value;
            }
            else
            {
                err += "\r\n 串口版本号 参数读取失败";
            }


            

            // After parsing, AT+CFUN=1,1 is sent through SetCmd with the same MAC head. A false
            // return only adds a message and does not stop the refresh below.
            if (!SetCmd(macHead + "AT+CFUN=1,1"))
            {
                err += "\r\n 重启失败";
            }

            // The serial-channel and device-wide controls are always redrawn from the objects
            // filled above.
            chanControl.RefreshControl(chanParmArry[0]);
            pUControl1.RefreshControl(pFunction);
            // chanCtrlIndex 1 or 2 shows canParmArry[0] or [1]. Any other index leaves
            // canPortControl as it was.
            if (chanCtrlIndex == 1 || chanCtrlIndex == 2)
            {
                canPortControl.RefreshControl(canParmArry[chanCtrlIndex - 1]);
            }
            // An empty err means no else branch ran, so the success line is logged instead.
            if (err == "")
                err = "\r\n 设备参数读取成功";
            cEquipList.PrintLog(err);
            // Cleared only here at the end of the full read. The two early returns above do not
            // reach this line.
            isThreadAlive = false;
        }
	}
}
