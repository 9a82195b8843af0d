using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// What a dialog of the utilities adds to its caption to name the product.
    /// </summary>
    internal static class ProductTitle
    {
        internal static string Suffix => string.Format(Resources.ProductTitleSuffixFormat, ApplicationBase.CurrentProductName);
    }
}
