/*
 * Contract for converting between Guid values and text; StorageParser uses it for every id.
 */
using System;

namespace InfoLib.ConfigStorage
{
    public interface IGuid
    {
        string ToString(Guid binary);
        Guid ToGuid(string text);
    }
}
