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
    /// Реализует задачу получения снимка текущего состояния
    /// оборудования (Бинарное FLASH-содержимое)
    /// </summary>
    public class SnapshotDownloadWorker : BackgroundWorker
    {
        /// <summary>
        /// Бинарное содержимое FLASH-памяти оборудования.
        /// </summary>
        public Byte[] Snapshot
        {
            get;
            private set;
        }


        /// <summary>
        /// Создает экземпляр BackgroundWorker для выполнения задачи.
        /// 
        /// См документацию BackgroundWorker для более детальной информации.
        /// </summary>
        public SnapshotDownloadWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Передается в событие ProgressChanged, возникает при котором
        /// можно отобразить информацию о ходе выполнения узнав
        /// количество байт считанных с устройства.
        /// </summary>
        public class ChangedArg
        {
            public String[] Messages
            {
                get;
                set;
            }

            public int TotalByteCount
            {
                get;
                set;
            }

            public int ByteCount
            {
                get;
                set;
            }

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
        /// FLASH можно получить в массиве Snapshot.
        /// </summary>
        public class Result
        {
            public Boolean Error
            {
                get;
                set;
            }

            public String[] Messages
            {
                get;
                set;
            }

            public Byte[] Snapshot
            {
                get;
                set;
            }

            public TimeSpan? Elapsed
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Передается в качестве аргумента метода RunWorkerAsync.
        /// </summary>
        public class RunArg
        {
            public String PortName
            {
                get;
                set;
            }

            public ModBusSettings Settings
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

        private async Task DoWorkAsync(DoWorkEventArgs e)
        {
            // Обнуляем предыдущий результат, например если задача неудачно выполнится 
            // предыдущий Snapshot нам не нужен.
            Snapshot = null;

            RunArg runArg = (RunArg)e.Argument;
            if (runArg == null)
            {
                e.Result = null;
                return;
            }

            String portName = runArg.PortName ?? throw new ArgumentNullException();
            ModBusSettings portSettings = runArg.Settings ?? throw new ArgumentNullException();

            Stopwatch stopWatch = Stopwatch.StartNew();

            /* --- Инициализация последовательного порта --- 
             */
            ModBusTranceiver tranceiver = new ModBusTranceiver(128);

            Tuple<bool, string> prepareResult = tranceiver.Prepare(portName, portSettings);
            if (!prepareResult.Item1)
            {
                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно настроить последовательный порт"
                    }
                };
                return;
            }

            /* --- Определяем общий размер FLASH-памяти оборудования --- 
             */
            var deviceInfoResult = await Storage.ReadDeviceInfoAsync(tranceiver);
            if (!deviceInfoResult.Item1)
            {
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        deviceInfoResult.Item2
                    }
                };
                return;
            }

            // The flash size is a big-endian 32-bit value at bytes 16 to 19 of the device info. It
            // is reversed for BitConverter, which reads in the machine's little-endian order.
            Byte[] flashSizeBytes = deviceInfoResult.Item3.Skip(16).Take(4).ToArray();
            Array.Reverse(flashSizeBytes);
            Int32 flashSize = BitConverter.ToInt32(flashSizeBytes, 0);

            int progressPercentage = 0;
            ReportProgress(progressPercentage, new SnapshotDownloadWorker.ChangedArg()
            {
                Messages = new String[]
                {
                     $"Переход в сервисный режим ...",
                     String.Format("{0} {1} %", Properties.Resources.TotalDone, 0)
                },
                Elapsed = stopWatch.Elapsed
            });
            var enterServiceResult = await Storage.EnterServiceModeAsync(tranceiver);
            if (!enterServiceResult.Item1)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно войти в сервисный режим"
                    }
                };
                return;
            }

            /* --- Указываем адрес образа с которого будем читать ---
             */
            int flashAddress = 0;
            Tuple<bool, String> setAddressResult = await Storage.WriteDoubleWordAsync(
                tranceiver,
                30000,
                (uint)flashAddress);

            if (!setAddressResult.Item1)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно установить адрес образа"
                    }
                };
                return;
            }

            int maxChunkSize = InfoLib.Properties.ModBus.Default.ChunkSize;
            List<Byte[]> chunks = new List<byte[]>();
            // A flash size of 0 or less skips the loop and returns an empty snapshot.
            while (flashAddress < flashSize)
            {
                /* --- Обрабатываем запрос на отмену
                 */
                if (WorkerSupportsCancellation && CancellationPending)
                {
                    stopWatch.Stop();

                    e.Cancel = true;
                    await Storage.LeaveServiceModeAsync(tranceiver);
                    tranceiver.Close();

                    e.Result = new Result()
                    {
                        Error = true,
                        Messages = new String[]
                        {
                            Properties.Resources.Error,
                            "Операция была отменена"
                        }
                    };
                    return;
                }

                // The last read is cut down to what remains. For example, a flash size of 1000
                // with a chunk size of 256 gives reads of 256, 256, 256 and 232.
                int chunkSize = Math.Min(maxChunkSize, flashSize - flashAddress);
                var readBytesResult = await Storage.ReadBytesAsync(
                    tranceiver,
                    30001,
                    chunkSize);

                if (readBytesResult.Item1)
                {
                    // A successful read is added as returned; its length is not checked against
                    // chunkSize.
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
                            readBytesResult.Item2
                        }
                    };
                    return;
                }

                flashAddress += chunkSize;

                // The value is widened to long before multiplying by 100 so large flash sizes do
                // not overflow Int32.
                int overallPercent = (int)((long)flashAddress * 100 / flashSize);

                ReportProgress(
                    overallPercent,
                    new SnapshotDownloadWorker.ChangedArg()
                    {
                        TotalByteCount = flashSize,
                        ByteCount = flashAddress,
                        Messages = new String[]
                        {
                             $"Считывание образа ...",
                             $"{Properties.Resources.TotalDone} {overallPercent} %",
                             $"Считано {flashAddress.ToThousandSeparatedString()} байт из {flashSize.ToThousandSeparatedString()}",
                             $"Прошло времени: {stopWatch.Elapsed}",
                        },
                        Elapsed = stopWatch.Elapsed
                    });
            }

            // The chunks are joined in read order, which matches the order of the flash addresses.
            Byte[] snapshot = chunks.SelectMany(x => x).ToArray();
            // As in the configuration download, service mode is left before the port is closed.
            await Storage.LeaveServiceModeAsync(tranceiver);
            var closeResult = tranceiver.Close();
            if (!closeResult.Item1)
            {
                e.Result = new Result()
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно закрыть последовательный порт"
                    }
                };
                return;
            }

            // Сохраняем снимок как свойство: это позволяет при обрыве задачи
            // как-либо получить то что было успешно считано в буфер.
            Snapshot = snapshot;

            e.Result = new Result()
            {
                Snapshot = snapshot,
                Elapsed = stopWatch.Elapsed
            };
        }
    }
}
