/*
 * Contract for objects that write themselves to bytes and report the byte count.
 */
namespace InfoLib.ConfigStorage
{
    public interface IBinary<T>
    {
        byte[] GetBinary();
        int GetBinarySize();
    }
}
