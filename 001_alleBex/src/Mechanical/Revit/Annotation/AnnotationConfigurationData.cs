using System;
using System.ComponentModel;
using alleBex.Core.Revit.Framework;
using alleBex.Mechanical.Revit.Annotation.Forms;

namespace alleBex.Mechanical.Revit.Annotation
{
    /// <summary>
    /// The document's tag settings, edited in the annotation configuration form: for each tag
    /// kind, category and service, the tag family and type, where the tag goes and its leader.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public sealed class AnnotationConfigurationData : ConfigurationDataBase
    {
        public AnnotationConfigurationData()
        {
        }

        public AnnotationSpecificationData[] Specifications { get; set; } = Array.Empty<AnnotationSpecificationData>();

        /// <summary>
        /// A schema of its own, so these settings are kept apart from the other configurations of
        /// the document.
        /// </summary>
        // A fresh GUID of this build's own: the original storage schema id is hidden data, not part of this build.
        internal override Guid RevitStorageSchemaGuid => new Guid("37328fc5-375c-46d0-997b-ec91d1c324f4");

        internal override string RevitFieldName => nameof(AnnotationConfigurationData);

        internal override ICommandInfo GetCommandInfo() => new AnnotationConfigurationDialog();

        /// <summary>
        /// The built-in default: no tag settings, as XML.
        /// </summary>
        internal override string DefaultConfigurationData => LibraryDataFactory.Serialize<object>(new AnnotationConfigurationData());
    }
}
