using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Framework.Forms;

namespace alleBex
{
    /// <summary>
    /// The PowerShell functions the user defines for the scripts of rules and data profiles; they
    /// are kept for each document under the document's key.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class PowerShellConfigurationData : ConfigurationDataBase
    {
        /// <summary>
        /// The user's functions, as one script text.
        /// </summary>
        public string UserDefinedFunctions { get; set; }

        internal override Guid RevitStorageSchemaGuid => new Guid(PowerShellIntegration.SchemaGuid);

        internal override string RevitFieldName => nameof(PowerShellConfigurationData);

        internal override ICommandInfo GetCommandInfo() => new PowerShellGlobalFunctionsDialog();

        /// <summary>
        /// By default the user has defined no functions.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new PowerShellConfigurationData());
    }
}
