using System;
using System.ComponentModel;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex.Mechanical.Revit.Settings
{
    /// <summary>
    /// The project parameters the mechanical product shows: which shared parameters appear in the
    /// spool manager and in the location breakdown.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class MechanicalProjectParametersConfigurationData : ProjectParametersConfigurationDataBase<ProjectParameterData>
    {
        // The id of the storage schema this configuration is kept under in documents; it must stay
        // unchanged, or configurations already stored can no longer be found.
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("3ded45c8-e23f-4a48-adae-7e1c45974095");

        internal override string RevitFieldName => nameof(MechanicalProjectParametersConfigurationData);

        /// <summary>
        /// The defaults: no project parameters.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize(new MechanicalProjectParametersConfigurationData());

        /// <summary>
        /// The first commit has no editor of its own for these parameters (its project parameters
        /// form adds nothing to the base form), so the plain properties form edits them.
        /// </summary>
        internal override ICommandInfo GetCommandInfo() => new Core.Revit.UI.ConfigurationPropertiesForm<MechanicalProjectParametersConfigurationData>(new OpenSettingsFormCommand());

        /// <summary>
        /// Each parameter by its name, paired with the name it is stored under.
        /// </summary>
        internal override ValueTuple<string, string>[] GetParameterPairs() => ParameterData.Select(parameter => (parameter.ParameterName, parameter.ParameterName)).ToArray();

        /// <summary>
        /// Opens the configuration of the document's project parameters; run by the open-settings
        /// command, which passes itself.
        /// </summary>
        internal static void ShowConfigurationForm(Document document, OpenSettingsFormCommand command)
        {
            document.ShowConfigurationForm<MechanicalProjectParametersConfigurationData>();
        }
    }
}
