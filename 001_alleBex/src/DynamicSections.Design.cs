/*
 * Deletes a sheet along with its viewports' resolved elements and its placed schedule instances,
 * builds section views from three basis vectors, maps a connector's profile shape to a part cut
 * type, and scans a string for one of two characters. Most constants here (enum values, character
 * codes, offsets and boolean results) are read from ResourceData by numeric offset rather than
 * written inline, so which branch a call takes depends on that data. DelegateCache holds shared
 * static delegate fields and one Instance whose methods match some of those field signatures.
 * Document.Delete and ViewSection.CreateSection change the model, so callers need an open Revit
 * transaction.
 */
#region Framework Imports

using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using static alleBex.DocumentProvider;

#endregion // Framework Imports
namespace alleBex
{
  internal static partial class RevitExtensions2
  {
    /// <summary>
    /// Deletes everything placed on the sheet and then the sheet itself; a null sheet returns
    /// before the document is touched.
    /// </summary>
    public static void RefreshSheetSchedules(this ViewSheet viewSheet)
    {
      // The sheet goes through the lookup object because ResolveElementId, used as the viewport
      // selector below, is an instance method of that lookup.
      SheetViewLookup lookup = new SheetViewLookup();
      lookup.Sheet = viewSheet;
      if (lookup.Sheet == null) return;
      // Each viewport id on the sheet is mapped through lookup.ResolveElementId, so the ids
      // deleted are whatever that resolver returns, not necessarily the viewport ids themselves.
      List<ElementId> id = lookup.Sheet.GetAllViewports().Select(lookup.ResolveElementId).ToList();
      // Schedule instances are not viewports, so they are collected separately;
      // ElementOwnerViewFilter keeps only those owned by this sheet view, leaving the same
      // schedule placed on other sheets untouched.
      id.AddRange(new FilteredElementCollector(lookup.Sheet.Document)
        .OfClass(typeof(ScheduleSheetInstance)).WherePasses(new ElementOwnerViewFilter(lookup.Sheet.Id))
        .OfType<ScheduleSheetInstance>().Select(DelegateCache.Instance.GetSheetInstanceId));
      // Contents are deleted in one batch call before the sheet, so every id in the list is still
      // valid while the sheet exists.
      lookup.Sheet.Document.Delete(id);
      lookup.Sheet.Document.Delete(lookup.Sheet.Id);
    }

    /// <summary>
    /// Returns the active view's ElementId as an int, read from the statically imported ActiveView;
    /// the value changes only when the active view changes.
    /// </summary>
    internal static int CountSheets()
    {
      return ActiveView.Id.IntegerValue;
    }

    /// <summary>
    /// Reads the first connector of the element's connector pair in the current view and returns a
    /// PartCutType chosen by its profile shape; holder is passed by ref but is not modified here.
    /// </summary>
    private static PartCutType GetPartCutType(ref ElementHolder holder)
    {
      Connector first, second;
      // Only the first connector is used; second is fetched but not read.
      TryGetConnectorPair(holder.Element, out first, out second, ViewHolder.CurrentView);
      // When no first connector is found, a stored integer stands in for the shape, so the switch
      // still runs and returns a value instead of throwing.
      var type = (ConnectorProfileType)(first != null ? (int)first.Shape : ResourceData.ReadInt32(69016));
      switch (type)
      {
        case ConnectorProfileType.Rectangular:
          return (PartCutType)ResourceData.ReadInt32(69020);
        case ConnectorProfileType.Round:
          return (PartCutType)ResourceData.ReadInt32(69024);
        case ConnectorProfileType.Oval:
          return (PartCutType)ResourceData.ReadInt32(69028);
        // Any profile value other than the three named shapes, including the no-connector fallback
        // if it matches none of them, takes this branch.
        default:
          return (PartCutType)ResourceData.ReadInt32(69032);
      }
    }

