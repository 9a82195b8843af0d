/*
 * Passes any object to LibraryDataFactory.GetElements and returns the XmlElement array it
 * produces.
 */
using System.Xml;

namespace alleBex
{
    internal static class HolderDeltaFour
    {
        internal static XmlElement[] Invoke(object value) => LibraryDataFactory.GetElements(value);
    }
}
