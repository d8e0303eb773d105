/*
 * Contract for a ModBus application data unit: slave address, PDU, CRC16 and full bytes.
 */
using System.Net.Sockets;

namespace InfoLib.ModBus
{
    public interface IModBusADU
    {
        int GetSlaveAddress();
        IModBusPDU GetPayload();
        CRC16 GetCRC16();
        byte[] GetBytes();
    }
}
