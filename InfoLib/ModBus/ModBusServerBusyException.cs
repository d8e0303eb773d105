/*
 * Exception reply PDU for reason ServerBusy, produced by ParseResponse for that code.
 */
namespace InfoLib.ModBus
{
    public class ModBusServerBusyException : ModBusException
    {
        public ModBusServerBusyException(ModBusPDU.Functions function)
            : base(function, ModBusExceptionReason.ServerBusy)
        { 
        }
    }
}
