/*
 * Reply form built by ParseResponse from the 5-byte echo.
 */
namespace InfoLib.ModBus
{
    public class WriteSingleRegisterResponse : WriteSingleRegisterBase
    {
        public WriteSingleRegisterResponse(ushort regAddress, ushort regValue) : base(regAddress, regValue) { }
    }
}
