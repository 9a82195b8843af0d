// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.XtraBars.Docking2010.Customization
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}
