/*
 * Downloads a configuration image from a device over a serial ModBus link on the BackgroundWorker
 * thread, and returns the raw bytes together with the parsed Storage. DoWorkAsync runs a fixed
 * sequence: prepare the port, enter service mode, write a start address, read the fixed-size
 * preamble, read the payload in chunks, read the checksum, leave service mode, close the port,
 * then verify the checksum and parse. Stage failures end the run with a Result that has Error set
 * and Messages holding a resource error title and a description. Exits after the service-mode
 * attempt first try to leave service mode and close the port. Progress goes out as ChangedArg
 * through ReportProgress, and the final Result is placed in e.Result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using InfoLib.ConfigStorage;
using InfoLib.Helpers;
using InfoLib.ModBus;

namespace Info
{
    /// <summary>
    /// Выполняет считывание конфигурации из устройства.
    ///  
    /// Предоставляет данные о ходе выполнения операции,
    /// а так же результаты выполнения.
    /// 
    /// Может быть отменена во время выполнения.
    /// </summary>
    /// 
    public class ConfigDownloadWorker : BackgroundWorker
    {
        /// <summary>
        /// Создает экземпляр BackgroundWorker для выполнения задачи
        /// считывания конфигурации.
        /// </summary>
        public ConfigDownloadWorker()
        {
            // ReportProgress throws InvalidOperationException unless this is true, and DoWorkAsync
            // calls it before port setup, before service mode and after every chunk.
            WorkerReportsProgress = true;
            // CancelAsync throws InvalidOperationException unless this is true. The chunk loop
            // checks CancellationPending only before each chunk read, so a cancel takes effect at
            // most one chunk later.
            WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Передается в качестве аргумента метода RunWorkerAsync.
        /// </summary>
        public class RunArg
        {
            /// <summary>
            /// Handed to ModBusTranceiver.Prepare. A null value makes DoWorkAsync throw
            /// ArgumentNullException, which BackgroundWorker passes to RunWorkerCompleted as Error.
            /// </summary>
            public String PortName
            {
                get;
                set;
            }

            /// <summary>
            /// Passed to Prepare together with PortName, and refused the same way when null.
            /// </summary>
            public ModBusSettings Settings
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Передается в событие ProgressChanged, возникает при котором
        /// можно отобразить информацию о ходе выполнения узнав
        /// количество байт считанных с устройства.
        /// </summary>
        public class ChangedArg
        {
            /// <summary>
            /// Each report carries three lines: the stage, the overall percentage, and the byte
            /// count during chunk reads. The third line is an empty string before chunk reading
            /// starts.
            /// </summary>
            public String[] Messages
            {
                get;
                set;
            }

            /// <summary>
            /// The payload size taken from the preamble. It stays 0 in the two reports sent before
            /// chunk reading starts.
            /// </summary>
            public int TotalByteCount
            {
                get;
                set;
            }

            /// <summary>
            /// Summed from the requested chunk sizes, not from the lengths the device actually
            /// returned.
            /// </summary>
            public int ByteCount
            {
                get;
                set;
            }

            /// <summary>
            /// Time from the run's Stopwatch. Every report built in DoWorkAsync sets it.
            /// </summary>
            public TimeSpan? Elapsed
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Передается в событие RunWorkerCompleted (метод OnCompleted)
        /// когда выполнение задачи окончено. В случае ошибки сообщения
        /// об ошибках можно взять из Error и Messages.
        /// 
        /// В случае успешного выполнения задачи, бинарное содержимое
        /// конфигурации можно взять из Content (имейте ввиду, что
        /// это гигантский массив около 20 МБ), контрольную сумму и
        /// размер данных - из CRC и Preamble. Парсированную 
        /// конфигурацию можно взять из Storage но только в случае
        /// если конфигурация была считана без ошибки.
        /// </summary>
        public class Result
        {
            /// <summary>
            /// Set for every stage failure, for cancellation and when Storage.Parse throws. When no
            /// RunArg is given, e.Result is null, so there is no Result to inspect.
            /// </summary>
            public Boolean Error
            {
                get;
                set;
            }

            /// <summary>
            /// Holds the error title plus a description for stage failures, or only the exception
            /// message when parsing fails. It is not set on success.
            /// </summary>
            public String[] Messages
            {
                get;
                set;
            }

            /// <summary>
            /// The raw header bytes, exactly StoragePreamble.Size long. The marker comes from bytes
            /// 0 to 3 and the payload size from bytes 4 to 7.
            /// </summary>
            public Byte[] Preamble
            {
                get;
                set;
            }

            /// <summary>
            /// The chunks concatenated in read order and cut to the preamble's payload size. It is
            /// set only after the checksum matched.
            /// </summary>
            public Byte[] Content
            {
                get;
                set;
            }

            /// <summary>
            /// The checksum bytes exactly as read after the payload, CRC32.Size long.
            /// </summary>
            public Byte[] CRC
            {
                get;
                set;
            }

            /// <summary>
            /// Null when Storage.Parse throws, and never set on the earlier failure paths.
            /// </summary>
            public Storage Storage
            {
                get;
                set;
            }

            /// <summary>
            /// Set on every Result this worker builds, including failures and cancellation.
            /// </summary>
            public TimeSpan? Elapsed
            {
                get;
                set;
            }
        }

        /// <summary>
        /// This event handler is where the actual work is done.
        /// </summary>
        /// <param name="e">Work event arguments</param>
        /// <remarks>DO NOT interact with GUI controls in this method!</remarks>
        protected override void OnDoWork(DoWorkEventArgs e)
        {
            // The worker's thread waits for the whole job, so RunWorkerCompleted gets its Result
            // and its exceptions.
            DoWorkAsync(e).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Returns with e.Result left null when no RunArg is supplied, so completion handlers must
        /// accept a null result as well as a Result object.
        /// </summary>
        private async Task DoWorkAsync(DoWorkEventArgs e)
        {
            // An argument of any other type makes this cast throw InvalidCastException, which
            // reaches RunWorkerCompleted as Error.
            RunArg runArg = (RunArg)e.Argument;
            if (runArg == null)
            {
                e.Result = null;
                return;
            }

            String portName = runArg.PortName ?? throw new ArgumentNullException();
            ModBusSettings portSettings = runArg.Settings ?? throw new ArgumentNullException();

            Stopwatch stopWatch = Stopwatch.StartNew();

            ModBusTranceiver tranceiver = new ModBusTranceiver(128);

            /* --- Настройка последовательного порта ---
             */
            int progressPercentage = 0;
            // Sent at 0 percent before the port is touched. The empty third line keeps the same
            // three-line layout that the chunk reports use.
            ReportProgress(progressPercentage, new ChangedArg
            {
                Messages = new String[]
                {
                    $"Настройка последовательного порта ...",
                    String.Format("{0} {1} %", Properties.Resources.TotalDone, 0),
                    String.Empty
                },
                Elapsed = stopWatch.Elapsed
            });
            // Only Item1 decides success. The text in Item2 is not copied into the Result, which
            // carries a fixed message instead.
            Tuple<bool, String> prepareResult = tranceiver.Prepare(portName, portSettings);
            if (!prepareResult.Item1)
            {
                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно настроить последовательный порт"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Вход в сервисный режим --- 
             */
            ReportProgress(progressPercentage, new ChangedArg
            {
                Messages = new String[]
                {
                     $"Переход в сервисный режим ...",
                     String.Format("{0} {1} %", Properties.Resources.TotalDone, 0),
                     string.Empty
                },
                Elapsed = stopWatch.Elapsed
            });
            Tuple<bool, String> enterServiceResult = await Storage.EnterServiceModeAsync(tranceiver);
            if (!enterServiceResult.Item1)
            {
                // Leaving service mode is attempted even though entering failed. Like Close, its
                // outcome is ignored on every error exit.
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно войти в сервисный режим"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            // The start offset is written to the device once, before any read, and it is 0.
            int address = 0;
            /* --- Указываем адрес образа для последующего чтения --- 
             */
            Tuple<bool, String> setAddressResult = await Storage.WriteDoubleWordAsync(
                tranceiver,
                30000,
                (uint)address);

            if (!setAddressResult.Item1)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new string[]
                    {
                        Properties.Resources.Error,
                        "Невозможно установить адрес образа"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Считывание заголовка образа --- 
             */
            var readPreambleResult = await Storage.ReadBytesAsync(
                tranceiver,
                30001,
                StoragePreamble.Size);

            // The preamble, each payload chunk and the checksum are all read with ReadBytesAsync
            // on 30001, one after another, with no address written between them. This sequence
            // therefore decides which bytes the code treats as which part.
            if (!readPreambleResult.Item1)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно считать описание образа"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            address += StoragePreamble.Size;

            Byte[] preamble = readPreambleResult.Item3;
            // Both null and exact length are checked, because the marker and the payload size are
            // read from this array below.
            if (preamble == null || preamble.Length != StoragePreamble.Size)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Неверный размер описания образа"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            // Both header fields are decoded with BitConverter, so they are read in the host's
            // byte order.
            UInt32 marker = BitConverter.ToUInt32(preamble, 0);
            // A size above Int32.MaxValue becomes negative after the cast, and is refused below.
            Int32 payloadSize = (Int32)BitConverter.ToUInt32(preamble, 4);

            // Маркер образа должен быть равер 7, а размер содержимого - больше нуля
            if (marker != 7 || payloadSize <= 0)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Неверное значение маркера образа"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Считывание содержимого конфиругации чанками ---
             *     Если считывание конфигурации возможно без выделения 
             *     на "чанки", то эмулируем чанковое считывание.
             */
            int chunkSize = InfoLib.Properties.ModBus.Default.ChunkSize;

            // Rounds up to whole chunks. For example, payloadSize 1000 with chunkSize 256 gives 3
            // full chunks plus a remainder of 232, so chunkCount is 4. A ChunkSize of 0 would
            // throw DivideByZeroException here.
            int chunkCount = payloadSize / chunkSize;
            int remain = payloadSize % chunkSize;
            if (remain != 0)
                ++chunkCount;

            // A payload size above 0 gives at least one chunk, so the last index is never -1.
            int[] chunkSizes = new int[chunkCount];
            // Every chunk except the last gets the full chunkSize.
            for (int i = 0; i < chunkSizes.Length - 1; ++i)
                chunkSizes[i] = chunkSize;
            // The last chunk takes the remainder, or a full chunk when the size divides evenly.
            // For example, 1000 over 256 gives [256, 256, 256, 232], and 1024 gives [256, 256,
            // 256, 256].
            chunkSizes[chunkSizes.Length - 1] = remain != 0 ? remain : chunkSize;

            // Keeps each returned array in read order. The arrays are joined only after the port
            // is closed.
            List<Byte[]> chunks = new List<byte[]>();

            /* --- Чанк-считывание --- */
            int readBytesCount = 0;
            for (int chunkIndex = 0; chunkIndex < chunkSizes.Length; ++chunkIndex)
            {
                /* --- Обрабатываем запрос на отмену
                 */
                if (WorkerSupportsCancellation && CancellationPending)
                {
                    // With e.Cancel set, BackgroundWorker reports Cancelled, and
                    // RunWorkerCompletedEventArgs.Result throws InvalidOperationException when
                    // Cancelled is true. Handlers must check Cancelled before reading Result.
                    e.Cancel = true;
                    await Storage.LeaveServiceModeAsync(tranceiver);
                    tranceiver.Close();

                    e.Result = new Result
                    {
                        Error = true,
                        Messages = new String[]
                        {
                            Properties.Resources.Error,
                            "Операция была отменена"
                        },
                        Elapsed = stopWatch.Elapsed
                    };
                    return;
                }

                int chunkSizeToRead = chunkSizes[chunkIndex];
                var readBytesResult = await Storage.ReadBytesAsync(
                    tranceiver,
                    30001,
                    chunkSizeToRead);

                // A chunk counts only if the call succeeded and returned bytes. Its length is not
                // compared with chunkSizeToRead, so a short chunk only makes content shorter than
                // payloadSize before the checksum check.
                if (readBytesResult.Item1 && readBytesResult.Item3 != null)
                {
                    readBytesCount += chunkSizeToRead;
                    address += chunkSizeToRead;
                    chunks.Add(readBytesResult.Item3);
                }
                else
                {
                    await Storage.LeaveServiceModeAsync(tranceiver);
                    tranceiver.Close();

                    e.Result = new Result()
                    {
                        Error = true,
                        Messages = new String[]
                        {
                            Properties.Resources.Error,
                            "Невозможно считать содержимое устройства"
                        },
                        Elapsed = stopWatch.Elapsed
                    };
                    return;
                }

                // Progress is measured in chunks, not bytes, using integer division. With 4 chunks
                // the reports are 25, 50, 75 and 100. With 3 chunks they are 33, 66 and 100.
                int overallPercent = ((1 + chunkIndex) * 100) / chunkCount;

                ReportProgress(overallPercent, new ChangedArg
                {
                    Messages = new string[]
                    {
                         $"Считывание конфигурации ...",
                         $"{Properties.Resources.TotalDone} {overallPercent} %",
                         $"Считано {readBytesCount.ToThousandSeparatedString()} байт из {payloadSize.ToThousandSeparatedString()}"
                    },
                    TotalByteCount = payloadSize,
                    ByteCount = readBytesCount,
                    Elapsed = stopWatch.Elapsed
                });
            }

            /* --- Считывание контрольнй суммы --- 
             */
            var readCrcResult = await Storage.ReadBytesAsync(
                tranceiver,
                30001,
                CRC32.Size);

            if (!readCrcResult.Item1 || readCrcResult.Item3 == null)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно считать контрольную сумму"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            Byte[] crc = readCrcResult.Item3;
            // Exact length is required because the checksum value is decoded from the start of
            // this array below.
            if (crc == null || crc.Length != CRC32.Size)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new string[]
                    {
                        Properties.Resources.Error,
                        "Неверный размер контрольной суммы"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            // Decoded in host byte order. It is compared with CRC32.Calculate over the joined
            // payload only after the port has been closed.
            UInt32 availableCheckSum = BitConverter.ToUInt32(crc, 0);

            /* --- Выход из сервисного режима --- 
             */
            var leaveServiceResult = await Storage.LeaveServiceModeAsync(tranceiver);
            // When leaving service mode fails, only Close is attempted. Close's outcome is
            // ignored, and the Result reports the service-mode failure.
            if (!leaveServiceResult.Item1)
            {
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно выйти из сервисного режима"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Закрытие порта --- 
             */
            var closeResult = tranceiver.Close();
            // A failed close ends the run before the checksum is verified, even though all data
            // has been read.
            if (!closeResult.Item1)
            {
                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно закрыть последовательный порт"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Объединение считанных бинарных данных --- 
             */
            Byte[] content = (from x in chunks from y in x select y)
                .Take(payloadSize)
                .ToArray();

            // content is the chunks concatenated and trimmed by Take to payloadSize, so bytes
            // beyond the preamble's size are not part of the checksum. The device is already
            // released at this point, so a mismatch needs no further cleanup.
            if (availableCheckSum != CRC32.Calculate(content))
            {
                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Ошибка в контрольной сумме конфигурации"
                    },
                    Elapsed = stopWatch.Elapsed
                };
                return;
            }

            /* --- Создаем результаты --- 
             */
            Result result = new Result()
            {
                Preamble = preamble,
                Content = content,
                CRC = crc
            };

            // Parsing runs only on content whose checksum matched. If Parse throws, the Result is
            // marked as an error but still carries Preamble, Content and CRC.
            try
            {
                Storage storage = Storage.Parse(content, new MyGuidConverter());
                result.Storage = storage;
            }
            catch (Exception ex)
            {
                result.Storage = null;
                result.Error = true;
                result.Messages = new String[]
                {
                    ex.Message
                };
            }
            finally
            {
                // Runs for both the parsed Result and the failed-parse Result, so Elapsed is
                // always filled in.
                result.Elapsed = stopWatch.Elapsed;
            }

            e.Result = result;
        }
    }
}
