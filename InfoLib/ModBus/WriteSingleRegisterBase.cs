/*
 * Shared body of the Write Single Register request and reply, whose PDUs are identical: function
 * 6, register address, register value. Both fields are stored and encoded high byte first.
 */
using System;
using System.Linq;
using System.Text;

namespace InfoLib.ModBus
{
    public class WriteSingleRegisterBase : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public ushort RegAddress { get; private set; }
        public ushort RegValue { get; private set; }

        public WriteSingleRegisterBase(ushort regAddress, ushort regValue)
        {
            Function = ModBusPDU.Functions.WriteSingleRegister;
            RegAddress = regAddress;
            RegValue = regValue;
            byte[] b1 = BitConverter.GetBytes(regAddress);
            byte[] b2 = BitConverter.GetBytes(regValue);
            Array.Reverse(b1);
            Array.Reverse(b2);
            // Example: address 1 and value 0x00FF give payload 00 01 00 FF and a 5-byte PDU.
            Payload = b1.Concat(b2).ToArray();
            Bytes = new byte[] { (byte)Function }.Concat(Payload).ToArray();
        }
    }
}
