/*
 * Exception reply PDU with reason Acknowledge, which ParseResponse returns for that reason code.
 */
namespace InfoLib.ModBus
{
    public class ModBusAcknowledgeException : ModBusException
    {
        public ModBusAcknowledgeException(ModBusPDU.Functions function)
            : base(function, ModBusExceptionReason.Acknowledge)
        {
        }
    }
}
