// User settings of Frm751Udp (keys read by ParameterLoad and written by AsynchronousSaveParameter).
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Stored as a string even though its default "20" is numeric. This layer never checks the
        /// text, so whatever a caller writes, digits or not, comes back unchanged and must be
        /// parsed by the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string uartPacketTime_460UDP_Save
        {
            // Returns "20" until a user value has been saved. ApplicationSettingsBase.Reset brings
            // this default back, along with the defaults of every other key.
            get { return ((string)(this["uartPacketTime_460UDP_Save"])); }
            set { this["uartPacketTime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// When no user value exists yet, the default text "2" is turned into the int 2 by the int
        /// type converter, so a fresh install reads 2 here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int comboBoxUartPacket_460UDP_Save
        {
            // This is an unboxing cast, so the stored object must be exactly a boxed int; the
            // typed setter below guarantees that for values written through this property.
            get { return ((int)(this["comboBoxUartPacket_460UDP_Save"])); }
            set { this["comboBoxUartPacket_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Second of three parallel groups: keys with no digit, then keys with 2, then keys with 3
        /// after the stem. Each group carries the same defaults for packet time, packet, baud, data
        /// length, stop bit and parity, so a fresh install gives all three groups identical values.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string uartPacketTime2_460UDP_Save
        {
            get { return ((string)(this["uartPacketTime2_460UDP_Save"])); }
            set { this["uartPacketTime2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The key strings differ only by the digit. A wrong digit that matches another group reads
        /// or writes that group's value without any error, while a digit with no matching property
        /// throws.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int comboBoxUartPacket2_460UDP_Save
        {
            get { return ((int)(this["comboBoxUartPacket2_460UDP_Save"])); }
            set { this["comboBoxUartPacket2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Third and last packet time key; like the other two, it holds text rather than a number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string uartPacketTime3_460UDP_Save
        {
            get { return ((string)(this["uartPacketTime3_460UDP_Save"])); }
            set { this["uartPacketTime3_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Third packet key; like the others it defaults to 2 and has no fourth sibling.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int comboBoxUartPacket3_460UDP_Save
        {
            get { return ((int)(this["comboBoxUartPacket3_460UDP_Save"])); }
            set { this["comboBoxUartPacket3_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default "10", unlike the "20" of the packet time keys. It is text as well, so a blank or
        /// non-numeric entry saved by a caller is exactly what the reader gets back, not the
        /// default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public string relinkTime_460UDP_Save
        {
            get { return ((string)(this["relinkTime_460UDP_Save"])); }
            set { this["relinkTime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The first serial group holds baud, data length, stop bit and parity as ints with
        /// defaults 0, 3, 0 and 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_baud_460UDP_Save
        {
            // Any int the caller writes is stored with no range check here, so a value outside the
            // choices offered elsewhere is kept and returned as is.
            get { return ((int)(this["comboBox_baud_460UDP_Save"])); }
            set { this["comboBox_baud_460UDP_Save"] = value; }
        }

        /// <summary>
        /// In each of the three serial groups, the default 3 is the only nonzero one; data_len2 and
        /// data_len3 below repeat it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int comboBox_data_len_460UDP_Save
        {
            get { return ((int)(this["comboBox_data_len_460UDP_Save"])); }
            set { this["comboBox_data_len_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default 0, converted from the attribute text by the int converter on a fresh install.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_stop_bit_460UDP_Save
        {
            get { return ((int)(this["comboBox_stop_bit_460UDP_Save"])); }
            set { this["comboBox_stop_bit_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Last key of the first serial group; parity2 and parity3 mirror it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_parity_460UDP_Save
        {
            get { return ((int)(this["comboBox_parity_460UDP_Save"])); }
            set { this["comboBox_parity_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Second serial group, with the same 0, 3, 0, 0 defaults as the first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_baud2_460UDP_Save
        {
            get { return ((int)(this["comboBox_baud2_460UDP_Save"])); }
            set { this["comboBox_baud2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default 3, matching comboBox_data_len_460UDP_Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int comboBox_data_len2_460UDP_Save
        {
            get { return ((int)(this["comboBox_data_len2_460UDP_Save"])); }
            set { this["comboBox_data_len2_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_stop_bit2_460UDP_Save
        {
            get { return ((int)(this["comboBox_stop_bit2_460UDP_Save"])); }
            set { this["comboBox_stop_bit2_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_parity2_460UDP_Save
        {
            get { return ((int)(this["comboBox_parity2_460UDP_Save"])); }
            set { this["comboBox_parity2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Third serial group, matching the first two key for key. If the groups are meant to stay
        /// equal, a change to one group's defaults has to be copied to the others by hand.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_baud3_460UDP_Save
        {
            get { return ((int)(this["comboBox_baud3_460UDP_Save"])); }
            set { this["comboBox_baud3_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default 3, the same as the other two data length keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int comboBox_data_len3_460UDP_Save
        {
            get { return ((int)(this["comboBox_data_len3_460UDP_Save"])); }
            set { this["comboBox_data_len3_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_stop_bit3_460UDP_Save
        {
            get { return ((int)(this["comboBox_stop_bit3_460UDP_Save"])); }
            set { this["comboBox_stop_bit3_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Closes the three serial groups; there is no fourth.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_parity3_460UDP_Save
        {
            get { return ((int)(this["comboBox_parity3_460UDP_Save"])); }
            set { this["comboBox_parity3_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A port kept as text with default "8000". The second local port below defaults to "8001",
        /// so the two local ports differ on a fresh install.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8000")]
        public string textBox_local_IP_port_460UDP_Save
        {
            get { return ((string)(this["textBox_local_IP_port_460UDP_Save"])); }
            set { this["textBox_local_IP_port_460UDP_Save"] = value; }
        }

        /// <summary>
        /// An int with default 0; as with the other int keys, the reader gets back whatever the
        /// caller stored.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_NetType_460UDP_Save
        {
            get { return ((int)(this["comboBox_NetType_460UDP_Save"])); }
            set { this["comboBox_NetType_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Paired with textBox_Sever_ip_port_460UDP_Save. The "Sever" spelling must stay as it is
        /// in both the property name and the key string, since the lookup compares them exactly.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.1.100")]
        public string textBox_Sever_ip_460UDP_Save
        {
            get { return ((string)(this["textBox_Sever_ip_460UDP_Save"])); }
            set { this["textBox_Sever_ip_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default "9000"; the second server port below defaults to "9001", one higher.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9000")]
        public string textBox_Sever_ip_port_460UDP_Save
        {
            get { return ((string)(this["textBox_Sever_ip_port_460UDP_Save"])); }
            set { this["textBox_Sever_ip_port_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The mask, local address and gateway keys are plain strings. They are not parsed into
        /// addresses at this layer, so a malformed entry is saved and returned unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.0")]
        public string textBox_mask_460UDP_Save
        {
            get { return ((string)(this["textBox_mask_460UDP_Save"])); }
            set { this["textBox_mask_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.1.80")]
        public string textBox_local_IP_460UDP_Save
        {
            get { return ((string)(this["textBox_local_IP_460UDP_Save"])); }
            set { this["textBox_local_IP_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Like the mask and local address keys, it is stored as text with its own default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.1.1")]
        public string textBox_gate_460UDP_Save
        {
            get { return ((string)(this["textBox_gate_460UDP_Save"])); }
            set { this["textBox_gate_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with default "1". Only the text is stored, so any conversion to a number or
        /// flag happens in the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string macMulCast_460UDP_Save
        {
            get { return ((string)(this["macMulCast_460UDP_Save"])); }
            set { this["macMulCast_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A plain string default, handled the same way as the mask and gateway keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("114.114.114.114")]
        public string textBox_DNS_460UDP_Save
        {
            get { return ((string)(this["textBox_DNS_460UDP_Save"])); }
            set { this["textBox_DNS_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The only key in the address block whose default attribute carries no text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBox_MAC_460UDP_Save
        {
            get { return ((string)(this["textBox_MAC_460UDP_Save"])); }
            set { this["textBox_MAC_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Second server address. The digit 2 sits before the _460UDP suffix here and in the port
        /// below, and both defaults differ from those of the first pair.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192.168.1.101")]
        public string textBox_Sever_ip2_460UDP_Save
        {
            get { return ((string)(this["textBox_Sever_ip2_460UDP_Save"])); }
            set { this["textBox_Sever_ip2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default "9001", next to the "9000" of the first server port.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9001")]
        public string textBox_Sever_ip_port2_460UDP_Save
        {
            get { return ((string)(this["textBox_Sever_ip_port2_460UDP_Save"])); }
            set { this["textBox_Sever_ip_port2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string defaulting to "0". AnalyseIP2 below has the same default, giving one such key
        /// for each server pair.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string AnalyseIP_460UDP_Save
        {
            get { return ((string)(this["AnalyseIP_460UDP_Save"])); }
            set { this["AnalyseIP_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string AnalyseIP2_460UDP_Save
        {
            get { return ((string)(this["AnalyseIP2_460UDP_Save"])); }
            set { this["AnalyseIP2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Stored as an int with default 0 rather than as a bool, unlike the Str...En keys below,
        /// which are bool. Readers must compare against a number, not true or false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int checkBox1_DHCP_460UDP_Save
        {
            get { return ((int)(this["checkBox1_DHCP_460UDP_Save"])); }
            set { this["checkBox1_DHCP_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Second local port, default "8001", matching the numbering of the second server pair.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8001")]
        public string textBox_local_IP_port2_460UDP_Save
        {
            get { return ((string)(this["textBox_local_IP_port2_460UDP_Save"])); }
            set { this["textBox_local_IP_port2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text; it is returned exactly as last written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Version_460UDP_Save
        {
            get { return ((string)(this["Version_460UDP_Save"])); }
            set { this["Version_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Start of the numbered string groups. Each number has an enable bool, a text and a crc
        /// bool, all defaulting to False or no text. The groups appear in the order 9, 10, 5 to 8,
        /// then 1 to 4, so code that scans them must not assume they are listed in sequence.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str9En_460UDP_Save
        {
            // The default text "False" becomes false through the bool converter, and the unboxing
            // cast needs a stored object that is a boxed bool.
            get { return ((bool)(this["Str9En_460UDP_Save"])); }
            set { this["Str9En_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The text for group 9. It is independent of Str9En, which is a separate key, so disabling
        /// the group does not clear this value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String9_460UDP_Save
        {
            get { return ((string)(this["String9_460UDP_Save"])); }
            set { this["String9_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The crc flag for group 9, saved separately from the enable flag and the text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr9_460UDP_Save
        {
            get { return ((bool)(this["crcStr9_460UDP_Save"])); }
            set { this["crcStr9_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 10 has the same three keys and defaults as group 9.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str10En_460UDP_Save
        {
            get { return ((bool)(this["Str10En_460UDP_Save"])); }
            set { this["Str10En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String10_460UDP_Save
        {
            get { return ((string)(this["String10_460UDP_Save"])); }
            set { this["String10_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr10_460UDP_Save
        {
            get { return ((bool)(this["crcStr10_460UDP_Save"])); }
            set { this["crcStr10_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Groups 5 to 8 follow, each with its own enable, text and crc keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str5En_460UDP_Save
        {
            get { return ((bool)(this["Str5En_460UDP_Save"])); }
            set { this["Str5En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String5_460UDP_Save
        {
            get { return ((string)(this["String5_460UDP_Save"])); }
            set { this["String5_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr5_460UDP_Save
        {
            get { return ((bool)(this["crcStr5_460UDP_Save"])); }
            set { this["crcStr5_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 6; a wrong number in any of its three key strings either touches another group or
        /// throws, as with the serial groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str6En_460UDP_Save
        {
            get { return ((bool)(this["Str6En_460UDP_Save"])); }
            set { this["Str6En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String6_460UDP_Save
        {
            get { return ((string)(this["String6_460UDP_Save"])); }
            set { this["String6_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr6_460UDP_Save
        {
            get { return ((bool)(this["crcStr6_460UDP_Save"])); }
            set { this["crcStr6_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str7En_460UDP_Save
        {
            get { return ((bool)(this["Str7En_460UDP_Save"])); }
            set { this["Str7En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String7_460UDP_Save
        {
            get { return ((string)(this["String7_460UDP_Save"])); }
            set { this["String7_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr7_460UDP_Save
        {
            get { return ((bool)(this["crcStr7_460UDP_Save"])); }
            set { this["crcStr7_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 8 is the last of the middle run, before the list restarts at group 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str8En_460UDP_Save
        {
            get { return ((bool)(this["Str8En_460UDP_Save"])); }
            set { this["Str8En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String8_460UDP_Save
        {
            get { return ((string)(this["String8_460UDP_Save"])); }
            set { this["String8_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr8_460UDP_Save
        {
            get { return ((bool)(this["crcStr8_460UDP_Save"])); }
            set { this["crcStr8_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 1 begins the run of 1 to 4, which completes the ten numbered groups.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str1En_460UDP_Save
        {
            get { return ((bool)(this["Str1En_460UDP_Save"])); }
            set { this["Str1En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String1_460UDP_Save
        {
            get { return ((string)(this["String1_460UDP_Save"])); }
            set { this["String1_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr1_460UDP_Save
        {
            get { return ((bool)(this["crcStr1_460UDP_Save"])); }
            set { this["crcStr1_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 2, with the same three keys and False or no-text defaults.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str2En_460UDP_Save
        {
            get { return ((bool)(this["Str2En_460UDP_Save"])); }
            set { this["Str2En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String2_460UDP_Save
        {
            get { return ((string)(this["String2_460UDP_Save"])); }
            set { this["String2_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr2_460UDP_Save
        {
            get { return ((bool)(this["crcStr2_460UDP_Save"])); }
            set { this["crcStr2_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Group 3, which keeps the same pattern.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str3En_460UDP_Save
        {
            get { return ((bool)(this["Str3En_460UDP_Save"])); }
            set { this["Str3En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String3_460UDP_Save
        {
            get { return ((string)(this["String3_460UDP_Save"])); }
            set { this["String3_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr3_460UDP_Save
        {
            get { return ((bool)(this["crcStr3_460UDP_Save"])); }
            set { this["crcStr3_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool Str4En_460UDP_Save
        {
            get { return ((bool)(this["Str4En_460UDP_Save"])); }
            set { this["Str4En_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string String4_460UDP_Save
        {
            get { return ((string)(this["String4_460UDP_Save"])); }
            set { this["String4_460UDP_Save"] = value; }
        }

        /// <summary>
        /// The crc flag of group 4 closes the ten numbered groups, thirty keys in all.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcStr4_460UDP_Save
        {
            get { return ((bool)(this["crcStr4_460UDP_Save"])); }
            set { this["crcStr4_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Another on/off-style key stored as an int with default 0, not as a bool.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TCPModbusEn_460UDP_Save
        {
            get { return ((int)(this["TCPModbusEn_460UDP_Save"])); }
            set { this["TCPModbusEn_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Text with default "1"; any parsing and range checking belong to the reader.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public string PollingTime_460UDP_Save
        {
            get { return ((string)(this["PollingTime_460UDP_Save"])); }
            set { this["PollingTime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// An int with default 0, next to PollingTime_460UDP_Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ModbusPollMode_460UDP_Save
        {
            get { return ((int)(this["ModbusPollMode_460UDP_Save"])); }
            set { this["ModbusPollMode_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Text defaulting to "0", like Acktime and textBox_Dsctime below.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Porttime_460UDP_Save
        {
            get { return ((string)(this["Porttime_460UDP_Save"])); }
            set { this["Porttime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text, saved per user like the other keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DTUPassword_460UDP_Save
        {
            get { return ((string)(this["DTUPassword_460UDP_Save"])); }
            set { this["DTUPassword_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Text default "0", returned unchanged until a caller stores something else.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string Acktime_460UDP_Save
        {
            get { return ((string)(this["Acktime_460UDP_Save"])); }
            set { this["Acktime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DTUCloudID_460UDP_Save
        {
            get { return ((string)(this["DTUCloudID_460UDP_Save"])); }
            set { this["DTUCloudID_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Text default "0"; it is not converted to a number at this layer.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string textBox_Dsctime_460UDP_Save
        {
            get { return ((string)(this["textBox_Dsctime_460UDP_Save"])); }
            set { this["textBox_Dsctime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text. The int comboBox_DTUID_mode_460UDP_Save below is a
        /// separate key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBox_DTUID_data_460UDP_Save
        {
            get { return ((string)(this["textBox_DTUID_data_460UDP_Save"])); }
            set { this["textBox_DTUID_data_460UDP_Save"] = value; }
        }

        /// <summary>
        /// HeartMode, RegisterMode, comboBox_DTUID_mode, rDataType and hDataType are ints that all
        /// default to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int HeartMode_460UDP_Save
        {
            get { return ((int)(this["HeartMode_460UDP_Save"])); }
            set { this["HeartMode_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int RegisterMode_460UDP_Save
        {
            get { return ((int)(this["RegisterMode_460UDP_Save"])); }
            set { this["RegisterMode_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default 0, read through the same unboxing cast as the other int keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_DTUID_mode_460UDP_Save
        {
            get { return ((int)(this["comboBox_DTUID_mode_460UDP_Save"])); }
            set { this["comboBox_DTUID_mode_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int rDataType_460UDP_Save
        {
            get { return ((int)(this["rDataType_460UDP_Save"])); }
            set { this["rDataType_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Last of that run of five zero-default ints.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int hDataType_460UDP_Save
        {
            get { return ((int)(this["hDataType_460UDP_Save"])); }
            set { this["hDataType_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Default "60", the same text as Mqttheart_751_Save. The two are separate keys, so
        /// changing one leaves the other alone.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public string textBox_heart_time_460UDP_Save
        {
            get { return ((string)(this["textBox_heart_time_460UDP_Save"])); }
            set { this["textBox_heart_time_460UDP_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text, next to the heart time key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBox_heart_data_460UDP_Save
        {
            get { return ((string)(this["textBox_heart_data_460UDP_Save"])); }
            set { this["textBox_heart_data_460UDP_Save"] = value; }
        }

        /// <summary>
        /// Text default "0".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public string resttime_460UDP_Save
        {
            get { return ((string)(this["resttime_460UDP_Save"])); }
            set { this["resttime_460UDP_Save"] = value; }
        }

        /// <summary>
        /// httpHead, rHttpPath and the ints isReturnHead and method are stored independently, each
        /// with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string httpHead_460UDP_Save
        {
            get { return ((string)(this["httpHead_460UDP_Save"])); }
            set { this["httpHead_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int isReturnHead_460UDP_Save
        {
            get { return ((int)(this["isReturnHead_460UDP_Save"])); }
            set { this["isReturnHead_460UDP_Save"] = value; }
        }

        /// <summary>
        /// An int with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int method_460UDP_Save
        {
            get { return ((int)(this["method_460UDP_Save"])); }
            set { this["method_460UDP_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string rHttpPath_460UDP_Save
        {
            get { return ((string)(this["rHttpPath_460UDP_Save"])); }
            set { this["rHttpPath_460UDP_Save"] = value; }
        }

        /// <summary>
        /// An int with default 0; it is the last key carrying the _460UDP_Save ending.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int linkMode_460UDP_Save
        {
            get { return ((int)(this["linkMode_460UDP_Save"])); }
            set { this["linkMode_460UDP_Save"] = value; }
        }

        /// <summary>
        /// First of several keys without the _460UDP part. Their key strings still equal their
        /// property names, which is all the lookup relies on.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CboEncrypt_Save
        {
            get { return ((int)(this["CboEncrypt_Save"])); }
            set { this["CboEncrypt_Save"] = value; }
        }

        /// <summary>
        /// The name is spelled TxtWebSercret, and the key string must keep that same spelling.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TxtWebSercret_Save
        {
            get { return ((string)(this["TxtWebSercret_Save"])); }
            set { this["TxtWebSercret_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text, stored beside TxtWebSercret_Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string TxtWebAccount_Save
        {
            get { return ((string)(this["TxtWebAccount_Save"])); }
            set { this["TxtWebAccount_Save"] = value; }
        }

        /// <summary>
        /// CboNetState, CboAtReady and CboRestart are three ints, each defaulting to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CboNetState_Save
        {
            get { return ((int)(this["CboNetState_Save"])); }
            set { this["CboNetState_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CboAtReady_Save
        {
            get { return ((int)(this["CboAtReady_Save"])); }
            set { this["CboAtReady_Save"] = value; }
        }

        /// <summary>
        /// An int with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CboRestart_Save
        {
            get { return ((int)(this["CboRestart_Save"])); }
            set { this["CboRestart_Save"] = value; }
        }

        /// <summary>
        /// Keys ending in _751_Save start here. The naming differs from the _460UDP_Save keys, but
        /// they are stored the same way.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttuserid_751_Save
        {
            get { return ((string)(this["mqttuserid_751_Save"])); }
            set { this["mqttuserid_751_Save"] = value; }
        }

        /// <summary>
        /// A string with no default text, kept per user like mqttuserid_751_Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttpassword_751_Save
        {
            get { return ((string)(this["mqttpassword_751_Save"])); }
            set { this["mqttpassword_751_Save"] = value; }
        }

        /// <summary>
        /// ClientID1, Subtxt1 and pubtxt1 are strings with no default text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientID1_751_Save
        {
            get { return ((string)(this["ClientID1_751_Save"])); }
            set { this["ClientID1_751_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Subtxt1_751_Save
        {
            get { return ((string)(this["Subtxt1_751_Save"])); }
            set { this["Subtxt1_751_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pubtxt1_751_Save
        {
            get { return ((string)(this["pubtxt1_751_Save"])); }
            set { this["pubtxt1_751_Save"] = value; }
        }

        /// <summary>
        /// Default "60", stored as text, so the reader must parse it before using it as a number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60")]
        public string Mqttheart_751_Save
        {
            get { return ((string)(this["Mqttheart_751_Save"])); }
            set { this["Mqttheart_751_Save"] = value; }
        }

        /// <summary>
        /// cleardialog1 and Keepdialog1 are ints with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int cleardialog1_751_Save
        {
            get { return ((int)(this["cleardialog1_751_Save"])); }
            set { this["cleardialog1_751_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int Keepdialog1_751_Save
        {
            get { return ((int)(this["Keepdialog1_751_Save"])); }
            set { this["Keepdialog1_751_Save"] = value; }
        }

        /// <summary>
        /// The last key of this part, an int with default 0 and neither suffix.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int PinReuse_Save
        {
            // Like every int getter here, it unboxes, so only a stored int can be read back
            // without an exception.
            get { return ((int)(this["PinReuse_Save"])); }
            set { this["PinReuse_Save"] = value; }
        }
    }
}
