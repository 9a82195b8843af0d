/*
 * Returns the category's graphics style for the requested style type, such as projection or cut.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder039
    {
        internal static GraphicsStyle Invoke(Category category, GraphicsStyleType styleType) => category.GetGraphicsStyle(styleType);
    }
}
