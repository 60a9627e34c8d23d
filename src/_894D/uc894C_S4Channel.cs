/*
 * Copies one network channel's settings between this control's combo boxes and text boxes and a
 * uc894C_S4ChannelClass object, in both directions. GetControl reads every control into a new
 * object, and RefreshControl writes an object's values back into the controls. Combo box values
 * pass through SetIndex, which blanks any stored index that does not fit the box's list. The
 * private isS2 flag is not tied to any control: RefreshControl stores it and GetControl copies it
 * out. It therefore survives a load, edit and save cycle on the same instance. Numbered controls
 * map to array slots by position, so CboSub1..CboSub5 fill CboSub[0..4] and CboPub1..CboPub2 fill
 * CboPub[0..1].
 */
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    /// <summary>
    /// 网络通道页：显示和编辑 uc894C_S4ChannelClass 的每个字段
    /// </summary>
    public partial class uc894C_S4Channel : UserControl
    {
        //不在界面上显示的固件标志，原样带回
        private bool isS2;

        /// <summary>
        /// GetControl and RefreshControl both touch the controls, so neither may be called before
        /// InitializeComponent has created them here.
        /// </summary>
        public uc894C_S4Channel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds a fresh object on each call, so callers never share state with the control. Each
        /// int field gets the combo box's SelectedIndex, which is -1 when nothing is selected. Each
        /// string field gets the text box contents as typed, with no trimming or validation. For
        /// example, a port box holding "abc" is returned as "abc".
        /// </summary>
        public uc894C_S4ChannelClass GetControl()
        {
            uc894C_S4ChannelClass o = new uc894C_S4ChannelClass();
            // This is the value last stored by RefreshControl, or false if RefreshControl has not
            // run on this instance.
            o.isS2 = isS2;
            o.CboWorkMode = CboWorkMode.SelectedIndex;
            o.CboTcpModbus = CboTcpModbus.SelectedIndex;
            o.CboSSL = CboSSL.SelectedIndex;
            o.CboIsUdp = CboIsUdp.SelectedIndex;
            o.TxtTcpIp = TxtTcpIp.Text;
            o.TxtTcpPort = TxtTcpPort.Text;
            o.CboDeputyEn = CboDeputyEn.SelectedIndex;
            o.Cbo2IsUdp = Cbo2IsUdp.SelectedIndex;
            o.Txt2TcpIp = Txt2TcpIp.Text;
            o.Txt2TcpPort = Txt2TcpPort.Text;
            o.TxtMqttIp = TxtMqttIp.Text;
            o.TxtMqttPort = TxtMqttPort.Text;
            o.TxtMqttClient = TxtMqttClient.Text;
            o.TxtMqttUName = TxtMqttUName.Text;
            o.TxtMqttUPwd = TxtMqttUPwd.Text;
            o.TxtMqttHeart = TxtMqttHeart.Text;
            o.CboCleanssion = CboCleanssion.SelectedIndex;
            o.CboTopicFilter = CboTopicFilter.SelectedIndex;
            o.TxtDeputyMqttIp = TxtDeputyMqttIp.Text;
            o.TxtDeputyMqttPort = TxtDeputyMqttPort.Text;
            o.TxtDeputyMqttClientId = TxtDeputyMqttClientId.Text;
            o.TxtDeputyMqttUName = TxtDeputyMqttUName.Text;
            o.TxtDeputyMqttUPwd = TxtDeputyMqttUPwd.Text;
            // These writes go into the arrays created by the new object's initializers, which have
            // 5 subscribe slots and 2 publish slots. So indices 0–4 and 0–1 are in range.
            o.CboSub[0] = CboSub1.SelectedIndex;
            o.TxtSTopic[0] = TxtSTopic1.Text;
            o.CboSub[1] = CboSub2.SelectedIndex;
            o.TxtSTopic[1] = TxtSTopic2.Text;
            o.CboSub[2] = CboSub3.SelectedIndex;
            o.TxtSTopic[2] = TxtSTopic3.Text;
            o.CboSub[3] = CboSub4.SelectedIndex;
            o.TxtSTopic[3] = TxtSTopic4.Text;
            o.CboSub[4] = CboSub5.SelectedIndex;
            o.TxtSTopic[4] = TxtSTopic5.Text;
            o.CboPubRetain = CboPubRetain.SelectedIndex;
            o.CboPub[0] = CboPub1.SelectedIndex;
            o.TxtPTopic[0] = TxtPTopic1.Text;
            o.CboPubDivision[0] = CboPubDivision1.SelectedIndex;
            o.TxtPubDivisionStr[0] = TxtPubDivisionStr1.Text;
            o.CboPub[1] = CboPub2.SelectedIndex;
            o.TxtPTopic[1] = TxtPTopic2.Text;
            o.CboPubDivision[1] = CboPubDivision2.SelectedIndex;
            o.TxtPubDivisionStr[1] = TxtPubDivisionStr2.Text;
            o.TxtWillTopic = TxtWillTopic.Text;
            o.TxtWillMessage = TxtWillMessage.Text;
            o.CboWillQos = CboWillQos.SelectedIndex;
            o.CboWillRetain = CboWillRetain.SelectedIndex;
            o.TxtDtuId = TxtDtuId.Text;
            o.TxtDtuPwd = TxtDtuPwd.Text;
            o.CboIsGet = CboIsGet.SelectedIndex;
            o.CboIsReturnHead = CboIsReturnHead.SelectedIndex;
            o.CboIsKeepLink = CboIsKeepLink.SelectedIndex;
            o.TxtHttpUrl = TxtHttpUrl.Text;
            o.TxtHttpHead = TxtHttpHead.Text;
            o.TxtAlyProductKey = TxtAlyProductKey.Text;
            o.TxtAlyDeviceSecret = TxtAlyDeviceSecret.Text;
            o.TxtAlyDeviceName = TxtAlyDeviceName.Text;
            o.TxtAlyRegionId = TxtAlyRegionId.Text;
            o.CboAlyServerMode = CboAlyServerMode.SelectedIndex;
            o.TxtAlyIp = TxtAlyIp.Text;
            o.TxtAlyPort = TxtAlyPort.Text;
            o.TxtOneNetProductKey = TxtOneNetProductKey.Text;
            o.TxtOneNetClientId = TxtOneNetClientId.Text;
            o.TxtOneNetUName = TxtOneNetUName.Text;
            o.CboOneNetServerMode = CboOneNetServerMode.SelectedIndex;
            o.TxtOneNetIp = TxtOneNetIp.Text;
            o.TxtOneNetPort = TxtOneNetPort.Text;
            o.HTTPURL2 = HTTPURL2.Text;
            o.CboWebFormat = CboWebFormat.SelectedIndex;
            o.TxtHeartTime = TxtHeartTime.Text;
            o.CboHeartIsHex = CboHeartIsHex.SelectedIndex;
            o.TxtHeartData = TxtHeartData.Text;
            o.CboRegistSendMode = CboRegistSendMode.SelectedIndex;
            o.CboRegistInfo = CboRegistInfo.SelectedIndex;
            o.CboRegistIsHex = CboRegistIsHex.SelectedIndex;
            o.TxtRegistData = TxtRegistData.Text;
            o.CboServerHex = CboServerHex.SelectedIndex;
            return o;
        }

        /// <summary>
        /// Overwrites every control from o. The arrays in o must hold at least 5 subscribe entries
        /// and 2 publish entries, because they are indexed directly up to [4] and [1].
        /// </summary>
        public void RefreshControl(uc894C_S4ChannelClass o)
        {
            // Kept so that the next GetControl call returns the same flag, even though the form
            // cannot show or change it.
            isS2 = o.isS2;
            // Using SetIndex instead of assigning SelectedIndex directly means a stored index past
            // the end of a box's list leaves the box empty instead of failing.
            SetIndex(CboWorkMode, o.CboWorkMode);
            SetIndex(CboTcpModbus, o.CboTcpModbus);
            SetIndex(CboSSL, o.CboSSL);
            SetIndex(CboIsUdp, o.CboIsUdp);
            TxtTcpIp.Text = o.TxtTcpIp;
            TxtTcpPort.Text = o.TxtTcpPort;
            SetIndex(CboDeputyEn, o.CboDeputyEn);
            SetIndex(Cbo2IsUdp, o.Cbo2IsUdp);
            Txt2TcpIp.Text = o.Txt2TcpIp;
            Txt2TcpPort.Text = o.Txt2TcpPort;
            TxtMqttIp.Text = o.TxtMqttIp;
            TxtMqttPort.Text = o.TxtMqttPort;
            TxtMqttClient.Text = o.TxtMqttClient;
            TxtMqttUName.Text = o.TxtMqttUName;
            TxtMqttUPwd.Text = o.TxtMqttUPwd;
            TxtMqttHeart.Text = o.TxtMqttHeart;
            SetIndex(CboCleanssion, o.CboCleanssion);
            SetIndex(CboTopicFilter, o.CboTopicFilter);
            TxtDeputyMqttIp.Text = o.TxtDeputyMqttIp;
            TxtDeputyMqttPort.Text = o.TxtDeputyMqttPort;
            TxtDeputyMqttClientId.Text = o.TxtDeputyMqttClientId;
            TxtDeputyMqttUName.Text = o.TxtDeputyMqttUName;
            TxtDeputyMqttUPwd.Text = o.TxtDeputyMqttUPwd;
            SetIndex(CboSub1, o.CboSub[0]);
            TxtSTopic1.Text = o.TxtSTopic[0];
            SetIndex(CboSub2, o.CboSub[1]);
            TxtSTopic2.Text = o.TxtSTopic[1];
            SetIndex(CboSub3, o.CboSub[2]);
            TxtSTopic3.Text = o.TxtSTopic[2];
            SetIndex(CboSub4, o.CboSub[3]);
            TxtSTopic4.Text = o.TxtSTopic[3];
            SetIndex(CboSub5, o.CboSub[4]);
            TxtSTopic5.Text = o.TxtSTopic[4];
            SetIndex(CboPubRetain, o.CboPubRetain);
            SetIndex(CboPub1, o.CboPub[0]);
            TxtPTopic1.Text = o.TxtPTopic[0];
            SetIndex(CboPubDivision1, o.CboPubDivision[0]);
            TxtPubDivisionStr1.Text = o.TxtPubDivisionStr[0];
            SetIndex(CboPub2, o.CboPub[1]);
            TxtPTopic2.Text = o.TxtPTopic[1];
            SetIndex(CboPubDivision2, o.CboPubDivision[1]);
            TxtPubDivisionStr2.Text = o.TxtPubDivisionStr[1];
            TxtWillTopic.Text = o.TxtWillTopic;
            TxtWillMessage.Text = o.TxtWillMessage;
            SetIndex(CboWillQos, o.CboWillQos);
            SetIndex(CboWillRetain, o.CboWillRetain);
            TxtDtuId.Text = o.TxtDtuId;
            TxtDtuPwd.Text = o.TxtDtuPwd;
            SetIndex(CboIsGet, o.CboIsGet);
            SetIndex(CboIsReturnHead, o.CboIsReturnHead);
            SetIndex(CboIsKeepLink, o.CboIsKeepLink);
            TxtHttpUrl.Text = o.TxtHttpUrl;
            TxtHttpHead.Text = o.TxtHttpHead;
            TxtAlyProductKey.Text = o.TxtAlyProductKey;
            TxtAlyDeviceSecret.Text = o.TxtAlyDeviceSecret;
            TxtAlyDeviceName.Text = o.TxtAlyDeviceName;
            TxtAlyRegionId.Text = o.TxtAlyRegionId;
            SetIndex(CboAlyServerMode, o.CboAlyServerMode);
            TxtAlyIp.Text = o.TxtAlyIp;
            TxtAlyPort.Text = o.TxtAlyPort;
            TxtOneNetProductKey.Text = o.TxtOneNetProductKey;
            TxtOneNetClientId.Text = o.TxtOneNetClientId;
            TxtOneNetUName.Text = o.TxtOneNetUName;
            SetIndex(CboOneNetServerMode, o.CboOneNetServerMode);
            TxtOneNetIp.Text = o.TxtOneNetIp;
            TxtOneNetPort.Text = o.TxtOneNetPort;
            HTTPURL2.Text = o.HTTPURL2;
            SetIndex(CboWebFormat, o.CboWebFormat);
            TxtHeartTime.Text = o.TxtHeartTime;
            SetIndex(CboHeartIsHex, o.CboHeartIsHex);
            TxtHeartData.Text = o.TxtHeartData;
            SetIndex(CboRegistSendMode, o.CboRegistSendMode);
            SetIndex(CboRegistInfo, o.CboRegistInfo);
            SetIndex(CboRegistIsHex, o.CboRegistIsHex);
            TxtRegistData.Text = o.TxtRegistData;
            SetIndex(CboServerHex, o.CboServerHex);
        }

        /// <summary>
        /// Only the upper bound is checked. An index at or beyond Items.Count becomes -1, which
        /// clears the selection. For example, a stored value of 8 on a box with 6 items gives -1,
        /// and a later GetControl then returns -1 for that field. A stored -1, which is what
        /// GetControl returns for an unselected box, passes the check and keeps the box empty.
        /// </summary>
        private static void SetIndex(ComboBox cbo, int index)
        {
            cbo.SelectedIndex = index < cbo.Items.Count ? index : -1;
        }
    }
}
