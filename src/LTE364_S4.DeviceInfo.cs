/*
 * Runs the serial-terminal side of this configuration form. Bytes arriving on serialPort1 are
 * echoed to the log and appended to strComRecv, which the query workers then scan with regular
 * expressions. Each device query (device ID, IMEI, ICCID, IMSI, CSQ) runs on its own thread: it
 * sends an AT command through SerialPortWrite, waits for "OK" with AtCmdIsOK, and copies the
 * captured value into pFunction before refreshing pUControl. analyse_json_info turns a block of
 * configuration replies into the 128 data-point entries of dataCollect. The rest covers hand-typed
 * text or hex sends, a system-log request and a file import that feeds ConvertStringToControl.
 */
namespace TALVEBEX
{
  #region Using Directives

  using System;
  using System.Collections.Generic;
  using System.Data;
  using System.Drawing;
  using System.Linq;
  using System.Text;
  using System.Threading;
  using System.Windows.Forms;
  using System.IO.Ports;
  using System.IO;
  using System.Web.Script.Serialization;
  using System.Text.RegularExpressions;

  #endregion

  public partial class LTE364_S4 : Form
  {
    ///////////////////////////////////////////////////////////////////////////////
    ///
    ///解析.json文件配置信息
    ///
    /////////////////////////////////////////////////////////////////////////////

