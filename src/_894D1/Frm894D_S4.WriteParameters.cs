/*
 * Pushes the settings shown on one page of the form to a serial-attached device as AT commands,
 * and reads a few identity values back. Save_Config_Click starts SetParamter on a worker thread
 * with frmIndex. SetParamter reloads the page values, picks the basic, channel or serial-collect
 * writer, and then always finishes with AT&W. Each writer sends commands through SetParmeter and
 * adds a readable line to the shared errStr for every command that fails, so one bad command does
 * not stop the rest. The isThreadAlive flag blocks a second save, and the DEVICEID, IMEI and ICCID
 * readers also refuse to run while it is set. A Ctrl+Enter handler sends raw text typed in the
 * console box.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Cryptography;
using System.Threading;
using System.Text;
using System.Text.RegularExpressions;


using System.Net.Sockets;
using System.Net.WebSockets;
using System.Data;
using System.Collections.Generic;

namespace TALVEBEX._894D1
{
    public partial class Frm894D_S4
    {
        private void SetBasicInfo()
        {
            // Takes a fresh snapshot of the basic page into the bOP field, so every command below
            // uses the same set of values; the identity readers later write back into this same
            // object.
            bOP = UC894DBasic.GetControl();
            if (!SetParmeter("AT+DEVICEID=\"" + bOP.TxtDeviceId + "\"\r\n")) errStr += "\r\n配置 设备ID 错误";
            if (!SetParmeter("AT+RELINKTIME=" + bOP.TxtRelinkTime + "\r\n")) errStr += "\r\n配置 重连间隔 错误";
            if (!SetParmeter("AT+DSCTIME=" + bOP.TxtDsctime + "\r\n")) errStr += "\r\n配置 网络连接超时时间重启 错误";
            if (!SetParmeter("AT+ACKTIME=" + bOP.TxtAckTime + "\r\n")) errStr += "\r\n配置 网络下行数据超时重启 错误";
            if (!SetParmeter("AT+PORTTIME=" + bOP.TxtPortTime + "\r\n")) errStr += "\r\n配置 串口上行数据超时重启 错误";
            if (!SetParmeter("AT+RESTIME=" + bOP.TxtRestTime + "\r\n")) errStr += "\r\n配置 定时重启 错误";
            // The APN name, account and password are quoted, but the encryption-mode index is sent
            // bare as the fourth field.
            if (!SetParmeter("AT+CSTT=\"" + bOP.TxtApnPoint + "\",\"" + bOP.TxtApnAccount + "\",\"" + bOP.TxtApnPwd + "\","+ bOP.CboApnEncryptMOde .ToString()+ "\r\n")) errStr += "\r\n配置 APN参数 错误";
            if (!SetParmeter("AT+SENDID=" + bOP.CboChannelProcotol.ToString() + "\r\n")) errStr += "\r\n配置 通道区分 错误";
            if (!SetParmeter("AT+CACHE=" + bOP.CboCacheSaveMode.ToString() + "\r\n")) errStr += "\r\n配置 通道缓存  错误";
            // One command carries two flags, connect report then AT-ready report, as two
            // comma-separated numbers.
            if (!SetParmeter("AT+AUTOSTATUS=" + bOP.CboConnectReport .ToString() +","+ bOP.CboATReadyReport.ToString() + "\r\n")) errStr += "\r\n配置 运行日志  错误";
            if (!SetParmeter("AT+RCMDCLOUDEN=" + bOP.CboRCmdCloudEn.ToString() + "\r\n")) errStr += "\r\n配置 远程配置平台开关  错误";


        }



        /// <summary>
        /// Used for work mode 0: only the DTUMODE command is sent, carrying the combo value (0) and
        /// the 1-based channel number.
        /// </summary>
        private void CloseChannel(int c)            //关闭通道
        {
            // Channel index c is 0-based in chnOP, but the device expects the channel number
            // 1-based, so c=0 is sent as 1 and c=1 as 2.
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
        }


        private void TcpWorkMode(int c)           // TCP 
        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            // A protocol combo value of 1 is sent as "UDP" and any other value as "TCP"; for
            // example channel 2 gives AT+DSCADDR=2,"TCP","host",port.
            if (!SetParmeter("AT+DSCADDR=" + cn.ToString() + ",\"" + (chnOP[c].CboIsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].TxtTcpIp + "\"," + chnOP[c].TxtTcpPort + "\r\n")) errStr += "\r\n配置 通道" + cn + " 目标服务器  错误";
            // SECSERVER takes the deputy-enable flags of both channels in one command, so writing
            // either channel also rewrites the other channel's flag.
            if (!SetParmeter("AT+SECSERVER=" + chnOP[0].CboDeputyEn.ToString() + "," + chnOP[1].CboDeputyEn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 副服务器  错误";
            // The secondary address is only written when the deputy server is enabled; otherwise
            // the device keeps whatever secondary address it had.
            if (chnOP[c].CboDeputyEn == 1)
            {
                if (!SetParmeter("AT+DSC2ADDR=" + cn.ToString() + ",\"" + (chnOP[c].Cbo2IsUdp == 1 ? "UDP" : "TCP") + "\",\"" + chnOP[c].Txt2TcpIp + "\"," + chnOP[c].Txt2TcpPort + "\r\n")) errStr += "\r\n配置 通道" + cn + " 副目标服务器  错误";
            }
        }


        private void MqttWorkMode(int c)           // MQTT
        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            // The host is quoted and the port is sent bare, with the channel number as the last
            // field; this order differs from DSCADDR, where the channel comes first.
            if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtMqttIp + "\"," + chnOP[c].TxtMqttPort + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt服务器  错误";
            if (!SetParmeter("AT+CLIENTID=\"" + chnOP[c].TxtMqttClient + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt ClientID 错误";
          if (!SetParmeter("AT+USERPWD=\"" + chnOP[c].TxtMqttUName + "\",\"" + chnOP[c].TxtMqttUPwd + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 用户名与密码 错误";

        }

        /// <summary>
        /// Shared by the plain MQTT, ALYMQTT and ONENETMQTT modes. It is called after the
        /// mode-specific setup and sends will, session, keepalive, and the subscribe and publish
        /// topic slots.
        /// </summary>
        private void MqttAgreemetParameter(int c)      //Mqtt  协议 && 阿里云  &&  ONENET
        {
            int cn = c + 1;
            if (!SetParmeter("AT+WILL=\"" + chnOP[c].TxtWillTopic + "\",\"" + chnOP[c].TxtWillMessage + "\"," + chnOP[c].CboWillQos + "," + chnOP[c].CboWillRetain + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 遗嘱 错误";
            // Like SECSERVER, BLOCKINFO sends the topic-filter setting of both channels together,
            // whatever channel c is.
            if (!SetParmeter("AT+BLOCKINFO=" + chnOP[0].CboTopicFilter + "," + chnOP[1].CboTopicFilter + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 屏蔽非订阅主题 错误";
            if (!SetParmeter("AT+CLEANSESSION=" + chnOP[c].CboCleanssion + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 清除会话标志 错误";
            if (!SetParmeter("AT+MQTTKEEP=" + chnOP[c].TxtMqttHeart + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 协议心跳 错误";
            // The five subscription slots are numbered 1–5 on the device. A combo value of 3
            // clears the slot (enable 0, empty topic, 0). Any other value enables the slot and is
            // sent as the third field.
            for (int i = 0; i < 5; i++)
            {
                if (chnOP[c].CboSub[i] == 3)
                {
                    if (!SetParmeter("AT+MQTTSUB=0,\"\",0," + (i + 1) + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 订阅主题" + (i + 1) + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTSUB=1,\"" + chnOP[c].TxtSTopic[i] + "\"," + chnOP[c].CboSub[i] + "," + (i + 1) + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 订阅主题" + (i + 1) + " 错误";
                }
            }
            // There are two publish slots. Each one sends the topic (cleared when the combo is 3,
            // as for subscriptions) and then a separate MQTTPUBID line whose division string is
            // only sent when CboPubDivision is not 0.
            for (int i = 0; i < 2; i++)
            {
                if (chnOP[c].CboPub[i] == 3)
                {
                    // In the cleared form the retain flag is still sent, so the device receives
                    // CboPubRetain even for a disabled slot.
                    if (!SetParmeter("AT+MQTTPUB=0,\"\",0," + chnOP[c].CboPubRetain.ToString() + "," + (i + 1) + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 推送主题" + (i + 1) + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUB=1,\"" + chnOP[c].TxtPTopic[i] + "\"," + chnOP[c].CboPub[i] + "," + chnOP[c].CboPubRetain + "," + (i + 1) + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 推送主题" + (i + 1) + " 错误";
                }
                if (chnOP[c].CboPubDivision[i] == 0)
                {
                    // Unlike the other MQTT commands, MQTTPUBID puts the channel number first and
                    // the slot second, for example AT+MQTTPUBID=1,2,0,"" for channel 1, slot 2.
                    if (!SetParmeter("AT+MQTTPUBID=" + cn + "," + (i + 1) + ",0,\"\"\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 推送区分" + (i + 1) + " 错误";
                }
                else
                {
                    if (!SetParmeter("AT+MQTTPUBID=" + cn + "," + (i + 1) + ",1,\"" + chnOP[c].TxtPubDivisionStr[i] + "\"\r\n")) errStr += "\r\n配置 通道" + cn + " Mqtt 推送区分" + (i + 1) + " 错误";
                }
            }
        }

        /// <summary>
        /// Shared by work modes 3 and 4, which differ only in the first DTUCLOUD field.
        /// </summary>
        private void SetDtuCloudParameter(int c)      // DTU 云 && STCP

        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            // The cloud type comes from the work mode minus 2, so mode 3 sends 1 and mode 4 sends
            // 2; the ID and password are quoted.
            if (!SetParmeter("AT+DTUCLOUD=" + (chnOP[c].CboWorkMode - 2).ToString() + ",\"" + chnOP[c].TxtDtuId + "\",\"" + chnOP[c].TxtDtuPwd + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 云工作参数  错误";
        }

        private void SetHttpParameter(int c)      // HTTP
        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            // Field order is channel, GET flag, return-header flag, keep-link flag, each taken as
            // the combo value.
            if (!SetParmeter("AT+HTTPEN=" + cn + "," + chnOP[c].CboIsGet.ToString() + "," + chnOP[c].CboIsReturnHead + "," + chnOP[c].CboIsKeepLink + "\r\n")) errStr += "\r\n配置 通道" + cn + " HTTP 工作参数 错误";
            // The URL and header text are sent unquoted, exactly as typed.
            if (!SetParmeter("AT+HTTPURL=" + cn + "," + chnOP[c].TxtHttpUrl + "\r\n")) errStr += "\r\n配置 通道" + cn + " HTTP URL  错误";
            if (!SetParmeter("AT+HTTPHEAD=" + cn + "," + chnOP[c].TxtHttpHead + "\r\n")) errStr += "\r\n配置 通道" + cn + " HTTP Head  错误";

        }


        private void SetAlyParameter(int c)      // 阿里云
        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            // The first ALYMQTT field is fixed at 0; the product key, device secret and device
            // name follow in that order, each quoted.
            if (!SetParmeter("AT+ALYMQTT=0,\"" + chnOP[c].TxtAlyProductKey + "\",\"" + chnOP[c].TxtAlyDeviceSecret + "\",\"" + chnOP[c].TxtAlyDeviceName + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 阿里云工作参数  错误";
            if (!SetParmeter("AT+ALYREGIONID=\"" + chnOP[c].TxtAlyRegionId + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 阿里云区域  错误";
            // Server mode 1 uses the user-entered host and port. Any other value sends an empty
            // host with port 1883, the standard MQTT port.
            if (chnOP[c].CboAlyServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 阿里云 服务器  错误";
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"\",1883," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 阿里云 服务器  错误";

            }
        }

        private void SetOneNetParameter(int c)      // ONENET
        {
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            if (!SetParmeter("AT+ONENETMQTT=0,\"" + chnOP[c].TxtOneNetProductKey + "\",\"" + chnOP[c].TxtOneNetClientId+ "\",\"" + chnOP[c].TxtOneNetUName + "\"," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " ONENET工作参数  错误";
            // Server mode 1 takes the host and port from the TxtAlyIp and TxtAlyPort fields. Any
            // other value sends a fixed default host on port 1883.
            if (chnOP[c].CboOneNetServerMode == 1)
            {
                if (!SetParmeter("AT+IPPORT=\"" + chnOP[c].TxtAlyIp + "\"," + chnOP[c].TxtAlyPort + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " OneNet 服务器  错误";
            }
            else
            {
                if (!SetParmeter("AT+IPPORT=\"studio-mqtt.heclouds.com\",1883," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " OneNet 服务器  错误";

            }
        }

        /// <summary>
        /// Dispatches on the channel's work mode. Every mode-specific writer sends DTUMODE first.
        /// The MQTT-style modes (2, 6, 7) then add the shared MQTT protocol settings.
        /// </summary>
        private void SetChannelParameter(int c)
        {
            int cn = c + 1;
            // A value outside 0–8 matches no case, so no DTUMODE is sent, but the common block
            // below still runs because the mode is non-zero.
            switch (chnOP[c].CboWorkMode)
            {
                case 0:
                    CloseChannel(c);
                    break;
                case 1:             //TCP   
                    TcpWorkMode(c);
                    break;
                case 2:             //Mqtt   
                    MqttWorkMode(c);
                    MqttAgreemetParameter(c);
                    break;
                case 3:              //DTU 云  
                case 4:              //STCP  
                    SetDtuCloudParameter(c);
                    break;
                case 5:              //HTTP  
                    SetHttpParameter(c);
                    break;
                case 6:              //阿里云   
                    SetAlyParameter(c);
                    MqttAgreemetParameter(c);
                    break;
                case 7:              //ONENET     
                    SetOneNetParameter(c);
                    MqttAgreemetParameter(c);
                    break;
                case 8:              //WEBSOCKET
                    SetSocket1_WEBSOCKET_Parmeter(c);
                    break;
            }
            // Heartbeat, registration packet, Modbus TCP conversion and hex conversion apply to
            // every open channel; a closed channel (mode 0) gets none of them.
            if (chnOP[c].CboWorkMode != 0)
            {
                //心跳
                if (!SetParmeter("AT+KEEPALIVE=" + (chnOP[c].TxtHeartTime == "" ? "0" : chnOP[c].TxtHeartTime) + "," + chnOP[c].CboHeartIsHex.ToString() + ",\"" + chnOP[c].TxtHeartData + "\"," + cn.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cn + " 业务心跳  错误";
                //注册包
                if (!SetParmeter("AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + cn.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cn + " 业务注册包  错误";
                // Modbus   
                if (!SetParmeter("AT+TCPMODBUS=" + chnOP[c].CboTcpModbus.ToString() + "," + cn.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cn + " MODBUS RTU 转 MODBUS TCP  错误";
                // HEX && ASCII
                if (!SetParmeter("AT+TCPHEX=" + chnOP[c].CboServerHex.ToString() + "," + cn.ToString() + "\r\n"))
                    errStr += "\r\n配置 通道" + cn + " TCP HEX转换  错误";
            }

        }

        /// <summary>
        /// Used for work mode 8. Apart from DTUMODE, it writes each command with SerialPortWrite
        /// and waits up to 1500 ms for an OK through AtCmdIsOK, instead of using SetParmeter. Its
        /// error lines end with CRLF rather than starting with it.
        /// </summary>
        private void SetSocket1_WEBSOCKET_Parmeter(int c)
        {
            string str = "";
            int cn = c + 1;
            if (!SetParmeter("AT+DTUMODE=" + chnOP[c].CboWorkMode.ToString() + "," + cn.ToString() + "\r\n")) errStr += "\r\n配置 通道" + cn + " 工作模式  错误";
            //HTTP URL 2
            str = "AT+HTTPURL=" + (c + 1).ToString() + "," + chnOP[c].HTTPURL2;
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", 1500)) errStr += " 通道" + (c + 1).ToString() + " HTTP URL  设置失败 \r\n";

            //心跳
             str = "AT+KEEPALIVE=" + chnOP[c].TxtHeartTime + "," + Convert.ToInt32(chnOP[c].CboHeartIsHex) + ",\"" + chnOP[c].TxtHeartData + "\"," + (c + 1).ToString();
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", 1500)) errStr += " 通道" + (c + 1).ToString() + " 心跳 设置失败 \r\n";

            //注册包
            str = "AT+DTUID=" + chnOP[c].CboRegistSendMode.ToString() + "," + chnOP[c].CboRegistInfo.ToString() + "," + chnOP[c].CboRegistIsHex.ToString() + ",\"" + chnOP[c].TxtRegistData + "\"," + (c + 1).ToString();
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", 1500)) errStr += " 通道" + (c + 1).ToString() + " 注册包 设置失败 \r\n";

            //数据格式
            str = "AT+WEBSOCKET=" + chnOP[c].CboWebFormat.ToString() + "," + (c + 1).ToString();
            SerialPortWrite(str, true);
            if (!AtCmdIsOK("OK", 1500)) errStr += " 通道" + (c + 1).ToString() + " websocket数据格式 设置失败 \r\n";
        }


        /// <summary>
        /// Writes the serial port settings and the collection mode for port c (0 or 1). Port 1 uses
        /// the unnumbered commands (UARTCFG, POLL, JSONCFG, REGCFG…) and port 2 the "2" variants.
        /// </summary>
        private void SetCollectParameter(int c)      // DTU 
        {
            int cn = c + 1;
            if (c == 0)
            {
                // MyConvert.GetBaudRate turns the baud-rate combo index into the value that is
                // sent. Data length, parity and stop bits are sent as raw combo indexes.
                if (!SetParmeter("AT+UARTCFG=" + MyConvert.GetBaudRate(cOP[0].CboBaudrate) + "," + cOP[0].CboDataLen.ToString() + "," + cOP[0].CboParity.ToString() + "," + cOP[0].CboStopBit.ToString() + "\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 串口  错误";
            }
            else
            {
                // UART2CFG has an extra leading 1 that UARTCFG lacks; the rest of the fields are
                // the same.
                if (!SetParmeter("AT+UART2CFG=1," + MyConvert.GetBaudRate(cOP[1].CboBaudrate) + "," + cOP[1].CboDataLen.ToString() + "," + cOP[1].CboParity.ToString() + "," + cOP[1].CboStopBit.ToString() + "\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 串口  错误";
            }
            if (cOP[c].CboCollectMode == 0)
            {
                // Mode 0 disables polling with fixed arguments 0,1,1; no poll strings are written.
                if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=0,1,1\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 自定义轮询  错误";
            }
            else if (cOP[c].CboCollectMode == 1)
            {
                // Mode 1 enables custom polling with the user's interval, then writes all 20 poll
                // strings. Each slot sends its enable and CRC flags as 0/1 and its quoted string,
                // so disabled slots are rewritten too.
                if (!SetParmeter((c == 0 ? "AT+POLL" : "AT+POLL2") + "=1," + cOP[c].TxtPollTime + ",1\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 自定义轮询  错误";
                for (int i = 0; i < 20; i++)
                {
                    if (!SetParmeter((c == 0 ? "AT+POLLSTR" : "AT+POLL2STR") + "=" + (i + 1) + "," + ((cOP[c].en[i]) ? 1 : 0) + "," + ((cOP[c].crc[i]) ? 1 : 0) + ",\"" + cOP[c].str[i] + "\"\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 自定义轮询字串  错误";
                }
            }
            else if (cOP[c].CboCollectMode == 2)
            {
                // Mode 2 is JSON collection: it sets the poll mode, the query and push intervals
                // and the packing format, then clears the device's JSON table before rewriting it.
                if (!SetParmeter((c == 0 ? "AT+POLL=" : "AT+POLL2=") + "2,1,1\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 自定义轮询  错误";
                if (!SetParmeter((c == 0 ? "AT+JSONASKINTERVAL=" : "AT+JSON2ASKINTERVAL=") + cOP[c].TxtAskInterval + "\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 每组查询间隔  错误";
                if (!SetParmeter((c == 0 ? "AT+JSONPUBTIME=" : "AT+JSON2PUBTIME=") + cOP[c].TxtPubTime + "\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 推送间隔  错误";
                if (!SetParmeter((c == 0 ? "AT+JSONFORMAT=" : "AT+JSON2FORMAT=") + cOP[c].CboJsonPacketMode.ToString() + "\r\n")) errStr += "\r\n配置 串口" + cn.ToString() + " 打包格式  错误";
                // The 128 data points are only written when CLEAR succeeds; if it fails, only the
                // error line is added.
                if (!SetParmeter((c == 0 ? "AT+JSONCFG=\"CLEAR\"\r\n" : "AT+JSON2CFG=\"CLEAR\"\r\n"))) errStr += "\r\n配置 串口" + cn.ToString() + " 清除原始JSON  错误";
                else
                {
                    GointoAT();
                    int jsonnum = 0;
                    // ArrangedPArry is run on the point table before the loop reads dpA, so the
                    // indexes sent to the device are those after it runs.
                    cOP[c].ArrangedPArry();
                    for (int i = 0; i < 128; i++)
                    {
                        // Counts the enabled points sent and calls GointoAT again once more than
                        // 20 have gone out. The check runs before the increment, so after the 21st
                        // enabled point the next iteration resets the count to 0 and re-enters AT
                        // mode.
                        if (jsonnum > 20)
                        {
                            jsonnum = 0;
                            GointoAT();
                        }
                        // Only enabled points are written; a disabled slot sends nothing and does
                        // not count toward the batch of 20.
                        if (cOP[c].dpA[i].CboEn == 1)
                        {
                            jsonnum++;
                            if (!SetParmeter((c == 0 ? "AT+JSONCFG" : "AT+JSON2CFG") + "=" + (i + 1) + "," + cOP[c].dpA[i].CboEn + ",\"" + cOP[c].dpA[i].TxtKeyStr + "\"," + cOP[c].dpA[i].CboDFrom + ",0"))
                            {
                                errStr += "\r\n第" + (i + 1) + "路Json设置   错误";
                            }
                            // REGCFG fields in order are the slave address, function combo plus 1,
                            // register address, register count, format, a literal 1, byte order,
                            // multiplier combo minus 9, quoted unit, quote flag and next-query
                            // delay. The register count is 2 when the format index is below 3 and
                            // 4 otherwise. For example CboFNum 2 sends 3, and CboMult 9 sends 0
                            // while 12 sends 3.
                            string mod = (c == 0 ? "AT+REGCFG=" : "AT+REG2CFG=") + (i + 1) + "," + cOP[c].dpA[i].TxtSAddr + "," + (cOP[c].dpA[i].CboFNum + 1) + "," + cOP[c].dpA[i].TxtRAddr + "," + (cOP[c].dpA[i].CboDFormat < 3 ? "2" : "4") + "," + cOP[c].dpA[i].CboDFormat + "," + "1" + "," + cOP[c].dpA[i].CboDOrder + "," + (cOP[c].dpA[i].CboMult - 9) + ",\"" + cOP[c].dpA[i].TxtUinit + "\"," + cOP[c].dpA[i].CboIsQuoto + "," + cOP[c].dpA[i].TxtNextDelay;
                            if (!SetParmeter(mod))
                            {
                                errStr += "\r\n第" + (i + 1) + "路REGCFG设置   错误";
                                // A failed REGCFG only ends the whole loop when the serial port
                                // has closed; otherwise the remaining points are still tried.
                                if (!serialPort1.IsOpen) break;
                            }
                            // Points whose data source is 1 also get a custom value string; other
                            // sources skip this command.
                            if (cOP[c].dpA[i].CboDFrom == 1)
                            {
                                if (!SetParmeter((c == 0 ? "AT+JSONCUSTOMVALUE" : "AT+JSON2CUSTOMVALUE") + "=" + (i + 1) + ",\"" + cOP[c].dpA[i].uIputStr + "\"\r\n"))
                                {
                                    errStr += "\r\n第" + (i + 1) + "路JSONCUSTOMVALUE设置   错误";
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// AT&amp;W is sent after every page write, even when earlier commands failed, so whatever
        /// the device did accept is saved.
        /// </summary>
        private void SetFlashParmeter()
        {
            if (!SetParmeter("AT&W")) errStr += "\r\n 保存参数   错误";
        }


        /// <summary>
        /// Worker-thread entry started by Save_Config_Click. The page index selects the writer: 0
        /// is basic info, 1 and 2 are channels 1 and 2, 3 and 4 are serial ports 1 and 2. Any other
        /// index writes nothing but still sends AT&amp;W.
        /// </summary>
        private void SetParamter(object o)
        {
            try
            {
                int index = (int)o;//这里由于开启线程的时候传入object类型的参数,所以这里必须要强制转换一下
                // errStr is cleared first so that only failures from this run are reported in the
                // finally block.
                errStr = "";

                GetNowParameter(index);

                GetVersion();
                switch (index)
                {
                    case 0:
                        SetBasicInfo();
                        break;
                    case 1:
                    case 2:
                        SetChannelParameter(index - 1);
                        break;
                    case 3:
                    case 4:
                        SetCollectParameter(index - 3);
                        break;
                }
                SetFlashParmeter();
            }
            catch (Exception s)
            {
                // An exception skips the remaining commands and AT&W. It is shown in a message
                // box, and the finally block then still prints any errors already collected.
                System.Windows.Forms.MessageBox.Show("\r\n SetParamter" + s.Message.ToString());
            }
            finally
            {
                if (errStr == "") Printf("\r\n 配置成功 \r\n", Color.Lime);
                else Printf(errStr);
                // Clearing the flag in finally lets a new save or identity read start even after
                // an exception.
                isThreadAlive = false;
            }
        }

        private void Save_Config_Click(object sender, EventArgs e)
        {
            try
            {
                // Stops a second save while one is running. The flag is set here on the UI thread
                // before the worker starts, so a second quick click cannot start another thread.
                if (isThreadAlive == true) return;
                if (!serialPort1.IsOpen) { Printf("\r\n 未打开串口\r\n"); return; }
                isThreadAlive = true;
                isread = false; ;
                myThread = new Thread(new ParameterizedThreadStart(SetParamter)); //定义线程
                // frmIndex is boxed into the object parameter and unboxed as int in SetParamter.
                myThread.Start(frmIndex);

            }
            catch (Exception ex)
            {
                Printf("\r\n Enter_Config_Click error " + ex.Message.ToString());
            }
            finally
            {
                // Being in finally, SaveParmeter runs on every exit path, including the early
                // returns for a busy thread or a closed port, and it runs while the worker thread
                // may still be sending.
                SaveParmeter();
            }

        }



        /// <summary>
        /// Reads a TextBox's text from any thread. Off the UI thread it posts
        /// AsynchronousReadTextBoxText with BeginInvoke and blocks on EndInvoke until the UI thread
        /// answers. Any exception returns an empty string.
        /// </summary>
        public string GetTextBoxText(TextBox Name)
        {
            try
            {
                if (Name.InvokeRequired)
                {
                    IAsyncResult result = Name.BeginInvoke(new DelegateReadTextBoxText(AsynchronousReadTextBoxText), new object[] { Name });
                    return Name.EndInvoke(result).ToString();
                }
                else
                {
                    return Name.Text;
                }
            }
            catch (Exception ex)
            {
                return "";
            }

        }

        private string AsynchronousReadTextBoxText(TextBox Name)
        {
            try
            {
                return Name.Text;
            }
            catch (Exception ex)
            {
                return "";
            }
        }

        private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
        {
            try
            {
                // Keys.LButton, MButton and Back together have the same value as Keys.Enter, so
                // this matches Ctrl+Enter.
                if (e.KeyData == (Keys.LButton | Keys.MButton | Keys.Back | Keys.Control))
                {
                    string str = GetTextBoxText(textBox_comsend);
                    // A single trailing CRLF is dropped before sending, so the line ending sent is
                    // decided only by addNewLine.
                    if (str.EndsWith("\r\n"))
                        str = str.Substring(0, str.Length - 2);
                    // Hex mode hands the text to ButtonSendHexDataKey. Otherwise the text is
                    // turned into UTF-8 bytes, converted to GB2312, and written straight to the
                    // port.
                    waitReturn = false;
                    if (!serialPort1.IsOpen)
                    {
                        Printf("未打开串口\r\n");
                        return;
                    }

                    if (needHexSend)
                    {
                        ButtonSendHexDataKey(str);
                    }
                    else
                    {
                        byte[] writedata;   //定义要写入串口的数据      
                        Encoding utf8 = Encoding.GetEncoding("GB2312");
                        if (addNewLine)
                        {
                            writedata = Encoding.Convert(Encoding.UTF8, utf8, Encoding.UTF8.GetBytes(str + "\r\n"));
                        }
                        else
                        {
                            writedata = Encoding.Convert(Encoding.UTF8, utf8, Encoding.UTF8.GetBytes(str));
                        }

                        serialPort1.Write(writedata, 0, writedata.Length);
                        // With needDataSource set, the echo gets a "Tx->" prefix on a new line;
                        // the echo shows the box text as read again, not the converted bytes.
                        if (needDataSource == true)
                        {
                            Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                        else
                        {
                            Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);
                        }
                    }

                    textBox_comsend.BeginInvoke(new Action(() =>
                    {
                        textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);

                        textBox_comsend.Focus(); //获取焦点
                        textBox_comsend.Select(textBox_comsend.TextLength, 0);//设置光标的位置到文本尾  
                        textBox_comsend.ScrollToCaret();//滚动到控件光标处  
                    }));
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n ButtonSendClick" + ex.Message.ToString());
            }


        }
        /// <summary>
        /// Runs the query on a new thread so that waiting for the device reply does not block the
        /// UI.
        /// </summary>
        private void GetDeviceID()
        {
            Thread ThreadCheckCloud = new Thread(GetDeviceIDFunction);
            ThreadCheckCloud.Start();
        }

        /// <summary>
        /// Refuses to run while a configuration write is active, since both would share the port
        /// and the receive buffer. After an OK within 2000 ms, it pulls the quoted value after
        /// "+DEVICEID: " out of strComRecv.
        /// </summary>
        private void GetDeviceIDFunction()
        {
            try
            {
                if (isThreadAlive == true) return;
                if (!serialPort1.IsOpen) { Printf("\r\n 未打开串口\r\n"); return; }

                SerialPortWrite("AT+DEVICEID?", true);
                if (!AtCmdIsOK("OK", 2000)) { Printf("\r\n 读取 DEVICEID 参数 错误\r\n"); return; }

                // regex and match are fields shared by all the reader functions, so readers
                // running at the same time overwrite each other's results.
                regex = new System.Text.RegularExpressions.Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
                match = regex.Match(strComRecv);

                // With one capture group, Groups.Count is always 2 when the match succeeds, so
                // this check in effect only tests match.Success.
                if (match.Success && match.Groups.Count == 2)
                {
                    bOP.TxtDeviceId = match.Groups[1].ToString();

                }
                else Printf("\r\n 读取 DEVICEID 参数 错误\r\n");

                // Refreshes the page in every case that gets this far, including after a parse
                // failure, so the form shows bOP as it now stands.
                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception s)
            {
                Printf("\r\n 读取 DEVICEID error " + s.Message.ToString());
            }
        }

        private void GetIMEI()
        {
            Thread ThreadCheckCloud = new Thread(GetIMEIFunction);
            ThreadCheckCloud.Start();
        }


        private void GetIMEIFunction()
        {
            try
            {
                if (isThreadAlive == true) return;
                if (!serialPort1.IsOpen) { Printf("\r\n 未打开串口\r\n"); return; }

                SerialPortWrite("AT+GSN?", true);
                if (!AtCmdIsOK("OK", 2000)) { Printf("\r\n 读取 IMEI 参数 错误\r\n"); return; }

                // Takes the first run of digits followed by CRLF anywhere in the receive buffer as
                // the IMEI, because the reply has no prefix to anchor on.
                regex = new System.Text.RegularExpressions.Regex("(\\d+)\\r\\n");
                match = regex.Match(strComRecv);

                if (match.Success && match.Groups.Count == 2)
                {
                    bOP.TxtIMEI = match.Groups[1].ToString();
                }
                else Printf("\r\n 读取 IMEI 参数 错误\r\n");

                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception s)
            {
                Printf("\r\n 读取 IMEI error " + s.Message.ToString());
            }
        }

        private void GetICCID()
        {
            Thread ThreadCheckCloud = new Thread(GetICCIDFunction);
            ThreadCheckCloud.Start();
        }


        private void GetICCIDFunction()
        {
            try
            {
                if (isThreadAlive == true) return;
                if (!serialPort1.IsOpen) { Printf("\r\n 未打开串口\r\n"); return; }

                SerialPortWrite("AT+ICCID?", true);
                if (!AtCmdIsOK("OK", 2000)) { Printf("\r\n 读取 ICCID 参数 错误\r\n"); return; }

                // Captures everything after "+ICCID: " up to the CRLF, without checking that it is
                // digits.
                regex = new System.Text.RegularExpressions.Regex("\\+ICCID: (.*)\\r\\n");
                match = regex.Match(strComRecv);

                if (match.Success && match.Groups.Count == 2)
                {
                    bOP.TxtICCID = match.Groups[1].ToString();

                }
                else Printf("\r\n 读取 ICCID 参数 错误\r\n");

                JustRefreshFrm894D(frmIndex);
            }
            catch (Exception s)
            {
                Printf("\r\n 读取 ICCID error " + s.Message.ToString());
            }
        }
        /// <summary>
        /// Starts the IMSI query on its own thread, in the same way as the other identity readers.
        /// </summary>
        private void GetIMSI()
        {
            Thread ThreadCheckCloud = new Thread(GetIMSIFunction);
            ThreadCheckCloud.Start();
        }
    }

}
