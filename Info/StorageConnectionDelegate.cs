using InfoLib.ConfigStorage;

namespace Info
{
	/// <summary>
	/// Builds the connection from the slave address and the indexes of the baud rate, parity and
	/// stop-bit combo boxes.
	/// </summary>
	public delegate StorageConnection StorageConnectionDelegate(int addressIndex, int baudrateIndex, int parityIndex, int stopBitsIndex);
}
