/*
 * Both methods return Element.GetChangeTypeAny and differ only in name.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder18
    {
        internal static ChangeType Get() => Element.GetChangeTypeAny();

        internal static ChangeType Invoke() => Element.GetChangeTypeAny();
    }
}
