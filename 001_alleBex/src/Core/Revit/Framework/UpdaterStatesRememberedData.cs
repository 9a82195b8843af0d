using System;
using System.ComponentModel;
using System.Linq;
using System.Xml;
using System.Xml.Serialization;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Framework
{
    /// <summary>
    /// The state the add-in's updaters were in when the last session ended, one record for each
    /// updater, kept in the user settings. The modules write the records of their updaters when
    /// the add-in shuts down.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UpdaterStatesRememberedData
    {
        public UpdaterState[] States { get; set; } = Array.Empty<UpdaterState>();

        /// <summary>
        /// Holds any saved XML elements with no matching property, so unknown elements are kept
        /// instead of dropped.
        /// </summary>
        [XmlAnyElement]
        public XmlElement[] UnmappedElements { get; set; }

        /// <summary>
        /// Writes the record of the updater: whether Revit has it registered and enabled now. An
        /// earlier record of the same updater is replaced.
        /// </summary>
        internal void Record(UpdaterId updaterId)
        {
            string updaterGuid = updaterId.GetGUID().ToString();
            bool enabled = Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterRegistered(updaterId) && Autodesk.Revit.DB.UpdaterRegistry.IsUpdaterEnabled(updaterId);
            States = States.Where(state => state.UpdaterGuid != updaterGuid)
                .Concat(new[] { new UpdaterState { UpdaterGuid = updaterGuid, Enabled = enabled } })
                .ToArray();
        }
    }

    /// <summary>
    /// The record of one updater: its GUID and whether it was enabled.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class UpdaterState
    {
        public string UpdaterGuid { get; set; }

        public bool Enabled { get; set; }
    }
}
