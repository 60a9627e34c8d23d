/*
 * Reads the device's whole configuration in one serial query and copies it into the form's option
 * objects. ReadDtuAll sends the query and waits for an OK reply. It then runs one regular
 * expression per expected reply line against the shared text in strComRecv. Matched values go into
 * bOP for device-wide settings, cOP[0] and cOP[1] for the two serial sides, and chnOP[0] to
 * chnOP[3] for the four network channels. Problems are added to errStr rather than thrown, so a
 * caller must check errStr after the call. The regex and match fields are reused by every pattern
 * and are left holding the last one tried.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S2 : Form
    {
        /// <summary>
        /// Most settings missing from the reply keep their previous values. The slot tables are
        /// handled differently: the poll strings and the 128 REGCFG/JSONCFG/custom-value entries
        /// are assigned in both branches. After a call, every entry in those tables therefore
        /// reflects only this reply or the built-in defaults.
        /// </summary>
        private void ReadDtuAll()
        {
            //读取DTU参数信息
            SerialPortWrite("AT+ALL?\r\n");
            // AtCmdIsOK is given "OK" and 3000. Any result other than true only adds a note to
            // errStr. Parsing below still runs on whatever text strComRecv holds at that point.
            if (AtCmdIsOK("OK", 3000) != true)
            {
                errStr += "\r\n 读取DTUALL 失败";
            }

            // Every block has the same shape: build a pattern, match it against the whole buffer,
            // and copy groups only on success. A failed Regex.Match returns an empty match whose
            // Groups.Count is 1, so comparing Count with the number of capture groups plus one
            // works as the success test. The dot in (.*) does not cross a newline, so a greedy
            // capture stays inside one line but runs to the last quote on it.
            regex = new Regex(@"\+DEVICEID: \""(.*)\""");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtDeviceId = match.Groups[1].Value.ToString(); }         //获取设备名称

            regex = new Regex(@"\+UARTCFG: (\d+),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                // Group 1 is the raw baud figure, which MyConvert.ReturnBaudRateNum turns into the
                // value kept in CboBaudrate. Groups 2 to 4 are single digits stored as numbers.
                cOP[0].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[1].Value.ToString());     //设置条码枪 波特率
                cOP[0].CboDataLen = Convert.ToInt32(match.Groups[2].Value.ToString());           //设置条码枪 数据长度
                cOP[0].CboParity = Convert.ToInt32(match.Groups[3].Value.ToString());           //设置条码枪 设置校验方式
                cOP[0].CboStopBit = Convert.ToInt32(match.Groups[4].Value.ToString());           //设置条码枪 设置停止位
            }

            // This line has an extra leading field. Group 1 is skipped, so the baud rate is group
            // 2, and the next three fields go to cOP[1], the second serial side.
            regex = new Regex(@"\+UART2CFG: (\d),(\d+),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                cOP[1].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[2].Value.ToString());     //设置RS485 波特率
                cOP[1].CboDataLen = Convert.ToInt32(match.Groups[3].Value.ToString());           //设置RS485 数据长度
                cOP[1].CboParity = Convert.ToInt32(match.Groups[4].Value.ToString());           //设置RS485 设置校验方式
                cOP[1].CboStopBit = Convert.ToInt32(match.Groups[5].Value.ToString());           //设置RS485 设置停止位
            }

            regex = new Regex(@"\+CACHE: (\d)");
            match = regex.Match(strComRecv);
            // CACHE and SENDID each carry one digit, which is stored as a number in the matching
            // bOP combo field.
            if (match.Groups.Count == 2) { bOP.CboCacheSaveMode = Convert.ToInt32(match.Groups[1].Value.ToString()); }           //消息缓存机制

            regex = new Regex(@"\+SENDID: (\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.CboChannelProcotol = Convert.ToInt32(match.Groups[1].Value.ToString()); }         //通道id编码协议

            regex = new Regex(@"\+AUTOSTATUS: (\d),(\d)");
            match = regex.Match(strComRecv);
            // One line carries two flags: the first goes to CboConnectReport and the second to
            // CboATReadyReport.
            if (match.Groups.Count == 3) { bOP.CboConnectReport = Convert.ToInt32(match.Groups[1].Value.ToString()); bOP.CboATReadyReport = Convert.ToInt32(match.Groups[2].Value.ToString()); }         //主动上报状态参数

            // The IMEI, ICCID and IMSI patterns end in \r\n. Because the dot also matches \r, the
            // greedy capture backtracks so the stored text leaves out the line ending; "+IMEI:
            // 12345\r\n" stores "12345".
            regex = new Regex(@"\+IMEI: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtIMEI = match.Groups[1].Value.ToString(); }             //模块IMEI号

            regex = new Regex(@"\+ICCID: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtICCID = match.Groups[1].Value.ToString(); }                //SIM卡ICCID号

            regex = new Regex(@"\+IMSI: (.*)\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtIMSI = match.Groups[1].Value.ToString(); }                //SIM卡IMSI号

            // This pattern matches only when the second CSQ field is literally 99; any other value
            // leaves TxtCSQ unchanged. For "+CSQ: 23,99\r\n" it stores "23".
            regex = new Regex(@"\+CSQ: (\d+),99\r\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtCSQ = match.Groups[1].Value.ToString(); }                 //5. 读取CSQ

            // Three quoted fields come first: access point, account and password. The trailing
            // digit is the encryption mode, stored as a number.
            regex = new Regex(@"\+CSTT: \""(.*)\"",\""(.*)\"",\""(.*)\"",(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                bOP.TxtApnPoint = match.Groups[1].Value.ToString();                 //运营商接入点字段
                bOP.TxtApnAccount = match.Groups[2].Value.ToString();              //APN账号
                bOP.TxtApnPwd = match.Groups[3].Value.ToString();                  //APN密码
                bOP.CboApnEncryptMOde = Convert.ToInt32(match.Groups[4].Value.ToString()); //APN加密方式                                  
            }

            // This and the four timing values below are kept as digit strings for text boxes, not
            // converted to numbers.
            regex = new Regex(@"\+RELINKTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtRelinkTime = match.Groups[1].Value.ToString(); }           //6.自动重连时间 

            regex = new Regex(@"\+DSCTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtDsctime = match.Groups[1].Value.ToString(); }             //7.断开时间 

            regex = new Regex(@"\+RESTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtRestTime = match.Groups[1].Value.ToString(); }            //8.重启间隔 

            regex = new Regex(@"\+ACKTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtAckTime = match.Groups[1].Value.ToString(); }             //9.ack等待时间 

            regex = new Regex(@"\+PORTTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { bOP.TxtPortTime = match.Groups[1].Value.ToString(); }            //10. 端口数据组包时间 
            
            // Four-field lines such as DTUMODE, TCPMODBUS, SECSERVER and BLOCKINFO give one digit
            // per channel in order, so group n goes to chnOP[n-1].
            regex = new Regex(@"\+DTUMODE: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                chnOP[0].CboWorkMode = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 工作模式
                chnOP[1].CboWorkMode = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 工作模式
                chnOP[2].CboWorkMode = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 工作模式
                chnOP[3].CboWorkMode = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 工作模式
            }

            regex = new Regex(@"\+TCPMODBUS: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                chnOP[0].CboTcpModbus = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 TCP透传协议
                chnOP[1].CboTcpModbus = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 TCP透传协议
                chnOP[2].CboTcpModbus = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 TCP透传协议
                chnOP[3].CboTcpModbus = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 TCP透传协议
            }

            // TCPHEX carries five digits, hence the Count test of 6. Only the first four are
            // copied, one per channel; the fifth is not read here.
            regex = new Regex(@"\+TCPHEX: (\d),(\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6) {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 服务器HEX模式
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 服务器HEX模式
                chnOP[2].CboServerHex = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 服务器HEX模式
                chnOP[3].CboServerHex = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 服务器HEX模式
            }

            regex = new Regex(@"\+TCPHEX: (\d),(\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6) {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 服务器HEX模式
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 服务器HEX模式
                chnOP[2].CboServerHex = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 服务器HEX模式
                chnOP[3].CboServerHex = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 服务器HEX模式
            }

            // SECSERVER gives the secondary-server enable digit for each channel in order.
            regex = new Regex(@"\+SECSERVER: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                chnOP[0].CboDeputyEn = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 副IP服务器使能
                chnOP[1].CboDeputyEn = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 副IP服务器使能
                chnOP[2].CboDeputyEn = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 副IP服务器使能
                chnOP[3].CboDeputyEn = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 副IP服务器使能
            }

            // MQTTSSL is read only when the version field is at least 138. For lower values every
            // CboSSL keeps its prior value, even if the line is present.
            if (version >= 138) {
                regex = new Regex(@"\+MQTTSSL: (\d),(\d),(\d),(\d)");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5) {
                    chnOP[0].CboSSL = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 MQTT Server 指令权限
                    chnOP[1].CboSSL = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 MQTT Server 指令权限
                    chnOP[2].CboSSL = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 MQTT Server 指令权限
                    chnOP[3].CboSSL = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 MQTT Server 指令权限
                }
            }

            regex = new Regex(@"\+BLOCKINFO: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) 
            {
                chnOP[0].CboTopicFilter = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 MQTT Server 指令权限
                chnOP[1].CboTopicFilter = Convert.ToInt32(match.Groups[2].Value.ToString());      // 端口2 MQTT Server 指令权限
                chnOP[2].CboTopicFilter = Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口3 MQTT Server 指令权限
                chnOP[3].CboTopicFilter = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口4 MQTT Server 指令权限
            }

            // The reply numbers channels 1 to 4, while chnOP uses 0 to 3. Each pattern below
            // therefore embeds chn + 1 as a literal to select that channel's line, either right
            // after the keyword or as the last field.
            for (int chn = 0; chn < 4; chn++)
            {
                string restr = @"\+DSCADDR: " + (chn + 1).ToString() + @",\""(.*)\"",\""(.*)\"",(\d+)";
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // The protocol text is uppercased before the compare, so case does not matter.
                    // "+DSCADDR: 2,\"udp\",\"host\",5000" sets chnOP[1].CboIsUdp to 1, and any
                    // other text such as TCP gives 0.
                    chnOP[chn].CboIsUdp = (match.Groups[1].Value.ToString().ToUpper()== "UDP") ? 1 : 0;        //端口1 主IP服务器协议类型
                    chnOP[chn].TxtTcpIp = match.Groups[2].Value.ToString(); ;      //端口1 主IP服务器IP
                    chnOP[chn].TxtTcpPort = match.Groups[3].Value.ToString();      //端口1 主IP服务器端口
                }

                // DSC2ADDR uses the same layout as DSCADDR but fills the secondary server's
                // protocol, address and port.
                restr = @"\+DSC2ADDR: " + (chn + 1).ToString() + @",\""(.*)\"",\""(.*)\"",(\d+)";
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[chn].Cbo2IsUdp = (match.Groups[1].Value.ToString().ToUpper() == "UDP")? 1 : 0;        //端口1 副IP服务器协议类型
                    chnOP[chn].Txt2TcpIp = match.Groups[2].Value.ToString(); ;      //端口1 副IP服务器IP
                    chnOP[chn].Txt2TcpPort = match.Groups[3].Value.ToString();      //端口1 副IP服务器端口
                }

                // Here the channel number is the final field. Group 1 is matched but not stored;
                // only the ID and password are kept.
                restr = @"\+DTUCLOUD: (\d),\""(.*)\"",\""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4) {
                    chnOP[chn].TxtDtuId = match.Groups[2].Value.ToString();    //端口1 DTU自定义ID
                    chnOP[chn].TxtDtuPwd = match.Groups[3].Value.ToString();    //端口1 DTU自定义密码
                }

                restr = @"\+HTTPEN: " + (chn + 1).ToString() + @",(\d),(\d),(\d)";
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4) {
                    chnOP[chn].CboIsGet = Convert.ToInt32(match.Groups[1].Value.ToString());    //端口1 HTTP get含报文头使能
                    chnOP[chn].CboIsReturnHead = Convert.ToInt32(match.Groups[2].Value.ToString());    //端口1 HTTP响应报文头解析使能
                    chnOP[chn].CboIsKeepLink = Convert.ToInt32(match.Groups[3].Value.ToString());    //端口1 HTTP get定时连接使能
                }

                // The URL line states its own length before the text. The URL is stored only when
                // that length is above zero and equals the captured text length. "+HTTPURL:
                // 1,5,abcde\r\n" stores "abcde", while a stated 0 or a mismatch leaves TxtHttpUrl
                // as it was.
                restr = @"\+HTTPURL: " + (chn + 1).ToString() + @",(\d+),(.*)" + "\r\n";
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3) {
                    int len = Convert.ToInt32(match.Groups[1].Value.ToString());
                    if (len > 0) {
                        if (len == match.Groups[2].Value.ToString().Length) {
                            chnOP[chn].TxtHttpUrl = match.Groups[2].Value.ToString();       //端口1 HTTP url
                        }
                    }
                }

                restr = @"\+HTTPHEAD: " + (chn + 1).ToString() + @",(\d+),(.*)" + "\r\n";
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3) {
                    int len = Convert.ToInt32(match.Groups[1].Value.ToString());
                    // Unlike the URL, a zero length or a length mismatch clears TxtHttpHead to an
                    // empty string instead of keeping the old value. Only a missing line leaves it
                    // untouched.
                    if (len > 0 && len == match.Groups[2].Value.ToString().Length) {
                        chnOP[chn].TxtHttpHead = match.Groups[2].Value.ToString();       //端口1 HTTP head
                    }
                    else {
                        chnOP[chn].TxtHttpHead = "";       //端口1 HTTP head
                    }
                }

                // IPPORT, CLIENTID and USERPWD fill the main MQTT server settings. IP2PORT,
                // CLIENT2ID and USER2PWD below fill the secondary ones with the same layouts.
                restr = @"\+IPPORT: \""(.*)\"",(\d+)," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[chn].TxtMqttIp = match.Groups[1].Value.ToString();      //端口1 主MQTT服务器IP
                    chnOP[chn].TxtMqttPort = match.Groups[2].Value.ToString();     //端口1 主MQTT服务器端口
                }

                restr = @"\+CLIENTID: \""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[chn].TxtMqttClient = match.Groups[1].Value.ToString(); ;       //端口1 客户端ID
                }

                restr = @"\+USERPWD: \""(.*)\"",\""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[chn].TxtMqttUName = match.Groups[1].Value.ToString(); ;      //端口1 用户名
                    chnOP[chn].TxtMqttUPwd = match.Groups[2].Value.ToString(); ;      // 端口1 密码
                }

                restr = @"\+IP2PORT: \""(.*)\"",(\d+)," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[chn].TxtDeputyMqttIp = match.Groups[1].Value.ToString();      // 端口1 副 MQTT服务器IP
                    chnOP[chn].TxtDeputyMqttPort = match.Groups[2].Value.ToString();      // 端口1 副 MQTT服务器 端口
                }

                restr = @"\+CLIENT2ID: \""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[chn].TxtDeputyMqttClientId = match.Groups[1].Value.ToString();      // 端口1 副客户端ID
                }

                restr = @"\+USER2PWD: \""(.*)\"",\""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[chn].TxtDeputyMqttUName = match.Groups[1].Value.ToString();      // 端口1 副MQTT用户名
                    chnOP[chn].TxtDeputyMqttUPwd = match.Groups[2].Value.ToString();      // 端口1 副MQTT密码
                }

                // This ALYMQTT form has a leading digit (group 1, not stored) and three quoted
                // fields. The same three captures are written to both the Aliyun fields and the
                // OneNet fields, so both sets hold identical text after a match.
                restr = @"\+ALYMQTT: (\d),\""(.*)\"",\""(.*)\"",\""(.*)\"","+ (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[chn].TxtAlyProductKey = match.Groups[2].Value.ToString();      // 端口1 阿里云ProductKey
                    chnOP[chn].TxtAlyDeviceSecret = match.Groups[3].Value.ToString();      // 端口1 阿里云DeviceSecret
                    chnOP[chn].TxtAlyDeviceName = match.Groups[4].Value.ToString();      // 端口1 阿里云DeviceName
                    chnOP[chn].TxtOneNetProductKey = match.Groups[2].Value.ToString();      //  端口1 OneNet的ProductKey
                    chnOP[chn].TxtOneNetClientId = match.Groups[3].Value.ToString();      //  端口1 OneNet的克隆ID
                    chnOP[chn].TxtOneNetUName = match.Groups[4].Value.ToString();      //  端口1 OneNet的自定义ID
                }
                

               
                // This form has one quoted field followed directly by the channel number. One form
                // starts with a digit after the colon and the other with a quote, so neither
                // pattern matches the other's line; this one yields only the region ID.
                restr = @"\+ALYMQTT: \""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[chn].TxtAlyRegionId = match.Groups[1].Value.ToString();      // 端口1 阿里云地域ID0
                }

                // Each channel has two publish slots. The MQTTPUB pattern ends with the slot
                // number and then the channel number, so ",2,3" is slot 2 of channel 3, stored at
                // index 1 of chnOP[2].
                for (int pub = 0; pub < 2; pub++)
                {
                    restr = @"\+MQTTPUB: (\d),\""(.*)\"",(\d),(\d)," + (pub + 1).ToString() + "," + (chn + 1).ToString();
                    regex = new Regex(restr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        // When the enable field is "0", CboPub gets 3 in place of a QoS, so 3
                        // marks a disabled slot; otherwise group 3 is stored, e.g. enable 1 with
                        // QoS 2 stores 2. CboPubRetain is one value per channel, so the second
                        // slot's retain digit overwrites the first's.
                        chnOP[chn].CboPub[pub] = (match.Groups[1].Value.ToString() == "0")? 3 : Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口1 主题1发布者QOS
                        chnOP[chn].TxtPTopic[pub] = match.Groups[2].Value.ToString();      // 端口1 主题1名称
                        chnOP[chn].CboPubRetain = Convert.ToInt32(match.Groups[4].Value.ToString());      // 端口1 发布者RETAIN使能
                    }

                    // MQTTPUBID puts the channel first and the slot second, the reverse of
                    // MQTTPUB. This pattern is built from a regular string, so \\d and \\\" become
                    // \d and \" in the regex.
                    restr = @"\+MQTTPUBID: " + (chn + 1).ToString() + "," + (pub + 1).ToString() + ",(\\d),\\\"(.*)\\\"";
                    regex = new Regex(restr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        chnOP[chn].CboPubDivision[pub] = Convert.ToInt32(match.Groups[1].Value.ToString());      // 端口1 发布者主题1分区使能
                        chnOP[chn].TxtPubDivisionStr[pub] = match.Groups[2].Value.ToString();      // 端口1 发布者主题1分区抬头
                    }

                }

                // Five subscribe slots per channel follow the publish rule: enable 0 stores 3 in
                // CboSub, otherwise the QoS from group 3 is stored.
                for (int sub = 0; sub < 5; sub++)
                {
                    restr = @"\+MQTTSUB: (\d),\""(.*)\"",(\d)," + (sub + 1).ToString() + "," + (chn + 1).ToString();
                    regex = new Regex(restr);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chnOP[chn].CboSub[sub] = (match.Groups[1].Value.ToString() == "0") ? 3: Convert.ToInt32(match.Groups[3].Value.ToString());      // 端口1 订阅者主题1QOS，0代表关闭功能
                        chnOP[chn].TxtSTopic[sub] = match.Groups[2].Value.ToString();      // 端口1 订阅者主题1名称
                    }
                }

                // WILL gives the last-will topic and message text, followed by QoS and retain
                // digits for that channel.
                restr = @"\+WILL: \""(.*)\"",\""(.*)\"",(\d),(\d)," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[chn].TxtWillTopic = match.Groups[1].Value.ToString();        //  端口1 遗言报文的主题
                    chnOP[chn].TxtWillMessage = match.Groups[2].Value.ToString();      //  端口1 遗言报文文本
                    chnOP[chn].CboWillQos= Convert.ToInt32(match.Groups[3].Value.ToString());      //  端口1 遗言报文的QOS
                    chnOP[chn].CboWillRetain = Convert.ToInt32(match.Groups[4].Value.ToString());     //    端口1 遗言报文的RETAIN标志
                }

                // CLEANSESSION and MQTTKEEP put the value first and the channel last. The MQTTKEEP
                // value is kept as text.
                restr = @"\+CLEANSESSION: (\d)," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[chn].CboCleanssion = Convert.ToInt32(match.Groups[1].Value.ToString());      //   端口1 THIS标志设置
                }

                restr = @"\+MQTTKEEP: (\d+)," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[chn].TxtMqttHeart = match.Groups[1].Value.ToString();      //   端口1 MQTT服务器PING心跳时间
                }

                // KEEPALIVE gives the interval as text, a hex-flag digit, then the quoted
                // heartbeat payload.
                restr = @"\+KEEPALIVE: (\d+),(\d),\""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[chn].TxtHeartTime = match.Groups[1].Value.ToString();      //   端口1 心跳包间隔 秒
                    chnOP[chn].CboHeartIsHex = Convert.ToInt32(match.Groups[2].Value.ToString());      //   端口1 心跳包类型
                    chnOP[chn].TxtHeartData = match.Groups[3].Value.ToString();      //   端口1 已发送的心跳包数据
                }

                // The registration line gives three digits (send mode, info type, hex flag) and
                // then the quoted payload.
                restr = @"\+DTUID: (\d),(\d),(\d),\""(.*)\""," + (chn + 1).ToString();
                regex = new Regex(restr);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[chn].CboRegistSendMode = Convert.ToInt32(match.Groups[1].Value.ToString());     //   端口1 注册包发送方式
                    chnOP[chn].CboRegistInfo = Convert.ToInt32(match.Groups[2].Value.ToString());      //   端口1 注册包信息类型
                    chnOP[chn].CboRegistIsHex = Convert.ToInt32(match.Groups[3].Value.ToString());      //   端口1 注册包类型
                    chnOP[chn].TxtRegistData = match.Groups[4].Value.ToString();      //   端口1 注册包数据
                }
            }

            // WEBSOCKET reports trouble in both cases. A missing line adds a read error to errStr.
            // A failed conversion is caught and adds a parse error, and any values already copied
            // for earlier channels stay in place.
            regex = new Regex(@"\+WEBSOCKET: (\d),(\d),(\d),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5) {
                try {
                    chnOP[0].CboWebFormat = Convert.ToInt32(match.Groups[1].ToString());      //网络侧websocket文本传输时文本类型判断
                    chnOP[1].CboWebFormat = Convert.ToInt32(match.Groups[2].ToString());      //网络侧websocket文本传输时文本类型判断
                    chnOP[2].CboWebFormat = Convert.ToInt32(match.Groups[3].ToString());      //网络侧websocket文本传输时文本类型判断
                    chnOP[3].CboWebFormat = Convert.ToInt32(match.Groups[4].ToString());      //网络侧websocket文本传输时文本类型判断
                }
                catch (Exception) {
                    errStr += "\r\n 解析 WEBSOCKET 参数 错误\r\n";
                }
            }
            else {
                errStr += "\r\n 读取 WEBSOCKET 参数 错误\r\n";
            }

            ////////////////////本地侧下发格式配置页面////////////////////
            regex = new Regex(@"\+POLL: (\d),(\d+),(\d)");
            match = regex.Match(strComRecv);
            // POLL has three fields, but only the mode and poll time are copied; the third digit
            // is not stored. POLL2 does the same for cOP[1].
            if (match.Groups.Count == 4) {
                cOP[0].CboCollectMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                cOP[0].TxtPollTime = match.Groups[2].Value.ToString();
            }
            regex = new Regex(@"\+POLL2: (\d),(\d+),(\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4) {
                cOP[1].CboCollectMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                cOP[1].TxtPollTime = match.Groups[2].Value.ToString();
            }
            
            // There are twenty poll-string slots per serial side, numbered 1 to 20 inside the
            // keyword. The colon follows the number, so POLLSTR1 does not match a POLLSTR10 line.
            // A missing slot is reset to disabled, an empty string and no CRC.
            for (int i = 0; i < 20; i++) {
                regex = new Regex(@"\+POLLSTR" + (i + 1).ToString() + @": (\d),(\d),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4) {
                    // Group 1 is the enable flag and group 2 the CRC flag, even though the string
                    // (group 3) is assigned between them. A flag counts as set only when its digit
                    // is exactly "1".
                    cOP[0].en[i] = (match.Groups[1].Value.ToString() == "1")? true : false;
                    cOP[0].str[i] = match.Groups[3].Value.ToString();
                    cOP[0].crc[i] = (match.Groups[2].Value.ToString() == "1")? true : false;
                }
                else {
                    cOP[0].en[i] = false;
                    cOP[0].str[i] = "";
                    cOP[0].crc[i] = false;
                }

                regex = new Regex(@"\+POLL2STR" + (i + 1).ToString() + @": (\d),(\d),\""(.*)\""");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4) {
                    cOP[1].en[i] = (match.Groups[1].Value.ToString() == "1") ? true : false;
                    cOP[1].str[i] = match.Groups[3].Value.ToString();
                    cOP[1].crc[i] = (match.Groups[2].Value.ToString() == "1") ? true : false;
                }
                else {
                    cOP[1].en[i] = false;
                    cOP[1].str[i] = "";
                    cOP[1].crc[i] = false;
                }
            }

            ////////////////////JSON格式配置页面////////////////////
            regex = new Regex(@"\+JSONPUBTIME: (\d+)");
            // The JSON timing and packet-mode lines follow: the "2" variants feed cOP[1] and the
            // plain ones cOP[0]. Times stay as text; the format is converted to a number.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[0].TxtPubTime = match.Groups[1].Value.ToString(); }

            regex = new Regex(@"\+JSON2PUBTIME: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[1].TxtPubTime = match.Groups[1].Value.ToString(); }

            regex = new Regex(@"\+JSONASKINTERVAL: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[0].TxtAskInterval = match.Groups[1].Value.ToString(); }

            regex = new Regex(@"\+JSON2ASKINTERVAL: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[1].TxtAskInterval = match.Groups[1].Value.ToString(); }

            regex = new Regex(@"\+JSONFORMAT: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[0].CboJsonPacketMode = Convert.ToInt32(match.Groups[1].Value.ToString()); }

            regex = new Regex(@"\+JSON2FORMAT: (\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2) { cOP[1].CboJsonPacketMode = Convert.ToInt32(match.Groups[1].Value.ToString()); }

            // val holds each pattern string in turn in the 128-slot loop below.
            string val;
            //JSON格式的执行链
            for (int i = 0; i < 128; i++) {
                //使用正则表达式匹配不包含\n的内容
                val = @"\+REGCFG: " + (i + 1).ToString() + @",(\d+),(\d),(\d+),(\d),(\d+),(\d),(\d),(-?\d+),\""([^\""]*)\"",(\d),(\d+)" + "\r\n";
                // A comma follows the slot number, so slot 1 does not match slot 10's line. The
                // trailing \r\n keeps the match within one line, and [^\"]* keeps the unit capture
                // inside its quotes. Groups 4 and 6 are matched but not stored.
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 12) {
                    cOP[0].dpA[i].TxtSAddr = match.Groups[1].Value.ToString();      // 站号
                    // The device sends the function code, and the combo holds an index one lower:
                    // code 3 becomes 2, which is also the default used below.
                    cOP[0].dpA[i].CboFNum = (Convert.ToInt32(match.Groups[2].Value.ToString()) - 1);      // 功能码
                    cOP[0].dpA[i].TxtRAddr = match.Groups[3].Value.ToString();      // 寄存器
                    cOP[0].dpA[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());      // 数据类型
                    cOP[0].dpA[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());      // 排序方式
                    // The multiplier field may be negative and is shifted by 9 to make a combo
                    // index: -2 becomes 7, 0 becomes 9 (the default), and 3 becomes 12.
                    cOP[0].dpA[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;      // 倍率
                    cOP[0].dpA[i].TxtUinit = match.Groups[9].Value.ToString();      // 单位
                    cOP[0].dpA[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());      // 是否加引号
                    cOP[0].dpA[i].TxtNextDelay = match.Groups[11].Value.ToString();      // 延迟
                }
                else {//若没有匹配则使用默认值
                    // Defaults for a slot with no REGCFG line are station 1, function index 2,
                    // multiplier index 9 and delay "3000". The register is 101 + i, so slot index
                    // 0 gets "101" and slot 127 gets "228".
                    cOP[0].dpA[i].TxtSAddr = "1";
                    cOP[0].dpA[i].CboFNum = 2;
                    cOP[0].dpA[i].TxtRAddr = (101 + i).ToString();
                    cOP[0].dpA[i].CboDFormat = 0;
                    cOP[0].dpA[i].CboDOrder = 0;
                    cOP[0].dpA[i].CboMult = 9;
                    cOP[0].dpA[i].TxtUinit = "";
                    cOP[0].dpA[i].CboIsQuoto = 0;
                    cOP[0].dpA[i].TxtNextDelay = "3000";
                }

                // Because of [^\"]*, an empty quoted value still matches and stores "". A missing
                // line also gives "".
                val = @"\+JSONCUSTOMVALUE: " + (i + 1).ToString() + @",\""([^\""]*)\""";
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2) {
                    cOP[0].dpA[i].uIputStr = match.Groups[1].Value.ToString();      // 自定义值
                }
                else {//若没有匹配则使用默认值
                    cOP[0].dpA[i].uIputStr = "";      // 自定义值
                }

                // The fourth JSONCFG field is matched but not stored. When the line is missing,
                // the slot is disabled and its key becomes KeyStr plus the 1-based slot number,
                // e.g. KeyStr5 for i = 4.
                val = @"\+JSONCFG: " + (i + 1).ToString() + @",(\d),\""([^\""]*)\"",(\d),(\d)" + "\r\n";
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5) {
                    cOP[0].dpA[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());      // 是否使能
                    cOP[0].dpA[i].TxtKeyStr = match.Groups[2].Value.ToString();      // 键名

                    cOP[0].dpA[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());      // 数据范围
                }
                else {//若没有匹配则使用默认值
                    cOP[0].dpA[i].CboEn = 0;
                    cOP[0].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    cOP[0].dpA[i].CboDFrom = 0;
                }

                //使用正则表达式匹配不包含\n的内容
                val = @"\+REG2CFG: " + (i + 1).ToString() + @",(\d+),(\d),(\d+),(\d),(\d+),(\d),(\d),(-?\d+),\""([^\""]*)\"",(\d),(\d+)" + "\r\n";
                // The REG2CFG, JSON2CUSTOMVALUE and JSON2CFG lines are parsed and defaulted the
                // same way for the second serial side, cOP[1].
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 12) {
                    cOP[1].dpA[i].TxtSAddr = match.Groups[1].Value.ToString();      // 站号
                    cOP[1].dpA[i].CboFNum = (Convert.ToInt32(match.Groups[2].Value.ToString()) - 1);      // 功能码
                    cOP[1].dpA[i].TxtRAddr = match.Groups[3].Value.ToString();      // 寄存器
                    cOP[1].dpA[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());      // 数据类型
                    cOP[1].dpA[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());      // 排序方式
                    cOP[1].dpA[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9;      // 倍率
                    cOP[1].dpA[i].TxtUinit = match.Groups[9].Value.ToString();      // 单位
                    cOP[1].dpA[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());      // 是否加引号
                    cOP[1].dpA[i].TxtNextDelay = match.Groups[11].Value.ToString();      // 延迟
                }
                else {//若没有匹配则使用默认值
                    // These defaults match the cOP[0] ones, including register 101 + i and
                    // multiplier index 9.
                    cOP[1].dpA[i].TxtSAddr = "1";
                    cOP[1].dpA[i].CboFNum = 2;
                    cOP[1].dpA[i].TxtRAddr = (101 + i).ToString();
                    cOP[1].dpA[i].CboDFormat = 0;
                    cOP[1].dpA[i].CboDOrder = 0;
                    cOP[1].dpA[i].CboMult = 9;
                    cOP[1].dpA[i].TxtUinit = "";
                    cOP[1].dpA[i].CboIsQuoto = 0;
                    cOP[1].dpA[i].TxtNextDelay = "3000";
                }

                val = @"\+JSON2CUSTOMVALUE: " + (i + 1).ToString() + @",\""([^\""]*)\""";
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2) {
                    cOP[1].dpA[i].uIputStr = match.Groups[1].Value.ToString();      // 自定义值
                }
                else {//若没有匹配则使用默认值
                    cOP[1].dpA[i].uIputStr = "";      // 自定义值
                }

                val = @"\+JSON2CFG: " + (i + 1).ToString() + @",(\d),\""([^\""]*)\"",(\d),(\d)" + "\r\n";
                regex = new Regex(val);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5) {
                    cOP[1].dpA[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());      // 是否使能
                    cOP[1].dpA[i].TxtKeyStr = match.Groups[2].Value.ToString();      // 键名

                    cOP[1].dpA[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());      // 数据范围
                }
                else {//若没有匹配则使用默认值
                    cOP[1].dpA[i].CboEn = 0;
                    cOP[1].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    cOP[1].dpA[i].CboDFrom = 0;
                }
            }
        }
    }
}
