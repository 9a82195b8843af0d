/*
 * Returns the project resource string used as the notice caption.
 */
namespace alleBex
{
    internal static class SingletonHolder1044
    {
        internal static string Get() => Properties.Resources.NoticeCaption;
    }
}
