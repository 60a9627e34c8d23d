/*
 * Loads a CAN500 channel's saved settings into this page's controls and reacts to control changes.
 * LoadControlParameter copies each value from a ChannelParameterClass_CAN500 into the matching
 * control. Combo boxes get their stored index, text boxes their stored string and check boxes
 * their stored bool. It also binds the Modbus cache list to the grid and passes each of ten
 * data-point entries to its own sub-control. The title click handler and every change handler end
 * by calling RefreshControl, so the page is refreshed from the current control values.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class UserPortParameterClass_CAN500 : UserControl
    {
        /// <summary>
        /// 从参数加载控件内容（BackWardCotrolToParameter 的反向）
        /// </summary>
        private void LoadControlParameter(ChannelParameterClass_CAN500 cParameter)
        {
            // Each stored combo value is used directly as SelectedIndex, so it must be -1 or less
            // than that combo's item count; WinForms throws ArgumentOutOfRangeException otherwise.
            // Assigning a new index or Checked value also raises the control's change event, so
            // any handler wired to it runs during the load.
            CboBaudRate.SelectedIndex = cParameter.CboBaudRate;
            CboDataLen.SelectedIndex = cParameter.CboDataLen;
            CboStopBit.SelectedIndex = cParameter.CboStopBit;
            CboParity.SelectedIndex = cParameter.CboParity;
            CboDataConvert.SelectedIndex = cParameter.CboDataConvert;
            CboCache.SelectedIndex = cParameter.CboCache;
            // Timing and numeric settings such as the packet time are held as strings and copied
            // verbatim, with no parsing or range check here.
            TxtPacketTime.Text = cParameter.TxtPacketTime;
            TxtAutoAto.Text = cParameter.TxtAutoAto;
            CboTcpHead.SelectedIndex = cParameter.CboTcpHead;

            // 255 (closed) is the last item of the work mode list.
            CboWorkMode.SelectedIndex = cParameter.CboWorkMode == 255 ? CboWorkMode.Items.Count - 1 : cParameter.CboWorkMode;
            // Port numbers and the target address are plain text as well, so a stored value that
            // is not a valid port or address still shows unchanged.
            TxtLocalPort.Text = cParameter.TxtLocalPort;
            TxtTargetPort.Text = cParameter.TxtTargetPort;
            TxtTargetIp.Text = cParameter.TxtTargetIp;

            TxtAnalyseIp.Text = cParameter.TxtAnalyseIp;
            TxtDtuId.Text = cParameter.TxtDtuId;
            TxtDtuPwd.Text = cParameter.TxtDtuPwd;
            CboHttpMode.SelectedIndex = cParameter.CboHttpMode;
            TxtUrl.Text = cParameter.TxtUrl;
            CboHttpReturn.SelectedIndex = cParameter.CboHttpReturn;
            CboRelinkMode.SelectedIndex = cParameter.CboRelinkMode;
            TxtHttpHead.Text = cParameter.TxtHttpHead;
            TxtMqttIp.Text = cParameter.TxtMqttIp;
            TxtMqttPort.Text = cParameter.TxtMqttPort;
            // Boolean flags go straight to Checked.
            ChkCleanssion.Checked = cParameter.ChkCleanssion;
            TxtUserName.Text = cParameter.TxtUserName;
            TxtUserPwd.Text = cParameter.TxtUserPwd;
            TxtClientId.Text = cParameter.TxtClientId;
            CboBlockInfo.SelectedIndex = cParameter.CboBlockInfo;
            TxtMqttHeart.Text = cParameter.TxtMqttHeart;
            ChkRetain.Checked = cParameter.ChkRetain;

            // Subscription slots 1 to 5 read array indices 0 to 4, pairing each switch with its
            // topic text. CboMSubSwitch and TxtMSub therefore need at least five elements, or an
            // IndexOutOfRangeException stops the load partway.
            CboMSubSwitch1.SelectedIndex = cParameter.CboMSubSwitch[0];
            TxtMSub1.Text = cParameter.TxtMSub[0];
            CboMSubSwitch2.SelectedIndex = cParameter.CboMSubSwitch[1];
            TxtMSub2.Text = cParameter.TxtMSub[1];
            CboMSubSwitch3.SelectedIndex = cParameter.CboMSubSwitch[2];
            TxtMSub3.Text = cParameter.TxtMSub[2];
            CboMSubSwitch4.SelectedIndex = cParameter.CboMSubSwitch[3];
            TxtMSub4.Text = cParameter.TxtMSub[3];
            CboMSubSwitch5.SelectedIndex = cParameter.CboMSubSwitch[4];
            TxtMSub5.Text = cParameter.TxtMSub[4];
            // The publish arrays need at least two elements each, read as slots 1 and 2.
            CboMPubSwitch1.SelectedIndex = cParameter.CboMPubSwitch[0];
            TxtMPub1.Text = cParameter.TxtMPub[0];
            CboMPubSwitch2.SelectedIndex = cParameter.CboMPubSwitch[1];
            TxtMPub2.Text = cParameter.TxtMPub[1];

            // The second publish group, CboMDPubSwitch and TxtMDPub, is also read from indices 0
            // and 1.
            CboMDPubSwitch1.SelectedIndex = cParameter.CboMDPubSwitch[0];
            TxtMDPub1.Text = cParameter.TxtMDPub[0];
            CboMDPubSwitch2.SelectedIndex = cParameter.CboMDPubSwitch[1];
            TxtMDPub2.Text = cParameter.TxtMDPub[1];
            TxtWillTopic.Text = cParameter.TxtWillTopic;
            TxtWillMessage.Text = cParameter.TxtWillMessage;
            CboWillQos.SelectedIndex = cParameter.CboWillQos;
            ChkWillEn.Checked = cParameter.ChkWillEn;
            ChkWillKeep.Checked = cParameter.ChkWillKeep;
            CboRFCEN.SelectedIndex = cParameter.CboRFCEN;
            CboWebSocketFormat.SelectedIndex = cParameter.CboWebSocketFormat;
            TxtWebSocketUrl.Text = cParameter.TxtWebSocketUrl;

            // Registration settings come before the heartbeat and timeout fields, but each
            // assignment is independent, so their order only matters for change events fired while
            // loading.
            CboRegisMode.SelectedIndex = cParameter.CboRegisMode;
            CboRegisInfo.SelectedIndex = cParameter.CboRegisInfo;
            ChekRegisHex.Checked = cParameter.ChekRegisHex;
            TxtRegisData.Text = cParameter.TxtRegisData;

            TxtHeartData.Text = cParameter.TxtHeartData;
            TxtHeartTime.Text = cParameter.TxtHeartTime;
            ChkHeartHex.Checked = cParameter.ChkHeartHex;
            CboHeartEn.SelectedIndex = cParameter.CboHeartEn;
            TxtDscTime.Text = cParameter.TxtDscTime;
            TxtAckTime.Text = cParameter.TxtAckTime;
            TxtPortTime.Text = cParameter.TxtPortTime;
            CboNetState.SelectedIndex = cParameter.CboNetState;
            CboStartUp.SelectedIndex = cParameter.CboStartUp;
            CboException.SelectedIndex = cParameter.CboException;

            CboModbusCacheEn.SelectedIndex = cParameter.CboModbusCacheEn;
            CboModbusCmdFormat.SelectedIndex = cParameter.CboModbusCmdFormat;
            CboRegisRemap.SelectedIndex = cParameter.CboRegisRemap;
            TxtModbusRefreshTime.Text = cParameter.TxtModbusRefreshTime;
            TxtModbusCmdTimeOut.Text = cParameter.TxtModbusCmdTimeOut;
            // Clearing DataSource first makes the grid rebind. Without it, assigning the same list
            // object again would not pick up rows that changed since the last load.
            dataGridView1.DataSource = null;
            dataGridView1.DataSource = cParameter.modbusCacheList;

            // Ten poll rows follow, each row n reading array index n-1, so every poll array needs
            // at least ten elements.
            CboPollMode.SelectedIndex = cParameter.CboPollMode;
            TxtPollTime.Text = cParameter.TxtPollTime;
            // The CrcEn checkboxes take their state from ChkPollStrEn, while the crc checkboxes
            // further down take theirs from ChkPollCrcEn. Keep this pairing when adding or moving
            // poll rows.
            CrcEn1.Checked = cParameter.ChkPollStrEn[0];
            CrcEn2.Checked = cParameter.ChkPollStrEn[1];
            CrcEn3.Checked = cParameter.ChkPollStrEn[2];
            CrcEn4.Checked = cParameter.ChkPollStrEn[3];
            CrcEn5.Checked = cParameter.ChkPollStrEn[4];
            CrcEn6.Checked = cParameter.ChkPollStrEn[5];
            CrcEn7.Checked = cParameter.ChkPollStrEn[6];
            CrcEn8.Checked = cParameter.ChkPollStrEn[7];
            CrcEn9.Checked = cParameter.ChkPollStrEn[8];
            CrcEn10.Checked = cParameter.ChkPollStrEn[9];

            // The str text boxes show the poll strings TextPollStr[0] to TextPollStr[9].
            str1.Text = cParameter.TextPollStr[0];
            str2.Text = cParameter.TextPollStr[1];
            str3.Text = cParameter.TextPollStr[2];
            str4.Text = cParameter.TextPollStr[3];
            str5.Text = cParameter.TextPollStr[4];
            str6.Text = cParameter.TextPollStr[5];
            str7.Text = cParameter.TextPollStr[6];
            str8.Text = cParameter.TextPollStr[7];
            str9.Text = cParameter.TextPollStr[8];
            str10.Text = cParameter.TextPollStr[9];

            // For example, crc3 shows ChkPollCrcEn[2].
            crc1.Checked = cParameter.ChkPollCrcEn[0];
            crc2.Checked = cParameter.ChkPollCrcEn[1];
            crc3.Checked = cParameter.ChkPollCrcEn[2];
            crc4.Checked = cParameter.ChkPollCrcEn[3];
            crc5.Checked = cParameter.ChkPollCrcEn[4];
            crc6.Checked = cParameter.ChkPollCrcEn[5];
            crc7.Checked = cParameter.ChkPollCrcEn[6];
            crc8.Checked = cParameter.ChkPollCrcEn[7];
            crc9.Checked = cParameter.ChkPollCrcEn[8];
            crc10.Checked = cParameter.ChkPollCrcEn[9];

            // Each data-point sub-control loads only its own element, so userDataPoint must hold
            // at least ten entries.
            userDataPoint1.RefreshControl(cParameter.userDataPoint[0]);
            userDataPoint2.RefreshControl(cParameter.userDataPoint[1]);
            userDataPoint3.RefreshControl(cParameter.userDataPoint[2]);
            userDataPoint4.RefreshControl(cParameter.userDataPoint[3]);
            userDataPoint5.RefreshControl(cParameter.userDataPoint[4]);
            userDataPoint6.RefreshControl(cParameter.userDataPoint[5]);
            userDataPoint7.RefreshControl(cParameter.userDataPoint[6]);
            userDataPoint8.RefreshControl(cParameter.userDataPoint[7]);
            userDataPoint9.RefreshControl(cParameter.userDataPoint[8]);
            userDataPoint10.RefreshControl(cParameter.userDataPoint[9]);
        }

        /// <summary>
        /// 标题显示展开(-)或收起(+)
        /// </summary>
        private void RefreshLabelText(Label name, bool expanded)
        {
            // Every leading '+', '-' or space is stripped before the new marker is added, so
            // repeated calls never stack markers. For example, "+ Mode" with expanded true becomes
            // "- Mode", and calling again with false gives "+ Mode".
            name.Text = (expanded ? "- " : "+ ") + name.Text.TrimStart('+', '-', ' ');
        }

        private void LoadPanleVisable(Control name, bool visable)
        {
            name.Visible = visable;
        }

        // A title opens or closes the panel below it; the page is then loaded again from the controls.
        private void LblTitle_Click(object sender, EventArgs e)
        {
            // The clicked control sits inside a title container, and that container is a direct
            // child of flpChannel. GetChildIndex throws ArgumentException if it is not.
            Control title = ((Control)sender).Parent;
            // The panel toggled is whichever control follows the title in flpChannel's order, so
            // titles and their bodies must stay adjacent. A title placed last would make this
            // index one past the end and throw.
            Control body = flpChannel.Controls[flpChannel.Controls.GetChildIndex(title) + 1];
            // Visibility is flipped from its current value, so repeated clicks alternate between
            // open and closed.
            body.Visible = !body.Visible;
            RefreshControl();
        }

        /// <summary>
        /// A new work mode only triggers a refresh, which rebuilds the page from the new selection.
        /// </summary>
        private void CboWorkMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// Changing the poll mode refreshes the page the same way.
        /// </summary>
        private void CboPollMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// Turning the heartbeat on or off refreshes the page.
        /// </summary>
        private void CboHeartEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// A change of registration mode refreshes the page.
        /// </summary>
        private void CboRegisMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// All ten poll-row checkbox handlers do the same thing: any toggle refreshes the whole
        /// page rather than a single row.
        /// </summary>
        private void CrcEn1_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn2_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn3_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn4_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn5_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn6_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn7_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn8_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn9_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CrcEn10_CheckedChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// The publish and subscribe switch handlers below likewise only refresh the page,
        /// whichever slot changed.
        /// </summary>
        private void CboMDPubSwitch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMDPubSwitch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMPubSwitch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMPubSwitch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// Each of the five subscription switches has its own handler, and all of them share the
        /// same effect.
        /// </summary>
        private void CboMSubSwitch1_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMSubSwitch2_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMSubSwitch3_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMSubSwitch4_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        private void CboMSubSwitch5_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }

        /// <summary>
        /// Enabling or disabling the Modbus cache refreshes the page.
        /// </summary>
        private void CboModbusCacheEn_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshControl();
        }
    }
}
