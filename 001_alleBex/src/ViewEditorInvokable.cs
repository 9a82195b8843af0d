using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Placement of plan views: creates cropped plan views.
    /// </summary>
    internal sealed class PlanSpec : ViewportPlacement
    {
        public PlanSpec()
        {
        }

        /// <summary>
        /// Applies the sheet settings and picks a plan view family type when none is set yet.
        /// </summary>
        /// <param name="record">Placement settings</param>
        /// <param name="document">Current Revit Document</param>
        internal override void ApplySheetSettings(AnnotationRecord record, Autodesk.Revit.DB.Document document)
        {
            // The base settings are applied first so the check below sees any family type they
            // set; an existing type is never replaced.
            base.ApplySheetSettings(record, document);
            if (OwnerTracker.Invoke(this) == null)
            {
                // Without a family type the view cannot be created in CreatePlan, so a default of
                // the element type group is chosen here.
                SharedHolder18.Invoke(this, ViewFamilyTypeCaster.Cast(Holder0532.Call(document, Stack2.Call(document, (Autodesk.Revit.DB.ElementTypeGroup)ResourceData.ReadInt32(8348)))));
            }
        }

        /// <summary>
        /// Create ViewPlan
        /// </summary>
        /// <param name="document">Current Revit Document</param>
        /// <param name="boundingBox">BoundingBoxXYZ of view</param>
        /// <param name="levelId">ElementId of the level of the new ViewPlan</param>
        /// <param name="origin">Location of new ViewPlan</param>
        /// <param name="referenceElement">The element whose orientation is used for the title line</param>
        /// <param name="alignToElement">True to orient the view to the reference element</param>
        /// <returns>ViewPlan</returns>
        public Autodesk.Revit.DB.ViewPlan CreatePlan(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.BoundingBoxXYZ boundingBox, Autodesk.Revit.DB.ElementId levelId, Autodesk.Revit.DB.XYZ origin, Autodesk.Revit.DB.Element referenceElement = null, bool alignToElement = false)
        {
            // This initial value is returned unchanged if the transaction body does not run to the
            // view creation.
            Autodesk.Revit.DB.ViewPlan viewPlan = ViewPlanHolder.Plan;
            // Creation, cropping and rotation happen in one transaction, so the view and its crop
            // box are committed together.
            RevitExtensions2.Transact(document, StringResource.ReadString(46982), () =>
            {
                StaticHolder91.Invoke().LogInfo(MessageFormatter.Invoke(StringResource.ReadString(2839), StringResource.ReadString(375632), levelId));
                viewPlan = SelfHolder0113.Invoke(document, SingletonHolder1314.Call(OwnerTracker.Invoke(this)), levelId);
                // The crop box corners are the given box corners offset by the origin, so the box
                // is expressed relative to the new view's location.
                BoundingBoxXYZ cropBox = Holder486.Invoke();
                DefaultHolder06.Call(cropBox, InstanceHolder1104.Invoke(Pylon2.Call(boundingBox), origin));
                SharedHolder1010.Call(cropBox, SingletonHolder0319.Invoke(Holder0132.Call(boundingBox), origin));
                SingletonHolder0179.Call(viewPlan, cropBox);
                Slot121.Call(viewPlan, ResourceData.ReadInt32(99680) != 0);
                ViewPropertySetter.Call(viewPlan, ResourceData.ReadInt32(99684) != 0);
                // Rotation needs a reference element; with no center line midpoint the view keeps
                // its default orientation.
                if (alignToElement)
                {
                    XYZ midpoint = RevitExtensions2.GetCenterLineMidpoint(referenceElement, AnnotationBuilderBase.GetDefault3DView(document));
                    if (midpoint != null)
                    {
                        double angle = InstanceHolder494.Call(ServiceHolder56.Invoke(), midpoint, SingletonHolder0423.Invoke());
                        // Angles above the threshold are reduced by a fixed amount so the title
                        // line is not drawn upside down.
                        if (angle > RevitExtensions2.ConvertUnitsBackward(ResourceData.ReadDouble(99688)))
                        {
                            angle -= ResourceData.ReadDouble(99696);
                        }
                        ViewportPlacement.PlaceTitleLine(viewPlan, angle, LineSlot.CachedLine);
                    }
                }
            });
            return viewPlan;
        }
    }
    /// <summary>
    /// Box given by its corners in a local coordinate system.
    /// </summary>
    internal sealed class TransformedBox
    {
        private readonly Autodesk.Revit.DB.XYZ maxPoint;
        private readonly Autodesk.Revit.DB.XYZ minPoint;
        private readonly Autodesk.Revit.DB.Transform transform;
        /// <summary>
        /// Box ctor
        /// </summary>
        /// <param name="transform">Transform of the box; identity is used when null.</param>
        /// <param name="max">Max XYZ.</param>
        /// <param name="min">Min XYZ.</param>
        public TransformedBox(Autodesk.Revit.DB.Transform transform, Autodesk.Revit.DB.XYZ max, Autodesk.Revit.DB.XYZ min)
        {
            // A null transform falls back to a new transform, so Transform never returns null.
            Transform e = transform;
            if (transform == null)
            {
                e = InstanceHolder07913.Invoke(HolderWhiskeyTwo.Invoke());
            }
            this.transform = e;
            maxPoint = max;
            minPoint = min;
        }
        /// <summary>
        /// Rectangle Max XYZ.
        /// </summary>
        public Autodesk.Revit.DB.XYZ Max
        {
            get
            {
                return maxPoint;
            }
        }
        /// <summary>
        /// Rectangle Min XYZ.
        /// </summary>
        public Autodesk.Revit.DB.XYZ Min
        {
            get
            {
                return minPoint;
            }
        }
        /// <summary>
        /// Rectangle Center XYZ.
        /// </summary>
        public Autodesk.Revit.DB.XYZ Center
        {
            get
            {
                // The center is the sum of the two corners scaled by a constant factor, in the
                // box's own coordinates.
                return SlotHolder1092.Invoke(SingletonHolder0319.Invoke(InstanceHolder512.Invoke(this), InstanceHolder11912.Invoke(this)), ResourceData.ReadDouble(8352));
            }
        }
        /// <summary>
        /// Transform of the box.
        /// </summary>
        public Autodesk.Revit.DB.Transform Transform
        {
            get
            {
                return transform;
            }
        }
        /// <summary>
        /// Answers true if the given box lies within this box.
        /// </summary>
        /// <param name="other">The box to test.</param>
        /// <returns>
        /// True if both corners of the given box lie within this box, otherwise false.
        /// </returns>
        public bool Contains(TransformedBox other)
        {
            // Both corners of the other box are mapped to model space through its own transform,
            // then into this box's local space through the inverse of this transform, so boxes
            // with different transforms compare in one frame.
            Autodesk.Revit.DB.XYZ b = SingletonHolder1136.Call(MasterDetailLinker.Call(other), InstanceHolder512.Call(other));
            Autodesk.Revit.DB.XYZ e = SingletonHolder1136.Call(MasterDetailLinker.Call(other), InstanceHolder11912.Call(other));
            Autodesk.Revit.DB.XYZ x = SingletonHolder1136.Call(SingletonHolder058.Call(MasterDetailLinker.Invoke(this)), b);
            Autodesk.Revit.DB.XYZ p = SingletonHolder1136.Call(SingletonHolder058.Call(MasterDetailLinker.Invoke(this)), e);
            // Only the two corners are tested; this is enough when both boxes are axis aligned in
            // this box's frame.
            if (ContainsPoint(x))
            {
                return ContainsPoint(p);
            }
            return ResourceData.ReadInt32(8360) != 0;
        }
        private bool ContainsPoint(Autodesk.Revit.DB.XYZ point)
        {
            // A point is inside when Min is at or below it and it is at or below Max on every
            // axis.
            if (IsBetween(point, InstanceHolder512.Invoke(this)))
            {
                return IsBetween(InstanceHolder11912.Invoke(this), point);
            }
            return ResourceData.ReadInt32(8364) != 0;
        }
        /// <summary>
        /// True when each coordinate of lower is at most the matching coordinate of upper, allowing
        /// the tolerance.
        /// </summary>
        internal static bool IsBetween(Autodesk.Revit.DB.XYZ lower, Autodesk.Revit.DB.XYZ upper)
        {
            if (IsLessOrEqualWithinTolerance(CoordinateX.Call(lower), CoordinateX.Call(upper)))
            {
                if (IsLessOrEqualWithinTolerance(InstanceHolder10414.Call(lower), InstanceHolder10414.Call(upper)))
                {
                    return IsLessOrEqualWithinTolerance(Catalog2.Call(lower), Catalog2.Call(upper));
                }
            }
            return ResourceData.ReadInt32(8368) != 0;
        }

        internal static bool IsLessOrEqualWithinTolerance(double value, double limit)
        {
            // The tolerance lets values slightly above the limit still count, so points on a face
            // are not rejected by rounding.
            return (!(value <= limit + ResourceData.ReadDouble(8372)) ? 1 : 0) == ResourceData.ReadInt32(8380);
        }
    }
}
