/*
 * Eight-byte header made of a marker fixed at 7 and a content size set later. Each is written as a
 * uint with BitConverter's bytes reversed, which is big-endian on little-endian machines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace InfoLib.ConfigStorage
{
    public class StoragePreamble : IBinary<StoragePreamble>
	{
		public static readonly int FieldCount = 2;
		public static readonly int FieldSize = 4;
		public static readonly int Size = FieldCount * FieldSize;

		public uint Marker { get; private set; }
		public uint ContentSize { get; private set; }

		public StoragePreamble()
		{
			Marker = 7;
		}
		public void SetContentSize(uint contentSize)
		{
			ContentSize = contentSize;
		}

		byte[] IBinary<StoragePreamble>.GetBinary()
		{
			var result = new List<byte>();
			var marker = BitConverter.GetBytes(Marker);
			var contentSize = BitConverter.GetBytes(ContentSize);
			// Marker 7 is written as 00 00 00 07, and content size 256 as 00 00 01 00.
			result.AddRange(marker.Reverse());
			result.AddRange(contentSize.Reverse());
			return result.ToArray();
		}

		int IBinary<StoragePreamble>.GetBinarySize()
		{
			return Size;
		}
	}
}
