/*
 * Ribbon command that resets clash highlight colors in the active view and then reports success;
 * its label, name, help link and icon come from resource and holder lookups.
 */
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class HangerSettingsCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static and shared by all instances, and read or written only through HelpLinkUrl.
        /// </summary>
        static string helpLinkUrl;

        public HangerSettingsCommand()
        {
        }

        protected override bool CommitsTransaction
        {
            get { return ResourceData.ReadInt32(39244) != 0; }
        }

        protected override string ButtonText
        {
            get { return Host041.Get(); }
        }

        protected override string DisplayName
        {
            get { return GridCell2.Get(); }
        }

        internal static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string HelpUrl
        {
            get { return SingletonHolder10113.Get(); }
        }

        public override System.IO.Stream IconResource
        {
            get { return ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(180878)); }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The second argument is a flag read from stored data, where any nonzero value means
            // true; the reset acts on the active view of the active document and ignores any
            // selection.
            ClashHighlighter.ResetClashColors(commandData.Application.ActiveUIDocument.Document.ActiveView, ResourceData.ReadInt32(39248) != 0);

            return Result.Succeeded;
        }
    }
}
