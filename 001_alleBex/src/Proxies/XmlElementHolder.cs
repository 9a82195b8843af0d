using System.Xml;

namespace alleBex
{
    /// <summary>
    /// Holds no elements: applying it leaves the configuration as it is.
    /// </summary>
    internal static class XmlElementHolder
    {
        internal static readonly XmlElement[] XmlElements;
    }
}
