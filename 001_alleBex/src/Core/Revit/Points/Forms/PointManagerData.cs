/*
 * Wraps one point, backed by either a Revit FamilyInstance or a PointRecord, as a row carrying
 * model coordinates (InternalPoint) and displayed X/Y/Z in a chosen coordinate system.
 * SetCoordinates maps InternalPoint through CoordinateSystem into rounded X/Y/Z.
 * RecalculateTransform runs the reverse path, pushing edited X/Y/Z back through InverseTransform.
 * TryUpdate rereads number, description, status, export date and layer from the instance's
 * parameters and then marks the row unchanged in ChangeTrackerGrid. Record-backed rows read their
 * values from the record only once, at construction.
 */
using alleBex.Core.Revit.UI;
using System;
using Autodesk.Revit.DB;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Core.Revit.Points.Forms
{
	internal sealed partial class PointManagerData : IStatusProvider
	{
		public PointManagerData() : this(Transform.Identity)
		{
			this.StatusInfo = new ChangeTracker(ResourceData.ReadInt32(18820) != 0, StringFuncCache.Cache)
			{
				State = (ChangeTrackerState)ResourceData.ReadInt32(18824)
			};
		}

		/// <summary>
		/// Kept in step with CoordinateSystemValue by the private constructor and by the
		/// CoordinateSystem setter, so RecalculateTransform always inverts the current system.
		/// </summary>
		private Transform InverseTransform { get; set; } = Transform.Identity;

		/// <summary>
		/// Every other constructor chains here, so both transforms exist before SetCoordinates
		/// first runs.
		/// </summary>
		private PointManagerData(Transform coordinateSystem)
		{
			this.CoordinateSystemValue = coordinateSystem;
			this.InverseTransform = coordinateSystem.Inverse;
		}

		public PointManagerData(FamilyInstance point, Transform coordinateSystem) : this(coordinateSystem)
		{
			this.Point = point;
			// A location that is not a LocationPoint falls back to the origin.
			var internalPoint = (this.Point.Location as LocationPoint)?.Point ?? new XYZ();
			this.InternalPoint = internalPoint;
			this.StatusInfo = new ChangeTracker(ResourceData.ReadInt32(18828) != 0, StringFuncCache.Cache);
			this.SetCoordinates(this.InternalPoint);
			// SetCoordinates has already filled X/Y/Z, so the RecalculateTransform inside
			// TryUpdate round-trips them back to InternalPoint unchanged apart from rounding.
			this.TryUpdate();
		}

		public PointManagerData(PointRecord source, Transform coordinateSystem) : this(coordinateSystem)
		{
			this.Description = source.Description;
			this.Layer = source.Layer;
			this.Number = source.Name;
			this.InternalPoint = source.GetPoint();
			this.StatusInfo = new ChangeTracker(ResourceData.ReadInt32(18832) != 0, StringFuncCache.Cache);
			this.SetCoordinates(this.InternalPoint);
			this.ComputedPointSource = source;

			Parameter parameterValue;
			// If the parameter is missing, Status stays null; if it converts to null, the point
			// layer name is used instead.
			if (RevitExtensions2.TryGetParameter(this.ComputedPointSource.Element, StringResource.ReadString(87745), out parameterValue, (ParameterScope)ResourceData.ReadInt32(18836)))
				this.Status = RevitExtensions2.ConvertTo<string>(parameterValue) ?? LayoutPointHelper.LookupNames.PointLayerName;
			Parameter dateParameter;
			if (RevitExtensions2.TryGetParameter(this.ComputedPointSource.Element, StringResource.ReadString(89209), out dateParameter, (ParameterScope)ResourceData.ReadInt32(18840)))
				this.ExportedDate = RevitExtensions2.ConvertTo<string>(dateParameter) ?? "";
		}

		private Transform CoordinateSystemValue { get; set; }

		public Transform CoordinateSystem
		{
			get
			{
				return this.CoordinateSystemValue;
			}
			set
			{
				// The inverse is refreshed first, then the displayed X/Y/Z are recomputed from the
				// unchanged InternalPoint, so the model position stays put while the shown values
				// change.
				this.CoordinateSystemValue = value;
				this.InverseTransform = value.Inverse;
				this.SetCoordinates(this.InternalPoint);
			}
		}

		internal XYZ InternalPoint { get; private set; }
		public PointRecord ComputedPointSource { get; }
		public string Layer { get; set; }

		public bool TryUpdate()
		{
			// Checks run in order: detached rows, then record-backed rows (marked unchanged
			// without reading parameters), then instances that are no longer valid. Each exit
			// returns a flag read from ResourceData.
			if (this.IsDetached)
				return ResourceData.ReadInt32(18732) != 0;
			if (this.ComputedPointSource != null)
			{
				ChangeTrackerGrid.MarkUnchanged(this);
				return ResourceData.ReadInt32(18736) != 0;
			}
			if (!this.Point.IsValidObject)
				return ResourceData.ReadInt32(18740) != 0;
			// Edited X/Y/Z are applied to InternalPoint before the parameter reads, which
			// overwrite Number, Description, Status, ExportedDate and Layer.
			this.RecalculateTransform();
			this.Number = RevitExtensions2.GetParameterValueOrDefault<string>(this.Point, StringResource.ReadString(89129), "", (ParameterScope)ResourceData.ReadInt32(18744));
			this.Description = RevitExtensions2.GetParameterValueOrDefault<string>(this.Point, StringResource.ReadString(89160), "", (ParameterScope)ResourceData.ReadInt32(18748));
			this.Status = RevitExtensions2.GetParameterValueOrDefault<string>(this.Point, StringResource.ReadString(87745), LayoutPointHelper.LookupNames.PointLayerName, (ParameterScope)ResourceData.ReadInt32(18752));
			this.ExportedDate = RevitExtensions2.GetParameterValueOrDefault<string>(this.Point, StringResource.ReadString(89209), "", (ParameterScope)ResourceData.ReadInt32(18756));
			Parameter layerParameter;
			// When the first layer parameter exists, its converted value is used even if that
			// value is null; otherwise a second parameter is read with an empty default.
			this.Layer = RevitExtensions2.TryGetParameter(this.Point, StringResource.ReadString(89262), out layerParameter, (ParameterScope)ResourceData.ReadInt32(18760))
				? RevitExtensions2.ConvertTo<string>(layerParameter)
				: RevitExtensions2.GetParameterValueOrDefault<string>(this.Point, StringResource.ReadString(89299), "", (ParameterScope)ResourceData.ReadInt32(18764));
			ChangeTrackerGrid.MarkUnchanged(this);
			return ResourceData.ReadInt32(18768) != 0;
		}

		public void RecalculateTransform()
		{
			// For a system that translates by (10,0,0), a shown X of 15 gives an internal X of 5,
			// and SetCoordinates then shows 15 again.
			this.InternalPoint = this.InverseTransform.OfPoint(new XYZ(this.X, this.Y, this.Z));
			this.SetCoordinates(this.InternalPoint);
		}

		private void SetCoordinates(XYZ xyz)
		{
			var xyz2 = this.CoordinateSystem.OfPoint(xyz);
			// Digit counts come from ResourceData. Because RecalculateTransform feeds rounded
			// values back, InternalPoint also ends up at the rounded position.
			this.X = Math.Round(xyz2.X, ResourceData.ReadInt32(18772));
			this.Y = Math.Round(xyz2.Y, ResourceData.ReadInt32(18776));
			this.Z = Math.Round(xyz2.Z, ResourceData.ReadInt32(18780));
		}

		public void MarkExported()
		{
			this.WasExported = ResourceData.ReadInt32(18784) != 0;
			this.Status = LayoutPointHelper.LookupNames.PointStatusName;
			var now = DateTime.Now;
			// Uses local time and a format string from StringResource.
			this.ExportedDate = now.ToString(StringResource.ReadString(97716));
		}

		public double X { get; set; }
		public double Y { get; set; }
		public double Z { get; set; }
		public string Number { get; set; }
		public string Description { get; set; }

		public string DisplayName
		{
			get
			{
				// Only linked points get the category-name prefix, and rows without an instance
				// show the prefix alone or an empty string.
				var str = this.IsLinkedPoint ? string.Concat(RevitExtensions2.Name((BuiltInCategory)ResourceData.ReadInt32(18788)), StringResource.ReadString(31793)) : "";
				var point = this.Point;
				var text2 = point == null ? string.Empty : point.Symbol.Name;
				return str + text2;
			}
		}

		public string Status { get; set; }
		public string ExportedDate { get; private set; }
		public bool WasExported { get; set; }
		public FamilyInstance Point { get; set; }

		public string TypeName
		{
			get
			{
				var point = this.Point;
				if (point == null)
					return null;
				return RevitExtensions2.GetTypeName(point);
			}
		}

		/// <summary>
		/// FamilyName, IsEmbedded and IsExportable all go through this super component of Point
		/// instead of Point itself.
		/// </summary>
		public FamilyInstance PointElement => RevitExtensions2.GetSuperComponent(this.Point);

		public string FamilyName
		{
			get
			{
				// Instance-backed rows use the super component's family name, or null when there
				// is none; record-backed rows use the source element's display name.
				if (this.ComputedPointSource == null)
				{
					var element = this.PointElement;
					if (element == null)
						return null;
					return element.Symbol.FamilyName;
				}

				return RevitExtensions2.GetDisplayName(this.ComputedPointSource.Element);
			}
		}

		public bool IsDetached
		{
			get
			{
				// With no instance, the result depends only on whether a record source exists;
				// with an instance, it is a fixed flag.
				if (this.Point == null)
					return (this.ComputedPointSource != null ? 1 : 0) == ResourceData.ReadInt32(18796);
				return ResourceData.ReadInt32(18800) != 0;
			}
		}

		public bool IsLinkedPoint { get; set; }

		public bool IsEmbedded
		{
			get
			{
				if (this.PointElement == null)
					return (this.ComputedPointSource != null ? 1 : 0) == ResourceData.ReadInt32(18804);
				return ResourceData.ReadInt32(18808) != 0;
			}
		}

		public bool IsExportable
		{
			get
			{
				// IsLinkedPoint decides the result only when the row has neither a super component
				// nor a record source.
				if (this.PointElement == null && this.ComputedPointSource == null)
					return (this.IsLinkedPoint ? 1 : 0) == ResourceData.ReadInt32(18812);
				return ResourceData.ReadInt32(18816) != 0;
			}
		}

		public ChangeTracker StatusInfo { get; set; }
	}
}
