/*
 * Builds a Read Holding Registers request PDU: function 3, then start address and register count,
 * each as two bytes high byte first.
 */
using System;
using System.Linq;
using System.Text;

namespace InfoLib.ModBus
{
    public class ReadHoldingRegistersRequest : IModBusPDU, IModBusEstimated
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public ushort RegAddress { get; private set; }
        public ushort RegQuantity { get; private set; }
        /// <summary>
        /// Expected reply PDU: function, byte count and two bytes per register; 10 registers give
        /// 22.
        /// </summary>
        int IModBusEstimated.EstimatedResponseLength => 2 + 2 * RegQuantity;

        public ReadHoldingRegistersRequest(ushort regAddress, ushort regQuantity)
        {
            Function = ModBusPDU.Functions.ReadHoldingRegisters;
            // Assigns the property and converts it in one step; the reversal below gives
            // high-byte-first order.
            byte[] b1 = BitConverter.GetBytes(RegAddress = regAddress);
            byte[] b2 = BitConverter.GetBytes(RegQuantity = regQuantity);
            Array.Reverse(b1);
            Array.Reverse(b2);
            Payload = b1.Concat(b2).ToArray();
            Bytes = new byte[] { (byte)this.Function }.Concat(this.Payload).ToArray();
        }
    }
}
