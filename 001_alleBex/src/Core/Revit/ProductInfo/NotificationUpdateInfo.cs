using System.IO;
using System.Reflection;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Describes the check for new notifications, run from the notification settings.
    /// </summary>
    internal sealed class NotificationUpdateInfo : ICommandInfo
    {
        public string Title => Strings.UpdateNotificationsTitle;

        public Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), ManifestResourceNames.NotificationsCommandIcon);

        public string HelpLink => Strings.NotificationsHelpUrl;
    }
}
