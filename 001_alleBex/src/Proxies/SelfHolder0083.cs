/*
 * Creates a new LogoGraphic instance on each call.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class SelfHolder0083
    {
        internal static LogoGraphic Call() => new LogoGraphic();
    }
}
