/*
 * Keeps the device list last passed to RefreshControl, shows one row per device, and appends text
 * to a read-only log box. RefreshControl writes each device's row position into its index.
 * RefreshEquipSmallImage later uses that index to change one row's icon. A row click records that
 * device as lastOperateEquip, which GetPresentEquip returns, and raises SendEquipListClickMacStr
 * with the device's MAC and row.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// The found devices and the log. The windows call it from their worker and listener threads,
    /// so every change is handed to the UI thread with BeginInvoke (never a blocking Invoke: the UI
    /// thread may itself be waiting for a reply).
    /// </summary>
    public partial class ControlEquipList_CAN500 : UserControl
    {
        public event TransMacStr_CAN500 SendEquipListClickMacStr;

        /// <summary>
        /// Starts as an empty list, so GetPresentEquip called before the first RefreshControl reads
        /// an object instead of null.
        /// </summary>
        private EquipList_CAN500 equipList = new EquipList_CAN500();

        public ControlEquipList_CAN500()
        {
            InitializeComponent();
            // Icon indexes: 1/4 found (open/protected), 2/5 in config mode, 0/6 failed.
            Color[] colors = { Color.Red, Color.Gray, Color.Green, Color.Green, Color.Goldenrod, Color.DarkGreen, Color.DarkRed };
            // Each colour becomes a solid 16x16 square. Its position in the array is its image
            // index, from Red at 0 to DarkRed at 6.
            foreach (Color c in colors)
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                {
                    g.Clear(c);
                }
                imageList1.Images.Add(b);
            }
        }

        public void PrintLog(string str)
        {
            // Any exception is swallowed, so a log line that arrives while the control has no
            // window handle cannot throw back into the caller's thread.
            try
            {
                if (TxtLog.InvokeRequired)
                {
                    TxtLog.BeginInvoke(new Action<string>(s => TxtLog.AppendText(s)), str);
                }
                else
                {
                    TxtLog.AppendText(str);
                }
            }
            catch (Exception)
            {

            }
        }

        public void PrintLog(byte[] buf, int len)
        {
            // Decodes only the first len bytes as UTF-8 and starts them on a new line. This
            // decoding runs outside PrintLog's try, so a len larger than the buffer throws to the
            // caller.
            PrintLog("\r\n" + Encoding.UTF8.GetString(buf, 0, len));
        }

        /// <summary>
        /// This method does not check InvokeRequired, so callers must be on the UI thread.
        /// </summary>
        public void ClearLog()
        {
            TxtLog.Clear();
        }

        public void RefreshControl(EquipList_CAN500 eList)
        {
            if (LvEquip.InvokeRequired)
            {
                // Re-posts the same call to the UI thread. The return keeps the calling thread
                // from touching the list view.
                LvEquip.BeginInvoke(new Action<EquipList_CAN500>(RefreshControl), eList);
                return;
            }
            equipList = eList;
            LvEquip.BeginUpdate();
            LvEquip.Items.Clear();
            for (int i = 0; i < eList.eListArry.Length; i++)
            {
                EquipClass_CAN500 e = eList.eListArry[i];
                // Row text is 1-based while index is 0-based: eListArry[0] shows "1" and stores
                // index 0.
                e.index = i;
                ListViewItem item = new ListViewItem((i + 1).ToString(), e.imageIndex);
                item.SubItems.Add(e.eName);
                item.SubItems.Add(e.eVersion);
                item.SubItems.Add(e.eMac);
                item.SubItems.Add(e.eIp);
                LvEquip.Items.Add(item);
            }
            LvEquip.EndUpdate();
        }

        public EquipClass_CAN500 GetPresentEquip()
        {
            return equipList.lastOperateEquip;
        }

        public void RefreshEquipSmallImage(EquipClass_CAN500 e)
        {
            if (LvEquip.InvokeRequired)
            {
                LvEquip.BeginInvoke(new Action<EquipClass_CAN500>(RefreshEquipSmallImage), e);
                return;
            }
            // Skips an index outside the current rows, such as one left from a longer earlier
            // list.
            if (e.index >= 0 && e.index < LvEquip.Items.Count)
            {
                LvEquip.Items[e.index].ImageIndex = e.imageIndex;
            }
        }

        private void LvEquip_Click(object sender, EventArgs e)
        {
            if (LvEquip.SelectedIndices.Count == 0)
            {
                return;
            }
            // MultiSelect is off, so at most one row is selected. Rows were added in array order,
            // so the row index is also the array index.
            int index = LvEquip.SelectedIndices[0];
            equipList.lastOperateEquip = equipList.eListArry[index];
            if (SendEquipListClickMacStr != null)
            {
                SendEquipListClickMacStr(equipList.lastOperateEquip.eMac, index);
            }
        }
    }
}
