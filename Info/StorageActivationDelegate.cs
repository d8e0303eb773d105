using InfoLib.ConfigStorage;

namespace Info
{
	/// <summary>
	/// Builds the activation from the indexes of the activation mode and scenario combo boxes.
	/// </summary>
	public delegate StorageActivation StorageActivationDelegate(int modeIndex, int scenarioIndex);
}
