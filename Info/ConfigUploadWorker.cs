/*
 * Writes a configuration image into a device over a serial Modbus link, running on a
 * BackgroundWorker thread. The caller passes a RunArg to RunWorkerAsync, and DoWorkAsync then runs
 * these steps in a fixed order: check the storage, reduce it, turn it into a byte image, set up
 * the port, enter service mode, erase, set the start address, write the image in chunks, leave
 * service mode and close the port. Progress goes out as ChangedArg objects through ReportProgress.
 * A failing step returns at once with a Result whose Error is set, and cancellation is checked
 * only between chunk writes.
 */
using System;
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
    /// Выполняет запись конфигурации в устройство.
    ///  
    /// Предоставляет данные о ходе выполнения операции,
    /// а так же результаты выполнения.
    /// 
    /// Может быть отменена во время выполнения.
    /// </summary>
    /// 
    public class ConfigUploadWorker : BackgroundWorker
    {
        /// <summary>
        /// Создает экземпляр BackgroundWorker для выполнения задачи
        /// записи конфигурации.
        /// </summary>
        public ConfigUploadWorker()
        {
            // ReportProgress throws InvalidOperationException unless this is true, and DoWorkAsync
            // calls it at every stage.
            WorkerReportsProgress = true;
            // CancelAsync throws unless this is true, so the CancellationPending check in the
            // chunk loop depends on it.
            WorkerSupportsCancellation = true;
        }

        /// <summary>
        /// Передается в качестве аргумента метода RunWorkerAsync.
        /// </summary>
        public class RunArg
        {
            /// <summary>
            /// DoWorkAsync passes this to tranceiver.Prepare together with Settings; if it is null,
            /// the run throws ArgumentNullException before any step.
            /// </summary>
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

            /// <summary>
            /// The configuration is checked, reduced and turned into the byte image that gets
            /// written; null throws ArgumentNullException.
            /// </summary>
            public Storage Storage
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Передается в событие ProgressChanged, возникает при котором
        /// можно отобразить информацию о ходе выполнения.
        /// </summary>
        public class ChangedArg
        {
            /// <summary>
            /// Always three lines: the current stage, the overall percent, and the byte count
            /// during writing or an empty string before it.
            /// </summary>
            public String[] Messages
            {
                get;
                set;
            }

            /// <summary>
            /// Measured from just after the argument checks, so it includes the configuration check
            /// and the image build.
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
        /// В случае успешного выполнения задачи, записанный в устройство
        /// образ конфигурации можно взять из Snapshot.
        /// </summary>
        public class Result
        {
            /// <summary>
            /// Set to true by every failure branch and by cancellation, and left false only in the
            /// success Result.
            /// </summary>
            public Boolean Error
            {
                get;
                set;
            }

            /// <summary>
            /// On failure, Properties.Resources.Error followed by one stage-specific text; null on
            /// success.
            /// </summary>
            public String[] Messages
            {
                get;
                set;
            }

            /// <summary>
            /// Set only on success, to the full image built before the port was opened.
            /// </summary>
            public Byte[] Snapshot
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
        /// Reads the RunArg, does the work described above, and stores a Result in e.Result, or
        /// null when no argument was given.
        /// </summary>
        private async Task DoWorkAsync(DoWorkEventArgs e)
        {
            // A non-RunArg argument throws InvalidCastException here, while a null argument casts
            // to null.
            RunArg runArg = (RunArg)e.Argument;
            // With no argument the run ends with a null Result rather than an error Result, so the
            // completion handler must allow for null.
            if (runArg == null)
            {
                e.Result = null;
                return;
            }

            String portName = runArg.PortName ?? throw new ArgumentNullException();
            ModBusSettings portSettings = runArg.Settings ?? throw new ArgumentNullException();
            Storage storage = runArg.Storage ?? throw new ArgumentNullException();

            // Started after the argument checks, so Elapsed in every progress report counts from
            // this point.
            Stopwatch stopWatch = Stopwatch.StartNew();

            /* --- Проверка конфигурации --- 
             */
            StorageStatus checkResult = ((ICheckable<Storage>)storage).Check(null);
            // A failed check ends the run before a transceiver is created, so no port is touched.
            if (checkResult.Error)
            {
                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        checkResult.Message
                    }
                };
                return;
            }

            /* --- Формирование образа конфигурации --- 
             *     Reduce returns null when the activation scenario is missing, GetBinary when a
             *     block of the image cannot be built.
             */
            Storage reducedStorage = ((IReduced<Storage>)storage).Reduce();
            // The image comes from the reduced storage, not the original; when Reduce returns
            // null, GetBinary is skipped and snapshot stays null.
            Byte[] snapshot = reducedStorage == null ? null : ((IBinary<Storage>)reducedStorage).GetBinary();
            if (snapshot == null)
            {
                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно сформировать образ конфигурации"
                    }
                };
                return;
            }

            // Created only once a valid image exists.
            ModBusTranceiver tranceiver = new ModBusTranceiver(128);

            /* --- Настройка последовательного порта ---
             */
            int progressPercentage = 0;
            // progressPercentage stays 0 through all setup stages, so the reported percent moves
            // only during chunk writing.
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
            // Item1 of each Tuple result tells success and decides the branch.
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
                    }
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
            // Service-mode, erase and write calls are static on the Storage type and act on the
            // device through the transceiver, not on the run's storage instance.
            Tuple<bool, String> enterServiceResult = await Storage.EnterServiceModeAsync(tranceiver);
            if (!enterServiceResult.Item1)
            {
                // Even when entering fails, leaving is tried before the port is closed.
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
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

            /* --- Очистка памяти устройства --- 
             */
            ReportProgress(progressPercentage, new ChangedArg
            {
                Messages = new String[]
                {
                     $"Очистка памяти устройства ...",
                     String.Format("{0} {1} %", Properties.Resources.TotalDone, 0),
                     string.Empty
                },
                Elapsed = stopWatch.Elapsed
            });
            // Erase happens after service mode is entered and before any chunk is written.
            Tuple<bool, String> eraseResult = await Storage.EraseChipAsync(tranceiver);
            if (!eraseResult.Item1)
            {
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();

                e.Result = new Result
                {
                    Error = true,
                    Messages = new String[]
                    {
                        Properties.Resources.Error,
                        "Невозможно очистить память устройства"
                    }
                };
                return;
            }

            // Serves both as the start value written at 30000 and as the read offset into
            // snapshot, which advances by each chunk's length.
            int address = 0;
            /* --- Указываем адрес образа для последующей записи --- 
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
                    }
                };
                return;
            }

            /* --- Запись образа чанками --- 
             */
            int chunkSize = InfoLib.Properties.ModBus.Default.ChunkSize;
            int totalSize = snapshot.Length;

            // The last chunk holds the rest, e.g. 1000 bytes in chunks of 256 go as 256, 256, 256
            // and 232.
            int chunkCount = totalSize / chunkSize;
            if (totalSize % chunkSize != 0)
                ++chunkCount;

            int writtenBytesCount = 0;
            // An empty image gives a chunkCount of 0, so the loop is skipped and the run goes
            // straight to leaving service mode.
            for (int chunkIndex = 0; chunkIndex < chunkCount; ++chunkIndex)
            {
                /* --- Обрабатываем запрос на отмену
                 */
                if (WorkerSupportsCancellation && CancellationPending)
                {
                    // Checked before each chunk only, so a request that arrives during the last
                    // chunk is not seen and the run completes; setting e.Cancel makes the
                    // completion handler see Cancelled.
                    e.Cancel = true;
                    tranceiver.Close();

                    e.Result = new Result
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

                // WriteBytesAsync swaps the bytes of the array it is given, so it gets a copy and
                // the snapshot stays as written.
                Byte[] chunk = snapshot.Skip(address).Take(chunkSize).ToArray();
                var writeBytesResult = await Storage.WriteBytesAsync(
                    tranceiver,
                    30001,
                    chunk);

                if (!writeBytesResult.Item1)
                {
                    tranceiver.Close();

                    e.Result = new Result
                    {
                        Error = true,
                        Messages = new String[]
                        {
                            Properties.Resources.Error,
                            "Невозможно записать содержимое устройства"
                        }
                    };
                    return;
                }

                // Both counters grow by the actual chunk length, so the short final chunk is
                // counted exactly, and writtenBytesCount equals totalSize after the last chunk.
                writtenBytesCount += chunk.Length;
                address += chunk.Length;

                // Integer division on the finished chunk count: with 3 chunks it gives 33, 66 and
                // 100, and the last chunk always gives exactly 100.
                int overallPercent = ((1 + chunkIndex) * 100) / chunkCount;

                ReportProgress(overallPercent, new ChangedArg
                {
                    Messages = new string[]
                    {
                         $"Запись конфигурации ...",
                         $"{Properties.Resources.TotalDone} {overallPercent} %",
                         $"Записано {writtenBytesCount.ToThousandSeparatedString()} байт из {totalSize.ToThousandSeparatedString()}"
                    },
                    Elapsed = stopWatch.Elapsed
                });
            }

            /* --- Выход из сервисного режима --- 
             */
            var leaveServiceResult = await Storage.LeaveServiceModeAsync(tranceiver);
            // Reached only after every chunk was written.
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
                    }
                };
                return;
            }

            /* --- Закрытие порта --- 
             */
            var closeResult = tranceiver.Close();
            // The close result is checked too, so Snapshot is returned only after the port closes
            // successfully.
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

            // Error stays false and Messages stays null in this Result, so a caller can test Error
            // and then read Snapshot.
            e.Result = new Result()
            {
                Snapshot = snapshot
            };
        }
    }
}
