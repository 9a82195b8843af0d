using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;

namespace alleBex
{
    /// <summary>
    /// Contains extension methods to work with Revit UI
    /// </summary>
    static partial class RibbonExtensions
    {
        /// <summary>
        /// The icon stream is opened once when the type initializes and is shared by every caller
        /// of SmallSettingsIcon.
        /// </summary>
        static readonly Stream smallSettingsIcon = ReflectionExtensions.OpenEmbeddedResource(
            typeof(RibbonExtensions).Assembly,
            StringResource.ReadString(233380));

        public static RibbonPanel GetOrCreateRibbonPanel(this UIControlledApplication application, string tabName, string productVersion)
        {
            // The panel name is formatted from the product version with the resource substring
            // removed. Different versions get separate panels.
            var panelName = string.Format(StringResource.ReadString(233369), productVersion.Replace(StringResource.ReadString(1962), ""));
            // An existing panel with that name is reused, so repeated calls share one panel.
            var freAddinParent = application.GetRibbonPanels(tabName).FirstOrDefault(r => r.Name == panelName);
            if (freAddinParent == null)
            {
                freAddinParent = application.CreateRibbonPanel(tabName, panelName);
                // The version colour is applied only when the panel is created, not when it is
                // reused.
                freAddinParent.ApplyProductVersionColor(productVersion);
            }
            return freAddinParent;
        }

        public static Stream SmallSettingsIcon => smallSettingsIcon;

        /// <summary>
        /// Commands not flagged by IsFeatureEnabled are never skipped. Flagged commands are skipped
        /// only while the application reports the feature as unavailable.
        /// </summary>
        static bool ShouldSkip(ExternalCommandBase command)
        {
            if (command.IsFeatureEnabled)
                return !ApplicationBase.IsFeatureAvailable;

            return false;
        }

        /// <summary>
        /// Creates a simple <see cref="PushButton"/> from input <see cref="ExternalCommandBase"/>, unless the command is unavailable
        /// </summary>
        /// <typeparam name="TCommand">Type of <see cref="ExternalCommandBase"/> to get button info and style from</typeparam>
        /// <param name="ribbonPanel">The panel to create button on</param>
        /// <param name="showText">Whether to display button text</param>
        /// <param name="displayLabel">Whether to display the button vertically with the command name</param>
        /// <param name="iconStream">Optional stream containing button icon</param>
        /// <returns>Returns <see cref="PushButton"/> that was created if it was created, and null otherwise</returns>
        public static PushButton AddPushButton<TCommand>(this RibbonPanel ribbonPanel, bool showText = true, bool displayLabel = false, Stream iconStream = null) where TCommand : ExternalCommandBase, new()
        {
            var cmd = new TCommand();
            // Returns null when the command is unavailable, so callers must handle a missing
            // button.
            if (ShouldSkip(cmd)) return null;

            //create revit button
            var revitButton = (PushButton)ribbonPanel.AddItem(cmd.CreateButton(iconStream));

            //get the underlying ribbon button
            var ribbonButton = RibbonItemHelper.GetRibbonButton(revitButton);

            //hide text
            if (!showText) ribbonButton.ShowText = false;

            //customize button appearance
            if (displayLabel)
            {
                // Vertical orientation with the command name gives a labelled, upright button.
                ribbonButton.Orientation = Orientation.Vertical;
                ribbonButton.Text = cmd.CommandName;
            }

            // This runs after text and orientation are set, so the command's configuration has the
            // last word.
            cmd.ConfigureRibbonButton(ribbonButton);

            //return created button
            return revitButton;
        }

        public static (SplitButton, Dictionary<ExternalCommandBase, RibbonButton>) AddSplitButton(this RibbonPanel ribbonPanel, string splitButtonName, bool setCurrentButton, params ExternalCommandBase[] commands)
        {
            //add splitButton to panel
            var splitButton = (SplitButton)ribbonPanel.AddItem(new SplitButtonData(splitButtonName, splitButtonName));
            //dictionary of commands to ribbonButtons
            var lstBoxButtons = new Dictionary<ExternalCommandBase, RibbonButton>();
            //add commands to split button as buttons
            foreach (var cmd in commands)
            {
                //add separator if command is null
                if (cmd == null)
                {
                    // A null command adds a separator instead of a button.
                    splitButton.AddSeparator();
                    continue;
                }

                // Unavailable commands are left out of the split button entirely, not hidden.
                if (ShouldSkip(cmd)) continue;

                lstBoxButtons.Add(cmd, splitButton.AddPushButton(cmd.CreateButton(StreamResources.Stream)));
            }

            // Styling runs only after every button has been added to the split button.
            foreach (var kvp in lstBoxButtons)
            {
                kvp.Key.ConfigureRibbonButton(RibbonItemHelper.GetRibbonButton(kvp.Value));
            }

            //set first button as the current command
            if (setCurrentButton)
            {
                // If all commands were skipped, there is no item to make current, so the current
                // button stays unset.
                if (splitButton.GetItems().Any())
                {
                    splitButton.CurrentButton = splitButton.GetItems().First();
                    splitButton.IsSynchronizedWithCurrentItem = true;
                }
            }

            return (splitButton, lstBoxButtons);
        }

