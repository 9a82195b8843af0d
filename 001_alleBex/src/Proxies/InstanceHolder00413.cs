/*
 * Creates a fresh RenumberConfiguration on every call and returns it as an ICommandInfo.
 */
using alleBex.Core.Revit.Renumber.Forms;

namespace alleBex
{
    internal static class InstanceHolder00413
    {
        internal static ICommandInfo GetInstance() => new RenumberConfiguration();
    }
}
