using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    /// <summary>
    /// The names of the parameters whose values carry over (from a part to the parts that replace
    /// it), kept in the document and edited on the properties pane's carry-over page.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class CarryOverValues : ConfigurationDataBase
    {
        /// <summary>
        /// The names of the carried-over parameters.
        /// </summary>
        public string[] ParameterNames { get; set; } = new string[0];

        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("5E2B7C41-9D3A-4F68-B1C7-2A8E6D4F9B13");

        internal override string RevitFieldName => nameof(CarryOverValues);

        /// <summary>
        /// Edited on the properties pane, not in a configuration form of its own.
        /// </summary>
        internal override ICommandInfo GetCommandInfo() => null;

        /// <summary>
        /// By default no parameter values carry over.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new CarryOverValues());
    }
}
