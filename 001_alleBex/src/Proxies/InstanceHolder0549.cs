using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0549
    {
        /// <summary>
        /// Invoke, Call and Create all read the same static folder path.
        /// </summary>
        internal static string Invoke() => ApplicationBase.UserDataFolder;

        internal static string Call() => ApplicationBase.UserDataFolder;

        internal static string Create() => ApplicationBase.UserDataFolder;
    }
}
