// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FamilyInstance : Instance
    {
        private FamilySymbol symbol;

        public FamilySymbol Symbol
        {
            get => symbol;
            set
            {
                symbol = value;
                TypeId = value?.Id ?? ElementId.InvalidElementId;
            }
        }

        public Element Host { get; set; }

        public Element SuperComponent { get; set; }

        public MEPModel MEPModel { get; set; }

        /// <summary>The instances nested in this one (those whose SuperComponent it is).</summary>
        public ICollection<ElementId> GetSubComponentIds() =>
            Document == null ? new List<ElementId>() : Document.Elements.OfType<FamilyInstance>().Where(f => f.SuperComponent == this).Select(f => f.Id).ToList();

        public XYZ HandOrientation { get; set; } = XYZ.BasisX;

        public XYZ FacingOrientation { get; set; } = XYZ.BasisY;

        /// <summary>A copy whose MEP side has its own connectors, joined to nothing.</summary>
        internal override Element CopyElement()
        {
            var copy = (FamilyInstance)base.CopyElement();
            copy.MEPModel = MEPModel?.CopyFor(copy);
            return copy;
        }

        public override void ChangeTypeId(ElementId typeId)
        {
            base.ChangeTypeId(typeId);
            symbol = Document?.GetElement(typeId) as FamilySymbol ?? symbol;
        }

        /// <summary>The instance's frame: its location point as origin, hand and facing as X and Y.</summary>
        public override Transform GetTransform()
        {
            Transform transform = Transform.Identity;
            transform.Origin = (Location as LocationPoint)?.Point ?? Transform.Origin;
            transform.BasisX = HandOrientation.Normalize();
            transform.BasisY = FacingOrientation.Normalize();
            transform.BasisZ = transform.BasisX.CrossProduct(transform.BasisY);
            return transform;
        }
    }
}
