/*
 * Runs a Revit command that collects family instances, optionally has the user pick linked
 * elements, and shows a sleeve dialog. If the dialog returns the expected value, the command turns
 * each instance into sleeve line segments and places them inside a named transaction, with a
 * progress tracker. A per-run DialogState carries the builder, dialog, document, filtered
 * elements, segments and parameters from ExecuteCommand into the callbacks given to the
 * transaction and the tracker. ProgressState counts placements, and PredicateCache supplies the
 * predicate counted in the closing notice. Finally blocks release the dialog and any view
 * placement on every exit path.
 */
namespace alleBex
{
    using alleBex.Core.Revit.Sleeves.Forms;
    using alleBex.Core.Revit.UI.Forms;
    using Autodesk.Revit.Attributes;
    using Autodesk.Revit.DB;
    using Autodesk.Revit.UI;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for the command, so all model
    /// changes must go through RevitExtensions2.Transact below.
    /// </summary>
    [Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
    internal sealed class ManualSleeveCommand : ExternalCommandBase
    {
        /// <summary>
        /// Static, so the value is shared by every instance of the command rather than stored per
        /// run.
        /// </summary>
        private static string _helpLinkUrl;
        /// <summary>
        /// Static like the help link, so the value outlives a single command run.
        /// </summary>
        private static string _lastSelectedIntersectionViewName;

        public ManualSleeveCommand()
        {
        }

        protected override string ButtonText
        {
            get
            {
                return Holder976.Get();
            }
        }

        protected override string DisplayName
        {
            get
            {
                return SelfInstanceHolder12.Get();
            }
        }

        internal static string HelpLinkUrl
        {
            get
            {
                return _helpLinkUrl;
            }
            set
            {
                _helpLinkUrl = value;
            }
        }

        public override string HelpUrl
        {
            get
            {
                return SingletonHolder001.Get();
            }
        }

        public override Stream IconResource
        {
            get
            {
                // Opens the icon as an embedded resource stream, using a resource name read from
                // the string table.
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(21849));
            }
        }

        private static string LastSelectedIntersectionViewName
        {
            get
            {
                return _lastSelectedIntersectionViewName;
            }
            set
            {
                _lastSelectedIntersectionViewName = value;
            }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            DialogState state = new DialogState();
            state.Service = new SleeveBuilder();
            UIDocument uiDocument = StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData));
            state.Document = StaticHolder274.Invoke(uiDocument);
            // Holding the command key switches to linked mode. Elements are picked interactively,
            // and the view placement comes from LookupHolder.Lookup instead of being loaded from
            // the dialog's choice.
            bool pickLinked = ControlExtensions.IsCommandKeyHeld(uiDocument);
            FamilyInstance[] instances = SleeveBuilder.GetFamilyInstances(state.Document);
            // A null instance array ends the command before any dialog is created.
            if (instances == null)
            {
                return (Result) ResourceData.ReadInt32(3244);
            }
            // Outside linked mode, the shared ElementBufferHolder.ElementBuffer serves as the
            // element source instead of a pick.
            Element[] linkedElements = pickLinked ? SleeveBuilder.PickLinkedElements(state.Document, ResourceData.ReadInt32(3248) != 0, ElementIdsHolder.ElementIds) : ElementBufferHolder.ElementBuffer;
            // Only linked mode can yield a null array here. It returns before the dialog exists,
            // so the outer finally has nothing to release.
            if (pickLinked && linkedElements == null)
            {
                return (Result) ResourceData.ReadInt32(3252);
            }
            // The dialog is created before the try, so the finally can release it on every later
            // return.
            state.Dialog = Holder0423.Get(ResourceData.ReadInt32(3256) != 0);
            try
            {
                StaticHolder502.Invoke(state.Dialog, this.CommandName);
                ControlExtensions.InitializeForm(state.Dialog, this, ResourceData.ReadInt32(3260) != 0);
                // Sleeve work runs only when the dialog result equals the stored value. Any other
                // result skips to clearing the selection.
                if ((int) SelfHolder66.Invoke(state.Dialog) == ResourceData.ReadInt32(3264))
                {
                    ViewPlacementResult placement = !pickLinked ? ViewLoader.LoadView(state.Document, InstanceHolder11411.Invoke(InstanceHolder0225.Invoke(state.Dialog)), state.Dialog.ForceUnfilteredView, SingletonHolder1139.Get(), this, IndigoAnchor.Get(), ReferenceNameProvider.Get()) : LookupHolder.Lookup;
                    try
                    {
                        // A placement that fails validation stops the command, but the inner
                        // finally still releases it.
                        if (placement != null && !BatchValidator.Invoke(placement))
                        {
                            return (Result) ResourceData.ReadInt32(3268);
                        }
                        if (placement != null && InstanceHolder0048.Invoke(placement) != null)
                        {
                            CalmAnchorHolder.Get(InstanceHolder0048.Invoke(placement));
                        }
                        // When no placement exists, the builder falls back to View3DCache.Cache as
                        // its view.
                        StaticHolder1153.Invoke(state.Service, placement != null ? placement.ResolvePlacementView() : View3DCache.Cache);
                        state.Parameters = state.Dialog.SleeveParameters;
                        // ElementIds must be set before the next line, because GetSleeveElements
                        // reads them. ToArray then enumerates SelectMany at once, so every segment
                        // is computed before the transaction opens.
                        state.ElementIds = state.Service.ConvertAndFilter(linkedElements);
                        state.Sleeves = instances.SelectMany<FamilyInstance, LineSegment>(state.GetSleeveElements).ToArray<LineSegment>();
                        try
                        {
                            // An OperationCanceledException escaping the transaction maps to its
                            // own result code instead of propagating.
                            RevitExtensions2.Transact(state.Document, StringResource.ReadString(21916), new Action(state.ShowProgress));
                        }
                        catch (OperationCanceledException)
                        {
                            return (Result) ResourceData.ReadInt32(3272);
                        }
                    }
                    finally
                    {
                        if (placement != null)
                        {
                            InstanceHolder0177.Invoke(placement);
                        }
                    }
                }
                // Reached after a confirmed run and after a dismissed dialog alike, so the
                // selection is cleared in both cases.
                RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(ColorizerSettingsKey.Current));
                return (Result) ResourceData.ReadInt32(3276);
            }
            finally
            {
                if (state.Dialog != null)
                {
                    InstanceHolder0177.Invoke(state.Dialog);
                }
            }
        }

        private sealed class DialogState
        {
            public SleeveBuilder Service;
            public ManualSleevesDialog Dialog;
            public Document Document;
            public ElementWrapper[] ElementIds;
            public LineSegment[] Sleeves;
            public ManualSleeveParameters Parameters;
            public Action<ProgressTrackerDialog> ProgressAction;
            public DialogState()
            {
            }

            /// <summary>
            /// Runs once per instance inside SelectMany. It uses the filtered ElementIds and a
            /// value taken from the dialog's current sleeve parameters.
            /// </summary>
            internal IEnumerable<LineSegment> GetSleeveElements(FamilyInstance instance)
            {
                return this.Service.EnumerateSleeves(null, instance, this.ElementIds, InstanceHolder1020.Invoke(this.Dialog.SleeveParameters));
            }

            /// <summary>
            /// The tracker is sized from the segment array length. The callback delegate is created
            /// once and cached in ProgressAction, so later calls reuse it.
            /// </summary>
            internal void ShowProgress()
            {
                ProgressTrackerDialog tracker = InstanceHolder743.Get().SetTitle(ServiceHolder90.Get()).SetProgressValue((int) OpaqueNodeArrayCounter.GetNodeArrayLength(this.Sleeves));
                Action<ProgressTrackerDialog> action = this.ProgressAction;
                if (action == null)
                {
                    action = this.ProgressAction = new Action<ProgressTrackerDialog>(this.RunSleeveCreation);
                }
                tracker.Run(action);
            }

            /// <summary>
            /// A fresh ProgressState is made for each run, with its counter seeded from the
            /// resource table.
            /// </summary>
            internal void RunSleeveCreation(ProgressTrackerDialog progressDialog)
            {
                ManualSleeveCommand.ProgressState progressState = new ManualSleeveCommand.ProgressState();
                progressState.ProgressDialog = progressDialog;
                progressState.ProcessedCount = ResourceData.ReadInt32(98584);
                // PlaceSleeves receives a copy of the segment array, plus two callbacks: one adds
                // to ProcessedCount and one advances the tracker.
                this.Service.PlaceSleeves(this.Document, this.Sleeves.ToArray<LineSegment>(), this.Parameters, new Action(progressState.IncrementCount), new Action<LineSegment>(progressState.CloseProgress));
                // The notice reports how many segments satisfy IsNull, alongside ProcessedCount.
                // The predicate delegate is built on first use and kept in a static field.
                Dialogs.ShowNotice(MessageFormatter.Get(GildedKiln.Get(), this.Sleeves.Count<LineSegment>(ManualSleeveCommand.PredicateCache.IsNullPredicate ?? (ManualSleeveCommand.PredicateCache.IsNullPredicate = new Func<LineSegment, bool>(ManualSleeveCommand.PredicateCache.Instance.IsNull))), progressState.ProcessedCount), StringHolder.Text);
            }
        }

        private sealed class ProgressState
        {
            public int ProcessedCount;
            public ProgressTrackerDialog ProgressDialog;
            public ProgressState()
            {
            }

            /// <summary>
            /// Adds a resource-read step to the running count each time PlaceSleeves invokes it.
            /// </summary>
            internal void IncrementCount()
            {
                this.ProcessedCount += ResourceData.ReadInt32(98588);
            }

            /// <summary>
            /// Ignores the segment it is given and advances the tracker by one step.
            /// </summary>
            internal void CloseProgress(LineSegment node)
            {
                this.ProgressDialog.Increment();
            }
        }

        [Serializable]
        internal sealed class PredicateCache
        {
            public static Func<LineSegment, bool> IsNullPredicate;
            public static readonly ManualSleeveCommand.PredicateCache Instance = SingletonHolder002.Get();
            public PredicateCache()
            {
            }

            /// <summary>
            /// Both sides are cast to object, so this compares references and bypasses any
            /// overloaded equality operator.
            /// </summary>
            internal bool IsNull(LineSegment node)
            {
                return (object) SelfHolder1294.Invoke(node) == (object) FamilyInstanceHolder.Value;
            }
        }
    }
}
