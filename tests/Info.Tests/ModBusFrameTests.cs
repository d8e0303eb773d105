using System;
using System.Linq;
using InfoLib.ModBus;
using Xunit;

namespace Info.Tests
{
    public class ModBusFrameTests
    {
        [Fact]
        public void RequestFrameCarriesItsCrcAndAReplyParses()
        {
            var request = new ModBusADU(1, new ReadHoldingRegistersRequest(0, 10));
            Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x0A, 0xC5, 0xCD }, request.Bytes);

            var reply = ModBusADU.Parse(new byte[] { 0x01, 0x03, 0x04, 0x00, 0x2A, 0x01, 0x00, 0xDA, 0x6B });

            Assert.False(reply.Error);
            Assert.Equal(new byte[] { 0x00, 0x2A, 0x01, 0x00 }, Assert.IsType<ReadHoldingRegistersResponse>(reply.PDU).Data);
        }

        [Fact]
        public void ReplyWithWrongCrcIsAnError()
        {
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
            var reply = ModBusADU.Parse(body.Concat(new CRC16(body, body.Length).Bytes).ToArray());

            Assert.False(reply.Error);
            if (expected == null)
            {
                // IllegalFunction is a known reason the parser maps to no exception.
                Assert.Null(reply.PDU);
                return;
            }
            Assert.IsType(expected, reply.PDU);
            Assert.Equal(reason, ((ModBusException)reply.PDU).Reason);
            Assert.Equal(body.Skip(1), reply.PDU.Bytes);
        }
    }
}
