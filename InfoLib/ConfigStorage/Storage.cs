/*
 * Holds one configuration: connection settings, an activation rule, numbered images and numbered
 * scenarios of actions. It converts the configuration between in-memory, binary and XML forms.
 * Reduce trims it to the scenarios and images the activation needs, and Check validates it.
 * GetBinary lays it out as preamble, headers, two allocation tables, item bodies and a trailing
 * CRC, and Parse rebuilds an instance from that layout without the preamble. Active* properties
 * carry selection state with optional change events, and static helpers wrap Modbus register
 * requests, each returning a success flag with a message.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using InfoLib.ModBus;
using Ninject;

namespace InfoLib.ConfigStorage
{
    /// <summary>
    /// Reduction, checking and binary serialization are explicit interface implementations, so
    /// callers must cast to IReduced&lt;Storage&gt;, ICheckable&lt;Storage&gt; or
    /// IBinary&lt;Storage&gt; to reach them.
    /// </summary>
    public class Storage : IReduced<Storage>, ICheckable<Storage>, IBinary<Storage>
    {
        public StoragePreamble Preamble = new StoragePreamble();

        /// <summary>
        /// Passed on to every Storage, scenario and action this class creates, including the copies
        /// built by Reduce; the static Parse takes its own converter instead.
        /// </summary>
        private IGuid GuidConverter;

        /// <summary>
        /// Builds a smaller Storage holding only what the activation type needs, with the kept
        /// images renumbered from 1; Power keeps one scenario, External keeps all of them.
        /// </summary>
        Storage IReduced<Storage>.Reduce()
        {
            // Any activation type other than Power or External leaves the switch and reaches the
            // NotImplementedException below.
            switch (this.Activation.Type)
            {
                case StorageActivationType.Power:
                    // SingleOrDefault throws if two scenarios share the activation number; Check
                    // reports that case as a failure, so running Check first avoids the exception.
                    var activeScenario = this.Scenarios.SingleOrDefault(x => x.Number == this.Activation.ScenarioNumber);
                    if (activeScenario == null)
                    {
                        // A missing activation scenario yields null rather than an empty
                        // configuration, so callers must handle null.
                        return null;
                    }

                    var scenarios = new List<StorageScenario> { activeScenario };

                    // A null Actions list collapses to an empty id array through the
                    // null-coalescing fallback, leaving the result with no images.
                    var targetImageIds = activeScenario.Actions
                        ?.Where(x => x.ActionType == ActionType.ShowImage)
                        .Cast<StorageShowImageAction>()
                        .Select(x => x.Image.Id).ToArray()
                        ?? new Guid[] { };

                    // GetImages yields number order, so the kept images stay in their relative
                    // order before renumbering.
                    var images = this.GetImages()
                        ?.Where(x => targetImageIds.Contains(x.Id))
                        .ToList()
                        ?? new List<StorageImage>();

                    int imageNumber = 0;
                    // Renumbers the kept images 1..n without gaps; kept images numbered 2 and 5
                    // become 1 and 2. SetNumber is called on the image objects taken from this
                    // instance's list.
                    foreach (var image in images)
                    {
                        image.SetNumber(++imageNumber);
                    }

                    return new Storage(this.GuidConverter)
                    {
                        Activation = this.Activation,
                        Connection = this.Connection,
                        Images = images,
                        Scenarios = scenarios
                    };
                case StorageActivationType.External:
                    // This branch keeps every scenario, so image ids are gathered from the
                    // ShowImage actions of all of them rather than one.
                    var actionTargetImageIds = this.Scenarios
                        ?.SelectMany(x => x.Actions)
                        .Where(x => x.ActionType == ActionType.ShowImage)
                        .Cast<StorageShowImageAction>()
                        .Select(xx => xx.Image.Id).ToArray()
                        ?? new Guid[] { };

                    var actionImages = this.GetImages()
                        ?.Where(x => actionTargetImageIds.Contains(x.Id))
                        .ToList()
                        ?? new List<StorageImage>();

                    int actionImageNumber = 0;
                    // Same gap-free renumbering as the Power branch, over images referenced by any
                    // scenario.
                    foreach (var image in actionImages)
                    {
                        image.SetNumber(++actionImageNumber);
                    }

                    var storageWithScenarios = new Storage(this.GuidConverter)
                    {
                        Activation = this.Activation,
                        Connection = this.Connection,
                        Images = actionImages
                    };

                    // Scenarios are kept whole and stored in number order; only unreferenced
                    // images are dropped.
                    storageWithScenarios.Scenarios = this.GetScenarios()?.ToList() ?? new List<StorageScenario>();

                    return storageWithScenarios;
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Runs the checks in a fixed order and returns the first failure found, or StorageSuccess
        /// when all pass; arg is not used.
        /// </summary>
        StorageStatus ICheckable<Storage>.Check(object arg)
        {
            if (this.Activation == null)
            {
                return new StorageFailure("Конфигурация не содержит данных об активации");
            }

            if (this.Connection == null)
            {
                return new StorageFailure("Конфигурация не содержит данных о параметрах связи");
            }

            // An empty scenario list fails here, before any per-scenario check runs.
            if (this.Scenarios.Count == 0)
            {
                return new StorageFailure("Конфигурация не содержит ни одного сценария");
            }

            // Checks scenarios in number order and keeps the first StorageFailure; because the
            // query is lazy, FirstOrDefault stops enumerating there and later scenarios are not
            // checked.
            var scenarioCheckFailure = this.GetScenarios()
                ?.Select(x => ((ICheckable<StorageScenario>)x).Check(null))
                .Where(x => x is StorageFailure)
                .Cast<StorageFailure>()
                .FirstOrDefault();

            if (scenarioCheckFailure != null)
            {
                return scenarioCheckFailure;
            }

            // Only Power activation names one scenario, so only it needs exactly one scenario with
            // that number; activation number 3 with scenarios numbered 1, 3, 3 fails as
            // duplicated.
            if (this.Activation.Type == StorageActivationType.Power)
            {
                var activationScenarioNumber = this.Activation.ScenarioNumber;
                var activationScenariosCount = this.Scenarios.Where(x => x.Number == activationScenarioNumber).Count();

                if (activationScenariosCount == 0)
                {
                    return new StorageFailure("Конфигурация не содержит активируемого сценария");
                }
                else if (activationScenariosCount > 1)
                {
                    return new StorageFailure("Конфигурация содержит более одного активируемого сценария");
                }
            }

            return new StorageSuccess();
        }

        /// <summary>
        /// Lays out preamble, device definition, connection, activation, image table, scenario
        /// table, image bodies, scenario bodies and an optional pad byte, then fills in the
        /// preamble and appends a CRC32 of everything after the preamble.
        /// </summary>
        byte[] IBinary<Storage>.GetBinary()
        {
            // Подготовка таблиц распределения страниц (аллокации)
            var deviceDef = new StorageDeviceDefinition((ushort)this.Images.Count, (ushort)this.Scenarios.Count);
            // The preamble starts as zeros; its version and payload size are written only after
            // the rest is assembled, since the size depends on it.
            var allocatedPreamble = new byte[StoragePreamble.Size];
            var allocatedDeviceDef = ((IBinary<StorageDeviceDefinition>)deviceDef)?.GetBinary();
            var allocatedConnection = ((IBinary<StorageConnection>)this.Connection)?.GetBinary();
            var allocatedActivation = ((IBinary<StorageActivation>)this.Activation)?.GetBinary();

            // If any header part yields null, the whole serialization returns null.
            if (allocatedDeviceDef == null || allocatedConnection == null || allocatedActivation == null)
            {
                return null;
            }

            // Зарезервированные области под аллокацию:
            // таблица распределения страниц под изображения
            var allocatedImages = new byte[deviceDef.ImagesCount * StorageAllocationItem.Size];

            // таблица распределения страниц под сценарии
            var allocatedScenarios = new byte[deviceDef.ScenariosCount * StorageAllocationItem.Size];

            // Массив страниц: 4 части (заголовок, аллокации, связь, активация)
            var allocatedPages = new List<byte>();

            // The header parts go in this order because Parse reads device definition, connection
            // and activation back in the same order.
            allocatedPages.AddRange(allocatedPreamble);
            allocatedPages.AddRange(allocatedDeviceDef);
            allocatedPages.AddRange(allocatedConnection);
            allocatedPages.AddRange(allocatedActivation);

            // Remembers where the image table starts; the table is reserved as zero bytes now and
            // overwritten once item addresses are known.
            var imagesIndex = allocatedPages.Count;
            allocatedPages.AddRange(Enumerable.Repeat(0, allocatedImages.Length).Select(x => (byte)x).ToArray());

            var scenariosIndex = allocatedPages.Count;
            allocatedPages.AddRange(Enumerable.Repeat(0, allocatedScenarios.Length).Select(x => (byte)x).ToArray());

            // Сериализация изображений
            var images = this.GetImages().ToArray();
            // Loops by Images.Count over the number-sorted copy, so table entry i describes the
            // image with the i-th smallest number.
            for (int i = 0; i < this.Images.Count; i++)
            {
                var image = images[i];

                var allocatedImage = ((IBinary<StorageImage>)image).GetBinary();
                // The address is the item's offset in the whole buffer, preamble included, and
                // Parse later subtracts the preamble size; if the tables end at offset 200, a
                // 50-byte first image gets entry (200, 50) and the next body starts at 250.
                var itemAllocationAtIndex = allocatedPages.Count;
                var itemAllocationSize = allocatedImage.Length;

                var itemAllocationAtIndexBytes = BitConverter.GetBytes((uint)itemAllocationAtIndex);
                var itemAllocationSizeBytes = BitConverter.GetBytes((uint)itemAllocationSize);

                var itemIndex = i * StorageAllocationItem.Size;
                // Each table entry is the address field followed by the size field, each FieldSize
                // bytes copied from the start of BitConverter output, which follows the machine's
                // byte order.
                Array.Copy(itemAllocationAtIndexBytes, 0, allocatedImages, itemIndex, StorageAllocationItem.FieldSize);
                Array.Copy(itemAllocationSizeBytes, 0, allocatedImages, itemIndex + StorageAllocationItem.FieldSize, StorageAllocationItem.FieldSize);

                allocatedPages.AddRange(allocatedImage);
            }

            // Сериализация сценариев
            var scenarios = this.GetScenarios().ToArray();
            // Scenario bodies come after all image bodies, with table entries in scenario number
            // order.
            for (int i = 0; i < this.Scenarios.Count; i++)
            {
                var scenario = scenarios[i];

                var allocatedScenario = ((IBinary<StorageScenario>)scenario).GetBinary();
                var itemAllocationAtIndex = allocatedPages.Count;
                var itemAllocationSize = allocatedScenario.Length;

                var itemAllocationAtIndexBytes = BitConverter.GetBytes((uint)itemAllocationAtIndex);
                var itemAllocationSizeBytes = BitConverter.GetBytes((uint)itemAllocationSize);

                var itemIndex = i * StorageAllocationItem.Size;
                Array.Copy(itemAllocationAtIndexBytes, 0, allocatedScenarios, itemIndex, StorageAllocationItem.FieldSize);
                Array.Copy(itemAllocationSizeBytes, 0, allocatedScenarios, itemIndex + StorageAllocationItem.FieldSize, StorageAllocationItem.FieldSize);

                allocatedPages.AddRange(allocatedScenario);
            }

            // Pads the buffer to an even length, so 101 bytes become 102; the 4-byte CRC appended
            // later keeps the total even.
            if (allocatedPages.Count % 2 != 0)
            {
                allocatedPages.Add(0);
            }

            // Сборка страниц
            var result = allocatedPages.ToArray();
            // Writes the filled tables over the zero placeholders at the positions recorded before
            // the bodies were appended.
            Array.Copy(allocatedImages, 0, result, imagesIndex, allocatedImages.Length);
            Array.Copy(allocatedScenarios, 0, result, scenariosIndex, allocatedScenarios.Length);

            // Запись заголовка (расчет CRC и контрольной суммы)
            // Версия = 7
            uint version = 7;
            // Payload size counts every byte after the preamble, pad byte included, but not the
            // CRC, which is not yet appended.
            int payloadSize = result.Skip(allocatedPreamble.Length).ToArray().Length;

            var versionBytes = BitConverter.GetBytes(version);
            var bodySizeBytes = BitConverter.GetBytes((uint)payloadSize);

            // Version sits at offset 0 and payload size right after it; any remaining preamble
            // bytes stay zero.
            Array.Copy(versionBytes, 0, result, 0, versionBytes.Length);
            Array.Copy(bodySizeBytes, 0, result, versionBytes.Length, bodySizeBytes.Length);

            // The CRC covers the payload only, so the preamble fields just written do not enter
            // it.
            var crc = CRC32.Calculate(result.Skip(allocatedPreamble.Length).ToArray());
            var crcBytes = BitConverter.GetBytes(crc);

            // The 4-byte CRC goes at the very end, after the pad byte.
            result = result.Concat(crcBytes).ToArray();

            return result;
        }

        /// <summary>
        /// Measures by running a full serialization, so it costs as much as GetBinary and counts
        /// the CRC; a null result from GetBinary makes this throw.
        /// </summary>
        int IBinary<Storage>.GetBinarySize()
        {
            return ((IBinary<Storage>)this).GetBinary().Length;
        }

        public StorageActivation Activation { get; set; }

        public StorageConnection Connection { get; set; }

        /// <summary>
        /// The lists are not kept sorted; code that needs number order goes through GetImages and
        /// GetScenarios.
        /// </summary>
        public List<StorageImage> Images { get; set; }

        public List<StorageScenario> Scenarios { get; set; }

        /// <summary>
        /// Selection state written only through the SetActive* methods; RemoveActiveImage reads
        /// ActiveImage and ActiveScenario.
        /// </summary>
        public StorageImage ActiveImage { get; private set; }

        public StorageScenario ActiveScenario { get; private set; }

        public StorageAction ActiveAction { get; private set; }

        public delegate void ActiveImageChanged(object sender, ErStorageEventArgs e);

        /// <summary>
        /// Raised with a null sender and empty args, and only when the matching setter is called
        /// with selection true.
        /// </summary>
        public event ActiveImageChanged OnActiveImageChanged;

        public delegate void ActiveScenarioChanged(object sender, ErStorageEventArgs e);

        public event ActiveScenarioChanged OnActiveScenarioChanged;

        public delegate void ActiveActionChanged(object sender, ErStorageEventArgs e);

        public event ActiveActionChanged OnActiveActionChanged;

        /// <summary>
        /// Starts with a connection built from 1 and the ModBus default baud rate, parity and stop
        /// bits, a power activation with scenario number 0, and empty lists.
        /// </summary>
        public Storage(IGuid guidConverter)
        {
            this.Connection = new StorageConnection(1, ModBus.ModBus.DefaultBaudrate, ModBus.ModBus.DefaultParity, ModBus.ModBus.DefaultStopBits);
            this.Activation = new StoragePowerActivation(0);
            this.Images = new List<StorageImage>();
            this.Scenarios = new List<StorageScenario>();

            this.GuidConverter = guidConverter;
        }

        /// <summary>
        /// Decides whether the active image may be removed by checking only the active scenario's
        /// ShowImage actions that point to it; returns true with an empty log when there are none
        /// or when force is set, otherwise false with a log naming the first referencing action.
        /// The image stays in Images either way.
        /// </summary>
        public bool RemoveActiveImage(bool force, out string log)
        {
            // Calling this with no active image throws.
            var removingImage = this.ActiveImage ?? throw new NullReferenceException();
            var activeScenario = this.ActiveScenario;

            // With no active scenario the query is null, the count below becomes 0 and removal is
            // allowed.
            var showImageActions = activeScenario?.Actions
                .Where(x => x is StorageShowImageAction).Cast<StorageShowImageAction>()
                .Where(x => x.Image != null && x.Image.Id == removingImage.Id);

            var showImageActionsCount = showImageActions?.Count() ?? 0;

            if (showImageActionsCount == 0)
            {
                log = string.Empty;
                return true;
            }

            if (force)
            {
                // Force skips the reference check and calls Clear on the image before reporting
                // success.
                removingImage.Clear();
                log = string.Empty;
                return true;
            }

            // Only the first referencing action is reported, even when several point to the image.
            var action = showImageActions.First();
            // The action is one of the active scenario's, so the message names that scenario.
            log = $"Удаление невозможно. На удаляемое изображение ссылается команда N{action.Number} сценария N{activeScenario.Number}{(string.IsNullOrEmpty(activeScenario.Name) ? string.Empty : $" ({activeScenario.Name})")}";

            return false;
        }

        /// <summary>
        /// Resets to the constructor's defaults except that power activation names scenario 1
        /// instead of 0; Active* properties and GuidConverter are left unchanged.
        /// </summary>
        public void Clear()
        {
            this.Connection = new StorageConnection(1, ModBus.ModBus.DefaultBaudrate, ModBus.ModBus.DefaultParity, ModBus.ModBus.DefaultStopBits);
            this.Activation = new StoragePowerActivation(1);
            this.Images = new List<StorageImage>();
            this.Scenarios = new List<StorageScenario>();
        }

        /// <summary>
        /// Builds a bitmap from three one-bit planes where each row has one bit per pixel, lowest
        /// bit first, and a set bit turns its channel fully on, so only eight colors occur. Each
        /// plane needs at least height rows of at least ceil(width / 8) bytes.
        /// </summary>
        public static Bitmap Combine(int width, int height, byte[][] red, byte[][] green, byte[][] blue)
        {
            var bitmap = new Bitmap(width, height);

            for (int y = 0; y < height; y++)
            {
                for (int x = 0; x < width; x++)
                {
                    var byteNumber = x / 8;              // Номер байта в строке
                    // For x = 10 this reads byte 1 with mask 1 << 2, so pixel 10 is bit 2 of the
                    // second byte.
                    var mask = 1 << (x % 8);             // Маска нужного бита

                    var redByte = red[y][byteNumber];
                    var greenByte = green[y][byteNumber];
                    var blueByte = blue[y][byteNumber];

                    int r = (redByte & mask) == 0 ? 0 : 255;
                    int g = (greenByte & mask) == 0 ? 0 : 255;
                    int b = (blueByte & mask) == 0 ? 0 : 255;

                    Color color = Color.FromArgb(r, g, b);

                    bitmap.SetPixel(x, y, color);
                }
            }

            return bitmap;
        }

        /// <summary>
        /// Appends with no numbering or duplicate checks; the caller is responsible for the image's
        /// number.
        /// </summary>
        public void AddImage(StorageImage image)
        {
            this.Images.Add(image);
        }

        /// <summary>
        /// Appends as given, unlike CreateScenario, which also assigns the number.
        /// </summary>
        public void AddScenario(StorageScenario scenario)
        {
            this.Scenarios.Add(scenario);
        }

        /// <summary>
        /// Creates an enabled scenario with a fresh id numbered one past the highest existing
        /// number and adds it; gaps are not reused, so numbers 1, 2, 5 give 6, and an empty list
        /// gives 1.
        /// </summary>
        public StorageScenario CreateScenario()
        {
            var scenario = new StorageScenario(this.GuidConverter, Guid.NewGuid());

            scenario.Enable();
            scenario.SetNumber(this.Scenarios.Count == 0
                ? 1
                : this.Scenarios.Max(x => x.Number) + 1);

            this.Scenarios.Add(scenario);

            return scenario;
        }

        /// <summary>
        /// Returns an error result instead of throwing when connection or activation is missing;
        /// otherwise builds a storage element with version attribute 2 followed by connection,
        /// activation, images and scenarios, the last two in number order.
        /// </summary>
        public StorageXResult ToXDocument()
        {
            if (this.Connection == null)
            {
                return new StorageXResult
                {
                    Error = true,
                    Message = "Проверьте параметры соединения"
                };
            }

            if (this.Activation == null)
            {
                return new StorageXResult
                {
                    Error = true,
                    Message = "Проверьте параметры активации"
                };
            }

            XAttribute version = new XAttribute("version", 2);
            XElement connection = ((IXml)this.Connection).GetX();
            XElement activation = ((IXml)this.Activation).GetX();

            XElement images = new XElement("images");
            XElement scenarios = new XElement("scenarios");

            foreach (var image in this.Images.OrderBy(x => x.Number).ToList() ?? new List<StorageImage>())
            {
                var imageX = ((IXml)image).GetX();

                // An image without an XML form throws rather than being skipped; scenarios are
                // handled the same way below.
                if (imageX == null)
                {
                    throw new NotImplementedException();
                }

                images.Add(imageX);
            }

            foreach (var scenario in this.Scenarios.OrderBy(x => x.Number).ToList() ?? new List<StorageScenario>())
            {
                var scenarioX = ((IXml)scenario).GetX();

                if (scenarioX == null)
                {
                    throw new NotImplementedException();
                }

                scenarios.Add(scenarioX);
            }

            var xStorage = new XElement("storage", version, connection, activation, images, scenarios);

            return new StorageXResult
            {
                XDocument = new XDocument(xStorage)
            };
        }

        /// <summary>
        /// Reads the layout GetBinary produces but with the preamble already removed, so the input
        /// starts at the device definition. Images and scenarios get fresh ids and numbers from
        /// their table position, and ShowImage and Goto references are resolved by number once each
        /// scenario's actions are read. Bad sizes, modes, action codes or numbers throw.
        /// </summary>
        public static Storage Parse(byte[] binary, IGuid guidConverter)
        {
            int offset = 0;
            int size = 0;

            // Парсинг фрагментов заголовков
            var deviceDef = StorageDeviceDefinition.Parse(binary.Take(size = StorageDeviceDefinition.Size));
            offset += size;

            var connection = StorageConnection.Parse(binary.Skip(offset).Take(size = StorageConnection.Size));
            offset += size;

            var activation = StorageActivation.Parse(binary.Skip(offset).Take(size = StorageActivation.Size));
            offset += size;

            // Парсинг таблиц распределения страниц
            var imagesAllocationShadow = new List<StorageAllocationItem>();
            var scenariosAllocationShadow = new List<StorageAllocationItem>();

            size = StorageAllocationItem.Size;

            // Confirms both tables fit before reading them, in long arithmetic so large counts
            // cannot overflow; 3 images and 2 scenarios need 5 entries of
            // StorageAllocationItem.Size bytes past offset.
            if (offset + ((long)deviceDef.ImagesCount + (long)deviceDef.ScenariosCount) * size > binary.Length)
            {
                throw new Exception("Неверный размер таблицы распределения страниц");
            }

            for (int i = 0; i < deviceDef.ImagesCount; i++)
            {
                imagesAllocationShadow.Add(StorageAllocationItem.Parse(binary.Skip(offset).Take(size)));
                offset += size;
            }

            for (int i = 0; i < deviceDef.ScenariosCount; i++)
            {
                scenariosAllocationShadow.Add(StorageAllocationItem.Parse(binary.Skip(offset).Take(size)));
                offset += size;
            }

            // Выравнивание таблицы распределения по МТ память
            foreach (var item in imagesAllocationShadow)
            {
                // Every entry is validated and rebased to this buffer before any item is read; see
                // AlignAllocation.
                AlignAllocation(item, binary.Length);
            }

            foreach (var item in scenariosAllocationShadow)
            {
                AlignAllocation(item, binary.Length);
            }

            // Парсинг байтовых массивов изображений
            var images = new List<StorageImage>();

            for (int i = 0; i < imagesAllocationShadow.Count; ++i)
            {
                var imageAllocationShadow = imagesAllocationShadow[i];
                var imageOffset = (int)imageAllocationShadow.ItemAddress;
                var imageSize = (int)imageAllocationShadow.ItemSize;

                // Skip and Take stop at the end of the buffer, so a short item yields fewer bytes
                // instead of throwing, and the size checks below catch that.
                var imageBytes = binary.Skip(imageOffset).Take(imageSize).ToArray();

                // Five bytes form the image header: width and row count as two-byte values and one
                // layer-flags byte.
                if (imageBytes.Length < 5)
                {
                    throw new Exception("Неверный размер изображения");
                }

                int offsetIndex = 0;

                int imageWidth = BitConverter.ToUInt16(imageBytes, offsetIndex);
                offsetIndex += 2;
                int imageRowsCount = BitConverter.ToUInt16(imageBytes, offsetIndex);
                offsetIndex += 2;
                int imageLayersFilter = imageBytes.Skip(offsetIndex).First();
                offsetIndex += 1;

                int imageBitmapRowSize = StorageImage.GetRowSize(imageWidth);

                // Counts set bits among bits 0 to 2 of the flags, ignoring higher bits; flags 5
                // means two layers, red and blue.
                int imageLayersCount = ((imageLayersFilter & (1 << 0)) != 0 ? 1 : 0)
                    + ((imageLayersFilter & (1 << 1)) != 0 ? 1 : 0)
                    + ((imageLayersFilter & (1 << 2)) != 0 ? 1 : 0);

                // Rejects a negative row size or layer data longer than the bytes after the
                // header, multiplied in long to avoid overflow.
                if (imageBitmapRowSize < 0
                    || (long)imageBitmapRowSize * imageRowsCount * imageLayersCount > imageBytes.Length - offsetIndex)
                {
                    throw new Exception("Неверный размер изображения");
                }

                // В маске присутствует слой Red?
                List<byte[]> imageRed = new List<byte[]>();

                // Layers are stored back to back in red, green, blue order, each as rowsCount rows
                // of rowSize bytes; an absent layer leaves its list empty.
                if ((imageLayersFilter & (1 << 0)) != 0)
                {
                    for (int y = 0; y < imageRowsCount; y++)
                    {
                        imageRed.Add(imageBytes.Skip(offsetIndex).Take(imageBitmapRowSize).ToArray());
                        offsetIndex += imageBitmapRowSize;
                    }
                }

                // В маске присутствует слой Green?
                List<byte[]> imageGreen = new List<byte[]>();

                if ((imageLayersFilter & (1 << 1)) != 0)
                {
                    for (int y = 0; y < imageRowsCount; y++)
                    {
                        imageGreen.Add(imageBytes.Skip(offsetIndex).Take(imageBitmapRowSize).ToArray());
                        offsetIndex += imageBitmapRowSize;
                    }
                }

                // В маске присутствует слой Blue?
                List<byte[]> imageBlue = new List<byte[]>();

                if ((imageLayersFilter & (1 << 2)) != 0)
                {
                    for (int y = 0; y < imageRowsCount; y++)
                    {
                        imageBlue.Add(imageBytes.Skip(offsetIndex).Take(imageBitmapRowSize).ToArray());
                        offsetIndex += imageBitmapRowSize;
                    }
                }

                offset += offsetIndex;

                // Сборка изображения
                var bitmap = StorageImage.Create(imageWidth, imageRowsCount, imageRed.ToArray(), imageGreen.ToArray(), imageBlue.ToArray());

                // The image is kept only when StorageImage.Create returns a bitmap; its number is
                // 1 plus its table position either way.
                if (bitmap != null)
                {
                    // The image comes from the Ninject kernel with a fresh Guid passed as the id
                    // constructor argument.
                    StorageImage image = NinjectConfigKernel.Kernel.Get<StorageImage>(
                        new Ninject.Parameters.ConstructorArgument("id", Guid.NewGuid()));

                    image.SetImage(bitmap);
                    image.SetNumber(1 + i);

                    images.Add(image);
                }
            }

            // Парсинг сценариев
            var scenarios = new List<StorageScenario>();

            for (int i = 0; i < deviceDef.ScenariosCount; i++)
            {
                var scenarioAllocationShadow = scenariosAllocationShadow[i];
                var scenarioOffset = (int)scenarioAllocationShadow.ItemAddress;
                var scenarioSize = (int)scenarioAllocationShadow.ItemSize;

                var scenarioBytes = binary.Skip(scenarioOffset).Take(scenarioSize).ToArray();

                // Three bytes are the minimum: a mode byte and a two-byte action count.
                if (scenarioBytes.Length < 3)
                {
                    throw new Exception("Неверный размер сценария");
                }

                byte mode = scenarioBytes.First();
                int offsetIndex = 1;

                byte[] actionsCountBytes = scenarioBytes.Skip(offsetIndex).Take(2).ToArray();
                offsetIndex += 2;

                // The name field is up to ScenarioTitleLength bytes and may be shorter when the
                // scenario body ends first.
                byte[] nameBytes = scenarioBytes.Skip(offsetIndex).Take(Properties.Settings.Default.ScenarioTitleLength).ToArray();
                offsetIndex += nameBytes.Length;

                // Decodes with code page 1251 and keeps the first non-empty run between NUL bytes,
                // so leading NULs are skipped and an all-NUL field gives a null name.
                var name = Encoding.GetEncoding(1251).GetString(nameBytes).Split(new string[] { "\0" }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault();

                // Only modes 0 and 1 are accepted, and 1 maps to SetMode(true).
                if (mode > 1)
                {
                    throw new Exception("Неверное значение режима сценария");
                }

                // All actions must fit after the name; 4 actions need 4 * StorageAction.Size bytes
                // past offsetIndex.
                if (offsetIndex + (long)BitConverter.ToUInt16(actionsCountBytes, 0) * StorageAction.Size > scenarioBytes.Length)
                {
                    throw new Exception("Неверное значение количества команд");
                }

                StorageScenario scenario = new StorageScenario(guidConverter, Guid.NewGuid());
                scenario.SetMode(mode == 1);
                scenario.SetNumber(1 + i);
                scenario.SetName(name);

                // Парсинг команд
                for (int j = 0, actionCount = BitConverter.ToUInt16(actionsCountBytes, 0); j < actionCount; j++)
                {
                    // Each action is a fixed-size record: the code in its first byte, then two
                    // ushort parameters at ModeSize and at ModeSize + ParamSize.
                    byte[] actionBody = scenarioBytes.Skip(offsetIndex).Take(StorageAction.Size).ToArray();
                    offsetIndex += StorageAction.Size;

                    int code = actionBody.First();

                    int p1 = BitConverter.ToUInt16(actionBody, StorageAction.ModeSize);
                    int p2 = BitConverter.ToUInt16(actionBody, StorageAction.ModeSize + StorageAction.ParamSize);

                    // Undefined codes are rejected before the cast so the switch only sees defined
                    // ActionType values.
                    if (!Enum.IsDefined(typeof(ActionType), code))
                    {
                        throw new Exception("Неверное значение типа команды");
                    }

                    var actionType = (ActionType)code;

                    switch (actionType)
                    {
                        case ActionType.ShowImage:
                            // Image numbers are 1-based and may not exceed the count of images
                            // kept so far.
                            if (p1 == 0 || p1 > images.Count)
                            {
                                throw new Exception("Неверное значение номера изображения");
                            }

                            var imageNumber = p1;

                            // The mask must be a defined StorageImageMask value.
                            if (!Enum.IsDefined(typeof(StorageImageMask), p2))
                            {
                                throw new Exception("Неверное значение маски изображения");
                            }

                            var imageMask = (StorageImageMask)p2;

                            StorageShowImageAction imageAction = new StorageShowImageAction(guidConverter);

                            imageAction.SetNumber(1 + j);
                            imageAction.SetImageNumber(imageNumber);
                            imageAction.SetMask(imageMask);

                            scenario.Actions.Add(imageAction);
                            break;
                        case ActionType.HideImage:
                            StorageHideImageAction hideAction = new StorageHideImageAction(guidConverter, Guid.NewGuid());

                            hideAction.SetNumber(1 + j);

                            scenario.Actions.Add(hideAction);
                            break;
                        case ActionType.Delay:
                            int delayDuration = p1;

                            StorageDelayAction delayAction = new StorageDelayAction(guidConverter, Guid.NewGuid(), delayDuration);

                            delayAction.SetNumber(1 + j);

                            scenario.Actions.Add(delayAction);
                            break;
                        case ActionType.EnableSound:
                            StorageEnableSoundAction enableSoundAction = new StorageEnableSoundAction(guidConverter, Guid.NewGuid());

                            enableSoundAction.SetNumber(1 + j);

                            scenario.Actions.Add(enableSoundAction);
                            break;
                        case ActionType.DisableSound:
                            StorageDisableSoundAction disableSoundAction = new StorageDisableSoundAction(guidConverter, Guid.NewGuid());

                            disableSoundAction.SetNumber(1 + j);

                            scenario.Actions.Add(disableSoundAction);
                            break;
                        case ActionType.ToggleSound:
                            StorageToggleSoundAction toggleSoundAction = new StorageToggleSoundAction(guidConverter, Guid.NewGuid());

                            toggleSoundAction.SetNumber(1 + j);

                            scenario.Actions.Add(toggleSoundAction);
                            break;
                        case ActionType.Goto:
                            int gotoStep = p1;
                            int gotoRepeat = p2;

                            // p1 is the 1-based number of the target action and p2 the repeat
                            // value; the target is left null here and resolved after all actions
                            // are read, so forward jumps work.
                            StorageGotoAction gotoAction = new StorageGotoAction(guidConverter, Guid.NewGuid(), null, gotoRepeat);

                            gotoAction.SetNumber(1 + j);
                            gotoAction.SetTargetActionNumber(gotoStep);

                            scenario.Actions.Add(gotoAction);
                            break;
                        case ActionType.RotateImageLeft:
                            StorageRotateImageLeftAction rotateLeftAction = new StorageRotateImageLeftAction(guidConverter, Guid.NewGuid());

                            rotateLeftAction.SetNumber(1 + j);

                            scenario.Actions.Add(rotateLeftAction);
                            break;
                        case ActionType.RotateImageRight:
                            StorageRotateImageRightAction rotateRightAction = new StorageRotateImageRightAction(guidConverter, Guid.NewGuid());

                            rotateRightAction.SetNumber(1 + j);

                            scenario.Actions.Add(rotateRightAction);
                            break;
                        case ActionType.RotateImageUp:
                            StorageRotateImageUpAction rotateUpAction = new StorageRotateImageUpAction(guidConverter, Guid.NewGuid());

                            rotateUpAction.SetNumber(1 + j);

                            scenario.Actions.Add(rotateUpAction);
                            break;
                        case ActionType.RotateImageDown:
                            StorageRotateImageDownAction rotateDownAction = new StorageRotateImageDownAction(guidConverter, Guid.NewGuid());

                            rotateDownAction.SetNumber(1 + j);

                            scenario.Actions.Add(rotateDownAction);
                            break;
                        default:
                            // Reached by any defined ActionType that has no case above.
                            throw new NotImplementedException();
                    }
                }

                // Ссылки на изображения в действиях "Отображение изображения"
                foreach (var showImageAction in scenario.GetShowImageActions())
                {
                    // Single throws when no image or more than one image has that number.
                    var targetImageNumber = showImageAction.ImageNumber ?? throw new NullReferenceException();
                    var targetImage = images.Single(x => x.Number == targetImageNumber);

                    showImageAction.SetImage(targetImage);
                }

                // Ссылки на действия в действиях "Переход к"
                foreach (var gotoAction in scenario.GetGotoActions())
                {
                    var targetActionNumber = gotoAction.TargetActionNumber ?? throw new NullReferenceException();
                    // The target must be exactly one action of the same scenario; actions are
                    // numbered 1 + j, so an out-of-range target throws here.
                    var targetAction = scenario.Actions.Single(x => x.Number == targetActionNumber);

                    gotoAction.SetTargetAction(targetAction);
                }

                scenarios.Add(scenario);
            }

            // The parsed activation and connection replace the defaults set by the constructor.
            return new Storage(guidConverter) { Activation = activation, Connection = connection, Images = images.ToList(), Scenarios = scenarios.ToList() };
        }

        public IEnumerable<StorageScenario> GetScenarios()
        {
            // Returns a number-ordered query, or null when the list is null; it runs lazily, so
            // list changes made before enumeration are seen.
            return this.Scenarios?.OrderBy(x => x.Number);
        }

        public IEnumerable<StorageImage> GetImages()
        {
            return this.Images?.OrderBy(x => x.Number);
        }

        public IEnumerable<StorageAction> GetActions()
        {
            // Flattens actions in list order, not by number.
            return this.Scenarios?.SelectMany(x => x.Actions);
        }

        public StorageImage GetImageById(Guid id)
        {
            // Single throws when no image or several images have the id; the result is null only
            // when Images is null.
            return this.Images?.Single(x => x.Id == id);
        }

        public StorageImage GetImageByNumber(int number)
        {
            return this.Images?.Single(x => x.Number == number);
        }

        public bool RemoveImageById(Guid id)
        {
            // Removes without checking actions that reference the image, unlike RemoveActiveImage;
            // an unknown id throws in GetImageById.
            var image = this.GetImageById(id);
            return this.Images.Remove(image);
        }

        public IEnumerable<StorageAction> GetActions(Guid scenarioId)
        {
            // Returns null when no scenario has the id or its Actions is null; duplicate ids
            // throw.
            return this.Scenarios?.SingleOrDefault(x => x.Id == scenarioId)?.Actions?.OrderBy(x => x.Number).AsEnumerable();
        }

        public StorageScenario GetScenarioById(Guid id)
        {
            return this.Scenarios.Single(x => x.Id == id);
        }

        public StorageScenario GetScenarioByNumber(int number)
        {
            return this.Scenarios.Single(x => x.Number == number);
        }

        /// <summary>
        /// Always stores the value; the event fires only when selection is true, so callers can
        /// change the selection without notifying.
        /// </summary>
        public void SetActiveImage(StorageImage image, bool selection)
        {
            this.ActiveImage = image;
            
            if (selection)
            {
                this.OnActiveImageChanged?.Invoke(null, new ErStorageEventArgs());
            }
        }

        public void SetActiveScenario(StorageScenario scenario, bool selection)
        {
            this.ActiveScenario = scenario;

            if (selection)
            {
                this.OnActiveScenarioChanged?.Invoke(null, new ErStorageEventArgs());
            }
        }

        public void SetActiveAction(StorageAction action, bool selection)
        {
            this.ActiveAction = action;

            if (selection)
            {
                this.OnActiveActionChanged?.Invoke(null, new ErStorageEventArgs());
            }
        }

        /// <summary>
        /// Sends one write-multiple-registers request and maps the reply to a success flag and
        /// message.
        /// </summary>
        public static async Task<Tuple<bool, string>> WriteRegistersAsync(IModbusTranceiver tranceiver, ushort regAddress, ushort[] regValues)
        {
            IModBusPDU request = new WriteMultipleRegistersRequest(regAddress, regValues);
            var result = await tranceiver.ComplexRequestAsync(request);

            // A transport error replaces the transceiver's message with a fixed one.
            if (result.Error)
            {
                return new Tuple<bool, string>(false, "Устройство не отвечает");
            }

            var response = result.PDU;

            if (response is ModBusException)
            {
                // An acknowledge exception counts as success; any other Modbus exception throws
                // NotImplementedException.
                if (response is ModBusAcknowledgeException)
                {
                    return new Tuple<bool, string>(true, string.Empty);
                }

                throw new NotImplementedException();
            }

            // The Modbus reply to a write-multiple-registers request echoes the first five PDU
            // bytes, function code, start address and quantity; anything else or no response is
            // failure with an empty message.
            if (response != null && request.Bytes.Take(5).ToArray().SequenceEqual(response.Bytes))
            {
                return new Tuple<bool, string>(true, string.Empty);
            }
            else
            {
                return new Tuple<bool, string>(false, string.Empty);
            }
        }

        /// <summary>
        /// Packs bytes into registers high byte first; an odd count gets a trailing zero, so 12 34
        /// 56 becomes registers 0x1234 and 0x5600.
        /// </summary>
        public static async Task<Tuple<bool, string>> WriteBytesAsync(IModbusTranceiver tranceiver, ushort regAddress, byte[] values)
        {
            if (values.Length % 2 != 0)
            {
                // Array.Resize produces a new array, so only an even-length caller array is
                // reversed in place by the next loop.
                Array.Resize(ref values, values.Length + 1);
            }

            for (int i = 0; i < values.Length; i += 2)
            {
                // Swapping each pair lets BitConverter.ToUInt16, which reads the machine's byte
                // order, make the first byte the high byte on little-endian hardware.
                Array.Reverse(values, i, 2);
            }

            var regValues = new List<ushort>();

            for (int i = 0; i < values.Length; i += 2)
            {
                regValues.Add(BitConverter.ToUInt16(values, i));
            }

            var result = await WriteRegistersAsync(tranceiver, regAddress, regValues.ToArray());
            return result;
        }

        public static async Task<Tuple<bool, string>> WriteRegValueAsync(IModbusTranceiver tranceiver, ushort regAddress, ushort regValue)
        {
            // Routes through WriteBytesAsync, which sends the bytes in the order given, so the high
            // byte goes first as Modbus requires. 0x1234, for example, is sent as 12 34.
            var bytes = new byte[] { (byte)(regValue >> 8), (byte)regValue };

            var result = await WriteBytesAsync(tranceiver, regAddress, bytes);
            return result;
        }

        public static async Task<Tuple<bool, string>> WriteDoubleWordAsync(IModbusTranceiver tranceiver, ushort regAddress, uint dwValue)
        {
            // A 32-bit value occupies two registers: the low 16 bits go to regAddress and the high
            // 16 bits to regAddress + 1, each high byte first.
            var bytes = new byte[] { (byte)(dwValue >> 8), (byte)dwValue, (byte)(dwValue >> 24), (byte)(dwValue >> 16) };

            // For 0x12345678 the bytes are 56 78 12 34, so regAddress gets 0x5678 and regAddress +
            // 1 gets 0x1234.
            var result = await WriteBytesAsync(tranceiver, regAddress, bytes);
            return result;
        }

        /// <summary>
        /// Writes 0x55AA to register 10000 when mode is true and 0 otherwise; success needs the
        /// reply to equal the request byte for byte, as in the Modbus echo for a single-register
        /// write.
        /// </summary>
        public static async Task<Tuple<bool, string>> ServiceModeAsync(IModbusTranceiver tranceiver, bool mode)
        {
            IModBusPDU request = new WriteSingleRegisterRequest(10000, (ushort)(mode ? 0x55AA : 0));
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string>(false, result.Message);
            }

            var response = result.PDU;

            if (response != null && response.Bytes.SequenceEqual(request.Bytes))
            {
                return new Tuple<bool, string>(true, string.Empty);
            }
            else
            {
                return new Tuple<bool, string>(false, string.Empty);
            }
        }

        /// <summary>
        /// Both wrappers pass through ServiceModeAsync's result unchanged.
        /// </summary>
        public static async Task<Tuple<bool, string>> EnterServiceModeAsync(IModbusTranceiver tranceiver)
        {
            var result = await ServiceModeAsync(tranceiver, true);
            return result;
        }

        public static async Task<Tuple<bool, string>> LeaveServiceModeAsync(IModbusTranceiver tranceiver)
        {
            var result = await ServiceModeAsync(tranceiver, false);
            return result;
        }

        /// <summary>
        /// Writes 1 to register 10001; success is an acknowledge exception or an exact echo, and a
        /// transport error gives failure with an empty message rather than the transceiver's.
        /// </summary>
        public static async Task<Tuple<bool, string>> EraseChipAsync(IModbusTranceiver tranceiver)
        {
            IModBusPDU request = new WriteSingleRegisterRequest(10001, 1);
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string>(false, string.Empty);
            }

            var response = result.PDU;

            if (response == null)
            {
                return new Tuple<bool, string>(false, string.Empty);
            }

            if (response is ModBusAcknowledgeException || response.Bytes.SequenceEqual(request.Bytes))
            {
                return new Tuple<bool, string>(true, string.Empty);
            }
            else
            {
                return new Tuple<bool, string>(false, "Неизвестное сообщение");
            }
        }

        /// <summary>
        /// Accepts numbers from 0 up to DeviceSettings.DeviceScenarioCount inclusive and sends a
        /// single-register write built from 0x20 and the number; success is an exact echo.
        /// </summary>
        public static async Task<Tuple<bool, string>> LaunchScenarioAsync(IModbusTranceiver tranceiver, int scenarioNumber)
        {
            if (scenarioNumber < 0)
            {
                throw new ArgumentOutOfRangeException("Номер сценария не может быть отрицательным");
            }

            if (scenarioNumber > DeviceSettings.DeviceScenarioCount)
            {
                throw new ArgumentOutOfRangeException("Номер сценария не может быть больше 512");
            }

            ushort number = (ushort)scenarioNumber;

            IModBusPDU request = new WriteSingleRegisterBase(0x20, number);
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string>(false, result.Message);
            }

            var response = result.PDU;

            if (response != null && response.Bytes.SequenceEqual(request.Bytes))
            {
                return new Tuple<bool, string>(true, string.Empty);
            }
            else
            {
                return new Tuple<bool, string>(false, string.Empty);
            }
        }

        /// <summary>
        /// The reply payload is a byte count followed by two bytes per register, so it must be
        /// exactly 1 + 2 * quantity long; 3 registers need 7 bytes.
        /// </summary>
        public static async Task<Tuple<bool, string, ushort[]>> ReadRegistersAsync(IModbusTranceiver tranceiver, ushort regAddress, ushort regQuantity)
        {
            int regSize = 2;

            IModBusPDU request = new ReadHoldingRegistersRequest(regAddress, regQuantity);
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string, ushort[]>(false, result.Message, null);
            }

            var responseBytes = result.PDU?.Payload;

            if (responseBytes != null && responseBytes.Length == 1 + (regQuantity * regSize))
            {
                var regBytes = responseBytes.Skip(1).ToArray();

                // Registers arrive high byte first; swapping each pair makes BitConverter.ToUInt16
                // return the register value on little-endian hardware, so 12 34 gives 0x1234.
                for (int i = 0; i < regBytes.Length; i += regSize)
                {
                    Array.Reverse(regBytes, i, regSize);
                }

                var registers = Enumerable.Range(0, regQuantity)
                    .Select(x => regSize * x)
                    .Select(x => BitConverter.ToUInt16(regBytes, x))
                    .ToArray();

                return new Tuple<bool, string, ushort[]>(true, string.Empty, registers);
            }
            else
            {
                return new Tuple<bool, string, ushort[]>(false, string.Empty, null);
            }
        }

        /// <summary>
        /// Reads whole registers and returns the raw bytes in wire order, cut to the requested
        /// count; 5 bytes read 3 registers and drop the sixth byte.
        /// </summary>
        public static async Task<Tuple<bool, string, byte[]>> ReadBytesAsync(IModbusTranceiver tranceiver, ushort regAddress, int byteQuantity)
        {
            ushort regQuantity = (ushort)GetRegsQuantity(byteQuantity);
            int regSize = 2;

            IModBusPDU request = new ReadHoldingRegistersRequest(regAddress, regQuantity);
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string, byte[]>(false, result.Message, null);
            }

            var responseBytes = result.PDU?.Payload;

            if (responseBytes != null && responseBytes.Length == 1 + (regQuantity * regSize))
            {
                var bytes = responseBytes.Skip(1).Take(byteQuantity).ToArray();
                return new Tuple<bool, string, byte[]>(true, string.Empty, bytes);
            }
            else
            {
                return new Tuple<bool, string, byte[]>(false, string.Empty, null);
            }
        }

        /// <summary>
        /// Reads 16 registers from address 0 through ReadRegistersAsync.
        /// </summary>
        public static async Task<Tuple<bool, string, ushort[]>> ReadPrimaryRegisters(IModbusTranceiver tranceiver)
        {
            ushort regAddress = 0;
            ushort regQuantity = 0x10;

            var result = await ReadRegistersAsync(tranceiver, regAddress, regQuantity);
            return result;
        }

        /// <summary>
        /// Sends a Report Slave ID request and returns its data only when the reply is a
        /// ReportSlaveIdResponse with DeviceId 0x07; a wrong id and a wrong reply type get
        /// different failure messages.
        /// </summary>
        public static async Task<Tuple<bool, string, byte[]>> ReadDeviceInfoAsync(IModbusTranceiver tranceiver)
        {
            IModBusPDU request = new ReportSlaveIdRequest();
            var result = await tranceiver.ComplexRequestAsync(request);

            if (result.Error)
            {
                return new Tuple<bool, string, byte[]>(false, result.Message, null);
            }

            var response = result.PDU;

            switch (response)
            {
                case ReportSlaveIdResponse slaveId:
                    if (slaveId.DeviceId == 0x07)
                    {
                        return new Tuple<bool, string, byte[]>(true, string.Empty, slaveId.Data);
                    }
                    else
                    {
                        return new Tuple<bool, string, byte[]>(false, "Принят неверный идентификатор устройства", null);
                    }

                default:
                    return new Tuple<bool, string, byte[]>(false, "Принят неверный ответ от устройства", null);
            }
        }

        /// <summary>
        /// Rounds a byte count up to whole two-byte registers: 4 gives 2, 5 gives 3 and 0 gives 0.
        /// </summary>
        public static int GetRegsQuantity(int bytesCount)
        {
            int regsCount = bytesCount / 2;

            if (bytesCount % 2 != 0)
            {
                regsCount++;
            }

            return regsCount;
        }

        /// <summary>
        /// Validates one allocation entry and rebases its address from the preamble-inclusive
        /// layout to a buffer that starts after the preamble; with preamble size P, entry (P + 30,
        /// 10) becomes address 30 and needs a buffer of at least 40 bytes.
        /// </summary>
        private static void AlignAllocation(StorageAllocationItem item, int binaryLength)
        {
            // Addresses inside the preamble and items running past the end are rejected; the sum
            // is done in long so a large address or size cannot wrap.
            if (item.ItemAddress < (uint)StoragePreamble.Size
                || (long)item.ItemAddress - StoragePreamble.Size + (long)item.ItemSize > binaryLength)
            {
                throw new Exception("Неверное значение таблицы распределения страниц");
            }

            item.ItemAddress -= (uint)StoragePreamble.Size;
        }

        private static object syncRoot = new object();
    }
}
