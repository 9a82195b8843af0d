using System.IO;
using System.Reflection;
using alleBex.Core.Revit.ProductInfo;

namespace alleBex.ProductInfo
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
