/*
 * Copies a picked set of connector-bearing elements along a line taken from a chosen connector
 * pair, then queues a view-sheet task for each collected assembly. ExecuteCommand picks the
 * elements, passes them through TryCollectElements, and compares their sorted ids with the static
 * LastExecutedOn record. Only when the selection differs does GetBestStartElement run and the
 * record get rebuilt, so running again on the same selection reuses the stored origin and
 * direction. GetBestStartElement recolors candidate elements in the active view during its own
 * pick and restores their earlier overrides in a finally block.
 */
namespace alleBex
{
#pragma warning disable 3218
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Autodesk.Revit.Attributes;
	using Autodesk.Revit.DB;
	using Autodesk.Revit.UI;
	using alleBex.Core.Revit.Settings;

	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed partial class ElementSelectionCommand : ExternalCommandBase
	{
		internal static string HelpLinkUrl { get; set; }

		public override string HelpUrl => Holder0834.Get();

		protected override string ButtonText => SingletonHolder0495.Get();

		protected override string DisplayName => Lahar.Get(InstanceHolder05613.Get(), new SpoolHangerCommand().CommandName);

		protected override string ExtendedHelpUrl => StringResource.ReadString(19442);

		public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(19471));

		/// <summary>
		/// Static, so it outlives a single command run and carries the id key plus origin and
		/// direction between invocations on the same selection.
		/// </summary>
		private static ExecutionRecord LastExecutedOn { get; set; }

		internal static Func<SpoolCommandBase> GetGenerateSpoolCommand { get; set; }

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			// Gather current values
			var uiDocument = commandData.Application.ActiveUIDocument;
			var document = commandData.View.Document;
			// The copy count comes from one of two stored values, chosen by whether the command
			// key is held when the command starts.
			var copyCount = ControlExtensions.IsCommandKeyHeld(uiDocument)
				? ResourceData.ReadInt32(2044)
				: ResourceData.ReadInt32(2040);

