/*
 * Exception reply PDU for reason InvalidAddress, produced by ParseResponse for that code.
 */
namespace InfoLib.ModBus
{
    public class ModBusInvalidAddressException : ModBusException
    {
        public ModBusInvalidAddressException(ModBusPDU.Functions function)
            : base(function, ModBusExceptionReason.InvalidAddress)
        {
        }
    }
}
