using System.Collections.Generic;
using System.IO.Ports;
using InfoLib.ConfigStorage;

namespace Info
{
	/// <summary>
	/// Titles shown in the interface. Each dictionary lists its keys in the order of the list it
	/// titles (StorageActivation.ActivationTypes, ModBus.ModBusBaudrates, ModBusParities,
	/// ModBusStopBits), since the handlers map combo box indexes back to keys by position.
	/// </summary>
	public static class UserInterfaceTokens
	{
		public static readonly Dictionary<StorageActivationType, string> ActivationTypesTitles = new Dictionary<StorageActivationType, string>
		{
			{StorageActivationType.Power, "При включении питания" },
			{StorageActivationType.External, "По внешнему сигналу" }
		};

		public static readonly Dictionary<int, string> BaudrateTitles = new Dictionary<int, string>
		{
			{9600, "9600" },
			{19200, "19200" },
			{38400, "38400" },
			{57600, "57600" },
			{115200, "115200" },
			{230400, "230400" },
			{460800, "460800" },
			{921600, "921600" }
		};

		public static readonly Dictionary<Parity, string> ParityTitles = new Dictionary<Parity, string>
		{
			{Parity.None, "Нет" },
			{Parity.Even, "Чётность" },
			{Parity.Odd, "Нечётность" }
		};

		public static readonly Dictionary<StopBits, string> StopBitsTitles = new Dictionary<StopBits, string>
		{
			{StopBits.One, "1" },
			{StopBits.Two, "2" }
		};
	}
}
