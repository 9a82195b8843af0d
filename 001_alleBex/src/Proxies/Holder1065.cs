/*
 * GetValue and Invoke both return the Angle member of UnitCategory.
 */
namespace alleBex
{
    internal static class Holder1065
    {
        internal static UnitCategory GetValue() => UnitCategory.Angle;

        internal static UnitCategory Invoke() => UnitCategory.Angle;
    }
}
