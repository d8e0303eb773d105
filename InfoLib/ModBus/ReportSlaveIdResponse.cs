using System.Linq;

namespace InfoLib.ModBus
{
    /// <summary>
    /// Identification reply: count byte, device id, run status, then the extra data.
    /// </summary>
    public class ReportSlaveIdResponse : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public byte DeviceId { get; private set; }
        public byte RunIndicatorStatus { get; private set; }
        public byte[] Data { get; private set; }
        /// <summary>
        /// Длина Data
        /// </summary>
        public byte ByteCount
        {
            get
            {
                return (byte)(Data?.Length ?? 0);
            }
        }

        public ReportSlaveIdResponse(byte deviceId, byte runIndicatorStatus, byte[] data)
        {
            Function = ModBusPDU.Functions.ReportSlaveId;
            DeviceId = deviceId;
            RunIndicatorStatus = runIndicatorStatus;
            Data = data ?? new byte[0];
            // ByteCount counts only Data; the count byte, as on the line, also counts the device id
            // and run status bytes that follow it.
            Payload = new byte[] { (byte)(2 + ByteCount), DeviceId, RunIndicatorStatus }.Concat(Data).ToArray();
            Bytes = new byte[] { (byte)Function }.Concat(Payload).ToArray();
        }
    }
}
