/*
 * Runs a Revit command that shows the configuration form for AnnotationConfigurationData against
 * the active document. The form's result is stored but never read, so the command reports
 * Succeeded whether the user confirms or cancels.
 */
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;
using alleBex.Mechanical.Revit.Annotation.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ConfigureAnnotationCommand : ExternalCommandBase
    {
        public ConfigureAnnotationCommand()
        {
        }

        protected override string ButtonText
        {
            get { return HolderF.Invoke(); }
        }

        protected override string DisplayName
        {
            get { return ValeSlot.Invoke(); }
        }

        public override string HelpUrl
        {
            // The help link text is read from the string resource by its numeric key.
            get { return StringResource.ReadString(293351); }
        }

        public override Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(
                    Assembly.GetExecutingAssembly(),
                    StringResource.ReadString(293464));
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // This needs an open document, because ActiveUIDocument is null when none is open and
            // reading Document from it would then throw.
            DialogResult dialogResult = RevitConfigurationExtensions.ShowConfigurationForm<AnnotationConfigurationData>(commandData.Application.ActiveUIDocument.Document);

            return Result.Succeeded;
        }
    }
}
