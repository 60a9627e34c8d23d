/*
 * Sends one AT+ALL? query over the serial link and spreads the multi-line reply over the form's
 * settings objects. ReadDtuAll writes the command and waits on AtCmdIsOK for "OK" with a 3000
 * limit. It then runs one regular expression per reply key against the shared buffer strComRecv,
 * reusing the regex and match fields for every key. Values go to bOP for device-wide keys, to
 * cOP[0] and cOP[1] for the first and second UART (keys with a 2, such as UART2CFG, POLL2, REG2CFG
 * and JSON2CFG, feed cOP[1]), and to chnOP[0] and chnOP[1] for channels 1 and 2.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using System.IO.Ports;

namespace TALVEBEX._894D
{
    public partial class Frm894C_S4 : Form
    {

        #region 对外操作

        /// <summary>
        /// Each block calls Match on the whole of strComRecv, so the order in which the device
        /// prints its +KEY lines does not matter. Each block overwrites the shared regex and match
        /// fields, so neither holds anything useful once the method returns.
        /// </summary>
        private void ReadDtuAll()
        {
            // The trailing CR LF ends the AT command line. Every block below searches strComRecv
            // for the reply to this single command.
            SerialPortWrite("AT+ALL?\r\n");
            // A false result only adds a failure note to errStr. The method does not return here,
            // so all the blocks below still run over whatever strComRecv holds.
            if (!AtCmdIsOK("OK", 3000))
            {
                errStr += "\r\n 读取 失败";
            }
            // The greedy (.*) cannot cross a newline, so the ID is everything between the first
            // quote after the key and the last quote on that same line.
            regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtDeviceId = match.Groups[1].Value.ToString();
            }
            // The four fields are baud, data length, parity and stop bit. For example, "+UARTCFG:
            // 9600,8,0,1" gives baud text 9600, CboDataLen 8, CboParity 0 and CboStopBit 1. The
            // baud text goes through MyConvert.ReturnBaudRateNum rather than being stored as read.
            regex = new Regex("\\+UARTCFG: (\\d+),(\\d),(\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                cOP[0].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[1].Value.ToString());
                cOP[0].CboDataLen = Convert.ToInt32(match.Groups[2].Value.ToString()); ;
                cOP[0].CboParity = Convert.ToInt32(match.Groups[3].Value.ToString()); ;
                cOP[0].CboStopBit = Convert.ToInt32(match.Groups[4].Value.ToString()); ;
            }
            // UART2  +UART2CFG: 0,9600,8,1,0\r\n
            regex = new Regex("\\+UART2CFG: (\\d),(\\d+),(\\d),(\\d),(\\d)");
            // UART2CFG has one extra leading field that is skipped, so baud is group 2. The sample
            // reply above, 0,9600,8,1,0, gives baud text 9600, data length 8, parity 1 and stop
            // bit 0.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 6)
            {
                cOP[1].CboBaudrate = MyConvert.ReturnBaudRateNum(match.Groups[2].Value.ToString());
                cOP[1].CboDataLen = Convert.ToInt32(match.Groups[3].Value.ToString()); ;
                cOP[1].CboParity = Convert.ToInt32(match.Groups[4].Value.ToString()); ;
                cOP[1].CboStopBit = Convert.ToInt32(match.Groups[5].Value.ToString()); ;
            }
            // One DTUPACKET line feeds both ports: the same time and length text is copied into
            // cOP[0] and cOP[1]. Because (\d*) accepts no digits, either value can be stored as an
            // empty string.
            regex = new Regex("\\+DTUPACKET: (\\d*),(\\d*)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 3)
            {
                cOP[0].TxtPacketTime = match.Groups[1].Value.ToString();
                cOP[0].TxtPacketLen = match.Groups[2].Value.ToString();
                cOP[1].TxtPacketTime = match.Groups[1].Value.ToString();
                cOP[1].TxtPacketLen = match.Groups[2].Value.ToString();
            }
            regex = new Regex("\\+CACHE: (\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.CboCacheSaveMode = Convert.ToInt32(match.Groups[1].Value.ToString());
            }
            // +SENDID: 1\r\n  +TCPMODBUS: 0,0\r\n   +TCPHEX: 0,0,0\r\n  +SECSERVER: 0,0\r\n +BLOCKINFO: 0,0\r\n
            regex = new Regex("\\+SENDID: (\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.CboChannelProcotol = Convert.ToInt32(match.Groups[1].Value.ToString());
            }

            // The first digit goes to CboConnectReport and the second to CboATReadyReport.
            regex = new Regex("\\+AUTOSTATUS: (\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 3)
            {
                bOP.CboConnectReport = Convert.ToInt32(match.Groups[1].Value.ToString());
                bOP.CboATReadyReport = Convert.ToInt32(match.Groups[2].Value.ToString());
            }
            // The . token also matches CR, so the greedy capture would take the CR as well. The
            // trailing \r\n in the pattern makes it back off, so the stored IMEI stops before the
            // line break. ICCID and IMSI below work the same way.
            regex = new Regex("\\+IMEI: (.*)\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtIMEI = match.Groups[1].Value.ToString(); ;
            }

            regex = new Regex("\\+ICCID: (.*)\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtICCID = match.Groups[1].Value.ToString(); ;
            }

            regex = new Regex("\\+IMSI: (.*)\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtIMSI = match.Groups[1].Value.ToString(); ;
            }
            // Only a CSQ line whose second field is exactly 99 is taken. The first number is kept
            // as text, so "+CSQ: 23,99" gives "23".
            regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtCSQ = match.Groups[1].Value.ToString(); ;
            }

            // The three quoted fields go to TxtApnPoint, TxtApnAccount and TxtApnPwd in that
            // order, and the final digit goes to CboApnEncryptMOde.
            regex = new Regex("\\+CSTT: \\\"(.*)\\\",\\\"(.*)\\\",\\\"(.*)\\\",(\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 5)
            {
                bOP.TxtApnPoint = match.Groups[1].Value.ToString();
                bOP.TxtApnAccount = match.Groups[2].Value.ToString();
                bOP.TxtApnPwd = match.Groups[3].Value.ToString();
                bOP.CboApnEncryptMOde = Convert.ToInt32(match.Groups[4].Value);
            }

            // This key and the four timer keys after it are stored as raw digit text in bOP text
            // fields. No range check or unit conversion happens here.
            regex = new Regex("\\+RELINKTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtRelinkTime = match.Groups[1].Value.ToString();
            }

            regex = new Regex("\\+DSCTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtDsctime = match.Groups[1].Value.ToString();
            }

            regex = new Regex("\\+RESTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtRestTime = match.Groups[1].Value.ToString();
            }
            regex = new Regex("\\+ACKTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtAckTime = match.Groups[1].Value.ToString();
            }
            regex = new Regex("\\+PORTTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                bOP.TxtPortTime = match.Groups[1].Value.ToString();
            }
            //chnOP
            regex = new Regex("\\+DTUMODE: (\\d),(\\d)");
            // This block and the next four blocks test match.Success, so the chnOP combos change
            // only when the key is present. In each, the first digit belongs to channel 1 and the
            // second to channel 2.
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboWorkMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboWorkMode = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            regex = new Regex("\\+TCPMODBUS: (\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboTcpModbus = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboTcpModbus = Convert.ToInt32(match.Groups[2].Value.ToString());
            }
            // TCPHEX carries three digits; only the first two are stored, one per channel.
            regex = new Regex("\\+TCPHEX: (\\d),(\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            regex = new Regex("\\+TCPHEX: (\\d),(\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboServerHex = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboServerHex = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            regex = new Regex("\\+SECSERVER: (\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboDeputyEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboDeputyEn = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            regex = new Regex("\\+BLOCKINFO: (\\d),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                chnOP[0].CboTopicFilter = Convert.ToInt32(match.Groups[1].Value.ToString());
                chnOP[1].CboTopicFilter = Convert.ToInt32(match.Groups[2].Value.ToString());
            }

            regex = new Regex("\\+RCMDCLOUDEN:(\\d+)");
            // Spaces are removed from the whole reply for this match only, which is why the
            // pattern has no space after the colon. "+RCMDCLOUDEN: 1" is seen as "+RCMDCLOUDEN:1"
            // and yields 1.
            match = regex.Match(strComRecv.Replace(" ", ""));
            if (match.Groups.Count == 2)
            {
                bOP.CboRCmdCloudEn = Convert.ToInt32(match.Groups[1].Value.ToString());
            }
            // DSCADDR  DSC2ADDR
            for (int i = 0; i < 2; i++)
            {
                // i indexes chnOP from 0, while the device numbers channels from 1, so i+1 is
                // spliced into each key; for i = 1 the pattern starts "\+DSCADDR: 2,". Some keys
                // put the channel number right after the colon and others at the end of the line,
                // so each pattern places it to match its key.
                string s1 = "\\+DSCADDR: " + (i + 1).ToString() + ",\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)";
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    // The protocol text is compared in upper case, so "udp" or "UDP" gives 1 and
                    // any other text, such as "TCP", gives 0.
                    chnOP[i].CboIsUdp = match.Groups[1].Value.ToString().ToUpper() == "UDP" ? 1 : 0;
                    chnOP[i].TxtTcpIp = match.Groups[2].Value.ToString();
                    chnOP[i].TxtTcpPort = match.Groups[3].Value.ToString();
                }

                // DSC2ADDR has the same layout as DSCADDR and fills the channel's second set of
                // server fields.
                s1 = "\\+DSC2ADDR: " + (i + 1).ToString() + ",\\\"(.*)\\\",\\\"(.*)\\\",(\\d+)";
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].Cbo2IsUdp = match.Groups[1].Value.ToString().ToUpper() == "UDP" ? 1 : 0;
                    chnOP[i].Txt2TcpIp = match.Groups[2].Value.ToString();
                    chnOP[i].Txt2TcpPort = match.Groups[3].Value.ToString();
                }

                // The channel number comes last here. The leading digit is not stored; the two
                // quoted fields fill TxtDtuId and TxtDtuPwd.
                s1 = "\\+DTUCLOUD: (\\d),\\\"(.*)\\\",\\\"(.*)\\\"," + (i + 1).ToString();
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].TxtDtuId = match.Groups[2].Value.ToString();
                    chnOP[i].TxtDtuPwd = match.Groups[3].Value.ToString();
                }
                #region 解析HTTP消息
                // The three digits after the channel number go to CboIsGet, CboIsReturnHead and
                // CboIsKeepLink in that order.
                s1 = "\\+HTTPEN: " + (i + 1).ToString() + ",(\\d),(\\d),(\\d)";
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].CboIsGet = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[i].CboIsReturnHead = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].CboIsKeepLink = Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                s1 = "\\+HTTPURL: " + (i + 1).ToString() + ",(\\d+),(.*)\r\n";
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    int j = Convert.ToInt32(match.Groups[1].Value.ToString());
                    if (j > 0 && j == match.Groups[2].Value.ToString().Length)
                    {
                        chnOP[i].TxtHttpUrl = match.Groups[2].Value.ToString();
                    }
                }

                // The header uses the same length check as the URL. Unlike the URL, a mismatch or
                // a zero length clears TxtHttpHead to an empty string instead of keeping the old
                // text.
                s1 = "\\+HTTPHEAD: " + (i + 1).ToString() + ",(\\d+),(.*)\r\n";
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    int j = Convert.ToInt32(match.Groups[1].Value.ToString());
                    if (j > 0 && j == match.Groups[2].Value.ToString().Length)
                    {
                        chnOP[i].TxtHttpHead = match.Groups[2].Value.ToString();
                    }
                    else
                    {
                        chnOP[i].TxtHttpHead = "";
                    }
                }
                #endregion 
                //IPPORT
                s1 = "\\+IPPORT: \\\"(.*)\\\",(\\d+)," + (i + 1).ToString();
                // IPPORT holds a quoted host, then the port digits, then the channel number at the
                // end.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtMqttIp = match.Groups[1].Value.ToString();
                    chnOP[i].TxtMqttPort = match.Groups[2].Value.ToString();
                }

                // CLIENTID
                s1 = "\\+CLIENTID: \\\"(.*)\\\"," + (i + 1).ToString();
                // The whole quoted client text is stored; as with the other greedy captures, it
                // runs to the last quote before ",N" on the line.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtMqttClient = match.Groups[1].Value.ToString();
                }
                //USERPWD
                s1 = "\\+USERPWD: \\\"(.*)\\\",\\\"(.*)\\\"," + (i + 1).ToString();
                // The two quoted fields go to TxtMqttUName and TxtMqttUPwd.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 3)
                {
                    chnOP[i].TxtMqttUName = match.Groups[1].Value.ToString();
                    chnOP[i].TxtMqttUPwd = match.Groups[2].Value.ToString();
                }

                // ALYMQTT
                s1 = "\\+ALYMQTT: (\\d),\\\"(.*)\\\",\\\"(.*)\\\",\\\"(.*)\\\"," + (i + 1).ToString();
                // In the four-field form the leading digit is not stored. The same three quoted
                // strings are written to both the Aly fields and the OneNet fields, so the two
                // sets of boxes end up with identical text.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[i].TxtAlyProductKey = match.Groups[2].Value.ToString();
                    chnOP[i].TxtAlyDeviceSecret = match.Groups[3].Value.ToString();
                    chnOP[i].TxtAlyDeviceName = match.Groups[4].Value.ToString();

                    chnOP[i].TxtOneNetProductKey = match.Groups[2].Value.ToString();
                    chnOP[i].TxtOneNetClientId = match.Groups[3].Value.ToString();
                    chnOP[i].TxtOneNetUName = match.Groups[4].Value.ToString();
                }
                // The one-field form starts with a quote where the four-field form starts with a
                // digit, so this pattern never matches the line above. Its text becomes
                // TxtAlyRegionId.
                s1 = "\\+ALYMQTT: \\\"(.*)\\\"," + (i + 1).ToString();
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtAlyRegionId = match.Groups[1].Value.ToString();
                }

                #region MQTTPUB  MQTTPUBID
                // j is the publish slot, two per channel. MQTTPUB puts the slot number and then
                // the channel number at the end of the line. MQTTPUBID puts the channel number and
                // then the slot number right after the colon.
                for (int j = 0; j < 2; j++)
                {
                    s1 = "\\+MQTTPUB: (\\d),\\\"(.*)\\\",(\\d),(\\d)," + (j + 1).ToString() + "," + (i + 1).ToString();
                    regex = new Regex(s1);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 5)
                    {
                        // A first field of "0" sets the combo to 3; otherwise the third field is
                        // used. "+MQTTPUB: 0,\"t\",1,0,1,1" gives CboPub[0] = 3, while "+MQTTPUB:
                        // 1,\"t\",1,0,1,1" gives CboPub[0] = 1.
                        chnOP[i].CboPub[j] = match.Groups[1].Value.ToString() == "0" ? 3 : Convert.ToInt32(match.Groups[3].Value.ToString());
                        chnOP[i].TxtPTopic[j] = match.Groups[2].Value.ToString();
                        // CboPubRetain holds one value per channel rather than per slot, so
                        // whichever slot is parsed last (slot 2) decides it.
                        chnOP[i].CboPubRetain = Convert.ToInt32(match.Groups[4].Value.ToString());
                    }
                    s1 = "\\+MQTTPUBID: " + (i + 1).ToString() + "," + (j + 1).ToString() + ",(\\d),\\\"(.*)\\\"";
                    regex = new Regex(s1);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 3)
                    {
                        // The digit after the slot number becomes the slot's division combo value,
                        // and the quoted text is kept as-is in TxtPubDivisionStr.
                        chnOP[i].CboPubDivision[j] = Convert.ToInt32(match.Groups[1].Value.ToString());
                        chnOP[i].TxtPubDivisionStr[j] = match.Groups[2].Value.ToString();
                    }
                }
                #endregion

                // MQTTSUB
                for (int j = 0; j < 5; j++)
                {
                    // There are five subscribe slots per channel, keyed with the slot and then the
                    // channel number at the end. The same rule applies: a first field of "0"
                    // becomes 3, and otherwise the third field is used.
                    s1 = "\\+MQTTSUB: (\\d),\\\"(.*)\\\",(\\d)," + (j + 1).ToString() + "," + (i + 1).ToString();
                    regex = new Regex(s1);
                    match = regex.Match(strComRecv);
                    if (match.Groups.Count == 4)
                    {
                        chnOP[i].CboSub[j] = match.Groups[1].Value.ToString() == "0" ? 3 : Convert.ToInt32(match.Groups[3].Value.ToString());
                        chnOP[i].TxtSTopic[j] = match.Groups[2].Value.ToString();
                    }
                }

                //WILL
                s1 = "\\+WILL: \\\"(.*)\\\",\\\"(.*)\\\",(\\d),(\\d)," + (i + 1).ToString();
                // The fields are the quoted topic, the quoted message, then two digits that go to
                // CboWillQos and CboWillRetain.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[i].TxtWillTopic = match.Groups[1].Value.ToString();
                    chnOP[i].TxtWillMessage = match.Groups[2].Value.ToString();
                    chnOP[i].CboWillQos = Convert.ToInt32(match.Groups[3].Value.ToString());
                    chnOP[i].CboWillRetain = Convert.ToInt32(match.Groups[4].Value.ToString());
                }
                // CLEANSESSION:CLEANSESSION: 1,1\r\n
                s1 = "\\+CLEANSESSION: (\\d)," + (i + 1).ToString();
                // The one digit before the channel number becomes CboCleanssion.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].CboCleanssion = Convert.ToInt32(match.Groups[1].Value.ToString());
                }
                //MQTTKEEP
                s1 = "\\+MQTTKEEP: (\\d+)," + (i + 1).ToString();
                // The keep-alive digits are stored as text in TxtMqttHeart.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    chnOP[i].TxtMqttHeart = match.Groups[1].Value.ToString();
                }
                //+KEEPALIVE: 10,1,CRLF16", 1\r\n
                s1 = "\\+KEEPALIVE: (\\d+),(\\d),\\\"(.*)\\\"," + (i + 1).ToString();
                // The pattern wants the digit interval, a hex flag digit, a payload inside double
                // quotes and the channel number. The payload text is stored unconverted in
                // TxtHeartData.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    chnOP[i].TxtHeartTime = match.Groups[1].Value.ToString();
                    chnOP[i].CboHeartIsHex = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].TxtHeartData = match.Groups[3].Value.ToString();
                }
                //DTUID
                s1 = "\\+DTUID: (\\d),(\\d),(\\d),\\\"(.*)\\\"," + (i + 1).ToString();
                // The three digits fill the register send mode, info and hex combos; the quoted
                // text becomes TxtRegistData.
                regex = new Regex(s1);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    chnOP[i].CboRegistSendMode = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[i].CboRegistInfo = Convert.ToInt32(match.Groups[2].Value.ToString());
                    chnOP[i].CboRegistIsHex = Convert.ToInt32(match.Groups[3].Value.ToString());
                    chnOP[i].TxtRegistData = match.Groups[4].Value.ToString();
                }
            }
            //+WEBSOCKET: 0,0
            regex = new Regex("\\+WEBSOCKET: (\\d),(\\d)");
            // Unlike most keys, a missing WEBSOCKET line is reported: no match appends a read note
            // to errStr, and a conversion exception appends a parse note. In both cases the method
            // carries on.
            match = regex.Match(strComRecv);
            if (match.Success)
            {
                try
                {
                    chnOP[0].CboWebFormat = Convert.ToInt32(match.Groups[1].Value.ToString());
                    chnOP[1].CboWebFormat = Convert.ToInt32(match.Groups[2].Value.ToString());
                }
                catch (Exception)
                {
                    errStr += "\r\n 解析 WEBSOCKET 参数 错误\r\n";
                }
            }
            else
            {
                errStr += "\r\n 读取 WEBSOCKET 参数 错误\r\n";
            }


            //轮询
            regex = new Regex("\\+POLL: (\\d),(\\d+),(\\d)");
            // POLL fills cOP[0] and POLL2 fills cOP[1]. The first digit is the collect mode and
            // the second number is the poll time text; the third digit is not stored.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                cOP[0].CboCollectMode = Convert.ToInt32(match.Groups[1].Value.ToString()); ;
                cOP[0].TxtPollTime = match.Groups[2].Value.ToString(); ;
            }
            // POLL2
            regex = new Regex("\\+POLL2: (\\d),(\\d+),(\\d)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 4)
            {
                cOP[1].CboCollectMode = Convert.ToInt32(match.Groups[1].Value.ToString()); ;
                cOP[1].TxtPollTime = match.Groups[2].Value.ToString(); ;
            }

            // POLLSTR
            for (int i = 0; i < 20; i++)
            {
                // There are 20 poll strings per port, keyed +POLLSTR: n with n = i+1. Group 1 goes
                // to en, group 2 to crc and the quoted group 3 to str. Both flags are true only
                // for "1", so "+POLLSTR: 3,1,0,\"ABC\"" gives en[2] true, crc[2] false and str[2]
                // "ABC".
                regex = new Regex("\\+POLLSTR: " + (i + 1).ToString() + ",(\\d),(\\d),\\\"(.*)\\\"");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    cOP[0].en[i] = match.Groups[1].Value.ToString() == "1" ? true : false;
                    cOP[0].str[i] = match.Groups[3].Value.ToString();
                    cOP[0].crc[i] = match.Groups[2].Value.ToString() == "1" ? true : false;
                }
                else
                {
                    // This is the cleared state of an entry: disabled, no CRC and an empty string.
                    cOP[0].en[i] = false;
                    cOP[0].str[i] = "";
                    cOP[0].crc[i] = false;
                }
                // POLL2STR has the same layout and fills the same three arrays in cOP[1].
                regex = new Regex("\\+POLL2STR: " + (i + 1).ToString() + ",(\\d),(\\d),\\\"(.*)\\\"");
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 4)
                {
                    cOP[1].en[i] = match.Groups[1].Value.ToString() == "1" ? true : false;
                    cOP[1].str[i] = match.Groups[3].Value.ToString();
                    cOP[1].crc[i] = match.Groups[2].Value.ToString() == "1" ? true : false;
                }
                else
                {
                    cOP[1].en[i] = false;
                    cOP[1].str[i] = "";
                    cOP[1].crc[i] = false;
                }
            }

            // JSONPUBTIME
            regex = new Regex("\\+JSONPUBTIME: (\\d+)");
            // The publish time for each port is stored as digit text, with JSONPUBTIME going to
            // cOP[0] and JSON2PUBTIME to cOP[1].
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].TxtPubTime = match.Groups[1].Value.ToString();
            }
            regex = new Regex("\\+JSON2PUBTIME: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[1].TxtPubTime = match.Groups[1].Value.ToString();
            }

            // JSONASKINTERVAL
            regex = new Regex("\\+JSONASKINTERVAL: (\\d+)");
            // The ask interval is stored as digit text, per port, in the same way.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].TxtAskInterval = match.Groups[1].Value.ToString();
            }

            regex = new Regex("\\+JSON2ASKINTERVAL: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[1].TxtAskInterval = match.Groups[1].Value.ToString();
            }

            // JSONFORMAT
            regex = new Regex("\\+JSONFORMAT: (\\d+)");
            // The packet mode digits are converted to a combo index for each port.
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[0].CboJsonPacketMode = Convert.ToInt32(match.Groups[1].Value.ToString());
            }

            regex = new Regex("\\+JSON2FORMAT: (\\d+)");
            match = regex.Match(strComRecv);
            if (match.Groups.Count == 2)
            {
                cOP[1].CboJsonPacketMode = Convert.ToInt32(match.Groups[1].Value.ToString());
            }
            // REGCFG
            for (int i = 0; i < 128; i++)
            {
                //\+REGCFG: 1,1,1,0,1,0,0,1,\"\",0,0\r\
                string s = "\\+REGCFG: " + (i + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),(-?\\d+),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
                // There are 128 register rows per port, keyed +REGCFG: n with n = i+1, and each
                // line must end in CR LF. Group 1 goes to TxtSAddr, 2 to CboFNum, 3 to TxtRAddr, 5
                // to CboDFormat, 7 to CboDOrder, 8 to CboMult, 9 (quoted text with no quote
                // inside) to TxtUinit, 10 to CboIsQuoto and 11 to TxtNextDelay. Groups 4 and 6 are
                // not stored.
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 12)
                {
                    cOP[0].dpA[i].TxtSAddr = match.Groups[1].Value.ToString();
                    // The combo index is the device value minus one, so a 3 in the reply becomes
                    // 2.
                    cOP[0].dpA[i].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                    cOP[0].dpA[i].TxtRAddr = match.Groups[3].Value.ToString();
                    cOP[0].dpA[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                    cOP[0].dpA[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                    // The multiplier may be negative and is shifted up by 9: -2 becomes 7, 0
                    // becomes 9 and 3 becomes 12.
                    cOP[0].dpA[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9; ;
                    cOP[0].dpA[i].TxtUinit = match.Groups[9].Value.ToString();
                    cOP[0].dpA[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                    cOP[0].dpA[i].TxtNextDelay = match.Groups[11].Value.ToString();
                }
                else
                {
                    // These row values equal what a parsed row with address 1, a second field of 3
                    // and a multiplier of 0 would give. The register address counts up by row: row
                    // i=0 gets 101 and row i=127 gets 228.
                    cOP[0].dpA[i].TxtSAddr = "1";
                    cOP[0].dpA[i].CboFNum = 2;
                    cOP[0].dpA[i].TxtRAddr = (101 + i).ToString();
                    cOP[0].dpA[i].CboDFormat = 0;
                    cOP[0].dpA[i].CboDOrder = 0;
                    cOP[0].dpA[i].CboMult = 9;
                    cOP[0].dpA[i].TxtUinit = "";
                    cOP[0].dpA[i].CboIsQuoto = 0;
                    cOP[0].dpA[i].TxtNextDelay = "1000";
                }
                //JSONCUSTOMVALUE
                s = "\\+JSONCUSTOMVALUE: " + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                // Unlike REGCFG, no CR LF is required after the closing quote. The quoted text
                // cannot contain a quote.
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    cOP[0].dpA[i].uIputStr = match.Groups[1].Value.ToString();
                }
                else
                {
                    cOP[0].dpA[i].uIputStr = "";
                }
                // JSONCFG has a digit, a quoted key and two digits, ending in CR LF. The first
                // digit goes to CboEn, the key to TxtKeyStr and the next digit to CboDFrom; the
                // last digit is not stored.
                s = "\\+JSONCFG: " + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    cOP[0].dpA[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                    cOP[0].dpA[i].TxtKeyStr = match.Groups[2].Value.ToString();
                    cOP[0].dpA[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                else
                {
                    cOP[0].dpA[i].CboEn = 0;
                    // The key text uses the 1-based row number, so row i=4 gets "KeyStr5".
                    cOP[0].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    cOP[0].dpA[i].CboDFrom = 0;
                }

                // REG2CFG
                s = "\\+REG2CFG: " + (i + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),(-?\\d+),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
                // REG2CFG, JSON2CUSTOMVALUE and JSON2CFG repeat the three row formats above and
                // fill cOP[1].dpA with the same shifts, so a multiplier of -1 still becomes 8 and
                // a 3 in the second field becomes 2.
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 12)
                {
                    cOP[1].dpA[i].TxtSAddr = match.Groups[1].Value.ToString();
                    cOP[1].dpA[i].CboFNum = Convert.ToInt32(match.Groups[2].Value.ToString()) - 1;
                    cOP[1].dpA[i].TxtRAddr = match.Groups[3].Value.ToString();
                    cOP[1].dpA[i].CboDFormat = Convert.ToInt32(match.Groups[5].Value.ToString());
                    cOP[1].dpA[i].CboDOrder = Convert.ToInt32(match.Groups[7].Value.ToString());
                    cOP[1].dpA[i].CboMult = Convert.ToInt32(match.Groups[8].Value.ToString()) + 9; ;
                    cOP[1].dpA[i].TxtUinit = match.Groups[9].Value.ToString();
                    cOP[1].dpA[i].CboIsQuoto = Convert.ToInt32(match.Groups[10].Value.ToString());
                    cOP[1].dpA[i].TxtNextDelay = match.Groups[11].Value.ToString();
                }
                else
                {
                    cOP[1].dpA[i].TxtSAddr = "1";
                    cOP[1].dpA[i].CboFNum = 2;
                    cOP[1].dpA[i].TxtRAddr = (101 + i).ToString();
                    cOP[1].dpA[i].CboDFormat = 0;
                    cOP[1].dpA[i].CboDOrder = 0;
                    cOP[1].dpA[i].CboMult = 9;
                    cOP[1].dpA[i].TxtUinit = "";
                    cOP[1].dpA[i].CboIsQuoto = 0;
                    cOP[1].dpA[i].TxtNextDelay = "1000";
                }
                // JSON2CUSTOMVALUE
                s = "\\+JSON2CUSTOMVALUE: " + (i + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 2)
                {
                    cOP[1].dpA[i].uIputStr = match.Groups[1].Value.ToString();
                }
                else
                {
                    cOP[1].dpA[i].uIputStr = "";
                }

                s = "\\+JSON2CFG: " + (i + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
                regex = new Regex(s);
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    cOP[1].dpA[i].CboEn = Convert.ToInt32(match.Groups[1].Value.ToString());
                    cOP[1].dpA[i].TxtKeyStr = match.Groups[2].Value.ToString();
                    cOP[1].dpA[i].CboDFrom = Convert.ToInt32(match.Groups[3].Value.ToString());
                }
                else
                {
                    cOP[1].dpA[i].CboEn = 0;
                    cOP[1].dpA[i].TxtKeyStr = "KeyStr" + (i + 1).ToString();
                    cOP[1].dpA[i].CboDFrom = 0;
                }
            }
        }
        #endregion

    }
}
