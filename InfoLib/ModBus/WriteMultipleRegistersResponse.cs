/*
 * Represents the Write Multiple Registers reply, which echoes the start address and register
 * count. ModBusPDU.ParseResponse builds it from a received PDU, and the constructor regenerates
 * its five bytes.
 */
using System;
using System.Linq;
using System.Text;

namespace InfoLib.ModBus
{
    public class WriteMultipleRegistersResponse : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public ushort RegAddress { get; private set; }
        public ushort RegQuantity { get; private set; }

        public WriteMultipleRegistersResponse(ushort regAddress, ushort regQuantity)
        {
            Function = ModBusPDU.Functions.WriteMultipleRegisters;
            RegAddress = regAddress;
            RegQuantity = regQuantity;
            byte[] b1 = BitConverter.GetBytes(RegAddress);
            byte[] b2 = BitConverter.GetBytes(RegQuantity);
            // Big-endian on the wire: on a little-endian host, address 0x0102 becomes 01 02 after
            // reversing BitConverter's output.
            Array.Reverse(b1);
            Array.Reverse(b2);
            Payload = b1.Concat(b2).ToArray();
            Bytes = new byte[] { (byte)this.Function }.Concat(this.Payload).ToArray();
        }
    }
}
