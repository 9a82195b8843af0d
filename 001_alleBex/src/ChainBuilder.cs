/*
 * Splits connected Revit elements into chains. Each public entry point turns its input into
 * ConnectedPart or ElementBand items. GroupIntoChains marks every item with a group number, groups
 * the items by the mark it reads back, and returns the groups largest first. BuildChainsFromBands
 * links bands by ElementBand.Overlaps, while the two element-based entry points drop unsuitable
 * elements and link parts through ArePartsConnected. Delegates are created on first use and kept
 * in static fields of the nested callback classes, so later calls reuse them.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using System.Linq;
namespace alleBex
{
  internal static class ChainBuilder
  {
    /// <summary>
    /// Copies the bands into an array before grouping and passes includeReversed to every Overlaps
    /// test. The minimum item count comes from ResourceData, so fewer bands than that yields no
    /// chains.
    /// </summary>
    public static IEnumerable<ElementBand[]> BuildChainsFromBands(
      IEnumerable<ElementBand> bands,
      bool includeReversed = true)
    {
      ChainBuilder.PartPairComparer env = new ChainBuilder.PartPairComparer();
      env.IncludeReversed = includeReversed;
      // The lambda reads env.IncludeReversed on each comparison, so every pair is tested with the
      // same setting that was set on env.
      return ChainBuilder.GroupIntoChains<ElementBand>(((IEnumerable<ElementBand>) bands).ToArray<ElementBand>(), ResourceData.ReadInt32(23640), (Func<ElementBand, ElementBand, bool>) ((first, second) => first.Overlaps(second, env.IncludeReversed)));
    }

    /// <summary>
    /// When Holder0518 yields null for either part, the answer is a fixed value from ResourceData,
    /// where non-zero means connected. Otherwise the parts count as linked when
    /// RevitExtensions2.AreClose accepts the two values within a tolerance that is also read from
    /// ResourceData.
    /// </summary>
    private static bool ArePartsConnected(
      ConnectedPart first,
      ConnectedPart second)
    {
      return Holder0518.Invoke((object) first) == null || Holder0518.Invoke((object) second) == null ? ResourceData.ReadInt32(23652) != 0 : RevitExtensions2.AreClose(Holder0518.Invoke((object) first), Holder0518.Invoke((object) second), ResourceData.ReadDouble(23644));
    }

    /// <summary>
    /// Keeps only elements with at least one connector and wraps each one as an ElementBand tied to
    /// RevitLinkHolder.LinkInstance. The bands are linked through ArePartsConnected, which accepts
    /// them because ElementBand is constrained to be a ConnectedPart.
    /// </summary>
    public static IEnumerable<ElementBand[]> BuildChainsFromElements(
      IEnumerable<Element> elements)
    {
      // Each ?? stores its delegate in a static field the first time it runs, and later calls
      // reuse it.
      return ChainBuilder.GroupIntoChains<ElementBand>(elements.Where<Element>(ChainBuilder.ChainCallbacks.PartFilter ?? (ChainBuilder.ChainCallbacks.PartFilter = new Func<Element, bool>(ChainBuilder.ChainCallbacks.Instance.HasConnectors))).Select<Element, ElementBand>(ChainBuilder.ChainCallbacks.ElementSelector ?? (ChainBuilder.ChainCallbacks.ElementSelector = new Func<Element, ElementBand>(ChainBuilder.ChainCallbacks.Instance.CreateElementNode))).ToArray<ElementBand>(), ResourceData.ReadInt32(23656), ChainBuilder.PredicateCache.ElementPairPredicate ?? (ChainBuilder.PredicateCache.ElementPairPredicate = new Func<ElementBand, ElementBand, bool>(ChainBuilder.ArePartsConnected)));
    }

    /// <summary>
    /// Elements whose start connector cannot be found become null parts, and WhereNotNull removes
    /// them before grouping, so they never appear in any chain.
    /// </summary>
    public static IEnumerable<ConnectedPart[]> BuildConnectedPartChains(
      IEnumerable<Element> elements)
    {
      IEnumerable<Element> source = elements;
      Func<Element, ConnectedPart> selector;
      if ((selector = ChainBuilder.ChainCallbacks.ConnectedPartSelector) == null)
      {
        Func<Element, ConnectedPart> func = new Func<Element, ConnectedPart>(ChainBuilder.ChainCallbacks.Instance.CreateConnectedPart);
        ChainBuilder.ChainCallbacks.ConnectedPartSelector = func;
        selector = func;
      }
      return ChainBuilder.GroupIntoChains<ConnectedPart>(EnumerableExtensions.WhereNotNull<ConnectedPart>(source.Select<Element, ConnectedPart>(selector)).ToArray<ConnectedPart>(), ResourceData.ReadInt32(23660), ChainBuilder.PredicateCache.ConnectedPartPairPredicate ?? (ChainBuilder.PredicateCache.ConnectedPartPairPredicate = new Func<ConnectedPart, ConnectedPart, bool>(ChainBuilder.ArePartsConnected)));
    }

    /// <summary>
    /// Returns the first connector of the pair only when TryGetConnectorPair succeeds for the
    /// current view and both connectors are non-null; any other outcome gives null.
    /// </summary>
    private static Connector GetStartConnector(Element element)
    {
      Connector source1;
      Connector source2;
      return !RevitExtensions2.TryGetConnectorPair(element, out source1, out source2, ViewHolder.CurrentView) || source1 == null || source2 == null ? (Connector) null : source1;
    }

    /// <summary>
    /// Groups in a single pass. Each item whose read-back mark still equals a ResourceData value
    /// seeds a new group, and later items with that same mark join it when isLinked holds between
    /// them and the seed. Membership is tested against the seed only, so an item linked only to
    /// another member is not added to that group here. GroupBy emits groups in order of first
    /// appearance, and the stable OrderByDescending sorts them by length: sizes 2, 3, 2 come out as
    /// 3, 2, 2, with the two pairs in their original order.
    /// </summary>
    private static IOrderedEnumerable<ElementType2[]> GroupIntoChains<ElementType2>(
      ElementType2[] items,
      int minimumCount,
      Func<ElementType2, ElementType2, bool> isLinked)
      where ElementType2 : ConnectedPart
    {
      // With too few items, an empty sequence is still returned as an IOrderedEnumerable, so
      // callers get the same type either way.
      if (items.Length < minimumCount)
        return Enumerable.OrderBy<ElementType2[], ElementType2[]>(Enumerable.Empty<ElementType2[]>(), ChainBuilder.GroupCallbacks<ElementType2>.ArrayIdentitySelector ?? (ChainBuilder.GroupCallbacks<ElementType2>.ArrayIdentitySelector = new Func<ElementType2[], ElementType2[]>(ChainBuilder.GroupCallbacks<ElementType2>.Instance.Identity)));
      // Every mark is reset first, so a mark left over from an earlier grouping of the same items
      // cannot look like an assignment.
      SequenceIterators.ForEach<ElementType2>((IEnumerable<ElementType2>) items, ChainBuilder.GroupCallbacks<ElementType2>.ResetGroupIndexAction ?? (ChainBuilder.GroupCallbacks<ElementType2>.ResetGroupIndexAction = new Action<ElementType2>(ChainBuilder.GroupCallbacks<ElementType2>.Instance.ResetGroupIndex)));
      int groupIndex = ResourceData.ReadInt32(23664);
      for (int index1 = ResourceData.ReadInt32(23668); index1 < items.Length; index1 += ResourceData.ReadInt32(23692))
      {
        if (Harbor3.Invoke((object) items[index1]) == ResourceData.ReadInt32(23672))
        {
          InstanceHolder07.Invoke((object) items[index1], groupIndex);
          for (int index2 = index1 + ResourceData.ReadInt32(23676); index2 < items.Length; index2 += ResourceData.ReadInt32(23684))
          {
            // Only items still carrying the unassigned mark may join, so an item already claimed
            // by an earlier seed is not moved to a second group.
            if (Harbor3.Invoke((object) items[index2]) == ResourceData.ReadInt32(23680) && isLinked(items[index2], items[index1]))
              InstanceHolder07.Invoke((object) items[index2], groupIndex);
          }
          groupIndex += ResourceData.ReadInt32(23688);
        }
      }
      return Enumerable.OrderByDescending<ElementType2[], int>(Enumerable.Select<IGrouping<int, ElementType2>, ElementType2[]>(Enumerable.GroupBy<ElementType2, int>((IEnumerable<ElementType2>) items, ChainBuilder.GroupCallbacks<ElementType2>.GroupKeySelector ?? (ChainBuilder.GroupCallbacks<ElementType2>.GroupKeySelector = new Func<ElementType2, int>(ChainBuilder.GroupCallbacks<ElementType2>.Instance.GetGroupIndex))), ChainBuilder.GroupCallbacks<ElementType2>.GroupToArraySelector ?? (ChainBuilder.GroupCallbacks<ElementType2>.GroupToArraySelector = new Func<IGrouping<int, ElementType2>, ElementType2[]>(ChainBuilder.GroupCallbacks<ElementType2>.Instance.GroupToArray))), ChainBuilder.GroupCallbacks<ElementType2>.ArrayLengthSelector ?? (ChainBuilder.GroupCallbacks<ElementType2>.ArrayLengthSelector = new Func<ElementType2[], int>(ChainBuilder.GroupCallbacks<ElementType2>.Instance.GetLength)));
    }

    /// <summary>
    /// Holds the delegates GroupIntoChains needs. Because the class is generic, each closed type T
    /// gets its own set of static caches.
    /// </summary>
    [Serializable]
    private sealed class GroupCallbacks<T> where T : ConnectedPart
    {
      public static Func<T[], T[]> ArrayIdentitySelector;
      public static Action<T> ResetGroupIndexAction;
      public static Func<T, int> GroupKeySelector;
      public static Func<IGrouping<int, T>, T[]> GroupToArraySelector;
      public static Func<T[], int> ArrayLengthSelector;
      public static readonly ChainBuilder.GroupCallbacks<T> Instance = new ChainBuilder.GroupCallbacks<T>();

      internal T[] Identity(T[] group) => group;

      /// <summary>
      /// Writes a mark read from ResourceData. GroupIntoChains decides whether an item is
      /// unassigned by comparing it with a value from its own ResourceData entry.
      /// </summary>
      internal void ResetGroupIndex(T item) => InstanceHolder07.Invoke((object) item, ResourceData.ReadInt32(102136));

      internal int GetGroupIndex(T item) => Harbor3.Invoke((object) item);

      internal T[] GroupToArray(IGrouping<int, T> grouping) => grouping.ToArray<T>();

      internal int GetLength(T[] group) => group.Length;
    }

    /// <summary>
    /// Holds the element-level filter and factory callbacks. Instance comes from
    /// CallbacksFactory.Get, and the delegate fields are filled on first use by the public entry
    /// points.
    /// </summary>
    [Serializable]
    internal sealed class ChainCallbacks
    {
      public static readonly ChainBuilder.ChainCallbacks Instance = CallbacksFactory.Get();
      public static Func<Element, bool> PartFilter;
      public static Func<Element, ElementBand> ElementSelector;
      public static Func<Element, ConnectedPart> ConnectedPartSelector;

      internal bool HasConnectors(Element element) => Enumerable.Any<Autodesk.Revit.DB.Connector>(RevitExtensions2.GetConnectors(element));

      internal ElementBand CreateElementNode(Element element) => new ElementBand(element, RevitLinkHolder.LinkInstance);

      /// <summary>
      /// Returns null when no start connector is found, which lets BuildConnectedPartChains drop
      /// the element.
      /// </summary>
      internal ConnectedPart CreateConnectedPart(Element element)
      {
        Connector connector1 = ChainBuilder.GetStartConnector(element);
        return connector1 == null ? (ConnectedPart) null : new ConnectedPart(element, connector1);
      }
    }

    /// <summary>
    /// Keeps includeReversed in a field, and the band-grouping lambda captures the object that
    /// holds it.
    /// </summary>
    private sealed class PartPairComparer
    {
      public bool IncludeReversed;

      internal bool MatchesPair(
        ElementBand first,
        ElementBand second)
      {
        return first.Overlaps(second, this.IncludeReversed);
      }
    }

    /// <summary>
    /// Caches ArePartsConnected delegates, one for each item type, filled on first use.
    /// </summary>
    private static class PredicateCache
    {
      public static Func<ElementBand, ElementBand, bool> ElementPairPredicate;
      public static Func<ConnectedPart, ConnectedPart, bool> ConnectedPartPairPredicate;
    }
  }
}
