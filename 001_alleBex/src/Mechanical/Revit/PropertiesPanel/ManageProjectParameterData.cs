/*
 * Serializable settings for managed project parameters, kept in the Revit document under a fixed
 * schema GUID and field name. It holds per-parameter enable flags and the ancillary description
 * settings. GetSharedParameterDefinitions rebuilds the parameter list from an embedded shared
 * parameter file. To do so it points the application at a temporary copy of that file, reads one
 * group, restores the previous file name and stores the updated settings in the active document.
 */
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using alleBex.Core.Revit.Framework;

using Autodesk.Revit.DB;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Serializable]
    public class ManageProjectParameterData : ConfigurationDataBase
    {
        internal override Guid RevitStorageSchemaGuid => new Guid("{0B85A14F-3FBD-443c-8F24-DAB63F268D78}");

        internal override string RevitFieldName => "Managed Parameters";

        /// <summary>
        /// The default is the string form of a new instance whose properties are unset: the flag is
        /// false and the array and strings are null.
        /// </summary>
        internal override string DefaultConfigurationData => new ManageProjectParameterData().ToString();

        internal override ICommandInfo GetCommandInfo()
        {
            return new ManageProjectParametersForm();
        }

        public bool AutomaticallyCreateParameters { get; set; }

        public ManagedParameterInfo[] ManagedParameters { get; set; }

        public string AncillaryValueTemplate { get; set; }

        public string AncillaryDescriptionTableName { get; set; }

        public string AncillaryDescriptionProductCodeField { get; set; }

        public string AncillaryDescriptionDescriptionField { get; set; }

        public string AncillaryDescriptionNotFoundText { get; set; }

        public string AncillaryDescriptionInvalidConfigurationText { get; set; }

        internal Dictionary<string, bool> GetManagedParameterMap()
        {
            ManagedParameterInfo[] managedParameters = ManagedParameters;
            // DistinctBy leaves one entry per name, so ToDictionary cannot fail on duplicate keys.
            return SequenceIterators.DistinctBy(managedParameters, (ManagedParameterInfo x) => x.Name).ToDictionary((ManagedParameterInfo x) => x.Name, (ManagedParameterInfo x) => x.Enabled);
        }

        internal List<(DefinitionGroup, Definition)> GetSharedParameterDefinitions(Document doc)
        {
            List<(DefinitionGroup, Definition)> list = new List<(DefinitionGroup, Definition)>();
            // If the embedded resource cannot be written to a temporary file, an empty list is
            // returned and nothing is stored.
            if (string.IsNullOrEmpty(Helpers.CreateTemporaryFile(RevitDefinition.SharedParameterResource)))
            {
                return list;
            }
            List<ManagedParameterInfo> list2 = new List<ManagedParameterInfo>();
            ManagedParameterInfo[] managedParameters = ManagedParameters ?? Array.Empty<ManagedParameterInfo>();
            // The current shared parameter file name is kept so it can be put back after the
            // temporary file has been read.
            string text = doc.Application.SharedParametersFilename;
            doc.Application.SharedParametersFilename = Helpers.CreateTemporaryFile(RevitDefinition.SharedParameterResource);
            // Only the "AllebexParameters" group is read; definitions in other groups are not
            // managed.
            foreach (DefinitionGroup item2 in from x in doc.Application.OpenSharedParameterFile().Groups
                                              where x.Name == "AllebexParameters"
                                              select x)
            {
                using IEnumerator<Definition> enumerator2 = item2.Definitions.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    var t = new
                    {
                        definition = enumerator2.Current
                    };
                    ManagedParameterInfo managedParameterInfo = new ManagedParameterInfo
                    {
                        Name = t.definition.Name
                    };
                    ManagedParameterInfo item = managedParameters.FirstOrDefault((ManagedParameterInfo x) => x.Name == t.definition.Name);
                    // A definition already listed keeps its saved Enabled flag, and a new one
                    // takes AutomaticallyCreateParameters. Example: saved A=false, flag true,
                    // group defines A and B, giving A=false and B=true.
                    managedParameterInfo.Enabled = item == null ? AutomaticallyCreateParameters : item.Enabled;
                    list2.Add(managedParameterInfo);
                    list.Add((item2, t.definition));
                }
            }
            // The earlier file is reopened only if it differs from the temporary one and was
            // non-empty; otherwise the temporary file stays set on the application.
            if (text != doc.Application.SharedParametersFilename)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    doc.Application.SharedParametersFilename = text;
                    _ = doc.Application.OpenSharedParameterFile();
                }
            }
            // The list now holds exactly the definitions found, so saved names missing from the
            // group are dropped. The data is stored in DocumentProvider.ActiveDocument, which need
            // not be doc.
            ManagedParameters = list2.ToArray();
            RevitConfigurationExtensions.StoreInDocument(DocumentProvider.ActiveDocument, this);
            return list;
        }
    }
}
