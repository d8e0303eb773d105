/*
 * Computes the standard reflected CRC-32 of a byte array, rebuilding its 256-entry lookup table on
 * each call.
 */
namespace InfoLib.ConfigStorage
{
	public class CRC32
	{
		public static readonly int Size = 4;

		public static uint Calculate(byte[] data)
		{
			uint[] crctable = new uint[256];
			for (uint i = 0; i < crctable.Length; i++)
			{
				uint c = i;
				for (uint j = 0; j < 8; j++)
				{
					if ((c & 0x1) != 0)
					{
						c >>= 1;
						c ^= 0xEDB88320;
					}
					else
					{
						c >>= 1;
					}
				}
				crctable[i] = c;
			}
			uint result = 0xFFFFFFFF;
			for (uint i = 0; i < data.Length; i++)
			{
				result = crctable[(result ^ data[i]) & 0xFF] ^ (result >> 8);
			}
			// Empty input yields 0, since the 0xFFFFFFFF preset and the final XOR cancel.
			return result ^ 0xFFFFFFFF;
		}
	}
}
