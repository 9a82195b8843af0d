/*
 * Runs a Revit external command that shows a modal form for the location breakdown. ExecuteCommand
 * gets the form, labels it with the command name, and sets it up against this command. It then
 * opens the form for ColorizerSettingsKey.Owner and clears the AnnotationBuilderBase cache. The
 * Result it returns is an integer read from resource data.
 */
using System.IO;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex;
using alleBex.Core.Revit.LocationArea;
using alleBex.Core.Revit.LocationArea.Forms;

namespace alleBex
{
    [TransactionAttribute(TransactionMode.Manual)]
    [RegenerationAttribute(Autodesk.Revit.Attributes.RegenerationOption.Manual)]
    internal sealed class LocationBreakdownCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static backing field for HelpLinkUrl, so one value is shared by every instance; HelpUrl
        /// does not read it.
        /// </summary>
        private static string helpLinkUrl;

        public LocationBreakdownCommand()
        {
        }

        protected override string ButtonText => SingletonHolder94.Get();

        protected override string DisplayName => Lahar.Get(TemplateResolver.Get(), CommandName);

        internal static string HelpLinkUrl
        {
            get
            {
                return helpLinkUrl;
            }
            set
            {
                helpLinkUrl = value;
            }
        }

        public override string HelpUrl => Holder186.Get();

        public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(52413));


        protected override Result ExecuteCommand(
            ExternalCommandData commandData,
            ref string message,
            ElementSet elements)
        {
            // The form is fetched before the try so the finally block can reach it; if Get throws,
            // there is nothing to release.
            var form = KnollSlot.Get();
            try
            {
                StaticHolder502.Invoke(form, CommandName);
                ControlExtensions.InitializeForm(
                    form,
                    (ExternalCommandBase)this, ResourceData.ReadInt32(9360) != 0);
                var result = SingletonHolder0667.Invoke(form, ColorizerSettingsKey.Owner);
                // The cache is cleared only after the form call returns, so anything built while
                // the form was open is dropped.
                AnnotationBuilderBase.ClearCache();

                return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(9364);
            }
            finally
            {
                // The release call runs whether or not the steps above throw, and only when a form
                // was actually obtained.
                if (form != null)
                {
                    InstanceHolder0177.Invoke(form);
                }
            }
        }
    }
}
