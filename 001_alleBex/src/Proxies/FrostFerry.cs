/*
 * Both methods return the Mass unit category constant.
 */
namespace alleBex
{
    internal static class FrostFerry
    {
        internal static UnitCategory GetValue() => UnitCategory.Mass;

        internal static UnitCategory Invoke() => UnitCategory.Mass;
    }
}
