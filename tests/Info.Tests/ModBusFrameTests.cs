/*
 * Tests the ModBus frame code. A request frame gets its CRC-16 appended, and a received frame is
 * checked against its CRC before its PDU is parsed into a typed response or exception. An
 * exception reply with a mapped reason comes back as a PDU of that exception type, and one reason
 * comes back as no PDU without an error. A fake transceiver shows that Storage's register read and
 * write helpers report failure when a request returns no reply unit.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using InfoLib.ConfigStorage;
using InfoLib.ModBus;
using Xunit;

namespace Info.Tests
{
    public class ModBusFrameTests
    {
        [Fact]
        public void RequestFrameCarriesItsCrcAndAReplyParses()
        {
            // Slave 1, function 3, asking for 10 registers from address 0.
            var request = new ModBusADU(1, new ReadHoldingRegistersRequest(0, 10));
            // The last two bytes are the CRC-16 of the first six, sent low byte first.
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD }, request.Bytes);

            // The byte count of 4 is followed by two registers, 0x002A and 0x0100, and then the
            // CRC.
            var reply = ModBusADU.Parse(new byte[] { 0x01, 0x03, 0x04, 0x00, 0x2A, 0x01, 0x00, 0xDA, 0x6B });

            Assert.False(reply.Error);
            // Data holds the register bytes only, without the byte count.
            Assert.Equal(new byte[] { 0x00, 0x2A, 0x01, 0x00 }, Assert.IsType<ReadHoldingRegistersResponse>(reply.PDU).Data);
        }

        [Fact]
        public void ReportSlaveIdCountCoversDeviceIdAndRunStatus()
        {
            // Function 0x11 with a byte count of 4. The count includes the two bytes before AB CD,
            // so Data has to come out as the last two bytes only.
            var body = new byte[] { 0x01, 0x11, 0x04, 0x07, 0xFF, 0xAB, 0xCD };
            var reply = ModBusADU.Parse(body.Concat(new CRC16(body, body.Length).Bytes).ToArray());

            var slaveId = Assert.IsType<ReportSlaveIdResponse>(reply.PDU);
            Assert.Equal(new byte[] { 0xAB, 0xCD }, slaveId.Data);
            // The PDU's bytes are the frame without the slave address and CRC.
            Assert.Equal(body.Skip(1), slaveId.Bytes);
        }

        // Every request ends without an error and without a reply unit, as an exception reply the
        // parser maps to none (illegal function) ends.
        private class NoReplyUnitLine : IModbusTranceiver
        {
            public int? WriteTimeout => null;
            public int? ReadTimeout => null;
            public int AcknowledgeDelay => 0;
            public int ServerBusyDelay => 0;
            public Tuple<bool, string> Prepare(string portName, int baudrate, Parity parity, StopBits stopBits, int slaveAddress) => null;
            public Tuple<bool, string> Close() => null;
            /// <summary>
            /// A default RequestResult is returned at once, carrying no reply unit.
            /// </summary>
            public Task<RequestResult> ComplexRequestAsync(IModBusPDU payload) => Task.FromResult(new RequestResult());
        }

        [Fact]
        public async Task RequestWithoutReplyUnitFails()
        {
            var line = new NoReplyUnitLine();

            // Item1 of each helper's result is its success flag, and it must be false for writes,
            // register reads and byte reads alike.
            Assert.False((await Storage.WriteRegistersAsync(line, 30001, new ushort[] { 1 })).Item1);
            Assert.False((await Storage.ReadRegistersAsync(line, 0, 1)).Item1);
            Assert.False((await Storage.ReadBytesAsync(line, 30001, 2)).Item1);
        }

        [Fact]
        public void ReplyWithWrongCrcIsAnError()
        {
            // Identical to the valid reply in the first test except for the last CRC byte.
            var reply = ModBusADU.Parse(new byte[] { 0x01, 0x03, 0x04, 0x00, 0x2A, 0x01, 0x00, 0xDA, 0x6C });

            Assert.True(reply.Error);
            Assert.Null(reply.PDU);
            Assert.Equal(new ModBusCheckSumException().Message, reply.Message);
        }

        [Theory]
        [InlineData(ModBusExceptionReason.IllegalFunction, null)]
        [InlineData(ModBusExceptionReason.InvalidAddress, typeof(ModBusInvalidAddressException))]
        [InlineData(ModBusExceptionReason.InvalidValue, typeof(ModBusInvalidValueException))]
        [InlineData(ModBusExceptionReason.ServerDevFailure, typeof(ModBusServerErrorException))]
        [InlineData(ModBusExceptionReason.Acknowledge, typeof(ModBusAcknowledgeException))]
        [InlineData(ModBusExceptionReason.ServerBusy, typeof(ModBusServerBusyException))]
        public void ExceptionReplyComesBackAsItsException(ModBusExceptionReason reason, Type expected)
        {
            // An exception reply to Write Multiple Registers: function 0x10 with the high bit set.
            var body = new byte[] { 0x01, 0x90, (byte)reason };
            // A valid CRC is computed over the body, so only the exception reason decides the
            // result.
            var reply = ModBusADU.Parse(body.Concat(new CRC16(body, body.Length).Bytes).ToArray());

            // An exception reply with a correct CRC is not a frame error, and the reason comes
            // back in the PDU instead.
            Assert.False(reply.Error);
            if (expected == null)
            {
                // IllegalFunction is a known reason the parser maps to no exception.
                Assert.Null(reply.PDU);
                return;
            }
            Assert.IsType(expected, reply.PDU);
            Assert.Equal(reason, ((ModBusException)reply.PDU).Reason);
            // The exception PDU keeps the raw function code and reason bytes.
            Assert.Equal(body.Skip(1), reply.PDU.Bytes);
        }
    }
}
