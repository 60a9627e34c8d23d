/*
 * Copies the form's settings into an LTE395Class1 object for callers on any thread, writes such an
 * object back into the controls, and imports settings from a file chosen by the user. GetControl
 * and RefreshControl check InvokeRequired and move the work onto the form's thread. There,
 * GetControlFunction copies combo indexes, text and checked flags into the shared publicFunction
 * field, and RefreshControlFunction writes a given object's fields back in the same order. The two
 * copy methods must stay in step: a field read in one but not written in the other is lost on a
 * round trip. The import runs on a worker thread guarded by the isThreadAlive flag. It hands the
 * dialog and the file read back to the form's thread with Invoke and passes the decoded file text
 * to ConvertStringToControl.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security.Permissions;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace TALVEBEX
{
    public partial class LTE395 : NormalFromClass
    {
        #region 工控机用到的程序
        /// <summary>
        /// 委托给工控机调用，获取事数据
        /// </summary>
        /// <returns>所需要数据的的集合类LTEClass1</returns>
        private LTE395Class1 GetControlFunction()
        {
            // Fills the shared publicFunction field from the controls and returns that same field,
            // so each call overwrites what the previous call stored there. Reading control
            // properties needs the form's thread, which is why other threads reach this method
            // only through GetControl. Combo boxes are stored by SelectedIndex, not by their shown
            // text, so a value only means something against that control's item list. A box with
            // nothing selected yields -1, and if the items are reordered, a stored 3 selects a
            // different entry.
            publicFunction.comboBox_baud = this.comboBox_baud.SelectedIndex;
            publicFunction.comboBox_data_len = this.comboBox_data_len.SelectedIndex;
            publicFunction.comboBox_stop_bit = this.comboBox_stop_bit.SelectedIndex;
            publicFunction.comboBox_parity = this.comboBox_parity.SelectedIndex;
            publicFunction.MessageEcodeFormat = this.MessageEcodeFormat.SelectedIndex;
            publicFunction.GprDataFormat = this.GprDataFormat.SelectedIndex;

            // Four parallel groups follow, suffixed 1 to 4, each reading the same six combo boxes
            // in the same order; a new per-group setting has to be added to all four groups here
            // and in RefreshControlFunction.
            publicFunction.workmode1 = this.workmode1.SelectedIndex;
            publicFunction.dtulinkmode1 = this.dtulinkmode1.SelectedIndex;
            publicFunction.registmode1 = this.registmode1.SelectedIndex;
            publicFunction.registcontent1 = this.registcontent1.SelectedIndex;
            publicFunction.Dtucloud1 = this.Dtucloud1.SelectedIndex;
            publicFunction.SSLMode1 = this.SSLMode1.SelectedIndex;

            publicFunction.workmode2 = this.workmode2.SelectedIndex;
            publicFunction.dtulinkmode2 = this.dtulinkmode2.SelectedIndex;
            publicFunction.registmode2 = this.registmode2.SelectedIndex;
            publicFunction.registcontent2 = this.registcontent2.SelectedIndex;
            publicFunction.Dtucloud2 = this.Dtucloud2.SelectedIndex;
            publicFunction.SSLMode2 = this.SSLMode2.SelectedIndex;

            publicFunction.workmode3 = this.workmode3.SelectedIndex;
            publicFunction.dtulinkmode3 = this.dtulinkmode3.SelectedIndex;
            publicFunction.registmode3 = this.registmode3.SelectedIndex;
            publicFunction.registcontent3 = this.registcontent3.SelectedIndex;
            publicFunction.Dtucloud3 = this.Dtucloud3.SelectedIndex;
            publicFunction.SSLMode3 = this.SSLMode3.SelectedIndex;

            publicFunction.workmode4 = this.workmode4.SelectedIndex;
            publicFunction.dtulinkmode4 = this.dtulinkmode4.SelectedIndex;
            publicFunction.registmode4 = this.registmode4.SelectedIndex;
            publicFunction.registcontent4 = this.registcontent4.SelectedIndex;
            publicFunction.Dtucloud4 = this.Dtucloud4.SelectedIndex;
            publicFunction.SSLMode4 = this.SSLMode4.SelectedIndex;

            // Text boxes are copied as raw strings, with no trimming or parsing, so a port, time
            // or length typed as letters is passed on unchanged and only whoever reads the object
            // finds out.
            publicFunction.PhoneNumber = this.PhoneNumber.Text;
            publicFunction.RelinkTime = this.RelinkTime.Text;
            publicFunction.textBox_Dsctime = this.textBox_Dsctime.Text;
            publicFunction.Version = this.Version.Text;
            publicFunction.DeviceID = this.DeviceID.Text;
            publicFunction.APNpoint = this.APNpoint.Text;
            publicFunction.APNaccount = this.APNaccount.Text;
            publicFunction.APNPassword = this.APNPassword.Text;
            publicFunction.PollingTime = this.PollingTime.Text;
            // str1 to str10 are ten separate fields rather than a collection, so another box of
            // this kind needs a new field on LTE395Class1 and a new line in both copy methods.
            publicFunction.str1 = this.str1.Text;
            publicFunction.str2 = this.str2.Text;
            publicFunction.str3 = this.str3.Text;
            publicFunction.str4 = this.str4.Text;
            publicFunction.str5 = this.str5.Text;
            publicFunction.str6 = this.str6.Text;
            publicFunction.str7 = this.str7.Text;
            publicFunction.str8 = this.str8.Text;
            publicFunction.str9 = this.str9.Text;
            publicFunction.str10 = this.str10.Text;
            publicFunction.GpsInitTime = this.GpsInitTime.Text;
            publicFunction.GpsReportTime = this.GpsReportTime.Text;

            // Each numbered group copies the same 26 text boxes in the same order, from targetip
            // to RECVTIMEO; keeping that order identical across groups and in
            // RefreshControlFunction makes a missing line easy to spot.
            publicFunction.targetip1 = this.targetip1.Text;
            publicFunction.targetport1 = this.targetport1.Text;
            publicFunction.registdata1 = this.registdata1.Text;
            publicFunction.heart1 = this.heart1.Text;
            publicFunction.hearttime1 = this.hearttime1.Text;
            publicFunction.DtuCloudaccount1 = this.DtuCloudaccount1.Text;
            publicFunction.DtuCloudPassword1 = this.DtuCloudPassword1.Text;
            publicFunction.MqttIP1 = this.MqttIP1.Text;
            publicFunction.MqttPort1 = this.MqttPort1.Text;
            publicFunction.mqttuserid1 = this.mqttuserid1.Text;
            publicFunction.mqttpassword1 = this.mqttpassword1.Text;
            publicFunction.Subtxt1 = this.Subtxt1.Text;
            publicFunction.SubQos1 = this.SubQos1.Text;
            publicFunction.pubtxt1 = this.pubtxt1.Text;
            publicFunction.PubQos1 = this.PubQos1.Text;
            publicFunction.ClientID1 = this.ClientID1.Text;
            publicFunction.Mqttheart1 = this.Mqttheart1.Text;
            publicFunction.willtopic1 = this.willtopic1.Text;
            publicFunction.willmessage1 = this.willmessage1.Text;
            publicFunction.willqos1 = this.willqos1.Text;
            publicFunction.AgreementTime1 = this.AgreementTime1.Text;
            publicFunction.AgreementSpace1 = this.AgreementSpace1.Text;
            publicFunction.AgreementFrequency1 = this.AgreementFrequency1.Text;
            publicFunction.DTUPackedLen1 = this.DTUPackedLen1.Text;
            publicFunction.DTUPackedTime1 = this.DTUPackedTime1.Text;
            publicFunction.RECVTIMEO1 = this.RECVTIMEO1.Text;

            publicFunction.targetip2 = this.targetip2.Text;
            publicFunction.targetport2 = this.targetport2.Text;
            publicFunction.registdata2 = this.registdata2.Text;
            publicFunction.heart2 = this.heart2.Text;
            publicFunction.hearttime2 = this.hearttime2.Text;
            publicFunction.DtuCloudaccount2 = this.DtuCloudaccount2.Text;
            publicFunction.DtuCloudPassword2 = this.DtuCloudPassword2.Text;
            publicFunction.MqttIP2 = this.MqttIP2.Text;
            publicFunction.MqttPort2 = this.MqttPort2.Text;
            publicFunction.mqttuserid2 = this.mqttuserid2.Text;
            publicFunction.mqttpassword2 = this.mqttpassword2.Text;
            publicFunction.Subtxt2 = this.Subtxt2.Text;
            publicFunction.SubQos2 = this.SubQos2.Text;
            publicFunction.pubtxt2 = this.pubtxt2.Text;
            publicFunction.PubQos2 = this.PubQos2.Text;
            publicFunction.ClientID2 = this.ClientID2.Text;
            publicFunction.Mqttheart2 = this.Mqttheart2.Text;
            publicFunction.willtopic2 = this.willtopic2.Text;
            publicFunction.willmessage2 = this.willmessage2.Text;
            publicFunction.willqos2 = this.willqos2.Text;

            publicFunction.AgreementTime2 = this.AgreementTime2.Text;
            publicFunction.AgreementSpace2 = this.AgreementSpace2.Text;
            publicFunction.AgreementFrequency2 = this.AgreementFrequency2.Text;
            publicFunction.DTUPackedLen2 = this.DTUPackedLen2.Text;
            publicFunction.DTUPackedTime2 = this.DTUPackedTime2.Text;
            publicFunction.RECVTIMEO2 = this.RECVTIMEO2.Text;

            publicFunction.targetip3 = this.targetip3.Text;
            publicFunction.targetport3 = this.targetport3.Text;
            publicFunction.registdata3 = this.registdata3.Text;
            publicFunction.heart3 = this.heart3.Text;
            publicFunction.hearttime3 = this.hearttime3.Text;
            publicFunction.DtuCloudaccount3 = this.DtuCloudaccount3.Text;
            publicFunction.DtuCloudPassword3 = this.DtuCloudPassword3.Text;
            publicFunction.MqttIP3 = this.MqttIP3.Text;
            publicFunction.MqttPort3 = this.MqttPort3.Text;
            publicFunction.mqttuserid3 = this.mqttuserid3.Text;
            publicFunction.mqttpassword3 = this.mqttpassword3.Text;
            publicFunction.Subtxt3 = this.Subtxt3.Text;
            publicFunction.SubQos3 = this.SubQos3.Text;
            publicFunction.pubtxt3 = this.pubtxt3.Text;
            publicFunction.PubQos3 = this.PubQos3.Text;
            publicFunction.ClientID3 = this.ClientID3.Text;
            publicFunction.Mqttheart3 = this.Mqttheart3.Text;
            publicFunction.willtopic3 = this.willtopic3.Text;
            publicFunction.willmessage3 = this.willmessage3.Text;
            publicFunction.willqos3 = this.willqos3.Text;

            publicFunction.AgreementTime3 = this.AgreementTime3.Text;
            publicFunction.AgreementSpace3 = this.AgreementSpace3.Text;
            publicFunction.AgreementFrequency3 = this.AgreementFrequency3.Text;
            publicFunction.DTUPackedLen3 = this.DTUPackedLen3.Text;
            publicFunction.DTUPackedTime3 = this.DTUPackedTime3.Text;
            publicFunction.RECVTIMEO3 = this.RECVTIMEO3.Text;

            publicFunction.targetip4 = this.targetip4.Text;
            publicFunction.targetport4 = this.targetport4.Text;
            publicFunction.registdata4 = this.registdata4.Text;
            publicFunction.heart4 = this.heart4.Text;
            publicFunction.hearttime4 = this.hearttime4.Text;
            publicFunction.DtuCloudaccount4 = this.DtuCloudaccount4.Text;
            publicFunction.DtuCloudPassword4 = this.DtuCloudPassword4.Text;
            publicFunction.MqttIP4 = this.MqttIP4.Text;
            publicFunction.MqttPort4 = this.MqttPort4.Text;
            publicFunction.mqttuserid4 = this.mqttuserid4.Text;
            publicFunction.mqttpassword4 = this.mqttpassword4.Text;
            publicFunction.Subtxt4 = this.Subtxt4.Text;
            publicFunction.SubQos4 = this.SubQos4.Text;
            publicFunction.pubtxt4 = this.pubtxt4.Text;
            publicFunction.PubQos4 = this.PubQos4.Text;
            publicFunction.ClientID4 = this.ClientID4.Text;
            publicFunction.Mqttheart4 = this.Mqttheart4.Text;
            publicFunction.willtopic4 = this.willtopic4.Text;
            publicFunction.willmessage4 = this.willmessage4.Text;
            publicFunction.willqos4 = this.willqos4.Text;
            publicFunction.AgreementTime4 = this.AgreementTime4.Text;
            publicFunction.AgreementSpace4 = this.AgreementSpace4.Text;
            publicFunction.AgreementFrequency4 = this.AgreementFrequency4.Text;
            publicFunction.DTUPackedLen4 = this.DTUPackedLen4.Text;
            publicFunction.DTUPackedTime4 = this.DTUPackedTime4.Text;
            publicFunction.RECVTIMEO4 = this.RECVTIMEO4.Text;

            // Checked flags are copied as plain bool values: first the shared options, then the
            // CrcEn and crc flags as ten numbered pairs, then the GPS flags.
            publicFunction.MessageTransprant = this.MessageTransprant.Checked;
            publicFunction.MessageDataFormat = this.MessageDataFormat.Checked;
            publicFunction.GoBackDisplay = this.GoBackDisplay.Checked;
            publicFunction.RecvFrom = this.RecvFrom.Checked;
            publicFunction.ERRNO = this.ERRNO.Checked;
            publicFunction.DataCacheEn = this.DataCacheEn.Checked;
            publicFunction.EquipStatus = this.EquipStatus.Checked;
            publicFunction.NetStatus = this.NetStatus.Checked;
            publicFunction.ModbusEnable_bit = this.ModbusEnable_bit.Checked;
            publicFunction.StrFormat = this.StrFormat.Checked;
            publicFunction.CrcEn1 = this.CrcEn1.Checked;
            publicFunction.crc1 = this.crc1.Checked;
            publicFunction.CrcEn2 = this.CrcEn2.Checked;
            publicFunction.crc2 = this.crc2.Checked;
            publicFunction.CrcEn3 = this.CrcEn3.Checked;
            publicFunction.crc3 = this.crc3.Checked;
            publicFunction.CrcEn4 = this.CrcEn4.Checked;
            publicFunction.crc4 = this.crc4.Checked;
            publicFunction.CrcEn5 = this.CrcEn5.Checked;
            publicFunction.crc5 = this.crc5.Checked;
            publicFunction.CrcEn6 = this.CrcEn6.Checked;
            publicFunction.crc6 = this.crc6.Checked;
            publicFunction.CrcEn7 = this.CrcEn7.Checked;
            publicFunction.crc7 = this.crc7.Checked;
            publicFunction.CrcEn8 = this.CrcEn8.Checked;
            publicFunction.crc8 = this.crc8.Checked;
            publicFunction.CrcEn9 = this.CrcEn9.Checked;
            publicFunction.crc9 = this.crc9.Checked;
            publicFunction.CrcEn10 = this.CrcEn10.Checked;
            publicFunction.crc10 = this.crc10.Checked;
            // Nothing here derives GpsAll from GPS1 to GPS4 or the reverse; each flag is stored
            // exactly as its control shows it.
            publicFunction.GPS1 = this.GPS1.Checked;
            publicFunction.GPS2 = this.GPS2.Checked;
            publicFunction.GPS3 = this.GPS3.Checked;
            publicFunction.GPS4 = this.GPS4.Checked;
            publicFunction.GpsAll = this.GpsAll.Checked;
            publicFunction.GPSPort = this.GPSPort.Checked;

            // Per-group flags follow, ten for each of groups 1 to 4, in the same order
            // RefreshControlFunction writes them back.
            publicFunction.registformat1 = this.registformat1.Checked;
            publicFunction.heartformat1 = this.heartformat1.Checked;
            publicFunction.cleardialog1 = this.cleardialog1.Checked;
            publicFunction.SubEn1 = this.SubEn1.Checked;
            publicFunction.PubEn1 = this.PubEn1.Checked;
            publicFunction.Keepdialog1 = this.Keepdialog1.Checked;
            publicFunction.KeepwillEn1 = this.KeepwillEn1.Checked;
            publicFunction.TCPModbus1 = this.TCPModbus1.Checked;
            publicFunction.DataConvert1 = this.DataConvert1.Checked;
            publicFunction.AgreementHeart1 = this.AgreementHeart1.Checked;

            publicFunction.registformat2 = this.registformat2.Checked;
            publicFunction.heartformat2 = this.heartformat2.Checked;
            publicFunction.cleardialog2 = this.cleardialog2.Checked;
            publicFunction.SubEn2 = this.SubEn2.Checked;
            publicFunction.PubEn2 = this.PubEn2.Checked;
            publicFunction.Keepdialog2 = this.Keepdialog2.Checked;
            publicFunction.KeepwillEn2 = this.KeepwillEn2.Checked;
            publicFunction.TCPModbus2 = this.TCPModbus2.Checked;
            publicFunction.DataConvert2 = this.DataConvert2.Checked;
            publicFunction.AgreementHeart2 = this.AgreementHeart2.Checked;

            publicFunction.registformat3 = this.registformat3.Checked;
            publicFunction.heartformat3 = this.heartformat3.Checked;
            publicFunction.cleardialog3 = this.cleardialog3.Checked;
            publicFunction.SubEn3 = this.SubEn3.Checked;
            publicFunction.PubEn3 = this.PubEn3.Checked;
            publicFunction.Keepdialog3 = this.Keepdialog3.Checked;
            publicFunction.KeepwillEn3 = this.KeepwillEn3.Checked;
            publicFunction.TCPModbus3 = this.TCPModbus3.Checked;
            publicFunction.DataConvert3 = this.DataConvert3.Checked;
            publicFunction.AgreementHeart3 = this.AgreementHeart3.Checked;

            publicFunction.registformat4 = this.registformat4.Checked;
            publicFunction.heartformat4 = this.heartformat4.Checked;
            publicFunction.cleardialog4 = this.cleardialog4.Checked;
            publicFunction.SubEn4 = this.SubEn4.Checked;
            publicFunction.PubEn4 = this.PubEn4.Checked;
            publicFunction.Keepdialog4 = this.Keepdialog4.Checked;
            publicFunction.KeepwillEn4 = this.KeepwillEn4.Checked;
            publicFunction.TCPModbus4 = this.TCPModbus4.Checked;
            publicFunction.DataConvert4 = this.DataConvert4.Checked;
            publicFunction.AgreementHeart4 = this.AgreementHeart4.Checked;
            // The field itself is returned rather than a fresh object; if LTE395Class1 is a
            // reference type, a caller that keeps the result will see it refilled by the next
            // call.
            return publicFunction;
        }

        /// <summary>
        /// 工控机调用控件中的数据类
        /// </summary>
        /// <returns>工控机需要的数据类型</returns>
        public LTE395Class1 GetControl()
        {
            // InvokeRequired is true when the caller runs on a thread other than the one that
            // created the form's handle, and then the read is sent to the form's thread. It is
            // also false before the handle exists, and in that case GetControlFunction runs on the
            // calling thread directly.
            if (this.InvokeRequired)
            {
                // BeginInvoke queues GetControlFunction on the form's message loop and returns at
                // once; the IAsyncResult is the handle used to collect its result.
                IAsyncResult invoke = this.BeginInvoke(new DelegateGetLTE395Class1(GetControlFunction));
                // EndInvoke blocks until the queued call has run and returns its result as object,
                // hence the cast; an exception thrown by GetControlFunction on the form's thread
                // is rethrown here. If the form's thread is itself blocked waiting for the calling
                // thread, this call never returns, so GetControl must not be called from a thread
                // the form's thread waits on.
                LTE395Class1 backpar = (LTE395Class1)this.EndInvoke(invoke);
                return backpar;
            }
            else
            {
                // Already on the form's thread, so the controls are read directly and the result
                // is ready when this returns.
                return GetControlFunction();
            }
        }

        /// <summary>
        /// 其他程序更新控件中的数据类
        /// </summary>
        public void RefreshControl(LTE395Class1 pfclass)
        {
            // Unlike GetControl, this does not wait: from another thread it queues the update and
            // returns before any control has changed, and nothing collects the outcome.
            if (this.InvokeRequired)
            {
                // pfclass goes through BeginInvoke's argument array and is read only when the
                // queued call runs; an exception thrown there is never seen by this caller, which
                // has already returned.
                this.BeginInvoke(new DelegateLTE395Class1(RefreshControlFunction), pfclass);
            }
            else
            {
                // On the form's thread the controls are updated before RefreshControl returns.
                RefreshControlFunction(pfclass);
            }
        }

        /// <summary>
        /// 委托给工控机调用
        /// </summary>
        /// <param name="pfclass">需要刷新的包</param>
        private void RefreshControlFunction(LTE395Class1 pfclass)
        {
            // Writes pfclass back into the controls in the same order GetControlFunction reads
            // them. Each assignment that changes a value can raise that control's change event, so
            // handlers wired to these controls run partway through this method. A SelectedIndex
            // below -1 or not less than the box's item count throws ArgumentOutOfRangeException
            // and stops here with earlier controls already changed, while -1 just clears the
            // selection. A null pfclass throws on this first line, before anything changes.
            this.comboBox_baud.SelectedIndex = pfclass.comboBox_baud;
            this.comboBox_data_len.SelectedIndex = pfclass.comboBox_data_len;
            this.comboBox_stop_bit.SelectedIndex = pfclass.comboBox_stop_bit;
            this.comboBox_parity.SelectedIndex = pfclass.comboBox_parity;
            this.MessageEcodeFormat.SelectedIndex = pfclass.MessageEcodeFormat;
            this.GprDataFormat.SelectedIndex = pfclass.GprDataFormat;

            // The four per-group combo blocks mirror those in GetControlFunction; each box's own
            // item list decides which stored indexes are valid.
            this.workmode1.SelectedIndex = pfclass.workmode1;
            this.dtulinkmode1.SelectedIndex = pfclass.dtulinkmode1;
            this.registmode1.SelectedIndex = pfclass.registmode1;
            this.registcontent1.SelectedIndex = pfclass.registcontent1;
            this.Dtucloud1.SelectedIndex = pfclass.Dtucloud1;
            this.SSLMode1.SelectedIndex = pfclass.SSLMode1;

            this.workmode2.SelectedIndex = pfclass.workmode2;
            this.dtulinkmode2.SelectedIndex = pfclass.dtulinkmode2;
            this.registmode2.SelectedIndex = pfclass.registmode2;
            this.registcontent2.SelectedIndex = pfclass.registcontent2;
            this.Dtucloud2.SelectedIndex = pfclass.Dtucloud2;
            this.SSLMode2.SelectedIndex = pfclass.SSLMode2;

            this.workmode3.SelectedIndex = pfclass.workmode3;
            this.dtulinkmode3.SelectedIndex = pfclass.dtulinkmode3;
            this.registmode3.SelectedIndex = pfclass.registmode3;
            this.registcontent3.SelectedIndex = pfclass.registcontent3;
            this.Dtucloud3.SelectedIndex = pfclass.Dtucloud3;
            this.SSLMode3.SelectedIndex = pfclass.SSLMode3;

            this.workmode4.SelectedIndex = pfclass.workmode4;
            this.dtulinkmode4.SelectedIndex = pfclass.dtulinkmode4;
            this.registmode4.SelectedIndex = pfclass.registmode4;
            this.registcontent4.SelectedIndex = pfclass.registcontent4;
            this.Dtucloud4.SelectedIndex = pfclass.Dtucloud4;
            this.SSLMode4.SelectedIndex = pfclass.SSLMode4;

            // Text boxes receive the stored strings unchanged; no format check happens on the way
            // in either.
            this.PhoneNumber.Text = pfclass.PhoneNumber;
            this.RelinkTime.Text = pfclass.RelinkTime;
            this.textBox_Dsctime.Text = pfclass.textBox_Dsctime;
            this.Version.Text = pfclass.Version;
            this.DeviceID.Text = pfclass.DeviceID;
            this.APNpoint.Text = pfclass.APNpoint;
            this.APNaccount.Text = pfclass.APNaccount;
            this.APNPassword.Text = pfclass.APNPassword;
            this.PollingTime.Text = pfclass.PollingTime;
            this.str1.Text = pfclass.str1;
            this.str2.Text = pfclass.str2;
            this.str3.Text = pfclass.str3;
            this.str4.Text = pfclass.str4;
            this.str5.Text = pfclass.str5;
            this.str6.Text = pfclass.str6;
            this.str7.Text = pfclass.str7;
            this.str8.Text = pfclass.str8;
            this.str9.Text = pfclass.str9;
            this.str10.Text = pfclass.str10;
            this.GpsInitTime.Text = pfclass.GpsInitTime;
            this.GpsReportTime.Text = pfclass.GpsReportTime;

            // Groups 1 to 4 each restore the same 26 text boxes GetControlFunction reads, ending
            // with RECVTIMEO.
            this.targetip1.Text = pfclass.targetip1;
            this.targetport1.Text = pfclass.targetport1;
            this.registdata1.Text = pfclass.registdata1;
            this.heart1.Text = pfclass.heart1;
            this.hearttime1.Text = pfclass.hearttime1;
            this.DtuCloudaccount1.Text = pfclass.DtuCloudaccount1;
            this.DtuCloudPassword1.Text = pfclass.DtuCloudPassword1;
            this.MqttIP1.Text = pfclass.MqttIP1;
            this.MqttPort1.Text = pfclass.MqttPort1;
            this.mqttuserid1.Text = pfclass.mqttuserid1;
            this.mqttpassword1.Text = pfclass.mqttpassword1;
            this.Subtxt1.Text = pfclass.Subtxt1;
            this.SubQos1.Text = pfclass.SubQos1;
            this.pubtxt1.Text = pfclass.pubtxt1;
            this.PubQos1.Text = pfclass.PubQos1;
            this.ClientID1.Text = pfclass.ClientID1;
            this.Mqttheart1.Text = pfclass.Mqttheart1;
            this.willtopic1.Text = pfclass.willtopic1;
            this.willmessage1.Text = pfclass.willmessage1;
            this.willqos1.Text = pfclass.willqos1;
            this.AgreementTime1.Text = pfclass.AgreementTime1;
            this.AgreementSpace1.Text = pfclass.AgreementSpace1;
            this.AgreementFrequency1.Text = pfclass.AgreementFrequency1;
            this.DTUPackedLen1.Text = pfclass.DTUPackedLen1;
            this.DTUPackedTime1.Text = pfclass.DTUPackedTime1;
            this.RECVTIMEO1.Text = pfclass.RECVTIMEO1;

            this.targetip2.Text = pfclass.targetip2;
            this.targetport2.Text = pfclass.targetport2;
            this.registdata2.Text = pfclass.registdata2;
            this.heart2.Text = pfclass.heart2;
            this.hearttime2.Text = pfclass.hearttime2;
            this.DtuCloudaccount2.Text = pfclass.DtuCloudaccount2;
            this.DtuCloudPassword2.Text = pfclass.DtuCloudPassword2;
            this.MqttIP2.Text = pfclass.MqttIP2;
            this.MqttPort2.Text = pfclass.MqttPort2;
            this.mqttuserid2.Text = pfclass.mqttuserid2;
            this.mqttpassword2.Text = pfclass.mqttpassword2;
            this.Subtxt2.Text = pfclass.Subtxt2;
            this.SubQos2.Text = pfclass.SubQos2;
            this.pubtxt2.Text = pfclass.pubtxt2;
            this.PubQos2.Text = pfclass.PubQos2;
            this.ClientID2.Text = pfclass.ClientID2;
            this.Mqttheart2.Text = pfclass.Mqttheart2;
            this.willtopic2.Text = pfclass.willtopic2;
            this.willmessage2.Text = pfclass.willmessage2;
            this.willqos2.Text = pfclass.willqos2;

            this.AgreementTime2.Text = pfclass.AgreementTime2;
            this.AgreementSpace2.Text = pfclass.AgreementSpace2;
            this.AgreementFrequency2.Text = pfclass.AgreementFrequency2;
            this.DTUPackedLen2.Text = pfclass.DTUPackedLen2;
            this.DTUPackedTime2.Text = pfclass.DTUPackedTime2;
            this.RECVTIMEO2.Text = pfclass.RECVTIMEO2;

            this.targetip3.Text = pfclass.targetip3;
            this.targetport3.Text = pfclass.targetport3;
            this.registdata3.Text = pfclass.registdata3;
            this.heart3.Text = pfclass.heart3;
            this.hearttime3.Text = pfclass.hearttime3;
            this.DtuCloudaccount3.Text = pfclass.DtuCloudaccount3;
            this.DtuCloudPassword3.Text = pfclass.DtuCloudPassword3;
            this.MqttIP3.Text = pfclass.MqttIP3;
            this.MqttPort3.Text = pfclass.MqttPort3;
            this.mqttuserid3.Text = pfclass.mqttuserid3;
            this.mqttpassword3.Text = pfclass.mqttpassword3;
            this.Subtxt3.Text = pfclass.Subtxt3;
            this.SubQos3.Text = pfclass.SubQos3;
            this.pubtxt3.Text = pfclass.pubtxt3;
            this.PubQos3.Text = pfclass.PubQos3;
            this.ClientID3.Text = pfclass.ClientID3;
            this.Mqttheart3.Text = pfclass.Mqttheart3;
            this.willtopic3.Text = pfclass.willtopic3;
            this.willmessage3.Text = pfclass.willmessage3;
            this.willqos3.Text = pfclass.willqos3;

            this.AgreementTime3.Text = pfclass.AgreementTime3;
            this.AgreementSpace3.Text = pfclass.AgreementSpace3;
            this.AgreementFrequency3.Text = pfclass.AgreementFrequency3;
            this.DTUPackedLen3.Text = pfclass.DTUPackedLen3;
            this.DTUPackedTime3.Text = pfclass.DTUPackedTime3;
            this.RECVTIMEO3.Text = pfclass.RECVTIMEO3;

            this.targetip4.Text = pfclass.targetip4;
            this.targetport4.Text = pfclass.targetport4;
            this.registdata4.Text = pfclass.registdata4;
            this.heart4.Text = pfclass.heart4;
            this.hearttime4.Text = pfclass.hearttime4;
            this.DtuCloudaccount4.Text = pfclass.DtuCloudaccount4;
            this.DtuCloudPassword4.Text = pfclass.DtuCloudPassword4;
            this.MqttIP4.Text = pfclass.MqttIP4;
            this.MqttPort4.Text = pfclass.MqttPort4;
            this.mqttuserid4.Text = pfclass.mqttuserid4;
            this.mqttpassword4.Text = pfclass.mqttpassword4;
            this.Subtxt4.Text = pfclass.Subtxt4;
            this.SubQos4.Text = pfclass.SubQos4;
            this.pubtxt4.Text = pfclass.pubtxt4;
            this.PubQos4.Text = pfclass.PubQos4;
            this.ClientID4.Text = pfclass.ClientID4;
            this.Mqttheart4.Text = pfclass.Mqttheart4;
            this.willtopic4.Text = pfclass.willtopic4;
            this.willmessage4.Text = pfclass.willmessage4;
            this.willqos4.Text = pfclass.willqos4;
            this.AgreementTime4.Text = pfclass.AgreementTime4;
            this.AgreementSpace4.Text = pfclass.AgreementSpace4;
            this.AgreementFrequency4.Text = pfclass.AgreementFrequency4;
            this.DTUPackedLen4.Text = pfclass.DTUPackedLen4;
            this.DTUPackedTime4.Text = pfclass.DTUPackedTime4;
            this.RECVTIMEO4.Text = pfclass.RECVTIMEO4;

            // Checked flags are restored last, shared ones first and then ten per group. If a
            // change handler touches other controls, a later assignment here can overwrite a
            // control restored earlier, so reordering these lines can change the end state.
            this.MessageTransprant.Checked = pfclass.MessageTransprant;
            this.MessageDataFormat.Checked = pfclass.MessageDataFormat;
            this.GoBackDisplay.Checked = pfclass.GoBackDisplay;
            this.RecvFrom.Checked = pfclass.RecvFrom;
            this.ERRNO.Checked = pfclass.ERRNO;
            this.DataCacheEn.Checked = pfclass.DataCacheEn;
            this.EquipStatus.Checked = pfclass.EquipStatus;
            this.NetStatus.Checked = pfclass.NetStatus;
            this.ModbusEnable_bit.Checked = pfclass.ModbusEnable_bit;
            this.StrFormat.Checked = pfclass.StrFormat;
            this.CrcEn1.Checked = pfclass.CrcEn1;
            this.crc1.Checked = pfclass.crc1;
            this.CrcEn2.Checked = pfclass.CrcEn2;
            this.crc2.Checked = pfclass.crc2;
            this.CrcEn3.Checked = pfclass.CrcEn3;
            this.crc3.Checked = pfclass.crc3;
            this.CrcEn4.Checked = pfclass.CrcEn4;
            this.crc4.Checked = pfclass.crc4;
            this.CrcEn5.Checked = pfclass.CrcEn5;
            this.crc5.Checked = pfclass.crc5;
            this.CrcEn6.Checked = pfclass.CrcEn6;
            this.crc6.Checked = pfclass.crc6;
            this.CrcEn7.Checked = pfclass.CrcEn7;
            this.crc7.Checked = pfclass.crc7;
            this.CrcEn8.Checked = pfclass.CrcEn8;
            this.crc8.Checked = pfclass.crc8;
            this.CrcEn9.Checked = pfclass.CrcEn9;
            this.crc9.Checked = pfclass.crc9;
            this.CrcEn10.Checked = pfclass.CrcEn10;
            this.crc10.Checked = pfclass.crc10;
            this.GPS1.Checked = pfclass.GPS1;
            this.GPS2.Checked = pfclass.GPS2;
            this.GPS3.Checked = pfclass.GPS3;
            this.GPS4.Checked = pfclass.GPS4;
            this.GpsAll.Checked = pfclass.GpsAll;
            this.GPSPort.Checked = pfclass.GPSPort;

            // A per-group flag left out here keeps its old state on screen even though
            // GetControlFunction would still report that state.
            this.registformat1.Checked = pfclass.registformat1;
            this.heartformat1.Checked = pfclass.heartformat1;
            this.cleardialog1.Checked = pfclass.cleardialog1;
            this.SubEn1.Checked = pfclass.SubEn1;
            this.PubEn1.Checked = pfclass.PubEn1;
            this.Keepdialog1.Checked = pfclass.Keepdialog1;
            this.KeepwillEn1.Checked = pfclass.KeepwillEn1;
            this.TCPModbus1.Checked = pfclass.TCPModbus1;
            this.DataConvert1.Checked = pfclass.DataConvert1;
            this.AgreementHeart1.Checked = pfclass.AgreementHeart1;

            this.registformat2.Checked = pfclass.registformat2;
            this.heartformat2.Checked = pfclass.heartformat2;
            this.cleardialog2.Checked = pfclass.cleardialog2;
            this.SubEn2.Checked = pfclass.SubEn2;
            this.PubEn2.Checked = pfclass.PubEn2;
            this.Keepdialog2.Checked = pfclass.Keepdialog2;
            this.KeepwillEn2.Checked = pfclass.KeepwillEn2;
            this.TCPModbus2.Checked = pfclass.TCPModbus2;
            this.DataConvert2.Checked = pfclass.DataConvert2;
            this.AgreementHeart2.Checked = pfclass.AgreementHeart2;

            this.registformat3.Checked = pfclass.registformat3;
            this.heartformat3.Checked = pfclass.heartformat3;
            this.cleardialog3.Checked = pfclass.cleardialog3;
            this.SubEn3.Checked = pfclass.SubEn3;
            this.PubEn3.Checked = pfclass.PubEn3;
            this.Keepdialog3.Checked = pfclass.Keepdialog3;
            this.KeepwillEn3.Checked = pfclass.KeepwillEn3;
            this.TCPModbus3.Checked = pfclass.TCPModbus3;
            this.DataConvert3.Checked = pfclass.DataConvert3;
            this.AgreementHeart3.Checked = pfclass.AgreementHeart3;

            this.registformat4.Checked = pfclass.registformat4;
            this.heartformat4.Checked = pfclass.heartformat4;
            this.cleardialog4.Checked = pfclass.cleardialog4;
            this.SubEn4.Checked = pfclass.SubEn4;
            this.PubEn4.Checked = pfclass.PubEn4;
            this.Keepdialog4.Checked = pfclass.Keepdialog4;
            this.KeepwillEn4.Checked = pfclass.KeepwillEn4;
            this.TCPModbus4.Checked = pfclass.TCPModbus4;
            this.DataConvert4.Checked = pfclass.DataConvert4;
            this.AgreementHeart4.Checked = pfclass.AgreementHeart4;
        }
        #endregion
        /// <summary>
        /// Starts the import on a new thread unless one is already running; isThreadAlive is set
        /// here on the form's thread and cleared by ImportParmeterHandle when it ends.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // A click while an import is still in progress lands in this empty branch and is
            // ignored without any message.
            if (isThreadAlive)
            {

            }
            else
            {
                // Set before Start, so a second click that arrives before the new thread gets
                // going already sees the flag.
                isThreadAlive = true;
                // thdTrigger is replaced on every new import. The thread is a foreground thread,
                // Thread's default, so it keeps the process alive until ImportParmeterHandle
                // returns.
                thdTrigger = new Thread(new ThreadStart(ImportParmeterHandle));
                thdTrigger.Start();
            }

        }




        /// <summary>
        /// Runs on the worker thread but does almost all its work inside one Invoke on the form's
        /// thread, so the worker mostly waits. The sequence is: pick a file, read at most 50000
        /// bytes, decode them, pass the text to ConvertStringToControl, then report the outcome in
        /// a message box.
        /// </summary>
        private void ImportParmeterHandle()
        {
            try
            {


                // OpenFileDialog needs an STA thread. The thread started in button1_Click is MTA
                // by default, and ShowDialog there throws ThreadStateException. So the dialog, the
                // file read and the message boxes all run on the form's thread, and Invoke waits
                // for them, so a file that cannot be read reaches the catch below.
                this.Invoke(new Action(() =>
                {
                    // The buffer size caps the import: a file longer than 50000 bytes contributes
                    // only its first 50000, and a shorter one leaves the rest of the array as zero
                    // bytes. A 1200-byte file, for example, leaves 48800 zeros, which decode to
                    // null characters and are removed by the TrimEnd below.
                    byte[] sendbuff = new byte[50000];
                    string filePath = "";
                    // No filter or start folder is set, so any file can be chosen; ShowDialog
                    // blocks the form's thread until the user closes it.
                    OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
                    // Any result other than OK skips the read and goes straight to the failure
                    // message at the end.
                    if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        filePath = OpenFileDialog1.FileName;
                        // FileShare.ReadWrite lets the open succeed while another program holds
                        // the file open for writing. With FileMode.Open, a file removed after
                        // being picked throws FileNotFoundException instead of being created.
                        FileStream fStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                        fStream.Seek(0, SeekOrigin.Begin);
                        // Read's return value is ignored; bytes it did not fill stay zero, and the
                        // trimming below relies on that to find the end of the text.
                        fStream.Read(sendbuff, 0, 50000);  //把文件以字节的方式写到数组中
                        // Closed before the conversion, so the file is released while
                        // ConvertStringToControl runs and the message boxes are open.
                        fStream.Close();

                        // On .NET Framework, Encoding.Default is the system ANSI code page, so the
                        // file must be saved in that encoding. The whole 50000-byte buffer is
                        // decoded and the trailing zero bytes are trimmed. A false result is
                        // reported with the same message as a cancelled dialog.
                        if (!ConvertStringToControl(System.Text.Encoding.Default.GetString(sendbuff).TrimEnd('\0')))
                        {
                            System.Windows.Forms.MessageBox.Show("导入失败！");
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("导入成功！");
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("导入失败！");
                }));

            }
            catch (Exception ee)
            {

                // Also cleared in the finally below, which runs after this catch in every case.
                isThreadAlive = false;
                // Exceptions from the dialog, the file open, the read or ConvertStringToControl
                // arrive here, rethrown by Invoke on this worker thread. Their full text goes to
                // printInfo between CR LF pairs, and no message box is shown for them.
                printInfo("\r\n" + ee.ToString() + "\r\n");
            }
            finally
            {
                // Runs whether or not the import threw, so the button can start an import again
                // afterwards.
                isThreadAlive = false;
            }
        }
    }
}
