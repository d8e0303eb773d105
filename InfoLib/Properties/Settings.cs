/*
 * Read-only, application-scoped settings reached through the shared Default instance. Each getter
 * casts the value that the settings system holds under the property's own name.
 */
namespace InfoLib.Properties
{
    /// <summary>
    /// Application settings of the library: the board's visible field, the scenario name field and
    /// the serial port timeouts in milliseconds.
    /// </summary>
    public sealed class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the one instance so that several threads can read it at once.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Application scope gives no setter, and the attribute's text is used when the
        /// configuration file sets no value. The 56 by 16 default is also the physical size
        /// BoardStub reports.
        /// </summary>
        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("56")]
        public ushort DeviceImageWidth
        {
            get { return (ushort)this["DeviceImageWidth"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("16")]
        public ushort DeviceImageHeight
        {
            get { return (ushort)this["DeviceImageHeight"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("64")]
        public int ScenarioTitleLength
        {
            get { return (int)this["ScenarioTitleLength"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("500")]
        public int SerialPortDefaultReadTimeout
        {
            // The indexer key must equal the property name, or the lookup throws
            // SettingsPropertyNotFoundException.
            get { return (int)this["SerialPortDefaultReadTimeout"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("500")]
        public int SerialPortDefaultWriteTimeout
        {
            get { return (int)this["SerialPortDefaultWriteTimeout"]; }
        }
    }
}
