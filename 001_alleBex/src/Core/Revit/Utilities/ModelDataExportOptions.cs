using System;
using System.ComponentModel;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The export options of one format (Revit's DWGExportOptions, DWFExportOptions...) as kept in
    /// the export configuration: serialized, so that each read gives a fresh options object.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class ModelDataExportOptions<T> where T : class, new()
    {
        public ModelDataExportOptions()
        {
        }

        internal ModelDataExportOptions(T options)
        {
            Data = options == null ? null : LibraryDataFactory.Serialize<object>(options);
        }

        /// <summary>
        /// The serialized options; empty for the options' defaults.
        /// </summary>
        public string Data { get; set; }

        /// <summary>
        /// A new options object read from the data, or a default one when there is none (or it
        /// cannot be read).
        /// </summary>
        internal T Deserialize() => string.IsNullOrEmpty(Data) ? new T() : LibraryDataFactory.Create<T>(Data, true, false) ?? new T();
    }
}
