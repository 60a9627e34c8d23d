/*
 * Switches the form between eight per-port parameter panels and one shared panel, highlights the
 * chosen label, and starts a background read of device parameters. Each label click handler passes
 * its index to PortSelectedChange, which first stores the panel's current values into chanParmArry
 * at chanCtrlIndex and only then loads the new slot. For this to work, chanCtrlIndex must always
 * name the slot now on screen. LblReadParm_Click uses the isThreadAlive flag to start at most one
 * ReadEquipParm worker from that handler; the worker focuses the button on the UI thread, runs
 * ReadParmFunction, logs any exception and clears the flag. GetString pulls the text lying between
 * two patterns out of a received string.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace TALVEBEX
{
    public partial class Frm468Udp : Form
    {
        #region----------------网口通讯标签颜色切换
        /// <summary>
        /// Index 0 to 7 highlights LblPort1 to LblPort8, and 8 highlights LblPublic; every other
        /// label in that case is reset to Control, so exactly one label stands out.
        /// </summary>
        private void LabelBackColorChange(int index)
        {
            switch (index)
            {
                case 0:
                    LblPort1.BackColor = SystemColors.ActiveCaption;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 1:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.ActiveCaption;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 2:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.ActiveCaption;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 3:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.ActiveCaption;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 4:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.ActiveCaption;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 5:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.ActiveCaption;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 6:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.ActiveCaption;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 7:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.ActiveCaption;
                    LblPublic.BackColor = SystemColors.Control;
                    break;
                case 8:
                    LblPort1.BackColor = SystemColors.Control;
                    LblPort2.BackColor = SystemColors.Control;
                    LblPort3.BackColor = SystemColors.Control;
                    LblPort4.BackColor = SystemColors.Control;
                    LblPort5.BackColor = SystemColors.Control;
                    LblPort6.BackColor = SystemColors.Control;
                    LblPort7.BackColor = SystemColors.Control;
                    LblPort8.BackColor = SystemColors.Control;
                    LblPublic.BackColor = SystemColors.ActiveCaption;
                    break;
                // Any index outside 0 to 8 changes no colour, so the previous highlight stays on
                // screen.
                default:
                    break;
            }
        }
        #endregion

        #region ---------------------通道切换
        /// <summary>
        /// Lets the label handlers queue PortSelectedChange with an index through BeginInvoke.
        /// </summary>
        private delegate void DelegateInt(int x);
        /// <summary>
        /// Values 0 to 7 show chanControl loaded from chanParmArry[selected], and any value of 8 or
        /// more shows pUControl1. Example: with port 3 shown (chanCtrlIndex 2), clicking LblPort5
        /// stores chanControl's values into chanParmArry[2], loads chanParmArry[4] and sets
        /// chanCtrlIndex to 4.
        /// </summary>
        private void PortSelectedChange(int selected)
        {
            if (selected < 8)
            {
                // The save must come before RefreshControl, because RefreshControl overwrites the
                // panel and unsaved edits to the old port would be lost. The guard also skips
                // saving when leaving the shared panel (index 8).
                if (chanCtrlIndex < 8)
                {//RS232通道参数
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                chanControl.RefreshControl(chanParmArry[selected]);
                // This is set only after the save, so the next switch stores into the slot that is
                // now displayed.
                chanCtrlIndex = selected;
                chanControl.Visible = true;
                pUControl1.Visible = false;
            }
            else
            {
                // Leaving a port for the shared panel still stores that port's edits first, so
                // they are there when the port is reselected.
                if (chanCtrlIndex < 8)
                {//RS232通道参数
                    chanParmArry[chanCtrlIndex] = chanControl.GetControl();
                }
                pUControl1.GetControl();
                chanCtrlIndex = selected;
                chanControl.Visible = false;
                pUControl1.Visible = true;
            }

            // Runs for either branch; a selected value above 8 falls into the default case and
            // leaves the highlight unchanged.
            LabelBackColorChange(selected);
        }
        /// <summary>
        /// The shared panel maps to index 8. When called off the UI thread, the switch is queued
        /// with BeginInvoke and this method returns before it runs.
        /// </summary>
        private void LblPublic_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 8);
            }
            else
            {
                PortSelectedChange(8);
            }
        }

        /// <summary>
        /// Port labels map to their number minus one, so LblPort1 is slot 0 and LblPort8 is slot 7.
        /// </summary>
        private void LblPort1_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 0);
            }
            else
            {
                PortSelectedChange(0);
            }
        }

        private void LblPort2_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 1);
            }
            else
            {
                PortSelectedChange(1);
            }
        }

        private void LblPort3_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 2);
            }
            else
            {
                PortSelectedChange(2);
            }
        }

        private void LblPort4_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 3);
            }
            else
            {
                PortSelectedChange(3);
            }
        }

        private void LblPort5_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 4);
            }
            else
            {
                PortSelectedChange(4);
            }
        }

        private void LblPort6_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 5);
            }
            else
            {
                PortSelectedChange(5);
            }
        }

        private void LblPort7_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 6);
            }
            else
            {
                PortSelectedChange(6);
            }
        }

        /// <summary>
        /// Slot 7 is the last index below 8, so this is the highest port that still uses
        /// chanControl.
        /// </summary>
        private void LblPort8_Click(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new DelegateInt(PortSelectedChange), 7);
            }
            else
            {
                PortSelectedChange(7);
            }
        }
        #endregion
        /// <summary>
        /// The check and the set are two separate steps, and the flag is cleared only in
        /// ReadEquipParm's finally block. A click that comes while a read is running is ignored
        /// rather than queued.
        /// </summary>
        private void LblReadParm_Click(object sender, EventArgs e)
        {
            if (isThreadAlive)
            {
                return;
            }
            isThreadAlive = true;
            // The read runs on a new thread so that ReadParmFunction does not block the UI thread
            // that handles this click.
            thdTrigger = new Thread(ReadEquipParm);
            thdTrigger.Start();
        }

        /// <summary>
        /// str1 and str2 go into the pattern as regex text, so any metacharacters in them act as
        /// regex syntax. The capture is greedy and also matches newlines, so it runs to the last
        /// str2. Example: str1 "A", str2 "B" and input "xA12B34By" give "12B34".
        /// </summary>
        private string GetString(string str1, string str2, string udpRecvStr)
        {
            Regex reg = new Regex(str1 + "([\\s\\S]*)" + str2);
            Match mc = reg.Match(udpRecvStr);//这里是要匹配的字符串
            // A failed match has only group 0, so it returns the empty string.
            if (mc.Groups.Count == 2)
            {
                return mc.Groups[1].Value.ToString();
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Used to run ControlGetFocus on the UI thread from the worker.
        /// </summary>
        private delegate void DelegateLable(Label Lable);
        private void ControlGetFocus(Label name)
        {
            name.Focus();
        }

        #region-------------------读取设备参数
        /// <summary>
        /// Runs on thdTrigger, not on the UI thread, so any control access inside has to be
        /// marshalled, as the focus call below is.
        /// </summary>
        private void ReadEquipParm()
        {
            try
            {
                // BeginInvoke followed by EndInvoke makes the worker wait until the label has
                // taken focus on the UI thread, so ReadParmFunction starts only after that.
                IAsyncResult ia = LblReadParm.BeginInvoke(new DelegateLable(ControlGetFocus), LblReadParm);
                LblReadParm.EndInvoke(ia);
                ReadParmFunction();
            }
            catch (Exception ex)
            {
                // Exceptions are caught and logged with the method name in front; an exception
                // left unhandled on a worker thread would end the process.
                cEquipList.PrintLog("\r\n ReadEquipParm" + ex.Message.ToString());
            }
            finally
            {
                // Clearing the flag in finally means a failed read still lets the next click start
                // a new one. Because the 100 ms sleep comes after the flag is cleared, a new
                // thread can start during that pause.
                isThreadAlive = false;
                Thread.Sleep(100);
            }
        }
        #endregion
    }
}
