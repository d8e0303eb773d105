/*
 * Not a .NET exception but an IModBusPDU for a Modbus exception reply: the function code with its
 * high bit set, then one reason byte.
 */
using System.Linq;

namespace InfoLib.ModBus
{
    public class ModBusException : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public ModBusExceptionReason Reason { get; private set; }

        public ModBusException(ModBusPDU.Functions function, ModBusExceptionReason reason)
        {
            this.Function = function;
            this.Reason = reason;
            this.Payload = new byte[] { (byte)(reason) };
            // Example: function 3 gives 0x83 followed by the reason byte; OR-ing a bit that is
            // already set changes nothing.
            this.Bytes = new byte[] { (byte)((byte)function | 0x80) }.Concat(this.Payload).ToArray();
        }
    }
}
