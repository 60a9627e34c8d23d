/*
 * Moves the CAN500 channel editor's state between the form controls and a
 * ChannelParameterClass_CAN500 object, and fixes the order of the panels in the flow layout.
 * BackWardCotrolToParameter reads panel visibility and every field value into the parameter
 * object. It then derives the poll settings and the target IP, port and path from the selected
 * work mode. The other methods go the other way: they take a filled parameter object and push
 * enabled states, the Modbus panel height, label refreshes and panel visibility back onto the
 * controls. RefreshControlSequence only reorders flpChannel's children and reads no parameter
 * data.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TALVEBEX
{
    /// <summary>
    /// CAN500 控件自定义类
    /// </summary>
    public partial class UserPortParameterClass_CAN500 : UserControl
    {

        /// <summary>
        /// Fills the object it is given and returns that same instance, so the caller's reference
        /// and the return value are one object. It has no try/catch, so any exception propagates to
        /// the caller. That includes an index error when CboMSubSwitch, TxtMSub, CboMPubSwitch,
        /// CboMDPubSwitch, ChkPollStrEn, TextPollStr, ChkPollCrcEn or userDataPoint is shorter than
        /// the slots written below: five subscription slots, two of each publish kind, and ten poll
        /// and data-point slots.
        /// </summary>
        private ChannelParameterClass_CAN500 BackWardCotrolToParameter(ChannelParameterClass_CAN500 cParameter)
        {
            // Records the current Visible state of each title panel (PnlT…) and its body panel, so
            // LoadPanelVisableFromChannelParmeter can later restore the same layout from the
            // parameter object.
            cParameter.PnlTPort = PnlTPort.Visible;
            cParameter.PnlPort = PnlPort.Visible;
            cParameter.PnlTWorkMode = PnlTWorkMode.Visible;
            cParameter.PnlWorkMode = PnlWorkMode.Visible;
            cParameter.PnlTSocket = PnlTSocket.Visible;
            cParameter.PnlSocket = PnlSocket.Visible;
            cParameter.PnlTCloud = PnlTCloud.Visible;
            cParameter.PnlCloud = PnlCloud.Visible;
            cParameter.PnlTHttp = PnlTHttp.Visible;
            cParameter.PnlHttp = PnlHttp.Visible;
            cParameter.PnlTMqttTarget = PnlTMqttTarget.Visible;
            cParameter.PnlMqttTarget = PnlMqttTarget.Visible;
            cParameter.PnlTMSub = PnlTMSub.Visible;
            cParameter.PnlMSub = PnlMSub.Visible;
            cParameter.PnlTMPub = PnlTMPub.Visible;
            cParameter.PnlMPub = PnlMPub.Visible;
            cParameter.PnlTMWill = PnlTMWill.Visible;
            cParameter.PnlMWill = PnlMWill.Visible;
            cParameter.PnlTRegis = PnlTRegis.Visible;
            cParameter.PnlRegis = PnlRegis.Visible;
            cParameter.PnlTHeart = PnlTHeart.Visible;
            cParameter.PnlHeart = PnlHeart.Visible;
            cParameter.PnlTKeepAlive = PnlTKeepAlive.Visible;
            cParameter.PnlKeepAlive = PnlKeepAlive.Visible;
            cParameter.PnlTLog = PnlTLog.Visible;
            cParameter.PnlLog = PnlLog.Visible;
            cParameter.PnlTModbusCache = PnlTModbusCache.Visible;
            cParameter.PnlModbusCache = PnlModbusCache.Visible;
            cParameter.PnlTPoll = PnlTPoll.Visible;
            cParameter.PnlPoll = PnlPoll.Visible;
           
            cParameter.PnlTCString = PnlTCString.Visible;
            cParameter.PnlCString = PnlCString.Visible;
            cParameter.PnlTDPoint = PnlTDPoint.Visible;
            // One flag stands for all ten data-point controls and is taken from userDataPoint1
            // alone. LoadPanelVisableFromChannelParmeter applies this single flag back to all ten.
            cParameter.PnlDPoint = userDataPoint1.Visible;

            // Combo boxes are stored as SelectedIndex, meaning the item position and not its text.
            // A box with nothing selected stores -1.
            cParameter.CboBaudRate = CboBaudRate.SelectedIndex;
            cParameter.CboDataLen = CboDataLen.SelectedIndex;
            cParameter.CboStopBit = CboStopBit.SelectedIndex;
            cParameter.CboParity = CboParity.SelectedIndex;
            cParameter.CboDataConvert = CboDataConvert.SelectedIndex;
            cParameter.CboCache = CboCache.SelectedIndex;
            // Text boxes are copied as raw strings without parsing or range checks. Numeric fields
            // such as the packet time therefore reach the parameter object exactly as typed.
            cParameter.TxtPacketTime = TxtPacketTime.Text;
            cParameter.TxtAutoAto = TxtAutoAto.Text;
            cParameter.CboTcpHead = CboTcpHead.SelectedIndex;

            // The last entry of the work-mode list is stored as 255 instead of its position, and
            // every other entry keeps its index. For example, with 11 items, index 10 becomes 255
            // and index 9 stays 9. The mode checks for 7, 8 and 9 further down compare against
            // this stored value.
            cParameter.CboWorkMode = CboWorkMode.SelectedIndex == CboWorkMode.Items.Count - 1 ? 255 : CboWorkMode.SelectedIndex;
            cParameter.TxtLocalPort = TxtLocalPort.Text;
            // These target values can be overwritten below: work modes 7 and 9 replace them with
            // values parsed from a URL, and mode 8 replaces them with the MQTT broker address.
            cParameter.TxtTargetPort = TxtTargetPort.Text;
            cParameter.TxtTargetIp = TxtTargetIp.Text;

            cParameter.TxtAnalyseIp = TxtAnalyseIp.Text;
            cParameter.TxtDtuId = TxtDtuId.Text;
            cParameter.TxtDtuPwd = TxtDtuPwd.Text;
            cParameter.CboHttpMode = CboHttpMode.SelectedIndex;
            cParameter.TxtUrl = TxtUrl.Text;
            cParameter.CboHttpReturn = CboHttpReturn.SelectedIndex;
            cParameter.CboRelinkMode = CboRelinkMode.SelectedIndex;
            cParameter.TxtHttpHead = TxtHttpHead.Text;
            cParameter.TxtMqttIp = TxtMqttIp.Text;
            cParameter.TxtMqttPort = TxtMqttPort.Text;
            cParameter.ChkCleanssion = ChkCleanssion.Checked;
            cParameter.TxtUserName = TxtUserName.Text;
            cParameter.TxtUserPwd = TxtUserPwd.Text;
            cParameter.TxtClientId = TxtClientId.Text;
            cParameter.CboBlockInfo = CboBlockInfo.SelectedIndex;
            cParameter.TxtMqttHeart = TxtMqttHeart.Text;
            cParameter.ChkRetain = ChkRetain.Checked;

            // Array slot k holds the control with suffix k+1, so TxtMSub1 goes to slot 0 and
            // TxtMSub5 to slot 4. The load side indexes the same arrays the same way.
            cParameter.CboMSubSwitch[0] = CboMSubSwitch1.SelectedIndex;
            cParameter.TxtMSub[0] = TxtMSub1.Text;
            cParameter.CboMSubSwitch[1] = CboMSubSwitch2.SelectedIndex;
            cParameter.TxtMSub[1] = TxtMSub2.Text;
            cParameter.CboMSubSwitch[2] = CboMSubSwitch3.SelectedIndex;
            cParameter.TxtMSub[2] = TxtMSub3.Text;
            cParameter.CboMSubSwitch[3] = CboMSubSwitch4.SelectedIndex;
            cParameter.TxtMSub[3] = TxtMSub4.Text;
            cParameter.CboMSubSwitch[4] = CboMSubSwitch5.SelectedIndex;
            cParameter.TxtMSub[4] = TxtMSub5.Text;
            cParameter.CboMPubSwitch[0] = CboMPubSwitch1.SelectedIndex;
            cParameter.TxtMPub[0] = TxtMPub1.Text;
            cParameter.CboMPubSwitch[1] = CboMPubSwitch2.SelectedIndex;
            cParameter.TxtMPub[1] = TxtMPub2.Text;


            // This second group of publish slots has its own switch array. LoadControlEnabled
            // treats index 0 as off for these, whereas the subscribe and publish topics above are
            // switched off by index 3.
            cParameter.CboMDPubSwitch[0] = CboMDPubSwitch1.SelectedIndex;
            cParameter.TxtMDPub[0] = TxtMDPub1.Text;
            cParameter.CboMDPubSwitch[1] = CboMDPubSwitch2.SelectedIndex;
            cParameter.TxtMDPub[1] = TxtMDPub2.Text;
            cParameter.TxtWillTopic = TxtWillTopic.Text;
            cParameter.TxtWillMessage = TxtWillMessage.Text;
            cParameter.CboWillQos = CboWillQos.SelectedIndex;
            cParameter.ChkWillEn = ChkWillEn.Checked;
            cParameter.ChkWillKeep = ChkWillKeep.Checked;
            cParameter.CboRFCEN = CboRFCEN.SelectedIndex;
            cParameter.CboWebSocketFormat = CboWebSocketFormat.SelectedIndex;
            cParameter.TxtWebSocketUrl = TxtWebSocketUrl.Text;


            // The registration mode stored here decides, in LoadControlEnabled, which of the
            // registration info, hex flag and data inputs are editable.
            cParameter.CboRegisMode = CboRegisMode.SelectedIndex;
            cParameter.CboRegisInfo = CboRegisInfo.SelectedIndex;
            cParameter.ChekRegisHex = ChekRegisHex.Checked;
            cParameter.TxtRegisData = TxtRegisData.Text;

            cParameter.TxtHeartData = TxtHeartData.Text;
            cParameter.TxtHeartTime = TxtHeartTime.Text;
            cParameter.ChkHeartHex = ChkHeartHex.Checked;
            cParameter.CboHeartEn = CboHeartEn.SelectedIndex;
            cParameter.TxtDscTime = TxtDscTime.Text;
            cParameter.TxtAckTime = TxtAckTime.Text;
            cParameter.TxtPortTime = TxtPortTime.Text;
            cParameter.CboNetState = CboNetState.SelectedIndex;
            cParameter.CboStartUp = CboStartUp.SelectedIndex;
            cParameter.CboException = CboException.SelectedIndex;

            // CboModbusCacheEn later controls both the enabled state of the Modbus inputs and the
            // height of PnlModbusCache in LoadSubPanelSize.
            cParameter.CboModbusCacheEn = CboModbusCacheEn.SelectedIndex;
            cParameter.CboModbusCmdFormat = CboModbusCmdFormat.SelectedIndex;
            cParameter.CboRegisRemap = CboRegisRemap.SelectedIndex;
            cParameter.TxtModbusRefreshTime = TxtModbusRefreshTime.Text;
            cParameter.TxtModbusCmdTimeOut = TxtModbusCmdTimeOut.Text;

            cParameter.CboPollMode = CboPollMode.SelectedIndex;
            cParameter.TxtPollTime = TxtPollTime.Text;
            // The per-slot enable flags come from the CrcEn checkboxes, the strings from
            // str1–str10, and the CRC flags from crc1–crc10. The mismatch between the CrcEn names
            // and the enable array is how the controls are wired.
            cParameter.ChkPollStrEn[0] = CrcEn1.Checked;
            cParameter.ChkPollStrEn[1] = CrcEn2.Checked;
            cParameter.ChkPollStrEn[2] = CrcEn3.Checked;
            cParameter.ChkPollStrEn[3] = CrcEn4.Checked;
            cParameter.ChkPollStrEn[4] = CrcEn5.Checked;
            cParameter.ChkPollStrEn[5] = CrcEn6.Checked;
            cParameter.ChkPollStrEn[6] = CrcEn7.Checked;
            cParameter.ChkPollStrEn[7] = CrcEn8.Checked;
            cParameter.ChkPollStrEn[8] = CrcEn9.Checked;
            cParameter.ChkPollStrEn[9] = CrcEn10.Checked;

            cParameter.TextPollStr[0] = str1.Text;
            cParameter.TextPollStr[1] = str2.Text;
            cParameter.TextPollStr[2] = str3.Text;
            cParameter.TextPollStr[3] = str4.Text;
            cParameter.TextPollStr[4] = str5.Text;
            cParameter.TextPollStr[5] = str6.Text;
            cParameter.TextPollStr[6] = str7.Text;
            cParameter.TextPollStr[7] = str8.Text;
            cParameter.TextPollStr[8] = str9.Text;
            cParameter.TextPollStr[9] = str10.Text;

            cParameter.ChkPollCrcEn[0] = crc1.Checked;
            cParameter.ChkPollCrcEn[1] = crc2.Checked;
            cParameter.ChkPollCrcEn[2] = crc3.Checked;
            cParameter.ChkPollCrcEn[3] = crc4.Checked;
            cParameter.ChkPollCrcEn[4] = crc5.Checked;
            cParameter.ChkPollCrcEn[5] = crc6.Checked;
            cParameter.ChkPollCrcEn[6] = crc7.Checked;
            cParameter.ChkPollCrcEn[7] = crc8.Checked;
            cParameter.ChkPollCrcEn[8] = crc9.Checked;
            cParameter.ChkPollCrcEn[9] = crc10.Checked;

            // Each data-point control returns its own snapshot through GetControlInfo. The slot
            // order matches the control suffixes.
            cParameter.userDataPoint[0] = userDataPoint1.GetControlInfo();
            cParameter.userDataPoint[1] = userDataPoint2.GetControlInfo();
            cParameter.userDataPoint[2] = userDataPoint3.GetControlInfo();
            cParameter.userDataPoint[3] = userDataPoint4.GetControlInfo();
            cParameter.userDataPoint[4] = userDataPoint5.GetControlInfo();
            cParameter.userDataPoint[5] = userDataPoint6.GetControlInfo();
            cParameter.userDataPoint[6] = userDataPoint7.GetControlInfo();
            cParameter.userDataPoint[7] = userDataPoint8.GetControlInfo();
            cParameter.userDataPoint[8] = userDataPoint9.GetControlInfo();
            cParameter.userDataPoint[9] = userDataPoint10.GetControlInfo();

            //保留原来控件属性不变
            if (cParameter.CboPollMode == 0)
            {
                // Combo indices 0 and 1 map directly to pollMode 0 and 1 with jsonFromat 0.
                // Indices 2, 3 and 4 all map to pollMode 2 and differ only in jsonFromat 0, 1 and
                // 2; for example, index 4 gives pollMode 2 and jsonFromat 2. Any other index, such
                // as -1, leaves pollMode, pollTime and jsonFromat unchanged.
                cParameter.pollMode = 0;
                cParameter.pollTime = cParameter.TxtPollTime;
                cParameter.jsonFromat = 0;
            }
            else if (cParameter.CboPollMode == 1)
            {
                cParameter.pollMode = 1;
                cParameter.pollTime = cParameter.TxtPollTime;
                cParameter.jsonFromat = 0;
            }
            else if (cParameter.CboPollMode == 2)
            {
                cParameter.pollMode = 2;
                cParameter.pollTime = cParameter.TxtPollTime;
                // jsonPubTime is written only for combo indices 2 to 4, and then it equals
                // pollTime. For indices 0 and 1 it keeps whatever value the object already had.
                cParameter.jsonPubTime = cParameter.TxtPollTime;
                cParameter.jsonFromat = 0;
            }
            else if (cParameter.CboPollMode == 3)
            {
                cParameter.pollMode = 2;
                cParameter.pollTime = cParameter.TxtPollTime;
                cParameter.jsonPubTime = cParameter.TxtPollTime;
                cParameter.jsonFromat = 1;
            }
            else if (cParameter.CboPollMode == 4)
            {
                cParameter.pollMode = 2;
                cParameter.pollTime = cParameter.TxtPollTime;
                cParameter.jsonPubTime = cParameter.TxtPollTime;
                cParameter.jsonFromat = 2;
            }

            // Work modes 7 and 9 take the target IP, port and path from a URL instead of the
            // socket fields: mode 7 uses TxtUrl and mode 9 uses TxtWebSocketUrl. If none of the
            // three patterns below matches, the target IP and port keep the values copied from the
            // text boxes above and TxtPath is left as it was.
            if (cParameter.CboWorkMode == 7 || cParameter.CboWorkMode == 9)
            {

                // Group 1 is a host made only of letters, digits and dots, group 2 is the digits
                // after a colon, and group 3 is everything that follows. Regex.Match searches the
                // whole string rather than anchoring at the start, so the host group can match an
                // empty string.
                string pattern = "([0-9a-zA-Z\\.]*):(\\d+)(.*)";
                Regex r = new Regex(pattern);
                string strTemp = (cParameter.CboWorkMode == 7 ? cParameter.TxtUrl : cParameter.TxtWebSocketUrl);
                strTemp = strTemp.Replace("https://", "");
                strTemp = strTemp.Replace("https:", "");
                strTemp = strTemp.Replace("http://", "");
                strTemp = strTemp.Replace("http:", "");
                strTemp = strTemp.Replace("//", "");

                Match m = r.Match(strTemp);
                if (m.Success && m.Groups.Count == 4)
                {
                    string strIp = m.Groups[1].Value;
                    string strPort = m.Groups[2].Value;
                    string strPath = m.Groups[3].Value;    //注意捕获组的编号，即最外层的括号编号为   1
                    cParameter.TxtTargetIp = strIp;
                    cParameter.TxtTargetPort = strPort;
                    cParameter.TxtPath = strPath;
                }
                else
                {
                    // This pattern matches a host and port with no trailing capture, and TxtPath
                    // is then set to an empty string.
                    pattern = "([0-9a-zA-Z\\.]*):(\\d+)";
                    r = new Regex(pattern);
                    m = r.Match(strTemp);
                    if (m.Success && m.Groups.Count == 3)
                    {
                        string strIp = m.Groups[1].Value;
                        string strPort = m.Groups[2].Value;
                        cParameter.TxtTargetIp = strIp;
                        cParameter.TxtTargetPort = strPort;
                        cParameter.TxtPath = "";
                    }
                    else
                    {
                        // Handles a host followed by a path with no port. The port defaults to
                        // "80" and the slash consumed by the pattern is put back. For example,
                        // "example.com/data" gives IP "example.com", port "80" and path "/data".
                        pattern = "([0-9a-zA-Z\\.]*)/(.*)";
                        r = new Regex(pattern);
                        m = r.Match(strTemp);
                        if (m.Success && m.Groups.Count == 3)
                        {
                            string strIp = m.Groups[1].Value;
                            string strPath = m.Groups[2].Value;
                            cParameter.TxtTargetIp = strIp;
                            cParameter.TxtTargetPort = "80";
                            cParameter.TxtPath = "/" + strPath;
                        }
                    }
                }
            }

            // Work mode 8 copies the MQTT broker address and port into the generic target fields,
            // replacing the values read from TxtTargetIp and TxtTargetPort.
            if (cParameter.CboWorkMode == 8)
            {
                cParameter.TxtTargetIp = cParameter.TxtMqttIp;
                cParameter.TxtTargetPort = cParameter.TxtMqttPort;
            }
            return cParameter;
        }
        /// <summary>
        /// 依据加载信息显示Panel
        /// </summary>
        private void RefreshControlSequence()
        {
            try
            {
                // flpChannel lays out its children in collection order. Placing each control at
                // the next index n, starting from 0, therefore fixes the on-screen order: each
                // title panel comes directly before its body panel, and the ten data-point
                // controls come last. Because the slots are filled upward, controls already placed
                // keep positions 0 to n-1 while the rest shift down.
                int n = 0;
                // SetChildIndex throws ArgumentException if a control is not a child of
                // flpChannel. The catch below then ends the sequence, and controls already moved
                // keep their new positions.
                flpChannel.Controls.SetChildIndex(PnlTPort, n++);
                flpChannel.Controls.SetChildIndex(PnlPort, n++);
                flpChannel.Controls.SetChildIndex(PnlTPort2, n++);
                flpChannel.Controls.SetChildIndex(PnlPort2, n++);
                flpChannel.Controls.SetChildIndex(PnlTWorkMode, n++);
                flpChannel.Controls.SetChildIndex(PnlWorkMode, n++);
                flpChannel.Controls.SetChildIndex(PnlTSocket, n++);
                flpChannel.Controls.SetChildIndex(PnlSocket, n++);
                flpChannel.Controls.SetChildIndex(PnlTCloud, n++);
                flpChannel.Controls.SetChildIndex(PnlCloud, n++);
                flpChannel.Controls.SetChildIndex(PnlTHttp, n++);
                flpChannel.Controls.SetChildIndex(PnlHttp, n++);
                flpChannel.Controls.SetChildIndex(PnlTMqttTarget, n++);
                flpChannel.Controls.SetChildIndex(PnlMqttTarget, n++);
                flpChannel.Controls.SetChildIndex(PnlTMSub, n++);
                flpChannel.Controls.SetChildIndex(PnlMSub, n++);
                flpChannel.Controls.SetChildIndex(PnlTMPub, n++);
                flpChannel.Controls.SetChildIndex(PnlMPub, n++);
                flpChannel.Controls.SetChildIndex(PnlTMWill, n++);
                flpChannel.Controls.SetChildIndex(PnlMWill, n++);
                flpChannel.Controls.SetChildIndex(PnlTWebSocket, n++);
                flpChannel.Controls.SetChildIndex(PnlWebSocket, n++);
                flpChannel.Controls.SetChildIndex(PnlTRegis, n++);
                flpChannel.Controls.SetChildIndex(PnlRegis, n++);
                flpChannel.Controls.SetChildIndex(PnlTHeart, n++);
                flpChannel.Controls.SetChildIndex(PnlHeart, n++);
                flpChannel.Controls.SetChildIndex(PnlTKeepAlive, n++);
                flpChannel.Controls.SetChildIndex(PnlKeepAlive, n++);
                flpChannel.Controls.SetChildIndex(PnlTLog, n++);
                flpChannel.Controls.SetChildIndex(PnlLog, n++);

                flpChannel.Controls.SetChildIndex(PnlTModbusCache, n++);
                flpChannel.Controls.SetChildIndex(PnlModbusCache, n++);
                flpChannel.Controls.SetChildIndex(PnlTPoll, n++);
                flpChannel.Controls.SetChildIndex(PnlPoll, n++);

                flpChannel.Controls.SetChildIndex(PnlTCString, n++);
                flpChannel.Controls.SetChildIndex(PnlCString, n++);

                flpChannel.Controls.SetChildIndex(PnlTDPoint, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint1, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint2, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint3, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint4, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint5, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint6, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint7, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint8, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint9, n++);
                flpChannel.Controls.SetChildIndex(userDataPoint10, n++);
            }
            catch (Exception ex)
            {
                // The error is shown in a message box and swallowed, so the caller continues with
                // a partly reordered panel.
                MessageBox.Show("\r\nRefreshControlSequence" + ex.Message.ToString());
            }
        }



        /// <summary>
        /// 从参数信息加载控件可用性
        /// </summary>
        /// <param name="cParameter">通道参数类</param>
        private void LoadControlEnabled(ChannelParameterClass_CAN500 cParameter)
        {
            // Enabled states are read from the parameter object, not from the controls. The object
            // must already hold the values being displayed, for example the result of
            // BackWardCotrolToParameter or a loaded configuration.
            try
            {
                // Only heartbeat setting 0 disables the heartbeat data, time and hex inputs. Any
                // other index, including -1, enables all three.
                if (cParameter.CboHeartEn == 0)
                {
                    TxtHeartData.Enabled = false;
                    TxtHeartTime.Enabled = false;
                    ChkHeartHex.Enabled = false;
                }
                else
                {
                    TxtHeartData.Enabled = true;
                    TxtHeartTime.Enabled = true;
                    ChkHeartHex.Enabled = true;
                }

                // Registration mode 0 disables all three inputs, mode 1 enables only the info
                // combo, and mode 2 enables all three. Any other value leaves their Enabled states
                // unchanged.
                if (cParameter.CboRegisMode == 0)
                {
                    CboRegisInfo.Enabled = false;
                    ChekRegisHex.Enabled = false;
                    TxtRegisData.Enabled = false;
                }
                else if (cParameter.CboRegisMode == 1)
                {
                    CboRegisInfo.Enabled = true;
                    ChekRegisHex.Enabled = false;
                    TxtRegisData.Enabled = false;
                }
                else if (cParameter.CboRegisMode == 2)
                {
                    CboRegisInfo.Enabled = true;
                    ChekRegisHex.Enabled = true;
                    TxtRegisData.Enabled = true;
                }

                // Poll mode 0 changes nothing here. Only mode 1 ties each poll string and its CRC
                // checkbox to that slot's enable flag; modes 2 to 4 leave them in their current
                // state.
                if (cParameter.CboPollMode == 0)
                {
                }
                else if (cParameter.CboPollMode == 1)
                {
                    str1.Enabled = cParameter.ChkPollStrEn[0];
                    str2.Enabled = cParameter.ChkPollStrEn[1];
                    str3.Enabled = cParameter.ChkPollStrEn[2];
                    str4.Enabled = cParameter.ChkPollStrEn[3];
                    str5.Enabled = cParameter.ChkPollStrEn[4];
                    str6.Enabled = cParameter.ChkPollStrEn[5];
                    str7.Enabled = cParameter.ChkPollStrEn[6];
                    str8.Enabled = cParameter.ChkPollStrEn[7];
                    str9.Enabled = cParameter.ChkPollStrEn[8];
                    str10.Enabled = cParameter.ChkPollStrEn[9];

                    // The CRC checkboxes are enabled by the same ChkPollStrEn flag as their string
                    // box, not by ChkPollCrcEn. A slot whose flag is false therefore has both its
                    // string and its CRC option greyed out.
                    crc1.Enabled = cParameter.ChkPollStrEn[0];
                    crc2.Enabled = cParameter.ChkPollStrEn[1];
                    crc3.Enabled = cParameter.ChkPollStrEn[2];
                    crc4.Enabled = cParameter.ChkPollStrEn[3];
                    crc5.Enabled = cParameter.ChkPollStrEn[4];
                    crc6.Enabled = cParameter.ChkPollStrEn[5];
                    crc7.Enabled = cParameter.ChkPollStrEn[6];
                    crc8.Enabled = cParameter.ChkPollStrEn[7];
                    crc9.Enabled = cParameter.ChkPollStrEn[8];
                    crc10.Enabled = cParameter.ChkPollStrEn[9];
                }


                // Switch index 3 disables the matching topic box, and any other index, including
                // -1, enables it. For example, CboMSubSwitch[2] == 3 disables TxtMSub3.
                TxtMSub1.Enabled = cParameter.CboMSubSwitch[0] == 3 ? false : true;
                TxtMSub2.Enabled = cParameter.CboMSubSwitch[1] == 3 ? false : true;
                TxtMSub3.Enabled = cParameter.CboMSubSwitch[2] == 3 ? false : true;
                TxtMSub4.Enabled = cParameter.CboMSubSwitch[3] == 3 ? false : true;
                TxtMSub5.Enabled = cParameter.CboMSubSwitch[4] == 3 ? false : true;
                TxtMPub1.Enabled = cParameter.CboMPubSwitch[0] == 3 ? false : true;
                TxtMPub2.Enabled = cParameter.CboMPubSwitch[1] == 3 ? false : true;

                TxtMPub1.Enabled = cParameter.CboMPubSwitch[0] == 3 ? false : true;
                TxtMPub2.Enabled = cParameter.CboMPubSwitch[1] == 3 ? false : true;

                // For these two publish slots, index 0 is the off value, so only a selection of 0
                // greys out the topic.
                TxtMDPub1.Enabled = cParameter.CboMDPubSwitch[0] == 0 ? false : true;
                TxtMDPub2.Enabled = cParameter.CboMDPubSwitch[1] == 0 ? false : true;

                // A cache setting of 0 disables the command format, refresh time and timeout
                // inputs together. Any other value enables them.
                CboModbusCmdFormat.Enabled = cParameter.CboModbusCacheEn == 0 ? false : true;
                TxtModbusRefreshTime.Enabled = cParameter.CboModbusCacheEn == 0 ? false : true;
                TxtModbusCmdTimeOut.Enabled = cParameter.CboModbusCacheEn == 0 ? false : true;
            }
            catch (Exception ex)
            {
                // The exception is shown and swallowed. Any assignments after the failing line are
                // skipped and keep their previous Enabled state.
                MessageBox.Show("\r\n LoadControlEnabled" + ex.Message.ToString());
            }
        }

        private void LoadSubPanelSize(ChannelParameterClass_CAN500 cParameter)
        {
            // Only cache setting 1 gives the tall 347×405 size. Every other value, including 0 and
            // -1, gives 347×122, and the width is the same in both cases.
            PnlModbusCache.Size = cParameter.CboModbusCacheEn == 1 ? new System.Drawing.Size(347, 405) : new System.Drawing.Size(347, 122);
        }

        private void RefreshLabelDisplay(ChannelParameterClass_CAN500 cParameter)
        {
            // Each label is refreshed from the stored visibility of its body panel in the
            // parameter object, not from the panel's current Visible property.
            RefreshLabelText(LblPort, cParameter.PnlPort);
            RefreshLabelText(LblPort2, cParameter.PnlPort2);
            RefreshLabelText(LblWorkMode, cParameter.PnlWorkMode);
            RefreshLabelText(LblSocket, cParameter.PnlSocket);
            RefreshLabelText(LblCloud, cParameter.PnlCloud);
            RefreshLabelText(LblHttp, cParameter.PnlHttp);
            RefreshLabelText(LblMqttTarget, cParameter.PnlMqttTarget);
            RefreshLabelText(LblMSub, cParameter.PnlMSub);
            RefreshLabelText(LblMPub, cParameter.PnlMPub);
            RefreshLabelText(LblMWill, cParameter.PnlMWill);
            RefreshLabelText(LblRegist, cParameter.PnlRegis);
            RefreshLabelText(LblHeart, cParameter.PnlHeart);
            RefreshLabelText(LblLog, cParameter.PnlLog);
            RefreshLabelText(LblKeepAlive, cParameter.PnlKeepAlive);

            RefreshLabelText(LblLog, cParameter.PnlLog);
            RefreshLabelText(LblPoll, cParameter.PnlPoll);
            RefreshLabelText(LblCString, cParameter.PnlCString);
            RefreshLabelText(LblDPoint, cParameter.PnlDPoint);
        }

        private void LoadPanelVisableFromChannelParmeter(ChannelParameterClass_CAN500 cParameter)
        {
            // Visibility is applied from the stored flags through LoadPanleVisable, one call per
            // panel. It is the reverse of the visibility capture at the top of
            // BackWardCotrolToParameter.
            LoadPanleVisable(PnlPort, cParameter.PnlPort);
            LoadPanleVisable(PnlWorkMode, cParameter.PnlWorkMode);
            LoadPanleVisable(PnlTSocket, cParameter.PnlTSocket);
            LoadPanleVisable(PnlSocket, cParameter.PnlSocket);
            LoadPanleVisable(PnlTCloud, cParameter.PnlTCloud);
            LoadPanleVisable(PnlCloud, cParameter.PnlCloud);
            LoadPanleVisable(PnlTHttp, cParameter.PnlTHttp);
            LoadPanleVisable(PnlHttp, cParameter.PnlHttp);
            LoadPanleVisable(PnlTMqttTarget, cParameter.PnlTMqttTarget);
            LoadPanleVisable(PnlMqttTarget, cParameter.PnlMqttTarget);
            LoadPanleVisable(PnlTMSub, cParameter.PnlTMSub);
            LoadPanleVisable(PnlMSub, cParameter.PnlMSub);
            LoadPanleVisable(PnlTMPub, cParameter.PnlTMPub);
            LoadPanleVisable(PnlMPub, cParameter.PnlMPub);
            LoadPanleVisable(PnlTMWill, cParameter.PnlTMWill);
            LoadPanleVisable(PnlMWill, cParameter.PnlMWill);
            LoadPanleVisable(PnlTWebSocket, cParameter.PnlTWebSocket);
            LoadPanleVisable(PnlWebSocket, cParameter.PnlWebSocket);
            LoadPanleVisable(PnlTRegis, cParameter.PnlTRegis);
            LoadPanleVisable(PnlRegis, cParameter.PnlRegis);
            LoadPanleVisable(PnlTHeart, cParameter.PnlTHeart);
            LoadPanleVisable(PnlHeart, cParameter.PnlHeart);
            LoadPanleVisable(PnlTKeepAlive, cParameter.PnlTKeepAlive);
            LoadPanleVisable(PnlKeepAlive, cParameter.PnlKeepAlive);
            LoadPanleVisable(PnlTLog, cParameter.PnlTLog);
            LoadPanleVisable(PnlLog, cParameter.PnlLog);
            LoadPanleVisable(PnlTModbusCache, cParameter.PnlTModbusCache);
            LoadPanleVisable(PnlModbusCache, cParameter.PnlModbusCache);
            LoadPanleVisable(PnlTPoll, cParameter.PnlTPoll);
            LoadPanleVisable(PnlPoll, cParameter.PnlPoll);
            LoadPanleVisable(PnlTCString, cParameter.PnlTCString);
            LoadPanleVisable(PnlCString, cParameter.PnlCString);
            LoadPanleVisable(PnlTDPoint, cParameter.PnlTDPoint);
            // All ten data-point controls receive the single PnlDPoint flag, so they are shown or
            // hidden as one group.
            LoadPanleVisable(userDataPoint1, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint2, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint3, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint4, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint5, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint6, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint7, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint8, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint9, cParameter.PnlDPoint);
            LoadPanleVisable(userDataPoint10, cParameter.PnlDPoint);
        }
    }
}
