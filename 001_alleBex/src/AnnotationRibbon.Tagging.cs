using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Framework;
using alleBex.Mechanical.Revit.Annotation;

namespace alleBex
{
  internal sealed partial class AnnotationRibbon
  {
    /// <summary>
    /// The user tag definitions, read from the data file when they have not been read yet.
    /// </summary>
    internal UserAnnotationSpecification[] GetUserSpecifications()
    {
      if (this.UserTags == null)
      {
        this.UserTags = LibraryDataFactory.Load<UserAnnotationSpecification[]>(AnnotationRibbon.AgfSmartTagsFile, true, false) ?? new UserAnnotationSpecification[0];
        foreach (UserAnnotationSpecification specification in this.UserTags)
          specification.ApplyDefaults();
      }
      return this.UserTags;
    }

    /// <summary>
    /// Takes the user tag definitions from the given file; a file that cannot be read leaves the
    /// definitions as they are.
    /// </summary>
    internal void UpdateSpecifications(string filePath)
    {
      UserAnnotationSpecification[] specifications = string.IsNullOrEmpty(filePath) ? null : LibraryDataFactory.Load<UserAnnotationSpecification[]>(filePath, true, true);
      if (specifications == null)
        return;
      foreach (UserAnnotationSpecification specification in specifications)
        specification.ApplyDefaults();
      this.UserTags = specifications;
    }

    /// <summary>
    /// Tags with the configured settings of the tag kind (or with the given definition) in the
    /// active view of the active document.
    /// </summary>
    internal static Result ApplyAnnotationSchemaFromTag(Autodesk.Revit.ApplicationServices.Application application, SupportedTags tagType, AnnotationSpecificationBase specification)
    {
      UIDocument uiDocument = DocumentProvider.UIDocument;
      if (application == null || uiDocument == null)
        return Result.Failed;
      AnnotationRibbon.PlaceTags(uiDocument, tagType, specification);
      return Result.Succeeded;
    }

    /// <summary>
    /// Tags the selected elements in the active view, or every element of the view when nothing
    /// is selected; elements that cannot be tagged or are tagged already are left out. All tags
    /// are placed in one transaction.
    /// </summary>
    internal static void PlaceTags(UIDocument uiDocument, SupportedTags tagType, AnnotationSpecificationBase specification)
    {
      Document document = uiDocument.Document;
      View view = document.ActiveView;
      AnnotationPlacer placer = specification == null
        ? new AnnotationPlacer(document, view, tagType, false)
        : new AnnotationPlacer(document, view, tagType, specification);
      ICollection<ElementId> selectedIds = uiDocument.Selection.GetElementIds();
      Element[] elements = selectedIds.Count > 0
        ? selectedIds.Select(document.GetElement).Where(element => element != null).ToArray()
        : new FilteredElementCollector(document, view.Id).WhereElementIsNotElementType().ToElements().ToArray();
      RevitExtensions2.Transact(document, AnnotationRibbon.Localize(view.Name), () =>
      {
        foreach (Element element in elements)
          AnnotationRibbon.TryTagElement(element, placer, null, view);
      });
    }

    /// <summary>
    /// Runs the tag of the button the user chose: the current button of the split button (or
    /// pulldown) on the product's tab that holds the tag buttons.
    /// </summary>
    internal Result RunCurrentTag()
    {
      if (this.Buttons == null)
        return Result.Failed;
      PushButton[] tagButtons = this.Buttons.Select(entry => entry.Button).Where(button => button != null).ToArray();
      UIControlledApplication application = ApplicationBase.ControlledApplication;
      SplitButton container = application == null || ApplicationBase.CurrentProductName == null
        ? null
        : application.GetRibbonPanels(ApplicationBase.CurrentProductName)
          .SelectMany(panel => panel.GetItems())
          .OfType<SplitButton>()
          .FirstOrDefault(split => split.GetItems().Any(tagButtons.Contains));
      PushButton current = container?.CurrentButton;
      ButtonEntry entry = this.Buttons.FirstOrDefault(candidate => candidate.Button != null && candidate.Button == current);
      if (entry?.ClickMethod == null)
        return Result.Failed;
      entry.ClickMethod();
      return Result.Succeeded;
    }
  }
}
