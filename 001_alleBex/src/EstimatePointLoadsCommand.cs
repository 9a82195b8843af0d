/*
 * Lets the user pick hangers, asks for a point load value in a dialog, and writes that value into
 * a load parameter on each chosen hanger inside one Transact call on the active document. The
 * loaded EstimatePointLoadsSettingsData sets both the parameter name and whether the write goes to
 * type or instance scope. Cancelling the pick or the dialog returns Cancelled, and a hanger that
 * fails the instance checks returns Failed.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Core.Revit.HangerPlacement.Forms;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class EstimatePointLoadsCommand : ExternalCommandBase
    {
        public EstimatePointLoadsCommand()
        {
        }
    
        protected override string ButtonText
        {
            // Environment.NewLine splits the ribbon label over two lines.
            get { return "Estimate" + Environment.NewLine + "Point Loads"; }
        }

        protected override string DisplayName
        {
            get { return Holder213.Get(); }
        }

        /// <summary>
        /// Static, so a value set through HelpLinkUrl is shared by every instance of the command.
        /// </summary>
        static string helpLinkUrl;

        public static string HelpLinkUrl
        {
            get { return helpLinkUrl; }
            set { helpLinkUrl = value; }
        }

        public override string HelpUrl
        {
            get { return Backup.Get(); }
        }

        public override System.IO.Stream IconResource
        {
            get { return ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(180996)); }
        }

        protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            IEnumerable<Element> targets;
            Element[] hangersHandles;
            double loadValue;
            // Picking runs first, and the dialog receives only the picked targets. A false from
            // either call returns Cancelled before any settings load or transaction starts.
            if (!ElementPicker.TryPickElements(new ElementSelectionFilter(), ColorizerSettingsKey.ActiveUIDocument, false, "Select hangers", out targets, null, true, true)
                || !HangerPointLoadDialog.ShowAndCollect(targets, out hangersHandles, out loadValue))
                return Result.Cancelled;

            EstimatePointLoadsSettingsData pointLoadSettings = RevitConfigurationExtensions.LoadConfiguration<EstimatePointLoadsSettingsData>(ColorizerSettingsKey.ActiveDocument);
            // With the type or group type option on, the name comes from a fixed string resource
            // instead of the LoadParameterNames setting.
            string parameterName = pointLoadSettings.ReadComponentPropertyValueFromTypeOrGroupTypeParameter
                ? StringResource.ReadString(181053)
                : pointLoadSettings.LoadParameterNames;

            // The lambda reports an error through this flag, which is cleared on the first hanger
            // that fails a check.
            bool transactionCommited = true;
            TransactionStatus status = RevitExtensions2.Transact(ColorizerSettingsKey.ActiveDocument, CommandName, () =>
            {
                foreach (Element hangerHandle in hangersHandles)
                {
                    if (!pointLoadSettings.ReadComponentPropertyValueFromTypeOrGroupTypeParameter)
                    {
                        Parameter parameter;
                        // In instance mode, a hanger without the named instance parameter stops
                        // the loop at once. Later hangers are not written, and earlier ones were
                        // already written in this same Transact call.
                        if (!RevitExtensions2.TryGetParameter(hangerHandle, parameterName, out parameter, ParameterScope.Instance))
                        {
                            Dialogs.ShowError(InstanceHolder02810.Get(), StringHolder.Text);
                            transactionCommited = false;
                            return;
                        }
                        else if (ComparisonHelperB.AreEqual(RevitExtensions2.GetParameterKind(parameter), ItemComparerType.NonEmpty))
                        {
                            // Reached when the parameter's kind compares equal to NonEmpty; this
                            // also ends the loop.
                            Dialogs.ShowError(string.Format("The parameter {0} is not empty. We think that this element is not a type. If this is wrong or you need a another configuration change settings and reenter.", parameterName), StringHolder.Text);
                            transactionCommited = false;
                            return;
                        }
                    }

                    // The value is written in type scope when the type parameter option is on, so
                    // hangers that share a type get the same load; otherwise it is written in the
                    // instance scope checked above.
                    RevitExtensions2.SetParameterValue(hangerHandle, parameterName, loadValue, false,
                        pointLoadSettings.ReadComponentPropertyValueFromTypeOrGroupTypeParameter ? ParameterScope.Type : ParameterScope.Instance);
                }
            });

            // Only the flag set inside the lambda decides between Failed and Succeeded.
            if (!transactionCommited)
                return Result.Failed;

            return Result.Succeeded;
        }
    }
}
