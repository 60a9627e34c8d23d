/*
 * Binds one channel's settings object to an editing page. RefreshControl remembers the object it
 * is given and pushes each of its fields into a matching control: strings go to Text and integers
 * go to SelectedIndex. GetControl reads the controls back into a new object, and copies versionNum
 * and modbusCacheList from the remembered object. The caller should therefore show a channel
 * before reading it back. SetchanControlHight shows only the groups the selected work mode uses;
 * it runs at the end of a refresh and from the mode list's change handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// 通道参数页：显示并编辑一个通道（ChannelParameterClass1）的参数
    /// </summary>
    public partial class UserControl1 : UserControl
    {
        /// <summary>
        /// Starts as an empty parameter object, so GetControl can run before any RefreshControl
        /// call. After that it holds the very object last passed in, and GetControl reuses that
        /// object's versionNum and modbusCacheList.
        /// </summary>
        private ChannelParameterClass1 chanParm = new ChannelParameterClass1();

        public UserControl1()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 界面显示一个通道的参数
        /// </summary>
        public void RefreshControl(ChannelParameterClass1 c)
        {
            // Stores the caller's reference itself rather than a copy, so GetControl later takes
            // its non-page fields from this object. c must not be null, because the next line
            // reads from it.
            chanParm = c;
            // Integer fields are used directly as list positions, so each must fit its control's
            // item list. Setting workmode1 first can run the mode handler, but that handler reads
            // only workmode1, so the fields not yet filled do not affect it.
            workmode1.SelectedIndex = c.workmode1;
            TCPHex1.SelectedIndex = c.TCPHex1;
            TCPModbus1.SelectedIndex = c.TCPModbus1;
            dtulinkmode1.SelectedIndex = c.dtulinkmode1;
            targetip1.Text = c.targetip1;
            targetport1.Text = c.targetport1;
            ReserveMode1.SelectedIndex = c.ReserveMode1;
            ReserveLinkMode1.SelectedIndex = c.ReserveLinkMode1;
            ReserveIP1.Text = c.ReserveIP1;
            ReservePort1.Text = c.ReservePort1;
            SSLConnect1.SelectedIndex = c.SSLConnect1;
            Dtucloud1.SelectedIndex = c.Dtucloud1;
            DtuCloudaccount1.Text = c.DtuCloudaccount1;
            DtuCloudPassword1.Text = c.DtuCloudPassword1;
            MqttIP1.Text = c.MqttIP1;
            MqttPort1.Text = c.MqttPort1;
            ClientID1.Text = c.ClientID1;
            mqttuserid1.Text = c.mqttuserid1;
            mqttpassword1.Text = c.mqttpassword1;
            Mqttheart1.Text = c.Mqttheart1;
            cleardialog1.SelectedIndex = c.cleardialog1;
            Keepdialog1.SelectedIndex = c.Keepdialog1;
            CloseSubtopic1.SelectedIndex = c.CloseSubtopic1;
            willtopic1.Text = c.willtopic1;
            willmessage1.Text = c.willmessage1;
            willqos1.SelectedIndex = c.willqos1;
            KeepwillEn1.SelectedIndex = c.KeepwillEn1;
            RMqttip1.Text = c.RMqttip1;
            RMqttPort1.Text = c.RMqttPort1;
            RMqttClientId1.Text = c.RMqttClientId1;
            RMqttAccount1.Text = c.RMqttAccount1;
            RMqttPassword1.Text = c.RMqttPassword1;
            pubSwitch1.SelectedIndex = c.pubSwitch1;
            pubtxt1.Text = c.pubtxt1;
            secondPubSwitch1.SelectedIndex = c.secondPubSwitch1;
            secondePubTopic1.Text = c.secondePubTopic1;
            sendTopicEn1.SelectedIndex = c.sendTopicEn1;
            sendTopic1Split1.Text = c.sendTopic1Split1;
            sendTopic2En1.SelectedIndex = c.sendTopic2En1;
            sendTopic2Split1.Text = c.sendTopic2Split1;
            SubQos1.SelectedIndex = c.SubQos1;
            Subtxt1.Text = c.Subtxt1;
            SubQos2.SelectedIndex = c.SubQos2;
            Subtxt2.Text = c.Subtxt2;
            SubQos3.SelectedIndex = c.SubQos3;
            Subtxt3.Text = c.Subtxt3;
            SubQos4.SelectedIndex = c.SubQos4;
            Subtxt4.Text = c.Subtxt4;
            SubQos5.SelectedIndex = c.SubQos5;
            Subtxt5.Text = c.Subtxt5;
            ALYStateModeSelected1.SelectedIndex = c.ALYStateModeSelected1;
            ALYProductKey1.Text = c.ALYProductKey1;
            ALYDeviceSecret1.Text = c.ALYDeviceSecret1;
            ALYDeviceName1.Text = c.ALYDeviceName1;
            RegionID1.Text = c.RegionID1;
            ALYServerMode1.SelectedIndex = c.ALYServerMode1;
            MqttIP1_1.Text = c.MqttIP1_1;
            MqttPort1_1.Text = c.MqttPort1_1;
            ALYCloseSubtopic.SelectedIndex = c.ALYCloseSubtopic;
            ONENETUsername1.Text = c.ONENETUsername1;
            ONENETClientId1.Text = c.ONENETClientId1;
            ONENETProductKey1.Text = c.ONENETProductKey1;
            ONENETServerMode1.SelectedIndex = c.ONENETServerMode1;
            ONENETMqttIP1_1.Text = c.ONENETMqttIP1_1;
            ONENETMqttPort1_1.Text = c.ONENETMqttPort1_1;
            OnenetCloseSubtopic.SelectedIndex = c.OnenetCloseSubtopic;
            HTTPMode1.SelectedIndex = c.HTTPMode1;
            HTTPURL1.Text = c.HTTPURL1;
            HTTPHeadMode1.SelectedIndex = c.HTTPHeadMode1;
            HTTPHeadInformation1.Text = c.HTTPHeadInformation1;
            HTTPReconnectMode1.SelectedIndex = c.HTTPReconnectMode1;
            HTTPURL2.Text = c.HTTPURL2;
            URLFormat.SelectedIndex = c.URLFormat;
            hearttime1.Text = c.hearttime1;
            heartformat1.SelectedIndex = c.heartformat1;
            heart1.Text = c.heart1;
            registmode1.SelectedIndex = c.registmode1;
            registcontent1.SelectedIndex = c.registcontent1;
            registformat1.SelectedIndex = c.registformat1;
            registdata1.Text = c.registdata1;
            // Called here so group visibility matches the new channel's mode even if no change
            // handler ran while workmode1 was set, for example when the index was already equal.
            SetchanControlHight();
        }

        /// <summary>
        /// 由界面生成一个通道的参数；versionNum 和 Modbus 缓存表不在界面上，沿用上次显示的对象
        /// </summary>
        public ChannelParameterClass1 GetControl()
        {
            // Builds a fresh object on each call, so reading the page does not overwrite the
            // fields of the object passed to RefreshControl. A list with nothing selected yields
            // whatever index its control reports.
            ChannelParameterClass1 c = new ChannelParameterClass1();
            c.workmode1 = workmode1.SelectedIndex;
            c.TCPHex1 = TCPHex1.SelectedIndex;
            c.TCPModbus1 = TCPModbus1.SelectedIndex;
            c.dtulinkmode1 = dtulinkmode1.SelectedIndex;
            c.targetip1 = targetip1.Text;
            c.targetport1 = targetport1.Text;
            c.ReserveMode1 = ReserveMode1.SelectedIndex;
            c.ReserveLinkMode1 = ReserveLinkMode1.SelectedIndex;
            c.ReserveIP1 = ReserveIP1.Text;
            c.ReservePort1 = ReservePort1.Text;
            c.SSLConnect1 = SSLConnect1.SelectedIndex;
            c.Dtucloud1 = Dtucloud1.SelectedIndex;
            c.DtuCloudaccount1 = DtuCloudaccount1.Text;
            c.DtuCloudPassword1 = DtuCloudPassword1.Text;
            c.MqttIP1 = MqttIP1.Text;
            c.MqttPort1 = MqttPort1.Text;
            c.ClientID1 = ClientID1.Text;
            c.mqttuserid1 = mqttuserid1.Text;
            c.mqttpassword1 = mqttpassword1.Text;
            c.Mqttheart1 = Mqttheart1.Text;
            c.cleardialog1 = cleardialog1.SelectedIndex;
            c.Keepdialog1 = Keepdialog1.SelectedIndex;
            c.CloseSubtopic1 = CloseSubtopic1.SelectedIndex;
            c.willtopic1 = willtopic1.Text;
            c.willmessage1 = willmessage1.Text;
            c.willqos1 = willqos1.SelectedIndex;
            c.KeepwillEn1 = KeepwillEn1.SelectedIndex;
            c.RMqttip1 = RMqttip1.Text;
            c.RMqttPort1 = RMqttPort1.Text;
            c.RMqttClientId1 = RMqttClientId1.Text;
            c.RMqttAccount1 = RMqttAccount1.Text;
            c.RMqttPassword1 = RMqttPassword1.Text;
            c.pubSwitch1 = pubSwitch1.SelectedIndex;
            c.pubtxt1 = pubtxt1.Text;
            c.secondPubSwitch1 = secondPubSwitch1.SelectedIndex;
            c.secondePubTopic1 = secondePubTopic1.Text;
            c.sendTopicEn1 = sendTopicEn1.SelectedIndex;
            c.sendTopic1Split1 = sendTopic1Split1.Text;
            c.sendTopic2En1 = sendTopic2En1.SelectedIndex;
            c.sendTopic2Split1 = sendTopic2Split1.Text;
            c.SubQos1 = SubQos1.SelectedIndex;
            c.Subtxt1 = Subtxt1.Text;
            c.SubQos2 = SubQos2.SelectedIndex;
            c.Subtxt2 = Subtxt2.Text;
            c.SubQos3 = SubQos3.SelectedIndex;
            c.Subtxt3 = Subtxt3.Text;
            c.SubQos4 = SubQos4.SelectedIndex;
            c.Subtxt4 = Subtxt4.Text;
            c.SubQos5 = SubQos5.SelectedIndex;
            c.Subtxt5 = Subtxt5.Text;
            c.ALYStateModeSelected1 = ALYStateModeSelected1.SelectedIndex;
            c.ALYProductKey1 = ALYProductKey1.Text;
            c.ALYDeviceSecret1 = ALYDeviceSecret1.Text;
            c.ALYDeviceName1 = ALYDeviceName1.Text;
            c.RegionID1 = RegionID1.Text;
            c.ALYServerMode1 = ALYServerMode1.SelectedIndex;
            c.MqttIP1_1 = MqttIP1_1.Text;
            c.MqttPort1_1 = MqttPort1_1.Text;
            c.ALYCloseSubtopic = ALYCloseSubtopic.SelectedIndex;
            c.ONENETUsername1 = ONENETUsername1.Text;
            c.ONENETClientId1 = ONENETClientId1.Text;
            c.ONENETProductKey1 = ONENETProductKey1.Text;
            c.ONENETServerMode1 = ONENETServerMode1.SelectedIndex;
            c.ONENETMqttIP1_1 = ONENETMqttIP1_1.Text;
            c.ONENETMqttPort1_1 = ONENETMqttPort1_1.Text;
            c.OnenetCloseSubtopic = OnenetCloseSubtopic.SelectedIndex;
            c.HTTPMode1 = HTTPMode1.SelectedIndex;
            c.HTTPURL1 = HTTPURL1.Text;
            c.HTTPHeadMode1 = HTTPHeadMode1.SelectedIndex;
            c.HTTPHeadInformation1 = HTTPHeadInformation1.Text;
            c.HTTPReconnectMode1 = HTTPReconnectMode1.SelectedIndex;
            c.HTTPURL2 = HTTPURL2.Text;
            c.URLFormat = URLFormat.SelectedIndex;
            c.hearttime1 = hearttime1.Text;
            c.heartformat1 = heartformat1.SelectedIndex;
            c.heart1 = heart1.Text;
            c.registmode1 = registmode1.SelectedIndex;
            c.registcontent1 = registcontent1.SelectedIndex;
            c.registformat1 = registformat1.SelectedIndex;
            c.registdata1 = registdata1.Text;
            // versionNum and modbusCacheList have no controls on this page, so they come from the
            // last displayed object. Before any RefreshControl call they come from the default
            // object created when the field was initialised.
            c.versionNum = chanParm.versionNum;
            c.modbusCacheList = chanParm.modbusCacheList;
            return c;
        }

        /// <summary>
        /// 只显示当前工作模式用到的参数组
        /// </summary>
        public void SetchanControlHight()
        {
            // Each group's visibility depends only on this index. For example, mode 2 shows the
            // SSL, Mqtt and Topic groups plus the work mode panel and registration group, and
            // hides the rest. An index outside 0 to 8, such as -1 with nothing selected, hides
            // every mode-specific group and leaves only WorkModePanel1 and groupBoxRegist.
            int mode = workmode1.SelectedIndex;
            WorkModePanel1.Visible = true;
            groupBoxDTU.Visible = mode == 0 || mode == 1;
            // SSL settings apply to modes 0, 1, 2 and 5, so they appear next to the DTU, Mqtt or
            // HTTP group; mode 5, for instance, shows SSL and HTTP together.
            groupBoxSSL.Visible = mode == 0 || mode == 1 || mode == 2 || mode == 5;
            groupBoxCloud.Visible = mode == 3 || mode == 4;
            groupBoxMqtt.Visible = mode == 2;
            // Topic settings are shared by modes 2, 6 and 7, so they accompany the Mqtt, ALY and
            // ONENET groups respectively.
            groupBoxTopic.Visible = mode == 2 || mode == 6 || mode == 7;
            groupBoxALY.Visible = mode == 6;
            groupBoxONENET.Visible = mode == 7;
            groupBoxHTTP.Visible = mode == 5;
            groupBoxWebSocket.Visible = mode == 8;
            // Shown whatever the mode, like WorkModePanel1 above.
            groupBoxRegist.Visible = true;
        }

        /// <summary>
        /// When the mode list's selection changes, re-applies group visibility, so switching modes
        /// on the page hides the previous mode's groups without reloading any values.
        /// </summary>
        private void workmode1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetchanControlHight();
        }
    }
}
