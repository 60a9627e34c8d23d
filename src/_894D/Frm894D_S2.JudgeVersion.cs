/*
 * Reads a firmware file name, picks the device family from a marker substring in it, and turns the
 * embedded single-digit version "x.y.z" into the integer x*100+y*10+z. The family goes into the
 * shared field euqip, some branches also set IsS2, and an unrecognised name appends a message to
 * errStr; the regex and match fields are reused as scratch space. The resulting number then
 * decides which options the channel and basic settings controls show. Every control change goes
 * onto the UI thread through Invoke.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Windows.Forms.DataVisualization.Charting;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S2 : Form
    {
        /// <summary>
        /// Branches are tested in order and only the first marker found in the name is used, so a
        /// specific marker must stay ahead of any shorter marker it contains. When no pattern
        /// matches, the version stays 0 and the controls get their lowest-version setup.
        /// </summary>
        private void judgeVersion(string version)
        {
            // Zero stands for an unknown version; it falls below every threshold checked further
            // down.
            int currentVersion = 0;
            if (!(version.IndexOf("894D_") == -1))  //894D_PCE2-A16_1.3.0_D20231215.bin
            {
                // The greedy first two groups let any prefix and model text come before the last
                // "_d.d.d_D". With the name in the comment above, groups 3 to 5 hold 1, 3 and 0.
                regex = new Regex("(.*)894D_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
               euqip = eName.TAS_LTE_894D;
           
                match = regex.Match(version);
                // Groups.Count includes group 0, so five capture groups give 6. Each version part
                // must be exactly one digit, so a name such as 1.10.0 does not match and the
                // version stays 0.
                if (match.Success && match.Groups.Count == 6)
                {

                    // Example: 1.3.0 gives 1*100 + 3*10 + 0 = 130. Each group holds a single
                    // digit, so the conversion cannot overflow.
                    currentVersion = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());

                }

            }
            else if (!(version.IndexOf("894D-") == -1) || !(version.IndexOf("894DA-") == -1))  //894DA-PCE2-2303LD-A20_1.2.1_D20240116.bin
            {
                // "A?" lets one pattern accept both the 894D- and 894DA- spellings.
                regex = new Regex("(.*)894DA?-(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_894D;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 6)
                {

                    currentVersion = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }

            }
            else if (!(version.IndexOf("892C_") == -1))  //892C_PCE2-A16_1.3.0_D20231215.bin
            {
                regex = new Regex("(.*)892C_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 6)
                {

                    currentVersion = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());

                }

            }
            else if (!(version.IndexOf("892C-S2") == -1))  //892C-S2_V3.2.3_D20241888_4.7.0.bin
            {
                // V-style names have no free-text group, so the version digits sit in groups 2 to
                // 4 and the count check is 5. For the name above, the match stops at V3.2.3
                // because only that version is followed by _D, giving 323; the trailing 4.7.0 is
                // ignored.
                regex = new Regex("(.*)892C-S2_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                // This method only ever sets IsS2 to true and never clears it, so a value left by
                // an earlier call stays in place.
                IsS2 = true;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 5)
                {

                    currentVersion = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());

                }

            }
            else if (!(version.IndexOf("892C3-S2") == -1))  //892C3-S2_V3.2.3_D20241888_4.7.0.bin
            {
                regex = new Regex("(.*)892C3-S2_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 5)
                {

                    currentVersion = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());

                }

            }
            else if (!(version.IndexOf("892C-") == -1))  //892C-A-POE8-2G-2305_1.3.4_D20240126.bin
            {
                // One or more underscore-separated fields come before the version here, and the
                // digits sit in groups 3 to 5.
                regex = new Regex("(.*)892C-(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 6)
                {

                    currentVersion = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }

            }
            else if (!(version.IndexOf("892C2_") == -1))  //892C2_PCE2-A16_1.3.0_D20231215.bin
            {
                regex = new Regex("(.*)892C2_(.*)_(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892C;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 6)
                {

                    currentVersion = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());

                }

            }
            else if (!(version.IndexOf("892CE_") == -1))  //892CE_V1.2.1_D20240702.bin & 892CE_V1.2.1_D20241011.bin
            {
                regex = new Regex("(.*)892CE_V(\\d)\\.(\\d)\\.(\\d)_D");
                euqip = eName.TAS_LTE_892CE;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 5)
                {

                    currentVersion = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());

                }

            }
            else if (!(version.IndexOf("894DE_") == -1))  //894DE_V1.2.3_D20240903.bin
            {
                regex = new Regex("(.*)894DE_V(\\d)\\.(\\d)\\.(\\d)_D");
                // 894DE names are filed under the same family value as the 892CE, S2 and 892D5
                // names.
                euqip = eName.TAS_LTE_892CE;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 5)
                {

                    currentVersion = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());

                }

            }
            else if (!(version.IndexOf("892D5_") == -1))  //892D5_V1.2.1_D20240708.bin
            {
                regex = new Regex("(.*)892D5_V(\\d)\\.(\\d)\\.(\\d)_D");
                IsS2 = true;
                euqip = eName.TAS_LTE_892CE;

                match = regex.Match(version);
                if (match.Success && match.Groups.Count == 5)
                {

                    currentVersion = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());

                }

            }
            else if (version.Contains("4G-892C3"))
            {
                euqip = eName.TAS_LTE_4G;
                // This pattern anchors on the _C<digits>L<digits> field and keeps its result in
                // local variables, leaving the shared regex and match fields untouched. No group
                // count is checked, and groups 3 to 5 hold the version digits.
                Regex reg = new Regex("_C(\\d+)L(\\d+)_(\\d)\\.(\\d)\\.(\\d)_D");
                Match m = reg.Match(version);
                if (m.Success)
                {
                    currentVersion = Convert.ToInt32(m.Groups[3].ToString()) * 100 + Convert.ToInt32(m.Groups[4].ToString()) * 10 + Convert.ToInt32(m.Groups[5].ToString());
                }

            }
            else
            {
                // An unrecognised name leaves euqip as it was, and the settings below still run
                // with version 0.
                errStr += "\r\n 工具选择不匹配";

            }
            
            
            // From 1.2.8 (128) on, the registration-format list gets four entries: ASCII or HEX,
            // each with the registration packet first or last. Below 128 this method does not
            // touch the list.
            if (currentVersion >= 128)
            {

                this.Invoke(new Action(() =>
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;//默认选择第1个，ASCII格式，注册包在前
                })); 
            }
            // At 4.3.8 (438) and above this block loads the same four entries again, so the list
            // ends with its first entry selected either way.
            if (currentVersion >= 438)
            {

                this.Invoke(new Action (() => 
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new object[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;//默认选择第1个，ASCII格式，注册包在前

                }
                ));
            }

            // Invoke runs the delegate on the form's UI thread and blocks until it finishes, so
            // the control updates happen in the order written.
            this.Invoke(new Action(() =>
            {
                for (int i = 0; i < 4; i++)
                {
                    // The work-mode panel gets a fixed size of 357 by 94 for every version,
                    // including 0.
                    UC894DChannel.PnlWorkMode.Size = new System.Drawing.Size(357, 94);
                }
            }));

            // From 1.3.3 (133) on, the remote configuration choices separate first-generation and
            // second-generation platforms. Older or unknown versions get only off and on. Either
            // way the first entry, off, is preselected.
            if (currentVersion >= 133)
            {

                this.Invoke(new Action(() =>
                {
                    UC894DBasic.CboRCmdCloudEn.Items.Clear();
                    UC894DBasic.CboRCmdCloudEn.Items.AddRange(new object[] { "关闭远程配置平台", "开启一代远程配置平台", "开启二代远程配置平台" });
                    UC894DBasic.CboRCmdCloudEn.SelectedIndex = 0;
                }
            )); 
            }
            else
            {

                this.Invoke(new Action(() =>
                {
                    UC894DBasic.CboRCmdCloudEn.Items.Clear();
                    UC894DBasic.CboRCmdCloudEn.Items.AddRange(new object[] { "关闭远程配置平台", "开启远程配置平台"});
                    UC894DBasic.CboRCmdCloudEn.SelectedIndex = 0;
                }
                ));
            }
        }
    }
}
