// LTE395's user settings: what ParameterSave writes (LTE395.AtCommands.cs) and parameterLoad restores.
// Combo boxes keep their SelectedIndex (comboBox_baud its text), text boxes their Text and
// check boxes their Checked. The defaults pick 115200 8N1 and "TCP/UDP 透传" on a first start.
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComBaudRate
        {
            // The key string must equal the property name exactly, because the settings indexer
            // looks entries up by name. A key left unchanged after a rename compiles but throws
            // SettingsPropertyNotFoundException at runtime. The indexer returns object, so this
            // line unboxes it back to int.
            get { return ((int)(this["ComBaudRate"])); }
            // Assigning here only changes the in-memory value and raises the settings change
            // events. Nothing is written to the user's config file until Save is called on this
            // settings object.
            set { this["ComBaudRate"] = value; }
        }

        /// <summary>
        /// ComData follows the ComBaudRate pattern but defaults to "1", so the getter returns int 1
        /// on a first start. Used as a list index, that selects the second entry rather than the
        /// first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComData
        {
            // Copying this block to add a setting means changing the property name and this key
            // together. Otherwise both properties would read and write the "ComData" entry.
            get { return ((int)(this["ComData"])); }
            set { this["ComData"] = value; }
        }

        /// <summary>
        /// ComStop is a user-scoped int that defaults to 0, which as a list index is the first
        /// entry. The value persists only after Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop
        {
            get { return ((int)(this["ComStop"])); }
            set { this["ComStop"] = value; }
        }

        /// <summary>
        /// comboBox_data_lenMode is a second int with default "1", stored under its own key.
        /// Writing ComData leaves this value unchanged, and writing this one leaves ComData
        /// unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int comboBox_data_lenMode
        {
            get { return ((int)(this["comboBox_data_lenMode"])); }
            set { this["comboBox_data_lenMode"] = value; }
        }

        /// <summary>
        /// comboBox_stop_bitMode defaults to 0 like ComStop, but the two are independent entries.
        /// Each keeps whatever was last assigned to it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_stop_bitMode
        {
            get { return ((int)(this["comboBox_stop_bitMode"])); }
            set { this["comboBox_stop_bitMode"] = value; }
        }

        /// <summary>
        /// textBox_DsctimeInformation holds free text. No parsing, trimming or length check happens
        /// in this class, so the string assigned is the string returned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string textBox_DsctimeInformation
        {
            get { return ((string)(this["textBox_DsctimeInformation"])); }
            set { this["textBox_DsctimeInformation"] = value; }
        }

        /// <summary>
        /// ComBaudRate holds an int, but this setting stores the text itself, with default
        /// "115200". A rate that is not in any list still round-trips: assigning "9600" and saving
        /// makes the getter return the string "9600" on the next start. Converting it to a number
        /// is left to the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("115200")]
        public string comboBox_baudInformation
        {
            // The cast is to string, not int. Comparing this value to a number needs an explicit
            // parse, for example int.Parse("115200") yields 115200.
            get { return ((string)(this["comboBox_baudInformation"])); }
            set { this["comboBox_baudInformation"] = value; }
        }

        /// <summary>
        /// TCPModbusEn1Mode is the first of four bool flags numbered 1 to 4. The default text
        /// "False" converts to false. Each number has its own key, so the four can be on in any
        /// combination.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TCPModbusEn1Mode
        {
            get { return ((bool)(this["TCPModbusEn1Mode"])); }
            set { this["TCPModbusEn1Mode"] = value; }
        }

        /// <summary>
        /// TCPModbusEn2Mode is the second of the four flags. It starts false and changes only when
        /// assigned directly.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TCPModbusEn2Mode
        {
            get { return ((bool)(this["TCPModbusEn2Mode"])); }
            set { this["TCPModbusEn2Mode"] = value; }
        }

        /// <summary>
        /// TCPModbusEn3Mode is the third flag. It reads and writes only the "TCPModbusEn3Mode"
        /// entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TCPModbusEn3Mode
        {
            get { return ((bool)(this["TCPModbusEn3Mode"])); }
            set { this["TCPModbusEn3Mode"] = value; }
        }

        /// <summary>
        /// TCPModbusEn4Mode is the fourth flag. A config file saved without this key falls back to
        /// the "False" default when read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool TCPModbusEn4Mode
        {
            get { return ((bool)(this["TCPModbusEn4Mode"])); }
            set { this["TCPModbusEn4Mode"] = value; }
        }

        /// <summary>
        /// ModbusEnable_bitMode is separate from the four numbered flags above. Nothing in this
        /// class links them, so setting it does not change TCPModbusEn1Mode to TCPModbusEn4Mode.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ModbusEnable_bitMode
        {
            get { return ((bool)(this["ModbusEnable_bitMode"])); }
            set { this["ModbusEnable_bitMode"] = value; }
        }

        /// <summary>
        /// PollingTimeMode is kept as text, so any numeric meaning is parsed elsewhere. Text such
        /// as "abc" is accepted and stored here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PollingTimeMode
        {
            get { return ((string)(this["PollingTimeMode"])); }
            set { this["PollingTimeMode"] = value; }
        }

        /// <summary>
        /// RelinkTime is a string like PollingTimeMode. Whatever unit or range applies is enforced,
        /// if at all, by the code that reads it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RelinkTime
        {
            get { return ((string)(this["RelinkTime"])); }
            set { this["RelinkTime"] = value; }
        }

        /// <summary>
        /// PhoneNumberMode is stored as a string, so leading zeros survive. For example, "0123"
        /// comes back as "0123", where an int setting would hold 123.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PhoneNumberMode
        {
            get { return ((string)(this["PhoneNumberMode"])); }
            set { this["PhoneNumberMode"] = value; }
        }

        /// <summary>
        /// MQTTMODE1Information is the first of four ints with default "1". By contrast, the
        /// dtulinkmode, DtucloudMode and SSLMode groups default to 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MQTTMODE1Information
        {
            get { return ((int)(this["MQTTMODE1Information"])); }
            set { this["MQTTMODE1Information"] = value; }
        }

        /// <summary>
        /// MQTTMODE2Information is the second of the group. On a first start it also reads as 1,
        /// independent of the other three.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MQTTMODE2Information
        {
            get { return ((int)(this["MQTTMODE2Information"])); }
            set { this["MQTTMODE2Information"] = value; }
        }

        /// <summary>
        /// MQTTMODE3Information is the third of the group. It has its own key and default 1.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MQTTMODE3Information
        {
            get { return ((int)(this["MQTTMODE3Information"])); }
            set { this["MQTTMODE3Information"] = value; }
        }

        /// <summary>
        /// MQTTMODE4Information is the fourth of the group. Like its siblings, it is unboxed as int
        /// from the indexer.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MQTTMODE4Information
        {
            get { return ((int)(this["MQTTMODE4Information"])); }
            set { this["MQTTMODE4Information"] = value; }
        }

        /// <summary>
        /// ComEnter is a bool with default false. It is stored per user because of
        /// UserScopedSetting, so another Windows account sees its own value.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ComEnter
        {
            get { return ((bool)(this["ComEnter"])); }
            set { this["ComEnter"] = value; }
        }

        /// <summary>
        /// MessageTransprant395 is a bool flag that defaults to false. The spelling of the key must
        /// match the property name letter for letter.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool MessageTransprant395
        {
            get { return ((bool)(this["MessageTransprant395"])); }
            set { this["MessageTransprant395"] = value; }
        }

        /// <summary>
        /// DeviceIDMode is free text. No length or character check happens here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DeviceIDMode
        {
            get { return ((string)(this["DeviceIDMode"])); }
            set { this["DeviceIDMode"] = value; }
        }

        /// <summary>
        /// dtufilterMode is a bool flag that defaults to false. It is independent of every other
        /// setting in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool dtufilterMode
        {
            get { return ((bool)(this["dtufilterMode"])); }
            set { this["dtufilterMode"] = value; }
        }

        /// <summary>
        /// APNpointMode is a string entry. It is not validated before storage.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string APNpointMode
        {
            get { return ((string)(this["APNpointMode"])); }
            set { this["APNpointMode"] = value; }
        }

        /// <summary>
        /// APNaccountMode is a string entry with its own key. Its value comes back exactly as it
        /// was assigned.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string APNaccountMode
        {
            get { return ((string)(this["APNaccountMode"])); }
            set { this["APNaccountMode"] = value; }
        }

        /// <summary>
        /// APNPasswordMode is a string entry that works the same way as the other two APN settings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string APNPasswordMode
        {
            get { return ((string)(this["APNPasswordMode"])); }
            set { this["APNPasswordMode"] = value; }
        }

        /// <summary>
        /// CrcEnMode1 is the first of ten bool flags numbered 1 to 10. A second group named
        /// crcMode1 to crcMode10 follows. The names differ by the "En" in the middle, so a key that
        /// drops it reads the other group's value without any error.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode1
        {
            get { return ((bool)(this["CrcEnMode1"])); }
            set { this["CrcEnMode1"] = value; }
        }

        /// <summary>
        /// CrcEnMode2 is the second of the ten. Like every member of the group, it defaults to
        /// false and shares no storage with the other flags.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode2
        {
            get { return ((bool)(this["CrcEnMode2"])); }
            set { this["CrcEnMode2"] = value; }
        }

        /// <summary>
        /// CrcEnMode3 is the third flag. It reads and writes only "CrcEnMode3", so changing it
        /// leaves the other nine as they were.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode3
        {
            get { return ((bool)(this["CrcEnMode3"])); }
            set { this["CrcEnMode3"] = value; }
        }

        /// <summary>
        /// CrcEnMode4 is the fourth flag. If the stored file lacks this key, the getter returns
        /// false from the default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode4
        {
            get { return ((bool)(this["CrcEnMode4"])); }
            set { this["CrcEnMode4"] = value; }
        }

        /// <summary>
        /// CrcEnMode5 is the fifth flag. Its getter and setter both use the key with suffix 5,
        /// matching the property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode5
        {
            get { return ((bool)(this["CrcEnMode5"])); }
            set { this["CrcEnMode5"] = value; }
        }

        /// <summary>
        /// CrcEnMode6 is the sixth flag. It is stored per user and reaches disk only after Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode6
        {
            get { return ((bool)(this["CrcEnMode6"])); }
            set { this["CrcEnMode6"] = value; }
        }

        /// <summary>
        /// CrcEnMode7 is the seventh flag. It is independent of CrcEnMode1 through CrcEnMode6.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode7
        {
            get { return ((bool)(this["CrcEnMode7"])); }
            set { this["CrcEnMode7"] = value; }
        }

        /// <summary>
        /// CrcEnMode8 is the eighth flag. A block copied from here for a new slot needs both the
        /// name and the key suffix updated.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode8
        {
            get { return ((bool)(this["CrcEnMode8"])); }
            set { this["CrcEnMode8"] = value; }
        }

        /// <summary>
        /// CrcEnMode9 is the ninth flag, with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode9
        {
            get { return ((bool)(this["CrcEnMode9"])); }
            set { this["CrcEnMode9"] = value; }
        }

        /// <summary>
        /// CrcEnMode10 is the last of the ten. Its two-digit suffix means the key "CrcEnMode10"
        /// must not be shortened to "CrcEnMode1".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CrcEnMode10
        {
            get { return ((bool)(this["CrcEnMode10"])); }
            set { this["CrcEnMode10"] = value; }
        }

        /// <summary>
        /// crcMode1 starts the second group of ten bool flags, crcMode1 to crcMode10. As far as
        /// this class goes, position n here has no tie to CrcEnMode at position n.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode1
        {
            get { return ((bool)(this["crcMode1"])); }
            set { this["crcMode1"] = value; }
        }

        /// <summary>
        /// crcMode2 is the second flag of this group, with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode2
        {
            get { return ((bool)(this["crcMode2"])); }
            set { this["crcMode2"] = value; }
        }

        /// <summary>
        /// crcMode3 is the third flag. It reads only "crcMode3" and leaves every other entry
        /// untouched.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode3
        {
            get { return ((bool)(this["crcMode3"])); }
            set { this["crcMode3"] = value; }
        }

        /// <summary>
        /// crcMode4 is the fourth flag. A missing stored value yields the "False" default.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode4
        {
            get { return ((bool)(this["crcMode4"])); }
            set { this["crcMode4"] = value; }
        }

        /// <summary>
        /// crcMode5 is the fifth flag. It uses the same unboxing cast to bool as the rest of the
        /// group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode5
        {
            get { return ((bool)(this["crcMode5"])); }
            set { this["crcMode5"] = value; }
        }

        /// <summary>
        /// crcMode6 is the sixth flag. It is per user and persisted only by Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode6
        {
            get { return ((bool)(this["crcMode6"])); }
            set { this["crcMode6"] = value; }
        }

        /// <summary>
        /// crcMode7 is the seventh flag, independent of its neighbours.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode7
        {
            get { return ((bool)(this["crcMode7"])); }
            set { this["crcMode7"] = value; }
        }

        /// <summary>
        /// crcMode8 is the eighth flag. The key suffix must track the property name if the property
        /// is renumbered.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode8
        {
            get { return ((bool)(this["crcMode8"])); }
            set { this["crcMode8"] = value; }
        }

        /// <summary>
        /// crcMode9 is the ninth flag, with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode9
        {
            get { return ((bool)(this["crcMode9"])); }
            set { this["crcMode9"] = value; }
        }

        /// <summary>
        /// crcMode10 is the last of this group. Its key keeps the full "10" suffix, separate from
        /// "crcMode1".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool crcMode10
        {
            get { return ((bool)(this["crcMode10"])); }
            set { this["crcMode10"] = value; }
        }

        /// <summary>
        /// strMode1 starts a group of ten string settings, strMode1 to strMode10. Each stores its
        /// text verbatim, with no escaping or conversion in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode1
        {
            get { return ((string)(this["strMode1"])); }
            set { this["strMode1"] = value; }
        }

        /// <summary>
        /// strMode2 is the second string of the group. An assignment replaces only this entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode2
        {
            get { return ((string)(this["strMode2"])); }
            set { this["strMode2"] = value; }
        }

        /// <summary>
        /// strMode3 is the third string, with its own key "strMode3".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode3
        {
            get { return ((string)(this["strMode3"])); }
            set { this["strMode3"] = value; }
        }

        /// <summary>
        /// strMode4 is the fourth string. Its text round-trips through the user's config file once
        /// saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode4
        {
            get { return ((string)(this["strMode4"])); }
            set { this["strMode4"] = value; }
        }

        /// <summary>
        /// strMode5 is the fifth string. No format is imposed here, so any content assigned is
        /// kept.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode5
        {
            get { return ((string)(this["strMode5"])); }
            set { this["strMode5"] = value; }
        }

        /// <summary>
        /// strMode6 is the sixth string, independent of the other nine.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode6
        {
            get { return ((string)(this["strMode6"])); }
            set { this["strMode6"] = value; }
        }

        /// <summary>
        /// strMode7 is the seventh string. It uses the same string cast as its siblings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode7
        {
            get { return ((string)(this["strMode7"])); }
            set { this["strMode7"] = value; }
        }

        /// <summary>
        /// strMode8 is the eighth string, per user like the rest.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode8
        {
            get { return ((string)(this["strMode8"])); }
            set { this["strMode8"] = value; }
        }

        /// <summary>
        /// strMode9 is the ninth string. Its key suffix matches the property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode9
        {
            get { return ((string)(this["strMode9"])); }
            set { this["strMode9"] = value; }
        }

        /// <summary>
        /// strMode10 is the tenth string. "strMode10" and "strMode1" are distinct keys.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string strMode10
        {
            get { return ((string)(this["strMode10"])); }
            set { this["strMode10"] = value; }
        }

        /// <summary>
        /// targetipMode1 is the first of four address strings numbered 1 to 4. Because it is a
        /// string, no IP parsing or validation happens here, so a host name is stored the same way
        /// a dotted address is.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetipMode1
        {
            get { return ((string)(this["targetipMode1"])); }
            set { this["targetipMode1"] = value; }
        }

        /// <summary>
        /// targetipMode2 is the second address slot, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetipMode2
        {
            get { return ((string)(this["targetipMode2"])); }
            set { this["targetipMode2"] = value; }
        }

        /// <summary>
        /// targetipMode3 is the third address slot. Writing it leaves slots 1, 2 and 4 unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetipMode3
        {
            get { return ((string)(this["targetipMode3"])); }
            set { this["targetipMode3"] = value; }
        }

        /// <summary>
        /// targetipMode4 is the fourth address slot, read back as plain text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetipMode4
        {
            get { return ((string)(this["targetipMode4"])); }
            set { this["targetipMode4"] = value; }
        }

        /// <summary>
        /// targetport1 is the first of four port settings, held as strings rather than ints. The
        /// code that reads it must parse the text, for example "8080" to 8080. Any range check on
        /// the port belongs to that code, not here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetport1
        {
            get { return ((string)(this["targetport1"])); }
            set { this["targetport1"] = value; }
        }

        /// <summary>
        /// targetport2 is the second port slot. Leading or trailing spaces are kept as typed, since
        /// nothing trims them here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetport2
        {
            get { return ((string)(this["targetport2"])); }
            set { this["targetport2"] = value; }
        }

        /// <summary>
        /// targetport3 is the third port slot, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetport3
        {
            get { return ((string)(this["targetport3"])); }
            set { this["targetport3"] = value; }
        }

        /// <summary>
        /// targetport4 is the fourth port slot, stored and returned as text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string targetport4
        {
            get { return ((string)(this["targetport4"])); }
            set { this["targetport4"] = value; }
        }

        /// <summary>
        /// dtulinkmode1 is the first of four ints with default "0", which converts to int 0. Read
        /// as a list index, 0 is the first entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dtulinkmode1
        {
            get { return ((int)(this["dtulinkmode1"])); }
            set { this["dtulinkmode1"] = value; }
        }

        /// <summary>
        /// dtulinkmode2 is the second of the group, independent of the first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dtulinkmode2
        {
            get { return ((int)(this["dtulinkmode2"])); }
            set { this["dtulinkmode2"] = value; }
        }

        /// <summary>
        /// dtulinkmode3 is the third of the group. It is unboxed from the indexer as int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dtulinkmode3
        {
            get { return ((int)(this["dtulinkmode3"])); }
            set { this["dtulinkmode3"] = value; }
        }

        /// <summary>
        /// dtulinkmode4 is the fourth of the group, with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int dtulinkmode4
        {
            get { return ((int)(this["dtulinkmode4"])); }
            set { this["dtulinkmode4"] = value; }
        }

        /// <summary>
        /// registmodeMode1 is the first of four ints with default 0. The doubled "mode" in the name
        /// is part of the key and must stay identical in the getter and setter strings.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registmodeMode1
        {
            get { return ((int)(this["registmodeMode1"])); }
            set { this["registmodeMode1"] = value; }
        }

        /// <summary>
        /// registmodeMode2 is the second of the group, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registmodeMode2
        {
            get { return ((int)(this["registmodeMode2"])); }
            set { this["registmodeMode2"] = value; }
        }

        /// <summary>
        /// registmodeMode3 is the third of the group. Writing it leaves the other three unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registmodeMode3
        {
            get { return ((int)(this["registmodeMode3"])); }
            set { this["registmodeMode3"] = value; }
        }

        /// <summary>
        /// registmodeMode4 is the fourth of the group, with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registmodeMode4
        {
            get { return ((int)(this["registmodeMode4"])); }
            set { this["registmodeMode4"] = value; }
        }

        /// <summary>
        /// registcontent1 is the first of four ints with default 0. Its name has no "Mode" part, so
        /// a key written as "registcontentMode1" would not match it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registcontent1
        {
            get { return ((int)(this["registcontent1"])); }
            set { this["registcontent1"] = value; }
        }

        /// <summary>
        /// registcontent2 is the second of the group, independent of the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registcontent2
        {
            get { return ((int)(this["registcontent2"])); }
            set { this["registcontent2"] = value; }
        }

        /// <summary>
        /// registcontent3 is the third of the group. It is per user and saved only by Save.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registcontent3
        {
            get { return ((int)(this["registcontent3"])); }
            set { this["registcontent3"] = value; }
        }

        /// <summary>
        /// registcontent4 is the fourth of the group, with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int registcontent4
        {
            get { return ((int)(this["registcontent4"])); }
            set { this["registcontent4"] = value; }
        }

        /// <summary>
        /// registdataMode1 is the first of four free-text entries. The content is stored as given,
        /// and any hex or text interpretation is left to its readers.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string registdataMode1
        {
            get { return ((string)(this["registdataMode1"])); }
            set { this["registdataMode1"] = value; }
        }

        /// <summary>
        /// registdataMode2 is the second text entry, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string registdataMode2
        {
            get { return ((string)(this["registdataMode2"])); }
            set { this["registdataMode2"] = value; }
        }

        /// <summary>
        /// registdataMode3 is the third text entry, returned exactly as it was saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string registdataMode3
        {
            get { return ((string)(this["registdataMode3"])); }
            set { this["registdataMode3"] = value; }
        }

        /// <summary>
        /// registdataMode4 is the fourth text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string registdataMode4
        {
            get { return ((string)(this["registdataMode4"])); }
            set { this["registdataMode4"] = value; }
        }

        /// <summary>
        /// registformatMode1 is the first of four bool flags with default false. Nothing here ties
        /// each flag to the registdataMode entry with the same number.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool registformatMode1
        {
            get { return ((bool)(this["registformatMode1"])); }
            set { this["registformatMode1"] = value; }
        }

        /// <summary>
        /// registformatMode2 is the second flag. It is independent of flags 1, 3 and 4.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool registformatMode2
        {
            get { return ((bool)(this["registformatMode2"])); }
            set { this["registformatMode2"] = value; }
        }

        /// <summary>
        /// registformatMode3 is the third flag, with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool registformatMode3
        {
            get { return ((bool)(this["registformatMode3"])); }
            set { this["registformatMode3"] = value; }
        }

        /// <summary>
        /// registformatMode4 is the fourth flag, read back through a bool cast.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool registformatMode4
        {
            get { return ((bool)(this["registformatMode4"])); }
            set { this["registformatMode4"] = value; }
        }

        /// <summary>
        /// heartformatMode1 is the first of four bool flags with default false. They are separate
        /// from registformatMode1 to registformatMode4.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool heartformatMode1
        {
            get { return ((bool)(this["heartformatMode1"])); }
            set { this["heartformatMode1"] = value; }
        }

        /// <summary>
        /// heartformatMode2 is the second flag, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool heartformatMode2
        {
            get { return ((bool)(this["heartformatMode2"])); }
            set { this["heartformatMode2"] = value; }
        }

        /// <summary>
        /// heartformatMode3 is the third flag. Changing it touches no other entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool heartformatMode3
        {
            get { return ((bool)(this["heartformatMode3"])); }
            set { this["heartformatMode3"] = value; }
        }

        /// <summary>
        /// heartformatMode4 is the fourth flag, with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool heartformatMode4
        {
            get { return ((bool)(this["heartformatMode4"])); }
            set { this["heartformatMode4"] = value; }
        }

        /// <summary>
        /// heartMode1 is the first of four text entries. The text is kept verbatim and is not
        /// checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string heartMode1
        {
            get { return ((string)(this["heartMode1"])); }
            set { this["heartMode1"] = value; }
        }

        /// <summary>
        /// heartMode2 is the second text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string heartMode2
        {
            get { return ((string)(this["heartMode2"])); }
            set { this["heartMode2"] = value; }
        }

        /// <summary>
        /// heartMode3 is the third text entry, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string heartMode3
        {
            get { return ((string)(this["heartMode3"])); }
            set { this["heartMode3"] = value; }
        }

        /// <summary>
        /// heartMode4 is the fourth text entry, returned as it was saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string heartMode4
        {
            get { return ((string)(this["heartMode4"])); }
            set { this["heartMode4"] = value; }
        }

        /// <summary>
        /// hearttimeMode1 is the first of four time values stored as strings. A number such as "60"
        /// comes back as the text "60", and parsing it is up to the caller.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string hearttimeMode1
        {
            get { return ((string)(this["hearttimeMode1"])); }
            set { this["hearttimeMode1"] = value; }
        }

        /// <summary>
        /// hearttimeMode2 is the second time value, with no range check here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string hearttimeMode2
        {
            get { return ((string)(this["hearttimeMode2"])); }
            set { this["hearttimeMode2"] = value; }
        }

        /// <summary>
        /// hearttimeMode3 is the third time value, independent of the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string hearttimeMode3
        {
            get { return ((string)(this["hearttimeMode3"])); }
            set { this["hearttimeMode3"] = value; }
        }

        /// <summary>
        /// hearttimeMode4 is the fourth time value, held as text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string hearttimeMode4
        {
            get { return ((string)(this["hearttimeMode4"])); }
            set { this["hearttimeMode4"] = value; }
        }

        /// <summary>
        /// DtucloudMode1 is the first of four ints with default 0. The key's lower-case "cloud"
        /// differs from the "Cloud" in the DtuCloudaccountmode and DtuCloudPasswordMode keys, and
        /// both spellings must be kept as they are.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DtucloudMode1
        {
            get { return ((int)(this["DtucloudMode1"])); }
            set { this["DtucloudMode1"] = value; }
        }

        /// <summary>
        /// DtucloudMode2 is the second of the group, with default 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DtucloudMode2
        {
            get { return ((int)(this["DtucloudMode2"])); }
            set { this["DtucloudMode2"] = value; }
        }

        /// <summary>
        /// DtucloudMode3 is the third of the group, unboxed as int.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DtucloudMode3
        {
            get { return ((int)(this["DtucloudMode3"])); }
            set { this["DtucloudMode3"] = value; }
        }

        /// <summary>
        /// DtucloudMode4 is the fourth of the group, per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int DtucloudMode4
        {
            get { return ((int)(this["DtucloudMode4"])); }
            set { this["DtucloudMode4"] = value; }
        }

        /// <summary>
        /// DtuCloudaccountmode1 is the first of four account strings. The lower-case "mode" ending
        /// is part of the key and must match in both accessors.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudaccountmode1
        {
            get { return ((string)(this["DtuCloudaccountmode1"])); }
            set { this["DtuCloudaccountmode1"] = value; }
        }

        /// <summary>
        /// DtuCloudaccountmode2 is the second account string, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudaccountmode2
        {
            get { return ((string)(this["DtuCloudaccountmode2"])); }
            set { this["DtuCloudaccountmode2"] = value; }
        }

        /// <summary>
        /// DtuCloudaccountmode3 is the third account string. It is not validated here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudaccountmode3
        {
            get { return ((string)(this["DtuCloudaccountmode3"])); }
            set { this["DtuCloudaccountmode3"] = value; }
        }

        /// <summary>
        /// DtuCloudaccountmode4 is the fourth account string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudaccountmode4
        {
            get { return ((string)(this["DtuCloudaccountmode4"])); }
            set { this["DtuCloudaccountmode4"] = value; }
        }

        /// <summary>
        /// DtuCloudPasswordMode1 is the first of four string entries that work the same way as the
        /// account strings above.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudPasswordMode1
        {
            get { return ((string)(this["DtuCloudPasswordMode1"])); }
            set { this["DtuCloudPasswordMode1"] = value; }
        }

        /// <summary>
        /// DtuCloudPasswordMode2 is the second of the group, independent of the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudPasswordMode2
        {
            get { return ((string)(this["DtuCloudPasswordMode2"])); }
            set { this["DtuCloudPasswordMode2"] = value; }
        }

        /// <summary>
        /// DtuCloudPasswordMode3 is the third of the group, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudPasswordMode3
        {
            get { return ((string)(this["DtuCloudPasswordMode3"])); }
            set { this["DtuCloudPasswordMode3"] = value; }
        }

        /// <summary>
        /// DtuCloudPasswordMode4 is the fourth of the group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DtuCloudPasswordMode4
        {
            get { return ((string)(this["DtuCloudPasswordMode4"])); }
            set { this["DtuCloudPasswordMode4"] = value; }
        }

        /// <summary>
        /// MqttIPMode1 is the first of four address strings. Like targetipMode, it is kept as text
        /// with no parsing.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttIPMode1
        {
            get { return ((string)(this["MqttIPMode1"])); }
            set { this["MqttIPMode1"] = value; }
        }

        /// <summary>
        /// MqttIPMode2 is the second address, separate from targetipMode2.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttIPMode2
        {
            get { return ((string)(this["MqttIPMode2"])); }
            set { this["MqttIPMode2"] = value; }
        }

        /// <summary>
        /// MqttIPMode3 is the third address, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttIPMode3
        {
            get { return ((string)(this["MqttIPMode3"])); }
            set { this["MqttIPMode3"] = value; }
        }

        /// <summary>
        /// MqttIPMode4 is the fourth address, returned verbatim.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttIPMode4
        {
            get { return ((string)(this["MqttIPMode4"])); }
            set { this["MqttIPMode4"] = value; }
        }

        /// <summary>
        /// MqttPortMode1 is the first of four port strings. The caller must parse the text, for
        /// example "1883" to 1883.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPortMode1
        {
            get { return ((string)(this["MqttPortMode1"])); }
            set { this["MqttPortMode1"] = value; }
        }

        /// <summary>
        /// MqttPortMode2 is the second port string, not range-checked here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPortMode2
        {
            get { return ((string)(this["MqttPortMode2"])); }
            set { this["MqttPortMode2"] = value; }
        }

        /// <summary>
        /// MqttPortMode3 is the third port string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPortMode3
        {
            get { return ((string)(this["MqttPortMode3"])); }
            set { this["MqttPortMode3"] = value; }
        }

        /// <summary>
        /// MqttPortMode4 is the fourth port string, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttPortMode4
        {
            get { return ((string)(this["MqttPortMode4"])); }
            set { this["MqttPortMode4"] = value; }
        }

        /// <summary>
        /// mqttuseridMode1 is the first of four user-id strings. They are stored per Windows user,
        /// not per machine.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttuseridMode1
        {
            get { return ((string)(this["mqttuseridMode1"])); }
            set { this["mqttuseridMode1"] = value; }
        }

        /// <summary>
        /// mqttuseridMode2 is the second user-id string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttuseridMode2
        {
            get { return ((string)(this["mqttuseridMode2"])); }
            set { this["mqttuseridMode2"] = value; }
        }

        /// <summary>
        /// mqttuseridMode3 is the third user-id string, independent of the rest.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttuseridMode3
        {
            get { return ((string)(this["mqttuseridMode3"])); }
            set { this["mqttuseridMode3"] = value; }
        }

        /// <summary>
        /// mqttuseridMode4 is the fourth user-id string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttuseridMode4
        {
            get { return ((string)(this["mqttuseridMode4"])); }
            set { this["mqttuseridMode4"] = value; }
        }

        /// <summary>
        /// mqttpasswordMode1 is the first of four string entries, with default text "" and its own
        /// key each.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttpasswordMode1
        {
            get { return ((string)(this["mqttpasswordMode1"])); }
            set { this["mqttpasswordMode1"] = value; }
        }

        /// <summary>
        /// mqttpasswordMode2 is the second of the group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttpasswordMode2
        {
            get { return ((string)(this["mqttpasswordMode2"])); }
            set { this["mqttpasswordMode2"] = value; }
        }

        /// <summary>
        /// mqttpasswordMode3 is the third of the group, returned as saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttpasswordMode3
        {
            get { return ((string)(this["mqttpasswordMode3"])); }
            set { this["mqttpasswordMode3"] = value; }
        }

        /// <summary>
        /// mqttpasswordMode4 is the fourth of the group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string mqttpasswordMode4
        {
            get { return ((string)(this["mqttpasswordMode4"])); }
            set { this["mqttpasswordMode4"] = value; }
        }

        /// <summary>
        /// Subtxtmode1 is the first of four text entries. The key uses a capital "S" and a
        /// lower-case "mode", unlike pubtxtMode below, and each key must keep its own spelling.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Subtxtmode1
        {
            get { return ((string)(this["Subtxtmode1"])); }
            set { this["Subtxtmode1"] = value; }
        }

        /// <summary>
        /// Subtxtmode2 is the second text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Subtxtmode2
        {
            get { return ((string)(this["Subtxtmode2"])); }
            set { this["Subtxtmode2"] = value; }
        }

        /// <summary>
        /// Subtxtmode3 is the third text entry, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Subtxtmode3
        {
            get { return ((string)(this["Subtxtmode3"])); }
            set { this["Subtxtmode3"] = value; }
        }

        /// <summary>
        /// Subtxtmode4 is the fourth text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Subtxtmode4
        {
            get { return ((string)(this["Subtxtmode4"])); }
            set { this["Subtxtmode4"] = value; }
        }

        /// <summary>
        /// pubtxtMode1 is the first of four text entries. It is separate from Subtxtmode1, and the
        /// text is stored unchanged.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pubtxtMode1
        {
            get { return ((string)(this["pubtxtMode1"])); }
            set { this["pubtxtMode1"] = value; }
        }

        /// <summary>
        /// pubtxtMode2 is the second text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pubtxtMode2
        {
            get { return ((string)(this["pubtxtMode2"])); }
            set { this["pubtxtMode2"] = value; }
        }

        /// <summary>
        /// pubtxtMode3 is the third text entry, independent of the rest.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pubtxtMode3
        {
            get { return ((string)(this["pubtxtMode3"])); }
            set { this["pubtxtMode3"] = value; }
        }

        /// <summary>
        /// pubtxtMode4 is the fourth text entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string pubtxtMode4
        {
            get { return ((string)(this["pubtxtMode4"])); }
            set { this["pubtxtMode4"] = value; }
        }

        /// <summary>
        /// SubQosMode1 is the first of four level values held as strings, not ints. Text such as
        /// "1" comes back as "1", and any allowed range is checked outside this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubQosMode1
        {
            get { return ((string)(this["SubQosMode1"])); }
            set { this["SubQosMode1"] = value; }
        }

        /// <summary>
        /// SubQosMode2 is the second level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubQosMode2
        {
            get { return ((string)(this["SubQosMode2"])); }
            set { this["SubQosMode2"] = value; }
        }

        /// <summary>
        /// SubQosMode3 is the third level string, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubQosMode3
        {
            get { return ((string)(this["SubQosMode3"])); }
            set { this["SubQosMode3"] = value; }
        }

        /// <summary>
        /// SubQosMode4 is the fourth level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubQosMode4
        {
            get { return ((string)(this["SubQosMode4"])); }
            set { this["SubQosMode4"] = value; }
        }

        /// <summary>
        /// PubQosMode1 is the first of four level strings. They are stored apart from SubQosMode,
        /// so the two sets can differ.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PubQosMode1
        {
            get { return ((string)(this["PubQosMode1"])); }
            set { this["PubQosMode1"] = value; }
        }

        /// <summary>
        /// PubQosMode2 is the second level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PubQosMode2
        {
            get { return ((string)(this["PubQosMode2"])); }
            set { this["PubQosMode2"] = value; }
        }

        /// <summary>
        /// PubQosMode3 is the third level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PubQosMode3
        {
            get { return ((string)(this["PubQosMode3"])); }
            set { this["PubQosMode3"] = value; }
        }

        /// <summary>
        /// PubQosMode4 is the fourth level string, returned as saved.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PubQosMode4
        {
            get { return ((string)(this["PubQosMode4"])); }
            set { this["PubQosMode4"] = value; }
        }

        /// <summary>
        /// ClientIDMode1 is the first of four text identifiers. This class does not check them for
        /// uniqueness, so two slots may hold the same text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientIDMode1
        {
            get { return ((string)(this["ClientIDMode1"])); }
            set { this["ClientIDMode1"] = value; }
        }

        /// <summary>
        /// ClientIDMode2 is the second identifier.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientIDMode2
        {
            get { return ((string)(this["ClientIDMode2"])); }
            set { this["ClientIDMode2"] = value; }
        }

        /// <summary>
        /// ClientIDMode3 is the third identifier, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientIDMode3
        {
            get { return ((string)(this["ClientIDMode3"])); }
            set { this["ClientIDMode3"] = value; }
        }

        /// <summary>
        /// ClientIDMode4 is the fourth identifier.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ClientIDMode4
        {
            get { return ((string)(this["ClientIDMode4"])); }
            set { this["ClientIDMode4"] = value; }
        }

        /// <summary>
        /// MqttheartMode1 is the first of four interval strings, separate from hearttimeMode1 to
        /// hearttimeMode4. Numeric parsing is done by the caller.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttheartMode1
        {
            get { return ((string)(this["MqttheartMode1"])); }
            set { this["MqttheartMode1"] = value; }
        }

        /// <summary>
        /// MqttheartMode2 is the second interval string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttheartMode2
        {
            get { return ((string)(this["MqttheartMode2"])); }
            set { this["MqttheartMode2"] = value; }
        }

        /// <summary>
        /// MqttheartMode3 is the third interval string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttheartMode3
        {
            get { return ((string)(this["MqttheartMode3"])); }
            set { this["MqttheartMode3"] = value; }
        }

        /// <summary>
        /// MqttheartMode4 is the fourth interval string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MqttheartMode4
        {
            get { return ((string)(this["MqttheartMode4"])); }
            set { this["MqttheartMode4"] = value; }
        }

        /// <summary>
        /// willtopicMode1 is the first of four text entries, stored verbatim.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willtopicMode1
        {
            get { return ((string)(this["willtopicMode1"])); }
            set { this["willtopicMode1"] = value; }
        }

        /// <summary>
        /// willtopicMode2 is the second entry, independent of the others.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willtopicMode2
        {
            get { return ((string)(this["willtopicMode2"])); }
            set { this["willtopicMode2"] = value; }
        }

        /// <summary>
        /// willtopicMode3 is the third entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willtopicMode3
        {
            get { return ((string)(this["willtopicMode3"])); }
            set { this["willtopicMode3"] = value; }
        }

        /// <summary>
        /// willtopicMode4 is the fourth entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willtopicMode4
        {
            get { return ((string)(this["willtopicMode4"])); }
            set { this["willtopicMode4"] = value; }
        }

        /// <summary>
        /// willmessageMode1 is the first of four message texts. Its value is kept as one string,
        /// including any line breaks assigned to it.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willmessageMode1
        {
            get { return ((string)(this["willmessageMode1"])); }
            set { this["willmessageMode1"] = value; }
        }

        /// <summary>
        /// willmessageMode2 is the second message text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willmessageMode2
        {
            get { return ((string)(this["willmessageMode2"])); }
            set { this["willmessageMode2"] = value; }
        }

        /// <summary>
        /// willmessageMode3 is the third message text, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willmessageMode3
        {
            get { return ((string)(this["willmessageMode3"])); }
            set { this["willmessageMode3"] = value; }
        }

        /// <summary>
        /// willmessageMode4 is the fourth message text.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willmessageMode4
        {
            get { return ((string)(this["willmessageMode4"])); }
            set { this["willmessageMode4"] = value; }
        }

        /// <summary>
        /// willqosMode1 is the first of four level strings, like SubQosMode and PubQosMode. No
        /// range check happens here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willqosMode1
        {
            get { return ((string)(this["willqosMode1"])); }
            set { this["willqosMode1"] = value; }
        }

        /// <summary>
        /// willqosMode2 is the second level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willqosMode2
        {
            get { return ((string)(this["willqosMode2"])); }
            set { this["willqosMode2"] = value; }
        }

        /// <summary>
        /// willqosMode3 is the third level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willqosMode3
        {
            get { return ((string)(this["willqosMode3"])); }
            set { this["willqosMode3"] = value; }
        }

        /// <summary>
        /// willqosMode4 is the fourth level string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string willqosMode4
        {
            get { return ((string)(this["willqosMode4"])); }
            set { this["willqosMode4"] = value; }
        }

        /// <summary>
        /// MessageEcodeFormatMode is a single int with default 0. The key keeps the spelling
        /// "Ecode" as written, and a corrected spelling in only one place would stop it resolving.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int MessageEcodeFormatMode
        {
            get { return ((int)(this["MessageEcodeFormatMode"])); }
            set { this["MessageEcodeFormatMode"] = value; }
        }

        /// <summary>
        /// GoBackDisplayMode is a bool with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GoBackDisplayMode
        {
            get { return ((bool)(this["GoBackDisplayMode"])); }
            set { this["GoBackDisplayMode"] = value; }
        }

        /// <summary>
        /// RecvFromMode is a bool with default false. It is independent of GoBackDisplayMode.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool RecvFromMode
        {
            get { return ((bool)(this["RecvFromMode"])); }
            set { this["RecvFromMode"] = value; }
        }

        /// <summary>
        /// ERRNOMode is a bool with default false, and its key is all capitals as written.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool ERRNOMode
        {
            get { return ((bool)(this["ERRNOMode"])); }
            set { this["ERRNOMode"] = value; }
        }

        /// <summary>
        /// DataCacheEnMode is a bool with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataCacheEnMode
        {
            get { return ((bool)(this["DataCacheEnMode"])); }
            set { this["DataCacheEnMode"] = value; }
        }

        /// <summary>
        /// EquipStatusMode is a bool with default false, stored per user.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool EquipStatusMode
        {
            get { return ((bool)(this["EquipStatusMode"])); }
            set { this["EquipStatusMode"] = value; }
        }

        /// <summary>
        /// NetStatusMode is a bool with default false, separate from EquipStatusMode.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool NetStatusMode
        {
            get { return ((bool)(this["NetStatusMode"])); }
            set { this["NetStatusMode"] = value; }
        }

        /// <summary>
        /// StrFormatMode is a bool with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool StrFormatMode
        {
            get { return ((bool)(this["StrFormatMode"])); }
            set { this["StrFormatMode"] = value; }
        }

        /// <summary>
        /// GPSMode1 is the first of four bool flags numbered 1 to 4, each with default false.
        /// GpsAllMode further down is a separate key, and nothing here keeps it in step with these
        /// four.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GPSMode1
        {
            get { return ((bool)(this["GPSMode1"])); }
            set { this["GPSMode1"] = value; }
        }

        /// <summary>
        /// GPSMode2 is the second flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GPSMode2
        {
            get { return ((bool)(this["GPSMode2"])); }
            set { this["GPSMode2"] = value; }
        }

        /// <summary>
        /// GPSMode3 is the third flag, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GPSMode3
        {
            get { return ((bool)(this["GPSMode3"])); }
            set { this["GPSMode3"] = value; }
        }

        /// <summary>
        /// GPSMode4 is the fourth flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GPSMode4
        {
            get { return ((bool)(this["GPSMode4"])); }
            set { this["GPSMode4"] = value; }
        }

        /// <summary>
        /// GpsAllMode is a bool with default false. Setting it does not change GPSMode1 to GPSMode4
        /// in this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GpsAllMode
        {
            get { return ((bool)(this["GpsAllMode"])); }
            set { this["GpsAllMode"] = value; }
        }

        /// <summary>
        /// GPSPortMode is a bool with default false. Its key uses "GPS" in capitals, unlike "Gps"
        /// in its neighbours.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GPSPortMode
        {
            get { return ((bool)(this["GPSPortMode"])); }
            set { this["GPSPortMode"] = value; }
        }

        /// <summary>
        /// GpsInitTimeMode is a time value held as text. The caller converts it, for example "30"
        /// to 30.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GpsInitTimeMode
        {
            get { return ((string)(this["GpsInitTimeMode"])); }
            set { this["GpsInitTimeMode"] = value; }
        }

        /// <summary>
        /// GpsReportTimeMode is a separate time text with no range check here.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GpsReportTimeMode
        {
            get { return ((string)(this["GpsReportTimeMode"])); }
            set { this["GpsReportTimeMode"] = value; }
        }

        /// <summary>
        /// GprDataFormatMode is a single int with default 0. Its key reads "Gpr", not "Gps", and
        /// must match the property name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int GprDataFormatMode
        {
            get { return ((int)(this["GprDataFormatMode"])); }
            set { this["GprDataFormatMode"] = value; }
        }

        /// <summary>
        /// SSLMode1 is the first of four ints with default 0. Read as a list index, 0 is the first
        /// entry.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SSLMode1
        {
            get { return ((int)(this["SSLMode1"])); }
            set { this["SSLMode1"] = value; }
        }

        /// <summary>
        /// SSLMode2 is the second of the group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SSLMode2
        {
            get { return ((int)(this["SSLMode2"])); }
            set { this["SSLMode2"] = value; }
        }

        /// <summary>
        /// SSLMode3 is the third of the group, with its own key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SSLMode3
        {
            get { return ((int)(this["SSLMode3"])); }
            set { this["SSLMode3"] = value; }
        }

        /// <summary>
        /// SSLMode4 is the fourth of the group.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int SSLMode4
        {
            get { return ((int)(this["SSLMode4"])); }
            set { this["SSLMode4"] = value; }
        }

        /// <summary>
        /// DataConvertMode1 is the first of four bool flags with default false.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataConvertMode1
        {
            get { return ((bool)(this["DataConvertMode1"])); }
            set { this["DataConvertMode1"] = value; }
        }

        /// <summary>
        /// DataConvertMode2 is the second flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataConvertMode2
        {
            get { return ((bool)(this["DataConvertMode2"])); }
            set { this["DataConvertMode2"] = value; }
        }

        /// <summary>
        /// DataConvertMode3 is the third flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataConvertMode3
        {
            get { return ((bool)(this["DataConvertMode3"])); }
            set { this["DataConvertMode3"] = value; }
        }

        /// <summary>
        /// DataConvertMode4 is the fourth flag.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool DataConvertMode4
        {
            get { return ((bool)(this["DataConvertMode4"])); }
            set { this["DataConvertMode4"] = value; }
        }

        /// <summary>
        /// RECVTIMEOMode1 is the first of four timeout strings. The letters "TIMEO" are part of the
        /// key as written. The value is text, so "500" must be parsed before use.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RECVTIMEOMode1
        {
            get { return ((string)(this["RECVTIMEOMode1"])); }
            set { this["RECVTIMEOMode1"] = value; }
        }

        /// <summary>
        /// RECVTIMEOMode2 is the second timeout string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RECVTIMEOMode2
        {
            get { return ((string)(this["RECVTIMEOMode2"])); }
            set { this["RECVTIMEOMode2"] = value; }
        }

        /// <summary>
        /// RECVTIMEOMode3 is the third timeout string.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RECVTIMEOMode3
        {
            get { return ((string)(this["RECVTIMEOMode3"])); }
            set { this["RECVTIMEOMode3"] = value; }
        }

        /// <summary>
        /// RECVTIMEOMode4 is the last timeout string and the last setting in this class. Adding a
        /// setting means adding another property here with matching name and key.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string RECVTIMEOMode4
        {
            get { return ((string)(this["RECVTIMEOMode4"])); }
            set { this["RECVTIMEOMode4"] = value; }
        }
    }
}
