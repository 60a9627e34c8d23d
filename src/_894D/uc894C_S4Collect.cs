/*
 * A WinForms user control that copies a uc894C_S4CollectClass object into its controls and builds
 * a new one back from them. RefreshControl loads an object, calls its LogicHandle and then applies
 * its visibility flags; GetControl reads every control into a fresh object. A single set of
 * editors shows one entry of dpA at a time, chosen by TxtDPIndex. The shown entry is written back
 * before the index changes and before GetControl hands dpA out.
 */
using System;
using System.Windows.Forms;

namespace TALVEBEX._894D
{
    /// <summary>
    /// 串口与采集页：显示和编辑 uc894C_S4CollectClass 的每个字段（串口、轮询字符串、数据点表）
    /// </summary>
    public partial class uc894C_S4Collect : UserControl
    {
        /// <summary>
        /// The three arrays are filled in the constructor, so entry i is row i+1 of the 20 poll
        /// rows.
        /// </summary>
        private CheckBox[] enA;
        private TextBox[] strA;
        private CheckBox[] crcA;
        //数据点表，数据点序号切换时先存回当前点
        private DataPointClass_S4[] dpA = new uc894C_S4CollectClass().dpA;
        /// <summary>
        /// Zero-based index of the point shown in the editors; TxtDPIndex displays it plus one.
        /// </summary>
        private int dpIndex = 0;
        //不在界面上编辑的字段，原样带回
        private eName Equip;
        private int versionNumber;

        public uc894C_S4Collect()
        {
            InitializeComponent();
            enA = new CheckBox[] { en1, en2, en3, en4, en5, en6, en7, en8, en9, en10, en11, en12, en13, en14, en15, en16, en17, en18, en19, en20 };
            strA = new TextBox[] { str1, str2, str3, str4, str5, str6, str7, str8, str9, str10, str11, str12, str13, str14, str15, str16, str17, str18, str19, str20 };
            crcA = new CheckBox[] { crc1, crc2, crc3, crc4, crc5, crc6, crc7, crc8, crc9, crc10, crc11, crc12, crc13, crc14, crc15, crc16, crc17, crc18, crc19, crc20 };
        }

        public uc894C_S4CollectClass GetControl()
        {
            uc894C_S4CollectClass o = new uc894C_S4CollectClass();
            o.Equip = Equip;
            o.versionNumber = versionNumber;
            o.CboBaudrate = CboBaudrate.SelectedIndex;
            o.CboDataLen = CboDataLen.SelectedIndex;
            o.CboParity = CboParity.SelectedIndex;
            o.CboStopBit = CboStopBit.SelectedIndex;
            o.TxtPacketTime = TxtPacketTime.Text;
            o.TxtPacketLen = TxtPacketLen.Text;
            o.CboCollectMode = CboCollectMode.SelectedIndex;
            o.checkBox1 = checkBox1.Checked;
            o.TxtPollTime = TxtPollTime.Text;
            for (int i = 0; i < 20; i++)
            {
                o.en[i] = enA[i].Checked;
                o.str[i] = strA[i].Text;
                o.crc[i] = crcA[i].Checked;
            }
            o.CboJsonPacketMode = CboJsonPacketMode.SelectedIndex;
            o.TxtPubTime = TxtPubTime.Text;
            o.TxtAskInterval = TxtAskInterval.Text;
            // Stores the point still open in the editors first, or its latest edits would be
            // missing from the returned dpA.
            SaveDataPoint();
            o.dpA = dpA;
            o.TxtDPIndex = TxtDPIndex.Text;
            o.datapointNum = 0;
            // Counts entries whose CboEn index is 1; the loop assumes dpA has 128 entries.
            for (int i = 0; i < 128; i++)
            {
                if (dpA[i].CboEn == 1) o.datapointNum++;
            }
            o.LogicHandle();
            return o;
        }

