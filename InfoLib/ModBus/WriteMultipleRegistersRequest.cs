/*
 * Builds a Write Multiple Registers request PDU: function 16, start address, register count, a
 * byte count of twice the register count, then each register value. All multi-byte fields are sent
 * high byte first. The constructor refuses null or empty value arrays.
 */
using System;
using System.Linq;
using System.Text;

namespace InfoLib.ModBus
{
    public class WriteMultipleRegistersRequest : IModBusPDU, IModBusEstimated
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public ushort RegAddress { get; private set; }
        public ushort[] RegValues { get; private set; }
        /// <summary>
        /// Byte count field of the PDU, two per register.
        /// </summary>
        public byte Number { get; private set; }
        public ushort RegQuantity { get { return (ushort)(RegValues?.Count() ?? 0); } }
        /// <summary>
        /// Reply PDU: function byte, 2-byte start address and 2-byte register count.
        /// </summary>
        int IModBusEstimated.EstimatedResponseLength => 5;

        public WriteMultipleRegistersRequest(ushort regAddress, ushort[] regValues)
        {
            if (regValues == null) throw new ArgumentNullException();
            if (regValues.Length == 0) throw new ArgumentOutOfRangeException();

            int int16ByteCount = 2;
            Function = ModBusPDU.Functions.WriteMultipleRegisters;
            RegAddress = regAddress;
            RegValues = regValues;
            // Example: three values give Number 6 and a PDU of 1 + 2 + 2 + 1 + 6 = 12 bytes.
            Number = (byte)(int16ByteCount * RegValues.Length);
            byte[] b1 = BitConverter.GetBytes(RegAddress);
            byte[] b2 = BitConverter.GetBytes(RegQuantity);
            byte[] b3 = new byte[] { Number };
            // Each value is converted separately and reversed in the loop below, so every register
            // goes out high byte first.
            byte[][] bb4 = regValues.Select(x => BitConverter.GetBytes(x)).ToArray();
            Array.Reverse(b1);
            Array.Reverse(b2);
            Array.Reverse(b3);
            for (int i = 0; i < bb4.Length; i++) Array.Reverse(bb4[i]);
            Payload = b1.Concat(b2).Concat(b3).Concat(bb4.SelectMany((x) => x)).ToArray();
            Bytes = new byte[] { (byte)this.Function }.Concat(this.Payload).ToArray();
        }
    }
}
