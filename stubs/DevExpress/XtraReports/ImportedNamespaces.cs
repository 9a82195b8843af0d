// A stand-in for DevExpress, written from this project's calls; DevExpress itself is not served.
namespace DevExpress.XtraReports
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}

namespace DevExpress.XtraReports.Parameters
{
    /// <summary>The project's files import this namespace but name none of its types.</summary>
    internal static class ImportedNamespace
    {
    }
}