    private bool analyse_json_info(string strComRecv)
    {
      try
      {
        // Removing every space lets the patterns below match replies such as "+JSONCFG: 1, ..." as
        // well as the unspaced form. Quoted key strings and units lose their inner spaces as well.
        strComRecv = strComRecv.Replace(" ", "");

        Regex aRegex;
        Match aMatch;
        string aPattern;
        int aLoop;
        // Entries 0..127 of dataCollect.dP map to device indexes 1..128 in the reply text.
        for (aLoop = 0; aLoop < 128; aLoop++)
        {
          // The comma after the index keeps index 1 from matching a "+JSONCFG:12," line. Capture 1
          // goes to CboEn, capture 2 (the quoted text) to TxtKeyStr and capture 3 to CboDFrom.
          // Capture 4 is required but not stored.
          aPattern = "\\+JSONCFG:" + (aLoop + 1).ToString() + ",(\\d),\\\"([^\\\"]*)\\\",(\\d),(\\d)\\\r\\\n";
          aRegex = new Regex(aPattern);
          aMatch = aRegex.Match(strComRecv);
          if (aMatch.Groups.Count == 5)
          {
            //解析出数据
            dataCollect.dP[aLoop].CboEn = Convert.ToInt32(aMatch.Groups[1].Value.ToString());
            dataCollect.dP[aLoop].TxtKeyStr = aMatch.Groups[2].Value.ToString();
            dataCollect.dP[aLoop].CboDFrom = Convert.ToInt32(aMatch.Groups[3].Value.ToString());
          }
          else
          {
            dataCollect.dP[aLoop].CboEn = 0;
            dataCollect.dP[aLoop].TxtKeyStr = "KeyStr" + (aLoop + 1).ToString();
            dataCollect.dP[aLoop].CboDFrom = 0;
          }
        }

        for (aLoop = 0; aLoop < 128; aLoop++)                   //Modbus  设备ID  设备地址  功能码  读取长度  参数格式  字节序  乘积因子  单位  提交数据格式  读取次数 
        {
          // Eleven captures in the order of the column list above. The eighth may carry a leading
          // minus sign, the ninth is quoted text, and the line must end in CR LF.
          aPattern = "\\+REGCFG:" + (aLoop + 1).ToString() + ",(\\d+),(\\d),(\\d+),(\\d),(\\d+),(\\d),(\\d),([\\-]{0,1}[\\d]{1,}),\\\"([^\\\"]*)\\\",(\\d),(\\d+)\\\r\\\n";
          aRegex = new Regex(aPattern);
          aMatch = aRegex.Match(strComRecv);
          if (aMatch.Groups.Count == 12)
          {
            //解析出数据
            dataCollect.dP[aLoop].TxtSAddr = aMatch.Groups[1].Value.ToString();
            // The reply carries a 1-based number while CboFNum holds a value one lower, so a reply
            // value of 3 is stored as 2.
            dataCollect.dP[aLoop].CboFNum = Convert.ToInt32(aMatch.Groups[2].Value.ToString()) - 1;
            dataCollect.dP[aLoop].TxtRAddr = aMatch.Groups[3].Value.ToString();
            // Captures 4 and 6 are matched but never stored, so the stored fields skip from 3 to 5
            // and then to 7.
            dataCollect.dP[aLoop].CboDFormat = Convert.ToInt32(aMatch.Groups[5].Value.ToString());
            dataCollect.dP[aLoop].CboDOrder = Convert.ToInt32(aMatch.Groups[7].Value.ToString());
            // The signed value is shifted up by 9, so -2 becomes 7, 0 becomes 9 and 3 becomes 12.
            dataCollect.dP[aLoop].CboMult = Convert.ToInt32(aMatch.Groups[8].Value.ToString()) + 9;
            dataCollect.dP[aLoop].TxtUinit = aMatch.Groups[9].Value.ToString();
            dataCollect.dP[aLoop].CboIsQuoto = Convert.ToInt32(aMatch.Groups[10].Value.ToString());
            dataCollect.dP[aLoop].TxtNextDelay = aMatch.Groups[11].Value.ToString();
          }
          else
          {
            dataCollect.dP[aLoop].TxtSAddr = "1";
            dataCollect.dP[aLoop].CboFNum = 2;
            dataCollect.dP[aLoop].TxtRAddr = (1+100 + aLoop).ToString();
            dataCollect.dP[aLoop].CboDFormat = 0;
            dataCollect.dP[aLoop].CboDOrder = 0;
            dataCollect.dP[aLoop].CboMult = 9;
            dataCollect.dP[aLoop].TxtUinit = "";
            dataCollect.dP[aLoop].CboIsQuoto = 0;
            dataCollect.dP[aLoop].TxtNextDelay = "3000";
          }
        }

        for (aLoop = 0; aLoop < 128; aLoop++)
        {
          // Unlike the two loops above, no CR LF is required after the closing quote.
          aPattern = "\\+JSONCUSTOMVALUE:" + (aLoop + 1).ToString() + ",\\\"([^\\\"]*)\\\"";
          aRegex = new Regex(aPattern);
          aMatch = aRegex.Match(strComRecv);
          if (aMatch.Groups.Count == 2)
          {
            //解析出数据
            dataCollect.dP[aLoop].uIputStr = aMatch.Groups[1].Value.ToString();
          }
          else
          {
            dataCollect.dP[aLoop].uIputStr = "";
          }
        }

        // Each of the three single-value settings below is matched once over the whole reply, not
        // per data point.
        aRegex = new Regex("\\+JSONFORMAT:(\\d+)\\r\\n");
        aMatch = aRegex.Match(strComRecv);
        if (aMatch.Groups.Count == 2)
        {
          //解析出数据
          dataCollect.jsonPacketFormat = Convert.ToInt32(aMatch.Groups[1].Value.ToString());
        }
        else
        {
          strError += "\r\n JSONFORMAT 读取错误\r\n";
        }

        aRegex = new Regex("\\+JSONPUBTIME:(\\d+)\\r\\n");
        aMatch = aRegex.Match(strComRecv);
        if (aMatch.Groups.Count == 2)
        {
          //解析出数据
          dataCollect.TxtJsonPubTime = aMatch.Groups[1].Value.ToString();
        }
        else
        {
          strError += "\r\n JSON 上报间隔 读取错误\r\n";
        }

        aRegex = new Regex("\\+JSONASKINTERVAL:(\\d+)\\r\\n");
        aMatch = aRegex.Match(strComRecv);
        if (aMatch.Groups.Count == 2)
        {
          //解析出数据
          dataCollect.jsonInterval = aMatch.Groups[1].Value.ToString();
        }
        else
        {
          strError += "\r\n 数据点采集  组间隔 读取错误\r\n";
        }

        dPIndex = 0;                //针对数据点参数的一类操作  作用在currentDP参数组      对应  数据点采集1、2

        return true;
      }
      catch (Exception Err)
      {
        // Any exception raised during parsing, such as a failed numeric conversion, is printed and
        // turned into a false result.
        Printf("\r\n" + Err.ToString());
        return false;
      }

    }


