/*
 * Models a numbered scenario: an enabled flag, an optional name and a list of actions. Check
 * validates the action list against rules on images and goto targets and returns the first failure
 * found. The binary form is a definition (mode byte, UInt16 action count, fixed-length name)
 * followed by every action's own bytes in Number order. The XML form lists the actions in the same
 * order.
 */
using InfoLib.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageScenario : IReduced<StorageScenario>, ICheckable<StorageScenario>, IBinary<StorageScenario>, IXml
    {
        #region IReduced

        StorageScenario IReduced<StorageScenario>.Reduce()
        {
            return this;
        }
        #endregion

        #region ICheckable

        /// <summary>
        /// Returns a StorageFailure for the first rule broken, checked in this order: no actions;
        /// no show-image or enable-sound action; a show-image action without an image; an image
        /// absent from arg; a goto without a target; a goto to itself; a goto to an action outside
        /// this scenario. The image check runs only when arg is an IEnumerable&lt;StorageImage&gt;.
        /// Actions must not be null, since Count would throw.
        /// </summary>
        StorageStatus ICheckable<StorageScenario>.Check(object arg)
        {
            if (this.Actions.Count() == 0)
            {
                return new StorageFailure("Сценарий не содержит ни одной команды");
            }

            var showImageActions = this.GetShowImageActions();
            var enableSoundActions = this.GetEnableSoundActions();
            var gotoActions = this.GetGotoActions();

            if (showImageActions.Count() == 0 && enableSoundActions.Count() == 0)
            {
                return new StorageFailure("Сценарий не содержит ни одной команды отображения изображения или включения звука");
            }

            // The ?. here never short-circuits, because the earlier Count calls on showImageActions
            // would already have thrown if it were null.
            if (showImageActions?.Where(action => action.Image == null).Count() != 0)
            {
                return new StorageFailure("Сценарий содержит команды вывода изображения, не содержащие ссылку на изображение");
            }

            //Set checking of StorageImage
            if (arg is IEnumerable<StorageImage>)
            {
                var images = arg as IEnumerable<StorageImage>;
                if ((showImageActions?.Select(action => action.Image).Where(image => !images.Contains(image)).Count() ?? 0) != 0)
                {
                    return new StorageFailure("Сценарий содержит команды вывода изображения, которых нет в конфигурации");
                }
            }

            // This null-target check must stay before the checks that follow, because they read
            // TargetAction.Id.
            if (gotoActions?.Where(action => action.TargetAction == null).Count() != 0)
            {
                return new StorageFailure("Сценарий содержит команды перехода, не содержащие ссылку на новую команду");
            }

            if (gotoActions?.Where(action => action.TargetAction.Id == action.Id).Count() != 0)
            {
                return new StorageFailure("Сценарий содержит команду перехода на саму себя");
            }

            if (gotoActions?.Where(action => action.TargetAction.Id == action.Id).Count() != 0)
            {
                return new StorageFailure("Сценарий содержит команду перехода на саму себя");
            }

            if (gotoActions?.Where(action => !this.Actions.Contains(action.TargetAction)).Count() != 0)
            {
                return new StorageFailure("Сценарий содержит команду перехода команду, которой нет в конфигурации");
            }
         
            return new StorageSuccess();
        }
        #endregion

        #region IBinary

        byte[] IBinary<StorageScenario>.GetBinary()
        {
            return this.GetDefinitionBytes().Concat(this.GetContentBytes()).ToArray();
        }

        /// <summary>
        /// Builds both byte arrays, so the size always matches GetBinary but costs a full
        /// serialization.
        /// </summary>
        int IBinary<StorageScenario>.GetBinarySize()
        {
            return this.GetDefinitionBytes().Length + this.GetContentBytes().Length;
        }
        #endregion

        #region IXml

        XElement IXml.GetX()
        {
            // The name attribute is left out for a null or empty name, and actions follow in
            // Number order.
            var mode = this.Mode ? "enabled" : "disabled";

            var xScenario = new XElement("scenario",
                new XAttribute("number", this.Number),
                new XAttribute("mode", mode)
                );

            if (!string.IsNullOrEmpty(this.Name))
            {
                xScenario.Add(new XAttribute("name", this.Name));
            }

            foreach (var action in this.GetActions())
            {
                xScenario.Add(action.GetX());
            }

            return xScenario;
        }
        #endregion
    
        #region Properties
        readonly IGuid GuidConverter;
        public byte[] NameBytes;

        public Guid Id
        {
            get;
            private set;
        }

        public int Number
        {
            get;
            private set;
        }


        public bool Mode
        {
            get;
            private set;
        }

        public String Name
        {
            get;
            private set;
        }

        public List<StorageAction> Actions
        {
            get;
            set;
        }

        #endregion

        #region Constructors

        public StorageScenario(IGuid guidConverter, Guid id)
        {
            this.GuidConverter = guidConverter;
            this.Id = id;

            this.Actions = new List<StorageAction>();
        }

        /// <summary>
        /// Gives the scenario a fresh random Id.
        /// </summary>
        public StorageScenario(IGuid guidConverter)
        {
            this.GuidConverter = guidConverter;
            this.Id = Guid.NewGuid();
            this.Actions = new List<StorageAction>();
        }
        #endregion

        public void SetNumber(int number)
        {
            this.Number = number;
        }

        public void SetMode(bool mode)
        {
            this.Mode = mode;
        }

        public void Enable()
        {
            this.SetMode(true);
        }

        public void Disable()
        {
            this.SetMode(false);
        }

        public void SetName(string name)
        {
            this.Name = name;
        }

        /// <summary>
        /// Produces exactly Settings.Default.ScenarioTitleLength bytes. A null or blank name gives
        /// all zeros; otherwise the name is encoded untrimmed in Windows-1251 and right-padded with
        /// zeros, and an exception is thrown when it exceeds that length. For example, length 16
        /// and "Alarm" give 5 bytes plus 11 zeros.
        /// </summary>
        private byte[] GetNameBytes()
        {
            var len = Settings.Default.ScenarioTitleLength;

            var name = this.Name;

            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0)
            {
                return Enumerable.Repeat((byte)0x00, len).ToArray();
            }

            var src = Enumerable.Empty<byte>().Concat(Encoding.GetEncoding(1251).GetBytes(name));

            var count = src.Count();
            if (count > len)
            {
                throw new Exception("!");
            }

            return src.Concat(Enumerable.Repeat((byte)0x00, len - count)).ToArray();
        }

        /// <summary>
        /// An enabled scenario with 3 actions, for example, starts 01 03 00 and is followed by the
        /// name field. The count is cast to UInt16 and written in the machine's byte order.
        /// </summary>
        public byte[] GetDefinitionBytes()
        {
            var rm = (byte)(this.Mode ? 0x01 : 0x00);
            var rc = this.Actions == null || Actions.Count == 0 ? 0x0000 : this.Actions.Count;

            var r0 = new byte[] { rm };
            var r1 = BitConverter.GetBytes((UInt16)rc);
            var r2 = this.GetNameBytes();

            return r0.Concat(r1).Concat(r2).ToArray();
        }

        /// <summary>
        /// Each action's bytes come from its own IBinary implementation, concatenated in Number
        /// order; the result is empty when there are no actions.
        /// </summary>
        public byte[] GetContentBytes()
        {
            return this.Actions == null || this.Actions.Count == 0 
                ? new byte[0]
                : this.Actions.OrderBy(x => x.Number).SelectMany(x => ((IBinary<StorageAction>)x).GetBinary()).ToArray();
        }

        /// <summary>
        /// Single throws when no action or more than one matches, so ids, and the numbers used
        /// below, must be unique.
        /// </summary>
        public StorageAction GetActionById(Guid id)
        {
            return this.Actions.Single(x => x.Id == id);
        }

        public StorageAction GetActionByNumber(int number)
        {
            return this.Actions.Single(x => x.Number == number);
        }

        /// <summary>
        /// Throws when Actions is null, unlike the filtered getters below.
        /// </summary>
        public IEnumerable<StorageAction> GetActions()
        {
            return this.Actions.OrderBy(x => x.Number);
        }

        /// <summary>
        /// Returns null only when Actions is null. Cast throws during enumeration if an action
        /// reports ShowImage but is not a StorageShowImageAction; the two getters below work the
        /// same way.
        /// </summary>
        public IEnumerable<StorageShowImageAction> GetShowImageActions()
        {
            return this.Actions?.Where(x => x.ActionType == ActionType.ShowImage)?.OrderBy(x => x.Number)?.Cast<StorageShowImageAction>();
        }

        public IEnumerable<StorageEnableSoundAction> GetEnableSoundActions()
        {
            return this.Actions?.Where(x => x.ActionType == ActionType.EnableSound)?.OrderBy(x => x.Number)?.Cast<StorageEnableSoundAction>();
        }

        public IEnumerable<StorageGotoAction> GetGotoActions()
        {
            return this.Actions?.Where(x => x.ActionType == ActionType.Goto)?.OrderBy(x => x.Number)?.Cast<StorageGotoAction>();
        }

        /// <summary>
        /// Returns false when the action is absent. The other actions keep their numbers, and goto
        /// actions that targeted it keep the reference, which Check then reports.
        /// </summary>
        public bool RemoveAction(StorageAction action)
        {
            return this.Actions.Remove(action);
        }
    }
}
