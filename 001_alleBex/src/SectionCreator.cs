/*
 * Builds section or detail views from a driving annotation. ApplySheetSettings reads and
 * normalises a direction parameter into Direction and, when no ViewType is set, picks a default
 * view family type. CreateSection then reads that Direction to orient a box around the given
 * bounding box and creates the view inside a transaction. Settings should be applied before
 * CreateSection, and ViewType must be non-null by then because the creation callback dereferences
 * it.
 */
using System;
using System.Linq;

using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex
{
    class SectionCreator : ViewportPlacement
    {
        /// <summary>
        /// Starts as Front, the enum's zero value, until a recognised parameter value sets it.
        /// </summary>
        private SectionDirection direction;

        protected virtual string ParameterName
        {
            get
            {
                return StringResource.ReadString(46804);
            }
        }

        internal SectionDirection Direction
        {
            get
            {
                return direction;
            }
            private set
            {
                direction = value;
            }
        }

        internal string DirectionLabel
        {
            get
            {
                switch (Direction)
                {
                    case SectionDirection.Back:
                        return FrontNameProvider.GetName();
                    case SectionDirection.Front:
                        return SingletonHolder0564.GetName();
                    case SectionDirection.Right:
                        return BackNameProvider.GetName();
                    case SectionDirection.Left:
                        return SharedHolder77.GetName();
                    default:
                        return "";
                }
            }
        }

        internal override void ApplySheetSettings(AnnotationRecord record, Document sourceDocument)
        {
            base.ApplySheetSettings(record, sourceDocument);
            string directionValue = RevitExtensions2.GetParameterValueOrDefault<string>(record.DrivingAnnotation, ParameterName, null, (ParameterScope)ResourceData.ReadInt32(8296));
            // A missing parameter falls back to StringHolder.Text; otherwise trimming and
            // invariant upper-casing make the comparisons below ignore surrounding whitespace and
            // letter case.
            string text = directionValue == null ? StringHolder.Text : directionValue.Trim().ToUpperInvariant();
            SectionDirection parsedDirection;
            // Each branch compares the text against one stored string, or against either of two
            // stored spellings, and casts a stored integer to the direction.
            if (text == StringResource.ReadString(46839))
            {
                parsedDirection = (SectionDirection)ResourceData.ReadInt32(8300);
            }
            else if (text == StringResource.ReadString(46850) || text == StringResource.ReadString(46855))
            {
                parsedDirection = (SectionDirection)ResourceData.ReadInt32(8304);
            }
            else if (text == StringResource.ReadString(46866))
            {
                parsedDirection = (SectionDirection)ResourceData.ReadInt32(8308);
            }
            else if (text == StringResource.ReadString(46875) || text == StringResource.ReadString(46884))
            {
                parsedDirection = (SectionDirection)ResourceData.ReadInt32(8312);
            }
            else
            {
                // Unrecognised text keeps the current Direction, so an earlier value survives.
                parsedDirection = Direction;
            }
            Direction = parsedDirection;
            // This second parameter only steers which default type group is chosen below.
            string text2 = RevitExtensions2.GetParameterValueOrDefault<string>(record.DrivingAnnotation, StringResource.ReadString(46542), null, (ParameterScope)ResourceData.ReadInt32(8316));
            // Runs only when no type is assigned yet, so an existing ViewType is not replaced.
            if (ViewType == null)
            {
                // An ordinal, case-sensitive prefix test on that parameter chooses between two
                // stored ElementTypeGroup values.
                ElementId elementId = sourceDocument.GetDefaultElementTypeId((ElementTypeGroup)(StringExtensions.StartsWithOrdinal(text2, StringResource.ReadString(46893)) ? ResourceData.ReadInt32(8324) : ResourceData.ReadInt32(8320)));
                ViewType = ViewFamilyTypeCaster.Cast(sourceDocument.GetElement(elementId));
            }
        }

        internal ViewSection CreateSection(Document sourceDocument, BoundingBoxXYZ box)
        {
            CreationContext context = new CreationContext();
            context.Owner = this;
            context.SourceDocument = sourceDocument;
            XYZ up = XYZ.BasisZ;
            XYZ viewDirection;
            double minX, maxX, minZ, maxZ;
            // The new frame's X axis is up × viewDirection, so each case projects the box extents
            // onto that axis and onto the view direction; negated axes swap min and max to keep
            // min ≤ max. Example: for Back with box X from 1 to 3, depth runs along -X, giving
            // minZ = -3 and maxZ = -1.
            switch (Direction)
            {
                case SectionDirection.Front:
                    viewDirection = box.Transform.BasisX;
                    minX = box.Min.Y;
                    maxX = box.Max.Y;
                    minZ = box.Min.X;
                    maxZ = box.Max.X;
                    break;
                case SectionDirection.Right:
                    viewDirection = box.Transform.BasisY;
                    minZ = box.Min.Y;
                    maxZ = box.Max.Y;
                    minX = -box.Max.X;
                    maxX = -box.Min.X;
                    break;
                case SectionDirection.Back:
                    viewDirection = box.Transform.BasisX.Negate();
                    minZ = -box.Max.X;
                    maxZ = -box.Min.X;
                    minX = -box.Max.Y;
                    maxX = -box.Min.Y;
                    break;
                case SectionDirection.Left:
                    viewDirection = box.Transform.BasisY.Negate();
                    minZ = -box.Max.Y;
                    maxZ = -box.Min.Y;
                    minX = box.Min.X;
                    maxX = box.Max.X;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            Transform transform = Transform.Identity;
            transform.BasisY = up;
            transform.BasisZ = viewDirection;
            // Y is up and Z is the view direction, so this cross product completes a right-handed
            // frame.
            transform.BasisX = up.CrossProduct(viewDirection);
            // Keeps the source box's origin so the local extents above stay relative to it.
            transform.Origin = box.Transform.Origin;
            BoundingBoxXYZ sectionBox = new BoundingBoxXYZ();
            sectionBox.Min = new XYZ(minX, box.Min.Z, minZ);
            sectionBox.Max = new XYZ(maxX, box.Max.Z, maxZ);
            sectionBox.Transform = transform;
            context.Box = sectionBox;
            context.Section = ViewSectionSlot.CachedViewSection;
            // The view is created inside the transaction by the context's callback, and the result
            // is read back from the context afterwards.
            RevitExtensions2.Transact(context.SourceDocument, StringResource.ReadString(46906), new Action(context.StoreResult));
            return context.Section;
        }

        private sealed class CreationContext
        {
            public ViewSection Section;
            public SectionCreator Owner;
            public Document SourceDocument;
            public BoundingBoxXYZ Box;

            internal void StoreResult()
            {
                // Creates a detail view when the type's family matches a stored value, otherwise a
                // regular section, both from the prepared box.
                Section = (int)Owner.ViewType.ViewFamily == ResourceData.ReadInt32(99672)
                    ? ViewSection.CreateDetail(SourceDocument, Owner.ViewType.Id, Box)
                    : ViewSection.CreateSection(SourceDocument, Owner.ViewType.Id, Box);
                // The crop box is switched on exactly when the stored integer is non-zero.
                Section.CropBoxActive = ResourceData.ReadInt32(99676) != 0;
            }
        }

        internal enum SectionDirection
        {
            Front = 0,
            Right = 1,
            Back = 2,
            Left = 3,
        }
    }
}
