/*
 * Returns the LockingSleevesInfo string from the project resources.
 */
namespace alleBex
{
    internal static class Holder0717
    {
        internal static string Invoke() => Properties.Resources.LockingSleevesInfo;
    }
}
