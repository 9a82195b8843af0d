using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class InstanceHolder03710
    {
        /// <summary>
        /// Format string; placeholders must match the arguments supplied with it.
        /// </summary>
        internal static string Invoke() => RenumberResources.PartsWithoutRulesMessageFormat;
    }
}
