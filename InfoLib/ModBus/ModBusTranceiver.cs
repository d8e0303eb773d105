/*
 * Sends ModBus requests over a serial port and waits for the replies, one exchange at a time.
 * Prepare, called directly or with a ModBusSettings object, configures and opens the port and
 * records the slave address that ComplexRequestAsync puts into every frame, so it must be called
 * first. Close releases the port and clears it. ComplexRequestAsync writes the framed request and
 * reads the reply byte by byte. It turns ModBus exception replies into error results, waits or
 * resends as the device asks, and returns an already completed Task, because all the work runs on
 * the caller's thread. The delays and timeouts given to the constructor apply to every port this
 * object opens.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;
using System.Threading.Tasks;
using InfoLib.Properties;

namespace InfoLib.ModBus
{
    public class ModBusTranceiver : IModbusTranceiver
    {
        /// <summary>
        /// Values from the last Prepare call; they are stored even when opening the port then
        /// fails.
        /// </summary>
        public string PortName { get; private set; }
        public int Baudrate { get; private set; }
        public Parity Parity { get; private set; }
        public StopBits StopBits { get; private set; }
        public int SlaveAddress { get; private set; }
        /// <summary>
        /// Created by the first Prepare, reconfigured by later ones, and set to null by a
        /// successful Close, after which the next Prepare creates a new port.
        /// </summary>
        public SerialPort Port { get; private set; }
        public int? WriteTimeout { get; }
        public int? ReadTimeout { get; }
        public int AcknowledgeDelay { get; }
        public int ServerBusyDelay { get; }


        /// <summary>
        /// The two delays are in milliseconds and are used as Thread.Sleep arguments; zero means no
        /// pause. A null write timeout leaves the SerialPort default in place; a null read timeout
        /// takes the library's default, so that a reply always ends.
        /// </summary>
        public ModBusTranceiver(
            int acknowledgeDelay, 
            int serverBusyDelay,
            int? writeTimeout = null,  
            int? readTimeout = null)
        {
            WriteTimeout = writeTimeout;
            ReadTimeout = readTimeout;
            AcknowledgeDelay = acknowledgeDelay;
            ServerBusyDelay = serverBusyDelay;
        }

        public ModBusTranceiver() : this(0, 0, null, null) { }
        /// <summary>
        /// One number serves as both delays and both timeouts; e.g. 500 gives 500 ms pauses and 500
        /// ms read and write timeouts.
        /// </summary>
        public ModBusTranceiver(int delay) : this(delay, delay, delay, delay) { }



        /// <summary>
        /// Подготовка и открытие порта
        /// </summary>
        public Tuple<bool, string> Prepare(string portName, int baudrate, Parity parity, StopBits stopBits, int slaveAddress)
        {
            PortName = portName;
            Baudrate = baudrate;
            Parity = parity;
            StopBits = stopBits;
            SlaveAddress = slaveAddress;

            // First use: build the port with 8 data bits, no flow control and 4096-byte buffers.
            if (Port == null)
            {
                Port = new SerialPort
                {
                    PortName = portName,
                    BaudRate = baudrate,
                    DataBits = 8,
                    Parity = parity,
                    StopBits = stopBits,
                    Handshake = Handshake.None,
                    ReadBufferSize = 4096,
                    WriteBufferSize = 4096
                }; 

                if (WriteTimeout.HasValue)
                    Port.WriteTimeout = WriteTimeout.Value;

                Port.ReadTimeout = ReadTimeout ?? Settings.Default.SerialPortDefaultReadTimeout;
            }
            else
            {
                // An open port is closed before it is reconfigured, because SerialPort rejects a
                // PortName change while open; if closing fails, the method returns before any
                // setting changes.
                try {if (Port.IsOpen) Port.Close();} 
                catch (Exception e) { return new Tuple<bool, string>(false, e.Message); }
                Port.PortName = portName;
                Port.BaudRate = baudrate;
                Port.DataBits = 8;
                Port.Parity = parity;
                Port.StopBits = stopBits;
                Port.Handshake = Handshake.None;
                Port.ReadBufferSize = 4096;
                Port.WriteBufferSize = 4096;

                if (WriteTimeout.HasValue)
                    Port.WriteTimeout = WriteTimeout.Value;

                // Here a null read timeout keeps the value the port already has, which is the one
                // set when it was created.
                if (ReadTimeout.HasValue)
                    Port.ReadTimeout = ReadTimeout.Value;
            }

            // Opening errors, such as a missing or busy port, come back as a false result with the
            // exception text rather than as an exception.
            try { Port.Open(); }
            catch (Exception e) { return new Tuple<bool, string>(false, e.Message); }

			return new Tuple<bool, string>(true, string.Empty);
        }

        public Tuple<bool, string> Prepare(string portName, ModBusSettings settings)
        {
            return Prepare(portName, settings.Baudrate, settings.Parity, settings.StopBits, settings.SlaveAddress);
        }



        /// <summary>
        /// Drops unread input after framing or parity errors, so damaged bytes are not read as part
        /// of a reply.
        /// </summary>
        private void Port_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            SerialPort port = sender as SerialPort;

            switch (e.EventType)
            {
                case SerialError.Frame: port.DiscardInBuffer(); break;
                case SerialError.RXParity: port.DiscardInBuffer(); break;
                default: throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Закрытие порта
        /// </summary>
        /// <returns></returns>
        public Tuple<bool, string> Close()
        {
            // Port is cleared only if closing succeeds; after a failure it stays assigned, and the
            // next Prepare tries the close again.
            if (Port != null)
            {
                try
                {
                    if (Port.IsOpen)
                        Port.Close();

                    Port = null;
                }
                catch (Exception e)
                {
                    return new Tuple<bool, string>(false, e.Message);
                }
            }

            return new Tuple<bool, string>(true, string.Empty);
        }


        /// <summary>
        /// Выполнение асинхронного запроса
        /// </summary>
        public Task<RequestResult> ComplexRequestAsync(IModBusPDU request)
        {
            // Подготовка запроса
            IModBusADU requestAdu = new ModBusADU(SlaveAddress, request);
            // Stays null when the reply length can't be known in advance; the inner loop then
            // reads until ReadTimeout expires and parses whatever arrived. For an estimated
            // request, 3 bytes are added around the PDU, matching the RTU frame's one address byte
            // and two CRC bytes, so an estimated PDU of 5 bytes means waiting for 8.
            int? responseLength = null;

            // Если длина ответа известна до фактического получения
            // - то вычислить её заранее
            if (request is IModBusEstimated estimatedResponse)
                responseLength = 3 + estimatedResponse.EstimatedResponseLength;

            // The frame is built once, and each retry after a busy reply resends the same bytes.
            byte[] requestBytes = requestAdu.GetBytes();

            // The outer loop runs once per transmission and repeats only when the device answers
            // server busy; there is no limit on the number of retries.
            while (true)
            {
                // Отправка запроса
                try
                {
                    // Bytes left on the line by an earlier exchange, such as a late reply, are
                    // dropped so that they do not mix into this reply.
                    Port.DiscardInBuffer();
                    Port.Write(requestBytes, 0, requestBytes.Length);
                }
                catch(Exception e)
                {
                    // Write failures, including a call before Prepare while Port is null, end the
                    // exchange with an error result.
                    return Task.FromResult(new RequestResult { Error = true, Message = e.Message });
                }
                
                // Очистка приёмного буфера
                List<byte> responseBytes = new List<byte>();

                // Ожидание ответа
                int byteRead;
                // Each ReadByte blocks until a byte arrives or ReadTimeout elapses; exceptions
                // other than TimeoutException leave the method.
                while (true)
                {
                    try
                    {
                        // Чтение очередного байта
                        byteRead = Port.ReadByte();

                        if (byteRead < 0) throw new NotImplementedException();
                        // Вычитанный байт записывается в приёмный буфер
                        responseBytes.Add((byte)byteRead);
                        

                        // Parsing is tried only when the count equals the expected length exactly.
                        // If that parse fails, reading goes on, the count passes the length and
                        // never matches again, so the exchange ends in the timeout handler, which
                        // parses the longer buffer.
                        if (responseLength != null && responseBytes.Count == responseLength.Value)
                        {
                            var responseAdu = ModBusADU.Parse(responseBytes.ToArray());

                            if (!responseAdu.Error)
                            {
                                IModBusPDU responsePdu = responseAdu.PDU;

                                if (responsePdu is ModBusException)
                                {
                                    if (responsePdu is ModBusInvalidAddressException)
                                        return Task.FromResult(new RequestResult { Error = true, Message = "Неверный адрес регистра" });

                                    if (responsePdu is ModBusInvalidValueException)
                                        return Task.FromResult(new RequestResult { Error = true, Message = "Неверное значение регистра" });

                                    // Acknowledge counts as success and returns the exception PDU,
                                    // after the configured pause.
                                    if (responsePdu is ModBusAcknowledgeException)
                                    {
                                        if (AcknowledgeDelay != 0) Thread.Sleep(AcknowledgeDelay);
                                        return Task.FromResult(new RequestResult { PDU = responsePdu });
                                    }

                                    // Busy: wait, then break out to the outer loop, which clears
                                    // the input and sends the request again.
                                    if (responsePdu is ModBusServerBusyException)
                                    {
                                        if (ServerBusyDelay != 0) Thread.Sleep(ServerBusyDelay);
                                        break;
                                    }

                                    if (responsePdu is ModBusServerErrorException)
                                        return Task.FromResult(new RequestResult { Error = true, Message = "Внутренняя ошибка устройства" });
                                    else throw new NotImplementedException();
                                }

                                // A pause of about 4 ms before returning keeps the line quiet
                                // between this reply and the caller's next request.
                                Thread.Sleep(4);
                                return Task.FromResult(new RequestResult { PDU = responsePdu });
                            }
                        }
                    }
                    catch (TimeoutException e)
                    {
                        // The timeout is the normal end for replies of unknown length, and the
                        // fallback when a fixed-length parse failed; an empty or incomplete buffer
                        // that does not parse returns the timeout message as an error.
                        var responseAdu = ModBusADU.Parse(responseBytes.ToArray());

                        // Если не удалось разобрать принятую посылку за время таймаута
                        if (responseAdu.Error) return Task.FromResult(new RequestResult { Error = true, Message = e.Message });
                        IModBusPDU responsePdu = responseAdu.PDU;

                        if (responsePdu is ModBusException)
                        {
                            if (responsePdu is ModBusInvalidAddressException)
                                return Task.FromResult(new RequestResult { Error = true, Message = "Неверный адрес регистра" });

                            if (responsePdu is ModBusInvalidValueException)
                                return Task.FromResult(new RequestResult { Error = true, Message = "Неверное значение регистра" });

                            if (responsePdu is ModBusAcknowledgeException)
                            {
                                if (AcknowledgeDelay != 0) Thread.Sleep(AcknowledgeDelay);
                                return Task.FromResult(new RequestResult {PDU = responsePdu});
                            }

                            if (responsePdu is ModBusServerBusyException)
                            {
                                if (ServerBusyDelay != 0) Thread.Sleep(ServerBusyDelay);
                                break;
                            }

                            if (responsePdu is ModBusServerErrorException)
                                return Task.FromResult(new RequestResult { Error = true, Message = "Внутренняя ошибка устройства"});
                            else throw new NotImplementedException();
                        }

                        return Task.FromResult(new RequestResult { PDU = responsePdu });
                    }
                }
            }
        }
    }
}
