/*
 * Contract for a ModBus protocol data unit: function code, payload and complete bytes.
 */
using System.Net.Sockets;

namespace InfoLib.ModBus
{
    public interface IModBusPDU
    {
        ModBusPDU.Functions Function { get; }
        byte[] Payload { get; }
        byte[] Bytes { get; }
    }
}
