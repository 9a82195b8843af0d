using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0416
    {
        /// <summary>
        /// This is a static member, shared by the whole application, and the last write wins.
        /// </summary>
        internal static void Invoke(string value) => ApplicationBase.Value243825 = value;
    }
}
