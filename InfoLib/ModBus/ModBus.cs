/*
 * Holds the library-wide Modbus serial constants. These are the slave address range 1 to 247, the
 * default line settings (19200 baud, even parity, one stop bit) and the baud rates, parities and
 * stop bit counts offered for choice. An instance only keeps the transceiver passed to its
 * constructor.
 */
using System.Collections.Generic;
using System.IO.Ports;

namespace InfoLib.ModBus
{
    public class ModBus
    {
        public static readonly int MaxSlaveAddress = 247;
        public static readonly int MinSlaveAddress = 1;
        /// <summary>
        /// Read from the application's ModBus settings store, so unlike its neighbours this default
        /// is not fixed in code.
        /// </summary>
        public static readonly int DefaultSlaveAddress = InfoLib.Properties.ModBus.Default.DefaultSlaveAddress;
        public static readonly int DefaultBaudrate = 19200;
        public static readonly Parity DefaultParity = Parity.Even;
        public static readonly StopBits DefaultStopBits = StopBits.One;
        public static readonly List<int> ModBusBaudrates = new List<int>() { 9600, 19200, 38400, 57600, 115200, 230400, 460800, 921600 };
        public static readonly List<Parity> ModBusParities = new List<Parity>() { Parity.None, Parity.Even, Parity.Odd };
        public static readonly List<StopBits> ModBusStopBits = new List<StopBits>() { StopBits.One, StopBits.Two };

        public string PortName { get; private set; }
        public ModBusSettings Settings { get; private set; }
        private readonly IModbusTranceiver Tranceiver;

        public ModBus(IModbusTranceiver tranceiver)
        {
            Tranceiver = tranceiver;
        }
    }
}
