/*
 * Runs a Revit command that places numbered layout point family instances, either at offsets from
 * grid intersections the user picks or by letting the user place the instances directly.
 * ExecuteCommand loads the stored PointGenerationData, shows the dialog, resolves the family
 * symbol and gathers the existing points and names, then hands off to PlaceGridPoints or
 * PlaceMechanicalPoints. Both helpers advance data.NextPointNumber through ResolveUniqueName
 * against the shared reflectedCeilingPoints list. They return null when nothing was placed, and
 * otherwise whether any name had to change. The updated data is then written back into the
 * document.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Points;
using alleBex.Core.Revit.Points.Forms;
using alleBex.Core.Revit.UI.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace alleBex
{
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	internal sealed class PlacePointsCommand : ExternalCommandBase
	{
		protected override string ButtonText => "Place Points";

		protected override string DisplayName => Track.Get();

		internal static string HelpLinkUrl { get; set; }

		public override string HelpUrl => StaticHolder112.Get();

		public override Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(Assembly.GetExecutingAssembly(), StringResource.ReadString(88368));

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			UIDocument uiDocument = commandData.Application.ActiveUIDocument;
			Document document = uiDocument.Document;

			bool isCouldPointAttached = uiDocument.IsCouldPointAttached();
			FamilyInstance cloudPoint = null;

			// When IsCouldPointAttached reports true the user picks an element first; a null pick
			// leaves cloudPoint null and the dialog still opens without it.
			if (isCouldPointAttached)
			{
				var openCVPointReference = SelectionHelpers.PickObject(
					uiDocument.Selection,
					(ObjectType)ResourceData.ReadInt32(16792),
					"Select the next reflected ceiling point to guide the Place Points",
					null,
					ResourceData.ReadInt32(16796) != 0,
					ResourceData.ReadInt32(16800) != 0);

				if (openCVPointReference is not null)
				{
					cloudPoint = document.GetElement(openCVPointReference) as FamilyInstance;
				}
			}

			var data = RevitConfigurationExtensions.LoadConfiguration<PointGenerationData>(document);

			var dialog = PlacePointDialog.Create(this, data, cloudPoint);

			// Returning here skips StoreInDocument, so the saved configuration stays as it was.
			if (dialog is null)
			{
				return Result.Cancelled;
			}

			var symbol = LayoutPointHelper.FindFamilySymbol(document, data.PointFamilyType, out string loadMessage);

			if (symbol is null)
			{
				Dialogs.ShowError(loadMessage, null);

				return Result.Failed;
			}

			// existingPoints is taken before any placement, so PlaceMechanicalPoints can later
			// tell newly placed instances apart from these by id.
			LayoutPointHelper.CollectLayoutPoints(document, LayoutPointHelper.SearchScope.WholeDocument, out FamilyInstance[] existingPoints, out string[] reflectedCeilingPointNames);

			var reflectedCeilingPoints = reflectedCeilingPointNames.ToList();

			var isTransactionSucceeded = dialog.NewType is PointGenerationDialogType.PlaceGridPoints
				? PlaceGridPoints(
					uiDocument,
					data,
					dialog,
					reflectedCeilingPoints,
					symbol)
				: PlaceMechanicalPoints(
					uiDocument,
					data,
					dialog,
					existingPoints,
					reflectedCeilingPoints,
					symbol);

			// A value means at least one point was placed; true also means some number was changed
			// along the way, which triggers the notice.
			if (isTransactionSucceeded.HasValue)
			{
				data.NextPointNumber = LayoutPointHelper.ResolveUniqueName(data.NextPointNumber, reflectedCeilingPoints, ResourceData.ReadInt32(16820) != 0).Item1;

				if (isTransactionSucceeded.Value)
				{
					Dialogs.ShowNotice(Holder029.Get(), CommandName);
				}
			}

			// Also reached when nothing was placed, so the dialog settings are saved in every case
			// that got past the symbol lookup.
			RevitConfigurationExtensions.StoreInDocument(document, data);

			return Result.Succeeded;
		}

		private bool? PlaceGridPoints(
			UIDocument uiDocument,
			PointGenerationData data,
			NumberingOption dialog,
			List<string> reflectedCeilingPoints,
			FamilySymbol symbol)
		{
			var document = uiDocument.Document;
			var activeView = document.ActiveView;

			var allGrids = new FilteredElementCollector(document, activeView.Id)
				.OfClass(typeof(Grid))
				.OfCategory(BuiltInCategory.OST_Grids)
				.Cast<Grid>();

			// The view collector only sees grids in the host document, so grids from each linked
			// document (Item2 of each entry) are appended.
			var linkedDocuments = document.GetLinksByTitle()?.Values;

			if (linkedDocuments != null)
			{
				allGrids = allGrids.Concat(linkedDocuments.SelectMany(link => new FilteredElementCollector(link.Item2)
					.OfClass(typeof(Grid))
					.OfCategory(BuiltInCategory.OST_Grids)
					.Cast<Grid>()));
			}

			var spaceGrids = allGrids.ToArray();

			// A placement needs an intersection, which takes at least two grids.
			if (spaceGrids is null || spaceGrids.Length < 2)
			{
				Dialogs.ShowError(App.PlacingPointsAtLeastTwoGridMessage, CommandName);

				return null;
			}

			var isPlaced = false;
			var hasChanges = false;
			var isFirstRound = true;
			var placedInstances = new List<FamilyInstance>();

			// Each round places points around one pick; the loop ends when the pick returns null
			// or the pick is not on two grids.
			while (true)
			{
				XYZ pickedPoint;

				// The transaction wraps only the pick; breaking out leaves it without Commit.
				using (var transaction = new Transaction(document, StringResource.ReadString(88409)))
				{
					_ = transaction.Start();

					pickedPoint = SelectionHelpers.PickPoint(
						uiDocument.Selection,
						(ObjectSnapTypes)ResourceData.ReadInt32(16848),
						PlacePointDialog.PickObjectMessage,
						ResourceData.ReadInt32(16852) != 0,
						ResourceData.ReadInt32(16856) != 0);

					if (pickedPoint is null)
					{
						break;
					}

					_ = transaction.Commit();
				}

				var intersection = new List<Grid>();

				foreach (var grid in spaceGrids)
				{
					var start = grid.Curve.GetEndPoint(0);
					var end = grid.Curve.GetEndPoint(1);
					var projectedPoint = new XYZ(pickedPoint.X, pickedPoint.Y, start.Z);

					// Cross product length over segment length is the distance from the point to
					// the grid's line, e.g. grid (0,0)-(10,0) and pick (3,0.000001) gives
					// 0.000001, which is above the tolerance, so that grid is not counted.
					if ((start - projectedPoint).CrossProduct(end - projectedPoint).GetLength() / (end - start).GetLength() < 5.0E-7)
					{
						intersection.Add(grid);
					}
				}

				if (intersection.Count < 2)
				{
					Dialogs.ShowError(YieldBuffer.Get(), CommandName);

					break;
				}

				// Each intersecting grid contributes its direction as a candidate for the snap
				// offsets.
				var gridPoints = intersection.Select(grid => (grid.Curve as Line).Direction).ToList();

				// The reversed direction is added only when the pick is not one of that grid's end
				// points, so a pick at a grid end keeps just the grid's own Direction.
				gridPoints.AddRange(
					intersection
					.Where(grid => pickedPoint != grid.Curve.GetEndpoints().Item1)
					.Where(grid => pickedPoint != grid.Curve.GetEndpoints().Item2)
					.Select(grid => (grid.Curve as Line).Direction.Negate()));

				var snapPoints = new List<XYZ>();

				// Returns the candidate at the smallest angle to the given view direction,
				// returning an almost exact match at once.
				XYZ FindNearestGridPoint(XYZ direction)
				{
					var smallestAngle = ResourceData.ReadDouble(101096);
					var nearest = XYZ.Zero;

					if (EnumerableExtensions.IsNullOrEmpty(gridPoints))
					{
						return null;
					}

					foreach (var gridPoint in gridPoints)
					{
						var angle = direction.AngleTo(gridPoint);

						if (NumericExtensions.IsAlmostEqual(angle, ResourceData.ReadDouble(101104), null))
						{
							return gridPoint;
						}

						var isPositive = angle > ResourceData.ReadDouble(101112);

						angle = Math.Abs(angle);

						// A candidate replaces the current best when its angle is not larger,
						// except on an almost equal tie where isPositive holds, in which case the
						// earlier one stays.
						if (!(angle > smallestAngle) && !(NumericExtensions.IsAlmostEqual(angle, smallestAngle, null) && isPositive))
						{
							smallestAngle = angle;
							nearest = gridPoint;
						}
					}

					return nearest;
				}

				void AddSnapPoint(Direction side, XYZ viewDirection)
				{
					if (dialog.Directions.HasFlag(side))
					{
						var nearest = FindNearestGridPoint(viewDirection);

						// Removing the used direction stops a later side from snapping along the
						// same grid direction.
						_ = gridPoints.Remove(nearest);

						// For example, a pick at (10,20,0), an offset of 2 and a nearest direction
						// of (1,0,0) give a point at (12,20,0).
						snapPoints.Add(pickedPoint + dialog.Offset * nearest.Normalize());
					}
				}

				// The order matters because each call removes its direction: Right chooses first,
				// then Up, Left and Down from what remains.
				AddSnapPoint(Direction.Right, activeView.RightDirection);
				AddSnapPoint(Direction.Up, activeView.UpDirection);
				AddSnapPoint(Direction.Left, activeView.RightDirection.Negate());
				AddSnapPoint(Direction.Down, activeView.UpDirection.Negate());

				_ = document.Transact(StringResource.ReadString(88494), () =>
				{
					for (var i = 0; i < snapPoints.Count; i++)
					{
						isPlaced = true;

						// The flag is false only for the first point of the first round, and true
						// for every later point.
						var (name, isRenamed) = LayoutPointHelper.ResolveUniqueName(data.NextPointNumber, reflectedCeilingPoints, !isFirstRound || i != 0);

						data.NextPointNumber = name;
						hasChanges |= isRenamed;

						placedInstances.Add(LayoutPointHelper.PlaceOrUpdateLayoutPoint(
							document,
							null,
							snapPoints[i],
							data.NextPointNumber,
							data.Description,
							symbol,
							data.Layer,
							LayoutPointHelper.LookupNames.PointDescriptionName,
							""));
					}
				});

				isFirstRound = false;
			}

			// Parameters are synced in a separate transaction after the loop, covering the
			// instances from all rounds.
			_ = document.Transact(StringResource.ReadString(88529), () => placedInstances.ForEach(instance => LayoutPointHelper.SyncPointParameters(instance)));

			if (isPlaced)
			{
				return hasChanges;
			}

			return null;
		}

		private bool? PlaceMechanicalPoints(
			UIDocument uiDocument,
			PointGenerationData data,
			NumberingOption dialog,
			FamilyInstance[] hostElements,
			List<string> reflectedCeilingPoints,
			FamilySymbol symbol)
		{
			var document = uiDocument.Document;

			try
			{
				var options = new PromptForFamilyInstancePlacementOptions();

				// The face-based placement type depends on whether the dialog asked for placing on
				// a face.
				options.FaceBasedPlacementType = dialog.NewType is PointGenerationDialogType.PlaceOnFace
					? (FaceBasedPlacementType)ResourceData.ReadInt32(16908)
					: (FaceBasedPlacementType)ResourceData.ReadInt32(16904);

				// The user keeps placing instances here until they cancel.
				uiDocument.PromptForFamilyInstancePlacement(symbol, options);
			}
			catch (Autodesk.Revit.Exceptions.OperationCanceledException)
			{
			}
			catch (Exception exception)
			{
				Dialogs.ShowError(exception.Message, CommandName);

				return null;
			}

			var placedElements = Array.Empty<FamilyInstance>();
			var hasChanges = false;

			new ProgressTrackerDialog()
				.SetTitle(ProgressTitleHolder.Get())
				.SetInfo(MarkerEight.Get())
				.Run(progress =>
				{
					LayoutPointHelper.CollectLayoutPoints(document, LayoutPointHelper.SearchScope.WholeDocument, out FamilyInstance[] allPoints, out _);

					var existingIds = new HashSet<ElementId>(RevitExtensions2.ToElementIds(hostElements));

					// Points whose ids were not in the list collected before placement are the
					// ones just placed.
					placedElements = allPoints.Where(point => !existingIds.Contains(point.Id)).ToArray();

					progress.SetProgressValue(placedElements.Length);
					progress.SetInfo(Holder1259.Get());

					_ = document.Transact(StringResource.ReadString(377417), () =>
					{
						for (var i = 0; i < placedElements.Length; i++)
						{
							// Only the first instance is passed false, so the stored number can be
							// used as it is for it.
							var (name, isRenamed) = LayoutPointHelper.ResolveUniqueName(data.NextPointNumber, reflectedCeilingPoints, i != 0);

							data.NextPointNumber = name;
							hasChanges |= isRenamed;

							_ = LayoutPointHelper.PlaceOrUpdateLayoutPoint(
								document,
								placedElements[i],
								null,
								data.NextPointNumber,
								data.Description,
								null,
								data.Layer,
								LayoutPointHelper.LookupNames.PointDescriptionName,
								"");

							progress.Increment();
						}
					});

					_ = document.Transact(StringResource.ReadString(88529), () => Array.ForEach(placedElements, instance => LayoutPointHelper.SyncPointParameters(instance)));
				});

			// Null tells ExecuteCommand that nothing was placed, so the next number is not
			// re-resolved and no notice is shown.
			if (!EnumerableExtensions.IsNullOrEmpty(placedElements))
			{
				return hasChanges;
			}

			return null;
		}
	}
}