    /// <summary>
    /// Scans str from an adjusted start for one of two stored character codes; one code ends the
    /// scan with newStartIndex set just past the match, and the other ends it without changing
    /// newStartIndex.
    /// </summary>
    internal static bool TryFindBoundary(string str, int startIndex, out int newStartIndex)
    {
      // The out value is set before the loop so every return path leaves it assigned, including
      // when the start is already past the end.
      newStartIndex = ResourceData.ReadInt32(69036);
      // The start is shifted by a stored offset before the first read, so the character at the
      // given startIndex may never be examined.
      startIndex += ResourceData.ReadInt32(69040);
      // A null str throws here; a start at or past the length skips the loop and goes straight to
      // the final stored result.
      while (startIndex < str.Length)
      {
        char c = str[startIndex];
        // Characters are compared with int values, so each comparison checks the character's
        // UTF-16 code.
        if (c != ResourceData.ReadInt32(69044))
        {
          if (c == ResourceData.ReadInt32(69048))
          {
            // The new index is the match position plus a stored offset, which lets the caller
            // resume right after the boundary.
            newStartIndex = startIndex + ResourceData.ReadInt32(69052);
            return ResourceData.ReadInt32(69056) != 0;
          }
        }
        else
        {
          return ResourceData.ReadInt32(69060) != 0;
        }
        // Characters that match neither code advance the scan by a stored step.
        startIndex += ResourceData.ReadInt32(69064);
      }
      return ResourceData.ReadInt32(69068) != 0;
    }

    /// <summary>
    /// Creates a section view whose crop box is oriented by the three given vectors, using the
    /// document and view family type carried in sectionAttr.
    /// </summary>
    static ViewSection CreateSectionView(XYZ basisX, XYZ basisY, XYZ viewDirection, ref SectionSearchContext sectionAttr)
    {
      // CreateRotation builds a transform about an axis through the origin, so only its origin
      // survives; the three basis assignments below replace its rotation entirely.
      Autodesk.Revit.DB.Transform transform = Autodesk.Revit.DB.Transform.CreateRotation(new XYZ(ResourceData.ReadDouble(69072), ResourceData.ReadDouble(69080), ResourceData.ReadDouble(69088)), ResourceData.ReadDouble(69096));
      transform.BasisX = basisX;
      transform.BasisY = basisY;
      // BasisZ is the view direction, so basisX, basisY and viewDirection together set how the
      // section faces; Revit expects them to form an orthonormal frame.
      transform.BasisZ = viewDirection;
      BoundingBoxXYZ boundingBoxXYZ = new BoundingBoxXYZ();
      // Only the transform of the new box is set; Min and Max keep their constructor defaults.
      boundingBoxXYZ.Transform = transform;
      BoundingBoxXYZ bx = boundingBoxXYZ;
      return ViewSection.CreateSection(sectionAttr.Document, sectionAttr.ViewFamilyType.Id, bx);
    }

