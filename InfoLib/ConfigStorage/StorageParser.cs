/*
 * Builds a Storage model from an XML document. Parse checks for a root "storage" element that has
 * "images" and "scenarios" children. It parses the connection and activation on worker tasks and
 * waits for both. It then parses all images in parallel, and only after that all scenarios, adding
 * each result to the Storage under one shared lock. Show-image actions are resolved against images
 * already added, and goto actions against earlier actions in the same scenario. Every id is
 * converted through the injected IGuid. Invalid elements mostly yield null and are dropped, but
 * malformed image data, a bad mask or an unknown action type throw.
 */
using InfoLib.ConfigStorage;
using InfoLib.Properties;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageParser
    {
        /// <summary>
        /// Converts each id attribute to a Guid and is passed on to every model object created
        /// here.
        /// </summary>
        private IGuid guidConverter;

        public StorageParser(IGuid guidConverter)
        {
            this.guidConverter = guidConverter;
        }

        /// <summary>
        /// Maps serial parity values to attribute text; ParseConnection searches this table by
        /// value to find the key.
        /// </summary>
        public static readonly Dictionary<Parity, string> ParityTokens = new Dictionary<Parity, string>
        {
            { Parity.None, "none" },
            { Parity.Even, "even" },
            { Parity.Odd, "odd" }
        };
        /// <summary>
        /// Only One and Two have tokens; any other stop-bits text misses the table.
        /// </summary>
        public static readonly Dictionary<StopBits, string> StopBitsTokens = new Dictionary<StopBits, string>
        {
            { StopBits.One, "one" },
            { StopBits.Two, "two" }
        };

        /// <summary>
        /// Returns null when the element or its type is missing, or when the type is not
        /// recognised; type matching is case-sensitive. For "power", the "scenario" attribute must
        /// parse as an integer, e.g. scenario="2" gives a Power activation for scenario 2. For
        /// "external", other attributes are ignored and the scenario number is 0.
        /// </summary>
        private StorageActivation ParseActivation(XElement xActivation)
        {
            if (xActivation == null)
            {
                return null;
            }
            var xType = xActivation.Attribute("type");
            if (xType == null)
            {
                return null;
            }
            if (xType.Value == "power")
            {
                var xScenarioOrder = xActivation.Attribute("scenario");
                if (xScenarioOrder == null || string.IsNullOrEmpty(xScenarioOrder.Value) || !int.TryParse(xScenarioOrder.Value, out int scenarioNumber))
                {
                    return null;
                }
                return new StorageActivation(StorageActivationType.Power, scenarioNumber);
            }
            else if (xType.Value == "external")
            {
                return new StorageActivation(StorageActivationType.External, 0);
            }
            return null;
        }

        /// <summary>
        /// Runs ParseActivation on a thread-pool task, so Parse can wait on it together with the
        /// connection.
        /// </summary>
        private async Task<StorageActivation> ParseActivationAsync(XElement xActivation)
        {
            return await Task.Run(() => ParseActivation(xActivation));
        }

        /// <summary>
        /// All four attributes must be present, and address and baud rate must be integers;
        /// otherwise the result is null.
        /// </summary>
        private StorageConnection ParseConnection(XElement xConnection)
        {
            if (xConnection == null)
            {
                return null;
            }
            var xAddress = xConnection.Attribute("address");
            var xBaudRate = xConnection.Attribute("baudrate");
            var xParity = xConnection.Attribute("parity");
            var xStopBits = xConnection.Attribute("stopbits");
            if (xAddress == null || xBaudRate == null || xParity == null || xStopBits == null)
            {
                return null;
            }
            if (!int.TryParse(xAddress.Value, out int address) || !int.TryParse(xBaudRate.Value, out int baudrate))
            {
                return null;
            }
            // An unmatched token gives a default KeyValuePair, whose key is value 0: Parity.None
            // here, and StopBits.None on the next line. Two entries with the same text would make
            // SingleOrDefault throw.
            var parity = ParityTokens.SingleOrDefault(x => x.Value == xParity.Value).Key;
            var stopbits = StopBitsTokens.SingleOrDefault(x => x.Value == xStopBits.Value).Key;
            return new StorageConnection(address, baudrate, parity, stopbits);
        }

        private async Task<StorageConnection> ParseConnectionAsync(XElement xConnection)
        {
            return await Task.Run(() => ParseConnection(xConnection));
        }

        /// <summary>
        /// ParseAction compares the type attribute against these strings exactly. Any type text not
        /// listed, including anything meant for DrawPoint or None, ends in NotImplementedException.
        /// </summary>
        public static readonly Dictionary<ActionType, string> ActionTypeTokens = new Dictionary<ActionType, string>
        {
            { ActionType.ShowImage, "show-image" },
            { ActionType.HideImage, "hide-image" },
            { ActionType.RotateImageLeft, "move-image-left" },
            { ActionType.RotateImageRight, "move-image-right" },
            { ActionType.RotateImageUp, "move-image-up" },
            { ActionType.RotateImageDown, "move-image-down" },
            { ActionType.Delay, "delay" },
            { ActionType.Goto, "goto-action" },
            { ActionType.EnableSound, "enable-sound" },
            { ActionType.DisableSound, "disable-sound" },
            { ActionType.ToggleSound, "toggle-sound" }
        };

        /// <summary>
        /// Needs a non-empty id attribute and non-empty element text holding Base64 image data;
        /// otherwise it returns null. Malformed Base64 or bytes that are not a readable image throw
        /// instead of returning null. The number is not set here, because Parse assigns it from the
        /// element's position.
        /// </summary>
        private StorageImage ParseImage(XElement xElement)
        {
            if (xElement == null)
            {
                return null;
            }
            var xId = xElement.Attribute("id");
            if (xId == null || string.IsNullOrEmpty(xId.Value) || string.IsNullOrEmpty(xElement.Value))
            {
                return null;
            }
            var xImageId = guidConverter.ToGuid(xId.Value);
            var data = Convert.FromBase64String(xElement.Value);
            if (data == null)
            {
                return null;
            }
            // The bitmap is copied while the stream is open, so it does not need the stream, which
            // is disposed when the block ends.
            using (var stream = new MemoryStream(data, 0, data.Length))
            {
                var bitmap = new System.Drawing.Bitmap(System.Drawing.Image.FromStream(stream, true));
                var storageImage = new StorageImage(guidConverter, xImageId);
                storageImage.SetImage(bitmap);
                return storageImage;
            }
        }

        /// <summary>
        /// Builds one action from an "action" element by matching its type token. The images are
        /// searched for show-image targets. The actions list holds only the actions already parsed
        /// earlier in the same scenario and is used for goto targets. A null result means a
        /// required attribute was missing or invalid.
        /// </summary>
        private StorageAction ParseAction(IEnumerable<StorageImage> images, IEnumerable<StorageAction> actions, XElement xElement)
        {
            if (xElement == null)
            {
                return null;
            }
            var xId = xElement.Attribute("id");
            var xType = xElement.Attribute("type");
            if (xId == null || string.IsNullOrEmpty(xId.Value) || xType == null || string.IsNullOrEmpty(xType.Value))
            {
                return null;
            }
            var actionId = guidConverter.ToGuid(xId.Value);
            if (xType.Value == ActionTypeTokens[ActionType.ShowImage])
            {
                var xImageIdValue = xElement.Attribute("image-id");
                if (xImageIdValue == null || string.IsNullOrEmpty(xImageIdValue.Value))
                {
                    return null;
                }
                var imageId = guidConverter.ToGuid(xImageIdValue.Value);
                // An id that converts to the empty Guid is rejected.
                if (imageId.Equals(Guid.Empty))
                {
                    return null;
                }
                // Returns null, which rejects the action, when no added image has this id; if two
                // images share the id, SingleOrDefault throws.
                var image = images.SingleOrDefault(x => x.Id == imageId);
                if (image == null)
                {
                    return null;
                }
                var xMask = xElement.Attribute("image-mask");
                var maskValue = xMask?.Value;
                // A missing or empty mask means the whole image.
                if (string.IsNullOrEmpty(maskValue))
                {
                    return new StorageShowImageAction(guidConverter, actionId, image, StorageImageMask.Full);
                }
                else
                {
                    // The mask must be a decimal integer equal to a defined value: 65535 is Full,
                    // 255 Top, 65280 Bottom. So "255" gives Top, while "0xff" fails to parse and
                    // throws.
                    if (int.TryParse(maskValue, out int maskIntValue) && Enum.IsDefined(typeof(StorageImageMask), maskIntValue))
                    {
                        var imageMaskValue = (StorageImageMask)maskIntValue;
                        return new StorageShowImageAction(guidConverter, actionId, image, imageMaskValue);
                    }
                    else
                    {
                        throw new Exception("Неверное значение маски изображения");
                    }
                }
            }
            else if (xType.Value == ActionTypeTokens[ActionType.HideImage])
            {
                return new StorageHideImageAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.RotateImageLeft])
            {
                return new StorageRotateImageLeftAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.RotateImageRight])
            {
                return new StorageRotateImageRightAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.RotateImageUp])
            {
                return new StorageRotateImageUpAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.RotateImageDown])
            {
                return new StorageRotateImageDownAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.Delay])
            {
                var xDuration = xElement.Attribute("duration");
                // Any integer is accepted, including zero or a negative number.
                if (xDuration == null || !int.TryParse(xDuration.Value, out int duration))
                {
                    return null;
                }
                return new StorageDelayAction(guidConverter, actionId, duration);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.EnableSound])
            {
                return new StorageEnableSoundAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.DisableSound])
            {
                return new StorageDisableSoundAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.ToggleSound])
            {
                return new StorageToggleSoundAction(guidConverter, actionId);
            }
            else if (xType.Value == ActionTypeTokens[ActionType.Goto])
            {
                // These attribute names come from the XmlTokens settings, unlike the literal names
                // used elsewhere.
                var xGotoActionId = xElement.Attribute(Properties.XmlTokens.Default.TargetActionId);
                var xGotoActionRepeats = xElement.Attribute(Properties.XmlTokens.Default.Repeats);
                if (xGotoActionId == null)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(xGotoActionId.Value))
                {
                    return null;
                }
                var targetActionId = guidConverter.ToGuid(xGotoActionId.Value);
                // Only earlier actions are searched, so a forward or unknown target still creates
                // the action, with a null target; duplicate ids throw.
                var targetAction = actions.Where(x => x.Id == targetActionId).SingleOrDefault();
                // A missing or non-integer repeats attribute gives 0.
                var repeats = xGotoActionRepeats != null && int.TryParse(xGotoActionRepeats.Value, out int repeatsValue) ? repeatsValue : 0;
                return new StorageGotoAction(guidConverter, actionId, targetAction, repeats);
            }

            throw new NotImplementedException();
        }

        /// <summary>
        /// Requires an integer "number" and a non-empty "mode"; "name" is optional and defaults to
        /// an empty string. If any single action fails to parse, the whole scenario is discarded by
        /// returning null.
        /// </summary>
        public StorageScenario ParseScenario(Storage storage, XElement xScenario)
        {
            if (xScenario == null)
            {
                return null;
            }
            var xNumber = xScenario.Attribute("number");
            var xMode = xScenario.Attribute("mode");
            var xName = xScenario.Attribute("name");
            if (xNumber == null || xMode == null || string.IsNullOrEmpty(xMode.Value))
            {
                return null;
            }
            if (!int.TryParse(xNumber.Value, out int number))
            {
                return null;
            }
            var name = (xName == null || xName.Value == null) ? string.Empty : xName.Value;
            // Accepts enabled/disabled or true/false in any letter case, e.g. "Enabled" becomes
            // "true". Text such as "disabledX" becomes "falseX", which fails to parse and returns
            // null.
            var modeValue = xMode.Value.ToLower().Replace("enabled", "true").Replace("disabled", "false");
            if (!bool.TryParse(modeValue, out bool mode))
            {
                return null;
            }
            var actions = new List<StorageAction>();
            int actionNumber = 0;
            foreach (var xAction in xScenario.Elements("action"))
            {
                var action = ParseAction(storage.Images, actions, xAction);
                if (action == null)
                {
                    return null;
                }
                // Numbers run 1, 2, 3 in document order; the action is added to the list so that
                // later goto actions can target it.
                action.SetNumber(++actionNumber);
                actions.Add(action);
            }
            // The scenario gets a new random Guid on every parse, not an id taken from the XML.
            var result = new StorageScenario(guidConverter, Guid.NewGuid());
            result.SetNumber(number);
            result.SetMode(mode);
            result.SetName(name);
            // Numbers already rise in list order, so this sort keeps document order.
            result.Actions = actions.OrderBy(x => x.Number).ToList();
            return result;
        }
        /// <summary>
        /// Returns null rather than a Task when the document, the root, or its images or scenarios
        /// element is missing, so callers must check before awaiting. All work runs synchronously,
        /// and the result is wrapped in an already completed task.
        /// </summary>
        public Task<Storage> Parse(XDocument xDocument)
        {
            // A single lock shared by both parallel loops guards every call that adds to the
            // Storage.
            object locker = new object();
            if (xDocument == null)
            {
                return null;
            }
            var xStorage = xDocument.Element("storage");
            if (xStorage == null || xStorage.Element("images") == null || xStorage.Element("scenarios") == null)
            {
                return null;
            }
            var pConnection = ParseConnectionAsync(xStorage.Element("connection"));
            var pActivation = ParseActivationAsync(xStorage.Element("activation"));
            // Both tasks must finish before the Storage is created; a missing connection or
            // activation element just leaves that property null.
            Task.WaitAll(pConnection, pActivation);
            var storage = new Storage(guidConverter) { Connection = pConnection.Result, Activation = pActivation.Result };
            var xImages = xStorage?.Element("images")?.Elements("image")?.ToList();
            var xScenarios = xStorage?.Element("scenarios")?.Elements("scenario")?.ToList();
            // Images are added in completion order, not document order, but each keeps its
            // document position as its number: the third image element gets 3 even if the second
            // was rejected. Rejected images are skipped silently, and an exception from any image
            // surfaces as an AggregateException.
            Parallel.For(0, xImages.Count, index =>
            {
                var xImage = xImages[index];
                var image = ParseImage(xImage);
                if (image != null)
                {
                    image.SetNumber(1 + index);
                    lock (locker)
                    {
                        storage.AddImage(image);
                    }
                }
            });
            // This loop starts only after every image has been added, which ParseAction needs to
            // resolve show-image ids. ParseScenario reads storage.Images outside the lock while no
            // image is being added. Scenarios are added in completion order, and rejected ones are
            // dropped silently.
            Parallel.For(0, xScenarios.Count, index =>
            {
                var xScenario = xScenarios[index];
                var scenario = ParseScenario(storage, xScenario);
                if (scenario != null)
                {
                    lock (locker)
                    {
                        storage.AddScenario(scenario);
                    }
                }
            });
            return Task.FromResult(storage);
        }
    }
}
