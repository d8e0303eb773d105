/*
 * Models the steps of a stored configuration program as actions, each of which renders itself
 * three ways: as display text, as an XML element and as a fixed-size binary record. StorageAction
 * holds the shared state: the Guid id kept in StorageEntity's Id, the action type, a position
 * Number and the IGuid converter used to write ids into XML. It also builds the binary record from
 * the two 16-bit values each subclass returns from GetParameters. Numbers are assigned from
 * outside through SetNumber, and the comparer sorts on them. Goto and show-image actions refer to
 * another object, a target action or an image, and that object must be set before any of their
 * output methods run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    /// <summary>
    /// Base for every action kind; subclasses fix the ActionType in their constructor and supply
    /// description, XML, parameters and copy.
    /// </summary>
    public abstract class StorageAction : StorageEntity, IBinary<StorageAction>, IDescription, ICloneable, IXml
    {
        /// <summary>
        /// Turns Guid ids into the strings written to XML id attributes; every GetX here uses it,
        /// and Clone passes the same instance on to the copy.
        /// </summary>
        protected IGuid GuidConverter;


        public static readonly int ParamsCount = 2;
        public static readonly int ModeSize = 1;
        public static readonly int ParamSize = 2;
        /// <summary>
        /// Binary record length in bytes: 1 mode byte plus 2 parameters of 2 bytes, so 1 + 2 * 2 =
        /// 5. GetBinarySize reports this constant, while GetBinary's real length is 1 + 2 *
        /// GetParameters().Length, so the two agree only when GetParameters returns exactly
        /// ParamsCount values, as every subclass in this file does.
        /// </summary>
        public static readonly int Size = ModeSize + ParamsCount * ParamSize;
        /// <summary>
        /// Maps each of the eleven action types to a token from the XmlTokens settings; the rotate
        /// types take the tokens named for moving.
        /// </summary>
        public static readonly Dictionary<ActionType, string> XmlTokens = new Dictionary<ActionType, string>
        {
            {ActionType.ShowImage, Properties.XmlTokens.Default.ActionShowImage},
            {ActionType.HideImage, Properties.XmlTokens.Default.ActionHideImage},
            {ActionType.RotateImageLeft, Properties.XmlTokens.Default.ActionMoveImageLeft},
            {ActionType.RotateImageRight, Properties.XmlTokens.Default.ActionMoveImageRight},
            {ActionType.RotateImageUp, Properties.XmlTokens.Default.ActionMoveImageUp},
            {ActionType.RotateImageDown, Properties.XmlTokens.Default.ActionMoveImageDown},
            {ActionType.Delay, Properties.XmlTokens.Default.ActionDelay},
            {ActionType.Goto, Properties.XmlTokens.Default.ActionGotoAction},
            {ActionType.EnableSound, Properties.XmlTokens.Default.ActionEnableSound},
            {ActionType.DisableSound, Properties.XmlTokens.Default.ActionDisableSound},
            {ActionType.ToggleSound, Properties.XmlTokens.Default.ActionToggleSound},
        };
        public static readonly Dictionary<ActionType, string> ActionTypesTitles = new Dictionary<ActionType, string>
        {
            {ActionType.ShowImage, "Показать изображение" },
            {ActionType.HideImage, "Скрыть изображение" },
            {ActionType.RotateImageLeft, "Сдвинуть изобрежение влево" },
            {ActionType.RotateImageRight, "Сдвинуть изобрежение вправо" },
            {ActionType.RotateImageUp, "Сдвинуть изображение вверх" },
            {ActionType.RotateImageDown, "Сдвинуть изобрежение вниз" },
            {ActionType.Delay, "Задержка" },
            {ActionType.Goto, "Переход на команду" },
            {ActionType.EnableSound, "Включить звук" },
            {ActionType.DisableSound, "Выключить звук" },
            {ActionType.ToggleSound, "Инвертировать звук" },
        };
		/// <summary>
		/// Titles for the image mask choices; StorageShowImageAction.GetDescription looks the
		/// current Mask up here with Single, so a mask value missing from this table makes that
		/// call throw.
		/// </summary>
		public static readonly Dictionary<StorageImageMask, string> ImageMaskTitles = new Dictionary<StorageImageMask, string>
		{
			{StorageImageMask.Full, "Полностью" },
			{StorageImageMask.Top, "Верхние строки" },
			{StorageImageMask.Bottom, "Нижние строки" }
		};
        public static readonly Dictionary<StorageImageMask, string> ImageMaskXML = new Dictionary<StorageImageMask, string>
        {
            {StorageImageMask.Full, "-" },
            {StorageImageMask.Top, "-" },
            {StorageImageMask.Bottom, "-" }
        };
        

        /// <summary>
        /// The XML form is always an element named action with id and type attributes, plus
        /// attributes specific to the type.
        /// </summary>
        public abstract string GetDescription();
        public abstract object Clone();
        public abstract XElement GetX();

		/// <summary>
		/// Position of the action in its sequence, 0 until SetNumber is called; Clone copies it,
		/// goto records write their target's value, and the comparer sorts on it.
		/// </summary>
		public int Number { get; private set; }

        public ActionType ActionType { get; set; }


        /// <summary>
        /// Subclasses pass their own action type here; the converter is kept for XML output.
        /// </summary>
        public StorageAction(IGuid guidConverter, Guid id, ActionType actionType)
        {
            GuidConverter = guidConverter;
            Id = id;
            ActionType = actionType;
        }



        public void SetNumber(int number) { Number = number; }

		
        /// <summary>
        /// Returns the two 16-bit values of the binary record; subclasses with nothing to store
        /// return two zeros.
        /// </summary>
        public abstract ushort[] GetParameters();

        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an
        /// IBinary&lt;StorageAction&gt; reference. Layout: the action type cast to byte, keeping
        /// only its low 8 bits, then each parameter as 2 bytes in BitConverter's order, which
        /// follows the machine's endianness. Example: parameters {500, 0} on a little-endian
        /// machine add F4 01 00 00 after the type byte.
        /// </summary>
        byte[] IBinary<StorageAction>.GetBinary()
		{
			List<byte> buffer = new List<byte> { (byte)ActionType };

			foreach (ushort param in GetParameters())
			{
				byte[] paramBytes = BitConverter.GetBytes(param);
				buffer.AddRange(paramBytes);
			}

			return buffer.ToArray();
		}

		int IBinary<StorageAction>.GetBinarySize()
		{
			return Size;
		}
    }



    /// <summary>
    /// Orders actions by ascending Number for sorting; both arguments are dereferenced, so neither
    /// may be null.
    /// </summary>
    public class StorageActionNumberComparer : IComparer<StorageAction>
    {
        public int Compare(StorageAction x, StorageAction y)
        {
            return x.Number.CompareTo(y.Number);
        }
    }



    public class StorageDelayAction : StorageAction
    {
        /// <summary>
        /// Delay length in milliseconds, as the description text states; held as int but written to
        /// the binary record as a 16-bit value.
        /// </summary>
        public int Duration { get; private set; }



        public StorageDelayAction(IGuid guidConverter, Guid id, int duration) : base(guidConverter,id, ConfigStorage.ActionType.Delay)
        {
            Duration = duration;
        }



        public void SetDuration(int duration) { Duration = duration; }
        /// <summary>
        /// The explicit decimal-to-int conversion truncates toward zero, so 12.9 becomes 12, and
        /// throws OverflowException for values outside the int range.
        /// </summary>
        public void SetDuration(decimal duration) { Duration = (int) duration; }


        public override string GetDescription()
        {
            return string.Format("Задержка на {0} мс", Duration);
        }


        /// <summary>
        /// In an unchecked context the cast keeps only the low 16 bits: 70000 becomes 70000 - 65536
        /// = 4464, and -1 becomes 65535. The second parameter is always 0.
        /// </summary>
        public override ushort[] GetParameters()
        {
            ushort d = (ushort)Duration;
            ushort unused = 0;

            return new[] {d, unused };
        }

        /// <summary>
        /// Single throws InvalidOperationException if StorageParser.ActionTypeTokens has no entry
        /// for this type. Duration is written in its int form, so the XML keeps values that the
        /// binary record would wrap.
        /// </summary>
        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value),
                new XAttribute("duration", Duration)
                );
        }

        /// <summary>
        /// Copies id, duration and Number into a new object that shares this action's converter.
        /// </summary>
        public override object Clone()
        {
            StorageDelayAction action = new StorageDelayAction(GuidConverter, Id, Duration);
            action.SetNumber(Number);
            return action;
        }
    }



    /// <summary>
    /// Action without data: the binary record carries two zero parameters, and the XML carries only
    /// id and type.
    /// </summary>
    public class StorageDisableSoundAction : StorageAction
    {
        public StorageDisableSoundAction(IGuid guidConverter, Guid id) : base(guidConverter,id, ConfigStorage.ActionType.DisableSound) { }


        public override string GetDescription()
        {
            return "Выключить звук";
        }


        public override ushort[] GetParameters()
        {
            // new ushort[ParamsCount] is zero-filled, which keeps the record at the fixed 5 bytes.
            return new ushort[ParamsCount];
        }

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageDisableSoundAction action = new StorageDisableSoundAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    /// <summary>
    /// Same zero-parameter layout as the disable-sound action; only the type and text differ.
    /// </summary>
    public class StorageEnableSoundAction : StorageAction
    {
        public StorageEnableSoundAction(IGuid guidConverter, Guid id) : base(guidConverter,id, ConfigStorage.ActionType.EnableSound) { }


        public override string GetDescription()
        {
            return "Включить звук";
        }


        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageEnableSoundAction action = new StorageEnableSoundAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    public class StorageGotoAction : StorageAction
    {
        /// <summary>
        /// Held by reference, so the target's current Number is read at output time; renumbering
        /// the actions changes the written jump target without touching this goto.
        /// </summary>
        public StorageAction TargetAction { get; protected set; }
        /// <summary>
        /// A value of 0 is left out of the description and the XML, while the binary record writes
        /// it as it is.
        /// </summary>
        public int Repeats { get; protected set; }
        /// <summary>
        /// Set only through SetTargetActionNumber; the output methods in this class read
        /// TargetAction instead.
        /// </summary>
        public int? TargetActionNumber { get; protected set; }



        public StorageGotoAction(IGuid converter, Guid id, StorageAction targetAction, int repeats) : base(converter,id, ConfigStorage.ActionType.Goto)
        {
            TargetAction = targetAction;
            Repeats = repeats;
        }



        public void SetTargetActionNumber(int targetActionNumber) { TargetActionNumber = targetActionNumber; }
        public void SetTargetAction(StorageAction targetAction) { TargetAction = targetAction; }
        public void SetRepeats(int repeats) { Repeats = repeats; }


        /// <summary>
        /// Throws while TargetAction is unset, as GetParameters and GetX do. The text names the
        /// target by its Number, and for a nonzero Repeats appends the count in parentheses, e.g.
        /// target 3 with 2 repeats.
        /// </summary>
        public override string GetDescription()
        {
            if (TargetAction == null) throw new NotImplementedException();
            string result = string.Format("Переход на команду {0}", TargetAction.Number);
            if (Repeats != 0) result += string.Format(" ({0} раз)", Repeats);
            return result;
        }


        /// <summary>
        /// The record parameters are the target's Number and the repeat count, each cut to 16 bits.
        /// </summary>
        public override ushort[] GetParameters()
        {
            if (TargetAction == null) throw new NotImplementedException();

            ushort number = (ushort) TargetAction.Number;
            ushort repeats = (ushort) Repeats;

            return new ushort[] {number, repeats };
        }

        /// <summary>
        /// Links the target by its id rather than by its number, with attribute names taken from
        /// the XmlTokens settings, so the XML link survives renumbering.
        /// </summary>
        public override XElement GetX()
        {
            if (TargetAction == null) throw new NotImplementedException();
            Guid targetActionId = TargetAction.Id;

            XElement element = new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value),
                new XAttribute(Properties.XmlTokens.Default.TargetActionId, GuidConverter.ToString(targetActionId))
                );

            if (Repeats != 0) element.Add(new XAttribute(Properties.XmlTokens.Default.Repeats, Repeats));

            return element;
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }
    }



    /// <summary>
    /// Hides the image; the record has two zero parameters, like the sound actions.
    /// </summary>
    public class StorageHideImageAction : StorageAction
    {
        public StorageHideImageAction(IGuid guidConverter, Guid id) : base(guidConverter, id, ConfigStorage.ActionType.HideImage) { }



        public override string GetDescription()
        {
            return string.Format("Скрыть изображение");
        }


        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageHideImageAction action = new StorageHideImageAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    /// <summary>
    /// This and the three rotate actions below share the zero-parameter layout; only the type and
    /// text differ.
    /// </summary>
    public class StorageRotateImageDownAction : StorageAction
    {
        public StorageRotateImageDownAction(IGuid guidConverter, Guid id) : base(guidConverter,id, ConfigStorage.ActionType.RotateImageDown) { }


        public override string GetDescription()
        {
            return "Сдвинуть изображение вниз";
        }

        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }
        

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageRotateImageDownAction action = new StorageRotateImageDownAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    public class StorageRotateImageLeftAction : StorageAction
    {
        public StorageRotateImageLeftAction(IGuid guidConverter, Guid id) : base(guidConverter, id, ConfigStorage.ActionType.RotateImageLeft) { }


        public override string GetDescription()
        {
            return "Сдвинуть изображение влево";
        }

        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageRotateImageLeftAction action = new StorageRotateImageLeftAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    public class StorageRotateImageRightAction : StorageAction
    {
        public StorageRotateImageRightAction(IGuid guidConverter, Guid id) : base(guidConverter,id, ConfigStorage.ActionType.RotateImageRight) { }


        public override string GetDescription()
        {
            return "Сдвинуть изображение вправо";
        }

        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }    

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageRotateImageRightAction action = new StorageRotateImageRightAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    public class StorageRotateImageUpAction : StorageAction
    {
        public StorageRotateImageUpAction(IGuid guidConverter, Guid id) : base(guidConverter,id, ConfigStorage.ActionType.RotateImageUp) { }


        public override string GetDescription()
        {
            return string.Format("Сдвинуть изображение вверх");
        }

        public override ushort[] GetParameters()
        {
            return new ushort[ParamsCount];
        }
        

        public override XElement GetX()
        {
            return new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
                );
        }

        public override object Clone()
        {
            StorageRotateImageUpAction action = new StorageRotateImageUpAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }



    public class StorageShowImageAction : StorageAction
    {
        /// <summary>
        /// Set by SetImageNumber, or copied by SetImage at that moment; the output methods read
        /// Image.Number directly, so this copy can fall behind if the image is renumbered.
        /// </summary>
        public int? ImageNumber { get; protected set; }
        public StorageImage Image { get; protected set; }
        public StorageImageMask Mask { get; protected set; }



        /// <summary>
        /// Creates an action with a fresh Guid, no image and the default StorageImageMask value;
        /// SetImage must run before any output method, since each of them throws while Image is
        /// null.
        /// </summary>
        public StorageShowImageAction(IGuid guidConverter) : base(guidConverter, Guid.NewGuid(), ConfigStorage.ActionType.ShowImage) { }
        public StorageShowImageAction(IGuid guidConverter, Guid id, StorageImage image, StorageImageMask imageMask) : base(guidConverter, id, ConfigStorage.ActionType.ShowImage)
        {
            Image = image;
            Mask = imageMask;
        }


        public void SetImageNumber(int imageNumber) { ImageNumber = imageNumber; }
        /// <summary>
        /// Dereferences the image, so passing null throws before anything is stored.
        /// </summary>
        public void SetImage(StorageImage image) { Image = image; ImageNumber = Image.Number; }
        public void SetMask(StorageImageMask mask) { Mask = mask; }


        public override string GetDescription()
        {
            if (Image == null) throw new NotImplementedException();

            // The mask title comes from ImageMaskTitles, so the text shows the image number and
            // which rows are shown.
            string description = string.Format("Показать изображение {0} ({1})", Image.Number, ImageMaskTitles.Where(x => x.Key == Mask).Single().Value);
            return description;
        }


        /// <summary>
        /// Image numbers must be at least 1; 0 or a negative number throws. The record holds the
        /// image number and the numeric mask value, both cut to 16 bits.
        /// </summary>
        public override ushort[] GetParameters()
        {
            if (Image == null) throw new NotImplementedException();
            if (Image.Number <= 0) throw new NotImplementedException();

            ushort imageNumber = (ushort)Image.Number;
            ushort imageMask = (ushort) Mask;

            return new [] {imageNumber, imageMask };
        }

        /// <summary>
        /// Links the image by its id, not by its number.
        /// </summary>
        public override XElement GetX()
        {
            if (Image == null) throw new NotImplementedException();

            XElement element = new XElement("action",
                new XAttribute("id", GuidConverter.ToString(Id)),
                new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value),
                new XAttribute("image-id", GuidConverter.ToString( Image.Id))
                );

            // The mask is written only when it is not Full, and then as its numeric value; an
            // element without image-mask stands for Full.
            if (Mask != StorageImageMask.Full) element.Add(new XAttribute("image-mask", (ushort)Mask));
            return element;
        }

        public override object Clone()
        {
            throw new NotImplementedException();
        }
    }
}
