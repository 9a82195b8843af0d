/*
 * A Revit external command that reads six length settings, asks the user for a display mode, and
 * then, inside one transaction, builds routes from picked elements and marks them in the active
 * view. Settings are only looked up when ControlExtensions.IsCommandKeyHeld returns true;
 * otherwise the stored defaults are used, and any entry that fails to parse ends the command with
 * Failed. The chosen mode decides whether NextColor steps its hue across routes or across the
 * branches of each route. Every branch and route then gets model-curve lines and edge triangles.
 * DrawFaceOutline is handed to the builder as a callback and draws rectangular patch outlines
 * through CreateModelCurves and AppendPlaneOutline.
 */
using System.Linq;
using System.IO;
using System.Drawing;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using DB = Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit;
using System.Linq.Expressions;
using Color = System.Drawing.Color;

namespace alleBex
{
	/// <summary>
	/// Manual transaction mode obliges ExecuteCommand to open and commit its own Transaction before
	/// it creates any model curves or overrides.
	/// </summary>
	[Transaction(TransactionMode.Manual)]
	[Regeneration(RegenerationOption.Manual)]
	sealed class ColoredOutlineCommand : ExternalCommandBase
	{
		protected override string ButtonText => "Пересечения";
		protected override string DisplayName => "Выполняет обработку пересечений труб";
		public override string HelpUrl => null;

		public override System.IO.Stream IconResource => ReflectionExtensions.OpenEmbeddedResource(GetType().Assembly, "beldaTra.Resources.Условное_обозначение_обрабатываемых_пересечений.png");

		/// <summary>
		/// Any nonzero stored value enables the command.
		/// </summary>
		internal override bool IsFeatureEnabled => ResourceData.ReadInt32(36172) != 0;

