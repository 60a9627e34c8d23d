/*
 * Connects a channel parameter object of type ChannelParameterClass_CAN500 to a WinForms form of
 * panels, combo boxes, text boxes and ten data point controls. The object is kept in a field.
 * RefreshControlParameterFucntion pushes it into the controls, and GetControl reads the controls
 * back into it. A refresh detaches the change handlers on the mode, switch and CRC controls, runs
 * a fixed series of load steps, reattaches the handlers, and then resizes the flow layout panel to
 * fit its visible children. Both refresh entry points and GetControl move their work onto the UI
 * thread when called from another thread.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TALVEBEX
{
    public partial class UserPortParameterClass_CAN500 : UserControl
    {
        const int MaxWorkModeNum = 11;
        /// <summary>
        /// The parameter object this control shows. Both RefreshControl overloads replace it, and
        /// GetControl passes it to the read-back delegate.
        /// </summary>
        ChannelParameterClass_CAN500 channelParameter;

        /// <summary>
        /// Public, like PnlPort and PnlPort2, so code outside this class can reach these panels
        /// directly.
        /// </summary>
        public Panel PnlWorkMode;
        private Label WorkModeToolTip;
        private ComboBox CboWorkMode;
        /// <summary>
        /// Container whose visible, named children are summed in SetFlowLayeroutPanelHight to set
        /// its own height.
        /// </summary>
        private FlowLayoutPanel flpChannel;
        private Panel PnlTWorkMode;
        private Label label2;
        private Label LblWorkMode;
        private Panel PnlTRegis;
        private Label LblRegist;
        private Panel PnlRegis;
        private Label label111;
        private ComboBox CboRegisInfo;
        private Label label112;
        private Label label113;
        private CheckBox ChekRegisHex;
        private ComboBox CboRegisMode;
        private TextBox TxtRegisData;
        private Panel PnlTHeart;
        private Label LblHeart;
        private Panel PnlHeart;
        private Label label115;
        private Label label116;
        private TextBox TxtHeartData;
        private TextBox TxtHeartTime;
        private CheckBox ChkHeartHex;
        private Panel PnlTPort;
        private Label LblPort;
        public Panel PnlPort;
        private Label BaudRateToolTip;
        private Label SerialCheckParmeterToolTip;
        private ComboBox CboBaudRate;
        private ComboBox CboParity;
        private ComboBox CboDataLen;
        private ComboBox CboStopBit;
        private Panel PnlTSocket;
        private Label LblSocket;
        private Panel PnlSocket;
        private Label label1;
        private TextBox TxtTargetIp;
        private Label TargetAddressToolTip;
        private TextBox TxtTargetPort;
        private Label TargetPortToolTip;
        private TextBox TxtLocalPort;
        private Panel PnlTCloud;
        private Label LblCloud;
        private Panel PnlCloud;
        private Label CloudIdToolTip;
        private TextBox TxtDtuId;
        private Label CloudPasswordToolTip;
        private TextBox TxtDtuPwd;
        private Panel PnlTHttp;
        private Label LblHttp;
        private Panel PnlHttp;
        private ComboBox CboRelinkMode;
        private ComboBox CboHttpReturn;
        private TextBox TxtHttpHead;
        private Label HttpHeadTip;
        private ComboBox CboHttpMode;
        private Label HttpModeTip;
        private Label HttpHeadModeTip;
        private Label HttpRelinkModeTip;
        private Label HttpURLMode;
        private TextBox TxtUrl;
        private Panel PnlTMqttTarget;
        private Label LblMqttTarget;
        private Panel PnlMqttTarget;
        private ComboBox CboBlockInfo;
        private Label label203;
        private Label MqttAddressToolTip;
        private TextBox TxtUserName;
        private Label MqttClientIDToolTip;
        private Label MqttAccountToolTip;
        private CheckBox ChkCleanssion;
        private TextBox TxtClientId;
        private Label MqttPasswordToolTip;
        private TextBox TxtUserPwd;
        private CheckBox ChkRetain;
        private TextBox TxtMqttIp;
        private Label mqttPortToolTip;
        private TextBox TxtMqttPort;
        private TextBox TxtMqttHeart;
        private Label MqttHeartToolTip;
        private Panel PnlTMSub;
        private Label LblMSub;
        private Panel PnlMSub;
        private Label label9;
        private Label label10;
        private ComboBox CboMSubSwitch5;
        private TextBox TxtMSub5;
        private Label label5;
        private Label label6;
        private ComboBox CboMSubSwitch4;
        private TextBox TxtMSub4;
        private Label label7;
        private Label label8;
        private ComboBox CboMSubSwitch3;
        private TextBox TxtMSub3;
        private Label label3;
        private Label label4;
        private ComboBox CboMSubSwitch2;
        private TextBox TxtMSub2;
        private Label label208;
        private Label label207;
        private ComboBox CboMSubSwitch1;
        private TextBox TxtMSub1;
        private Panel PnlTMPub;
        private Label LblMPub;
        private Panel PnlMPub;
        private ComboBox TxtMDPub2;
        private ComboBox TxtMDPub1;
        private Label label13;
        private Label label14;
        private ComboBox CboMPubSwitch2;
        private TextBox TxtMPub2;
        private Label label11;
        private Label label12;
        private ComboBox CboMPubSwitch1;
        private TextBox TxtMPub1;
        private Label label159;
        private ComboBox CboMDPubSwitch2;
        private Label label217;
        private Label label216;
        private Label label215;
        private ComboBox CboMDPubSwitch1;
        private Panel PnlTMWill;
        private Label LblMWill;
        private Panel PnlMWill;
        private ComboBox CboWillQos;
        private Label WillTopicToolTip;
        private CheckBox ChkWillEn;
        private TextBox TxtWillTopic;
        private Label WillInformationToolTip;
        private TextBox TxtWillMessage;
        private Label WillQosToolTip;
        private Panel PnlTPoll;
        private Label LblPoll;
        private Panel PnlPoll;
        private ComboBox CboPollMode;
        private Label label16;
        private Label label17;
        private TextBox TxtPollTime;
        private Panel PnlTCString;
        private Label LblCString;
        private Panel PnlCString;
        /// <summary>
        /// The CheckedChanged handlers of the ten CrcEn boxes are detached and reattached on every
        /// refresh, together with the mode and switch combo boxes.
        /// </summary>
        private CheckBox CrcEn1;
        private CheckBox CrcEn10;
        private CheckBox CrcEn9;
        private CheckBox CrcEn8;
        private CheckBox crc1;
        private CheckBox CrcEn7;
        private CheckBox CrcEn6;
        private TextBox str2;
        private CheckBox CrcEn5;
        private CheckBox CrcEn4;
        private CheckBox crc10;
        private CheckBox crc2;
        private CheckBox CrcEn3;
        private CheckBox CrcEn2;
        private TextBox str10;
        private TextBox str3;
        private CheckBox crc3;
        private TextBox str4;
        private TextBox str1;
        private CheckBox crc4;
        private CheckBox crc9;
        private TextBox str5;
        private CheckBox crc5;
        private TextBox str6;
        private TextBox str9;
        private CheckBox crc6;
        private TextBox str7;
        private CheckBox crc7;
        private TextBox str8;
        private CheckBox crc8;
        private Panel PnlTDPoint;
        private Label LblDPoint;
        /// <summary>
        /// The ten data point controls all raise DataPointTouch, which both constructors wire to
        /// RefreshControl, so touching any data point triggers a full refresh.
        /// </summary>
        private UserDataPoint_CAN500 userDataPoint1;
        private UserDataPoint_CAN500 userDataPoint2;
        private UserDataPoint_CAN500 userDataPoint3;
        private UserDataPoint_CAN500 userDataPoint4;
        private UserDataPoint_CAN500 userDataPoint5;
        private UserDataPoint_CAN500 userDataPoint6;
        private UserDataPoint_CAN500 userDataPoint7;
        private UserDataPoint_CAN500 userDataPoint8;
        private UserDataPoint_CAN500 userDataPoint9;
        private UserDataPoint_CAN500 userDataPoint10;
        private Panel PnlTKeepAlive;
        private Label LblKeepAlive;
        private Panel PnlKeepAlive;
        private TextBox TxtAckTime;
        private Label label20;
        private Label label18;
        private Label label19;
        private TextBox TxtDscTime;
        private TextBox TxtPortTime;
        private Label label15;
        private ComboBox CboDataConvert;
        private Label label24;
        private ComboBox CboCache;
        private Panel PnlTLog;
        private Label LblLog;
        private Panel PnlLog;
        private Label label23;
        private Label label22;
        private ComboBox CboException;
        private ComboBox CboNetState;
        private ComboBox CboStartUp;
        private Label label21;
        private Label label25;
        private ComboBox TxtPacketTime;
        private Label label26;
        private ComboBox CboHeartEn;
        private Label label27;
        private Label label28;
        private TextBox TxtAnalyseIp;
        private Button BtnExplain;
        private Label label30;
        private ComboBox TxtAutoAto;
        private Panel PnlTWebSocket;
        private Label LblWebSocket;
        private Panel PnlWebSocket;
        private ComboBox CboWebSocketFormat;
        private Label label32;
        private Label label31;
        private TextBox TxtWebSocketUrl;
        private Button BtnTcpHeadAsk;
        private Label label29;
        private ComboBox CboTcpHead;
        private Panel PnlModbusCache;
        private ComboBox CboModbusCmdFormat;
        private Label label34;
        private ComboBox CboModbusCacheEn;
        private Label label33;
        private Label label38;
        private Label label37;
        private TextBox TxtModbusCmdTimeOut;
        private Label label36;
        private TextBox TxtModbusRefreshTime;
        private Label label35;
        private Label label40;
        private DataGridView dataGridView1;
        private Panel PnlTModbusCache;
        private Label LblModbusCache;
        private DataGridViewTextBoxColumn sequence;
        private DataGridViewCheckBoxColumn enabled;
        private DataGridViewTextBoxColumn addr;
        private DataGridViewComboBoxColumn funNum;
        private DataGridViewTextBoxColumn start;
        private DataGridViewTextBoxColumn len;
        private CheckBox ChkWillKeep;
        private Label label39;
        private ComboBox CboRFCEN;
        private ComboBox CboRegisRemap;
        private Label label41;
        private Panel PnlTPort2;
        private Label LblPort2;
        public Panel PnlPort2;
        private System.ComponentModel.IContainer components = null;

        #region 初始函数
        /// <summary>
        /// Parameterless constructor: it starts from a new ChannelParameterClass_CAN500 and, unlike
        /// the other constructor, does not refresh the controls from it.
        /// </summary>
        public UserPortParameterClass_CAN500()
        {
            // Must run first, because the userDataPoint fields it creates are dereferenced by the
            // subscriptions below.
            InitializeComponent();

            channelParameter = new ChannelParameterClass_CAN500();
            // The method group binds to whichever RefreshControl overload matches the
            // DataPointTouch delegate signature.
            userDataPoint1.DataPointTouch += RefreshControl;
            userDataPoint2.DataPointTouch += RefreshControl;
            userDataPoint3.DataPointTouch += RefreshControl;
            userDataPoint4.DataPointTouch += RefreshControl;
            userDataPoint5.DataPointTouch += RefreshControl;
            userDataPoint6.DataPointTouch += RefreshControl;
            userDataPoint7.DataPointTouch += RefreshControl;
            userDataPoint8.DataPointTouch += RefreshControl;
            userDataPoint9.DataPointTouch += RefreshControl;
            userDataPoint10.DataPointTouch += RefreshControl;

        }
        /// <summary>
        /// Takes an existing parameter object, stores the reference itself rather than a copy, and
        /// loads it into the controls before returning.
        /// </summary>
        public UserPortParameterClass_CAN500(ChannelParameterClass_CAN500 channelParameterClass)
        {
            InitializeComponent();
            channelParameter = channelParameterClass;
            userDataPoint1.DataPointTouch += RefreshControl;
            userDataPoint2.DataPointTouch += RefreshControl;
            userDataPoint3.DataPointTouch += RefreshControl;
            userDataPoint4.DataPointTouch += RefreshControl;
            userDataPoint5.DataPointTouch += RefreshControl;
            userDataPoint6.DataPointTouch += RefreshControl;
            userDataPoint7.DataPointTouch += RefreshControl;
            userDataPoint8.DataPointTouch += RefreshControl;
            userDataPoint9.DataPointTouch += RefreshControl;
            userDataPoint10.DataPointTouch += RefreshControl;
            // Called after the DataPointTouch subscriptions, so the form shows the given values
            // from the start.
            RefreshControl(channelParameter);
        }

        /// <summary>
        /// Detaches the change handlers so that setting values from code during a refresh does not
        /// fire them and start handler logic halfway through loading. Removing a handler that is
        /// not attached does nothing, so calling this twice is harmless.
        /// </summary>
        private void DisableControlEven()
        {
            CboWorkMode.SelectedIndexChanged -= CboWorkMode_SelectedIndexChanged;
            CboPollMode.SelectedIndexChanged -= CboPollMode_SelectedIndexChanged;
            CboHeartEn.SelectedIndexChanged -= CboHeartEn_SelectedIndexChanged;
            CboRegisMode.SelectedIndexChanged -= CboRegisMode_SelectedIndexChanged;
            CrcEn1.CheckedChanged -= CrcEn1_CheckedChanged;
            CrcEn2.CheckedChanged -= CrcEn2_CheckedChanged;
            CrcEn3.CheckedChanged -= CrcEn3_CheckedChanged;
            CrcEn4.CheckedChanged -= CrcEn4_CheckedChanged;
            CrcEn5.CheckedChanged -= CrcEn5_CheckedChanged;
            CrcEn6.CheckedChanged -= CrcEn6_CheckedChanged;
            CrcEn7.CheckedChanged -= CrcEn7_CheckedChanged;
            CrcEn8.CheckedChanged -= CrcEn8_CheckedChanged;
            CrcEn9.CheckedChanged -= CrcEn9_CheckedChanged;
            CrcEn10.CheckedChanged -= CrcEn10_CheckedChanged;

            CboMDPubSwitch1.SelectedIndexChanged -= CboMDPubSwitch1_SelectedIndexChanged;
            CboMDPubSwitch2.SelectedIndexChanged -= CboMDPubSwitch2_SelectedIndexChanged;
            CboMPubSwitch1.SelectedIndexChanged -= CboMPubSwitch1_SelectedIndexChanged;
            CboMPubSwitch2.SelectedIndexChanged -= CboMPubSwitch2_SelectedIndexChanged;
            CboMSubSwitch1.SelectedIndexChanged -= CboMSubSwitch1_SelectedIndexChanged;
            CboMSubSwitch2.SelectedIndexChanged -= CboMSubSwitch2_SelectedIndexChanged;
            CboMSubSwitch3.SelectedIndexChanged -= CboMSubSwitch3_SelectedIndexChanged;
            CboMSubSwitch4.SelectedIndexChanged -= CboMSubSwitch4_SelectedIndexChanged;
            CboMSubSwitch5.SelectedIndexChanged -= CboMSubSwitch5_SelectedIndexChanged;
            CboModbusCacheEn.SelectedIndexChanged -= CboModbusCacheEn_SelectedIndexChanged;
        }
        /// <summary>
        /// Attaches the same handlers that DisableControlEven detaches. Each call adds one
        /// subscription, so it has to follow a DisableControlEven call to keep a single handler per
        /// event.
        /// </summary>
        private void EnableControlEven()
        {
            CboWorkMode.SelectedIndexChanged += CboWorkMode_SelectedIndexChanged;
            CboPollMode.SelectedIndexChanged += CboPollMode_SelectedIndexChanged;
            CboHeartEn.SelectedIndexChanged += CboHeartEn_SelectedIndexChanged;
            CboRegisMode.SelectedIndexChanged += CboRegisMode_SelectedIndexChanged;

            CrcEn1.CheckedChanged += CrcEn1_CheckedChanged;
            CrcEn2.CheckedChanged += CrcEn2_CheckedChanged;
            CrcEn3.CheckedChanged += CrcEn3_CheckedChanged;
            CrcEn4.CheckedChanged += CrcEn4_CheckedChanged;
            CrcEn5.CheckedChanged += CrcEn5_CheckedChanged;
            CrcEn6.CheckedChanged += CrcEn6_CheckedChanged;
            CrcEn7.CheckedChanged += CrcEn7_CheckedChanged;
            CrcEn8.CheckedChanged += CrcEn8_CheckedChanged;
            CrcEn9.CheckedChanged += CrcEn9_CheckedChanged;
            CrcEn10.CheckedChanged += CrcEn10_CheckedChanged;

            CboMDPubSwitch1.SelectedIndexChanged += CboMDPubSwitch1_SelectedIndexChanged;
            CboMDPubSwitch2.SelectedIndexChanged += CboMDPubSwitch2_SelectedIndexChanged;
            CboMPubSwitch1.SelectedIndexChanged += CboMPubSwitch1_SelectedIndexChanged;
            CboMPubSwitch2.SelectedIndexChanged += CboMPubSwitch2_SelectedIndexChanged;
            CboMSubSwitch1.SelectedIndexChanged += CboMSubSwitch1_SelectedIndexChanged;
            CboMSubSwitch2.SelectedIndexChanged += CboMSubSwitch2_SelectedIndexChanged;
            CboMSubSwitch3.SelectedIndexChanged += CboMSubSwitch3_SelectedIndexChanged;
            CboMSubSwitch4.SelectedIndexChanged += CboMSubSwitch4_SelectedIndexChanged;
            CboMSubSwitch5.SelectedIndexChanged += CboMSubSwitch5_SelectedIndexChanged;
            CboModbusCacheEn.SelectedIndexChanged += CboModbusCacheEn_SelectedIndexChanged;
        }
        /// <summary>
        /// Sets the flow panel's height to the sum of its visible named children plus spacing. Any
        /// exception is caught and ignored, so a failure leaves the height unchanged.
        /// </summary>
        private void SetFlowLayeroutPanelHight()
        {
            try
            {
                // From a non-UI thread the calculation is queued with BeginInvoke and the method
                // returns before the height changes. The else branch runs the same calculation
                // directly.
                if (flpChannel.InvokeRequired)
                {
                    flpChannel.BeginInvoke(new Action(() =>
                    {
                        // Height starts at 3 and adds each counted control's height plus 13. For
                        // example, visible controls of heights 40 and 60 give 3+40+13+60+13 = 129.
                        int height = 3;
                        foreach (Control control in flpChannel.Controls)
                        {
                            // Controls with an empty Name are left out even when they are visible.
                            if (control.Visible == true && control.Name!="")
                            {
                                height += control.Height;
                                height += 13;
                            }

                        }
                        // Totals under 100 leave the current size untouched. For example, a single
                        // 50-pixel control gives 66, so the panel keeps its old height; 129 would
                        // be applied.
                        if (height < 100)
                        {
                        }
                        else
                        {
                            // Size is a struct, so a copy is changed and then assigned back to
                            // take effect.
                            var size = flpChannel.Size;
                            size.Height = height;
                            flpChannel.Size = size;
                        }
                    }));
                }
                else
                {
                    int height = 3;
                    foreach (Control control in flpChannel.Controls)
                    {
                        if (control.Visible == true && control.Name != "")
                        {
                            height += control.Height;
                            height += 13;
                        }
                    }
                   
                    if (height < 100)
                    {
                    }
                    else
                    {
                        var size = flpChannel.Size;
                        size.Height = height;
                        flpChannel.Size = size;
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion
        #region 加载函数
        //刷新控件显示
        public void RefreshControl()
        {
            // Reads the current control values into channelParameter, then reloads the controls
            // from that object so that the linkage and visibility rules are applied to what the
            // user entered.
            if (this.InvokeRequired)
            {
                // GetControl already marshals to the UI thread and blocks until the read finishes,
                // so it can be called here on the worker thread. Only the reload is queued.
                channelParameter = GetControl(); // 获取数据并更新 channelParameter 实例
                // The lambda reads the field when it runs on the UI thread, so any later
                // assignment to channelParameter made before then is what gets shown.
                this.BeginInvoke(new Action(() => RefreshControlParameterFucntion(channelParameter))); // 刷新控件显示
            }
            else
            {
                channelParameter = GetControl();
                RefreshControlParameterFucntion(channelParameter);
            }
        }
        /// <summary>
        /// Replaces the shown object with cParameter and reloads the controls from it. It keeps the
        /// reference, so later control reads write into the caller's object.
        /// </summary>
        public void RefreshControl(ChannelParameterClass_CAN500 cParameter)
        {
            channelParameter = cParameter;  // 保存 cParameter 到类级变量
            if (this.InvokeRequired)
            {
                // Queued asynchronously. The lambda captures cParameter itself, so exactly this
                // object is shown even if the field changes before the lambda runs.
                this.BeginInvoke(new Action(() => RefreshControlParameterFucntion(cParameter)));
            }
            else
            {
                RefreshControlParameterFucntion(cParameter);
            }
        }
              
        /// <summary>
        /// Loads a parameter object into the form. The steps run in a fixed order inside one try
        /// block, and it must be called on the UI thread.
        /// </summary>
        private void RefreshControlParameterFucntion(ChannelParameterClass_CAN500 cParameter)
        {
            try
            {
                // Handlers stay detached for all load steps, so the value changes below do not
                // re-enter the handlers.
                DisableControlEven();

                // Runs the object's linkage logic on itself before anything is loaded, so the
                // controls show values that have already been adjusted.
                cParameter.LogicLinkageFucntion(cParameter);//调用逻辑联动
                LoadControlParameter(cParameter);
                // Visibility is set after the values and before sizing, because the later size and
                // height steps depend on which panels are visible.
                LoadPanelVisableFromChannelParmeter(cParameter);
                RefreshLabelDisplay(cParameter);
                LoadControlEnabled(cParameter);//加载控件是否可用
                LoadSubPanelSize(cParameter);
                RefreshControlSequence();
                // Reattached only after every load step, so the next user change is the first to
                // reach the handlers.
                EnableControlEven();
                // Runs last because it sums the heights of the children that are visible now.
                // Called here on the UI thread, it takes its direct branch.
                SetFlowLayeroutPanelHight();
            }
            catch (System.Exception e)
            {
                // On failure, the steps after the one that threw are skipped, including
                // EnableControlEven, and the message names the method and the exception text.
                MessageBox.Show("\r\nLoadControlParameterFucntion" + e.Message.ToString());
            }
        }
        #endregion
        #region 读取控件内容到参数
        /// <summary>
        /// Returns the parameter object produced by BackWardCotrolToParameter from the current
        /// controls. It does not assign the field itself; RefreshControl() does that.
        /// </summary>
        public ChannelParameterClass_CAN500 GetControl()
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the read on the UI thread and passes channelParameter as the
                // argument.
                var result = this.BeginInvoke(new DelegateGetPortParmeterClassInfo(BackWardCotrolToParameter), channelParameter);
                // EndInvoke blocks the calling thread until the UI thread has run the delegate,
                // then returns its result, which is cast back to the parameter type.
                return (ChannelParameterClass_CAN500)this.EndInvoke(result);
            }
            else
            {
                // Already on the UI thread, so the controls are read directly without queuing.
                return BackWardCotrolToParameter(channelParameter);
            }

        }
        #endregion

    }
}
