using alleBex.Core.Revit.Spooling.Forms;

namespace alleBex
{
    internal static class InstanceHolder0357
    {
        /// <summary>
        /// Cast throws InvalidCastException for other types and NullReferenceException for null.
        /// </summary>
        internal static string Invoke(object spoolData) => ((SpoolManagerDataBase)spoolData).SpoolName;
    }
}
