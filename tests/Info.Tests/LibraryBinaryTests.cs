/*
 * Checks the path a configuration takes to the board and its checks. A sample storage is checked
 * and reduced, then serialised to a memory image. Payload unwraps that image as the download does:
 * it reads the preamble, cuts out the content and verifies the CRC32 after it. Storage.Parse then
 * reads the content back, or is fed damaged content and must throw. Further tests cover what
 * reduction keeps, image binary size, AES encryption of odd lengths, removing the active image,
 * and each failure message Check reports.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using InfoLib.ConfigStorage;
using Ninject;
using Xunit;

namespace Info.Tests
{
    public class LibraryBinaryTests
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// kernel and a fresh sample.
        /// </summary>
        private readonly IKernel kernel = new StandardKernel(new StorageConfigModule());

        // The payload as ConfigDownloadWorker takes it from the board: the preamble's size, then
        // the content with its CRC32 after it.
        private static byte[] Payload(byte[] memoryImage)
        {
            Assert.Equal(7u, BitConverter.ToUInt32(memoryImage, 0));
            // The second 32-bit word of the image gives the content length, read in the machine's
            // byte order as BitConverter does.
            int payloadSize = (int)BitConverter.ToUInt32(memoryImage, 4);
            var content = memoryImage.Skip(StoragePreamble.Size).Take(payloadSize).ToArray();
            // Everything after the content is taken as the checksum, so the length assertion below
            // fails if the image carries any extra trailing bytes.
            var crc = memoryImage.Skip(StoragePreamble.Size + payloadSize).ToArray();

            Assert.Equal(CRC32.Size, crc.Length);
            // The CRC covers the content only, not the preamble in front of it.
            Assert.Equal(BitConverter.ToUInt32(crc, 0), CRC32.Calculate(content));
            return content;
        }

        private Storage CheckedAndReduced(Storage storage)
        {
            // Check is called with null, and reduction happens only after it returns
            // StorageSuccess, so every binary test starts from a configuration that passes its
            // checks.
            Assert.IsType<StorageSuccess>(((ICheckable<Storage>)storage).Check(null));
            return ((IReduced<Storage>)storage).Reduce();
        }

        [Fact]
        public void WrittenMemoryImageReadsBackTheSameConfiguration()
        {
            var storage = LibrarySample.Create(kernel);
            // The sample uses power activation of scenario 2, and with that the reduced storage
            // keeps only that scenario, as the next test shows. This test switches to external
            // activation before reducing.
            storage.Activation = new StorageExternalActivation();
            var reduced = CheckedAndReduced(storage);

            var content = Payload(((IBinary<Storage>)reduced).GetBinary());

            // Ids are not compared because the memory image does not carry them.
            LibrarySample.AssertSame(reduced, Storage.Parse(content, new MyGuidConverter()), ids: false);
        }

        [Fact]
        public void PowerActivationKeepsOnlyItsScenarioAndItsImages()
        {
            var storage = LibrarySample.Create(kernel);
            // Scenario 2 is the one the sample's power activation names, and its only show-image
            // action uses the sample's image number 2.
            var second = storage.GetScenarioByNumber(2);
            var image = second.GetShowImageActions().Single().Image;

            var reduced = CheckedAndReduced(storage);

            // Assert.Same requires that reduction keeps the original scenario and image objects
            // rather than copies.
            Assert.Same(second, reduced.Scenarios.Single());
            Assert.Same(image, reduced.Images.Single());
            // The kept image was number 2 in the sample and comes out numbered 1 after reduction.
            Assert.Equal(1, image.Number);
        }

        [Fact]
        public void ImageBinaryFollowsItsLatestBitmap()
        {
            var image = LibrarySample.Create(kernel).GetImageByNumber(1);
            // The size the image reports must equal the length of the binary it actually produces.
            Assert.Equal(((IBinary<StorageImage>)image).GetBinary().Length, ((IBinary<StorageImage>)image).GetBinarySize());

            var blue = new Bitmap(56, 16);
            using (var graphics = Graphics.FromImage(blue)) graphics.Clear(Color.Blue);
            image.SetImage(blue);

            Assert.Equal(4, image.Colors);
        }

        [Fact]
        public void EncryptedDataOfAnyLengthDecrypts()
        {
            // Twenty bytes is not a multiple of the 16-byte AES block, so Encrypt has to extend
            // the data itself.
            var plain = Enumerable.Range(1, 20).Select(x => (byte)x).ToArray();
            var cipher = StorageSecurity.Encrypt(plain, out var key, out var iv);

            using (var aes = Aes.Create())
            {
                aes.Padding = PaddingMode.None;
                // Decrypting with no padding returns whole blocks, and only the first 20 bytes are
                // compared with the plain data.
                Assert.Equal(plain, aes.CreateDecryptor(key, iv).TransformFinalBlock(cipher, 0, cipher.Length).Take(plain.Length));
            }
        }

        [Fact]
        public void UnusedActiveImageIsRemovable()
        {
            var storage = LibrarySample.Create(kernel);
            // Image 3 is used by no action in the sample.
            storage.SetActiveImage(storage.GetImageByNumber(3), false);
            Assert.True(storage.RemoveActiveImage(false, out _));

            // The active scenario has a show-image action with no image yet.
            var first = storage.GetScenarioByNumber(1);
            first.Actions.Add(new StorageShowImageAction(kernel.Get<IGuid>()));
            storage.SetActiveScenario(first, false);
            Assert.True(storage.RemoveActiveImage(false, out _));
        }

        [Theory]
        [InlineData("images count beyond the data", "Неверный размер таблицы распределения страниц")]
        [InlineData("image address inside the preamble", "Неверное значение таблицы распределения страниц")]
        [InlineData("image shorter than its header", "Неверный размер изображения")]
        [InlineData("image rows beyond its size", "Неверный размер изображения")]
        public void ParseRefusesABadAllocationTableOrImageSize(string fault, string message)
        {
            var storage = LibrarySample.Create(kernel);
            storage.Activation = new StorageExternalActivation();
            // The content starts from the same valid configuration as the round-trip test, so each
            // case differs from a parsable payload in only one field.
            var content = Payload(((IBinary<Storage>)CheckedAndReduced(storage)).GetBinary());

            // Device definition 8 bytes, connection 7, activation 3: the image table starts at 18.
            int table = StorageDeviceDefinition.Size + StorageConnection.Size + StorageActivation.Size;
            // The first table entry holds an address within the whole memory image, and
            // subtracting the preamble size turns it into an offset into the content array.
            int image = (int)BitConverter.ToUInt32(content, table) - StoragePreamble.Size;
            switch (fault)
            {
                // Writes 65535 into the two bytes at content offset 4, the field this case uses as
                // the image count.
                case "images count beyond the data": Array.Copy(BitConverter.GetBytes(ushort.MaxValue), 0, content, 4, 2); break;
                // Sets the first image's address to 0, which falls inside the preamble.
                case "image address inside the preamble": Array.Copy(BitConverter.GetBytes(0u), 0, content, table, 4); break;
                // Writes 4 into the 32-bit word after the first image address, the size this case
                // makes too small for an image header.
                case "image shorter than its header": Array.Copy(BitConverter.GetBytes(4u), 0, content, table + 4, 4); break;
                // Writes 65535 into the two bytes at offset 2 of the first image, the row field
                // this case pushes past the image's size.
                case "image rows beyond its size": Array.Copy(BitConverter.GetBytes(ushort.MaxValue), 0, content, image + 2, 2); break;
            }

            // Assert.Throws matches the exact type, so an exception of a derived type would fail
            // these cases.
            var exception = Assert.Throws<Exception>(() => Storage.Parse(content, new MyGuidConverter()));
            Assert.Equal(message, exception.Message);
        }

        [Theory]
        [InlineData("no activation", "Конфигурация не содержит данных об активации")]
        [InlineData("no connection", "Конфигурация не содержит данных о параметрах связи")]
        [InlineData("no scenario", "Конфигурация не содержит ни одного сценария")]
        [InlineData("scenario without actions", "Сценарий не содержит ни одной команды")]
        [InlineData("scenario without image or sound", "Сценарий не содержит ни одной команды отображения изображения или включения звука")]
        [InlineData("show-image without image", "Сценарий содержит команды вывода изображения, не содержащие ссылку на изображение")]
        [InlineData("goto without target", "Сценарий содержит команды перехода, не содержащие ссылку на новую команду")]
        [InlineData("goto to itself", "Сценарий содержит команду перехода на саму себя")]
        [InlineData("goto into another scenario", "Сценарий содержит команду перехода команду, которой нет в конфигурации")]
        [InlineData("no activation scenario", "Конфигурация не содержит активируемого сценария")]
        [InlineData("two activation scenarios", "Конфигурация содержит более одного активируемого сценария")]
        public void CheckReportsTheFault(string fault, string message)
        {
            var storage = LibrarySample.Create(kernel);
            var guid = kernel.Get<IGuid>();
            var first = storage.GetScenarioByNumber(1);
            // The first scenario has exactly one goto. It targets the delay, action 3, with 4
            // repeats.
            var jump = first.GetGotoActions().Single();
            switch (fault)
            {
                case "no activation": storage.Activation = null; break;
                case "no connection": storage.Connection = null; break;
                case "no scenario": storage.Scenarios.Clear(); break;
                case "scenario without actions": first.Actions.Clear(); break;
                // Removes every show-image and enable-sound action but leaves the other actions,
                // so the scenario is not empty and this case is reported instead of the
                // empty-scenario one.
                case "scenario without image or sound": first.Actions.RemoveAll(x => x.ActionType == ActionType.ShowImage || x.ActionType == ActionType.EnableSound); break;
                case "show-image without image": first.Actions.Add(new StorageShowImageAction(guid)); break;
                case "goto without target": jump.SetTargetAction(null); break;
                case "goto to itself": jump.SetTargetAction(jump); break;
                // The new target exists in scenario 2, but the first scenario's goto may only
                // point at its own actions.
                case "goto into another scenario": jump.SetTargetAction(storage.GetScenarioByNumber(2).Actions[0]); break;
                // Only scenarios 1 and 2 exist, so power activation of scenario 9 matches none of
                // them.
                case "no activation scenario": storage.Activation = new StoragePowerActivation(9); break;
                // Renumbering the first scenario to 2 leaves two scenarios with the number the
                // power activation points to. One of them is disabled.
                case "two activation scenarios": first.SetNumber(2); break;
            }

            var status = ((ICheckable<Storage>)storage).Check(null);

            Assert.IsType<StorageFailure>(status);
            Assert.Equal(message, status.Message);
        }
    }
}
