/*
 * Runs a Revit command that repeatedly lets the user pick two MEP connectors and joins them inside
 * a transaction. TryPickConnectors filters the pickable elements, asks for a first connector among
 * the picked elements, then asks for a second connector restricted by the ids of those elements.
 * ExecuteCommand calls it in a loop and opens a transaction for each pair. The transaction commits
 * only when both CanConnectConnectors and ConnectConnectors succeed; otherwise it rolls back. Only
 * a failed pick ends the loop, after which any collected error text is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Settings;

#nullable enable
namespace alleBex
{
	[Regeneration(RegenerationOption.Manual), Transaction(TransactionMode.Manual)]
	internal sealed class ConnectorSelectionCommand2 : FabricationTransitionConnector
	{
		protected override string ButtonText
		{
			get
			{
				return Holder88.Get();
			}
		}

		protected override string DisplayName
		{
			get
			{
				return SelfInstanceHolder1132.Get();
			}
		}

		protected override string ExtendedHelpUrl
		{
			get
			{
				return StringResource.ReadString(154301);
			}
		}

		internal static string HelpLinkUrl { get; set; }

		public override string HelpUrl
		{
			get
			{
				return Holder0825.Get();
			}
		}

		public override Stream IconResource
		{
			get
			{
				return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(154340));
			}
		}

		/// <summary>
		/// Extra connections are accepted exactly when the shared compatibility check between the
		/// two connectors passes.
		/// </summary>
		protected override bool IsExtraConnectionAllowed(Autodesk.Revit.DB.Connector firstConnector, Autodesk.Revit.DB.Connector secondConnector)
		{
			return FabricationTransitionConnector.AreConnectorsCompatible(firstConnector, secondConnector);
		}

		private bool TryPickConnectors(Autodesk.Revit.UI.UIDocument uidocument, out Autodesk.Revit.DB.Connector firstConnector, out Autodesk.Revit.DB.Connector secondConnector, ref string errorMessage)
		{
			firstConnector = null;
			secondConnector = null;
			bool flag0 = uidocument.Selection.GetElementIds().Any();
			if (flag0)
			{
				RevitExtensions2.ClearSelection(uidocument.Selection);
			}
			string text = "Select pipe curves, conduit, or ductwork.";
			alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionfilter;
			ElementSelectionFilter pickFilter = SharedHolder21.Invoke(HolderLichen.Get(), uidocument.Document).CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(31976), out selectionfilter);
			// Null elements, and elements failing the SingletonHolder12313 test or passing the
			// SelfHolder094 test, get a fixed answer read from ResourceData. Other elements are
			// pickable when any of their connectors has a connected state equal to a configured
			// flag.
			pickFilter.AddFilter(element =>
			{
				if (element != null && SingletonHolder12313.Invoke(element) && !SelfHolder094.Invoke(element))
				{
					return RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>())
						.Any(connector => RevitExtensions2.IsConnected(connector) == (ResourceData.ReadInt32(103892) != 0));
				}
				return ResourceData.ReadInt32(103888) != 0;
			});
			IEnumerable<Element> pickedElements;
			bool b = ElementPicker.TryPickElements(pickFilter, uidocument, ResourceData.ReadInt32(31980) != 0, text, out pickedElements, null, ResourceData.ReadInt32(31984) != 0, ResourceData.ReadInt32(31988) != 0);
			bool flag2 = !b;
			bool result;
			if (flag2)
			{
				result = ResourceData.ReadInt32(31992) != 0;
			}
			else
			{
				// Each picked element is wrapped in an ElementConnectorInfo. On failure the out
				// errorMessage carries the reason back to ExecuteCommand through the ref
				// parameter.
				bool flag3 = !FabricationTransitionConnector.TrySelectConnector(uidocument, (from ele in pickedElements
																				select new ElementConnectorInfo(ele, ResourceData.ReadInt32(103896) != 0)).ToArray(), out firstConnector, out errorMessage);
				if (flag3)
				{
					result = ResourceData.ReadInt32(31996) != 0;
				}
				else
				{
					// The second pick is limited by a set built from the first pick's element ids,
					// and its success becomes the method's result.
					result = this.TryPickConnectorWithFilter(uidocument, firstConnector, "Pick next connector at end of MEP curve", out secondConnector, EnumerableExtensions.ToHashSet<ElementId>(RevitExtensions2.ToElementIds(pickedElements)));
				}
			}
			return result;
		}

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			Document document = commandData.Application.ActiveUIDocument.Document;
			string errorMessage = StringHolder.Text;
			// Both a commit and a rollback lead back here, so the user keeps connecting pairs
			// until picking fails.
			while (true)
			{
				Autodesk.Revit.DB.Connector firstConnector;
				Autodesk.Revit.DB.Connector secondConnector;
				bool flag = !TryPickConnectors(commandData.Application.ActiveUIDocument, out firstConnector, out secondConnector, ref errorMessage);
				if (flag)
				{
					break;
				}
				// The finally block disposes the transaction even if connecting throws.
				Autodesk.Revit.DB.Transaction transaction = new Autodesk.Revit.DB.Transaction(document, CommandName);
				try
				{
					transaction.Start();
					bool flag2 = base.CanConnectConnectors(firstConnector, secondConnector, document);
					bool flag3 = flag2;
					if (flag3)
					{
						bool flag4 = ConnectConnectors(firstConnector, secondConnector, document);
						bool flag5 = flag4;
						if (flag5)
						{
							TransactionStatus committedStatus = transaction.Commit();
							continue;
						}
					}
					TransactionStatus rolledBackStatus = transaction.RollBack();
				}
				finally
				{
					if (transaction != null)
					{
						transaction.Dispose();
					}
				}
			}
			// errorMessage starts as StringHolder.Text and may have been replaced during picking;
			// a dialog appears only for non-blank text.
			bool flag6 = !string.IsNullOrWhiteSpace(errorMessage);
			if (flag6)
			{
				Dialogs.ShowError(errorMessage, StringHolder.Text);
			}
			// The returned result code is read from ResourceData and does not depend on how many
			// pairs were connected.
			return (Result)ResourceData.ReadInt32(32000);
		}
	}
}
