/*
 * Runs a Revit command that lets the user edit the annotation specifications held by
 * AnnotationRibbon.Instance. The dialog is given the CreateCopy result for each specification, not
 * the model's own objects. The model changes only when the dialog closes with OK and
 * SaveConfiguration is set; then UpdateSpecifications, SaveUserTags and RefreshButtonItems run in
 * that order.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Mechanical.Revit.Annotation;
using alleBex.Mechanical.Revit.Annotation.Forms;

namespace alleBex
{
    /// <summary>
    /// In manual transaction mode Revit opens no transaction for this command, so any model change
    /// must start its own.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ApplyAnnotationSettingsCommand :
        ExternalCommandBase
    {
        public ApplyAnnotationSettingsCommand()
        {
        }

        protected override string ButtonText
        {
            get { return FrostIsle.Invoke(); }
        }

        protected override string DisplayName
        {
            get { return StaticHolder31.Invoke(); }
        }

        public override string HelpUrl
        {
            get { return StringResource.ReadString(293509); }
        }

        public override Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(
                    Assembly.GetExecutingAssembly(),
                    StringResource.ReadString(293622));
            }
        }

        /// <summary>
        /// True when the integer stored under this resource key is non-zero.
        /// </summary>
        protected override bool UsesTransactionGroup { get { return ResourceData.ReadInt32(63168) != 0; } }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            AnnotationRibbon model = AnnotationRibbon.Instance;

            // ToArray builds the copies once, before the dialog is created, so the dialog holds a
            // fixed array rather than a lazy query over the model.
            UserAnnotationConfigurationDialog dialog = new UserAnnotationConfigurationDialog(model.GetUserSpecifications().Select(s => ReflectionExtensions.CreateCopy<UserAnnotationSpecification>(s)).ToArray());

            try
            {
                ControlExtensions.InitializeForm(dialog, this, ResourceData.ReadInt32(63172) != 0);
                // Cancel or close skips all saving and still reaches the Succeeded return below.
                if (dialog.ShowDialog(ColorizerSettingsKey.OwnerWindow) == System.Windows.Forms.DialogResult.OK)
                {
                    // save configuration
                    if (dialog.SaveConfiguration)
                    {
                        model.UpdateSpecifications(dialog.SpecificationConfigurationFilePath);
                        // save configuration
                        model.SaveUserTags();
                        model.RefreshButtonItems();
                    }
                }
                return Result.Succeeded;
            }
            finally
            {

                // This runs on every exit, including when InitializeForm or ShowDialog throws, so
                // the form is always disposed.
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }
        }
    }
}
