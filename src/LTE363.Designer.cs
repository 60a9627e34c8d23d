using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TALVEBEX
{
public partial class LTE363
{
 #region Import
    /// <summary>
    /// 解析导入的文件
    /// </summary>
    /// <param name="Str">文件内容</param>
    private void ConvertStringToControl(string Str)
    {
        try
        {
            Regex r;
            Match m;
            string str = Str;
            string Reply = "";
            r = new Regex(@"工具名称=([^\r\n]*)");
            m = r.Match(str);
            if (m.Success)
            {
                string tool = m.Groups[1].Value;
                if (tool != "TAS-LTE-363")
                {
                    Reply = "\r\n 工具错误，请重新选择导入工具";
                    printInfo(Reply.Replace("读取", "导入"));
                    return;
                }
            }
            else
            {
                Reply = "\r\n 工具错误";
                printInfo(Reply.Replace("读取", "导入"));
                return;
            }
            r = new Regex(@"设备ID=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.DeviceID = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品设备ID读取失败"; }

            //软件版本
            r = new Regex(@"软件版本=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.Version = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品软件版本读取失败"; }

            r = new Regex(@"设备IMEI=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.TxtIMEI = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品设备IMEI=读取失败"; }

            r = new Regex(@"设备ICCID=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.TxtICCID = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品设备ICCID读取失败"; }

            r = new Regex(@"设备IMSI=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.TxtIMSI = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品设备IMSI读取失败"; }

            r = new Regex(@"设备信号=([^\r\n]*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.TxtCSQ = m.Groups[1].Value;
            }
            else { Reply += "\r\n 产品设备信号读取失败"; }


            r = new Regex(@"串口参数=(\d),(\d),(\d),(\d),(\d*),(\d*)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.comboBox_baud = Convert.ToInt32(m.Groups[1].Value);
                pFunction.comboBox_data_len = Convert.ToInt32(m.Groups[2].Value);
                pFunction.comboBox_parity = Convert.ToInt32(m.Groups[3].Value);
                pFunction.comboBox_stop_bit = Convert.ToInt32(m.Groups[4].Value);
                pFunction.packetTime = m.Groups[5].Value;
                pFunction.packetLen = m.Groups[6].Value;

            }
            else { Reply += "\r\n 串口参数读取失败"; }

            r = new Regex(@"网络保活参数=(\d*),(\d*),(\d*),(\d*),(\d*)");
            m = r.Match(str);
            if (m.Success)
            {
                pFunction.RelinkTime = m.Groups[1].Value;
                pFunction.textBox_Dsctime = m.Groups[2].Value;
                pFunction.PortTime = m.Groups[3].Value;
                pFunction.AckTime = m.Groups[4].Value;
                pFunction.RestarTime = m.Groups[5].Value;
            }
            else { Reply += "\r\n 网络保活参数读取失败"; }

            r = new Regex(@"APN=([^\r\n]*),([^\r\n]*),([^\r\n]*),(\d)");
            m = r.Match(str); if (m.Success)
            {
                pFunction.APNpoint = m.Groups[1].Value;
                pFunction.APNaccount = m.Groups[2].Value;
                pFunction.APNPassword = m.Groups[3].Value;
                pFunction.APNEncryptionMode = Convert.ToInt32(m.Groups[4].Value);
            }
            else { Reply += "\r\n APN读取失败"; }

            r = new Regex(@"短信透传参数=(\d*),(\d)");
            m = r.Match(str);
            if (m.Success)
            {
                pFunction.PhoneNumber = m.Groups[1].Value;
                pFunction.MessageTransprant = Convert.ToInt32(m.Groups[2].Value);
            }
            else { Reply += "\r\n 短信透传参数读取失败"; }

            r = new Regex(@"GPS参数=(\d),(\d),(\d),(\d),(\d),(\d),(\d*),(\d*),(\d)");
            m = r.Match(str);
            if (m.Success)
            {
                pFunction.GPS0 = (m.Groups[1].Value == "1") ? true : false;
                if (pFunction.GPS0 == true)
                {
                    pFunction.GPS1 = (m.Groups[2].Value == "1") ? true : false;
                    pFunction.GPS2 = (m.Groups[3].Value == "1") ? true : false;
                    pFunction.GPS3 = (m.Groups[4].Value == "1") ? true : false;
                    pFunction.GPS4 = (m.Groups[5].Value == "1") ? true : false;
                    pFunction.GPS5 = (m.Groups[6].Value == "1") ? true : false;
                    pFunction.GPS6 = m.Groups[7].Value;
                    pFunction.GPS7 = m.Groups[8].Value;
                    pFunction.GPS8 = Convert.ToInt32(m.Groups[9].Value);
                }
            }
            else { Reply += "\r\n GPS参数读取失败"; }

            r = new Regex(@"串口2参数=(\d),(\d),(\d),(\d),(\d)");
            m = r.Match(str);
            if (m.Success)
            {
                pFunction.SerialPort2WorkMode = Convert.ToInt32(m.Groups[1].Value);
                pFunction.SerialPort2BaudRate = Convert.ToInt32(m.Groups[2].Value);
                pFunction.SerialProt2DataLen = Convert.ToInt32(m.Groups[3].Value);
                pFunction.SerialPort2Parity = Convert.ToInt32(m.Groups[4].Value);
                pFunction.SerialPort2Stopbit = Convert.ToInt32(m.Groups[5].Value);

            }
            else
            {
                Reply += "\r\n 串口2参数读取失败";
            }

            r = new Regex(@"加密证书=(\d),([^\r\n]*),([^\r\n]*),([^\r\n]*),([^\r\n]*)");
            m = r.Match(str);
            if (m.Success)
            {
                pFunction.AcrtCombox = Convert.ToInt32(m.Groups[1].Value);
                if (pFunction.AcrtCombox != 0)
                {
                    pFunction.CacrtTextbox = m.Groups[2].Value;
                    pFunction.CertTextbox = m.Groups[3].Value;
                    pFunction.KeyTextbox = m.Groups[4].Value;
                    pFunction.PasswordTextbox = m.Groups[5].Value;
                }
            }
            else { Reply += "\r\n 加密证书读取失败"; }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"工作模式=" + (index + 1).ToString() + @",(\d),(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 3)
                {
                    chanParmArry[index].workmode1 = Convert.ToInt32(m.Groups[1].Value);
                    chanParmArry[index].SSLConnect1 = Convert.ToInt32(m.Groups[2].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + " 工作模式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用服务器=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ReserveMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用服务器读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"目标服务器连接类型=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].dtulinkmode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "目标服务器连接类型读取失败";
                }
            }



            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"目标服务器目标端口=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].targetport1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "目标服务器目标端口读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"目标服务器目标地址=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].targetip1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "目标服务器目标地址读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用服务器目标端口=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ReservePort1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用服务器目标端口读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用服务器目标地址=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ReserveIP1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用服务器目标地址读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"云参数设备ID=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].DtuCloudaccount1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "云参数设备ID读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"云参数设备密码=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].DtuCloudPassword1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "云参数设备密码读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"MQTT目标地址=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].MqttIP1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "MQTT目标地址读取失败";
                }
            }


            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"MQTT目标端口=" + (index + 1).ToString() + @",(\d+)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].MqttPort1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "MQTT目标端口读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"MQTT设备账户=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].mqttuserid1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "MQTT设备账户读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"MQTT设备密码=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].mqttpassword1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "MQTT设备密码读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ClientID=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ClientID1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ClientID读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"屏蔽订阅=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].CloseSubtopic1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "屏蔽订阅读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"MQTT心跳=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].Mqttheart1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "MQTT心跳读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"保留推送=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].Keepdialog1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "保留推送读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"清除会话=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].cleardialog1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "清除会话读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"订阅参数=" + (index + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 11)
                {
                    chanParmArry[index].SubQos1 = Convert.ToInt32(m.Groups[1].Value);
                    chanParmArry[index].Subtxt1 = m.Groups[2].Value;
                    chanParmArry[index].SubQos2 = Convert.ToInt32(m.Groups[3].Value);
                    chanParmArry[index].Subtxt2 = m.Groups[4].Value;
                    chanParmArry[index].SubQos3 = Convert.ToInt32(m.Groups[5].Value);
                    chanParmArry[index].Subtxt3 = m.Groups[6].Value;
                    chanParmArry[index].SubQos4 = Convert.ToInt32(m.Groups[7].Value);
                    chanParmArry[index].Subtxt4 = m.Groups[8].Value;
                    chanParmArry[index].SubQos5 = Convert.ToInt32(m.Groups[9].Value);
                    chanParmArry[index].Subtxt5 = m.Groups[10].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "订阅参数读取失败";
                }
            }


            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"推送主题=" + (index + 1).ToString() + @",(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*),(\d),([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 9)
                {
                    chanParmArry[index].pubSwitch1 = Convert.ToInt32(m.Groups[1].Value);
                    chanParmArry[index].pubtxt1 = m.Groups[2].Value;
                    chanParmArry[index].secondPubSwitch1 = Convert.ToInt32(m.Groups[3].Value);
                    chanParmArry[index].secondePubTopic1 = m.Groups[4].Value;
                    chanParmArry[index].sendTopicEn1 = Convert.ToInt32(m.Groups[5].Value);
                    chanParmArry[index].sendTopic1Split1 = m.Groups[6].Value;
                    chanParmArry[index].sendTopic2En1 = Convert.ToInt32(m.Groups[7].Value);
                    chanParmArry[index].sendTopic2Split1 = m.Groups[8].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "推送主题读取失败";
                }
            }



            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用MQTT目标地址=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].RMqttip1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用MQTT目标地址读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用MQTT目标端口=" + (index + 1).ToString() + @",(\d+)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].RMqttPort1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用MQTT目标端口读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用MQTT设备账户=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].RMqttAccount1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用MQTT设备账户读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用MQTT设备密码=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].RMqttPassword1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用MQTT设备密码读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"备用MQTTClientID=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].RMqttClientId1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "备用MQTTClientID读取失败";
                }
            }


            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"遗嘱主题=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].willtopic1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "遗嘱主题读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"遗嘱信息=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].willmessage1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "遗嘱信息读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"遗嘱Qos=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].willqos1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "遗嘱Qos读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"遗嘱保留=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].KeepwillEn1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "遗嘱保留读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"设备加密方式=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ALYStateModeSelected1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "设备加密方式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ProductKey=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].ALYProductKey1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ProductKey读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"DeviceSecret=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].ALYDeviceSecret1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "DeviceSecret读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"DeviceName=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ALYDeviceName1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "DeviceName读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"RegionID=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].RegionID1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "RegionID读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                // The cloud block writes its 屏蔽订阅 line under the same key as the MQTT block, right
                // after its RegionID line, so it is read at that place.
                r = new Regex(@"RegionID=" + (index + 1).ToString() + ",[^\r\n]*\r\n通道" + (index + 1).ToString() + "屏蔽订阅=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ALYCloseSubtopic = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "屏蔽订阅读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"服务器类型=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ALYServerMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "服务器类型取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"阿里云IP地址=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].MqttIP1_1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "阿里云IP地址取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"阿里云端口=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].MqttPort1_1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "阿里云端口取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"HTTP传输模式=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].HTTPMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "HTTP传输模式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"HTTPURL内容=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].HTTPURL1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "HTTPURL内容读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"HTTP包头模式=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].HTTPHeadMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "HTTP包头模式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"HTTP重连模式=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].HTTPReconnectMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "HTTP重连模式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"HTTP请求Body=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].HTTPHeadInformation1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "HTTP请求Body读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"注册方式=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].registmode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "注册方式读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"注册内容=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].registcontent1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "注册内容读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"数据类型=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].registformat1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "数据类型读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"数据内容=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Success)
                {
                    chanParmArry[index].registdata1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "数据内容读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"心跳参数=" + (index + 1).ToString() + @",([^\r\n]*),(.*),(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 4)
                {
                    chanParmArry[index].heart1 = m.Groups[1].Value;
                    chanParmArry[index].hearttime1 = m.Groups[2].Value;
                    chanParmArry[index].heartformat1 = Convert.ToInt32(m.Groups[3].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "心跳参数读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"数据转换=" + (index + 1).ToString() + @",(\d),(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 3)
                {
                    chanParmArry[index].TCPHex1 = Convert.ToInt32(m.Groups[1].Value);
                    chanParmArry[index].TCPModbus1 = Convert.ToInt32(m.Groups[2].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "数据转换读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ONENET设备密钥=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ONENETProductKey1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ONENET设备密钥读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ONENET设备名称=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ONENETClientId1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ONENET设备名称读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ONENET产品ID=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ONENETUsername1 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ONENET产品ID读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ONENET屏蔽订阅=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].OnenetCloseSubtopic = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ONENET屏蔽订阅读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"ONENET服务器类型=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].ONENETServerMode1 = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "ONENET服务器类型读取失败";
                }
            }





            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"WEBSOCKETURL内容=" + (index + 1).ToString() + ",([^\r\n]*)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    chanParmArry[index].HTTPURL2 = m.Groups[1].Value;
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "WEBSOCKETURL内容读取失败";
                }
            }

            for (int index = 0; index < chanNum; index++)
            {
                r = new Regex(@"WEBSOCKET数据类型=" + (index + 1).ToString() + @",(\d)");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {

                    chanParmArry[index].URLFormat = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 通道" + (index + 1).ToString() + "WEBSOCKET数据类型读取失败";
                }
            }

            int numStr = 0;
            r = new Regex(@"数据点使能数量=(\d+)");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                numStr = Convert.ToInt32(m.Groups[1].Value);
            }
            else { Reply += "\r\n 数据点使能数量 读取失败"; }

            for (int index = 0; index < numStr; index++)
            {
                r = new Regex(@"数据点" + (index + 1).ToString() + @"使能数据点=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboEn = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "使能数据点 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"数据格式=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboDFormat = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "数据格式 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"字节顺序=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboDOrder = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "字节顺序 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"寄存器地址=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].TxtRAddr = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "寄存器地址 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"数据类型=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboIsQuoto = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "数据类型 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"数据倍率=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboMult = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "数据倍率 读取失败";
                    ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"功能码=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboFNum = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "功能码 读取失败";
                    ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"从站地址=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].TxtSAddr = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "从站地址 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"数据来源=(\d+)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].CboDFrom = Convert.ToInt32(m.Groups[1].Value);
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "数据来源 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"查询超时=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].TxtNextDelay = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "查询超时 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"关键字=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].TxtKeyStr = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "关键字 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"数据单位=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].TxtUinit = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "数据单位 读取失败"; ;
                }

                r = new Regex(@"数据点" + (index + 1).ToString() + @"手动输入=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.dP[index].uIputStr = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 数据点" + (index + 1).ToString() + "手动输入 读取失败"; ;
                }
            }
            r = new Regex(@"采集开关=(\d+)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.PollMode = Convert.ToInt32(m.Groups[1].Value);
            }
            else
            {
                Reply += "\r\n 采集开关 读取失败"; ;
            }

            r = new Regex(@"Json打包方式=(\d+)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.jsonPacketFormat = Convert.ToInt32(m.Groups[1].Value);
            }
            else
            {
                Reply += "\r\n Json打包方式 读取失败"; ;
            }

            r = new Regex(@"推送间隔=(\d+)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.TxtJsonPubTime = m.Groups[1].Value.ToString();
            }
            else
            {
                Reply += "\r\n Json采集 推送间隔 读取失败"; ;
            }

            r = new Regex(@"查询间隔=(\d+)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.jsonInterval = m.Groups[1].Value.ToString();
            }
            else
            {
                Reply += "\r\n Json采集 查询间隔 读取失败"; ;
            }

            r = new Regex(@"数据点配置=(\d)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.comboBox1 = Convert.ToInt16(m.Groups[1].Value.ToString());
            }
            else
            {
                Reply += "\r\n Json采集 数据点配置 读取失败"; ;
            }

            r = new Regex(@"自定义轮询时间=(\d+)\r\n");
            m = r.Match(str);
            if (m.Groups.Count == 2)
            {
                dataCollect.PollingTime = m.Groups[1].Value.ToString();
            }
            else
            {
                Reply += "\r\n 自定义轮询时间 读取失败"; ;
            }

            for (int index = 0; index < 20; index++)
            {
                r = new Regex(@"自定义轮询字串" + (index + 1).ToString() + @"使能=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.pollEn[index] = (m.Groups[1].Value.ToString().ToLower() == "true") ? true : false;
                }
                else
                {
                    Reply += "\r\n 自定义轮询字串" + (index + 1).ToString() + "使能 读取失败";
                    ;
                }




                r = new Regex(@"自定义轮询字串" + (index + 1).ToString() + @"内容=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.pollStr[index] = m.Groups[1].Value.ToString();
                }
                else
                {
                    Reply += "\r\n 自定义轮询字串" + (index + 1).ToString() + "内容 读取失败";
                    ;
                }

                r = new Regex(@"自定义轮询字串" + (index + 1).ToString() + @"Crc=(.*)\r\n");
                m = r.Match(str);
                if (m.Groups.Count == 2)
                {
                    dataCollect.pollCrc[index] = (m.Groups[1].Value.ToString().ToLower() == "true") ? true : false;

                }
                else
                {
                    Reply += "\r\n 自定义轮询字串" + (index + 1).ToString() + "Crc 读取失败";
                    ;
                }
            }

            printInfo(Reply.Replace("读取", "导入"));

            if (chanCtrlIndex < 4)
                chanControl.RefreshControl(chanParmArry[chanCtrlIndex]);
            this.pUControl.RefreshControl(pFunction);
            dataPoint1.RefreshControl(dataCollect);


            MessageBox.Show("导入成功！");
        }
        catch (Exception exp)
        {
            printInfo("\r\n ConvertStringToControl" + exp.Message.ToString());
        }
        finally
        {
            isThreadAlive = false;
        }
    }
 #endregion
}
}
