/*
 * Runs a Revit command that offsets picked MEP curves, repeating while the saved configuration
 * asks for continuous cycles. Execute shows the configuration form, builds one OffsetResolver,
 * then loops: pick, clear the selection, call CreateOffsetMEP, turn off temporary hide/isolate on
 * the active view, and reload the configuration. CreateOffsetMEP wraps every element of a pick in
 * one TransactionGroup, so one failure undoes the whole pick. The View property is set at the
 * start of Execute and read by the transaction helper after each pass.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Enums;
using alleBex.Core.Revit.QuickTools;
using ExternalCommandData = Autodesk.Revit.UI.ExternalCommandData;
using Result = Autodesk.Revit.UI.Result;
using View = Autodesk.Revit.DB.View;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed partial class OffsetCommand : FabricationTransitionConnector
    {
        internal static string HelpLinkUrl { get; set; }

        public override string ClassName => RoutingResources.OffsetMepClassName;

        public OffsetCommand() : base() { }

        #region Base Class Overrides
        #region Command Attributes

        protected override string ButtonText => RoutingResources.OffsetMepButtonText;
        protected override string ToolTip => RoutingResources.OffsetMepToolTip;
        protected override string LongDescription => StringResource.ReadString(153506);
        public override Stream IconResource => Assembly.GetExecutingAssembly().OpenEmbeddedResource(StringResource.ReadString(153541));
        protected override bool IsEnabled => true;

        #endregion Command Attributes

        /// <summary>
        /// Holds the active view captured when Execute starts; the local ExecuteInTransaction reads
        /// it after every pass, so it must be set before the loop.
        /// </summary>
        private View View { get; set; }

        /// <summary>
        /// Command Entry
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="message"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        protected override Result Execute(ExternalCommandData commandData,
                                          ref string message,
                                          ElementSet elements)
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;
            Document doc = uiDoc.Document;
            View = uiDoc.ActiveView;

            // Cancelling the form returns Failed before any document change is made.
            if (doc.ShowConfigurationForm<OffsetConfigurationData>() != DialogResult.OK)
            {
                return Result.Failed;
            }

            OffsetConfigurationData config = doc.LoadConfiguration<OffsetConfigurationData>();
            // Raised by 2 before each status text is formatted, so the passes show 3, 5, 7 and so
            // on.
            int counter = 1;
            // Built once from the first loaded configuration, so the horizontal offset angle stays
            // fixed for the whole command even though config is reloaded later.
            OffsetResolver resolver = new OffsetResolver(doc, View, config.HorizontalOffsetAngle);

            // Runs in its own transaction because turning off the temporary view mode changes the
            // view; it runs after every pick, including the last.
            void ExecuteInTransaction() =>
                RevitExtensions2.Transact(doc, StringResource.ReadString(380141),
                                   () => View.DisableTemporaryViewMode(TemporaryViewMode.TemporaryHideIsolate));

            bool keepUi;

            do
            {
                StatusBar.Instance.SetText(string.Format(StringResource.ReadString(49004),
                                                         StringResource.ReadString(153586),
                                                         counter += 2));

                // pick a MEPCurve
                Element[] pick = PickMEPCurve(out XYZ iPoint, out XYZ edge, out Plane workPlane);

                // A null pick ends the loop no matter what ContinousCycle says.
                if (pick is null)
                {
                    keepUi = false;
                    ExecuteInTransaction();
                }
                else
                {
                    uiDoc.Selection.ClearSelection();

                    keepUi = CreateOffsetMEP(doc, config, pick, resolver, iPoint, edge, workPlane);
                    ExecuteInTransaction();

                    // Reloaded because CreateOffsetMEP may have reopened the configuration form
                    // after a failure, and the loop test needs the fresh ContinousCycle value.
                    config = doc.LoadConfiguration<OffsetConfigurationData>();
                }
            } while (config.ContinousCycle & keepUi);

            return Result.Succeeded;
        }


        /// <summary>
        /// Create the offset with these config values
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="config"></param>
        /// <param name="pick"></param>
        /// <param name="resolver"></param>
        /// <param name="iPoint"></param>
        /// <param name="edge"></param>
        /// <param name="workPlane"></param>
        /// <returns></returns>
        private bool CreateOffsetMEP(Document doc, OffsetConfigurationData config, Element[] pick, OffsetResolver resolver,
            XYZ iPoint, XYZ edge, Plane workPlane)
        {
            // Becomes false only when an offset fails and the user then cancels the reopened form.
            bool keepUi = true;

            double scaleOffset = config.Offset;

            // Raises any offset at or below 1 to 1, for example 0.5 or 0 becomes 1.
            if (scaleOffset <= 1)
                scaleOffset = 1;

            // Stays Success if the pick holds no MEPCurve, so the group is then committed empty.
            EquatableItem result = new EquatableItem(RunStatus.Success, "");

            using (TransactionGroup group = new TransactionGroup(doc, CommandName))
            {
                group.Start();
                bool commit = true;

                foreach (Element element in pick)
                {
                    // Elements that are not MEP curves are skipped without changing the result.
                    if (element is MEPCurve curve)
                    {
                        double vertical = ResourceData.ReadDouble(31620);
                        if (config.Type != OffsetTypes.Horizontal)
                        {
                            // With a vertical offset enabled its sign follows the direction, for
                            // example 2 Up gives 2 and 2 Down gives -2; otherwise a custom target
                            // elevation replaces it with the difference from the curve's current
                            // dimension, for example target 10 and current 7 give 3.
                            if (config.VerticalOffsetEnabled)
                                vertical = config.VerticalOffsetDirection == OffsetVerticalDirections.Up ? config.VerticalOffset : -config.VerticalOffset;
                            else if (config.CustomTargetElevation > ResourceData.ReadDouble(31632))
                            {
                                double current = curve.GetCurveDimension(config.TargetElevation,
                                                                         ResourceData.ReadDouble(31640));
                                vertical = config.CustomTargetElevation - current;
                            }
                        }

                        // A purely vertical offset ignores the configured horizontal value.
                        double horizontal = config.Type == OffsetTypes.Vertical
                            ? ResourceData.ReadDouble(31648)
                            : config.HorizontalOffsetValue;

                        // Only the first connector's shape is checked to decide the profile.
                        ConnectorProfileType shape = curve.GetConnectors().First().Shape;
                        bool isProfiled = shape is ConnectorProfileType.Rectangular or ConnectorProfileType.Oval;

                        // Rectangular or oval curves with both a horizontal and a vertical
                        // component go through the combined offset in their own transaction; all
                        // other cases use CreateOffset with no transaction opened here.
                        if (isProfiled &&
                            horizontal != ResourceData.ReadDouble(31672) &&
                            vertical != ResourceData.ReadDouble(31680))
                        {
                            using (Transaction t = new Transaction(doc, CommandName))
                            {
                                t.Start();
                                try
                                {
                                    result = resolver.CreateCombinedOffset(curve, horizontal, scaleOffset, vertical,
                                                                           iPoint, edge, workPlane, config.HorizontalOffsetDirection == OffsetHorizontalDirections.Left);
                                    t.Commit();
                                }
                                catch (Exception ex)
                                {
                                    // Rolls back only this element's transaction; the group
                                    // decides later whether earlier elements stay.
                                    t.RollBack();
                                    result = new EquatableItem(RunStatus.Thrown, ex.ToString());
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                result = resolver.CreateOffset(curve, horizontal, scaleOffset, vertical,
                                                               iPoint, edge, workPlane, config.HorizontalOffsetDirection == OffsetHorizontalDirections.Left);
                            }
                            catch (Exception ex)
                            {
                                // Turns the exception into a Thrown status so the group rolls back
                                // below, as for any other failure.
                                result = new EquatableItem(RunStatus.Thrown, ex.ToString());
                            }
                        }

                        if (result.Status != RunStatus.Success)
                        {
                            commit = false;
                            // Stops at the first failed element; elements after it are not tried.
                            break;
                        }
                    }
                }

                if (commit)
                {
                    group.Commit();
                }
                else
                {
                    // Undoes all elements committed earlier in this pick, so a pick is applied as
                    // a whole or not at all.
                    group.RollBack();
                }

                if (result.Status != RunStatus.Success)
                {
                    string hint = StringResource.ReadString(153615) + Environment.NewLine + StringResource.ReadString(31793);
                    Dialogs.ShowError(result.Status.GetDescription() + hint + result.Message, ButtonText);

                    // After showing the error the form is reopened so settings can be changed;
                    // Execute reloads them before its loop test.
                    if (doc.ShowConfigurationForm<OffsetConfigurationData>() != DialogResult.OK)
                    {
                        keepUi = false;
                    }
                }
            }

            return keepUi;
        }

        internal static bool IsValidOffset(double offset)
        {
            // True when the offset lies within the inclusive range between the two values read
            // from ResourceData.
            return !(offset < ResourceData.ReadDouble(31724) || offset > ResourceData.ReadDouble(31732));
        }

        #endregion Base Class Overrides
    }
}
