/*
 * Returns the SaveAsDefaultNoticeCaption string from UIResources.
 */
using alleBex.Core.Revit.UI;

namespace alleBex
{
    internal static class NoticeCaption
    {
        internal static string Call() => UIResources.SaveAsDefaultNoticeCaption;
    }
}