    //串口有数据过来时
    private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
    {
      try
      {
        // Once closing is set, the handler returns before touching the port.
        if (closing) return;
        // listening stays true from here until the finally block, covering both the read and the
        // log output.
        listening = true;
        // The 200 ms pause lets more of a reply arrive so it is read in fewer pieces. Only the
        // bytes buffered by the end of the pause are read in this call.
        Thread.Sleep(200);
        int n = serialPort1.BytesToRead;
        byte[] buf = new byte[n];
        serialPort1.Read(buf, 0, n);

        if (isHexDisplay)
        {
          // In hex mode the bytes still go into strComRecv as text, so reply parsing works in both
          // modes. The log shows them as two-digit hex, e.g. "OK\r\n" as 4F 4B 0D 0A.
          strComRecv += System.Text.Encoding.Default.GetString(buf);
          if (needDataSource) Printf("\r\n->Rx:", SystemColors.WindowText);
          for (int i = 0; i < n; i++)
          {
            Printf(buf[i].ToString("X2") + " ", SystemColors.WindowText);
          }
          Printf("\r\n", SystemColors.WindowText);
        }
        else
        {
          string str = System.Text.Encoding.Default.GetString(buf);
          // While waitReturn is set, the text is not echoed to the log, but it is still appended
          // to strComRecv below.
          if (waitReturn)
          {
          }
          else
          {
            if (needDataSource) Printf("\r\n->Rx" + str, SystemColors.WindowText);
            else Printf(str, SystemColors.WindowText);
          }
          strComRecv += str;
        }
      }
      catch (System.Exception ex)
      {
        Printf(ex.Message.ToString() + "\r\n");
      }
      finally
      {
        listening = false;
      }
    }

    //主界面中的button  随意  产品选择后  跳转最新界面
    private void button1_Click(object sender, EventArgs e)
    {
      try
      {

        // Off the UI thread, ChooseProductHandle is queued with BeginInvoke and InitForm is shown
        // without waiting for it. On the UI thread, it runs to completion before the new form
        // opens.
        if (OPenPort.InvokeRequired)
        {
          OPenPort.BeginInvoke(new Action(() =>
          {
            ChooseProductHandle();
          }));
          InitForm newForm = new InitForm();
          newForm.Show();
          this.Close();
        }
        else
        {
          ChooseProductHandle();
          InitForm newForm = new InitForm();
          newForm.Show();
          this.Close();
        }
      }
      catch (System.Exception er)
      {
        MessageBox.Show("\r\n ChooseProduct " + er.Message.ToString());
      }
    }

    private void RefreshPortButton_Click(object sender, EventArgs e)
    {
      try
      {
        // BeginInvoke queues the refresh on the form's message loop, so it runs after this click
        // handler has returned.
        RefreshPortButton.BeginInvoke(new SpecialDelegate(AsynchrousRefreshPort));
      }
      catch (System.Exception er)
      {
        Printf("\r\n RefreshPortButton_Click" + er.Message.ToString());
      }
    }

