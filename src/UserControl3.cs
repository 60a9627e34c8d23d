/*
 * Loads a DataCollectClass into the page's controls and rebuilds one from them, editing its data
 * point table through a single set of point controls. RefreshControl keeps the passed object,
 * copies the shared settings and the 20 poll rows into controls, then picks the point from
 * TxtDPIndex and shows it. While editing, only the displayed point lives in the controls. Changing
 * the index saves that point back into the held table before the new one is shown. GetControl
 * saves the displayed point first, then builds a new object from the controls plus the held Equip
 * and point table.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TALVEBEX
{
    /// <summary>
    /// 数据点页：显示并编辑采集参数（DataCollectClass），一次编辑一个数据点
    /// </summary>
    public partial class UserControl3 : UserControl
    {
        /// <summary>
        /// Object last given to RefreshControl. SavePoint writes edits into its dP entries, and
        /// GetControl takes Equip and the point table from it.
        /// </summary>
        private DataCollectClass dataCollect = new DataCollectClass();
        /// <summary>
        /// Zero-based index of the point shown in the point controls; the text box shows it
        /// one-based.
        /// </summary>
        private int dPIndex = 0;
        private CheckBox[] pollEn;
        private TextBox[] pollStr;
        private CheckBox[] pollCrc;

        public UserControl3()
        {
            InitializeComponent();
            // Control number n sits at array element n-1, so poll row n maps to element n-1 of the
            // data's pollEn, pollStr and pollCrc arrays.
            pollEn = new CheckBox[] { checkBoxPollEn1, checkBoxPollEn2, checkBoxPollEn3, checkBoxPollEn4, checkBoxPollEn5, checkBoxPollEn6, checkBoxPollEn7, checkBoxPollEn8, checkBoxPollEn9, checkBoxPollEn10, checkBoxPollEn11, checkBoxPollEn12, checkBoxPollEn13, checkBoxPollEn14, checkBoxPollEn15, checkBoxPollEn16, checkBoxPollEn17, checkBoxPollEn18, checkBoxPollEn19, checkBoxPollEn20 };
            pollStr = new TextBox[] { textBoxPollStr1, textBoxPollStr2, textBoxPollStr3, textBoxPollStr4, textBoxPollStr5, textBoxPollStr6, textBoxPollStr7, textBoxPollStr8, textBoxPollStr9, textBoxPollStr10, textBoxPollStr11, textBoxPollStr12, textBoxPollStr13, textBoxPollStr14, textBoxPollStr15, textBoxPollStr16, textBoxPollStr17, textBoxPollStr18, textBoxPollStr19, textBoxPollStr20 };
            pollCrc = new CheckBox[] { checkBoxPollCrc1, checkBoxPollCrc2, checkBoxPollCrc3, checkBoxPollCrc4, checkBoxPollCrc5, checkBoxPollCrc6, checkBoxPollCrc7, checkBoxPollCrc8, checkBoxPollCrc9, checkBoxPollCrc10, checkBoxPollCrc11, checkBoxPollCrc12, checkBoxPollCrc13, checkBoxPollCrc14, checkBoxPollCrc15, checkBoxPollCrc16, checkBoxPollCrc17, checkBoxPollCrc18, checkBoxPollCrc19, checkBoxPollCrc20 };
        }

        /// <summary>
        /// 界面显示采集参数和 TxtDPIndex 所指的数据点
        /// </summary>
        public void RefreshControl(DataCollectClass d)
        {
            dataCollect = d;
            PollMode.SelectedIndex = d.PollMode;
            PollingTime.Text = d.PollingTime;
            jsonPacketFormat.SelectedIndex = d.jsonPacketFormat;
            TxtJsonPubTime.Text = d.TxtJsonPubTime;
            jsonInterval.Text = d.jsonInterval;
            comboBox1.SelectedIndex = d.comboBox1;
            jsonSpeedEn.SelectedIndex = d.jsonSpeedEn;
            jsonSpeedFormat.SelectedIndex = d.jsonSpeedFormat;
            jsonSpeedKey.Text = d.jsonSpeedKey;
            jsonTimeEn.SelectedIndex = d.jsonTimeEn;
            jsonTimeFormat.SelectedIndex = d.jsonTimeFormat;
            jsonTimeKey.Text = d.jsonTimeKey;
            jsonLocationEn.SelectedIndex = d.jsonLocationEn;
            jsonLocationFormat.SelectedIndex = d.jsonLocationFormat;
            jsonLocationKey1.Text = d.jsonLocationKey1;
            jsonLocationKey2.Text = d.jsonLocationKey2;
            // Twenty rows, matching the three control arrays built in the constructor.
            for (int i = 0; i < 20; i++)
            {
                pollEn[i].Checked = d.pollEn[i];
                pollStr[i].Text = d.pollStr[i];
                pollCrc[i].Checked = d.pollCrc[i];
            }
            int index;
            // Text that doesn't parse, or lies outside 1..dP.Length, falls back to point 1. For
            // example, "0" or "abc" with 8 points gives index 1 and dPIndex 0.
            if (!int.TryParse(d.TxtDPIndex, out index) || index < 1 || index > d.dP.Length)
            {
                index = 1;
            }
            // dPIndex is set before TxtDPIndex.Text so the TextChanged handler sees index-1 equal
            // to dPIndex and does nothing. Otherwise it would run SavePoint and write the previous
            // point's controls into the newly loaded table.
            dPIndex = index - 1;
            TxtDPIndex.Text = index.ToString();
            // Called directly because the handler skips the display when the index is unchanged.
            ShowPoint();
        }

        /// <summary>
        /// 由界面生成采集参数；当前数据点的编辑先存回数据点表
        /// </summary>
        public DataCollectClass GetControl()
        {
            // Stores the displayed point first. Without this, edits made in the point controls
            // since the last index change would be missing from the returned table.
            SavePoint();
            DataCollectClass d = new DataCollectClass();
            d.PollMode = PollMode.SelectedIndex;
            d.PollingTime = PollingTime.Text;
            d.jsonPacketFormat = jsonPacketFormat.SelectedIndex;
            d.TxtJsonPubTime = TxtJsonPubTime.Text;
            d.jsonInterval = jsonInterval.Text;
            d.comboBox1 = comboBox1.SelectedIndex;
            d.jsonSpeedEn = jsonSpeedEn.SelectedIndex;
            d.jsonSpeedFormat = jsonSpeedFormat.SelectedIndex;
            d.jsonSpeedKey = jsonSpeedKey.Text;
            d.jsonTimeEn = jsonTimeEn.SelectedIndex;
            d.jsonTimeFormat = jsonTimeFormat.SelectedIndex;
            d.jsonTimeKey = jsonTimeKey.Text;
            d.jsonLocationEn = jsonLocationEn.SelectedIndex;
            d.jsonLocationFormat = jsonLocationFormat.SelectedIndex;
            d.jsonLocationKey1 = jsonLocationKey1.Text;
            d.jsonLocationKey2 = jsonLocationKey2.Text;
            for (int i = 0; i < 20; i++)
            {
                d.pollEn[i] = pollEn[i].Checked;
                d.pollStr[i] = pollStr[i].Text;
                d.pollCrc[i] = pollCrc[i].Checked;
            }
            // Saved one-based, so the same point is shown when this object is passed back to
            // RefreshControl.
            d.TxtDPIndex = (dPIndex + 1).ToString();
            d.LblJson = LblJson.Text;
            // Equip isn't edited on this page, so it comes from the held object.
            d.Equip = dataCollect.Equip;
            // Each element of the held table, which SavePoint has just updated, is assigned into
            // the new object's table.
            for (int i = 0; i < d.dP.Length; i++)
            {
                d.dP[i] = dataCollect.dP[i];
            }
            return d;
        }

        private void ShowPoint()
        {
            DataPointClass_S4 p = dataCollect.dP[dPIndex];
            CboEn.SelectedIndex = p.CboEn;
            TxtKeyStr.Text = p.TxtKeyStr;
            CboDFrom.SelectedIndex = p.CboDFrom;
            uIputStr.Text = p.uIputStr;
            TxtSAddr.Text = p.TxtSAddr;
            CboFNum.SelectedIndex = p.CboFNum;
            TxtRAddr.Text = p.TxtRAddr;
            CboDFormat.SelectedIndex = p.CboDFormat;
            CboDOrder.SelectedIndex = p.CboDOrder;
            CboMult.SelectedIndex = p.CboMult;
            CboIsQuoto.SelectedIndex = p.CboIsQuoto;
            TxtUinit.Text = p.TxtUinit;
            TxtNextDelay.Text = p.TxtNextDelay;
            // The label gives the point number one-based, e.g. dPIndex 2 shows "第3数据点". GetControl
            // also saves this text as LblJson.
            LblJson.Text = "第" + (dPIndex + 1).ToString() + "数据点";
        }

        private void SavePoint()
        {
            DataPointClass_S4 p = dataCollect.dP[dPIndex];
            p.CboEn = CboEn.SelectedIndex;
            p.TxtKeyStr = TxtKeyStr.Text;
            p.CboDFrom = CboDFrom.SelectedIndex;
            p.uIputStr = uIputStr.Text;
            p.TxtSAddr = TxtSAddr.Text;
            p.CboFNum = CboFNum.SelectedIndex;
            p.TxtRAddr = TxtRAddr.Text;
            p.CboDFormat = CboDFormat.SelectedIndex;
            p.CboDOrder = CboDOrder.SelectedIndex;
            p.CboMult = CboMult.SelectedIndex;
            p.CboIsQuoto = CboIsQuoto.SelectedIndex;
            p.TxtUinit = TxtUinit.Text;
            p.TxtNextDelay = TxtNextDelay.Text;
        }

        /// <summary>
        /// 输入另一个序号时，先保存当前数据点，再显示新的数据点
        /// </summary>
        private void TxtDPIndex_TextChanged(object sender, EventArgs e)
        {
            int index;
            // Acts only on a number in 1..dP.Length that differs from the shown point. Typing "12"
            // fires twice: "1" switches to point 1, then "12" to point 12, saving each shown point
            // on the way. Empty or out-of-range text leaves dPIndex and the display unchanged, so
            // later saves still go to the displayed point.
            if (int.TryParse(TxtDPIndex.Text, out index) && index >= 1 && index <= dataCollect.dP.Length && index - 1 != dPIndex)
            {
                // Saving must come before dPIndex changes so the edits land in the point they were
                // made on.
                SavePoint();
                dPIndex = index - 1;
                ShowPoint();
            }
        }

    }
}
