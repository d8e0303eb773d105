/*
 * Declares an empty generic class with no members or behaviour.
 */
using System.Linq;

namespace InfoLib.ConfigStorage
{
    class Enumerable<T>
    {
    }
}