			var selectionFilter = SharedHolder21.Invoke(HolderLichen.Get(), document)
				.CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(2048), out _);
			// A non-assembly element passes only if it exposes at least one connector; an assembly
			// instance passes or fails as a whole by a stored flag.
			selectionFilter.AddFilter(element => AssemblyInstanceCaster2.AsAssemblyInstance(element) == null
				? RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()).Any()
				: ResourceData.ReadInt32(97868) != 0);

			// A cancelled pick, a failed collection or an empty spool set ends the command with a
			// stored result code before any model change.
			if (!ElementPicker.TryPickElements(selectionFilter, uiDocument, ResourceData.ReadInt32(2052) != 0, SingletonHolder0725.Get(), out var selectedElements, null, ResourceData.ReadInt32(2056) != 0, ResourceData.ReadInt32(2060) != 0)
			    || !TryCollectElements(selectedElements.ToArray(), out var spoolElements, out var assemblies)
			    || EnumerableExtensions.IsNullOrEmpty(spoolElements))
				return (Result)ResourceData.ReadInt32(2064);

			// Ids are sorted before joining, so picking 7 then 3 yields the same key as picking 3
			// then 7 and still matches the stored record.
			var selectedItemsTitle = StringExtensions2.JoinWith(selectedElements.Select(e => RevitExtensions2.ToInt(e.Id))
				.OrderBy(x => x), StringResource.ReadString(19510));

			var lastExecuted = LastExecutedOn;
			var lastExecutedIds = lastExecuted == null ? StringHolder.Text : lastExecuted.ElementIds;

			if (selectedItemsTitle != lastExecutedIds)
			{
				// Cleared before recomputing, so if no start pair is found the next run recomputes
				// instead of reusing a pair from an older selection.
				LastExecutedOn = null;

				var startPair = GetBestStartElement(uiDocument, spoolElements);

				if (startPair == null)
					return (Result)ResourceData.ReadInt32(2068);

				// Clearing first makes the selection afterwards hold exactly the originally picked
				// elements.
				RevitExtensions2.ClearSelection(uiDocument.Selection);
				uiDocument.Selection.SetElementIds(RevitExtensions2.ToElementIds(selectedElements).ToList());

				var newLastExecuted = new ExecutionRecord
				{
					ElementIds = selectedItemsTitle,
					DirectionPoints = (SelfHolder422.Invoke(ServiceHolder1202.Invoke(startPair)), startPair.ComputeDirection()),
				};
				LastExecutedOn = newLastExecuted;
			}

			// LastExecutedOn is non-null here: either set just above or kept from an earlier run
			// with the same id key.
			var origin = LastExecutedOn.DirectionPoints.Item1;
			var direction = LastExecutedOn.DirectionPoints.Item2;
			var line = Vectors.ToLine(origin, direction);

			RevitExtensions2.Transact(document, CommandName, () =>
			{
				var elementIds = RevitExtensions2.ToElementIds(spoolElements).ToArray();
				// The distance scales copyCount by a stored factor and a ratio of stored values;
				// every copy is made inside one transaction named after the command.
				ElementCopier.CopyAlongLine(document, elementIds, line, copyCount * SelfHolder1105.Invoke(DuskyCanopyHolder.Get()) * ResourceData.ReadDouble(97876) / ResourceData.ReadDouble(97884));
			});

			// Runs after the copy transaction; each task gets the assembly id, a value derived
			// from the assembly and the command name, and is subscribed to the builder rather than
			// run here.
			SequenceIterators.ForEach(assemblies, assembly =>
			{
				var builder = SharedHolder1110.Get();
				var task = new SpoolManagerBase.CreateViewSheetTask();
				Holder0866.Invoke(task, assembly.Id);
				ViewSheetTaskHolder.Invoke(task, SingletonHolder046.Invoke(assembly));
				SelfHolder472.Invoke(task, CommandName);
				builder.Subscribe(task);
			});

			return (Result)ResourceData.ReadInt32(2072);
		}

		/// <summary>
		/// Builds candidate pairs from connector references whose owner's membership in the source
		/// set matches a stored flag. Warns and returns null when there are none, and returns the
		/// first pair when the count equals a stored value. Otherwise it highlights the outside
		/// owners, lets the user pick one, connects other aligned pairs and returns the picked
		/// pair.
		/// </summary>
		private static ConnectorPair GetBestStartElement(UIDocument uiDocument, Element[] sourceElements)
		{
			var document = uiDocument.Document;
			var hiddenElementIds = EnumerableExtensions.ToHashSet(RevitExtensions2.ToElementIds(sourceElements));

			var connectors = sourceElements
				.SelectMany(element => RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()))
				.SelectMany(connector => connector.AllRefs
					.Cast<Connector>()
					.Where(reference =>
					{
						var owner = reference.Owner;
						// A missing owner maps to a cached id so the set lookup still runs.
						var ownerId = owner == null ? ElementIdCache.Cache : owner.Id;
						return (hiddenElementIds.Contains(ownerId) ? 1 : 0) == ResourceData.ReadInt32(97892);
					})
					.Select(reference => new ConnectorPair(connector, reference)))
				.ToArray();

			if (EnumerableExtensions.IsNullOrEmpty(connectors))
			{
				Dialogs.ShowWarning(StaticHolder29.Get(), WarningTextHolder.Get());
				return null;
			}

			if (connectors.Length == ResourceData.ReadInt32(2076))
				return connectors.First();

			var elements = connectors.Select(pair => pair.OutsideOwner)
				.Where(element => RevitExtensions2.IsValid(element))
				.ToArray();

			// Current overrides are captured per distinct id before recoloring, so the finally
			// block can put each one back.
			var overrideSettings = RevitExtensions2.ToElementIds(RevitExtensions2.EnumerateElements(elements))
				.Distinct()
				.ToDictionary(id => id, uiDocument.ActiveView.GetElementOverrides);

			// The highlight is committed in its own transaction so it is visible during the pick
			// that follows.
			RevitExtensions2.Transact(document, StringResource.ReadString(19513), () => RevitExtensions2.ApplyColorOverride(uiDocument.ActiveView, elements, SentinelHolder78.Get(), null, ResourceData.ReadInt32(97896), ResourceData.ReadInt32(97900) != 0, ResourceData.ReadInt32(97904) != 0, ResourceData.ReadInt32(97908) != 0));

			try
			{
				var elementIdSet = EnumerableExtensions.ToHashSet(RevitExtensions2.ToElementIds(elements));

				var pickFilter = SharedHolder21.Invoke(HolderLichen.Get(), document)
					.CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(2080), out _);
				pickFilter.AddFilter(element => elementIdSet.Contains(element.Id));

				// A cancelled pick returns ReferenceHolder2.Reference; the finally block still
				// restores the overrides.
				if (!ElementPicker.TryPickElements(pickFilter, uiDocument, ResourceData.ReadInt32(2084) != 0, SelfHolder0122.Get(), out var matchedElements, null, ResourceData.ReadInt32(2088) != 0, ResourceData.ReadInt32(2092) != 0))
					return ReferenceHolder2.Reference;

				// Matches the picked element to a pair by comparing its id with each pair's
				// OutsideOwner id.
				var nearestPair = connectors.First(pair => SingletonHolder04311.Get(matchedElements.First().Id, pair.OutsideOwner.Id));

				// Other pairs are connected only if they pass three checks: identity against the
				// picked pair, direction parallel within a tolerance, and the offset between
				// inside origins parallel to the picked direction.
				RevitExtensions2.Transact(document, StringResource.ReadString(19566), () =>
					SequenceIterators.ForEach(connectors
							.Where(pair => (ReferenceEquals(pair, nearestPair) ? 1 : 0) == ResourceData.ReadInt32(97912))
							.Where(pair => (RevitExtensions2.IsParallelWithin(pair.ComputeDirection(), nearestPair.ComputeDirection(), ResourceData.ReadDouble(97916)) ? 1 : 0) == ResourceData.ReadInt32(97924))
							.Where(pair => RevitExtensions2.IsParallelWithin(InstanceHolder1104.Get(pair.InsideOrigin, nearestPair.InsideOrigin), nearestPair.ComputeDirection(), ResourceData.ReadDouble(97928))),
						pair => pair.Connect()));

				return nearestPair;
			}
			finally
			{
				// Runs on every exit path; a null captured override is replaced with the value
				// from SelfHolder19.
				RevitExtensions2.Transact(document, StringResource.ReadString(19603), () =>
					SequenceIterators.ForEach(overrideSettings, entry => uiDocument.ActiveView.SetElementOverrides(entry.Key, entry.Value ?? SelfHolder19.Get())));
			}
		}

		/// <summary>
		/// Groups elements by the id HolderDB returns, keeps valid ids, and asks for confirmation
		/// with the element and group counts, e.g. five elements in two groups gives 5 and 2. On
		/// confirmation each assembly is processed in one transaction; declining throws.
		/// </summary>
		private static void ReleaseAssemblies(IReadOnlyList<Element> elements)
		{
			var groups = elements
				.GroupBy(element => HolderDB.Invoke(element))
				.Select(group => (Id: group.Key, Elements: group.ToArray()))
				.Where(group => RevitExtensions2.IsValid(group.Id))
				.ToArray();

			if (!groups.Any())
				return;

			var elementCount = groups.Sum(group => group.Elements.Length);

			if (Dialogs.Confirm(MessageFormatter.Format(HolderVale.Get(), elementCount, groups.Length), StringHolder.Text))
			{
				var document = elements.First().Document;
				var assemblies = groups.Select(group => document.GetElement(group.Id))
					.Cast<AssemblyInstance>()
					.ToArray();

				RevitExtensions2.Transact(document, StringResource.ReadString(19636), () =>
					SequenceIterators.ForEach(assemblies, assembly => InstanceHolder884.Invoke(assembly)));
				return;
			}

			throw InstanceHolder01310.Get();
		}

		private sealed class ExecutionRecord
		{
			public string ElementIds { get; set; }

			/// <summary>
			/// Both points start as null until a start pair is computed.
			/// </summary>
			public (XYZ, XYZ) DirectionPoints { get; set; } = (null, null);
		}
	}
}