    private void AsynchrousRefreshPort()
    {
      try
      {
        // Clearing first drops ports that have disappeared. Setting SelectedIndex inside the loop
        // leaves the first port selected, and with no ports nothing is selected.
        comboBox_comport.Items.Clear();
        string[] ports = SerialPort.GetPortNames();
        foreach (String str in ports)
        {
          comboBox_comport.Items.Add(str);
          comboBox_comport.SelectedIndex = 0;
        }
      }
      catch (System.Exception er)
      {
        Printf("\r\n AsynchrousRefreshPort" + er.Message.ToString());
      }

    }

    //波特率返回序号
    public int ReturnBaudRateNum(string baudrate)
    {
      // Maps a baud-rate string to its list position and is the inverse of GetBaudRate: "9600"
      // gives 5, and GetBaudRate(5) gives 9600. Any other string gives -1.
      switch (baudrate)
      {
        case "115200":
          return 0;
        case "57600":
          return 1;
        case "38400":
          return 2;
        case "19200":
          return 3;
        case "14400":  //(4)
          return 4;
        case "9600":  //(5)
          return 5;
        case "4800":  //(6)
          return 6;
        case "2400":  //(7)
          return 7;
        case "1200":  //(8)
          return 8;
        default:
          return -1;
      }
    }

    //波特率序号返回
    public int GetBaudRate(int num)
    {
      // Position 0 is the fastest rate and 8 the slowest. Values outside 0..8 give -1.
      switch (num)
      {
        case 0:
          return 115200;
        case 1:
          return 57600;
        case 2:
          return 38400;
        case 3:
          return 19200;
        case 4:  //(4)
          return 14400;
        case 5:  //(5)
          return 9600;
        case 6:  //(6)
          return 4800;
        case 7:  //(7)
          return 2400;
        case 8:  //(8)
          return 1200;
        default:
          return -1;
      }
    }


    // 按下CTRL + Enter后，发送输入框中的数据
    private void textBox_comsend_KeyUp(object sender, KeyEventArgs e)
    {
      try
      {
        // This fires on key release, so the Enter has already been typed into the box. Both the
        // sent string and the box text are stripped of that trailing CR LF.
        if (e.KeyData == (Keys.Control | Keys.Enter))
        {
          string str = GetTextBoxText(textBox_comsend);
          if (str.EndsWith("\r\n")) str = str.Substring(0, str.Length - 2);
          // Clearing waitReturn lets serialPort1_DataReceived echo the device's reply to the log.
          waitReturn = false;                               //强制停止等待返回数据

          if (!isSerialPortOpen)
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

            // The text is taken as UTF-8 and converted to GB2312 bytes, so Chinese characters go
            // out in that code page.
            Encoding u8 = Encoding.GetEncoding("GB2312");
            byte[] buf;
            // addNewLine appends CR LF after the stripped text, so the device sees exactly one
            // line ending.
            if (addNewLine)
            {
              buf = Encoding.Convert(Encoding.UTF8, u8, Encoding.UTF8.GetBytes(str + "\r\n"));
            }
            else
            {
              buf = Encoding.Convert(Encoding.UTF8, u8, Encoding.UTF8.GetBytes(str));

            }

            serialPort1.Write(buf, 0, buf.Length);
            if (needDataSource)
            {
              Printf("\r\nTx->" + GetTextBoxText(textBox_comsend), SystemColors.WindowText);                   //对输入发消息 加发送标记
            }
            else
            {
              Printf(GetTextBoxText(textBox_comsend), SystemColors.WindowText);                   //对输入发消息
            }

          }

          textBox_comsend.BeginInvoke(new Action(() =>
          {
            // Removes the last two characters (the CR LF that Enter put into the box), then moves
            // the caret to the end.
            textBox_comsend.Text = textBox_comsend.Text.Remove(textBox_comsend.Text.Length - 2);
            textBox_comsend.Focus();
            textBox_comsend.Select(textBox_comsend.TextLength, 0);
            textBox_comsend.ScrollToCaret();
          }));
        }
      }
      catch (System.Exception er)
      {
        Printf("\r\n ButtonSendClick" + er.Message.ToString());
      }
    }

