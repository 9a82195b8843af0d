/*
 * Reads the templateId field from a Responses.Notification object.
 */
using alleBex.Core.Revit.LorbenixApi;

namespace alleBex
{
    internal static class NotificationFields
    {
        internal static string Read(Responses.Notification notification) => notification.templateId;
    }
}
