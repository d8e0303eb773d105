namespace InfoLib.ModBus
{
    /// <summary>
    /// Modbus RTU CRC-16 (reflected polynomial 0xA001, start 0xFFFF) over the first length bytes;
    /// Bytes holds it as sent on the line, low byte first.
    /// </summary>
    public class CRC16
    {
        public byte[] Bytes { get; private set; }

        public CRC16(byte[] data, int length)
        {
            ushort crc = 0xFFFF;

            for (int i = 0; i < length; i++)
            {
                crc ^= data[i];

                for (int bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }

            this.Bytes = new byte[] { (byte)crc, (byte)(crc >> 8) };
        }
    }
}
