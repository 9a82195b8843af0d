/*
 * Two ParameterSyncData subclasses that link the colorizer and macro-execution settings to the
 * shared parameter-sync handling. Each one supplies the Guid of its Revit storage schema, the
 * field name its data is stored under, its command info, its default configuration text and the
 * rule type its rules contain. All of these values come from lookups rather than literals.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;


namespace alleBex.Core.Revit.ParameterSync {
    /// <summary>
    /// Serializable so instances can go through .NET serialization; EditorBrowsable Never hides the
    /// type from IntelliSense.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class ColorizerData : ParameterSyncData {

        internal override Guid RevitStorageSchemaGuid {
            // The Guid is parsed again on every get, so a malformed stored string throws
            // FormatException on each access.
            get { return new Guid(StringResource.ReadString(220427)); }
        }


        internal override string RevitFieldName {
            get { return StringResource.ReadString(220500); }
        }


        internal override ICommandInfo GetCommandInfo() {
            return InstanceHolder323.Invoke();
        }


        internal override string DefaultConfigurationData {
            // The default configuration is the Content of a freshly looked-up object, read again
            // on every get.
            get { return Holder0093.Invoke().Content; }
        }


        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType {
            // Casting an int to an enum never checks it, so a stored value outside RuleTypes
            // yields an unnamed rule type instead of an error.
            get { return (ParameterSyncDataRule.RuleTypes)ResourceData.ReadInt32(48208); }
        }


    }



    /// <summary>
    /// Same contract as ColorizerData, but each member reads its own lookup keys.
    /// </summary>
    [Serializable, EditorBrowsable(EditorBrowsableState.Never)]
    public class MacroExecutionData : ParameterSyncData {

        internal override Guid RevitStorageSchemaGuid {
            get { return new Guid(StringResource.ReadString(220527)); }
        }


        internal override string RevitFieldName {
            get { return StringResource.ReadString(220600); }
        }


        internal override ICommandInfo GetCommandInfo() {
            return SingletonHolder1036.Invoke();
        }


        internal override string DefaultConfigurationData {
            get { return SingletonHolder0903.Invoke().Content; }
        }


        internal override ParameterSyncDataRule.RuleTypes ContainedRuleType {
            get { return (ParameterSyncDataRule.RuleTypes)ResourceData.ReadInt32(48212); }
        }


    }


}
