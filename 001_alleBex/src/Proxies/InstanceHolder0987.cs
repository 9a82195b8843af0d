/*
 * Reads the Revit application's language setting; Call and GetLanguage return the same value.
 */
using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class InstanceHolder0987
    {
        internal static LanguageType Call(Application application) => application.Language;

        internal static LanguageType GetLanguage(Application application) => application.Language;
    }
}
