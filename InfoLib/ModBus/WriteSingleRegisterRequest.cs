/*
 * Request form of the shared PDU; its expected reply is the same 5-byte echo.
 */
namespace InfoLib.ModBus
{
    public class WriteSingleRegisterRequest : WriteSingleRegisterBase, IModBusEstimated
    {
        public WriteSingleRegisterRequest(ushort regAddress, ushort regValue) : base(regAddress, regValue) { }

        int IModBusEstimated.EstimatedResponseLength => 5;
    }
}
