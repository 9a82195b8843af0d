/*
 * Returns the OrderPickUngroupableNotice text from the renumber resources.
 */
using alleBex.Core.Revit.Renumber;

namespace alleBex
{
    internal static class SingletonHolder0304
    {
        internal static string Invoke() => RenumberResources.OrderPickUngroupableNotice;
    }
}
