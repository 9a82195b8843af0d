/*
 * Document task for a single spool edit, holding the target assembly and the element Ids to add
 * and remove.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal sealed class SpoolingTask :
        DocumentTask
    {
        private AssemblyInstance _spool;
        /// <summary>
        /// Both Id arrays start empty rather than null, so an untouched task holds no additions or
        /// removals.
        /// </summary>
        private ElementId[] _addIds = {};
        private ElementId[] _removeIds = {};

        public SpoolingTask()
        {
        }

        public override string TaskName => StaticHolder1022.Invoke(ImportLinkResolver.Invoke());

        public AssemblyInstance Spool
        {
            get => _spool;
            set => _spool = value;
        }

        public ElementId[] AddIds
        {
            get => _addIds;
            set => _addIds = value;
        }

        public ElementId[] RemoveIds
        {
            get => _removeIds;
            set => _removeIds = value;
        }
    }
}
