using Autodesk.Revit.ApplicationServices;

namespace alleBex
{
    internal static class InstanceHolder0987
    {
        internal static LanguageType Call(Application application) => application.Language;

        internal static LanguageType ec2d74bf3d0b90b77cdf0b75d79b761a960(Application application) => application.Language;
    }
}
