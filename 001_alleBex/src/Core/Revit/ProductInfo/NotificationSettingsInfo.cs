using System.IO;
using System.Reflection;

namespace alleBex.Core.Revit.ProductInfo
{
    /// <summary>
    /// Describes the notification settings: the title, icon and help of the notifications command.
    /// </summary>
    internal sealed class NotificationSettingsInfo : ICommandInfo
    {
        public string Title => Strings.NotificationsDisplayName;

        public Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), ManifestResourceNames.NotificationsCommandIcon);

        public string HelpLink => Strings.NotificationsHelpUrl;
    }
}
