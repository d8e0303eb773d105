/*
 * Activation of the Power kind for a given scenario number, zero by default.
 */
namespace InfoLib.ConfigStorage
{
    public class StoragePowerActivation : StorageActivation
	{
        public StoragePowerActivation(int scenarioNumber = 0) : base(StorageActivationType.Power, scenarioNumber)
        {
            
        }
    }
}
