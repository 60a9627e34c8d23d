/*
 * Shows one message in a fixed dialog and closes with DialogResult.OK. The constructors only store
 * an optional document path or an explicit message. Title and label are chosen in the Load
 * handler, so the two shared indices are read at the moment the window opens, not when it is
 * built.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// Prompt and help window of Frm751Udp. Its text comes from StaticGobalVariable.PromptIndex
    /// and its title from StaticGobalVariable.StateIndex, both read when it opens; a document
    /// link shows when one is given, and the (message, x) form shows the message itself.
    /// </summary>
    public partial class PromptWindows_751 : Form
    {
        /// <summary>
        /// Entries are addressed by position through PromptIndex, so adding or removing one shifts
        /// every later message; the empty entries show an empty label but still hold their index.
        /// </summary>
        private static readonly string[] promptText = new string[]
        {
            "设备列表：列出搜索到的设备，双击一台设备进入配置状态。带锁的设备需要输入密码。",
            "日志保存成功！",
            "日志未保存。",
            "参数导出成功！",
            "参数未导出。",
            "参数导入成功！",
            "参数导入失败！",
            "搜索设备：在本机所有网卡上广播搜索命令，列出同一局域网内应答的设备。",
            "UDP端口：工具使用UDP 8081端口与设备通信，该端口被占用或出错时工具无法工作。",
            "波特率：串口的通信速率，需与所接串口设备一致。",
            "数据位、校验位、停止位：需与所接串口设备一致。",
            "打包时间：串口收到数据后等待该时间(毫秒)无新数据时，把已收到的数据打包发送到网络。",
            "打包长度：串口数据达到该长度时立即打包发送到网络。",
            "MAC地址：设备的物理地址，搜索和配置都按MAC地址区分设备。",
            "DNS：设备解析域名时使用的DNS服务器地址。",
            "IP获取方式：静态IP使用下面填写的地址，DHCP由路由器分配地址。",
            "TCP Modbus：开启后网络侧的Modbus TCP与串口侧的Modbus RTU相互转换。",
            "",
            "工作模式：设备连接网络的方式(TCP/UDP客户端或服务器、云平台、HTTP、MQTT、WebSocket)。",
            "本地端口：设备本地使用的端口，0表示随机端口。",
            "目标地址：设备作为客户端时连接的服务器IP地址或域名。",
            "",
            "目标端口：设备作为客户端时连接的服务器端口。",
            "域名解析：目标地址为域名时开启。",
            "注册包：连接服务器时或每包数据前发送的标识数据。",
            "注册包数据：注册包的内容，HEX格式时填写十六进制字符。",
            "心跳包：连接空闲时定时发送，用于保持连接。",
            "心跳包数据：心跳包的内容，HEX格式时填写十六进制字符。",
            "心跳时间：两次心跳包之间的时间(秒)。",
            "应答超时：发送数据后等待服务器应答的时间(秒)，超时后重新连接，0为不检测。",
            "轮询模式：开启字符串轮询后，设备按轮询时间依次向串口发送启用的字符串。",
            "轮询时间：两次轮询之间的时间(秒)。",
            "",
            "串口超时：串口在该时间(秒)内无数据时设备重新启动，0为不检测。",
            "断开时间：网络在该时间(秒)内无数据时断开连接，0为不断开。",
            "定时重启：设备每隔该时间(秒)重新启动，0为不重启。",
            "轮询字符串：勾选的字符串参与轮询，勾选CRC时在字符串后加Modbus CRC校验。",
            "CRC：在轮询字符串后加Modbus CRC校验。",
            "",
            "",
            "",
            "MQTT ClientID：连接MQTT服务器时使用的客户端标识。",
            "MQTT用户名：连接MQTT服务器时使用的用户名。",
            "MQTT密码：连接MQTT服务器时使用的密码。",
            "订阅主题：设备订阅该主题，收到的消息转发到串口。",
            "发布主题：串口收到的数据发布到该主题。",
            "MQTT心跳：MQTT连接的保活时间(秒)。"
        };
        /// <summary>
        /// Index 0 is the help title, 1 and 2 share one title, and 3 is the error title.
        /// </summary>
        private static readonly string[] stateTitle = new string[] { "帮助", "提示", "提示", "错误" };
        /// <summary>
        /// Empty unless the one-string constructor sets it, and an empty path hides the document
        /// link.
        /// </summary>
        private string pdfUrl = "";
        /// <summary>
        /// Any non-null value, even an empty string, replaces the table text.
        /// </summary>
        private string message = null;

        public PromptWindows_751()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chaining to the parameterless constructor builds the controls before the field is
        /// stored.
        /// </summary>
        public PromptWindows_751(string pdfUrl) : this()
        {
            this.pdfUrl = pdfUrl;
        }

        public PromptWindows_751(string message, string x) : this()
        {
            this.message = message;
        }

        private void PromptWindows_751_Load(object sender, EventArgs e)
        {
            int index = StaticGobalVariable.PromptIndex;
            int state = StaticGobalVariable.StateIndex;
            // For example, state 3 gives the error title, while 5 or -1 gives the title at index
            // 0.
            this.Text = state >= 0 && state < stateTitle.Length ? stateTitle[state] : stateTitle[0];
            // With message null, index 17 picks an empty table entry and 99 falls outside the 47
            // entries, so both show an empty label.
            LblPrompt.Text = message ?? (index >= 0 && index < promptText.Length ? promptText[index] : "");
            LnkDocument.Visible = pdfUrl.Length > 0;
        }

        private void LnkDocument_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any failure to open the path is dropped, and the dialog stays open and
                // unchanged.
                System.Diagnostics.Process.Start(pdfUrl);
            }
            catch (Exception)
            {
            }
        }

        private void BtnOk_Click(object sender, EventArgs e)
        {
            // Close also ends a window opened with Show, where setting DialogResult alone would
            // not close it.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