        /// <summary>
        /// Prepares the first button of a split button
        /// </summary>
        /// <param name="splitButton"></param>
        public static void InitializeSplitButton(this SplitButton splitButton)
        {
            // This expects at least one item and throws on an empty split button.
            var revitButton = splitButton.GetItems().First();

            // The first item is forced to be enabled and visible.
            revitButton.Enabled = true;
            revitButton.Visible = true;
        }

        /// <summary>
        /// Inserts stacked buttons into panel 
        /// </summary>
        /// <param name="ribbonPanel">RibbonPanel to insert buttons to</param>
        /// <param name="showText">Indicates whether button text should be displayed</param>
        /// <param name="largeSize">Indicates whether buttons should be large</param>
        public static PushButton[] AddPushButtons<TButton1, TButton2>(this RibbonPanel ribbonPanel, bool showText = false, bool largeSize = false)
            where TButton1 : ExternalCommandBase, new()
            where TButton2 : ExternalCommandBase, new()
        {
            // The array order matches the stacked item order that ConfigureButtons relies on.
            var buttons = new ExternalCommandBase[]
            {
                new TButton1(),
                new TButton2()
            };

            return ribbonPanel.AddStackedItems(buttons[0].CreateButton(StreamResources.Stream),
                                               buttons[1].CreateButton(StreamResources.Stream)).ConfigureButtons(buttons, showText, largeSize);
        }

        /// <summary>
        /// Inserts stacked buttons into panel 
        /// </summary>
        /// <param name="ribbonPanel">RibbonPanel to insert buttons to</param>
        /// <typeparam name="TButton1">Type of command to create button from</typeparam>
        /// <typeparam name="TButton2">Type of command to create button from</typeparam>
        /// <typeparam name="TButton3">Type of command to create button from</typeparam>
        /// <param name="showText">Indicates whether button text should be displayed</param>
        /// <param name="largeSize">Indicates whether buttons should be large</param>
        public static PushButton[] AddPushButtons<TButton1, TButton2, TButton3>(this RibbonPanel ribbonPanel, bool showText = true, bool largeSize = false)
            where TButton1 : ExternalCommandBase, new()
            where TButton2 : ExternalCommandBase, new()
            where TButton3 : ExternalCommandBase, new()
        {
            var buttons = new ExternalCommandBase[]
            {
                new TButton1(),
                new TButton2(),
                new TButton3()
            };

            return ribbonPanel.AddStackedItems(buttons[0].CreateButton(StreamResources.Stream),
                                               buttons[1].CreateButton(StreamResources.Stream),
                                               buttons[2].CreateButton(StreamResources.Stream)).ConfigureButtons(buttons, showText, largeSize);
        }

        /// <summary>
        /// Helper function for AddPushButtons
        /// </summary>
        /// <param name="items">Push button items to configure</param>
        /// <param name="buttons">Commands that belong to the buttons</param>
        /// <param name="showText">Indicates whether button text should be displayed</param>
        /// <param name="largeSize">Indicates whether buttons should be large</param>
        /// <returns></returns>
        static PushButton[] ConfigureButtons(this IEnumerable<RibbonItem> items, ExternalCommandBase[] buttons, bool showText = true, bool largeSize = false)
        {
            // Every stacked item must be a PushButton, or Cast throws. The index ties each item to
            // the command at the same position in buttons.
            return items.Cast<PushButton>()
                .Select((button, index) =>
                {
                    var ribbonButton = RibbonItemHelper.GetRibbonButton(button);

                    if (largeSize)
                        ribbonButton.Size = Autodesk.Windows.RibbonItemSize.Large;

                    ribbonButton.ShowText = showText;

                    // The command's own styling runs after size and text are set, so it can
                    // override them.
                    buttons[index].ConfigureRibbonButton(ribbonButton);

                    // Stacked items must be created in a fixed count, so an unavailable command
                    // keeps its slot and is only made invisible.
                    if (ShouldSkip(buttons[index]))
                        ribbonButton.IsVisible = false;

                    return button;
                })
                .ToArray();
        }

