/*
 * Returns UnitCategory.ConduitSize, and GetValue and Invoke give the same value.
 */
namespace alleBex
{
    internal static class SingletonHolder0173
    {
        internal static UnitCategory GetValue() => UnitCategory.ConduitSize;

        internal static UnitCategory Invoke() => UnitCategory.ConduitSize;
    }
}
