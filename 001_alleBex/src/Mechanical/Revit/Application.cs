/*
 * Holds the mechanical add-in's Revit application class. Its static constructor hands resource
 * strings, GUIDs, flags and delegates to shared holder types, and the delegates are bound to the
 * single ApplicationCallbacks instance. The base class then gets from it the lifecycle modules,
 * the ribbon layout, the Modify panel items and the user settings. LoadSharedParameters reads
 * UserSettingsData, which LoadUserSettingsData fills, so settings must be loaded before shared
 * parameters are bound or settings are saved. LoadSharedParameters also builds the
 * group-to-category map that both parameter imports use.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraTab;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.RunAlignment;
using alleBex.Core.Revit.Settings;
using alleBex.Core.Revit.Sheets.Forms;
using alleBex.Core.Revit.Spooling;
using alleBex.Core.Revit.SystemFamilies.Forms;
using alleBex.Mechanical.Revit.Annotation;
using alleBex.Mechanical.Revit.HangerPlacement;
using alleBex.Mechanical.Revit.PropertiesPanel;
using alleBex.Mechanical.Revit.Settings;
using alleBex.Mechanical.Revit.Spooling;
using DialogResult = System.Windows.Forms.DialogResult;

namespace alleBex.Mechanical.Revit
{
    /// <summary>
    /// This class mostly just exists as a place to put Revit ribbon buttons, although it also contains
    /// the settings data and some methods that should probably be elsewhere.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public partial class Application : ApplicationBase
    {
        /// <summary>
        /// C# runs a static constructor once, before the first instance is created or any static
        /// member is used, so every holder below is filled before BuildRibbon, LoadSharedParameters
        /// or any callback can run. If any call here throws, for example new Guid on text that is
        /// not in GUID format, the runtime wraps it in a TypeInitializationException and the type
        /// stays unusable for the rest of the AppDomain. Most lines pass one value into a holder's
        /// Invoke; a few call Invoke() with no argument and assign to the Value of the object it
        /// returns.
        /// </summary>
        static Application()
        {
            Holder805.Invoke(StringResource.ReadString(237720));
            InstanceHolder05310.Invoke(StringResource.ReadString(237775));
            // This holder is filled by assigning Value on the object that Invoke() returns, not by
            // passing the string to Invoke, so the same pattern appears wherever a line ends in
            // ".Value =".
            Holder423.Invoke().Value = StringResource.ReadString(89299);
            ConfigHolderA.Invoke(StringResource.ReadString(238263));
            SelfInstanceHolder1013.Invoke(StringResource.ReadString(238376));
            // The inner holder call combines two resource strings and the outer holder gets its
            // result. String 2007 is also the middle folder segment under BasePath when
            // LoadSharedParameters builds its template and definition file paths.
            InstanceHolder976.Invoke(SingletonHolder004.Invoke(StringResource.ReadString(2007), StringResource.ReadString(238489)));
            ConfigHolderB.Invoke(StringResource.ReadString(238504));
            ConfigHolderC.Invoke(StringResource.ReadString(238577));
            InstanceHolder11915.Invoke(StringResource.ReadString(238690));
            SelfHolder31.Invoke(StringResource.ReadString(238803));
            InstanceHolder01111.Invoke(StringResource.ReadString(238916));
            ConfigHolderD.Invoke(StringResource.ReadString(239029));
            SelfInstanceHolder080.Invoke(StringResource.ReadString(239142));
            SingletonHolder1049.Invoke(StringResource.ReadString(239255));
            InstanceHolder0624.Invoke(StringResource.ReadString(239368));
            // new Guid parses the resource text. A malformed value throws here, inside the static
            // constructor, and makes the whole class fail to initialise.
            LagoonKeel.Invoke(new Guid(StringResource.ReadString(239481)));
            SelfInstanceHolder016.Invoke(StringResource.ReadString(239554));
            // ApplicationCallbacks.Instance is a static readonly field with an initializer, so it
            // is already created when this first delegate is bound. Every callback delegate in
            // this constructor shares that one object.
            HangerConfigurationIdsHook.Invoke().Value = new Func<Document, HashSet<string>>(ApplicationCallbacks.Instance.GetHangerConfigurationIds);
            SingletonHolder090.Invoke(new Func<string>(ApplicationCallbacks.Instance.GetConfigurationFileName));
            HangerFamiliesConfigurationHook.Invoke(new Func<Document, HangerFamiliesConfigurationDataBase>(ApplicationCallbacks.Instance.GetHangerFamiliesConfiguration));
            InstanceHolder10918.Invoke(new Func<Document, DialogResult>(ApplicationCallbacks.Instance.ShowHangerFamiliesDialog));
            ConfigHolderE.Invoke(StringResource.ReadString(239667));
            Holder12111.Invoke(StringResource.ReadString(239780));
            Holder1362.Invoke(StringResource.ReadString(239893));
            // Unlike the other delegates, this binds a static method on RodHangerLayout rather
            // than a method of the callbacks singleton. It maps a hanger families profile to a
            // factory that creates the placement object.
            InstanceHolder0123.Invoke(new Func<HangerFamiliesConfigurationProfileBase, Func<HangerPlacementBase>>(RodHangerLayout.SelectFactory));
            // This holder gets the raw integer from the resource table. Most other integer reads
            // are turned into booleans with "!= 0".
            InstanceHolder08110.Invoke(ResourceData.ReadInt32(52932));
            SingletonHolder0959.Invoke().Value = new Func<Document, string, string>(ApplicationCallbacks.Instance.GetProjectInfoValue);
            ConfigHolderF.Invoke(StringResource.ReadString(240006));
            // The pattern "ReadInt32(offset) != 0" turns a stored integer into a bool: any nonzero
            // value gives true and zero gives false.
            InstanceHolder0173.Invoke().Value = ResourceData.ReadInt32(52936) != 0;
            Holder24.Invoke(new Guid(StringResource.ReadString(240119)));
            Inlet3.Invoke(new Func<Document, ProjectParameterData[]>(ApplicationCallbacks.Instance.GetProjectParameters));
            SingletonHolder1047.Invoke(StringResource.ReadString(240192));
            SingletonHolder342.Invoke(StringResource.ReadString(240305));
            Spruce.Invoke(StringResource.ReadString(240418));
            ConfigHolderG.Invoke(StringResource.ReadString(240531));
            Holder1245.Invoke(StringResource.ReadString(240644));
            SingletonHolder0876.Invoke(StringResource.ReadString(240757));
            HolderBP.Invoke(StringResource.ReadString(240870));
            ConfigHolderH.Invoke(StringResource.ReadString(240983));
            HolderBergamot.Invoke(StringResource.ReadString(241096));
            InstanceHolder12914.Invoke(StringResource.ReadString(241209));
            Genre.Invoke(StringResource.ReadString(241322));
            InstanceHolder10011.Invoke(StringResource.ReadString(241500));
            // The point data delegate takes a document, a transform and a search scope. Its
            // target, GetPointManagerData, passes scope and transform to the exporter in the
            // opposite order.
            ServiceHolder114.Invoke(new Func<Document, Transform, LayoutPointHelper.SearchScope, IEnumerable<PointManagerData>>(ApplicationCallbacks.Instance.GetPointManagerData));
            MarkerSeven.Invoke(StringResource.ReadString(241613));
            InstanceHolder224.Invoke(StringResource.ReadString(241726));
            Manifest.Invoke(StringResource.ReadString(241839));
            ConfigHolderI.Invoke(StringResource.ReadString(241952));
            InstanceHolder134.Invoke(StringResource.ReadString(242029));
            SingletonHolder107.Invoke(StringResource.ReadString(242142));
            Trough.Invoke(StringResource.ReadString(242255));
            ConfigHolderJ.Invoke(StringResource.ReadString(242368));
            InstanceHolder473.Invoke(StringResource.ReadString(242469));
            BriskDune.Invoke(StringResource.ReadString(242582));
            InstanceHolder17.Invoke(StringResource.ReadString(242695));
            SingletonHolder0294.Invoke(StringResource.ReadString(242808));
            SingletonHolder0214.Invoke(StringResource.ReadString(242921));
            Elm2.Invoke(StringResource.ReadString(243034));
            // This holder gets the same resource string as InstanceHolder17 above, so the two hold
            // equal text.
            InstanceHolder635.Invoke(StringResource.ReadString(242695));
            Holder0934.Invoke(StringResource.ReadString(243147));
            HolderHotelFour.Invoke(StringResource.ReadString(243260));
            Holder0755.Invoke(StringResource.ReadString(243373));
            SingletonHolder02611.Invoke(StringResource.ReadString(243486));
            Holder0454.Invoke(StringResource.ReadString(243599));
            // The stored double goes through ConvertUnitsBackward before the holder gets it, so
            // the holder keeps the converted value, not the raw resource number.
            InstanceHolder714.Invoke(RevitExtensions2.ConvertUnitsBackward(ResourceData.ReadDouble(52940)));
            InstanceHolder585.Invoke(StringResource.ReadString(243712));
            InstanceHolder0416.Invoke(StringResource.ReadString(243825));
            SortIndicatorDrawer.Invoke(StringResource.ReadString(243938));
            SingletonHolder0637.Invoke(StringResource.ReadString(244051));
            SingletonHolder11312.Invoke(StringResource.ReadString(244164));
            // The annotation settings are typed as object in this delegate.
            // CreateAnnotationSettings returns an AnnotationPlacer, and the apply hook on the next
            // line receives it back as object, together with an element and a view.
            AnnotationSettingsHook.Invoke().Value = new Func<Document, object>(ApplicationCallbacks.Instance.CreateAnnotationSettings);
            ApplyAnnotationSettingsHook.Invoke().Value = new Action<object, Element, Autodesk.Revit.DB.View>(ApplicationCallbacks.Instance.ApplyAnnotationSettings);
            Knoll2.Invoke().Value = ResourceData.ReadInt32(52948) != 0;
            SingletonHolder12113.Invoke(StringResource.ReadString(244277));
            ConfigHolderK.Invoke(StringResource.ReadString(244390));
            InstanceHolder1016.Invoke(StringResource.ReadString(244503));
            StaticHolder172.Invoke(StringResource.ReadString(244616));
            InstanceHolder083.Invoke(StringResource.ReadString(244729));
            InstanceHolder0567.Invoke(StringResource.ReadString(244802));
            // CreateEmptyItem and the spooling placeholder factory further down both return a new
            // SpoolHangerCommand on each call, so each caller gets its own instance.
            AreaSchemeEditor.Invoke(new Func<SpoolCommandBase>(ApplicationCallbacks.Instance.CreateEmptyItem));
            InstanceHolder08511.Invoke(StringResource.ReadString(244915));
            SelfInstanceHolder10.Invoke(StringResource.ReadString(245045));
            // The holder gets a twelve-element array built in the order listed. Anything that
            // reads it by position depends on that order.
            StaticHolder872.Invoke(new string[]
            {
                StringResource.ReadString(245158),
                StringResource.ReadString(245163),
                StringResource.ReadString(245168),
                StringResource.ReadString(245173),
                StringResource.ReadString(245182),
                StringResource.ReadString(245187),
                StringResource.ReadString(245190),
                StringResource.ReadString(245195),
                StringResource.ReadString(245202),
                StringResource.ReadString(245213),
                StringResource.ReadString(245220),
                StringResource.ReadString(245227)
            });
            SelfHolder0112.Invoke(StringResource.ReadString(245234));
            InstanceHolder1204.Invoke(ResourceData.ReadInt32(53004) != 0);
            ConfigFlagA.Invoke(ResourceData.ReadInt32(53008) != 0);
            SharedHolder582.Invoke(StringResource.ReadString(245347));
            Holder1139.Invoke(StringResource.ReadString(245460));
            ConfigHolderL.Invoke(StringResource.ReadString(245573));
            SelfHolder852.Invoke(StringResource.ReadString(245686));
            SelfHolder0833.Invoke(StringResource.ReadString(245799));
            InstanceHolder11515.Invoke(new Func<Document, string[]>(ApplicationCallbacks.Instance.GetSystemFamilyNames));
            ConfigFlagB.Invoke(ResourceData.ReadInt32(53012) != 0);
            Holder0262.Invoke(new Action<FamilyInstance, SleeveGeometry>(ApplicationCallbacks.Instance.AssignElementToInstance));
            SingletonHolder05811.Invoke().Value = ResourceData.ReadInt32(53016) != 0;
            Scree.Invoke(StringResource.ReadString(245912));
            StaticHolder080.Invoke(StringResource.ReadString(246025));
            ConfigHolderM.Invoke(StringResource.ReadString(246157));
            InstanceHolder0216.Invoke(StringResource.ReadString(246230));
            InstanceHolder0059.Invoke(StringResource.ReadString(246343));
            InstanceHolder0754.Invoke(StringResource.ReadString(246456));
            // This binds a static method on the configuration data type, not a callbacks-singleton
            // method. It receives the document and the OpenSettingsFormCommand that triggered it.
            InstanceHolder1274.Invoke(new Action<Document, OpenSettingsFormCommand>(MechanicalProjectParametersConfigurationData.ShowConfigurationForm));
            InstanceHolder04913.Invoke(StringResource.ReadString(246569));
            ServiceHolder212.Invoke(new Func<Document, SelectionConfigurationDataBase>(ApplicationCallbacks.Instance.GetSelectionConfiguration));
            DefaultSelectionConfigurationHook.Invoke(new Func<SelectionConfigurationDataBase>(ApplicationCallbacks.Instance.CreateDefaultSelectionConfiguration));
            Holder11211.Invoke(new Func<Document, DialogResult>(ApplicationCallbacks.Instance.ShowSelectionDialog));
            StaticHolder892.Invoke(StringResource.ReadString(246682));
            InstanceHolder059.Invoke(StringResource.ReadString(246795));
            OrbitSolver.Invoke(new Func<ValidatableForm>(ApplicationCallbacks.Instance.CreateValidatableForm));
            InstanceHolder1279.Invoke(StringResource.ReadString(246908));
            Heading.Invoke(StringResource.ReadString(247001));
            // The same resource string goes to ConfigHolderN further down, and
            // LoadSharedParameters uses it as the name of the parameter it binds with
            // TryBindParameter.
            GlyphCache.Invoke(StringResource.ReadString(237701));
            Dock.Invoke(StringResource.ReadString(247074));
            Holder053.Invoke(StringResource.ReadString(247187));
            DefaultObjectHook.Invoke(new Func<object>(ApplicationCallbacks.Instance.CreateDefaultObject));
            // Despite the holder's delegate type of a parameterless DialogResult function, the
            // bound method opens the spooling configuration for the active document.
            DriftNet.Invoke(new Func<DialogResult>(ApplicationCallbacks.Instance.ShowConfirmationDialog));
            Nook3.Invoke(StringResource.ReadString(247300));
            StaticHolder105.Invoke(new Func<bool>(ApplicationCallbacks.Instance.IsSpoolingEnabled));
            ServiceHolder32.Invoke(new Func<string>(ApplicationCallbacks.Instance.GetSpoolingName));
            InstanceHolder0478.Invoke(StringResource.ReadString(247413));
            InstanceHolder855.Invoke(StringResource.ReadString(247526));
            SpoolingPlaceholderHook.Invoke(new Func<SpoolCommandBase>(ApplicationCallbacks.Instance.CreateSpoolingPlaceholder));
            SpoolingConfigurationHook.Invoke(new Func<Document, SpoolingConfigurationDataBase>(ApplicationCallbacks.Instance.GetSpoolingConfiguration));
            InstanceHolder0522.Invoke(new Func<Document, string, string, AssemblyViewSpooler>(ApplicationCallbacks.Instance.CreateSpoolingRequest));
            Vale2.Invoke(ResourceData.ReadInt32(53020) != 0);
            // SingletonHolder0776 two lines below gets the same resource string.
            InstanceHolder0408.Invoke(StringResource.ReadString(247639));
            SelfHolder1132.Invoke(new Func<SystemFamilyConfigurationForm, XtraTabPage[]>(ApplicationCallbacks.Instance.GetSystemFamilyTabPages));
            SingletonHolder0776.Invoke(StringResource.ReadString(247639));
            // The holder gets a two-element string array, in this order.
            Holder662.Invoke(new string[]
            {
                StringResource.ReadString(247752),
                StringResource.ReadString(247759)
            });
            // Each tuple pairs a tab page of the placement form with the placer object for that
            // tab. The bound method builds a fresh array, and fresh placers, on every call.
            SystemFamilyPlacementTabsHook.Invoke(new Func<SystemFamilyPlacementForm, (XtraTabPage, PlaceSystemFamilyTypeDataBase)[]>(ApplicationCallbacks.Instance.GetSystemFamilyPlacementTabs));
            ConfigHolderN.Invoke(StringResource.ReadString(237701));
            InstanceHolder742.Invoke(StringResource.ReadString(247774));
            StaticHolder05.Invoke(StringResource.ReadString(247887));
            SingletonHolder1093.Invoke(StringResource.ReadString(248000));
            // This is the third GUID parsed from resource text in this constructor, and it fails
            // the same way on malformed input.
            InstanceHolder1328.Invoke(new Guid(StringResource.ReadString(248113)));
            InstanceHolder1332.Invoke(StringResource.ReadString(248186));
            SingletonHolder10913.Invoke(StringResource.ReadString(248259));
            ServiceHolder142.Invoke(StringResource.ReadString(248372));
            ConfigHolderO.Invoke(StringResource.ReadString(248485));
            SlotHolder113.Invoke(StringResource.ReadString(248598));
            InstanceHolder674.Invoke(StringResource.ReadString(248711));
            InstanceHolder0582.Invoke(StringResource.ReadString(248824));
        }

        /// <summary>
        /// This is null until LoadUserSettingsData runs. It is static, so every Application
        /// instance and ApplicationCallbacks see the same settings object.
        /// </summary>
        internal static GlobalUserSettingsData UserSettingsData { get; private set; }

        /// <summary>
        /// The name is read from the holder on every access, not cached, so it reflects whatever
        /// the holder returns at that moment.
        /// </summary>
        protected override string ProductName => Glen.Invoke();

        /// <summary>
        /// Each call builds a new array of fifteen new module instances. Calling it twice gives two
        /// separate sets of modules, not shared ones.
        /// </summary>
        internal override IEnumerable<IAppLifecycle> CreateRibbonModules()
        {
            return new IAppLifecycle[]
            {
                new Startup(),
                new AnnotationRibbon(),
                new SpoolingApplication(),
                new ProjectParameterApplication(),
                new ColorizerApplier(),
                new PointStatusApplication(),
                new AutoRenumberApplication(),
                new ParameterUpdaterApp(),
                new SelectionFilterApplication(),
                new RibbonApplication(),
                new HangerApplication(),
                new ElementUpdaterApplication(),
                new SystemFamilyParameterUpdater(),
                new AddinApplication(),
                new FamilyLoadApplication()
                // AddinModuleC: lost in the obfuscated build; nothing tells what it was.
            };
        }

        /// <summary>
        /// Builds the product tab panel by panel, in order: general, spooling, sleeves, hangers,
        /// points, annotation, tools, utilities, a panel handed to a holder, and settings. Within
        /// most panels the working commands come first, then AddSlideOut, then the configuration
        /// button, so the configuration commands sit in each slide-out. Each button or group call
        /// reads its boolean options from the resource table at its own offset.
        /// </summary>
        protected override void BuildRibbon(UIControlledApplication application, string productTabName)
        {
            RibbonPanel generalPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, HolderEddy.Invoke());
            // AddPushButtons with two command types places both commands from one call. The two
            // booleans come from consecutive four-byte offsets in the resource table, as in every
            // call of this kind.
            RibbonExtensions.AddPushButtons<AssignLocationCommand, LocationBreakdownCommand>(generalPanel, ResourceData.ReadInt32(51964) != 0, ResourceData.ReadInt32(51968) != 0);
            // GeneralPanelCommandC: lost in the obfuscated build; nothing tells what it was.
            // In the Revit API, items added after AddSlideOut go into the panel's slide-out area.
            // Only the configuration button sits below it here.
            generalPanel.AddSlideOut();
            // Configuration buttons in every panel pass the value from SingletonHolder802, while
            // the main commands pass StreamResources.Stream. That keeps the two kinds of button
            // distinct throughout the ribbon.
            RibbonExtensions.AddPushButton<LocationConfigCommand>(generalPanel, ResourceData.ReadInt32(51980) != 0, ResourceData.ReadInt32(51984) != 0, SingletonHolder802.Invoke());

            RibbonPanel spoolingPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, InstanceHolder0875.Invoke());
            // AddItemGroups takes a first group and a second group of commands, a null third
            // argument and a flag, and returns the created ribbon items. Here the first group has
            // three spooling commands and the second two.
            RibbonExtensions.AddItemGroups(spoolingPanel,
                new ExternalCommandBase[] { new SpoolHangerCommand(), new RelatedElementsCommand(), new PredictiveSpoolCommand() },
                new ExternalCommandBase[] { new PredictiveSpoolFilter(), new AssemblyInstanceCommand() },
                null, ResourceData.ReadInt32(52016) != 0);
            RibbonExtensions.AddItemGroups(spoolingPanel,
                new ExternalCommandBase[] { new SheetSpoolCommand() },
                new ExternalCommandBase[] { new SheetAssignmentCommand(), new ElementCollectionCommand() },
                null, ResourceData.ReadInt32(52040) != 0);
            // The spool manager sits after the two groups and before the slide-out, so it stays
            // visible on the panel.
            RibbonExtensions.AddPushButton<SpoolManagerCommand>(spoolingPanel, ResourceData.ReadInt32(52044) != 0, ResourceData.ReadInt32(52048) != 0, StreamResources.Stream);
            spoolingPanel.AddSlideOut();
            RibbonExtensions.AddPushButton<SpoolConfigurationCommand>(spoolingPanel, ResourceData.ReadInt32(52052) != 0, ResourceData.ReadInt32(52056) != 0, SingletonHolder802.Invoke());

            // The sleeves panel follows the same pattern: placement commands first, and the sleeve
            // settings command after the slide-out.
            RibbonPanel sleevesPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, Holder0582.Invoke());
            RibbonExtensions.AddPushButton<PlaceSleevesCommand>(sleevesPanel, ResourceData.ReadInt32(52060) != 0, ResourceData.ReadInt32(52064) != 0, StreamResources.Stream);
            RibbonExtensions.AddPushButtons<ManualSleevesCommand, ManualSleeveCommand>(sleevesPanel, ResourceData.ReadInt32(52068) != 0, ResourceData.ReadInt32(52072) != 0);
            sleevesPanel.AddSlideOut();
            RibbonExtensions.AddPushButton<SleevesCommand>(sleevesPanel, ResourceData.ReadInt32(52076) != 0, ResourceData.ReadInt32(52080) != 0, SingletonHolder802.Invoke());

            RibbonPanel hangersPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, SelfInstanceHolder007.Invoke());
            // This hanger placement command gets its own push button ahead of the grouped hanger
            // commands that follow.
            RibbonExtensions.AddPushButton<HangerPlacementCommand2>(hangersPanel, ResourceData.ReadInt32(52084) != 0, ResourceData.ReadInt32(52088) != 0, StreamResources.Stream);
            RibbonExtensions.AddItemGroups(hangersPanel,
                new ExternalCommandBase[] { new HangerPlacementCommand3(), new FabricationRodLengthCommand() },
                new ExternalCommandBase[] { new SeismicHangerPlacementCommand() },
                null, ResourceData.ReadInt32(52112) != 0);
            RibbonExtensions.AddPushButton<RodEmbedPlacementCommand>(hangersPanel, ResourceData.ReadInt32(52116) != 0, ResourceData.ReadInt32(52120) != 0, StreamResources.Stream);
            RibbonExtensions.AddPushButton<EstimatePointLoadsCommand>(hangersPanel, ResourceData.ReadInt32(52124) != 0, ResourceData.ReadInt32(52128) != 0, StreamResources.Stream);
            // This is the second hanger group. Its second group holds only the hanger settings
            // command.
            RibbonExtensions.AddItemGroups(hangersPanel,
                new ExternalCommandBase[] { new RodEmbedClashCommand(), new HangerPlacementCommand() },
                new ExternalCommandBase[] { new HangerSettingsCommand() },
                null, ResourceData.ReadInt32(52152) != 0);
            hangersPanel.AddSlideOut();
            // The Revit API's AddStackedItems takes two or three items, so these three
            // configuration buttons fill one full stack. They are built directly with CreateButton
            // and the SingletonHolder802 value, not through RibbonExtensions.
            hangersPanel.AddStackedItems(
                new HangerConfigurationCommand().CreateButton(SingletonHolder802.Invoke()),
                new OpenHangerFamiliesConfigurationCommand().CreateButton(SingletonHolder802.Invoke()),
                new HangerOptionsCommand().CreateButton(SingletonHolder802.Invoke()));

            // The points panel has the two point commands, and the coordinate system setting in
            // its slide-out.
            RibbonPanel pointsPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, RowDragGhost.Invoke());
            RibbonExtensions.AddPushButtons<PlacePointsCommand, PointManagerCommand>(pointsPanel, ResourceData.ReadInt32(52156) != 0, ResourceData.ReadInt32(52160) != 0);
            pointsPanel.AddSlideOut();
            RibbonExtensions.AddPushButton<PointCoordinateSystemCommand>(pointsPanel, ResourceData.ReadInt32(52164) != 0, ResourceData.ReadInt32(52168) != 0, SingletonHolder802.Invoke());

            RibbonPanel annotationPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, PanelNameHolderA.Invoke());
            // The annotation panel starts with three pairs of tag commands, each placed by one
            // AddPushButtons call.
            RibbonExtensions.AddPushButtons<TagAnnotationButtonThree, AnnotationTagCommand>(annotationPanel, ResourceData.ReadInt32(52172) != 0, ResourceData.ReadInt32(52176) != 0);
            RibbonExtensions.AddPushButtons<TagAnnotationButtonFour, TagAnnotationButtonOne>(annotationPanel, ResourceData.ReadInt32(52180) != 0, ResourceData.ReadInt32(52184) != 0);
            RibbonExtensions.AddPushButtons<TagAnnotationButtonFive, TagAnnotationButtonTwo>(annotationPanel, ResourceData.ReadInt32(52188) != 0, ResourceData.ReadInt32(52192) != 0);
            // The returned array is kept because its first item is needed for the tag buttons on
            // the next line.
            RibbonItem[] tagItems = RibbonExtensions.AddItemGroups(annotationPanel,
                new ExternalCommandBase[] { new TagAnnotationButtonSix() },
                new ExternalCommandBase[] { new ApplyAnnotationSettingsCommand() },
                null, ResourceData.ReadInt32(52212) != 0);
            // The cast assumes the first returned item is a RibbonButton. It throws
            // InvalidCastException if AddItemGroups ever puts another item type first.
            // CreateTagButtons then works from that button.
            HolderRowan.Invoke().CreateTagButtons((RibbonButton)tagItems[0]);
            annotationPanel.AddSlideOut();
            RibbonExtensions.AddPushButton<ConfigureAnnotationCommand>(annotationPanel, ResourceData.ReadInt32(52220) != 0, ResourceData.ReadInt32(52224) != 0, SingletonHolder802.Invoke());

            RibbonPanel toolsPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, PanelNameHolderB.Invoke());
            // The tools panel fills up with grouped and paired connector, dimension, coupling,
            // alignment and routing commands. The separator further down splits these from the
            // selection commands.
            RibbonExtensions.AddItemGroups(toolsPanel,
                new ExternalCommandBase[] { new ccSelectConnected() },
                new ExternalCommandBase[] { new ConnectorJoinCommand2(), new ConnectorSelectionCommand2() },
                null, ResourceData.ReadInt32(52248) != 0);
            RibbonExtensions.AddPushButtons<TrimExtendCommand, ConnectorSelectionCommand>(toolsPanel, ResourceData.ReadInt32(52252) != 0, ResourceData.ReadInt32(52256) != 0);
            RibbonExtensions.AddPushButtons<ConnectorPairCommand, ConnectorLinkCommand>(toolsPanel, ResourceData.ReadInt32(52260) != 0, ResourceData.ReadInt32(52264) != 0);
            // ToolsCommandD, the single button stacked above the quick dimension group: lost in the
            // obfuscated build; nothing tells what it was. An empty group cannot make a button, so
            // the quick dimension command and its settings now fill the two stacked slots.
            RibbonExtensions.AddItemGroups(toolsPanel,
                new ExternalCommandBase[] { new QuickDimensionCommand() },
                new ExternalCommandBase[] { new global::DialogResources() },
                null, ResourceData.ReadInt32(52288) != 0);
            // The fabrication connect and input box commands form the first group here, and
            // auto-coupling the second.
            RibbonExtensions.AddItemGroups(toolsPanel,
                new ExternalCommandBase[] { new FabricationConnectCommand(), new InputBoxCommand() },
                new ExternalCommandBase[] { new AutoCouplingCommand() },
                null, ResourceData.ReadInt32(52312) != 0);
            RibbonExtensions.AddItemGroups(toolsPanel,
                new ExternalCommandBase[] { new AlignmentCommand() },
                new ExternalCommandBase[] { new OffsetCommand(), new OffsetAngleCommand() },
                null, ResourceData.ReadInt32(52336) != 0);
            RibbonExtensions.AddPushButtons<RouteCommand, ConnectorJoinCommand>(toolsPanel, ResourceData.ReadInt32(52340) != 0, ResourceData.ReadInt32(52344) != 0);
            // The separator divides the editing and routing tools above from the face, connector
            // routing and level commands below.
            toolsPanel.AddSeparator();
            RibbonExtensions.AddPushButtons<PlanarFaceSelectCommand, PostCommandLauncher>(toolsPanel, ResourceData.ReadInt32(52348) != 0, ResourceData.ReadInt32(52352) != 0);
            // This AddPushButtons overload takes three command types, so one call places all three
            // connector routing commands.
            RibbonExtensions.AddPushButtons<ConnectorRouteCommandA, ConnectorRouteCommandB, ConnectorRouteCommandC>(toolsPanel, ResourceData.ReadInt32(52356) != 0, ResourceData.ReadInt32(52360) != 0);
            RibbonExtensions.AddItemGroups(toolsPanel,
                new ExternalCommandBase[] { new AssignLevelButton() },
                new ExternalCommandBase[] { new ElementSelectionCommand(), new AngleSelectionCommand() },
                null, ResourceData.ReadInt32(52384) != 0);

            RibbonPanel utilitiesPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, SingletonHolder0988.Invoke());
            // Only each group's drop-down, the second item returned, gets ApplyListButtonState; the
            // first item is a single command's push button and keeps its default state.
            // The family tools: the browser, then the drop-down that the system family commands'
            // button texts name, with the batch save of family files.
            RibbonExtensions.ApplyListButtonState(RibbonExtensions.AddItemGroups(utilitiesPanel,
                new ExternalCommandBase[] { new FamilyBrowserCommand() },
                new ExternalCommandBase[] { new ConfigureSystemFamilyCommand(), new SystemFamilyPlacement(), new BatchExportCommand() },
                null, ResourceData.ReadInt32(52412) != 0)[1]);
            RibbonExtensions.AddPushButtons<DataProfilesCommand, ReportsCommand>(utilitiesPanel, ResourceData.ReadInt32(52420) != 0, ResourceData.ReadInt32(52424) != 0);
            // HashUtilityCommand is paired with global::TableSettings, a type from the global
            // namespace, which sits outside the add-in's namespaces.
            RibbonExtensions.AddPushButtons<HashUtilityCommand, global::TableSettings>(utilitiesPanel, ResourceData.ReadInt32(52428) != 0, ResourceData.ReadInt32(52432) != 0);
            utilitiesPanel.AddSeparator();
            // The second utilities block: parameter sync, with the colorizer and workset commands
            // in the drop-down.
            RibbonExtensions.ApplyListButtonState(RibbonExtensions.AddItemGroups(utilitiesPanel,
                new ExternalCommandBase[] { new ParameterSyncCommand() },
                new ExternalCommandBase[] { new ColorizerCommand(), new ApplyColorizerCommand(), new WorksetManagerCommand() },
                null, ResourceData.ReadInt32(52460) != 0)[1]);
            RibbonExtensions.AddPushButtons<MacroExecutionCommand, RenumberCommandButton>(utilitiesPanel, ResourceData.ReadInt32(52468) != 0, ResourceData.ReadInt32(52472) != 0);
            utilitiesPanel.AddSeparator();
            // The export block follows the same pattern as the two above, and only its drop-down
            // gets the list button state.
            RibbonExtensions.ApplyListButtonState(RibbonExtensions.AddItemGroups(utilitiesPanel,
                new ExternalCommandBase[] { new MajExportCommand() },
                new ExternalCommandBase[] { new PropertiesGridCommand(), new FabricationAncillaryCommand() },
                null, ResourceData.ReadInt32(52496) != 0)[1]);
            RibbonExtensions.AddPushButtons<PropertiesPanel1Command, PropertiesPanelConfigCommand>(utilitiesPanel, ResourceData.ReadInt32(52504) != 0, ResourceData.ReadInt32(52508) != 0);
            RibbonExtensions.ApplyListButtonState(RibbonExtensions.AddItemGroups(utilitiesPanel,
                new ExternalCommandBase[] { new CompareDataCommand() },
                new ExternalCommandBase[] { new global::DefaultStreamFactory(), new SelectionFilterCommand() },
                null, ResourceData.ReadInt32(52532) != 0)[1]);
            // UtilityCommandK and UtilityCommandL: lost in the obfuscated build; nothing tells what
            // they were.
            RibbonExtensions.AddPushButton<ColoredOutlineCommand>(utilitiesPanel, ResourceData.ReadInt32(52548) != 0, ResourceData.ReadInt32(52552) != 0, StreamResources.Stream);
            utilitiesPanel.AddSlideOut();
            // These two stacks put two buttons each into the slide-out. The first mixes the
            // SingletonHolder802 value and StreamResources.Stream, and the second uses
            // StreamResources.Stream for both.
            utilitiesPanel.AddStackedItems(
                new AutoRenumberCommand().CreateButton(SingletonHolder802.Invoke()),
                new MessageFilterApplication().CreateButton(StreamResources.Stream));
            utilitiesPanel.AddStackedItems(
                new SheetGenerationCommand().CreateButton(StreamResources.Stream),
                new PowerShellTestCommand().CreateButton(StreamResources.Stream));

            // No buttons are added to this panel here. The panel is handed to a holder, so
            // whatever reads that holder fills it later.
            SingletonHolder02211.Invoke(RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, LambdaHolder.Invoke()));

            RibbonPanel settingsPanel = RibbonExtensions.GetOrCreateRibbonPanel(application, productTabName, InstanceHolder0029.Invoke());
            // AddSplitButton returns a tuple: Item1 is the split button and Item2, used further
            // down, is a map from each command to its button. This split button starts with one
            // command, and PopulateRibbon on the next line gets it to add more.
            SplitButton helpSplitButton = RibbonExtensions.AddSplitButton(settingsPanel, StringResource.ReadString(237171), ResourceData.ReadInt32(52556) != 0,
                new ExternalCommandBase[] { new ShortcutSettingsCommand() }).Item1;
            RibbonApplicationHolder.Invoke().PopulateRibbon(helpSplitButton);
            RibbonExtensions.AddPushButtons<AboutCommand, HelpCommand>(settingsPanel, ResourceData.ReadInt32(52568) != 0, ResourceData.ReadInt32(52572) != 0);
            RibbonExtensions.AddPushButtons<IdeasCommand, SupportCommand>(settingsPanel, ResourceData.ReadInt32(52576) != 0, ResourceData.ReadInt32(52580) != 0);
            // This settings split button gathers nineteen commands, including new instances of
            // every configuration command already placed in the panel slide-outs, so each setting
            // is reachable from one place. Item2 keeps the command-to-button map for the dockable
            // pane.
            Dictionary<ExternalCommandBase, RibbonButton> settingsButtons = RibbonExtensions.AddSplitButton(settingsPanel, StringResource.ReadString(237190), ResourceData.ReadInt32(52584) != 0,
                new ExternalCommandBase[]
                {
                    new SettingsLauncherCommand(),
                    new ConfigurationExchangeCommand(),
                    new HangerConfigurationCommand(),
                    new OpenHangerFamiliesConfigurationCommand(),
                    new HangerOptionsCommand(),
                    new SleevesCommand(),
                    new SpoolConfigurationCommand(),
                    new LocationConfigCommand(),
                    new AutoRenumberCommand(),
                    new PointCoordinateSystemCommand(),
                    new ConfigureAnnotationCommand(),
                    new global::DialogResources(),
                    new RunAlignmentSettingsCommand(),
                    new ManageProjectParametersCommand(),
                    new OpenSettingsFormCommand(),
                    new ConfigureSelectionCommand(),
                    new NotificationsCommand(),
                    new SharedParametersFileCommand(),
                    new OpaqueData()
                }).Item2;
            // The settings launcher pane gets the same button objects as the split button, so the
            // pane can act on exactly those buttons.
            DockablePaneRegistry.GetPaneControl<SettingsLauncherControl>().SetCommandButtons(settingsButtons);
            settingsPanel.AddSlideOut();
            // The login button is the only item after the settings slide-out. It is kept in
            // Authenticator.LoginButton so that code outside this method can reach it.
            Authenticator.LoginButton = RibbonExtensions.AddPushButton<LoginCommand>(settingsPanel, ResourceData.ReadInt32(52668) != 0, ResourceData.ReadInt32(52672) != 0, StreamResources.Stream);
        }

        /// <summary>
        /// Fills the Modify panel with new instances of commands that also appear on the product
        /// tab: spooling groups, connector commands, level assignment, export, rod embed placement
        /// and point load estimates. It reads its flags from its own resource offsets, separate
        /// from those BuildRibbon uses.
        /// </summary>
        protected override void BuildModifyPanel(RibbonPanel modifyPanel)
        {
            RibbonExtensions.AddItemGroups(modifyPanel,
                new ExternalCommandBase[] { new SpoolHangerCommand() },
                new ExternalCommandBase[] { new PredictiveSpoolFilter(), new AssemblyInstanceCommand() },
                null, ResourceData.ReadInt32(52696) != 0);
            RibbonExtensions.AddItemGroups(modifyPanel,
                new ExternalCommandBase[] { new SheetSpoolCommand() },
                new ExternalCommandBase[] { new SheetAssignmentCommand(), new ElementCollectionCommand() },
                null, ResourceData.ReadInt32(52720) != 0);
            // This group's first command is ConnectorSelectionCommand, whereas the matching tools
            // panel group starts with ccSelectConnected. The second group is the same in both
            // places.
            RibbonExtensions.AddItemGroups(modifyPanel,
                new ExternalCommandBase[] { new ConnectorSelectionCommand() },
                new ExternalCommandBase[] { new ConnectorJoinCommand2(), new ConnectorSelectionCommand2() },
                null, ResourceData.ReadInt32(52744) != 0);
            RibbonExtensions.AddPushButtons<ConnectorRouteCommandA, ConnectorRouteCommandB, ConnectorRouteCommandC>(modifyPanel, ResourceData.ReadInt32(52748) != 0, ResourceData.ReadInt32(52752) != 0);
            RibbonExtensions.AddItemGroups(modifyPanel,
                new ExternalCommandBase[] { new AssignLevelButton() },
                new ExternalCommandBase[] { new ElementSelectionCommand(), new AngleSelectionCommand() },
                null, ResourceData.ReadInt32(52776) != 0);
            RibbonExtensions.AddPushButtons<MajExportCommand, RodEmbedPlacementCommand>(modifyPanel, ResourceData.ReadInt32(52780) != 0, ResourceData.ReadInt32(52784) != 0);
            RibbonExtensions.AddPushButton<EstimatePointLoadsCommand>(modifyPanel, ResourceData.ReadInt32(52788) != 0, ResourceData.ReadInt32(52792) != 0, StreamResources.Stream);
        }

        /// <summary>
        /// The loaded object is stored in the static property and also returned to the base class,
        /// so both work on the same instance.
        /// </summary>
        private protected override GlobalUserSettingsDataBase LoadUserSettingsData()
        {
            UserSettingsData = GlobalUserSettingsDataBase.LoadData<GlobalUserSettingsData>();
            return UserSettingsData;
        }

        private protected override void SaveUserSettingsData()
        {
            // Saves whatever object UserSettingsData holds when this runs, so changes made through
            // that property since loading are included.
            GlobalUserSettingsDataBase.SaveData<GlobalUserSettingsData>(UserSettingsData);
        }

        private protected override void CaptureTopLevelStats()
        {
            // The application instance is handed to a holder before the event subscription is
            // made.
            SelfInstanceHolder292.Invoke(this);
            AppEventRouter eventRouter = EventRouterHolder.Invoke();
            // UpdateProjectParameters is attached to the router's document-opened state, so it
            // runs with that event's arguments after this method has set up the subscription.
            eventRouter.CreateSubscription(new[] { DocumentLifecycleState.DocumentOpened })
                .Attach(new Action<DocumentChangedEventArgs>(ApplicationCallbacks.Instance.UpdateProjectParameters));
        }

        /// <summary>
        /// This is null until LoadSharedParameters first runs. Each run replaces it with a fully
        /// built new map; it is never changed in place.
        /// </summary>
        internal static Dictionary<string, IEnumerable<BuiltInCategory>> SharedParameterGroupCategories { get; private set; }

        /// <summary>
        /// Makes sure a user shared parameters file exists, then builds the group-to-category map
        /// and imports parameter definitions into the document. It first imports the bundled
        /// definition file, then the user's file when sharedParametersReady is true. Every failure
        /// is reported in a dialog rather than thrown to the caller.
        /// </summary>
        private protected override void LoadSharedParameters(Document document)
        {
            // The filename comes from the static user settings, so LoadUserSettingsData must have
            // run first.
            string sharedParametersFilename = InstanceHolder13012.Invoke(UserSettingsData);
            // This flag starts from a resource value, and the catch below may reset it. It decides
            // whether the user's file is imported further down.
            bool sharedParametersReady = ResourceData.ReadInt32(52808) != 0;
            // With no filename set, the user is told and the shared parameters file command runs
            // with null command data. The name is then read again, so a filename chosen in that
            // command is picked up.
            if (StringExtensions.IsNullOrEmpty(sharedParametersFilename))
            {
                Dialogs.ShowNotice(string.Format(HolderCumin.Invoke(), new SharedParametersFileCommand().CommandName), StringHolder.Text);
                string message = StringHolder.Text;
                new SharedParametersFileCommand().Execute(null, ref message, ElementSetHolder.Set);
                sharedParametersFilename = InstanceHolder13012.Invoke(UserSettingsData);
            }
            try
            {
                // The name can still be empty after the prompt. Throwing here sends control to the
                // catch below, which reports the problem and runs the command again.
                if (StringExtensions.IsNullOrEmpty(sharedParametersFilename))
                {
                    throw new Exception(MissingFileTextHolder.Invoke());
                }
                // When the named file does not exist, the bundled template from the add-in's base
                // folder is copied to that path.
                if (!File.Exists(sharedParametersFilename))
                {
                    string templatePath = System.IO.Path.Combine(ColorizerSettingsKey.BasePath, StringResource.ReadString(2007), StringResource.ReadString(237207));
                    try
                    {
                        // File.Copy does not create missing folders, so the target's parent
                        // directory is created first.
                        if (!Directory.Exists(System.IO.Path.GetDirectoryName(sharedParametersFilename)))
                        {
                            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(sharedParametersFilename));
                        }
                        // The overwrite argument of File.Copy comes from the resource table.
                        File.Copy(templatePath, sharedParametersFilename, ResourceData.ReadInt32(52812) != 0);
                    }
                    catch (Exception exception)
                    {
                        // The copy failure is rethrown with the template path, the target path and
                        // the innermost message. The outer catch then shows it to the user.
                        throw new Exception(string.Format(StaticHolder952.Invoke(), templatePath, sharedParametersFilename, exception.GetDecendentExceptionMessage()));
                    }
                }
            }
            catch (Exception exception)
            {
                // The error text names the properties grid command and the shared parameters file
                // command, then adds a separator string and the failure detail.
                Dialogs.ShowError(string.Concat(
                    string.Format(ErrorTextHolder.Invoke(), new PropertiesGridCommand().CommandName, new SharedParametersFileCommand().CommandName),
                    StringResource.ReadString(1349),
                    exception.GetDecendentExceptionMessage()), StringHolder.Text);
                // A resource flag is passed to a holder before the file command runs again.
                SlotHolder0362.Invoke(ResourceData.ReadInt32(52816) != 0);
                string message = StringHolder.Text;
                // Unlike the empty-name branch above, the filename variable is not read again
                // after this command. Whether the later import runs depends only on the flag set
                // on the next line.
                new SharedParametersFileCommand().Execute(null, ref message, ElementSetHolder.Set);
                sharedParametersReady = ResourceData.ReadInt32(52820) != 0;
            }

            // The selection configuration is loaded from the document. Its hanger placement and
            // sleeve filters supply the category lists for two of the groups below.
            SelectionConfigurationData selectionConfigurationData = RevitConfigurationExtensions.LoadConfiguration<SelectionConfigurationData>(document);
            selectionConfigurationData.CreateSelectionFilter(SelectionConfigurationFeatures.HangerPlacement, out alleBex.Core.Revit.SelectionFilter.SelectionFilter placementSelectionFilter);
            selectionConfigurationData.CreateSelectionFilter(SelectionConfigurationFeatures.Sleeves, out alleBex.Core.Revit.SelectionFilter.SelectionFilter secondarySelectionFilter);

            // Dictionary.Add throws ArgumentException on a duplicate key, so all the group-name
            // resource strings must be distinct. The groups alternate between the two shared
            // category lists from StaticHolder433 and CategoryListHolder, except for the
            // filter-based and single-category groups.
            Dictionary<string, IEnumerable<BuiltInCategory>> parameterGroupCategories = new Dictionary<string, IEnumerable<BuiltInCategory>>();
            parameterGroupCategories.Add(StringResource.ReadString(237292), StaticHolder433.Invoke());
            parameterGroupCategories.Add(StringResource.ReadString(237343), CategoryListHolder.Invoke());
            parameterGroupCategories.Add(StringResource.ReadString(237396), StaticHolder433.Invoke());
            // This group name is also the one IsMechanicalParameterGroup compares against, so its
            // definitions are the ones passed to LoadPropertiesData after the second import.
            parameterGroupCategories.Add(StringResource.ReadString(237447), CategoryListHolder.Invoke());
            parameterGroupCategories.Add(StringResource.ReadString(237478), StaticHolder433.Invoke());
            parameterGroupCategories.Add(StringResource.ReadString(104398), CategoryListHolder.Invoke());
            // ToReadOnlyList takes the sleeve filter's categories now, so later changes to the
            // filter do not alter this map entry.
            parameterGroupCategories.Add(StringResource.ReadString(237523), EnumerableExtensions.ToReadOnlyList<BuiltInCategory>(secondarySelectionFilter.GetCategories()));
            // Casting an int to BuiltInCategory does not check that the value is a defined member.
            // Whatever number is stored becomes the category as it is.
            parameterGroupCategories.Add(StringResource.ReadString(237552), new BuiltInCategory[]
            {
                (BuiltInCategory)ResourceData.ReadInt32(52840)
            });
            parameterGroupCategories.Add(StringResource.ReadString(219043), new BuiltInCategory[]
            {
                (BuiltInCategory)ResourceData.ReadInt32(52852)
            });
            parameterGroupCategories.Add(StringResource.ReadString(237591), EnumerableExtensions.ToReadOnlyList<BuiltInCategory>(placementSelectionFilter.GetCategories()));
            // This group binds to two categories, read from two resource offsets.
            parameterGroupCategories.Add(StringResource.ReadString(237606), new BuiltInCategory[]
            {
                (BuiltInCategory)ResourceData.ReadInt32(52864),
                (BuiltInCategory)ResourceData.ReadInt32(52872)
            });
            parameterGroupCategories.Add(StringResource.ReadString(237613), new BuiltInCategory[]
            {
                (BuiltInCategory)ResourceData.ReadInt32(52884)
            });
            // The property is set only after every entry has been added. If an earlier step
            // throws, callers keep the previous map, or null on the first run.
            SharedParameterGroupCategories = parameterGroupCategories;

            // Starts as an empty string and is set before each import, so the catch message names
            // whichever file was being imported when the failure happened.
            string definitionFilename = "";
            try
            {
                definitionFilename = System.IO.Path.Combine(ColorizerSettingsKey.BasePath, StringResource.ReadString(2007), StringResource.ReadString(237640));
                // The bundled definition file is imported first, using the map and the predicate
                // from DefinitionPredicateHolder. It does not depend on sharedParametersReady.
                RevitExtensions2.ImportSharedParameters<InstanceBinding>(document, definitionFilename, SharedParameterGroupCategories, ResourceData.ReadInt32(52888) != 0, DefinitionPredicateHolder.Predicate);
                // Binds one named parameter to a single category read from the resource table.
                RevitExtensions2.TryBindParameter(document, StringResource.ReadString(237701), EnumerableExtensions.Yield<BuiltInCategory>((BuiltInCategory)ResourceData.ReadInt32(52892)));
                PackageController.CreatePackageParameters(document);
                // Spool parameters are ensured here, after the package parameters, on every load,
                // whether or not the user's file is imported.
                AssemblyViewSpooler.EnsureSpoolParameters(document);
                if (sharedParametersReady)
                {
                    ManageProjectParameterData manageParameterData = RevitConfigurationExtensions.LoadConfiguration<ManageProjectParameterData>(document);
                    // Called before GetManagedParameterMap, so the configuration holds the
                    // document's shared parameter definitions when the map is built.
                    manageParameterData.GetSharedParameterDefinitions(document);
                    Dictionary<string, bool> parameterStates = manageParameterData.GetManagedParameterMap();
                    definitionFilename = sharedParametersFilename;
                    // A definition from the user's file is imported when the map says so; names
                    // missing from the map fall back to SingletonHolder73's answer for the
                    // configuration. For example, with the map {A: true, B: false}, A is imported,
                    // B is skipped, and C gets the fallback.
                    DefinitionFile definitionFile = RevitExtensions2.ImportSharedParameters<InstanceBinding>(document, definitionFilename, SharedParameterGroupCategories, ResourceData.ReadInt32(52896) != 0,
                        definition => EnumerableExtensions.GetValueOrDefault<string, bool>(parameterStates, definition.Name, SingletonHolder73.Invoke(manageParameterData)));
                    // Only groups that pass IsMechanicalParameterGroup are used. Their definitions
                    // are flattened and reduced to names, and those names are handed to
                    // LoadPropertiesData.
                    FabricationExtensions.LoadPropertiesData(document, definitionFile.Groups
                        .Where(ApplicationCallbacks.Instance.IsMechanicalParameterGroup)
                        .SelectMany(ApplicationCallbacks.Instance.GetGroupDefinitions)
                        .Select(ApplicationCallbacks.Instance.GetDefinitionName));
                }
            }
            catch (Exception exception)
            {
                // The message joins a heading, a separator, the failing file name, the innermost
                // exception message and a closing text.
                string[] messageParts =
                {
                    SelfHolder113.Invoke(),
                    StringResource.ReadString(31793),
                    definitionFilename,
                    StringResource.ReadString(1349),
                    exception.GetDecendentExceptionMessage(),
                    StringResource.ReadString(1349),
                    SelfHolder0133.Invoke()
                };
                Dialogs.ShowError(string.Concat(messageParts), CellFormatterCatalog.Invoke());
            }
        }

        [Serializable]
        internal sealed partial class ApplicationCallbacks
        {
            /// <summary>
            /// This is the single object whose methods are bound as delegates in the static
            /// constructor. The class has no instance fields, so every bound delegate works the
            /// same no matter which caller uses it.
            /// </summary>
            public static readonly ApplicationCallbacks Instance = new ApplicationCallbacks();

            /// <summary>
            /// The hanger configuration is loaded from the document on each call; nothing is cached
            /// here.
            /// </summary>
            internal HashSet<string> GetHangerConfigurationIds(Document document)
            {
                return RevitConfigurationExtensions.LoadConfiguration<HangerConfigurationData>(document).GetConfigurationIds();
            }

            internal string GetConfigurationFileName()
            {
                // The name comes from a holder, so this method passes on whatever that holder
                // returns.
                return SingletonHolder11210.Invoke();
            }

            internal HangerFamiliesConfigurationDataBase GetHangerFamiliesConfiguration(Document document)
            {
                return RevitConfigurationExtensions.LoadConfiguration<HangerFamiliesConfigurationData>(document);
            }

            internal DialogResult ShowHangerFamiliesDialog(Document document)
            {
                // Opens the hanger families configuration form for the document and returns how
                // the user closed it.
                return RevitConfigurationExtensions.ShowConfigurationForm<HangerFamiliesConfigurationData>(document);
            }

            internal string GetProjectInfoValue(Document document, string parameterName)
            {
                // Although the hook is for project information values, the value comes from the
                // fabrication properties data: the ancillary description stored under the given
                // name.
                return FabricationExtensions.GetPropertiesData(document).GetAncillaryDescription(parameterName);
            }

            internal ProjectParameterData[] GetProjectParameters(Document document)
            {
                // The mechanical project parameter configuration is loaded, and the holder turns
                // it into the returned array.
                return ProjectParametersHolder.Invoke(RevitConfigurationExtensions.LoadConfiguration<MechanicalProjectParametersConfigurationData>(document));
            }

            internal IEnumerable<PointManagerData> GetPointManagerData(Document document, Transform transform, LayoutPointHelper.SearchScope searchScope)
            {
                // A new exporter is built for every call, and GetPointData takes the search scope
                // before the transform, the reverse of this method's order.
                return new FabricationPointExporter(document).GetPointData(searchScope, transform);
            }

            internal object CreateAnnotationSettings(Document document)
            {
                // Builds a placer for the document's active view covering every supported tag
                // type. It is returned as object to match the annotation settings hook.
                return new AnnotationPlacer(document, document.ActiveView, SupportedTags.All, ResourceData.ReadInt32(108860) != 0);
            }

            internal SpoolCommandBase CreateEmptyItem()
            {
                return new SpoolHangerCommand();
            }

            internal string[] GetSystemFamilyNames(Document document)
            {
                // The system family names are drawn from the document's fabrication properties
                // through two holders and copied into a new array.
                return Enumerable.ToArray<string>(InstanceHolder0899.Invoke(SentinelHolder64.Invoke(FabricationExtensions.GetPropertiesData(document))));
            }

            /// <summary>
            /// Picks the element whose parameters are copied to a placed sleeve instance. It uses
            /// the element found from the sleeve geometry, or the holder's current element when
            /// that lookup returns null. It then hands the instance and that element, in that
            /// order, to CopyParameters.
            /// </summary>
            internal void AssignElementToInstance(FamilyInstance familyInstance, SleeveGeometry sleeveGeometry)
            {
                // The sleeve geometry is passed by reference to the inner holder, and the outer
                // holder turns the result into the collection tested below.
                OpaqueCollection planeSource = InstanceHolder0125.Invoke(HollowEmberHolder.Invoke(ref sleeveGeometry));
                Element hostElement;
                // A null collection means no element can be found from the geometry, so the
                // current element stands in.
                if (planeSource == null)
                {
                    hostElement = ElementHolder.CurrentElement;
                }
                else
                {
                    hostElement = Holder0395.Invoke(planeSource);
                }
                FabricationExtensions.CopyParameters(familyInstance, hostElement);
            }

            internal SelectionConfigurationDataBase GetSelectionConfiguration(Document document)
            {
                return RevitConfigurationExtensions.LoadConfiguration<SelectionConfigurationData>(document);
            }

            internal SelectionConfigurationDataBase CreateDefaultSelectionConfiguration()
            {
                // The default comes from a holder; this method does not load anything from a
                // document.
                return SingletonHolder0703.Invoke();
            }

            internal DialogResult ShowSelectionDialog(Document document)
            {
                return RevitConfigurationExtensions.ShowConfigurationForm<SelectionConfigurationData>(document);
            }

            internal ValidatableForm CreateValidatableForm()
            {
                return ValidatableFormHolder.Invoke();
            }

            internal object CreateDefaultObject()
            {
                return Slot095.Invoke();
            }

            internal DialogResult ShowConfirmationDialog()
            {
                // Opens the spooling configuration for the active document held by
                // ColorizerSettingsKey and returns the dialog's result.
                return SpoolConfigurationCommand.ConfigureSpooling(ColorizerSettingsKey.ActiveDocument);
            }

            internal bool IsSpoolingEnabled()
            {
                // Reads the spooling configuration of the active document, not one passed in, so
                // the answer depends on which document is active when it is called.
                return Holder743.Invoke(RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(ColorizerSettingsKey.ActiveDocument));
            }

            internal string GetSpoolingName()
            {
                // Like IsSpoolingEnabled, this reads the active document's spooling configuration
                // and passes it through a holder to get the name.
                return InitialPreFabStatusConverter.Invoke(RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(ColorizerSettingsKey.ActiveDocument));
            }

            internal SpoolCommandBase CreateSpoolingPlaceholder()
            {
                // Has the same body as CreateEmptyItem: a new SpoolHangerCommand on each call.
                return new SpoolHangerCommand();
            }

            internal SpoolingConfigurationDataBase GetSpoolingConfiguration(Document document)
            {
                return RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(document);
            }

            internal AssemblyViewSpooler CreateSpoolingRequest(Document document, string firstName, string secondName)
            {
                // The two names go to a new SpotSlopeAnnotator, which is returned as an
                // AssemblyViewSpooler.
                return new SpotSlopeAnnotator(document, firstName, secondName);
            }

            internal XtraTabPage[] GetSystemFamilyTabPages(SystemFamilyConfigurationForm form)
            {
                // Lists the form's four tab pages in a fixed order: duct, flex duct, pipes, flex
                // pipes.
                return new XtraTabPage[]
                {
                    form.DuctTabPage,
                    form.FlexDuctTabPage,
                    form.PipesTabPage,
                    form.FlexPipesTabPage
                };
            }

            internal (XtraTabPage, PlaceSystemFamilyTypeDataBase)[] GetSystemFamilyPlacementTabs(SystemFamilyPlacementForm form)
            {
                // Uses the same tab order as GetSystemFamilyTabPages and pairs each tab with a new
                // placer for that system family type.
                return new (XtraTabPage, PlaceSystemFamilyTypeDataBase)[]
                {
                    (form.DuctTabPage, new SystemFamilyTypePlacer()),
                    (form.FlexDuctTabPage, new FlexDuctTypePlacer()),
                    (form.PipesTabPage, new PipeTypePlacer()),
                    (form.FlexPipesTabPage, new FlexPipeTypePlacer())
                };
            }

            /// <summary>
            /// Runs for the document-opened subscription. For project documents it shows two
            /// notifications: the number of hanger specifications and the number of managed
            /// parameters that are selected. The document is taken from the event arguments through
            /// Holder0525 each time it is needed.
            /// </summary>
            internal void UpdateProjectParameters(DocumentChangedEventArgs args)
            {
                if (RevitExtensions2.IsProjectDocument(Holder0525.Invoke(args), ResourceData.ReadInt32(108908) != 0))
                {
                    ApplicationBase.ShowNotification(MessageFormatter.Invoke(StringResource.ReadString(381825), new HangerConfigurationCommand().CommandName,
                        (object)RevitConfigurationExtensions.LoadConfiguration<HangerConfigurationData>(Holder0525.Invoke(args)).HangerSpecification.Length), ResourceData.ReadInt32(108912) != 0);
                    string format = StringResource.ReadString(381874);
                    string commandName = new ManageProjectParametersCommand().CommandName;
                    ManagedParameterInfo[] managedParameters = UpsilonAnchor.Invoke(RevitConfigurationExtensions.LoadConfiguration<ManageProjectParameterData>(Holder0525.Invoke(args)));
                    // Count with IsManagedParameterSelected counts only the selected entries. For
                    // example, five managed parameters of which three are selected gives 3 in the
                    // notice.
                    ApplicationBase.ShowNotification(MessageFormatter.Invoke(format, commandName, (object)managedParameters.Count(IsManagedParameterSelected)), ResourceData.ReadInt32(108916) != 0);
                }
            }

            internal bool IsManagedParameterSelected(ManagedParameterInfo parameterInfo)
            {
                // The holder decides whether one managed parameter counts as selected. It is used
                // as the predicate in the count above.
                return Holder922.Invoke(parameterInfo);
            }

            internal bool IsMechanicalParameterGroup(DefinitionGroup definitionGroup)
            {
                // A group's name is compared with the same resource string used as a key in the
                // shared parameter group map. Groups that pass feed LoadPropertiesData.
                return SingletonHolder0136.Invoke(definitionGroup.Name, StringResource.ReadString(237447));
            }

            internal IEnumerable<Definition> GetGroupDefinitions(DefinitionGroup definitionGroup)
            {
                // Method-group adapter so that SelectMany in LoadSharedParameters can flatten a
                // group's definitions.
                return definitionGroup.Definitions;
            }

            internal string GetDefinitionName(Definition definition)
            {
                // Method-group adapter for the Select that turns each definition into its name.
                return definition.Name;
            }
        }

        /// <summary>
        /// Fixed parameter names. Each one begins with the same text as Prefix.
        /// </summary>
        internal struct ParameterNames
        {
            public const string Prefix = "alleBex_";
            public const string DescriptionParameter = "alleBex_Description";
            public const string CategoryIdParameter = "alleBex_CategoryId";
            public const string SubCategoryIdParameter = "alleBex_SubCategoryId";
        }
    }
}
