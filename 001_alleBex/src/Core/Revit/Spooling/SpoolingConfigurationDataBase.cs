using System.Collections.Generic;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling
{
    /// <summary>
    /// The spooling settings that the shared spool manager reads, whatever the trade the add-in is
    /// built for: the spool statuses, the statuses given on the way, and how spools are renumbered.
    /// </summary>
    public abstract class SpoolingConfigurationDataBase : ConfigurationDataBase
    {
        /// <summary>
        /// The statuses a spool or package can take, in the order they are offered.
        /// </summary>
        internal abstract IEnumerable<StatusDefinition> Statuses { get; }

        /// <summary>
        /// The status a new spool starts with.
        /// </summary>
        internal abstract string InitialSpoolStatus { get; }

        /// <summary>
        /// The status a new prefabrication package starts with.
        /// </summary>
        internal abstract string InitialPrefabPackageStatus { get; }

        /// <summary>
        /// The status a spool takes when its assembly is taken apart.
        /// </summary>
        internal abstract string StatusAfterUnassemble { get; }

        /// <summary>
        /// Whether spools are renumbered when they are modified.
        /// </summary>
        internal abstract bool AutoRenumberSpools { get; }

        /// <summary>
        /// How spools are grouped when they are renumbered.
        /// </summary>
        internal abstract RenumberCollectionMode SpoolRenumberMode { get; }

        /// <summary>
        /// Whether the title block of a spool's sheet follows the spool's status.
        /// </summary>
        internal abstract bool AutomaticTitleBlockAssignment { get; }

        /// <summary>
        /// Whether the views made for spool sheets get their view templates.
        /// </summary>
        internal abstract bool AssignTemplate { get; }
    }
}
