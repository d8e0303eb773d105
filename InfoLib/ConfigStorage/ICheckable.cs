/*
 * Contract for checking an object against an argument and returning a storage status.
 */
namespace InfoLib.ConfigStorage
{
	public interface ICheckable<T>
	{
		StorageStatus Check(object arg);
	}
}
