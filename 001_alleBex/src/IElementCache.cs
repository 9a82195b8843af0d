/*
 * Exposes a Revit element together with its ParametricElement, both read-only.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// Covariant in TElement, so IElementCache&lt;Wall&gt; can be used as
    /// IElementCache&lt;Element&gt;.
    /// </summary>
    internal interface IElementCache<out TElement> where TElement : Element
    {
        ParametricElement ParameterCache { get; }

        TElement Element { get; }
    }
}
