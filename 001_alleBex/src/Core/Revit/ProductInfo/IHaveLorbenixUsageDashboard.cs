using System.IO;
using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Describes the cloud project dashboard: its title, help and icon (the product's icon).
    /// </summary>
    internal sealed class IHaveLorbenixUsageDashboard
    {
        public string Title => Strings.DashboardTitle;

        public string HelpLink => Strings.DashboardHelpUrl;

        /// <summary>
        /// The caller disposes the stream; null when the product names no icon.
        /// </summary>
        public Stream IconResource() => ApplicationBase.IconStream;
    }

    /// <summary>
    /// Describes the materials sync of the cloud project dashboard.
    /// </summary>
    internal sealed class IHaveLorbenixMaterials
    {
        public string Title => Strings.MaterialsSyncTitle;
    }
}
