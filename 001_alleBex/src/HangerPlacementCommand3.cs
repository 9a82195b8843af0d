/*
 * Places hangers on fabricated parts or accessories that the user picks in Revit. The command
 * shows a configuration form, loads the configuration and the first hanger families profile that
 * matches it, and builds multi-run options from both. It then has the user pick elements and
 * sometimes loads a placement view. After that it runs placement inside a transaction, repeating
 * while the action mode and the runner status allow. A private PlacementContext holds all the
 * state shared by ExecuteCommand and the callbacks handed to the route builder. RunPlacement
 * configures the builder, PlaceHanger handles each item, and IsNewLocation filters elements by
 * connector position.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.MultiRun;
using alleBex.Core.Revit.Settings;
using System;
using System.Linq;

namespace alleBex
{
    /// <summary>
    /// Manual transaction mode means Revit opens no transaction for this command, so each placement
    /// pass opens its own through RevitExtensions2.Transact.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class HangerPlacementCommand3 : ExternalCommandBase
    {
        public const double MaxLimit = 100000000;

        public const double HalfLimit = 50000000;

        protected override string ButtonText => InstanceHolder01013.Get();

        protected override string DisplayName => Reader2.Get();

        internal static string HelpLinkUrl { get; set; }

        public override string HelpUrl => Jasmine.Get();

        public override System.IO.Stream IconResource =>
            ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(179577));

        public static Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>> WorkerGenerator { get; set; }

        private static string DefaultClashViewSelection { get; set; }

        /// <summary>
        /// Each stage can end the command early with its own result value: a declined form, no
        /// matching profile, a non-zero runner status after picking, or a placement view that fails
        /// validation. Otherwise it loops placement passes and releases any loaded view in the
        /// finally block.
        /// </summary>
        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var context = new PlacementContext();
            context.Owner = this;
            context.Document = SingletonHolder0246.Invoke(CommandDataReader.Invoke(commandData));

            // Continues only when the form's result equals the stored accept value; any other
            // result returns without loading configuration.
            if ((int)RevitConfigurationExtensions.ShowConfigurationForm<HangerPlacementConfigurationData>(context.Document) != ResourceData.ReadInt32(38184))
                return (Result)ResourceData.ReadInt32(38188);

            // ConfigurationData must be set before the profile lookup below, because
            // MatchesProfile reads it.
            context.ConfigurationData = RevitConfigurationExtensions.LoadConfiguration<HangerPlacementConfigurationData>(context.Document);
            context.FamiliesConfiguration = SelfHolder0642.Invoke(GarnetCompass.Get(), context.Document);
            // FirstOrDefault takes the first profile whose code starts with the configuration
            // code; if several match, the later ones are ignored.
            context.Profile = context.FamiliesConfiguration.GetProfiles().FirstOrDefault<HangerFamiliesConfigurationProfileBase>(context.MatchesProfile);
            if (context.Profile == null)
                return (Result)ResourceData.ReadInt32(38192);

            RevitLinkInstance linkInstance = context.ConfigurationData.GetLinkInstance(context.Document);
            // Without a configured link instance, the linked document falls back to
            // DocumentHolder.Instance, so LinkedDocument is not left unset by this branch.
            context.LinkedDocument = linkInstance != null ? ServiceHolder1092.Get(linkInstance) : DocumentHolder.Instance;

            // The options combine the configuration's action mode with three values taken from the
            // profile, and they are complete before context.Options is assigned for RunPlacement
            // and PlaceHanger to read.
            var options = new MultiRunConfigData();
            SelfHolder0053.Invoke(options, Host101.Invoke(context.ConfigurationData));
            SentinelHolder39.Invoke(options, HolderOscarTwo.Invoke(context.Profile));
            Slot0562.Invoke(options, StaticHolder1045.Invoke(context.Profile));
            SentinelHolder96.Invoke(options, Host100.Invoke(context.Profile));
            context.Options = options;

            context.Levels = RevitExtensions2.GetSortedLevels(context.Document);
            context.FamilySymbols = HangerPlacementBase.GetHangerFamilySymbols(context.Document, ResourceData.ReadInt32(38196) != 0, ResourceData.ReadInt32(38200) != 0, ResourceData.ReadInt32(38204) != 0).ToArray();
            // Starting counter for the debug trace; PlaceHanger adds a fixed step on each hanger
            // it attempts.
            context.Sequence = ResourceData.ReadInt32(38208);
            context.WorkerFactory = Slot0072.Invoke(SingletonHolder0665.Get(), context.Profile);

            Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
            ElementSelectionFilter filter = SharedHolder21.Invoke(HolderLichen.Get(), context.Document).CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(38212), out selectionFilter);
            // The predicate is stored in a static field the first time, so later runs reuse the
            // same delegate instead of allocating a new one.
            filter.AddFilter(PredicateCache.ElementPredicate ?? (PredicateCache.ElementPredicate = PredicateCache.Instance.IsSelectableElement));

            context.Runner = new BranchRouteBuilder(context.Document, ResourceData.ReadInt32(38216) != 0).PickElements(StaticHolder1154.Get(), filter);

            // A zero status means picking succeeded. Two known non-zero statuses map to their own
            // messages and any other uses a shared text. When the chosen message is empty, no
            // dialog appears, but the command still returns.
            if ((int)RunnerStatusReader.Invoke(context.Runner) != 0)
            {
                Priority localResult = RunnerStatusReader.Invoke(context.Runner);

                string localMessage;

                if ((int)localResult == ResourceData.ReadInt32(38220))
                {
                    localMessage = HolderFoxtrotFour.Get();
                }
                else if ((int)localResult == ResourceData.ReadInt32(38224))
                {
                    localMessage = InstanceHolder993.Get();
                }
                else
                {
                    localMessage = StringHolder.Text;
                }

                if (!StringExtensions.IsNullOrEmpty(localMessage))
                {
                    Dialogs.ShowError(localMessage, CommandName);
                }
                return (Result)ResourceData.ReadInt32(38228);
            }

            context.View = StaticHolder1273.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData)));

            // These defaults stay in effect unless the profile flag or the configuration's view
            // mode asks for a loaded placement view.
            ViewPlacementResult placementView = LookupHolder.Lookup;
            context.ThreeDView = View3DCache.Cache;

            if (InstanceHolder07311.Invoke(context.Profile) || (int)SingletonHolder0584.Invoke(context.ConfigurationData) == ResourceData.ReadInt32(38232))
            {
                placementView = ViewLoader.LoadView(context.Document, Holder1022.Invoke(context.FamiliesConfiguration), InstanceHolder0179.Invoke(context.ConfigurationData), Holder0955.Get(), this, Profile.Get(), SelfInstanceHolder682.Get());
                if (!BatchValidator.Invoke(placementView))
                    return (Result)ResourceData.ReadInt32(38236);

                // The loaded view's extra result is passed on only when present.
                if (InstanceHolder0048.Invoke(placementView) != null)
                {
                    SingletonHolder06110.Get(InstanceHolder0048.Invoke(placementView));
                }

                context.ThreeDView = InstanceHolder1308.Invoke(placementView);
            }

            // Captured before the try, so the finally block releases the loaded view on every exit
            // path, including the break and exceptions thrown inside a transaction.
            ViewPlacementResult viewToRelease = placementView;
            try
            {
                context.ReferencePoint = PointRegistry.NoPoint;
                StaticHolder91.Get().LogDebug(StringResource.ReadString(179628));

                // In the matching action mode both offsets come from fixed stored values;
                // otherwise they come from the multi-run options built earlier.
                context.BottomOffset = (int)Host101.Invoke(context.ConfigurationData) == ResourceData.ReadInt32(38240)
                    ? ResourceData.ReadDouble(38244)
                    : Holder0054.Invoke(context.Options);

                context.TopOffset = (int)Host101.Invoke(context.ConfigurationData) == ResourceData.ReadInt32(38252)
                    ? ResourceData.ReadDouble(38256)
                    : Island.Invoke(context.Options);

                MultiRunActionModes actionMode;
                // Each pass reassigns the runner's parameter according to the options mode and
                // stops when the runner reports the designated status. Otherwise it may confirm
                // the placement view, then runs RunPlacement in one transaction. The action mode
                // is read again after each pass.
                do
                {
                    context.Runner.AssignFromParameter((int)Holder0923.Invoke(context.Options) == ResourceData.ReadInt32(38264) ? SentinelHolder068.Get() : InstanceHolder02913.Get());

                    // Breaking here skips the transaction for this pass, and the method still
                    // reaches the success return below.
                    if ((int)RunnerStatusReader.Invoke(context.Runner) == ResourceData.ReadInt32(38268))
                        break;

                    if (placementView?.ResolvePlacementView() != null)
                    {
                        if ((int)Holder0923.Invoke(context.Options) == ResourceData.ReadInt32(38272))
                        {
                            placementView.ConfirmPlacement();
                        }
                    }

                    RevitExtensions2.Transact(context.Document, CommandName, context.RunPlacement);

                    actionMode = Host101.Invoke(context.ConfigurationData);
                }
                while ((int)actionMode == ResourceData.ReadInt32(38276) && (int)RunnerStatusReader.Invoke(context.Runner) == 0);

                return (Result)ResourceData.ReadInt32(38280);
            }
            finally
            {
                if (viewToRelease != null)
                {
                    InstanceHolder0177.Invoke(viewToRelease);
                }
            }
        }

        /// <summary>
        /// Holds the element predicate for the selection filter; the instance method keeps only
        /// elements that RevitExtensions2 reports as fabricated or accessory.
        /// </summary>
        [Serializable]
        internal sealed class PredicateCache
        {
            public static Predicate<Element> ElementPredicate;

            public static readonly PredicateCache Instance = SingletonHolder0268.Get();

            internal bool IsSelectableElement(Element element) => RevitExtensions2.IsFabricatedOrAccessory(element);
        }

        /// <summary>
        /// Mutable state shared by the command and its builder callbacks. Sequence and
        /// ReferencePoint change across calls, so one context serves a single command run.
        /// </summary>
        private sealed class PlacementContext
        {
            public HangerPlacementConfigurationData ConfigurationData;
            public BranchRouteBuilder Runner;
            public MultiRunConfigData Options;
            public double BottomOffset;
            public double TopOffset;
            public int Sequence;
            public Func<HangerPlacementBase> WorkerFactory;
            public Document Document;
            public View View;
            public View3D ThreeDView;
            public Document LinkedDocument;
            public Level[] Levels;
            public HangerFamiliesConfigurationProfileBase Profile;
            public HangerFamiliesConfigurationDataBase FamiliesConfiguration;
            public FamilySymbol[] FamilySymbols;
            public HangerPlacementCommand3 Owner;
            public XYZ ReferencePoint;
            /// <summary>
            /// ItemHandler and ElementFilter are created on first use and cached, so later passes
            /// hand the builder the same delegate instances.
            /// </summary>
            public Action<global::PlacementContext> ItemHandler;
            public Func<Element, bool> ElementFilter;

            internal bool MatchesProfile(HangerFamiliesConfigurationProfileBase profile)
            {
                // Ordinal prefix test: the profile's code must begin with the configuration's
                // code.
                return StringExtensions.StartsWithOrdinal(InstanceHolder0052.Invoke(profile), ConfigurationCodeReader.Invoke(ConfigurationData));
            }

            /// <summary>
            /// Configures the runner as a chain of builder calls: spacing preferences that include
            /// one value from the options, access options, then dimensions that pass BottomOffset
            /// twice with TopOffset and the per-item handler. It ends with a partial-elements flag
            /// tied to the options mode, an insulation flag and the location filter.
            /// </summary>
            internal void RunPlacement()
            {
                BranchRouteBuilder builder = Runner
                    .WithSpacing(new RoutingPreferences((AnchorMode)ResourceData.ReadInt32(105976), ResourceData.ReadDouble(105980), ResourceData.ReadDouble(105988), Holder32.Invoke(Options), ResourceData.ReadInt32(105996) != 0))
                    .WithOptions((AccessFlags)ResourceData.ReadInt32(106000));

                Action<global::PlacementContext> handler = ItemHandler;
                if (handler == null)
                {
                    handler = ItemHandler = PlaceHanger;
                }

                builder.WithDimensions(BottomOffset, BottomOffset, TopOffset, handler)
                    .WithPartialElements((int)Holder0923.Invoke(Options) == ResourceData.ReadInt32(106004))
                    .WithInsulation(ResourceData.ReadInt32(106008) != 0)
                    .ApplyFilter(ElementFilter ?? (ElementFilter = IsNewLocation), ResourceData.ReadInt32(106012) != 0);
            }

            /// <summary>
            /// Marks the placement and returns when a value from the placement is within tolerance
            /// of the stored reference. Otherwise it counts and logs the attempt, builds a worker
            /// from WorkerFactory, and gives it every piece of context before executing.
            /// </summary>
            internal void PlaceHanger(global::PlacementContext placement)
            {
                if (RevitExtensions2.AreClose(InstanceHolder05510.Invoke(Estuary3.Invoke(SelfHolder0602.Invoke(placement))), SingletonHolder0423.Get(), ResourceData.ReadDouble(106016)))
                {
                    SingletonHolder0583.Invoke(placement, ResourceData.ReadInt32(106024) != 0);
                    return;
                }

                Logger2 logger = StaticHolder91.Get();
                string format = StringResource.ReadString(380586);
                // Example of the counter: with a start of s and a step of k, the third attempt
                // logs s + 3k. Sequence is written back so the next call continues from there.
                int sequence = Sequence + ResourceData.ReadInt32(106028);
                Sequence = sequence;
                logger.LogDebug(Lahar.Get(format, sequence));

                HangerPlacementBase worker = InstanceHolder675.Invoke(WorkerFactory);
                // When no 3D view was set, the worker gets one found in the document.
                worker.SetDocumentAndView(Document, View, ThreeDView ?? RevitExtensions2.FindView3D(Document, null, ResourceData.ReadInt32(106032) != 0), LinkedDocument, Levels, Options, ConfigurationData, Profile, FamiliesConfiguration, FamilySymbols, placement);

                string errorMessage;
                // When the family name cannot be resolved, the placement gets two flags, the error
                // is shown under the command's name, and Execute is skipped for this item only.
                if (!worker.TryGetFamilyName(out errorMessage))
                {
                    StaticHolder552.Invoke(placement, ResourceData.ReadInt32(106036) != 0);
                    SingletonHolder0583.Invoke(placement, ResourceData.ReadInt32(106040) != 0);
                    Dialogs.ShowError(errorMessage, Owner.CommandName);
                    return;
                }

                worker.Execute();
                StaticHolder91.Get().LogDebug(LineSeparatorProvider.Get());
            }

            /// <summary>
            /// In one action mode the result is fixed. Otherwise the element's connector count
            /// decides. Too many connectors or exactly the stored count returns a fixed answer. For
            /// the rest, the point is the shared point of two connectors or, failing that, a
            /// connector origin when two frame origins coincide. The first call records that point
            /// as ReferencePoint, and later calls compare against it.
            /// </summary>
            internal bool IsNewLocation(Element element)
            {
                if ((int)Host101.Invoke(ConfigurationData) == ResourceData.ReadInt32(106044))
                    return ResourceData.ReadInt32(106048) != 0;

                Connector[] connectors = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).ToArray();
                int count = (int)ConnectorArrayLengthReader.CountConnectors(connectors);

                if (count > ResourceData.ReadInt32(106052))
                    return ResourceData.ReadInt32(106060) != 0;

                if (count == ResourceData.ReadInt32(106056))
                    return ResourceData.ReadInt32(106064) != 0;

                XYZ location = RevitExtensions2.GetSharedPoint(SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(106068)]), SelfHolder422.Invoke(connectors[ResourceData.ReadInt32(106072)]));
                if (location == null)
                {
                    XYZ firstOrigin = RevitExtensions2.GetCoordinateFrame(connectors[ResourceData.ReadInt32(106076)]).Item4;
                    var secondFrame = RevitExtensions2.GetCoordinateFrame(connectors[ResourceData.ReadInt32(106080)]);
                    if (RevitExtensions2.AreClose(firstOrigin, secondFrame.Item4, ResourceData.ReadDouble(106084)))
                    {
                        location = RevitExtensions2.GetCoordinateFrame(connectors[ResourceData.ReadInt32(106092)]).Item4;
                    }
                }

                // After a point is recorded, an element passes only when its location lies within
                // tolerance of that first point.
                if (ReferencePoint != null)
                    return RevitExtensions2.AreClose(ReferencePoint, location, ResourceData.ReadDouble(106096));

                // If location is still null here, ReferencePoint stays null, so the next element
                // records its own point again.
                ReferencePoint = location;
                return ResourceData.ReadInt32(106104) != 0;
            }
        }
    }
}
