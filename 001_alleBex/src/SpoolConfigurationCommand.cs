/*
 * Opens the spooling configuration form for a document and, when the form closes with one stored
 * result, brings parameter bindings into line with the saved configuration. Names from the
 * document's fabrication properties data are set against the names in the configuration loaded
 * after the form closes. Each side is filtered by a test against the other, and the two groups go
 * through different binding calls. Both groups are bound inside one progress dialog and one
 * Transact call. The properties data is then reloaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.UI.Forms;
using alleBex.Mechanical.Revit.Spooling;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class SpoolConfigurationCommand : ExternalCommandBase
    {
        protected override string ButtonText
        {
            get { return ButtonTextResources.Get(); }
        }

        protected override string DisplayName
        {
            get { return ViewportClip.Get(); }
        }

        public override string HelpUrl
        {
            get { return StringResource.ReadString(254327); }
        }

        public override Stream IconResource
        {
            get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(254440)); }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // The command data passes through three helpers to reach the Document handed to
            // ConfigureSpooling.
            ConfigureSpooling(StaticHolder274.Invoke(StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData))));
            // The same stored Result is returned whatever the form's outcome.
            return (Result)ResourceData.ReadInt32(53652);
        }

        public static DialogResult ConfigureSpooling(Document activeDocument)
        {
            // With no document, a stored DialogResult is returned and no form is shown.
            if(activeDocument == null)
                return (DialogResult)ResourceData.ReadInt32(53656);
            var dialogResult = RevitConfigurationExtensions.ShowConfigurationForm<SpoolingConfigurationData>(activeDocument);
            // Any other dialog result skips the rebinding and is passed back unchanged.
            if((int)dialogResult == ResourceData.ReadInt32(53660))
            {
                var sourceNames = ValueStringConverter.Invoke(FabricationExtensions.GetPropertiesData(activeDocument));
                // The configuration is loaded after the form closes, so it holds whatever the form
                // saved.
                var existingNames = EnumerableExtensions.ToHashSet<string>(ProxyRouter.Invoke(RevitConfigurationExtensions.LoadConfiguration<SpoolingConfigurationData>(activeDocument)));
                // ToArray evaluates each filter once, so the lambdas below and the progress total
                // use fixed arrays.
                var staleNames = existingNames.Where(name => (InstanceHolder0398.Invoke(sourceNames, name) ? 1 : 0) == ResourceData.ReadInt32(108992)).ToArray();
                var retainedNames = sourceNames.Where(name => (InstanceHolder0398.Invoke(existingNames, name) ? 1 : 0) == ResourceData.ReadInt32(108996)).ToArray();
                // If both arrays are empty, the progress dialog, the transaction and the
                // properties reload are all skipped.
                if(staleNames.Length > 0 || retainedNames.Length > 0)
                {
                    // The progress total is the sum of both arrays: with 3 retained and 2 stale
                    // names, the dialog is given 5.
                    InstanceHolder743.Get().SetTitle(Host027.Get()).SetProgressValue(staleNames.Length + retainedNames.Length).Run(new Action<ProgressTrackerDialog>(
                            progressDialog =>
                            {
                                var categories = EnumerableExtensions.Yield<BuiltInCategory>((BuiltInCategory)ResourceData.ReadInt32(109000));
                                // A single counter spans both loops, so progress keeps climbing
                                // from the first loop into the second.
                                var processedCount = ResourceData.ReadInt32(109004);
                                // Both loops run inside this one Transact delegate, so all binding
                                // changes go through a single call.
                                RevitExtensions2.Transact(activeDocument, StringResource.ReadString(381913), new Action(
                                        () =>
                                        {
                                            for(int index = ResourceData.ReadInt32(109008); index < retainedNames.Length; index += ResourceData.ReadInt32(109016))
                                            {
                                                string name = retainedNames[index];
                                                // The value is read before the increment, so each
                                                // report shows the count reached before this name.
                                                int current = processedCount;
                                                processedCount = current + ResourceData.ReadInt32(109012);
                                                progressDialog.ReportProgress(current, Lahar.Get(InstanceHolder973.Get(), name));
                                                // Retained names go through BindSharedParameter,
                                                // while stale names below go through
                                                // TryBindParameter, each against the same category
                                                // set.
                                                RevitExtensions2.BindSharedParameter(activeDocument, name, categories);
                                            }

                                            for(int index = ResourceData.ReadInt32(109020); index < staleNames.Length; index += ResourceData.ReadInt32(109028))
                                            {
                                                string name = staleNames[index];
                                                int current = processedCount;
                                                processedCount = current + ResourceData.ReadInt32(109024);
                                                progressDialog.ReportProgress(current, Lahar.Get(InstanceHolder0215.Get(), name));
                                                RevitExtensions2.TryBindParameter(activeDocument, name, categories);
                                            }
                                        }));
                            }));
                    // This runs only after the progress dialog's Run call returns, and only when
                    // some names were processed.
                    FabricationExtensions.LoadPropertiesData(activeDocument, StringEnumerableHolder.Names);
                }
            }
            return dialogResult;
        }
    }
}
