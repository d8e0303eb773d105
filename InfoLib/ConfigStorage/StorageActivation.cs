/*
 * Describes what starts a scenario: an activation type plus a scenario number. It is written as a
 * 3-byte binary block or as an <activation> XML element, and Parse reads the block back. Only the
 * Power and External types have XML tokens, which come from the XmlTokens resources.
 */
using InfoLib.ModBus;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using InfoLib.Properties;

namespace InfoLib.ConfigStorage
{
    public class StorageActivation : ICloneable, IXml, IBinary<StorageActivation>
    {
        #region ICloneable
        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region IXml

        XElement IXml.GetX()
        {
            // Throws when nothing was set, that is, Type is Unknown and ScenarioNumber is 0.
            // Single below also throws InvalidOperationException for any Type missing from
            // ActivationTypesXML.
            if (this.Type == StorageActivationType.Unknown && this.ScenarioNumber == 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            return new XElement("activation",
                new XAttribute("type", ActivationTypesXML.Single(x => {
                    return x.Key == this.Type;
                    }).Value),
                new XAttribute("scenario", this.ScenarioNumber)
                );
        }

        #endregion

        #region IBinary

        /// <summary>
        /// Byte 0 is the Type's numeric value, and bytes 1–2 hold the scenario number as a UInt16
        /// in the machine's byte order (little-endian on common hardware). For example, scenario 5
        /// gives 05 00 after the type byte. The casts keep only the low 8 and 16 bits.
        /// </summary>
        byte[] IBinary<StorageActivation>.GetBinary()
        {
            var r = new List<byte>();
            var rt = new byte[] { (byte)this.Type };
            var rs = BitConverter.GetBytes((UInt16)this.ScenarioNumber);

            r.AddRange(rt);
            r.AddRange(rs);

            return r.ToArray();
        }

        int IBinary<StorageActivation>.GetBinarySize()
        {
            return StorageActivation.Size;
        }

        #endregion


        #region Properties

        /// <summary>
        /// Must stay equal to the length GetBinary produces, because Parse uses it as its minimum
        /// input length.
        /// </summary>
        public static readonly int Size = 3;

        public static readonly List<StorageActivationType> ActivationTypes = new List<StorageActivationType>()
        {
            StorageActivationType.Power,
            StorageActivationType.External
        };

        public static readonly Dictionary<StorageActivationType, string> ActivationTypesXML = new Dictionary<StorageActivationType, string>()
        {
            {StorageActivationType.Power, XmlTokens.Default.ActivationTypePower},
            {StorageActivationType.External, XmlTokens.Default.ActivationTypeExternal}
        };

        public StorageActivationType Type
        {
            get;
            private set;
        }

        public int ScenarioNumber
        {
            get;
            set;
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves Type at the enum's zero value and ScenarioNumber at 0.
        /// </summary>
        public StorageActivation()
        {

        }

        public StorageActivation(StorageActivationType type, int scenarioNumber = 0)
        {
            this.Type = type;
            this.ScenarioNumber = scenarioNumber;
        }
        #endregion


        /// <summary>
        /// Throws on fewer than Size bytes and ignores any bytes after the third. Returns null, not
        /// an exception, when the first byte is not a defined StorageActivationType value.
        /// </summary>
        public static StorageActivation Parse(IEnumerable<byte> binary)
        {
            if (binary.Count() < StorageActivation.Size)
            {
                throw new ArgumentOutOfRangeException();
            }

            var arr = binary.ToArray();

            //Activation type
            var rt = (int)arr.First();
            if (!Enum.IsDefined(typeof(StorageActivationType), rt))
            {
                return null;
            }

            //Scenario number
            var rs = BitConverter.ToUInt16(arr, 1);

            return new StorageActivation((StorageActivationType)rt, rs);
        }
    }
}
