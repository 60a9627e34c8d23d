// User settings of the 894 windows Frm894D_S2 and Frm894D_S3 (partial class Settings, see Settings.cs).
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Serial settings of Frm894D_S2 use the same defaults as the other 894 windows: baud 3,
        /// which MyConvert.GetBaudRate turns into 19200, parity 1, data 0 and stop 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ComBaudRate_894D_S2_Save
        {
            // The base indexer finds a setting by this exact name and throws for an unknown one,
            // so the string and the property name must stay equal.
            get { return ((int)(this["ComBaudRate_894D_S2_Save"])); }
            // Takes effect in memory at once and is written to the user file only when the
            // settings are saved.
            set { this["ComBaudRate_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComParity_894D_S2_Save
        {
            // Parity defaults to 1, the same as every other 894 parity entry.
            get { return ((int)(this["ComParity_894D_S2_Save"])); }
            set { this["ComParity_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComData_894D_S2_Save
        {
            get { return ((int)(this["ComData_894D_S2_Save"])); }
            set { this["ComData_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop_894D_S2_Save
        {
            get { return ((int)(this["ComStop_894D_S2_Save"])); }
            set { this["ComStop_894D_S2_Save"] = value; }
        }

        /// <summary>
        /// ComBaudRate_894D_Save has no S2, S3 or S4 in its name and is a distinct key from
        /// ComBaudRate_894D_S2_Save, even though both default to 3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int ComBaudRate_894D_Save
        {
            get { return ((int)(this["ComBaudRate_894D_Save"])); }
            set { this["ComBaudRate_894D_Save"] = value; }
        }

        /// <summary>
        /// These entries form a second set of serial keys, ComParity_894D_Save through
        /// ComStop_894D_Save, with defaults of 1, 0 and 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int ComParity_894D_Save
        {
            get { return ((int)(this["ComParity_894D_Save"])); }
            set { this["ComParity_894D_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComData_894D_Save
        {
            get { return ((int)(this["ComData_894D_Save"])); }
            set { this["ComData_894D_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int ComStop_894D_Save
        {
            get { return ((int)(this["ComStop_894D_Save"])); }
            set { this["ComStop_894D_Save"] = value; }
        }

        /// <summary>
        /// Frm894D_S2 keeps four channel objects, Channel_1 to Channel_4, where the 894C_S4 and
        /// 894D_S4 entries keep two.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_1_894D_S2_Save
        {
            // Stored as XML and cast back to uc894C_S4ChannelClass, the same class as the 894C_S4
            // channels, so one change to that class alters the saved form of every channel entry.
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_1_894D_S2_Save"])); }
            set { this["Channel_1_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_2_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_2_894D_S2_Save"])); }
            set { this["Channel_2_894D_S2_Save"] = value; }
        }

        /// <summary>
        /// Among the keys in these two settings files, Channel_3 and Channel_4 exist only for S2
        /// and S3.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_3_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_3_894D_S2_Save"])); }
            set { this["Channel_3_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_4_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_4_894D_S2_Save"])); }
            set { this["Channel_4_894D_S2_Save"] = value; }
        }

        /// <summary>
        /// The S2 collect pair uses uc894C_S4CollectClass, the type of the 894C_S4 and 894D_S4
        /// collect entries.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_1_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_1_894D_S2_Save"])); }
            set { this["Collect_1_894D_S2_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4CollectClass Collect_2_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4CollectClass)(this["Collect_2_894D_S2_Save"])); }
            set { this["Collect_2_894D_S2_Save"] = value; }
        }

        /// <summary>
        /// S2 keeps its basic object in uc894C_S4BasicClass from namespace _894D.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4BasicClass Basic_894D_S2_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4BasicClass)(this["Basic_894D_S2_Save"])); }
            set { this["Basic_894D_S2_Save"] = value; }
        }

        /// <summary>
        /// Frm894D_S3 has its own four channel keys, separate from those of S2, so the two windows
        /// save channels independently.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_1_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_1_894D_S3_Save"])); }
            set { this["Channel_1_894D_S3_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_2_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_2_894D_S3_Save"])); }
            set { this["Channel_2_894D_S3_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_3_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_3_894D_S3_Save"])); }
            set { this["Channel_3_894D_S3_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4ChannelClass Channel_4_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4ChannelClass)(this["Channel_4_894D_S3_Save"])); }
            set { this["Channel_4_894D_S3_Save"] = value; }
        }

        /// <summary>
        /// The S3 collect pair is the only one here typed as uc894DCollectClass_S3, so XML saved
        /// under these keys is read back as that class, not as uc894C_S4CollectClass.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894DCollectClass_S3 Collect_1_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894DCollectClass_S3)(this["Collect_1_894D_S3_Save"])); }
            set { this["Collect_1_894D_S3_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894DCollectClass_S3 Collect_2_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894DCollectClass_S3)(this["Collect_2_894D_S3_Save"])); }
            set { this["Collect_2_894D_S3_Save"] = value; }
        }

        /// <summary>
        /// Basic_894D_S3_Save also uses uc894C_S4BasicClass, while Basic_894D_S4_Save uses
        /// _894D1.uc894D_S4BasicClass.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public global::TALVEBEX._894D.uc894C_S4BasicClass Basic_894D_S3_Save
        {
            get { return ((global::TALVEBEX._894D.uc894C_S4BasicClass)(this["Basic_894D_S3_Save"])); }
            set { this["Basic_894D_S3_Save"] = value; }
        }
    }
}
