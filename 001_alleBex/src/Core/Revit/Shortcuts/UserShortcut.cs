/*
 * Holds one user keyboard shortcut as an XML-serializable record with an order, display name, icon
 * path and file path. The raw paths are serialized through the *Value properties, while the
 * XmlIgnore wrappers IconPath and FilePath expand environment variables whenever they are read or
 * written. Unknown XML elements are kept in UnmappedElements rather than dropped.
 */
using System.Xml;
using System.Xml.Serialization;
using alleBex.Core.Library;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Shortcuts
{
    [System.Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class UserShortcut : IStatusProvider
    {
        #region Fields

        /// <summary>
        /// Excluded from serialization and created in the constructor, so each instance gets its
        /// own tracker that StatusInfo exposes.
        /// </summary>
        [System.NonSerialized]
        private readonly ChangeTracker ChangeTracker;

        #endregion

        #region Constructors

        /// <summary>
        /// Passes the tracker whether a debugger is attached and the DebuggingInfo method as a
        /// delegate.
        /// </summary>
        public UserShortcut() => ChangeTracker = new ChangeTracker(System.Diagnostics.Debugger.IsAttached, DebuggingInfo);

        #endregion

        #region Properties

        /// <summary>
        /// This property picks up other elements in the Xml node that are not mapped to properties
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        public int Order { get; set; }

        public string DisplayName { get; set; } = "";

        public string IconPathValue { get; set; } = "";

        /// <summary>
        /// The setter stores the already expanded text in IconPathValue, so the serialized value
        /// holds the expanded path rather than the variable form.
        /// </summary>
        [PropertyMarker]
        [XmlIgnore]
        public string IconPath
        {
            get => IconPathValue.ReplaceEnvironmentVariables();
            set => IconPathValue = value.ReplaceEnvironmentVariables();
        }

        public string FilePathValue { get; set; } = "";

        [PropertyMarker]
        [XmlIgnore]
        public string FilePath
        {
            get => FilePathValue.ReplaceEnvironmentVariables();
            set => FilePathValue = value.ReplaceEnvironmentVariables();
        }

        [PropertyMarker]
        [XmlIgnore]
        public ChangeTracker StatusInfo => ChangeTracker;

        /// <summary>
        /// Returns null when no debugger is attached; otherwise it builds text such as
        /// "FilePath=..., DisplayName=..." from the expanded FilePath.
        /// </summary>
        private string DebuggingInfo()
        {
            if (System.Diagnostics.Debugger.IsAttached)
            {
                var fullPath = FilePath;
                var display  = DisplayName;

                return $"{nameof(FilePath)}={fullPath}, {nameof(DisplayName)}={display}";
            }

            return null;
        }
        #endregion
    }
}
