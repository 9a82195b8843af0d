/*
 * Reads the static ApplicationBase.UserDataFolder string anew on each call and returns it.
 */
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class HolderAV
    {
        internal static string Get() => ApplicationBase.UserDataFolder;
    }
}
