using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Threading.Tasks;

using InfoLib.ConfigStorage;
using InfoLib.ModBus;

namespace Info
{
    /// <summary>
    /// Передается в качестве аргумента метода RunWorkerAsync.
    /// </summary>
    public class ModBusScanWorkerRunArg
    {
        public String PortName
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Передается в событие ProgressChanged перед каждой проверкой:
    /// проверяемые параметры, прошедшее время и количество
    /// проверенных сочетаний параметров.
    /// </summary>
    public class ModBusScanWorkerProgressChangedArg
    {
        public ModBusSettings Settings
        {
            get;
            set;
        }

        public TimeSpan TimeSpan
        {
            get;
            set;
        }

        public int Count
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Выполняет поиск устройства в линии: перебирает адреса
    /// и параметры связи, пока устройство не ответит.
    /// 
    /// Результат - параметры ответившего устройства (ModBusSettings)
    /// или null, если устройство не найдено.
    /// 
    /// Может быть отменена во время выполнения.
    /// </summary>
    public class ScanWorker : BackgroundWorker
    {
        public ScanWorker()
        {
            WorkerReportsProgress = true;
            WorkerSupportsCancellation = true;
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
            ModBusScanWorkerRunArg runArg = (ModBusScanWorkerRunArg)e.Argument;
            if (runArg == null)
            {
                e.Result = null;
                return;
            }

            String portName = runArg.PortName ?? throw new ArgumentNullException();

            Stopwatch stopWatch = Stopwatch.StartNew();

            int count = 0;
            for (int slaveAddress = ModBus.MinSlaveAddress; slaveAddress <= ModBus.MaxSlaveAddress; ++slaveAddress)
            {
                foreach (int baudrate in ModBus.ModBusBaudrates)
                {
                    foreach (Parity parity in ModBus.ModBusParities)
                    {
                        foreach (StopBits stopBits in ModBus.ModBusStopBits)
                        {
                            /* --- Обрабатываем запрос на отмену
                             */
                            if (WorkerSupportsCancellation && CancellationPending)
                            {
                                e.Cancel = true;
                                e.Result = null;
                                return;
                            }

                            ModBusSettings settings = new ModBusSettings(slaveAddress, baudrate, parity, stopBits);

                            // The handler works the percentage out of Count itself.
                            ReportProgress(0, new ModBusScanWorkerProgressChangedArg
                            {
                                Settings = settings,
                                TimeSpan = stopWatch.Elapsed,
                                Count = ++count
                            });

                            ModBusTranceiver tranceiver = new ModBusTranceiver(128);

                            // A port that cannot take these settings cannot find the device at
                            // them either, so the next ones are tried.
                            Tuple<bool, String> prepareResult = tranceiver.Prepare(portName, settings);
                            if (!prepareResult.Item1)
                            {
                                tranceiver.Close();
                                continue;
                            }

                            var deviceInfoResult = await Storage.ReadDeviceInfoAsync(tranceiver);
                            tranceiver.Close();

                            if (deviceInfoResult.Item1)
                            {
                                e.Result = settings;
                                return;
                            }
                        }
                    }
                }
            }

            e.Result = null;
        }
    }
}
