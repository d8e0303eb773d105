/*
 * Runs the program's upload, download, snapshot, scan and open workers, and ModBusTranceiver with
 * the Storage helpers, against BoardStub over its virtual serial line. xUnit builds one
 * BoardStandIn for the whole class, so every test talks to the same running stub. The stub's
 * memory carries over from one test to the next, and the tests in the class run one after another.
 * Tests that open a tranceiver close it in finally, so the next test finds the port free, and
 * tests that enter service mode leave it again. All of them use BoardStandIn.Settings (38400 baud,
 * no parity, two stop bits), not the program's defaults.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using InfoLib.ConfigStorage;
using InfoLib.ModBus;
using Ninject;
using Xunit;

namespace Info.Tests
{
    /// <summary>
    /// The device jobs through the program's own workers, over the virtual serial line to the
    /// board stand-in.
    /// </summary>
    public class DeviceTests : IClassFixture<BoardStandIn>
    {
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own kernel with
        /// the storage bindings, separate from the shared NinjectConfigKernel.
        /// </summary>
        private readonly IKernel kernel = new StandardKernel(new StorageConfigModule());

        // Two images and two scenarios: external activation keeps every scenario and the images
        // they show.
        private Storage CreateStorage()
        {
            var storage = LibrarySample.Create(kernel);
            storage.Activation = new StorageExternalActivation();
            return storage;
        }

        // Runs the worker to completion as the main window does, without blocking the test thread.
        private static async Task<object> RunAsync(BackgroundWorker worker, object argument)
        {
            // The completion handler is attached before RunWorkerAsync, so a worker that finishes
            // at once still sets the result; TrySetResult ignores any later completion.
            var completed = new TaskCompletionSource<RunWorkerCompletedEventArgs>();
            worker.RunWorkerCompleted += (s, e) => completed.TrySetResult(e);
            worker.RunWorkerAsync(argument);

            // WhenAny returns whichever task ends first, and if the one-minute delay wins,
            // Assert.Same fails the test instead of leaving it waiting.
            Assert.Same(completed.Task, await Task.WhenAny(completed.Task, Task.Delay(TimeSpan.FromMinutes(1))));
            // This is checked first because reading Result on completion args that carry an Error
            // throws, which would hide the worker's own exception.
            Assert.Null(completed.Task.Result.Error);
            return completed.Task.Result.Result;
        }

        /// <summary>
        /// Casts the boxed worker result to the upload result type; the download and snapshot
        /// helpers below do the same for their own types.
        /// </summary>
        private static async Task<ConfigUploadWorker.Result> UploadAsync(string portName, ModBusSettings settings, Storage storage)
        {
            return (ConfigUploadWorker.Result)await RunAsync(new ConfigUploadWorker(),
                new ConfigUploadWorker.RunArg { PortName = portName, Settings = settings, Storage = storage });
        }

        private static async Task<ConfigDownloadWorker.Result> DownloadAsync(string portName, ModBusSettings settings)
        {
            return (ConfigDownloadWorker.Result)await RunAsync(new ConfigDownloadWorker(),
                new ConfigDownloadWorker.RunArg { PortName = portName, Settings = settings });
        }

        private static async Task<SnapshotDownloadWorker.Result> SnapshotAsync(string portName, ModBusSettings settings)
        {
            return (SnapshotDownloadWorker.Result)await RunAsync(new SnapshotDownloadWorker(),
                new SnapshotDownloadWorker.RunArg { PortName = portName, Settings = settings });
        }

        [Fact]
        public async Task WrittenConfigurationReadsBack()
        {
            var storage = CreateStorage();

            var upload = await UploadAsync(BoardStandIn.PortName, BoardStandIn.Settings, storage);
            // Messages may be null, and string.Join throws on a null array, so an empty array is
            // joined instead.
            Assert.False(upload.Error, string.Join(" ", upload.Messages ?? new string[0]));

            var download = await DownloadAsync(BoardStandIn.PortName, BoardStandIn.Settings);
            Assert.False(download.Error, string.Join(" ", download.Messages ?? new string[0]));
            // The bytes the upload wrote must equal the preamble, content and CRC read back,
            // joined in that order.
            Assert.Equal(upload.Snapshot, download.Preamble.Concat(download.Content).Concat(download.CRC));
            Assert.Equal(new[] { 2, 2 }, new[] { download.Storage.Images.Count, download.Storage.Scenarios.Count });
            // The downloaded storage is compared with the original's reduced form, and ids are
            // ignored.
            LibrarySample.AssertSame(((IReduced<Storage>)storage).Reduce(), download.Storage, ids: false);
        }

        [Fact]
        public async Task MemoryImageHoldsWhatWasWritten()
        {
            var upload = await UploadAsync(BoardStandIn.PortName, BoardStandIn.Settings, CreateStorage());
            Assert.False(upload.Error);

            var snapshot = await SnapshotAsync(BoardStandIn.PortName, BoardStandIn.Settings);
            Assert.False(snapshot.Error, string.Join(" ", snapshot.Messages ?? new string[0]));
            // The snapshot covers all 4096 bytes of the stub's memory: the uploaded image, then
            // 0xFF to the end. For example, an image of 1000 bytes must be followed by 3096 bytes
            // of 0xFF.
            Assert.Equal(upload.Snapshot.Concat(Enumerable.Repeat((byte)0xFF, BoardStandIn.MemorySize - upload.Snapshot.Length)), snapshot.Snapshot);
            // A refused window afterwards shows that the snapshot worker left service mode.
            Assert.False(await WindowAnswersAsync());
        }

        // Outside service mode the board refuses its memory window.
        private static async Task<bool> WindowAnswersAsync(byte[] preamble = null)
        {
            var tranceiver = new ModBusTranceiver(128);
            Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
            try
            {
                // When a preamble is given, its bytes go to memory from byte 0. The steps are:
                // enter service mode, set pointer 0 through register 30000, write the bytes
                // through 30001, then leave service mode.
                if (preamble != null)
                {
                    Assert.True((await Storage.EnterServiceModeAsync(tranceiver)).Item1);
                    Assert.True((await Storage.WriteDoubleWordAsync(tranceiver, 30000, 0)).Item1);
                    Assert.True((await Storage.WriteBytesAsync(tranceiver, 30001, preamble)).Item1);
                    Assert.True((await Storage.LeaveServiceModeAsync(tranceiver)).Item1);
                }
                // Setting the pointer outside service mode draws exception 02 from the stub, so
                // Item1 is false unless service mode was left on.
                return (await Storage.WriteDoubleWordAsync(tranceiver, 30000, 0)).Item1;
            }
            finally
            {
                tranceiver.Close();
            }
        }

        /// <summary>
        /// The two cases give the preamble bytes FF 00 00 00 FF 00 00 00 (marker 255) and 07 00 00
        /// 00 00 00 00 00 (marker 7 with an empty payload); both must be refused with the marker
        /// message.
        /// </summary>
        [Theory]
        [InlineData(0xFF, 0xFF)]
        [InlineData(7, 0)]
        public async Task ImageWithoutMarkerOrPayloadIsReportedAndServiceModeLeft(byte marker, byte size)
        {
            // A false result here also confirms that the helper left service mode after writing
            // the preamble.
            Assert.False(await WindowAnswersAsync(new byte[] { marker, 0, 0, 0, size, 0, 0, 0 }));

            var download = await DownloadAsync(BoardStandIn.PortName, BoardStandIn.Settings);

            Assert.True(download.Error);
            // The message is matched by exact text, so changing the worker's message breaks this
            // test.
            Assert.Contains("Неверное значение маркера образа", download.Messages);
            // Even a failed download must leave service mode.
            Assert.False(await WindowAnswersAsync());
        }

        [Fact]
        public async Task SearchFindsTheBoardAtItsOwnSettings()
        {
            // Only the port name is given, and the stub answers only when baud, parity and stop
            // bits match its own, so the scan must reach 38400 baud, no parity, two stop bits.
            var found = await RunAsync(new ScanWorker(), new ModBusScanWorkerRunArg { PortName = BoardStandIn.PortName });

            // IsType fails unless the result is exactly a ModBusSettings; the two settings are
            // then compared by their text.
            Assert.Equal(BoardStandIn.Settings.ToString(), Assert.IsType<ModBusSettings>(found).ToString());
        }

        [Fact]
        public async Task LaunchedScenarioIsInThePrimaryRegisters()
        {
            var tranceiver = new ModBusTranceiver(128);
            Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
            try
            {
                // The stub stores the scenario number written to register 0x20 and returns it in
                // register 1 of the primary block.
                Assert.True((await Storage.LaunchScenarioAsync(tranceiver, 2)).Item1);

                var registers = await Storage.ReadPrimaryRegisters(tranceiver);
                Assert.True(registers.Item1);
                // Item3 holds the register values, so index 1 is the stored scenario.
                Assert.Equal(2, registers.Item3[1]);
            }
            finally
            {
                tranceiver.Close();
            }
        }

        [Fact]
        public async Task RegisterWritesReachTheBoardAsItReadsThem()
        {
            // Replies of known length end without waiting out this long read timeout.
            var tranceiver = new ModBusTranceiver(0, 0, null, 5000);
            Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
            // The watch starts after Prepare, so only the six exchanges below are timed.
            var watch = Stopwatch.StartNew();
            try
            {
                Assert.True((await Storage.EnterServiceModeAsync(tranceiver)).Item1);
                // The erase fills the memory with 0xFF, so bytes 0 and 1 read back as 0xFFFF
                // below.
                Assert.True((await Storage.EraseChipAsync(tranceiver)).Item1);
                // 0x1234 written at memory byte 2, then read from byte 0.
                Assert.True((await Storage.WriteDoubleWordAsync(tranceiver, 30000, 2)).Item1);
                // The stub takes writes to 30001 only through function 0x10, so success here means
                // this single value was sent that way. It lands high byte first: 0x12 at byte 2
                // and 0x34 at byte 3.
                Assert.True((await Storage.WriteRegValueAsync(tranceiver, 30001, 0x1234)).Item1);
                Assert.True((await Storage.WriteDoubleWordAsync(tranceiver, 30000, 0)).Item1);
                // Reading two registers from byte 0 returns bytes 0 and 1 as 0xFFFF and bytes 2
                // and 3 as 0x1234.
                Assert.Equal(new ushort[] { 0xFFFF, 0x1234 }, (await Storage.ReadRegistersAsync(tranceiver, 30001, 2)).Item3);
                // Six exchanges that each waited out the 5000 ms read timeout would take 30 s, so
                // finishing under 3 s shows that replies of known length end once complete.
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(3));
            }
            finally
            {
                // Service mode is left in finally, so a failed assertion does not leave the window
                // open for later tests.
                await Storage.LeaveServiceModeAsync(tranceiver);
                tranceiver.Close();
            }
        }

        [Fact]
        public async Task ReplyOfUnknownLengthEndsWithoutTimeoutsGiven()
        {
            var tranceiver = new ModBusTranceiver();
            Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
            try
            {
                // Task.Run keeps even a blocking read off the test thread, so the ten-second bound
                // still applies. The Report Slave Id reply gives its own length in its count byte.
                var info = Task.Run(() => Storage.ReadDeviceInfoAsync(tranceiver));
                Assert.Same(info, await Task.WhenAny(info, Task.Delay(TimeSpan.FromSeconds(10))));
                Assert.True((await info).Item1);
            }
            finally
            {
                tranceiver.Close();
            }
        }

        [Fact]
        public async Task LateReplyDoesNotMixIntoTheNextOne()
        {
            var tranceiver = new ModBusTranceiver(128);
            Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
            try
            {
                // Read too soon, the reply comes after its request has timed out.
                tranceiver.Port.ReadTimeout = 1;
                // With a 1 ms timeout the request gives up before the stub answers, because the
                // stub waits 5 ms of quiet before replying. The result of this request is ignored.
                await Storage.ReadDeviceInfoAsync(tranceiver);
                // Gives the late reply time to arrive in the port's buffer.
                await Task.Delay(200);
                tranceiver.Port.ReadTimeout = 128;

                // Success means the stale reply bytes were not taken as this request's answer.
                Assert.True((await Storage.ReadPrimaryRegisters(tranceiver)).Item1);
            }
            finally
            {
                tranceiver.Close();
            }
        }

        [Fact]
        public async Task PortPreparedAgainTakesTheNewName()
        {
            var tranceiver = new ModBusTranceiver(128);
            try
            {
                Assert.True(tranceiver.Prepare(BoardStandIn.PortName, BoardStandIn.Settings).Item1);
                // A failed Prepare on a new name must not keep using the port opened before it.
                Assert.False(tranceiver.Prepare("/dev/ttyUSB_missing", BoardStandIn.Settings).Item1);
                // Its port stays closed, so a request fails.
                Assert.True((await tranceiver.ComplexRequestAsync(new ReportSlaveIdRequest())).Error);
            }
            finally
            {
                tranceiver.Close();
            }
        }

        [Fact]
        public async Task SavedConfigurationOpens()
        {
            var storage = LibrarySample.Create(kernel);
            string fileName = Path.GetTempFileName();
            try
            {
                // Saves the sample with its own activation, not the external activation that the
                // other tests set.
                storage.ToXDocument().XDocument.Save(fileName);

                var opened = await RunAsync(new ConfigOpenWorker(), new ConfigOpenWorker.OpenWorkerRunArg { FileName = fileName });

                // Ids are compared here, unlike in the round trip through the board.
                LibrarySample.AssertSame(storage, Assert.IsType<Storage>(opened), ids: true);
            }
            finally
            {
                // The file from GetTempFileName is removed even when an assertion fails.
                File.Delete(fileName);
            }
        }

        [Fact]
        public async Task PortThatCannotBeOpenedIsReported()
        {
            const string missing = "/dev/ttyUSB_missing";
            var settings = BoardStandIn.Settings;

            var upload = await UploadAsync(missing, settings, CreateStorage());
            var download = await DownloadAsync(missing, settings);
            var snapshot = await SnapshotAsync(missing, settings);

            // Each of the three workers must name the port failure in its messages, matched by
            // exact text.
            Assert.All(new[] { upload.Messages, download.Messages, snapshot.Messages },
                messages => Assert.Contains("Невозможно настроить последовательный порт", messages));
            Assert.True(upload.Error && download.Error && snapshot.Error);
        }

        [Fact]
        public async Task BoardThatDoesNotAnswerIsReported()
        {
            // Another address on the same line: the stand-in keeps silent, as a board would.
            var settings = BoardStandIn.Settings;
            // BoardStandIn.Settings builds new settings on each read, so this address change does
            // not reach the other tests.
            settings.SlaveAddress = 9;

            var upload = await UploadAsync(BoardStandIn.PortName, settings, CreateStorage());
            var download = await DownloadAsync(BoardStandIn.PortName, settings);
            var snapshot = await SnapshotAsync(BoardStandIn.PortName, settings);

            // The snapshot's messages are not checked; the snapshot must only fail and return no
            // image.
            Assert.All(new[] { upload.Messages, download.Messages },
                messages => Assert.Contains("Невозможно войти в сервисный режим", messages));
            Assert.True(upload.Error && download.Error && snapshot.Error);
            Assert.Null(snapshot.Snapshot);
        }

        [Fact]
        public async Task ConfigurationThatFailsItsCheckIsNotWritten()
        {
            var storage = CreateStorage();
            // With no scenarios left, the check fails, and the upload returns an error and no
            // snapshot.
            storage.Scenarios.Clear();

            var upload = await UploadAsync(BoardStandIn.PortName, BoardStandIn.Settings, storage);

            Assert.True(upload.Error);
            Assert.Contains("Конфигурация не содержит ни одного сценария", upload.Messages);
            Assert.Null(upload.Snapshot);
        }
    }
}
