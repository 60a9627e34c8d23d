/*
 * Classifies the device reply held in strComRecv by the model tag it contains, and converts the
 * single-digit version triple at the end of that reply into one integer. The first tag found, in
 * the order the branches test them, sets the shared euqip field and may set IsS2. That branch also
 * leaves its pattern and result in the shared regex and match fields. When no tag is found, a
 * message is appended to errStr and the version stays 0. The integer is then checked against two
 * thresholds that decide whether UC894DChannel's registration-format combo box is refilled on the
 * UI thread.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Collections.Concurrent;

using System.Data.OleDb;
using System.Security.Cryptography;

namespace TALVEBEX._894D
{
    public partial class Frm894D_S3 : Form
    {
        private void judgeVersion(string version)
        {
            // Stays 0 when no branch applies or its regex fails, which keeps both threshold blocks
            // at the end from running.
            int v = 0;
            if (strComRecv.IndexOf("894D_") != -1)
            {
                // Both (.*) groups are greedy, so the last version triple ending in _D is the one
                // taken. Groups 3, 4 and 5 hold the digits: for example, 894D_X_4.3.8_D yields
                // 438.
                regex = new Regex(@"(.*)894D_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(strComRecv);
                // A failed match has only group 0, so this count is the success check.
                if (match.Groups.Count == 6)
                {
                    // Each group is exactly one digit, so major*100 + minor*10 + patch packs the
                    // version into 0..999 with no two versions colliding: 1.2.8 becomes 128.
                    v = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("894D-") != -1 || strComRecv.IndexOf("894DA-") != -1)
            {
                // The optional A lets one pattern cover both the 894D- and 894DA- tags tested
                // above.
                regex = new Regex(@"(.*)894DA?-(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_894D;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    v = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C_") != -1)
            {
                regex = new Regex(@"(.*)892C_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    v = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C-S2") != -1)
            {
                // This test must stay ahead of the plain 892C- branch, because any reply
                // containing 892C-S2 also contains 892C- and would otherwise land there. The
                // pattern has no middle group, so the digits are groups 2 to 4 and a successful
                // match has five groups.
                regex = new Regex(@"(.*)892C-S2_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                // This method only ever sets IsS2 to true; branches that do not set it leave its
                // earlier value in place.
                IsS2 = true;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    v = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C3-S2") != -1)
            {
                regex = new Regex(@"(.*)892C3-S2_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                IsS2 = true;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    v = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C-") != -1)
            {
                // Reached only for 892C- replies that do not contain 892C-S2, because that branch
                // is tested first.
                regex = new Regex(@"(.*)892C-(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    v = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892C2_") != -1)
            {
                regex = new Regex(@"(.*)892C2_(.*)_(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892C;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 6)
                {
                    v = Convert.ToInt32(match.Groups[3].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[4].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[5].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892CE_") != -1)
            {
                // Like the S2 patterns, this V-prefixed form has four capture groups, so success
                // shows as a count of five.
                regex = new Regex(@"(.*)892CE_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    v = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("894DE_") != -1)
            {
                regex = new Regex(@"(.*)894DE_V(\d)\.(\d)\.(\d)_D");
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    v = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.IndexOf("892D5_") != -1)
            {
                regex = new Regex(@"(.*)892D5_V(\d)\.(\d)\.(\d)_D");
                IsS2 = true;
                euqip = eName.TAS_LTE_892CE;
                match = regex.Match(strComRecv);
                if (match.Groups.Count == 5)
                {
                    v = Convert.ToInt32(match.Groups[2].Value.ToString()) * 100 + Convert.ToInt32(match.Groups[3].Value.ToString()) * 10 + Convert.ToInt32(match.Groups[4].Value.ToString());
                }
            }
            else if (strComRecv.Contains("4G-892C3"))
            {
                euqip = eName.TAS_LTE_4G;
                // Groups 1 and 2 are digit runs of any length that the version does not use, and
                // the triple is groups 3 to 5: _C1L2_1.0.5_D gives 105.
                Regex reg = new Regex(@"_C(\d+)L(\d+)_(\d)\.(\d)\.(\d)_D");
                Match m = reg.Match(strComRecv);
                // Here success is read from the match itself rather than from the group count.
                if (m.Success)
                {
                    v = Convert.ToInt32(m.Groups[3].ToString()) * 100 + Convert.ToInt32(m.Groups[4].ToString()) * 10 + Convert.ToInt32(m.Groups[5].ToString());
                }
            }
            else
            {
                // Appends a tool-selection mismatch message. euqip keeps whatever value it had,
                // and v stays 0.
                errStr += "\r\n 工具选择不匹配";
            }
            // From version 1.2.8 on (v >= 128), the combo box gets four choices: ASCII or HEX
            // format, with the registration packet placed first or last.
            if (v >= 128)
            {
                // Invoke blocks until the delegate has run on the thread that owns the controls,
                // so the list is replaced before this method goes on.
                this.Invoke((EventHandler)(delegate
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;//默认选中 ascii
                }));

            }
            // Any v of 438 or more has already passed the test above, so for 4.3.8 both blocks
            // run, and the combo box ends with the same four items and index 0 selected.
            if (v >= 438)
            {
                this.Invoke((EventHandler)(delegate
                {
                    UC894DChannel.CboRegistIsHex.Items.Clear();
                    UC894DChannel.CboRegistIsHex.Items.AddRange(new string[] { "ASCII格式，注册包在前", "HEX格式，注册包在前", "ASCII格式，注册包在后", "HEX格式，注册包在后" });
                    UC894DChannel.CboRegistIsHex.SelectedIndex = 0;//默认选中 ascii
                }));
            }
        }
    }
}
