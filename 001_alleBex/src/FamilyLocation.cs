/*
 * Finds the model elements that fall inside a family instance's solid and decides which one
 * instance claims each element, then writes the winning instance's comments onto the elements. A
 * FamilyLocation must call UpdateCenterFromSolids first, which GetLocatedElements does, so that
 * its largest solid and top elevation are known. After that, AssignLocations does the matching:
 * ordinary elements are scored by intersected volume or, when they have no real solids, by how
 * much of their curves lies inside. Fabrication parts are scored by how many of their points lie
 * inside and by distances to cut points. Every FamilyLocation shares two static dictionaries, a
 * per-part geometry cache and the element-to-location table, so each later location can take over
 * elements claimed by earlier ones. UpdateAssignments then pushes the result into parameters and
 * clears both caches.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using alleBex.Core.Revit;
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.Global;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
	internal partial class FamilyLocation
	{
		/// <summary>
		/// Text that the value of the parameter named in the static parameter filter rule is tested
		/// against, so only instances carrying this marker count as location families.
		/// </summary>
		public const string ParameterPrefix = "eV_LBS";

		public const string NameSeparator = " - ";

		/// <summary>
		/// Parameter tolerance for the fabrication-part cut tests: it decides whether a solid/line
		/// intersection starts at the line's origin or reaches its end, and whether an accumulated
		/// distance counts as zero.
		/// </summary>
		private const double Tolerance = 1e-06;

		private const ParameterScope InstanceScope = ParameterScope.Instance;

		internal const string SelectionFilterDataKey = "LocationSelectionFilterData";

		/// <summary>
		/// Fails fast, so every FamilyInstance held by this wrapper is known to pass
		/// LocationFamilyFilter.
		/// </summary>
		public FamilyLocation(FamilyInstance instance)
		{
			if (!IsLocationFamily(instance))
			{
				throw new ArgumentException("The instance is not a proper 'Location' family instance.");
			}
			Instance = instance;
		}

		/// <summary>
		/// Builds the shared filter and intersection options once; the two dictionaries created
		/// here are shared by every FamilyLocation until ResetStaticCaches clears them.
		/// </summary>
		static FamilyLocation()
		{
			ElementFilter[] filters = new ElementFilter[3];
			filters[0] = new ElementClassFilter(typeof(FamilyInstance));
			filters[1] = new ElementCategoryFilter((BuiltInCategory)ResourceData.ReadInt32(8992));
			// All three filters must pass: the element must be a FamilyInstance, be in the
			// category read from resource data, and have the resource-selected parameter compared
			// against ParameterPrefix by the resource-selected operator.
			filters[2] = new ElementParameterFilter(RevitExtensions2.CreateParameterFilterRule(new ElementId((BuiltInParameter)ResourceData.ReadInt32(9000)), (RevitExtensions2.FilterOperator)ResourceData.ReadInt32(9004), ParameterPrefix));
			LocationFamilyFilter = new LogicalAndFilter(filters);
			SolidCurveIntersectionOptions options = new SolidCurveIntersectionOptions();
			options.ResultType = (SolidCurveIntersectionMode)ResourceData.ReadInt32(9008);
			IntersectInside = options;
			FabricationPartGeometry = new Dictionary<ElementId, (XYZ[], Line[])>();
			ElementLocationAssignments = new Dictionary<ElementId, ElementLocation>();
		}

		public static ElementFilter LocationFamilyFilter { get; }

		public static bool IsLocationFamily(Element element)
		{
			return LocationFamilyFilter.PassesFilter(element);
		}

		public FamilyInstance Instance { get; }

		/// <summary>
		/// Largest visible solid of the instance; it is set by UpdateCenterFromSolids and must be
		/// set before any assignment method, or LocationVolume runs, since they dereference it.
		/// </summary>
		private Solid LocationSolid { get; set; }

		/// <summary>
		/// World Z of the top of LocationSolid's bounding box; the point-in-solid ray test uses it
		/// to decide which way to shoot.
		/// </summary>
		private double TopZ { get; set; }

		private static SolidCurveIntersectionOptions IntersectInside { get; }

		/// <summary>
		/// Each parameter property below reads or writes one named parameter of Instance, with the
		/// default, the create flag and the scope taken from resource data.
		/// </summary>
		public double AreaCalc => RevitExtensions2.GetParameterValueOrDefault<double>(Instance, "eV_LBS_AreaCalc", ResourceData.ReadDouble(8764), (ParameterScope)ResourceData.ReadInt32(8772));

		public string Comments
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<string>(Instance, StringResource.ReadString(51492), null, (ParameterScope)ResourceData.ReadInt32(8776));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, StringResource.ReadString(51492), value, ResourceData.ReadInt32(8780) != 0, (ParameterScope)ResourceData.ReadInt32(8784));
			}
		}

		public string Name
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<string>(Instance, "eV_LBS_Name", null, (ParameterScope)ResourceData.ReadInt32(8788));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, "eV_LBS_Name", value, ResourceData.ReadInt32(8792) != 0, (ParameterScope)ResourceData.ReadInt32(8796));
			}
		}

		public string Type
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<string>(Instance, "eV_LBS_Type", null, (ParameterScope)ResourceData.ReadInt32(8800));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, "eV_LBS_Type", value, ResourceData.ReadInt32(8804) != 0, (ParameterScope)ResourceData.ReadInt32(8808));
			}
		}

		/// <summary>
		/// Schema identity under which a serialized SelectionFilter is stored on the instance with
		/// extensible storage.
		/// </summary>
		private static Guid Ev_LBS_TemplateSchemaGUID => new Guid("A7FECE0C-E72E-48BB-A05D-82473C356846");

		public static Schema GetSchema()
		{
			return StorageHelpers.GetOrCreateSchema<string>(ApplicationBase.Path, Ev_LBS_TemplateSchemaGUID, SelectionFilterDataKey);
		}

		public bool Layout
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<bool>(Instance, "eV_LBS_Layout", ResourceData.ReadInt32(8812) != 0, (ParameterScope)ResourceData.ReadInt32(8816));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, "eV_LBS_Layout", value, ResourceData.ReadInt32(8820) != 0, (ParameterScope)ResourceData.ReadInt32(8824));
			}
		}

		public string Label
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<string>(Instance, "eV_LBS_Status", null, (ParameterScope)ResourceData.ReadInt32(8828));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, "eV_LBS_Status", value, ResourceData.ReadInt32(8832) != 0, (ParameterScope)ResourceData.ReadInt32(8836));
			}
		}

		public string ScopeBox
		{
			get
			{
				return RevitExtensions2.GetParameterValueOrDefault<string>(Instance, "eV_LBS_ScopeBox", null, (ParameterScope)ResourceData.ReadInt32(8840));
			}
			set
			{
				RevitExtensions2.SetParameterValue(Instance, "eV_LBS_ScopeBox", value, ResourceData.ReadInt32(8844) != 0, (ParameterScope)ResourceData.ReadInt32(8848));
			}
		}

		/// <summary>
		/// Category restriction applied to both collectors; when null, no category filtering
		/// happens.
		/// </summary>
		private ElementFilter ElementCategoriesFilter { get; set; }

		/// <summary>
		/// Per-element predicate applied after geometric intersection. ApplySelectionFilter and
		/// GetLocatedElements replace it.
		/// </summary>
		private Func<Element, bool> LocationFilter { get; set; } = element => ResourceData.ReadInt32(99808) != 0;

		/// <summary>
		/// Part id mapped to world-space points and lines, so each fabrication part's geometry is
		/// extracted once for all locations.
		/// </summary>
		private static Dictionary<ElementId, (XYZ[], Line[])> FabricationPartGeometry { get; }

		/// <summary>
		/// Element id mapped to the location currently winning it; several locations compete for
		/// the same entry, and the last one to meet the comparison rules keeps it.
		/// </summary>
		private static Dictionary<ElementId, ElementLocation> ElementLocationAssignments { get; }

		internal static ElementId[] AssignedIds => ElementLocationAssignments.Keys.ToArray();

		/// <summary>
		/// Both caches survive between calls, so they must be cleared before a fresh run on changed
		/// geometry; UpdateAssignments does this at its end.
		/// </summary>
		internal static void ResetStaticCaches()
		{
			FabricationPartGeometry.Clear();
			ElementLocationAssignments.Clear();
		}

		/// <summary>
		/// Starts from all location families in the document and narrows by the optional extra
		/// filter; a null filter returns every location family.
		/// </summary>
		public static IEnumerable<FamilyInstance> GetFamilyInstances(Document document, ElementFilter filter = null)
		{
			FilteredElementCollector collector = new FilteredElementCollector(document).WherePasses(LocationFamilyFilter);
			if (filter != null)
			{
				collector = collector.WherePasses(filter);
			}
			return collector.Cast<FamilyInstance>();
		}

		public void UpdateCenterFromSolids(View view)
		{
			// Sorts the visible solids by volume, largest first, and keeps the first, so small
			// secondary solids of the family are ignored.
			LocationSolid = SequenceIterators.FirstItem(SequenceIterators.SortByDescending(RevitExtensions2.GetVisibleGeometry(Instance, view, ResourceData.ReadInt32(8852) != 0).GeometryElement.OfType<Solid>(), solid => solid.Volume));
			BoundingBoxXYZ boundingBox = LocationSolid.GetBoundingBox();
			// The box Max lies in the box's local frame, so it is transformed before its Z is
			// taken.
			TopZ = boundingBox.Transform.OfPoint(boundingBox.Max).Z;
		}

		/// <summary>
		/// The category set starts from the configured selection filter. When the instance has
		/// stored filter data that is non-empty, the set is narrowed to the categories common to
		/// both and the stored filter's IsMet becomes the element predicate.
		/// </summary>
		public void ApplySelectionFilter()
		{
			SharedHolder21.Call(HolderLichen.Invoke(), Instance.Document).CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(8856), out SelectionFilter selectionFilter);
			HashSet<BuiltInCategory> categories = EnumerableExtensions.ToHashSet(selectionFilter.GetCategories());
			LocationFilter = element => ResourceData.ReadInt32(99812) != 0;
			// When no stored data exists, or it loads as null or empty, only the configured
			// categories apply and LocationFilter keeps the resource-driven constant lambda set
			// above.
			if (StorageHelpers.TryGetElementValue<string>(Instance, GetSchema(), SelectionFilterDataKey, out string data))
			{
				SelectionFilter filter = SelectionFilter.Load(data);
				if (filter != null && !ExtensionSelectionFilter.IsEmptyFilter(filter))
				{
					categories = EnumerableExtensions.ToHashSet(categories.Intersect(filter.GetCategories()));
					LocationFilter = filter.IsMet;
				}
			}
			ElementCategoriesFilter = RevitExtensions2.CreateCategoryFilter(categories);
		}

		/// <summary>
		/// A null exclusion set is treated as empty. Ordinary elements are assigned before
		/// fabrication parts, and both read LocationSolid.
		/// </summary>
		public void AssignLocations(View view, HashSet<ElementId> ids)
		{
			if (ids == null)
			{
				ids = new HashSet<ElementId>();
			}
			AssignElements(view, ids);
			AssignFabricationParts(view);
		}

		private void AssignElements(View view, HashSet<ElementId> ids)
		{
			FilteredElementCollector collector = new FilteredElementCollector(Instance.Document);
			// Excluding is only called with a non-empty set; the ids given are never considered.
			if (ids.Any())
			{
				collector = collector.Excluding(ids);
			}
			collector = collector.WherePasses(new ElementClassFilter(typeof(FabricationPart), ResourceData.ReadInt32(8860) != 0));
			if (ElementCategoriesFilter != null)
			{
				collector = collector.WherePasses(ElementCategoriesFilter);
			}
			// Takes elements that intersect the instance, keeps or drops location families
			// according to a resource flag, and maps subcomponents to their top-level family. It
			// removes duplicate ids, applies LocationFilter, then expands each element into its
			// nested elements.
			IEnumerable<Element> elements = SequenceIterators.DistinctBy(collector.WherePasses(new ElementIntersectsElementFilter(Instance))
				.Where(e => (IsLocationFamily(e) ? 1 : 0) == ResourceData.ReadInt32(99816))
				.Select(e => !RevitExtensions2.IsSubComponent(e) ? e : RevitExtensions2.GetLastRelatedFamily(e as FamilyInstance)), e => e.Id)
				.Where(LocationFilter)
				.SelectMany(e => RevitExtensions2.GetNestedElements(e, ResourceData.ReadInt32(99820) != 0, ResourceData.ReadInt32(99824) != 0));
			foreach (Element element in elements)
			{
				// The score is an intersected volume for solid elements or a curve-inside fraction
				// for curve-only ones; below the resource threshold the element is not claimed.
				double volumeRatio = ComputeVolumeRatio(element);
				if (!(volumeRatio < ResourceData.ReadDouble(8864)))
				{
					// The first location to score an element claims it with its own score; later
					// locations compare against the stored entry.
					ElementLocation assignment = EnumerableExtensions.GetOrAdd(ElementLocationAssignments, element.Id, id => new ElementLocation
					{
						Element = element,
						Location = this,
						IntersectVolume = volumeRatio
					});
					// When the scores count as equal, the location where the element fills the
					// larger share of the location's volume wins. For example, a stored 0.5 in a
					// location of volume 100 (0.005) loses to 0.5 in a location of volume 50
					// (0.01). Otherwise the higher score wins.
					if (Math.Abs(assignment.IntersectVolume - volumeRatio) < ResourceData.ReadDouble(8872))
					{
						if (!(assignment.IntersectVolume / assignment.LocationVolume >= volumeRatio / LocationSolid.Volume))
						{
							Commit();
						}
					}
					else if (assignment.IntersectVolume < volumeRatio)
					{
						Commit();
					}

					// Moves the shared entry to this location together with the new score.
					void Commit()
					{
						assignment.Location = this;
						assignment.IntersectVolume = volumeRatio;
					}
				}
			}

			// Solids are used when their total volume is above a resource threshold. Otherwise the
			// element's curves are measured, and an element with neither gets a resource default.
			double ComputeVolumeRatio(Element element)
			{
				ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(element, view, ResourceData.ReadInt32(99848) != 0);
				(Solid solid, double volume)[] solids = geometry.GeometryElement.OfType<Solid>().Select(delegate(Solid solid)
				{
					double volume;
					// Some solids throw on Volume. Their bounding box volume is used instead, for
					// example a 2 × 3 × 4 box gives 24.
					try
					{
						volume = solid.Volume;
					}
					catch (Autodesk.Revit.Exceptions.InvalidOperationException)
					{
						BoundingBoxXYZ box = solid.GetBoundingBox();
						volume = (box.Max.X - box.Min.X) * (box.Max.Y - box.Min.Y) * (box.Max.Z - box.Min.Z);
					}
					return (solid, volume);
				}).Where(s => s.volume > ResourceData.ReadDouble(99828)).ToArray();
				// Sums the volume of the boolean result between LocationSolid and each solid,
				// using the operation type from resource data; solids whose operation throws are
				// skipped.
				double intersectVolume = ResourceData.ReadDouble(99852);
				foreach (Solid solid in solids.Select(s => s.solid))
				{
					try
					{
						Solid intersection = BooleanOperationsUtils.ExecuteBooleanOperation(LocationSolid, solid, (BooleanOperationsType)ResourceData.ReadInt32(99860));
						intersectVolume += intersection != null ? intersection.Volume : ResourceData.ReadDouble(99864);
					}
					catch
					{
					}
				}
				if (solids.Sum(s => s.volume) > ResourceData.ReadDouble(99872))
				{
					return intersectVolume;
				}
				// Fallback for line-like elements that have too little solid volume.
				Curve[] curves = geometry.GeometryElement.OfType<Curve>().ToArray();
				if (EnumerableExtensions.None(curves))
				{
					return ResourceData.ReadDouble(99880);
				}
				double ratio = ResourceData.ReadDouble(99888);
				foreach (Curve curve in curves.Where(c => c.IsBound))
				{
					SolidCurveIntersection intersection = LocationSolid.IntersectWithCurve(curve, IntersectInside);
					if (intersection.SegmentCount != 0)
					{
						for (int i = 0; i < intersection.SegmentCount; i++)
						{
							CurveExtents extents = intersection.GetCurveSegmentExtents(i);
							// Each bound curve adds the fraction of its length that lies inside; a
							// segment from parameter 2 to 6 on a curve of length 10 adds 0.4.
							ratio += Math.Abs(extents.EndParameter - extents.StartParameter) / curve.Length;
						}
					}
				}
				// Divides by the count of all curves, unbound ones included, which add nothing.
				return ratio / curves.Length;
			}
		}

		/// <summary>
		/// Parts are claimed by the share of their points inside LocationSolid. Below the resource
		/// share, the choice rests on distance sums along the part's lines, and an entry is only
		/// replaced under the rules in ResetLocation and SetLocation.
		/// </summary>
		private void AssignFabricationParts(View view)
		{
			double locationVolume = LocationSolid.Volume;
			FilteredElementCollector collector = new FilteredElementCollector(Instance.Document).OfClass(typeof(FabricationPart));
			if (ElementCategoriesFilter != null)
			{
				collector = collector.WherePasses(ElementCategoriesFilter);
			}
			// Parts with no points are skipped, so insidePoints.Count / points.Length never
			// divides by zero.
			foreach ((FabricationPart part, XYZ[] points, Line[] lines) entry in collector.OfType<FabricationPart>().Select(delegate(FabricationPart part)
			{
				(XYZ[] points, Line[] lines) = GetFabricationGeometry(part);
				return (part, points, lines);
			}).Where(t => t.points.Any()))
			{
				PartLocation partLocation = null;
				List<XYZ> insidePoints = new List<XYZ>();
				XYZ[] points = entry.points;
				for (int i = 0; i < points.Length; i++)
				{
					XYZ point = points[i];
					// A point on the solid's top face would send an upward ray straight out, so
					// rays from there point down; every other point casts upward.
					XYZ direction = NumericExtensions.IsAlmostEqual(point.Z, TopZ, null) ? -XYZ.BasisZ : XYZ.BasisZ;
					Line ray = Line.CreateBound(point, point + direction * ResourceData.ReadDouble(8884));
					// The point counts as inside when the ray's inside-segment count exceeds the
					// resource threshold.
					if (LocationSolid.IntersectWithCurve(ray, IntersectInside).SegmentCount > ResourceData.ReadInt32(8892))
					{
						insidePoints.Add(point);
					}
				}
				if (!EnumerableExtensions.None(insidePoints))
				{
					// The cast holds because ids of FabricationPart elements are only ever added
					// here, where a PartLocation is created.
					partLocation = (PartLocation)EnumerableExtensions.GetOrAdd(ElementLocationAssignments, entry.part.Id, id => new PartLocation
					{
						Element = entry.part,
						Location = this,
						PointCountInLocation = insidePoints.Count
					});
					// With most points inside, the decision rests on point count and location size
					// alone; below the share, the distance measure below is used.
					if ((double)insidePoints.Count / (double)entry.points.Length > ResourceData.ReadDouble(8900))
					{
						ResetLocation();
					}
					else
					{
						double distance = ResourceData.ReadDouble(8908);
						Line[] lines = entry.lines;
						for (int i = 0; i < lines.Length; i++)
						{
							Line line = lines[i];
							SolidCurveIntersection intersection = LocationSolid.IntersectWithCurve(line, IntersectInside);
							if (intersection.SegmentCount != 0)
							{
								// Only the one segment at the resource index is examined per line.
								CurveExtents extents = intersection.GetCurveSegmentExtents(ResourceData.ReadInt32(8920));
								bool startsAtOrigin = extents.StartParameter < Tolerance;
								double parameter = startsAtOrigin ? extents.EndParameter : extents.StartParameter;
								XYZ cutPoint = line.Origin + line.Direction * parameter;
								// When the inside segment touches either end of the line, the part
								// crosses the boundary there, and the distances from all inside
								// points to the crossing point are added. A segment strictly
								// inside, for example from 3 to 7 on a length-10 line, adds its
								// length, 4.
								if (startsAtOrigin || extents.EndParameter + Tolerance >= line.Length)
								{
									distance += insidePoints.Sum(p => p.DistanceTo(cutPoint));
								}
								else
								{
									distance += extents.EndParameter - extents.StartParameter;
								}
							}
						}
						// A near-zero distance carries no information, so the point-count rule
						// decides instead.
						if (distance < Tolerance)
						{
							ResetLocation();
						}
						else if (partLocation.SumOfDistanceFromCutPointsWithTheLocationToIntrinsicPointsOfThePart < distance)
						{
							SetLocation(distance);
						}
					}
				}

				// Takes over only with more inside points, or with as many points inside a smaller
				// location.
				void ResetLocation()
				{
					if (insidePoints.Count > partLocation.PointCountInLocation || (insidePoints.Count == partLocation.PointCountInLocation && locationVolume < partLocation.LocationVolume))
					{
						SetLocation(null);
					}
				}

				// A null value keeps the stored distance sum and updates only the owner and the
				// point count.
				void SetLocation(double? value)
				{
					partLocation.Location = this;
					partLocation.PointCountInLocation = insidePoints.Count;
					if (value.HasValue)
					{
						partLocation.SumOfDistanceFromCutPointsWithTheLocationToIntrinsicPointsOfThePart = value.Value;
					}
				}
			}

			(XYZ[] points, Line[] lines) GetFabricationGeometry(FabricationPart part)
			{
				// Cached results are already in world coordinates and are shared across all
				// locations and views until the caches are reset.
				if (FabricationPartGeometry.TryGetValue(part.Id, out (XYZ[], Line[]) cached))
				{
					return cached;
				}
				ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(part, view, ResourceData.ReadInt32(99904) != 0);
				Line[] partLines = geometry.GeometryElement.OfType<Line>().ToArray();
				List<Line> transformedLines = new List<Line>();
				for (int i = 0; i < partLines.Length; i++)
				{
					Line line = partLines[i];
					// Lines at or below the document's short-curve tolerance are dropped from the
					// transformed set, since Line.CreateBound rejects curves that short.
					if (line.Length > Instance.Document.Application.ShortCurveTolerance)
					{
						XYZ origin = geometry.TransformPoint(line.Origin);
						XYZ direction = geometry.TransformVector(line.Direction);
						transformedLines.Add(Line.CreateBound(origin, OffsetPoint(origin, direction, line.Length)));
					}
				}
				// End points of every line are added when no existing point is almost equal. This
				// comparison happens in geometry-local coordinates, before the whole set is
				// transformed.
				List<XYZ> partPoints = geometry.GetPoints().Select(p => p.Coord).ToList();
				SequenceIterators.ForEach(partLines, delegate(Line line)
				{
					XYZ endPoint = OffsetPoint(line.Origin, line.Direction, line.Length);
					if (EnumerableExtensions.None(partPoints, p => endPoint.IsAlmostEqualTo(p)))
					{
						partPoints.Add(endPoint);
					}
				});
				XYZ[] transformedPoints = partPoints.Select(geometry.Transform.OfPoint).ToArray();
				(XYZ[], Line[]) result = (transformedPoints, transformedLines.ToArray());
				FabricationPartGeometry[part.Id] = result;
				return result;
			}
		}

		/// <summary>
		/// Writes the comments parameter, with the create flag and scope from resource data.
		/// </summary>
		internal static void SetComments(Element element, string comments)
		{
			RevitExtensions2.SetParameterValue(element, StringResource.ReadString(51492), comments, ResourceData.ReadInt32(8928) != 0, (ParameterScope)ResourceData.ReadInt32(8932));
		}

		internal static void SetComments(Element source, Element target)
		{
			SetComments(target, RevitExtensions2.GetParameterValueOrDefault<string>(source, StringResource.ReadString(51492), null, (ParameterScope)ResourceData.ReadInt32(8936)));
		}

		/// <summary>
		/// Treats a null id list as empty. It first takes a snapshot of the table filtered by id
		/// membership against a resource flag, then groups nested family parts under one majority
		/// location. Finally it writes comments and clears the shared caches.
		/// </summary>
		internal static void UpdateAssignments(IEnumerable<ElementId> elementIds)
		{
			if (elementIds == null)
			{
				elementIds = Array.Empty<ElementId>();
			}
			Dictionary<ElementId, ElementLocation> assignments = ElementLocationAssignments.Where(pair => (elementIds.Contains(pair.Key) ? 1 : 0) == ResourceData.ReadInt32(99916)).ToDictionary(pair => pair.Key, pair => pair.Value);
			// Each distinct winning location writes its own Comments value back to its instance
			// once.
			SequenceIterators.ForEach(SequenceIterators.DistinctBy(assignments.Values, assignment => assignment.Location.Instance.Id), assignment => RevitExtensions2.SetParameterValue(assignment.Location.Instance, StringResource.ReadString(51492), assignment.Location.Comments, ResourceData.ReadInt32(99836) != 0, (ParameterScope)ResourceData.ReadInt32(99840)));
			// Collects the distinct top-level families of assigned family instances, so nested
			// members can be made consistent.
			FamilyInstance[] familyInstances = SequenceIterators.DistinctBy(EnumerableExtensions.WhereNotNull(assignments.Values.Select(assignment => assignment.Element).OfType<FamilyInstance>().Select(fi => RevitExtensions2.GetLastRelatedFamily(fi))), fi => fi.Id).ToArray();
			for (int i = 0; i < familyInstances.Length; i++)
			{
				FamilyInstance familyInstance = familyInstances[i];
				ElementId[] relatedIds = RevitExtensions2.ToElementIds(RevitExtensions2.GetNestedElements(familyInstance, ResourceData.ReadInt32(8944) != 0, ResourceData.ReadInt32(8948) != 0)).ToArray();
				// The location holding the most nested members of this family wins. Members and
				// the family itself that were never assigned get new entries pointing at it.
				FamilyLocation location = EnumerableExtensions.MostFrequent(relatedIds.Where(assignments.ContainsKey).Select(id => assignments[id].Location), l => l.Instance.Id);
				foreach (ElementId id in EnumerableExtensions.AppendItem(relatedIds, familyInstance.Id))
				{
					if (!assignments.TryGetValue(id, out ElementLocation assignment))
					{
						assignment = new ElementLocation
						{
							Element = location.Instance.Document.GetElement(id)
						};
						assignments.Add(id, assignment);
					}
					assignments[id].Location = location;
				}
			}
			// Runs over the snapshot, which now includes the family-level additions, and copies
			// each winning location's comments onto its element.
			SequenceIterators.ForEach(assignments.Values, assignment => SetComments(assignment.Element, assignment.Location.Comments));
			ResetStaticCaches();
		}

		/// <summary>
		/// Reads the comments parameter, with an empty default so Split never sees null, and splits
		/// on NameSeparator. For example, "Level 1 - Zone A" gives "Level 1" and "Zone A", with
		/// empty entries handled by the resource-read options.
		/// </summary>
		public static string[] SplitNameParts(Element element)
		{
			string comments = RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(51492), "", (ParameterScope)ResourceData.ReadInt32(8956));
			string[] separators = new string[1];
			separators[0] = NameSeparator;
			return comments.Split(separators, (StringSplitOptions)ResourceData.ReadInt32(8968));
		}

		internal static void ClearLocationData(Element element)
		{
			SetComments(element, string.Empty);
		}

		/// <summary>
		/// Uses tessellated solid edges of the instance in a 3D view to get the extreme coordinates
		/// in the geometry's own frame, and keeps the transform alongside. With no edge points, Max
		/// throws.
		/// </summary>
		private TransformedBox GetElementBox()
		{
			ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry(Instance, RevitExtensions2.FindView3D(Instance.Document, null, ResourceData.ReadInt32(8972) != 0), ResourceData.ReadInt32(8976) != 0);
			XYZ[] points = geometry.GeometryElement.OfType<Solid>()
				.SelectMany(solid => solid.Edges.Cast<Edge>())
				.Select(edge => edge.AsCurve())
				.SelectMany(curve => curve.Tessellate())
				.ToArray();
			double maxX = points.Max(p => p.X);
			double maxY = points.Max(p => p.Y);
			double maxZ = points.Max(p => p.Z);
			double minX = points.Min(p => p.X);
			double minY = points.Min(p => p.Y);
			double minZ = points.Min(p => p.Z);
			return new TransformedBox(geometry.Transform, new XYZ(maxX, maxY, maxZ), new XYZ(minX, minY, minZ));
		}

		public Element FindNearestLocation()
		{
			return ViewportPlacement.FindElementBounds(Instance.Document, GetElementBox());
		}

		/// <summary>
		/// A FamilyLocation also equals the bare FamilyInstance it wraps, and the hash matches the
		/// instance's so that lookups stay consistent.
		/// </summary>
		public override bool Equals(object obj)
		{
			FamilyLocation other = obj as FamilyLocation;
			if (other != null)
			{
				return Instance.Equals(other.Instance);
			}
			return Instance.Equals(obj);
		}

		public override int GetHashCode()
		{
			return Instance.GetHashCode();
		}

		/// <summary>
		/// Returns cached assignments when this location already owns any. Otherwise it rebuilds
		/// its solid and filters and runs assignment against the shared table. Elements in ids are
		/// excluded from ordinary element matching only.
		/// </summary>
		public Element[] GetLocatedElements(View view, bool applySelectionFilter, HashSet<ElementId> ids = null)
		{
			if (ids == null)
			{
				ids = new HashSet<ElementId>();
			}
			Element[] assignedElements = GetAssignedElements();
			if (assignedElements.Any())
			{
				return assignedElements;
			}
			UpdateCenterFromSolids(view);
			// Resets state left by an earlier ApplySelectionFilter before an optional reapply.
			LocationFilter = element => ResourceData.ReadInt32(99844) != 0;
			ElementCategoriesFilter = ElementFilterHolder2.Filter;
			if (applySelectionFilter)
			{
				ApplySelectionFilter();
			}
			AssignLocations(view, ids);
			return GetAssignedElements();
		}

		internal static XYZ OffsetPoint(XYZ point, XYZ direction, double distance)
		{
			return point + direction * distance;
		}

		/// <summary>
		/// Returns elements whose current winner has the same instance id, so entries taken over by
		/// another location are not returned.
		/// </summary>
		private Element[] GetAssignedElements()
		{
			return ElementLocationAssignments.Values.Where(IsAssignedToThis).Select(assignment => assignment.Element).ToArray();
		}

		private bool IsAssignedToThis(ElementLocation assignment)
		{
			return assignment.Location.Instance.Id == Instance.Id;
		}

		/// <summary>
		/// One row of the shared assignment table; Location and IntersectVolume change as locations
		/// compete.
		/// </summary>
		private class ElementLocation
		{
			public Element Element { get; init; }

			public FamilyLocation Location { get; set; }

			/// <summary>
			/// Reads the current owner's LocationSolid, so that owner's solid must still be set.
			/// </summary>
			public double LocationVolume => Location.LocationSolid.Volume;

			public double IntersectVolume { get; set; }
		}

		/// <summary>
		/// Fabrication-part row that keeps the point count and distance sum used by the part
		/// comparison rules.
		/// </summary>
		private sealed class PartLocation : ElementLocation
		{
			public int PointCountInLocation { get; set; }

			public double SumOfDistanceFromCutPointsWithTheLocationToIntrinsicPointsOfThePart { get; set; }
		}

		/// <summary>
		/// Same parameter names that the properties above use as literals.
		/// </summary>
		public readonly struct ParameterNames
		{
			public const string AreaCalcParameter = "eV_LBS_AreaCalc";

			public const string NameParameter = "eV_LBS_Name";

			public const string TypeParameter = "eV_LBS_Type";

			public const string LayoutParameter = "eV_LBS_Layout";

			public const string StatusParameter = "eV_LBS_Status";

			public const string ScopeBoxParameter = "eV_LBS_ScopeBox";
		}
	}
}
