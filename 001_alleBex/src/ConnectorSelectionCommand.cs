/*
 * Runs a Revit external command that works on connectors in one of two modes, chosen by whether
 * IsCommandKeyHeld reports a command key. Without the key, the user picks elements once. Then,
 * inside one transaction, every connector of those elements goes through a cached static action
 * and the selection is cleared. With the key, the user picks references in a loop until a pick
 * fails. ConnectorRegistry.FilterReference is passed alongside the selection filter and fills a
 * map from face keys to connectors. Each picked connector then has its map entries refreshed and
 * is handed to a retrying task in its own transaction. DocumentScope carries the UIDocument and
 * Document shared by every helper.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace alleBex
{
	[Autodesk.Revit.Attributes.Transaction(TransactionMode.Manual)]
	[Autodesk.Revit.Attributes.Regeneration(RegenerationOption.Manual)]

	internal sealed partial class ConnectorSelectionCommand : ExternalCommandBase
	{
		public ConnectorSelectionCommand() { }
		protected override string ButtonText => NoticeBoard.Get();
		protected override string DisplayName => InstanceHolder0648.Get();
		protected override string ExtendedHelpUrl => StringResource.ReadString(154044);
		private static string helpLinkUrl;public static string HelpLinkUrl
		{
			get => helpLinkUrl; set => helpLinkUrl = value;
		}

		public override string HelpUrl
		{
			get { return InstanceHolder94.Get(); }
		}

		public override System.IO.Stream IconResource
		{
			get
			{
				return ReflectionExtensions.OpenEmbeddedResource(
						IconResourceNames.Get(),
						StringResource.ReadString(154089));
			}
		}

		/// <summary>
		/// The return value comes from ResourceData. A failed element pick returns a different
		/// stored value before any transaction opens.
		/// </summary>
		protected override Autodesk.Revit.UI.Result ExecuteCommand(
													Autodesk.Revit.UI.ExternalCommandData commandData,
													ref string message, ElementSet elements)
		{
			// The collector and the registry share this one scope, so the document the keys come
			// from is the document that is changed.
			DocumentScope scope = new DocumentScope();
			scope.UiDocument = StaticHolder1164.Invoke(SingletonHolder114.Invoke(commandData));
			scope.ActiveDocument = StaticHolder274.Invoke(scope.UiDocument);

			bool criteriaSet = ControlExtensions.IsCommandKeyHeld(scope.UiDocument);
			alleBex.Core.Revit.SelectionFilter.SelectionFilter filterSettings;
			// One selection filter is built here and used by both branches. Only the key-held
			// branch passes it on together with FilterReference.
			ElementSelectionFilter selectionFilter = SharedHolder21.Invoke(HolderLichen.Get(), StaticHolder274.Invoke(scope.UiDocument))
				.CreateSelectionFilter((alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)ResourceData.ReadInt32(31836), out filterSettings);
			if (!criteriaSet)
			{
				ConnectorCollector collector = new ConnectorCollector();
				collector.Context = scope;
				// The picked elements go straight into collector.Elements through the out
				// argument. CollectConnectors later reads that field.
				if (!ElementPicker.TryPickElements(selectionFilter, collector.Context.UiDocument, ResourceData.ReadInt32(31840) != 0,
						Slot0762.Get(), out collector.Elements, null,
						ResourceData.ReadInt32(31844) != 0, ResourceData.ReadInt32(31848) != 0))
				{
					return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(31852);
				}
				// CollectConnectors runs inside Transact under CommandName, so all connector work
				// and the selection clear share one transaction.
				RevitExtensions2.Transact(collector.Context.ActiveDocument, CommandName, new Action(collector.CollectConnectors));
			}
			else
			{
				ConnectorRegistry registry = new ConnectorRegistry();
				registry.Scope = scope;
				// The map goes from a face reference key to the connector whose origin lies on
				// that face. It is filled lazily as FilterReference sees references.
				registry.connectorMap = Holder0918.Get();
				StaticHolder082.Invoke(selectionFilter, new Func<Reference, XYZ, bool>(registry.FilterReference));
				// The loop has no other exit: it ends only when TryPickReference returns false.
				while (true)
				{
					Reference pickedReference;
					if (!ElementPicker.TryPickReference(selectionFilter, registry.Scope.UiDocument,
							(Autodesk.Revit.UI.Selection.ObjectType)ResourceData.ReadInt32(31856),
							Holder0662.Get(), out pickedReference,
							ResourceData.ReadInt32(31860) != 0))
					{
						break;
					}

					ConnectorTask task = new ConnectorTask();
					// The target is found with the same ReferenceKeys.GetKey scheme that built the
					// map. The key of the picked reference therefore matches a key that
					// FilterReference stored.
					task.Target = InstanceHolder0017.Invoke(registry.connectorMap, ReferenceKeys.GetKey(registry.Scope.ActiveDocument, pickedReference));
					// Entries are removed before the transaction, keyed by the faces found now for
					// both elements. The next FilterReference call re-adds keys from the geometry
					// as it then stands.
					registry.RemoveConnectors(InstanceHolder07012.Invoke(task.Target));
					registry.RemoveConnectors(RevitExtensions2.GetConnectedElement(task.Target));
					RevitExtensions2.Transact(registry.Scope.ActiveDocument, CommandName, new Action(task.RunTask));
				}
			}
			return (Autodesk.Revit.UI.Result)ResourceData.ReadInt32(31864);
		}

		[Serializable]
		internal sealed partial class ConnectorDelegates
		{
			/// <summary>
			/// Both delegates are static and set lazily on first use in CollectConnectors. Later
			/// runs reuse the cached instances.
			/// </summary>
			public static Func<Element, IEnumerable<Autodesk.Revit.DB.Connector>> ConnectorSelector;
			public static Action<Autodesk.Revit.DB.Connector> ConnectorAction;
			public static readonly ConnectorSelectionCommand.ConnectorDelegates Instance = SentinelHolder82.Get();
			public ConnectorDelegates() { }
			/// <summary>
			/// Passing an empty ConnectorType array to RevitExtensions2.GetConnectors is the only
			/// filter argument given here.
			/// </summary>
			internal IEnumerable<Autodesk.Revit.DB.Connector> GetConnectors(Element element)
			{
				return RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>());
			}
		}

		private sealed class DocumentScope
		{
			public UIDocument UiDocument;
			public Document ActiveDocument;
			public DocumentScope() { }
			/// <summary>
			/// Lazily yields pairs of a face key and a connector, one for each connector whose
			/// origin falls on a face of the element's visible geometry. If the geometry is null it
			/// yields nothing. Connectors with no matching face are skipped.
			/// </summary>
			internal IEnumerable<ValueTuple<string, Autodesk.Revit.DB.Connector>> EnumerateConnectors(Element element)
			{
				ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, null, ResourceData.ReadInt32(123372) != 0);
				if (geometry == null)
					yield break;

				IEnumerator<Autodesk.Revit.DB.Connector> connectors = SelfInstanceHolder93.Invoke(
						RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>()));
				try
				{
					while (ViewFilter.Invoke(connectors))
					{
						Autodesk.Revit.DB.Connector connector = SingletonHolder0247.Invoke(connectors);
						XYZ origin = SelfHolder422.Invoke(connector);
						int includeHidden = ResourceData.ReadInt32(123380);
						double? tolerance = null;
						// The tolerance starts as null and is then passed by ref to
						// NullableDoubleResetter. Whatever value it leaves is sent to TryFindFace.
						NullableDoubleResetter.ResetNullableDouble(ref tolerance);
						Face face;
						if (geometry.TryFindFace(origin, out face, null, includeHidden != 0, tolerance))
						{
							Reference faceReference = InstanceHolder274.Invoke(face);
							string key = ReferenceKeys.GetKey(ActiveDocument, faceReference);
							yield return new ValueTuple<string, Autodesk.Revit.DB.Connector>(key, connector);
						}
					}
				}
				finally
				{
					// Runs even when the caller stops iterating early, so the connector enumerator
					// is always released.
					if (connectors != null)
						InstanceHolder0177.Invoke(connectors);
				}
			}
		}

		private sealed class ConnectorCollector
		{
			public IEnumerable<Element> Elements;
			public ConnectorSelectionCommand.DocumentScope Context;
			public ConnectorCollector() { }
			/// <summary>
			/// SelectMany flattens the connectors of all picked elements, and each one goes through
			/// ConnectorAction. The selection is cleared only after every connector is handled.
			/// </summary>
			internal void CollectConnectors()
			{
				IEnumerable<Element> elements = Elements;
				Func<Element, IEnumerable<Autodesk.Revit.DB.Connector>> selector = ConnectorDelegates.ConnectorSelector;
				if (selector == null)
				{
					selector = new Func<Element, IEnumerable<Autodesk.Revit.DB.Connector>>(ConnectorDelegates.Instance.GetConnectors);
					ConnectorDelegates.ConnectorSelector = selector;
				}
				SequenceIterators.ForEach<Autodesk.Revit.DB.Connector>(
						Enumerable.SelectMany(elements, selector),
						ConnectorDelegates.ConnectorAction ?? (ConnectorDelegates.ConnectorAction = new Action<Autodesk.Revit.DB.Connector>(ConnectorDelegates.Instance.HandleConnector)));
				RevitExtensions2.ClearSelection(DefaultHolder46.Invoke(Context.UiDocument));
			}
		}

		private sealed class ConnectorRegistry
		{
			public Dictionary<string, Autodesk.Revit.DB.Connector> connectorMap;
			public ConnectorSelectionCommand.DocumentScope Scope;
			public ConnectorRegistry() { }
			/// <summary>
			/// First registers the connectors of the element behind the reference, so a lookup can
			/// succeed on the first hover. A reference whose key maps to a connector is accepted
			/// only if IsConnected holds. Any other reference gets a stored constant.
			/// </summary>
			internal bool FilterReference(Reference reference, XYZ position)
			{
				AddConnectors(SelfHolder1243.Invoke(Scope.ActiveDocument, reference));
				Autodesk.Revit.DB.Connector connector = default;
				if (InstanceHolder216.Invoke(connectorMap, ReferenceKeys.GetKey(Scope.ActiveDocument, reference), ref connector))
				{
					return RevitExtensions2.IsConnected(connector);
				}
				return ResourceData.ReadInt32(103768) != 0;
			}

			/// <summary>
			/// Adds a map entry for each face-and-connector pair that EnumerateConnectors yields
			/// for the element.
			/// </summary>
			internal void AddConnectors(Element element)
			{
				IEnumerator<ValueTuple<string, Autodesk.Revit.DB.Connector>> enumerator = EnumeratorProvider.Invoke(Scope.EnumerateConnectors(element));
				try
				{
					while (ViewFilter.Invoke(enumerator))
					{
						ValueTuple<string, Autodesk.Revit.DB.Connector> item = InstanceHolder0699.Invoke(enumerator);
						string key = item.Item1;
						Autodesk.Revit.DB.Connector connector = item.Item2;
						SelfHolder1223.Invoke(connectorMap, key, connector);
					}
				}
				finally
				{
					if (enumerator != null)
						InstanceHolder0177.Invoke(enumerator);
				}
			}

			/// <summary>
			/// Keys are recomputed from the element's current geometry, so only faces that still
			/// carry a connector lose their entries.
			/// </summary>
			internal void RemoveConnectors(Element element)
			{
				IEnumerator<ValueTuple<string, Autodesk.Revit.DB.Connector>> enumerator = EnumeratorProvider.Invoke(Scope.EnumerateConnectors(element));
				try
				{
					while (ViewFilter.Invoke(enumerator))
					{
						ValueTuple<string, Autodesk.Revit.DB.Connector> item = InstanceHolder0699.Invoke(enumerator);
						string key = item.Item1;
						ToolbarBuilder.Invoke(connectorMap, key);
					}
				}
				finally
				{
					if (enumerator != null)
						InstanceHolder0177.Invoke(enumerator);
				}
			}
		}

		private sealed class ConnectorTask
		{
			public Autodesk.Revit.DB.Connector Target;
			public System.Action Callback;
			public ConnectorTask() { }
			/// <summary>
			/// Hands the cached Disconnect callback to RetryHelper.TryExecute with two stored
			/// integer settings. The returned result is discarded.
			/// </summary>
			internal void RunTask()
			{
				var _ = RetryHelper.TryExecute(
						Callback ?? (Callback = new Action(this.Disconnect)),
						null, null, ResourceData.ReadInt32(103772), ResourceData.ReadInt32(103776));
			}
			/// <summary>
			/// Passes Target to RevitExtensions2.ConnectToPartner. If the map lookup produced no
			/// connector, that call receives the default value.
			/// </summary>
			internal void Disconnect() { RevitExtensions2.ConnectToPartner(this.Target); }
		}
	}
}
