/*
 * Empties a bound list of sheet info, which raises a Reset list-changed notification.
 */
using System.ComponentModel;

namespace alleBex
{
    internal static class EagerIsle
    {
        internal static void Invoke(BindingList<SheetInfo> packages) => packages.Clear();
    }
}
