// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public string FamilyName { get; set; } = string.Empty;

        /// <summary>
        /// This stub does not check the name. Revit rejects a name that is already in use.
        /// </summary>
        public virtual ElementType Duplicate(string name)
        {
            var copy = (ElementType)CopyElement();
            copy.Name = name;
            Document.AddElement(copy);
            return copy;
        }
    }

    public class FamilySymbol : ElementType
    {
        public Family Family { get; set; }

        public bool IsActive { get; private set; }

        public void Activate() => IsActive = true;
    }

    public class Family : Element
    {
        private readonly System.Collections.Generic.List<ElementId> symbolIds = new System.Collections.Generic.List<ElementId>();

        public Category FamilyCategory { get; set; }

        public bool IsEditable { get; set; } = true;

        public System.Collections.Generic.ISet<ElementId> GetFamilySymbolIds() => new System.Collections.Generic.HashSet<ElementId>(symbolIds);

        /// <summary>Makes the symbol one of this family's types.</summary>
        public void AddSymbol(FamilySymbol symbol)
        {
            symbol.Family = this;
            symbol.FamilyName = Name;
            if (!symbolIds.Contains(symbol.Id))
            {
                symbolIds.Add(symbol.Id);
            }
        }
    }
}
