using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Integration;
using alleBex.Core.Revit.Integration.DataProfiles;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {
        /// <summary>
        /// Matches field definitions whose name starts with the expected name.
        /// </summary>
        private sealed class FieldNameMatcher
        {
            /// <summary>
            /// Prefix to look for; a null value here is passed straight to StartsWithOrdinal.
            /// </summary>
            public string ExpectedName;

            /// <summary>
            /// Instance method so it can be passed as a predicate with ExpectedName already
            /// captured, unlike a lambda over a loop variable.
            /// </summary>
            internal bool Matches(DataProfileFieldDefinition fieldDefinition)
            {
                // Ordinal prefix match: case and culture are not folded, so a field named "Duct"
                // does not match an expected name of "duct", while "DuctWidth" matches "Duct". An
                // empty ExpectedName matches every field.
                return StringExtensions.StartsWithOrdinal(fieldDefinition.ColumnName, ExpectedName);
            }
        }

        /// <summary>
        /// The method called when a data profile element is processed.<br />
        /// 
        /// <para>
        /// <b>Parameters</b><br />
        /// <paramref name="totalElements" />: The total number of elements to process.<br />
        /// <paramref name="recordNumber" />: The record number of the element to process.<br />
        /// <paramref name="element" />: The element to process.<br />
        /// <paramref name="fieldData" />: The data generated for the element, where the dictionary key is a field name and the value is the field value.<br />
        /// <paramref name="stopProcessingFields" />: A <see cref="HashSet{string}">HashSet</see> containing field names for the current section (row or column) prefix, which should not continue to be processed in an element after its value has been set.<br />
        /// </para>
        /// 
        /// <para>
        /// <b>Return value</b><br />
        /// You may return <see langword="false" /> to indicate that you want to stop processing the element collection. This will abort the data profile processing resulting in no data changes to the model.<br />
        /// </para>
        /// </summary>
        public delegate bool OnElementProcessed(int totalElements, int recordNumber, Element element, Dictionary<string, string> fieldData, HashSet<string> stopProcessingFields);

        /// <summary>
        /// Describes the action take when a field in the data profile is not mapped to an actual model instance.<br />
        /// <see cref="Error" /> will raise an <see cref="DataProfileUnmappedFieldException" /> and <see cref="Ignore" /> will simply write the 'n/a' response on the field.<br />
        /// <see cref="Ignore" /> is useful when an API implementation reuses a queue and requires multiple executions.
        /// </summary>
        public enum UnmappedFieldAction
        {
            /// <summary>
            /// Raises an unmapped field error.
            /// </summary>
            Error,
            /// <summary>
            /// Writes the n/a (not applicable) response on the unmapped field.
            /// </summary>
            Ignore,
        }
    }
}

namespace alleBex
{
    /// <summary>
    /// Implements the custom external command action to be executed from the Revit Add-Ins. Displays the data profiles configuration dialog.
    /// </summary>
    [Regeneration(RegenerationOption.Manual)]
    [Transaction(TransactionMode.Manual)]
    internal sealed class DataProfilesCommand : ExternalCommandBase
    {
        /// <summary>
        /// The path where the help link file is located.
        /// </summary>
        internal static string HelpLinkUrl { get; set; }

        /// <summary>
        /// The text to display on the ribbon button.
        /// </summary>
        protected override string ButtonText => DataProfileResources.IntegrationButtonLabel;

        /// <summary>
        /// The display name of the command.
        /// </summary>
        protected override string DisplayName => DataProfileResources.IntegrationTooltip;

        /// <summary>
        /// The context help location.
        /// </summary>
        public override string HelpUrl => DataProfileResources.IntegrationHelpText;

        /// <summary>
        /// Gets the resource stream where the icon is located.
        /// </summary>
        public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), DataProfileResources.DataProfileIcon);

        /// <summary>
        /// Performs the command actions.
        /// </summary>
        /// <param name="commandData">The command data supplied by Revit.</param>
        /// <param name="message">Error messages generated by the command.</param>
        /// <param name="elements">A list of elements to load into the model.</param>
        /// <returns>
        /// Returns <see cref="Result.Cancelled" /> when completed.
        /// </returns>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The dialog is bound to the document that is active when the command runs, so its
            // settings are read from and kept with that model.
            DialogResult result = RevitConfigurationExtensions.ShowConfigurationForm<DataProfilesConfigurationData>(commandData.Application.ActiveUIDocument.Document);

            // Always reports Cancelled whatever the dialog returns. Revit then treats the command
            // itself as making no model change.
            return Result.Cancelled;
        }
    }
}
