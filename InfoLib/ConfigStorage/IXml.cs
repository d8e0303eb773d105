/*
 * Contract for objects that can render themselves as a LINQ to XML element.
 */
using System.Xml.Linq;

namespace InfoLib.ConfigStorage
{
    public interface IXml
    {
        XElement GetX();
    }
}
