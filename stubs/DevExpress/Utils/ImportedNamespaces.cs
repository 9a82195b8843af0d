// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.Utils.Win
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.Utils.Extensions
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.Utils.DragDrop
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.Utils.ToolTipControl
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>
    /// Files import this namespace; GraphicsCache, which it stands for, is declared in
    /// DevExpress.Utils, where the project's proxies look for it.
    /// </summary>
    internal static class ImportedNamespace
    {
    }
}
