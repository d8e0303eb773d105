/*
 * Image masks split 16 bits into halves, with Top as the low byte and Bottom as the high byte;
 * colour flags combine bitwise.
 */
namespace InfoLib.ConfigStorage
{
    public enum StorageImageMask
    {
        Full = 0xffff,
        Top = 0x00ff,
        Bottom = 0xff00
    }
    public enum ImageColorMask
    {
        None = 0x00,
        Red = 0x01,
        Green = 0x02,
        Blue = 0x04
    }
    public class ImageMask
    {
        public enum Values
        {
            FULL = 0xffff,
            TOP = 0x00ff,
            BOTTOM = 0xff00
        }
        public Values Value { get; set; }
        public string Description { get; set; }
    }
}
