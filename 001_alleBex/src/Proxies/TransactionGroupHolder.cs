using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Holds no group: its readers use it as the "none" value (a fallback or a null check).
    /// </summary>
    internal static class TransactionGroupHolder
    {
        internal static readonly TransactionGroup Group;
    }
}
