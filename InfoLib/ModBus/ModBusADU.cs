/*
 * Builds and checks serial Modbus frames laid out as slave address byte, PDU bytes, then a
 * two-byte CRC. The constructor computes the CRC over the address and PDU and stores the whole
 * frame in Bytes. Parse goes the other way: it checks the length and CRC of a received frame and
 * hands the PDU bytes to ModBusPDU.ParseResponse. Parse reports frame-level problems in a
 * ModBusAduParsingResult instead of throwing them.
 */
using System;
using System.Linq;
using System.Text;

namespace InfoLib.ModBus
{
    /// <summary>
    /// Outcome of Parse: either Error with Message set, or PDU set, which can still be null when
    /// ParseResponse rejects the bytes.
    /// </summary>
    public class ModBusAduParsingResult
    {
        public bool Error { get; set; }
        public string Message { get; set; }
        public IModBusPDU PDU { get; set; }
    }

    public class ModBusADU : IModBusADU
    {
        public static readonly int MinSlaveAddress = 1;
        public static readonly int MaxSlaveAddress = 247;

        public int SlaveAddress { get; private set; }
        public IModBusPDU Payload { get; private set; }
        public CRC16 CRC { get; private set; }
        public byte[] Bytes { get; private set; }
        public string Message { get; private set; }

        public ModBusADU(int slaveAddress, IModBusPDU payload)
        {
            SlaveAddress = slaveAddress;
            Payload = payload;

            // Example: address 1 and PDU 03 00 00 00 02 give six bytes here; with the CRC appended
            // the frame is eight bytes.
            byte[] bs = new byte[] { (byte)slaveAddress }.Concat(Payload.Bytes).ToArray();
            this.CRC = new CRC16(bs, bs.Length);
            this.Bytes = bs.Concat(CRC.Bytes).ToArray();
        }

        public static ModBusAduParsingResult Parse(byte[] bytes)
        {
            if (bytes == null) return new ModBusAduParsingResult() { Error = true, Message = new ModBusPDUNullException().Message };
            if (bytes.Length < GetMinLength()) return new ModBusAduParsingResult() { Error = true, Message = new ModBusPDUDataLengthException().Message };
            // Drops the address byte and the last two CRC bytes; a 4-byte frame leaves a 1-byte
            // PDU.
            byte[] payloadBs = bytes.Skip(1).Take(bytes.Length - 2 - 1).ToArray();
            byte[] crcExpected = bytes.Skip(1).Skip(payloadBs.Length).ToArray();
            // Given all bytes and a count that leaves out the two trailing CRC bytes, so it covers
            // the address and PDU only.
            CRC16 crc = new CRC16(bytes, bytes.Length - 2);
            if (!crcExpected.SequenceEqual(crc.Bytes)) return new ModBusAduParsingResult() { Error = true, Message = new ModBusCheckSumException().Message };
            // The slave address is not compared here, and ParseResponse can still throw, for
            // example on an unsupported function code.
            IModBusPDU pdu = ModBusPDU.ParseResponse(payloadBs);
            return new ModBusAduParsingResult() { PDU = pdu };
        }

        public static ModBusADU Create(int slaveAddress, IModBusPDU payload)
        {
            return new ModBusADU(slaveAddress, payload);
        }

        int IModBusADU.GetSlaveAddress()
        {
            return this.SlaveAddress;
        }

        IModBusPDU IModBusADU.GetPayload()
        {
            return this.Payload;
        }

        CRC16 IModBusADU.GetCRC16()
        {
            return this.CRC;
        }

        byte[] IModBusADU.GetBytes()
        {
            return this.Bytes;
        }

        public static int GetMinLength()
        {
            // Address byte, the smallest PDU (function code only) and the CRC: 4 bytes.
            return 1 + ModBusPDU.GetMinLength() + 2;
        }
    }
}