		protected override Result ExecuteCommand(ExternalCommandData commandData, ref string message, ElementSet elements)
		{
			var uiDoc = commandData.Application.ActiveUIDocument;
			var doc = uiDoc.Document;
			var view = uiDoc.ActiveView;
			var useSettingsLookup = ControlExtensions.IsCommandKeyHeld(uiDoc);

			// Returns the default unchanged when lookup is off or the key is empty. Otherwise it
			// formats the default as length text, sends it with the key and command name through
			// the settings calls, and parses the text that comes back. Null or unparsable text
			// yields null, which the caller treats as failure.
			double? LookupValue(string key, double defaultValue)
			{
				if (!useSettingsLookup || StringExtensions.IsNullOrEmpty(key))
				{
					return defaultValue;
				}
				var text = StringCasts.AsString(SharedHolder302.Call(SentinelHolder35.Call(ColorizerSettingsKey.Colorizer, key, CommandName, RevitExtensions2.FormatLength(defaultValue, doc, EpsilonAnchor.Call(), ResourceData.ReadInt32(105376) != 0))));
				if (text != null && RevitExtensions2.TryParseLength(text, doc, EpsilonAnchor.Call(), out var value))
				{
					return value;
				}
				return null;
			}

			// A model curve needs a sketch plane that contains it. The normal is therefore picked
			// from three vectors built by swapping and negating the direction's components, taking
			// the first one that passes both checks.
			void DrawLineCurve(Line line, Color color)
			{
				var direction = line.Direction;
				var candidates = new XYZ[]
				{
					new XYZ(ResourceData.ReadDouble(105496), direction.Z, -direction.Y),
					new XYZ(-direction.Z, ResourceData.ReadDouble(105508), direction.X),
					new XYZ(-direction.Y, direction.X, ResourceData.ReadDouble(105520))
				};
				var normal = candidates
					.Where(candidate => (InstanceHolder652.Invoke(candidate) ? 1 : 0) == ResourceData.ReadInt32(105372))
					.FirstOrDefault(candidate => (RevitExtensions2.AreClose(candidate, direction, ResourceData.ReadDouble(105548)) ? 1 : 0) == ResourceData.ReadInt32(105556));
				// The plane's origin is an endpoint of the line, so the line lies in the plane
				// whenever the chosen normal is perpendicular to its direction.
				var plane = Plane.CreateByNormalAndOrigin(normal, line.GetEndPoint(ResourceData.ReadInt32(105528)));
				var sketchPlane = SketchPlane.Create(doc, plane);
				var modelCurve = doc.Create.NewModelCurve(line, sketchPlane);
				// The color override touches only this new curve and only the active view.
				RevitExtensions2.ApplyColorOverride(view, EnumerableExtensions.Yield<ModelCurve>(modelCurve), color, null, ResourceData.ReadInt32(105532), ResourceData.ReadInt32(105536) != 0, ResourceData.ReadInt32(105540) != 0, ResourceData.ReadInt32(105544) != 0);
			}

			// Draws two triangles that share the line's start point. Each corner is built from the
			// start, the direction and one axis using stored factors. The first corner of each
			// pair uses the axis passed through InstanceHolder01311, and the second uses the axis
			// as given.
			void DrawQuadEdges(XYZ firstAxis, XYZ secondAxis, Line line, Color color)
			{
				var direction = line.Direction;
				var start = line.GetEndPoint(ResourceData.ReadInt32(105404));
				var p1 = SingletonHolder0319.Call(InstanceHolder1104.Call(start, SingletonHolder0877.Call(direction, ResourceData.ReadDouble(105408))), SingletonHolder0877.Call(InstanceHolder01311.Call(firstAxis), ResourceData.ReadDouble(105416)));
				var p2 = SingletonHolder0319.Call(InstanceHolder1104.Call(start, SingletonHolder0877.Call(direction, ResourceData.ReadDouble(105424))), SingletonHolder0877.Call(firstAxis, ResourceData.ReadDouble(105432)));
				var p3 = SingletonHolder0319.Call(InstanceHolder1104.Call(start, SingletonHolder0877.Call(direction, ResourceData.ReadDouble(105440))), SingletonHolder0877.Call(InstanceHolder01311.Call(secondAxis), ResourceData.ReadDouble(105448)));
				var p4 = SingletonHolder0319.Call(InstanceHolder1104.Call(start, SingletonHolder0877.Call(direction, ResourceData.ReadDouble(105456))), SingletonHolder0877.Call(secondAxis, ResourceData.ReadDouble(105464)));
				DrawLineCurve(Line.CreateBound(start, p1), color);
				DrawLineCurve(Line.CreateBound(start, p2), color);
				DrawLineCurve(Line.CreateBound(p1, p2), color);
				DrawLineCurve(Line.CreateBound(start, p4), color);
				DrawLineCurve(Line.CreateBound(start, p3), color);
				DrawLineCurve(Line.CreateBound(p4, p3), color);
			}

			// All patch outlines share one sketch plane and one CurveArray, so they are created in
			// a single NewModelCurveArray call and recolored together. An empty patch sequence
			// produces an empty array.
			void CreateModelCurves(Plane plane, IEnumerable<PlanarPatch> patches, Color color)
			{
				var sketchPlane = SketchPlane.Create(doc, plane);
				var curveArr = new CurveArray();
				foreach (var patch in patches)
				{
					AppendPlaneOutline(plane, patch, curveArr);
				}
				var modelCurves = doc.Create.NewModelCurveArray(curveArr, sketchPlane);
				RevitExtensions2.ApplyColorOverride(view, modelCurves.OfType<Element>(), color, null, ResourceData.ReadInt32(105472), ResourceData.ReadInt32(105476) != 0, ResourceData.ReadInt32(105480) != 0, ResourceData.ReadInt32(105484) != 0);
			}

			// Invoked by the builder through WithDimensions. Two planes are shifted from the face
			// origin along the layout offset by stored factors, and they keep the face's X and Y
			// basis so that patch UV coordinates map the same way on all three planes. Each of the
			// three patch groups is drawn on its own plane in its own color.
			void DrawFaceOutline(PlacementContext context)
			{
				var layout = SingletonHolder015.Invoke(context);
				var facePlane = InstanceHolder04112.Invoke(layout);
				var offset = Holder273.Invoke(layout);
				var firstPlane = Plane.CreateByOriginAndBasis(SingletonHolder0319.Call(facePlane.Origin, SingletonHolder0877.Call(offset, ResourceData.ReadDouble(105380))), facePlane.XVec, facePlane.YVec);
				var secondPlane = Plane.CreateByOriginAndBasis(SingletonHolder0319.Call(facePlane.Origin, SingletonHolder0877.Call(SingletonHolder0877.Call(offset, ResourceData.ReadDouble(105388)), ResourceData.ReadDouble(105396))), facePlane.XVec, facePlane.YVec);
				var grid = SentinelHolder048.Invoke(layout);
				CreateModelCurves(firstPlane, GridPatchesHolder.Invoke(grid), SelfHolder084.Call());
				CreateModelCurves(secondPlane, RivetSet.Invoke(grid), Holder516.Call());
				CreateModelCurves(facePlane, EnumerableExtensions.Yield<PlanarPatch>(StaticHolder071.Invoke(grid)), SingletonHolder1257.Call());
			}

			// The six values are checked one by one, and a null stops the command before any
			// transaction opens, so a bad entry leaves the model untouched.
			var resultNominalDiameter = LookupValue(StringResource.НАИМ_ДИАМЕТР_БИЗ_НАИМЕНОВАНИЕ, ResourceData.ReadDouble(36176));
			switch (resultNominalDiameter.HasValue)
			{
				case false:
					return Result.Failed;
			}
			var resultDiameterTransition = LookupValue(StringResource.НАИМ_ДИАМЕТР_ПЕРЕХОД, ResourceData.ReadDouble(36184));
			switch (resultDiameterTransition.HasValue)
			{
				case false:
					return Result.Failed;
			}
			var resultDiameterProcessing = LookupValue(StringResource.НАИМ_ДИАМЕТР_ОБРАБОТКА, ResourceData.ReadDouble(36192));
			switch (resultDiameterProcessing.HasValue)
			{
				case false:
					return Result.Failed;
			}
			var resultParameter4 = LookupValue(StringResource.НАИМ_ПАРАМЕТР_4, ResourceData.ReadDouble(36200));
			switch (resultParameter4.HasValue)
			{
				case false:
					return Result.Failed;
			}
			var resultParameter5 = LookupValue(StringResource.НАИМ_ПАРАМЕТР_5, ResourceData.ReadDouble(36208));
			switch (resultParameter5.HasValue)
			{
				case false:
					return Result.Failed;
			}
			var resultParameter6 = LookupValue(StringResource.НАИМ_ПАРАМЕТР_6, ResourceData.ReadDouble(36216));
			switch (resultParameter6.HasValue)
			{
				case false:
					return Result.Failed;
			}
			// Each label maps to itself, so the dialog returns the label text that the mode
			// comparisons below test against.
			var items = new string[]
			{
				StringResource.ОСНОВНОЙ_НА_ГРАФИКЕ,
				StringResource.ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_2,
				StringResource.ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_1
			};
			var str = ControlExtensions.ShowChoiceDialog<string>(items.ToDictionary(item => item, item => item), ColorizerSettingsKey.Colorizer, null, null, StringResource.ВЫБОР_РЕЖИМА_ОТОБРАЖЕНИЯ, CommandName, StringResource.ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_2, null);
			// A null choice means the dialog was dismissed, and the command ends before anything
			// is changed.
			if (str == null)
			{
				return Result.Cancelled;
			}
			// All model changes below happen in this one transaction. If an exception leaves it
			// uncommitted, disposal at the end of the using block rolls it back.
			using (var transaction = new Transaction(doc, CommandName))
			{
				transaction.Start();
				// The first three looked-up values feed the spacing preferences, and the last
				// three go to WithDimensions together with the outline callback.
				var builder = new BranchRouteBuilder(commandData.Application.ActiveUIDocument.Document, ResourceData.ReadInt32(36248) != 0)
					.PickElements(StringResource.ВЫБЕРИТЕ_ЭЛЕМЕНТЫ, SelectionFilterHolder.Filter)
					.AssignFromParameter(StringResource.СИМВОЛ_ПЕРЕХОД_ПЕРЕСЕЧЕНИЕ)
					.WithSpacing(new RoutingPreferences((AnchorMode)ResourceData.ReadInt32(36252), (double)resultNominalDiameter, (double)resultDiameterTransition, (double)resultDiameterProcessing, ResourceData.ReadInt32(36256) != 0));
				builder.WithDimensions((double)resultParameter4, (double)resultParameter5, (double)resultParameter6, DrawFaceOutline);
				builder.ApplyFilter(null, ResourceData.ReadInt32(36260) != 0);
				// Gives one color per route. The index carries over from route to route, and delta
				// spreads a stored total over the route count. For example, a total of 300 over 3
				// routes steps the hue by 100 per route. With no routes the loop body never runs.
				if (str == StringResource.ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_2)
				{
					var index = ResourceData.ReadInt32(36264);
					var delta = ResourceData.ReadDouble(36268) / builder.BranchArray.Length;
					foreach (var route in builder.BranchArray)
					{
						RevitExtensions2.ApplyColorOverride(view, Holder0155.Invoke(route).SelectMany(branch => SingletonHolder051.Invoke(branch).Select(segment => StaticHolder128.Invoke(segment))), NextColor(ref index, delta), null, ResourceData.ReadInt32(36280), ResourceData.ReadInt32(36284) != 0, ResourceData.ReadInt32(36288) != 0, ResourceData.ReadInt32(36292) != 0);
					}
				}
				else if (str == StringResource.ОБРАБОТКА_ПЕРЕСЕЧЕНИЙ_ТРУБОПРОВОДОВ_1)
				{
					// Here the index is reset for each route and delta is split by that route's
					// branch count, so every route runs through the same hue range across its own
					// branches.
					foreach (var route in builder.BranchArray)
					{
						var index = ResourceData.ReadInt32(36304);
						var deltaInOpen = ResourceData.ReadDouble(36308) / Holder0155.Invoke(route).Length;
						foreach (var branch in Holder0155.Invoke(route))
						{
							RevitExtensions2.ApplyColorOverride(view, SingletonHolder051.Invoke(branch).Select(segment => StaticHolder128.Invoke(segment)), NextColor(ref index, deltaInOpen), null, ResourceData.ReadInt32(36320), ResourceData.ReadInt32(36324) != 0, ResourceData.ReadInt32(36328) != 0, ResourceData.ReadInt32(36332) != 0);
						}
					}
				}
				// Runs in every mode, including the one that skips coloring. Each branch, and then
				// each route, gets a line and edge triangles.
				foreach (var route in builder.BranchArray)
				{
					foreach (var branch in Holder0155.Invoke(route))
					{
						// The frame comes from the branch's first segment, so a branch needs at
						// least one segment. Item3 and Item2 become the two triangle axes.
						var frame = RevitExtensions2.GetCoordinateFrame(InstanceHolder0619.Invoke(SingletonHolder051.Invoke(branch).First()));
						DrawLineCurve(Holder0165.Invoke(branch), Holder1004.Call());
						DrawQuadEdges(frame.Item3, frame.Item2, Holder0165.Invoke(branch), Holder1004.Call());
					}
					// The route frame is taken from the first segment of the route's first branch.
					var routeFrame = RevitExtensions2.GetCoordinateFrame(InstanceHolder0619.Invoke(SingletonHolder051.Invoke(Holder0155.Invoke(route).First()).First()));
					DrawLineCurve(Estuary3.Invoke(route), SelfHolder084.Call());
					DrawQuadEdges(routeFrame.Item3, routeFrame.Item2, Estuary3.Invoke(route), SelfHolder084.Call());
				}
				var finishResult = transaction.Commit();
				return Result.Succeeded;
			}
		}

