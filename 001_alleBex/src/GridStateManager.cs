/*
 * Holds every grid's saved layouts as a list of GridStateList, each matched to a grid by its
 * GridPath key. One shared instance loads the lists when it is created, reading the per-user file
 * first and the add-in's bundled resource file only when that read yields nothing. Callers look up
 * or add a list by key and then its current state, and SaveStates writes all lists back to the
 * user file. BuildControlPath can produce such a key from a view's name and the names of its
 * parent controls.
 */
using DevExpress.XtraGrid.Views.Grid;
using alleBex.Core.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

#pragma warning disable IDE0290
namespace alleBex
{
    internal sealed class GridStateManager
    {
        private readonly List<GridStateList> _stateLists = [];
        private GridStateManager()
        {
            InitializeStateLists();
        }
        /// <summary>
        /// Building the single instance runs InitializeStateLists, so the files are read once, when
        /// the class is first used.
        /// </summary>
        private static readonly GridStateManager _gridView = new GridStateManager();

        /// <summary>
        /// Whether the grids fit their columns to their width (and best fit them when they show).
        /// </summary>
        internal static Setting<bool> AutoFitColumns { get; } = new Setting<bool>("GridAutoFitColumns");

        public static GridStateManager Instance
        {
            get { return _gridView; }
        }

        private static string _defaultGridStateKeyText
        {
            get
            {
                return Path.Combine(
                    ColorizerSettingsKey.AddinFolder, "Resources", "CreateExcelResources.xml"
                    );
            }
        }

        internal static string UserStateFilePath
        {
            get
            {
                return Path.Combine(
                    ColorizerSettingsKey.GetUserDataFolder(), "UserGridStates.xml"
                    );
            }
        }

        internal static string BuildControlPath(GridView gridView, Control control)
        {
            // Uses the form holding the grid, or the given control when the grid is on no form. It
            // throws only when both are null.
            Control activeControl = gridView.GridControl.FindForm() ?? control;
            if (activeControl == null)
            {
                throw new ArgumentNullException(nameof(activeControl));
            }
            // Parent names are reversed, blank ones are dropped and the rest are joined with dots.
            // If the reversed names are A and B, the result is gridView1.A.B for a view named
            // gridView1. Aggregate has no seed, so it throws when no names remain.
            string finalGridControlName = Enumerable
                .Reverse(ControlFinder.GetAllParentControls(activeControl))
                .Select(controlNode => controlNode.Name)
                .Where(name => !string.IsNullOrWhiteSpace(name))
                .Aggregate((current, next) => string.Concat(current, ".", next));
            return string.Format(
                "{0}.{1}",
                gridView.Name,
                finalGridControlName);
        }

        private List<GridStateList> StateLists
        {
            get { return _stateLists; }
        }

        internal static GridState GetOrAddState(GridView view, string templateCode)
        {
            GridStateList stateList = Instance.GetOrAddStateList(templateCode);
            GridState[] arrStates = [.. stateList.States];
            // The first state flagged IsCurrent wins, so later flagged states are ignored.
            GridState? state = arrStates.FirstOrDefault(st => st.IsCurrent);
            if (state == null)
            {
                state = new GridState
                {
                    Name = Guid.NewGuid().ToString(),
                    IsCurrent = ResourceData.ReadInt32(28524) != 0
                };
                // Union appends the new state. The list's DefaultStateId is then pointed at that
                // state.
                stateList.States = [.. arrStates.Union([state])];
                stateList.DefaultStateId = state.Id;
            }
            // Whether found or created, the state is applied to the view before it is returned.
            state.ApplyToView(view);
            return state;
        }

        public GridStateList GetOrAddStateList(string templateCode)
        {
            // Keys match with ordinal, case-sensitive equality. An unknown key adds an empty list,
            // so this never returns null.
            var existingStateList = StateLists.FirstOrDefault(list => string.Equals(list.GridPath, templateCode));
            if (existingStateList != null)
            {
                return existingStateList;
            }

            var newStateList = new GridStateList();
            newStateList.GridPath = templateCode;
            StateLists.Add(
                    newStateList
                );

            return newStateList;
        }

        public void InitializeStateLists()
        {
            // Clearing first keeps a reload from duplicating the lists already held.
            StateLists.Clear();

            RetryHelper.TryExecute(LoadStates, null, null, ResourceData.ReadInt32(28528), ResourceData.ReadInt32(28532));
        }

        public void SaveStates()
        {
            RetryHelper.TryExecute(WriteStates, null, null, ResourceData.ReadInt32(28536), ResourceData.ReadInt32(28540));
        }

        private void LoadStates()
        {
            // The bundled defaults are read only when loading the user file returns null.
            StateLists.AddRange(
                LibraryDataFactory.Load<GridStateList[]>(UserStateFilePath, true, true)
                ?? LibraryDataFactory.Load<GridStateList[]>(_defaultGridStateKeyText, true, true)
                );
        }

        private void WriteStates()
        {
            // Writing all lists, bundled defaults included, to the user file means later loads
            // find them there and skip the bundled file.
            LibraryDataFactory.Save(StateLists, UserStateFilePath);
        }
    }
}
