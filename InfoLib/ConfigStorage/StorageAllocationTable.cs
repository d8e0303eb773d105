/*
 * Keeps an ordered list of allocation entries and writes them back to back, eight bytes each, with
 * each uint's bytes reversed from BitConverter's order. The constructor can pre-fill count entries
 * whose address and size are zero; Add appends to the end, and Get reads by position.
 */
using InfoLib.ConfigStorage;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace InfoLib.ConfigStorage
{
    public class StorageAllocationTable : IBinary<StorageAllocationTable>
	{
        private List<StorageAllocationItem> Items;
        public int Length { get => Items.Count;}

        public StorageAllocationTable(int count = 0)
        {
            Items = new List<StorageAllocationItem>();
            Items.AddRange(Enumerable.Range(0, count).Select(x => new StorageAllocationItem()));
        }
        public void Add(uint address, uint size)
        {
            Items.Add(new StorageAllocationItem() { ItemAddress = address, ItemSize = size });
        }
        public StorageAllocationItem Get(int index)
        {
            // Past the end this returns null rather than throwing; a negative index returns the
            // first entry, because Skip treats it as zero.
            return Items.Skip(index).FirstOrDefault();
        }

        byte[] IBinary<StorageAllocationTable>.GetBinary()
        {
            var result = new List<byte>();
            foreach (var item in Items)
            {
                var itemAddress = BitConverter.GetBytes(item.ItemAddress);
                var itemSize = BitConverter.GetBytes(item.ItemSize);
                // On a little-endian machine the reversal gives big-endian output, e.g. address 1
                // is written as 00 00 00 01.
                Array.Reverse(itemAddress);
                Array.Reverse(itemSize);
                result.AddRange(itemAddress);
                result.AddRange(itemSize);
            }
            return result.ToArray();
        }

        int IBinary<StorageAllocationTable>.GetBinarySize()
        {
            // Agrees with GetBinary's eight bytes per entry, e.g. 3 entries give 24 bytes.
            return Items.Count * StorageAllocationItem.Size;
        }
    }
}
