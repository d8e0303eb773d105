/*
 * Exception reply PDU for reason InvalidValue, produced by ParseResponse for that code.
 */
namespace InfoLib.ModBus
{
    public class ModBusInvalidValueException : ModBusException
    {
        public ModBusInvalidValueException(ModBusPDU.Functions function)
            : base(function, ModBusExceptionReason.InvalidValue)
        {
        }
    }
}
