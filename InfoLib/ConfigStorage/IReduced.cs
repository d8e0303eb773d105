/*
 * Contract for objects that can produce a reduced value of type T.
 */
namespace InfoLib.ConfigStorage
{
	public interface IReduced<T>
	{
        T Reduce();
	}
}
