/*
 * Collects elements that a Revit updater reports as matching the renumber rules, then renumbers
 * them when a subscribed callback fires. OnStartup builds the updater, hooks OnUpdaterExecuted to
 * it and registers a rule provider based on each document's renumber configuration.
 * OnUpdaterExecuted adds matching element ids to a shared session set. Creating that set
 * subscribes the callback that runs RenumberOnIdle and then drops the set.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Renumber;
using alleBex.Core.Revit.SelectionFilter;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal sealed partial class AutoRenumberApplication : IAppLifecycle
    {
        internal static ExecutionFailureUpdater AutoRenumberUpdater { get; private set; }

        public bool OnStartup(Autodesk.Revit.UI.UIControlledApplication application)
        {
            // The updater is built before anything uses it, because the next lines attach the
            // Executed handler and the rule provider to this same instance.
            AutoRenumberUpdater = new UpdaterBuilder().WithAdditionalInformation(Lahar.Invoke(Holder962.Invoke(), new RenumberCommandButton().CommandName)).WithUpdaterId(StringResource.ReadString(82945)).WithChangePriority((Autodesk.Revit.DB.ChangePriority)ResourceData.ReadInt32(15328)).WithTag(ResourceData.ReadInt32(15332) != 0, new RenumberCommandButton().CommandName).Build();
            ExecutionFailureUpdater updater = AutoRenumberUpdater;
            updater.Executed += OnUpdaterExecuted;
            // The provider loads the renumber configuration from whichever document the registry
            // passes in, so each document's own saved rules decide what matches.
            SelectionFilterRegistry.RegisterRuleProvider(AutoRenumberUpdater, document => InstanceHolder0083.Invoke(RevitConfigurationExtensions.LoadConfiguration<Core.Revit.Renumber.RenumberConfigurationData>(document)));
            return ResourceData.ReadInt32(15336) != 0;
        }

        public void OnShutdown(Autodesk.Revit.UI.UIControlledApplication application)
        {
        }

        /// <summary>
        /// Besides returning an empty set, the factory subscribes the callback that consumes the
        /// set.
        /// </summary>
        private static Setting<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>> SessionAddedElementIds { get; } = new Setting<System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>>(StringResource.ReadString(83018), ResourceData.ReadInt32(15372) != 0, ResourceData.ReadInt32(15376) != 0, null, () =>
        {
            Holder0744.Invoke().Subscribe(StringResource.ReadString(376688), () =>
            {
                // Renumbering runs through RetryHelper with attempt settings read from resource
                // data. Once that call returns, the value is set to null so the same ids are not
                // processed again.
                RetryHelper.TryExecute(RenumberOnIdle, null, null, ResourceData.ReadInt32(100812), ResourceData.ReadInt32(100816));
                SessionAddedElementIds.Value = null;
            });
            return new System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId>();
        });

        private static void OnUpdaterExecuted(object sender, Autodesk.Revit.DB.UpdaterData data)
        {
            System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> elementIdSet1;
            System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> elementIdSet2;
            // When no renumber rule applies to the change, nothing is collected. Otherwise only
            // the first output set of ids is kept.
            if (!SelectionFilterRegistry.GetApplicableRules<Core.Revit.Renumber.RenumberConfigurationRulesData>(ParameterTargetCaster.CastToParameterTarget(sender), data, ResourceData.ReadInt32(15340) != 0, out elementIdSet1, out elementIdSet2).Any<Core.Revit.Renumber.RenumberConfigurationRulesData>())
                return;
            EnumerableExtensions.AddRange<ElementId>(SessionAddedElementIds.Value, elementIdSet1);
        }

        private static void RenumberOnIdle()
        {
            // A null or empty set means nothing was collected, so no document or view is read.
            if (EnumerableExtensions.IsNullOrEmpty<ElementId>(SessionAddedElementIds.Value))
                return;
            Document doc = ColorizerSettingsKey.ActiveDocument;
            View activeView = doc.ActiveView;
            RenumberCommandButton renumberCommand = new RenumberCommandButton();
            // When RunRenumber returns false the run stops here, although the callback still drops
            // the collected ids afterwards.
            if (!renumberCommand.RunRenumber(doc, activeView, ResourceData.ReadInt32(15344) != 0))
                return;
            // Ids are resolved against the active document and filtered by IsRenumberableElement
            // before any transaction opens.
            Element[] array = Enumerable.ToArray<Element>(Enumerable.Where<Element>(RevitExtensions2.ToElements(SessionAddedElementIds.Value, doc), IsRenumberableElement));
            using (Autodesk.Revit.DB.TransactionGroup transactionGroup = new Autodesk.Revit.DB.TransactionGroup(doc, new RenumberCommandButton().CommandName))
            {
                transactionGroup.Start();
                // The array size and the slot that receives the collected elements both come from
                // resource data, and only that one slot is filled here.
                Element[][] collections = ElementJaggedArrayFactory.CreateArray(ResourceData.ReadInt32(15348));
                collections[ResourceData.ReadInt32(15352)] = array;
                renumberCommand.RenumberCollections(doc, activeView, collections, new Phase6?((Phase6)ResourceData.ReadInt32(15356)), ResourceData.ReadInt32(15360) != 0, (Core.Revit.Renumber.RenumberCollectionMode)ResourceData.ReadInt32(15364), ResourceData.ReadInt32(15368) != 0);
                // Assimilate merges the transactions made while renumbering into one undo entry
                // named after the command.
                transactionGroup.Assimilate();
            }
        }
    }
}
