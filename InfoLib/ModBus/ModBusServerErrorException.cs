/*
 * Exception reply PDU for reason ServerDevFailure, produced by ParseResponse for that code.
 */
namespace InfoLib.ModBus
{
    public class ModBusServerErrorException : ModBusException
    {
        public ModBusServerErrorException(ModBusPDU.Functions function)
            : base(function, ModBusExceptionReason.ServerDevFailure)
        { 
        }
    }
}