        public void RefreshControl(uc894C_S4CollectClass o)
        {
            Equip = o.Equip;
            versionNumber = o.versionNumber;
            SetIndex(CboBaudrate, o.CboBaudrate);
            SetIndex(CboDataLen, o.CboDataLen);
            SetIndex(CboParity, o.CboParity);
            SetIndex(CboStopBit, o.CboStopBit);
            TxtPacketTime.Text = o.TxtPacketTime;
            TxtPacketLen.Text = o.TxtPacketLen;
            SetIndex(CboCollectMode, o.CboCollectMode);
            checkBox1.Checked = o.checkBox1;
            TxtPollTime.Text = o.TxtPollTime;
            for (int i = 0; i < 20; i++)
            {
                enA[i].Checked = o.en[i];
                strA[i].Text = o.str[i];
                crcA[i].Checked = o.crc[i];
            }
            SetIndex(CboJsonPacketMode, o.CboJsonPacketMode);
            TxtPubTime.Text = o.TxtPubTime;
            TxtAskInterval.Text = o.TxtAskInterval;
            datapointNum.Text = o.datapointNum.ToString();
            dpA = o.dpA;
            int index;
            // A saved index outside 1..128 or one that won't parse falls back to the first point.
            // For example, "5" gives 4, while "0", "200" and "abc" give 0.
            dpIndex = (int.TryParse(o.TxtDPIndex, out index) && index >= 1 && index <= 128) ? index - 1 : 0;
            // dpIndex is set before Value, so if ValueChanged fires, the handler sees equal
            // indices and returns. It then doesn't save the old editor contents into the newly
            // loaded dpA.
            TxtDPIndex.Value = dpIndex + 1;
            ShowDataPoint();
            o.LogicHandle();
            // Runs after LogicHandle so the flags it reads reflect the loaded values.
            ShowFlags(o);
        }

        private void ShowFlags(uc894C_S4CollectClass o)
        {
            LblUart.Visible = o.LblUart;
            PnlUart.Visible = o.PnlUart;
            LblCollectMode.Visible = o.LblCollectMode;
            PnlCollect.Visible = o.PnlCollect;
            LblPoll.Visible = o.LblPoll;
            PnlPoll.Visible = o.PnlPoll;
            LblCollectPoint.Visible = o.LblCollectPoint;
            PnlCollectPoint.Visible = o.PnlCollectPoint;
            // The label follows the panel's flag, as there is no separate flag for it.
            LblDataPoint.Visible = o.FLPDataPoint;
            FLPDataPoint.Visible = o.FLPDataPoint;
        }

        private void SaveDataPoint()
        {
            DataPointClass_S4 p = dpA[dpIndex];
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

        private void ShowDataPoint()
        {
            DataPointClass_S4 p = dpA[dpIndex];
            SetIndex(CboEn, p.CboEn);
            TxtKeyStr.Text = p.TxtKeyStr;
            SetIndex(CboDFrom, p.CboDFrom);
            uIputStr.Text = p.uIputStr;
            TxtSAddr.Text = p.TxtSAddr;
            SetIndex(CboFNum, p.CboFNum);
            TxtRAddr.Text = p.TxtRAddr;
            SetIndex(CboDFormat, p.CboDFormat);
            SetIndex(CboDOrder, p.CboDOrder);
            SetIndex(CboMult, p.CboMult);
            SetIndex(CboIsQuoto, p.CboIsQuoto);
            TxtUinit.Text = p.TxtUinit;
            TxtNextDelay.Text = p.TxtNextDelay;
        }

        private static void SetIndex(ComboBox cbo, int index)
        {
            // An index past the item list clears the selection instead of selecting. For example,
            // index 5 with 3 items gives -1.
            cbo.SelectedIndex = index < cbo.Items.Count ? index : -1;
        }

        private void TxtDPIndex_ValueChanged(object sender, EventArgs e)
        {
            // While the constructor runs, enA is still null, so changes raised during
            // InitializeComponent are ignored. An unchanged index also returns without saving.
            if (enA == null || dpIndex == (int)TxtDPIndex.Value - 1) return;
            // The old point is saved before dpIndex moves, then the new one is shown; in the other
            // order, edits would land on the wrong entry.
            SaveDataPoint();
            dpIndex = (int)TxtDPIndex.Value - 1;
            ShowDataPoint();
        }

        //采集方式决定显示哪些部分
        private void CboCollectMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A throwaway object with only the mode set, so the visibility flags depend on the
            // selected mode alone.
            uc894C_S4CollectClass o = new uc894C_S4CollectClass();
            o.CboCollectMode = CboCollectMode.SelectedIndex;
            o.LogicHandle();
            ShowFlags(o);
        }
    }
}
