using System.IO;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Resources
{
    /// <summary>
    /// The add-in's logo, as the dialogs take their icon.
    /// </summary>
    internal static class alleBexLogo
    {
        /// <summary>
        /// The logo (the product icon) written to a new stream, positioned at its start.
        /// </summary>
        internal static Stream ToMemoryStream()
        {
            MemoryStream stream = new MemoryStream();
            ApplicationBase.ProductIcon.Save(stream);
            stream.Position = 0;
            return stream;
        }
    }
}
