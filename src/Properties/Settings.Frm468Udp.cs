// Keys of the UDP window Frm468Udp: its public page and its eight serial channels, kept between runs.
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// Kept per Windows user and changeable at run time. A new value reaches the user config
        /// file only when Save is called on the settings instance. No default value attribute is
        /// given, unlike every key in the Frm751Udp part of this class.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public PublicFunctionClass_CAN500 PublicSaveParm
        {
            // The indexer key must equal the property name exactly, because the settings base
            // class builds its list of keys from the property names; a different string throws
            // SettingsPropertyNotFoundException. The cast throws InvalidCastException if the
            // stored object is of another type.
            get { return ((PublicFunctionClass_CAN500)(this["PublicSaveParm"])); }
            // Serialized as XML, so PublicFunctionClass_CAN500 must round-trip through
            // XmlSerializer. That means only public read/write members are written, and a public
            // parameterless constructor is needed to read the value back.
            set { this["PublicSaveParm"] = value; }
        }

        /// <summary>
        /// Channel 0 of eight separate keys, ChanParmSave0 to ChanParmSave7. There is no indexed
        /// form, so code that picks a channel by number has to map that number onto one of these
        /// properties itself.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave0
        {
            // Same cast rule as PublicSaveParm: the stored object must be a
            // ChannelParameterClass_CAN500, or the getter throws InvalidCastException.
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave0"])); }
            // Assigning only changes the in-memory value; all eight channels are written together
            // by the next Save.
            set { this["ChanParmSave0"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave1
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave1"])); }
            set { this["ChanParmSave1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave2
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave2"])); }
            set { this["ChanParmSave2"] = value; }
        }

        /// <summary>
        /// Channels 2 to 5 follow the same pattern and use the same XML round-trip rules as channel
        /// 0.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave3
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave3"])); }
            set { this["ChanParmSave3"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave4
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave4"])); }
            set { this["ChanParmSave4"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave5
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave5"])); }
            set { this["ChanParmSave5"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave6
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave6"])); }
            set { this["ChanParmSave6"] = value; }
        }

        /// <summary>
        /// ChanParmSave7 is the last channel key. A ninth channel would need a new property whose
        /// key string matches its name.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.SettingsSerializeAs(global::System.Configuration.SettingsSerializeAs.Xml)]
        public ChannelParameterClass_CAN500 ChanParmSave7
        {
            get { return ((ChannelParameterClass_CAN500)(this["ChanParmSave7"])); }
            set { this["ChanParmSave7"] = value; }
        }
    }
}
