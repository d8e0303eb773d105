/*
 * Decodes a reply PDU (function code first, no address or CRC) into a typed object. ParseResponse
 * first checks the exception bit, then dispatches on the function code for Write Single Register,
 * Write Multiple Registers, Read Holding Registers and Report Slave ID. A length or field that
 * does not fit the chosen case yields null. Null input, a bad overall length or any other function
 * code throws instead. Multi-byte fields are big-endian on the wire.
 */
using System;
using System.Linq;

namespace InfoLib.ModBus
{
    public class ModBusPDU
    {
        /// <summary>
        /// Function codes as sent on the wire; ParseResponse has a branch for four of them.
        /// </summary>
        public enum Functions : byte
        {
            ReadCoilStatus = 1,
            ReadDiscreteInputs = 2,
            ReadHoldingRegisters = 3,
            ReadInputRegisters = 4,
            WriteSingleCoil = 5,
            WriteSingleRegister = 6,
            WriteMultipleCoils = 15,
            WriteMultipleRegisters = 16,
            ReportSlaveId = 17,
            ReadFileRecord = 20,
            WriteFileRecord = 21
        }

        public static int GetMinLength()
        {
            return 1;
        }

        public static IModBusPDU ParseResponse(byte[] message)
        {
            int int16ByteCount = 2;
            if (message == null) throw new ModBusBasicDataNullException();
            // Lengths from 1 to 254 pass; 0 and 255 or more throw rather than return null.
            if (message.Length == 0 || message.Length >= 255) throw new ModBusPDUBasicDataLengthException();
            Functions function = (Functions)message[0];
            // Exception replies set bit 0x80 of the function code, and the function value passed
            // on keeps that bit.
            if ((function & (Functions)0x80) != 0)
            {
                // An exception reply is exactly the function plus a reason byte; a reason with no
                // matching case below also gives null.
                if (message.Length != 2) return null;
                byte reasonB = message[1];
                if (!Enum.IsDefined(typeof(ModBusExceptionReason), reasonB)) return null;
                if (reasonB == (byte)ModBusExceptionReason.InvalidAddress) return new ModBusInvalidAddressException(function);
                if (reasonB == (byte)ModBusExceptionReason.InvalidValue) return new ModBusInvalidValueException(function);
                if (reasonB == (byte)ModBusExceptionReason.ServerDevFailure) return new ModBusServerErrorException(function);
                if (reasonB == (byte)ModBusExceptionReason.Acknowledge) return new ModBusAcknowledgeException(function);
                if (reasonB == (byte)ModBusExceptionReason.ServerBusy) return new ModBusServerBusyException(function);
                return null;
            }
            else if (function == Functions.WriteSingleRegister)
            {
                if (message.Length != 5) return null;
                byte[] regAddress = message.Skip(1).Take(int16ByteCount).ToArray();
                byte[] regValue = message.Skip(1 + int16ByteCount).Take(int16ByteCount).ToArray();
                // The wire order is high byte first, and reversing lets BitConverter read it on a
                // little-endian machine; for example 00 0A becomes 10.
                Array.Reverse(regAddress);
                Array.Reverse(regValue);
                ushort uRegAddress = BitConverter.ToUInt16(regAddress, 0);
                ushort uRegValue = BitConverter.ToUInt16(regValue, 0);
                return new WriteSingleRegisterResponse(uRegAddress, uRegValue);
            }
            else if (function == Functions.WriteMultipleRegisters)
            {
                // The 5-byte echo has odd length, so even lengths and anything shorter are
                // rejected; only the first five bytes are read.
                if (message.Length < 5 || message.Length % int16ByteCount == 0) return null;
                byte[] regAddress = message.Skip(1).Take(int16ByteCount).ToArray();
                byte[] regQuantity = message.Skip(1 + int16ByteCount).Take(int16ByteCount).ToArray();
                Array.Reverse(regAddress);
                Array.Reverse(regQuantity);
                ushort uRegAddress = BitConverter.ToUInt16(regAddress, 0);
                ushort uRegQuantity = BitConverter.ToUInt16(regQuantity, 0);
                return new WriteMultipleRegistersResponse(uRegAddress, uRegQuantity);
            }
            else if (function == Functions.ReadHoldingRegisters)
            {
                // Function, count, then two bytes per register: three registers give count 6 and
                // an 8-byte PDU, which is even.
                if (message.Length < 4 || message.Length % int16ByteCount != 0) return null;
                byte byteCount = message[1];
                byte[] data = message.Skip(2).ToArray();
                // The count must match the bytes actually received; the data stays raw and is not
                // split into registers.
                if (byteCount != data.Length) return null;
                return new ReadHoldingRegistersResponse(data);
            }
            else if (function == Functions.ReportSlaveId)
            {
                if (message.Length < 4) return null;
                int byteCount = message[1];
                // The count byte covers the device id, the run status and the data after them; the
                // function and count bytes plus that count.
                if (message.Length != 2 + byteCount) return null;
                byte deviceId = message[2];
                byte runIndicatorStatus = message[3];
                // Example: count 4 gives a 6-byte PDU holding id, status, then two data bytes.
                byte[] data = message.Skip(4).Take(byteCount - 2).ToArray();
                return new ReportSlaveIdResponse(deviceId, runIndicatorStatus, data);
            }
            // Reached for every other non-exception function code.
            throw new NotImplementedException();
        }
    }
}
