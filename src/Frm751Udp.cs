/*
 * Drives the device search, device selection and help prompts of a UDP configuration window, as
 * one part of a partial form class. A search starts a low-priority worker thread that sends
 * "at+tas", waits about two seconds while moving the progress bar, checks for an "OK" reply, then
 * runs UpdateEqumentList on the UI thread to parse the received text into the EuqipmentList rows
 * and the parallel userEquipArry. Double-clicking a row starts a second worker that tries to put
 * the selected device into configuration mode. The shared flags isThreadAlive and
 * HavingSerchEquipment keep search, mode entry, help and export from overlapping, and each worker
 * clears them in a finally block. Most other handlers either set StaticGobalVariable.PromptIndex
 * and open a modal PromptWindows_751, swap hover images according to those flags, or write log or
 * parameter text to a file.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm751Udp : CCWin.CCSkinMain
    {
        /// <summary>
        /// Every prompt handler here follows the same pattern. It writes a number into the static
        /// StaticGobalVariable.PromptIndex, then builds and modally shows a PromptWindows_751. The
        /// index stays set after the dialog closes until another handler overwrites it. For the
        /// LabelNN handlers the index is the label number minus 53, so Label60 gives 7 and Label89
        /// gives 36.
        /// </summary>
        private void Label60_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 7;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label61_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 8;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label62_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 9;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label63_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 10;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label64_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 11;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label65_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 12;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label66_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 13;
            // Indexes 13, 14 and 15 use the constructor overload that takes a string, and all
            // three pass the same string.
            PromptWindows_751 prompt = new PromptWindows_751("https://docs.example/lan-udp/MAC_DNS_DHCP.pdf");
            prompt.ShowDialog();
        }

        private void Label67_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 14;
            PromptWindows_751 prompt = new PromptWindows_751("https://docs.example/lan-udp/MAC_DNS_DHCP.pdf");
            prompt.ShowDialog();
        }

        private void Label68_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 15;
            PromptWindows_751 prompt = new PromptWindows_751("https://docs.example/lan-udp/MAC_DNS_DHCP.pdf");
            prompt.ShowDialog();
        }

        /// <summary>
        /// Picture-box handlers do not follow the label numbering. Here pictureBox23 maps to index
        /// 0, and pictureBox63 down to pictureBox60 map to 41 up to 44.
        /// </summary>
        private void pictureBox23_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 0;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox63_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 41;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox62_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 42;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox61_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 43;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox60_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 44;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox17_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 45;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox55_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 46;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label69_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 16;
            // Index 16 passes a different string from the one used for indexes 13 to 15.
            PromptWindows_751 prompt = new PromptWindows_751("https://docs.example/lan-udp/ModbusRTU转ModbusTCP.pdf");
            prompt.ShowDialog();
        }

        private void Label71_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 18;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label72_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 19;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label73_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 20;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label75_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 22;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label76_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 23;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label77_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 24;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label78_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 25;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label79_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 26;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        /// <summary>
        /// Reuses index 26, so this picture box opens the same prompt as Label79.
        /// </summary>
        private void pictureBox58_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 26;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label80_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 27;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label81_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 28;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label82_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 29;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        /// <summary>
        /// Reuses index 25, the same prompt as Label78.
        /// </summary>
        private void pictureBox59_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 25;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label83_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 30;
            // Index 30 is another handler that passes a string to the constructor.
            PromptWindows_751 prompt = new PromptWindows_751("https://docs.example/lan-udp/DTU寄存器轮询.pdf");
            prompt.ShowDialog();
        }

        private void Label84_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 31;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label86_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 33;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label87_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 34;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label88_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 35;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void Label89_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        /// <summary>
        /// pictureBox39, 38, 37, 30, 54 and 40 all reuse index 36, so they open the same prompt as
        /// Label89.
        /// </summary>
        private void pictureBox39_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox38_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox37_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox30_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox54_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox40_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 36;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox41_Click(object sender, EventArgs e)
        {
            StaticGobalVariable.PromptIndex = 37;
            PromptWindows_751 prompt = new PromptWindows_751();
            prompt.ShowDialog();
        }

        private void pictureBox42_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a search. Both flags are set to true before the worker is started, so a second
        /// click on the button takes the stop branch of SearchEquipment_button_Click. The list is
        /// cleared through a synchronous Invoke before Start. This is needed because
        /// UpdateEqumentList adds rows and then addresses them as Items[index] from 0, which only
        /// lines up when the list begins empty.
        /// </summary>
        private void SearchEquipment()
        {
            try
            {
                isThreadAlive = true;
                HavingSerchEquipment = true;
                LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.停止_01);
                threadFindEquipment = new Thread(new ThreadStart(FindEquipment));
                threadFindEquipment.Priority = ThreadPriority.Lowest;
                EuqipmentList.Invoke(new SpecialDelegate(EuqipmentListClearfunction));
                threadFindEquipment.Start();
                LoadLabelText(Log2, "设备搜索中......");
            }
            catch (Exception)
            {
            }
        }

        private void SearchEquipment_button_Click(object sender, EventArgs e)
        {
            SearchEquipment_button_Click();
        }

        /// <summary>
        /// The two flags act as a small state machine. When both are false a search starts, and
        /// when both are true the running search is stopped. Any mixed state does nothing. One
        /// mixed case is isThreadAlive set by the double-click worker while HavingSerchEquipment is
        /// false, so a search cannot start while configuration-mode entry is running.
        /// </summary>
        private void SearchEquipment_button_Click()
        {
            try
            {
                if (!HavingSerchEquipment && !isThreadAlive)
                {
                    SearchEquipment();
                }
                else if (isThreadAlive && HavingSerchEquipment)
                {
                    // The stop path resets the progress bar and the device count to 0, clears both
                    // flags and restores the search image, so the next click can start again.
                    threadFindEquipment.Abort();
                    ReviseProgressBarValue(0);
                    LoadLabelText(label21, "在线设备总数:0");
                    isThreadAlive = false;
                    HavingSerchEquipment = false;
                    LoadLabelText(Log2, "设备搜索停止");
                    LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.搜索2_01);
                }
            }
            catch (Exception ex)
            {
                // If stopping or starting throws, both flags are still cleared and the button is
                // put back to its idle image. This keeps the button from being stuck in the stop
                // state.
                isThreadAlive = false;
                HavingSerchEquipment = false;
                LoadLabelText(Log2, "");
                LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.搜索3_01);
                Printf("\r\n SearchEquipment_button_Click" + ex.Message + "\r\n");
            }
        }

        /// <summary>
        /// Parses the search reply in strComRecv into list rows and userEquipArry entries. It is
        /// run on the UI thread through BeginInvoke and EndInvoke from FindEquipment. BeginUpdate
        /// and EndUpdate hold off redrawing while rows are added. Column order on each row is 0 for
        /// IP, 1 for name, 2 for MAC and 3 for version.
        /// </summary>
        private void UpdateEqumentList()
        {
            try
            {
                EuqipmentList.BeginUpdate();
                Match match;
                Regex regex;
                // The "at+tas" echo is removed and the text is cut at every "OK". Only chunks that
                // contain both "EquipmentIP" and "ENCRYPT" are kept, and identical chunks are
                // merged. For example, a reply of A OK B OK A OK, where A and B are device blocks,
                // gives two records, so number becomes 2.
                string received = strComRecv.Replace("at+tas", "");
                string[] separators = new string[] { "OK" };
                string[] records = received.Split(separators, StringSplitOptions.RemoveEmptyEntries)
                    .Where(item => item.Contains("EquipmentIP") && item.Contains("ENCRYPT"))
                    .Distinct()
                    .ToArray();
                // number is the count of filtered records. FindEquipment reads it after this
                // method returns, and DisplayEquipmentMark uses it as the upper bound for row
                // indexes. userEquipArry gets one fresh UserEquip per record.
                number = records.Length;
                userEquipArry = new UserEquip[number];
                for (int i = 0; i < number; i++)
                {
                    userEquipArry[i] = new UserEquip();
                }
                EuqipmentList.Columns[0].Width = 120;
                EuqipmentList.Columns[1].Width = 99;
                EuqipmentList.Columns[2].Width = 95;
                EuqipmentList.Columns[3].Width = 69;
                int index = 0;
                foreach (string record in records)
                {
                    // The MAC is six hex pairs joined by dashes and followed by CRLF. The pairs
                    // are concatenated without dashes. For example,
                    // "+EquipmentMAC:AA-BB-CC-DD-EE-FF\r\n" gives mac "AABBCCDDEEFF" and cmdStr
                    // "+MAC:AABBCCDDEEFF".
                    regex = new Regex("\\+EquipmentMAC:([0-9a-fA-F]{2})-([0-9a-fA-F]{2})-([0-9a-fA-F]{2})-([0-9a-fA-F]{2})-([0-9a-fA-F]{2})-([0-9a-fA-F]{2})\\\r\\\n");
                    match = regex.Match(record);
                    if (match.Groups.Count != 7)
                    {
                        continue;
                    }
                    // Three empty subitems are added so that SubItems indexes 1 to 3 exist before
                    // they are written below. Index 0 is the item's own text. The row is added
                    // first and then addressed as Items[index].
                    ListViewItem item = new ListViewItem();
                    item.ImageIndex = 1;
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    item.SubItems.Add("");
                    EuqipmentList.Items.Add(item);
                    string mac = match.Groups[1].Value + match.Groups[2].Value + match.Groups[3].Value + match.Groups[4].Value + match.Groups[5].Value + match.Groups[6].Value;
                    userEquipArry[index].mac = mac;
                    userEquipArry[index].cmdStr = "+MAC:" + userEquipArry[index].mac;
                    EuqipmentList.Items[index].SubItems[2].Text = mac;

                    // The ENCRYPT field is a single digit. A value of 1 marks the entry as needing
                    // a secret and shows image 4, and any other digit shows image 1. picState
                    // stores the chosen image index alongside the entry.
                    regex = new Regex("\\+ENCRYPT:(\\d)");
                    match = regex.Match(record);
                    if (match.Groups.Count == 2)
                    {
                        bool encrypted = Convert.ToInt32(match.Groups[1].Value) == 1;
                        userEquipArry[index].isNeedSecret = encrypted;
                        EuqipmentList.Items[index].ImageIndex = encrypted ? 4 : 1;
                        userEquipArry[index].picState = EuqipmentList.Items[index].ImageIndex;
                    }
                    else
                    {
                        userEquipArry[index].isNeedSecret = false;
                        userEquipArry[index].picState = 1;
                        EuqipmentList.Items[index].ImageIndex = 1;
                    }

                    // Captures everything between "+EquipmentIP:" and the CRLF that comes just
                    // before "+EquipmentVersion:". The value is stored unchanged as the entry's ip
                    // and shown in column 0.
                    regex = new Regex("\\+EquipmentIP:(.*)\\r\\n\\+EquipmentVersion:");
                    match = regex.Match(record);
                    if (match.Groups.Count == 2)
                    {
                        userEquipArry[index].ip = match.Groups[1].Value;
                        EuqipmentList.Items[index].SubItems[0].Text = match.Groups[1].Value;
                    }

                    // The first version format is "+CGMR:name_Vx_Dy". Only the text after "_D" is
                    // kept as the version, and the "_V" part is dropped. For example,
                    // "ABC_V1.2_D0815" gives name "ABC" and version "0815". Because of the greedy
                    // captures, a name that itself contains "_V" or "_D" splits at the last match.
                    regex = new Regex("\\+EquipmentVersion:\\\r\\\n\\+CGMR:(.*)_V(.*)_D(.*)\\\r\\\n");
                    match = regex.Match(record);
                    if (match.Success)
                    {
                        string name = match.Groups[1].Value;
                        userEquipArry[index].name = name;
                        // The list shows at most 13 characters of the name, but the full name is
                        // stored in userEquipArry.
                        EuqipmentList.Items[index].SubItems[1].Text = name.Length > 13 ? name.Substring(0, 13) : name;
                        userEquipArry[index].version = match.Groups[3].Value;
                        EuqipmentList.Items[index].SubItems[3].Text = match.Groups[3].Value;
                    }
                    else
                    {
                        // Fallback for replies that have no "_V" part. For example, "ABC_D0815"
                        // gives name "ABC" and version "0815".
                        regex = new Regex("\\+EquipmentVersion:\\\r\\\n\\+CGMR:(.*)_D(.*)\\\r\\\n");
                        match = regex.Match(record);
                        if (match.Groups.Count == 3)
                        {
                            string name = match.Groups[1].Value;
                            userEquipArry[index].name = name;
                            userEquipArry[index].version = match.Groups[2].Value;
                            EuqipmentList.Items[index].SubItems[1].Text = name.Length > 13 ? name.Substring(0, 13) : name;
                            EuqipmentList.Items[index].SubItems[3].Text = match.Groups[2].Value;
                        }
                    }
                    index++;
                }
                EuqipmentList.View = View.Details;
                EuqipmentList.EndUpdate();
            }
            catch (Exception ex)
            {
                Printf("\r\n UpdateEqumentList" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on the search worker thread. It sends "at+tas" and then waits in four steps of up
        /// to 500 ms each while moving the progress bar from 10 to 70. After that it asks AtCmdIsOK
        /// for an "OK" within 550 ms. A found count or a failure message is reported, and the
        /// finally block always returns the form to its idle search state.
        /// </summary>
        private void FindEquipment()
        {
            string message = "";
            try
            {
                try
                {
                    ReviseProgressBarValue(10);
                    strcmd = "at+tas";
                    SendHandle(strcmd, false);
                    // Join(500) on the thread field th blocks this worker for up to 500 ms. It
                    // returns earlier only if th has ended, so replies have time to arrive in
                    // strComRecv.
                    th.Join(500);
                    ReviseProgressBarValue(30);
                    Printf("\r\n【设备搜索中...】\r\n");
                    th.Join(500);
                    ReviseProgressBarValue(40);
                    Printf("\r\n【设备搜索中...】\r\n");
                    th.Join(500);
                    ReviseProgressBarValue(50);
                    Printf("\r\n【设备搜索中...】\r\n");
                    th.Join(500);
                    ReviseProgressBarValue(70);
                    if (AtCmdIsOK("OK", 550))
                    {
                        // BeginInvoke followed at once by EndInvoke makes the worker wait until
                        // parsing has finished on the UI thread, so number is current when it is
                        // read next.
                        IAsyncResult updateResult = EuqipmentList.BeginInvoke(new SpecialDelegate(UpdateEqumentList));
                        EuqipmentList.EndInvoke(updateResult);
                        // With exactly one device found, CommandstrHead is set to "+MAC:" plus
                        // that row's MAC from column 2, without the user having to pick a row.
                        if (number == 1)
                        {
                            CommandstrHead = "+MAC:";
                            CommandstrHead += GetListViewSubItemsText(EuqipmentList, 0, 2).Trim().Replace("-", "");
                        }
                        ReviseProgressBarValue(100);
                        LoadLabelText(label21, "在线设备总数:" + number.ToString());
                        message = "\r\n【已发现" + number.ToString() + "台设备】";
                        Printf(message);
                    }
                    else
                    {
                        // On no "OK" reply the count shows 0 and DisplayWhyCannotSearchEquipment
                        // reports the cause. The message is set in strError here and printed in
                        // the finally block below.
                        LoadLabelText(label21, "在线设备总数:0");
                        DisplayWhyCannotSearchEquipment();
                        strError = "\r\n未能发现设备\r\n";
                    }
                }
                catch (Exception ex)
                {
                    Printf("\r\n" + ex.ToString() + "\r\n");
                }
            }
            finally
            {
                // Runs after success, failure or exception. It clears both flags so the search
                // button starts a new search again, and prints and empties strError so the message
                // appears only once.
                isThreadAlive = false;
                HavingSerchEquipment = false;
                LoadLabelText(Log2, "设备搜索完成");
                LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.搜索3_01);
                if (strError != "")
                {
                    Printf(strError + "\r\n");
                    strError = "";
                }
            }
        }

        /// <summary>
        /// Double-click is ignored while any worker holds isThreadAlive. The flag is set before the
        /// thread starts, and the inner catch clears it if creating or starting the thread throws,
        /// so the form does not stay locked.
        /// </summary>
        private void EuqipmentList_MouseDoubleClick_1(object sender, MouseEventArgs e)
        {
            try
            {
                try
                {
                    if (isThreadAlive)
                    {
                        return;
                    }
                    isThreadAlive = true;
                    MyThread = new Thread(new ThreadStart(DoubleClickGoIntoAtMode));
                    MyThread.Start();
                }
                catch (Exception ex)
                {
                    Printf("\r\n EuqipmentList_MMoveDoubleClick" + ex.Message);
                    isThreadAlive = false;
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n EuqipmentList_MouseDoubleClick_1" + ex.Message);
            }
        }

        /// <summary>
        /// Runs on its own thread and acts only when at least one row is selected.
        /// GoATModeFunction(0) performs the mode switch. On failure it shows a top-most prompt at
        /// the form's position with StateIndex 3. On success it refreshes the list through the UI
        /// thread if EquipmentListHadDisplay is set. The finally block always releases
        /// isThreadAlive, even when nothing was selected.
        /// </summary>
        private void DoubleClickGoIntoAtMode()
        {
            try
            {
                if (GetListViewSelectedItemsCount(EuqipmentList) > 0)
                {
                    ReviseProgressBarValue(30);
                    // ReviseProgressBarValue also has a bool overload, used here and below next to
                    // the int overload that sets the value.
                    ReviseProgressBarValue(true);
                    LoadLabelText(Log2, "进入配置状态");
                    if (!GoATModeFunction(0))
                    {
                        ReviseProgressBarValue(false);
                        LoadLabelText(Log2, "进入配置状态 失败");
                        strError = "\r\n【进入配置状态  失败】\r\n";
                        StaticGobalVariable.StateIndex = 3;
                        PromptWindows_751 prompt = new PromptWindows_751("进入配置状态失败请重新搜索设备!", "123");
                        prompt.TopMost = true;
                        prompt.StartPosition = FormStartPosition.Manual;
                        prompt.Location = this.Location;
                        prompt.ShowDialog();
                    }
                    else
                    {
                        ReviseProgressBarValue(true);
                        ReviseProgressBarValue(100);
                        Printf("\r\n【进入配置状态 成功】\r\n");
                        LoadLabelText(Log2, "进入配置状态 成功");
                        if (EquipmentListHadDisplay)
                        {
                            IAsyncResult displayResult = EuqipmentList.BeginInvoke(new SpecialDelegate(EquipmentListViewDisplayFunction));
                            EuqipmentList.EndInvoke(displayResult);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n DoubleClickGoIntoAtMode" + ex.Message);
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Hover images follow the search state: one of two stop images while HavingSerchEquipment
        /// is true, otherwise one of the search images. The leave image for the idle state is the
        /// same one that FindEquipment's finally block sets.
        /// </summary>
        private void SearchEquipment_button_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (HavingSerchEquipment)
                {
                    LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.停止1_01);
                }
                else
                {
                    LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.搜索2_01);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SearchEquipment_button_MouseEnter" + ex.Message);
            }
        }

        private void SearchEquipment_button_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (HavingSerchEquipment)
                {
                    LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.停止_01);
                }
                else
                {
                    LoadPictureBoxImage(SearchEquipment_button, Properties.Resources.搜索3_01);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SearchEquipment_button_MouseLeave" + ex.Message);
            }
        }

        private void ReadAllInformation_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(ReadAllInformation, Properties.Resources._1_05);
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadAllInformateion_MoverEnter" + ex.Message);
            }
        }

        private void ReadAllInformation_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(ReadAllInformation, Properties.Resources.读取1123);
            }
            catch (Exception ex)
            {
                Printf("\r\n ReadAllInformateion_MoverEnter" + ex.Message);
            }
        }

        /// <summary>
        /// Same hover pattern, keyed on HavingSetParmeter instead of the search flag.
        /// </summary>
        private void SetInformation_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (HavingSetParmeter)
                {
                    LoadPictureBoxImage(SetInformation, Properties.Resources.停止配置2);
                }
                else
                {
                    LoadPictureBoxImage(SetInformation, Properties.Resources.配置参数焦点);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SetInformation_MouseEnter" + ex.Message);
            }
        }

        private void SetInformation_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (HavingSetParmeter)
                {
                    LoadPictureBoxImage(SetInformation, Properties.Resources.停止配置1);
                }
                else
                {
                    LoadPictureBoxImage(SetInformation, Properties.Resources.配置参数);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SetInformation_MouseEnter" + ex.Message);
            }
        }

        /// <summary>
        /// Picks between two image pairs according to MoreInformationPanle_visible. The enter and
        /// leave handlers must stay in step with each other for each state.
        /// </summary>
        private void DisplayAllParmeter_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                if (MoreInformationPanle_visible)
                {
                    LoadPictureBoxImage(DisplayAllParmeter, Properties.Resources.收缩参数焦点1);
                }
                else
                {
                    LoadPictureBoxImage(DisplayAllParmeter, Properties.Resources.展开参数焦点);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SetInformation_MouseEnter" + ex.Message);
            }
        }

        private void DisplayAllParmeter_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                if (MoreInformationPanle_visible)
                {
                    LoadPictureBoxImage(DisplayAllParmeter, Properties.Resources.收缩3);
                }
                else
                {
                    LoadPictureBoxImage(DisplayAllParmeter, Properties.Resources.展开参数);
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n SetInformation_MouseEnter" + ex.Message);
            }
        }

        private void MoreHelpButton_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(MoreHelpButton, Properties.Resources.使用帮助焦点);
            }
            catch (Exception ex)
            {
                Printf("\r\n MoreHelpButton_MouseEnter" + ex.Message);
            }
        }

        private void MoreHelpButton_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(MoreHelpButton, Properties.Resources.使用帮助02);
            }
            catch (Exception ex)
            {
                Printf("\r\n MoreHelpButton_MouseEnter" + ex.Message);
            }
        }

        private void Button5_MouseEnter(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(PicStore, Properties.Resources.淘宝店铺焦点);
            }
            catch (Exception ex)
            {
                Printf("\r\n Button5_MouseEnter" + ex.Message);
            }
        }

        private void Button5_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                LoadPictureBoxImage(PicStore, Properties.Resources.淘宝店铺02);
            }
            catch (Exception ex)
            {
                Printf("\r\n Button5_MouseEnter" + ex.Message);
            }
        }

        /// <summary>
        /// Process.Start with a web address opens it in the system's default handler. Any failure
        /// is only logged to the output.
        /// </summary>
        private void Button5_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("https://store.example/");
            }
            catch (Exception ex)
            {
                Printf("\r\n Button5_Click" + ex.Message);
            }
        }

        /// <summary>
        /// Help is refused while a worker holds isThreadAlive. Form2_751 is shown modally, so this
        /// handler blocks until it closes.
        /// </summary>
        private void MoreHelpButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive) return;
                Form2_751 helpForm = new Form2_751();
                helpForm.ShowDialog();
            }
            catch
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Hides the register, Modbus and log panels and shows only BasicPanel.
        /// </summary>
        private void DisabledAllButton()
        {
            LoadPanelVisiable(RegisterPanel, false);
            LoadPanelVisiable(Modbuspanel, false);
            LoadPanelVisiable(LogPanel, false);
            LoadPanelVisiable(BasicPanel, true);
        }

        /// <summary>
        /// Sets a row's status image, ignoring any index at or above number. Rows that need a
        /// secret use images 5 (Right) and 6 (not Right), and other rows use 2 and 0. Together with
        /// images 4 and 1 from parsing, encrypted rows stay within images 4 to 6.
        /// </summary>
        private void DisplayEquipmentMark(int Index, bool Right)
        {
            try
            {
                if (Index < number)
                {
                    if (Right)
                    {
                        LoadListViewItemsImageIndex(EuqipmentList, Index, userEquipArry[Index].isNeedSecret ? 5 : 2);
                    }
                    else
                    {
                        LoadListViewItemsImageIndex(EuqipmentList, Index, userEquipArry[Index].isNeedSecret ? 6 : 0);
                    }
                }
            }
            catch (Exception ex)
            {
                Printf("\r\n DisplayEquipmentMark" + ex.Message);
            }
        }

        /// <summary>
        /// Saves the receive log text to a file. ".txt" is always appended to the chosen name, so
        /// "log.txt" becomes "log.txt.txt", and FileMode.Create replaces any existing file. The
        /// prompt is constructed before PromptIndex and StateIndex are set, and only ShowDialog
        /// comes after them. Index 1 is used for a save and 2 for a cancel.
        /// </summary>
        private void Button4_Click(object sender, EventArgs e)
        {
            try
            {
            PromptWindows_751 prompt = new PromptWindows_751();
            SaveFileDialog dialog = new SaveFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                string fileName = dialog.FileName + ".txt";
                System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                stream.Seek(0L, System.IO.SeekOrigin.Begin);
                // Encoding.Default is the system's default code page on .NET Framework, so the
                // bytes written depend on the machine's settings.
                byte[] data = System.Text.Encoding.Default.GetBytes(textBox_comrev.Text);
                stream.Write(data, 0, data.Length);
                stream.Flush();
                stream.Close();
                StaticGobalVariable.PromptIndex = 1;
                StaticGobalVariable.StateIndex = 1;
                prompt.ShowDialog();
            }
            else
            {
                StaticGobalVariable.PromptIndex = 2;
                StaticGobalVariable.StateIndex = 1;
                prompt.ShowDialog();
            }
            }
            catch (Exception ex)
            {
                Printf("\r\n Button4_Click" + ex.Message);
            }
        }

        /// <summary>
        /// Writes the text from ConvertControlToString to a file, using the same naming and
        /// overwrite rules as Button4_Click. Index 3 is used for a save and 4 for a cancel.
        /// StateIndex goes back to 0 after each prompt, and the finally block releases the
        /// isThreadAlive that Button6_Click set.
        /// </summary>
        private void OutPutParmeterFunction()
        {
            try
            {
                PromptWindows_751 prompt = new PromptWindows_751();
                SaveFileDialog dialog = new SaveFileDialog();
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    string fileName = dialog.FileName + ".txt";
                    System.IO.FileStream stream = new System.IO.FileStream(fileName, System.IO.FileMode.Create);
                    stream.Seek(0L, System.IO.SeekOrigin.Begin);
                    byte[] data = System.Text.Encoding.Default.GetBytes(ConvertControlToString());
                    stream.Write(data, 0, data.Length);
                    stream.Flush();
                    stream.Close();
                    StaticGobalVariable.PromptIndex = 3;
                    StaticGobalVariable.StateIndex = 1;
                    prompt.ShowDialog();
                    StaticGobalVariable.StateIndex = 0;
                    return;
                }
                StaticGobalVariable.PromptIndex = 4;
                StaticGobalVariable.StateIndex = 1;
                prompt.ShowDialog();
                StaticGobalVariable.StateIndex = 0;
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n OutPutParmeterFunction" + ex.Message);
            }
            finally
            {
                isThreadAlive = false;
            }
        }

        /// <summary>
        /// Sets isThreadAlive and then posts OutPutParmeterFunction to the UI thread's message
        /// queue with BeginInvoke, so this handler returns at once. The export runs later on the UI
        /// thread and clears the flag in its own finally block.
        /// </summary>
        private void Button6_Click(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive) return;
                isThreadAlive = true;
                PicExport.BeginInvoke(new SpecialDelegate(OutPutParmeterFunction));
            }
            catch (Exception ex)
            {
                isThreadAlive = false;
                Printf("\r\n Output parameter error" + ex.Message);
            }
        }

        /// <summary>
        /// Same posting pattern for ImportParmeterHandle. Here the flag is cleared only if posting
        /// itself throws.
        /// </summary>
        private void Button7_Click_1(object sender, EventArgs e)
        {
            try
            {
                if (isThreadAlive) return;
                isThreadAlive = true;
                pictureBox53.BeginInvoke(new SpecialDelegate(ImportParmeterHandle));
            }
            catch (Exception ex)
            {
                Printf("\r\n Input Parameter" + ex.Message);
                isThreadAlive = false;
            }
        }
    }
}
