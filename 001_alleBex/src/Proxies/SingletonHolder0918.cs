/*
 * Removes a package from a binding list and returns false if the package was not present.
 */
using System.ComponentModel;

namespace alleBex
{
    internal static class SingletonHolder0918
    {
        internal static bool Invoke(BindingList<SheetInfo> packages, SheetInfo package) => packages.Remove(package);
    }
}
