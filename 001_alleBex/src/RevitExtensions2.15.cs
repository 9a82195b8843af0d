/*
 * Extension helpers that classify and measure Revit elements and read names from a document's
 * fabrication configuration. The element checks mostly rest on GetBuiltInCategory and on type
 * conversions such as FabricationPartCaster2 or ConduitCaster. GetServiceName and GetPartCutType
 * test the element's kind in a fixed order, and the first match decides the result. The four
 * document methods each start from the configuration returned by Holder253.Call. They turn its
 * entries into a distinct name sequence or an int-to-name dictionary. Delegates for the line and
 * lookup queries are created on first use and kept in DelegateCache fields, so later calls reuse
 * them.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal static partial class RevitExtensions2
  {
    /// <summary>
    /// Without a view, the connector pair is sought in ColorizerSettingsKey.ActiveView. If
    /// TryGetConnectorPair fails, only the first connector's value is returned. Otherwise
    /// SingletonHolder0319 combines both connectors' values, and SlotHolder1092 applies a stored
    /// constant to that result.
    /// </summary>
    public static XYZ GetConnectorMidpoint(
      this Element element,
      View view = null)
    {
      Element source = element;
      View targetView = view;
      if (view == null)
      {
        targetView = ColorizerSettingsKey.ActiveView;
      }
      Connector first;
      Connector second;
      if (!TryGetConnectorPair(source, out first, out second, targetView))
        return SelfHolder422.Invoke(first);
      return 
        SlotHolder1092.Call(
          SingletonHolder0319.Call(
            SelfHolder422.Invoke(first), 
            SelfHolder422.Invoke(second)), 
          ResourceData.ReadDouble(67140));
    }

    /// <summary>
    /// Returns the shared static set itself rather than a new one, so anything added to it is seen
    /// by every later caller.
    /// </summary>
    public static HashSet<BuiltInCategory> CenterLineCategories => 
      RevitExtensions2.centerLineCategories;

    public static bool IsCenterLine(
      this Element element)
    {
      // The element's built-in category and the value from Canvas.Call are handed to Holder485,
      // which gives the answer.
      return Holder485.Invoke(
        Canvas.Call(), 
        RevitExtensions2.GetBuiltInCategory(element));
    }

    public static bool IsVisibleCategory(
      this Element element)
    {
      // A null element never reaches FrostLagoon; its answer is a stored flag.
      if (element == null)
        return ResourceData.ReadInt32(67148) != 0;
      Category category = 
        FrostLagoon.Call(element);
      // visible starts without a value. When the element has no category, it goes through
      // NullableBoolResetter instead of being given a value. InstanceHolder08813 then turns the
      // nullable into the final answer for both paths.
      bool? visible = new bool?();
      bool? result;
      if (category == null)
      {
        NullableBoolResetter.Reset(ref visible);
        result = visible;
      }
      else
        result = new bool?(
          SingletonHolder00711.Call(category));
      visible = result;
      return InstanceHolder08813.Call(ref visible);
    }

    public static bool IsPlainElement(
      this Element element)
    {
      // Elements that pass IsFabricationOrConduit skip the category test and get the stored flag
      // at the end.
      if (element == null || 
          !RevitExtensions2.IsFabricationOrConduit(
            element))
      {
        // This null check is needed inside the branch because null elements also enter it through
        // the first condition.
        if (element == null)
          return ResourceData.ReadInt32(67152) != 0;
        // For any other element, the answer is whether its built-in category equals a single
        // stored category.
        return RevitExtensions2.GetBuiltInCategory(
                 element) == 
               (BuiltInCategory) ResourceData.ReadInt32(67156);
      }
      return ResourceData.ReadInt32(67160) != 0;
    }

    public static bool IsFabricationOrConduit(
      this Element element)
    {
      // Chooses between two stored flags: one is used when FloorCaster or RoofBaseTryCaster
      // returns a non-null result for the element, the other when both return null.
      return (FloorCaster.As(
          element) != null 
           || RoofBaseTryCaster.TryCastToRoofBase(
               element) != null) 
             ? ResourceData.ReadInt32(67164) != 0 
             : ResourceData.ReadInt32(67168) != 
               0;
    }

    public static XYZ GetCenterLineMidpoint(
      this Element element,
      View3D view3D = null)
    {
      // Only valid elements of one stored category are measured; any other element gives null
      // before any geometry is read.
      if (!RevitExtensions2.IsValid(
            element) || 
          RevitExtensions2.GetBuiltInCategory(
            element) != 
          (BuiltInCategory) ResourceData.ReadInt32(
            67172))
        return null;
      if (view3D == null)
      {
        // With no 3D view supplied, FindView3D looks for one based on what SingletonHolder0246
        // returns for the element.
        view3D = FindView3D(
          SingletonHolder0246.Invoke(
            element), null, 
          ResourceData.ReadInt32(67176) != 0);
      }
      // Takes the Line objects from the element's visible geometry in that view and keeps those
      // that pass IsCandidateLine. It orders them by GetLineOrderKey and takes the first, so the
      // order key decides which line wins when several qualify.
      Line line = 
        SequenceIterators.FirstItem<Line>(
          SequenceIterators.OrderByKey<Line, double>(
          Enumerable.Where<Line>(
          EnumerableExtensions.AsSequence<Line>(
          Enumerable.OfType<Line>(
            (IEnumerable) SelfHolder0483.Invoke(
          RevitExtensions2.GetVisibleGeometry(
            element, view3D, 
            ResourceData.ReadInt32(67180) != 0)))), 
          RevitExtensions2.DelegateCache.cachedLineFilter ?? 
          (RevitExtensions2.DelegateCache.cachedLineFilter = 
          new Func<Line, bool>(
          RevitExtensions2.DelegateCache.Instance.IsCandidateLine))), 
          RevitExtensions2.DelegateCache.cachedLineOrderKey ?? 
          (RevitExtensions2.DelegateCache.cachedLineOrderKey = 
          new Func<Line, double>(
          RevitExtensions2.DelegateCache.Instance.GetLineOrderKey))));
      // If no line passes the filter, the method returns null.
      if (line == null)
        return null;
      return InstanceHolder05510.Call(line);
    }

    public static XYZ GetProjectCoordinates(
      this BasePoint basePoint)
    {
      // Each coordinate is read from its own stored built-in parameter. A missing parameter falls
      // back to a stored default instead of failing. For example, if the x and y parameters exist
      // but the z one does not, z takes the default from offset 67212.
      Parameter xParameter = ServiceHolder74.Invoke(
        basePoint, 
        (BuiltInParameter) 
        ResourceData.ReadInt32(67184));
      double x;
      if (xParameter == null)
        x = 
          ResourceData.ReadDouble(67188);
      else
        x = SelfHolder047.Call(xParameter);
      Parameter yParameter = ServiceHolder74.Invoke(
        basePoint, 
        (BuiltInParameter) 
        ResourceData.ReadInt32(67196));
      double yValue;
      if (yParameter == null)
      {
        yValue = 
          ResourceData.ReadDouble(67200);
      }
      else
        yValue = SelfHolder047.Call(yParameter);
      double y = yValue;
      Parameter zParameter = ServiceHolder74.Invoke(
        basePoint, 
        (BuiltInParameter) 
        ResourceData.ReadInt32(67208));
      double zValue;
      if (zParameter == null)
        zValue = 
          ResourceData.ReadDouble(67212);
      else
        zValue = SelfHolder047.Call(zParameter);
      double z = zValue;
      // The three values are combined into the point only after all three have been resolved.
      return SingletonHolder0774.Call(x, y, z);
    }

    public static ConduitType GetConduitType(this Conduit conduit)
    {
      // The type is found by passing the conduit's SingletonHolder0246 and InstanceHolder913
      // results to Holder0532, then converting with ConduitTypeCaster.
      return ConduitTypeCaster.Cast(
        Holder0532.Invoke(
        SingletonHolder0246.Invoke(conduit), 
        InstanceHolder913.Invoke(conduit)));
    }

    public static string GetConduitTypeName(this Conduit conduit)
    {
      // Goes through GetConduitType, so the name comes from the type's parameter, not from the
      // conduit instance.
      return RevitExtensions2.GetConduitTypeName(
        RevitExtensions2.GetConduitType(
          conduit));
    }

    public static string GetConduitTypeName(this ConduitType conduitType)
    {
      // Reads the type's name from a single stored built-in parameter through Holder054.
      return Holder054.Invoke(
        ServiceHolder74.Invoke(
          conduitType, 
          (BuiltInParameter) 
          ResourceData.ReadInt32(67220)));
    }

    public static ConduitInfo GetConduitInfo(
      this Conduit conduit)
    {
      // The size part is formatted by GetConduitSize using three stored flags and one stored
      // number, so every ConduitInfo built here uses the same size options.
      return new ConduitInfo(
        RevitExtensions2.GetConduitTypeName(
          conduit), 
        RevitExtensions2.GetConduitSize(
          conduit, 
          ResourceData.ReadInt32(67224) != 0, 
          ResourceData.ReadInt32(67228) != 0, 
          ResourceData.ReadDouble(67232), 
          ResourceData.ReadInt32(67240) != 0));
    }

    public static Setting<string> FabricationServiceNameParameterForElements => 
      RevitExtensions2.fabricationServiceNameParameter;

    public static string GetServiceName(
      this Element element)
    {
      // The element's kind is tested in a fixed order. A fabrication part answers directly, and an
      // assembly answers through its members.
      FabricationPart part = FabricationPartCaster2.TryCast(element);
      if (part != null)
        return SentinelHolder053.Invoke(part);
      AssemblyInstance assembly = AssemblyInstanceCaster2.AsAssemblyInstance(element);
      if (assembly != null)
        return RevitExtensions2.GetServiceName(
          RevitExtensions2.GetAssemblyMembers(assembly));
      // The configured parameter is tried only when its name is non-empty. A failed lookup falls
      // through to StringHolder.Text.
      if (element != null && 
          !StringExtensions.IsNullOrEmpty(
            Holder423.Call().Value))
      {
        Parameter parameter;
        if (RevitExtensions2.TryGetParameter(element, 
            Holder423.Call().Value, out parameter, 
            (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope) 
            ResourceData.ReadInt32(67244)))
          return InstanceHolder0879.Invoke(parameter);
      }
      return StringHolder.Text;
    }

    private static string DefaultServiceName => DefaultServiceNameSource.Call();

    public static string GetServiceName(
      this IEnumerable<Element> elements)
    {
      // Gathers each element's service name, drops empty ones and removes duplicates.
      string[] names = Enumerable.ToArray<string>(
        Enumerable.Distinct<string>(
          EnumerableExtensions.WhereNotEmpty(
            elements.Select(
              new Func<Element, string>(
                RevitExtensions2.GetServiceName)))));
      // If more distinct names remain than the stored limit allows, DefaultServiceName is
      // returned. Otherwise the first name is returned, or null when none is left. For example,
      // members named A, A and B leave two names, and that count is compared with the limit.
      return StringArrayLengthReader.GetLength(
               names) 
             > ResourceData.ReadInt32(67248) 
        ? RevitExtensions2.DefaultServiceName 
        : ((IEnumerable<string>) names).FirstOrDefault<string>();
    }

    public static Dictionary<Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType, string> 
      PartCutTypeLookup => 
      RevitExtensions2.partCutTypeLookup;

    public static Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType 
      GetPartCutType(
      this Element element)
    {
      // The element is wrapped in ElementHolder because the private overload takes that struct by
      // ref.
      RevitExtensions2.ElementHolder holder;
      holder.element = element;
      FabricationPart part = FabricationPartCaster2.TryCast(
        holder.element);
      if (part != null)
      {
        // Fabrication parts are sorted by connector domain. Only one stored domain is sent to the
        // overload, and every other domain maps to a fixed stored cut type.
        ConnectorDomainType connectorDomainType = InstanceHolder273.Invoke(part);
        if ((ConnectorDomainType) 
            ResourceData.ReadInt32(67252) == connectorDomainType)
          return RevitExtensions2.GetPartCutType(
            ref holder);
        if ((ConnectorDomainType) 
            ResourceData.ReadInt32(67256) == connectorDomainType)
          return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
            ResourceData.ReadInt32(67260);
        return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67264);
      }
      // Conduits, flex pipes and pipes map straight to stored cut types. Cable trays, ducts and
      // flex ducts are sent to the overload.
      if (ConduitCaster.AsConduit(
            holder.element) != null)
        return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67268);
      if (FlexPipeAs.AsFlexPipe(
            holder.element) != null)
        return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67272);
      if (PipeCaster.AsPipe(
            holder.element) != null)
        return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67276);
      if (CableTrayCaster.TryCast(
            holder.element) != null)
        return RevitExtensions2.GetPartCutType(
          ref holder);
      if (DuctCaster.AsDuct(
            holder.element) != null)
        return RevitExtensions2.GetPartCutType(
          ref holder);
      if (FlexDuctCaster.AsFlexDuct(
            holder.element) != null)
        return RevitExtensions2.GetPartCutType(
          ref holder);
      FamilyInstance instance = FamilyInstanceCaster2.AsFamilyInstance(
        holder.element);
      // Elements that match none of the kinds above and are not family instances get a stored
      // default cut type.
      if (instance == null)
        return (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67296);
      BuiltInCategory builtInCategory = RevitExtensions2.GetBuiltInCategory(
        instance);
      Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType partCutType;
      // Family instances are classified by category. One category maps to a fixed type, a second
      // goes to the overload, and all others get another stored type.
      if (builtInCategory != (BuiltInCategory) 
          ResourceData.ReadInt32(67280))
      {
        if (builtInCategory == (BuiltInCategory) 
            ResourceData.ReadInt32(67284))
          partCutType = 
            RevitExtensions2.GetPartCutType(
              ref holder);
        else
          partCutType = 
            (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
            ResourceData.ReadInt32(67292);
      }
      else
        partCutType = 
          (Talnelia.Autodesk.Revit.PublicDefinitions.PartCutType) 
          ResourceData.ReadInt32(67288);
      return partCutType;
    }

    public static IEnumerable<string> 
      GetMaterialNames(
      this Document document)
    {
      // The integer ids come from HolderRose and are mapped to names by GetMaterialName. Because
      // Distinct is deferred, the names are looked up only when the result is enumerated.
      FabricationConfiguration fabricationConfig = Holder253.Call(
        document);
      return Enumerable.Distinct<string>(Enumerable.Select<int, string>((IEnumerable<int>) HolderRose.Invoke(
        fabricationConfig, 
        FabricationPartHolder.Part), new Func<int, string>(
        fabricationConfig.GetMaterialName)));
    }

    public static IEnumerable<string> 
      GetSpecificationNames(
      this Document document)
    {
      FabricationConfiguration fabricationConfig = Holder253.Call(
        document);
      // Works the same way as GetMaterialNames, but with ids from InstanceHolder06613 and names
      // from GetSpecificationName.
      return Enumerable.Distinct<string>(Enumerable.Select<int, string>((IEnumerable<int>) InstanceHolder06613.Invoke(
        fabricationConfig, 
        FabricationPartHolder.Part), new Func<int, string>(
        fabricationConfig.GetSpecificationName)));
    }

    public static Dictionary<int, string> 
      GetServiceNameLookup(
      this Document document)
    {
      // Keys are service ids produced by the cached selector. ToDictionary throws if two services
      // give the same id.
      return 
          Enumerable.ToDictionary<FabricationService, int, string>(
            SingletonHolder0868.Invoke(
              Holder253.Call(
                document)), 
            RevitExtensions2.DelegateCache.cachedServiceIdSelector ?? 
            (RevitExtensions2.DelegateCache.cachedServiceIdSelector = 
              new Func<FabricationService, int>(
                RevitExtensions2.DelegateCache.Instance.GetServiceId)), 
            RevitExtensions2.DelegateCache.cachedServiceNameSelector ?? 
            (RevitExtensions2.DelegateCache.cachedServiceNameSelector = 
              new Func<FabricationService, string>(
                RevitExtensions2.DelegateCache.Instance.GetFabricationServiceName)));
    }

    public static Dictionary<int, string> 
      GetPartStatusLookup(
      this Document document)
    {
      FabricationConfiguration fabricationConfig = Holder253.Call(
        document);
      // Each status id from SelfHolder117 becomes its own key, mapped to GetPartStatusDescription.
      // A repeated id makes ToDictionary throw.
      return 
          Enumerable.ToDictionary<int, int, string>(
            SelfHolder117.Invoke(
              fabricationConfig), 
            RevitExtensions2.DelegateCache.cachedStatusIdSelector ?? 
            (RevitExtensions2.DelegateCache.cachedStatusIdSelector = 
              new Func<int, int>(
                RevitExtensions2.DelegateCache.Instance.GetStatusId)), 
            new Func<int, string>(
              fabricationConfig.GetPartStatusDescription));
    }
  }
}
