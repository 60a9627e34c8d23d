/*
 * Handles the parameter screens and the UDP link to devices for the Frm751Udp form. ParameterLoad
 * fills each setting control from Properties.Settings.Default, and AsynchronousSaveParameter
 * writes the same controls back under the same keys, so the two lists must stay paired;
 * ParameterSave posts that save to the controls' thread. Outgoing text is broadcast over UDP port
 * 8081 from each local IPv4 address by SendHandle or SpecialSendHandle. Listener loops on the
 * shared socket, appending decoded datagrams to strComRecv; AtCmdIsOK polls that text for a reply,
 * and the send methods clear it. A timer handler switches to the compact layout once after startup
 * and clears the progress bar after a quiet spell.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;//线程 
using System.Net;
using System.Linq;
using System.Net.Sockets;

namespace TALVEBEX
{
    public partial class Frm751Udp : CCWin.CCSkinMain
    {
        /// <summary>
        /// Restores the saved parameters into the form at startup. It sets the expanded layout,
        /// highlights the basic-settings tab label, leaves the other four labels white and shows
        /// only the basic panel. Everything sits in one try block, so the first failing assignment
        /// skips every load after it and only prints the exception. One such failure is a stored
        /// index outside a combo box's item range.
        /// </summary>
        private void ParameterLoad()
        {
            try
            {
                //设置默认显示的界面（基本设置界面）
                MoreInformationPanle_visible = true;
                // Adds the four device-list columns. Nothing guards this call, so running
                // ParameterLoad a second time would append a second set of columns.
                InitListViewFunction();
                //展开图片
                this.MaximumSize = new System.Drawing.Size(772, 622);
                // Setting maximum and minimum to the same value pins the window at 772 by 622 so
                // it cannot be resized, and panel1 is pinned the same way below. The compact
                // layout in ComFromTimeOutFunction later overwrites both pairs.
                this.MinimumSize = new System.Drawing.Size(772, 622);
                panel1.MaximumSize = new System.Drawing.Size(762, 537);
                panel1.MinimumSize = new System.Drawing.Size(762, 537);
                LoadLabelBackColor(LblBasicInfo, Color.LightSteelBlue);
                LoadLabelBackColor(LblRegist, Color.White);
                LoadLabelBackColor(LblModbus, Color.White);
                LoadLabelBackColor(LblToolLog, Color.White);
                LoadLabelBackColor(LblEquipment, Color.White);
                LoadPanelVisiable(BasicPanel, true);
                LoadPanelVisiable(RegisterPanel, false);
                LoadPanelVisiable(Modbuspanel, false);
                LoadPanelVisiable(LogPanel, false);
                LoadPanelVisiable(PnlDiagnose, false);
                // 设置 PictureBox 的 Image 属性
                LoadPictureBoxImage(DisplayAllParmeter, Properties.Resources.收缩3);
                //设置串口参数
                uartPacketTime.Text=Properties.Settings.Default.uartPacketTime_460UDP_Save;
                // Each SelectedIndex assignment raises ArgumentOutOfRangeException when the stored
                // integer is below -1 or not less than the box's item count, so the combo boxes
                // need their items before this method runs.
                comboBoxUartPacket.SelectedIndex = Properties.Settings.Default.comboBoxUartPacket_460UDP_Save;

                uartPacketTime2.Text=Properties.Settings.Default.uartPacketTime2_460UDP_Save;//打包时间
                comboBoxUartPacket2.SelectedIndex = Properties.Settings.Default.comboBoxUartPacket2_460UDP_Save;//串口1打包长度

                uartPacketTime3.Text=Properties.Settings.Default.uartPacketTime3_460UDP_Save;
                comboBoxUartPacket3.SelectedIndex = Properties.Settings.Default.comboBoxUartPacket3_460UDP_Save;//串口2打包长度

                relinkTime.Text=Properties.Settings.Default.relinkTime_460UDP_Save;//重连时间

                // The three groups of baud, data length, stop bit and parity boxes mirror each
                // other with no suffix, 2 and 3, and each box reads only its own setting key.
                comboBox_baud.SelectedIndex = Properties.Settings.Default.comboBox_baud_460UDP_Save;
                comboBox_data_len.SelectedIndex = Properties.Settings.Default.comboBox_data_len_460UDP_Save;
                comboBox_stop_bit.SelectedIndex = Properties.Settings.Default.comboBox_stop_bit_460UDP_Save;
                comboBox_parity.SelectedIndex = Properties.Settings.Default.comboBox_parity_460UDP_Save;

                comboBox_baud2.SelectedIndex = Properties.Settings.Default.comboBox_baud2_460UDP_Save;
                comboBox_data_len2.SelectedIndex = Properties.Settings.Default.comboBox_data_len2_460UDP_Save;
                comboBox_stop_bit2.SelectedIndex = Properties.Settings.Default.comboBox_stop_bit2_460UDP_Save;
                comboBox_parity2.SelectedIndex = Properties.Settings.Default.comboBox_parity2_460UDP_Save;

                comboBox_baud3.SelectedIndex = Properties.Settings.Default.comboBox_baud3_460UDP_Save;
                comboBox_data_len3.SelectedIndex = Properties.Settings.Default.comboBox_data_len3_460UDP_Save;
                comboBox_stop_bit3.SelectedIndex = Properties.Settings.Default.comboBox_stop_bit3_460UDP_Save;
                comboBox_parity3.SelectedIndex = Properties.Settings.Default.comboBox_parity3_460UDP_Save;

                textBox_local_IP_port.Text=Properties.Settings.Default.textBox_local_IP_port_460UDP_Save;
                comboBox_NetType.SelectedIndex = Properties.Settings.Default.comboBox_NetType_460UDP_Save;
                textBox_Sever_ip.Text=Properties.Settings.Default.textBox_Sever_ip_460UDP_Save;

                textBox_Sever_ip_port.Text=Properties.Settings.Default.textBox_Sever_ip_port_460UDP_Save;
                textBox_mask.Text=Properties.Settings.Default.textBox_mask_460UDP_Save;
                textBox_local_IP.Text=Properties.Settings.Default.textBox_local_IP_460UDP_Save;
                textBox_gate.Text=Properties.Settings.Default.textBox_gate_460UDP_Save;

                macMulCast.Text=Properties.Settings.Default.macMulCast_460UDP_Save;
                textBox_DNS.Text=Properties.Settings.Default.textBox_DNS_460UDP_Save;
                textBox_MAC.Text=Properties.Settings.Default.textBox_MAC_460UDP_Save;
                textBox_Sever_ip2.Text=Properties.Settings.Default.textBox_Sever_ip2_460UDP_Save;

                textBox_Sever_ip_port2.Text=Properties.Settings.Default.textBox_Sever_ip_port2_460UDP_Save;
                AnalyseIP.Text=Properties.Settings.Default.AnalyseIP_460UDP_Save;
                AnalyseIP2.Text=Properties.Settings.Default.AnalyseIP2_460UDP_Save;
                // checkBox1_DHCP is restored through SelectedIndex like the combo boxes, so its
                // saved value is an integer position, not a checked flag.
                checkBox1_DHCP.SelectedIndex = Properties.Settings.Default.checkBox1_DHCP_460UDP_Save;//动态IP获取
                textBox_local_IP_port2.Text=Properties.Settings.Default.textBox_local_IP_port2_460UDP_Save;

                Version.Text=Properties.Settings.Default.Version_460UDP_Save;
                // Each numbered string slot has three linked settings: an enable flag, the text
                // and a CRC flag. The slots are restored in the order 9, 10, 5 to 8, then 1 to 4,
                // and each reads only its own three keys.
                Str9En.Checked=Properties.Settings.Default.Str9En_460UDP_Save;
                String9.Text=Properties.Settings.Default.String9_460UDP_Save;
                crcStr9.Checked=Properties.Settings.Default.crcStr9_460UDP_Save;

                Str10En.Checked=Properties.Settings.Default.Str10En_460UDP_Save;
                String10.Text=Properties.Settings.Default.String10_460UDP_Save;
                crcStr10.Checked=Properties.Settings.Default.crcStr10_460UDP_Save;

                Str5En.Checked=Properties.Settings.Default.Str5En_460UDP_Save;
                String5.Text=Properties.Settings.Default.String5_460UDP_Save;
                crcStr5.Checked=Properties.Settings.Default.crcStr5_460UDP_Save;

                Str6En.Checked=Properties.Settings.Default.Str6En_460UDP_Save;
                String6.Text=Properties.Settings.Default.String6_460UDP_Save;
                crcStr6.Checked=Properties.Settings.Default.crcStr6_460UDP_Save;

                Str7En.Checked=Properties.Settings.Default.Str7En_460UDP_Save;
                String7.Text=Properties.Settings.Default.String7_460UDP_Save;
                crcStr7.Checked=Properties.Settings.Default.crcStr7_460UDP_Save;

                Str8En.Checked=Properties.Settings.Default.Str8En_460UDP_Save;
                String8.Text=Properties.Settings.Default.String8_460UDP_Save;
                crcStr8.Checked=Properties.Settings.Default.crcStr8_460UDP_Save;

                Str1En.Checked=Properties.Settings.Default.Str1En_460UDP_Save;
                String1.Text=Properties.Settings.Default.String1_460UDP_Save;
                crcStr1.Checked=Properties.Settings.Default.crcStr1_460UDP_Save;

                Str2En.Checked=Properties.Settings.Default.Str2En_460UDP_Save;
                String2.Text=Properties.Settings.Default.String2_460UDP_Save;
                crcStr2.Checked=Properties.Settings.Default.crcStr2_460UDP_Save;

                Str3En.Checked=Properties.Settings.Default.Str3En_460UDP_Save;
                String3.Text=Properties.Settings.Default.String3_460UDP_Save;
                crcStr3.Checked=Properties.Settings.Default.crcStr3_460UDP_Save;

                Str4En.Checked=Properties.Settings.Default.Str4En_460UDP_Save;
                String4.Text=Properties.Settings.Default.String4_460UDP_Save;
                crcStr4.Checked=Properties.Settings.Default.crcStr4_460UDP_Save;

                TCPModbusEn.SelectedIndex = Properties.Settings.Default.TCPModbusEn_460UDP_Save;
                PollingTime.Text=Properties.Settings.Default.PollingTime_460UDP_Save;
                ModbusPollMode.SelectedIndex = Properties.Settings.Default.ModbusPollMode_460UDP_Save;

                Porttime.Text=Properties.Settings.Default.Porttime_460UDP_Save;
                DTUPassword.Text=Properties.Settings.Default.DTUPassword_460UDP_Save;
                Acktime.Text=Properties.Settings.Default.Acktime_460UDP_Save;
                DTUCloudID.Text=Properties.Settings.Default.DTUCloudID_460UDP_Save;
                textBox_Dsctime.Text=Properties.Settings.Default.textBox_Dsctime_460UDP_Save;

                textBox_DTUID_data.Text=Properties.Settings.Default.textBox_DTUID_data_460UDP_Save;
                HeartMode.SelectedIndex = Properties.Settings.Default.HeartMode_460UDP_Save;
                RegisterMode.SelectedIndex = Properties.Settings.Default.RegisterMode_460UDP_Save;
                comboBox_DTUID_mode.SelectedIndex = Properties.Settings.Default.comboBox_DTUID_mode_460UDP_Save;
                rDataType.SelectedIndex = Properties.Settings.Default.rDataType_460UDP_Save;
                hDataType.SelectedIndex = Properties.Settings.Default.hDataType_460UDP_Save;//心跳类型
                                                                                            //心跳
                textBox_heart_time.Text= Properties.Settings.Default.textBox_heart_time_460UDP_Save;
                textBox_heart_data.Text= Properties.Settings.Default.textBox_heart_data_460UDP_Save;
                
                resttime.Text= Properties.Settings.Default.resttime_460UDP_Save;

                //http
                httpHead.Text = Properties.Settings.Default.httpHead_460UDP_Save;
                isReturnHead.SelectedIndex = Properties.Settings.Default.isReturnHead_460UDP_Save;
                method.SelectedIndex = Properties.Settings.Default.method_460UDP_Save;
                rHttpPath.Text = Properties.Settings.Default.rHttpPath_460UDP_Save;
                linkMode.SelectedIndex = Properties.Settings.Default.linkMode_460UDP_Save;


               
                // These keys carry no 460UDP or 751 suffix, unlike most others here. Any change
                // must use the same bare names that AsynchronousSaveParameter writes.
                CboEncrypt.SelectedIndex = Properties.Settings.Default.CboEncrypt_Save;
                TxtWebSercret.Text = Properties.Settings.Default.TxtWebSercret_Save;
                TxtWebAccount.Text = Properties.Settings.Default.TxtWebAccount_Save;
                CboNetState.SelectedIndex = Properties.Settings.Default.CboNetState_Save;
                CboAtReady.SelectedIndex = Properties.Settings.Default.CboAtReady_Save;
                CboRestart.SelectedIndex = Properties.Settings.Default.CboRestart_Save;


                //加载Modbus云平台的设置
                mqttuserid.Text = Properties.Settings.Default.mqttuserid_751_Save;
                // The MQTT fields use keys ending in 751 instead of 460UDP.
                // AsynchronousSaveParameter writes the same keys, so the pairing holds only while
                // both lists change together.
                mqttpassword.Text = Properties.Settings.Default.mqttpassword_751_Save;
                ClientID1.Text = Properties.Settings.Default.ClientID1_751_Save;
                Subtxt1.Text = Properties.Settings.Default.Subtxt1_751_Save;
                pubtxt1.Text = Properties.Settings.Default.pubtxt1_751_Save;
                Mqttheart.Text = Properties.Settings.Default.Mqttheart_751_Save;
                cleardialog1.SelectedIndex = Properties.Settings.Default.cleardialog1_751_Save;
                Keepdialog1.SelectedIndex = Properties.Settings.Default.Keepdialog1_751_Save;

                PinReuse.SelectedIndex = Properties.Settings.Default.PinReuse_Save;


                // The status label is set last, so it shows beginStr only when every load above
                // succeeded.
                LoadLabelText(Log2, beginStr); 
            }
            catch (Exception ee)
            {
                // Printing the full exception text, stack included, is the only failure handling.
                // Controls filled before the failure keep their new values, and later ones keep
                // whatever they held before.
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }
        /// <summary>
        /// Builds the device list's four left-aligned columns for device IP, name, MAC address and
        /// software version. Their fixed widths of 120, 99, 95 and 69 add up to 383 pixels.
        /// </summary>
        private void InitListViewFunction()
        {
            ColumnHeader columnheader = new ColumnHeader();
            columnheader.Text = "设备IP";
            columnheader.Width = 120;	//宽度
            columnheader.TextAlign = HorizontalAlignment.Left;  //对齐方式		
            EuqipmentList.Columns.Add(columnheader);

            ColumnHeader columnheader1 = new ColumnHeader();
            columnheader1.Text = "设备名";
            columnheader1.Width = 99;		//宽度
            columnheader1.TextAlign = HorizontalAlignment.Left;	//对齐方式	     		
            EuqipmentList.Columns.Add(columnheader1);

            ColumnHeader columnheader2 = new ColumnHeader();
            columnheader2.Text = "MAC地址";
            columnheader2.Width = 95;		//宽度
            columnheader2.TextAlign = HorizontalAlignment.Left;	//对齐方式	     		
            EuqipmentList.Columns.Add(columnheader2);

            ColumnHeader columnheader3 = new ColumnHeader();
            columnheader3.Text = "软件版本";
            columnheader3.Width = 69;		//宽度
            columnheader3.TextAlign = HorizontalAlignment.Left;	//对齐方式	     		
            EuqipmentList.Columns.Add(columnheader3);
        }
        #region 超时处理
        //启动定时器 
        private void comm_timer_start()
        {
            comm_timer.Enabled = true;
            comm_timer.Start();
        }
        //停止定时器
        private void comm_timer_stop()
        {
            comm_timer.Enabled = false;
            comm_timer.Stop();
        }
        /// <summary>
        /// Runs on each timer tick. The timer is stopped while the work runs and restarted at the
        /// end, so ticks do not pile up and the next interval counts from the end of this call. If
        /// anything throws before the restart, the catch only prints, and the timer stays stopped.
        /// </summary>
        private void ComFromTimeOutFunction()
        {
            try
            {
                comm_timer_stop();
                // The pre-increment makes this branch fire only on the second tick: the counter
                // goes 0 to 1 on the first tick and to 2 on the second, then only grows. So the
                // switch to the compact layout and the device search happen once.
                if (++TimeOutTriggerCounter_ForFirstInintWinForm == 2)
                {
                    //默认切换到简化模式
                    MoreInformationPanle_visible = false;
                    // The window and panel are pinned again, now to the compact 420 by 585 and 410
                    // by 500. The expand-parameters icon replaces the collapse icon that
                    // ParameterLoad set.
                    this.MaximumSize = new Size(420, 585);
                    this.MinimumSize = new Size(420, 585);
                    panel1.MinimumSize = new Size(410, 500);
                    panel1.MaximumSize = new Size(410, 500);
                    DisplayAllParmeter.Image = Properties.Resources.展开参数;
                    // The help button is revealed only when MyConvert.isUnmark is false; otherwise
                    // its visibility is left as it was.
                    if (!MyConvert.isUnmark)
                        this.MoreHelpButton.Visible = true;
                    // SearchEquipment_button_Click is called directly with no arguments, so the
                    // device search starts once the compact layout is in place.
                    this.SearchEquipment_button_Click();//搜素设备
                }
                // TimeOutTriggerCounter counts ticks since the progress bar last got a non-zero
                // value, because ReviseProgressBarValue(int) resets it to zero. After five quiet
                // ticks it returns to zero, and the bar is cleared if it holds a value or an
                // error.
                TimeOutTriggerCounter++;
                if (TimeOutTriggerCounter == 5)
                {
                    TimeOutTriggerCounter = 0;
                    if (ProgressBarHadData == true)
                    {
                        // Clearing through ReviseProgressBarValue(0) also hides Errorbutton and
                        // sets ProgressBarHadData to false, so an error shown by
                        // ReviseProgressBarValue(false) disappears within five ticks.
                        ReviseProgressBarValue(0);//清零进度条
                    }
                }
                comm_timer_start();
            }
            catch (Exception ee)
            {
                Printf("\r\n ComFromTimeOutFunction" + ee.Message.ToString());
            }
        }
        //参数保存方法
        private void AsynchronousSaveParameter()
        {
            // Copies every parameter control back into Properties.Settings.Default under the keys
            // ParameterLoad reads, then persists them all with one Save call. It reads control
            // properties, so it has to run on the thread that owns the controls, which is why
            // ParameterSave posts it through BeginInvoke. If any line throws, Save is skipped: the
            // values assigned so far change only in memory until a later Save succeeds.
            try
            {
                // Combo boxes are stored as their SelectedIndex. A box with no selection saves -1,
                // which ParameterLoad can assign back without error.
                Properties.Settings.Default.uartPacketTime_460UDP_Save=uartPacketTime.Text;
                Properties.Settings.Default.comboBoxUartPacket_460UDP_Save=comboBoxUartPacket.SelectedIndex;
                // The order here differs from ParameterLoad, which does not matter because each
                // key is written on its own. What matters is that every loaded key has a matching
                // line here.
                Properties.Settings.Default.comboBox_baud_460UDP_Save = comboBox_baud.SelectedIndex;
                Properties.Settings.Default.uartPacketTime2_460UDP_Save=uartPacketTime2.Text;
                Properties.Settings.Default.comboBoxUartPacket2_460UDP_Save=comboBoxUartPacket2.SelectedIndex;
                Properties.Settings.Default.uartPacketTime3_460UDP_Save=uartPacketTime3.Text;
                Properties.Settings.Default.comboBoxUartPacket3_460UDP_Save=comboBoxUartPacket3.SelectedIndex;
                Properties.Settings.Default.relinkTime_460UDP_Save=relinkTime.Text;
                Properties.Settings.Default.comboBox_baud2_460UDP_Save = comboBox_baud2.SelectedIndex;
                Properties.Settings.Default.comboBox_data_len2_460UDP_Save = comboBox_data_len2.SelectedIndex;
                Properties.Settings.Default.comboBox_stop_bit2_460UDP_Save = comboBox_stop_bit2.SelectedIndex;
                Properties.Settings.Default.comboBox_parity2_460UDP_Save = comboBox_parity2.SelectedIndex;
                Properties.Settings.Default.comboBox_baud3_460UDP_Save = comboBox_baud3.SelectedIndex;
                Properties.Settings.Default.comboBox_data_len3_460UDP_Save = comboBox_data_len3.SelectedIndex;
                Properties.Settings.Default.comboBox_stop_bit3_460UDP_Save = comboBox_stop_bit3.SelectedIndex;
                Properties.Settings.Default.comboBox_parity3_460UDP_Save = comboBox_parity3.SelectedIndex;
                Properties.Settings.Default.textBox_local_IP_port_460UDP_Save=textBox_local_IP_port.Text;
                Properties.Settings.Default.comboBox_NetType_460UDP_Save = comboBox_NetType.SelectedIndex;
                Properties.Settings.Default.textBox_Sever_ip_460UDP_Save=textBox_Sever_ip.Text;
                Properties.Settings.Default.comboBox_data_len_460UDP_Save = comboBox_data_len.SelectedIndex;
                Properties.Settings.Default.comboBox_stop_bit_460UDP_Save = comboBox_stop_bit.SelectedIndex;
                Properties.Settings.Default.textBox_Sever_ip_port_460UDP_Save=textBox_Sever_ip_port.Text;
                Properties.Settings.Default.comboBox_parity_460UDP_Save = comboBox_parity.SelectedIndex;
                Properties.Settings.Default.textBox_mask_460UDP_Save=textBox_mask.Text;
                Properties.Settings.Default.textBox_local_IP_460UDP_Save=textBox_local_IP.Text;
                Properties.Settings.Default.textBox_gate_460UDP_Save=textBox_gate.Text;

                Properties.Settings.Default.macMulCast_460UDP_Save=macMulCast.Text;//mac方式1组播2广播
                Properties.Settings.Default.textBox_DNS_460UDP_Save=textBox_DNS.Text;
                Properties.Settings.Default.textBox_MAC_460UDP_Save=textBox_MAC.Text;
                Properties.Settings.Default.textBox_Sever_ip2_460UDP_Save=textBox_Sever_ip2.Text;
                Properties.Settings.Default.textBox_Sever_ip_port2_460UDP_Save=textBox_Sever_ip_port2.Text;
                Properties.Settings.Default.AnalyseIP_460UDP_Save=AnalyseIP.Text;
                Properties.Settings.Default.AnalyseIP2_460UDP_Save=AnalyseIP2.Text;
                Properties.Settings.Default.checkBox1_DHCP_460UDP_Save = checkBox1_DHCP.SelectedIndex;
                Properties.Settings.Default.textBox_local_IP_port2_460UDP_Save=textBox_local_IP_port2.Text;

                Properties.Settings.Default.Version_460UDP_Save=Version.Text;
                Properties.Settings.Default.Str9En_460UDP_Save=Str9En.Checked;
                Properties.Settings.Default.String9_460UDP_Save=String9.Text;
                Properties.Settings.Default.crcStr9_460UDP_Save=crcStr9.Checked;

                Properties.Settings.Default.Str10En_460UDP_Save=Str10En.Checked;
                Properties.Settings.Default.String10_460UDP_Save=String10.Text;
                Properties.Settings.Default.crcStr10_460UDP_Save=crcStr10.Checked;

                Properties.Settings.Default.Str5En_460UDP_Save=Str5En.Checked;
                Properties.Settings.Default.String5_460UDP_Save=String5.Text;
                Properties.Settings.Default.crcStr5_460UDP_Save=crcStr5.Checked;

                Properties.Settings.Default.Str6En_460UDP_Save=Str6En.Checked;
                Properties.Settings.Default.String6_460UDP_Save=String6.Text;
                Properties.Settings.Default.crcStr6_460UDP_Save=crcStr6.Checked;

                Properties.Settings.Default.Str7En_460UDP_Save=Str7En.Checked;
                Properties.Settings.Default.String7_460UDP_Save=String7.Text;
                Properties.Settings.Default.crcStr7_460UDP_Save=crcStr7.Checked;

                Properties.Settings.Default.Str8En_460UDP_Save=Str8En.Checked;
                Properties.Settings.Default.String8_460UDP_Save=String8.Text;
                Properties.Settings.Default.crcStr8_460UDP_Save=crcStr8.Checked;

                Properties.Settings.Default.Str1En_460UDP_Save=Str1En.Checked;
                Properties.Settings.Default.String1_460UDP_Save=String1.Text;
                Properties.Settings.Default.crcStr1_460UDP_Save=crcStr1.Checked;

                Properties.Settings.Default.Str2En_460UDP_Save=Str2En.Checked;
                Properties.Settings.Default.String2_460UDP_Save=String2.Text;
                Properties.Settings.Default.crcStr2_460UDP_Save=crcStr2.Checked;

                Properties.Settings.Default.Str3En_460UDP_Save=Str3En.Checked;
                Properties.Settings.Default.String3_460UDP_Save=String3.Text;
                Properties.Settings.Default.crcStr3_460UDP_Save=crcStr3.Checked;

                Properties.Settings.Default.Str4En_460UDP_Save=Str4En.Checked;
                Properties.Settings.Default.String4_460UDP_Save=String4.Text;
                Properties.Settings.Default.crcStr4_460UDP_Save=crcStr4.Checked;

                Properties.Settings.Default.TCPModbusEn_460UDP_Save = TCPModbusEn.SelectedIndex;
                Properties.Settings.Default.PollingTime_460UDP_Save=PollingTime.Text;
                Properties.Settings.Default.ModbusPollMode_460UDP_Save = ModbusPollMode.SelectedIndex;

                Properties.Settings.Default.Porttime_460UDP_Save=Porttime.Text;
                Properties.Settings.Default.DTUPassword_460UDP_Save=DTUPassword.Text;
                Properties.Settings.Default.Acktime_460UDP_Save=Acktime.Text;
                Properties.Settings.Default.DTUCloudID_460UDP_Save=DTUCloudID.Text;
                Properties.Settings.Default.textBox_Dsctime_460UDP_Save=textBox_Dsctime.Text;

                Properties.Settings.Default.textBox_DTUID_data_460UDP_Save=textBox_DTUID_data.Text;
                Properties.Settings.Default.HeartMode_460UDP_Save = HeartMode.SelectedIndex;
                Properties.Settings.Default.RegisterMode_460UDP_Save = RegisterMode.SelectedIndex;
                Properties.Settings.Default.comboBox_DTUID_mode_460UDP_Save = comboBox_DTUID_mode.SelectedIndex;
                Properties.Settings.Default.rDataType_460UDP_Save = rDataType.SelectedIndex;
                Properties.Settings.Default.hDataType_460UDP_Save = hDataType.SelectedIndex;//心跳类型

                Properties.Settings.Default.textBox_heart_time_460UDP_Save= textBox_heart_time.Text;
                Properties.Settings.Default.textBox_heart_data_460UDP_Save= textBox_heart_data.Text;
                Properties.Settings.Default.resttime_460UDP_Save= resttime.Text;

                //http
                Properties.Settings.Default.httpHead_460UDP_Save = httpHead.Text;
                Properties.Settings.Default.isReturnHead_460UDP_Save = isReturnHead.SelectedIndex;
                Properties.Settings.Default.method_460UDP_Save = method.SelectedIndex;
                Properties.Settings.Default.rHttpPath_460UDP_Save = rHttpPath.Text;
                Properties.Settings.Default.linkMode_460UDP_Save = linkMode.SelectedIndex;


                Properties.Settings.Default.CboEncrypt_Save=CboEncrypt.SelectedIndex;
                Properties.Settings.Default.TxtWebSercret_Save=TxtWebSercret.Text;
                Properties.Settings.Default.TxtWebAccount_Save=TxtWebAccount.Text;
                Properties.Settings.Default.CboNetState_Save=CboNetState.SelectedIndex;
                Properties.Settings.Default.CboAtReady_Save=CboAtReady.SelectedIndex;
                Properties.Settings.Default.CboRestart_Save=CboRestart.SelectedIndex;


                Properties.Settings.Default.mqttuserid_751_Save=mqttuserid.Text;
                Properties.Settings.Default.mqttpassword_751_Save=mqttpassword.Text;
                Properties.Settings.Default.ClientID1_751_Save=ClientID1.Text;
                Properties.Settings.Default.Subtxt1_751_Save=Subtxt1.Text;
                Properties.Settings.Default.pubtxt1_751_Save=pubtxt1.Text;
                Properties.Settings.Default.Mqttheart_751_Save=Mqttheart.Text;
                Properties.Settings.Default.cleardialog1_751_Save=cleardialog1.SelectedIndex;
                Properties.Settings.Default.Keepdialog1_751_Save=Keepdialog1.SelectedIndex;

                Properties.Settings.Default.PinReuse_Save = PinReuse.SelectedIndex;

                // Save writes all the assigned values to the user settings store in one step.
                // Without it, the assignments above would be lost when the program exits.
                Properties.Settings.Default.Save();                            
            }
            catch (Exception ee)
            {
                // Only the message is printed, not the stack. The caller gets no sign of the
                // failure, since the work runs through BeginInvoke.
                Printf("\r\n AsynchrounousSaveParameter" + ee.Message.ToString());
            }
        }
        //参数保存方法
        private void ParameterSave()
        {
            try
            {
                // BeginInvoke queues the save on the thread that created Porttime and returns at
                // once, so the caller neither waits for the write nor learns whether it failed.
                // BeginInvoke itself throws when the control's handle has not been created yet,
                // and that exception lands in the catch below.
                Porttime.BeginInvoke(new SpecialDelegate(AsynchronousSaveParameter));//驱动委托线程
            }
            catch (Exception ee)
            {
                Printf("\r\n" + ee.ToString() + "\r\n");
            }
        }
        #endregion
        #region 串口处理
        //发送函数
        private void SendHandle(string message, bool isCmd)
        {
            // Broadcasts a text message over UDP to port 8081 of the configured broadcast address,
            // once from each local IPv4 address. Unlike SpecialSendHandle, it rethrows exceptions
            // to the caller, but the finally block still runs first.
            try
            {
                // Command mode appends CR LF, so "AT" becomes the four-character "AT\r\n". Because
                // this happens before the length check, an empty command still sends a bare
                // "\r\n"; only an empty non-command message returns early.
                if (isCmd)
                {
                    message += "\r\n";
                }

                if (message.Length == 0)
                {
                    return;
                }
                // 获取主机 IP 地址  
                var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                // The local host name is resolved and only IPv4 addresses are kept. A machine with
                // three IPv4 addresses therefore sends three datagrams of the same message.
                var ipv4Addresses = hostEntry.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();//IPv4

                if (ipv4Addresses.Length == 0)
                {
                    // No IPv4 address is not treated as an error: the method prints a note and
                    // returns without throwing.
                    Printf("没有找到IPv4地址。");
                    return;
                }
                // UTF-8 encodes characters outside ASCII in more than one byte, so
                // sendBytes.Length can exceed message.Length.
                byte[] sendBytes = Encoding.UTF8.GetBytes(message);
                int port = 8081;
                foreach (var ipAddress in ipv4Addresses)
                {
                    // 绑定本地 IP 和端口  
                    using (var udpClient = new UdpClient(new IPEndPoint(ipAddress, port)))
                    {
                        // Each client is bound to one local address and port 8081, so creating it
                        // fails with a SocketException if that exact endpoint is already in use.
                        // The using block releases the port before the next address is tried.
                        udpClient.EnableBroadcast = true;
                        // Connect only fixes the default destination for Send. UDP has no
                        // handshake, so nothing is exchanged with the device at this point.
                        udpClient.Connect(Properties.Settings.Default.BroadcastIP, port);// 不指定Connect会使用集线器来广播（本地端口失效）
                        udpClient.Send(sendBytes, sendBytes.Length);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                // Clearing strComRecv after every send, even a failed one, discards anything
                // received before or during the send. AtCmdIsOK therefore only sees text that
                // Listener appends afterwards.
                strComRecv = "";//强行清空容器
            }
        }
        // 发送函数  
        public void SpecialSendHandle(string message, bool isEncrypt, byte[] tail)
        {
            // Does the same broadcast as SendHandle, but with an optional six-byte tail and no CR
            // LF handling. Failures are swallowed and printed only when the detailed panel is open
            // and tableIndex is 3, so callers get no signal that a send failed.
            try
            {
                // A null message throws here and ends in the catch. An empty one sends nothing but
                // still clears strComRecv in the finally block.
                if (message.Length > 0)
                {
                    // 获取主机 IP 地址  
                    var hostEntry = Dns.GetHostEntry(Dns.GetHostName());
                    var ipv4Addresses = hostEntry.AddressList.Where(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToArray();//IPv4
                    
                    if (ipv4Addresses.Length == 0)
                    {
                        Printf("没有找到IPv4地址。");
                        return;
                    }
                    byte[] sendBytes = Encoding.UTF8.GetBytes(message);
                    int port = 8081;

                    foreach (var ipAddress in ipv4Addresses)
                    {
                        // 绑定本地 IP 和端口  
                        using (var udpClient = new UdpClient(new IPEndPoint(ipAddress, port)))
                        {
                            //加密方式
                            if (isEncrypt)
                            {
                                // The datagram is the UTF-8 message followed by exactly six bytes
                                // from tail. For example, "ABC" gives a 9-byte datagram with
                                // tail[0] to tail[5] at offsets 3 to 8. A tail shorter than six
                                // bytes or null makes Array.Copy throw into the catch below, and
                                // any bytes past the sixth are ignored.
                                byte[] byteToSends = Encoding.UTF8.GetBytes(message);
                                byte[] newByteToSends = new byte[byteToSends.Length + 6];
                                Array.Copy(byteToSends, newByteToSends, byteToSends.Length);
                                Array.Copy(tail, 0, newByteToSends, byteToSends.Length, 6);

                                udpClient.EnableBroadcast = true;
                                udpClient.Connect(Properties.Settings.Default.BroadcastIP, port);// 不指定Connect会使用集线器来广播（本地端口失效）
                                udpClient.Send(newByteToSends, newByteToSends.Length);
                            }
                            else 
                            {
                                // Without encryption, the datagram is the same UTF-8 bytes
                                // SendHandle would send for a non-command message, with no tail.
                                byte[] byteToSends = Encoding.UTF8.GetBytes(message);
                                udpClient.EnableBroadcast = true;
                                udpClient.Connect(Properties.Settings.Default.BroadcastIP, port);// 不指定Connect会使用集线器来广播（本地端口失效）
                                udpClient.Send(sendBytes, sendBytes.Length);
                            }
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                // Errors are printed only in the detailed view on table 3; in every other state
                // they vanish silently.
                if (MoreInformationPanle_visible == true && tableIndex == 3)
                    Printf("\r\n" + ee.ToString() + "\r\n");
            }
            finally
            {
                // strComRecv is cleared on every path out of this method, including the early
                // return when no IPv4 address exists.
                strComRecv = "";//强行清空容器
            }
        }

        // 接收函数  
        public void Listener()
        {
            // Receives datagrams on the shared socket until stopThdUdpListen is set, appending the
            // decoded text to strComRecv and echoing it with Printf. The flag is reset at entry,
            // so a stop requested before this thread starts is overridden. ReceiveFrom blocks, so
            // setting the flag takes effect only when the next datagram arrives or the call fails.
            stopThdUdpListen = false;
            try
            {
                // 定义本地 IP 和端口  
                IPEndPoint ip_end_point = new IPEndPoint(IPAddress.Any, Convert.ToInt32("8081"));
                // This endpoint only seeds remote, which ReceiveFrom overwrites with each sender's
                // address. Nothing here binds the socket, so it must already be bound; otherwise
                // ReceiveFrom throws and the catch below ends the program.
                EndPoint remote = ip_end_point;
                // One 30000-byte buffer is reused for every datagram and zeroed after each
                // accepted one, which is what lets the whole-buffer decode below work.
                byte[] bytes = new byte[30000];
                // 通过循环不断地接收传来的数据  
                while (true)
                {
                    if (stopThdUdpListen == true)
                        return;
                    // 接收数据  
                    int bytesRecd = socket.ReceiveFrom(bytes, ref remote);
                    // The flag is checked again after the blocking call, so a datagram that
                    // arrives after a stop request is dropped rather than appended.
                    if (stopThdUdpListen == true)
                        return;
                    // Only datagrams of 1 to 29999 bytes are accepted. A receive that fills the
                    // whole buffer is skipped, and the buffer is not cleared for it.
                    if (bytesRecd > 0 && bytesRecd < 30000)
                    {
                        // The whole 30000-byte buffer is decoded, not just bytesRecd bytes; the
                        // unused part is zeros from the last clear, and Replace strips those NUL
                        // characters. For example, a 5-byte reply decodes to 5 characters plus
                        // 29995 NULs and leaves the 5 characters. NUL bytes inside the payload are
                        // removed as well.
                        string strRecv = Encoding.UTF8.GetString(bytes);
                        strRecv = strRecv.Replace("\0", "");
                        // strComRecv is shared across threads: this loop appends to it, AtCmdIsOK
                        // reads it, and both send methods reset it to empty.
                        strComRecv += strRecv;
                        Printf(strRecv);
                        Array.Clear(bytes, 0, 30000);
                    }
                }
            }
            catch (Exception )
            {
                // Any exception, including the one raised when the socket is closed under a
                // blocked ReceiveFrom, shows prompt 8 as a modal dialog in two-button state.
                // StateIndex is put back to 0 once the dialog closes, and then the whole process
                // ends with exit code 0.
                PromptWindows_751 childForm = new PromptWindows_751();
                StaticGobalVariable.PromptIndex = 8;
                StaticGobalVariable.StateIndex = 1;//只有两个按钮的状态
                childForm.ShowDialog();
                StaticGobalVariable.StateIndex = 0;

                //全部停止并退出
                Environment.Exit(0);
            }
            finally
            {
                try
                {
                    // This cleanup runs on the normal stop-flag returns. Close and Dispose errors
                    // are ignored, so a socket already closed elsewhere does no harm.
                    socket.Close();
                    socket.Dispose();
                }
                catch (Exception)
                {
                     
                } 
            }
        }
        //等待命令应答
        private bool AtCmdIsOK(string cmpStr, int millisecond)
        {
            // Polls strComRecv for cmpStr in 100 ms steps until the budget runs out. It returns
            // true on a match and false on an ERROR line, a timeout or an exception. For example,
            // 250 gives polls after 100, 200 and 300 ms, three in all, while 0 or a negative value
            // returns false at once without looking.
            try
            {
                while (millisecond > 0)
                {
                    // Join(100) on th serves as the sleep: it waits up to 100 ms but returns at
                    // once if th has already ended. In that case the loop uses up its steps with
                    // almost no waiting.
                    th.Join(100);
                    millisecond -= 100;
                    // The expected text is checked before ERROR, so if both are present the result
                    // is true. Because strComRecv only grows between clears, a match found once
                    // stays found.
                    if (strComRecv.IndexOf(cmpStr) >= 0)
                    {
                        return true;
                    }
                    else if (strComRecv.IndexOf("\r\nERROR\r\n") >= 0)
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ee)
            {
                if (MoreInformationPanle_visible == true && tableIndex == 3)
                    Printf("\r\n" + ee.Message.ToString() + "\r\n");
                return false;
            }
        }
        /// <summary>
        /// Sets the bar and hides the error button. A non-zero value marks the bar as holding data
        /// and restarts the five-tick countdown in ComFromTimeOutFunction. Zero marks the bar
        /// empty, which is also how that handler clears it.
        /// </summary>
        private void ReviseProgressBarValue(int ValueData)
        { 
            LoadButtonVisible(Errorbutton, false);
            LoadProgressBarValue(progressBar1, ValueData);
            if (ValueData != 0)
            {
                ProgressBarHadData = true;
                TimeOutTriggerCounter = 0;
            }
            else {
                ProgressBarHadData = false;
            }
        }
        /// <summary>
        /// Only false has an effect: the bar drops to zero, the error button shows, and
        /// ProgressBarHadData is set to true so the timeout handler later calls
        /// ReviseProgressBarValue(0), which hides the button again. TimeOutTriggerCounter is not
        /// reset here, so that can happen on the very next tick if the counter already stands at
        /// four.
        /// </summary>
        private void ReviseProgressBarValue(bool right)
        {
            if (right == false)
            {
                LoadButtonVisible(Errorbutton, true); 
                ProgressBarHadData = true;
                LoadProgressBarValue(progressBar1, 0);
               
            }
        }
        #endregion

        //读取所有的参数信息
        private void ReadAllInformation_Click(object sender, EventArgs e)
        {
            // Starts GetAllParameter on a new thread so the window stays responsive during the
            // read. isThreadAlive is the re-entry guard: it is set before the thread starts, and
            // in this handler only the catch clears it, so while it stays true later clicks return
            // at once.
            try
            {
                 //保证线程不重入
                 if (isThreadAlive == true) 
                 {
                     return;
                 }
                 // The bar jumps to 20 straight away, which also resets the timeout countdown, so
                 // the bar is not cleared just as the read begins.
                 ReviseProgressBarValue(20); 
                 LoadLabelText(Log2, "读取参数中......");
                 isThreadAlive = true;

                 threadGetParam = new Thread(GetAllParameter);
                 LoadPictureBoxImage(ReadAllInformation, Properties.Resources.搜索1_03);//按下去的按钮图片
                 threadGetParam.Start();
            }
            catch (Exception ee)
            {
                isThreadAlive = false;
                // Restores the released image and the flag when creating or starting the thread
                // fails, so the button can be clicked again. The bar stays at 20 until the timeout
                // handler clears it five ticks later.
                LoadPictureBoxImage(ReadAllInformation, Properties.Resources.读取参数02);//弹起来的按钮图片
                Printf("@\r\n" + ee.Message.ToString() + "\r\n");
            }
        }
    }
}
