// User settings (what the designer's SettingsSingleFileGenerator writes for Settings.settings).
// Each family adds the keys it reads and writes in a partial file of its own beside this one.
namespace TALVEBEX.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Where the UDP windows send what the code broadcasts to 255.255.255.255 (the default);
        /// set it to 127.0.0.2 in TALVEBEX.exe.config (App.config) to reach the UDP stand-in.
        /// </summary>
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("255.255.255.255")]
        public string BroadcastIP
        {
            get { return ((string)(this["BroadcastIP"])); }
            set { this["BroadcastIP"] = value; }
        }
    }
}
