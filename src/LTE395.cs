/*
 * Defines a Windows Forms window, derived from NormalFromClass, that holds the controls and state
 * for a serial-port configuration tool. It has port settings, four parallel sets of network and
 * MQTT fields whose names end in 1 to 4, GPS options, and a send and receive text area. The
 * constructor runs InitializeComponent, creates two separate LTE395Class1 objects, and turns off
 * cross-thread control checks for the whole process. Form1_Load then calls parameterLoad, hides
 * and styles the port panel, and picks the window title and icon from MyConfig.UnMarkProduct.
 * Beyond field defaults, these two methods set only the two LTE395Class1 objects, the title, the
 * icon and the layout of a few controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using TALVEBEX.Properties;
using System.Drawing;
using System.Text;
namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {
        /// <summary>
        /// These five Thread fields and thdTrigger start as null, and neither the constructor nor
        /// Form1_Load creates or starts any of them, so code that joins or aborts one has to allow
        /// for null.
        /// </summary>
        private Thread threadGetParam;
        private Thread threadSetParam;
        private Thread threadGoToTransmission;
        private Thread threadFactory;
        private Thread threadPowerOff;
        /// <summary>
        /// These three flags are static, so every LTE395 instance in the process shares one copy
        /// rather than each window having its own. A second window therefore sees and changes the
        /// same values, and all three start false.
        /// </summary>
        private static bool isThreadAlive;
        private static bool WaitReturn;
        private static bool IsHexDisplay;
        /// <summary>
        /// Public and left at the int default of 0 until something assigns it, since neither method
        /// below sets it.
        /// </summary>
        public int WorkMode;
        private Thread thdTrigger;

        /// <summary>
        /// The constructor creates two distinct LTE395Class1 instances, one for each field, so any
        /// state held by one is not visible through the other.
        /// </summary>
        private LTE395Class1 pFunction;
        private LTE395Class1 publicFunction;

        /// <summary>
        /// Several of the action controls here are Labels rather than Buttons. Taobao and FAE are
        /// the ones Form1_Load hides and disables when MyConfig.UnMarkProduct is true.
        /// </summary>
        private Label OPenPort;
        private Label Enter_Config;
        private Label Exit_Config;
        private Label Read_All;
        private Label Restart;
        private Label button_comselect;
        private Label Save_Config;
        private Label Reset_Fac;
        private Label Taobao;
        private Label FAE;
        /// <summary>
        /// Neither the constructor nor Form1_Load opens or configures this port. Its settings stay
        /// as InitializeComponent leaves them until other code changes them.
        /// </summary>
        private SerialPort serialPort1;
        private CheckBox checkBox_newline;
        private Button button_clr;
        private Button button_send;
        private Label textBox14;
        private Label label9;
        private ComboBox comboBox_baud;
        private Label label11;
        private ComboBox comboBox_data_len;
        private ComboBox comboBox_stop_bit;
        private Panel panel_comport;
        private ComboBox comboBox_comstop;
        private ComboBox comboBox_comdata;
        private ComboBox comboBox_comparity;
        private ComboBox comboBox_combaud;
        private ComboBox comboBox_comport;
        private TextBox textBox_comsend;
        private ComboBox comboBox_parity;
        private CheckBox ModbusEnable_bit;
        private Label label8;
        private TextBox PollingTime;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private Panel PushTopic;
        private TabPage tabPage2;
        private Label textBox23;
        private CheckBox HEXDisplay;
        private TabPage tabPage3;
        private ComboBox workmode1;
        private Label label35;
        private Label textBox25;
        private TabPage tabPage4;
        private TextBox PhoneNumber;
        private Label label38;
        private TextBox RelinkTime;
        private Label label31;
        private TextBox Version;
        private Label label7;
        private TextBox textBox_Dsctime;
        private Label label24;
        private Label textBox21;
        private Label textBox17;
        private CheckBox TCPModbus1;
        private CheckBox crc10;
        private TextBox str10;
        private CheckBox crc9;
        private TextBox str9;
        private CheckBox crc8;
        private TextBox str8;
        private CheckBox crc7;
        private TextBox str7;
        private CheckBox crc6;
        private TextBox str6;
        private CheckBox crc5;
        private TextBox str5;
        private CheckBox crc4;
        private TextBox str4;
        private CheckBox crc3;
        private TextBox str3;
        private CheckBox crc2;
        private CheckBox crc1;
        private TextBox str1;
        private CheckBox CrcEn10;
        private CheckBox CrcEn9;
        private CheckBox CrcEn8;
        private CheckBox CrcEn7;
        private CheckBox CrcEn6;
        private CheckBox CrcEn5;
        private CheckBox CrcEn4;
        private CheckBox CrcEn3;
        private CheckBox CrcEn2;
        private CheckBox CrcEn1;
        private TabPage tabPage5;
        private TextBox str2;
        private Panel panel3;
        private Label label57;
        private Label textBox57;
        private CheckBox cleardialog1;
        private ComboBox Dtucloud1;
        private TextBox targetport1;
        private Label label58;
        private TextBox Mqttheart1;
        private Label label59;
        private Label label60;
        private Label label61;
        private CheckBox heartformat1;
        private CheckBox dtufilter;
        private Label textBox61;
        private TextBox DtuCloudPassword1;
        private TextBox ClientID1;
        private TextBox targetip1;
        private TextBox heart1;
        private CheckBox KeepwillEn1;
        private TextBox PubQos1;
        private Label label62;
        private TextBox willqos1;
        private ComboBox dtulinkmode1;
        private Label label63;
        private Label label64;
        private TextBox DtuCloudaccount1;
        private Label label65;
        private TextBox willmessage1;
        private ComboBox registmode1;
        private Label label66;
        private Label label67;
        private Label label68;
        private Label label69;
        private TextBox willtopic1;
        private TextBox pubtxt1;
        private TextBox registdata1;
        private Label label70;
        private Label label71;
        private Label label72;
        private CheckBox PubEn1;
        private CheckBox registformat1;
        private Label textBox74;
        private TextBox SubQos1;
        private Label textBox76;
        private TextBox hearttime1;
        private Label textBox78;
        private Label label73;
        private Label label74;
        private TextBox mqttuserid1;
        private Label label75;
        private TextBox Subtxt1;
        private TextBox mqttpassword1;
        private Label label76;
        private CheckBox SubEn1;
        private TextBox MqttIP1;
        private Label label77;
        private TextBox MqttPort1;
        private ComboBox registcontent1;
        private Label label105;
        private Panel panel1;
        private ComboBox registcontent2;
        private Label label1;
        private Label label2;
        private Label textBox1;
        private CheckBox cleardialog2;
        private ComboBox Dtucloud2;
        private TextBox targetport2;
        private Label label3;
        private TextBox Mqttheart2;
        private Label label4;
        private Label label5;
        private Label label12;
        private CheckBox heartformat2;
        private Label textBox15;
        private TextBox DtuCloudPassword2;
        private CheckBox TCPModbus2;
        private TextBox ClientID2;
        private TextBox targetip2;
        private TextBox heart2;
        private CheckBox KeepwillEn2;
        private TextBox PubQos2;
        private ComboBox workmode2;
        private Label label13;
        private Label textBox30;
        private TextBox willqos2;
        private Label label14;
        private ComboBox dtulinkmode2;
        private Label label15;
        private Label label17;
        private TextBox DtuCloudaccount2;
        private Label label18;
        private CheckBox registformat2;
        private TextBox willmessage2;
        private ComboBox registmode2;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label23;
        private TextBox willtopic2;
        private TextBox pubtxt2;
        private TextBox registdata2;
        private Label label25;
        private Label label27;
        private Label label28;
        private CheckBox PubEn2;
        private Label textBox40;
        private TextBox SubQos2;
        private Label textBox42;
        private TextBox hearttime2;
        private Label textBox44;
        private Label label29;
        private Label label30;
        private TextBox mqttuserid2;
        private Label label32;
        private TextBox Subtxt2;
        private TextBox mqttpassword2;
        private Label label33;
        private CheckBox SubEn2;
        private TextBox MqttIP2;
        private Label label34;
        private TextBox MqttPort2;
        private Panel panel2;
        private ComboBox registcontent3;
        private Label label36;
        private Label label37;
        private Label textBox50;
        private CheckBox cleardialog3;
        private ComboBox Dtucloud3;
        private TextBox targetport3;
        private Label label40;
        private TextBox Mqttheart3;
        private Label label41;
        private Label label42;
        private Label label43;
        private CheckBox heartformat3;
        private Label textBox54;
        private TextBox DtuCloudPassword3;
        private CheckBox TCPModbus3;
        private TextBox ClientID3;
        private TextBox targetip3;
        private TextBox heart3;
        private CheckBox KeepwillEn3;
        private TextBox PubQos3;
        private ComboBox workmode3;
        private Label label44;
        private Label textBox65;
        private TextBox willqos3;
        private Label label45;
        private ComboBox dtulinkmode3;
        private Label label46;
        private Label label47;
        private TextBox DtuCloudaccount3;
        private Label label48;
        private CheckBox registformat3;
        private TextBox willmessage3;
        private ComboBox registmode3;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label label52;
        private TextBox willtopic3;
        private TextBox pubtxt3;
        private TextBox registdata3;
        private Label label53;
        private Label label54;
        private Label label55;
        private CheckBox PubEn3;
        private Label textBox88;
        private TextBox SubQos3;
        private Label textBox90;
        private TextBox hearttime3;
        private Label textBox92;
        private Label label56;
        private Label label78;
        private TextBox mqttuserid3;
        private Label label79;
        private TextBox Subtxt3;
        private TextBox mqttpassword3;
        private Label label80;
        private CheckBox SubEn3;
        private TextBox MqttIP3;
        private Label label81;
        private TextBox MqttPort3;
        private Panel panel4;
        private ComboBox registcontent4;
        private Label label82;
        private Label label83;
        private Label textBox98;
        private CheckBox cleardialog4;
        private ComboBox Dtucloud4;
        private TextBox targetport4;
        private Label label84;
        private TextBox Mqttheart4;
        private Label label85;
        private Label label86;
        private Label label87;
        private CheckBox heartformat4;
        private Label textBox102;
        private TextBox DtuCloudPassword4;
        private CheckBox TCPModbus4;
        private TextBox ClientID4;
        private TextBox targetip4;
        private TextBox heart4;
        private CheckBox KeepwillEn4;
        private TextBox PubQos4;
        private ComboBox workmode4;
        private Label label88;
        private Label textBox108;
        private TextBox willqos4;
        private Label label89;
        private ComboBox dtulinkmode4;
        private Label label90;
        private Label label91;
        private TextBox DtuCloudaccount4;
        private Label label92;
        private CheckBox registformat4;
        private TextBox willmessage4;
        private ComboBox registmode4;
        private Label label93;
        private Label label94;
        private Label label95;
        private Label label96;
        private TextBox willtopic4;
        private TextBox pubtxt4;
        private TextBox registdata4;
        private Label label97;
        private Label label98;
        private Label label99;
        private CheckBox PubEn4;
        private Label textBox116;
        private TextBox SubQos4;
        private Label textBox118;
        private TextBox hearttime4;
        private Label textBox120;
        private Label label100;
        private Label label101;
        private TextBox mqttuserid4;
        private Label label106;
        private TextBox Subtxt4;
        private TextBox mqttpassword4;
        private Label label107;
        private CheckBox SubEn4;
        private TextBox MqttIP4;
        private Label label108;
        private TextBox MqttPort4;
        private TextBox DeviceID;
        private Label label6;
        private CheckBox MessageTransprant;
        private CheckBox Keepdialog1;
        private CheckBox Keepdialog2;
        private CheckBox Keepdialog3;
        private Label textBox2;
        private Label textBox3;
        private Label textBox4;
        private Label textBox6;
        private CheckBox Keepdialog4;
        private TextBox AgreementFrequency1;
        private Label label19;
        private TextBox AgreementSpace1;
        private Label label16;
        private TextBox AgreementTime1;
        private Label label10;
        private CheckBox AgreementHeart1;
        private Label textBox7;
        private Label textBox18;
        private Label textBox24;
        private Label textBox16;
        private CheckBox StrFormat;
        private TextBox DTUPackedTime1;
        private TextBox DTUPackedLen1;
        private Label label117;
        private Label label116;
        private CheckBox ERRNO;
        private CheckBox RecvFrom;
        private CheckBox NetStatus;
        private ComboBox GprDataFormat;
        private Label label103;
        private TextBox GpsInitTime;
        private Label label102;
        private CheckBox GPS4;
        private CheckBox GPS2;
        private CheckBox GPS3;
        private CheckBox GPS1;
        private Label textBox8;
        private CheckBox EquipStatus;
        private CheckBox DataCacheEn;
        private CheckBox DataConvert4;
        private CheckBox DataConvert2;
        private CheckBox DataConvert3;
        private CheckBox DataConvert1;
        private Label textBox10;
        private TextBox APNPassword;
        private TextBox APNaccount;
        private TextBox APNpoint;
        private Label label104;
        private Label label128;
        private Label label129;
        private CheckBox GPSPort;
        private CheckBox GpsAll;
        private TextBox GpsReportTime;
        private Label label130;
        private TextBox DTUPackedTime2;
        private TextBox DTUPackedLen2;
        private TextBox AgreementFrequency2;
        private Label label111;
        private Label label112;
        private Label label120;
        private TextBox AgreementSpace2;
        private Label label121;
        private TextBox AgreementTime2;
        private Label label125;
        private CheckBox AgreementHeart2;
        private TextBox DTUPackedTime3;
        private TextBox DTUPackedLen3;
        private TextBox AgreementFrequency3;
        private Label label114;
        private Label label115;
        private Label label122;
        private TextBox AgreementSpace3;
        private Label label123;
        private TextBox AgreementTime3;
        private Label label126;
        private CheckBox AgreementHeart3;
        private TextBox DTUPackedTime4;
        private TextBox DTUPackedLen4;
        private TextBox AgreementFrequency4;
        private Label label132;
        private Label label133;
        private Label label134;
        private TextBox AgreementSpace4;
        private Label label135;
        private TextBox AgreementTime4;
        private Label label136;
        private CheckBox AgreementHeart4;
        private CheckBox MessageDataFormat;
        private ComboBox MessageEcodeFormat;
        private Label label26;
        private CheckBox GoBackDisplay;
        private ComboBox SSLMode4;
        private ComboBox SSLMode3;
        private ComboBox SSLMode2;
        private ComboBox SSLMode1;
        private Label label119;
        private Label label118;
        private Label label109;
        private Label label39;
        private Label label127;
        private TextBox RECVTIMEO1;
        private Label label138;
        private TextBox RECVTIMEO2;
        private Label label139;
        private TextBox RECVTIMEO3;
        private Label label140;
        private TextBox RECVTIMEO4;
        private Button RefreshSerialPortButton;
        /// <summary>
        /// Public, unlike the other controls, so code outside the form can reach it. Form1_Load
        /// also moves it in one branding branch.
        /// </summary>
        public Button ChooseProduct;
        private RichTextBox textBox_comrev;
        private Button button1;
        private Button button2;

        /// <summary>
        /// Public and created once with the form, so other classes append to and read the same
        /// buffer for the whole lifetime of this instance.
        /// </summary>
        public StringBuilder strbRx = new StringBuilder();
        /// <summary>
        /// These flags all start false, and the constructor and Form1_Load leave them unchanged.
        /// panel_comport_visible starting false agrees with Form1_Load setting
        /// panel_comport.Visible to false.
        /// </summary>
        private bool closing = false;
        private bool listening = false;
        /// <summary>
        /// Public strings that start empty rather than null, so callers can read Length or
        /// concatenate without a null check until something assigns null.
        /// </summary>
        public string strComRecv = "";
        public string strError = "";
        public bool is_cmd_mode = false;
        private bool panel_comport_visible = false;
        private bool comport_opend = false;
        private bool NeedReOpenPort = false;
        /// <summary>
        /// Public with a default of 1500, so each form instance can have its own value changed from
        /// outside.
        /// </summary>
        public int WaitTime = 1500;
        private IContainer components = null;

        /// <summary>
        /// The constructor's order matters. InitializeComponent runs first so every control field
        /// above exists before anything touches it. The two helper objects are then built, and the
        /// cross-thread check is turned off last.
        /// </summary>
        public LTE395()
        {
            InitializeComponent();
            publicFunction = new LTE395Class1();
            pFunction = new LTE395Class1();
            // CheckForIllegalCrossThreadCalls is a static property, so setting it to false affects
            // every control in the application, not just this form. With it off, touching a
            // control from a thread other than the one that created it no longer raises
            // InvalidOperationException while debugging. The access itself still runs on the
            // calling thread.
            Control.CheckForIllegalCrossThreadCalls = false;
        }

        /// <summary>
        /// Matches the EventHandler signature and reads neither sender nor e. parameterLoad runs
        /// before any layout work, so whatever it does happens while panel_comport still has its
        /// designer visibility and border.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            parameterLoad();
            // The port panel starts hidden and appears only when something later sets Visible.
            // Fixed3D gives it a sunken three-dimensional border for when it is shown.
            panel_comport.Visible = false;
            panel_comport.BorderStyle = BorderStyle.Fixed3D;
            // BringToFront moves a control to the top of its parent's z-order. Because the calls
            // run in this order, if both controls share a parent, panel_comport is moved last and
            // ends up above comboBox_comparity.
            comboBox_comparity.BringToFront();
            panel_comport.BringToFront();

            // Chooses between two brandings. Both branches set the title and icon, but only the
            // true branch also hides and disables Taobao and FAE and moves ChooseProduct.
            if (MyConfig.UnMarkProduct)
            {
                // Setting Enabled to false as well as Visible to false means these labels take no
                // mouse input, so their Click events do not fire even if something later makes
                // them visible again.
                Taobao.Visible = false;
                FAE.Visible = false;
                Taobao.Enabled = false;
                FAE.Enabled = false;
                // Places ChooseProduct at x 630, y 0 in its parent's client coordinates, replacing
                // whatever location InitializeComponent gave it.
                this.ChooseProduct.Location = new System.Drawing.Point(630, 0);
                this.Text = "Tool GPS_395 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
                this.Icon = Resources.UnMark1;
                this.Icon = Resources.UnMark1;
            }
            else
            {              
                // Uses a different icon resource from the other branch.
                this.Icon = Resources.jalnonex;
                this.Icon = Resources.jalnonex;
                this.Text = "TAS_GPS_395 V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Substring(0, 5);
            }
        }
    }
}
