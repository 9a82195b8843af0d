/*
 * Exercises the core framework: configuration stored in a document or a file, per-user settings,
 * AppDomain-backed Setting values, the logger's level maps, the host event router, updaters made
 * by UpdaterBuilder, dockable panes, form validation and the PowerShell functions dialog. The
 * constructor runs before every test and prepares shared static state: it disables every log
 * level, gives ApplicationBase a controlled application and a vendor id if none is set, and
 * installs an empty error hook. Tests that change other statics, such as the current user settings
 * or the log maps, save and restore them in finally blocks. The nested types at the end supply a
 * file-backed configuration, a settings class and pane types.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Events;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.QuickTools;
using DevExpress.XtraEditors;
using Xunit;

namespace alleBex.Tests
{
    public class FrameworkTests
    {
        /// <summary>
        /// Static, so one value per test run; it is both the provider's Title and the Guid the pane
        /// test fetches the pane by.
        /// </summary>
        private static readonly string PaneGuid = Guid.NewGuid().ToString();

        /// <summary>
        /// xUnit makes a new instance for each test, so this runs before every test; the null
        /// checks and ?? keep values an earlier test or the session already set.
        /// </summary>
        public FrameworkTests()
        {
            // The session's logger (its level map stored by TestSession) logs nothing here.
            foreach (Logger2.LogLevel level in Enum.GetValues(typeof(Logger2.LogLevel)))
            {
                Logger2.Instance.SetLevelEnabled(level, false);
            }
            // What Revit hands OnStartup (the updaters' add-in id, the panes' host) and the vendor
            // id the product's static constructor sets (hidden data: empty).
            if (ApplicationBase.ControlledApplication == null)
            {
                // The ControlledApplication setter is not public, so reflection assigns it.
                typeof(ApplicationBase).GetProperty(nameof(ApplicationBase.ControlledApplication), BindingFlags.NonPublic | BindingFlags.Static)
                    .SetValue(null, new UIControlledApplication());
            }
            // Keeps any vendor id already present and otherwise sets a non-null one, since the
            // schema lookup in the first test takes it as an argument.
            ApplicationBase.VendorId = ApplicationBase.VendorId ?? string.Empty;
            // An empty handler, unless one is set, so error reports made during tests go nowhere.
            Dialogs.ErrorOverride = Dialogs.ErrorOverride ?? ((text, caption) => { });
        }

        // ---- Configuration storage ---------------------------------------------------------

        [Fact]
        public void ConfigurationStoredInTheDocumentIsWhatLoadConfigurationGives()
        {
            var document = new Document();
            // Written as StoreInDocument writes it (StoreInDocument's own Transact is in
            // RevitExtensions2, whose type initializer fails under hidden data).
            string field = nameof(OffsetConfigurationData);
            using (var transaction = new Transaction(document, "store"))
            {
                transaction.Start();
                // The schema is keyed by vendor id, the configuration type's GUID and the field
                // name, and the value is the serialized text; LoadConfiguration must read from
                // that same place.
                StorageHelpers.WriteValue(document, StorageHelpers.GetOrCreateSchema<string>(ApplicationBase.VendorId, typeof(OffsetConfigurationData).GUID, field), field,
                    new OffsetConfigurationData { VerticalOffset = 2.5, OffsetAngles = new[] { 30.0, 45.0 } }.SerializedData);
                transaction.Commit();
            }

            OffsetConfigurationData loaded = document.LoadConfiguration<OffsetConfigurationData>();

            Assert.Equal(2.5, loaded.VerticalOffset);
            Assert.Equal(new[] { 30.0, 45.0 }, loaded.OffsetAngles);
        }

        [Fact]
        public void ConfigurationWithNoReadableSourceIsRefusedNamingItsType()
        {
            // Defaults is malformed XML and File names a file that is never created, so neither
            // source can be read.
            var template = new FileConfiguration { Defaults = "<broken", File = TempFile() };

            Exception error = Assert.Throws<Exception>(() => new Document().LoadConfiguration(template));

            Assert.Contains(nameof(FileConfiguration), error.Message);
        }

        [Fact]
        public void SavedSettingsFileIsReadBackAndMissingFileGivesTheDefaults()
        {
            string path = TempFile();
            try
            {
                // No file exists yet, so ReadConfiguration falls back to the built-in Defaults,
                // giving Number 3.
                Assert.Equal(3, new FileConfiguration { File = path }.ReadConfiguration().Number);

                new FileConfiguration { File = path, Number = 7 }.SaveConfiguration();

                Assert.Equal(7, new FileConfiguration { File = path }.ReadConfiguration().Number);
                File.WriteAllText(path, "not xml");
                // An existing but unreadable file gives null, not the defaults, unlike a missing
                // one.
                Assert.Null(new FileConfiguration { File = path }.ReadConfiguration());
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void UserSettingsAreSavedAndLoadedAndAnUnreadableFileGivesNewSettings()
        {
            // LoadData reads this file, named after the settings type in the user data folder, as
            // the corrupt-file step below relies on; it is deleted in finally.
            string path = Path.Combine(ApplicationBase.UserDataFolder, nameof(T1UserSettings) + ".xml");
            FieldInfo current = typeof(GlobalUserSettingsDataBase).GetField("current", BindingFlags.NonPublic | BindingFlags.Static);
            // The static current field holds the settings in use; its value is kept here and
            // restored so the session's settings survive the test.
            object sessionSettings = current.GetValue(null);
            try
            {
                T1UserSettings settings = GlobalUserSettingsDataBase.LoadData<T1UserSettings>();
                settings.FamilyFolder = "families";
                settings.DefaultOffset = 1.5;
                GlobalUserSettingsDataBase.SaveData(settings);

                T1UserSettings loaded = GlobalUserSettingsDataBase.LoadData<T1UserSettings>();
                Assert.Equal("families", loaded.FamilyFolder);
                Assert.Equal(1.5, loaded.DefaultOffset);
                // Loading also makes the loaded object current, which Get then returns.
                Assert.Same(loaded, GlobalUserSettingsDataBase.Get());

                File.WriteAllText(path, "<T1UserSettings><DefaultOffset>x");
                // A truncated file loads as new settings whose FamilyFolder is null rather than
                // throwing.
                Assert.Null(GlobalUserSettingsDataBase.LoadData<T1UserSettings>().FamilyFolder);
            }
            finally
            {
                File.Delete(path);
                current.SetValue(null, sessionSettings);
            }
        }

        // ---- Settings --------------------------------------------------------------------------

        [Theory]
        [InlineData(DayOfWeek.Friday, 5, DayOfWeek.Friday)] // kept as its number, read back as the member
        [InlineData(null, 42, DayOfWeek.Sunday)] // a stored number that is no member reads as the default
        public void EnumSettingIsStoredAsItsNumber(DayOfWeek? written, int stored, DayOfWeek read)
        {
            // A fresh key per case keeps cases from seeing each other's values in the AppDomain.
            string key = "t1." + Guid.NewGuid();
            var setting = new Setting<DayOfWeek>(key);
            if (written.HasValue)
            {
                setting.Value = written.Value;
            }
            else
            {
                // This case bypasses Setting and puts the raw number straight into the AppDomain
                // slot.
                AppDomain.CurrentDomain.SetData(key, stored);
            }

            Assert.Equal(stored, AppDomain.CurrentDomain.GetData(key));
            // The slot holds the int, not the enum; 42 names no DayOfWeek member, so reading gives
            // default(DayOfWeek), which is Sunday.
            Assert.Equal(read, setting.Value);
        }

        [Fact]
        public void SettingDefaultIsMadeOnceAndMadeAnewAfterAReset()
        {
            int made = 0;
            // The generator counts its calls in made, so the text shows how many defaults were
            // created.
            var setting = new Setting<string>("t1." + Guid.NewGuid(), defaultValueGenerator: () => "default " + ++made);

            Assert.Equal("default 1", setting.Value);
            // The second read reuses the cached default, so the generator is not called again.
            Assert.Equal("default 1", setting.Value);
            // Execute resets the setting, so the next read calls the generator a second time.
            setting.Execute();
            Assert.Equal("default 2", setting.Value);
        }

        // ---- Log -------------------------------------------------------------------------------

        [Fact]
        public void ALevelTheLogHasNoEntryForIsSkippedAndCountsAsNotReceived()
        {
            // As on a new logger before any flush: neither map holds Debug.
            var maps = new[] { "logLevelEnabled", "logLevelReceived" }
                .Select(name => ((Setting<Dictionary<int, bool>>)typeof(Logger2).GetField(name, BindingFlags.NonPublic | BindingFlags.Static).GetValue(null)).Value)
                .ToArray();
            foreach (Dictionary<int, bool> map in maps)
            {
                // Both maps are the values of Logger2's static Setting fields, read by reflection;
                // removing Debug from each recreates the state described above.
                map.Remove((int)Logger2.LogLevel.Debug);
            }
            try
            {
                // Logging at a level with no entry must not throw, and must not mark that level
                // received.
                Logger2.Instance.LogDebug("command");

                Assert.False(Logger2.Instance.IsLevelReceived(Logger2.LogLevel.Debug));
            }
            finally
            {
                // Puts a Debug entry back, disabled as the constructor set it, and calls
                // ApplyReceivedLevels for the received map before other tests run.
                Logger2.Instance.SetLevelEnabled(Logger2.LogLevel.Debug, false);
                Logger2.Instance.ApplyReceivedLevels();
            }
        }

        // ---- Host events -----------------------------------------------------------------------

        [Fact]
        public void RouterForwardsTheChosenDocumentEventsUntilTheSubscriptionIsDisposed()
        {
            var host = new Application();
            var failures = new List<Exception>();
            // The second argument gathers exceptions thrown by subscribers, so a failing
            // subscriber does not stop the event reaching the others or the host.
            var router = new AppEventRouter(new UIControlledApplication(new ControlledApplication(host)), (args, exception) => failures.Add(exception));
            var received = new List<string>();
            var document = new Document();
            IDisposable subscription = router.CreateSubscription(DocumentLifecycleState.DocumentOpened, DocumentLifecycleState.DocumentClosed)
                .Attach(args => received.Add(args.ChangeType + ":" + args.DocumentId + ":" + (args.Document == document)));
            // This subscription is never disposed and always throws, so its one failure ends up in
            // failures.
            router.CreateSubscription(DocumentLifecycleState.DocumentSaved).Attach(args => throw new InvalidOperationException("saving failed"));

            host.RaiseDocumentOpened(new DocumentOpenedEventArgs(document));
            host.RaiseDocumentOpened(new DocumentOpenedEventArgs(null)); // no document: dropped
            host.RaiseDocumentPrinted(new DocumentPrintedEventArgs(document)); // not chosen
            host.RaiseDocumentClosed(new DocumentClosedEventArgs(7)); // closed: forwarded without a document
            host.RaiseDocumentSaved(new DocumentSavedEventArgs(document));
            subscription.Dispose();
            // After Dispose the opened event reaches no subscriber, so received keeps its two
            // entries.
            host.RaiseDocumentOpened(new DocumentOpenedEventArgs(document));

            Assert.Equal(new[] { "DocumentOpened:0:True", "DocumentClosed:7:False" }, received);
            Assert.Equal("saving failed", Assert.Single(failures).Message);
        }

        // ---- Updaters --------------------------------------------------------------------------

        [Fact]
        public void BuiltUpdaterIsRegisteredWithItsTriggerAndRunsItsSubscribersOnChanges()
        {
            // Chains a name, a fresh id and a Wall addition trigger; Build also registers the
            // updater, as IsRegistered shows.
            ExecutionFailureUpdater updater = new UpdaterBuilder().WithName("walls").WithUpdaterId(Guid.NewGuid().ToString())
                .WithChangeType<Wall>(Element.GetChangeTypeElementAddition()).Build();
            var changed = new List<ElementId>();
            // Executed is where subscribers attach; Execute passes its UpdaterData on to them.
            updater.Executed += (sender, data) => changed.AddRange(data.GetAddedElementIds());

            // ElementId 5 is in the first id array, which GetAddedElementIds returns.
            updater.Execute(new UpdaterData(new Document(), new[] { new ElementId(5) }, new ElementId[0], new ElementId[0]));

            Assert.True(updater.IsRegistered);
            var trigger = Assert.Single(Autodesk.Revit.DB.UpdaterRegistry.Triggers, t => t.Updater == updater);
            // The single trigger for this updater is not tied to a document.
            Assert.Null(trigger.Document);
            Assert.Equal(new[] { new ElementId(5) }, changed);
        }

        [Theory]
        [InlineData("family", false)] // family documents only for updaters that fire on them
        [InlineData("family, fires on families", true)]
        [InlineData("licence protected", false)] // the licence stand-in refuses
        [InlineData("requirement unmet", false)]
        public void UpdaterRunsOnlyWhereItsOptionsAllow(string options, bool runs)
        {
            bool met = true;
            // The predicate reads met when called, so setting met after Build still changes the
            // outcome.
            UpdaterBuilder builder = new UpdaterBuilder().WithUpdaterId(Guid.NewGuid().ToString()).WithPredicate(() => met);
            // The option texts map onto builder calls: the families case enables retry, and the
            // licence case allows duplicates.
            if (options.Contains("fires on families")) builder.EnableRetry();
            if (options.Contains("licence")) builder.AllowDuplicates();
            ExecutionFailureUpdater updater = builder.Build();
            met = !options.Contains("unmet");
            int runCount = 0;
            updater.Executed += (sender, data) => runCount++;

            if (updater.CanExecute())
            {
                // The document is a family document in the two cases whose options start with
                // family.
                updater.Execute(new UpdaterData(new Document { IsFamilyDocument = options.StartsWith("family") }, new ElementId[0], new ElementId[0], new ElementId[0]));
            }

            // Only the second case runs, exactly once.
            Assert.Equal(runs ? 1 : 0, runCount);
            // IsExecutionPending follows the predicate alone: it is true whenever met is true,
            // even when the run was refused for family or licence reasons.
            Assert.Equal(met, updater.IsExecutionPending);
        }

        [Fact]
        public void SubscriberFailureIsRethrownUnlessTheExceptionHandlerTakesIt()
        {
            var taken = new List<string>();
            // The handler records the message and returns true to mark the exception as taken; the
            // second updater has no handler.
            ExecutionFailureUpdater handled = new UpdaterBuilder().WithUpdaterId(Guid.NewGuid().ToString()).WithExceptionHandler(e => { taken.Add(e.Message); return true; }).Build();
            ExecutionFailureUpdater unhandled = new UpdaterBuilder().WithUpdaterId(Guid.NewGuid().ToString()).Build();
            handled.Executed += (sender, data) => throw new InvalidOperationException("bad change");
            unhandled.Executed += (sender, data) => throw new InvalidOperationException("bad change");
            var data0 = new UpdaterData(new Document(), new ElementId[0], new ElementId[0], new ElementId[0]);

            // The subscriber throws here too, but the handler takes the exception, so Execute
            // returns normally.
            handled.Execute(data0);

            Assert.Equal(new[] { "bad change" }, taken);
            // Without a handler the subscriber's exception comes out of Execute unchanged.
            Assert.Throws<InvalidOperationException>(() => unhandled.Execute(data0));
        }

        // ---- Panes ------------------------------------------------------------------

        [Fact]
        public void RegisteredPaneIsToggledAndAnUnregisteredOneFails()
        {
            // Toggling a panel type that was never registered reports Failed instead of throwing.
            Assert.Equal(Result.Failed, DockablePaneRegistry.TogglePane<UnregisteredPanel>());

            DockablePaneRegistry.RegisterPane<TestPaneProvider, TestPanel>();
            // The pane is fetched from the controlled application under PaneGuid, the Title of
            // TestPaneProvider.
            DockablePane pane = ApplicationBase.ControlledApplication.GetDockablePane(new DockablePaneId(new Guid(PaneGuid)));

            Assert.IsType<TestPaneProvider>(DockablePaneRegistry.GetPaneProvider<TestPanel>());
            // Each toggle flips the shown state: the first call shows the pane, the second hides
            // it, both returning Succeeded.
            Assert.Equal(Result.Succeeded, DockablePaneRegistry.TogglePane<TestPanel>());
            Assert.True(pane.IsShown());
            Assert.Equal(Result.Succeeded, DockablePaneRegistry.TogglePane<TestPanel>());
            Assert.False(pane.IsShown());
        }

        // ---- Form validation -------------------------------------------------------------------

        [Fact]
        public void FormRuleAppliesOnlyWhileItsCheckBoxIsCheckedAndAValidFormIsSaved()
        {
            using (var form = new ValidatableForm())
            {
                var name = new TextEdit();
                var useName = new CheckEdit();
                form.Controls.Add(name);
                form.Controls.Add(useName);
                // The rule requires a non-empty name, and AddCheckRule ties it to useName, so it
                // applies only while that box is checked.
                form.Validator.CreateEditValidator(name).RequireNotEmpty("A name is needed.").AddCheckRule(useName);
                int saved = 0;
                form.SaveAction = () => saved++;

                // The box starts unchecked, so the empty name gives no error yet.
                Assert.Empty(form.Validator.GetErrors());
                useName.Checked = true;
                Assert.Equal(new[] { "A name is needed." }, form.Validator.GetErrors());
                name.EditValue = "Spool";
                Assert.Empty(form.Validator.GetErrors());
                form.Apply();

                // Apply on a valid form calls SaveAction exactly once.
                Assert.Equal(1, saved);
            }
        }

        // ---- PowerShell functions ----------------------------------------------------------------

        [Fact]
        public void UserDefinedFunctionsKeepTheirLinesThroughTheDialog()
        {
            // A statement longer than the memo is wide stays on its one line.
            string script = "function Get-Total($a, $b) {\n    $sum = " + string.Join(" + ", Enumerable.Repeat("$a", 40)) + "\n    $sum\n}";
            using (var dialog = new alleBex.Core.Revit.Framework.Forms.PowerShellGlobalFunctionsDialog())
            {
                dialog.Configuration = new PowerShellConfigurationData { UserDefinedFunctions = script };

                // Reading Configuration back must give the script unchanged, with no line breaks
                // added by the memo.
                Assert.Equal(script, dialog.Configuration.UserDefinedFunctions);
            }
        }

        // ---- Test types ------------------------------------------------------------------------

        private static string TempFile() => Path.Combine(Path.GetTempPath(), "t1-" + Guid.NewGuid() + ".xml");

        /// <summary>A configuration kept in a file of its own, with a settable built-in default.</summary>
        public class FileConfiguration : ConfigurationDataBase
        {
            /// <summary>
            /// Null until a test sets it; FileName returns it, so each test picks its own file.
            /// </summary>
            internal string File;

            /// <summary>
            /// The built-in default that gives Number 3; ReadConfiguration falls back to it when
            /// File does not exist, and a test may replace it with bad XML.
            /// </summary>
            internal string Defaults = "<FileConfiguration><Number>3</Number></FileConfiguration>";

            public int Number { get; set; }

            internal override Guid RevitStorageSchemaGuid => new Guid("5f1c1b8e-5b55-4a44-9d1e-0a1d2b3c4d5e");

            internal override string RevitFieldName => nameof(FileConfiguration);

            internal override string DefaultConfigurationData => Defaults;

            internal override string FileName => File;

            /// <summary>
            /// No command info is needed for these tests.
            /// </summary>
            internal override ICommandInfo GetCommandInfo() => null;
        }

        /// <summary>
        /// Adds nothing to the base; its type name fixes the settings file name the user-settings
        /// test works on.
        /// </summary>
        public class T1UserSettings : GlobalUserSettingsDataBase
        {
        }

        private sealed class TestPanel : DockablePanelBase
        {
        }

        /// <summary>
        /// Never registered, so toggling it has no pane to find.
        /// </summary>
        private sealed class UnregisteredPanel : DockablePanelBase
        {
        }

        /// <summary>
        /// A pane provider that sets up no WPF content (PaneProviderBase's SetupDockablePane makes
        /// a WPF page, which Mono cannot run).
        /// </summary>
        private sealed class TestPaneProvider : PaneProviderBase<TestPanel>, IDockablePaneProvider
        {
            /// <summary>
            /// Returns the test run's PaneGuid.
            /// </summary>
            public override string Title => PaneGuid;

            public override string Title2 => "Test pane";

            public override DockPosition Position => DockPosition.Tabbed;

            public override DockablePaneId PaneId => null;

            public override string Label => "Test";

            void IDockablePaneProvider.SetupDockablePane(DockablePaneProviderData data)
            {
            }
        }
    }
}
