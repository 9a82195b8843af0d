using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SingletonHolder056
    {
        internal static string eca1be15dda8420c2373091f2099d2567d0() => UIResources.DataTableDisplayColumnSuffix;
    }
}
