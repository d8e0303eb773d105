/*
 * Holds the serial settings for a Modbus slave: address, baud rate, parity and stop bits. They are
 * written as a 7-byte binary block or as a <connection> XML element. Parse reads the block back
 * and rejects invalid values by returning null.
 */
using InfoLib.ModBus;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageConnection : ICloneable, IBinary<StorageConnection>, IXml
    {
        #region ICloneable
        object ICloneable.Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion

        #region IBinary

        /// <summary>
        /// The layout is an address byte, the baud rate as a 4-byte UInt32 in machine byte order, a
        /// parity byte and a stop-bits byte. For example, address 1, 9600 baud, Parity.None and
        /// StopBits.One give 01 80 25 00 00 00 01.
        /// </summary>
        byte[] IBinary<StorageConnection>.GetBinary()
        {
            var r = new List<byte>();
            var ra = new byte[] { (byte)this.SlaveAddress };
            var rb = BitConverter.GetBytes((UInt32)this.Baudrate);
            var rp = new byte[] { (byte)this.Parity };
            var rs = new byte[] { (byte)this.StopBits };

            r.AddRange(ra);
            r.AddRange(rb);
            r.AddRange(rp);
            r.AddRange(rs);

            return r.ToArray();
        }

        int IBinary<StorageConnection>.GetBinarySize()
        {
            return StorageConnection.Size;
        }

        #endregion

        #region IXml

        /// <summary>
        /// Parity and stop bits are written as lower-cased enum names, such as "none" and "one".
        /// </summary>
        XElement IXml.GetX()
        {
            return new XElement("connection",
                new XAttribute("address", this.SlaveAddress),
                new XAttribute("baudrate", this.Baudrate),
                new XAttribute("parity", this.Parity.ToString().ToLower()),
                new XAttribute("stopbits", this.StopBits.ToString().ToLower()));
        }

        #endregion

        #region Properties

        /// <summary>
        /// Equals 1 + 4 + 1 + 1, matching the GetBinary layout; Parse uses it as its minimum input
        /// length.
        /// </summary>
        public static readonly int Size = 7;

        public int SlaveAddress
        {
            get;
            set;
        }

        public int Baudrate
        {
            get;
            set;
        }

        public Parity Parity
        {
            get;
            set;

        }

        public StopBits StopBits
        {
            get;
            set;
        }


        #endregion

        #region Constructors

        public StorageConnection(int slaveAddress, int baudrate, Parity parity, StopBits stopBits)
        {
            this.SlaveAddress = slaveAddress;
            this.Baudrate = baudrate;
            this.Parity = parity;
            this.StopBits = stopBits;
        }

        #endregion
    
        /// <summary>
        /// Throws on fewer than Size bytes and ignores bytes past the seventh. Returns null when
        /// the address lies outside ModBus.MinSlaveAddress..MaxSlaveAddress, or when the parity or
        /// stop-bits byte is not a defined enum value. The baud rate is read as an Int32 from bytes
        /// 1–4, the same bits GetBinary wrote as a UInt32.
        /// </summary>
        public static StorageConnection Parse(IEnumerable<byte> binary)
        {
            if (binary.Count() < StorageConnection.Size)
            {
                throw new ArgumentOutOfRangeException();
            }

            var arr = binary.ToArray();

            //Slave address
            var ra = binary.First();
            if (ra < ModBus.ModBus.MinSlaveAddress || ra > ModBus.ModBus.MaxSlaveAddress)
            {
                return null;
            }

            //Baudrate
            var rb = BitConverter.ToInt32(arr, 1);

            //Parity
            var rp = binary.Skip(5).First();  
            if (!Enum.IsDefined(typeof(Parity), (int)rp))
            {
                return null;
            }
            var p = (Parity)rp;

            //Stopbits
            var rs = binary.Skip(6).First();
            if (!Enum.IsDefined(typeof(StopBits), (int)rs))
            {
                return null;
            }
            var s = (StopBits)rs;

            return new StorageConnection(ra, rb, p, s);
        }
    }
}
