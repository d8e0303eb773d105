namespace InfoLib
{
    /// <summary>
    /// The board's limits: its visible field, the widest image it scrolls, and how many images,
    /// scenarios and actions its memory holds.
    /// </summary>
    public static class DeviceSettings
    {
        public static readonly int DeviceImageWidth = 56;
        public static readonly int DeviceImageHeight = 16;
        public static readonly int DeviceImageWidthMax = 320;
        public static readonly int DeviceImageHeightMax = 16;
        public static readonly int DeviceImageCount = 32;
        public static readonly int DeviceScenarioCount = 512;
        public static readonly int DeviceActionCount = 64;
    }
}
