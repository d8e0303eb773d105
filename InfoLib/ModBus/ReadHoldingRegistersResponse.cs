/*
 * Wraps the raw register bytes of a Read Holding Registers reply and rebuilds its PDU bytes as
 * function, byte count, then data.
 */
using System;
using System.Linq;

namespace InfoLib.ModBus
{
    public class ReadHoldingRegistersResponse : IModBusPDU
    {
        public ModBusPDU.Functions Function { get; }
        public byte[] Payload { get; }
        public byte[] Bytes { get; }
        public byte[] Data { get; private set; }
        public byte Number { get { return (byte)(Data?.Count() ?? 0); } }

        public ReadHoldingRegistersResponse(byte[] data)
        {
            Function = ModBusPDU.Functions.ReadHoldingRegisters;
            // Null data becomes empty, giving the 2-byte PDU 03 00.
            Data = data ?? new byte[0];
            Payload = new byte[] { (byte)Data.Length }.Concat(Data).ToArray();
            Bytes = new byte[] { (byte)Function }.Concat(Payload).ToArray();
        }
    }
}
