/*
 * Activation of the External kind whose scenario number is always zero.
 */
namespace InfoLib.ConfigStorage
{
    public class StorageExternalActivation : StorageActivation
	{

		public StorageExternalActivation() : base(StorageActivationType.External, 0)
		{
		}
	}
}
