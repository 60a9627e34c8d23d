// User settings of the 894 windows (partial class Settings, see Settings.cs).
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        // Read by every 894 window (Frm894C_S4, Frm894D_S2, Frm894D_S3, Frm894D_S4) and not used further.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ATReadyReportSAVE
        {
            // The indexer looks the value up by this string, so the string must equal the property
            // name; the cast unboxes the stored int, which is 0 until another value is saved.
            get { return ((int)(this["ATReadyReportSAVE"])); }
            // Assigning changes only the in-memory value, which reaches the user's configuration
            // file when Save is called on the settings object.
            set { this["ATReadyReportSAVE"] = value; }
        }

        /// <summary>
        /// Keep the name as spelled: the property name is also the key in the stored user file, so
        /// renaming it leaves values saved under the old name unread.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int CacheSaveModeFucntion
        {
            get { return ((int)(this["CacheSaveModeFucntion"])); }
            set { this["CacheSaveModeFucntion"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int linkMode_460_Save
        {
            get { return ((int)(this["linkMode_460_Save"])); }
            set { this["linkMode_460_Save"] = value; }
        }

        /// <summary>
        /// The default 3 is not a rate; read through MyConvert.GetBaudRate it gives 19200, the
        /// fourth entry after 115200, 57600 and 38400.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ComBaudRate_894C_S4_Save
        {
            get { return ((int)(this["ComBaudRate_894C_S4_Save"])); }
            set { this["ComBaudRate_894C_S4_Save"] = value; }
        }

        /// <summary>
        /// Parity starts at 1, while data bits and stop bits start at 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComParity_894C_S4_Save
        {
            get { return ((int)(this["ComParity_894C_S4_Save"])); }
            set { this["ComParity_894C_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComData_894C_S4_Save
        {
            get { return ((int)(this["ComData_894C_S4_Save"])); }
            set { this["ComData_894C_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop_894C_S4_Save
        {
            // Stop bits also default to 0, so a first run reads 3, 1, 0 and 0 across the four
            // serial entries.
            get { return ((int)(this["ComStop_894C_S4_Save"])); }
            set { this["ComStop_894C_S4_Save"] = value; }
        }

        /// <summary>
        /// Saved as XML through XmlSerializer, so only the type's public read/write members are
        /// kept, and the type needs a public parameterless constructor; no default value is
        /// declared.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_1_894C_S4_Save
        {
            // The cast fixes the element type, so the stored object has to be a
            // uc894C_S4ChannelClass.
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_1_894C_S4_Save"])); }
            set { this["Channel_1_894C_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_2_894C_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_2_894C_S4_Save"])); }
            set { this["Channel_2_894C_S4_Save"] = value; }
        }

        /// <summary>
        /// Collect slots come in pairs per window, 1 and 2, and each is a separate key with its own
        /// saved object.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_1_894C_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_1_894C_S4_Save"])); }
            set { this["Collect_1_894C_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_2_894C_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_2_894C_S4_Save"])); }
            set { this["Collect_2_894C_S4_Save"] = value; }
        }

        /// <summary>
        /// Basic_894C_S4_Save holds a uc894C_S4BasicClass from namespace _894D, unlike
        /// Basic_894D_S4_Save at the end of this file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4BasicClass Basic_894C_S4_Save
        {
            // Like every other object entry, it is rebuilt from its saved XML when the settings
            // are first read.
            get { return ((global::TALVEBEX._894D.uc894C_S4BasicClass)(this["Basic_894C_S4_Save"])); }
            set { this["Basic_894C_S4_Save"] = value; }
        }

        /// <summary>
        /// The 894D_S4 serial entries copy the 894C_S4 defaults of 3, 1, 0 and 0, but they are
        /// separate keys, so the two windows keep separate choices.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ComBaudRate_894D_S4_Save
        {
            get { return ((int)(this["ComBaudRate_894D_S4_Save"])); }
            set { this["ComBaudRate_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComParity_894D_S4_Save
        {
            get { return ((int)(this["ComParity_894D_S4_Save"])); }
            set { this["ComParity_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComData_894D_S4_Save
        {
            get { return ((int)(this["ComData_894D_S4_Save"])); }
            set { this["ComData_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop_894D_S4_Save
        {
            get { return ((int)(this["ComStop_894D_S4_Save"])); }
            set { this["ComStop_894D_S4_Save"] = value; }
        }

        /// <summary>
        /// The 894D_S4 channels and collects reuse the 894C_S4 classes, so their XML layout is the
        /// same as that of the 894C_S4 entries.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_1_894D_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_1_894D_S4_Save"])); }
            set { this["Channel_1_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_2_894D_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_2_894D_S4_Save"])); }
            set { this["Channel_2_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_1_894D_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_1_894D_S4_Save"])); }
            set { this["Collect_1_894D_S4_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_2_894D_S4_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_2_894D_S4_Save"])); }
            set { this["Collect_2_894D_S4_Save"] = value; }
        }

        /// <summary>
        /// This is the only entry in this file typed from namespace _894D1, so changing
        /// uc894D_S4BasicClass changes the XML saved here and nowhere else in this file.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D1.uc894D_S4BasicClass Basic_894D_S4_Save
        {
            get { return ((global::TALVEBEX._894D1.uc894D_S4BasicClass)(this["Basic_894D_S4_Save"])); }
            set { this["Basic_894D_S4_Save"] = value; }
        }
    }
}
