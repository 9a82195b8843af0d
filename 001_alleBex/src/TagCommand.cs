using System.IO;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    /// <summary>
    /// The command of the user tag buttons: it runs the tag of the button the user chose.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class TagCommand : ExternalCommandBase
    {
        protected override string ButtonText => Properties.Resources.TagCommandButtonText;

        public override string HelpUrl => string.Empty;

        /// <summary>
        /// The embedded tag icon the tag buttons fall back to.
        /// </summary>
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(292094));

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            return AnnotationRibbon.Instance == null ? Result.Failed : AnnotationRibbon.Instance.RunCurrentTag();
        }
    }
}
