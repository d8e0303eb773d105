/*
 * Describes one serial Modbus connection (slave address, baud rate, parity, stop bits) and
 * provides static helpers that apply such settings to a SerialPort. SetupPort creates the port
 * when the caller's reference is null, otherwise closes and reconfigures it, and then opens it.
 * ClosePort closes the port and clears the reference. Both take the port by ref and report failure
 * as false instead of throwing.
 */
using InfoLib.Properties;
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace InfoLib.ModBus
{
    public class ModBusSettings
    {
        public int DeviceID { get; set; }  // для индекса выбора информационной платы 

        public int SlaveAddress { get; set; }
        public int Baudrate { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }

        /// <summary>
        /// DeviceID and ErrorHandler are not set here and keep their defaults.
        /// </summary>
        public ModBusSettings(int slaveAddress, int baudrate, Parity parity, StopBits stopBits)
        {
            this.SlaveAddress = slaveAddress;
            this.Baudrate = baudrate;
            this.Parity = parity;
            this.StopBits = stopBits;
        }

        /// <summary> Обработчик ошибок порта </summary>
        public SerialErrorReceivedEventHandler ErrorHandler { get; set; }

        /// <summary>
        /// Закрытие порта
        /// </summary>
        /// <returns>
        /// Успешность операции
        /// </returns>
        public static bool ClosePort(ref SerialPort port)
        {
            // A null port counts as already closed, so the method returns true.
            if (port != null)
            {
                try
                {
                    port.Close();
                    // Cleared only after a successful Close; if Close throws, the caller keeps the
                    // reference and gets false.
                    port = null;
                }
                catch
                {
                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Настройка порта
        /// </summary>
        /// <returns>Состояние открытия (успешно/неуспешно)</returns>
        public static bool SetupPort(ref SerialPort port, string portName, ModBusSettings settings)
        {
            // Если порта нет
            if (port == null)
                port = new SerialPort
                {
                    PortName = portName,
                    BaudRate = settings.Baudrate,
                    DataBits = 8,
                    Parity = settings.Parity,
                    StopBits = settings.StopBits,
                    Handshake = Handshake.None,

                    WriteTimeout = Settings.Default.SerialPortDefaultWriteTimeout,
                    ReadTimeout = Settings.Default.SerialPortDefaultReadTimeout,

                    DiscardNull = false,
                    ReadBufferSize = 4096,
                    WriteBufferSize = 4096,
                    ReceivedBytesThreshold = 4096
                };

            // Если порт есть
            else
            {
                // If Close throws, the port is left as it was and false is returned before any
                // setting changes.
                try
                {
                    // SerialPort refuses a new PortName while open, so the port is closed before
                    // reconfiguring and reopened below.
                    if (port.IsOpen)
                        port.Close();
                }
                catch
                {
                    return false;
                }

                port.PortName = portName;
                port.BaudRate = settings.Baudrate;
                port.DataBits = 8;
                port.Parity = settings.Parity;
                port.StopBits = settings.StopBits;
                port.Handshake = Handshake.None;

                // Timeouts come from the application settings rather than from ModBusSettings, in
                // both branches.
                port.WriteTimeout = Settings.Default.SerialPortDefaultWriteTimeout;
                port.ReadTimeout = Settings.Default.SerialPortDefaultReadTimeout;

                port.DiscardNull = false;
                port.ReadBufferSize = 4096;
                port.WriteBufferSize = 4096;
                // ReceivedBytesThreshold equals the buffer size, so DataReceived is raised only
                // once 4096 bytes are waiting.
                port.ReceivedBytesThreshold = 4096;
            }

            // Открытие порта
            try
            {
                // On failure the reference stays assigned to a closed port and false is returned.
                port.Open();
            }
            catch
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Example: 19200 baud, even parity, one stop bit and address 1 give "19200 E 1 / 1".
        /// </summary>
        public override string ToString()
        {
            List<string> list = new List<string> { this.Baudrate.ToString() };

            switch (this.Parity)
            {
                case Parity.Even:
                    list.Add("E");
                    break;
                case Parity.Odd:
                    list.Add("O");
                    break;
                case Parity.None:
                    list.Add("N");
                    break;
                default:
                    // Mark and Space parity have no letter here and throw.
                    throw new NotImplementedException();
            }

            switch (this.StopBits)
            {
                case StopBits.One:
                    list.Add("1");
                    break;
                case StopBits.OnePointFive:
                    list.Add("1.5");
                    break;
                case StopBits.Two:
                    list.Add("2");
                    break;
                default:
                    // StopBits.None throws.
                    throw new NotImplementedException();
            }

            return $"{string.Join(" ", list.ToArray())} / {this.SlaveAddress}";
        }
    }
}
