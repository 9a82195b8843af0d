/*
 * Compares Revit elements by their Id through one shared instance, so element sets treat objects
 * with the same Id as equal; hashing uses the Id converted by RevitExtensions2.ToInt.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex;

internal sealed class ElementIdComparer<TElement>: IEqualityComparer<TElement> where TElement: Element
{
    private ElementIdComparer() { }

    private static readonly ElementIdComparer<TElement> instance = new ElementIdComparer<TElement>();

    public static ElementIdComparer<TElement> Instance => instance;

    public bool Equals(TElement x, TElement y)
    {
        // When y or its Id is null, x's Id is compared with ElementIdCache.Cache instead.
        return object.Equals(x?.Id, y?.Id ?? ElementIdCache.Cache);
    }

    public int GetHashCode(TElement obj)
    {
        var id = obj?.Id;
        // A null element or Id hashes to one fixed value.
        if (id == null) return ResourceData.ReadInt32(65332);
        var idValue = RevitExtensions2.ToInt(id);
        return idValue.GetHashCode();
    }
}
