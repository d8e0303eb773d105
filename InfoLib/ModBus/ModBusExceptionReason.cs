/*
 * Standard ModBus exception codes 1 to 6, stored as single-byte values.
 */
namespace InfoLib.ModBus
{
    public enum ModBusExceptionReason : byte
    {
        IllegalFunction = 0x01,
        InvalidAddress = 0x02,
        InvalidValue = 0x03,
        ServerDevFailure = 0x04,
        Acknowledge = 0x05,
        ServerBusy = 0x06
    }
}
