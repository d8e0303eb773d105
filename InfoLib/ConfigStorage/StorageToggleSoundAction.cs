/*
 * Models the sound-toggle action: a fixed description, zero-filled parameters, XML carrying only
 * its id and type token, and clones that copy the id and number.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using InfoLib.Extensions;

namespace InfoLib.ConfigStorage
{
    public class StorageToggleSoundAction : StorageAction
    {
        public StorageToggleSoundAction(IGuid guidConverter, Guid id)
            : base(guidConverter, id, ActionType.ToggleSound)
        {
        }

        public override string GetDescription()
        {
            return "Переключить звук";
        }

        public override ushort[] GetParameters()
        {
            // The length comes from ParamsCount, and no slot is assigned, so every value stays
            // zero.
            return new ushort[ParamsCount];
        }

        public override XElement GetX()
        {
            return new XElement(
        		"action",
				new XAttribute("id", GuidConverter.ToString(Id)),
				new XAttribute("type", StorageParser.ActionTypeTokens.Single(x => x.Key == ActionType).Value)
        	);
        }

        public override object Clone()
        {
            StorageToggleSoundAction action = new StorageToggleSoundAction(GuidConverter, Id);
            action.SetNumber(Number);
            return action;
        }
    }
}
