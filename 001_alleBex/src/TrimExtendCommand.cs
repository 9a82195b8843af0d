/*
 * Runs an interactive loop in which the user picks a group of start parts and a group of end
 * parts, and a FabricationPairBuilder is built, connected, completed and committed for each pair
 * of groups. ExecutionContext holds the UI document, document, owning command and connector pick
 * filter that its helpers share for the whole run. After ConnectBanks, HandleFailure asks the user
 * for a connector on any side the builder could not resolve, and then ApplyDirections and
 * RunTransaction finish the round. A CommandException can be recovered by re-prompting, retrying
 * and calling a delegate; otherwise an error is shown, and the loop goes on until a pick comes
 * back empty or a step result ends it.
 */
using System;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.DB.Mechanical;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    sealed partial class TrimExtendCommand : FabricationTransitionConnector
    {
        /// <summary>
        /// HandleFailure returns these values, and Execute compares them as integers against values
        /// read from ResourceData to decide whether to stop, start a new round or go on.
        /// </summary>
        private enum StepResult { Finished, Retry, Skip }

        /// <summary>
        /// Holds one round's picks and builder. It is passed by ref so HandleFailure can update the
        /// Operation that Execute then finishes.
        /// </summary>
        private struct SelectionState
        {
            public FabricationPairBuilder Operation;
            public Element[] StartElements;
            public Element[] EndElements;
        }

        private sealed partial class ExecutionContext
        {
            #region Public Fields

            public Autodesk.Revit.UI.UIDocument UiDocument;
            public Autodesk.Revit.DB.Document Document;
            public TrimExtendCommand Owner;
            public ElementSelectionFilter SelectionFilter;

            #endregion
            #region Internal Methods

            /// <summary>
            /// Pick filter for the connector prompts: only parts that pass the command's element
            /// test, that is parts with a usable connector, can be picked.
            /// </summary>
            internal bool AllowsReference(Autodesk.Revit.DB.Reference reference, Autodesk.Revit.DB.XYZ position)
            {
                // A reference whose element lookup gives null is rejected without running the
                // connector test.
                Autodesk.Revit.DB.Element element = SelfHolder1243.Invoke(Document, reference);
                return element != null && Predicates.Instance.HasMatchingConnector(element);
            }

            /// <summary>
            /// First, if either side lacks a connector, a suppressible message is shown, and
            /// declining it returns early. Then the start side is prompted before the end side, so
            /// cancelling the start prompt returns before the end prompt appears. Each prompt only
            /// offers the parts picked for that side.
            /// </summary>
            internal StepResult HandleFailure(ref SelectionState state)
            {
                if (!state.Operation.HasStartConnector || 
                    !state.Operation.HasEndConnector)
                {
                    if (!MessageDialogs.ShowSuppressibleMessage(null, Owner.CommandName, ServiceHolder120.Get(), Holder12611.Get(), null, null, ResourceData.ReadInt32(103976) != 0, (MessageDialogs.DialogIcon)ResourceData.ReadInt32(103980)))
                    {
                        return (StepResult)ResourceData.ReadInt32(103984);
                    }
                }
                if (!state.Operation.HasStartConnector)
                {

                    Connector startConnector = PickConnector(Formatter.Get(),
                                state.StartElements);
                    if (startConnector == null)
                    {
                        return (StepResult)ResourceData.ReadInt32(103988);
                    }
                    // What is stored on the operation comes from the connector that
                    // GetPairedConnector pairs with the picked one in the current view, passed
                    // through Slot0202 and Holder033, not from the picked connector directly.
                    SelfHolder035.Invoke(
                        state.Operation,
                            Holder033.Invoke(
                                Slot0202.Invoke(
                                    RevitExtensions2.GetPairedConnector(
                                        InstanceHolder07012.Invoke(startConnector), startConnector,
                                            ViewHolder.CurrentView))));
                }
                if (!state.Operation.HasEndConnector)
                {
                    Connector endConnector = PickConnector(EndPromptHolder.Get(),
                        state.EndElements);
                    if (endConnector == null)
                    {
                        return (StepResult)ResourceData.ReadInt32(103992);
                    }
                    // Same chain as the start side, but stored through EndConnectorSetter.
                    EndConnectorSetter.Invoke(
                        state.Operation,
                            Holder033.Invoke(
                                Slot0202.Invoke(
                                    RevitExtensions2.GetPairedConnector(
                                        InstanceHolder07012.Invoke(endConnector), endConnector,
                                            ViewHolder.CurrentView))));
                }
                return (StepResult)ResourceData.ReadInt32(103996);
            }

            /// <summary>
            /// Opens a named transaction, hands the candidate elements' ids to HashVerifier, then
            /// prompts with the shared SelectionFilter, so only parts that pass AllowsReference can
            /// be picked.
            /// </summary>
            internal Autodesk.Revit.DB.Connector PickConnector(string prompt, Autodesk.Revit.DB.Element[] elements)
            {
                Transaction transaction = SingletonHolder0133.Get(Document,
                    StringResource.ReadString(380217));
                try
                {
                    Host023.Invoke(
                        transaction);
                    HashVerifier.Invoke(
                        ColorizerElementLookup.Invoke(UiDocument),
                            RevitExtensions2.ToElementIds(elements).ToArray());
                    Reference reference;
                    bool picked = ElementPicker.TryPickReference(SelectionFilter,
                        UiDocument, (Autodesk.Revit.UI.Selection.ObjectType)ResourceData.ReadInt32(104000), prompt, out reference, ResourceData.ReadInt32(104004) != 0);
                    // When nothing is picked, ConnectorHolder.Value is returned, and HandleFailure
                    // treats a null result as a cancelled prompt.
                    return picked ? FabricationTransitionConnector.GetConnectorFromReference(UiDocument,
                        SelfHolder1243.Invoke(Document, reference),
                        reference) : ConnectorHolder.Value;
                }
                finally
                {
                    if (transaction != null)
                    {
                        // Runs in finally, so the transaction is handed to InstanceHolder0177 even
                        // when the pick prompt throws.
                        InstanceHolder0177.Invoke(transaction);
                    }
                }
            }

            #endregion
        }

        [global::System.Serializable]
        internal sealed class Predicates
        {
            #region Public Fields

            public static readonly TrimExtendCommand.Predicates Instance = StaticHolder173.Get();
            /// <summary>
            /// These delegate caches are filled on the first call to HasMatchingConnector and
            /// reused afterward.
            /// </summary>
            public static Func<Autodesk.Revit.DB.Connector, bool> isPrimaryConnector;
            public static Func<Autodesk.Revit.DB.Connector, bool> isSecondaryConnector;
            public static System.Predicate<Autodesk.Revit.DB.Element> elementFilter;

            #endregion
            #region Internal Methods

            internal bool HasMatchingConnector(Autodesk.Revit.DB.Element element)
            {
                // For fabricated or accessory parts, the result is true only if at least one
                // connector passes both IsBelowThreshold and IsFlaggedConnector; every other
                // element gets a fixed value read from ResourceData.
                return RevitExtensions2.IsFabricatedOrAccessory(element) ? RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).Where(isPrimaryConnector ?? (isPrimaryConnector = Instance.IsBelowThreshold)).Where(isSecondaryConnector ?? (isSecondaryConnector = Instance.IsFlaggedConnector)).Any() : ResourceData.ReadInt32(103964) != 0;
            }

            internal bool IsBelowThreshold(Autodesk.Revit.DB.Connector connector)
            {
                // This is a strict comparison, so a value equal to the limit read from
                // ResourceData fails.
                return StaticHolder1144.Invoke(connector) < ResourceData.ReadInt32(103968);
            }

            internal bool IsFlaggedConnector(Autodesk.Revit.DB.Connector connector)
            {
                // The boolean check is turned into 1 or 0 so it can be compared with the integer
                // read from ResourceData.
                return (ConnectorChecker.Invoke(connector) ? 1 : 0) == ResourceData.ReadInt32(103972);
            }

            #endregion
        }

        #region Private Fields

        static string helpLinkUrl;
        static Func<Connector[], Connector[], bool> multiTrimExtension;
        #endregion

        #region Public Constructors

        public TrimExtendCommand()
        {
        }

        #endregion

        #region Protected Properties

        protected override string ButtonText
        {
            get
            {
                return InstanceHolder12711.Get();
            }
        }

        protected override string LongDescription
        {
            get
            {
                return StaticHolder039.Get();
            }
        }

        protected override string ToolTip
        {
            get
            {
                return StringResource.ReadString(154575);
            }
        }

        internal static string HelpLinkUrl { get { return helpLinkUrl; } set { helpLinkUrl = value; } }
        #endregion

        #region Public Properties

        public override string CommandName
        {
            get
            {
                return CommandNameHolder.Get();
            }
        }

        public override System.IO.Stream IconResource
        {
            get
            {
                return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(154602));
            }
        }

        protected override bool IsEnabled
        {
            get
            {
                return ResourceData.ReadInt32(32480) != 0;
            }
        }

        /// <summary>
        /// This is a static, process-wide setting backed by multiTrimExtension and shared by all
        /// instances of the command.
        /// </summary>
        internal static Func<Connector[], Connector[], bool> MultiTrimExtension { get { return multiTrimExtension; } set { multiTrimExtension = value; } }
        #endregion

        #region Protected Methods

        protected override Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            ExecutionContext context = new ExecutionContext();
            context.Owner = this;
            context.UiDocument = ColorizerSettingsKey.ActiveUiDocument;
            context.Document = StaticHolder274.Invoke(context.UiDocument);
            // The factory sizes the array from ResourceData, and only the slot at the index read
            // next is filled with HasMatchingConnector here.
            Predicate<Autodesk.Revit.DB.Element>[] predicates = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(32484));
            int index = ResourceData.ReadInt32(32488);
            System.Predicate<Autodesk.Revit.DB.Element> predicate;
            Predicates.elementFilter = predicate = Predicates.Instance.HasMatchingConnector;
            predicates[index] = predicate;
            // Two filters are used: elementFilter limits the group picks, and pickFilter wraps
            // AllowsReference for the single-connector prompts.
            var elementFilter = new ElementSelectionFilter(predicates);
            var pickFilter = new ElementSelectionFilter();
            StaticHolder082.Invoke(pickFilter, new Func<Reference, XYZ, bool>(context.AllowsReference));
            context.SelectionFilter = pickFilter;
            SelectionState state = new SelectionState();
            while (true)
            {
                // The selection is cleared at the start of each round, so parts from the previous
                // round are not carried into the new picks.
                RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(context.UiDocument));
                state.StartElements = ElementPicker.PickElements(elementFilter, context.UiDocument, (ResourceData.ReadInt32(32492) != 0), HolderDK.Get(), (ResourceData.ReadInt32(32496) != 0)).ToArray();
                // An empty start or end pick ends the command.
                if (EnumerableExtensions.IsEmpty<Element>(state.StartElements)) break;
                state.EndElements = ElementPicker.PickElements(elementFilter, context.UiDocument,(ResourceData.ReadInt32(32500) != 0), InstanceHolder1129.Get(), (ResourceData.ReadInt32(32504) != 0)).ToArray();
                if (EnumerableExtensions.IsEmpty<Element>(state.EndElements)) break;
                // Operation is reset before the constructor runs, so if construction throws, the
                // catch block sees OpaqueFieldHolder.OpaqueValue rather than the previous round's
                // builder.
                state.Operation = OpaqueFieldHolder.OpaqueValue;
                // This flag records whether HandleFailure has already completed this round. The
                // catch block reads it so the user is not prompted for connectors a second time.
                bool connectorsResolved = ((ResourceData.ReadInt32(32508) != 0));
                try
                {
                    state.Operation = new FabricationPairBuilder(this, context.Document, state.StartElements, state.EndElements);
                    state.Operation.ConnectBanks();
                    var step = context.HandleFailure(ref state);
                    // One step value ends the command and another starts a new round; any other
                    // value lets this round go on to apply directions and commit.
                    if ((int)step == ResourceData.ReadInt32(32512))
                    {
                        break;

                    }
                    else
                    {
                        if ((int)step == ResourceData.ReadInt32(32516)) continue;
                    }
                    connectorsResolved = ((ResourceData.ReadInt32(32520) != 0));
                    state.Operation.ApplyDirections();
                    state.Operation.RunTransaction();
                }
                catch (CommandException ex)
                {
                    // Recovery is only tried when a builder exists and InstanceHolder75 gives a
                    // value; otherwise the error dialog is shown.
                    if (state.Operation != null && InstanceHolder75.Get() != null)
                    {
                        if (!connectorsResolved)
                        {
                            var step = context.HandleFailure(ref state);
                            if ((int)step == ResourceData.ReadInt32(32524))
                            {
                                break;                                                
                            }
                            else
                            {
                                if ((int)step == ResourceData.ReadInt32(32528)) continue;
                            }
                        }
                        // ApplyDirections is retried through RetryHelper, using two integer
                        // settings read from ResourceData.
                        RetryHelper.TryExecute(new Action(state.Operation.ApplyDirections), null, null,(ResourceData.ReadInt32(32532)),(ResourceData.ReadInt32(32536)));
                        // The delegate gets both connector banks. A true result counts as
                        // recovered, and the next round starts without an error.
                        if (Holder0486.Invoke(InstanceHolder75.Get(), state.Operation.BankAConnectors.ToArray(), state.Operation.BankBConnectors.ToArray()))
                            {
                                continue;
                            }
                    }
                    // The dialog text is taken from the caught exception.
                    Dialogs.ShowError(InstanceHolder063.Invoke(ex), StringHolder.Text);
                }
            }
            // The same result, read from ResourceData, is returned whichever way the loop ended.
            return (Result)ResourceData.ReadInt32(32540);
            }

        /// <summary>
        /// Each segment is turned into a connector source. Compatibility is only checked when
        /// CanConnectWithProfiles accepts the pair; otherwise a fixed value from ResourceData is
        /// returned.
        /// </summary>
        public bool IsSameReference(DuctSegment first, DuctSegment second)
        {

            if (CanConnectWithProfiles(ElementConnectorSource.Invoke(first), ElementConnectorSource.Invoke(second)))
            {
                return FabricationTransitionConnector.AreConnectorsCompatible(ElementConnectorSource.Invoke(first), ElementConnectorSource.Invoke(second));
            }
            return (ResourceData.ReadInt32(32544) != 0);
        }

        /// <summary>
        /// Both calls use the active document. If CanConnectConnectors rejects the pair,
        /// ConnectConnectors is not attempted.
        /// </summary>
        public bool ConnectorsMatch(Autodesk.Revit.DB.Connector first, Autodesk.Revit.DB.Connector second)
        {

            if (this.CanConnectConnectors(first, second, ColorizerSettingsKey.ActiveDocument))
            {
                return ConnectConnectors(first, second, ColorizerSettingsKey.ActiveDocument);
            }
            return (ResourceData.ReadInt32(32548) != 0);
        }

        #endregion
    }

    /// <summary>
    /// Execute catches only this exception type; any other exception leaves Execute.
    /// </summary>
    sealed class CommandException : System.Exception
    {
        public CommandException(string message)
            : base(message)
        {

        }
    }
}
