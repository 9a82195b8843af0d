using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class InstanceHolder0413
    {
        /// <summary>
        /// Sets only whether the leftmost button springs; the rest of the action is left unchanged.
        /// </summary>
        internal static void Invoke(ConfigurationFormAction action, bool value) => action.SpringLeftmostButton = value;
    }
}
