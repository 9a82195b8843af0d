/*
 * Two subcategory naming choices, numbered by declaration order: Folder is 0, Concatenate 1.
 */
namespace alleBex.Core.Revit.FamilyBrowser.Forms
{
  internal enum SubcategoryNamingMode
  {
    Folder,

    Concatenate
  }
}
