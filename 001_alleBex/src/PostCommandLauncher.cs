/*
 * An external command whose run only posts one postable command to the application taken from
 * commandData, then returns a result read from resource data. Its remaining members supply the
 * ribbon text, display name, help link, tooltip image and icon.
 */
using System;
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Exception = System.Exception;

namespace alleBex
{
    [RegenerationAttribute(RegenerationOption.Manual)]
    [TransactionAttribute(TransactionMode.Manual)]
    internal sealed class PostCommandLauncher : 
        ExternalCommandBase
    {
        protected override string ButtonText => 
            InstanceHolder1019.Invoke();

        protected override string DisplayName => 
            AmberForgeHolder.Invoke();

        protected override Stream ToolTipImageStream =>
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(116382));

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl => 
            UserDirectory.Invoke();

        public override Stream IconResource => 
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(116445));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Revit queues a posted command and starts it only after this external command has
            // returned.
            CommandPostHolder.Call(SingletonHolder114.Call(commandData),
                InstanceHolder12611.Invoke((PostableCommand)ResourceData.ReadInt32(24336)));
            return (Result)ResourceData.ReadInt32(24340);
        }
    }
}
