/*
 * Round-trips configurations through XML. LibrarySample builds a fixed storage through the same
 * kernel bindings the application uses, and AssertSame compares two storages on what both formats
 * keep. The binary tests reuse both. SaveAndOpen serialises a storage to XML and can edit the root
 * before reading the text back. It parses the result through the kernel's StorageParser, so each
 * test sees exactly what opening a saved file would give. The tests then check an unchanged round
 * trip, a null result when a required part of the document is missing, and that an unreadable
 * element is dropped without losing the rest.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using InfoLib.ConfigStorage;
using Ninject;
using Ninject.Parameters;
using Xunit;

namespace Info.Tests
{
    /// <summary>
    /// A configuration built as the main window builds one: the kernel with StorageConfigModule
    /// gives the storage and its images, the actions take the kernel's IGuid.
    /// </summary>
    internal static class LibrarySample
    {
        /// <summary>
        /// Builds storage with slave address 5, 38400 baud, odd parity, two stop bits and power
        /// activation of scenario 2. It adds three images and two scenarios: the first holds one
        /// action of every type plus a goto, and the second is disabled and holds a show-image and
        /// a goto back to it.
        /// </summary>
        public static Storage Create(IKernel kernel)
        {
            var guid = kernel.Get<IGuid>();
            var storage = kernel.Get<Storage>();
            storage.Connection = new StorageConnection(5, 38400, Parity.Odd, StopBits.Two);
            storage.Activation = new StoragePowerActivation(2);

            // Image 2 is wider than the board, image 3 is used by no action.
            var images = new[] { 56, 64, 56 }.Select((width, i) => CreateImage(kernel, 1 + i, width)).ToArray();
            // Images are added in the order of their numbers 1, 2 and 3.
            images.ToList().ForEach(storage.AddImage);

            var first = storage.CreateScenario();
            first.SetName("Первый");
            first.Actions.AddRange(new StorageAction[]
            {
                new StorageShowImageAction(guid, Guid.NewGuid(), images[0], StorageImageMask.Full),
                new StorageShowImageAction(guid, Guid.NewGuid(), images[1], StorageImageMask.Top),
                new StorageDelayAction(guid, Guid.NewGuid(), 300),
                new StorageHideImageAction(guid, Guid.NewGuid()),
                new StorageRotateImageLeftAction(guid, Guid.NewGuid()),
                new StorageRotateImageRightAction(guid, Guid.NewGuid()),
                new StorageRotateImageUpAction(guid, Guid.NewGuid()),
                new StorageRotateImageDownAction(guid, Guid.NewGuid()),
                new StorageEnableSoundAction(guid, Guid.NewGuid()),
                new StorageDisableSoundAction(guid, Guid.NewGuid()),
                new StorageToggleSoundAction(guid, Guid.NewGuid()),
            });
            // The goto is appended last and points at the delay object itself, with 4 repeats.
            first.Actions.Add(new StorageGotoAction(guid, Guid.NewGuid(), first.Actions[2], 4));

            var second = storage.CreateScenario();
            second.Disable();
            second.SetName("Второй");
            second.Actions.Add(new StorageShowImageAction(guid, Guid.NewGuid(), images[1], StorageImageMask.Bottom));
            // The goto jumps back to the scenario's own show-image action, with 0 repeats.
            second.Actions.Add(new StorageGotoAction(guid, Guid.NewGuid(), second.Actions[0], 0));

            foreach (var scenario in storage.Scenarios)
            {
                for (int i = 0; i < scenario.Actions.Count; i++)
                {
                    // Actions are numbered from 1 by list position, so the first scenario gets 1
                    // to 12 and the second gets 1 and 2.
                    scenario.Actions[i].SetNumber(1 + i);
                }
            }

            return storage;
        }

        // Every pixel one of the board's eight colours, in a pattern that differs per image.
        private static StorageImage CreateImage(IKernel kernel, int number, int width)
        {
            // Every bitmap is 16 rows high, and only its width varies.
            var bitmap = new Bitmap(width, 16);
            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    // v = (3x + 5y + number) mod 8, and its bits 0, 1 and 2 switch red, green and
                    // blue fully on. For example, image 1 at x=1, y=0 gives v=4, which is pure
                    // blue.
                    int v = (x * 3 + y * 5 + number) % 8;
                    bitmap.SetPixel(x, y, Color.FromArgb((v & 1) * 255, (v >> 1 & 1) * 255, (v >> 2 & 1) * 255));
                }
            }

            // Each image gets a new Guid through the "id" constructor argument, so the ids
            // compared after the XML round trip are distinct.
            var image = kernel.Get<StorageImage>(new ConstructorArgument("id", Guid.NewGuid()));
            image.SetImage(bitmap);
            image.SetNumber(number);
            return image;
        }

        /// <summary>
        /// Compares what both keep: ids only where the format keeps them (XML, not the memory image).
        /// </summary>
        public static void AssertSame(Storage expected, Storage actual, bool ids)
        {
            // The four connection fields are compared as one array, so a failure shows all of them
            // together.
            Assert.Equal(
                new object[] { expected.Connection.SlaveAddress, expected.Connection.Baudrate, expected.Connection.Parity, expected.Connection.StopBits },
                new object[] { actual.Connection.SlaveAddress, actual.Connection.Baudrate, actual.Connection.Parity, actual.Connection.StopBits });
            Assert.Equal(expected.Activation.Type, actual.Activation.Type);
            Assert.Equal(expected.Activation.ScenarioNumber, actual.Activation.ScenarioNumber);

            var expectedImages = expected.GetImages().ToArray();
            var actualImages = actual.GetImages().ToArray();
            // Images are compared pairwise in the order GetImages returns them, after the counts
            // are checked to match.
            Assert.Equal(expectedImages.Length, actualImages.Length);
            for (int i = 0; i < expectedImages.Length; i++)
            {
                Assert.Equal(expectedImages[i].Number, actualImages[i].Number);
                if (ids) Assert.Equal(expectedImages[i].Id, actualImages[i].Id);
                // Pixels appends width and height, so two bitmaps with the same pixel sequence but
                // different shapes still differ.
                Assert.Equal(Pixels(expectedImages[i].Image), Pixels(actualImages[i].Image));
            }

            var expectedScenarios = expected.GetScenarios().ToArray();
            var actualScenarios = actual.GetScenarios().ToArray();
            // Comparing the Describe strings checks each scenario's numbers, order, mode, name and
            // action parameters in a single assertion.
            Assert.Equal(expectedScenarios.Select(Describe), actualScenarios.Select(Describe));
            if (ids)
            {
                Assert.Equal(expectedScenarios.Select(x => Ids(x)), actualScenarios.Select(x => Ids(x)));
            }
        }

        private static int[] Pixels(Bitmap bitmap)
        {
            // Pixels are listed row by row as ARGB integers.
            return Enumerable.Range(0, bitmap.Height)
                .SelectMany(y => Enumerable.Range(0, bitmap.Width).Select(x => bitmap.GetPixel(x, y).ToArgb()))
                .Concat(new[] { bitmap.Width, bitmap.Height })
                .ToArray();
        }

        // Number, mode, name, then each action as number, type and the parameters it writes to the
        // board (image number and mask, duration, goto target number and repeats).
        private static string Describe(StorageScenario scenario)
        {
            return $"{scenario.Number} {scenario.Mode} {scenario.Name}: "
                + string.Join(", ", scenario.GetActions().Select(x => $"{x.Number} {x.ActionType} {string.Join("/", x.GetParameters())}"));
        }

        private static string Ids(StorageScenario scenario)
        {
            // The null-conditional part gives null for actions of other types, and string
            // concatenation turns that into nothing, so only show-image and goto actions add a
            // second id.
            return string.Join(", ", scenario.GetActions().Select(x =>
                x.Id + (x as StorageShowImageAction)?.Image.Id.ToString() + (x as StorageGotoAction)?.TargetAction.Id.ToString()));
        }
    }

    public class LibraryXmlTests
    {
        private readonly IKernel kernel = new StandardKernel(new StorageConfigModule());

        // Saved as the main window saves it, opened as ConfigOpenWorker opens it.
        private Storage SaveAndOpen(Storage storage, Action<XElement> edit = null)
        {
            // ToXDocument reports failure through an Error flag instead of throwing, so the test
            // asserts it is clear before using the document.
            var saved = storage.ToXDocument();
            Assert.False(saved.Error);
            // The edit changes the in-memory tree before it is turned into text, so the parser
            // reads the damaged XML as if it came from a file.
            edit?.Invoke(saved.XDocument.Root);

            // DTDs are ignored and external resources are not resolved. Whitespace between
            // elements is dropped while reading.
            var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null, IgnoreWhitespace = true };
            using (var reader = XmlReader.Create(new StringReader(saved.XDocument.ToString()), settings))
            {
                return kernel.Get<StorageParser>().Parse(XDocument.Load(reader)).Result;
            }
        }

        [Fact]
        public void SavedConfigurationOpensUnchanged()
        {
            var storage = LibrarySample.Create(kernel);
            // The delay moved down as the action grid's Down does it: only the numbers swap.
            var actions = storage.GetScenarios().First().Actions;
            // Only the Number fields swap and the list order stays the same: the delay becomes 4
            // and the hide becomes 3. The goto still references the delay object, so its target
            // number in Describe becomes 4, and the XML has to keep that.
            actions[2].SetNumber(4);
            actions[3].SetNumber(3);

            LibrarySample.AssertSame(storage, SaveAndOpen(storage), ids: true);
        }

        [Theory]
        [InlineData("document")]
        [InlineData("storage")]
        [InlineData("images")]
        [InlineData("scenarios")]
        public void ParserGivesNullWithoutTheDocumentParts(string missing)
        {
            var document = LibrarySample.Create(kernel).ToXDocument().XDocument;
            if (missing == "document") document = null;
            else if (missing == "storage") document.Root.Name = "configuration";
            else document.Root.Element(missing).Remove();

            // Each case removes or renames one required level of the document, and the parser must
            // return null instead of a partial storage.
            Assert.Null(kernel.Get<StorageParser>().Parse(document));
        }

        [Theory]
        [InlineData("connection without address", "connection")]
        [InlineData("activation of unknown type", "activation")]
        [InlineData("power activation without scenario number", "activation")]
        [InlineData("image without content", "image")]
        [InlineData("scenario of unknown mode", "scenario")]
        [InlineData("show-image of unknown image", "scenario")]
        [InlineData("delay without duration", "scenario")]
        [InlineData("goto without target", "scenario")]
        public void ParserLeavesOutWhatItCannotRead(string fault, string leftOut)
        {
            var storage = LibrarySample.Create(kernel);
            var opened = SaveAndOpen(storage, root =>
            {
                // Edits to actions apply to the first scenario element in document order, which is
                // scenario 1.
                var actions = root.Element("scenarios").Element("scenario").Elements("action");
                switch (fault)
                {
                    case "connection without address": root.Element("connection").Attribute("address").Remove(); break;
                    case "activation of unknown type": root.Element("activation").SetAttributeValue("type", "timer"); break;
                    // The scenario attribute is given a value that is not a number.
                    case "power activation without scenario number": root.Element("activation").SetAttributeValue("scenario", "second"); break;
                    // Empties the last image element, which is image 3, so images 1 and 2 must
                    // survive.
                    case "image without content": root.Element("images").Elements("image").Last().Value = string.Empty; break;
                    case "scenario of unknown mode": root.Element("scenarios").Element("scenario").SetAttributeValue("mode", "sometimes"); break;
                    case "show-image of unknown image": actions.First().SetAttributeValue("image-id", Guid.NewGuid().ToString("N")); break;
                    // Single relies on the first scenario having exactly one delay and exactly one
                    // goto.
                    case "delay without duration": actions.Single(x => (string)x.Attribute("type") == "delay").Attribute("duration").Remove(); break;
                    case "goto without target": actions.Single(x => (string)x.Attribute("type") == "goto-action").Attribute("target-action-id").Remove(); break;
                }
            });

            // Each assertion compares the expected outcome with the actual one, so a case passes
            // only if the named part is dropped and every other part is still there.
            Assert.Equal(leftOut == "connection", opened.Connection == null);
            Assert.Equal(leftOut == "activation", opened.Activation == null);
            Assert.Equal(leftOut == "image" ? new[] { 1, 2 } : new[] { 1, 2, 3 }, opened.GetImages().Select(x => x.Number));
            Assert.Equal(leftOut == "scenario" ? new[] { 2 } : new[] { 1, 2 }, opened.GetScenarios().Select(x => x.Number));
        }
    }
}
