/*
 * Contract for objects that supply a human-readable text description of themselves.
 */
namespace InfoLib.ConfigStorage
{
    public interface IDescription
    {
        string GetDescription();
    }
}
