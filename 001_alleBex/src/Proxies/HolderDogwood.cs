/*
 * Hands a target object and an XmlElement array to LibraryDataFactory.ApplyElements.
 */
using System.Xml;

namespace alleBex
{
    internal static class HolderDogwood
    {
        internal static void Invoke(object target, XmlElement[] elements) => LibraryDataFactory.ApplyElements(target, elements);
    }
}
