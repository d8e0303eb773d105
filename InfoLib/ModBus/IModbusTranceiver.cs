/*
 * Contract for a serial ModBus transceiver. Prepare takes port settings and a slave address,
 * ComplexRequestAsync sends a PDU and yields a result, and Close ends the session. Prepare and
 * Close each return a success flag with a message.
 */
using System;
using System.Threading.Tasks;
using System.Net.Sockets;
using System.IO.Ports;

namespace InfoLib.ModBus
{
    public interface IModbusTranceiver
    {       
        Int32? WriteTimeout { get; }
        Int32? ReadTimeout { get; }
        Int32 AcknowledgeDelay { get; }
        Int32 ServerBusyDelay { get; }

        Tuple<bool, string> Prepare(string portName, Int32 baudrate, Parity parity, StopBits stopBits, Int32 slaveAddress);
        Tuple<bool, string> Close();
        Task<RequestResult> ComplexRequestAsync(IModBusPDU payload);
    }
}
