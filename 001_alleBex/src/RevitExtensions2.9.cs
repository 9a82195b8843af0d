using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
    /// <summary>
    /// Categories treated as insulation
    /// </summary>
    public static HashSet<BuiltInCategory> InsulationCategories => builtInCategorySet;

    /// <summary>
    /// Show all non-type elements of the active view
    /// </summary>
    /// <param name="uiDocument"></param>
    public static void HideUnselectedInsulation(this UIDocument uiDocument)
    {
      // Collects only instances visible to the collector for the active view; element types are
      // excluded.
      ICollection<ElementId> viewElementIds = new FilteredElementCollector(uiDocument.Document, uiDocument.ActiveView.Id)
        .WhereElementIsNotElementType().ToElementIds();
      // ShowElements is called only when there is at least one id, so an empty view makes no call.
      if (viewElementIds.Any()) uiDocument.ShowElements(viewElementIds);
    }
    
    /// <summary>
    /// Convert elementId to its integer value
    /// </summary>
    /// <param name="elementId"></param>
    /// <returns></returns>
    public static int ToInt(this ElementId elementId) => elementId.IntegerValue;
    /// <summary>
    /// Create id from integer value
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public static ElementId ToElementId(int id) => new ElementId(id);

    /// <summary>
    /// Create id from built in category
    /// </summary>
    /// <param name="category"></param>
    /// <returns></returns>
    public static ElementId ToElementId(BuiltInCategory category) => new ElementId(category);

    /// <summary>
    /// Create id from built in parameter
    /// </summary>
    /// <param name="parameter"></param>
    /// <returns></returns>
    public static ElementId ToElementId(BuiltInParameter parameter) => new ElementId(parameter);

    /// <summary>
    /// Returns true if the id is set and not invalid
    /// </summary>
    /// <param name="elementId"></param>
    /// <returns></returns>
    public static bool IsValid(this ElementId elementId) => elementId != null && elementId != ElementId.InvalidElementId;
    /// <summary>
    /// Returns true if the element is set and valid
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool IsValid(this Element element) => element != null && element.Id.IsValid();
    /// <summary>
    /// Both null and the invalid sentinel count as not valid.
    /// </summary>
    public static bool IsValid(this WorksetId worksetId) => worksetId != null && worksetId != WorksetId.InvalidWorksetId;
    /// <summary>
    /// A workset is valid only when it is set and its id is valid.
    /// </summary>
    public static bool IsValid(this Workset workset) => workset != null && workset.Id.IsValid();


    /// <summary>
    /// Evaluates the checkout status of the element. Out parameter contains the owner reported by the document.
    /// Elements of documents that are not workshared return true.
    /// </summary>
    /// <param name="element"></param>
    /// <param name="message"></param>
    /// <param name="editableIfCheckedIn">Value returned when the element is owned by the current user</param>
    /// <returns></returns>
    public static bool TryGetCheckoutOwner(this Element element, out string message, bool editableIfCheckedIn = false)
    {
      // Out parameters must be assigned on every path, including the early return for
      // non-workshared documents.
      message = null;
      // Non-workshared documents have no owners, so the element is reported as free and message
      // stays null.
      if (!element.Document.IsWorkshared) return true;
      // GetCheckoutStatus fills message with the owner name the document reports, and it may be
      // empty when no one owns the element.
      CheckoutStatus status = WorksharingUtils.GetCheckoutStatus(element.Document, element.Id, out message);
      switch (status)
      {
        // A current user's checkout returns the caller's flag, so one call can either treat the
        // user's own checkout as editable or as blocked; the default false counts it as blocked.
        case CheckoutStatus.OwnedByCurrentUser:
          return editableIfCheckedIn;
        case CheckoutStatus.OwnedByOtherUser:
          return false;
        // Unowned and any other status count as editable; only ownership by another user blocks.
        default:
          return true;
      }
    }

    /// <summary>
    /// Returns true if the element belongs to a valid workset
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool IsValidElement(this Element element)
    {
      // A null element throws here; only the workset id is checked, not the element itself.
      return IsValid(element.WorksetId);
    }

    /// <summary>
    /// Returns true if the element belongs to a valid workset
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool IsUsableElement(this Element element) => element.IsValidElement();

    /// <summary>
    /// Evaluate equality of one element with a potentially null second element
    /// </summary>
    /// <param name="element"></param>
    /// <param name="second"></param>
    /// <returns></returns>
    public static bool HaveSameId(this Element element, Element second) => element?.Id == second?.Id;

    /// <summary>
    /// Return all ids of all elements in the input list
    /// </summary>
    /// <param name="elements"></param>
    /// <returns></returns>
    public static IEnumerable<ElementId> ToElementIds(this IEnumerable<Element> elements) => elements.Where(element=>element.IsValid()).Select(element => element.Id);

    /// <summary>
    /// Return all valid elements of the input ids found in the document
    /// </summary>
    /// <param name="ids"></param>
    /// <param name="document"></param>
    /// <returns></returns>
    public static IEnumerable<Element> ToElements(this IEnumerable<ElementId> ids, Document document) => ids.Where(id=>id.IsValid()).Select(document.GetElement).Where(element=>element.IsValid());

    /// <summary>
    /// return element from id and document
    /// </summary>
    /// <param name="id"></param>
    /// <param name="document"></param>
    /// <returns></returns>
    public static Element ToElement(this ElementId id, Document document) => document.GetElement(id);

    /// <summary>
    /// Delete a valid element from its document, collecting the ids removed with it
    /// </summary>
    /// <param name="element"></param>
    public static void CollectDependentIds(this Element element)
    {
      // A null element is ignored rather than throwing.
      if (element == null) return;
      // An element that was already deleted or otherwise invalidated is skipped.
      if (element.IsValidObject)
      {
        // Delete also removes elements that depend on this one, and the returned collection holds
        // every id removed.
        ICollection<ElementId> dependentIds = element.Document.Delete(element.Id);
      }
    }
    /// <summary>
    /// Extract family name from element
    /// </summary>
    /// <param name="family"></param>
    /// <returns></returns>
    public static string GetFamilyName(this Family family)
    {
      string name = null;
      // Reading the name goes through the retry helper, so a failed read leaves name null instead
      // of throwing.
      RetryHelper.TryExecute(() => name = family.Name, null, null, ResourceData.ReadInt32(66128), ResourceData.ReadInt32(66132));
      return name;
    }

    /// <summary>
    /// Extract the family name of the element's type
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static string GetDisplayName(this Element element)
    {
      // This is dynamic because the last branch reads FamilyName late-bound on element types the
      // branches above do not cover.
      dynamic name;
      // The checks run from the most specific type to the general fallback, so an element matching
      // an earlier branch never reaches the late-bound read.
      if (element is ElementType elementType)
        name = elementType.FamilyName;
      else if (element is ModelText modelText)
        name = modelText.ModelTextType.FamilyName;
      else if (element is FamilyInstance familyInstance)
        name = familyInstance.Symbol.FamilyName;
      else if (GetElementType(element) is ElementType type)
        name = type.FamilyName;
      else
        name = RetryHelper.TryExecute<dynamic>(() => ((dynamic)element).FamilyName, out dynamic value, null, null, ResourceData.ReadInt32(66140), ResourceData.ReadInt32(66144)) ? value : null;
      // When the late-bound read fails after its retries, the result is null.
      return name;
    }

    /// <summary>
    /// Extract type name (aka "Style") from element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static string GetTypeName(this Element element)
    {
      // A null element and an element without a type both give null.
      return element == null ? null : GetElementType(element)?.Name;
    }
    /// <summary>
    /// Extract BuiltInCategory from element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static BuiltInCategory GetBuiltInCategory(this Element element)
    {
      // A null element passes a null category on, and that overload decides the result.
      return GetBuiltInCategory(element?.Category);
    }

    /// <summary>
    /// Extract position from element
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static XYZ GetCenterPoint(this Element element)
    {
      // Fabrication parts report their position through Origin, so they are handled before the
      // generic Location checks.
      var fabricationPart = element as FabricationPart;
      if (fabricationPart != null) return fabricationPart.Origin;
      Location location = element?.Location;
      // Point-based elements return a fresh XYZ built from the coordinates rather than the
      // location's own point object.
      LocationPoint point = location as LocationPoint;
      if (point != null)
        return new XYZ(point.Point.X, point.Point.Y, point.Point.Z);
      LocationCurve curve = location as LocationCurve;
      // Curve-based elements yield one endpoint of their curve, chosen by a stored index; other
      // location kinds, and a null element, give null.
      return curve?.Curve.GetEndPoint(ResourceData.ReadInt32(66148));
    }

    /// <summary>
    /// Return true if the element has geometry
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool HasGeometry(this Element element)
    {
      if (element.IsValid())
      {
        // Default Options are used, so the geometry is whatever Revit returns for that default.
        GeometryElement geomElem = element.get_Geometry(new Options());
        // A null result and an empty geometry element both mean no geometry.
        return geomElem != null && geomElem.Any();
      }

      // Null or invalid elements count as having no geometry.
      return false;
    }

    /// <summary>
    /// return true if the element is insulation related
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool IsInsulation(this Element element) => InsulationCategories.Contains(element.GetBuiltInCategory());

    /// <summary>
    /// Return true if the element is not of a duct or pipe category and matches a listed fabrication pattern
    /// </summary>
    /// <param name="element"></param>
    /// <returns></returns>
    public static bool IsInsulationExcluded(this Element element)
    {
      // Duct and pipe categories skip the pattern lookup and take the stored flag instead.
      if (!IsDuctOrPipeCategory(element.GetBuiltInCategory()))
        return FabricationPatterns.ContainsPatternId(new Talnelia.Autodesk.Revit.CIDPatternListing(), element);
      // The result here comes from a stored value, not from the element.
      return ResourceData.ReadInt32(66160) != 0;
    }
    }
  }
