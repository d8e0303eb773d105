/*
 * Converts Guid values to and from text, writing the 32-digit "N" form without hyphens and parsing
 * through the Guid constructor.
 */
using System;

namespace InfoLib.ConfigStorage
{
    public class MyGuidConverter : IGuid
    {
        public MyGuidConverter() : base()
        {
        }

        public Guid ToGuid(string text)
        {
            return new Guid(text);
        }

        public string ToString(Guid binary)
        {
            return binary.ToString("N");
        }
    }
}
