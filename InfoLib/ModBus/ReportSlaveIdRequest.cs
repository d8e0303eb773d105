/*
 * Report Slave ID request PDU: the function code alone with an empty payload, giving the single
 * byte 0x11.
 */
namespace InfoLib.ModBus
{
    public class ReportSlaveIdRequest : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }

        public ReportSlaveIdRequest()
        {
            Function = ModBusPDU.Functions.ReportSlaveId;
            Payload = new byte[0];
            Bytes = new byte[] { (byte)Function };
        }
    }
}