    [Serializable]
    internal sealed partial class DelegateCache
    {
      /// <summary>
      /// Static delegate fields, one per selector or predicate shape used elsewhere, shared by
      /// every caller of the class.
      /// </summary>
      public static Func<BuiltInCategory, ElementCategoryFilter> CategoryFilterByBuiltIn;
      public static Func<Type, ElementClassFilter> ClassFilterByType;
      public static Func<Connector, bool> ConnectorPredicateA;
      public static Func<Connector, bool> ConnectorPredicateB;
      public static Func<RevitLinkInstance, (RevitLinkInstance, Document)> LinkInstanceToDocument;
      public static Func<(RevitLinkInstance, Document), bool> LinkDocumentPredicate;
      public static Func<(RevitLinkInstance, Document), string> LinkDocumentName;
      public static Func<(RevitLinkInstance, Document), string> LinkDocumentTitle;
      public static Func<(RevitLinkInstance, Document), (RevitLinkInstance, Document)> LinkDocumentIdentity;
      public static Func<RevitLinkInstance, string> LinkInstanceName;
      public static Func<FamilySymbol, Family> FamilyOfSymbol;
      public static Func<Family, ElementId> FamilyId;
      public static Func<Family, IEnumerable<ElementId>> FamilyElementIds2;
      public static Func<Level, double> LevelElevation2;
      public static Func<Level, int, (Level, int)> LevelWithIndex;
      public static Func<View3D, bool> View3DPredicate;
      public static Func<UIView, ElementId> UIViewViewId;
      public static Func<Element, bool> ElementPredicate;
      public static Func<FillPatternElement, bool> FillPatternPredicate;
      public static Func<FillPatternElement, bool> FillPatternPredicateB;
      public static Func<FillPatternElement, string> FillPatternName;
      public static Func<string, string> StringIdentity;
      public static Func<(string, GraphicsStyle), bool> NamedStylePredicate;
      public static Func<(string, GraphicsStyle), string> NamedStyleName;
      public static Func<(string, GraphicsStyle), ElementId> NamedStyleId;
      public static Func<DimensionType, bool> DimensionTypePredicate;
      public static Func<Element, bool> ElementPredicateB;
      public static Func<string, string> StringIdentityB;
      public static Func<FamilySymbol, Family> FamilyOfSymbolB;
      public static Func<IGrouping<Family, FamilySymbol>, string> FamilyGroupName;
      public static Func<FamilySymbol, string> FamilySymbolNameSelector;
      public static Func<string, string> StringIdentityC;
      public static Func<IGrouping<Family, FamilySymbol>, string[]> FamilyGroupNames;
      public static Func<Element, ElementId> ElementIdOf;
      public static Func<Connector, int> ConnectorIntKey;
      public static Func<Connector, bool> ConnectorPredicateC;
      public static Func<Connector, Element> ConnectorOwnerElement;
      public static Func<Element, bool> ElementPredicateC;
      public static Func<Element, IEnumerable<ElementId>> ElementReferenceIds;
      public static Func<ConnectedElementSet, int> PairIndex;
      public static Func<Element, IEnumerable<Element>> ElementChildren;
      public static Func<Element, IEnumerable<Element>> ElementDependents;
      public static Func<Element, IEnumerable<Element>> ElementSubelements;
      public static Func<Connector, int> ConnectorSortKey;
      public static Func<Connector, int> ConnectorSortKeyB;
      public static Func<KeyValuePair<string, ConduitSizes>, IEnumerable<ConduitSize>> ConduitSizesToList;
      public static Func<Connector, bool> ConnectorPredicateD;
      public static Func<Connector, bool> ConnectorPredicateE;
      public static Func<Connector, bool> ConnectorPredicateF;
      public static Func<Connector, bool> ConnectorPredicateG;
      public static Func<Connector, bool> ConnectorPredicateH;
      public static Func<Connector, bool> ConnectorPredicateI;
      public static Func<Connector, int> ConnectorIntKeyB;
      public static Func<Connector, bool> ConnectorPredicateJ;
      public static Func<IList<Connector>, bool> ConnectorListPredicate;
      public static Func<Connector, bool> ConnectorPredicateK;
      public static Func<Connector, bool> ConnectorPredicateL;
      public static Func<Line, bool> LinePredicate;
      public static Func<Line, double> LineLength;
      public static Func<FabricationService, int> FabricationServiceIndex;
      public static Func<FabricationService, string> FabricationServiceName;
      public static Func<int, int> IntIdentity;
      public static Func<(int, int, FabricationServiceButton), FabricationServiceButton> ButtonTupleSelector;
      public static Func<FabricationServiceButton, bool> FabricationButtonPredicate;
      public static Func<(int, int, FabricationServiceButton), FabricationServiceButton> ButtonTupleSelectorB;
      public static Func<FabricationServiceButton, bool> FabricationButtonPredicateB;
      public static Func<(FabricationServiceButton, int), bool> ButtonCountPredicate;
      public static Func<FabricationAncillaryUsage, bool> AncillaryUsagePredicate;
      public static Func<FabricationAncillaryUsage, double> AncillaryUsageLength;
      public static Func<XYZ, double> XyzX;
      public static Func<XYZ, double> XyzY;
      public static Func<XYZ, double> XyzZ;
      public static Func<Autodesk.Revit.DB.Transform, IEnumerable<XYZ>> LinkXyzPoints;
      public static Func<XYZ, double> XyzDistanceA;
      public static Func<XYZ, double> XyzDistanceB;
      public static Func<XYZ, double> XyzDistanceC;
      public static Func<XYZ, double> XyzDistanceD;
      public static Func<XYZ, double> XyzDistanceE;
      public static Func<XYZ, double> XyzDistanceF;
      public static Func<UV, double> UvCoordinateU;
      public static Func<UV, double> UvCoordinateV;
      public static Func<Category, bool> CategoryPredicate;
      public static Func<Category, BuiltInCategory> CategoryBuiltInId;
      public static Func<Category, Category> CategoryIdentity;
      public static Func<Category, BuiltInCategory> CategoryBuiltInIdB;
      public static Func<BuiltInCategory, ElementCategoryFilter> CategoryFilterByBuiltInB;
      public static Func<string, string> StringIdentityD;
      public static Func<Parameter, ElementId> ParameterElementId;
      public static Func<FilteredElementCollector, FilteredElementCollector> CollectorFilter;
      public static Func<FilteredElementCollector, FilteredElementCollector> CollectorFilterB;
      public static Func<IEnumerable<ElementId>, IEnumerable<ElementId>> ElementIdsFilter;
      public static Func<ParameterData, bool> DefinitionPredicateA;
      public static Func<Definition, bool> DefinitionPredicateB;
      public static Func<ParameterData, bool> DefinitionPredicateC;
      public static Func<ParameterData, string> DefinitionName;
      public static Func<ParameterData, bool> DefinitionPredicateD;
      public static Func<Category, bool> CategoryPredicateB;
      public static Func<string, bool> StringPredicate;
      public static Func<string, string> StringIdentityE;
      public static Func<Parameter, bool> ParameterPredicate;
      public static Func<string, bool> StringPredicateB;
      public static Func<(string, string), string> NameValueKey;
      public static Func<(string, string), string> ValueSelector;
      public static Func<IGrouping<string, (string, string)>, (string, string)> GroupedNameValue;
      public static Func<FillPatternElement, bool> FillPatternPredicateC;
      public static Func<ViewFamilyType, bool> ViewFamilyTypePredicate;
      public static Func<ScheduleField, bool> ScheduleFieldPredicate;
      public static Func<ScheduleField, bool> ScheduleFieldPredicateB;
      public static Func<ScheduleField, ElementId> ScheduleFieldElementId;
      public static Func<ScheduleField, ScheduleField> ScheduleFieldIdentity;
      public static Func<ScheduleSheetInstance, ElementId> ScheduleSheetInstanceId;
      /// <summary>
      /// Created once at type initialization, giving callers one object whose instance methods can
      /// be handed around as delegates.
      /// </summary>
      public static readonly DelegateCache Instance = new DelegateCache();

      /// <summary>
      /// Wraps the constructor so it matches Func of BuiltInCategory returning
      /// ElementCategoryFilter, the type of CategoryFilterByBuiltIn.
      /// </summary>
      internal ElementCategoryFilter CreateCategoryFilter2(BuiltInCategory category)
      {
        return new ElementCategoryFilter(category);
      }

      /// <summary>
      /// Matches the signature of ClassFilterByType, producing a class filter for the given type.
      /// </summary>
      internal ElementClassFilter CreateClassFilter(Type type)
      {
        return new ElementClassFilter(type);
      }

      /// <summary>
      /// Returns true only when the connector's type equals the first stored value and the second
      /// stored value is 1, or when the type differs and the second stored value is 0.
      /// </summary>
      internal bool IsConnectorActive(Connector connector)
      {
        // The match is turned into 1 or 0 and compared with a stored integer, so this same code
        // can return the match or its inverse.
        return ((int)connector.ConnectorType == ResourceData.ReadInt32(111984) ? 1 : 0) == ResourceData.ReadInt32(111988);
      }
    }
  }
}