        /// <summary>
        /// Adds groups of commands as stacked items; a group with more than one command becomes a pulldown
        /// </summary>
        /// <param name="panel">Panel to add the commands to</param>
        /// <param name="level1Cmds">Level 1 Commands</param>
        /// <param name="level2Cmds">Level 2 Commands</param>
        /// <param name="level3Cmds">Level 3 Commands</param>
        /// <param name="showText">Whether to display command names in RibbonPanel</param>
        public static RibbonItem[] AddItemGroups(this RibbonPanel panel, ExternalCommandBase[] level1Cmds, ExternalCommandBase[] level2Cmds, ExternalCommandBase[] level3Cmds = null, bool showText = true)
        {
            var cmds = new[]
            {
                level1Cmds,
                level2Cmds,
                level3Cmds
            };

            // Null groups are dropped, so the loop below touches only the groups that were given.
            var groups = cmds.Where(c => c != null).ToArray();

            // Exactly two groups switches the layout to two large stacked items with text. Three
            // groups give three small stacked items with text always hidden, whatever the caller
            // passed.
            bool condition = groups.Length == 2;

            // This makes showText true only when the caller asked for it and there are exactly two
            // groups.
            showText &= condition;

            // The stacked item count follows the number of groups: two or three.
            var buttonGroup = condition ?
                panel.AddStackedItems(CreateButtonData(level1Cmds), CreateButtonData(level2Cmds)) :
                panel.AddStackedItems(CreateButtonData(level1Cmds), CreateButtonData(level2Cmds), CreateButtonData(level3Cmds));

            for (int i = 0; i < groups.Length; i++)
            {
                var commandArray = groups[i];
                var ribbonButton = RibbonItemHelper.GetRibbonButton((RibbonButton)buttonGroup[i]);

                ribbonButton.ShowText = showText;

                if (condition)
                {
                    ribbonButton.Size = Autodesk.Windows.RibbonItemSize.Large;
                }

                // A one-command group is a plain push button in its stacked slot. An unavailable
                // command is hidden rather than left out, because the slot already exists.
                if (commandArray.Length == 1)
                {
                    commandArray[0].ConfigureRibbonButton(ribbonButton);
                    if (ShouldSkip(commandArray[0]))
                        ribbonButton.IsVisible = false;
                }
                else
                {
                    // A group of two or more commands was created as PulldownButtonData in
                    // CreateButtonData, so this cast matches that rule.
                    var pulldownButton = (PulldownButton)buttonGroup[i];
                    ConfigurePulldownButton(pulldownButton, showText);
                    foreach (var cmd in commandArray)
                    {
                        // A null entry in a group stands for a separator in the drop-down list.
                        if (cmd == null)
                        {
                            pulldownButton.AddSeparator();
                            continue;
                        }

                        // Unavailable commands are simply not added to the drop-down. If every
                        // command is skipped, the pulldown stays in place with no items.
                        if (!ShouldSkip(cmd))
                        {
                            var button = pulldownButton.AddPushButton(cmd.CreateButton(StreamResources.Stream));
                            cmd.ConfigureRibbonButton(RibbonItemHelper.GetRibbonButton(button));
                        }
                    }
                }
            }

            return buttonGroup.ToArray();
        }

        public static void ConfigurePulldownButton(this PulldownButton pulldownButton, bool showText = false)
        {
            var listButton = (Autodesk.Windows.RibbonListButton)RibbonItemHelper.GetRibbonButton(pulldownButton);

            listButton.ShowImage = true;
            // The drop-down is enabled explicitly, so its items can be reached.
            listButton.IsEnabled = true;
            // Left off, the pulldown keeps its own face instead of showing the last used item.
            // ApplyListButtonState turns this on.
            listButton.IsSynchronizedWithCurrentItem = false;
            listButton.ShowText = showText;
        }

        public static void ApplyListButtonState(this RibbonItem item)
        {
            ((Autodesk.Windows.RibbonListButton)RibbonItemHelper.GetRibbonButton((PulldownButton)item)).IsSynchronizedWithCurrentItem = true;
        }

        /// <summary>
        /// Helper function used to generate ButtonData
        /// </summary>
        internal static ButtonData CreateButtonData(ExternalCommandBase[] cmds)
        {
            // The pulldown's name and text come from the first command's name with the resource
            // substring removed. An empty array makes First throw.
            string btnText = cmds.First().CommandName.Replace(StringResource.ReadString(1962), "");

            // One command gives that command's own button. Any other count gives a pulldown shell
            // whose items are added later.
            if (cmds.Length != 1)
                return new PulldownButtonData(btnText, btnText);

            return cmds.First().CreateButton(StreamResources.Stream);
        }
    }
}
