/*
 * Runs a repeated interactive pick inside a Revit transaction and collects one array of elements
 * per pick. Input elements are expanded to their nested elements, and each nested ID is mapped
 * back to its outer element's ID so that a pick on a nested part resolves to the outer element.
 * Each resolved element is wrapped in ElementEventArgs and raised through ElementProcessed;
 * handlers supply ProcessedElements and a Result that can end the loop or abort it. The Result
 * mode set on the picker decides whether the collected groups are returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
  internal sealed partial class ElementPicker2
  {
    private readonly Autodesk.Revit.DB.Document document;
    private readonly Autodesk.Revit.UI.UIDocument uiDocument;

    private Autodesk.Revit.UI.Selection.ISelectionFilter filter;
    private string prompt;
    private SelectionMode2 result;

    private EventHandler<ElementEventArgs> elementProcessed;

    /// <summary>
    /// The add and remove accessors are lock-free: they read the current delegate, build the
    /// combined or reduced delegate, and swap it in only if the field still holds what was read. If
    /// another thread changed it in between, they retry, so concurrent subscriptions are not lost.
    /// </summary>
    public event EventHandler<ElementEventArgs> ElementProcessed
    {
      add
      {
        EventHandler<ElementEventArgs> eventHandler = elementProcessed;
        EventHandler<ElementEventArgs> comparand;
        do
        {
          comparand = eventHandler;
          EventHandler<ElementEventArgs> value2 = EventHandlerCasts.CastToEventHandler(SelfHolder29.Invoke(comparand, value));
          eventHandler = System.Threading.Interlocked.CompareExchange(ref elementProcessed, value2, comparand);
        }
        while ((object)eventHandler != comparand);
      }
      remove
      {
        EventHandler<ElementEventArgs> eventHandler = elementProcessed;
        EventHandler<ElementEventArgs> comparand;
        do
        {
          comparand = eventHandler;
          EventHandler<ElementEventArgs> value2 = EventHandlerCasts.CastToEventHandler(SingletonHolder0305.Invoke(comparand, value));
          eventHandler = System.Threading.Interlocked.CompareExchange(ref elementProcessed, value2, comparand);
        }
        while ((object)eventHandler != comparand);
      }
    }

    public Autodesk.Revit.DB.Document Document
    {
      get { return document; }
    }

    public Autodesk.Revit.UI.UIDocument UIDocument
    {
      get { return uiDocument; }
    }

    public Autodesk.Revit.UI.Selection.ISelectionFilter Filter
    {
      get { return filter; }
      set { filter = value; }
    }

    public string Prompt
    {
      get { return prompt; }
      set { prompt = value; }
    }

    public SelectionMode2 Result
    {
      get { return result; }
      internal set { result = value; }
    }

    /// <summary>
    /// The document is taken from the UI document through a helper, and the optional filter is
    /// handed to a helper on this instance.
    /// </summary>
    public ElementPicker2(Autodesk.Revit.UI.UIDocument uiDocument, Autodesk.Revit.UI.Selection.ISelectionFilter selectionFilter = null)
    {
      this.uiDocument = uiDocument;
      document = StaticHolder274.Call(uiDocument);
      InstanceHolder0747.Invoke(this, selectionFilter);
    }

    public bool TryPick(System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> elements, out Autodesk.Revit.DB.Element[][] pickedGroups)
    {
      // bin gets one array per pick; elementMap is keyed by nested element ID and holds the ID of
      // the outer element.
      System.Collections.Generic.List<Autodesk.Revit.DB.Element[]> bin = Koi.Invoke();
      System.Collections.Generic.Dictionary<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId> elementMap = InstanceHolder1302.Invoke();

      // Each input element's nested elements are looked up with two flags read from resource data,
      // and each nested ID is mapped to the outer ID.
      System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element> collected = SequenceIterators.WithEach<Autodesk.Revit.DB.Element>(elements, delegate (Autodesk.Revit.DB.Element element)
      {
        SequenceIterators.ForEach<Autodesk.Revit.DB.Element>((System.Collections.Generic.IEnumerable<Autodesk.Revit.DB.Element>)RevitExtensions2.GetNestedElements(element, ResourceData.ReadInt32(108468) != 0, ResourceData.ReadInt32(108472) != 0), delegate (Autodesk.Revit.DB.Element related)
        {
          SingletonHolder0386.Call(elementMap, SingletonHolder1314.Call(related), SingletonHolder1314.Call(element));
        });
      });

      Autodesk.Revit.DB.Element[] group = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Where<Autodesk.Revit.DB.Element>(collected, IsPickable));
      // The loop's target count: pickable elements whose insulation test, as 0 or 1, equals a
      // value read from resource data.
      int selectableCount = System.Linq.Enumerable.Count<Autodesk.Revit.DB.Element>(group, delegate (Autodesk.Revit.DB.Element element)
      {
        return (RevitExtensions2.IsInsulation(element) ? 1 : 0) == ResourceData.ReadInt32(108464);
      });
      System.Collections.Generic.List<Autodesk.Revit.DB.ElementId> elementIds = System.Linq.Enumerable.ToList(RevitExtensions2.ToElementIds(group));
      Holder0185.Call(elementIds, SingletonHolder0698.Call(elementMap));
      System.Collections.Generic.HashSet<Autodesk.Revit.DB.ElementId> hashSet = InstanceHolder139.Invoke();

      // With no filter set, a default ElementSelectionFilter is built around IsPickable, placed at
      // a resource-given index.
      Autodesk.Revit.UI.Selection.ISelectionFilter filter = InstanceHolder1258.Invoke(this);
      if ((object)filter == null)
      {
        System.Predicate<Autodesk.Revit.DB.Element>[] array = ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(49932));
        array[ResourceData.ReadInt32(49936)] = IsPickable;
        filter = new ElementSelectionFilter(array);
      }
      Autodesk.Revit.UI.Selection.ISelectionFilter selectionFilter = filter;

      Autodesk.Revit.DB.Transaction tx = SingletonHolder1188.Invoke(InstanceHolder06012.Invoke(this));
      try
      {
        InstanceHolder0843.Call(tx, StringResource.ReadString(230827));
        try
        {
          HashVerifier.Call(ActiveViewAccessor.Call(InstanceHolder06012.Invoke(this)), elementIds);
          Pewter.Call(IngotSlot.Invoke(this), elementIds);
          // Because hashSet collapses duplicate IDs, handing back already processed elements again
          // does not bring the loop closer to the target.
          while (SharedHolder1112.Call(hashSet) < selectableCount)
          {
            // The selection is cleared before each prompt so the pick starts from an empty
            // selection.
            RevitExtensions2.ClearSelection(DefaultHolder46.Call(IngotSlot.Invoke(this)));
            Autodesk.Revit.DB.ElementId header = SingletonHolder1314.Call(System.Linq.Enumerable.First(ElementPicker.PickElements(selectionFilter, IngotSlot.Invoke(this), ResourceData.ReadInt32(49940) != 0, SingletonHolder003.Invoke(this), ResourceData.ReadInt32(49944) != 0)));
            // A picked nested element resolves to its outer element; an ID with no entry in the
            // map is used as it is.
            Autodesk.Revit.DB.ElementId id = EnumerableExtensions.GetValueOrDefault<Autodesk.Revit.DB.ElementId, Autodesk.Revit.DB.ElementId>(elementMap, header, header);
            Autodesk.Revit.DB.Element elementById = Holder0532.Call(InstanceHolder06012.Invoke(this), id);
            ElementEventArgs obj = new ElementEventArgs(elementById);
            if (elementProcessed != null)
            {
              DefaultHolder14.Call(elementProcessed, this, obj);
              SentinelHolder122.Call(InstanceHolder06012.Invoke(this));
            }
            Autodesk.Revit.DB.Element[] processed = ProcessedElementsAccessor.Call(obj);
            InstanceHolder483.Call(bin, processed);
            EnumerableExtensions.AddRange<Autodesk.Revit.DB.ElementId>(hashSet, RevitExtensions2.ToElementIds(processed));
            // Handler results are checked only after the pick's elements are stored, so the pick
            // that ends or aborts the loop still lands in bin.
            if ((int)ResultAccessor.Call(obj) == ResourceData.ReadInt32(49948))
            {
              SingletonHolder12210.Invoke(this, (SelectionMode2)ResourceData.ReadInt32(49952));
              break;
            }
            if ((int)ResultAccessor.Call(obj) == ResourceData.ReadInt32(49956))
            {
              // This throw is caught by the catch below, so an abort result ends up setting the
              // catch's mode rather than leaving the method.
              throw StaticHolder08.Invoke(KeyboardHook.Invoke());
            }
          }
          SingletonHolder12210.Invoke(this, (SelectionMode2)ResourceData.ReadInt32(49960));
        }
        catch
        {
          SingletonHolder12210.Invoke(this, (SelectionMode2)ResourceData.ReadInt32(49964));
        }
        finally
        {
          // The active view's temporary mode is reset and the transaction is finished whatever the
          // outcome, including an abort or failure.
          TemporaryViewModeHelper.Call(ActiveViewAccessor.Call(InstanceHolder06012.Invoke(this)), (Autodesk.Revit.DB.TemporaryViewMode)ResourceData.ReadInt32(49968));
          TransactionStatusHelper.Call(tx);
        }
      }
      finally
      {
        if ((object)tx != null)
        {
          InstanceHolder0177.Call(tx);
        }
      }

      // The groups are returned only when the final Result matches a value read from resource
      // data; otherwise the out value is null and the method returns false.
      pickedGroups = (int)Converter.Invoke(this) == ResourceData.ReadInt32(49972) ? ServiceHolder09.Call(bin) : null;
      return pickedGroups != null;
    }
  }
}