		/// <summary>
		/// Adds delta and truncates to int on every call, so fractions are lost at each step. For
		/// example, starting at 10 with delta 2.7 gives 12, then 14. The index is then used as the
		/// hue, with saturation, lightness and alpha coming from stored values.
		/// </summary>
		internal static Color NextColor(ref int currentIndex, double delta)
		{
			currentIndex = (int)(currentIndex + delta);
			int red, green, blue;
			ImageExtensions.HslToRgb(currentIndex, ResourceData.ReadDouble(36364), ResourceData.ReadDouble(36372), out red, out green, out blue);
			return Color.FromArgb(ResourceData.ReadInt32(36380), red, green, blue);
		}

		/// <summary>
		/// Builds the patch's other two UV corners from its min and max, maps all four onto the
		/// plane, and appends a closed loop: min, (minU,maxV), max, (maxU,minV), back to min. The
		/// patch needs nonzero extent in both U and V, because Line.CreateBound rejects coincident
		/// endpoints.
		/// </summary>
		internal static void AppendPlaneOutline(Plane plane, PlanarPatch patch, CurveArray curveArr)
		{
			var uvMin = SentinelHolder94.Invoke(Yoke.Invoke(patch));
			var uvMax = InstanceHolder07710.Invoke(Yoke.Invoke(patch));
			var uvMaxMin = new UV(uvMax.U, uvMin.V);
			var uvMinMax = new UV(uvMin.U, uvMax.V);
			var totMin = RevitExtensions2.EvaluateUV(plane, uvMin);
			var totMinMax = RevitExtensions2.EvaluateUV(plane, uvMinMax);
			var totMax = RevitExtensions2.EvaluateUV(plane, uvMax);
			var totMaxMin = RevitExtensions2.EvaluateUV(plane, uvMaxMin);
			curveArr.Append(Line.CreateBound(totMin, totMinMax));
			curveArr.Append(Line.CreateBound(totMinMax, totMax));
			curveArr.Append(Line.CreateBound(totMax, totMaxMin));
			curveArr.Append(Line.CreateBound(totMaxMin, totMin));
		}
	}
}