    //发送Hex数据
    private void ButtonSendHexDataKey(string str)
    {
      try
      {
        Encoding u8 = Encoding.GetEncoding("GB2312");

        // Spaces are dropped, so "01 03 00 00" and "01030000" send the same bytes.
        string s = str.Replace(" ", "");
        if (s.EndsWith("\r\n")) s = s.Substring(0, s.Length - 2);
        byte[] buf = Encoding.Convert(Encoding.UTF8, u8, Encoding.UTF8.GetBytes(s));

        // 判断输入字符串合法性
        if (buf.Length % 2 != 0)
        {
          Printf("请输入偶数位16进制字符！\r\n");
          return;
        }

        for (int i = 0; i < buf.Length; i++)
        {
          // Accepted byte values are 48–57, 65–70 and 97–102, i.e. '0'–'9', 'A'–'F' and 'a'–'f'.
          // Anything else stops the send with the same message as an odd length.
          if ((buf[i] < 48 || buf[i] > 57) && (buf[i] < 65 || buf[i] > 70) && (buf[i] < 97 || buf[i] > 102))
          {
            Printf("请输入偶数位16进制字符！\r\n");
            return;
          }
        }

        // newBuf is what goes on the wire and into the CRC. It is produced from the validated text
        // by MyConvert.StringToHex.
        byte[] newBuf = MyConvert.StringToHex(buf, buf.Length);

        if (needCrc16Check)
        {
          int crc = MyConvert.Crc16(newBuf, newBuf.Length);
          int length = newBuf.Length + 2;
          byte[] sendBuf = new byte[length];
          newBuf.CopyTo(sendBuf, 0);
          // The CRC is appended low byte first, so a CRC of 0x1234 adds 34 and then 12.
          sendBuf[length - 2] = (byte)(crc & 0xff);
          sendBuf[length - 1] = (byte)(crc >> 8);

          //加crc16校验后，发送的指令
          serialPort1.Write(sendBuf, 0, sendBuf.Length);
          // The dump shows exactly the bytes written, CRC included.
          Printf("\r\n<-Tx:", SystemColors.WindowText);
          for (int i = 0; i < sendBuf.Length; i++)
          {
            Printf(sendBuf[i].ToString("X2") + " ", SystemColors.WindowText);
          }
          Printf("\r\n", SystemColors.WindowText);
        }
        else
        {
          serialPort1.Write(newBuf, 0, newBuf.Length);
          Printf("\r\n<-Tx:", SystemColors.WindowText);
          for (int i = 0; i < newBuf.Length; i++)
          {
            Printf(newBuf[i].ToString("X2") + " ", SystemColors.WindowText);
          }
          Printf("\r\n", SystemColors.WindowText);
        }
      }
      catch (System.Exception er)
      {
        Printf("\r\nButtonSendHexData" + er.Message.ToString());
      }
    }

    //获取DeviceID（已完成）
    private void GetDeviceID()
    {
      // Each call starts a new thread, so the serial exchange and its waits do not block the UI.
      Thread myThread = new Thread(GetDeviceIdFunction);
      myThread.Start();
    }

