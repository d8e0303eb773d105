/*
 * Describes one allocation entry as an address and a size, each a 4-byte uint, and rebuilds an
 * entry from raw bytes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InfoLib.ConfigStorage
{
    public class StorageAllocationItem
    {
        public uint ItemAddress { get; set; }
        public uint ItemSize { get; set; }
        public static readonly int FieldCount = 2;
        public static readonly int FieldSize = 4;
        public static readonly int Size = FieldCount * FieldSize;

        /// <summary>
        /// Reads the address from bytes 0–3 and the size from bytes 4–7 in the machine's byte
        /// order; extra bytes are ignored, and fewer than 8 throw ArgumentOutOfRangeException.
        /// </summary>
        public static StorageAllocationItem Parse(IEnumerable<byte> binary)
        {
            if (binary.Count() < Size)
                throw new ArgumentOutOfRangeException();
            var array = binary.ToArray();
            return new StorageAllocationItem() { ItemAddress = BitConverter.ToUInt32(array, 0), ItemSize = BitConverter.ToUInt32(array, FieldSize)};
        }
    }
}
