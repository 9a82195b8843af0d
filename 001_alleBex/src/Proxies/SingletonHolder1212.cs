/*
 * Returns the Number member of UnitCategory on every call.
 */
namespace alleBex
{
    internal static class SingletonHolder1212
    {
        internal static UnitCategory GetValue() => UnitCategory.Number;
    }
}
