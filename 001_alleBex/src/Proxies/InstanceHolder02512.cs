using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class InstanceHolder02512
    {
        /// <summary>
        /// Whether the pattern is a drafting or a model pattern.
        /// </summary>
        internal static FillPatternTarget Invoke(FillPattern pattern) => pattern.Target;
    }
}
