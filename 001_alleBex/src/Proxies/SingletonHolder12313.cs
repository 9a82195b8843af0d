using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder12313
    {
        internal static bool Invoke(Element element) => element.IsValidObject;

        internal static bool Call(Element element) => element.IsValidObject;

        internal static bool eca1be15dda8420c2373091f2099d2567d0(Element element) => element.IsValidObject;

        internal static bool Get(Element element) => element.IsValidObject;

        internal static bool IsValid(Element element) => element.IsValidObject;
    }
}
