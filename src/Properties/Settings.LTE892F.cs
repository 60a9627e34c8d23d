// User settings of LTE892F (also read and written by LTE364_S2 and LTE364_S4): the port combo
// indexes, 9600,8,N,1 by default (the device's default, LTE892F.cs:184).
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings
    {
        /// <summary>
        /// User-scoped, so it can be changed at run time and is kept per user; while nothing is
        /// stored yet, the default text "8" is converted to an int on first read.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("8")]
        public int comboBox_combaud_363_Save
        {
            // The indexer returns object, so this line unboxes; a stored value of any other type
            // throws InvalidCastException.
            get { return ((int)(this["comboBox_combaud_363_Save"])); }
            // Only the in-memory value changes here; it reaches the user config file when Save()
            // is called on the settings instance.
            set { this["comboBox_combaud_363_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_comparity_363_Save
        {
            get { return ((int)(this["comboBox_comparity_363_Save"])); }
            set { this["comboBox_comparity_363_Save"] = value; }
        }

        /// <summary>
        /// The default is index 1, the second combo item, not the first.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int comboBox_comdata_363_Save
        {
            get { return ((int)(this["comboBox_comdata_363_Save"])); }
            set { this["comboBox_comdata_363_Save"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int comboBox_comstop_363_Save
        {
            get { return ((int)(this["comboBox_comstop_363_Save"])); }
            set { this["comboBox_comstop_363_Save"] = value; }
        }
    }
}