    //获取DeviceID主函数
    private void GetDeviceIdFunction()
    {
      try
      {
        // Returns quietly while isThreadAlive is set by a log read or an import. This worker never
        // sets the flag itself.
        if (isThreadAlive)
        {
          return;
        }

        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }

        // The reply is read from strComRecv only after AtCmdIsOK has seen "OK" within 2000 ms.
        SerialPortWrite("AT+DEVICEID?", true);                       //发送测试代码
        if (!AtCmdIsOK("OK", 2000))                                  //查询响应代码
        {
          Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
          return;
        }

        // Captures the text between the quotes after "+DEVICEID: ". The greedy .* runs to the last
        // quote on that line that is followed by CR.
        regex = new Regex("\\+DEVICEID: \\\"(.*)\\\"\r");
        match = regex.Match(this.strComRecv);
        if (match.Groups.Count == 2)
        {
          pFunction.DeviceID = match.Groups[1].ToString();
        }
        else
        {
          Printf("\r\n 读取 DEVICEID 参数 错误\r\n");
        }

        // RefreshControl runs whether or not the value was captured, so after a failed parse the
        // control shows whatever pFunction already held.
        this.pUControl.RefreshControl(pFunction);
      }
      catch (System.Exception ex)
      {
        Printf("\r\n 读取 DEVICEID error " + ex.Message.ToString());
      }
    }


    //获取IMEI
    private void GetIMEI()
    {
      Thread myThread = new Thread(GetIMEIFunction);
      myThread.Start();
    }

    //IMEI 主函数 （已完成）
    private void GetIMEIFunction()
    {
      try
      {
        if (isThreadAlive)
        {
          return;
        }

        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }

        SerialPortWrite("AT+GSN?", true);                       //发送测试代码
        if (!AtCmdIsOK("OK", 2000))                              //查询响应代码
        {
          Printf("\r\n 读取 IMEI 参数 错误\r\n");
          return;
        }
        // Takes the first run of digits directly before a CR LF anywhere in strComRecv. A parse
        // failure is added to strError instead of being printed.
        regex = new Regex("(\\d+)\\r\\n");
        match = regex.Match(strComRecv);
        if (match.Groups.Count == 2)
        {
          pFunction.TxtIMEI = match.Groups[1].ToString();
        }
        else
        {
          strError += "\r\n 读取 IMEI 参数 错误\r\n";
        }
        this.pUControl.RefreshControl(pFunction);

      }
      catch (System.Exception ex)
      {
        Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
      }
    }

    //获取ICCID
    private void GetICCID()
    {
      Thread myThread = new Thread(GetICCIDFunction);
      myThread.Start();
    }

    //获取ICCID主函数
    private void GetICCIDFunction()
    {
      try
      {
        if (isThreadAlive)
        {
          return;
        }

        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }

        SerialPortWrite("AT+ICCID?", true);                       //发送测试代码
        if (!AtCmdIsOK("OK", 2000))                               //查询响应代码
        {
          Printf("\r\n 读取 ICCID 参数 错误\r\n");
          return;
        }
        regex = new Regex("\\+ICCID: (.*)\\r\\n");
        match = regex.Match(strComRecv);
        if (match.Groups.Count == 2)
        {
          pFunction.TxtICCID = match.Groups[1].ToString();
        }
        else
        {
          Printf("\r\n 读取 ICCID 参数 错误\r\n");
        }
        this.pUControl.RefreshControl(pFunction);

      }
      catch (System.Exception ex)
      {
        Printf("\r\n 读取 ICCID error " + ex.Message.ToString());
      }
    }

    //获取IMSI
    private void GetIMSI()
    {
      Thread myThread = new Thread(GetIMSIFunction);
      myThread.Start();
    }

    //IMSI 主函数
    private void GetIMSIFunction()
    {
      try
      {
        if (isThreadAlive)
        {
          return;
        }


        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }
        SerialPortWrite("AT+IMSI?", true);                       //发送测试代码
        if (!AtCmdIsOK("OK", 2000))                              //查询响应代码
        {
          Printf("\r\n 读取 IMSI 参数 错误\r\n");
          return;
        }
        regex = new Regex("\\+IMSI: (.*)\\r\\n");
        match = regex.Match(strComRecv);
        if (match.Groups.Count == 2)
        {
          pFunction.TxtIMSI = match.Groups[1].ToString();
        }
        else
        {
          Printf("\r\n 读取 IMSI 参数 错误\r\n");
        }
        this.pUControl.RefreshControl(pFunction);
      }
      catch (System.Exception ex)
      {
        Printf("\r\n 读取 IMEI error " + ex.Message.ToString());
      }
    }

    //获取CSQ
    private void GetCSQ()
    {
      Thread myThread = new Thread(GetCSQFunction);
      myThread.Start();
    }

    // CSQ 主函数 
    private void GetCSQFunction()
    {
      try
      {
        if (isThreadAlive)
        {
          return;
        }

        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }
        SerialPortWrite("AT+CSQ?", true);                                //发送测试代码
        // Unlike the other queries, this wait uses waitTime rather than a fixed 2000 ms.
        if (!AtCmdIsOK("OK", waitTime))                                  //查询响应代码
        {
          Printf("\r\n 读取 CSQ 参数 错误\r\n");
          return;
        }
        // Only replies whose second field is 99 match. For example, "+CSQ: 23,99\r\n" yields "23".
        regex = new Regex("\\+CSQ: (\\d+),99\\r\\n");
        match = regex.Match(strComRecv);
        if (match.Groups.Count == 2)
        {
          pFunction.TxtCSQ = match.Groups[1].ToString();
        }
        else
        {
          Printf("\r\n 读取 CSQ 参数 错误\r\n");
        }
        this.pUControl.RefreshControl(pFunction);
      }
      catch (System.Exception ex)
      {
        Printf("\r\n 读取 CSQ error " + ex.Message.ToString());
      }
    }

    //获取版本信息
    private void GetVersion()
    {
      // eventThreadAlive is set before the thread starts and cleared in GetVersionFunction's
      // finally, so a request made while one is running is ignored.
      if (eventThreadAlive == true)
      {
        return;
      }
      else
      {
        eventThreadAlive = true;
        Thread myThread = new Thread(GetVersionFunction);
        myThread.Start();
      }
    }

    // 版本信息 主函数 
    private void GetVersionFunction()
    {
      try
      {
        // After AskVersion, both pUControl and dataPoint1 are refreshed, so dataCollect is redrawn
        // alongside pFunction.
        AskVersion();
        this.pUControl.RefreshControl(pFunction);
        dataPoint1.RefreshControl(dataCollect);
      }
      catch (System.Exception ex)
      {
        Printf("\r\n GetVersionFunction " + ex.Message.ToString());
      }
      finally
      {
        eventThreadAlive = false;
      }
    }

    //反馈日志
    private void button3_Click(object sender, EventArgs e)
    {
      try
      {
        if (isThreadAlive)
        {
          return;
        }

        if (!isSerialPortOpen)
        {
          Printf("未打开串口\r\n");
          return;
        }

        // The flag is raised here and lowered in Systemlog's finally. Meanwhile, the query workers
        // and a second log request return without doing anything.
        isThreadAlive = true;
        myThread = new Thread(Systemlog);
        myThread.Start();
      }
      catch (ThreadAbortException e1)
      {
        Printf("\r\n SYSTEMLOG " + e1.Message.ToString());
      }
    }

    private void Systemlog()
    {
      try
      {
        // strError is emptied so this run starts without messages left from earlier operations.
        strError = "";
        // GointoAT must succeed first; if it fails, the log query is never sent.
        if (!GointoAT())
        {
          Printf("\r\n未能进入配置模式  \r\n请检查串口信息是否设置正确\r\n");
          return;
        }

        string str;

        str = "AT+SYSTEMLOG?";
        SerialPortWrite(str, true);   //发送测试代码
        // The log request gets up to 10000 ms to reach "OK", five times the wait used by the
        // single-value queries.
        if (!AtCmdIsOK("OK", 10000))  //查询响应代码
        {
          Printf("\r\n读取系统日志  失败\r\n");
        }

      }
      catch (System.Exception ex)
      {
        Printf("\r\n SYSTEMLOG " + ex.Message.ToString());
        return;
      }
      finally
      {
        isThreadAlive = false;
      }
    }

    public void printInfo(string str)
    {
      // Off the UI thread, the call re-enters itself through Invoke, which waits until the text
      // has been appended.
      if (this.textBox_comrev.InvokeRequired)                                 //判断有没有通过Control.BeginIvoke异步执行的操作
      {
        PrintInfodelegate DE = new PrintInfodelegate(printInfo);
        this.Invoke(DE, new object[] { str });
      }
      else
      {
        Font aFont1 = new Font(FontFamily.GenericMonospace, 11, FontStyle.Bold);//当前的字体
        int aPosition1 = textBox_comrev.Text.Length;
        textBox_comrev.AppendText(str);
        // The appended range is selected so the color and font set below apply only to this
        // message.
        textBox_comrev.Select(aPosition1, str.Length);
        Color aColor = Color.DarkGray;
        // Keywords are tested in order, so text containing both 成功 (success) and 错误 (error) turns
        // green. Red covers failure, exception and error; orange covers warning and hint. Anything
        // else stays dark gray and drops to 9 pt.
        if (str.Contains("成功"))
          aColor = Color.Green;
        else if (str.Contains("失败") || str.Contains("异常") || str.Contains("错误"))
          aColor = Color.Red;
        else if (str.Contains("警告") || str.Contains("提示"))
          aColor = Color.Orange;
        else
          aFont1 = new Font(FontFamily.GenericMonospace, 9, FontStyle.Bold);

        textBox_comrev.SelectionColor = aColor;
        textBox_comrev.Select(aPosition1, str.Length);
        textBox_comrev.SelectionFont = aFont1;
        textBox_comrev.Update();
      }
    }

    private void label2_Click(object sender, EventArgs e)          //导入配置参数
    {
      // isThreadAlive is set before the thread starts, so a second click or a query worker sees
      // the import as in progress.
      if (isThreadAlive)
      {
        return;
      }

      //启动数据处理线程
      isThreadAlive = true;


      //启动处理线程
      thdTrigger = new Thread(ImportParmeterHandle);
      thdTrigger.Start();      //启动线程
    }

    //处理线程
    private void ImportParmeterHandle()
    {
      try
      {
        // The dialog and file work are posted to the UI thread with BeginInvoke, because
        // OpenFileDialog needs an STA thread. This worker only queues that work and then clears
        // isThreadAlive in its finally.
        this.BeginInvoke(new Action(() =>
        {
          // At most 50000 bytes are read; the unused part of the buffer stays zero and is trimmed
          // after decoding.
          byte[] buf = new byte[50000];
          string fName = "";
          OpenFileDialog dialog = new OpenFileDialog();
          if (dialog.ShowDialog() == DialogResult.OK)
          {
            fName = dialog.FileName;

            FileStream aFS = null;
            try
            {
              // FileShare.ReadWrite allows the file to be opened while another program still has
              // it open for writing.
              aFS = new FileStream(fName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
              aFS.Seek(0, SeekOrigin.Begin);
              // A single Read takes at most 50000 bytes, so a longer file is cut off at that
              // length.
              aFS.Read(buf, 0, 50000);
            }
            catch (Exception er)
            {
              printInfo("\r\n" + er.ToString() + "\r\n");
              MessageBox.Show("导入失败！");
              return;
            }
            finally
            {
              if (aFS != null) aFS.Close();
            }

            // The bytes are decoded with the system default code page before
            // ConvertStringToControl parses them. A false result from it is reported as a failed
            // import.
            if (!ConvertStringToControl(Encoding.Default.GetString(buf).TrimEnd('\0')))
            {
              MessageBox.Show("导入失败！");
              return;
            }
            MessageBox.Show("导入成功！");
            return;
          }
          // Reached when the dialog is cancelled, which is also reported as a failed import.
          MessageBox.Show("导入失败！");
        }));



      }
      catch (Exception ex)
      {
        isThreadAlive = false;
        printInfo("\r\n" + ex.ToString() + "\r\n");
      }
      finally
      {
        isThreadAlive = false;
      }
    }
  }
}
