using alleBex.Core.Revit.Framework;

namespace alleBex
{
    internal static class InstanceHolder0216
    {
        /// <summary>
        /// Overwrites a static on ApplicationBase; every later reader sees this value.
        /// </summary>
        internal static void Invoke(string value) => ApplicationBase.Value246230 = value;
    }
}
