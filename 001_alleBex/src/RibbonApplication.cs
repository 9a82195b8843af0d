/*
 * Builds and refreshes a Revit ribbon split or pulldown button whose child push buttons launch
 * user-defined shortcuts. OnStartup records the single instance and registers a settings pane.
 * PopulateRibbon creates the child buttons, loads the shortcut list from the user settings file or
 * the default file, and pads it with placeholders. ApplyButtonImages needs Buttons and Shortcuts
 * already set by PopulateRibbon; it pairs the sorted shortcuts with buttons by index and sets
 * their labels, icons and click actions. SaveShortcuts writes the list back to the user file that
 * PopulateRibbon reads first.
 */
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Shortcuts;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Media.Imaging;

namespace alleBex
{
    internal sealed partial class RibbonApplication : IAppLifecycle
    {
        private const int ButtonCount = 20;
        private static RibbonApplication _instance;
        private UserShortcut[] _shortcuts;
        private ButtonEntry[] _buttons;
        /// <summary>
        /// Fallback file, read only when loading from BtnSettingsPath yields null.
        /// </summary>
        private static string DefaultBtnSettingsPath => AddinSettings.GetAddinSettingsPath(ColorizerSettingsKey.BasePath, StringResource.ReadString(2007), StringResource.ReadString(18447));


        public RibbonApplication()
        {
        }

        public bool OnStartup(UIControlledApplication application)
        {
            //Singleton
            Instance = this;
            // The settings launcher pane lists the commands of the settings split button, which
            // the ribbon hands it once the button is built.
            DockablePaneRegistry.RegisterPane<SettingsLauncherPane, SettingsLauncherControl>();
            // The startup result comes from stored resource data, not from any check made here.
            return ResourceData.ReadInt32(1644) != 0;
        }
        public void OnShutdown(UIControlledApplication application) { }


        public static RibbonApplication Instance
        {
            get { return _instance; }
            private set { _instance = value; }
        }

        public UserShortcut[] Shortcuts
        {
            get { return _shortcuts; }
            set { _shortcuts = value; }
        }



        private ButtonEntry[] Buttons
        {
            get { return _buttons; }
            set { _buttons = value; }
        }







        /// <summary>
        /// Accepts either a split or a pulldown button; for any other type no child buttons are
        /// added and each ButtonEntry holds a null button.
        /// </summary>
        public void PopulateRibbon(RibbonButton button)
        {

            var split = button as SplitButton;
            PulldownButton pulldown = null;
            if (split == null)
            {
                pulldown = button as PulldownButton;
                if (pulldown != null)
                {
                    RibbonExtensions.ConfigurePulldownButton(pulldown, ResourceData.ReadInt32(1648) != 0);
                }
            }

            //Get settings
            Buttons = new ButtonEntry[ResourceData.ReadInt32(1652)];

            //Get shortcut settings
            for (int i = ResourceData.ReadInt32(1656); i < Buttons.Length; i += ResourceData.ReadInt32(1660))
            {
                // One child push button per visited slot, named and labelled by its index, so
                // Buttons[i] lines up with sorted shortcut i in ApplyButtonImages.
                var sbtn = new ShortcutCommand().CreateButton(null);
                sbtn.Name = StringResource.ReadString(18488) + i.ToString();
                sbtn.Text = string.Format(Properties.Resources.ShortcutNameFormat, i);
                var btnx = split != null ? split.AddPushButton(sbtn) : pulldown != null ? pulldown.AddPushButton(sbtn) : null;
                Buttons[i] = new ButtonEntry(btnx, null);
            }

            //Get shortucts
            Shortcuts = LibraryDataFactory.Load<UserShortcut[]>(BtnSettingsPath, ResourceData.ReadInt32(1664) != 0, ResourceData.ReadInt32(1668) != 0) ?? LibraryDataFactory.Load<UserShortcut[]>(DefaultBtnSettingsPath, ResourceData.ReadInt32(1672) != 0, ResourceData.ReadInt32(1676) != 0) ?? Array.Empty<UserShortcut>();

            //Add dummy
            while (Shortcuts.Length < ResourceData.ReadInt32(1684))
            {
                // Each placeholder takes its order from the current count plus a stored offset and
                // has no FilePath, so ApplyButtonImages treats it as an empty slot.
                var i = Shortcuts.Length + ResourceData.ReadInt32(1680);
                var ubtn = new UserShortcut();
                ubtn.Order = i;
                ubtn.DisplayName = string.Format(Properties.Resources.ShortcutNameFormat, i);
                // AppendItem yields a new sequence, so the array is rebuilt on each pass until the
                // stored minimum count is reached.
                Shortcuts = EnumerableExtensions.AppendItem(Shortcuts, ubtn).ToArray();
            }

            //Sort
            ApplyButtonImages();
        }

        /// <summary>
        /// Must run after PopulateRibbon because it reads both Buttons and Shortcuts; it can be
        /// called again after Shortcuts changes to refresh the buttons. Ties on Order are broken by
        /// DisplayName.
        /// </summary>
        public void ApplyButtonImages()
        {
            //Sort buttons
            var sorted = Shortcuts.OrderBy(x => x.Order).ThenBy(x => x.DisplayName).ToArray();


            for (int i = ResourceData.ReadInt32(1688); i < Buttons.Length; i += ResourceData.ReadInt32(1708))
            {
                var entry = Buttons[i];
                var btn = entry.Button;
                // Button i is paired with the i-th shortcut after sorting, which relies on
                // Shortcuts being at least as long as every visited index.
                var us = sorted[i];

                //Enabled?
                if (StringExtensions.IsNullOrEmpty(us.FilePath))
                {
                    // An entry without a file gets only its enabled state set; its previous text,
                    // icon and click action are left as they were.
                    btn.Enabled = ResourceData.ReadInt32(1692) != 0;
                    continue;
                }

                btn.Enabled = ResourceData.ReadInt32(1696) != 0;
                btn.ItemText = StringExtensions.DefaultIfEmpty(us.DisplayName, string.Format(Properties.Resources.ShortcutNameFormat, i));

                //Set Icon
                BitmapFrame ico;
                // A missing icon file, or a load that still fails after the retries, falls back to
                // the default shortcut image.
                if (!File.Exists(us.IconPath) || !RetryHelper.TryExecute(() => BitmapFrame.Create(new Uri(us.IconPath)), out ico, null, null, ResourceData.ReadInt32(1700), ResourceData.ReadInt32(1704)))
                {
                    ico = BitmapFrame.Create(ApplicationBase.DefaultShortcutImage);
                }
                btn.LargeImage = ico;
                btn.Image = ico;

                UserShortcut thisUs = us;
                // The launch runs on a new thread, so the click returns without waiting for
                // Process.Start or its retries.
                entry.ClickMethod = () => new Thread(() => RetryHelper.TryExecute(() => Process.Start(thisUs.FilePath), null, null, ResourceData.ReadInt32(97812), ResourceData.ReadInt32(97816))).Start();


            }
        }

        private static string BtnSettingsPath => Path.Combine(AddinSettings.AppSettingsFolder, StringResource.ReadString(18525));

        public void SaveShortcuts()
        {
            // Writes to the user file, which PopulateRibbon tries before the default file.
            LibraryDataFactory.Save(Shortcuts, BtnSettingsPath);
        }
    }
}
