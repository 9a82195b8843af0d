/*
 * A Revit external command that either builds a plain-text system report or shows the AboutDialog,
 * depending on whether the command key is held when it runs. ExecuteCommand picks the path, and
 * CollectSystemInfo assembles the report as a List of strings in a fixed section order: product
 * label, header, document details, settings, detail lines, then loaded assembly names. The
 * finished text goes to StaticHolder862, and a notice can follow. The command's flags, result code
 * and resource names all come from ResourceData and StringResource lookups rather than literals.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using DevExpress.XtraEditors;
using alleBex.Core.Revit;
using alleBex.Core.Revit.ProductInfo.Forms;
using alleBex.Core.Extensions;

namespace alleBex
{
    [Regeneration(RegenerationOption.Manual)]
    [Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
    sealed class AboutCommand : ExternalCommandBase
    {
        internal static String HelpLinkUrl { get; set; }

        /// <summary>
        /// The gate flag is whatever nonzero-int value ResourceData holds at this key, so changing
        /// it means changing the resource table, not this code.
        /// </summary>
        protected override Boolean RequiresGate
        {
            get { return ResourceData.ReadInt32(34184) != 0; }
        }

        protected override String ButtonText
        {
            get { return AboutButtonTextHolder.Invoke(); }
        }

        protected override String DisplayName
        {
            get { return StaticHolder164.Invoke(); }
        }

        public override Stream IconResource
        {
            // The icon stream is opened from an embedded resource, with its location given by
            // IconResourceNames and a resource string.
            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Invoke(), StringResource.ReadString(166686)); }
        }

        override protected Type CommandType
        {
            get { return TypeResolver.Invoke(ProviderTypeHandle.GetTypeHandle()); }
        }

        public override String HelpUrl { get { return BriskEmberHolder.Invoke(); } }

        /// <summary>
        /// Both branches return the same result code, so the caller cannot tell which path ran.
        /// </summary>
        protected override Autodesk.Revit.UI.Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The held-key test reads the UI state reached from commandData through two holder
            // calls, and only that test decides between report and dialog.
            if (ControlExtensions.IsCommandKeyHeld(StaticHolder1164.Call(SingletonHolder114.Call(commandData))))
            {
                // This path shows no dialog; whether the report notice appears depends on a
                // resource flag.
                CollectSystemInfo(ResourceData.ReadInt32(34188) != 0);
            }
            else
            {
                AboutDialog aboutDialog = BriskJuniper.Invoke();
                // The try/finally makes InstanceHolder0177.Call run on the dialog even if
                // configuring or showing it throws.
                try
                {
                    // The dialog is configured from the command name, a resource string and the
                    // product label before it is initialised and shown.
                    StaticHolder502.Call(aboutDialog, SingletonHolder055.Invoke(CommandName, StringResource.ReadString(31793), ColorizerSettingsKey.ProductLabel));
                    ControlExtensions.InitializeForm(aboutDialog, SelfInstanceHolder95.Call(this), null, ResourceData.ReadInt32(34192) != 0);
                    DialogResult dialogResult = SingletonHolder0667.Call(aboutDialog, ColorizerSettingsKey.Owner);
                }
                finally
                {
                    if (aboutDialog != null)
                    {
                        InstanceHolder0177.Call(aboutDialog);
                    }
                }
            }
            // The result enum is cast from a stored int, so its value is not visible here.
            return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(34196);
        }

        /// <summary>
        /// CollectSystemInfo is static so it can run without a command instance; showReport only
        /// controls the closing notice, and the text is built and handed on either way.
        /// </summary>
        internal static void CollectSystemInfo(bool showReport)
        {
            List<string> lines = StaticHolder694.Invoke();

            KeenAnchor.Call(lines, ColorizerSettingsKey.ProductLabel);

            KeenAnchor.Call(lines, ReportHeaderHolder.Invoke());

            KeenAnchor.Call(lines,
                Canyon3.Invoke(
                    StringResource.ReadString(166715),
                    ServiceHolder242.Invoke()
                    )
                );

            KeenAnchor.Call(lines, "");

            Document document = ColorizerSettingsKey.ActiveDocument;
            // With no active document the whole document section, including its trailing blank
            // line, is left out.
            if (document != null)
            {
                // The array length and every slot index come from resource data, so these reads
                // must stay consistent with each other or a slot is left null or out of range.
                string[] documentLines = StringArrayFactory.CreateArray(ResourceData.ReadInt32(34200));
                documentLines[ResourceData.ReadInt32(34204)] = InstanceHolder0034.Call(document);
                documentLines[ResourceData.ReadInt32(34208)] = Canyon3.Invoke(
                    StringResource.ReadString(166746),
                    AboutDialog.GetDetail1()
                    );
                documentLines[ResourceData.ReadInt32(34212)] = Canyon3.Invoke(
                    StringResource.ReadString(166773),
                    AboutDialog.GetDetail2()
                    );
                documentLines[ResourceData.ReadInt32(34216)] = Canyon3.Invoke(
                    StringResource.ReadString(166810),
                    AboutDialog.GetDetail3()
                    );
                // An empty slot closes the section with a blank line, as the standalone "" entries
                // do between other sections.
                documentLines[ResourceData.ReadInt32(34220)] = "";
                FjordKeel.Call(lines, documentLines);
            }

            KeenAnchor.Call(lines,
                Canyon3.Invoke(
                    StringResource.ReadString(166859),
                    StatusBarUpdater.Call(RevitExtensions2.Describe(InstanceHolder0987.Call(GiltLedgerHolder.Call(EagerEddy.Invoke()))))
                    )
                );

            // settings is filled only by the out parameter of GetSettings, whose return value
            // becomes the heading line written just before the pairs.
            Dictionary<string, string> settings;
            KeenAnchor.Call(lines,
                Canyon3.Invoke(
                    StringResource.ReadString(166892),
                    ColorizerSettingsKey.GetSettings(out settings)
                    )
                );

            // Each pair is formatted from a prefix string, its key part, a separator string and
            // its value part, with the pair passed by ref to each accessor.
            FjordKeel.Call(lines, settings.Select(pair => SharedHolder05.Invoke(StringResource.ReadString(98554), StaticHolder564.Invoke(ref pair), StringResource.ReadString(105868), SelfHolder0103.Invoke(ref pair))));

            KeenAnchor.Call(lines, "");

            // A heading is added before the detail lines and an empty item after them, then all
            // are joined with a separator that starts with the line separator, so each item begins
            // a new line.
            KeenAnchor.Call(lines,
                StringExtensions2.JoinWith(
                    EnumerableExtensions.AppendItem(
                        EnumerableExtensions.PrependItem(AboutDialog.GetDetailLines(), StringResource.ReadString(166937)),
                        ""),
                    Canyon3.Invoke(LineSeparatorProvider.Invoke(), StringResource.ReadString(98554))
                    )
                );

            KeenAnchor.Call(lines,
                StringExtensions2.JoinWith(
                    EnumerableExtensions.AppendItem(
                        EnumerableExtensions.PrependItem(
                            DefaultHolder67.Call(SingletonHolder1003.Invoke())
                                .Select(assembly => LookUpValueReader.Call(assembly))
                                .OrderBy(name => name),
                            StringResource.ReadString(166976)),
                        ""),
                    Canyon3.Invoke(LineSeparatorProvider.Invoke(), StringResource.ReadString(98554))
                    )
                );

            StaticHolder862.Invoke(StringExtensions2.JoinWith(lines, LineSeparatorProvider.Invoke()));

            if (showReport)
            {
                // A new AboutCommand is created only to read its CommandName for the title, since
                // this method has no instance.
                String title = new AboutCommand().CommandName;
                String message = InstanceHolder10518.Invoke();

                // If the notice call fails, the error callback shows the same title and message
                // through Fumarole instead; the two trailing arguments passed to
                // RetryHelper.TryExecute come from resource data.
                bool shown = RetryHelper.TryExecute(() => Dialogs.ShowNotice(message, title), exception =>
                {
                    TaskDialogResult result = Fumarole.Invoke(title, message);
                }, null, ResourceData.ReadInt32(34224), ResourceData.ReadInt32(34228));
            }
        }
    }
}
