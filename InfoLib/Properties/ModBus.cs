namespace InfoLib.Properties
{
    /// <summary>
    /// Modbus settings: the default slave address and the bytes moved in one request, even and
    /// small enough for a Read Holding Registers reply and a one-byte Write Multiple Registers count.
    /// </summary>
    public sealed class ModBus : System.Configuration.ApplicationSettingsBase
    {
        private static ModBus defaultInstance = (ModBus)Synchronized(new ModBus());

        public static ModBus Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("1")]
        public int DefaultSlaveAddress
        {
            get { return (int)this["DefaultSlaveAddress"]; }
        }

        [System.Configuration.ApplicationScopedSetting]
        [System.Configuration.DefaultSettingValue("240")]
        public int ChunkSize
        {
            get { return (int)this["ChunkSize"]; }
        }
    }
}
