/*
 * Returns the HangerClashNoticeFormat string from Properties.Resources as a plain string.
 */
namespace alleBex
{
    internal static class InstanceHolder07512
    {
        internal static string Invoke() => Properties.Resources.HangerClashNoticeFormat;
    }
}
